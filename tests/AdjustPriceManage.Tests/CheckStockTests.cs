/*
 * Drives the stock-count form for warehouse 1, from creating and saving sheets through barcode
 * import, audit, cancel-audit, void, browse and Excel export. Each test checks the grid, the
 * recorded messages and the CheckStock, CheckStockDetail, Stock, LossSheet and SheetBarCode
 * tables. NewSheet and Save are the shared steps. Several tests call click handlers directly by
 * method name to act on a sheet whose state has already changed. The product and warehouse GUIDs
 * are used both as grid values and as query parameters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.C1Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using TORRAVIO.OfflineDRP.Interface.WareHouseManage;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>frmFilialeCheckStock: stock-count sheets.</summary>
    public class CheckStockTests : IDisposable
    {
        private static readonly Guid P001 = new Guid("0b0d0001-0000-4000-8000-000000000001");
        private static readonly Guid P002 = new Guid("0b0d0001-0000-4000-8000-000000000002");
        private static readonly Guid Warehouse1 = new Guid("0a1e0001-0000-4000-8000-000000000001");
        private readonly Ui m_Ui = new Ui();
        private readonly frmFilialeCheckStock m_Form;
        private readonly GridControl m_Grid;
        private readonly GridView m_View;

        public CheckStockTests()
        {
            m_Form = m_Ui.Open<frmFilialeCheckStock>("frmFilialeCheckStock");
            m_Grid = Ui.Get<GridControl>(m_Form, "gridControl1");
            m_View = Ui.Get<GridView>(m_Form, "gridView1");
        }

        public void Dispose() { m_Ui.Dispose(); }

        /// <summary>
        /// The sheet number field is empty until a save, so tests read it only after Save.
        /// </summary>
        private string SheetNo { get { return Ui.Get<TextEdit>(m_Form, "textEdit_WareHouseInSheetNo").Text; } }

        /// <summary>新增 in warehouse 1 with a count type, one line per product and quantity.</summary>
        private void NewSheet(int countType, params object[] productAndQuantity)
        {
            // The warehouse and count type are set before any line is added. countType is the
            // combo box index: 0 for the partial counts here and 1 for the full count that zeroes
            // uncounted stock.
            m_Ui.Click(m_Form, "toolStripButton_NewSheet");
            Ui.Get<LookUpEdit>(m_Form, "lookUpEdit_WareHouse").EditValue = Warehouse1;
            Ui.Get<ComboBox>(m_Form, "cmbOrderType").SelectedIndex = countType;
            // Unlike the voucher tests, each product/quantity pair clicks AddDetail first, so row
            // i / 2 exists before it is typed into. NewSheet(0) with no pairs only opens an empty
            // sheet.
            for (int i = 0; i < productAndQuantity.Length; i += 2)
            {
                m_Ui.Click(m_Form, "toolStripButton_AddDetail");
                Ui.Type(m_Grid, i / 2, "fchrItemID", productAndQuantity[i]);
                Ui.Type(m_Grid, i / 2, "flotQuantity", productAndQuantity[i + 1]);
            }
        }

        private void Save()
        {
            m_Ui.Click(m_Form, "toolStripButton_SaveSheet");
        }

        [Fact]
        public void NewAddLinesDeleteOneAndSave()
        {
            NewSheet(0, P001, "3", P002, "2");
            Assert.Equal("W01", Ui.Get<TextEdit>(m_Form, "txtWarehouseNo").Text);
            // The price comes back as a float, and the amount is quantity times price: 3 × 100 =
            // 300.
            Assert.Equal(100f, m_View.GetRowCellValue(0, "flotPrice"));
            Assert.Equal(300f, m_View.GetRowCellValue(0, "flotAmount"));
            // Enter on the last line's quantity, as the user presses it in the cell editor, adds a line.
            DataGridView g = m_Grid.InnerGrid;
            g.CurrentCell = g.Rows[1].Cells[g.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "flotQuantity").Index];
            g.BeginEdit(true);
            // ProcessDialogKey is called by reflection on the grid while the cell is in edit mode,
            // which is how the Enter key reaches the grid in the editor.
            Ui.Call(g, "ProcessDialogKey", Keys.Enter);
            Assert.Equal(3, m_View.RowCount);
            // Row 1 holds P002, so deleting it leaves P001 and the empty line added by Enter. Only
            // P001 is saved, giving a quantity total of 3 and one amount of 300.
            m_View.FocusedRowHandle = 1;
            m_Ui.Click(m_Form, "toolStripButton_DeleteDetail");
            Assert.Equal(2, m_View.RowCount);
            Save();
            Assert.Equal("PD" + DateTime.Today.ToString("yyyyMMdd") + "0001", SheetNo);
            Assert.Equal(3m, m_Ui.Number("SELECT SUM(flotQuantity) FROM CheckStockDetail"));
            Assert.Equal(300m, m_Ui.Number("SELECT flotAmount FROM CheckStockDetail"));
        }

        [Fact]
        public void SavingIsRefusedWithoutLinesWarehouseOrProduct()
        {
            m_Ui.Click(m_Form, "toolStripButton_NewSheet");
            // The checks run in order: no lines, then no warehouse, then a line without a product.
            // Each refusal adds one message and writes no CheckStock row.
            Save();
            Assert.Equal("无数据可保存!", m_Ui.Messages[0]);
            m_Ui.Click(m_Form, "toolStripButton_AddDetail");
            Save();
            Assert.Equal("请选择仓库!", m_Ui.Messages[1]);
            Ui.Get<LookUpEdit>(m_Form, "lookUpEdit_WareHouse").EditValue = Warehouse1;
            Ui.Type(m_Grid, 0, "flotQuantity", "2");
            Save();
            Assert.Equal("货号不能为空!", m_Ui.Messages[2]);
            Assert.Equal(0m, m_Ui.Number("SELECT COUNT(*) FROM CheckStock"));

            // A save the server refuses can be made again.
            Ui.Type(m_Grid, 0, "fchrItemID", P001);
            // RAISE(ABORT, ...) in an SQLite trigger makes the insert fail, so the save reports
            // the server error. After the trigger is dropped, the same sheet saves once with its
            // single line of 2.
            m_Ui.Sql("CREATE TRIGGER refuse BEFORE INSERT ON CheckStock BEGIN SELECT RAISE(ABORT, 'refused'); END");
            Save();
            Assert.EndsWith("refused", m_Ui.Messages.Last());
            m_Ui.Sql("DROP TRIGGER refuse");
            Save();
            Assert.Equal("新增单据成功", m_Ui.Messages.Last());
            Assert.Equal(2m, m_Ui.Number("SELECT flotQuantity FROM CheckStockDetail"));
        }

        [Fact]
        public void ImportFromTheCollectorFile()
        {
            string file = Path.GetTempFileName();
            // An item packed in the box is scanned with it, another item twice; two codes are unknown.
            File.WriteAllLines(file, new[] { "BOX0001", "69012345678900010001", "69012345678900020001", "69099999999999999999", "BOX9999",
                "69012345678900030001", "69012345678900020001" });
            // The collector file's seven lines are expected to give three product rows (P001 × 3,
            // P002 × 1, P003 × 1) and two error rows, which the dialog handler copies out before
            // closing.
            NewSheet(0);
            DataTable errors = null;
            m_Ui.OnDialog<ErrLoadinBarCodeForm>(d => { errors = ((DataTable)Ui.Get<DataGridView>(d, "m_Grid").DataSource).Copy(); d.Close(); });
            m_Ui.File(file);
            m_Ui.Click(m_Form, "toolStripButton_LoadIndetail");
            Assert.Equal(new object[] { P001, 3, P002, 1, new Guid("0b0d0001-0000-4000-8000-000000000003"), 1 }, new[] { 0, 1, 2 }.SelectMany(r => new[] {
                m_View.GetRowCellValue(r, "fchrItemID"), m_View.GetRowCellValue(r, "flotQuantity") }).ToArray());
            Assert.Equal(3, m_View.RowCount);
            Assert.Equal(new object[] { "69099999999999999999", "条码不存在", "BOX9999", "条码不存在" }, errors.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());
            Save();
            // All seven scanned codes are stored against the sheet number, including the two
            // unknown ones, and the barcode viewer then lists seven rows.
            Assert.Equal(7m, m_Ui.Number("SELECT COUNT(*) FROM SheetBarCode WHERE fchrSheetNo = @p0", SheetNo));

            m_Ui.OnDialog<ErrLoadinBarCodeForm>(d =>
            {
                Assert.Equal(7, ((DataTable)Ui.Get<DataGridView>(d, "m_Grid").DataSource).Rows.Count);
                d.Close();
            });
            m_Ui.Click(m_Form, "toolStripButton_ViewBarCode");
        }

        [Fact]
        public void AuditCancelAuditAndVoid()
        {
            NewSheet(0, P001, "47");
            Save();
            m_Ui.Click(m_Form, "toolStripButton_CheckSheet");
            string loss = "CK" + DateTime.Today.ToString("yyyyMMdd") + "0001";
            // Auditing creates a loss sheet numbered "CK" + date + 0001 and sets P001's stock to
            // the counted 47. Cancelling the audit puts back the earlier 50 and removes the loss
            // sheet.
            Assert.Equal("审核成功，已经生成单据号为" + loss + "的现存量盘点损益单！", m_Ui.Messages[m_Ui.Messages.Count - 1]);
            Assert.Equal(47m, m_Ui.Number("SELECT flotQuantity FROM Stock WHERE fchrProductID = @p0", P001.ToString()));
            m_Ui.Click(m_Form, "toolStripButton_DropCheckSheet");
            Assert.Equal("弃审成功", m_Ui.Messages[m_Ui.Messages.Count - 1]);
            Assert.Equal(50m, m_Ui.Number("SELECT flotQuantity FROM Stock WHERE fchrProductID = @p0", P001.ToString()));
            Assert.Equal(0m, m_Ui.Number("SELECT COUNT(*) FROM LossSheet"));
            // Calling the cancel-audit handler again on a sheet that is no longer audited gives
            // the already-cancelled message instead of changing stock.
            Ui.Call(m_Form, "toolStripButton_DropCheckSheet_Click", null, EventArgs.Empty);
            Assert.Equal("此单据已被其它用户弃审,不能弃审！", m_Ui.Messages[m_Ui.Messages.Count - 1]);
            m_Ui.Click(m_Form, "toolStripButton_DeleteSheet");
            Assert.False(m_Ui.Enabled(m_Form, "toolStripButton_CheckSheet"));
            // A sheet another user voided meanwhile.
            Ui.Call(m_Form, "toolStripButton_CheckSheet_Click", null, EventArgs.Empty);
            Assert.Equal("此单据已被其它用户废除,不能作废！", m_Ui.Messages[m_Ui.Messages.Count - 1]);
            Assert.Equal(50m, m_Ui.Number("SELECT flotQuantity FROM Stock WHERE fchrProductID = @p0", P001.ToString()));
        }

        [Fact]
        public void AFullCountZeroesWhatWasNotCounted()
        {
            // In a full count (index 1), P001 is counted at 50, while P002 is missing from the
            // sheet and is set to 0 in stock. The one loss line holds P002's book quantity of 30.
            // Stock in the second warehouse (20) is not touched.
            NewSheet(1, P001, "50");
            Save();
            m_Ui.Click(m_Form, "toolStripButton_CheckSheet");
            Assert.Equal(0m, m_Ui.Number("SELECT flotQuantity FROM Stock WHERE fchrProductID = @p0", P002.ToString()));
            Assert.Equal(30m, m_Ui.Number("SELECT flotBookQuantity FROM LossSheetDetail"));
            Assert.Equal(1m, m_Ui.Number("SELECT COUNT(*) FROM LossSheetDetail"));
            Assert.Equal(20m, m_Ui.Number("SELECT flotQuantity FROM Stock WHERE fchrWarehouseID = '0a1e0001-0000-4000-8000-000000000002'"));
        }

        [Fact]
        public void BrowseOpensASheetAndANewOneTakesLines()
        {
            NewSheet(0, P002, "7");
            Save();
            string no = SheetNo;
            // The browse dialog is opened from a new sheet, and choosing row 0 loads the saved
            // sheet with its P002 line of 7.
            m_Ui.Click(m_Form, "toolStripButton_NewSheet");
            m_Ui.OnDialog<SheetListForm>(d =>
            {
                DataGridView g = Ui.Get<DataGridView>(d, "m_Grid");
                g.CurrentCell = g.Rows[0].Cells[0];
                Ui.Call(d, "Choose");
            });
            m_Ui.Click(m_Form, "toolStripButton＿ViewSheet");
            Assert.Equal(no, SheetNo);
            Assert.Equal(P002, m_View.GetRowCellValue(0, "fchrItemID"));
            Assert.Equal(7m, m_View.GetRowCellValue(0, "flotQuantity"));

            // A new sheet started after browsing saves as a second CheckStock row, whose own
            // detail holds only the 2 of P001.
            NewSheet(0, P001, "2");
            Save();
            Assert.Equal(2m, m_Ui.Number("SELECT COUNT(*) FROM CheckStock"));
            Assert.Equal(2m, m_Ui.Number("SELECT d.flotQuantity FROM CheckStockDetail d JOIN CheckStock s ON s.fchrStockReceiptID = d.fchrStockReceiptID WHERE s.fchrStockReceiptNO = @p0", SheetNo));
        }

        [Fact]
        public void ExportAndDrop()
        {
            NewSheet(0, P001, "3");
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            m_Ui.File(export);
            m_Ui.Click(m_Form, "toolStripButton_Out");
            C1XLBook book = new C1XLBook();
            book.Load(export);
            // C1XLBook cells are addressed (row, column). Row 1 is the first data line, holding
            // the code name in column 0 and the amount 300, as text, in column 5.
            Assert.Equal("TR-1001", book.Sheets[0].GetCell(1, 0).Value);
            Assert.Equal("300", book.Sheets[0].GetCell(1, 5).Value);
            // Dropping the unsaved sheet clears its lines and disables saving.
            m_Ui.Click(m_Form, "toolStripButton_DropCurrentSheet");
            Assert.False(m_Ui.Enabled(m_Form, "toolStripButton_SaveSheet"));
            Assert.Equal(0, m_View.RowCount);
        }
    }
}
