namespace SelriVel.Migration.EmlToPstConverter
{
    partial class SaveDialog
    {
        private void InitializeComponent()
        {
            this.pnlUsrCntrl = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUsrCntrl
            // 
            this.pnlUsrCntrl.BackColor = System.Drawing.Color.White;
            this.pnlUsrCntrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUsrCntrl.Name = "pnlUsrCntrl";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCancel, this.btn_ok, this.btn_start });
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btn_start
            // 
            this.btn_start.Name = "btn_start";
            this.btn_start.Text = "Start";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Text = "OK";
            this.btn_ok.Visible = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SaveDialog
            // 
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.pnlUsrCntrl);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnlUsrCntrl;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        internal System.Windows.Forms.Button btn_start;
        internal System.Windows.Forms.Button btn_ok;
        internal System.Windows.Forms.Button btnCancel;
    }
}
