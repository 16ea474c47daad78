/*
 * Shows a small wait dialog with no control box and checks a shared flag every 100 ms, closing
 * once the flag is true; if nothing sets the flag, the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelriVel.UI.MailPreview.Attachments
{
    /// <summary>
    /// The small wait dialog shown while an attachment preview loads; it closes itself once
    /// MailControl.Message.obj_isCopyDone is set.
    /// </summary>
    public class Processing : Form
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may call Close directly.
        /// </summary>
        Timer m_timer = new Timer();

        public Processing()
        {
            Text = "Attachment Preview";
            ClientSize = new Size(220, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            Controls.Add(new Label { Text = "Processing, please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            m_timer.Interval = 100;
            m_timer.Tick += delegate
            {
                if (MailControl.Message.obj_isCopyDone)
                {
                    // Stopping first keeps later ticks from calling Close again on the closed
                    // form.
                    m_timer.Stop();
                    Close();
                }
            };
            m_timer.Start();
        }
    }
}
