/**********************************************************************************
 ** Class Name          : ProcessEml.cs                                           **
 ** Description         : This class is mainly used to Parse the EML file using   **
                          third party kit named Chilkat.This class uses the kit to**
                          parse the EML file & populates the Mail Entity class    **
 **********************************************************************************/
using System;
using System.Collections.Generic;
using CHILKATMAILLib2;
using System.Collections;
using System.IO;
using log4net;

namespace SelriVel.Migration.EmlReader
{
    /// <summary>
    /// This class is mainly used to Parse the EML file using third party kit named Chilkat.This class uses 
    /// the kit to parse the EML file & populates the Mail Entity class with the data parsed from the EML 
    /// file.
    /// </summary>
    public class ProcessEml
    {
        /// <summary>
        /// Full path of the EML last passed to LoadEml. It is set only when that path is non-empty,
        /// so a later call with an empty path keeps the earlier value. ReadEMLProperty copies it
        /// into each MailEntity.
        /// </summary>
        private string m_strEmlPath;                    //PATH WHERE EML IS AVALIABLE
        /// <summary>
        /// Directory part of the EML path, taken from Path.GetDirectoryName: for "C:\\Mail\\a.eml"
        /// it is "C:\\Mail". LoadEml sets it together with m_strEmlPath, and ReadEMLProperty passes
        /// it on to the entity.
        /// </summary>
        private string m_strFolderPath;                 //PATH WHERE ATTACHMENT IS WRITTEN
        /// <summary>
        /// Static, so every ProcessEml instance shares one logger. The methods log the exceptions
        /// they catch through it and do not rethrow them.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("ProcessEml class");
        public Hashtable m_objHashTable;

        /// <summary>
        /// Declaring object for the third party Kit i.e is used to parse the EML file
        /// </summary>
        CHILKATMAILLib2.ChilkatEmail2 m_objChilkat;

        /// <summary>
        /// Event Handler for Delegate
        /// </summary>
        public delegate void ReadCompleted(MailEntity objmail);
        /// <summary>
        /// Raised once at the end of every ReadEMLProperty call, from its finally block, with
        /// whatever MailEntity was built. Subscribers must attach before that call; otherwise only
        /// an Info line records that nobody listened.
        /// </summary>
        public event ReadCompleted onComplete;

        /// <summary>
        /// Logs the creation of the reader and configures log4net.
        /// </summary>
        public ProcessEml()
        {
            m_objLogFile.Info("CONVERTtopst dll");
            // Configure reads the log4net settings from the application configuration. It runs in
            // every constructor, so each new reader configures log4net again.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// This function loads the EML into the memory .
        /// @return : true when the EML was loaded
        /// </summary>
        public bool LoadEml(string p_strEmlPath)
        {
            // Only the file-exists branch assigns the result. A null or empty path, a missing file
            // or any exception therefore leaves it false.
            bool f_blnSuccess = false;
            try
            {
                // A fresh Chilkat object replaces the previous one on every call, before the path
                // is even checked. After a failed load, GetMime, ReadEMLProperty and
                // getEmlAttachments work on this new object with nothing loaded, not on the email
                // loaded before.
                m_objChilkat = new ChilkatEmail2Class();

                if (!string.IsNullOrEmpty(p_strEmlPath))
                {
                    //RECREATE THE FOLDER PATHS.
                    m_strFolderPath = Path.GetDirectoryName(p_strEmlPath);
                    // Both paths are recorded before the existence check. They point at the
                    // requested file even when it is missing and the load fails.
                    m_strEmlPath = p_strEmlPath;

                    //IF FILE EXIST THEN LOAD IT
                    if (System.IO.File.Exists(p_strEmlPath))
                    {
                        // Chilkat's LoadEml reports success as the integer 1. Any other return
                        // value leaves the result false.
                        f_blnSuccess = m_objChilkat.LoadEml(p_strEmlPath) == 1;
                    }
                    else
                    {
                        // A missing file is logged at Info level and nothing is thrown, so callers
                        // only see the false return.
                        m_objLogFile.Info("FileNotFound");
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the path and the stack trace and then swallowed,
                // and the method returns false.
                m_objLogFile.Info("-------------Error in Load Eml  ---------------");
                m_objLogFile.Error("Emlreader dll ->ProcessEml class -> LoadEml() : " + ex.Message);
                m_objLogFile.Info("EML PATH" + p_strEmlPath);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // This is true only when the file existed and Chilkat's LoadEml reported success.
            return f_blnSuccess;
        }
        
        /// <summary>
        /// This function converts the EML to MIME .
        /// </summary>
        public string GetMime()
        {
            string strMime = null;
            try
            {
                // m_objChilkat is created only in LoadEml, so this returns null when no load has
                // been attempted.
                if (m_objChilkat != null)
                {
                    // Returns the MIME text of the current Chilkat object. After a failed LoadEml
                    // that is the freshly created object, not an earlier email.
                    strMime = m_objChilkat.GetMime();
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ProcessEml class -> GetMime() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);

            }
            // The result is null both when nothing is loaded and when Chilkat throws, so callers
            // cannot tell these two cases apart from it.
            return strMime;
        }

        /// <summary>
        /// This function parses the EML file using the third party kit named chilkat 
        /// & fills the Mail entity object with the data parsed by the kit.The caller is 
        /// usually triggered whenever the EML is finished parsing.
        /// </summary>
        public void ReadEMLProperty()
        {
            // The entity is created before the try so that the finally block can always pass it to
            // onComplete. This holds even when reading fails part way and only some fields are
            // filled.
            MailEntity objMailEntity = new MailEntity();

            try
            {
                // objMailEntity was constructed just above, so in practice the check depends on
                // m_objChilkat. Without a prior LoadEml nothing is read, and an empty entity is
                // still raised.
                if (m_objChilkat != null && objMailEntity != null)
                {
                    //READ ALL THE EMAIL PROPERTIES FIRST
                    try
                    {
                        // All the scalar properties share one try block. If one getter throws, the
                        // assignments after it are skipped, but the list helpers below still run.
                        objMailEntity.m_strFolderPath = m_strFolderPath;
                        objMailEntity.m_strEmlPath = m_strEmlPath;
                        objMailEntity.m_strSubject = m_objChilkat.subject;
                        objMailEntity.m_strEncryptedBy = m_objChilkat.EncryptedBy;
                        objMailEntity.m_strSignedBy = m_objChilkat.SignedBy;
                        objMailEntity.m_strMailer = m_objChilkat.Mailer;
                        objMailEntity.m_strCharset = m_objChilkat.charset;
                        objMailEntity.m_strBounceAddress = m_objChilkat.BounceAddress;
                        objMailEntity.m_strBody = m_objChilkat.Body;
                        objMailEntity.m_strLanguage = m_objChilkat.Language;
                        objMailEntity.m_strFrom = m_objChilkat.fromName;
                        objMailEntity.m_strFromAddress = m_objChilkat.FromAddress;
                        objMailEntity.m_strFileDistList = m_objChilkat.FileDistList;
                        objMailEntity.m_strHtmlBody = m_objChilkat.GetHtmlBody();
                        objMailEntity.m_strUidl = m_objChilkat.uidl;
                        // GetXml stores Chilkat's XML rendering of the whole email alongside the
                        // individual fields.
                        objMailEntity.m_strXmlData = m_objChilkat.GetXml();
                        objMailEntity.m_intSize = m_objChilkat.Size;
                        objMailEntity.m_intNumTO = m_objChilkat.NumTo;
                        objMailEntity.m_intNumReplacePatterns = m_objChilkat.NumReplacePatterns;
                        objMailEntity.m_intNumRelatedItems = m_objChilkat.NumRelatedItems;
                        objMailEntity.m_intNumHeaderFields = m_objChilkat.NumHeaderFields;
                        objMailEntity.m_intNumCC = m_objChilkat.NumCC;
                        objMailEntity.m_intNumBcc = m_objChilkat.NumBcc;
                        objMailEntity.m_intNumAttachments = m_objChilkat.NumAttachments;
                        objMailEntity.m_intNumAttachedMessages = m_objChilkat.NumAttachedMessages;
                        objMailEntity.m_intDecrypted = m_objChilkat.Decrypted;
                        // The stored attachment count is redefined to include attached messages,
                        // so it has to run after both counts are read. With 2 file attachments and
                        // 1 attached message it becomes 3, the same length as the array that
                        // getEmlAttachments builds.
                        objMailEntity.m_intNumAttachments = objMailEntity.m_intNumAttachments + objMailEntity.m_intNumAttachedMessages;
                        objMailEntity.dtLocalDate = m_objChilkat.LocalDate;
                        objMailEntity.dtEmailDate = m_objChilkat.EmailDate;
                    }
                    catch (Exception ex)
                    {
                        // Logged and swallowed, so that the header, related-item, attachment and
                        // recipient helpers still run on a partly filled entity. They run in that
                        // order.
                        m_objLogFile.Error("ProcessEml class -> ReadEMLProperty() : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }

                    //HEADER DETAILS ARE READ
                    getHeaderDetails(ref objMailEntity);

                    //RELATED ITEMS ARE READ
                    getRelatedItems(ref objMailEntity);

                    //ATTACHMENTS ARE READ
                    getAttachmentItems(ref objMailEntity);

                    //BCC DETAILS ARE READ
                    getBCCDetails(ref objMailEntity);

                    //TO DETAILS ARE READ
                    getToDetails(ref objMailEntity);

                    //CC DETAILS ARE READ
                    getCCDetails(ref objMailEntity);
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions the helpers do not catch themselves, such as from
                // NumRelatedItems or NumCC, which those helpers read outside any try. Any helpers
                // that had not run yet are then skipped.
                m_objLogFile.Error("ProcessEml class -> ReadEMLProperty() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            finally 
            {
                try
                {
                    // The event fires in the finally block. Subscribers therefore receive an
                    // entity after success, after partial failures and when no email was loaded.
                    if (onComplete != null)
                    {
                        //CALLING DELEGATE
                        onComplete(objMailEntity);
                    }
                    else
                    {
                        // With no subscriber, the entity is dropped after this log line, because
                        // ReadEMLProperty returns nothing.
                        m_objLogFile.Info("onComplete  event in emlreader dll is null");
                    }
                }
                catch(Exception ex)
                {
                    // An exception thrown by a subscriber is caught and logged here, so it never
                    // reaches the caller of ReadEMLProperty.
                    m_objLogFile.Error("ProcessEml class -> ReadEMLProperty() in fially : " + ex.Message);
                    m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Gets the Header fields from an Email
        /// </summary>
        private void getHeaderDetails(ref MailEntity f_objMailEntity)
        {
            string[] f_strHeaderArray = null;
            if (f_objMailEntity != null)
            {
                try
                {
                    // The header count sets the array size, so names line up by index with
                    // Chilkat's header field numbering. A field whose name fails to read keeps a
                    // null slot instead of shifting the names after it.
                    int f_intNoOfHeaderFields = m_objChilkat.NumHeaderFields;
                    f_strHeaderArray = new string[f_intNoOfHeaderFields];
                    for (int i = 0; i < f_intNoOfHeaderFields; i++)
                    {
                        try
                        {
                            f_strHeaderArray[i] = m_objChilkat.GetHeaderFieldName(i);
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getHeaderDetails() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                    // Assigned only after the loop. With zero header fields the entity gets an
                    // empty array; if reading the count throws, the entity field is left unset.
                    f_objMailEntity.m_strarryHeaderFieldName = f_strHeaderArray;
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("ProcessEml class -> getHeaderDetails() (if clause): " + ex.Message);
                    m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Gets the CC details from an email
        /// </summary>
        private void getCCDetails(ref MailEntity f_objMailEntity)
        {
            string[] f_strCCArray = null;
            string[] f_strCCNameArray = null;
            string[] f_strCCAddressArray = null;
            int f_intCCCount = 0;
            string f_strCCs = null;
            string f_strCCAddress = null;
            string f_strCCName = null;
            if (f_objMailEntity != null && m_objChilkat != null)
            {
                // The count and the array creation sit outside this method's try, so an exception
                // from NumCC propagates to ReadEMLProperty's outer catch.
                f_intCCCount = m_objChilkat.NumCC;
                // The three arrays are parallel: index i in each holds the full entry, the address
                // and the name of the same CC recipient.
                f_strCCArray = new string[f_intCCCount];
                f_strCCNameArray = new string[f_intCCCount];
                f_strCCAddressArray = new string[f_intCCCount];
                
                try
                {
                    // For an email with no CC recipients the loop runs zero times, so the entity
                    // receives empty arrays.
                    for (int i = 0; i < f_intCCCount; i++)
                    {
                        try
                        {
                            // Each of the three reads has its own try. A failure leaves only that
                            // array slot null and drops that entry from its joined string, so a
                            // joined string can then hold fewer entries than its array.
                            f_strCCArray[i] = m_objChilkat.GetCC(i);
                            f_strCCs += m_objChilkat.GetCC(i) + ";";
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getCCDetails() cc array : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }

                        try
                        {
                           f_strCCAddressArray[i] = m_objChilkat.GetCcAddr(i);
                           f_strCCAddress += m_objChilkat.GetCcAddr(i) + ";";  
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getCCDetails() cc address array : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }


                        try
                        {
                            f_strCCNameArray[i] = m_objChilkat.GetCcName(i);
                            f_strCCName += m_objChilkat.GetCcName(i) + ";";
                        }
                        catch(Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getCCDetails() cc name array : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);   
                        }

                    }

                    // The entity is written only after the whole loop. It receives either all CC
                    // fields of this email or, if the try failed, none of them.
                    f_objMailEntity.m_strarrayCC = f_strCCArray;
                    f_objMailEntity.m_strarryCcAddrs = f_strCCAddressArray;
                    f_objMailEntity.m_strarryCcNames = f_strCCNameArray;
                    // m_strCCs, m_strCCNames and m_strCCAddress hold the ";"-joined forms of the
                    // three arrays.
                    f_objMailEntity.m_strCCs = f_strCCs;
                    f_objMailEntity.m_strCCNames = f_strCCName;
                    f_objMailEntity.m_strCCAddress = f_strCCAddress;
                }

                catch (Exception ex)
                {
                    m_objLogFile.Error("ProcessEml class -> getCCDetails() : " + ex.Message);
                    m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Gets the To details from an email
        /// </summary>
        private void getToDetails(ref MailEntity f_objMailEntity)
        {
            string[] f_strToArray = null;
            string[] f_strToAddressArray = null;
            string[] f_strToNameArray = null;
            string f_strTos = null;
            string f_strToAddress = null;
            string f_strToName = null;
            int f_intToCount = 0;
            if (f_objMailEntity != null && m_objChilkat != null)
            {
                try
                {
                    // The count is read inside the try. A failure here is logged, the To fields
                    // stay unset and the other helpers are not affected.
                    f_intToCount = m_objChilkat.NumTo;
                    f_strToArray = new string[f_intToCount];
                    f_strToAddressArray = new string[f_intToCount];
                    f_strToNameArray = new string[f_intToCount];
                    // Same layout as the CC helper: the entry, address and name arrays are
                    // parallel by recipient index, and each read is isolated in its own try.
                    for (int i = 0; i < f_intToCount; i++)
                    {
                        try
                        {
                            // This outer try catches only what the inner ones let through, so one
                            // bad recipient does not end the loop.
                            try
                            {
                                f_strToArray[i] = m_objChilkat.GetTo(i);
                                f_strTos += m_objChilkat.GetTo(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getToDetails() to array : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }
                            //TO ADDRESS
                            try
                            {
                                f_strToAddressArray[i] = m_objChilkat.GetToAddr(i);
                                f_strToAddress += m_objChilkat.GetToAddr(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getToDetails() to address array : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }

                            //TO NAME
                            try
                            {
                                f_strToNameArray[i] = m_objChilkat.GetToName(i);
                                f_strToName +=  m_objChilkat.GetToName(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getToDetails()to  name array : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }
                        }

                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class ->  getToDetails()for loop : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }

                    // Written after the loop. With no To recipients the arrays are empty and the
                    // three joined strings stay null.
                    f_objMailEntity.m_strarryTo = f_strToArray;
                    f_objMailEntity.m_strarryToAddrs = f_strToAddressArray;
                    f_objMailEntity.m_strarryToNames = f_strToNameArray;
                    f_objMailEntity.m_strTos = f_strTos;
                    f_objMailEntity.m_strToNames = f_strToName;
                    f_objMailEntity.m_strToAddress = f_strToAddress;
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("ProcessEml class ->  getToDetails() : " + ex.Message);
                    m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Gets the BCC information from an email
        /// </summary>
        private void getBCCDetails(ref MailEntity f_objMailEntity)
        {
            int f_intBccCount = 0;
            string[] f_strBccArray = null;
            string[] f_strBccAddressArray = null;
            string[] f_strBccNameArray = null;
            string f_strBCCs = null;
            string f_strBCCAddress = null;
            string f_strBCCName = null;
            try
            {
                // Here the null checks sit inside the try, so exceptions from NumBcc are logged by
                // this method rather than by ReadEMLProperty.
                if (f_objMailEntity != null && m_objChilkat != null)
                {
                    //BCC
                    f_intBccCount = m_objChilkat.NumBcc;
                    // The arrays are created from the count before the loop. Names are read second
                    // and addresses third, but all three are indexed by the same recipient
                    // position.
                    f_strBccArray = new string[f_intBccCount];
                    f_strBccNameArray = new string[f_intBccCount];
                    f_strBccAddressArray = new string[f_intBccCount];
                    for (int i = 0; i < f_intBccCount; i++)
                    {
                        try
                        {
                            try
                            {
                                f_strBccArray[i] = m_objChilkat.GetBcc(i);
                                f_strBCCs += m_objChilkat.GetBcc(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getBCCDetails()  bcc array: " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }

                            try
                            {
                                f_strBccNameArray[i] = m_objChilkat.GetBccName(i);
                                f_strBCCName += m_objChilkat.GetBccName(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getBCCDetails() bcc name array : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }

                            try
                            {
                                f_strBccAddressArray[i] = m_objChilkat.GetBccAddr(i);
                                f_strBCCAddress += m_objChilkat.GetBccAddr(i) + ";";
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("ProcessEml class -> getBCCDetails() bcc addr array " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch and the outer one log under the ReadEMLProperty label, so
                            // BCC failures appear in the log under that name.
                            m_objLogFile.Error("ProcessEml class -> ReadEMLProperty()  : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                    // The MailEntity field names differ in spelling (m_strarrayBcc,
                    // m_strarrayBccNames, m_strarryBCcAddrs). Each assignment has to match
                    // MailEntity's declaration exactly.
                    f_objMailEntity.m_strarrayBcc = f_strBccArray;
                    f_objMailEntity.m_strarrayBccNames = f_strBccNameArray;
                    f_objMailEntity.m_strarryBCcAddrs = f_strBccAddressArray;
                    f_objMailEntity.m_strBCCs = f_strBCCs;
                    f_objMailEntity.m_strBCCNames = f_strBCCName;
                    f_objMailEntity.m_strBCCAddress = f_strBCCAddress;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ProcessEml class -> ReadEMLProperty() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        private string saveAttachmentPath()
        {
            return null;
        }

        private string getAttachment()
        {
            return null;
        }

        /// <summary>
        /// Gets the attachment details from an email
        /// </summary>
        private void getAttachmentItems(ref MailEntity f_objMailEntity)
        {
            int f_intAttachmentCount = 0;
            string[] f_strAttachmentFileName = null;
            string[] f_strAttachmentMessageName = null;
            string[] f_strAttachmentContentType = null;
            string f_strAttachmentNames = null;
            string f_strAttachmentMessages = null;
            string f_strAttachmentContentTypes = null;
            try
            {
                // The whole body, including the counts, is inside the try. A failure leaves the
                // attachment fields unset without stopping the helpers that run after this one.
                if (f_objMailEntity != null && m_objChilkat != null)
                {
                    //GET THE ATTACHMENTS
                    f_intAttachmentCount = m_objChilkat.NumAttachments;
                    // The file-name and content-type arrays share the attachment count. Attached
                    // messages get their own array sized by NumAttachedMessages, so the two kinds
                    // are indexed separately.
                    f_strAttachmentFileName = new string[f_intAttachmentCount];
                    f_strAttachmentMessageName = new string[m_objChilkat.NumAttachedMessages];
                    f_strAttachmentContentType = new string[f_intAttachmentCount];
                    // The loop bound reads NumAttachments again on each pass instead of using the
                    // saved count; both read the same loaded email.
                    for (int i = 0; i < m_objChilkat.NumAttachments; i++)
                    {
                        try
                        {
                            // File name and content type are read in separate tries, so a failing
                            // file name does not prevent reading the content type at the same
                            // index.
                            f_strAttachmentFileName[i] = m_objChilkat.GetAttachmentFilename(i);
                            f_strAttachmentNames += m_objChilkat.GetAttachmentFilename(i) + ";";
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getAttachmentItems() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }

                        try
                        {
                            f_strAttachmentContentType[i] = m_objChilkat.GetAttachmentContentType(i);
                            f_strAttachmentContentTypes += m_objChilkat.GetAttachmentContentType(i) + ";";
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getAttachmentItems() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                    // Attached messages have their own count and index.
                    for (int i = 0; i < f_strAttachmentMessageName.Length; i++)
                    {
                        try
                        {
                            f_strAttachmentMessageName[i] = m_objChilkat.GetAttachedMessageFilename(i);
                            f_strAttachmentMessages += m_objChilkat.GetAttachedMessageFilename(i) + ";";
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getAttachmentItems() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                    // Assigned after both loops. With no attachments the entity gets empty arrays
                    // and null joined strings.
                    f_objMailEntity.m_strarryAttachmentFilename = f_strAttachmentFileName;
                    f_objMailEntity.m_strarryAttachedMessageFilename = f_strAttachmentMessageName;
                    // Content types are stored in the field named m_strarryAlternativeContentType,
                    // parallel by index with m_strarryAttachmentFilename.
                    f_objMailEntity.m_strarryAlternativeContentType = f_strAttachmentContentType;
                    f_objMailEntity.m_strAttachmentNames = f_strAttachmentNames;
                    f_objMailEntity.m_strAttachmentContentTypes = f_strAttachmentContentTypes;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ProcessEml class -> getAttachmentItems() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This function returns the attachments from the Eml file. 
        /// </summary>
        public string[] getEmlAttachments()
        {
            int f_intAttachmentCount = 0;
            int f_intAttachedMsgCount = 0;
            int f_intTotalAttachments = 0;
            string[] f_strFilesArray = null;
            int f_intMsgCount = 0;

            try
            {
                if (m_objChilkat != null)
                {
                    //GET THE COUNT OF THE ATTACHMENTS
                    f_intAttachmentCount = m_objChilkat.NumAttachments;
                    f_intAttachedMsgCount = m_objChilkat.NumAttachedMessages;
                    // For example, 2 file attachments and 1 attached message give a 3-element
                    // array. Indices 0 and 1 hold the file names and index 2 holds the first
                    // attached message's name.
                    f_intTotalAttachments = f_intAttachmentCount + f_intAttachedMsgCount;
                    f_strFilesArray = new string[f_intTotalAttachments];

                    //WRITE THE ATTACHMENTS AVAILABLE
                    for (int i = 0; i < f_intAttachmentCount; i++)
                    {
                        try
                        {
                            // A failing read leaves a null slot at that index; the positions of
                            // later entries do not change.
                            f_strFilesArray[i] = m_objChilkat.GetAttachmentFilename(i);
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getEmlAttachments() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }

                    //GET THE ATTACHED MESSAGES AVAILABLE
                    f_intMsgCount = f_intAttachmentCount;
                    // Starting at the attachment count puts the message names right after the file
                    // names. Subtracting f_intMsgCount turns the array index back into Chilkat's
                    // zero-based message index: with 2 attachments, array index 2 becomes message
                    // 0.
                    for (int i = f_intMsgCount; i < f_intTotalAttachments; i++)
                    {
                        try
                        {
                            f_strFilesArray[i] = m_objChilkat.GetAttachedMessageFilename(i - f_intMsgCount);
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("ProcessEml class -> getEmlAttachments() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                }
                else
                {
                    // Without a prior LoadEml the method logs and returns null, not an empty
                    // array, so callers must check for null.
                    m_objLogFile.Error("Eml Reader dll-> getEmlAttachments() chilkat object null");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("ProcessEml class ->getEmlAttachments() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // The result is also null when reading the counts throws before the array is created.
            return f_strFilesArray;
        }

        /// <summary>
        /// This function gets the Related Images from the Html Body.The related images are 
        /// nothing but the images that are inserted inside the Html body content.All the Related images 
        /// are copied in the TEMP folder and Html Body is updated with the image paths linked with the 
        /// sourc attribute of the <img> tag in html.The Function returns the HTML appended with the Image Paths of 
        /// the related images.If no related images are available in the HTML then the function returns the HTML 
        /// body.The Function also copys the Related Images in the TEMP folder.
        /// @return : Html Body content
        /// </summary>
        public  string getEmlFields(string p_strEmlPATH, string p_strTempPATH)
        {
            bool f_blnLoaded = false;
            int f_intRelatedItems = 0;
            string f_strTextBody = null;
            string f_strHtmlBody = null;
            string f_strRelatedFile = null;
            string f_strRelatedContentId = null;
            string f_strFullPath = null;
            try
            {
                // Loads through LoadEml, which replaces m_objChilkat and the stored paths. This
                // call therefore also changes what later GetMime, ReadEMLProperty and
                // getEmlAttachments calls read.
                f_blnLoaded = LoadEml(p_strEmlPATH);
                // When loading fails nothing is assigned, and the method returns the text body,
                // which is still null.
                if (f_blnLoaded)
                {
                    //Get the Number of Related Items embedded in the EML

                    f_intRelatedItems = m_objChilkat.NumRelatedItems;

                    //Get the Display HTML from chilkat Object
                    f_strHtmlBody = m_objChilkat.GetHtmlBody();

                    //Get the Text From Chilkat object
                    f_strTextBody = m_objChilkat.Body;

                    //Loop Throug the Items copy the attachment to part Temp folder
                    for (int f_intCount = 0; f_intCount < f_intRelatedItems; f_intCount++)
                    {
                        //Get the Items Defined in the EML file
                        f_strRelatedFile = m_objChilkat.GetRelatedFilename(f_intCount);
                        // The path is joined with a backslash: temp "C:\\Temp" and related file
                        // "logo.png" give "C:\\Temp\\logo.png".
                        f_strFullPath = string.Concat(p_strTempPATH, "\\",
                                        f_strRelatedFile);

                        // The related file name comes from inside the email. A name that resolves
                        // outside the temp folder, for example one containing "..\\", is neither
                        // saved nor linked, and its "cid:" reference stays in the HTML. A file
                        // that already exists under that name is left as it is and linked.
                        if (isInsideFolder(p_strTempPATH, f_strFullPath))
                        {
                            //if not saved save Image
                            if (!File.Exists(f_strFullPath))
                                m_objChilkat.SaveRelatedItem(f_intCount,
                                p_strTempPATH);

                            //Update Display Html From
                            f_strRelatedContentId = m_objChilkat.GetRelatedContentID(f_intCount);

                            //is it Img Source
                            if (f_strRelatedContentId != null)
                            {
                                // Replaces each "cid:" reference to this item with the local path:
                                // src="cid:img1" becomes src="C:\\Temp\\logo.png". String.Replace
                                // is case-sensitive, so a reference written with different casing
                                // stays unchanged.
                                f_strHtmlBody = f_strHtmlBody.Replace("cid:" +
                                    f_strRelatedContentId, f_strFullPath);
                            }
                        }
                        else
                        {
                            // Logged as an error; the loop goes on with the next related item.
                            m_objLogFile.Error("ProcessEml class -> getEmlFields() : related item name outside temp folder : " + f_strRelatedFile);
                        }

                        //Reset The Parameter
                        f_strRelatedContentId = null;
                        f_strRelatedFile = null;
                    }

                    // A null or empty HTML body falls through to the plain text body, which is
                    // returned at the end.
                    if (!string.IsNullOrEmpty(f_strHtmlBody))
                        return f_strHtmlBody;
                }
            }
            catch (Exception ex)
            {
                // After an exception the text body is returned if it had already been read,
                // otherwise null. Any paths already put into the HTML are dropped.
                m_objLogFile.Error("ProcessEml class -> getEmlTable() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // Reached when the load failed (null), when the HTML body was empty, or when an
            // exception occurred.
            return f_strTextBody;
        }

        /// <summary>
        /// Checks that a path resolves to a location inside the given folder.
        /// </summary>
        private static bool isInsideFolder(string p_strFolder, string p_strFullPath)
        {
            try
            {
                // The trailing separator makes the prefix test match whole folder names. With base
                // "C:\\Temp\\", "C:\\Temp\\a.png" passes, while "C:\\Temp2\\a.png" fails even
                // though it starts with "C:\\Temp".
                string f_strBase = Path.GetFullPath(string.Concat(p_strFolder, "\\"));
                // GetFullPath resolves "." and ".." segments, so "C:\\Temp\\..\\x.png" becomes
                // "C:\\x.png" and fails the test.
                string f_strTarget = Path.GetFullPath(p_strFullPath);
                // The comparison ignores case, so "c:\\temp\\A.PNG" counts as inside "C:\\Temp".
                return f_strTarget.StartsWith(f_strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path that GetFullPath rejects, for example one with invalid characters, counts
                // as outside, so getEmlFields skips it.
                return false;
            }
        }

        /// <summary>
        /// This function gets the Related Items details from the EML loaded . The Related 
        /// items are nothing but the images stored in the EML sent as mail.These images 
        /// can be referred in the html body content.
        /// </summary>
        private void getRelatedItems(ref MailEntity f_objMailEntity)
        {
            string[] f_strarryRelatedContentIDs = null;
            string[] f_strarryRelatedContentLocation = null;
            string[] f_strarryRelatedContentTypes = null;
            string[] f_strarryRelatedFilenames = null;
            string f_strRelatedContentIds = null;
            int f_intRelatedItemCount = 0;
            // No try surrounds the count or the array creation, so an exception from
            // NumRelatedItems propagates to ReadEMLProperty and the later helpers do not run.
            if (f_objMailEntity != null && m_objChilkat != null)
            {
                //HANDLE RELATED ITEMS
                f_intRelatedItemCount = m_objChilkat.NumRelatedItems;
                // Four arrays, parallel by related-item position. getEmlFields uses the same
                // Chilkat index to pair a file name with its content ID.
                f_strarryRelatedContentIDs = new string[f_intRelatedItemCount];
                f_strarryRelatedContentLocation = new string[f_intRelatedItemCount];
                f_strarryRelatedContentTypes = new string[f_intRelatedItemCount];
                f_strarryRelatedFilenames = new string[f_intRelatedItemCount];
                for (int i = 0; i < m_objChilkat.NumRelatedItems; i++)
                {
                    try
                    {
                        f_strarryRelatedContentIDs[i] = m_objChilkat.GetRelatedContentID(i);
                        // Each content id is followed by ";".
                        f_strRelatedContentIds += m_objChilkat.GetRelatedContentID(i) + ";";
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("ProcessEml class -> getRelatedItems() related content id : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }
                    try
                    {
                        // Location, type and file name each have their own try, so one failed read
                        // leaves only that slot null.
                        f_strarryRelatedContentLocation[i] = m_objChilkat.GetRelatedContentLocation(i);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("ProcessEml class -> getRelatedItems() related content location : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }
                    try
                    {
                        f_strarryRelatedContentTypes[i] = m_objChilkat.GetRelatedContentType(i);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("ProcessEml class -> getRelatedItems() related content types : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }

                    try
                    {
                       f_strarryRelatedFilenames[i] = m_objChilkat.GetRelatedFilename(i);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("ProcessEml class -> getRelatedItems() related filenames: " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }                    
                }
                // Only the content IDs also get a joined string; locations, types and file names
                // are stored as arrays only.
                f_objMailEntity.m_strarryRelatedContentIDs = f_strarryRelatedContentIDs;
                f_objMailEntity.m_strarryRelatedContentLocation = f_strarryRelatedContentLocation;
                f_objMailEntity.m_strarryRelatedContentTypes = f_strarryRelatedContentTypes;
                f_objMailEntity.m_strarryRelatedFilenames = f_strarryRelatedFilenames;
                // With no related items, the joined string stays null and the arrays are empty.
                f_objMailEntity.m_strRelatedContentIds = f_strRelatedContentIds;
            }
        }
    }
}
