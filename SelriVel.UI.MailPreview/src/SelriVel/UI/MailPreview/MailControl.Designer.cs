namespace SelriVel.UI.MailPreview
{
    partial class MailControl
    {
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblCc = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.webBrowser_Body = new System.Windows.Forms.WebBrowser();
            this.pnlAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.AutoSize = true;
            this.pnlHeader.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFrom, this.lblTo, this.lblCc, this.lblSubject, this.lblDate });
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlHeader.Name = "pnlHeader";
            this.lblFrom.AutoSize = true;
            this.lblTo.AutoSize = true;
            this.lblCc.AutoSize = true;
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDate.AutoSize = true;
            // 
            // webBrowser_Body
            // 
            this.webBrowser_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_Body.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Body.Name = "webBrowser_Body";
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.AutoSize = true;
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Visible = false;
            // 
            // MailControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.webBrowser_Body);
            this.Controls.Add(this.pnlAttachments);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "MailControl";
            this.Size = new System.Drawing.Size(500, 300);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel pnlHeader;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.WebBrowser webBrowser_Body;
        private System.Windows.Forms.FlowLayoutPanel pnlAttachments;
    }
}
