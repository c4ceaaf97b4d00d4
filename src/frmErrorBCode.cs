using System.Data;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>Lists the barcodes an import rejected (BCode) with the reason (ErrMsg).</summary>
    public class frmErrorBCode : ListDialog
    {
        public frmErrorBCode(DataTable errors) : base("条码错误信息", errors, "BCode", "条码", "ErrMsg", "错误信息") { }
    }
}
