/*
 * Serves branch stock-taking sheets, stored as a TakingVouch head with TakingVouchDetail lines.
 * Count lines come from feeding a sub-query of product, book stock, manual count, barcode count
 * and prices into the shared CountLines template. Saving replaces all lines of a sheet. Delete,
 * audit and the save of an existing sheet first go through OpenTakingVouch, which rejects a
 * missing or audited sheet. Audit sums each product's counted quantities and hands them to
 * BookCount before flagging the sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>340002/340003: branch stock-taking sheets, the book stock they count against, and their barcodes.</summary>
    public partial class BussinessDistribute
    {
        private static readonly string[] TakingFields = { "fchrProductNo", "fchrProductName", "fchrUnitName", "fchrTrunkType", "fchrColorType",
            "fchrSizeAdd", "flotTrunkQuantity_ZB", "flotTrunkQuantity", "flotQuantity_ZB", "flotBCodeQty", "flotQuantity", "fchrProductID",
            "flotOutPrice", "flotPrice", "flotDiffQuant", "flotZBPrice", "flotSBPrice", "flotOutPriceF" };

        // Count lines from a sub-query x (fchrProductID, qty book stock, counted manual count, bcode barcode count,
        // price old factory price, newprice): the differences and amounts as the forms compute them.
        private const string CountLines = "SELECT p.fchrProductNo, p.fchrProductName, p.fchrUnit AS fchrUnitName, '' AS fchrTrunkType, " +
            "'999' AS fchrColorType, '999' AS fchrSizeAdd, 0 AS flotTrunkQuantity_ZB, 0 AS flotTrunkQuantity, x.qty AS flotQuantity_ZB, " +
            "x.bcode AS flotBCodeQty, x.counted AS flotQuantity, p.fchrProductID, x.price AS flotOutPrice, " +
            "x.price * (x.qty - x.counted - x.bcode) AS flotPrice, x.qty - x.counted - x.bcode AS flotDiffQuant, x.price * x.qty AS flotZBPrice, " +
            "x.price * (x.counted + x.bcode) AS flotSBPrice, x.newprice AS flotOutPriceF FROM ({0}) x JOIN Product p ON p.fchrProductID = x.fchrProductID " +
            "ORDER BY p.fchrProductNo";

        // The book stock of a product (p) in warehouse @p0.
        private const string BookStock = "IFNULL((SELECT SUM(s.flotQuantity) FROM Stock s WHERE s.fchrWarehouseID = @p0 AND s.fchrProductID = {0}), 0)";

        private void RegisterTakingVouch()
        {
            Register("340003/Query/QueryTakingVouch", QueryTakingVouch);
            // BookStock is formatted with @p1, so the stock sum and the Product row use the same
            // product argument, while @p0 is the warehouse. A product without Stock rows gets 0
            // through IFNULL.
            Register("340003/Query/QueryProdStock", (q, r, i) => Select(
                "SELECT " + string.Format(BookStock, "@p1") + " AS flotQuantity_ZB, flotOutPrice FROM Product WHERE fchrProductID = @p1",
                q.GetAttribute("fchrWareHouseID"), q.GetAttribute("fchrProductID")));
            // With an empty AdjustID, the lines are every product with positive book stock,
            // counted at that stock. Otherwise they are the products of adjustment AdjustID, also
            // counted at book stock, with the new price taken from flotOutPrice_f. Either way
            // every difference starts at 0: book 10, counted 10, barcode 0 and price 5 give
            // flotDiffQuant 0, flotZBPrice 50 and flotSBPrice 50.
            Register("340003/Query/QueryProdStock1", (q, r, i) => q.GetAttribute("AdjustID") == ""
                ? Select(string.Format(CountLines, "SELECT fchrProductID, qty, qty AS counted, 0 AS bcode, flotOutPrice AS price, flotOutPrice AS newprice " +
                    "FROM (SELECT p.fchrProductID, p.flotOutPrice, " + string.Format(BookStock, "p.fchrProductID") + " AS qty FROM Product p) WHERE qty > 0"),
                    q.GetAttribute("fchrWareHouseID"))
                : Select(string.Format(CountLines, "SELECT d.fchrProductID, " + string.Format(BookStock, "d.fchrProductID") + " AS qty, " +
                    string.Format(BookStock, "d.fchrProductID") + " AS counted, 0 AS bcode, d.flotOutPrice AS price, d.flotOutPrice_f AS newprice " +
                    "FROM AdjustPriceDetail d WHERE d.fchrAdjustPriceID = @p1"), q.GetAttribute("fchrWareHouseID"), q.GetAttribute("AdjustID")));
            Register("340003/Query/QueryProdStock2", QueryProdStock2);
            Register("340003/Query/checkIsExistsBCode", (q, r, i) => null);
            // Each scanned entry s.n gives one row, in scan order. A code matches either a barcode
            // itself or a trunk code, so a trunk counts every barcode under it. A code that
            // matches nothing still gives a row, with the fallback name, a null item and a count
            // of 0, since COUNT skips the null b.fchrBarCode.
            Register("300003/barCodeCheck", (q, r, i) => Select(
                "SELECT s.code AS fchrProductCode, IFNULL(p.fchrProductName, '条码不存在') AS fchrItemName, COUNT(b.fchrBarCode) AS flotQuantity, " +
                "b.fchrProductID AS fchrItemID, b.fchrColorType AS fchrColor, b.fchrSizeAdd AS fchrSize FROM (" + ScannedCodes(q) + ") s " +
                "LEFT JOIN BarCode b ON b.fchrBarCode = s.code OR b.fchrTrunkCode = s.code LEFT JOIN Product p ON p.fchrProductID = b.fchrProductID " +
                "GROUP BY s.n ORDER BY s.n", Codes(q)));
            Register("340002/SaveTakingVouch", SaveTakingVouch);
            Register("340002/SaveTakingVouchRE", SaveTakingVouch);
            Register("340002/AuditTakingVouch", AuditTakingVouch);
            Register("340002/DeleteTakingVouch", (q, r, i) =>
            {
                // OpenTakingVouch runs first, so a missing or audited sheet throws before anything
                // is deleted; the lines go before the head.
                OpenTakingVouch(q.GetAttribute("ReceiptID"));
                Exec("DELETE FROM TakingVouchDetail WHERE fchrStockTakingID = @p0", q.GetAttribute("ReceiptID"));
                Exec("DELETE FROM TakingVouch WHERE fchrStockTakingID = @p0", q.GetAttribute("ReceiptID"));
                return null;
            });
            // Both branches answer strID, fchrReceiptNo and fdtmDate, the columns
            // FrmBalancePrepareList shows and reads. In APPEND mode strID is the execution's
            // autoid as text, found through the warehouse code. Otherwise it is the id of an
            // audited voucher with fbitNoUsed 0.
            Register("340003/Query/QueryBalancePrepareList", (q, r, i) => q.GetAttribute("Mode") == "APPEND"
                ? Select("SELECT CAST(e.autoid AS TEXT) AS strID, e.fchrReceiptNo, e.fdtmDate FROM AdjustExec e JOIN Warehouse w " +
                    "ON w.fchrWarehouseID = e.fchrGuid WHERE e.intType = 2 AND w.fchrCode = @p0 ORDER BY e.autoid", q.GetAttribute("fchrWarehouseNo"))
                : Select("SELECT fchrAdjustPriceID AS strID, fchrReceiptNo, fdtmDate FROM AdjustPrice WHERE fbitAuditing = 1 AND fbitNoUsed = 0 " +
                    "ORDER BY fchrReceiptNo"));
        }

        /// <summary>ButtomType 5: the empty line layout; 0-4: the sheet with the number, the first, previous, next or last.</summary>
        private DataTable QueryTakingVouch(XmlElement q, XmlElement reply, DataTable input)
        {
            string lines = "SELECT " + string.Join(", ", TakingFields) + " FROM TakingVouchDetail WHERE fchrStockTakingID = @p0 ORDER BY intRow";
            // Navigation turns ButtomType into a WHERE clause on fchrReceiptNo, or null. A null
            // clause or an unmatched number skips the head and runs the lines query with "" as the
            // sheet id, so the answer still carries the line columns.
            string where = Navigation(q.GetAttribute("ButtomType"), "fchrReceiptNo");
            DataTable head = where == null ? null : Select("SELECT fchrReceiptNo, fdtmCreateDate, fdtmDate, fchremployeeName, fbitAuditing, fchrNotes, " +
                "fchrAduitingID, fchrStockTakingID, fchrWarehouseID FROM TakingVouch " + where, q.GetAttribute("fchrReceiptNo"));
            if (head == null || head.Rows.Count == 0) return Select(lines, "");
            ReplyRow(reply, head.Rows[0]);
            return Select(lines, head.Rows[0]["fchrStockTakingID"]);
        }

        /// <summary>
        /// With the scanned lines (barCodeCheck rows): the barcode counts per product of warehouse
        /// fchrWareHouseID, for a partial count on the listed products. Without: the products of the
        /// warehouse execution AdjustID, counted from 0.
        /// </summary>
        private DataTable QueryProdStock2(XmlElement q, XmlElement reply, DataTable scanned)
        {
            // Without scanned rows, the warehouse is the fchrGuid of execution AdjustID, read
            // first so it can be the @p0 that BookStock uses. Counted and barcode are 0, so each
            // line's difference is its whole book stock.
            if (scanned == null)
                return Select(string.Format(CountLines, "SELECT d.fchrProductID, " + string.Format(BookStock, "d.fchrProductID") + " AS qty, 0 AS counted, " +
                    "0 AS bcode, d.flotOutPrice AS price, d.flotOutPrice_f AS newprice FROM AdjustExec e JOIN AdjustPriceDetail d " +
                    "ON d.fchrAdjustPriceID = e.fchrAdjustPriceID WHERE e.autoid = @p1 AND e.fchrGuid = @p0"),
                    Scalar("SELECT fchrGuid FROM AdjustExec WHERE autoid = @p0", q.GetAttribute("AdjustID")), q.GetAttribute("AdjustID"));
            Dictionary<string, decimal> counts = new Dictionary<string, decimal>();
            foreach (DataRow row in scanned.Rows)
            {
                string product = row["fchrItemID"].ToString();
                // Rows for the same item are summed: scans of 3 and 2 for one product give 5.
                counts[product] = (counts.ContainsKey(product) ? counts[product] : 0) + Convert.ToDecimal(row["flotQuantity"]);
            }
            List<string> listed = q.SelectNodes("Row").Cast<XmlElement>().Select(e => e.GetAttribute("fchrProductNO")).ToList();
            // The warehouse goes in first so it becomes @p0, which BookStock refers to. Each Arg
            // call after it appends @p1, @p2… in the order the text is built.
            List<object> args = new List<object> { q.GetAttribute("fchrWareHouseID") };
            // PART gives one sub-query per listed product number, with the count looked up through
            // the product id, or 0 when it was not scanned; scanned products that are not listed
            // drop out. Otherwise there is one literal row per scanned product. With no parts,
            // DefaultIfEmpty supplies a select that yields no rows, so the UNION text is never
            // empty and the answer has no lines.
            string products = string.Join(" UNION ALL ", (q.GetAttribute("TypeFrom") == "PART"
                ? listed.Select(no => "SELECT fchrProductID, " + Arg(args, counts.TryGetValue(ProductID(no), out decimal n) ? n : 0m) + " AS bcode FROM Product WHERE fchrProductNo = " + Arg(args, no))
                : counts.Select(c => "SELECT " + Arg(args, c.Key) + " AS fchrProductID, " + Arg(args, c.Value) + " AS bcode")).DefaultIfEmpty("SELECT NULL, 0 WHERE 0"));
            return Select(string.Format(CountLines, "SELECT t.fchrProductID, " + string.Format(BookStock, "t.fchrProductID") + " AS qty, 0 AS counted, " +
                "t.bcode, p.flotOutPrice AS price, p.flotOutPrice AS newprice FROM (" + products + ") t JOIN Product p ON p.fchrProductID = t.fchrProductID"),
                args.ToArray());
        }

        /// <summary>Adds a parameter and answers its name.</summary>
        private static string Arg(List<object> args, object value)
        {
            // With args holding only the warehouse, Arg(args, 3m) adds 3 and answers "@p1"; the
            // next call answers "@p2".
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        private string ProductID(string productNo)
        {
            // An unknown number gives a null scalar, which Convert.ToString turns into an empty
            // string.
            return Convert.ToString(Scalar("SELECT fchrProductID FROM Product WHERE fchrProductNo = @p0", productNo));
        }

        /// <summary>The sheet (by id), which must not be audited.</summary>
        private DataRow OpenTakingVouch(string id)
        {
            DataTable t = Select("SELECT * FROM TakingVouch WHERE fchrStockTakingID = @p0", id);
            // Save of an existing sheet, delete and audit all rely on these two checks to leave
            // audited sheets unchanged.
            if (t.Rows.Count == 0) throw new BussinessException("盘点单不存在！");
            if ((bool)t.Rows[0]["fbitAuditing"]) throw new BussinessException("盘点单已审核！");
            return t.Rows[0];
        }

        /// <summary>Inserts a new sheet (new id in fchrStockTakingID and fchrAdjustPriceID, and its number) or replaces one.</summary>
        private DataTable SaveTakingVouch(XmlElement q, XmlElement reply, DataTable input)
        {
            string id = q.GetAttribute("fchrStockTakingID"), no;
            string date = DbDate(q.GetAttribute("fdtmDate"));
            // An empty fchrStockTakingID means a new sheet. It gets a fresh Guid, a "PK" number
            // from the sheet date, and a head row holding the user's Name; the UPDATE below fills
            // in the rest.
            if (id == "")
            {
                id = Guid.NewGuid().ToString();
                no = NewNumber("PK", "TakingVouch", "fchrReceiptNo", DateTime.Parse(date, CultureInfo.InvariantCulture));
                XmlDocument user = new XmlDocument();
                user.LoadXml(GetUserInfo());
                Exec("INSERT INTO TakingVouch (fchrStockTakingID, fchrReceiptNo, fchremployeeName) VALUES (@p0, @p1, @p2)", id, no,
                    user.DocumentElement.GetAttribute("Name"));
            }
            else no = OpenTakingVouch(id)["fchrReceiptNo"].ToString();
            Exec("UPDATE TakingVouch SET fdtmCreateDate = @p1, fdtmDate = @p2, fchrWarehouseID = @p3, fchrAduitingID = @p4 WHERE fchrStockTakingID = @p0",
                id, DbDate(q.GetAttribute("fdtmCreateDate")), date, q.GetAttribute("fchrWarehouseID"), q.GetAttribute("fchrAduitingID"));
            // Lines are replaced, not merged. The old lines are deleted and the Row elements
            // reinserted with intRow 0, 1, 2… in document order.
            Exec("DELETE FROM TakingVouchDetail WHERE fchrStockTakingID = @p0", id);
            // @p0 is the sheet id, @p1 the row number, and the 18 fields take @p2 to @p19 in
            // TakingFields order.
            string sql = "INSERT INTO TakingVouchDetail (fchrStockTakingID, intRow, " + string.Join(", ", TakingFields) + ") VALUES (@p0, @p1, " +
                string.Join(", ", TakingFields.Select((f, n) => "@p" + (n + 2))) + ")";
            int line = 0;
            foreach (XmlElement row in q.SelectNodes("Row"))
            {
                // Without a new factory price, the line takes the one the warehouse's latest execution of an adjustment set.
                if (!row.HasAttribute("flotOutPriceF"))
                    row.SetAttribute("flotOutPriceF", Convert.ToString(Scalar("SELECT d.flotOutPrice_f FROM AdjustExec e JOIN AdjustPriceDetail d " +
                        "ON d.fchrAdjustPriceID = e.fchrAdjustPriceID WHERE e.intType = 2 AND e.fchrGuid = @p0 AND d.fchrProductID = @p1 ORDER BY e.autoid DESC LIMIT 1",
                        q.GetAttribute("fchrWarehouseID"), row.GetAttribute("fchrProductID"))));
                // Fields starting with flot are bound through Num, the rest as attribute text.
                // When no execution matched above, flotOutPriceF holds an empty string.
                Exec(sql, new object[] { id, line++ }.Concat(TakingFields.Select(f => f.StartsWith("flot") ? (object)Num(row.GetAttribute(f)) : row.GetAttribute(f))).ToArray());
            }
            foreach (XmlElement code in q.SelectNodes("BCodeRow"))
                Exec("INSERT INTO SheetBarCode (fchrSheetNo, fintType, Code) VALUES (@p0, 2, @p1)", no, code.GetAttribute("Barcode"));
            reply.SetAttribute("fchrStockTakingID", id);
            reply.SetAttribute("fchrAdjustPriceID", id);
            reply.SetAttribute("fchrReceiptNo", no);
            return null;
        }

        /// <summary>Marks the sheet audited and books the counted quantities (manual and barcode) of its products, the loss sheet dated strOrderDate.</summary>
        private DataTable AuditTakingVouch(XmlElement q, XmlElement reply, DataTable input)
        {
            DataRow sheet = OpenTakingVouch(q.GetAttribute("ReceiptID"));
            // GROUP BY makes each product id a single key for ToDictionary, summing manual and
            // barcode counts over its lines: lines of 4+1 and 2+0 for one product give 7.
            Dictionary<string, decimal> counted = Select("SELECT fchrProductID, SUM(flotQuantity + flotBCodeQty) AS flotQuantity FROM TakingVouchDetail " +
                "WHERE fchrStockTakingID = @p0 GROUP BY fchrProductID", sheet["fchrStockTakingID"]).Rows.Cast<DataRow>()
                .ToDictionary(r => r["fchrProductID"].ToString(), r => (decimal)r["flotQuantity"]);
            reply.SetAttribute("fchrReceiptNo", BookCount(sheet["fchrStockTakingID"].ToString(), sheet["fchrWarehouseID"].ToString(),
                DateTime.Parse(q.GetAttribute("strOrderDate")), counted, true));
            // The flag is set only after BookCount returns, so a throw there leaves the sheet
            // unaudited and still editable.
            Exec("UPDATE TakingVouch SET fbitAuditing = 1 WHERE fchrStockTakingID = @p0", sheet["fchrStockTakingID"]);
            return null;
        }
    }
}
