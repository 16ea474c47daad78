using System;
using System.IO;
using System.Windows.Forms;
using MailPreview;
using SelriVel.UI.MailPreview.Forms;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Shows one mail: its header fields, its body and the names of its attachments; clicking an
    /// attachment name opens it in the attachment preview.
    /// </summary>
    public partial class MailControl : UserControl
    {
        public enum AttachmentUITheme { Theme4 }
        public enum PreviewAttachment { BelowMessageText }
        public enum PreviewAttachmentInControl { WebBrowser, ActivexControl }

        /// <summary>
        /// Shared state of the attachment preview.
        /// </summary>
        public static class Message
        {
            /// <summary>A blank 1x1 GIF, shown where an attachment has no preview.</summary>
            public static byte[] NoPreviewAvailableBytes = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

            /// <summary>Set by AttachmentPreview when it has finished loading.</summary>
            public static bool obj_isCopyDone;
        }

        MailProperty m_objMailProperty = new MailProperty();
        string m_strAttachmentFolder;

        public MailControl()
        {
            InitializeComponent();
        }

        public AttachmentUITheme AttachmentTheme { get; set; }

        /// <summary>BelowMessageText, the one choice: the attachment names are listed below the
        /// message text, where the designer docks their panel.</summary>
        public PreviewAttachment ShowAttachmentPreview { get; set; }

        /// <summary>The control that the attachment preview shows a file in.</summary>
        public PreviewAttachmentInControl AttachmentPreviewIn { get; set; } = PreviewAttachmentInControl.WebBrowser;

        /// <summary>
        /// Shows one mail. p_strAttachmentFolder is where the attachment files are; with null there
        /// is no file, and a clicked attachment shows the no-preview image.
        /// </summary>
        public void AssignValues(string p_strFrom, string p_strTo, string p_strCc, string p_strSubject, string p_strDate,
            string p_strBody, string[] p_strAttachments, string p_strAttachmentFolder)
        {
            m_objMailProperty = new MailProperty();
            m_objMailProperty.StrFrom = p_strFrom ?? string.Empty;
            m_objMailProperty.StrTo = p_strTo ?? string.Empty;
            m_objMailProperty.StrCc = p_strCc ?? string.Empty;
            m_objMailProperty.StrSubject = p_strSubject ?? string.Empty;
            m_objMailProperty.StrDate = p_strDate ?? string.Empty;
            m_objMailProperty.StrBody = p_strBody ?? string.Empty;
            m_objMailProperty.StrAttachment = p_strAttachments == null ? string.Empty : string.Join(";", p_strAttachments);
            m_strAttachmentFolder = p_strAttachmentFolder;

            lblFrom.Text = "From: " + m_objMailProperty.StrFrom;
            lblTo.Text = "To: " + m_objMailProperty.StrTo;
            lblCc.Text = "Cc: " + m_objMailProperty.StrCc;
            lblSubject.Text = "Subject: " + m_objMailProperty.StrSubject;
            lblDate.Text = "Date: " + m_objMailProperty.StrDate;
            webBrowser_Body.DocumentText = m_objMailProperty.StrBody;

            pnlAttachments.Controls.Clear();
            foreach (string name in p_strAttachments ?? new string[0])
            {
                if (string.IsNullOrEmpty(name))
                    continue;
                LinkLabel link = new LinkLabel { Text = name, AutoSize = true };
                link.LinkClicked += delegate { showAttachment(name); };
                pnlAttachments.Controls.Add(link);
            }
            pnlAttachments.Visible = pnlAttachments.Controls.Count != 0;
        }

        void showAttachment(string p_strName)
        {
            string path = m_strAttachmentFolder == null
                ? Application.StartupPath + "\\NoPreviewAvailable.gif"
                : Path.Combine(m_strAttachmentFolder, p_strName);
            using (AttachmentPreview preview = new AttachmentPreview(p_strName, path, AttachmentPreviewIn))
            {
                preview.ShowDialog(this);
            }
        }
    }
}
