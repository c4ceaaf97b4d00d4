/*
 * Drives the price-adjustment voucher form through its toolbar buttons and grid cells, then checks
 * visible fields, grid rows, recorded messages and the AdjustPrice and AdjustPriceDetail tables.
 * xUnit builds a new instance for each test, so every test gets its own form from the constructor
 * and its own m_Ui, disposed in Dispose. NewVoucher is the shared setup: it creates, fills and
 * saves a voucher and returns its number, which later steps compare against after browsing,
 * deleting or navigating. Dialog handlers and file paths are set up before the click that opens
 * the dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using NPOI.HSSF.UserModel;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>frmAdjustManageVouch: price-adjustment vouchers.</summary>
    public class AdjustManageVouchTests : IDisposable
    {
        private readonly Ui m_Ui = new Ui();
        private readonly frmAdjustManageVouch m_Form;
        private readonly GridControl m_Grid;
        private readonly AdvBandedGridView m_View;

        public AdjustManageVouchTests()
        {
            // The grid and its banded view are looked up by control name, so renaming either
            // control in the form breaks every test here.
            m_Form = m_Ui.Open<frmAdjustManageVouch>("frmAdjustManageVouch");
            m_Grid = Ui.Get<GridControl>(m_Form, "grdAdjustPriceVouch");
            m_View = Ui.Get<AdvBandedGridView>(m_Form, "advBandedGridView1");
        }

        public void Dispose() { m_Ui.Dispose(); }

        /// <summary>
        /// Reads the receipt number, maker and checker fields. The checker field also shows the
        /// voucher's state text in the audit and close tests.
        /// </summary>
        private string Text(string control) { return Ui.Get<Control>(m_Form, control).Text; }

        /// <summary>新增, one line per product with its new tier-one price, 保存; answers the voucher number.</summary>
        private string NewVoucher(params object[] productAndPrice)
        {
            m_Ui.Click(m_Form, "btnAdd");
            // Arguments come in product/price pairs, and i / 2 is the grid row: the pairs ("P001",
            // "95", "P002", "135") fill rows 0 and 1. An odd count throws IndexOutOfRangeException
            // when it reads productAndPrice[i + 1].
            for (int i = 0; i < productAndPrice.Length; i += 2)
            {
                // Row 0 is typed straight after btnAdd without adding a row; only the second and
                // later pairs click btnAddRow first.
                if (i > 0) m_Ui.Click(m_Form, "btnAddRow");
                Ui.Type(m_Grid, i / 2, "fchrProductName", productAndPrice[i]);
                Ui.Type(m_Grid, i / 2, "flotPrice1_f", productAndPrice[i + 1]);
            }
            m_Ui.Click(m_Form, "btnSave");
            return Text("txtReceiptNo");
        }

        [Fact]
        public void OpenFillsTheProductsAndTheMaker()
        {
            Assert.Equal(3, ((DataTable)Ui.Get<BindingSource>(m_Form, "bindingSource1").DataSource).Rows.Count);
            Assert.Equal("张三", Text("txtMaker"));
        }

        [Fact]
        public void NewPickProductsAndSave()
        {
            m_Ui.Click(m_Form, "btnAdd");
            Ui.Type(m_Grid, 0, "fchrProductName", "P001");
            // Choosing P001 is expected to fill both the current and the new tier-one price with
            // 90 before the user overrides the new one.
            Assert.Equal(90m, m_View.GetRowCellValue(0, "flotPrice1"));
            Assert.Equal(90m, m_View.GetRowCellValue(0, "flotPrice1_f"));
            Ui.Type(m_Grid, 0, "flotPrice1_f", "95");
            m_Ui.Click(m_Form, "btnAddRow");
            Ui.Type(m_Grid, 1, "fchrProductName", "P002");
            m_Ui.Click(m_Form, "btnAddRow");
            Ui.Type(m_Grid, 2, "fchrProductName", "P999");
            // The unknown product P999 is refused when it is typed, before any save.
            Assert.Equal("货号不合法！", m_Ui.Messages[0]);
            m_Ui.Click(m_Form, "btnSave");

            string no = Text("txtReceiptNo");
            // The first voucher of the day is expected to be "TJ", then the date as yyyyMMdd, then
            // the four-digit sequence 0001.
            Assert.Equal("TJ" + DateTime.Today.ToString("yyyyMMdd") + "0001", no);
            Assert.Equal("未审核", Text("txtChecker"));
            // The unchanged P002 line and the rejected one are not saved.
            Assert.Equal(1, m_View.RowCount);
            // With only one detail row saved, the unfiltered query returns that row's new price.
            Assert.Equal(95m, m_Ui.Number("SELECT flotPrice1_f FROM AdjustPriceDetail"));
            // "TJ" plus the eight date digits makes ten characters, so this checks only that the
            // second voucher has the same date prefix. Its own sequence number is not compared.
            Assert.Equal(no, NewVoucher("P002", "135").Substring(0, 10) + "0001");
        }

        [Fact]
        public void SavingIsRefusedWithoutLinesOrWithAZeroPrice()
        {
            m_Ui.Click(m_Form, "btnAdd");
            m_Ui.Click(m_Form, "btnSave");
            // Saving with no lines gives the first message, and each later refused save adds one
            // more, so the indexes 1 and 2 below follow the attempts.
            Assert.Equal("请输入表体内容", m_Ui.Messages[0]);
            m_Ui.Click(m_Form, "btnAddRow");
            Ui.Type(m_Grid, 0, "fchrProductName", "P001");
            Ui.Type(m_Grid, 0, "flotOutPrice_f", "0");
            m_Ui.Click(m_Form, "btnSave");
            Assert.Equal("现出厂价为0,不能保存！", m_Ui.Messages[1]);
            // A cleared cell (DBNull) is refused with the same message as an explicit 0.
            Ui.Type(m_Grid, 0, "flotOutPrice_f", DBNull.Value);
            m_Ui.Click(m_Form, "btnSave");
            Assert.Equal("现出厂价为0,不能保存！", m_Ui.Messages[2]);
            // None of the three refused saves wrote a header row.
            Assert.Equal(0m, m_Ui.Number("SELECT COUNT(*) FROM AdjustPrice"));
        }

        [Fact]
        public void ModifyAndCancel()
        {
            NewVoucher("P001", "95");
            m_Ui.Click(m_Form, "btnEdit");
            Ui.Type(m_Grid, 0, "flotPrice1_f", "96");
            m_Ui.Click(m_Form, "btnSave");
            Assert.Equal(96m, m_Ui.Number("SELECT flotPrice1_f FROM AdjustPriceDetail"));
            m_Ui.Click(m_Form, "btnEdit");
            Ui.Type(m_Grid, 0, "flotPrice1_f", "97");
            // Cancel is expected to drop the unsaved 97 and show the last saved 96 again.
            m_Ui.Click(m_Form, "btnCancel");
            Assert.Equal(96m, m_View.GetRowCellValue(0, "flotPrice1_f"));
        }

        [Fact]
        public void DeleteMovesToTheNextVoucher()
        {
            string first = NewVoucher("P001", "95");
            string second = NewVoucher("P002", "135");
            // The query dialog's handler picks grid row 0, which is expected to be the first
            // voucher saved.
            m_Ui.OnDialog<frmAdjustManageVouchQuery>(d => { Ui.Get<DataGridView>(d, "m_Grid").CurrentCell = Ui.Get<DataGridView>(d, "m_Grid").Rows[0].Cells[0]; Ui.Call(d, "Choose"); });
            m_Ui.Click(m_Form, "btnViewOrder");
            Assert.Equal(first, Text("txtReceiptNo"));
            // With the confirmation answered No, the delete does nothing and the form stays on the
            // first voucher.
            m_Ui.Answer(DialogResult.No);
            m_Ui.Click(m_Form, "btnDelete");
            Assert.Equal(first, Text("txtReceiptNo"));
            // The second delete has no No answer set up and is expected to remove the voucher and
            // move on to the next one, the second voucher, leaving one header row.
            m_Ui.Click(m_Form, "btnDelete");
            Assert.Equal(second, Text("txtReceiptNo"));
            Assert.Equal(1m, m_Ui.Number("SELECT COUNT(*) FROM AdjustPrice"));
        }

        [Fact]
        public void AuditCancelAuditCloseRestore()
        {
            NewVoucher("P001", "95");
            // btnCheck toggles the audit: after auditing, edit and delete are disabled and the
            // button reads as the cancel-audit action.
            m_Ui.Click(m_Form, "btnCheck");
            Assert.Equal("已审核", Text("txtChecker"));
            Assert.False(m_Ui.Enabled(m_Form, "btnEdit") || m_Ui.Enabled(m_Form, "btnDelete"));
            Assert.Equal("弃审", Ui.Get<ToolStripItem>(m_Form, "btnCheck").Text);
            m_Ui.Click(m_Form, "btnCheck");
            Assert.Equal("未审核", Text("txtChecker"));
            Assert.True(m_Ui.Enabled(m_Form, "btnEdit"));
            // btnPrint toggles closing and restoring the voucher, with fbitNoUsed set to 1 while
            // closed and back to 0 after restoring. Restoring returns to the unaudited state
            // because the audit was already cancelled.
            m_Ui.Click(m_Form, "btnPrint");
            Assert.Equal("已关闭", Text("txtChecker"));
            Assert.Equal("还原", Ui.Get<ToolStripItem>(m_Form, "btnPrint").Text);
            Assert.Equal(1m, m_Ui.Number("SELECT fbitNoUsed FROM AdjustPrice"));
            m_Ui.Click(m_Form, "btnPrint");
            Assert.Equal(0m, m_Ui.Number("SELECT fbitNoUsed FROM AdjustPrice"));
            Assert.Equal("未审核", Text("txtChecker"));
            Assert.True(m_Ui.Enabled(m_Form, "btnEdit") && Ui.Get<ToolStripItem>(m_Form, "btnCheck").Visible);
        }

        [Fact]
        public void QueryAndNavigate()
        {
            string[] no = { NewVoucher("P001", "95"), NewVoucher("P002", "135"), NewVoucher("P003", "70") };
            m_Ui.OnDialog<frmAdjustManageVouchQuery>(d =>
            {
                DataGridView g = Ui.Get<DataGridView>(d, "m_Grid");
                // Row 1 of the query grid is expected to be the second voucher, so the dialog
                // lists vouchers in the order they were saved.
                g.CurrentCell = g.Rows[1].Cells[0];
                Ui.Call(d, "Choose");
            });
            m_Ui.Click(m_Form, "btnViewOrder");
            Assert.Equal(no[1], Text("txtReceiptNo"));
            Ui.Call(m_Form, "btnNext_Click", null, null);
            Assert.Equal(no[2], Text("txtReceiptNo"));
            Ui.Call(m_Form, "btnFirst_Click", null, null);
            Assert.Equal(no[0], Text("txtReceiptNo"));
            // Moving back from the first voucher stays on it instead of wrapping round.
            Ui.Call(m_Form, "btnPerior_Click", null, null);
            Assert.Equal(no[0], Text("txtReceiptNo"));
            Ui.Call(m_Form, "btnLast_Click", null, null);
            Assert.Equal(no[2], Text("txtReceiptNo"));
            // After moving to the last voucher, the grid shows its P003 line with the price of 70
            // given when it was saved.
            Assert.Equal(70m, m_View.GetRowCellValue(0, "flotPrice1_f"));
            // Cancelling the query dialog keeps the current voucher, so moving back from no[2]
            // reaches no[1].
            m_Ui.OnDialog<frmAdjustManageVouchQuery>(d => d.CancelButton.PerformClick());
            m_Ui.Click(m_Form, "btnViewOrder");
            Ui.Call(m_Form, "btnPerior_Click", null, null);
            Assert.Equal(no[1], Text("txtReceiptNo"));
        }

        [Fact]
        public void ExportedVoucherImportsBack()
        {
            NewVoucher("P001", "95", "P002", "135");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            m_Ui.File(file);
            m_Ui.Click(m_Form, "btnExcel");

            m_Ui.Click(m_Form, "btnAdd");
            m_Ui.File(file);
            m_Ui.Click(m_Form, "btnImport");
            // The imported rows take their current out price from the product data (100 and 150)
            // and their new price from the file (95 and 135).
            Assert.Equal(new object[] { "P001", 100m, 95m, "P002", 150m, 135m }, new[] { 0, 1 }.SelectMany(r => new[] {
                m_View.GetRowCellValue(r, "fchrProductName"), m_View.GetRowCellValue(r, "flotOutPrice_f"), m_View.GetRowCellValue(r, "flotPrice1_f") }).ToArray());
            m_Ui.Click(m_Form, "btnSave");
            Assert.Equal(2, m_View.RowCount);
            // The receipt number is passed as @p0 so the count covers only the imported voucher's
            // details, not the first voucher's identical prices.
            Assert.Equal(2m, m_Ui.Number("SELECT COUNT(*) FROM AdjustPriceDetail d JOIN AdjustPrice a ON a.fchrAdjustPriceID = d.fchrAdjustPriceID " +
                "WHERE a.fchrReceiptNo = @p0 AND d.flotPrice1_f IN (95, 135)", Text("txtReceiptNo")));

            HSSFWorkbook book;
            using (FileStream fs = System.IO.File.OpenRead(file)) book = new HSSFWorkbook(fs);
            book.GetSheetAt(0).GetRow(4).GetCell(0).SetCellValue("NO-SUCH");
            using (FileStream fs = System.IO.File.Create(file)) book.Write(fs);
            m_Ui.Click(m_Form, "btnEdit");
            m_Ui.File(file);
            m_Ui.Click(m_Form, "btnImport");
            Assert.Equal("第4行货号【NO-SUCH】错误！", m_Ui.Messages[m_Ui.Messages.Count - 1]);
        }
    }
}
