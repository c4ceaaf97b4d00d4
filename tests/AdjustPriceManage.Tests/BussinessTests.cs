/*
 * Calls the business layer directly with XML request strings, as the forms do, and checks the
 * returned tables, return codes and the XML written back into the ref argument. Code "340003"
 * serves lookups through ExecuteBussiness, "340002" carries the voucher write actions through
 * Write, and "300003" answers queries that return a DataSet. Some tests insert rows with m_Ui.Sql
 * first, so each result is compared before and after that data exists. The voucher and month-end
 * tests check which actions a given state accepts (return 0) and which it refuses (return -1).
 */
using System;
using System.Data;
using System.Xml;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>The business layer as the forms call it: lookups, replies and month-end rules.</summary>
    public class BussinessTests : IDisposable
    {
        private readonly Ui m_Ui = new Ui();

        public void Dispose() { m_Ui.Dispose(); }

        /// <summary>
        /// Fails the test unless the call returns 0, then hands back the table the call placed in
        /// the ref argument. The xml argument is ref so callers can read any reply written into it.
        /// </summary>
        private DataTable Execute(string code, ref string xml)
        {
            DataTable dt = null;
            Assert.Equal(0, m_Ui.Bussiness.ExecuteBussiness(code, ref xml, ref dt));
            return dt;
        }

        /// <summary>
        /// Returns only the first table of the DataSet. If the call leaves ds null, this throws
        /// NullReferenceException instead of failing an assertion.
        /// </summary>
        private DataTable Query(string xml)
        {
            DataSet ds = null;
            m_Ui.Bussiness.Query("300003", ref xml, ref ds);
            return ds.Tables[0];
        }

        [Fact]
        public void LookupsServeTheMasterData()
        {
            string xml = "<Root Action='QueryAdjustPriceHead' QueryType='QueryCustomer' sText='' />";
            Assert.Equal("华联商厦", Execute("340003", ref xml).Rows[0]["fchrCustName"]);
            xml = "<Root Action='QueryProuct' AdjustPriceNo='P002' QueryType='QueryProductList' />";
            DataRow product = Execute("340003", ref xml).Rows[0];
            // The product lookup for P002 is expected to return its code name, the out price 150
            // and the tier-eight price 85.
            Assert.Equal(new object[] { "TR-1002", 150m, 85m }, new[] { product["fchrCodeName"], product["flotOutPrice"], product["flotPrice8"] });
            Assert.Equal(typeof(Guid), Query("<Root Action='QueryWareHouseInfo' />").Columns["fchrCodeID"].DataType);
            Assert.Equal("P003", Query("<Root Action='QueryProSeriNoByName' strProName='TR-2001'/>").Rows[0]["fchrProductNo"]);
        }

        [Fact]
        public void CustomerPriceWinsOverTheProductPrice()
        {
            string price = "<Root Action='GetPriceByProductNoAndGuestNO' ProductID='0b0d0001-0000-4000-8000-000000000001' GuestID='0c0e0001-0000-4000-8000-000000000001'/>";
            // With no customer-specific row, the reply is the product's own out price, returned as
            // the string "100".
            Assert.Equal("100", Query(price).Rows[0]["fltOutPrice"]);
            m_Ui.Sql("INSERT INTO CustomerPrice VALUES ('0c0e0001-0000-4000-8000-000000000001', '0b0d0001-0000-4000-8000-000000000001', 95, 88, 190)");
            // Once a CustomerPrice row exists for this customer and product, its 95 and 88 replace
            // the product prices in the same query.
            Assert.Equal(new object[] { "95", "88" }, new[] { Query(price).Rows[0]["fltOutPrice"], Query(price).Rows[0]["fltBalancePrice"] });
        }

        [Fact]
        public void FailuresReplyWithErrorInfo()
        {
            string xml = "<Root Action='NoSuchAction' />";
            DataTable dt = new DataTable();
            // An unknown action returns -1, replaces a caller's table with null, and writes an XML
            // reply into xml whose ErrorInfo attribute names the action.
            Assert.Equal(-1, m_Ui.Bussiness.ExecuteBussiness("340003", ref xml, ref dt));
            Assert.Null(dt);
            XmlDocument reply = new XmlDocument();
            reply.LoadXml(xml);
            Assert.Contains("NoSuchAction", reply.DocumentElement.GetAttribute("ErrorInfo"));
        }

        private int Write(string xml)
        {
            DataTable dt = null;
            // Returns the raw code instead of asserting it, so VoucherStateRules can expect both 0
            // and -1.
            return m_Ui.Bussiness.ExecuteBussiness("340002", ref xml, ref dt);
        }

        [Fact]
        public void VoucherStateRules()
        {
            // The audited voucher's ID is wrapped in spaces so it can sit between the action and
            // the next attribute in each request.
            string id = " ReceiptID='" + m_Ui.AuditedVoucher().GetAttribute("fchrAdjustPriceID") + "' ";
            // The dates use DateTime.ToString with the current culture, so the server's parsing of
            // these attributes has to accept that format.
            string modify = "<Root Action='Modify'" + id + "fdtmDate='" + DateTime.Today + "' fdtmUseDate='" + DateTime.Today + "'/>";
            // An audited voucher refuses modify, delete and a second audit, but it can be closed.
            Assert.Equal(-1, Write(modify));
            Assert.Equal(-1, Write("<Root Action='Delete'" + id + "/>"));
            Assert.Equal(-1, Write("<Root Action='Audit'" + id + "/>"));
            Assert.Equal(0, Write("<Root Action='CloseAdjustPrice'" + id + "OperType='关闭'/>"));
            string execute = "<Root Action='DoAdjustPriceByWare'" + id + "fdtmDate='" + DateTime.Today + "' fchrWarehouseID='0a1e0001-0000-4000-8000-000000000001'/>";
            // While the voucher is closed, cancelling the audit and executing it against a
            // warehouse are both refused. After restoring, execution succeeds, and once executed
            // the audit can no longer be cancelled.
            Assert.Equal(-1, Write("<Root Action='CancelAudit'" + id + "/>"));
            Assert.Equal(-1, Write(execute));
            Assert.Equal(0, Write("<Root Action='CloseAdjustPrice'" + id + "OperType='还原'/>"));
            Assert.Equal(0, Write(execute));
            Assert.Equal(-1, Write("<Root Action='CancelAudit'" + id + "/>"));
        }

        [Fact]
        public void MonthEndRules()
        {
            Assert.Equal(0, Query("<Root Action='getSettleAccountsDate' strKey='TJC' />").Rows.Count);
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('TJC', 2026, 10, '2026-10-31 23:59:59', 1)");
            m_Ui.Sql("INSERT INTO SettleAccounts VALUES ('TJC', 2026, 9, '2026-09-30 23:59:59', 0)");
            // With October closed (status 1) and September open (status 0), the settlement date
            // for TJC is October's end, not September's. The key filters the rows, so TJW has
            // none.
            Assert.Equal(new DateTime(2026, 10, 31, 23, 59, 59), Query("<Root Action='getSettleAccountsDate' strKey='TJC' />").Rows[0]["fdtmEnd"]);
            Assert.Equal(0, Query("<Root Action='getSettleAccountsDate' strKey='TJW' />").Rows.Count);
            // fbitStatus comes back as a string, and a month with no row gives an empty table
            // instead of a 0 status.
            Assert.Equal("1", Query("<Root Action='isSettleAccounts' strKey='TJC' strMonth='10' strYear='2026' />").Rows[0]["fbitStatus"]);
            Assert.Equal("0", Query("<Root Action='isSettleAccounts' strKey='TJC' strMonth='9' strYear='2026' />").Rows[0]["fbitStatus"]);
            Assert.Equal(0, Query("<Root Action='isSettleAccounts' strKey='TJC' strMonth='8' strYear='2026' />").Rows.Count);
            string diff = "<Root Action='getDateDiff' dtmThisDate='" + new DateTime(2027, 1, 3) + "' dtmEndDate='" + new DateTime(2026, 10, 31) + "' />";
            // From 31 October 2026 to 3 January 2027 is 64 days, yet 3 is expected, so the
            // difference counts calendar months: October to January.
            Assert.Equal(3, Query(diff).Rows[0]["intDateFiff"]);
        }
    }
}
