using System.Data;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.WareHouseManage
{
    /// <summary>Shows a table of barcodes: the codes an import rejected, or (mode 1) the codes stored for a sheet.</summary>
    public class ErrLoadinBarCodeForm : ListDialog
    {
        public ErrLoadinBarCodeForm(DataTable errors) : base("条码错误信息", errors) { }

        public ErrLoadinBarCodeForm(DataTable codes, int mode) : base(mode == 1 ? "单据条码" : "条码错误信息", codes) { }
    }
}
