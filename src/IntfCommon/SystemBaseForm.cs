using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using TORRAVIO.OfflineDRP.Bussiness;

namespace TORRAVIO.OfflineDRP.Interface.IntfCommon
{
    /// <summary>
    /// Base of the forms: the business layer, the request document, the reply readers and the operator.
    /// </summary>
    public class SystemBaseForm : Form
    {
        protected internal BussinessDistribute m_BussDist;
        protected XmlDocument m_XML = new XmlDocument();
        protected string m_UserID = "";
        protected string m_UserDepartmentID = "";
        protected DefaultLookAndFeel childLF = new DefaultLookAndFeel();

        /// <summary>
        /// Shows the date pickers as short dates before the form's own Load: under Mono a picker parses
        /// the Text it is given in its display format, and the forms set it to ToShortDateString().
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ShortDates(Controls);
            base.OnLoad(e);
        }

        private static void ShortDates(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is DateTimePicker && ((DateTimePicker)c).Format == DateTimePickerFormat.Long)
                    ((DateTimePicker)c).Format = DateTimePickerFormat.Short;
                ShortDates(c.Controls);
            }
        }

        /// <summary>An attribute of the reply loaded in m_XML, "" when absent.</summary>
        protected string getAttribute(string name)
        {
            return m_XML.DocumentElement == null ? "" : m_XML.DocumentElement.GetAttribute(name);
        }

        /// <summary>A value of the operator's XML (see BussinessDistribute.GetUserInfo).</summary>
        protected string ReadFromXML(string key, ref XmlDocument doc)
        {
            return doc.DocumentElement == null ? "" : doc.DocumentElement.GetAttribute(key);
        }

        /// <summary>Shows the ErrorInfo of a failure reply (or the text itself) under the caption.</summary>
        protected void DisplayErrorInfo(string reply, string caption)
        {
            string text = reply;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reply);
                text = doc.DocumentElement.GetAttribute("ErrorInfo");
            }
            catch (XmlException) { }
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Reads the operator's id and department into m_UserID and m_UserDepartmentID.</summary>
        protected void GetUserInfo()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(m_BussDist.GetUserInfo());
            m_UserID = ReadFromXML("ID", ref doc);
            m_UserDepartmentID = ReadFromXML("DepartmentID", ref doc);
        }
    }
}
