/*
 * Exercises frmDoAdjustPrice, which executes an audited price voucher for a customer (type 1) or a
 * warehouse (type 2). Each test gets a new database and a voucher audited in the constructor, then
 * lists that voucher's lines for one customer or warehouse. The tests check the computed amounts
 * and the prices written to CustomerPrice or Product. They also cover the month-end guard, finding
 * a saved execution and adding a supplement to it.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>frmDoAdjustPrice: executing an audited voucher for a customer (1) or a warehouse (2).</summary>
    public class DoAdjustPriceTests : IDisposable
    {
        /// <summary>
        /// Customer chosen in the type 1 tests; CustomerPrice is filtered on it after execution.
        /// </summary>
        private const string Customer1 = "0c0e0001-0000-4000-8000-000000000001";
        private const string Warehouse1 = "0a1e0001-0000-4000-8000-000000000001";
        private readonly Ui m_Ui = new Ui();
        /// <summary>
        /// Receipt number of the voucher audited for this test; ListLines checks that the voucher
        /// lookup offers it first.
        /// </summary>
        private readonly string m_Voucher;

        public DoAdjustPriceTests()
        {
            // xUnit builds a new instance per test, so each test has its own database and its own
            // audited voucher, built right after m_Ui.
            m_Voucher = m_Ui.AuditedVoucher().GetAttribute("fchrReceiptNo");
        }

        public void Dispose() { m_Ui.Dispose(); }

        /// <summary>
        /// Customer lines sit in advBandedGridView1 and warehouse lines in advBandedGridView2, so
        /// the caller names the view.
        /// </summary>
        private static AdvBandedGridView View(frmDoAdjustPrice form, string name) { return Ui.Get<AdvBandedGridView>(form, name); }

        /// <summary>新增, the customer (or warehouse), the voucher, 列出明细.</summary>
        private frmDoAdjustPrice ListLines(string type, string lookup, string id)
        {
            // type picks customer (1) or warehouse (2) mode, and lookup names the editor that
            // receives id, so a test can choose through either lookup.
            frmDoAdjustPrice form = m_Ui.Open<frmDoAdjustPrice>("frmDoAdjustPrice", type);
            m_Ui.Click(form, "btnAdd");
            // Save stays disabled in a new execution until lines are listed.
            Assert.False(m_Ui.Enabled(form, "btnSave"));
            Ui.Get<LookUpEdit>(form, lookup).EditValue = id;
            LookUpEdit voucher = Ui.Get<LookUpEdit>(form, "cboAdjustPriceNo");
            // Picks the first voucher offered; it must be m_Voucher.
            voucher.ItemIndex = 0;
            Assert.Equal(m_Voucher, voucher.Text);
            // btnOK lists the lines for the chosen party and voucher.
            m_Ui.Click(form, "btnOK");
            return form;
        }

        [Fact]
        public void ChooseTheCustomerAndListTheLines()
        {
            // Chosen through cboCustNo; the assert shows cboCustomer follows to the same customer.
            frmDoAdjustPrice form = ListLines("1", "cboCustNo", Customer1);
            Assert.Equal(Customer1, Ui.Get<LookUpEdit>(form, "cboCustomer").EditValue);
            AdvBandedGridView view = View(form, "advBandedGridView1");
            // One line for P001; besides the note below, the amounts are 25 times each price rise:
            // 225 = 25 × 9, 250 = 25 × (110 − 100), 500 = 25 × (220 − 200).
            Assert.Equal(1, view.RowCount);
            // Shipped 40, settled 10, prepared 5: 25 to adjust, 5 left; tier one 90 -> 99 on 25.
            Assert.Equal(new object[] { 40m, 25m, 5m, 225m, 250m, 500m },
                new[] { "flotFHQuant", "flotAdjustQuant", "flotDiffQuant", "flotAdjustPrice", "flotAdjustOutPrice", "flotAdjustSalePrice" }
                    .Select(f => view.GetRowCellValue(0, f)).ToArray());
            // Listing lines enables Save.
            Assert.True(m_Ui.Enabled(form, "btnSave"));
        }

        [Fact]
        public void ExecuteForACustomer()
        {
            frmDoAdjustPrice form = ListLines("1", "cboCustomer", Customer1);
            // Executing writes the new tier-one price 99 to CustomerPrice, while Product's
            // flotOutPrice stays at 100.
            m_Ui.Click(form, "btnSave");
            Assert.Equal("执行调价成功！", m_Ui.Messages[0]);
            // After saving, the header shows the voucher code and the customer's name.
            Assert.Equal(m_Voucher, Ui.Get<TextEdit>(form, "txtVouchCode").Text);
            Assert.Equal("华联商厦", Ui.Get<TextEdit>(form, "txtCustomer").Text);
            Assert.Equal(25m, View(form, "advBandedGridView1").GetRowCellValue(0, "flotAdjustQuant"));
            Assert.Equal(99m, m_Ui.Number("SELECT flotBalancePrice FROM CustomerPrice WHERE fchrCustID = @p0", Customer1));
            Assert.Equal(100m, m_Ui.Number("SELECT flotOutPrice FROM Product WHERE fchrProductNo = 'P001'"));

            // The same voucher again: nothing is left to adjust for this customer.
            frmDoAdjustPrice again = ListLines("1", "cboCustomer", Customer1);
            // The first execution adjusted all 25, so listing the same voucher again shows 0.
            Assert.Equal(0m, View(again, "advBandedGridView1").GetRowCellValue(0, "flotAdjustQuant"));
        }

        [Fact]
        public void ExecuteForAWarehouse()
        {
            frmDoAdjustPrice form = ListLines("2", "cboWarehouse", Warehouse1);
            // Warehouse lines: book and actual stock 50 each, and flotAdjustMoney 500 = 50 × (110
            // − 100).
            AdvBandedGridView view = View(form, "advBandedGridView2");
            Assert.Equal(new object[] { 50m, 50m, 500m }, new[] { "flotZBKC", "flotSJKC", "flotAdjustMoney" }.Select(f => view.GetRowCellValue(0, f)).ToArray());
            // Executing for the warehouse moves each price of P001 in Product to the voucher's new
            // value.
            m_Ui.Click(form, "btnSave");
            Assert.Equal("执行调价成功！", m_Ui.Messages[0]);
            Assert.Equal("总仓", Ui.Get<TextEdit>(form, "txtCustomer").Text);
            Assert.Equal(new[] { 110m, 99m, 220m, 95m }, new[] { "flotOutPrice", "flotPrice1", "flotSalePrice", "flotPrice2" }
                .Select(f => m_Ui.Number("SELECT " + f + " FROM Product WHERE fchrProductNo = 'P001'")).ToArray());
        }

        [Fact]
        public void MonthEndChecksBeforeExecuting()
        {
            DateTime today = DateTime.Today;
            // A 'TJC' closing of the current month makes today's execution be refused.
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('TJC', @p0, @p1, @p2, 1)", today.Year, today.Month,
                new DateTime(today.Year, today.Month, 1).AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            frmDoAdjustPrice form = ListLines("1", "cboCustomer", Customer1);
            m_Ui.Click(form, "btnSave");
            Assert.Equal("调价单据日期所在月份已经结账，不能保存单据!", m_Ui.Messages[0]);

            m_Ui.Sql("DELETE FROM SettleAccounts");
            // Close M−3 instead (today in month M), leaving M−2 as the first unclosed month.
            DateTime closed = new DateTime(today.Year, today.Month, 1).AddMonths(-2).AddSeconds(-1);
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('TJC', @p0, @p1, @p2, 1)", closed.Year, closed.Month, closed.ToString("yyyy-MM-dd HH:mm:ss"));
            // Answering No to the unclosed-month question stops the save, so AdjustExec stays
            // empty; it is Messages[1] because Messages[0] holds the refusal.
            m_Ui.Answer(DialogResult.No);
            m_Ui.Click(form, "btnSave");
            // closed plus one day is the first day of M−2, the month named in the question.
            Assert.StartsWith("【" + closed.AddDays(1).Year + "】年【" + closed.AddDays(1).Month + "】月的调价单没有结账", m_Ui.Messages[1]);
            Assert.Equal(0m, m_Ui.Number("SELECT COUNT(*) FROM AdjustExec"));
            // Saving again gets the default Yes, and the execution is dated the last day of M−2.
            m_Ui.Click(form, "btnSave");
            Assert.Equal(new DateTime(closed.Year, closed.Month, 1).AddMonths(2).AddDays(-1).ToString("yyyy-MM-dd"), m_Ui.Scalar("SELECT date(fdtmDate) FROM AdjustExec"));
        }

        [Fact]
        public void FindAnExecutionAndSupplementIt()
        {
            // One warehouse execution must exist before it can be found.
            m_Ui.Click(ListLines("2", "cboWarehouse", Warehouse1), "btnSave");
            frmDoAdjustPrice form = m_Ui.Open<frmDoAdjustPrice>("frmDoAdjustPrice", "2");
            m_Ui.OnDialog<FrmSelVouch>(d =>
            {
                // A second warehouse has no execution, so the query is empty; after btnDefault the
                // same query finds the one execution.
                Ui.Get<LookUpEdit>(d, "cboWarehouse").EditValue = "0a1e0001-0000-4000-8000-000000000002";
                m_Ui.Click(d, "btnQuery");
                Assert.Equal(0, Ui.Get<GridControl>(d, "grdFH").MainView.RowCount);
                m_Ui.Click(d, "btnDefault");
                m_Ui.Click(d, "btnQuery");
                Assert.Equal(1, Ui.Get<GridControl>(d, "grdFH").MainView.RowCount);
                // Control.OnDoubleClick is protected, so it is invoked by reflection on the inner
                // grid to pick the row.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Get<GridControl>(d, "grdFH").InnerGrid, new object[] { EventArgs.Empty });
            });
            m_Ui.Click(form, "btnLocate");
            Assert.Equal(m_Voucher, Ui.Get<TextEdit>(form, "txtVouchCode").Text);

            // toolStripButton1 starts a supplement on the found execution; actual stock 4 gives
            // flotAdjustMoney 4 × 10 = 40.
            m_Ui.Click(form, "toolStripButton1");
            Ui.Type(Ui.Get<GridControl>(form, "gridControl1"), 0, "flotSJKC", "4");
            Assert.Equal(40m, View(form, "advBandedGridView2").GetRowCellValue(0, "flotAdjustMoney"));
            m_Ui.Click(form, "btnSave");
            Assert.Contains("执行补调价成功！", m_Ui.Messages);
            // The supplement's code is the voucher code with -B01 appended, and no further
            // supplement can be started from it.
            Assert.Equal(m_Voucher + "-B01", Ui.Get<TextEdit>(form, "txtVouchCode").Text);
            Assert.False(m_Ui.Enabled(form, "toolStripButton1"));
            Assert.Equal(4m, View(form, "advBandedGridView2").GetRowCellValue(0, "flotSJKC"));
        }

        [Fact]
        public void CancelLeavesEditMode()
        {
            frmDoAdjustPrice form = ListLines("1", "cboCustomer", Customer1);
            // Cancelling after listing returns to browsing: Add enabled, Save disabled and the
            // lines cleared.
            m_Ui.Click(form, "btnCancel");
            Assert.True(m_Ui.Enabled(form, "btnAdd"));
            Assert.False(m_Ui.Enabled(form, "btnSave"));
            Assert.Equal(0, View(form, "advBandedGridView1").RowCount);
        }
    }
}
