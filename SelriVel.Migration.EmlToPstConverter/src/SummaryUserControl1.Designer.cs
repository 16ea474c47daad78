namespace SelriVel.Migration.EmlToPstConverter
{
    partial class SummaryUserControl1
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblSavingOption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPstName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCurrentFolder = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.lbl_Progress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Saving option:";
            // 
            // lblSavingOption
            // 
            this.lblSavingOption.AutoSize = true;
            this.lblSavingOption.Location = new System.Drawing.Point(120, 16);
            this.lblSavingOption.Name = "lblSavingOption";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Source folder:";
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = true;
            this.lblSourceFolder.Location = new System.Drawing.Point(120, 42);
            this.lblSourceFolder.Name = "lblSourceFolder";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 68);
            this.label3.Name = "label3";
            this.label3.Text = "PST:";
            // 
            // lblPstName
            // 
            this.lblPstName.AutoSize = true;
            this.lblPstName.Location = new System.Drawing.Point(120, 68);
            this.lblPstName.Name = "lblPstName";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 94);
            this.label4.Name = "label4";
            this.label4.Text = "Current folder:";
            // 
            // lblCurrentFolder
            // 
            this.lblCurrentFolder.AutoSize = true;
            this.lblCurrentFolder.Location = new System.Drawing.Point(120, 94);
            this.lblCurrentFolder.Name = "lblCurrentFolder";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 120);
            this.label5.Name = "label5";
            this.label5.Text = "Items saved:";
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.Location = new System.Drawing.Point(120, 120);
            this.lblItemCount.Name = "lblItemCount";
            // 
            // lbl_Progress
            // 
            this.lbl_Progress.AutoSize = true;
            this.lbl_Progress.Location = new System.Drawing.Point(16, 152);
            this.lbl_Progress.Name = "lbl_Progress";
            this.lbl_Progress.Text = "Saving, please wait...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 176);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(420, 18);
            this.progressBar1.Visible = false;
            // 
            // SummaryUserControl1
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSavingOption);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSourceFolder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPstName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblCurrentFolder);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblItemCount);
            this.Controls.Add(this.lbl_Progress);
            this.Controls.Add(this.progressBar1);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "SummaryUserControl1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblSavingOption;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblSourceFolder;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblPstName;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblCurrentFolder;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblItemCount;
        internal System.Windows.Forms.Label lbl_Progress;
        internal System.Windows.Forms.ProgressBar progressBar1;
    }
}
