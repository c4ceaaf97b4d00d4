using System.Data;
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>
    /// 调价单选择: the price adjustments a count of warehouse warehouseCode can be tied to (NORMAL: the
    /// audited vouchers; APPEND: the warehouse's executed adjustments). strID is the chosen one ("" when
    /// cancelled), ReceiptNO its number.
    /// </summary>
    public class FrmBalancePrepareList : ListDialog
    {
        public string strID = "";
        public string ReceiptNO = "";

        public FrmBalancePrepareList(BussinessDistribute bussDist, string warehouseCode, string mode)
            : base("调价单选择", Adjustments(bussDist, warehouseCode, mode), "fchrReceiptNo", "调价单号", "fdtmDate", "日期") { }

        private static DataTable Adjustments(BussinessDistribute bussDist, string warehouseCode, string mode)
        {
            System.Xml.XmlDocument request = new System.Xml.XmlDocument();
            request.LoadXml("<Root Action='Query' QueryType='QueryBalancePrepareList' />");
            request.DocumentElement.SetAttribute("fchrWarehouseNo", warehouseCode);
            request.DocumentElement.SetAttribute("Mode", mode);
            return Rows(bussDist, "340003", request.OuterXml);
        }

        protected override void Choose()
        {
            object id = Chosen("strID");
            if (id == null) return;
            strID = id.ToString();
            ReceiptNO = Chosen("fchrReceiptNo").ToString();
            base.Choose();
        }
    }
}
