/*
 * A WinForms control that lets the user pick folders of EML files, preview their messages and tick
 * which ones to convert into a PST store. processTree gets a map of folder keys to directories
 * from ProcessTreeView and builds a checkbox tree from it on the UI thread. Meanwhile a
 * BackgroundWorker loads each directory's EML rows into the EmlMigration table and reports
 * progress to the status strip. When the scan ends, the tree is enabled and the table is copied to
 * a backup that clearMigrateFlag later restores. Ticking a node or a grid checkbox sets the
 * Migrate column on matching rows and keeps f_MigrateCount in step; selecting a node or clicking a
 * row fills the paging grid and mail preview. Rows belong to a node when their FolderHash equals
 * the hash code of the node's Name.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SelriVel.Migration.EmlToPstConverter.Common;
using SelriVel.UI.MailPreview.Attachments;
using PrinoVex;
using PrinoVex.Gadgets;


#endregion

namespace SelriVel.Migration.EmlToPstConverter
{
    public partial class usrcntrl_SelectFiles : UserControl
    {
        #region Attributes

        /// <summary>
        /// Root of the tree, filled by the first addNodeItem call; every later entry is placed
        /// somewhere below it.
        /// </summary>
        private TreeNode m_objRootNode = new TreeNode();
        private string m_strRoot = null;
        private string m_strCurrentFolder = null;
        /// <summary>
        /// Set from m_strPstName after the default-PST conversion, so it stays null until
        /// EmlConversion(object) has run.
        /// </summary>
        public string m_strPstPATH = null;
        private bool m_Isbusy = false;
        /// <summary>
        /// Number of rows flagged for migration as tracked by the tick handlers; clearMigrateFlag
        /// sets it back to zero.
        /// </summary>
        public long f_MigrateCount = 0;
        /// <summary>
        /// Copied from EmlMigration after a new-PST conversion.
        /// </summary>
        public int m_intEmlCount = 0;
        /// <summary>
        /// Temp folder under the startup path, created in the constructor and passed to
        /// getEMLFields for each preview.
        /// </summary>
        public string m_strpath = null;
        /// <summary>
        /// Holds a clone of the tree made right after processTree builds it, before any tick, so
        /// clearMigrateFlag can restore an unticked tree.
        /// </summary>
        private TreeView m_objTreeBackup = new TreeView();
        /// <summary>
        /// Shared with the worker thread: DoWork adds rows to its table, and the UI handlers
        /// filter, flag and preview them.
        /// </summary>
        internal EmlMigration m_objemlMigration = new EmlMigration();
        /// <summary>
        /// Replaced on every loadPagingControl call; the click, binding and preview code always
        /// read the newest one.
        /// </summary>
        private PagingControl m_objPagingCntrl;
        private bool m_isNodeChecked = false;
        /// <summary>
        /// One preview control reused for every message; displayEML moves it into pnl_emlViewer
        /// each time.
        /// </summary>
        private UI.MailPreview.MailControl m_objMailCntrl = new UI.MailPreview.MailControl();
        /// <summary>
        /// Raised with true once the background scan has finished.
        /// </summary>
        public event EnableDisable ONScaning;
        /// <summary>
        /// Keys are path-like strings whose parent paths give the tree its shape and become node
        /// tags; values are the directories scanned for .eml files and become node names.
        /// </summary>
        private Dictionary<string, string> m_NodeDictionary = new Dictionary<string, string>();
    #endregion

        #region Constructor

        public usrcntrl_SelectFiles()
        {
            try
            {
                InitializeComponent();

                // Directory.CreateDirectory does nothing when the folder already exists, so
                // creating the control again does not fail here.
                m_strpath = Application.StartupPath + "\\Temp";
                System.IO.Directory.CreateDirectory(m_strpath);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "usrcntrl_SelectFiles", ex);
            }
        }
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Returns false when the folder yields no entries or anything throws, and true once the
        /// tree is built. The scan starts before the tree is filled. The tree stays disabled, as
        /// set in the designer, until RunWorkerCompleted enables it, so no tick can run before the
        /// rows are loaded.
        /// </summary>
        public bool processTree(string p_strFolder)
        {
            try
            {          
               ProcessTreeView objPTreeView = null;
                m_strRoot = System.IO.Path.GetDirectoryName(p_strFolder);            
                        string strFileType = @".eml";
                        objPTreeView = new ProcessTreeView();
                        m_NodeDictionary = objPTreeView.getNodeList(p_strFolder, strFileType);

                        if (m_NodeDictionary == null || m_NodeDictionary.Count == 0)
                        {
                            Util.ShowAlert(MessageClass.COMPANY, MessageClass.APPTITLE,
                                "Folder does not contain any EML files.",
                                Choice.OK, IconType.INFORMATION);
                            ExceptionLogger.LogInformation("Dictionary Null or selected folder does not conatin any eml ");
                            return false;
                        }

                        backgrndworker_ScanEml.RunWorkerAsync();

                    // Dictionary order matters: the first entry becomes the root, and a later
                    // entry is placed only if its parent node already exists, so parents must come
                    // before their children.
                    foreach (string strKey in m_NodeDictionary.Keys)
                    {
                        try
                        {
                            string strPath = m_NodeDictionary[strKey];
                            addNodeItem(strKey, strPath);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.LogError("usrcntrl_SelectFiles", "processTreeView (for each)", ex);
                        }
                    }
                                    
                    // The clone is taken while no node is ticked; if the tree stayed empty,
                    // Nodes[0] throws, the catch logs it and false is returned.
                    TreeNode objNode = (TreeNode)treeView_emlpath.Nodes[0].Clone();
                    m_objTreeBackup.Nodes.Add(objNode);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "processTreeView", ex);
            }
            return false;
        }

        /// <summary>
        /// Searches depth first from p_objParent for the node whose Tag equals the parent path of
        /// p_Tag, and adds a new child there, named p_NodeName with the last part of p_Tag as Text.
        /// Example: with root tag C:\mail and child C:\mail\inbox, p_Tag C:\mail\inbox\old gives
        /// C:\mail\inbox; the root does not match, the loop finds the inbox child and adds old
        /// under it. When no node matches, nothing is added.
        /// </summary>
        public void IterateNodes(TreeNode p_objParent, string p_Tag, string p_NodeName)
        {
            try
            {
                TreeNode objchildNode = new TreeNode();
                string NodeName = null;
                string Tag = null;

                try
                {
                    NodeName = System.IO.Path.GetFileName(p_Tag);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.LogError("usrcntrl_SelectFiles", "IterateNodes", ex);
                }

                objchildNode.Name = p_NodeName;
                objchildNode.Text = NodeName;
                objchildNode.Tag = p_Tag;
                // Parent path example: "mail/inbox" gives "mail".
                Tag = getTag(p_Tag);
                // Tag holds a string and string.Equals(object) compares by value, so the match
                // works although Tag is typed object.
                if (Tag.Equals(p_objParent.Tag))
                {
                    p_objParent.Nodes.Add(objchildNode);
                }
                else
                {
                    foreach (TreeNode objnode in p_objParent.Nodes)
                    {
                        try
                        {
                            // A node with a null Tag throws here; the catch logs it and the loop
                            // goes on with the next sibling.
                            if (Tag.Equals(objnode.Tag.ToString()))
                            {
                                objnode.Nodes.Add(objchildNode);
                            }
                            else
                            {
                                // Recursion descends until a match or a leaf, so one entry can
                                // visit the whole tree.
                                IterateNodes(objnode, p_Tag, p_NodeName);
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.LogError("usrcntrl_SelectFiles (iterating Nodes)", "IterateNodes", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "IterateNodes", ex);
            }
        }

        /// <summary>
        /// Creates a new PST with the given settings through EmlMigration, then copies its message
        /// count; any exception is logged and gives false.
        /// </summary>
        public bool EmlConversion(string p_PstPATH, bool isUnicode, string p_DisplayName,
            object p_Password, object p_Encryption, string p_root)
        {
             bool result = false;
             try             
             {
                 result = m_objemlMigration.emlConversion(p_PstPATH, isUnicode, p_DisplayName, p_Password, p_Encryption, p_root);
                 m_intEmlCount = m_objemlMigration.m_intEmlCount;
                     
        }
        catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "EmlConversion (new pst)", ex);
            }
            return result;
        }

        /// <summary>
        /// Converts into EmlMigration's default PST and records its name; on an exception
        /// m_strPstPATH keeps its previous value and false is returned.
        /// </summary>
        public bool EmlConversion(object p_Password)
        {
            bool result = false;
            try
            {
                result = m_objemlMigration.emlConversion(p_Password);
                m_strPstPATH = m_objemlMigration.m_strPstName;
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "EmlConversion (default pst)", ex);
            }
            return result;
        }
        
        /// <summary>
        /// Returns everything before the last path separator of the platform. With none,
        /// LastIndexOf gives -1 and Substring throws; the error is logged and the input comes back
        /// unchanged.
        /// </summary>
        public string getTag(string p_strName)
        {
            string strNewTag = null;
            try
            {
                strNewTag = p_strName;
                int index = strNewTag.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                strNewTag = strNewTag.Substring(0, index);
            }
            catch (Exception ex)
            {

                ExceptionLogger.LogError("usrcntrl_SelectFiles", "getTag", ex);
            }
            return strNewTag;
        }

        /// <summary>
        /// The first call on an empty tree makes the root from p_parentNode, using its last path
        /// part as Text, or the whole string when that part is empty: a drive root such as C:\
        /// keeps C:\ as its text. Later calls search from each top-level node, which is only ever
        /// the root because no other top-level node is added.
        /// </summary>
        public void addNodeItem(string p_parentNode, string p_nodeName)
        {
            try
            {
                if (treeView_emlpath.Nodes.Count == 0)
                {
                    string strName = null;

                    m_objRootNode.Tag = p_parentNode;
                    m_objRootNode.Name = p_nodeName;
                    try
                    {
                        strName = System.IO.Path.GetFileName(p_parentNode);
                        if (String.IsNullOrEmpty(strName))
                            strName = p_parentNode;
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.LogError("usrcntrl_SelectFiles", "addNodeItem  (else clause)", ex);
                    }
                    m_objRootNode.Text = strName;
                    treeView_emlpath.Nodes.Add(m_objRootNode);
                }
                else
                {
                    foreach (TreeNode objnode in treeView_emlpath.Nodes)
                    {
                        IterateNodes(objnode, p_parentNode, p_nodeName);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "addNodeItem", ex);
            }
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Shows the table in a new paging control in pnlPagingControl, its grid joined to the
        /// click and binding handlers.
        /// </summary>
        private void loadPagingControl(DataTable p_dtTable)
        {
            try
            {
                m_objPagingCntrl = new PagingControl(p_dtTable);
                m_objPagingCntrl.DataGrid.CellClick += new DataGridViewCellEventHandler(DataGrid_CellClick);
                m_objPagingCntrl.DataGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGrid_DataBindingComplete);
                m_objPagingCntrl.Dock = DockStyle.Fill;
                // Removes the previous paging control, so only the grid that m_objPagingCntrl now
                // points to is shown.
                pnlPagingControl.Controls.Clear();
                pnlPagingControl.Controls.Add(m_objPagingCntrl);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "loadPagingControl", ex);
            }
        }

        //<summary>
        //will select/deselect child nodes
        //</summary>
        private void treeView_emlpath_AfterCheck_1(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (m_Isbusy)
                {
                    // AfterCheck fires again for every child that checkNode ticks, and for the
                    // root it unticks. This flag makes those nested events return at once, so only
                    // the node the user clicked runs the full handler. The finally block clears it
                    // even if checkNode throws; otherwise every later tick would be ignored.
                    return;
                }
                m_Isbusy = true;
                try
                {
                    checkNode(e.Node, e.Node.Checked);
                }
                finally
                {
                    m_Isbusy = false;
                }
                // Changing the selection raises AfterSelect, which loads and previews this folder;
                // the lines below then reload the grid from the filtered view.
                treeView_emlpath.SelectedNode = e.Node;
                long lngHashCode = e.Node.Name.GetHashCode();              
                // The filter is set on the table's shared DefaultView and stays on it after this
                // handler; ToTable copies the matching rows into a new table for the grid.
                DataView dvEml = m_objemlMigration.m_emlTable.DefaultView; 
                dvEml.RowFilter = "FolderHash = '" +lngHashCode+ "'";
                loadPagingControl(dvEml.ToTable());
                DataRow[] foundRow = m_objemlMigration.m_emlTable.Select("FolderHash = '" + lngHashCode.ToString() + "'");
                // With rows, the first grid row is previewed; with none, the grid shows an empty
                // table with the same columns.
                if (foundRow.Length != 0)
                {
                    displayEML(0);
                }
                else
                {
                    loadPagingControl(dvEml.ToTable());
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "treeView_emlpath_AfterCheck_1", ex);
            }
        }

        /// <summary>
        /// Shows the preview panel, copies the rows of the selected node's folder into a table with
        /// the same columns, loads it into the grid, and previews row 0 when there is one.
        /// </summary>
        private void treeView_emlpath_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string strPstPath = null;
            string strName = null;
            long hashCode;
            bool isFirst = true;
            DataTable tempTable = null;
            try
            {
               
                pnl_emlViewer.Visible = true;
                strPstPath = (string)e.Node.Tag;
                strName = e.Node.Name;
                hashCode = strName.GetHashCode();
                DataRow[] foundRow = m_objemlMigration.m_emlTable.Select("FolderHash = '" + hashCode + "'");
                // Clone copies the columns only, so ImportRow can add the matching rows with their
                // values; the grid works on this copy, not on m_emlTable.
                tempTable = m_objemlMigration.m_emlTable.Clone();
                tempTable.Clear();
                if (foundRow.Length != 0)
                {
                    foreach (DataRow row in foundRow)
                    {
                        // Each row has its own try, so one failing import does not stop the rest.
                        try 
                        {
                            if (isFirst)
                            {
                                m_objemlMigration.m_emlTable.Rows.IndexOf(row);
                                isFirst = false;
                            }
                        tempTable.ImportRow(row);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.LogError("usrcntrl_SelectFiles", "treeView_emlpath_AfterCheck_1 (for loop)", ex);
                    }
                    }
                    loadPagingControl(tempTable);
                    displayEML(0);
                }
                else
                {
                    loadPagingControl(tempTable);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "treeView_emlpath_AfterCheck_1", ex);
            }
        }
        //will select/deselect child nodes
        private void checkNode(TreeNode p_Node, bool p_bcheck)
        {
            try
            {
                setMigrateFlag(p_bcheck, p_Node.Name, p_Node.Tag.ToString());
                foreach (TreeNode objnode in p_Node.Nodes)
                {
                    objnode.Checked = p_bcheck;
                    checkNode(objnode, p_bcheck);
                }
                // Unticking the root here is swallowed by m_Isbusy, so the root's own rows keep
                // their flag.
                if (p_bcheck == false)
                {
                    p_Node.TreeView.Nodes[0].Checked = p_bcheck;//this will uncheck the root node
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "checkNode", ex);
            }
        }

        /// <summary>
        /// The counter moves by one per row whose flag changes, not per folder, so ticking an
        /// already ticked folder counts none of its rows again. Unticking stops at zero, so the
        /// counter never goes negative.
        /// </summary>
        private void setMigrateFlag(bool p_bcheck, string p_strFolderPath, string p_strPstPath)
        {
            try
            {
                // The int hash widens to Int64 and is written into the filter as text, for example
                // FolderHash = '-1234'.
                Int64 lintHashCode = p_strFolderPath.GetHashCode();
                DataRow[] foundRow = m_objemlMigration.m_emlTable.Select("FolderHash = '" + lintHashCode + "'");
                foreach (DataRow row in foundRow)
                {
                    try
                    {
                        // A DBNull Migrate value makes this cast throw; the catch logs it and
                        // skips that row. Example: with three rows, one already true, ticking
                        // changes two rows and adds 2 to the count.
                        if ((bool)row["Migrate"] == p_bcheck)
                        {
                            continue;
                        }
                        if (p_bcheck == true)
                        {
                            row["Migrate"] = true;
                            f_MigrateCount++;
                        }
                        else
                        {
                            row["Migrate"] = false;
                            if (f_MigrateCount > 0)
                            {
                                f_MigrateCount--;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogger.LogError("usrcntrl_SelectFiles", "setMigrateFlag  (for each)", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "setMigrateFlag", ex);
            }
        }

        /// <summary>
        /// Resets every selection: the count goes to zero, the tree is rebuilt from the unticked
        /// backup clone, the table is replaced by a copy of the snapshot taken when the scan
        /// finished, and the grid is emptied to the table's columns. Before a successful
        /// processTree, Nodes[0] throws; the catch logs it after the count and the tree have
        /// already been cleared.
        /// </summary>
        internal void clearMigrateFlag()
        {
            try
            {
            f_MigrateCount = 0;
            treeView_emlpath.Nodes.Clear();
            // Cloning again leaves the backup untouched, so the reset can be repeated.
            TreeNode objNode = (TreeNode)m_objTreeBackup.Nodes[0].Clone();
            treeView_emlpath.Nodes.Add(objNode);
            treeView_emlpath.Show();
            // Copy gives a separate table, so later flag changes do not reach the backup.
            m_objemlMigration.m_emlTable = m_objemlMigration.m_backupTable.Copy();
            DataTable dtTable1 = m_objemlMigration.m_backupTable.Clone();             
                loadPagingControl(dtTable1);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "clearMigrateFlag", ex);
            }
        }

        /// <summary>
        /// Column 0 toggles a row's Migrate flag; any other column previews the clicked row. A
        /// header click has RowIndex -1, which makes the grid indexer throw, and the error is
        /// logged either here or in displayEML.
        /// </summary>
        private void DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string emlPath;
                DataGridViewCheckBoxCell _checkBoxCell = null;
                if (e.ColumnIndex == 0)
                {
                    emlPath = (string)m_objPagingCntrl.DataGrid["EmlPath", e.RowIndex].Value;
                    // Single quotes are doubled for the filter syntax, so C:\it's.eml becomes
                    // 'C:\it''s.eml'; a null path is matched as an empty string.
                    DataRow[] foundRow = m_objemlMigration.m_emlTable.Select("EmlPath = '" + (emlPath ?? string.Empty).Replace("'", "''") + "'");
                    _checkBoxCell = (DataGridViewCheckBoxCell)m_objPagingCntrl.DataGrid[e.ColumnIndex, e.RowIndex];
                    // The grid's table is a copy made by ToTable, ImportRow or Clone, so the cell
                    // and the row in m_emlTable are set separately to keep both in step; a null
                    // cell counts as unticked.
                    if (_checkBoxCell.Value == null || (bool)_checkBoxCell.Value == false)
                    {
                        _checkBoxCell.Value = true;
                        foundRow[0]["Migrate"] = true;
                        f_MigrateCount++;
                    }
                    else
                    {
                        _checkBoxCell.Value = false;
                        foundRow[0]["Migrate"] = false;
                        if (f_MigrateCount > 0)
                        {
                            f_MigrateCount--;
                        }
                    }

                }
                else
                {
                    displayEML(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "DataGrid_CellClick", ex);
            }
        }
        
        /// <summary>
        /// Reads the message fields from grid row index, loads the body and attachments of that EML
        /// file through EmlMigration using the temp folder, and fills the shared preview control.
        /// The fields are read before the panel is cleared, so an out-of-range index or a null cell
        /// throws early and leaves the previous preview in place.
        /// </summary>
        private void displayEML(int index)
        {
            string subject = null;
            string fromemail = null;
            string date = null;
            string p_strFilePath = null;
            string EmailBody = null;
            string EmailTo = string.Empty;
            string EmailCC = string.Empty;
            string urlPath = null;
            string[] Attachments = null;
            int displaypath = 0;
            try
            {
                m_objMailCntrl.AttachmentTheme = UI.MailPreview.MailControl.AttachmentUITheme.Theme4;
                m_objMailCntrl.ShowAttachmentPreview = UI.MailPreview.MailControl.PreviewAttachment.BelowMessageText;
                subject = m_objPagingCntrl.DataGrid["Subject", index].Value.ToString();
                fromemail = m_objPagingCntrl.DataGrid["From", index].Value.ToString();
                date = m_objPagingCntrl.DataGrid["Date", index].Value.ToString();
                p_strFilePath = m_objPagingCntrl.DataGrid["EmlPath", index].Value.ToString();
                EmailTo = m_objPagingCntrl.DataGrid["To", index].Value.ToString();
                EmailCC = m_objPagingCntrl.DataGrid["CC", index].Value.ToString();
                pnl_emlViewer.Controls.Clear();
                pnl_emlViewer.Controls.Add(m_objMailCntrl);
                m_objMailCntrl.Dock = DockStyle.Fill;
                if (displaypath != 0 && !System.IO.Directory.Exists(m_strpath))
                {
                    System.IO.Directory.CreateDirectory(m_strpath);
                }               
                EmailBody = m_objemlMigration.getEMLFields(p_strFilePath, m_strpath);
                Attachments = m_objemlMigration.getAttachments();
                m_objMailCntrl.AssignValues(fromemail, EmailTo, EmailCC, subject, date,
                    EmailBody, Attachments, null);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "displayEML", ex);
            }
        }

        /// <summary>
        /// Runs after each binding; columns are looked up by name, so the first missing column
        /// throws and the remaining settings are not applied.
        /// </summary>
        private void DataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                m_objPagingCntrl.DataGrid.Columns["FolderPath"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["PstFolderPath"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["FolderHash"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["CC"].Visible = false;
                m_objPagingCntrl.DataGrid.AutoSize = true;
                m_objPagingCntrl.DataGrid.Columns["Migrate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                m_objPagingCntrl.DataGrid.Columns["Migrate"].HeaderText = " ";
                m_objPagingCntrl.DataGrid.Columns["EmlPath"].HeaderText = "EML Path";
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "DataGrid_DataBindingComplete", ex);
            }
           
        }

        #region BackGrundWorker

        /// <summary>
        /// Runs on the worker thread, so the status strip is reached only through Invoke. Each
        /// entry whose directory holds .eml files directly, since GetFiles searches only the top
        /// level, adds its rows under the entry's key; empty directories still advance the
        /// progress.
        /// </summary>
        private void backgrndworker_ScanEml_DoWork(object sender, DoWorkEventArgs e)
        {
            int intCurrent = 0;
            int intPercent = 0;
            try
            {

                statusStrip1.Invoke(new EnableProgressBar(EnableProgress), true);

                if (m_NodeDictionary != null)
                {
                    int intCount = m_NodeDictionary.Keys.Count;
                    foreach (string strKey in m_NodeDictionary.Keys)
                    {
                        try
                        {
                            string strPath = m_NodeDictionary[strKey];
                            if (System.IO.Directory.GetFiles(strPath, "*.eml").Length > 0)
                            {
                            m_objemlMigration.AddEmlData(strPath, strKey);
                            }
                            intCurrent++;
                            // Example with 3 entries: 1/3 of 100 truncates to 33, then 66, then
                            // 100. An entry that throws before this point is not counted, so the
                            // last report can stay under 100; EnableProgress(false) sets 100 at
                            // the end in any case.
                            float flCompletePercentage = ((float)intCurrent / (float)intCount);
                            intPercent = (int)(flCompletePercentage * 100);
                            backgrndworker_ScanEml.ReportProgress(intPercent); 
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.LogError("usrcntrl_SelectFiles", "processTreeView (for each)", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "backgrndworker_ScanEml_DoWork", ex);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread when RunWorkerAsync was called from it,
        /// and Invoke from that thread runs the update directly.
        /// </summary>
        private void backgrndworker_ScanEml_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                statusStrip1.Invoke(new UpdateProgressBar(UpdateProgress), e.ProgressPercentage);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "backgrndworker_ScanEml_ProgressChanged", ex);
            }
        }

        /// <summary>
        /// Enables the tree only after the scan, hides the progress bar, notifies listeners through
        /// ONScaning, and snapshots the scanned table into m_backupTable for clearMigrateFlag to
        /// restore.
        /// </summary>
        private void backgrndworker_ScanEml_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                treeView_emlpath.Invoke(new EnableTreeView(ShowTreeView), true);

                statusStrip1.Invoke(new EnableProgressBar(EnableProgress), false);

                if (ONScaning != null)
                {
                    ONScaning(true);
                }

                if (m_objemlMigration.m_emlTable != null)
                {
                    m_objemlMigration.m_backupTable = m_objemlMigration.m_emlTable.Copy();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "backgrndworker_ScanEml_RunWorkerCompleted", ex);
            }

        }

        private void ShowTreeView(bool p_isEnable)
        {
            treeView_emlpath.Enabled = p_isEnable;
        }

        /// <summary>
        /// Signatures used for the Invoke calls and for the ONScaning event.
        /// </summary>
        public delegate void EnableProgressBar(bool p_isEnable);
        public delegate void UpdateProgressBar(int percentage);
        public delegate void EnableDisable(bool p_Enable);
        public delegate void EnableTreeView(bool p_IsEnable);
        public delegate void addRootNode(TreeNode p_ParentNode);
        #endregion

        #region progress

        /// <summary>
        /// With true, shows the bar and the scanning text. With false, sets the bar to 100 and the
        /// label to 100% before hiding both, and leaves Ready in the status label.
        /// </summary>
        private void EnableProgress(bool p_Enable)
        {
            try
            {
                if (p_Enable == true)
                {
                    this.progressBar_Scan.Visible = true;

                    lblprogress.Visible = true;
                    this.Status.Visible = true;
                    this.Status.Text = "Scanning eml files..";
                }
                else
                {                    
                    progressBar_Scan.Value = 100;
                    progressBar_Scan.Visible = true;
                    this.statusStrip1.Show();
                    lblprogress.Text = "100%";
                    progressBar_Scan.Visible = false;
                    lblprogress.Visible = false;
                    Status.Text = "Ready";
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "EnableProgress", ex);
            }
        }

        /// <summary>
        /// The value must lie in the bar's range, which is 0 to 100 unless changed; the percents
        /// from DoWork stay within it.
        /// </summary>
        private void UpdateProgress(int p_intPercentage)
        {
            try
            {
                this.progressBar_Scan.Visible = true;
                progressBar_Scan.Value = p_intPercentage;
                this.statusStrip1.Show();
                lblprogress.Text = p_intPercentage.ToString() + "%";
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("usrcntrl_SelectFiles", "UpdateProgress", ex);
            }
        }

        #endregion

        #endregion

        #endregion
  
    }

}
