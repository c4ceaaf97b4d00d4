// Stand-in for DevExpress.XtraGrid: a GridControl that shows its MainView's visible columns in a
// DataGridView over the same rows, and views whose row API acts on the bound rows (a DataTable, a
// DataView or a BindingSource). Edits, SetRowCellValue and the repository editors raise the events
// the forms handle; ExportToExcel writes the visible columns to an .xls through NPOI. A view that shows
// its footer gets each column's summary under it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Column and view settings reach the screen by calling back into the owning GridControl. A
    /// layout change rebuilds every DataGridView column through Rebind, and any other change only
    /// updates the matching column. Nothing is redrawn between GridControl.BeginInit and EndInit.
    /// Rebind sets a flag so that the cell changes it causes while rebinding are not passed on to
    /// the view as CellValueChanged. A view reads and writes rows only through its GridControl's
    /// list and CurrencyManager. So until a GridControl with a DataSource owns it, a view has no
    /// rows and its row methods do nothing.
    /// </summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { SummaryType = SummaryItemType.None; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The showInColumn argument is dropped in this stub, unlike DevExpress, which keeps it as
        /// the column whose group footer shows the summary. No group summary is ever drawn here.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat)
            : base(summaryType, fieldName, showInColumn, displayFormat) { }
        /// <summary>
        /// The tag argument is dropped in this stub, unlike DevExpress, which keeps it in the
        /// item's Tag.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat, object tag)
            : base(summaryType, fieldName, showInColumn, displayFormat) { }
    }

    public class GridColumnSummaryItem : GridSummaryItem { }

    /// <summary>
    /// Level nodes are only stored. This stub shows the MainView alone and no detail view for a
    /// relation, unlike DevExpress, where the level tree sets up master-detail views.
    /// </summary>
    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public new void AddRange(IEnumerable<GridLevelNode> nodes) { base.AddRange(nodes); }
    }

    public class GridLevelTree
    {
        public GridLevelTree() { Nodes = new GridLevelNodeCollection(); }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class EmbeddedNavigator { public string Name { get; set; } }

    public class ViewCollection : List<BaseView>
    {
        private readonly GridControl m_Grid;
        internal ViewCollection(GridControl grid) { m_Grid = grid; }
        public new void AddRange(IEnumerable<BaseView> views)
        {
            foreach (BaseView v in views) { Add(v); v.GridControl = m_Grid; }
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly EditGrid m_Grid;
        private readonly Panel m_Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        private BaseView m_MainView;
        private object m_DataSource;
        private bool m_Initializing, m_Pushing;
        private bool m_Chosen; // the user clicked a row in the list of the lookup cell being edited

        public GridControl()
        {
            BindingContext = new BindingContext();
            ViewCollection = new ViewCollection(this);
            RepositoryItems = new Repository.RepositoryItemCollection();
            LevelTree = new GridLevelTree();
            EmbeddedNavigator = new EmbeddedNavigator();
            m_Grid = new EditGrid
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersWidth = 24
            };
            Controls.Add(m_Grid);
            Controls.Add(m_Footer);
            m_Footer.Paint += (s, e) => PaintFooter(e.Graphics);
            m_Grid.Paint += (s, e) => m_Footer.Invalidate();
            m_Grid.EditorKeyDown = EditorKeyDown;
            m_Grid.DataError += (s, e) => e.ThrowException = false;
            m_Grid.CellValueChanged += OnCellValueChanged;
            m_Grid.CellFormatting += (s, e) =>
            {
                GridColumn col = e.ColumnIndex < 0 ? null : m_Grid.Columns[e.ColumnIndex].Tag as GridColumn;
                RepositoryItemLookUpEdit lookup = col == null ? null : col.ColumnEdit as RepositoryItemLookUpEdit;
                if (lookup == null || e.Value == null || e.Value is DBNull) return;
                e.Value = lookup.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            };
            m_Grid.CurrentCellChanged += (s, e) =>
            {
                GridView view = m_MainView as GridView;
                if (view != null && m_Grid.CurrentCell != null)
                    view.SetFocusedColumn(m_Grid.Columns[m_Grid.CurrentCell.ColumnIndex].Tag as GridColumn, false);
            };
            m_Grid.KeyDown += (s, e) => OnGridKey(e);
            m_Grid.KeyPress += (s, e) => { GridView v = m_MainView as GridView; if (v != null) v.RaiseKeyPress(e); };
            m_Grid.DoubleClick += (s, e) => { GridView v = m_MainView as GridView; if (v != null) v.RaiseDoubleClick(); };
            m_Grid.EditingControlShowing += OnEditingControlShowing;
            m_Grid.CellBeginEdit += (s, e) =>
            {
                // The editor lists the display texts of the lookup's rows as they are now; it opens on the one the cell holds.
                DataGridViewComboBoxCell cell = m_Grid[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                if (cell == null) return;
                RepositoryItemLookUpEdit lookup = (RepositoryItemLookUpEdit)((GridColumn)m_Grid.Columns[e.ColumnIndex].Tag).ColumnEdit;
                cell.Items.Clear();
                foreach (object row in lookup.Rows) cell.Items.Add(Convert.ToString(RepositoryItemLookUpEdit.Field(row, lookup.DisplayMember)));
            };
        }

        public ViewCollection ViewCollection { get; private set; }
        public Repository.RepositoryItemCollection RepositoryItems { get; private set; }
        public GridLevelTree LevelTree { get; private set; }
        public EmbeddedNavigator EmbeddedNavigator { get; private set; }
        /// <summary>
        /// Setting this shows nothing in this stub, unlike DevExpress, which shows the data
        /// navigator under the grid.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public event KeyEventHandler ProcessGridKey;

        /// <summary>The DataGridView that shows the rows (for the user and the tests).</summary>
        public DataGridView InnerGrid { get { return m_Grid; } }

        public BaseView MainView
        {
            get { return m_MainView; }
            set
            {
                m_MainView = value;
                if (value != null) value.GridControl = this;
                Rebind();
            }
        }

        public object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; Rebind(); }
        }

        internal IList List
        {
            get { return m_DataSource == null ? null : ListBindingHelper.GetList(m_DataSource) as IList; }
        }

        internal CurrencyManager CurrencyManager
        {
            get { return m_DataSource == null ? null : BindingContext[m_DataSource] as CurrencyManager; }
        }

        public void BeginInit() { m_Initializing = true; }
        public void EndInit() { m_Initializing = false; Rebind(); }

        internal void Rebind()
        {
            if (m_Initializing) return;
            m_Pushing = true;
            try
            {
                EndEdit();
                m_Grid.DataSource = null;
                m_Grid.Columns.Clear();
                GridView view = m_MainView as GridView;
                if (view == null) return;
                m_Footer.Visible = view.OptionsView.ShowFooter;
                List<GridColumn> shown = view.VisibleColumns.ToList();
                foreach (GridColumn col in shown.Concat(view.Columns.Except(shown))) m_Grid.Columns.Add(MakeColumn(col));
                m_Grid.ReadOnly = !view.OptionsBehavior.Editable;
                m_Grid.DataSource = m_DataSource;
            }
            finally { m_Pushing = false; }
        }

        private DataGridViewColumn MakeColumn(GridColumn col)
        {
            DataGridViewColumn c;
            RepositoryItemLookUpEdit lookup = col.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookup != null)
                c = new DataGridViewComboBoxColumn { CellTemplate = new LookupCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
            else c = new DataGridViewTextBoxColumn();
            c.Tag = col;
            c.Name = col.Name;
            c.DataPropertyName = col.FieldName;
            UpdateColumn(c, col);
            return c;
        }

        /// <summary>A lookup cell: the grid commits a chosen row itself (CommitLookup), so leaving the editor keeps what the cell holds.</summary>
        private class LookupCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return Value;
            }
        }

        private static void UpdateColumn(DataGridViewColumn c, GridColumn col)
        {
            c.HeaderText = col.Caption;
            c.Visible = col.IsShown;
            c.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
            if (col.Width > 0) c.Width = col.Width;
            if (col.DisplayFormat.FormatType != FormatType.None) c.DefaultCellStyle.Format = col.DisplayFormat.FormatString;
        }

        private DataGridViewColumn FindColumn(GridColumn col)
        {
            foreach (DataGridViewColumn c in m_Grid.Columns) if (c.Tag == col) return c;
            return null;
        }

        /// <summary>A column's settings changed: show them, or lay the grid out anew.</summary>
        internal void ColumnChanged(GridColumn col, bool layout)
        {
            if (m_Initializing || !(m_MainView is GridView) || !((GridView)m_MainView).Columns.Contains(col)) return;
            DataGridViewColumn c = FindColumn(col);
            if (layout || c == null) Rebind();
            else UpdateColumn(c, col);
        }

        internal void ViewChanged(GridView view)
        {
            if (!m_Initializing && view == m_MainView) m_Grid.ReadOnly = !view.OptionsBehavior.Editable;
        }

        internal void FocusCell(int row, GridColumn col)
        {
            DataGridViewColumn c = FindColumn(col);
            if (c == null || !c.Visible || row < 0 || row >= m_Grid.Rows.Count) return;
            try { m_Grid.CurrentCell = m_Grid.Rows[row].Cells[c.Index]; } catch (InvalidOperationException) { }
        }

        /// <summary>Posts the cell being edited (an untouched one keeps its value) and leaves no cell current.</summary>
        internal void EndEdit()
        {
            if (m_Grid.IsCurrentCellInEditMode)
            {
                if (!m_Grid.IsCurrentCellDirty) m_Grid.CancelEdit();
                m_Grid.EndEdit();
            }
            try { m_Grid.CurrentCell = null; } catch (ArgumentOutOfRangeException) { }
        }

        private void OnGridKey(KeyEventArgs e)
        {
            if (ProcessGridKey != null) ProcessGridKey(this, e);
            GridView v = m_MainView as GridView;
            if (v != null) v.RaiseKeyDown(e);
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_Pushing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridView view = m_MainView as GridView;
            GridColumn col = m_Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (view == null || col == null) return;
            object value = m_Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            using (BaseEdit editor = InPlaceEditor(col, value))
                if (editor is LookUpEdit && value != null) col.ColumnEdit.RaiseEditValueChanged(editor);
            view.RaiseCellValueChanged(e.RowIndex, col, value);
        }

        /// <summary>Makes the column's in-place editor holding the value; a spin editor raises the repository item's EditValueChanged as it takes it, a lookup does not.</summary>
        private static BaseEdit InPlaceEditor(GridColumn col, object value)
        {
            RepositoryItemLookUpEdit lookup = col.ColumnEdit as RepositoryItemLookUpEdit;
            RepositoryItemSpinEdit spin = col.ColumnEdit as RepositoryItemSpinEdit;
            if (lookup != null) return new LookUpEdit(lookup, value);
            return spin == null ? null : new SpinEdit(spin) { EditValue = value };
        }

        /// <summary>A row chosen in a lookup's drop-down: the cell takes that row's ValueMember.</summary>
        private void CommitLookup(string text)
        {
            DataGridViewCell cell = m_Grid.CurrentCell;
            GridColumn col = cell == null ? null : m_Grid.Columns[cell.ColumnIndex].Tag as GridColumn;
            RepositoryItemLookUpEdit lookup = col == null ? null : col.ColumnEdit as RepositoryItemLookUpEdit;
            m_Chosen = false;
            if (lookup == null || !m_Grid.IsCurrentCellInEditMode) return;
            int i = lookup.GetDataSourceRowIndex(lookup.DisplayMember, text);
            m_Grid.EndEdit();
            if (i >= 0) cell.Value = lookup.GetDataSourceValue(lookup.ValueMember, i);
        }

        /// <summary>A key in a cell editor: the column editor's KeyDown (Enter first posts the value), then the grid's and the view's.</summary>
        private void EditorKeyDown(Control ctl, KeyEventArgs k)
        {
            if (ctl is ComboBox && k.KeyCode == Keys.F4) ((ComboBox)ctl).DroppedDown = true; // as Alt+Down does
            if (ctl is ComboBox && ((ComboBox)ctl).DroppedDown) return;
            DataGridViewCell cell = m_Grid.CurrentCell; // the form may move on when a lookup commits
            GridColumn col = cell == null ? null : m_Grid.Columns[cell.ColumnIndex].Tag as GridColumn;
            if (col != null && col.ColumnEdit != null)
            {
                if (k.KeyCode == Keys.Enter && ctl is ComboBox && !Equals(ctl.Text, cell.FormattedValue)) CommitLookup(ctl.Text);
                else if (k.KeyCode == Keys.Enter) m_Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                using (BaseEdit editor = InPlaceEditor(col, cell.Value))
                    col.ColumnEdit.RaiseKeyDown(editor, k);
            }
            OnGridKey(k);
        }

        /// <summary>Each column's summary under it, where the view shows its footer.</summary>
        private void PaintFooter(Graphics g)
        {
            GridView view = m_MainView as GridView;
            foreach (DataGridViewColumn c in m_Grid.Columns)
            {
                string text = view == null || !c.Visible ? null : view.SummaryText((GridColumn)c.Tag);
                Rectangle r = m_Grid.GetColumnDisplayRectangle(c.Index, false);
                if (text != null && r.Width > 0)
                    TextRenderer.DrawText(g, text, Font, new Rectangle(r.X, 0, r.Width - 2, m_Footer.ClientSize.Height), ForeColor,
                        TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>A DataGridView that hands Enter in a cell editor to the editor's KeyDown before its own Enter behaviour.</summary>
        private class EditGrid : DataGridView
        {
            internal Action<Control, KeyEventArgs> EditorKeyDown;

            protected override bool ProcessDialogKey(Keys keyData)
            {
                // Enter in an open drop-down is the drop-down's own.
                if (keyData == Keys.Enter && EditingControl is ComboBox && ((ComboBox)EditingControl).DroppedDown) return false;
                if (keyData == Keys.Enter && EditingControl != null) EditorKeyDown(EditingControl, new KeyEventArgs(keyData));
                return base.ProcessDialogKey(keyData);
            }

            protected override void OnControlRemoved(ControlEventArgs e)
            {
                if (e.Control.Focused) Focus(); // an editor that closes with the focus hands it back to the grid
                base.OnControlRemoved(e);
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                // F4 and Alt+Down (which begin the edit) open a lookup cell's list, and the keys that follow go to it.
                ComboBox combo = EditingControl as ComboBox;
                if (combo != null && (e.KeyCode == Keys.F4 || e.KeyData == (Keys.Alt | Keys.Down)))
                {
                    combo.Focus();
                    combo.DroppedDown = true;
                    return true;
                }
                return base.ProcessDataGridViewKey(e);
            }
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Control ctl = e.Control;
            m_Chosen = false;
            if (ctl.Tag as string == "hooked") return;
            ctl.Tag = "hooked";
            ComboBox combo = ctl as ComboBox;
            // Mono raises SelectionChangeCommitted for a row clicked in the list; Enter commits the highlighted row (EditorKeyDown).
            // A list closed otherwise (Escape, a click outside it) shows again what the cell holds.
            if (combo != null)
            {
                combo.SelectionChangeCommitted += (s, a) => m_Chosen = true;
                combo.DropDownClosed += (s, a) => BeginInvoke((Action)(() =>
                {
                    if (m_Chosen) CommitLookup(combo.Text);
                    else if (m_Grid.EditingControl == combo) combo.SelectedIndex = combo.Items.IndexOf(m_Grid.CurrentCell.FormattedValue);
                }));
            }
            ctl.KeyDown += (s, k) => EditorKeyDown(ctl, k);
            ctl.Leave += (s, a) =>
            {
                GridColumn col = m_Grid.CurrentCell == null ? null : m_Grid.Columns[m_Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
                if (col != null && col.ColumnEdit != null)
                    using (BaseEdit editor = InPlaceEditor(col, m_Grid.CurrentCell.Value))
                        col.ColumnEdit.RaiseLeave(editor);
            };
        }
    }
}

namespace DevExpress.XtraGrid.Repository
{
    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn m_Owner;
        private bool m_AllowEdit = true, m_ReadOnly;
        internal OptionsColumn(GridColumn owner) { m_Owner = owner; AllowFocus = true; AllowMove = true; }

        public bool AllowEdit { get { return m_AllowEdit; } set { m_AllowEdit = value; m_Owner.Changed(false); } }
        public bool ReadOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; m_Owner.Changed(false); } }
        /// <summary>
        /// AllowFocus, AllowMove, AllowIncrementalSearch, AllowSort and AllowMerge are only stored
        /// here. Unlike in DevExpress, none of them changes what the user can do in the grid.
        /// </summary>
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// The filter options are only stored here. This stub shows no filter UI for them, unlike
        /// DevExpress.
        /// </summary>
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; }
    }

    public class GridColumn
    {
        private string m_Caption = "", m_FieldName = "";
        private bool m_Visible;
        private int m_VisibleIndex = -1, m_Width;
        private RepositoryItem m_ColumnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            OptionsFilter = new OptionsColumnFilter();
            // Neither appearance is applied to the shown column in this stub, unlike DevExpress,
            // where they style the header and the cells.
            AppearanceHeader = new AppearanceObject();
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            SummaryItem = new GridColumnSummaryItem();
        }

        internal GridView View { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public UnboundColumnType UnboundType { get; set; }

        public string Caption { get { return m_Caption; } set { m_Caption = value ?? ""; Changed(false); } }
        public string FieldName { get { return m_FieldName; } set { m_FieldName = value ?? ""; Changed(true); } }
        public int Width { get { return m_Width; } set { m_Width = value; Changed(false); } }
        public RepositoryItem ColumnEdit { get { return m_ColumnEdit; } set { m_ColumnEdit = value; Changed(true); } }

        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                if (value && m_VisibleIndex < 0) m_VisibleIndex = View == null ? 0 : View.Columns.Count;
                if (!value) m_VisibleIndex = -1;
                Changed(true);
            }
        }

        public int VisibleIndex
        {
            get { return m_VisibleIndex; }
            set { m_VisibleIndex = value; m_Visible = value >= 0; Changed(true); }
        }

        /// <summary>Whether the view shows the column (a banded column also needs a band).</summary>
        internal virtual bool IsShown { get { return m_Visible; } }

        internal void Changed(bool layout)
        {
            if (View != null && View.GridControl != null) View.GridControl.ColumnChanged(this, layout);
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView m_View;
        internal GridColumnCollection(GridView view) { m_View = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (GridColumn c in columns) { Add(c); c.View = m_View; }
            if (m_View.GridControl != null) m_View.GridControl.Rebind();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle; Column = column; Value = value;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle) { RowHandle = rowHandle; Valid = true; }
        public int RowHandle { get; private set; }
        public bool Valid { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public abstract int RowCount { get; }
        /// <summary>
        /// These are empty in this stub, so a view does not hold back its changes between BeginInit
        /// and EndInit as it does in DevExpress. Only GridControl.BeginInit defers the rebinding.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior
    {
        private readonly GridView m_View;
        private bool m_Editable = true;
        internal GridOptionsBehavior(GridView view) { m_View = view; }
        public bool Editable { get { return m_Editable; } set { m_Editable = value; if (m_View.GridControl != null) m_View.GridControl.ViewChanged(m_View); } }
        public bool ShowEditorOnMouseUp { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowFooter is read only when the grid rebinds, so changing it later leaves the footer as
        /// it was until the next layout change; DevExpress shows or hides it at once. The other
        /// options are only stored, and this stub shows no group panel, no even/odd row appearance
        /// and no new item row.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsNavigation
    {
        /// <summary>
        /// These are only stored. Enter keeps the DataGridView's own move to the row below, unlike
        /// DevExpress, where EnterMoveNextColumn moves it to the next column.
        /// </summary>
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsCustomization { public bool AllowFilter { get; set; } }

    public class GridSummaryItemCollection : List<GridSummaryItem>
    {
        public new void AddRange(IEnumerable<GridSummaryItem> items) { base.AddRange(items); }
    }

    public class GridView : BaseView
    {
        private GridColumn m_FocusedColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsView = new GridOptionsView();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsCustomization = new GridOptionsCustomization();
            GroupSummary = new GridSummaryItemCollection();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridSummaryItemCollection GroupSummary { get; private set; }
        /// <summary>
        /// Only stored; neither changes scrolling or row spacing in this stub.
        /// </summary>
        public int HorzScrollStep { get; set; }
        public int RowSeparatorHeight { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        /// <summary>
        /// This event is never raised in this stub, unlike DevExpress, which raises it before a
        /// changed row loses focus.
        /// </summary>
        public event ValidateRowEventHandler ValidateRow;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler DoubleClick;

        /// <summary>The visible columns in display order.</summary>
        internal virtual IEnumerable<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.IsShown).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        private IList List { get { return GridControl == null ? null : GridControl.List; } }

        public override int RowCount { get { IList l = List; return l == null ? 0 : l.Count; } }

        public int FocusedRowHandle
        {
            get
            {
                CurrencyManager cm = GridControl == null ? null : GridControl.CurrencyManager;
                return cm == null || cm.Count == 0 ? -1 : cm.Position;
            }
            set
            {
                CurrencyManager cm = GridControl == null ? null : GridControl.CurrencyManager;
                if (cm == null || value < 0 || value >= cm.Count) return;
                GridControl.EndEdit();
                cm.Position = value;
            }
        }

        public GridColumn FocusedColumn
        {
            get { return m_FocusedColumn; }
            set { SetFocusedColumn(value, true); }
        }

        internal void SetFocusedColumn(GridColumn col, bool moveCell)
        {
            if (col == m_FocusedColumn) return;
            GridColumn prev = m_FocusedColumn;
            m_FocusedColumn = col;
            if (moveCell && GridControl != null && col != null) GridControl.FocusCell(FocusedRowHandle, col);
            if (FocusedColumnChanged != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(prev, col));
        }

        private object Row(int rowHandle)
        {
            IList l = List;
            return l == null || rowHandle < 0 || rowHandle >= l.Count ? null : l[rowHandle];
        }

        private PropertyDescriptor Field(string fieldName)
        {
            IList l = List;
            return l == null ? null : ListBindingHelper.GetListItemProperties(l).Find(fieldName, true);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = Row(rowHandle);
            PropertyDescriptor pd = row == null ? null : Field(fieldName);
            return pd == null ? null : pd.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = Row(rowHandle);
            PropertyDescriptor pd = row == null ? null : Field(column.FieldName);
            if (pd == null) return;
            pd.SetValue(row, value ?? DBNull.Value);
            RaiseCellValueChanged(rowHandle, column, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns[fieldName];
            if (column != null) SetRowCellValue(rowHandle, column, value);
            else
            {
                object row = Row(rowHandle);
                PropertyDescriptor pd = row == null ? null : Field(fieldName);
                if (pd != null) pd.SetValue(row, value ?? DBNull.Value);
            }
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

        /// <summary>Adds a row at the end, commits it to the source and focuses it.</summary>
        public void AddNewRow()
        {
            if (GridControl == null) return;
            GridControl.EndEdit();
            BindingSource bs = GridControl.DataSource as BindingSource;
            DataView rows = (bs != null ? bs.List : List) as DataView;
            if (rows != null) rows.Table.Rows.Add(rows.Table.NewRow());
            else
            {
                IBindingList l = List as IBindingList;
                if (l == null || !l.AllowNew) return;
                IEditableObject row = l.AddNew() as IEditableObject;
                if (row != null) row.EndEdit();
            }
            FocusedRowHandle = RowCount - 1;
        }

        public void DeleteRow(int rowHandle)
        {
            IList l = List;
            if (l == null || rowHandle < 0 || rowHandle >= l.Count) return;
            GridControl.EndEdit();
            l.RemoveAt(rowHandle);
        }

        public void ClearSorting()
        {
            object ds = GridControl == null ? null : GridControl.DataSource;
            if (ds is BindingSource) ((BindingSource)ds).RemoveSort();
            else if (List is DataView) ((DataView)List).Sort = "";
        }

        /// <summary>Writes the captions of the visible columns and their cell texts to an .xls file, one sheet row a line.</summary>
        public void ExportToExcel(string fileName)
        {
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            Dictionary<GridColumn, int[]> cells = new Dictionary<GridColumn, int[]>();
            int bandRows = ExportCaptions(sheet, cells);
            int lineRows = cells.Values.Select(p => p[0] + 1).DefaultIfEmpty(1).Max(), top = bandRows + lineRows;
            for (int r = 0; r < RowCount; r++)
                foreach (KeyValuePair<GridColumn, int[]> cell in cells)
                    Cell(sheet, top + r * lineRows + cell.Value[0], cell.Value[1]).SetCellValue(GetDisplayText(r, cell.Key));
            using (FileStream fs = File.Create(fileName)) book.Write(fs);
        }

        /// <summary>Writes the caption rows and places each visible column (row within a line, sheet column); answers the band caption rows.</summary>
        internal virtual int ExportCaptions(NPOI.SS.UserModel.ISheet sheet, Dictionary<GridColumn, int[]> cells)
        {
            foreach (GridColumn col in VisibleColumns)
            {
                cells[col] = new[] { 0, cells.Count };
                Cell(sheet, 0, cells.Count - 1).SetCellValue(col.Caption);
            }
            return 0;
        }

        internal static NPOI.SS.UserModel.ICell Cell(NPOI.SS.UserModel.ISheet sheet, int row, int column)
        {
            return (sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell(column);
        }

        private string GetDisplayText(int rowHandle, GridColumn col)
        {
            object value = GetRowCellValue(rowHandle, col);
            RepositoryItemLookUpEdit lookup = col.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookup != null) return value == null || value is DBNull ? "" : lookup.GetDisplayText(value);
            return col.DisplayFormat.Format(value);
        }

        /// <summary>The column's footer text: its Sum or Count over the rows shown, in its DisplayFormat; null for no summary.</summary>
        internal string SummaryText(GridColumn col)
        {
            GridColumnSummaryItem item = col.SummaryItem;
            if (item.SummaryType != SummaryItemType.Sum && item.SummaryType != SummaryItemType.Count) return null;
            decimal sum = 0, d;
            for (int r = 0; r < RowCount; r++)
                if (decimal.TryParse(Convert.ToString(GetRowCellValue(r, col)), out d)) sum += d;
            return string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat,
                item.SummaryType == SummaryItemType.Count ? (object)RowCount : sum);
        }

        internal void RaiseCellValueChanged(int rowHandle, GridColumn column, object value)
        {
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        internal void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); }
        internal void RaiseDoubleClick() { if (DoubleClick != null) DoubleClick(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// RowCount is only stored. A column never spans several caption or sheet rows here; only
    /// RowIndex places it.
    /// </summary>
    public class BandedGridColumn : GridColumn
    {
        public int RowCount { get; set; }
        public int RowIndex { get; set; }
        internal GridBand OwnerBand { get; set; }
        internal override bool IsShown { get { return base.IsShown && OwnerBand != null; } }
    }

    public class BandedGridColumnCollection : List<BandedGridColumn>
    {
        private readonly GridBand m_Band;
        internal BandedGridColumnCollection(GridBand band) { m_Band = band; }
        public new void Add(BandedGridColumn column) { base.Add(column); column.OwnerBand = m_Band; }
    }

    public class GridBandCollection : List<GridBand>
    {
        public new void AddRange(IEnumerable<GridBand> bands) { base.AddRange(bands); }
    }

    public class GridBand
    {
        public GridBand()
        {
            Children = new GridBandCollection();
            Columns = new BandedGridColumnCollection(this);
            AppearanceHeader = new AppearanceObject();
        }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Width, MinWidth, RowCount and AutoFillDown are only stored and shape neither the shown
        /// columns nor the export.
        /// </summary>
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int RowCount { get; set; }
        public bool AutoFillDown { get; set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public GridBandCollection Children { get; private set; }
        public BandedGridColumnCollection Columns { get; private set; }

        /// <summary>How many band caption rows the band and its children take.</summary>
        internal int Levels { get { return 1 + Children.Select(b => b.Levels).DefaultIfEmpty(0).Max(); } }

        /// <summary>
        /// Exports the band from sheet column start: its caption in caption row level, its visible columns'
        /// captions in row levels + RowIndex, side by side in each row, then its children; answers the next free column.
        /// </summary>
        internal int ExportCaptions(NPOI.SS.UserModel.ISheet sheet, int level, int levels, int start, Dictionary<GridColumn, int[]> cells)
        {
            GridView.Cell(sheet, level, start).SetCellValue(Caption ?? "");
            int next = start;
            foreach (IGrouping<int, BandedGridColumn> row in Columns.Where(c => c.IsShown).GroupBy(c => c.RowIndex))
            {
                int column = start;
                foreach (BandedGridColumn col in row)
                {
                    cells[col] = new[] { col.RowIndex, column };
                    GridView.Cell(sheet, levels + col.RowIndex, column++).SetCellValue(col.Caption);
                }
                next = Math.Max(next, column);
            }
            foreach (GridBand child in Children) next = child.ExportCaptions(sheet, level + 1, levels, next, cells);
            return Math.Max(next, start + 1);
        }

        /// <summary>The band's columns, those of several rows side by side (position first, then row), then its children's.</summary>
        internal IEnumerable<BandedGridColumn> AllColumns()
        {
            return Columns.Select(c => new { c, pos = Columns.Where(o => o.RowIndex == c.RowIndex).ToList().IndexOf(c) })
                .OrderBy(x => x.pos).ThenBy(x => x.c.RowIndex).Select(x => x.c)
                .Concat(Children.SelectMany(b => b.AllColumns()));
        }
    }

    /// <summary>
    /// On screen this stub shows the band columns as one flat row of DataGridView columns with no
    /// band headers, unlike DevExpress. Bands only set the column order and the caption rows of the
    /// Excel export.
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(); }
        public GridBandCollection Bands { get; private set; }

        internal override IEnumerable<GridColumn> VisibleColumns
        {
            get { return Bands.SelectMany(b => b.AllColumns()).Where(c => c.IsShown).Cast<GridColumn>().ToList(); }
        }

        /// <summary>The banded layout: a caption row a band level, a caption row a RowIndex, and a sheet row a RowIndex for each line.</summary>
        internal override int ExportCaptions(NPOI.SS.UserModel.ISheet sheet, Dictionary<GridColumn, int[]> cells)
        {
            int levels = Bands.Select(b => b.Levels).DefaultIfEmpty(0).Max(), column = 0;
            foreach (GridBand band in Bands) column = band.ExportCaptions(sheet, 0, levels, column, cells);
            return levels;
        }
    }

    /// <summary>
    /// This adds nothing to BandedGridView in this stub, so the advanced view's free placement of
    /// columns inside a band is not shown.
    /// </summary>
    public class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>The file formats a view exports to.</summary>
    public enum ExportTarget { Xls }
}
