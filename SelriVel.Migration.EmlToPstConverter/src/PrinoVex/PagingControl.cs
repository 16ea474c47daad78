using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PrinoVex
{
    /// <summary>
    /// Shows a table in a grid a page at a time, with buttons for the previous and next page.
    /// </summary>
    public class PagingControl : UserControl
    {
        public const int PAGE_SIZE = 50;

        private DataTable m_dtTable;
        private int m_intPage;
        private Dictionary<int, DataTable> m_pages = new Dictionary<int, DataTable>();
        private Button btnPrevious = new Button { Text = "< Previous", Dock = DockStyle.Left, AutoSize = true };
        private Button btnNext = new Button { Text = "Next >", Dock = DockStyle.Right, AutoSize = true };
        private Label lblPage = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public DataGridView DataGrid { get; } = new PageGrid
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = System.Drawing.Color.White
        };

        /// <summary>
        /// The grid fills the control, so its size follows the dock and AutoSize is ignored; Mono
        /// would otherwise grow a docked auto-sized grid past the panel and lay it out without end.
        /// </summary>
        private class PageGrid : DataGridView
        {
            public override bool AutoSize
            {
                get { return false; }
                set { }
            }
        }

        public PagingControl(DataTable p_dtTable)
        {
            m_dtTable = p_dtTable;
            Panel f_pnlPager = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            f_pnlPager.Controls.AddRange(new Control[] { lblPage, btnPrevious, btnNext });
            Controls.Add(DataGrid);
            Controls.Add(f_pnlPager);
            btnPrevious.Click += delegate { showPage(m_intPage - 1); };
            btnNext.Click += delegate { showPage(m_intPage + 1); };
            showPage(0);
        }

        private void showPage(int p_intPage)
        {
            int f_intPages = Math.Max(1, (m_dtTable.Rows.Count + PAGE_SIZE - 1) / PAGE_SIZE);
            m_intPage = Math.Max(0, Math.Min(p_intPage, f_intPages - 1));
            // Each page's rows are copied once and kept, so that what is written into the grid
            // (a tick) is still there when the page comes back.
            DataTable f_dtPage;
            if (!m_pages.TryGetValue(m_intPage, out f_dtPage))
            {
                f_dtPage = m_dtTable.Clone();
                for (int i = m_intPage * PAGE_SIZE; i < Math.Min(m_dtTable.Rows.Count, (m_intPage + 1) * PAGE_SIZE); i++)
                {
                    f_dtPage.ImportRow(m_dtTable.Rows[i]);
                }
                m_pages[m_intPage] = f_dtPage;
            }
            DataGrid.DataSource = f_dtPage;
            lblPage.Text = "Page " + (m_intPage + 1) + " of " + f_intPages;
            btnPrevious.Enabled = m_intPage > 0;
            btnNext.Enabled = m_intPage < f_intPages - 1;
        }
    }
}
