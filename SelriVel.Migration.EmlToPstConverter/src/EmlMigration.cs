using System;
using System.Collections.Generic;
using System.Data;

using System.IO;
using System.Configuration;
using System.Net.Mail;
using log4net;
using SelriVel.Migration.EmlMigration;
using PrinoVex.Gadgets;


namespace SelriVel.Migration.EmlToPstConverter
{
    class EmlMigration
    {
        public DataTable m_emlTable = null;

        public DataTable m_backupTable = null; //backup last imported file same as  above
        public event readEml onReadEml;
        public delegate void readEml(int p_intreadCount, string p_strFolder);

        private SelriVel.Migration.EmlReader.ProcessEml m_objProcessEml = null;
        private EmlConversion m_objMailConversion = null;
        
        public int m_intCount = 0;
        private string m_strDefaultPst = null;
        public int m_intEmlCount = 0;
        public string m_strPstName = null;
        private string m_strRootFolder = null;
        private string m_pstFolderPath = null;

        public static ILog m_objLogFile = LogManager.GetLogger("EmlMigration");
        private long m_lngFolderHash = 0;

        /// <summary>
        ///  Constructor used to create instance of the  EmlMigration class.
        /// </summary>    
        public EmlMigration()
        {
            m_objProcessEml = new SelriVel.Migration.EmlReader.ProcessEml();            
            // Read outside the try, so a missing RootPstFolder setting throws out of the
            // constructor instead of being logged.
            m_strRootFolder = ConfigurationManager.AppSettings["RootPstFolder"].ToString();

            try
            {
                m_objLogFile.Info("Wrapper class emlmigration");
                    initializeDataTable();                    
                    this.setBackupDataTable();   //initing backup table
                    // Subscribed once per instance; every ReadEMLProperty call afterwards reports
                    // through onReadComplete.
                    m_objProcessEml.onComplete += new SelriVel.Migration.EmlReader.ProcessEml.ReadCompleted(onReadComplete);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> EmlMigration() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);                
            }     
        }

        
        /// <summary>
        ///  This function is used to retieve the reads data from reader  
        /// </summary>        
        /// <param name="p_emlPath">path of eml</param>
        ///  /// <param name="p_tempPath">temp path to store data in mail format</param>  
        internal string getEMLFields(string p_emlPath, string p_tempPath)
        {
            string strBody = null;

            try
            {
                strBody = m_objProcessEml.getEmlFields(p_emlPath, p_tempPath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> getEMLFields() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return strBody;
        }
       

        /// <summary>
        ///  This function is used to retieve the attachment of  perticular eml 
        /// </summary>
        internal string[] getAttachments()
        {
            string[] attachments = null;
            try
            {
                attachments = m_objProcessEml.getEmlAttachments();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> getAttachments() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return attachments;
        }

        /// <summary>
        ///  This event is fired while each eml read is completed. Parameters is corresponding entity object is passed as parameters
        /// </summary>      
        /// <param name="p_objMail">mail entity object</param>
        public void onReadComplete(SelriVel.Migration.EmlReader.MailEntity p_objMail)
        {                                     
            try
            {
                // Rows are added only after both tables exist; an event raised earlier is logged
                // and dropped.
                if (m_emlTable != null && m_backupTable  != null)
                {
                       // Values follow the column order set in initializeDataTable; Migrate starts
                       // false so nothing is exported until a row is ticked.
                       m_emlTable.Rows.Add(false, p_objMail.FolderPath, p_objMail.EmlPath, m_pstFolderPath, p_objMail.Tos, p_objMail.CCs, p_objMail.Subject, p_objMail.LocalDate, p_objMail.FromAddress, p_objMail.NumAttachments, m_lngFolderHash);
                       m_intCount++;                              
                }
                else
                {
                    m_objLogFile.Info("EmlMigration ->onReadComplete eml table empty ");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> onReadComplete() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }      
        }


        /// <summary>
        ///  This function is used initialize the data table 
        ///  this function  made public to access from view class
        /// </summary>
        /// <returns>not used</returns>
        public void initializeDataTable()
        {            
            try
            {
                m_emlTable = new DataTable();               
                // ExportEMLFile selects rows on this flag, so it must stay a bool column
                // defaulting to false.
                m_emlTable.Columns.Add("Migrate", typeof(bool)).DefaultValue = false;
                m_emlTable.Columns.Add("FolderPath");
                m_emlTable.Columns.Add("EmlPath");
                m_emlTable.Columns.Add("PstFolderPath");               
                m_emlTable.Columns.Add("To", typeof(string));
                m_emlTable.Columns.Add("CC", typeof(string));
                m_emlTable.Columns.Add("Subject");
                m_emlTable.Columns.Add("Date");
                m_emlTable.Columns.Add("From");
                m_emlTable.Columns.Add("#Attachment");
                m_emlTable.Columns.Add("FolderHash", typeof(long));
            }
            catch (Exception ex)
            {                
                m_objLogFile.Error("EmlMigration class -> initializeDataTable: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }            
        }

        /// <summary>
        ///  This function is used to 
        ///  set the backup table as a copy of the eml table
        /// </summary>    
        public void setBackupDataTable()
        {
            try
            {
                // Copy takes both schema and rows, so calling this right after initializeDataTable
                // gives an empty table with the same columns.
                this.m_backupTable = this.m_emlTable.Copy();
            }
            catch (Exception ex)
            {                
                m_objLogFile.Error("EmlMigration class -> setBackupDataTable(): " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }        
        }


        /// <summary>
        ///  This function  is used to  add value to  the table data and reset  it
        ///  this function  made public to access from view class
        /// </summary>
        /// <returns>not used</returns>        
        public void  AddEmlData(string p_strFolderPath, string p_strPstFolderPath)
        {            
            try
            {
                if (!string.IsNullOrEmpty(p_strFolderPath) && m_emlTable != null)
                {                    
                    // On an empty table there is nothing to check for duplicates, so the folder is
                    // read straight away.
                    if (m_emlTable.Rows.Count == 0)
                    {
                        ReadEmls(p_strFolderPath, p_strPstFolderPath);
                    }
                    else
                    {
                        // Same hash ReadEmls stamps on each row, so the same path string always
                        // maps to the same value within one process run.
                        long folderHashcode = p_strFolderPath.GetHashCode();

                        // The hash is quoted, so the row filter compares the long column against
                        // text; a folder whose rows are already in the table is not read a second
                        // time.
                        DataRow[] result = m_emlTable.Select("FolderHash = '" + folderHashcode + "'");

                        if (result != null && result.Length == 0)
                        {
                            ReadEmls(p_strFolderPath, p_strPstFolderPath);
                        }
                    }
                }      
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> AddEmlData() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }        
        }    

        /// <summary>
        ///  This function is used to export eml to pst
        /// </summary>
        /// <param name="p_pstPATH">new pst path</param>
        /// <param name="p_IsUnicode">True for unicode and false for ansi</param>
        /// <param name="p_displayName">pst dispalay name</param>
        /// <param name="p_password"> object type other wise not accppting as null</param>
        /// <param name="p_encryption">object type other wise not accppting as null</param>
        /// <param name="p_RootName">root folder name</param>
        /// <returns> bollen  indicate the success or failure</returns>
        public bool emlConversion(string p_pstPATH, bool p_IsUnicode, string p_displayName, object p_password, object p_encryption, string p_RootName)
        {
            bool isSuccessed = false;

            try
            {
                m_objMailConversion = new EmlConversion(m_strRootFolder);
             
                
                isSuccessed = m_objMailConversion.IntializePST(p_pstPATH, p_IsUnicode, p_displayName, p_password, p_encryption, p_RootName);

                if (isSuccessed) // if all the pst create and formation is success
                {
                    m_strPstName = m_objMailConversion.PSTPath;

                    // The table must already have selected rows; an empty selection returns false.
                    isSuccessed = ExportEMLFile();             //convert all the eml corresponding to // eml of selected rows of table

                    // Closed only when initialisation succeeded; if export throws, the close is
                    // skipped and the catch below runs.
                    m_objMailConversion.ClosePST(); //  closing the pst file after the whole process
                }              
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class ->  emlConversion() ---- new pst : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return isSuccessed;
        }


        /// <summary>
        ///  This function is used to export eml to pst in default file
        /// </summary>
        /// <param name="p_password">password of default pst, null if no default password</param>
        /// <returns>bool</returns> 
        public bool emlConversion( object p_password) //export to default pst
        {
            bool isSuccessed = false;

            try
            {
                m_objMailConversion = new EmlConversion(m_strRootFolder);

                // On failure nothing is exported and false is returned.
                isSuccessed = m_objMailConversion.InitializeDefaultPST(p_password);
               if (isSuccessed) // if all the pst create and formation is success
                {
                    m_strPstName = m_objMailConversion.PSTPath;

                    isSuccessed = ExportEMLFile();             //convert all the eml corresponding to// eml of selected rows of table

                    m_objMailConversion.ClosePST(); //  closing the pst file after the whole process
                }
                else
                {
                    m_objLogFile.Info("Fail to Log on  default pst");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> emlConversion() ---- default pst : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return isSuccessed;
        }


        /// <summary>
        ///  This function is used to export eml
        /// </summary>        
        /// <returns>bool</returns> 
        public bool ExportEMLFile()
        {
            int intEmlCount = 0;  //  count used in report generation, to identify the total elements processed
            bool isSuccessed = false;
           
            try
            {
                // True is written as the text "True" inside the filter, which matches the bool
                // column.
                DataRow[] arrDataRows = m_emlTable.Select("MIGRATE ='" + true + "'");

                if (arrDataRows != null && arrDataRows.Length != 0)
                {
                    foreach (DataRow dr in arrDataRows)
                    {
                        // Per-row catch keeps one bad row from stopping the rest of the export.
                        try
                        {
                            if (!FormMain.m_IsCancelClicked)
                            {
                                m_intEmlCount++;    //  counter for records exported
                                intEmlCount++;

                                // The counter is checked after being incremented, so in the trial
                                // edition the 51st selected row breaks the loop and at most 50 are
                                // exported across calls, since m_intEmlCount is never reset here.
                                if (!Util.IsFullVersion() && m_intEmlCount > 50)
                                {
                                    break; //  exit current loop due to exceeding eval version limit
                                }

                                string emlPath = dr["EmlPath"].ToString();
                                string pstFolderPath = dr["PstFolderPath"].ToString();

                                // Cleared before conversion, so a row is not picked up again by a
                                // later export even if its conversion fails.
                                dr["Migrate"] = false;

                                if (!string.IsNullOrEmpty(emlPath) && !string.IsNullOrEmpty(pstFolderPath))
                                {
                                    isSuccessed = m_objMailConversion.ConvertEMLToPst(emlPath, pstFolderPath);

                                    if (isSuccessed)
                                    { 
                                        if (onReadEml != null)
                                        {
                                            onReadEml.Invoke(intEmlCount, emlPath);
                                        }
                                    }
                                    else
                                    {
                                        // A failed conversion takes back both increments, so it
                                        // does not count toward the total or the trial limit.
                                        intEmlCount--;
                                        m_intEmlCount--;
                                        emlPath = null;
                                    }
                                }
                                else
                                {
                                    m_objLogFile.Error("EmlPath ,f_strPstFolderPath  is null");
                                }
                            }
                            else
                            {
                                // Cancel returns the result of the last converted row and leaves
                                // the remaining rows still marked.
                                return isSuccessed;
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("EmlMigration class -> ExportEMLFile() (iterating data rows) : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> ExportEMLFile() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            // Reflects only the last row attempted; earlier failures are not carried into the
            // return value.
            return isSuccessed;
        }

        /// <summary>
        ///  This function is used to read all the emls in the selected folder
        /// </summary>
        public void ReadEmls(string p_strFolderPath, string p_strPstFolderPath)
        {
            string[] emlFileCollection = null; //  is used to store the file names of the emls in the current folder 

            int Count = 0;

            try
            {
                m_pstFolderPath = p_strPstFolderPath;

                // Rows added by onReadComplete during this loop take this hash and the PST folder
                // path from fields, so both must be set before the first LoadEml.
                m_lngFolderHash = p_strFolderPath.GetHashCode();

                emlFileCollection = System.IO.Directory.GetFiles(p_strFolderPath, "*.eml");

                if (emlFileCollection != null)
                {
                    Count = emlFileCollection.Length;

                    for (int i = 0; i < Count; i++)
                    {
                        try
                        {
                            // A file that fails to load or parse is logged and skipped, and the
                            // remaining files are still read.
                            m_objProcessEml.LoadEml(emlFileCollection[i]);                            
                            m_objProcessEml.ReadEMLProperty();
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("EmlMigration class -> ReadEmls() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                }            
                // Reset after the folder is done, so rows raised outside a ReadEmls call get a
                // null PST folder and hash 0.
                m_pstFolderPath = null;
                m_lngFolderHash = 0;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlMigration class -> ReadEmls() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
    }
}
