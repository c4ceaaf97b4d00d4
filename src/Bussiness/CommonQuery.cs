/*
 * Maps each 300003 request code to a handler that reads attributes of the request element q and
 * answers a table. Most handlers run one parameterized SELECT, whose @p0, @p1… take the trailing
 * arguments in order. The price lookup lays a customer's own prices over the product's. The
 * settlement queries read SettleAccounts by key. GetDateDiff builds its one-row table in code
 * instead of SQL.
 */
using System;
using System.Data;
using System.Xml;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>300003: the shared queries (master data, prices, month-end checks).</summary>
    public partial class BussinessDistribute
    {
        /// <summary>
        /// The aliases give the warehouse list the same fchrCode, fchrCodeName and fchrCodeID
        /// column names that ProductList uses.
        /// </summary>
        private const string WarehouseList = "SELECT fchrCode, fchrName AS fchrCodeName, fchrWarehouseID AS fchrCodeID FROM Warehouse ORDER BY fchrCode";
        private const string CustomerList = "SELECT fchrCustNo, fchrCustName, fchrMan, fchrTel, fchrAddress, fchrCustID FROM Customer ORDER BY fchrCustNo";
        private const string ProductList = "SELECT fchrProductID AS fchrCodeID, fchrProductNo AS fchrCode, fchrProductName AS fchrCodeName, fchrUnit, fchrDesc, " +
            "flotOutPrice, flotSalePrice, flotPrice1, flotPrice2, flotPrice3, flotPrice4, flotPrice5, flotPrice6, flotPrice7, flotPrice8 FROM Product";

        private void RegisterCommon()
        {
            Register("300003/QueryWareHouseInfo", (q, r, i) => WithGuids(Select(WarehouseList), "fchrCodeID"));
            Register("300003/QueryWareNo", (q, r, i) => WithGuids(Select(
                "SELECT fchrProductName, fchrDesc, fchrProductNo, fchrUnit AS fchrUnitID, flotSalePrice, fchrProductID FROM Product ORDER BY fchrProductNo"),
                "fchrProductID"));
            Register("300003/QueryColorInfo", (q, r, i) => Select("SELECT fchrCode, fchrCodeName, fchrValue1 FROM Color ORDER BY fchrCode"));
            Register("300003/QuerySizeAddInfo", (q, r, i) => Select("SELECT fchrCode, fchrCodeName, fchrValue1 FROM Size ORDER BY fchrCode"));
            Register("300003/QueryProSeriNoByName", (q, r, i) =>
                Select("SELECT fchrProductNo FROM Product WHERE fchrProductName = @p0", q.GetAttribute("strProName")));
            // The LEFT JOIN keeps the product row when customer @p1 has no CustomerPrice line, and
            // IFNULL then falls back column by column to the product's own price. The balance
            // price falls back to flotPrice1.
            Register("300003/GetPriceByProductNoAndGuestNO", (q, r, i) => Select(
                "SELECT IFNULL(cp.flotOutPrice, p.flotOutPrice) AS fltOutPrice, " +
                "IFNULL(cp.flotBalancePrice, p.flotPrice1) AS fltBalancePrice, IFNULL(cp.flotSalePrice, p.flotSalePrice) AS fltSalePrice " +
                "FROM Product p LEFT JOIN CustomerPrice cp ON cp.fchrProductID = p.fchrProductID AND cp.fchrCustID = @p1 " +
                "WHERE p.fchrProductID = @p0", q.GetAttribute("ProductID"), q.GetAttribute("GuestID")));
            // Only rows with fbitStatus 1 count, and the latest end date wins; a key without such
            // a row answers an empty table.
            Register("300003/getSettleAccountsDate", (q, r, i) => Select(
                "SELECT fdtmEnd FROM SettleAccounts WHERE fchrKey = @p0 AND fbitStatus = 1 ORDER BY fdtmEnd DESC LIMIT 1",
                q.GetAttribute("strKey")));
            // strMonth and strYear go through int.Parse, which throws on empty or non-numeric
            // text. A month without a SettleAccounts row answers no rows.
            Register("300003/isSettleAccounts", (q, r, i) => Select(
                "SELECT fbitStatus FROM SettleAccounts WHERE fchrKey = @p0 AND intMonth = @p1 AND intYear = @p2",
                q.GetAttribute("strKey"), int.Parse(q.GetAttribute("strMonth")), int.Parse(q.GetAttribute("strYear"))));
            Register("300003/getDateDiff", GetDateDiff);
        }

        /// <summary>The number of calendar months from dtmEndDate to dtmThisDate.</summary>
        private DataTable GetDateDiff(XmlElement q, XmlElement r, DataTable i)
        {
            DateTime date = DateTime.Parse(q.GetAttribute("dtmThisDate"));
            DateTime end = DateTime.Parse(q.GetAttribute("dtmEndDate"));
            DataTable t = new DataTable("Table");
            t.Columns.Add("intDateFiff", typeof(int));
            // Counting months as Year*12+Month ignores the day. A this-date in month 3 and an end
            // date in month 11 of the year before give (12y+3)-(12y-12+11) = 4. An end date after
            // the this-date gives a negative number.
            t.Rows.Add((date.Year * 12 + date.Month) - (end.Year * 12 + end.Month));
            return t;
        }
    }
}
