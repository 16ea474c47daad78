namespace SelriVel.Migration.EmlToPstConverter
{
    partial class SummaryUserControl1
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new System.Windows.Forms.Label { Text = "Saving option:", AutoSize = true, Location = new System.Drawing.Point(16, 16) });
            this.lblSavingOption = new System.Windows.Forms.Label { Name = "lblSavingOption", AutoSize = true, Location = new System.Drawing.Point(120, 16) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "Source folder:", AutoSize = true, Location = new System.Drawing.Point(16, 42) });
            this.lblSourceFolder = new System.Windows.Forms.Label { Name = "lblSourceFolder", AutoSize = true, Location = new System.Drawing.Point(120, 42) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "PST:", AutoSize = true, Location = new System.Drawing.Point(16, 68) });
            this.lblPstName = new System.Windows.Forms.Label { Name = "lblPstName", AutoSize = true, Location = new System.Drawing.Point(120, 68) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "Current folder:", AutoSize = true, Location = new System.Drawing.Point(16, 94) });
            this.lblCurrentFolder = new System.Windows.Forms.Label { Name = "lblCurrentFolder", AutoSize = true, Location = new System.Drawing.Point(120, 94) };
            this.Controls.Add(new System.Windows.Forms.Label { Text = "Items saved:", AutoSize = true, Location = new System.Drawing.Point(16, 120) });
            this.lblItemCount = new System.Windows.Forms.Label { Name = "lblItemCount", AutoSize = true, Location = new System.Drawing.Point(120, 120) };
            this.lbl_Progress = new System.Windows.Forms.Label { Name = "lbl_Progress", Text = "Saving, please wait...", AutoSize = true, Location = new System.Drawing.Point(16, 152) };
            this.progressBar1 = new System.Windows.Forms.ProgressBar { Name = "progressBar1", Location = new System.Drawing.Point(16, 176), Size = new System.Drawing.Size(420, 18), Visible = false };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblSavingOption, this.lblSourceFolder, this.lblPstName, this.lblCurrentFolder, this.lblItemCount, this.lbl_Progress, this.progressBar1 });
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "SummaryUserControl1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblSavingOption;
        internal System.Windows.Forms.Label lblSourceFolder;
        internal System.Windows.Forms.Label lblPstName;
        internal System.Windows.Forms.Label lblCurrentFolder;
        internal System.Windows.Forms.Label lblItemCount;
        internal System.Windows.Forms.Label lbl_Progress;
        internal System.Windows.Forms.ProgressBar progressBar1;
    }
}
