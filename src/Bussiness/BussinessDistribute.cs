/*
 * Dispatches form requests and holds the database helpers that every part of the class uses. The
 * constructor opens one SQLite connection, runs the embedded OfflineDRP.sql script and fills the
 * handler table through the Register* methods. ExecuteBussiness and Query both go through
 * Dispatch, which parses the request XML, finds a handler, runs it inside one transaction and
 * turns known failures into an ErrorInfo reply. Handlers reach the database only through Exec,
 * Scalar and Select, whose positional arguments bind as @p0, @p1, …, and Select types its columns
 * from their name prefixes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;
using Mono.Data.Sqlite;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>
    /// The business layer behind the forms: requests are a &lt;Root Action=… /&gt; document, dispatched on
    /// the business code, the Action and the query type, and served from the offline SQLite database.
    /// Replies: 0 with the header in xml's root attributes, or -1 with &lt;Root ErrorInfo="…"/&gt;.
    /// </summary>
    public partial class BussinessDistribute
    {
        /// <summary>
        /// Receives the request's root, the reply root on which header attributes are set, and the
        /// caller's table (null from Query). The table it returns becomes the caller's dt.
        /// </summary>
        private delegate DataTable Handler(XmlElement request, XmlElement reply, DataTable input);

        /// <summary>
        /// Opened once in the constructor. Every command and every Dispatch transaction runs on it.
        /// </summary>
        private readonly SqliteConnection m_Conn;
        /// <summary>
        /// Keyed by "code/Action" or "code/Action/QueryType". Register overwrites an existing key,
        /// so the later registration of a key wins.
        /// </summary>
        private readonly Dictionary<string, Handler> m_Handlers = new Dictionary<string, Handler>();

        /// <summary>A failure the reply names in ErrorInfo.</summary>
        private class BussinessException : Exception
        {
            public BussinessException(string message) : base(message) { }
        }

        public BussinessDistribute() : this(ConfigurationManager.AppSettings["Database"] ?? "OfflineDRP.db") { }

        public BussinessDistribute(string databaseFile)
        {
            // A relative file name resolves against the application's base directory, not against
            // the current directory.
            if (!Path.IsPathRooted(databaseFile))
                databaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, databaseFile);
            m_Conn = new SqliteConnection("Data Source=" + databaseFile);
            m_Conn.Open();
            // The embedded script runs on every construction, against a database that may already
            // exist.
            using (Stream s = typeof(BussinessDistribute).Assembly.GetManifestResourceStream("OfflineDRP.sql"))
            using (StreamReader reader = new StreamReader(s))
            using (SqliteCommand cmd = new SqliteCommand(reader.ReadToEnd(), m_Conn))
                cmd.ExecuteNonQuery();
            RegisterCommon();
            RegisterAdjustPrice();
            RegisterCheckStock();
            RegisterTakingVouch();
        }

        public int ExecuteBussiness(string code, ref string xml, ref DataTable dt)
        {
            // The caller's table goes to the handler as input, and dt is cleared so it returns
            // only the handler's result.
            DataTable input = dt;
            dt = null;
            return Dispatch(code, ref xml, input, out dt);
        }

        public int Query(string code, ref string xml, ref DataSet ds)
        {
            DataTable dt;
            // ds stays null on error and whenever the handler returns no table.
            ds = null;
            int result = Dispatch(code, ref xml, null, out dt);
            if (dt != null)
            {
                ds = new DataSet();
                ds.Tables.Add(dt);
            }
            return result;
        }

        /// <summary>The operator named in App.config.</summary>
        public string GetUserInfo()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Root");
            root.SetAttribute("ID", ConfigurationManager.AppSettings["OperatorID"] ?? "");
            root.SetAttribute("Name", ConfigurationManager.AppSettings["OperatorName"] ?? "");
            root.SetAttribute("DepartmentID", ConfigurationManager.AppSettings["OperatorDepartmentID"] ?? "");
            doc.AppendChild(root);
            return doc.OuterXml;
        }

        private int Dispatch(string code, ref string xml, DataTable input, out DataTable dt)
        {
            dt = null;
            XmlDocument replyDoc = new XmlDocument();
            XmlElement reply = replyDoc.CreateElement("Root");
            replyDoc.AppendChild(reply);
            SqliteTransaction tran = null;
            try
            {
                XmlDocument request = new XmlDocument();
                request.LoadXml(xml);
                XmlElement root = request.DocumentElement;
                string action = root.GetAttribute("Action");
                Handler handler;
                // Code 340003 with Action QueryAdjustPriceHead and QueryType 98 matches the
                // three-part key. Without a matching key, the lookup falls back to
                // "340003/QueryAdjustPriceHead". An absent QueryType reads as "", so the first try
                // is "code/action/".
                if (!m_Handlers.TryGetValue(code + "/" + action + "/" + root.GetAttribute("QueryType"), out handler)
                    && !m_Handlers.TryGetValue(code + "/" + action, out handler))
                    throw new BussinessException("未知的业务：" + code + " " + action + " " + root.GetAttribute("QueryType"));
                // The transaction starts only after parsing and lookup, so failures there have
                // nothing to roll back.
                tran = m_Conn.BeginTransaction();
                dt = handler(root, reply, input);
                tran.Commit();
                xml = replyDoc.OuterXml;
                return 0;
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                // Only these four exception types become a -1 reply; any other is rethrown after
                // the rollback. Attributes the handler set before failing are removed, so
                // ErrorInfo stands alone.
                if (!(ex is BussinessException || ex is XmlException || ex is SqliteException || ex is FormatException)) throw;
                dt = null;
                reply.RemoveAllAttributes();
                reply.SetAttribute("ErrorInfo", ex.Message);
                xml = replyDoc.OuterXml;
                return -1;
            }
        }

        private void Register(string key, Handler handler) { m_Handlers[key] = handler; }

        #region database helpers

        private SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, m_Conn);
            // args[i] binds as @p{i}, and null becomes DBNull.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i] ?? DBNull.Value));
            return cmd;
        }

        private int Exec(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args)) return cmd.ExecuteNonQuery();
        }

        private object Scalar(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args))
            {
                object o = cmd.ExecuteScalar();
                // DBNull, as from MAX over no rows, comes back as null, so callers can test with
                // == null or ??.
                return o is DBNull ? null : o;
            }
        }

        /// <summary>
        /// Runs a query into a new table typed by the column names: flot* decimal, fdtm* DateTime,
        /// fbit* bool (but fbitStatus), the rest text.
        /// </summary>
        private DataTable Select(string sql, params object[] args)
        {
            DataTable t = new DataTable("Table");
            using (SqliteCommand cmd = Command(sql, args))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                // Column types come from the names alone, not from SQLite's storage classes.
                for (int i = 0; i < r.FieldCount; i++) t.Columns.Add(r.GetName(i), TypeOf(r.GetName(i)));
                while (r.Read())
                {
                    DataRow row = t.NewRow();
                    for (int i = 0; i < r.FieldCount; i++) row[i] = ToColumn(r.GetValue(i), t.Columns[i].DataType);
                    t.Rows.Add(row);
                }
            }
            t.AcceptChanges();
            return t;
        }

        /// <summary>
        /// For example, flotPrice_f is decimal, fdtmDate is DateTime, fbitAudit is bool, and
        /// fbitStatus and fchrCheckType are text.
        /// </summary>
        private static Type TypeOf(string name)
        {
            if (name.StartsWith("flot")) return typeof(decimal);
            if (name.StartsWith("fdtm")) return typeof(DateTime);
            if (name.StartsWith("fbit") && name != "fbitStatus") return typeof(bool);
            return typeof(string);
        }

        private static object ToColumn(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            // Decimals are rounded to four places as they are read.
            if (type == typeof(decimal)) return Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture), 4);
            if (type == typeof(DateTime)) return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            // A bool is true for any non-zero integer; SQLite stores these flags as integers.
            if (type == typeof(bool)) return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Turns text columns holding GUIDs into Guid columns (the stock-count form binds them to Guid fields).</summary>
        private static DataTable WithGuids(DataTable t, params string[] names)
        {
            // Clone copies only the schema, so column types can still change on the empty copy.
            DataTable typed = t.Clone();
            foreach (string n in names) typed.Columns[n].DataType = typeof(Guid);
            foreach (DataRow row in t.Rows)
            {
                DataRow copy = typed.NewRow();
                foreach (DataColumn c in t.Columns)
                    copy[c.Ordinal] = typed.Columns[c.Ordinal].DataType == typeof(Guid) && !(row[c] is DBNull) && row[c].ToString() != ""
                        ? (object)new Guid(row[c].ToString()) : row[c];
                typed.Rows.Add(copy);
            }
            typed.AcceptChanges();
            return typed;
        }

        /// <summary>A date the forms sent (DateTime.ToString() or a short date of this process), as stored text.</summary>
        private static string DbDate(string text)
        {
            // Parsed in the current culture and written in the invariant culture, so stored dates
            // sort and compare as text.
            return DateTime.Parse(text).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>A number the forms sent ("" is 0).</summary>
        private static decimal Num(string text)
        {
            // Parsed in the current culture; bad text throws FormatException.
            return string.IsNullOrEmpty(text) ? 0m : decimal.Parse(text);
        }

        /// <summary>Puts the first row of a table into the reply's attributes, in the forms' value formats.</summary>
        private static void ReplyRow(XmlElement reply, DataRow row)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                object v = row[c];
                // DBNull becomes ""; every other value uses its ToString in the current culture.
                reply.SetAttribute(c.ColumnName, v is DBNull ? "" : v.ToString());
            }
        }

        #endregion
    }
}
