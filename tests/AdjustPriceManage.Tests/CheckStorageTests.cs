/*
 * Drives the branch stock-taking forms end to end through Ui, each test on its own database. A
 * test opens a sheet of type ALL, PART or ADJUST (or the Re form), fills the grid as a user would,
 * then saves or audits. It checks both the grid cells and the rows written to the database.
 * Month-end rules are set up by inserting SettleAccounts rows directly, and box texts are read
 * from Ui.Messages in the order the boxes appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>frmFilialeCheckStorage (ALL, PART, ADJUST) and frmFilialeCheckStorageRe: branch stock taking.</summary>
    public class CheckStorageTests : IDisposable
    {
        /// <summary>
        /// Value given to cboWarehouse on every new sheet and used to filter Stock; the asserts
        /// expect P001 with 50 and P002 with 30 in it.
        /// </summary>
        private const string Warehouse1 = "0a1e0001-0000-4000-8000-000000000001";
        /// <summary>
        /// Product id that typing the code P001 resolves to; fchrProductID is compared against it.
        /// </summary>
        private const string P001 = "0b0d0001-0000-4000-8000-000000000001";
        /// <summary>
        /// xUnit builds a new instance of the class per test, so each test gets its own Ui and
        /// database file, removed in Dispose.
        /// </summary>
        private readonly Ui m_Ui = new Ui();

        public void Dispose() { m_Ui.Dispose(); }

        /// <summary>
        /// Every stock-taking form here keeps its lines in a field named advBandedGridView1, read
        /// by reflection.
        /// </summary>
        private static AdvBandedGridView View(Form form) { return Ui.Get<AdvBandedGridView>(form, "advBandedGridView1"); }

        private static object[] Cells(Form form, int row, params string[] fields)
        {
            // Reads the given fields of one row in order so they compare with an expected array;
            // values come back boxed, hence 50m rather than 50 in the expectations.
            return fields.Select(f => View(form).GetRowCellValue(row, f)).ToArray();
        }

        /// <summary>Opens the form with its type, 新增 and warehouse 1.</summary>
        private Form NewSheet(string form, string type)
        {
            // The second argument is the sheet type the form opens with, and the warehouse is
            // chosen after btnAdd, the order a user follows.
            Form f = m_Ui.Open<Form>(form, type);
            m_Ui.Click(f, "btnAdd");
            Ui.Get<LookUpEdit>(f, "cboWarehouse").EditValue = Warehouse1;
            return f;
        }

        private decimal Stock(string product)
        {
            // Book stock of a product in Warehouse1, summed over its Stock rows; read after an
            // audit to see that the counted quantity was booked.
            return m_Ui.Number("SELECT SUM(flotQuantity) FROM Stock WHERE fchrWarehouseID = @p0 AND fchrProductID = @p1", Warehouse1, product);
        }

        [Fact]
        public void AllCountsPickedProductsDeletesOneLineAndSaves()
        {
            Form form = NewSheet("frmFilialeCheckStorage", "ALL");
            GridControl grid = Ui.Get<GridControl>(form, "grdRes");
            m_Ui.Click(form, "btnAddDetail");
            Ui.Type(grid, 0, "fchrProductNo", "P001");
            // Typing the code fills the line from the product: book quantity 50 at price 100 gives
            // flotZBPrice 5000 = 50 × 100, and the counted quantity starts equal to the book
            // quantity, so the difference is 0.
            Assert.Equal(new object[] { P001, 50m, 100m, 5000m, 50m, 0m }, Cells(form, 0, "fchrProductID", "flotQuantity_ZB", "flotOutPrice",
                "flotZBPrice", "flotQuantity", "flotDiffQuant"));
            Ui.Type(grid, 0, "flotQuantity", "47");
            // Counting 47 recalculates the line: difference 50 − 47 = 3, counted amount 47 × 100 =
            // 4700, difference amount 3 × 100 = 300.
            Assert.Equal(new object[] { 3m, 4700m, 300m }, Cells(form, 0, "flotDiffQuant", "flotSBPrice", "flotPrice"));
            m_Ui.Click(form, "btnAddDetail");
            // A valid code first, so the next step shows that an unknown code clears a product
            // already on the line rather than keeping it.
            Ui.Type(grid, 1, "fchrProductNo", "P002");
            // A code that is not in the list leaves the line without a product.
            Ui.Type(grid, 1, "fchrProductNo", "P999");
            Assert.Equal(new object[] { "", "" }, Cells(form, 1, "fchrProductID", "fchrProductName"));
            // Ui.Type left row 1 as the current cell, so btnDelDetail removes the emptied second
            // line and only the P001 line is saved.
            m_Ui.Click(form, "btnDelDetail");
            Assert.Equal(1, View(form).RowCount);
            m_Ui.Click(form, "btnSave");
            Assert.Equal("保存完成", m_Ui.Messages.Last());
            string no = Ui.Get<TextEdit>(form, "txtReceiptNo").Text;
            // The receipt number starts with PK and today's date as yyyyMMdd; only that prefix is
            // fixed.
            Assert.StartsWith("PK" + DateTime.Today.ToString("yyyyMMdd"), no);
            // The saved line holds the counted 47, not the book 50, and the deleted line left no
            // row behind.
            Assert.Equal(47m, m_Ui.Number("SELECT flotQuantity FROM TakingVouchDetail WHERE fchrProductID = @p0", P001));
            Assert.Equal(1m, m_Ui.Number("SELECT COUNT(*) FROM TakingVouchDetail"));
        }

        [Fact]
        public void TakingStockLoadsTheWarehouseAndTheMonthEndGuardsSaving()
        {
            Form form = NewSheet("frmFilialeCheckStorage", "ALL");
            // btnSelect loads each product stocked in the warehouse as a line whose counted
            // quantity starts at the book quantity (P002: 30 and 30).
            m_Ui.Click(form, "btnSelect");
            Assert.Equal(2, View(form).RowCount);
            Assert.Equal(new object[] { "P002", 30m, 30m }, Cells(form, 1, "fchrProductNo", "flotQuantity_ZB", "flotQuantity"));
            // Focus the first line so the delete acts on P001; P002 then moves up to row 0.
            View(form).FocusedRowHandle = 0;
            m_Ui.Click(form, "btnDelDetail");
            Assert.Equal(new object[] { "P002" }, Cells(form, 0, "fchrProductNo"));
            Assert.Equal(1, View(form).RowCount);

            DateTime today = DateTime.Today;
            // A 'WT' closing ending at the last second of the current month, so the sheet, dated
            // today, falls in a closed month and the save is refused.
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('WT', @p0, @p1, @p2, 1)", today.Year, today.Month,
                new DateTime(today.Year, today.Month, 1).AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            m_Ui.Click(form, "btnSave");
            Assert.Equal("仓库盘点单据日期所在月份已经结账，不能保存单据!", m_Ui.Messages.Last());
            // Replace it with a closing of an earlier month: with today in month M, closed is the
            // last second of M−3.
            m_Ui.Sql("DELETE FROM SettleAccounts");
            DateTime closed = new DateTime(today.Year, today.Month, 1).AddMonths(-2).AddSeconds(-1);
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('WT', @p0, @p1, @p2, 1)", closed.Year, closed.Month, closed.ToString("yyyy-MM-dd HH:mm:ss"));
            // The unclosed-month box gets Ui's default answer (Yes when offered, else OK), after
            // which the sheet is saved.
            m_Ui.Click(form, "btnSave");
            // The first unclosed month is M−2, and the sheet is dated on its last day: first of
            // M−3, plus two months, minus one day.
            DateTime monthEnd = new DateTime(closed.Year, closed.Month, 1).AddMonths(2).AddDays(-1);
            // The unclosed-month box comes before the final message, hence the second-to-last
            // entry.
            Assert.Contains("月的仓库盘点单没有结账", m_Ui.Messages[m_Ui.Messages.Count - 2]);
            // date() keeps the yyyy-MM-dd part of the stored value so it compares with monthEnd as
            // text.
            Assert.Equal(monthEnd.Date.ToString("yyyy-MM-dd"), m_Ui.Scalar("SELECT date(fdtmDate) FROM TakingVouch"));
        }

        [Fact]
        public void PartImportsBarcodesForTheListedProducts()
        {
            // Three codes, one per line, for the open-file dialog; the import is expected to show
            // frmErrorBCode.
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "BOX0001", "69012345678900020001", "NOSUCHCODE" });
            Form form = NewSheet("frmFilialeCheckStorage", "PART");
            // A partial count offers neither the full stock load nor the adjustment picker.
            Assert.False(m_Ui.Enabled(form, "btnSelect") || m_Ui.Enabled(form, "btnAjust"));
            GridControl grid = Ui.Get<GridControl>(form, "grdRes");
            m_Ui.Click(form, "btnAddDetail");
            // P001 is listed before the import, since imported codes only count for listed
            // products.
            Ui.Type(grid, 0, "fchrProductNo", "P001");
            bool shown = false;
            // Registered before the click: the dialog is modal, so only the Ui timer can reach it,
            // and closing it lets the import return.
            m_Ui.OnDialog<frmErrorBCode>(d => { shown = true; d.Close(); });
            // Queue the path for the open-file dialog the import shows.
            m_Ui.File(file);
            m_Ui.Click(form, "InByBarcode");
            Assert.True(shown);
            Assert.Equal(1, View(form).RowCount);
            // The import puts 3 in flotBCodeQty apart from the typed quantity 0, and the
            // difference counts both: 50 − (3 + 0) = 47.
            Assert.Equal(new object[] { "P001", 3m, 0m, 47m }, Cells(form, 0, "fchrProductNo", "flotBCodeQty", "flotQuantity", "flotDiffQuant"));
            Ui.Type(grid, 0, "flotQuantity", "2");
            // Typing 2 adds to the barcode count: 50 − (3 + 2) = 45.
            Assert.Equal(45m, View(form).GetRowCellValue(0, "flotDiffQuant"));

            // The barcodes imported for a sheet that was cancelled are not saved with the next one.
            m_Ui.Click(form, "btnCancel");
            // The same form is reused, so grid still refers to its lines grid.
            m_Ui.Click(form, "btnAdd");
            Ui.Get<LookUpEdit>(form, "cboWarehouse").EditValue = Warehouse1;
            m_Ui.Click(form, "btnAddDetail");
            Ui.Type(grid, 0, "fchrProductNo", "P001");
            m_Ui.Click(form, "btnSave");
            Assert.Equal("保存完成", m_Ui.Messages.Last());
            Assert.Equal(0m, m_Ui.Number("SELECT COUNT(*) FROM SheetBarCode"));
        }

        [Fact]
        public void AdjustCountsTheProductsOfAVoucherAndAuditBooksTheCount()
        {
            // The voucher from Ui.AuditedVoucher holds P001 only, which is why the ADJUST sheet
            // gets one line.
            string voucher = m_Ui.AuditedVoucher().GetAttribute("fchrReceiptNo");
            Form form = NewSheet("frmFilialeCheckStorage", "ADJUST");
            // Choose is invoked on the voucher list as soon as btnAjust opens it, picking the
            // voucher.
            m_Ui.OnDialog<FrmBalancePrepareList>(d => Ui.Call(d, "Choose"));
            m_Ui.Click(form, "btnAjust");
            // The chosen voucher's number is written into the note after a fixed prefix.
            Assert.Equal("调价单号:" + voucher, Ui.Get<TextEdit>(form, "txtNote").Text);
            Assert.Equal(1, View(form).RowCount);
            Assert.Equal(new object[] { "P001", 50m, 100m }, Cells(form, 0, "fchrProductNo", "flotQuantity_ZB", "flotOutPrice"));
            Ui.Type(Ui.Get<GridControl>(form, "grdRes"), 0, "flotQuantity", "44");
            m_Ui.Click(form, "btnSave");
            // Close the 'CK' month at M−3 (today in month M) before auditing, so the generated
            // sheet is dated in the first open month.
            DateTime closed = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2).AddSeconds(-1);
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('CK', @p0, @p1, @p2, 1)", closed.Year, closed.Month, closed.ToString("yyyy-MM-dd HH:mm:ss"));
            // Auditing books the count: the box announcing the generated outbound sheet precedes
            // the audit-done message, stock goes from 50 to 44, and the LossSheet line keeps the
            // book quantity 50.
            m_Ui.Click(form, "btnCheck");
            Assert.StartsWith("盘点损益将自动会生成一张出库单", m_Ui.Messages[m_Ui.Messages.Count - 2]);
            Assert.Equal("审核完成", m_Ui.Messages.Last());
            Assert.Equal(44m, Stock(P001));
            Assert.Equal(50m, m_Ui.Number("SELECT flotBookQuantity FROM LossSheetDetail"));
            // The LossSheet date falls in M−2, the month after the closed one; only yyyy-MM is
            // compared.
            Assert.Equal(closed.AddMonths(1).ToString("yyyy-MM") , ((string)m_Ui.Scalar("SELECT fdtmDate FROM LossSheet")).Substring(0, 7));
            // An audited sheet can be neither edited nor audited again.
            Assert.False(m_Ui.Enabled(form, "btnEdit") || m_Ui.Enabled(form, "btnCheck"));
        }

        [Fact]
        public void EditDeleteCancelFindAndNavigate()
        {
            Form form = NewSheet("frmFilialeCheckStorage", "ALL");
            // btnSelect fills the sheet from stock so it has lines to save.
            m_Ui.Click(form, "btnSelect");
            m_Ui.Click(form, "btnSave");
            string first = Ui.Get<TextEdit>(form, "txtReceiptNo").Text;
            // Editing and saving again updates the saved sheet in place; the single TakingVouch
            // row left after one of two is deleted shows no copy was added.
            m_Ui.Click(form, "btnEdit");
            Ui.Get<TextEdit>(form, "txtAuditer").Text = "李四";
            m_Ui.Click(form, "btnSave");
            Assert.Equal("李四", m_Ui.Scalar("SELECT fchrAduitingID FROM TakingVouch"));
            m_Ui.Click(form, "btnAdd");
            Ui.Get<LookUpEdit>(form, "cboWarehouse").EditValue = Warehouse1;
            m_Ui.Click(form, "btnSelect");
            m_Ui.Click(form, "btnSave");
            string second = Ui.Get<TextEdit>(form, "txtReceiptNo").Text;
            m_Ui.Click(form, "btnAdd");
            // Cancelling a new, unsaved sheet clears the header instead of showing a saved one.
            m_Ui.Click(form, "btnCancel");
            Assert.Equal("", Ui.Get<TextEdit>(form, "txtReceiptNo").Text);

            // frmInputBox gets the first receipt number through its first text box and accept
            // button.
            m_Ui.OnDialog<frmInputBox>(d => { d.Controls.OfType<TextBox>().First().Text = first; d.AcceptButton.PerformClick(); });
            m_Ui.Click(form, "btnLocate");
            Assert.Equal(first, Ui.Get<TextEdit>(form, "txtReceiptNo").Text);
            Assert.Equal("李四", Ui.Get<TextEdit>(form, "txtAuditer").Text);
            // Navigation handlers are called directly with a null sender; with two saved sheets,
            // Next from the first shows the second.
            Ui.Call(form, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(second, Ui.Get<TextEdit>(form, "txtReceiptNo").Text);
            Ui.Call(form, "btnFirst_Click", null, EventArgs.Empty);
            Assert.Equal(first, Ui.Get<TextEdit>(form, "txtReceiptNo").Text);
            // Last reaches the second sheet and Prior steps back to the first.
            Ui.Call(form, "btnLast_Click", null, EventArgs.Empty);
            Ui.Call(form, "btnPerior_Click", null, EventArgs.Empty);
            Assert.Equal(first, Ui.Get<TextEdit>(form, "txtReceiptNo").Text);

            // Deleting the shown first sheet moves the form to the remaining one.
            m_Ui.Click(form, "btnDelete");
            Assert.Equal(second, Ui.Get<TextEdit>(form, "txtReceiptNo").Text);
            Assert.Equal(1m, m_Ui.Number("SELECT COUNT(*) FROM TakingVouch"));
        }

        [Fact]
        public void SupplementaryCountOfAnExecutedAdjustment()
        {
            // The voucher's id, not its receipt number, is what the business call below takes.
            string id = m_Ui.AuditedVoucher().GetAttribute("fchrAdjustPriceID");
            // Executes the voucher for Warehouse1 through the business layer with the same code as
            // Ui.AuditedVoucher, expecting 0 as there.
            string xml = "<Root Action='DoAdjustPriceByWare' ReceiptID='" + id + "' fdtmDate='" + DateTime.Today + "' fchrWarehouseID='" + Warehouse1 + "'/>";
            System.Data.DataTable dt = null;
            Assert.Equal(0, m_Ui.Bussiness.ExecuteBussiness("340002", ref xml, ref dt));

            Form form = NewSheet("frmFilialeCheckStorageRe", "ADJUST");
            m_Ui.OnDialog<FrmBalancePrepareList>(d => Ui.Call(d, "Choose"));
            m_Ui.Click(form, "btnAjust");
            // Unlike an ALL sheet, the counted quantity starts at 0, and the line shows both the
            // old price 100 and the voucher's new price 110.
            Assert.Equal(new object[] { "P001", 50m, 0m, 100m, 110m }, Cells(form, 0, "fchrProductNo", "flotQuantity_ZB", "flotQuantity", "flotOutPrice", "flotOutPriceF"));
            Ui.Type(Ui.Get<GridControl>(form, "grdRes"), 0, "flotQuantity", "52");
            // Book minus counted: 50 − 52 = −2.
            Assert.Equal(-2m, View(form).GetRowCellValue(0, "flotDiffQuant"));
            m_Ui.Click(form, "btnSave");
            // Saving keeps the new price on the line.
            Assert.Equal(110m, View(form).GetRowCellValue(0, "flotOutPriceF"));
            string no = Ui.Get<TextEdit>(form, "txtReceiptNo").Text;
            m_Ui.Click(form, "btnCheck");
            Assert.Equal("审核完成", m_Ui.Messages.Last());
            Assert.Equal(52m, Stock(P001));

            // A second instance of the form, found by receipt number, shows what the audit stored:
            // the count 52, the new price and the audited check box.
            Form again = m_Ui.Open<Form>("frmFilialeCheckStorageRe", "ADJUST");
            m_Ui.OnDialog<frmInputBox>(d => { d.Controls.OfType<TextBox>().First().Text = no; d.AcceptButton.PerformClick(); });
            m_Ui.Click(again, "btnLocate");
            Assert.Equal(new object[] { 52m, 110m }, Cells(again, 0, "flotQuantity", "flotOutPriceF"));
            Assert.True(Ui.Get<CheckEdit>(again, "chkCheck").Checked);
        }
    }
}
