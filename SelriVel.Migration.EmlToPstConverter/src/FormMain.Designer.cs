namespace SelriVel.Migration.EmlToPstConverter
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnl_header = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Help = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Support = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Buy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_aboutus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_exit = new System.Windows.Forms.ToolStripButton();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pnl_header.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_header
            // 
            this.pnl_header.BackgroundImage = global::SelriVel.Migration.EmlToPstConverter.Properties.Resources.section_header;
            this.pnl_header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_header.Controls.Add(this.pictureBox2);
            this.pnl_header.Controls.Add(this.pictureBox1);
            this.pnl_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_header.Name = "pnl_header";
            this.pnl_header.Size = new System.Drawing.Size(794, 48);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 48);
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 48);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Open, this.toolStripSeparator1, this.btn_Save, this.toolStripSeparator2, this.btn_Help, this.toolStripSeparator3, this.btn_Support, this.toolStripSeparator4, this.btn_Buy, this.toolStripSeparator5, this.btn_aboutus, this.toolStripSeparator6, this.btn_exit});
            this.toolStrip1.Name = "toolStrip1";
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Open.Text = "Open";
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Help.Text = "Help";
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.btn_Support.Name = "btn_Support";
            this.btn_Support.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Support.Text = "Support";
            this.btn_Support.Click += new System.EventHandler(this.btn_Support_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.btn_Buy.Name = "btn_Buy";
            this.btn_Buy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Buy.Text = "Buy";
            this.btn_Buy.Click += new System.EventHandler(this.btn_Buy_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.btn_aboutus.Name = "btn_aboutus";
            this.btn_aboutus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_aboutus.Text = "About us";
            this.btn_aboutus.Click += new System.EventHandler(this.btn_aboutus_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_exit.Text = "Exit";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // Save starts off until a scan succeeds; Buy and its separator are shown only in the demo.
            this.btn_Save.Enabled = false;
            this.btn_Buy.Visible = false;
            this.toolStripSeparator4.Visible = false;
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnl_header);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.pnl_header.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnl_header;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_Save;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.ToolStripButton btn_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btn_Support;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btn_Buy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_aboutus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btn_exit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
