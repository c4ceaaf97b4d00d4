// Stand-in for ComponentOne's C1.C1Excel: reads an .xls workbook through NPOI.
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class C1XLBook
    {
        private readonly List<XLSheet> m_Sheets = new List<XLSheet>();

        public XLSheetCollection Sheets { get { return new XLSheetCollection(m_Sheets); } }

        public void Load(string fileName)
        {
            m_Sheets.Clear();
            using (FileStream fs = File.OpenRead(fileName))
            {
                IWorkbook book = new HSSFWorkbook(fs);
                for (int i = 0; i < book.NumberOfSheets; i++)
                    m_Sheets.Add(new XLSheet(book.GetSheetAt(i)));
            }
        }
    }

    public class XLSheetCollection
    {
        private readonly List<XLSheet> m_List;
        internal XLSheetCollection(List<XLSheet> list) { m_List = list; }
        public XLSheet this[int index] { get { return m_List[index]; } }
    }

    public class XLSheet
    {
        private readonly ISheet m_Sheet;
        internal XLSheet(ISheet sheet) { m_Sheet = sheet; }

        public XLRowCollection Rows { get { return new XLRowCollection(m_Sheet.PhysicalNumberOfRows == 0 ? 0 : m_Sheet.LastRowNum + 1); } }

        public XLCell GetCell(int row, int col)
        {
            IRow r = m_Sheet.GetRow(row);
            ICell c = r == null ? null : r.GetCell(col);
            return c == null ? null : new XLCell(c);
        }
    }

    public class XLRowCollection
    {
        internal XLRowCollection(int count) { Count = count; }
        public int Count { get; private set; }
    }

    public class XLCell
    {
        private readonly ICell m_Cell;
        internal XLCell(ICell cell) { m_Cell = cell; }

        public object Value
        {
            get
            {
                switch (m_Cell.CellType)
                {
                    // Date cells are numeric in the file, so this returns their serial number as a
                    // double, where C1Excel gives a DateTime for a date-formatted cell.
                    case CellType.Numeric: return m_Cell.NumericCellValue;
                    case CellType.Boolean: return m_Cell.BooleanCellValue;
                    case CellType.Blank: return "";
                    default: return m_Cell.ToString();
                }
            }
        }
    }
}
