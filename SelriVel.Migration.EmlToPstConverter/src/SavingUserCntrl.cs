using System;
using System.IO;
using System.Windows.Forms;

namespace SelriVel.Migration.EmlToPstConverter
{
    /// <summary>
    /// The saving options: the profile's default PST, or a new PST in a destination folder.
    /// </summary>
    public partial class SavingUserCntrl : UserControl
    {
        public SavingUserCntrl()
        {
            InitializeComponent();
        }

        public bool IsDefaultPST
        {
            get { return rdo_DefaultPst.Checked; }
        }

        /// <summary>
        /// The destination folder, ending in a separator; null when none is chosen.
        /// </summary>
        public string m_PstPath
        {
            get
            {
                string f_strPath = txt_Destination.Text.Trim();
                return f_strPath.Length == 0 ? null : f_strPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txt_Destination.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void rdo_NewPst_CheckedChanged(object sender, EventArgs e)
        {
            txt_Destination.Enabled = rdo_NewPst.Checked;
            btn_Browse.Enabled = rdo_NewPst.Checked;
        }
    }
}
