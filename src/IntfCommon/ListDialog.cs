using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;

namespace TORRAVIO.OfflineDRP.Interface.IntfCommon
{
    /// <summary>
    /// A dialog that lists rows (the given columns and captions, or all of them) and lets the user
    /// pick one with 确定 or a double click.
    /// </summary>
    public class ListDialog : Form
    {
        protected readonly DataGridView m_Grid = new DataGridView();

        /// <param name="columns">Pairs of field name and caption; none shows every column.</param>
        protected ListDialog(string caption, DataTable rows, params string[] columns)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.ReadOnly = true;
            m_Grid.AllowUserToAddRows = false;
            m_Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_Grid.AutoGenerateColumns = columns.Length == 0;
            for (int i = 0; i + 1 < columns.Length; i += 2)
                m_Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columns[i], HeaderText = columns[i + 1], Width = 120 });
            m_Grid.DataSource = rows;
            m_Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "确定" };
            ok.Click += (s, e) => Choose();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(m_Grid);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>The table a list request answers (null on failure).</summary>
        protected static DataTable Rows(BussinessDistribute bussDist, string code, string xml)
        {
            DataTable dt = null;
            bussDist.ExecuteBussiness(code, ref xml, ref dt);
            return dt;
        }

        /// <summary>The chosen row's value of a field, or null.</summary>
        protected object Chosen(string field)
        {
            DataRowView row = m_Grid.CurrentRow == null ? null : m_Grid.CurrentRow.DataBoundItem as DataRowView;
            return row == null ? null : row[field];
        }

        /// <summary>Takes the current row (a dialog that only shows closes).</summary>
        protected virtual void Choose()
        {
            if (m_Grid.CurrentRow == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
