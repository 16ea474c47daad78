namespace SelriVel.Migration.EmlToPstConverter
{
    partial class usrcntrl_SelectFiles
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrcntrl_SelectFiles));
            this.backgrndworker_ScanEml = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_emlView = new System.Windows.Forms.Panel();
            this.lbl_progress = new System.Windows.Forms.Label();
            this.pnl_bottom = new System.Windows.Forms.Panel();
            this.tbllayoutpnl_usrcntrl = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_usrcntrlBody = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeView_emlpath = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.pnlPagingControl = new System.Windows.Forms.Panel();
            this.pnl_emlViewer = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar_Scan = new System.Windows.Forms.ToolStripProgressBar();
            this.lblprogress = new System.Windows.Forms.ToolStripStatusLabel();
            this.Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnl_usrcntrlHeader = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnl_bottom.SuspendLayout();
            this.tbllayoutpnl_usrcntrl.SuspendLayout();
            this.pnl_usrcntrlBody.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgrndworker_ScanEml
            // 
            this.backgrndworker_ScanEml.WorkerReportsProgress = true;
            this.backgrndworker_ScanEml.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgrndworker_ScanEml_DoWork);
            this.backgrndworker_ScanEml.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgrndworker_ScanEml_RunWorkerCompleted);
            this.backgrndworker_ScanEml.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgrndworker_ScanEml_ProgressChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 407);
            this.panel2.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(200, 407);
            this.splitContainer1.SplitterDistance = 57;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnl_emlView, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.60633F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.39367F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(139, 407);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnl_emlView
            // 
            this.pnl_emlView.BackColor = System.Drawing.Color.White;
            this.pnl_emlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_emlView.ForeColor = System.Drawing.Color.Transparent;
            this.pnl_emlView.Location = new System.Drawing.Point(0, 189);
            this.pnl_emlView.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_emlView.Name = "pnl_emlView";
            this.pnl_emlView.Size = new System.Drawing.Size(139, 218);
            this.pnl_emlView.TabIndex = 1;
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Location = new System.Drawing.Point(204, 3);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(0, 13);
            this.lbl_progress.TabIndex = 1;
            this.lbl_progress.Visible = false;
            // 
            // pnl_bottom
            // 
            this.pnl_bottom.Controls.Add(this.lbl_progress);
            this.pnl_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_bottom.Location = new System.Drawing.Point(0, 407);
            this.pnl_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_bottom.Name = "pnl_bottom";
            this.pnl_bottom.Size = new System.Drawing.Size(814, 15);
            this.pnl_bottom.TabIndex = 1;
            // 
            // tbllayoutpnl_usrcntrl
            // 
            this.tbllayoutpnl_usrcntrl.BackColor = System.Drawing.Color.White;
            this.tbllayoutpnl_usrcntrl.ColumnCount = 1;
            this.tbllayoutpnl_usrcntrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllayoutpnl_usrcntrl.Controls.Add(this.pnl_usrcntrlHeader, 0, 0);
            this.tbllayoutpnl_usrcntrl.Controls.Add(this.pnl_usrcntrlBody, 0, 1);
            this.tbllayoutpnl_usrcntrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllayoutpnl_usrcntrl.Location = new System.Drawing.Point(0, 0);
            this.tbllayoutpnl_usrcntrl.Margin = new System.Windows.Forms.Padding(0);
            this.tbllayoutpnl_usrcntrl.Name = "tbllayoutpnl_usrcntrl";
            this.tbllayoutpnl_usrcntrl.RowCount = 1;
            this.tbllayoutpnl_usrcntrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tbllayoutpnl_usrcntrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 430F));
            this.tbllayoutpnl_usrcntrl.Size = new System.Drawing.Size(794, 441);
            this.tbllayoutpnl_usrcntrl.TabIndex = 3;
            // 
            // pnl_usrcntrlBody
            // 
            this.pnl_usrcntrlBody.Controls.Add(this.splitContainer2);
            this.pnl_usrcntrlBody.Controls.Add(this.statusStrip1);
            this.pnl_usrcntrlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_usrcntrlBody.Location = new System.Drawing.Point(0, 10);
            this.pnl_usrcntrlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_usrcntrlBody.Name = "pnl_usrcntrlBody";
            this.pnl_usrcntrlBody.Size = new System.Drawing.Size(794, 404);
            this.pnl_usrcntrlBody.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.treeView_emlpath);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(794, 382);
            this.splitContainer2.SplitterDistance = 226;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView_emlpath
            // 
            this.treeView_emlpath.CheckBoxes = true;
            this.treeView_emlpath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_emlpath.Enabled = false;
            this.treeView_emlpath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView_emlpath.ImageIndex = 0;
            this.treeView_emlpath.ImageList = this.imageList1;
            this.treeView_emlpath.Location = new System.Drawing.Point(0, 0);
            this.treeView_emlpath.Margin = new System.Windows.Forms.Padding(0);
            this.treeView_emlpath.Name = "treeView_emlpath";
            this.treeView_emlpath.SelectedImageIndex = 1;
            this.treeView_emlpath.Size = new System.Drawing.Size(226, 382);
            this.treeView_emlpath.TabIndex = 0;
            this.treeView_emlpath.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_emlpath_AfterCheck_1);
            this.treeView_emlpath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_emlpath_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Folder2.ico");
            this.imageList1.Images.SetKeyName(1, "Open.ico");
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.pnlPagingControl);
            this.splitContainer3.Panel2.Controls.Add(this.pnl_emlViewer);
            this.splitContainer3.Size = new System.Drawing.Size(564, 382);
            this.splitContainer3.SplitterDistance = 171;
            this.splitContainer3.TabIndex = 0;
            // 
            // pnlPagingControl
            // 
            this.pnlPagingControl.BackColor = System.Drawing.Color.White;
            this.pnlPagingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPagingControl.Location = new System.Drawing.Point(0, 0);
            this.pnlPagingControl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPagingControl.Name = "pnlPagingControl";
            this.pnlPagingControl.Size = new System.Drawing.Size(564, 171);
            this.pnlPagingControl.TabIndex = 2;
            // 
            // pnl_emlViewer
            // 
            this.pnl_emlViewer.BackgroundImage = global::SelriVel.Migration.EmlToPstConverter.Properties.Resources.no_preview_available;
            this.pnl_emlViewer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnl_emlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_emlViewer.Location = new System.Drawing.Point(0, 0);
            this.pnl_emlViewer.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_emlViewer.Name = "pnl_emlViewer";
            this.pnl_emlViewer.Size = new System.Drawing.Size(564, 207);
            this.pnl_emlViewer.TabIndex = 3;
            this.pnl_emlViewer.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar_Scan,
            this.lblprogress,
            this.Status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 382);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(794, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar_Scan
            // 
            this.progressBar_Scan.Name = "progressBar_Scan";
            this.progressBar_Scan.Size = new System.Drawing.Size(180, 16);
            this.progressBar_Scan.Visible = false;
            // 
            // lblprogress
            // 
            this.lblprogress.BackColor = System.Drawing.Color.Transparent;
            this.lblprogress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblprogress.Name = "lblprogress";
            this.lblprogress.Size = new System.Drawing.Size(0, 17);
            this.lblprogress.Visible = false;
            // 
            // Status
            // 
            this.Status.BackColor = System.Drawing.Color.Transparent;
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(0, 17);
            // 
            // pnl_usrcntrlHeader
            // 
            this.pnl_usrcntrlHeader.BackgroundImage = global::SelriVel.Migration.EmlToPstConverter.Properties.Resources.section_header;
            this.pnl_usrcntrlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_usrcntrlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_usrcntrlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnl_usrcntrlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_usrcntrlHeader.Name = "pnl_usrcntrlHeader";
            this.pnl_usrcntrlHeader.Size = new System.Drawing.Size(794, 8);
            this.pnl_usrcntrlHeader.TabIndex = 1;
            // 
            // usrcntrl_SelectFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbllayoutpnl_usrcntrl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "usrcntrl_SelectFiles";
            this.Size = new System.Drawing.Size(794, 441);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnl_bottom.ResumeLayout(false);
            this.pnl_bottom.PerformLayout();
            this.tbllayoutpnl_usrcntrl.ResumeLayout(false);
            this.pnl_usrcntrlBody.ResumeLayout(false);
            this.pnl_usrcntrlBody.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgrndworker_ScanEml;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnl_emlView;
        private System.Windows.Forms.Label lbl_progress;
        private System.Windows.Forms.Panel pnl_bottom;
        private System.Windows.Forms.TableLayoutPanel tbllayoutpnl_usrcntrl;
        private System.Windows.Forms.Panel pnl_usrcntrlBody;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.TreeView treeView_emlpath;
        private System.Windows.Forms.Panel pnlPagingControl;
        private System.Windows.Forms.Panel pnl_usrcntrlHeader;
        private System.Windows.Forms.Panel pnl_emlViewer;
        private System.Windows.Forms.SplitContainer splitContainer3;
        internal System.Windows.Forms.ToolStripProgressBar progressBar_Scan;
        internal System.Windows.Forms.ToolStripStatusLabel Status;
        internal System.Windows.Forms.ToolStripStatusLabel lblprogress;
        private System.Windows.Forms.ImageList imageList1;
    }
}
