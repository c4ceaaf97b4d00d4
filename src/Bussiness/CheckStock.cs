/*
 * Handles stock-count sheets and the barcodes scanned for them. SaveCheckStock stores a sheet with
 * its lines and barcodes under a new PD number. AuditCheckStock compares the counted quantities
 * with Stock through BookCount, which writes the counts into Stock and records each differing
 * line, with its old book quantity, in a loss sheet. The cancel-audit handler calls CancelCount,
 * which restores those book quantities from the loss sheet with the same source. NewNumber, also
 * used by the price vouchers, hands out daily sequence numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>340019: stock-count sheets; 300003: the barcodes behind them; the loss sheets counts book.</summary>
    public partial class BussinessDistribute
    {
        private void RegisterCheckStock()
        {
            Register("340019/SaveCheckStock", SaveCheckStock);
            // Check type 1 gets the first label and any other value the second.
            Register("340019/QueryCheckStockList", (q, r, i) => Select(
                "SELECT s.fchrStockReceiptNO, s.fdtmDate, w.fchrName AS fchrWarehouseName, " +
                "CASE s.fchrCheckType WHEN 1 THEN '全部盘点' ELSE '部分盘点' END AS fchrCheckTypeName, s.fbitAudit, s.fbitNoUsed " +
                "FROM CheckStock s LEFT JOIN Warehouse w ON w.fchrWarehouseID = s.fchrWarehouseID ORDER BY s.fchrStockReceiptNO"));
            // The warehouse id is turned into a Guid column for the form.
            Register("340019/CheckStockThis", (q, r, i) => WithGuids(Select(
                "SELECT fchrStockReceiptID, fchrStockReceiptNO, fdtmDate, fchrWarehouseID, fchrCheckType, fbitNoUsed, fbitAudit " +
                "FROM CheckStock WHERE fchrStockReceiptNO = @p0", q.GetAttribute("fchrReceiptNO")), "fchrWarehouseID"));
            Register("340019/CheckStockThisDtl", (q, r, i) => WithGuids(Select(
                "SELECT d.fchrStockReceiptDetailID, d.fchrItemID, d.flotQuantity, d.flotPrice, d.flotAmount, d.fchrColorType, d.fchrSizeAdd " +
                "FROM CheckStockDetail d JOIN CheckStock s ON s.fchrStockReceiptID = d.fchrStockReceiptID " +
                "WHERE s.fchrStockReceiptNO = @p0 ORDER BY d.intRow", q.GetAttribute("fchrReceiptNO")), "fchrStockReceiptDetailID", "fchrItemID"));
            Register("340019/AuditCheckStock", AuditCheckStock);
            // The sheet must exist, must not be voided and must be audited. CancelCount restores
            // the stock before the flag is cleared, in the same transaction.
            Register("340019/NoAuditCheckStock", (q, r, i) =>
            {
                DataRow sheet = CheckStockSheet(q);
                if (!(bool)sheet["fbitAudit"]) throw new BussinessException("NoChecked");
                CancelCount(sheet["fchrStockReceiptID"].ToString());
                Exec("UPDATE CheckStock SET fbitAudit = 0, fchrAuditID = NULL WHERE fchrStockReceiptID = @p0", sheet["fchrStockReceiptID"]);
                return null;
            });
            // Only an unaudited sheet can be voided.
            Register("340019/NoUsedCheckStock", (q, r, i) =>
            {
                DataRow sheet = CheckStockSheet(q);
                if ((bool)sheet["fbitAudit"]) throw new BussinessException("Checked");
                Exec("UPDATE CheckStock SET fbitNoUsed = 1, fchrNoUsedID = @p1 WHERE fchrStockReceiptID = @p0",
                    sheet["fchrStockReceiptID"], q.GetAttribute("fchrNoUsedID"));
                return null;
            });
            Register("300003/GetBarCodesByTrunkCode", (q, r, i) =>
                Select("SELECT fchrBarCode FROM BarCode WHERE fchrTrunkCode = @p0 ORDER BY fchrBarCode", q.GetAttribute("strTrunkCode")));
            // A product line counts each of its barcodes once; an unknown code is a line of its own with no product.
            Register("300003/barCodeCheckIn", (q, r, i) => WithGuids(Select(
                "SELECT b.fchrProductID AS fchrItemID, b.fchrColorType AS fchrColor, b.fchrSizeAdd AS fchrSize, COUNT(DISTINCT b.fchrBarCode) AS flotQuantity, " +
                "CASE WHEN b.fchrBarCode IS NULL THEN s.code END AS fchrBarCode, CASE WHEN b.fchrBarCode IS NULL THEN '条码不存在' END AS fchrErrInfo " +
                "FROM (" + ScannedCodes(q) + ") s LEFT JOIN BarCode b ON b.fchrBarCode = s.code OR b.fchrTrunkCode = s.code " +
                "GROUP BY b.fchrProductID, b.fchrColorType, b.fchrSizeAdd, CASE WHEN b.fchrBarCode IS NULL THEN s.n END ORDER BY MIN(s.n)", Codes(q)), "fchrItemID"));
            // A non-numeric fchrSheetType throws FormatException, which Dispatch turns into an
            // error reply.
            Register("300003/GetInOrOutBarCodeInfoBySheetNo", (q, r, i) => Select(
                "SELECT Code, fchrTrunkCode, GO, fchrSheetNo, fintType FROM SheetBarCode WHERE fchrSheetNo = @p0 AND fintType = @p1",
                q.GetAttribute("fchrSheetNo"), int.Parse(q.GetAttribute("fchrSheetType"))));
        }

        /// <summary>The codes of the request's Row tmpBarCode children.</summary>
        private static object[] Codes(XmlElement q)
        {
            // Each code is trimmed and has inner spaces removed. Its position n binds as @pn,
            // matching ScannedCodes.
            return q.SelectNodes("Row").Cast<XmlElement>().Select(r => (object)r.GetAttribute("tmpBarCode").Trim().Replace(" ", "")).ToArray();
        }

        /// <summary>A sub-query of the scanned codes (code, n), one parameter a code.</summary>
        private static string ScannedCodes(XmlElement q)
        {
            int count = q.SelectNodes("Row").Count;
            // For three rows this gives "SELECT @p0 AS code, 0 AS n UNION ALL SELECT @p1 AS code,
            // 1 AS n UNION ALL SELECT @p2 AS code, 2 AS n". With no rows it gives an empty source
            // with the same columns. In barCodeCheckIn a code matches BarCode by barcode or by
            // trunk code, so a trunk code brings in all of its barcodes. Unknown codes group by
            // their own n, and results follow the first scan.
            return count == 0 ? "SELECT NULL AS code, 0 AS n WHERE 0"
                : string.Join(" UNION ALL ", Enumerable.Range(0, count).Select(n => "SELECT @p" + n + " AS code, " + n + " AS n"));
        }

        /// <summary>A new number: prefix, the date as yyyyMMdd and a four-digit sequence.</summary>
        private string NewNumber(string prefix, string table, string column, DateTime date)
        {
            // The head is prefix + yyyyMMdd. Only numbers exactly four characters longer than the
            // head count. If the highest is <head>0007, the result is <head>0008; with none, it is
            // <head>0001. Text MAX works because the width is fixed.
            string head = prefix + date.ToString("yyyyMMdd");
            object last = Scalar("SELECT MAX(" + column + ") FROM " + table + " WHERE " + column + " LIKE @p0 AND length(" + column + ") = @p1",
                head + "%", head.Length + 4);
            return head + (last == null ? 1 : int.Parse(last.ToString().Substring(head.Length)) + 1).ToString("0000");
        }

        private DataTable SaveCheckStock(XmlElement q, XmlElement reply, DataTable input)
        {
            // The sheet id comes from the request. Every save inserts a new sheet under a new
            // number; nothing is updated.
            string id = q.GetAttribute("fchrStockReceiptID");
            string date = DbDate(q.GetAttribute("fdtmDate"));
            string no = NewNumber("PD", "CheckStock", "fchrStockReceiptNO", DateTime.Parse(date, CultureInfo.InvariantCulture));
            Exec("INSERT INTO CheckStock (fchrStockReceiptID, fchrStockReceiptNO, fdtmDate, fchrWarehouseID, fchrCheckType, fchrOperatorID) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", id, no, date, q.GetAttribute("fchrWarehouseID"),
                int.Parse(q.GetAttribute("fbitCheckType")), q.GetAttribute("fchrOperatorID"));
            int line = 0;
            // Row1 elements are the count lines, numbered from 0. The values are positional, so
            // they follow the CheckStockDetail column order.
            foreach (XmlElement row in q.SelectNodes("Row1"))
                Exec("INSERT INTO CheckStockDetail VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", row.GetAttribute("fchrStockReceiptDetailID"),
                    id, line++, row.GetAttribute("fchrItemID"), Num(row.GetAttribute("flotQuantity")), Num(row.GetAttribute("flotPrice")),
                    Num(row.GetAttribute("flotAmount")), row.GetAttribute("fchrColorType"), row.GetAttribute("fchrSizeAdd"));
            // Row_Code barcodes are stored with type 1 under the new number. Inside GO, the form's
            // sheet number is replaced with the new number.
            foreach (XmlElement code in q.SelectNodes("Row_Code"))
                Exec("INSERT INTO SheetBarCode VALUES (@p0, 1, @p1, @p2, @p3)", no, code.GetAttribute("Code"), code.GetAttribute("fchrTrunkCode"),
                    code.GetAttribute("GO").Replace(code.GetAttribute("fchrSheetNo"), no));
            reply.SetAttribute("fchrStockReceiptNO", no);
            return null;
        }

        /// <summary>The sheet of the request, which must not be voided (ErrorInfo NoUsed).</summary>
        private DataRow CheckStockSheet(XmlElement q)
        {
            // fbitNoUsed and fbitAudit come back as bool because of their prefix.
            DataTable t = Select("SELECT * FROM CheckStock WHERE fchrStockReceiptID = @p0", q.GetAttribute("fchrStockReceiptID"));
            if (t.Rows.Count == 0) throw new BussinessException("单据不存在！");
            if ((bool)t.Rows[0]["fbitNoUsed"]) throw new BussinessException("NoUsed");
            return t.Rows[0];
        }

        /// <summary>
        /// Compares the counted quantities with the warehouse's book stock (for a full count every
        /// stock line of the warehouse, uncounted ones as 0), books the differences and names the loss sheet.
        /// </summary>
        private DataTable AuditCheckStock(XmlElement q, XmlElement reply, DataTable input)
        {
            DataRow sheet = CheckStockSheet(q);
            if ((bool)sheet["fbitAudit"]) throw new BussinessException("Checked");
            string id = sheet["fchrStockReceiptID"].ToString(), warehouse = sheet["fchrWarehouseID"].ToString();
            // Lines are summed per product, colour and size, so repeated lines add up.
            DataTable counted = Select("SELECT fchrItemID, fchrColorType, fchrSizeAdd, SUM(flotQuantity) AS flotQuantity FROM CheckStockDetail " +
                "WHERE fchrStockReceiptID = @p0 GROUP BY fchrItemID, fchrColorType, fchrSizeAdd", id);
            // The key joins the three values with "|". For example, product P, colour 01 and size
            // 38 give "P|01|38", which BookCount splits again.
            Dictionary<string, decimal> lines = counted.Rows.Cast<DataRow>().ToDictionary(
                r => r["fchrItemID"] + "|" + r["fchrColorType"] + "|" + r["fchrSizeAdd"], r => (decimal)r["flotQuantity"]);
            // A full count (type 1) adds every uncounted stock key of the warehouse as 0, so
            // booking sets that stock to zero.
            if (Convert.ToInt32(sheet["fchrCheckType"]) == 1)
                foreach (DataRow s in Select("SELECT fchrProductID, fchrColorType, fchrSizeAdd FROM Stock WHERE fchrWarehouseID = @p0", warehouse).Rows)
                {
                    string key = s["fchrProductID"] + "|" + s["fchrColorType"] + "|" + s["fchrSizeAdd"];
                    if (!lines.ContainsKey(key)) lines[key] = 0;
                }
            // Stock is booked before the audit flag is set. An empty reply number means no line
            // differed.
            reply.SetAttribute("fchrStockReceiptNO", BookCount(id, warehouse, sheet["fdtmDate"], lines, false));
            Exec("UPDATE CheckStock SET fbitAudit = 1, fchrAuditID = @p1 WHERE fchrStockReceiptID = @p0", id, q.GetAttribute("fchrAuditID"));
            return null;
        }

        /// <summary>
        /// Books counted quantities (key product|colour|size, or the product alone with productLevel, whose
        /// stock then stands under colour and size 999) as the warehouse's stock and records the lines that
        /// differ from the book in a loss sheet CK…; answers its number, "" when nothing differs.
        /// </summary>
        private string BookCount(string sourceId, string warehouse, object date, Dictionary<string, decimal> counted, bool productLevel)
        {
            // The loss sheet's id is made up front, but its head is inserted only at the first
            // differing line. no stays "" when every count matches the book.
            string lossId = Guid.NewGuid().ToString(), no = "";
            foreach (KeyValuePair<string, decimal> line in counted)
            {
                string[] k = productLevel ? new[] { line.Key, "999", "999" } : line.Key.Split('|');
                // With productLevel, @p4 is true and colour and size are ignored, so book is the
                // product's whole stock in the warehouse.
                decimal book = Convert.ToDecimal(Scalar("SELECT IFNULL(SUM(flotQuantity), 0) FROM Stock WHERE fchrWarehouseID = @p0 AND " +
                    "fchrProductID = @p1 AND (@p4 OR fchrColorType = @p2 AND fchrSizeAdd = @p3)", warehouse, k[0], k[1], k[2], productLevel));
                // Matching lines get neither a loss line nor a Stock write.
                if (book == line.Value) continue;
                if (no == "")
                {
                    no = NewNumber("CK", "LossSheet", "fchrReceiptNo", Convert.ToDateTime(date));
                    Exec("INSERT INTO LossSheet VALUES (@p0, @p1, @p2, @p3, @p4)", lossId, no, sourceId,
                        Convert.ToDateTime(date).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), warehouse);
                }
                // Stores the book and the counted quantity. CancelCount later restores the book
                // value it reads as flotBookQuantity.
                Exec("INSERT INTO LossSheetDetail VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", lossId, k[0], k[1], k[2], book, line.Value);
                // At product level, all the product's colour and size rows go before its single
                // 999/999 row is written.
                if (productLevel) Exec("DELETE FROM Stock WHERE fchrWarehouseID = @p0 AND fchrProductID = @p1", warehouse, k[0]);
                Exec("INSERT OR REPLACE INTO Stock VALUES (@p0, @p1, @p2, @p3, @p4)", warehouse, k[0], k[1], k[2], line.Value);
            }
            return no;
        }

        /// <summary>Undoes BookCount for a source: the book quantities come back and the loss sheet goes.</summary>
        private void CancelCount(string sourceId)
        {
            // Only lines recorded in the loss sheet are restored; lines that matched were never
            // changed.
            foreach (DataRow line in Select("SELECT l.fchrWarehouseID, d.* FROM LossSheet l JOIN LossSheetDetail d ON d.fchrLossID = l.fchrLossID " +
                "WHERE l.fchrSourceID = @p0", sourceId).Rows)
                Exec("INSERT OR REPLACE INTO Stock VALUES (@p0, @p1, @p2, @p3, @p4)", line["fchrWarehouseID"], line["fchrProductID"],
                    line["fchrColorType"], line["fchrSizeAdd"], line["flotBookQuantity"]);
            // Details are deleted first, while their heads still exist for the sub-query to find.
            Exec("DELETE FROM LossSheetDetail WHERE fchrLossID IN (SELECT fchrLossID FROM LossSheet WHERE fchrSourceID = @p0)", sourceId);
            Exec("DELETE FROM LossSheet WHERE fchrSourceID = @p0", sourceId);
        }
    }
}
