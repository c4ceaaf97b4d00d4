// Stand-in for the handheld barcode collector (a device, not rebuilt): the codes come from the
// collector's upload file, one code per line, chosen in a file dialog.
using System.Data;
using System.IO;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;

namespace TORRAVIO.OfflineDRP.Interface.npbarcodeINTF
{
    public class clsBarCodeINTF
    {
        /// <summary>Reads the upload file into a table: column 0 the line number, column 1 the code. 0 = read (or nothing chosen).</summary>
        public int dtGetBarCode(ref DataTable table)
        {
            table = new DataTable("BarCode");
            table.Columns.Add("intLine", typeof(int));
            table.Columns.Add("fchrBarCode", typeof(string));
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "条码采集器上传文件", Filter = "文本文件|*.txt|所有文件|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return 0;
                try
                {
                    foreach (string line in File.ReadAllLines(dialog.FileName))
                        if (line.Trim() != "") table.Rows.Add(table.Rows.Count + 1, line.Trim());
                }
                catch (IOException)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>Sends a barcode request (barCodeCheckIn, barCodeCheck) to the business layer under 300003.</summary>
        public int execBarCode(BussinessDistribute bussiness, string xml, ref DataTable table)
        {
            return bussiness.ExecuteBussiness("300003", ref xml, ref table);
        }
    }

    /// <summary>The out forms that frmFilialeCheckStorage uses (C# cannot overload the ref members on out).</summary>
    public static class clsBarCodeINTFExtensions
    {
        public static int dtGetBarCode(this clsBarCodeINTF barCode, out DataTable table)
        {
            table = null;
            return barCode.dtGetBarCode(ref table);
        }

        public static int execBarCode(this clsBarCodeINTF barCode, BussinessDistribute bussiness, string xml, out DataTable table)
        {
            table = null;
            return barCode.execBarCode(bussiness, xml, ref table);
        }
    }
}
