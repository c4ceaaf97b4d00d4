/*
 * Prints the visible columns of a grid's main view as a text table under PrintHeader, in a print
 * preview. Preview hooks PrintPage to a PrintDocument. Each PrintPage call redraws the title and
 * column captions, then draws rows from the shared cursor m_Row down to the bottom margin, and
 * asks for another page while rows remain.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace TORRAVIO.OfflineDRP.Interface.IntfCommon
{
    /// <summary>Prints a grid's rows under a header, through a print preview.</summary>
    public class PrintSettingController
    {
        private readonly GridControl m_Grid;
        private int m_Row;

        public PrintSettingController(GridControl grid, string settingKey) { m_Grid = grid; }

        public string PrintHeader { get; set; }

        public void Preview()
        {
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = doc })
            {
                // Resets the cursor each time the document starts, so a print started from the
                // preview begins again at row 0.
                doc.BeginPrint += (s, e) => m_Row = 0;
                doc.PrintPage += PrintPage;
                dialog.ShowDialog();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            GridView view = (GridView)m_Grid.MainView;
            GridColumn[] cols = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            using (Font title = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            {
                // The columns share the margin width evenly: 600 units over 4 visible columns
                // gives 150 per column.
                float x = e.MarginBounds.Left, y = e.MarginBounds.Top, width = e.MarginBounds.Width / (float)cols.Length;
                e.Graphics.DrawString(PrintHeader, title, Brushes.Black, x, y);
                y += title.GetHeight(e.Graphics) * 2;
                for (int c = 0; c < cols.Length; c++) e.Graphics.DrawString(cols[c].Caption, font, Brushes.Black, x + c * width, y);
                y += font.GetHeight(e.Graphics) * 1.5f;
                for (; m_Row < view.RowCount && y < e.MarginBounds.Bottom; m_Row++, y += font.GetHeight(e.Graphics))
                    for (int c = 0; c < cols.Length; c++)
                        e.Graphics.DrawString(cols[c].DisplayFormat.Format(view.GetRowCellValue(m_Row, cols[c])), font, Brushes.Black, x + c * width, y);
                // True makes the document call PrintPage again, which resumes at the row m_Row has
                // reached.
                e.HasMorePages = m_Row < view.RowCount;
            }
        }
    }
}
