/*
 * Test driver for the forms: each instance owns a temporary database file and the business layer
 * built on it, opens forms through Program.CreateForm, and reaches their non-public controls by
 * reflection to click, type and read. Modal boxes block the clicking code, so a Windows Forms
 * timer answers them from inside the modal loop. It answers message boxes from queued answers
 * while recording their text, file dialogs from queued paths, and other dialogs through one-shot
 * OnDialog handlers. Answers, paths and handlers must therefore be queued before the click that
 * opens the dialog. AnswerModal scans every open form of the process, which is why the assembly
 * runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Mono.Data.Sqlite;
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdjustPriceManage.Tests
{
    /// <summary>
    /// Opens forms as the start does, on a fresh database, presses their buttons and answers the
    /// message boxes and dialogs they open (a timer looks for them while they run modally).
    /// </summary>
    public sealed class Ui : IDisposable
    {
        /// <summary>
        /// Text of each message box answered, in the order shown; tests read the last or an earlier
        /// entry.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public readonly BussinessDistribute Bussiness;
        public readonly string Database;
        private readonly Queue<DialogResult> m_Answers = new Queue<DialogResult>();
        private readonly Queue<string> m_Files = new Queue<string>();
        /// <summary>
        /// One-shot handlers keyed by exact dialog type, tried in registration order.
        /// </summary>
        private readonly List<KeyValuePair<Type, Action<Form>>> m_Dialogs = new List<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// Its Tick arrives through the message loop, which a modal dialog keeps running, so
        /// AnswerModal runs while ShowDialog blocks the code that clicked.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 30 };
        /// <summary>
        /// Forms opened by Open, disposed in Dispose.
        /// </summary>
        private readonly List<Form> m_Forms = new List<Form>();

        public Ui()
        {
            // A new file name per instance, so no test sees another's data.
            Database = Path.Combine(Path.GetTempPath(), "drp-test-" + Guid.NewGuid().ToString("N") + ".db");
            Bussiness = new BussinessDistribute(Database);
            m_Timer.Tick += (s, e) => AnswerModal();
            m_Timer.Start();
        }

        public T Open<T>(params string[] args) where T : Form
        {
            // Program.CreateForm builds the form from the start arguments and this instance's
            // business layer.
            Form form = Program.CreateForm(args, Bussiness);
            m_Forms.Add(form);
            form.Show();
            // DoEvents lets the form's load and first layout run before the test touches it; the
            // cast fails if the form is not a T.
            Application.DoEvents();
            return (T)form;
        }

        /// <summary>The answer to the next message box (otherwise Yes, or OK).</summary>
        public void Answer(DialogResult answer) { m_Answers.Enqueue(answer); }

        /// <summary>The file the next open or save file dialog is given.</summary>
        public void File(string path) { m_Files.Enqueue(path); }

        /// <summary>Types a value into a grid cell as the user does (the cell must be editable).</summary>
        public static void Type(GridControl grid, int row, string field, object value)
        {
            DataGridView g = grid.InnerGrid;
            // First throws when no column is bound to field.
            DataGridViewColumn c = g.Columns.Cast<DataGridViewColumn>().First(x => x.DataPropertyName == field);
            Assert.False(g.ReadOnly || c.ReadOnly, field + " is not editable");
            // Making the cell current also moves the current row, so later actions on the current
            // row, such as deleting a line, act on this one.
            g.CurrentCell = g.Rows[row].Cells[c.Index];
            g.Rows[row].Cells[c.Index].Value = value;
            // DoEvents lets the grid's change handlers recompute the line before the test reads
            // it.
            Application.DoEvents();
        }

        /// <summary>Handles the next dialog of type T that opens modally.</summary>
        public void OnDialog<T>(Action<T> handle) where T : Form
        {
            // Wraps the typed handler so all handlers share one list; AnswerModal removes it on
            // first use.
            m_Dialogs.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => handle((T)f)));
        }

        public static T Get<T>(object target, string field)
        {
            // GetField does not return private fields declared on a base type, so the search
            // climbs the hierarchy until the field is found.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new ArgumentException(field);
        }

        public static void Call(object target, string method, params object[] args)
        {
            // Searches the runtime type only, so private methods of base types are not found; a
            // missing name leaves GetMethod null and the call throws.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Presses a button of a form (a toolbar button or a button control) as the user does.</summary>
        public void Click(object form, string button)
        {
            // Toolbar items and button controls need different casts; anything that is neither a
            // ToolStripItem nor a Button fails the cast.
            object b = Get<object>(form, button);
            if (b is ToolStripItem)
            {
                // The test fails here rather than pressing a button the user could not.
                Assert.True(((ToolStripItem)b).Enabled, button + " is disabled");
                ((ToolStripItem)b).PerformClick();
            }
            else
            {
                Assert.True(((Control)b).Enabled, button + " is disabled");
                ((Button)b).PerformClick();
            }
            // DoEvents lets anything the click posted run before the next step.
            Application.DoEvents();
        }

        public bool Enabled(object form, string button)
        {
            object b = Get<object>(form, button);
            // Same dispatch as Click, without pressing.
            return b is ToolStripItem ? ((ToolStripItem)b).Enabled : ((Control)b).Enabled;
        }

        /// <summary>Runs SQL on the test database (to set up what no form does, such as a month-end closing).</summary>
        public void Sql(string sql, params object[] args) { Scalar(sql, args); }

        /// <summary>
        /// Adds and audits a voucher through the business layer (P001: factory 100 -> 110, tier one
        /// 90 -> 99, tier two 85 -> 95, retail 200 -> 220); answers its reply (fchrAdjustPriceID, fchrReceiptNo).
        /// </summary>
        public System.Xml.XmlElement AuditedVoucher()
        {
            // Code 340002 first adds a voucher for P001 with old and new prices, then audits it;
            // the reply replaces xml through ref and carries the new fchrAdjustPriceID and
            // fchrReceiptNo.
            string xml = "<Root Action='Add' ReceiptID='' fchrReceiptno='' fdtmDate='" + DateTime.Today + "' fdtmUseDate='" + DateTime.Today +
                "' fchrMemo='' sMaker='张三'><Row fchrProductID='0b0d0001-0000-4000-8000-000000000001' flotOutPrice='100' flotOutPrice_f='110' " +
                "flotSalePrice='200' flotSalePrice_f='220' flotPrice1='90' flotPrice1_f='99' flotPrice2='85' flotPrice2_f='95'/></Root>";
            System.Data.DataTable dt = null;
            Assert.Equal(0, Bussiness.ExecuteBussiness("340002", ref xml, ref dt));
            System.Xml.XmlDocument reply = new System.Xml.XmlDocument();
            reply.LoadXml(xml);
            // The audit names the voucher by the id from the add reply.
            string audit = "<Root Action='Audit' ReceiptID='" + reply.DocumentElement.GetAttribute("fchrAdjustPriceID") + "'/>";
            Assert.Equal(0, Bussiness.ExecuteBussiness("340002", ref audit, ref dt));
            return reply.DocumentElement;
        }

        /// <summary>
        /// SQLite hands back integers or doubles, so the value is converted rather than cast, to
        /// compare with decimals.
        /// </summary>
        public decimal Number(string sql, params object[] args) { return Convert.ToDecimal(Scalar(sql, args)); }

        public object Scalar(string sql, params object[] args)
        {
            // A new connection per call on the business layer's file, closed by using, so Dispose
            // can delete the file.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Database))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, c))
                {
                    // Arguments bind by position to @p0, @p1 and so on, the names the test SQL
                    // uses.
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
                    return cmd.ExecuteScalar();
                }
            }
        }

        private void AnswerModal()
        {
            // A copy, since answering a box closes forms and changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms block the test; others are left alone.
                if (!f.Modal || !f.Visible) continue;
                // The message box form is recognised by type name; its text comes from a
                // non-public field, or the caption when that field is absent.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    DialogResult[] offered = f.Controls.OfType<Button>().Select(b => b.DialogResult).ToArray();
                    // A queued answer wins; otherwise Yes when the box offers it, else OK.
                    DialogResult answer = m_Answers.Count > 0 ? m_Answers.Dequeue() : offered.Contains(DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                    // Setting DialogResult closes the modal box; one form is handled per tick,
                    // hence the return.
                    f.DialogResult = answer;
                    return;
                }
                // A file dialog is filled only when a path is queued; otherwise it falls through
                // to the handlers.
                if (f.GetType().Name == "DialogForm" && m_Files.Count > 0)
                {
                    // The path goes into the editable combo box, then Open or Save is pressed.
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = m_Files.Dequeue();
                    f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    return;
                }
                // Matched on the exact type, not subclasses.
                int i = m_Dialogs.FindIndex(d => d.Key == f.GetType());
                if (i < 0) continue;
                Action<Form> handle = m_Dialogs[i].Value;
                // Removed before calling: the handler may open more modal windows, and ticks
                // during it must not run it again.
                m_Dialogs.RemoveAt(i);
                handle(f);
                return;
            }
        }

        public void Dispose()
        {
            // Stopping the timer first keeps AnswerModal away from forms being disposed.
            m_Timer.Stop();
            foreach (Form f in m_Forms) f.Dispose();
            Application.DoEvents();
            // Deleted after the forms are disposed and pending messages processed.
            System.IO.File.Delete(Database);
        }
    }
}
