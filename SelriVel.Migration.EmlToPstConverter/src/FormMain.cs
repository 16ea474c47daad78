/*
 * Hosts the converter's main window. After a splash pause it builds the form, titles it as full or
 * demo, and puts a file-selection control in the body. Open scans a chosen folder into that
 * control. Save opens a modal dialog that first shows the saving options; Start then swaps in a
 * summary panel and runs the conversion on the UI thread. Progress events refresh that summary and
 * pump messages, so closing the dialog mid-run can set the static cancel flag that ConvertEML
 * checks when the conversion returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using SelriVel.Migration.EmlToPstConverter;
using SelriVel.Migration.EmlToPstConverter.Common;

namespace SelriVel.Migration.EmlToPstConverter
{
    public partial class FormMain : Form
    {
        #region PRIVATE_VARIABLE

        SaveDialog f_objSummary;
        /// <summary>
        /// Recreated on every Save click, so handlers wired in btn_Save_Click and
        /// f_objSaveDialog_OnStart belong to that one dialog instance.
        /// </summary>
        SaveDialog f_objSaveDialog;
        /// <summary>
        /// Created in loadControl and used for every scan and conversion, so it must exist before
        /// Open or Save is clicked.
        /// </summary>
        usrcntrl_SelectFiles objSelectFiles;
        /// <summary>
        /// Holds the saving-options panel; f_objSaveDialog_OnStart reads its default-PST choice and
        /// destination path from here.
        /// </summary>
        SavingUserCntrl m_objSavingUsrCntrl;
        SummaryUserControl1 m_objSummaryUsrCntrl;

        /// <summary>
        /// Destination folder taken from the saving options; ConvertEML appends the PST name and
        /// extension to it in place.
        /// </summary>
        string m_pstPath;
        bool m_isDefault = false;
        string m_strHeaderText;
        string m_strPstName;
        string m_strPassword;
        /// <summary>
        /// Folder picked in the Open dialog; it is both the scan root and the text shown in the
        /// summary.
        /// </summary>
        string m_sourceFolder;
        int m_emlCount;
        bool m_IsOKClick;
        bool m_IsStartClick;
        bool m_IsSaveDlogCancel;
        /// <summary>
        /// Set true when the user confirms closing the save dialog and reset to false at the start
        /// of each ConvertEML run; ConvertEML reads it after EmlConversion returns to choose
        /// between the interrupted and completed messages.
        /// </summary>
        public static bool m_IsCancelClicked;
        #endregion

        #region CPTR_N_DSTPTR
        protected override CreateParams CreateParams
        {
            get
            {
                // The two flags are OR'd into the base extended style, so the style bits Windows
                // Forms already set are kept.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                handleParam.ExStyle |= 0x00080000; // WS_EX_LAYERED
                return handleParam;
            }
        }

        public FormMain()
        {
            // Initialised before anything that can throw, so a missing setting leaves the name
            // empty rather than null.
            m_strPstName = string.Empty;
            // The splash runs before InitializeComponent, so it appears before any main-form
            // control is built and holds up construction for its full pause.
            dosplash();
            try
            {
                InitializeComponent();
                // The demo branch reverses the designer defaults that hide Buy and its separator.
                if (Util.IsFullVersion())
                {
                    m_strHeaderText = SelriVel.Migration.EmlToPstConverter.Common.MessageClass.APPTITLE + " - Full Version";
                    this.Text = m_strHeaderText;
                }
                else
                {
                    m_strHeaderText = SelriVel.Migration.EmlToPstConverter.Common.MessageClass.APPTITLE + " - Demo Version";
                    this.Text = m_strHeaderText;
                    btn_Buy.Visible = true;
                    toolStripSeparator4.Visible = true;
                }

                // With no PstName key, the indexer returns null and ToString throws; the catch
                // below logs it and m_strPstName stays empty.
                m_strPstName = System.Configuration.ConfigurationManager.AppSettings["PstName"].ToString();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FrmMain", "FormMain()", ex);
            }
        }
        #endregion
        #region METHODS
        private void dosplash()
        {
            try
            {
                // No message loop runs yet, so Update forces the splash to paint before
                // Thread.Sleep blocks the thread for three seconds.
                Spash f_objSplashForm = new Spash();
                f_objSplashForm.Show();
                f_objSplashForm.Opacity = 1;
                f_objSplashForm.Update();
                Thread.Sleep(3000);
                f_objSplashForm.Close();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FrmMAIN", "dosplash()", ex);
            }

        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            loadControl();
        }

        private void loadControl()
        {
            try
            {
                objSelectFiles = new usrcntrl_SelectFiles();


                // Clearing first leaves the selection control as the only child of the body panel.
                pnlBody.Controls.Clear();
                objSelectFiles.Dock = DockStyle.Fill;
                objSelectFiles.Status.Text = SelriVel.Migration.EmlToPstConverter.Common.MessageClass.INITIAL_STATUS;
                pnlBody.Controls.Add(objSelectFiles);
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("ObjWelCome_SendHelpLinkEvent", "loadControl", ex);
            }
        }
        private void showHelp()
        {
            try
            {
                Help.ShowHelp(this, "Help.pdf");

            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("showHelp", "showHelp", ex);
            }
        }
        private void open_Click()
        {
            bool retValue = false;
            try
            {

                // The ONScaning subscription happens on every Open click, before the dialog is
                // shown.
                folderBrowserDialog1.ShowNewFolderButton = false;
                objSelectFiles.ONScaning += new usrcntrl_SelectFiles.EnableDisable(EnableDisable);
                DialogResult result = folderBrowserDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    m_sourceFolder = folderBrowserDialog1.SelectedPath;


                    // Sizes the scan progress bar to match the tree it sits with before the scan
                    // starts.
                    objSelectFiles.progressBar_Scan.Width = objSelectFiles.treeView_emlpath.Width;

                    if (!string.IsNullOrEmpty(m_sourceFolder))
                    {
                        // Buttons are disabled before processTree runs, so the toolbar cannot
                        // start another action during the scan.
                        EnableDisable(false);
                        retValue = objSelectFiles.processTree(m_sourceFolder);
                        if (retValue == true)
                        {

                            // On success only Open is changed here; Save stays in whatever state
                            // EnableDisable and the scan control leave it.
                            btn_Open.Enabled = false;
                        }
                        else
                        {
                            // On failure the toolbar comes back, but Save stays off because there
                            // is nothing to save.
                            EnableDisable(true);
                            btn_Save.Enabled = false;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "btn_Open_Click", ex);
            }
        }
        #endregion METHODS

        #region EVENTS_2PTR
        private void btn_Open_Click(object sender, EventArgs e)
        {
            try
            {
                open_Click();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "btn_Open_Click", ex);
            }
        }

        /// <summary>
        /// Opens the save dialog for the ticked mails; with none ticked, only an alert is shown.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks how many mails are ticked in the selection control; with zero, the dialog
                // is never created.
                if (objSelectFiles.f_MigrateCount == 0)
                {
                    Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Select EML files to save.", Choice.OK, IconType.INFORMATION);
                    return;
                }
                f_objSaveDialog = new SaveDialog();
                f_objSaveDialog.OnStart += new SaveDialog.StartClick(f_objSaveDialog_OnStart);
                f_objSaveDialog.OnCancel += new SaveDialog.CancelClick(f_objSummary_OnCancel);
                f_objSaveDialog.FormClosing += new FormClosingEventHandler(f_objSaveDialog_FormClosing);
                // Shows the options panel and blocks in ShowDialog until the dialog closes; Start,
                // OK and Cancel all run inside that modal loop.
                f_objSummary_OnPrevious();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "btn_Save_Click", ex);
            }
        }

        /// <summary>
        /// Every close of the save dialog goes through this confirmation, whether it comes from the
        /// title bar, Cancel, OK or the demo-limit path in ConvertEML.
        /// </summary>
        private void f_objSaveDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Util.ShowAlert(SelriVel.Migration.EmlToPstConverter.Common.MessageClass.APPTITLE, SelriVel.Migration.EmlToPstConverter.Common.MessageClass.OkMessage, Choice.YESNO) == DialogResult.No)
                {
                    // Answering No cancels the close, so the dialog and any running conversion
                    // carry on.
                    e.Cancel = true;
                    btn_Save.Enabled = true;
                    return;
                }

                // The flag is raised before the migrate flags are cleared, so a conversion still
                // running sees the cancel when it returns.
                m_IsCancelClicked = true;
                objSelectFiles.clearMigrateFlag();
                btn_Save.Enabled = true;




            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "f_objSaveDialog_FormClosing", ex);
            }
        }

        /// <summary>
        /// Runs when Start is pressed on the options panel; it reads the chosen options, switches
        /// the dialog to the summary panel and runs the conversion.
        /// </summary>
        private void f_objSaveDialog_OnStart()
        {
            string f_strPath = null;
            try
            {
                m_objSummaryUsrCntrl = new SummaryUserControl1();
                m_isDefault = m_objSavingUsrCntrl.IsDefaultPST;
                if (m_isDefault == true)
                {
                    m_objSummaryUsrCntrl.lblSavingOption.Text = "Save EML to default PST";
                }
                else
                {
                    m_pstPath = m_objSavingUsrCntrl.m_PstPath;
                    m_objSummaryUsrCntrl.lblSavingOption.Text = "Create New PST";

                    // Returning here keeps the options panel in place, so the user can pick a path
                    // and press Start again.
                    if (string.IsNullOrEmpty(m_pstPath))
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Select destination path to save PST file.", Choice.OK, IconType.INFORMATION);
                        return;
                    }
                }
                f_objSaveDialog.btnCancel.Visible = true;

                // Long source paths are shortened for the label, e.g. a 60-character path keeps
                // its first 45 characters plus "...", giving 48.
                if (m_sourceFolder.Length > 50)
                {
                    f_strPath = m_sourceFolder.Substring(0, 45);
                    f_strPath = f_strPath + "...";
                    m_objSummaryUsrCntrl.lblSourceFolder.Text = f_strPath;
                }
                else
                {
                    m_objSummaryUsrCntrl.lblSourceFolder.Text = m_sourceFolder;
                }

                // Start is hidden and OK is shown but disabled, so the only way on while
                // converting is Cancel; ConvertEML enables OK once it finishes.
                f_objSaveDialog.btn_start.Visible = false;
                f_objSaveDialog.btn_start.Enabled = false;

                f_objSaveDialog.OnOk += new SaveDialog.OkClick(f_objSaveDialog_OnOk);


                f_objSaveDialog.btn_ok.Visible = true;
                f_objSaveDialog.btn_ok.Enabled = false;
                f_objSaveDialog.pnlUsrCntrl.Controls.Clear();
                f_objSaveDialog.pnlUsrCntrl.Controls.Add(m_objSummaryUsrCntrl);

                m_IsStartClick = true;
                ConvertEML();


            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "f_objSaveDialog_OnStart", ex);
            }
        }

        /// <summary>
        /// Records the OK press and closes the dialog, which still passes through the closing
        /// confirmation.
        /// </summary>
        public void f_objSaveDialog_OnOk()
        {
            try
            {
                m_IsOKClick = true;

                f_objSaveDialog.Close();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "f_objSaveDialog_OnOk", ex);
            }
        }

        /// <summary>
        /// Turns every toolbar button except Open on or off together; Save is included, so enabling
        /// it here also allows saving.
        /// </summary>
        public void EnableDisable(bool p_IsEnable)
        {
            try
            {
                btn_aboutus.Enabled = p_IsEnable;
                btn_Buy.Enabled = p_IsEnable;
                btn_Help.Enabled = p_IsEnable;
                btn_Support.Enabled = p_IsEnable;
                btn_exit.Enabled = p_IsEnable;
                btn_Save.Enabled = p_IsEnable;
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "EnableDisable", ex);
            }
        }

        /// <summary>
        /// Puts a new options panel into the dialog each time, so earlier choices are dropped;
        /// Cancel is hidden while options are being chosen.
        /// </summary>
        public void f_objSummary_OnPrevious()
        {
            try
            {
                m_objSavingUsrCntrl = null;
                f_objSaveDialog.btnCancel.Visible = false;
                m_objSavingUsrCntrl = new SavingUserCntrl();

                f_objSaveDialog.Text = m_strHeaderText;
                f_objSaveDialog.pnlUsrCntrl.Controls.Clear();
                f_objSaveDialog.pnlUsrCntrl.Controls.Add(m_objSavingUsrCntrl);
                f_objSaveDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "f_objSummary_OnPrevious", ex);
            }
        }
        
        /// <summary>
        /// Runs the whole conversion synchronously on the UI thread; the UI stays responsive only
        /// through Application.DoEvents in the progress handler.
        /// </summary>
        public void ConvertEML()
        {
            string pstFolderName = string.Empty;
            bool res = false;
            try
            {

                EnableDisable(false);
                m_IsCancelClicked = false;

                // The progress handler is attached only when the selection control already holds a
                // migration object.
                if (objSelectFiles.m_objemlMigration != null)
                {
                    objSelectFiles.m_objemlMigration.onReadEml += new EmlMigration.readEml(m_objemlMigration_onReadEml);
                }

                if (!Util.IsFullVersion())
                {
                    Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Demo version will migrate only first 50 EML files.", Choice.OK, IconType.INFORMATION);

                }

                m_objSummaryUsrCntrl.progressBar1.Visible = true;
                m_objSummaryUsrCntrl.progressBar1.Enabled = true;
                m_objSummaryUsrCntrl.progressBar1.Style = ProgressBarStyle.Continuous;
                // The bar is set to fixed values, 25 before and 100 after the run, rather than per
                // mail; per-mail progress is shown by the labels the read event updates.
                m_objSummaryUsrCntrl.progressBar1.Value = 25;
                m_objSummaryUsrCntrl.lblSourceFolder.Text = m_sourceFolder;
                if (m_isDefault == true)
                {
                    m_objSummaryUsrCntrl.lblPstName.Text = "Default PST";

                    // Demo runs with more than 50 mails stop here; closing the dialog raises the
                    // closing confirmation.
                    if (!Util.IsFullVersion() && objSelectFiles.m_intEmlCount > 50)
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Demo version limit reached.", Choice.OK, IconType.INFORMATION);
                        f_objSaveDialog.Close();
                        return;
                    }

                    // The default-PST path passes the stored password; the path the conversion
                    // used is read back afterwards for display.
                    res = objSelectFiles.EmlConversion(m_strPassword);

                    pstFolderName = objSelectFiles.m_strPstPATH;

                    m_objSummaryUsrCntrl.lblPstName.Text = pstFolderName;
                    m_objSummaryUsrCntrl.progressBar1.Value = 100;
                    m_objSummaryUsrCntrl.progressBar1.Visible = false;
                    // A false result is reported first, ahead of the cancel flag; only a
                    // successful return is split into interrupted or completed.
                    if (res == false)
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Wrong password or PST file encrypted.", Choice.OK, IconType.INFORMATION);

                    }
                    else if (m_IsCancelClicked == true)
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Conversion process was interrupted.", Choice.OK, IconType.INFORMATION);
                    }
                    else
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Conversion process completed successfully.", Choice.OK, IconType.INFORMATION);
                    }


                }
                else
                {
                    // No separator is added, so m_pstPath must already end with one, e.g.
                    // "D:\\Out\\" + "Mails" + ".pst" gives "D:\\Out\\Mails.pst".
                    m_pstPath = m_pstPath + m_strPstName + ".pst";
                    m_objSummaryUsrCntrl.lblPstName.Text = m_strPstName;

                    if (!Util.IsFullVersion() && objSelectFiles.m_intEmlCount > 50)
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Demo version limit reached.", Choice.OK, IconType.INFORMATION);
                        f_objSaveDialog.Close();
                        return;
                    }

                    if (!string.IsNullOrEmpty(m_pstPath))
                    {
                        // Only the destination path and the true flag are passed for a new PST;
                        // the four other arguments are null.
                        res = objSelectFiles.EmlConversion(m_pstPath, true, null, null, null, null);
                    }
                    else
                    {
                        ExceptionLogger.LogInformation("PST path is empty");
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "PST path is empty.", Choice.OK, IconType.INFORMATION);
                        // Returning here leaves the toolbar disabled and the dialog open on the
                        // summary panel.
                        return;
                    }

                    
                    m_objSummaryUsrCntrl.progressBar1.Value = 100;
                    m_objSummaryUsrCntrl.progressBar1.Visible = false;
                    if (res == true)
                    {
                        if (m_IsCancelClicked == true)
                        {
                            Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Conversion process was interrupted.", Choice.OK, IconType.INFORMATION);
                        }
                        else
                        {
                            Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Conversion process completed successfully.", Choice.OK, IconType.INFORMATION);
                        }

                    }
                    else
                    {
                        Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE, "Wrong password or PST file encrypted.", Choice.OK, IconType.INFORMATION);
                    }

                }

                // After a run, Cancel is shown but disabled and OK is enabled, so the dialog is
                // closed through OK.
                f_objSaveDialog.btnCancel.Visible = true;
                f_objSaveDialog.btnCancel.Enabled = false;
                f_objSaveDialog.btn_ok.Visible = true;
                f_objSaveDialog.btn_ok.Enabled = true;

                m_objSummaryUsrCntrl.lbl_Progress.Visible = false;

                EnableDisable(true);


            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "ConvertEML", ex);
            }
        }

        /// <summary>
        /// Called per mail read during conversion; it shows the mail's parent folder name and the
        /// running count.
        /// </summary>
        private void m_objemlMigration_onReadEml(int p_intReadCount, string p_strEmlPath)
        {
            string dirName = string.Empty;
            try
            {
                if (m_objSummaryUsrCntrl != null)
                {
                    // Takes the last folder name, e.g. "C:\\Mail\\Inbox\\a.eml" gives
                    // "C:\\Mail\\Inbox" and then "Inbox".
                    dirName = Path.GetDirectoryName(p_strEmlPath);
                    dirName = Path.GetFileName(dirName);

                    // For a mail at a drive root such as "C:\\a.eml", GetFileName of "C:\\" is
                    // empty, so the root "C:\\" is shown instead.
                    if (string.IsNullOrEmpty(dirName))
                    {
                        dirName = Path.GetPathRoot(p_strEmlPath);
                    }

                    m_objSummaryUsrCntrl.lblCurrentFolder.Text = dirName;
                    m_objSummaryUsrCntrl.lblItemCount.Text = Convert.ToString(p_intReadCount);
                    // Pumps pending messages so the labels repaint and a click on Cancel is
                    // handled while the conversion is still on this thread.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "m_objemlMigration_onReadEml", ex);
            }
        }

        /// <summary>
        /// Cancel only asks the dialog to close; the confirmation and the cancel flag are handled
        /// in f_objSaveDialog_FormClosing.
        /// </summary>
        private void f_objSummary_OnCancel()
        {
            try
            {
                f_objSaveDialog.Close();
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FormMain", "f_objSummary_OnCancel", ex);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The exit prompt and cleanup happen only when Outlook is installed; otherwise the
                // form closes with no prompt.
                if (Util.IsOutlookInstalled())
                {
                    if (Util.ShowAlert(MessageClass.APPTITLE, System.Configuration.ConfigurationSettings.AppSettings["CANCEL_PREV"], Choice.YESNO) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Deletes the working folder held by the selection control and the
                            // Icons folder under the startup path, both recursively.
                            if (!string.IsNullOrEmpty(objSelectFiles.m_strpath) && Directory.Exists(objSelectFiles.m_strpath))
                            {
                                Directory.Delete(objSelectFiles.m_strpath, true);
                            }
                            string iconPath = Application.StartupPath + "\\Icons";
                            if (Directory.Exists(iconPath))
                            {
                                Directory.Delete(iconPath, true);
                            }
                        }
                        catch (Exception ex)
                        { SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("MainForm", "doSplash", ex); }

                        // Looks up processes by the running assembly's name and passes it to
                        // FindAndKillProcess.
                        string processName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                        Util.FindAndKillProcess(processName);
                    }
                }
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("MainForm", "FormMain_FormClosing", ex);
            }

        }

        private void btn_Help_Click(object sender, EventArgs e)
        {

            showHelp();
        }

        private void btn_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the order page in Internet Explorer; a failure to start the browser is
                // only logged.
                Process.Start("IExplore.exe", "http://www.vendor-site.example/eml-to-pst-converter/order-now.html");
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FrmMain::", "buyOnlineToolStripMenuItem_Click", ex);
            }
        }

        private void btn_Support_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the support chat page the same way as Buy, logging any launch failure.
                Process.Start("IExplore.exe", "http://messenger.providesupport.com/messenger/vendor-chat.html");
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FrmMain::", "mnu_support_Click", ex);
            }
        }

        private void btn_aboutus_Click(object sender, EventArgs e)
        {
            try
            {
                Util.ShowAboutUs(MessageClass.AboutUS, MessageClass.AboutUSVer, "www.vendor-site.example");
            }
            catch (Exception ex)
            {
                SelriVel.Migration.EmlToPstConverter.Common.ExceptionLogger.LogError("FrmMain::", "btn_aboutus_Click", ex);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Goes through FormMain_FormClosing, so the Outlook check, exit prompt and cleanup
            // apply here too.
            this.Close();
        }
        #endregion EVENTS_2PTR
    }
}
