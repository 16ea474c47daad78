namespace SelriVel.Migration.EmlToPstConverter
{
    partial class SavingUserCntrl
    {
        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.rdo_NewPst = new System.Windows.Forms.RadioButton();
            this.rdo_DefaultPst = new System.Windows.Forms.RadioButton();
            this.lbl_Destination = new System.Windows.Forms.Label();
            this.txt_Destination = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Location = new System.Drawing.Point(16, 14);
            this.lbl_Title.Text = "Saving options";
            this.rdo_NewPst.AutoSize = true;
            this.rdo_NewPst.Checked = true;
            this.rdo_NewPst.Location = new System.Drawing.Point(20, 48);
            this.rdo_NewPst.Name = "rdo_NewPst";
            this.rdo_NewPst.Text = "Create new PST";
            this.rdo_NewPst.CheckedChanged += new System.EventHandler(this.rdo_NewPst_CheckedChanged);
            this.lbl_Destination.AutoSize = true;
            this.lbl_Destination.Location = new System.Drawing.Point(38, 78);
            this.lbl_Destination.Text = "Destination folder:";
            this.txt_Destination.Location = new System.Drawing.Point(40, 98);
            this.txt_Destination.Name = "txt_Destination";
            this.txt_Destination.Size = new System.Drawing.Size(300, 21);
            this.btn_Browse.Location = new System.Drawing.Point(346, 96);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Text = "Browse...";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            this.rdo_DefaultPst.AutoSize = true;
            this.rdo_DefaultPst.Location = new System.Drawing.Point(20, 140);
            this.rdo_DefaultPst.Name = "rdo_DefaultPst";
            this.rdo_DefaultPst.Text = "Save EML to default PST";
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbl_Title, this.rdo_NewPst, this.lbl_Destination, this.txt_Destination, this.btn_Browse, this.rdo_DefaultPst });
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "SavingUserCntrl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.RadioButton rdo_NewPst;
        private System.Windows.Forms.RadioButton rdo_DefaultPst;
        private System.Windows.Forms.Label lbl_Destination;
        private System.Windows.Forms.TextBox txt_Destination;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
