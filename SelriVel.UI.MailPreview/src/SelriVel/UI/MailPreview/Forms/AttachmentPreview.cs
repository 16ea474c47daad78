/*
 * Shows one mail attachment in a fixed dialog, either in the embedded web browser or, in ActiveX
 * mode, in the DSOFramer document host when the file is an Office document. Load starts a
 * processing dialog on a second thread and writes the no-preview image to the startup folder. It
 * then picks a display path from the mode, the file extension and the Office version read from the
 * registry. IsFileOfTypeMSOffice and GetMSOfficeFileVersionAndType classify the file by extension,
 * and GetOfficeComponentPath turns an install folder into an OfficeComponent value. The Navigating
 * handler swaps browser error pages for the same image, and MailControl.Message.obj_isCopyDone
 * ties the load to the processing dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using DSOFramer;
using SelriVel.UI.MailPreview.Attachments;


namespace SelriVel.UI.MailPreview.Forms
{
    internal partial class AttachmentPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used as the form's Name by the designer code and as the class argument of every log call
        /// in this form.
        /// </summary>
        public const string CLASS_NAME = "AttachmentPreview";

        /// <summary>
        /// One logger shared by all instances; every catch block here writes to it with the class
        /// name and a method label.
        /// </summary>
        public static Logger.ExceptionLogger m_objLog4Net = new Logger.ExceptionLogger(string.Empty);

        /// <summary>
        /// Static, so it is shared by every open preview and replaced on each ActiveX-mode load of
        /// an Office file; it stays null until the first such load.
        /// </summary>
        internal static OfficeComponentVersion OFFICEINSTALLED=null;

        /// <summary>
        /// Path of the attachment on disk; the browser navigates to it and the framer opens it, and
        /// its extension alone decides which of the two is used.
        /// </summary>
        private string m_AttachmentPath=null;

        FramerControlClass frameControl=new FramerControlClass();

        /// <summary>
        /// The WebBrowser default only remains if the constructor fails before the assignment
        /// below.
        /// </summary>
        MailControl.PreviewAttachmentInControl m_prevAttachInControl = MailControl.PreviewAttachmentInControl.WebBrowser;

        #region Constructor

        /// <summary>
        /// Builds the controls, then appends the attachment name in brackets to the title, so
        /// "report.docx" gives "Attachment Preview(report.docx)". Nothing is displayed until Load
        /// runs. An exception in any step is logged and the later assignments are skipped, leaving
        /// the path null and the mode at its default.
        /// </summary>
        public AttachmentPreview(string SelectedAttachmentName, string AttachmentPath,MailControl.PreviewAttachmentInControl prevAttachInControl)
        {
            try
            {
                InitializeComponent();

                this.Text = this.Text + "(" + SelectedAttachmentName + ")";

                m_prevAttachInControl = prevAttachInControl;

                m_AttachmentPath = AttachmentPath;
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, CLASS_NAME, ex);
            }
        }

#endregion

        /// <summary>
        /// The processing dialog and the image file are set up in their own try, so a failure there
        /// is logged and the preview still goes ahead. In WebBrowser mode the path is simply
        /// navigated to. In ActiveX mode the framer is shown bare, and the file type and installed
        /// Office version choose between the framer, the browser and the no-preview image. Any
        /// other mode value falls through with nothing loaded.
        /// </summary>
        private void AttachmentPreview_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The progress dialog runs on its own thread so that its modal loop does not
                    // block this form's load. The flag is cleared before that thread starts, so the
                    // finally below, which sets it, always runs last.
                    MailControl.Message.obj_isCopyDone = false;
                    Thread readThread = new Thread(new ThreadStart(showProcess));
                    readThread.Start();

                    #region No preview Available Code

                    //Create a No preview gif 
                    byte[] NoPreviewAvailable_gif = MailControl.Message.NoPreviewAvailableBytes;
                   
                    // FileMode.Create overwrites any earlier copy on every load; each no-preview
                    // branch below and the Navigating handler navigate to this same path.
                    FileStream fs = new FileStream(Application.StartupPath + "\\NoPreviewAvailable.gif", FileMode.Create);
                    fs.Write(NoPreviewAvailable_gif, 0, NoPreviewAvailable_gif.Length);
                    fs.Close();
                    
                    #endregion
                }
                catch (Exception ex)
                {
                    m_objLog4Net.LogError(CLASS_NAME, "AttachmentPreview_Load", ex);
                }

                if (m_prevAttachInControl == MailControl.PreviewAttachmentInControl.WebBrowser)
                {
                    //Open file in preview window.
                    webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                }
                else if (m_prevAttachInControl == MailControl.PreviewAttachmentInControl.ActivexControl) //Activex Method
                {
                    // Browser and framer both fill the same panel, so the browser is hidden first;
                    // every branch that falls back to the browser makes it visible again.
                    webBrowser_AttachmentPreview.Visible = false;

                    // Turns off the framer's menu bar, menu accelerators, toolbars and title bar
                    // so only the document area shows.
                    axFramerControl1.Menubar = false;
                    axFramerControl1.MenuAccelerators = false;
                    axFramerControl1.Toolbars = false;
                    axFramerControl1.Titlebar = false;
                    //------------Check for MS Office file------------
                    bool isMSOFile = IsFileOfTypeMSOffice(m_AttachmentPath);
                    // An extension outside the Office list, an empty path or a path without an
                    // extension all give false and go to the final else.
                    if (isMSOFile)
                    {
                        bool isWord2007OrAbove = false;
                        bool isExcel2007OrAbove = false;
                        bool isPPT2007OrAbove = false;

                        // All three programs are looked up on every Office file, though only the
                        // entry for the file's own type is used. Each argument is the
                        // 2003-or-below member, which GetOfficeComponentPath raises to the
                        // 2007-or-above member for a version of 12 or more, or turns into NONE
                        // when no install path is found.
                        OFFICEINSTALLED = new OfficeComponentVersion(GetOfficeComponentPath(OfficeComponent.WORD2003ORBELOW),
                                                                         GetOfficeComponentPath(OfficeComponent.EXCEL2003ORBELOW),
                                                                         GetOfficeComponentPath(OfficeComponent.PPT2003ORBELOW));

                        //------------Get File Type and Office Version to open------------
                        MSOfficeFileDetails MSOfficeFileDtl = GetMSOfficeFileVersionAndType(m_AttachmentPath);
                        if (MSOfficeFileDtl != null)
                        {
                            // The three type branches follow one rule. With no installed program,
                            // the browser gets the raw file. A 2007-or-later file opens in the
                            // framer only with a 2007-or-later program and otherwise gets the
                            // no-preview image. An older-format file opens in the framer with
                            // either program version. Example: with Word found under an Office11
                            // folder, a .docx shows the no-preview image while a .doc is opened.
                            if (MSOfficeFileDtl.FileType == MSOfficeFileType.Word)
                            {
                                if (OFFICEINSTALLED.word != OfficeComponent.NONE)
                                {
                                    // The flag changes the outcome only for 2007-or-later files;
                                    // for the older format both arms below open the file the same
                                    // way.
                                    if (OFFICEINSTALLED.word == OfficeComponent.WORD2007ORABOVE)
                                        isWord2007OrAbove = true;
                                    //--------For MS office 2007 or above, we will try to open the document--------
                                    if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.WORD2007ORABOVE)
                                    {
                                        //--------If MS office We can  open this file-------------
                                        if (isWord2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            // In WinForms a disabled panel also disables the
                                            // controls it contains, so the opened document cannot
                                            // take mouse or keyboard input.
                                            pnlBack.Enabled = false;
                                        }

                                        //--------If MS office We can not open this file-------------
                                        else
                                        {
                                            axFramerControl1.Visible = false;
                                            webBrowser_AttachmentPreview.Visible = true;


                                            // The installed Word is older than the file's format,
                                            // so the file is not opened.
                                            webBrowser_AttachmentPreview.Navigate(Application.StartupPath + "\\NoPreviewAvailable.gif");
                                        }
                                    }
                                    else if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.WORD2003ORBELOW)
                                    {
                                        if (isWord2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                        else
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // No Word install path was found in either registry hive.
                                    axFramerControl1.Visible = false;
                                    webBrowser_AttachmentPreview.Visible = true;
                                    
                                    webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                                }
                            }
                            else if (MSOfficeFileDtl.FileType == MSOfficeFileType.Excel)
                            {
                                // Same decision as the Word branch, driven by the Excel registry
                                // result and the EXCEL members.
                                if (OFFICEINSTALLED.excel != OfficeComponent.NONE)
                                {
                                    if (OFFICEINSTALLED.excel == OfficeComponent.EXCEL2007ORABOVE)
                                        isExcel2007OrAbove = true;
                                    //--------For MS office 2007 or above, we will try to open the document--------
                                    if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.EXCEL2007ORABOVE)
                                    {
                                        //--------If MS office We can  open this file-------------
                                        if (isExcel2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }

                                        //--------If MS office We can not open this file-------------
                                        else
                                        {
                                            axFramerControl1.Visible = false;
                                            webBrowser_AttachmentPreview.Visible = true;


                                            // The installed Excel is older than the file's format.
                                            webBrowser_AttachmentPreview.Navigate(Application.StartupPath + "\\NoPreviewAvailable.gif");
                                        }
                                    }
                                    else if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.EXCEL2003ORBELOW)
                                    {
                                        if (isExcel2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                        else
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // No Excel install path was found.
                                    axFramerControl1.Visible = false;
                                    webBrowser_AttachmentPreview.Visible = true;
                                    
                                    webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                                }
                            }
                            else if (MSOfficeFileDtl.FileType == MSOfficeFileType.Powerpoint)
                            {
                                // Same decision as the Word branch, driven by the PowerPoint
                                // registry result and the PPT members.
                                if (OFFICEINSTALLED.ppt != OfficeComponent.NONE)
                                {
                                    if (OFFICEINSTALLED.ppt == OfficeComponent.PPT2007ORABOVE)
                                        isPPT2007OrAbove = true;
                                    //--------For MS office 2007 or above, we will try to open the document--------
                                    if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.PPT2007ORABOVE)
                                    {
                                        //--------If MS office We can  open this file-------------
                                        if (isPPT2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }

                                        //--------If MS office We can not open this file-------------
                                        else
                                        {
                                            axFramerControl1.Visible = false;
                                            webBrowser_AttachmentPreview.Visible = true;


                                            // The installed PowerPoint is older than the file's
                                            // format.
                                            webBrowser_AttachmentPreview.Navigate(Application.StartupPath + "\\NoPreviewAvailable.gif");
                                        }
                                    }
                                    else if (MSOfficeFileDtl.OfficeVersion == OfficeComponent.PPT2003ORBELOW)
                                    {
                                        if (isPPT2007OrAbove)
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                        else
                                        {
                                            axFramerControl1.Open(m_AttachmentPath);

                                            pnlBack.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // No PowerPoint install path was found.
                                    axFramerControl1.Visible = false;
                                    webBrowser_AttachmentPreview.Visible = true;
                                    
                                    webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                                }
                            }
                        }
                        else
                        {
                            // Reached when the details lookup returned null, because the extension
                            // had no entry in its table or the lookup threw.
                            axFramerControl1.Visible = false;
                            webBrowser_AttachmentPreview.Visible = true;
                            
                            webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                        }
                    }
                    else
                    {
                        // Not an Office extension, so the browser gets the raw path.
                        axFramerControl1.Visible = false;
                        webBrowser_AttachmentPreview.Visible = true;

                        webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches exceptions from outside the inner try, such as a failing framer Open or
                // Navigate; errors from the image write or the thread start are handled earlier
                // and never reach here.
                m_objLog4Net.LogError(CLASS_NAME, "AttachmentPreview_Load", ex);
                // A document the host could not open gets the no-preview image.
                axFramerControl1.Visible = false;
                webBrowser_AttachmentPreview.Visible = true;
                webBrowser_AttachmentPreview.Navigate(Application.StartupPath + "\\NoPreviewAvailable.gif");
            }
            finally
            {
                // The flag is set here whether the load succeeded or failed; the wait dialog closes
                // once it is set.
                MailControl.Message.obj_isCopyDone = true;
            }
            
        }


        /// <summary>
        /// Runs on the thread started at load. It shows the processing dialog modally on that
        /// thread.
        /// </summary>
        internal void showProcess()
        {
            try
            {
                Processing p = new Processing();
                // ShowDialog blocks this worker thread until the dialog closes, and the thread
                // ends after that.
                p.ShowDialog();
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, "showProcess", ex);
            }
        }

        #region Get MS Office File Version

        /// <summary>
        /// Maps the file's extension, case-insensitively, to its program type and format
        /// generation, rebuilding the table on every call. Example: "Q1.XLSM" gives ".XLSM", which
        /// is trimmed and lowered to "xlsm" and yields Excel with EXCEL2007ORABOVE. A null or empty
        /// path or a missing extension is logged and returns null, as does an extension not in the
        /// table.
        /// </summary>
        private MSOfficeFileDetails GetMSOfficeFileVersionAndType(string FilePath)
        {
            Dictionary<string, MSOfficeFileDetails> FExtStr = new Dictionary<string, MSOfficeFileDetails>();
            MSOfficeFileDetails FileDetails = null;
            try
            {
                FExtStr.Add("docx", new MSOfficeFileDetails("docx",MSOfficeFileType.Word,OfficeComponent.WORD2007ORABOVE));
                FExtStr.Add("docm", new MSOfficeFileDetails("docm", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                FExtStr.Add("dotx", new MSOfficeFileDetails("dotx", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                FExtStr.Add("dotm", new MSOfficeFileDetails("dotm", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                
                
                FExtStr.Add("xlsx", new MSOfficeFileDetails("xlsx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xlsm", new MSOfficeFileDetails("xlsm", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xltx", new MSOfficeFileDetails("xltx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xltm", new MSOfficeFileDetails("xltm", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xlsb", new MSOfficeFileDetails("xlsb", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xlam", new MSOfficeFileDetails("xlam", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                FExtStr.Add("xll", new MSOfficeFileDetails("xll", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                
                FExtStr.Add("pptx", new MSOfficeFileDetails("pptx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("pptm", new MSOfficeFileDetails("pptm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("potx", new MSOfficeFileDetails("potx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("potm", new MSOfficeFileDetails("potm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("ppam", new MSOfficeFileDetails("ppam", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("ppsx", new MSOfficeFileDetails("ppsx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                FExtStr.Add("ppsm", new MSOfficeFileDetails("ppsm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                
                // The older formats: doc, ppt and csv (filed under Excel) count as 2003-or-below,
                // which the load opens in the framer with either installed version.
                FExtStr.Add("doc", new MSOfficeFileDetails("potm", MSOfficeFileType.Word, OfficeComponent.WORD2003ORBELOW));
                FExtStr.Add("ppt", new MSOfficeFileDetails("ppam", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2003ORBELOW));
                FExtStr.Add("csv", new MSOfficeFileDetails("ppsx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2003ORBELOW));
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, "isMSOfficeFileOfVersion2007", ex);
            }
            try
            {
                if (string.IsNullOrEmpty(FilePath))
                {
                    throw new Exception("File Path is null.");
                }

                string Ext = Path.GetExtension(FilePath);
                if (string.IsNullOrEmpty((Ext)))
                {
                    throw new Exception("Invalid File. File does not have any extension");
                }

                // GetExtension keeps the leading dot, so it is trimmed before the lookup.
                Ext = Ext.TrimStart('.');
                if (FExtStr.ContainsKey(Ext.ToLower()))
                {

                    FileDetails = FExtStr[Ext.ToLower()];
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, "isMSOfficeFileOfVersion2007", ex);
            }
            return FileDetails;
        }


        #endregion

        #region Compare MS Office File

        /// <summary>
        /// Returns true only when the extension, without its dot and compared in lower case,
        /// matches one of the 21 listed. The list holds the same extensions as the table in
        /// GetMSOfficeFileVersionAndType, and the two must change together, since an extension
        /// accepted here but missing there ends in the browser fallback. An empty path, a missing
        /// extension or any exception gives false.
        /// </summary>
        private bool IsFileOfTypeMSOffice(string FilePath)
        {
            bool BIsFileOfTypeMSOffice = false;
            string[] MSOfficeFileExt = {"docx",
"docm",
"dotx",
"dotm",
"xlsx",
"xlsm",
"xltx",
"xltm",
"xlsb",
"xlam",
"xll",
"pptx",
"pptm",
"potx",
"potm",
"ppam",
"ppsx",
"ppsm",
"doc",
"ppt",
"csv"};
            try
            {
                if (string.IsNullOrEmpty(FilePath))
                {
                    throw new Exception("File Path is null.");
                }

                string Ext = Path.GetExtension(FilePath);
                if (string.IsNullOrEmpty((Ext)))
                {
                    throw new Exception("Invalid File. File does not have any extension");
                }

                Ext = Ext.TrimStart('.');
                for (int i = 0; i < MSOfficeFileExt.Length; i++)
                {
                    try
                    {
                        // The per-entry try lets one failing comparison be logged without ending
                        // the scan.
                        if (MSOfficeFileExt[i] != "")
                        {
                            if (MSOfficeFileExt[i].ToLower() == Ext.ToLower())
                            {
                                BIsFileOfTypeMSOffice = true;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.LogError(CLASS_NAME, "IsFileOfTypeMSOffice", ex);
                    }
                }

            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, "IsFileOfTypeMSOffice", ex);
            }
            return BIsFileOfTypeMSOffice;
        }

        #endregion

        #region Get MS Office from Registry

        /// <summary>
        /// Expects one of the three 2003-or-below members and returns the matching member for the
        /// installed version, or NONE. It reads the Path value of the program's App Paths key,
        /// first for the current user and then, only if that gave nothing, for the local machine.
        /// The version number is then taken from the last folder name.
        /// </summary>
        private OfficeComponent GetOfficeComponentPath(OfficeComponent p_officeComponent)
        {
            string AppPath = string.Empty;
            string FileAppName = string.Empty;

            try
            {
                switch (p_officeComponent)
                {
                    case OfficeComponent.WORD2003ORBELOW:
                        FileAppName = "winword.exe";
                        break;
                    case OfficeComponent.EXCEL2003ORBELOW:
                        FileAppName = "excel.exe";
                        break;
                    case OfficeComponent.PPT2003ORBELOW:
                        FileAppName = "powerpnt.exe";
                        break;
                }

                // A missing key gives null and leaves AppPath empty; a missing Path value makes
                // ToString throw, which is logged with the same result.
                RegistryKey key2 = Registry.CurrentUser;
                try
                {
                    key2 = key2.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + FileAppName, false);
                    if (key2 != null)
                    {
                        AppPath = key2.GetValue("Path").ToString();
                    }
                }
                catch (Exception ex)
                {
                    m_objLog4Net.LogError(CLASS_NAME, "GetOfficeComponentPath", ex);
                }
                if (key2 != null)
                {
                    key2.Close();
                }
                // The machine-wide key is read only when the per-user key gave no path.
                key2 = Registry.LocalMachine;
                if (string.IsNullOrEmpty(AppPath))
                {
                    try
                    {
                        key2 = key2.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + FileAppName, false);
                        if (key2 != null)
                        {
                            AppPath = key2.GetValue("Path").ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.LogError(CLASS_NAME, "GetOfficeComponentPath", ex);
                    }
                }
                if (key2 != null)
                {
                    key2.Close();
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME, "GetOfficeComponentPath", ex);
                return OfficeComponent.NONE;
            }
            if (!string.IsNullOrEmpty(AppPath))
            {
                string Offver = string.Empty;
                int OffInt = 0;

                // Example: a Path value ending in \Office14\ loses its trailing backslash. The
                // last segment "Office14" gives the tail "14", and 14 is at least 12, so Word maps
                // to WORD2007ORABOVE. A path with no backslash at all skips this and returns NONE.
                AppPath = AppPath.TrimEnd(new char[] { '\\' });
                if (AppPath.LastIndexOf('\\') != -1)
                {
                    Offver = AppPath.Substring(AppPath.LastIndexOf('\\'));

                    Offver = Offver.Trim(new char[] { '\\' });


                    // A last folder named just Office carries no number, so it is given 11, which
                    // maps to the 2003-or-below member.
                    if (Offver.ToUpper() == "OFFICE")
                    {
                        Offver = "11";
                    }
                    try
                    {
                        // A segment shorter than two characters, or a two-character tail that is
                        // not a number (Convert throws and is logged), leaves OffInt at 0. That
                        // yields the 2003-or-below member, not NONE.
                        if (Offver.Length >= 2)
                        {
                            Offver = Offver.Substring(Offver.Length - 2);
                            OffInt =Convert.ToInt32(Offver);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.LogError(CLASS_NAME, "GetOfficeComponentPath", ex);
                    }
                    // 12 is the dividing value for each pair; an argument outside the three cases
                    // falls through to NONE.
                    switch (p_officeComponent)
                    {
                        case OfficeComponent.WORD2003ORBELOW:
                            if (OffInt >= 12)
                            {
                                return OfficeComponent.WORD2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.WORD2003ORBELOW;
                            }
                        case OfficeComponent.EXCEL2003ORBELOW:
                            if (OffInt >= 12)
                            {
                                return OfficeComponent.EXCEL2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.EXCEL2003ORBELOW;
                            }
                        case OfficeComponent.PPT2003ORBELOW:
                            if (OffInt >= 12)
                            {
                                return OfficeComponent.PPT2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.PPT2003ORBELOW;
                            }
                    }
                }
            }
            // Reached when neither hive gave a path or the path has no backslash.
            return OfficeComponent.NONE;
        }

        #endregion

        /// <summary>
        /// The GetOfficeComponentPath result for each of the three programs; each field is NONE, a
        /// 2003-or-below member or a 2007-or-above member.
        /// </summary>
        internal class OfficeComponentVersion
        {
            internal OfficeComponent word;
            internal OfficeComponent excel;
            internal OfficeComponent ppt;

            internal OfficeComponentVersion(OfficeComponent word, OfficeComponent excel, OfficeComponent ppt)
            {
                this.word = word;
                this.excel = excel;
                this.ppt = ppt;
            }
        }

        /// <summary>
        /// One row of the extension table. The format generation uses the same OfficeComponent
        /// members as the installed versions, so the load can compare the two directly.
        /// </summary>
        internal class MSOfficeFileDetails
        {
            internal string extension;
            internal MSOfficeFileType FileType;
            internal OfficeComponent OfficeVersion;


            internal MSOfficeFileDetails(string ext, MSOfficeFileType filetype, OfficeComponent officeVer)
            {
                extension = ext;
                FileType = filetype;
                OfficeVersion = officeVer;
            }
        }

        /// <summary>
        /// Describes both an installed program version and a file's format generation; NONE means
        /// no install path was found.
        /// </summary>
        internal enum OfficeComponent
        {
            NONE,
            WORD2003ORBELOW,
            WORD2007ORABOVE,
            EXCEL2003ORBELOW,
            EXCEL2007ORABOVE,
            PPT2003ORBELOW,
            PPT2007ORABOVE
        }
        internal enum MSOfficeFileType
        {
            Word,
            Powerpoint,
            Excel
        }

        #region Web Browser Evenets

        /// <summary>
        /// Turns the browser's built-in "navigation cancelled" and DNS error pages into the
        /// no-preview image.
        /// </summary>
        private void webBrowser_AttachmentPreview_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                string currentUrl = e.Url.ToString();
                if (currentUrl.StartsWith("res://ieframe.dll/navcancl.htm") || currentUrl.StartsWith("res://ieframe.dll/dnserror"))
                {
                    e.Cancel = true;
                    webBrowser_AttachmentPreview.Navigate(Application.StartupPath + "\\NoPreviewAvailable.gif"); 
                }
                
            }
            catch (Exception ex)
            {
                m_objLog4Net.LogError(CLASS_NAME,"webBrowser_AttachmentPreview_Navigating",ex);
            }
        }

        #endregion
    }
}
