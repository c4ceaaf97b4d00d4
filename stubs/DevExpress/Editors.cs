// Stand-in for DevExpress.XtraEditors: working editors over their WinForms counterparts, and the
// repository items (editor settings and events) that standalone and in-grid editors share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Combo, DropDown, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// Only kind is kept. Caption, width, enabled, visible, left placement, alignment and image
        /// are dropped, whereas DevExpress sets each of them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            HorzAlignment imageAlignment, Image image) : this(kind) { }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public new void AddRange(IEnumerable<EditorButton> buttons) { base.AddRange(buttons); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = true;
        }
        /// <summary>
        /// Beyond name, caption and width, only visible is kept. The format type and string,
        /// alignment and sort order are dropped, where DevExpress applies them to the popup column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder) : this(fieldName, caption, width)
        {
            Visible = visible;
        }
        public string FieldName { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
        public bool Visible { get; private set; }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// imageIndex is dropped, whereas DevExpress keeps it as the item's ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; }
        public string Description { get; private set; }
        public object Value { get; private set; }
        public override string ToString() { return Description; }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool m_ReadOnly;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Buttons = new EditorButtonCollection();
            Mask = new Mask.MaskProperties();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public EditorButtonCollection Buttons { get; private set; }
        /// <summary>
        /// The mask is only stored and no editor here reads it, while DevExpress editors restrict
        /// input by EditMask and MaskType.
        /// </summary>
        public Mask.MaskProperties Mask { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public string Caption { get; set; }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; OnChanged(); }
        }

        public event EventHandler EditValueChanged;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        internal event EventHandler Changed;

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        internal void RaiseEditValueChanged(object editor) { if (EditValueChanged != null) EditValueChanged(editor, EventArgs.Empty); }
        internal void RaiseLeave(object editor) { if (Leave != null) Leave(editor, EventArgs.Empty); }
        internal void RaiseKeyDown(object editor, KeyEventArgs e) { if (KeyDown != null) KeyDown(editor, e); }

        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit { }
    public class RepositoryItemTimeEdit : RepositoryItemTextEdit { public bool UseCtrlIncrement { get; set; } }
    public class RepositoryItemDateEdit : RepositoryItemTextEdit { }
    public class RepositoryItemCheckEdit : RepositoryItem { }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        public bool IsFloatValue { get; set; }
        public bool UseCtrlIncrement { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox { }

    public class ComboBoxItemCollection : List<object>
    {
        private readonly RepositoryItem m_Owner;
        internal ComboBoxItemCollection(RepositoryItem owner) { m_Owner = owner; }
        public void AddRange(object[] items) { base.AddRange(items); m_Owner.OnChanged(); }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public new void AddRange(IEnumerable<LookUpColumnInfo> columns) { base.AddRange(columns); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object m_DataSource;
        private IBindingList m_Watched;
        private string m_DisplayMember = "", m_ValueMember = "";

        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); NullText = "[EditValue is null]"; }

        /// <summary>
        /// Columns are only stored. The drop-down lists each row's DisplayMember text in a single
        /// column, where DevExpress shows one popup column per LookUpColumnInfo.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; private set; }
        public string NullText { get; set; }
        /// <summary>
        /// PopupWidth, DropDownRows, AutoSearchColumnIndex, ImmediatePopup, ShowFooter,
        /// ValidateOnEnterKey and TextEditStyle are only stored and change nothing here. In
        /// DevExpress they shape the popup and the typing in the box.
        /// </summary>
        public int PopupWidth { get; set; }
        public int DropDownRows { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool ShowFooter { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public TextEditStyles TextEditStyle { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;

        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                if (m_Watched != null) m_Watched.ListChanged -= OnListChanged;
                m_DataSource = value;
                m_Watched = value as IBindingList ?? (value is DataTable ? ((DataTable)value).DefaultView : null);
                if (m_Watched != null) m_Watched.ListChanged += OnListChanged;
                OnChanged();
            }
        }

        public string DisplayMember { get { return m_DisplayMember; } set { m_DisplayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return m_ValueMember; } set { m_ValueMember = value ?? ""; OnChanged(); } }

        private void OnListChanged(object sender, ListChangedEventArgs e) { OnChanged(); }

        /// <summary>The rows of the data source, in its order.</summary>
        internal IList Rows
        {
            get
            {
                if (m_DataSource == null) return new object[0];
                return ListBindingHelper.GetList(m_DataSource) as IList ?? new object[0];
            }
        }

        internal static object Field(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull || b == null || b is DBNull) return false;
            return a.Equals(b) || string.Equals(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            IList rows = Rows;
            for (int i = 0; i < rows.Count; i++)
                if (SameValue(Field(rows[i], fieldName), value)) return i;
            return -1;
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = Rows;
            return rowIndex < 0 || rowIndex >= rows.Count ? null : Field(rows[rowIndex], fieldName);
        }

        /// <summary>The display text of a value, or NullText when no row holds it.</summary>
        public string GetDisplayText(object value)
        {
            int i = GetDataSourceRowIndex(m_ValueMember, value);
            if (i < 0) return NullText;
            object text = GetDataSourceValue(m_DisplayMember, i);
            return text == null ? "" : text.ToString();
        }

        internal bool RaiseQueryPopUp(object editor)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(editor, e);
            return !e.Cancel;
        }

        internal object RaiseCloseUp(object editor, object value)
        {
            CloseUpEventArgs e = new CloseUpEventArgs(value);
            if (CloseUp != null) CloseUp(editor, e);
            return e.AcceptValue ? e.Value : null;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: a control holding one inner WinForms control.</summary>
    public class BaseEdit : UserControl
    {
        private readonly RepositoryItem m_Properties;

        protected BaseEdit(RepositoryItem properties, Control inner)
        {
            m_Properties = properties;
            Inner = inner;
            Size = new Size(100, 21);
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && EnterMoveNextControl && Parent != null)
                    Parent.SelectNextControl(this, true, true, true, true);
            };
            properties.Changed += (s, e) => OnPropertiesChanged();
        }

        protected Control Inner { get; private set; }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;

        public virtual object EditValue { get; set; }

        public override string Text { get { return Inner.Text; } set { Inner.Text = value; } }

        protected RepositoryItem PropertiesCore { get { return m_Properties; } }

        protected virtual void OnPropertiesChanged() { }

        protected void RaiseEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            m_Properties.RaiseEditValueChanged(this);
        }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties) : base(properties, new TextBox())
        {
            Inner.TextChanged += (s, e) => RaiseEditValueChanged();
        }

        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)PropertiesCore; } }

        /// <summary>
        /// DevExpress keeps the object assigned to EditValue, but this returns the text, so an int
        /// or decimal set here reads back as a string.
        /// </summary>
        public override object EditValue
        {
            get { return Inner.Text; }
            set { Inner.Text = value == null || value is DBNull ? "" : value.ToString(); }
        }

        protected override void OnPropertiesChanged()
        {
            ((TextBox)Inner).ReadOnly = Properties.ReadOnly;
            if (Properties.Appearance.Options.UseBackColor) Inner.BackColor = Properties.Appearance.BackColor;
        }
    }

    /// <summary>The in-place editor of a spin column; EditValue is a decimal.</summary>
    public class SpinEdit : TextEdit
    {
        internal SpinEdit(RepositoryItemSpinEdit properties) : base(properties) { }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)PropertiesCore; } }

        public override object EditValue
        {
            get { decimal d; return decimal.TryParse(Inner.Text, out d) ? d : 0m; }
            set { base.EditValue = value; }
        }
    }

    public class SimpleButton : Button { }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() : base(new RepositoryItemCheckEdit(), new CheckBox())
        {
            ((CheckBox)Inner).CheckedChanged += (s, e) =>
            {
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
                RaiseEditValueChanged();
            };
        }

        public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)PropertiesCore; } }
        public event EventHandler CheckedChanged;

        public bool Checked { get { return ((CheckBox)Inner).Checked; } set { ((CheckBox)Inner).Checked = value; } }

        public override object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }

        protected override void OnPropertiesChanged()
        {
            Inner.Text = Properties.Caption;
            ((CheckBox)Inner).AutoCheck = !Properties.ReadOnly;
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        /// <summary>
        /// The list is a DropDownList, so nothing can be typed, whereas the DevExpress ComboBoxEdit
        /// accepts text outside its items by default.
        /// </summary>
        public ComboBoxEdit() : base(new RepositoryItemComboBox(), new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
                RaiseEditValueChanged();
            };
        }

        private ComboBox Combo { get { return (ComboBox)Inner; } }
        public RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)PropertiesCore; } }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex { get { return Combo.SelectedIndex; } set { Combo.SelectedIndex = value; } }

        public override object EditValue
        {
            get { return Combo.SelectedItem; }
            // A value missing from the items gives index -1 and an empty selection; DevExpress
            // keeps such a value as EditValue and shows it.
            set { Combo.SelectedIndex = value == null ? -1 : Combo.Items.IndexOf(value); }
        }

        protected override void OnPropertiesChanged()
        {
            // Items are copied only when the counts differ, so replacing them with as many other
            // items leaves the list unchanged; DevExpress reflects every change to Items.
            if (Combo.Items.Count != Properties.Items.Count)
            {
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.ToArray());
            }
            if (Properties.Appearance.Options.UseFont && Properties.Appearance.Font != null) Combo.Font = Properties.Appearance.Font;
            Combo.Enabled = !Properties.ReadOnly;
        }
    }

    public class DateEdit : BaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit(), new DateTimePicker { Format = DateTimePickerFormat.Short })
        {
            Picker.ValueChanged += (s, e) => RaiseEditValueChanged();
        }

        private DateTimePicker Picker { get { return (DateTimePicker)Inner; } }
        public RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)PropertiesCore; } }

        public DateTime DateTime { get { return Picker.Value; } set { Picker.Value = value; } }

        public override object EditValue
        {
            get { return Picker.Value; }
            // Null or DBNull leaves the date as it was, whereas in DevExpress it clears the editor
            // to empty.
            set { if (value != null && !(value is DBNull)) Picker.Value = Convert.ToDateTime(value); }
        }

        public override string Text
        {
            get { return Picker.Value.ToShortDateString(); }
            set { DateTime d; if (DateTime.TryParse(value, out d)) Picker.Value = d; }
        }

        protected override void OnPropertiesChanged() { Picker.Enabled = !Properties.ReadOnly; }
    }

    /// <summary>A drop-down over Properties.DataSource; EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : BaseEdit
    {
        private object m_EditValue;
        private bool m_Filling; // the list is being filled or set from EditValue

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItemLookUpEdit properties)
            : base(properties, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            Combo.DropDown += (s, e) => { if (!Properties.RaiseQueryPopUp(this)) Combo.DroppedDown = false; };
            // The row the user chooses by mouse or keyboard (Mono raises SelectionChangeCommitted for the mouse alone),
            // not the one the list is filled with or set to.
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (m_Filling) return;
                int i = Combo.SelectedIndex;
                EditValue = i < 0 ? null : RepositoryItemLookUpEdit.Field(Properties.Rows[i], Properties.ValueMember);
            };
            Inner.Leave += (s, e) => Properties.RaiseLeave(this);
            Inner.KeyDown += (s, e) => Properties.RaiseKeyDown(this, e);
            Fill();
        }

        /// <summary>A grid cell's in-place editor, holding the cell's value (it raises no EditValueChanged for it).</summary>
        internal LookUpEdit(RepositoryItemLookUpEdit properties, object value) : this(properties) { m_EditValue = value; }

        private ComboBox Combo { get { return (ComboBox)Inner; } }
        public RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)PropertiesCore; } }

        public override object EditValue
        {
            get { return m_EditValue; }
            set
            {
                if (Equals(m_EditValue, value)) return;
                m_EditValue = value;
                Select();
                RaiseEditValueChanged();
            }
        }

        public int ItemIndex
        {
            get { return Properties.GetDataSourceRowIndex(Properties.ValueMember, m_EditValue); }
            set { EditValue = Properties.GetDataSourceValue(Properties.ValueMember, value); }
        }

        public override string Text
        {
            get { return ItemIndex < 0 ? Properties.NullText : Properties.GetDisplayText(m_EditValue); }
            set { }
        }

        public object GetColumnValue(string fieldName) { return Properties.GetDataSourceValue(fieldName, ItemIndex); }

        protected override void OnPropertiesChanged() { Fill(); }

        private void Fill()
        {
            if (m_Filling) return;
            m_Filling = true;
            Combo.Items.Clear();
            foreach (object row in Properties.Rows)
            {
                object text = RepositoryItemLookUpEdit.Field(row, Properties.DisplayMember);
                Combo.Items.Add(text == null ? "" : text.ToString());
            }
            Combo.Enabled = !Properties.ReadOnly;
            Select();
            m_Filling = false;
        }

        private new void Select()
        {
            bool filling = m_Filling;
            m_Filling = true;
            int i = ItemIndex;
            if (i < Combo.Items.Count && Combo.SelectedIndex != i) Combo.SelectedIndex = i;
            m_Filling = filling;
        }
    }
}
