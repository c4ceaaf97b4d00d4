/*
 * A list dialog over the price-adjustment vouchers returned by business code 340003. strPrictNo
 * starts as the owner's txtReceiptNo text and is replaced by the chosen fchrReceiptNo only when a
 * row is chosen.
 */
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>查询调价单: lists the price-adjustment vouchers; strPrictNo is the chosen number, or the one the calling form shows when cancelled.</summary>
    public class frmAdjustManageVouchQuery : ListDialog
    {
        public string strPrictNo = "";

        public frmAdjustManageVouchQuery(Form owner, BussinessDistribute bussDist)
            : base("查询调价单", Rows(bussDist, "340003", "<Root Action='QueryAdjustPriceHead' QueryType='QueryPriceNo' />"), "fchrReceiptNo", "调价单号", "fdtmDate", "单据日期",
                "fchremployeeName", "制单人", "fbitAuditing", "已审核", "fbitNoUsed", "已关闭")
        {
            Owner = owner;
            // Searches the owner's controls recursively; if no control is named txtReceiptNo,
            // indexing [0] throws IndexOutOfRangeException.
            strPrictNo = owner.Controls.Find("txtReceiptNo", true)[0].Text;
        }

        protected override void Choose()
        {
            object no = Chosen("fchrReceiptNo");
            if (no == null) return;
            strPrictNo = no.ToString();
            base.Choose();
        }
    }
}
