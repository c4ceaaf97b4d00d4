using System.Data;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>查询调价单: lists the price-adjustment vouchers; strPrictNo is the chosen number, "" when cancelled.</summary>
    public class frmAdjustManageVouchQuery : ListDialog
    {
        public string strPrictNo = "";

        public frmAdjustManageVouchQuery(Form owner, BussinessDistribute bussDist)
            : base("查询调价单", Vouchers(bussDist), "fchrReceiptNo", "调价单号", "fdtmDate", "单据日期",
                "fchremployeeName", "制单人", "fbitAuditing", "已审核", "fbitNoUsed", "已关闭")
        {
            Owner = owner;
        }

        private static DataTable Vouchers(BussinessDistribute bussDist)
        {
            string xml = "<Root Action='QueryAdjustPriceHead' QueryType='QueryPriceNo' />";
            DataTable dt = null;
            bussDist.ExecuteBussiness("340003", ref xml, ref dt);
            return dt;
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
