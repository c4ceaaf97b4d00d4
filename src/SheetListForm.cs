/*
 * A list dialog over the stock-count sheets returned by business code 340019. Choosing a row
 * stores its fchrStockReceiptNO in strReceiptNo, sets m_FromState to 1 and then hands over to
 * ListDialog.Choose.
 */
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>浏览单据: lists the stock-count sheets; strReceiptNo is the chosen number, m_FromState 0 when closed without one.</summary>
    public class SheetListForm : ListDialog
    {
        public int m_FromState = 0;
        public string strReceiptNo = "";

        public SheetListForm(BussinessDistribute bussDist)
            : base("现存量盘点单据", Rows(bussDist, "340019", "<Root Action='QueryCheckStockList' />"), "fchrStockReceiptNO", "单据号",
                "fdtmDate", "单据日期", "fchrWarehouseName", "仓库", "fchrCheckTypeName", "盘点类型", "fbitAudit", "已审核", "fbitNoUsed", "已作废") { }

        protected override void Choose()
        {
            object no = Chosen("fchrStockReceiptNO");
            // When no row is chosen, base.Choose is skipped and both fields keep their values.
            if (no == null) return;
            strReceiptNo = no.ToString();
            m_FromState = 1;
            base.Choose();
        }
    }
}
