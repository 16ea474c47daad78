/*
 * Imports single EML or MSG message files into a PST through a Redemption session. Each file goes
 * under a named root folder beneath the store's top folder, then into a chain of subfolders. A
 * caller first opens a store with LogOnPst or LogOnDefaultPST, which sets the shared store field
 * that the folder helpers read. AddMailToPST then routes each file by its declared type to the EML
 * or MSG importer, which resolves or creates the target folder, imports the item and saves it. The
 * helpers match folders by exact, case-sensitive name and create only missing ones, so repeated
 * imports reuse the same folders. LogOffSession ends the session and releases the store and
 * session, after which the instance holds no session.
 */
using System;
using System.IO;
using Redemption;
using log4net;
using System.Runtime.InteropServices;

namespace SelriVel.Migration.ConvertToPst
{
    /// <summary>
    ///This class directly deal with Redemption.
    ///This class consist of following functionalities like logon to pst store, add folder,
    ///add email to pst
    /// </summary>
    public class MainpulatePST  
    {
        #region varible

        /// <summary>
        /// Shared by all instances. The methods below catch their own exceptions, write them here
        /// and report failure through a false or null result instead of throwing; LogOffSession
        /// only logs.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("MainpulatePST");
        /// <summary>
        /// Created by both constructors and released and set to null by LogOffSession, so any call
        /// after log-off fails inside its own catch.
        /// </summary>
        private RDOSession m_objSession;
        /// <summary>
        /// Set by a successful logon. addRootFolder reads its IPM root, so importing needs one of
        /// the logon methods to have run first.
        /// </summary>
        private RDOPstStore m_objPstStore;
        private RDOFolder m_objRootFolder;
        private string m_objEMLPath;
        /// <summary>
        /// Name of the top-level folder that holds every imported folder. It is public and can be
        /// changed between imports, and the importers reset an empty value to the default name.
        /// </summary>
        public string m_strRootFolder;
        /// <summary>
        /// Updated only after a logon attempt succeeds, so a failed logon leaves the previous path
        /// in place.
        /// </summary>
        private string m_pstPath;

        public string PSTPath
        {
            get { return m_pstPath; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// A null or empty argument keeps the default root folder name.
        /// </summary>
        public MainpulatePST(string p_strRoot)
        {
            //create rdo session object 
            m_objSession = new RDOSession();
            m_strRootFolder = "PrinoVex PST";

            if (!string.IsNullOrEmpty(p_strRoot))
            {
                m_strRootFolder = p_strRoot;
            }
            
        }

        public MainpulatePST()
        {
            //create rdo session object 
            m_objSession = new RDOSession();
            m_strRootFolder = "PrinoVex PST";

        }
        #endregion
        
        #region Member functions

        /// <summary>
        /// Enum for type of email file extension
        /// </summary>
        public enum MailExtension
        {
            /// <summary>
            /// MSG takes the implicit value 2. A value that matches neither member falls to the
            /// default case of AddMailToPST.
            /// </summary>
            EML=1,
            MSG
        }

        /// <summary>
        /// This function will login to PST store by checking all format adding format in p_encryption will
        /// decide specific format to log in.
        /// </summary>
        /// <param name="p_strPSTPath"></param>
        /// <param name="p_strDisplayName"></param>
        /// <param name="p_password"></param>
        /// <param name="p_encryption"></param>
        /// <returns></returns>
        public bool LogOnPst(string p_strPSTPath, object p_format, string p_strDisplayName, object p_password, object p_encryption)
        {
            // Returns true as soon as any of the three attempts succeeds and false only when all
            // three throw. The message logged on total failure comes from the second attempt,
            // because the innermost catch captures no exception of its own.
            try
            {
                m_objLogFile.Info("----------LOGON PST----------------");
                // The store is opened with the caller's format first, then 3, then 1 below; each
                // fallback runs only when the previous attempt threw and left the store null.
                m_objPstStore = null;
                m_objPstStore = (RDOPstStore)m_objSession.LogonPstStore(p_strPSTPath, p_format, p_strDisplayName, p_password, p_encryption);
                // The path is recorded only after the cast to a PST store succeeds.
                m_pstPath = p_strPSTPath;
            }
            catch (System.Exception)
            {

                try
                {
                    // When the first call threw, the assignment never ran, so the store is still
                    // null and the retry proceeds.
                    if (m_objPstStore == null)
                    {
                        m_objPstStore = (RDOPstStore)m_objSession.LogonPstStore(p_strPSTPath, 3, p_strDisplayName, p_password, p_encryption);
                        m_pstPath = p_strPSTPath;
                    }
                }
                catch (System.Exception ex)
                {
                    try
                    {
                        if (m_objPstStore == null)
                        {
                            m_objPstStore = (RDOPstStore)m_objSession.LogonPstStore(p_strPSTPath, 1, p_strDisplayName, p_password, p_encryption);
                            m_pstPath = p_strPSTPath;
                        }

                    }
                    catch
                    {
                        m_objLogFile.Error("MainpulatePST -> LogOnPst()" + ex.Message);
                        m_objLogFile.Error("StackTrace " + ex.StackTrace);
                        return false;
                    }
                }
            }

            return true;
            
           
        }

        /// <summary>
        /// This function will log to default PST if it exist in profile
        /// </summary>
        /// <param name="p_password"></param>
      /// <returns></returns>
        public bool LogOnDefaultPST(object p_password)
        {
            bool f_blnRetVal = true;
            try
        {
            m_objLogFile.Info("----------LOGON DEFAULT PST----------------");
                // Logs on with the session's profile, passing only the password and null for the
                // other arguments.
                m_objSession.Logon(null,p_password,null,null,null,null);
           // The cast throws if the default store is not a PST store; the catch then logs the
           // error and returns false.
           m_objPstStore=(RDOPstStore)m_objSession.Stores.DefaultStore;
            RDOFolder f_rdoPSTStoreRoot=m_objPstStore.IPMRootFolder;
                if (m_objPstStore != null)
                {
                    m_pstPath = m_objPstStore.PstPath;
                }
                else
                {
                    m_objLogFile.Error("MainpulatePST -> LogOnDefaultPST() Fail To LogOn default pst");
                }
        }
        catch(System.Exception ex)
        {
            m_objLogFile.Error("MainpulatePST -> LogOnDefaultPST()" + ex.Message);
            m_objLogFile.Error("StackTrace " + ex.StackTrace);
            return false;
        }
            // The flag is never changed, so any path that reaches here reports success.
            return f_blnRetVal;
    }

        /// <summary>
        /// This is the public function to add email to pst
        /// p_objExtension decide type of email file
        /// if p_objExtension is EML - the p_strMailPath should be of that only
        /// if p_objExtension is MSG - the p_strMailPath should be of that only
        /// </summary>
        /// <param name="p_strMailPath"></param>
        /// <param name="p_objExtension"></param>
        /// <param name="p_strPSTFolderPath"></param>
        /// <returns></returns>
        public bool AddMailToPST(string p_strMailPath, MailExtension p_objExtension, string p_strPSTFolderPath)
        {
            bool f_blnRetVal = false;
            try
            {
                if (!string.IsNullOrEmpty(p_strMailPath))
                {
                    // The declared type alone chooses the importer; the file's extension is not
                    // checked. An MSG file passed as EML is imported as RFC822 text.
                    switch(p_objExtension)
                    {
                        case MailExtension.EML:f_blnRetVal= addEMLToPST(p_strMailPath, p_strPSTFolderPath);
                            break;

                        case MailExtension.MSG:f_blnRetVal= addMSGToPST(p_strMailPath, p_strPSTFolderPath);
                            break;
                        // Reached for a value such as (MailExtension)0. It is logged as Info and
                        // the result stays false.
                        default: m_objLogFile.Info("ConvertToPst dll-> AddMailToPST() Default case  ");
                            break; 
                    }
                }
                else
                {
                    m_objLogFile.Info("Mail path is empty");
                }
            }
            catch(System.Exception ex)
            {
                m_objLogFile.Error("MainpulatePST class -> AddMailToPST() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return f_blnRetVal;
        }

        /// <summary>
        /// This function call release all unmanaged object 
        /// Hence call when pst work is don completely
        /// </summary>
        public void LogOffSession()
        {
            try
            {
                m_objLogFile.Info("----------LogOffSession----------------");
                // Logoff runs only on a logged-on session, but the store and session below are
                // released either way, store first.
                if (m_objSession.LoggedOn)
                {
                    GC.Collect();
                    m_objSession.Logoff();
                }

                if (m_objPstStore != null)
                {
                    Marshal.ReleaseComObject(m_objPstStore);
                    m_objPstStore = null;
                }

                if (m_objSession != null)
                {
                    Marshal.ReleaseComObject(m_objSession);
                    // After this, a second call reads LoggedOn on a null session, and the catch
                    // logs that failure.
                    m_objSession = null;
                }
            }
            catch(System.Exception ex)
            {
                m_objLogFile.Error("MainpulatePST class -> LogOffSession() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }

            
            
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// This is implementation function to add EML
        /// </summary>
        /// <param name="p_strMailPath"></param>
        /// <param name="p_strPstFolderPath"></param>
        /// <returns></returns>
        private bool addEMLToPST(string p_strMailPath, string p_strPstFolderPath)
        {
            bool f_blnRetVal = false;
            RDOFolder f_objFolder = null;
            RDOMail f_objMail = null;
            RDOFolder2 f_objFolder1 = null;
            string f_strMailPath = null;
            DirectoryInfo f_info = null;
            RDOFolder f_objRootFolder = null;
            string f_dirPath = null;
            DateTime f_SentTime = DateTime.MinValue;
            RDOFolder f_Folder = null;

            try
            {
                if (System.IO.File.Exists(p_strMailPath))
                {
                    // With no folder path, the mail file's own path becomes the folder chain. For
                    // example, C:\Mail\a.eml yields the folders "C:", "Mail" and "a.eml" under the
                    // root.
                    if (string.IsNullOrEmpty(p_strPstFolderPath))
                    {
                        p_strPstFolderPath = p_strMailPath;
                       
                    }
                    // DirectoryInfo is built on the file path only to take its containing
                    // directory. getFolder uses that directory only in a log message.
                    f_info = new DirectoryInfo(p_strMailPath);
                    f_dirPath = f_info.Parent.FullName;

                    string basePath = "\\\\";
                    string folderPath = null;

                    if (string.IsNullOrEmpty(m_strRootFolder))
                    {
                        m_strRootFolder = "PrinoVex PST";
                    }

                    // The literal above holds two backslashes, so this yields three backslashes
                    // followed by the root name; with root "Archive" it is \\\Archive.
                    folderPath = basePath + "\\" + m_strRootFolder;
                    try
                    {
                        // Looks the root up through the session. If the lookup throws, the error
                        // is logged and f_Folder stays null, which leads to find-or-create below.
                        f_Folder = m_objSession.GetFolderFromPath(folderPath);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Info("Folder Path  " + f_strMailPath);
                        m_objLogFile.Error("MainpulatePST class -> addEMLToPST() : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }

                    if (f_Folder == null)
                    {
                        // Not found by path, so the root is found by name among the store's
                        // top-level folders, or created there.
                        f_objRootFolder = addRootFolder();
                    }
                    else
                    {
                        f_objRootFolder = f_Folder; 
                        // Cleared so the second lookup is judged on its own result; if that lookup
                        // throws, f_Folder stays null instead of still holding the root.
                        f_Folder = null;
                    }

                    try
                    {
                        // Extends the root path with the folder chain, e.g. \\\Archive\Inbox\2020.
                        folderPath = folderPath + Path.DirectorySeparatorChar + p_strPstFolderPath;
                        f_Folder = m_objSession.GetFolderFromPath(folderPath);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Info("Folder Path  " + f_strMailPath);
                        m_objLogFile.Error("MainpulatePST class -> addEMLToPST()  : " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }
                    
                    if (f_Folder == null)
                    {
                        if (f_objRootFolder != null)
                        {
                            // Walks the chain under the root one segment at a time, finding or
                            // creating each folder.
                            f_objFolder = getFolder(f_dirPath, null, f_objRootFolder, p_strPstFolderPath);
                        }
                        else
                        {
                            m_objLogFile.Info("Class-> ManipulatePst   Method-> addEmlToPst()");
                            m_objLogFile.Info("rdoparent null no call to get folder()");
                        }
                    }
                    else
                    {
                        f_objFolder = f_Folder;
                        f_Folder = null;
                    }
                    
                    
                    if (f_objFolder != null)
                    {
                        // The RDOFolder2 view is used only to read FolderPath for the log
                        // messages.
                        f_objFolder1 = (RDOFolder2)f_objFolder;
                        // Creates an empty item of the folder's default message class, which
                        // Import then fills from the file.
                        f_objMail = f_objFolder.Items.Add(f_objFolder.DefaultMessageClass);
                        f_strMailPath = f_objFolder1.FolderPath;
                        if (f_objMail != null)
                        {

                            try
                            {
                                f_objMail.Import(p_strMailPath, rdoSaveAsType.olRFC822);
                                // Sent is marked and ReceivedTime is copied from SentOn before the
                                // single Save. A message sent at 10:15 is therefore stored as
                                // sent, with a received time of 10:15.
                                f_objMail.Sent = true;
                                m_objLogFile.Info("recivedTime  " + f_objMail.ReceivedTime);
                                m_objLogFile.Info("senton  " + f_objMail.SentOn);
                                f_SentTime = f_objMail.SentOn;
                                f_objMail.ReceivedTime = f_SentTime;
                                f_objMail.Save();
                                // Success is reported only after Save returns; an import or save
                                // error leaves the result false.
                                f_blnRetVal = true;
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Info("Folder Path  " + f_strMailPath);
                                m_objLogFile.Error("MainpulatePST class -> AddMailToPST() : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }
                            finally
                            {
                                if (f_objMail != null)
                                {
                                    Marshal.ReleaseComObject(f_objMail);
                                }
                            }
                        }
                        else
                        {
                            m_objLogFile.Error("MainpulatePST class ->  f_objMail (rdomail object) is null");
                        }
                    }
                    else
                    {
                        m_objLogFile.Error("Class-> ManipulatePst   Method-> addEmlToPst()");
                        m_objLogFile.Error("f_objFolder is null");
                    }

                }
                else
                {
                    m_objLogFile.Error("MainpulatePST class ->  mail path is provided does not exist.Path =" + p_strMailPath);
                }
            }
            catch(Exception ex)
            {
                m_objLogFile.Error("MainpulatePST class -> AddMailToPST() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            finally
            {
                // Releases the COM wrappers taken above whether the import succeeded or not.
                if (f_objFolder1 != null)
                {
                    Marshal.ReleaseComObject(f_objFolder1);
                    f_objFolder1 = null;
                }
                if (f_objFolder != null)
                {
                    Marshal.ReleaseComObject(f_objFolder);
                    f_objFolder = null;
                }
                if (f_objRootFolder != null)
                {
                    Marshal.ReleaseComObject(f_objRootFolder);
                    f_objRootFolder = null;
                }
                if (f_objMail != null)
                {
                    Marshal.ReleaseComObject(f_objMail);
                    f_objMail = null;
                }            

            }
            return f_blnRetVal;
        }

        /// <summary>
        /// This is imlementation function to add MSG
        /// </summary>
        /// <param name="p_strMailPath"></param>
        /// <param name="p_strPstFolderPath"></param>
        /// <returns></returns>
        private bool addMSGToPST(string p_strMailPath, string p_strPstFolderPath)
        {
            bool f_blnRetVal = false;
            RDOFolder f_objFolder = null;
            RDOMail f_objMail = null;
            DirectoryInfo f_info = null;
            string f_dirPath = null;
            RDOFolder2 f_objFolder1 = null;
            RDOFolder f_objRootFolder = null;
            string f_strMailPath = null;
            
            
            try
            {
                // A missing file returns false without a log entry.
                if (System.IO.File.Exists(p_strMailPath))
                {
                    if (string.IsNullOrEmpty(p_strPstFolderPath))
                    {
                        p_strPstFolderPath = p_strMailPath;
                    }
                    f_info = new DirectoryInfo(p_strMailPath);
                    f_dirPath = f_info.Parent.FullName;
                    // Unlike the EML path, there is no lookup by path first; the root is always
                    // found or created by name and the chain walked from it.
                    f_objRootFolder = addRootFolder();
                    
                    // If the root or any folder in the chain comes back null, the next line throws
                    // and the outer catch returns false.
                    f_objFolder = getFolder(f_dirPath, null, f_objRootFolder, p_strPstFolderPath);
                    // Uses the folder's DefaultItemType here, where the EML path uses
                    // DefaultMessageClass.
                    f_objMail = f_objFolder.Items.Add(f_objFolder.DefaultItemType);
                    f_objFolder1 = (RDOFolder2)f_objFolder;
                    f_strMailPath = f_objFolder1.FolderPath;
                    if (f_objMail != null)
                    {

                        try
                        {       
                            f_objMail.Import(p_strMailPath,rdoSaveAsType.olMSG);
                            f_objMail.Save();
                            f_blnRetVal = true;
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Info("Folder Path  " + f_strMailPath);
                            m_objLogFile.Error("MainpulatePST class -> addMSGToPST() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                        finally
                        {
                            if (f_objMail != null)
                            {
                                Marshal.ReleaseComObject(f_objMail);
                            }
                        }
                    }
                    else
                    {
                        // Reached when Items.Add returned no item.
                        m_objLogFile.Error("MainpulatePST class -> addMSGToPST() Mail path empty: ");
                    }
                }

            }
            catch(Exception ex)
            {
                m_objLogFile.Error("MainpulatePST class -> addMSGToPST() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);

            }
            finally
            {
                if (f_objFolder1 != null)
                {
                    Marshal.ReleaseComObject(f_objFolder1);
                }
                if (f_objFolder !=null)
                {
                    Marshal.ReleaseComObject(f_objFolder);
                }
                if (f_objRootFolder != null)
                {
                    Marshal.ReleaseComObject(f_objRootFolder);
                }
            }
            return f_blnRetVal;
        }

        /// <summary>
        /// This function iterate through sub folder string
        /// get the folder and/or create it if does not exist
        /// </summary>
        /// <param name="p_strPath"></param>
        /// <param name="p_Type"></param>
        /// <param name="p_Root"></param>
        /// <param name="p_strPstFolderPath"></param>
        /// <returns></returns>
        private RDOFolder getFolder(string p_strPath, object p_Type, RDOFolder p_Root, string p_strPstFolderPath)
        {
            // Starts from the given root. With an empty folder path, the method logs p_strPath
            // (its only use) and returns the root unchanged.
            RDOFolder f_objRetVal = null;
            char[] delimiterChars = { Path.DirectorySeparatorChar };
            try
            {
                if (p_Root != null)
                {
                    f_objRetVal = p_Root;
                }
                if (!string.IsNullOrEmpty(p_strPstFolderPath))
                {
                    // RemoveEmptyEntries drops leading, trailing and doubled separators. For
                    // example, \Inbox\\2020\ splits to "Inbox" and "2020".
                    string[] words = p_strPstFolderPath.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (words != null)
                    {
                        // Each segment is found or created inside the folder reached by the
                        // previous one. When addFolder returns null, every later segment is
                        // skipped and the result is null.
                        for (int count = 0; count < words.Length; count++)
                        {
                            try
                            {
                                if (count == 0)
                                {
                                    if (f_objRetVal != null)
                                    {
                                        f_objRetVal = addFolder(words[count], f_objRetVal, p_Type);
                                    }
                                    else
                                    {
                                        m_objLogFile.Info("MainpulatePST class -> getFolder()  rdoParent null: ");
                                    }
                                }
                                else
                                {
                                    if (f_objRetVal != null)
                                    {
                                        // Same step as for the first segment; only the null-parent
                                        // log differs.
                                        f_objRetVal = addFolder(words[count], f_objRetVal, p_Type);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.Error("MainpulatePST class -> getFolder() : " + ex.Message);
                                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                            }
                        }
                    }
                }
                else
                {
                    m_objLogFile.Error("MainpulatePST class -> getFolder() Path =" + p_strPath);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainpulatePST class -> getFolder() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            
            // Returns the deepest folder reached, the root itself for an empty chain, or null if
            // the root was null or the chain broke.
            return f_objRetVal;
        }

        /// <summary>
        /// To se prefix to store all folder in one root folder in pst
        /// </summary>
        /// <returns></returns>
        private RDOFolder addRootFolder()
        {
            RDOFolder f_objRootFolder = null;

            try
            {
                // An empty name is reset to the default and written back to the field, so later
                // imports use it too.
                if (string.IsNullOrEmpty(m_strRootFolder))
                {
                    m_strRootFolder = "PrinoVex PST";
                }
                int FolderCount = m_objPstStore.IPMRootFolder.Folders.Count;
                for (int x = 1; x <= FolderCount; x++)
                {
                    RDOFolder f = m_objPstStore.IPMRootFolder.Folders[x];
                }
                // Scans the top-level folders in order, comparing names with case-sensitive string
                // equality, so "archive" does not match "Archive".
                foreach (RDOFolder f in m_objPstStore.IPMRootFolder.Folders)
                {
                    try
                    {
                        if (f.Name.Equals(m_strRootFolder))
                        {
                            f_objRootFolder = f;
                            // The first folder with a matching name is returned, so duplicates
                            // beyond it are never used.
                            return f_objRootFolder;
                        }
                    }
                    catch (Exception Ex)
                    {
                        // A folder whose name cannot be read is logged and skipped, and the scan
                        // continues.
                        m_objLogFile.Error("MainpulatePST class -> addRootFolder() : " + Ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + Ex.StackTrace);

                    }
                }
                // No match was found, so the root folder is added under the IPM root with a null
                // type argument.
                f_objRootFolder = m_objPstStore.IPMRootFolder.Folders.Add(m_strRootFolder, null);
            }
            catch (Exception ex)
            {
                // Also reached when no store has been logged on; the method then returns null.
                m_objLogFile.Info("Error to access IPMROOT FOLDER");
                m_objLogFile.Error("MainpulatePST class -> addRootFolder() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            
          
                return f_objRootFolder;
        }

        /// <summary>
        /// This function add folder to given parent folder
        /// </summary>
        /// <param name="p_strchildFolder"></param>
        /// <param name="p_objParentFolder"></param>
        /// <param name="p_folderType"></param>
        /// <returns></returns>
        private RDOFolder addFolder(string p_strchildFolder, RDOFolder p_objParentFolder, object p_folderType)
        {
            RDOFolder f_objChild = null;
            try
            {
                // The Count check skips enumerating a parent that has no subfolders.
                if (p_objParentFolder.Folders.Count != 0)
                {
                    foreach (RDOFolder obj in p_objParentFolder.Folders)
                    {
                        try
                        {
                            // Matches with exact, case-sensitive equality; with duplicate names
                            // the first one enumerated is reused.
                            if (obj.Name.Equals(p_strchildFolder))
                            {
                                f_objChild = obj;
                                return f_objChild;
                            }
                        }
                        catch(Exception ex)
                        {
                            m_objLogFile.Error("MainpulatePST class -> addFolder() : " + ex.Message);
                            m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                        }
                    }
                }
                // Created with the caller's type argument, which both importers pass as null.
                f_objChild = p_objParentFolder.Folders.Add(p_strchildFolder, p_folderType);

            }
            catch (Exception ex)
            {
                // A null parent or a failed Add ends here and returns null, which stops
                // getFolder's chain.
                m_objLogFile.Error("MainpulatePST class -> addFolder() : " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
            return f_objChild;
             
        }
        #endregion
    }

}
