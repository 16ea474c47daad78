using System.Windows.Forms;

namespace SelriVel.Migration.EmlToPstConverter
{
    /// <summary>
    /// The summary page of the save window: the chosen option, the source, the PST and the
    /// progress of the run.
    /// </summary>
    public partial class SummaryUserControl1 : UserControl
    {
        public SummaryUserControl1()
        {
            InitializeComponent();
        }
    }
}
