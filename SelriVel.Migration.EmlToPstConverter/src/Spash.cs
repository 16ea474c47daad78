/*
 * Builds a borderless, centred splash window with no taskbar entry, whose one label fills it and
 * shows the title from MessageClass above a loading line.
 */
using System.Drawing;
using System.Windows.Forms;
using SelriVel.Migration.EmlToPstConverter.Common;

namespace SelriVel.Migration.EmlToPstConverter
{
    /// <summary>
    /// The splash window shown while the program starts: the program's title and "Loading...".
    /// </summary>
    public class Spash : Form
    {
        public Spash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(420, 220);
            // The two newlines leave one blank line between the title and "Loading...", and
            // MiddleCenter centres both in the docked label.
            Controls.Add(new Label
            {
                Text = MessageClass.APPTITLE + "\n\nLoading...",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Tahoma", 12F, FontStyle.Bold)
            });
        }
    }
}
