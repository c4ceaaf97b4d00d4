/*
 * Serves price-adjustment vouchers and their executions from the offline database.
 * RegisterAdjustPrice binds request keys to handlers that list master data, move between vouchers,
 * save them, and audit, close or execute them. A voucher line holds ten prices for one product,
 * each as an old value and a new "_f" value. Saving replaces every line, and the audit and close
 * flags decide both whether a voucher may be edited (OpenVoucher) and whether it may be executed
 * (DoAdjustPrice). Each execution is one AdjustExec row plus AdjustExecDetail lines copied from
 * the request; LocateExecution and FillLines read them back through ExecutionLines.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>340002/340003: price-adjustment vouchers and their execution for customers and warehouses.</summary>
    public partial class BussinessDistribute
    {
        /// <summary>
        /// The ten price columns shared by AdjustPriceDetail and Product. Each has its old value
        /// under the name and its new value under name + "_f". This order fixes the column order in
        /// VoucherLines, the parameter order in SaveAdjustPrice and the SET list in DoAdjustPrice.
        /// </summary>
        private static readonly string[] PriceFields = { "flotOutPrice", "flotSalePrice", "flotPrice1", "flotPrice2", "flotPrice3",
            "flotPrice4", "flotPrice5", "flotPrice6", "flotPrice7", "flotPrice8" };

        private static readonly string VoucherLines = "SELECT p.fchrProductNo AS fchrProductName, " +
            string.Join(", ", PriceFields.Select(f => "d." + f + ", d." + f + "_f")) +
            ", d.fchrProductID FROM AdjustPriceDetail d JOIN Product p ON p.fchrProductID = d.fchrProductID " +
            "WHERE d.fchrAdjustPriceID = @p0 ORDER BY d.intRow";

        /// <summary>
        /// Ends with a space so that callers can append the WHERE or ORDER BY text from Navigation
        /// directly.
        /// </summary>
        private const string VoucherHead = "SELECT fchrAdjustPriceID, fchrReceiptNo, fdtmDate, fdtmUseDate, fchrMemo, fchremployeeName, " +
            "fbitAuditing, fbitNoUsed FROM AdjustPrice ";

        // Lines of a customer execution, or of the voucher for a customer (@p0 voucher id, @p1 customer id).
        private const string CustomerColumns = "p.fchrProductName, {0}.flotPrice, {0}.flotPrice_f, {0}.flotOutPrice, {0}.flotOutPrice_f, " +
            "{0}.flotFHQuant, {0}.flotBPQty, {0}.flotSaleQuant, {0}.flotAdjustQuant, {0}.flotDiffQuant, {0}.flotAdjustOutPrice, " +
            "{0}.flotAdjustPrice, p.fchrProductID, p.fchrUnit AS fchrUnitID, {0}.flotReBate, {0}.flotSalePrice_f, {0}.flotSalePrice, " +
            "{0}.flotAdjustSalePrice";
        /// <summary>
        /// {0} is the alias of the line source that string.Format fills in, always x here; p is
        /// Product. ExecutionLines edits the formatted text by replacing "x.name", so each line
        /// field must appear with that prefix.
        /// </summary>
        private const string WarehouseColumns = "p.fchrProductName, {0}.flotOutPrice, {0}.flotOutPrice_f, {0}.flotZBKC, {0}.flotSJKC, " +
            "{0}.flotDiffKC_Quant, {0}.flotDiffKC_Price, {0}.flotAdjustMoney, p.fchrProductID, p.fchrUnit AS fchrUnitID";

        /// <summary>
        /// Keys are code/Action or code/Action/QueryType. Dispatch tries the three-part key first,
        /// so the entries ending in a QueryType take precedence over a two-part key with the same
        /// code and Action.
        /// </summary>
        private void RegisterAdjustPrice()
        {
            Register("340003/QueryAdjustPriceHead/QueryCustomer", (q, r, i) => Select(CustomerList));
            Register("340003/QueryAdjustPriceHead/QueryWarehouse", (q, r, i) => Select(WarehouseList));
            Register("340003/QueryAdjustPriceHead/QueryPriceNo", (q, r, i) =>
                Select("SELECT fchrReceiptNo, fdtmDate, fchremployeeName, fbitAuditing, fbitNoUsed FROM AdjustPrice ORDER BY fchrReceiptNo"));
            // An empty AdjustPriceNo lists every product. Any other value is matched against
            // fchrProductNo, which narrows the list to that one product.
            Register("340003/QueryProuct/QueryProductList", (q, r, i) => q.GetAttribute("AdjustPriceNo") == ""
                ? Select(ProductList + " ORDER BY fchrProductNo")
                : Select(ProductList + " WHERE fchrProductNo = @p0", q.GetAttribute("AdjustPriceNo")));
            Register("340003/Query/QueryWarehouse", (q, r, i) => Select(WarehouseList));
            Register("340003/Query/QueryProductList", (q, r, i) => Select(ProductList + " ORDER BY fchrProductNo"));
            Register("340003/Query/QueryColor", (q, r, i) => Select("SELECT fchrCode, fchrCodeName, fchrValue1 FROM Color ORDER BY fchrCode"));
            Register("340003/Query/QuerySize", (q, r, i) => Select("SELECT fchrCode, fchrCodeName FROM Size ORDER BY fchrCode"));
            Register("340003/Query/QueryTrunk", (q, r, i) =>
                Select("SELECT fchrCode AS fchrTrunkCode, fchrCodeName AS fchrTrunkDesc FROM Trunk ORDER BY fchrCode"));

            Register("340003/QueryAdjustPriceVouch", QueryAdjustPriceVouch);
            Register("340002/Add", SaveAdjustPrice);
            Register("340002/Modify", SaveAdjustPrice);
            // OpenVoucher throws before anything is deleted when the voucher is missing, audited
            // or closed. Lines are removed before the head, and both deletes run inside Dispatch's
            // transaction.
            Register("340002/Delete", (q, r, i) =>
            {
                Exec("DELETE FROM AdjustPriceDetail WHERE fchrAdjustPriceID = @p0", OpenVoucher(q).fchrAdjustPriceID);
                Exec("DELETE FROM AdjustPrice WHERE fchrAdjustPriceID = @p0", q.GetAttribute("ReceiptID"));
                return null;
            });
            // Auditing needs only a voucher that exists and is neither closed nor audited; its
            // lines are not checked.
            Register("340002/Audit", (q, r, i) =>
            {
                Exec("UPDATE AdjustPrice SET fbitAuditing = 1 WHERE fchrAdjustPriceID = @p0", OpenVoucher(q).fchrAdjustPriceID);
                return null;
            });
            Register("340002/CancelAudit", CancelAudit);
            // The one key both closes and reopens a voucher: OperType equal to the literal gives
            // fbitNoUsed 1, and any other value gives 0. Neither the audit state nor the
            // executions are checked.
            Register("340002/CloseAdjustPrice", (q, r, i) =>
            {
                Voucher v = FindVoucher(q.GetAttribute("ReceiptID"));
                Exec("UPDATE AdjustPrice SET fbitNoUsed = @p1 WHERE fchrAdjustPriceID = @p0", v.fchrAdjustPriceID,
                    q.GetAttribute("OperType") == "关闭" ? 1 : 0);
                return null;
            });

            // Lists only the vouchers that DoAdjustPrice accepts: audited and not closed.
            Register("340003/QueryAdjustPriceHead/98", (q, r, i) => Select(
                "SELECT fchrReceiptNo, fdtmDate, fdtmUseDate, fchremployeeName, fchrAdjustPriceID FROM AdjustPrice " +
                "WHERE fbitAuditing = 1 AND fbitNoUsed = 0 ORDER BY fchrReceiptNo"));
            // Proposes customer execution lines. CustomerLines, wrapped as x, gives prices at the
            // customer's level and the remaining quantities (@p0 voucher, @p1 customer), and
            // CustomerColumns names their fields. autoid '0' marks the lines as not yet saved.
            Register("340003/QueryAdjustPriceHead/97", (q, r, i) => Select(
                "SELECT " + string.Format(CustomerColumns, "x") + ", '0' AS autoid FROM (" + CustomerLines + ") x " +
                "JOIN Product p ON p.fchrProductID = x.fchrProductID ORDER BY x.intRow",
                q.GetAttribute("fchrAdjustPriceID"), q.GetAttribute("fchrCustomerID")));
            // Warehouse counterpart built on WarehouseLines; the warehouse attribute is read as
            // fchrWareHouseID here.
            Register("340003/QueryAdjustPriceHead/94", (q, r, i) => Select(
                "SELECT " + string.Format(WarehouseColumns, "x") + ", '0' AS autoid FROM (" + WarehouseLines + ") x " +
                "JOIN Product p ON p.fchrProductID = x.fchrProductID ORDER BY x.intRow",
                q.GetAttribute("fchrAdjustPriceID"), q.GetAttribute("fchrWareHouseID")));
            // Type 1 means customer and 2 means warehouse, the same values stored in
            // AdjustExec.intType and tested by RecordExecution and ExecutionLines.
            Register("340002/DoAdjustPriceByCus", (q, r, i) => DoAdjustPrice(q, r, 1, q.GetAttribute("fchrCustomerID")));
            Register("340002/DoAdjustPriceByWare", (q, r, i) => DoAdjustPrice(q, r, 2, q.GetAttribute("fchrWarehouseID")));
            Register("340003/Query/QueryAdjustPrcieVouchByCust", (q, r, i) => LocateExecution(q, 1));
            Register("340003/Query/QueryAdjustPrcieVouchByWare", (q, r, i) => LocateExecution(q, 2));
            Register("340003/Query/QueryFillAdjVouchByCust", (q, r, i) => FillLines(q, 1, q.GetAttribute("fchrCustomerID")));
            Register("340003/Query/QueryFillAdjVouchByWare", (q, r, i) => FillLines(q, 2, q.GetAttribute("fchrWarehouseid")));
            Register("340002/DoFillAdjPriceByCus", (q, r, i) => DoFillAdjPrice(q, r, 1));
            Register("340002/DoFillAdjPriceByWare", (q, r, i) => DoFillAdjPrice(q, r, 2));
            // An empty AdjustPriceNo or fchrGuid switches that filter off through the "@pN = ''"
            // test. date(e.fdtmDate) is the yyyy-MM-dd part of the stored text, so dStart and dEnd
            // compare as text in that form. Customer and Warehouse are both left-joined on
            // fchrGuid, and only the one the guid belongs to fills its columns.
            Register("340003/Query/QueryAdjPriceList", (q, r, i) => Select(
                "SELECT e.fchrReceiptNo, e.fdtmDate, c.fchrCustNo, c.fchrCustName, w.fchrCode, w.fchrName AS fchrCodeName, e.autoid " +
                "FROM AdjustExec e JOIN AdjustPrice a ON a.fchrAdjustPriceID = e.fchrAdjustPriceID " +
                "LEFT JOIN Customer c ON c.fchrCustID = e.fchrGuid LEFT JOIN Warehouse w ON w.fchrWarehouseID = e.fchrGuid " +
                "WHERE e.intType = @p0 AND (@p1 = '' OR a.fchrReceiptNo = @p1) AND (@p2 = '' OR e.fchrGuid = @p2) " +
                "AND date(e.fdtmDate) BETWEEN @p3 AND @p4 ORDER BY e.autoid",
                q.GetAttribute("bByCus") == "1" ? 1 : 2, q.GetAttribute("AdjustPriceNo"), q.GetAttribute("fchrGuid"),
                q.GetAttribute("dStart"), q.GetAttribute("dEnd")));
        }

        #region vouchers

        /// <summary>
        /// Head state read by FindVoucher. Audited and Closed gate the edit, audit, cancel-audit
        /// and execution handlers.
        /// </summary>
        private class Voucher
        {
            public string fchrAdjustPriceID, fchrReceiptNo;
            public bool Audited, Closed;
        }

        /// <summary>
        /// Throws when no head has the id. The bool casts work because Select types every fbit*
        /// column as bool.
        /// </summary>
        private Voucher FindVoucher(string id)
        {
            DataTable t = Select(VoucherHead + "WHERE fchrAdjustPriceID = @p0", id);
            if (t.Rows.Count == 0) throw new BussinessException("调价单不存在！");
            DataRow row = t.Rows[0];
            return new Voucher
            {
                fchrAdjustPriceID = id,
                fchrReceiptNo = row["fchrReceiptNo"].ToString(),
                Audited = (bool)row["fbitAuditing"],
                Closed = (bool)row["fbitNoUsed"]
            };
        }

        /// <summary>The voucher of the request (ReceiptID), which must be neither audited nor closed.</summary>
        private Voucher OpenVoucher(XmlElement q)
        {
            Voucher v = FindVoucher(q.GetAttribute("ReceiptID"));
            // Closed is tested first, so a voucher that is both audited and closed reports that it
            // is closed.
            if (v.Closed) throw new BussinessException("调价单已关闭！");
            if (v.Audited) throw new BussinessException("调价单已审核！");
            return v;
        }

        /// <summary>
        /// The clause that finds a document by its number column relative to @p0: 0 that number, 1 the
        /// first, 2 the previous, 3 the next, 4 the last; null for any other type.
        /// </summary>
        private static string Navigation(string type, string column)
        {
            // For example, type "2" with column fchrReceiptNo gives "WHERE fchrReceiptNo < @p0
            // ORDER BY fchrReceiptNo DESC LIMIT 1": the greatest number below the given one. The
            // comparison is text order, which fits fixed-width numbers. Types 1 and 4 ignore @p0.
            switch (type)
            {
                case "0": return "WHERE " + column + " = @p0";
                case "1": return "ORDER BY " + column + " LIMIT 1";
                case "2": return "WHERE " + column + " < @p0 ORDER BY " + column + " DESC LIMIT 1";
                case "3": return "WHERE " + column + " > @p0 ORDER BY " + column + " LIMIT 1";
                case "4": return "ORDER BY " + column + " DESC LIMIT 1";
                default: return null;
            }
        }

        /// <summary>QueryType 5: the empty line layout; 0-4: the voucher with the number, the first, previous, next or last.</summary>
        private DataTable QueryAdjustPriceVouch(XmlElement q, XmlElement reply, DataTable input)
        {
            // QueryType 5, and any other unknown type, gets null from Navigation, so no head is
            // read.
            string where = Navigation(q.GetAttribute("QueryType"), "fchrReceiptNo");
            DataTable head = where == null ? null : Select(VoucherHead + where, q.GetAttribute("AdjustPriceNo"));
            // With no head, the line query with "" returns no rows but the full set of columns,
            // and the reply gets no attributes.
            if (head == null || head.Rows.Count == 0) return Select(VoucherLines, "");
            DataRow row = head.Rows[0];
            // ReplyRow writes the bool as "True" or "False"; the next line overwrites it with the
            // "1" or "0" that the form reads.
            ReplyRow(reply, row);
            reply.SetAttribute("fbitAuditing", (bool)row["fbitAuditing"] ? "1" : "0");
            return Select(VoucherLines, row["fchrAdjustPriceID"]);
        }

        /// <summary>Add (a new id and number TJ+date+sequence) or Modify (header and lines replaced).</summary>
        private DataTable SaveAdjustPrice(XmlElement q, XmlElement reply, DataTable input)
        {
            // For Modify, ReceiptID names the voucher to replace; for Add it is replaced by a new
            // GUID.
            string id = q.GetAttribute("ReceiptID");
            // DbDate turns the form's date into "yyyy-MM-dd HH:mm:ss" text. That text is parsed
            // back with the invariant culture so NewNumber gets the voucher's day.
            string date = DbDate(q.GetAttribute("fdtmDate"));
            if (q.GetAttribute("Action") == "Add")
            {
                id = Guid.NewGuid().ToString();
                // Gives TJ + yyyyMMdd + a four-digit sequence. If TJ<day>0002 is the highest
                // number for that day, the result ends in 0003.
                string no = NewNumber("TJ", "AdjustPrice", "fchrReceiptNo", DateTime.Parse(date, CultureInfo.InvariantCulture));
                // Only the key and the number are inserted here; the UPDATE below fills the other
                // head fields for both Add and Modify.
                Exec("INSERT INTO AdjustPrice (fchrAdjustPriceID, fchrReceiptNo) VALUES (@p0, @p1)", id, no);
                reply.SetAttribute("fchrAdjustPriceID", id);
                reply.SetAttribute("fchrReceiptNo", no);
            }
            else OpenVoucher(q);
            // Modify gets here only after OpenVoucher has confirmed that the voucher exists and is
            // neither audited nor closed.
            Exec("UPDATE AdjustPrice SET fdtmDate = @p1, fdtmUseDate = @p2, fchrMemo = @p3, fchremployeeName = @p4 WHERE fchrAdjustPriceID = @p0",
                id, date, DbDate(q.GetAttribute("fdtmUseDate")), q.GetAttribute("fchrMemo"), q.GetAttribute("sMaker"));
            // Lines are replaced wholesale. All old lines go, and each request Row is inserted
            // again with intRow 0, 1, 2, … in document order.
            Exec("DELETE FROM AdjustPriceDetail WHERE fchrAdjustPriceID = @p0", id);
            // Interleaves the old and new names (flotOutPrice, flotOutPrice_f, flotSalePrice, …):
            // twenty names bound as @p3 to @p22, after the voucher id, the row number and the
            // product.
            string[] fields = PriceFields.SelectMany(f => new[] { f, f + "_f" }).ToArray();
            string sql = "INSERT INTO AdjustPriceDetail (fchrAdjustPriceID, intRow, fchrProductID, " + string.Join(", ", fields) +
                ") VALUES (@p0, @p1, @p2, " + string.Join(", ", fields.Select((f, n) => "@p" + (n + 3))) + ")";
            int line = 0;
            // An empty price becomes 0 through Num. A value that is not a number throws
            // FormatException, which Dispatch turns into an error reply after rolling back.
            foreach (XmlElement row in q.SelectNodes("Row"))
                Exec(sql, new object[] { id, line++, row.GetAttribute("fchrProductID") }.Concat(fields.Select(f => (object)Num(row.GetAttribute(f)))).ToArray());
            return null;
        }

        /// <summary>
        /// Only an audited, open voucher with no AdjustExec row can be set back to unaudited. Once
        /// it has been executed, its prices already stand in CustomerPrice or Product.
        /// </summary>
        private DataTable CancelAudit(XmlElement q, XmlElement reply, DataTable input)
        {
            Voucher v = FindVoucher(q.GetAttribute("ReceiptID"));
            if (v.Closed) throw new BussinessException("调价单已关闭！");
            if (!v.Audited) throw new BussinessException("调价单未审核！");
            // Any execution of the voucher, by customer or by warehouse, blocks the cancel.
            if (Scalar("SELECT COUNT(*) FROM AdjustExec WHERE fchrAdjustPriceID = @p0", v.fchrAdjustPriceID).ToString() != "0")
                throw new BussinessException("调价单已执行，不能弃审！");
            Exec("UPDATE AdjustPrice SET fbitAuditing = 0 WHERE fchrAdjustPriceID = @p0", v.fchrAdjustPriceID);
            return null;
        }

        #endregion

        #region executions

        // Per line of voucher @p0: its prices for customer @p1 (the settlement price at the customer's
        // level), the customer's consignment quantities, and what is left to adjust after earlier executions.
        private const string CustomerLines =
            "SELECT d.intRow, d.fchrProductID, d.flotOutPrice, d.flotOutPrice_f, d.flotSalePrice, d.flotSalePrice_f, " +
            "CASE c.fintPriceLevel WHEN 2 THEN d.flotPrice2 WHEN 3 THEN d.flotPrice3 WHEN 4 THEN d.flotPrice4 WHEN 5 THEN d.flotPrice5 " +
            "WHEN 6 THEN d.flotPrice6 WHEN 7 THEN d.flotPrice7 WHEN 8 THEN d.flotPrice8 ELSE d.flotPrice1 END AS flotPrice, " +
            "CASE c.fintPriceLevel WHEN 2 THEN d.flotPrice2_f WHEN 3 THEN d.flotPrice3_f WHEN 4 THEN d.flotPrice4_f WHEN 5 THEN d.flotPrice5_f " +
            "WHEN 6 THEN d.flotPrice6_f WHEN 7 THEN d.flotPrice7_f WHEN 8 THEN d.flotPrice8_f ELSE d.flotPrice1_f END AS flotPrice_f, " +
            "IFNULL(s.fh, 0) AS flotFHQuant, IFNULL(s.bp, 0) AS flotBPQty, IFNULL(s.sale, 0) AS flotSaleQuant, " +
            "MAX(IFNULL(s.fh, 0) - IFNULL(s.sale, 0) - IFNULL(s.bp, 0) - IFNULL((SELECT SUM(ed.flotAdjustQuant) FROM AdjustExec e " +
            "JOIN AdjustExecDetail ed ON ed.intExecID = e.autoid WHERE e.fchrAdjustPriceID = d.fchrAdjustPriceID AND e.fchrGuid = c.fchrCustID " +
            "AND ed.fchrProductID = d.fchrProductID), 0), 0) AS flotAdjustQuant, " +
            "0 AS flotDiffQuant, 0 AS flotAdjustOutPrice, 0 AS flotAdjustPrice, 0 AS flotAdjustSalePrice, 0 AS flotReBate " +
            "FROM AdjustPriceDetail d JOIN Customer c ON c.fchrCustID = @p1 " +
            "LEFT JOIN (SELECT fchrProductID, SUM(flotFHQuant) AS fh, SUM(flotBPQty) AS bp, SUM(flotSaleQuant) AS sale FROM ConsignShip " +
            "WHERE fchrCustID = @p1 GROUP BY fchrProductID) s ON s.fchrProductID = d.fchrProductID WHERE d.fchrAdjustPriceID = @p0";

        // Per line of voucher @p0: the old and new factory price and the book stock of warehouse @p1, counted as it stands.
        private const string WarehouseLines =
            "SELECT d.intRow, d.fchrProductID, d.flotOutPrice, d.flotOutPrice_f, IFNULL(s.qty, 0) AS flotZBKC, IFNULL(s.qty, 0) AS flotSJKC, " +
            "0 AS flotDiffKC_Quant, 0 AS flotDiffKC_Price, IFNULL(s.qty, 0) * (d.flotOutPrice_f - d.flotOutPrice) AS flotAdjustMoney " +
            "FROM AdjustPriceDetail d LEFT JOIN (SELECT fchrProductID, SUM(flotQuantity) AS qty FROM Stock WHERE fchrWarehouseID = @p1 " +
            "GROUP BY fchrProductID) s ON s.fchrProductID = d.fchrProductID WHERE d.fchrAdjustPriceID = @p0";

        private static readonly string[] CustomerFields = { "flotPrice", "flotPrice_f", "flotOutPrice", "flotOutPrice_f", "flotSalePrice",
            "flotSalePrice_f", "flotFHQuant", "flotBPQty", "flotSaleQuant", "flotAdjustQuant", "flotDiffQuant", "flotAdjustOutPrice",
            "flotAdjustPrice", "flotAdjustSalePrice", "flotReBate" };
        /// <summary>
        /// Warehouse counterpart of CustomerFields, with the same positional binding to the detail
        /// insert.
        /// </summary>
        private static readonly string[] WarehouseFields = { "flotOutPrice", "flotOutPrice_f", "flotZBKC", "flotSJKC", "flotDiffKC_Quant",
            "flotDiffKC_Price", "flotAdjustMoney" };

        /// <summary>Records an execution (intType 1 customer, 2 warehouse) of voucher id under number no, with the request's lines.</summary>
        private void RecordExecution(XmlElement q, string no, string voucherId, int type, string guid)
        {
            // The execution's date is taken from the request, not from the voucher.
            Exec("INSERT INTO AdjustExec (fchrReceiptNo, fchrAdjustPriceID, intType, fchrGuid, fdtmDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                no, voucherId, type, guid, DbDate(q.GetAttribute("fdtmDate")));
            // Read right after the insert on the same connection and used as the new execution's
            // autoid, which each detail line stores in intExecID.
            object exec = Scalar("SELECT last_insert_rowid()");
            string[] fields = type == 1 ? CustomerFields : WarehouseFields;
            string sql = "INSERT INTO AdjustExecDetail (intExecID, fchrProductID, " + string.Join(", ", fields) + ") VALUES (@p0, @p1, " +
                string.Join(", ", fields.Select((f, n) => "@p" + (n + 2))) + ")";
            // The request's Row elements are stored as they are sent; no quantity or price is
            // recomputed here.
            foreach (XmlElement row in q.SelectNodes("Row"))
                Exec(sql, new object[] { exec, row.GetAttribute("fchrProductID") }.Concat(fields.Select(f => (object)Num(row.GetAttribute(f)))).ToArray());
        }

        /// <summary>
        /// Executes an audited, open voucher: by customer, its new prices become the customer's own prices;
        /// by warehouse, the products take all of the voucher's new prices.
        /// </summary>
        private DataTable DoAdjustPrice(XmlElement q, XmlElement reply, int type, string guid)
        {
            // The voucher must be audited and open. Executing again for the same customer or
            // warehouse is allowed and adds another AdjustExec row.
            Voucher v = FindVoucher(q.GetAttribute("ReceiptID"));
            if (!v.Audited || v.Closed) throw new BussinessException("调价单未审核或已关闭，不能执行！");
            RecordExecution(q, v.fchrReceiptNo, v.fchrAdjustPriceID, type, guid);
            // By customer, each request row overwrites, through INSERT OR REPLACE, that customer's
            // prices for the product with the new out, level and sale prices. The five values are
            // positional, so they follow the CustomerPrice column order.
            if (type == 1)
                foreach (XmlElement row in q.SelectNodes("Row"))
                    Exec("INSERT OR REPLACE INTO CustomerPrice VALUES (@p0, @p1, @p2, @p3, @p4)", guid, row.GetAttribute("fchrProductID"),
                        Num(row.GetAttribute("flotOutPrice_f")), Num(row.GetAttribute("flotPrice_f")), Num(row.GetAttribute("flotSalePrice_f")));
            else
                Exec("UPDATE Product SET " + string.Join(", ", PriceFields.Select(f =>
                    f + " = (SELECT d." + f + "_f FROM AdjustPriceDetail d WHERE d.fchrAdjustPriceID = @p0 AND d.fchrProductID = Product.fchrProductID)")) +
                    " WHERE fchrProductID IN (SELECT fchrProductID FROM AdjustPriceDetail WHERE fchrAdjustPriceID = @p0)", v.fchrAdjustPriceID);
            // An execution carries its voucher's number, and that number is what the reply
            // returns.
            reply.SetAttribute("fchrReceiptNo", v.fchrReceiptNo);
            return null;
        }

        /// <summary>
        /// QueryType1 0: the latest execution with the number; 1 first, 2 previous, 3 next, 4 last by autoid
        /// (relative to sAutoid); 5: the execution sAutoid. Header columns repeat on every line.
        /// </summary>
        private DataTable LocateExecution(XmlElement q, int type)
        {
            // The parameters are @p0 type, @p1 AdjustPriceNo and @p2 sAutoid, and each clause uses
            // only the ones it needs. The bare "1" keeps "AND 1 ORDER BY …" valid. For example,
            // case "2" with sAutoid 7 finds the greatest autoid below 7 of this type.
            string where;
            switch (q.GetAttribute("QueryType1"))
            {
                case "0": where = "fchrReceiptNo = @p1 ORDER BY autoid DESC"; break;
                case "1": where = "1 ORDER BY autoid"; break;
                case "2": where = "autoid < @p2 ORDER BY autoid DESC"; break;
                case "3": where = "autoid > @p2 ORDER BY autoid"; break;
                case "4": where = "1 ORDER BY autoid DESC"; break;
                default: where = "autoid = @p2"; break;
            }
            long anchor;
            // A missing or non-numeric sAutoid leaves the anchor at 0. Then "next" compares
            // against 0, and "previous" and the default case match only autoids at or below 0.
            long.TryParse(q.GetAttribute("sAutoid"), out anchor);
            object exec = Scalar("SELECT autoid FROM AdjustExec WHERE intType = @p0 AND " + where + " LIMIT 1", type, q.GetAttribute("AdjustPriceNo"), anchor);
            // When nothing matches, -1 goes in, and ExecutionLines returns no rows but the full
            // column layout.
            return ExecutionLines(type, exec ?? -1, false);
        }

        /// <summary>
        /// Builds one row per detail line, with the execution's head columns repeated on each row.
        /// fill zeroes the adjustment columns.
        /// </summary>
        private DataTable ExecutionLines(int type, object exec, bool fill)
        {
            string head = type == 1
                ? "e.fchrReceiptNo, c.fchrCustName AS fchrcustName, e.fdtmDate, e.fchrGuid AS fchrCustomerID, "
                : "e.fchrReceiptNo, w.fchrName AS fchrWarehouseName, e.fdtmDate, e.fchrGuid AS fchrWarehouseid, ";
            string lines = string.Format(type == 1 ? CustomerColumns : WarehouseColumns, "x");
            // In fill mode, "x.flotAdjustQuant" becomes "0 AS flotAdjustQuant", and likewise for
            // the other names. The supplementary form then starts from the stored prices and
            // quantities with blank adjustments.
            if (fill)
                foreach (string f in type == 1 ? new[] { "flotAdjustQuant", "flotDiffQuant", "flotAdjustOutPrice", "flotAdjustPrice", "flotAdjustSalePrice" }
                    : new[] { "flotSJKC", "flotDiffKC_Quant", "flotDiffKC_Price", "flotAdjustMoney" })
                    lines = lines.Replace("x." + f, "0 AS " + f);
            // Only one of the two left joins finds a row for fchrGuid, giving the customer name
            // for type 1 or the warehouse name for type 2. ORDER BY x.autoid keeps the order in
            // which the lines were recorded.
            return Select("SELECT " + head + lines + ", e.autoid FROM AdjustExec e JOIN AdjustExecDetail x ON x.intExecID = e.autoid " +
                "JOIN Product p ON p.fchrProductID = x.fchrProductID LEFT JOIN Customer c ON c.fchrCustID = e.fchrGuid " +
                "LEFT JOIN Warehouse w ON w.fchrWarehouseID = e.fchrGuid WHERE e.autoid = @p0 ORDER BY x.autoid", exec);
        }

        /// <summary>The lines of the latest execution of number AdjustPriceNo for the customer or warehouse, with no quantity yet.</summary>
        private DataTable FillLines(XmlElement q, int type, string guid)
        {
            // MAX over no rows is NULL, and Scalar returns that as null, so ?? -1 yields the empty
            // layout.
            object exec = Scalar("SELECT MAX(autoid) FROM AdjustExec WHERE intType = @p0 AND fchrReceiptNo = @p1 AND fchrGuid = @p2",
                type, q.GetAttribute("AdjustPriceNo"), guid);
            return ExecutionLines(type, exec ?? -1, true);
        }

        /// <summary>Records a supplementary execution under the executed number plus -B and a sequence.</summary>
        private DataTable DoFillAdjPrice(XmlElement q, XmlElement reply, int type)
        {
            // fchrReceiptno is the executed voucher's number. Any execution of that number and
            // type supplies the voucher id.
            string no = q.GetAttribute("fchrReceiptno");
            object voucher = Scalar("SELECT fchrAdjustPriceID FROM AdjustExec WHERE fchrReceiptNo = @p0 AND intType = @p1", no, type);
            if (voucher == null) throw new BussinessException("调价单未执行，不能补调价！");
            // Counts the existing supplements of the number across both types. With X-B01 and
            // X-B02 already recorded, the count is 2 and the new number is X-B03.
            object count = Scalar("SELECT COUNT(*) FROM AdjustExec WHERE fchrReceiptNo LIKE @p0", no + "-B%");
            string fill = no + "-B" + (Convert.ToInt32(count) + 1).ToString("00");
            // Only the supplementary execution and its lines are recorded; CustomerPrice and
            // Product are not changed.
            RecordExecution(q, fill, voucher.ToString(), type, q.GetAttribute("fchrGUID"));
            reply.SetAttribute("fchrReceiptNo", fill);
            return null;
        }

        #endregion
    }
}
