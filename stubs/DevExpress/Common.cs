// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel: the enums and plain
// holders the forms set, and WaitDialogForm, a small window that shows its caption until disposed.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        public string Format(object value)
        {
            if (value == null || value is System.DBNull) return "";
            // FormatType is not consulted, so a FormatString is applied to any formattable value
            // even under FormatType.None; DevExpress ignores FormatString in that case.
            if (!string.IsNullOrEmpty(FormatString) && value is System.IFormattable)
                return ((System.IFormattable)value).ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class WaitDialogForm : Form
    {
        private readonly Label m_Label = new Label();

        public WaitDialogForm(string caption) : this(caption, "") { }

        public WaitDialogForm(string caption, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 60);
            m_Label.Dock = DockStyle.Fill;
            m_Label.TextAlign = ContentAlignment.MiddleCenter;
            m_Label.Text = caption;
            Controls.Add(m_Label);
            Show();
            Application.DoEvents();
        }

        public void SetCaption(string caption)
        {
            m_Label.Text = caption;
            Application.DoEvents();
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        /// <summary>
        /// Only holds its settings and nothing reads them, whereas DevExpress's DefaultLookAndFeel
        /// applies them to all its controls in the application.
        /// </summary>
        public DefaultLookAndFeel() { LookAndFeel = new UserLookAndFeel(); }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}
