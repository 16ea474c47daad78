using System;
using System.Windows.Forms;

namespace SelriVel.Migration.EmlToPstConverter
{
    /// <summary>
    /// The save window: its panel holds the saving options, then the summary of the run; its
    /// buttons raise Start, OK and Cancel for the main window to handle.
    /// </summary>
    public partial class SaveDialog : Form
    {
        public delegate void StartClick();
        public delegate void OkClick();
        public delegate void CancelClick();
        public event StartClick OnStart;
        public event OkClick OnOk;
        public event CancelClick OnCancel;

        public SaveDialog()
        {
            InitializeComponent();
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            if (OnStart != null)
            {
                OnStart();
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (OnOk != null)
            {
                OnOk();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnCancel != null)
            {
                OnCancel();
            }
        }
    }
}
