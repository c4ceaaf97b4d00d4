/*
 * Runs price adjustment vouchers in one of two modes fixed by the constructor: per customer, shown
 * in advBandedGridView1, or per warehouse, shown in advBandedGridView2, with both views hosted in
 * gridControl1. Every data call goes through m_BussDist as an XML request string: service "340003"
 * for queries, "340002" for executing an adjustment and "300003" for month-closing checks. A
 * normal run goes btnAdd, then a customer or warehouse pick that loads the adjustment list, then
 * an adjustment pick and btnOK to list its rows, then btnSave, which checks the closing period and
 * posts the rows. The fill button instead reloads rows for the voucher on screen and sets m_bF, so
 * EnabledBtn shows the fill layout and the next save goes through DoFillAdjVouch. m_AdjustPriceNo,
 * m_Audoid and m_Guid carry the current voucher between the navigation buttons, LocateVouch and
 * the fill path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    public partial class frmDoAdjustPrice: SystemBaseForm
    {
        /// <summary>
        /// Set once by the constructor and read wherever the two modes split.
        /// cbmAdjustType.SelectedIndex is set alongside it, and several methods test that index
        /// instead, so the two must stay in step.
        /// </summary>
        private bool m_bDoCusPrice;               //是否是按客户调价
        /// <summary>
        /// Receipt number of the voucher last saved, filled or shown. LocateVouch sends it as
        /// AdjustPriceNo and then replaces it with the number of the row it loads.
        /// </summary>
        private string m_AdjustPriceNo = "";      //调价单号
        /// <summary>
        /// autoid cursor that LocateVouch sends as sAutoid. The previous and next buttons set it to
        /// the largest or smallest autoid in the grid, and the voucher search sets it from the
        /// dialog's FieldValue.
        /// </summary>
        private string m_Audoid = "";
        /// <summary>
        /// Customer ID or warehouse ID of the voucher LocateVouch last loaded, depending on the
        /// mode. GetFillData and DoFillAdjVouch send it to select the same party again.
        /// </summary>
        private string m_Guid = "";
        /// <summary>
        /// True while a fill adjustment is being edited. It is set after GetFillData succeeds,
        /// cleared on cancel and after a successful DoFillAdjVouch, and read by EnabledBtn, the
        /// save button and the warehouse cell handler.
        /// </summary>
        private bool m_bF = false;                //补调价据
        private bool m_EditCust = false;
        /// <summary>
        /// Month and year of the latest closing. isSettleAccounts or isSettleAccounts8 writes them
        /// only when a closing row exists. The save and fill buttons read them right after that
        /// call when it returns 1, so the call must come first.
        /// </summary>
        private int intMaxMonth=0;                //已结账最大月份
        private int intYear=0;                    //已结账最大年份
        #region     设计器生成的代码

        /// <summary>
        /// Adjustment voucher list behind cboAdjustPriceNo, filled by GetAdjustPriceVouch and
        /// emptied by ClearTxt.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Customer list shared by cboCustomer and cboCustNo, filled by GetCustomer.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource2;
        /// <summary>
        /// Warehouse list behind cboWarehouse, filled by GetWareHouse.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its Click goes to simpleButton1_Click. Its Enabled state also gates both grids' cell
        /// handlers, so those recalculations only run while it is on.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnPerior;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.ToolStripButton btnLocate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// txtVouchCode and txtCustomer sit at the same places as cboAdjustPriceNo and cboCustomer,
        /// and EnabledBtn shows exactly one control of each pair.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVouchCode;
        private DevExpress.XtraEditors.TextEdit txtCustomer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private DevExpress.XtraEditors.LookUpEdit cboWarehouse;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit cboAdjustPriceNo;
        private DevExpress.XtraEditors.ComboBoxEdit cbmAdjustType;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit cboCustomer;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Hidden grid that GetFillData never touches. GetFHList fills it and hands it to
        /// PrintSettingController for preview.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdFH;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Fill adjustment button, whose Click goes to toolStripButton1_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// Hosts both banded views. EnabledBtn picks MainView by mode, and the detail queries in
        /// this form bind their tables here.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProductName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutPrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colZBKC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSJKC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiffKC_Quant;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiffKC_Price;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustMoney;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        /// <summary>
        /// colWareAutoid and colCusAutoid read the autoid field that the previous and next buttons
        /// scan.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWareAutoid;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProdcutName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustOutPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustOutPrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFHQuant;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleQuant;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustQuant;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiffQuant;
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCustAdjustOutPrice;
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjustSalePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCusAutoid;
        /// <summary>
        /// Second picker on the same customer list; it displays the name while cboCustomer displays
        /// the code, and the two copy each other's EditValue.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cboCustNo;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBPQty;
        /// <summary>
        /// Lists detail rows through GetData. An adjustment pick enables it, and it is disabled on
        /// load, on cancel and after a save.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// iType 1 selects customer mode and any other value selects warehouse mode. The hidden
        /// cbmAdjustType index, the caption and m_bDoCusPrice are set together. Setting the index
        /// can raise cbmAdjustType_SelectedIndexChanged, which only clears the grid.
        /// </summary>
        public frmDoAdjustPrice(int iType)
        {
            // Must run before the index is set, since cbmAdjustType does not exist until then.
            InitializeComponent();
            if (iType == 1)
            {
                cbmAdjustType.SelectedIndex = 0;
                this.Text = "执行客户调价";
                m_bDoCusPrice = true;
            }
            else
            {
                cbmAdjustType.SelectedIndex = 1;
                this.Text = "执行库存调价";
                m_bDoCusPrice = false;
            }
        }
        #endregion

        #region   读取调价单号
        
            /// <summary>
            /// Reloads into bindingSource1 the adjustment vouchers for the picked customer or
            /// warehouse. It first clears the list and grid through ClearTxt and empties
            /// cboAdjustPriceNo, so a change of party cannot leave the previous party's voucher
            /// selected. The request is built in m_XML, which LoadXml resets on each call.
            /// </summary>
            private void GetAdjustPriceVouch()
            {
                ClearTxt();
                // Clearing the picker can raise cboAdjustPriceNo_EditValueChanged, which enables
                // btnOK and clears the grid.
                cboAdjustPriceNo.EditValue = null;
                string strXML = "";
                m_XML.LoadXml("<Root/>");
                m_XML.DocumentElement.SetAttribute("Action", "QueryAdjustPriceHead");
                DataTable dtblOut = null;
                m_XML.DocumentElement.SetAttribute("QueryType", "98");
                if (cboAdjustPriceNo.EditValue == null)
                    m_XML.DocumentElement.SetAttribute("sText", "");
                else
                    m_XML.DocumentElement.SetAttribute("sText", cboAdjustPriceNo.EditValue.ToString());
                // The filter attribute follows the combo index, not m_bDoCusPrice. The constructor
                // keeps the two in step.
                if (cbmAdjustType.SelectedIndex == 0)
                {
                    if (cboCustomer.EditValue == null)
                        m_XML.DocumentElement.SetAttribute("fchrCustomer", "");
                    else
                        m_XML.DocumentElement.SetAttribute("fchrCustomer", cboCustomer.EditValue.ToString());  
                }
                else
                {
                    if (cboWarehouse.EditValue == null)
                        m_XML.DocumentElement.SetAttribute("fchrWarehouseid", "");
                    else
                        m_XML.DocumentElement.SetAttribute("fchrWarehouseid", cboWarehouse.EditValue.ToString());
                }       
                strXML = m_XML.OuterXml;
                // A negative return marks failure. strXML then carries the error reply for
                // DisplayErrorInfo, and the list stays empty from ClearTxt.
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取调价单号失败！");
                    return;
                }
                // A null table leaves bindingSource1 empty rather than raising an error.
                if (dtblOut != null)
                    bindingSource1.DataSource = dtblOut;
            }
        
        #endregion
        #region  读取客户档案
        
            /// <summary>
            /// Reloads the customer list shared by both customer pickers, replacing it only when a
            /// table comes back.
            /// </summary>
            private void GetCustomer()
            {
                bindingSource2.DataSource = null;
                // Clearing cboCustomer starts the picker chain. cboCustNo copies the null, and
                // each handler calls GetAdjustPriceVouch in customer mode.
                cboCustomer.EditValue      = null;
                string strXML = "<Root Action='QueryAdjustPriceHead' QueryType='QueryCustomer' sText='" + (cboCustomer.EditValue == null ? "" : cboCustomer.EditValue.ToString()) + "' />";
                DataTable dtblOut = null;
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取客户档案失败！");
                    return;
                }
                if (dtblOut != null)
                    bindingSource2.DataSource = dtblOut;
               
            }
        
        #endregion

        #region    读取仓库档案
        
            private void GetWareHouse()
            {
                // The list is emptied first and replaced only when the query returns a table.
                bindingSource3.DataSource = null;
                // Clearing the picker can raise cboWarehouse_EditValueChanged, which reloads the
                // voucher list in warehouse mode.
                cboWarehouse.EditValue = null; 
                string strXML = "<Root Action='QueryAdjustPriceHead' QueryType='QueryWarehouse' />";
                DataTable dtblOut = null;
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取仓库档案失败！");
                    return;
                }
                if (dtblOut != null)
                    bindingSource3.DataSource = dtblOut;

            }
        #endregion    
       
      #region 读取代销发货单列表
        /// <summary>
        /// Loads the consignment delivery list into the hidden grdFH and opens a print preview of
        /// it. The result is false only when the service reports failure. A null table still
        /// returns true, but no preview is shown.
        /// </summary>
        private bool GetFHList()
        {
            bool IfSuccessed = false;
            string strXML = "<Root Action='QueryFHList' QueryType='93' />";
            DataTable dtblOut = null;
            int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
            if (retVal < 0)
            {
                DisplayErrorInfo(strXML, "读取代销发货单失败！");
                return IfSuccessed;
            }
            if (dtblOut != null)
            {
                grdFH.DataSource = dtblOut;
                // The preview is built from grdFH itself, so the columns gridView1 defines decide
                // what is printed.
                PrintSettingController psc = new PrintSettingController(this.grdFH, "test");
                psc.PrintHeader = "代销发货单列表";
                psc.Preview();
                IfSuccessed = true;
            }
            else
                IfSuccessed = true;
            return IfSuccessed;
        }
        #endregion

        #region  补单处理 
        /// <summary>
        /// Posts a fill adjustment for the voucher on screen by serializing every row of the mode's
        /// view. The receipt number comes from txtVouchCode and the party from m_Guid, both set by
        /// LocateVouch, so a voucher must be loaded before the fill path starts.
        /// </summary>
        private void DoFillAdjVouch()
        {
            DataTable dtblOut = null;
            string strXML = "";
            m_XML.LoadXml("<Root/>");
            if (m_bDoCusPrice)
                m_XML.DocumentElement.SetAttribute("Action", "DoFillAdjPriceByCus");
            else
                m_XML.DocumentElement.SetAttribute("Action", "DoFillAdjPriceByWare");
            m_XML.DocumentElement.SetAttribute("fchrReceiptno", txtVouchCode.Text.Trim());
            m_XML.DocumentElement.SetAttribute("fdtmDate", dtpDate.Value.ToString("yyyy-MM-dd"));
            m_XML.DocumentElement.SetAttribute("fchrGUID", m_Guid);
            if (m_bDoCusPrice)
            {
                // Writes one Row element per grid row, with one attribute per column named by
                // FieldName, hidden columns and autoid included. A null cell becomes an empty
                // attribute.
                for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                {
                    XmlElement childElement = m_XML.CreateElement("Row");
                    for (int k = 0; k <= advBandedGridView1.Columns.Count - 1; k++)
                    {
                        if (advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[k].FieldName) != null)
                            childElement.SetAttribute(advBandedGridView1.Columns[k].FieldName, advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[k].FieldName).ToString());
                        else
                            childElement.SetAttribute(advBandedGridView1.Columns[k].FieldName, "");
                    }
                    m_XML.DocumentElement.AppendChild(childElement);
                }
            }
            else
            {
                // Same serialization for the warehouse view.
                for (int i = 0; i <= advBandedGridView2.RowCount - 1; i++)
                {
                    XmlElement childElement = m_XML.CreateElement("Row");
                    for (int k = 0; k <= advBandedGridView2.Columns.Count - 1; k++)
                    {
                        if (advBandedGridView2.GetRowCellValue(i, advBandedGridView2.Columns[k].FieldName) != null)
                            childElement.SetAttribute(advBandedGridView2.Columns[k].FieldName, advBandedGridView2.GetRowCellValue(i, advBandedGridView2.Columns[k].FieldName).ToString());
                        else
                            childElement.SetAttribute(advBandedGridView2.Columns[k].FieldName, "");
                    }
                    m_XML.DocumentElement.AppendChild(childElement);
                }
            }
                strXML = m_XML.OuterXml;
                // Only a return of 0 counts as success here; any other value shows the error
                // reply.
                int retVal = m_BussDist.ExecuteBussiness("340002", ref strXML, ref dtblOut);
                if (retVal == 0)
                {
                    MessageBox.Show("执行补调价成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The reply XML is loaded into m_XML before getAttribute reads fchrReceiptNo.
                    // That number becomes the voucher LocateVouch reloads.
                    m_XML.LoadXml(strXML);
                    m_AdjustPriceNo = getAttribute("fchrReceiptNo");
                    // m_bF is cleared before EnabledBtn so the browse layout restores the quantity
                    // columns and captions.
                    m_bF = false;
                    EnabledBtn(false);
                    LocateVouch("0");
                }
                else
                    DisplayErrorInfo(strXML, "执行补调价失败！");
            
        }
        #endregion

        /// <summary>
        /// 结账日判断 返回  -1 已经结账,0 没结账 1 下月没有结账
        /// </summary>
        /// <param name="orderDate">单据日期</param>
        /// <returns></returns>
        private int isSettleAccounts(string orderDate)
        {
            // Checks the document date against closings read under the key TJC and returns -1
            // (closed), 0 (open) or 1 (open but later than the month after the latest closing).
            // Without any closing row the result is 0. When a closing row exists, it also stores
            // that closing's month and year in intMaxMonth and intYear.
            int returnCur = 0;
            DataSet settleAccounts = null, theSettle = null, ds = null;
            DateTime temp;
            DateTime miDate = DateTime.Parse(orderDate);
            int miMonth = miDate.Month;            
            int miYear = miDate.Year;
            int end = miMonth;
            int iDateDiff = 0;
            string strStatus = "0";
            string strData = "";
            int retVal = 0;
            strData = "<Root Action='getSettleAccountsDate' strKey='TJC' />";
            // The return code is not checked. Only whether a table with a row came back decides
            // the path.
            retVal = m_BussDist.Query("300003", ref strData, ref settleAccounts);
            if (settleAccounts != null && settleAccounts.Tables.Count > 0 && settleAccounts.Tables[0].Rows.Count > 0)
            {
                // Only the first row's fdtmEnd is taken as the latest closing date.
                temp = DateTime.Parse(settleAccounts.Tables[0].Rows[0]["fdtmEnd"].ToString());
                end = temp.Month;
                intMaxMonth = end;
                intYear = temp.Year;
                // For an earlier date, the status of the document's own month decides. fbitStatus
                // "0" gives 0, "1" gives -1, a missing row gives -1, and any other status leaves
                // the initial 0.
                if (miDate < temp)//单据日期小于最大结账时间
                {
                    // The request names only the document's month and year, not its day.
                    strData = "<Root Action='isSettleAccounts' strKey='TJC' strMonth='" + miMonth + "' strYear='" + miYear + "' />";
                    retVal = m_BussDist.Query("300003", ref strData, ref theSettle);
                    if (theSettle != null && theSettle.Tables.Count > 0 && theSettle.Tables[0].Rows.Count > 0)
                    {
                        strStatus = theSettle.Tables[0].Rows[0]["fbitStatus"].ToString();
                        if (strStatus == "0")//当月未结账
                        {
                            returnCur = 0;                           
                        }
                        else if (strStatus == "1")//当月已经结账
                        {
                            returnCur = -1;
                        }
                    }
                    else
                    {
                        returnCur = -1;
                    }
                }
                else if (miDate > temp)//单据日期大于最大结账时间
                {
                    // For a date after the latest closing, the service reports how far apart the
                    // two dates are. A distance of 1 means the next month is simply still open
                    // (0). Any other value, including a missing row that leaves iDateDiff at 0,
                    // gives 1.
                    strData = "<Root Action='getDateDiff' dtmThisDate='" + miDate + "' dtmEndDate='" + temp + "' />";
                    retVal = m_BussDist.Query("300003", ref strData, ref ds);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        iDateDiff = int.Parse(ds.Tables[0].Rows[0]["intDateFiff"].ToString());
                    }
                    if (iDateDiff == 1)//下月没有结账
                    {
                        returnCur = 0;
                    }
                    else//不只下月没有结账
                    {
                        returnCur = 1;
                    }
                }
                else if (miDate == temp)//单据日期等于最大结账时间
                {
                    // Equality compares the full DateTime, time of day included, so only an exact
                    // match reaches this branch.
                    returnCur = -1;
                }

                return returnCur;
            }
            else
            {
                // No closing recorded counts as open, and intMaxMonth and intYear keep their
                // earlier values.
                returnCur = 0;
                return returnCur;
            }
        }
        /// <summary>
        /// 结账日判断 返回  -1 已经结账,0 没结账 1 下月没有结账
        /// </summary>
        /// <param name="orderDate">单据日期</param>
        /// <returns></returns>
        private int isSettleAccounts8(string orderDate)
        {
            // Makes the same decision as isSettleAccounts, step for step, but reads closings under
            // the key TJW. The save and fill buttons call it in warehouse mode, and it overwrites
            // intMaxMonth and intYear in the same way.
            int returnCur = 0;
            DataSet settleAccounts = null;
            DataSet theSettle = null;
            DataSet ds = null;
            DateTime temp;
            DateTime miDate = DateTime.Parse(orderDate);
            int miMonth = miDate.Month;
            int miYear = miDate.Year;
            int end = miMonth;
            int iDateDiff = 0;
            string strStatus = "0";
            string strData = "";
            int retVal = 0;

            strData = "<Root Action='getSettleAccountsDate' strKey='TJW' />";
            retVal = m_BussDist.Query("300003", ref strData, ref settleAccounts);
            if (settleAccounts != null && settleAccounts.Tables.Count > 0 && settleAccounts.Tables[0].Rows.Count > 0)
            {
                temp = DateTime.Parse(settleAccounts.Tables[0].Rows[0]["fdtmEnd"].ToString());
                end = temp.Month;
                intMaxMonth = end;
                intYear = temp.Year;
                if (miDate < temp)//单据日期小于最大结账时间
                {
                    strData = "<Root Action='isSettleAccounts' strKey='TJW' strMonth='" + miMonth + "' strYear='" + miYear + "' />";
                    retVal = m_BussDist.Query("300003", ref strData, ref theSettle);
                    if (theSettle != null && theSettle.Tables.Count > 0 && theSettle.Tables[0].Rows.Count > 0)
                    {
                        strStatus = theSettle.Tables[0].Rows[0]["fbitStatus"].ToString();
                        if (strStatus == "0")//当月未结账
                        {
                            returnCur = 0;
                        }
                        else if (strStatus == "1")//当月已经结账
                        {
                            returnCur = -1;
                        }
                    }
                    else
                    {
                        returnCur = -1;
                    }
                }
                else if (miDate > temp)//单据日期大于最大结账时间
                {
                    // As in isSettleAccounts, a distance of 1 gives 0, and anything else gives 1,
                    // including no reply row. Both dates go out in the default DateTime string
                    // form.
                    strData = "<Root Action='getDateDiff' dtmThisDate='" + miDate + "' dtmEndDate='" + temp + "' />";
                    retVal = m_BussDist.Query("300003", ref strData, ref ds);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        iDateDiff = int.Parse(ds.Tables[0].Rows[0]["intDateFiff"].ToString());
                    }
                    if (iDateDiff == 1)//下月没有结账
                    {
                        returnCur = 0;
                    }
                    else//不只下月没有结账
                    {
                        returnCur = 1;
                    }


                }
                else if (miDate == temp)//单据日期等于最大结账时间
                {
                    // Returns -1 only when the date equals the latest closing exactly.
                    returnCur = -1;
                }


                return returnCur;
            }
            else
            {
                returnCur = 0;
                return returnCur;
            }
        }

        #region  保存单据
        /// <summary>
        /// Executes the adjustment shown in the grid. The order is: closing check, an optional move
        /// of the date to a month end, then either the fill path through DoFillAdjVouch or building
        /// and posting the normal voucher. Only the closed-month case and the service reply show
        /// messages; a failed guard or a No returns silently.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string strSavetime;
            // strSavetime starts as the chosen date and changes only when the check returns 1.
            DateTime date = DateTime.Parse(dtpDate.Text);
            strSavetime = date.ToShortDateString();
            int retVal = 0;
            
            // The combo index picks which closing key is checked, and it matches the mode set in
            // the constructor.
            if (cbmAdjustType.SelectedIndex == 0)
            {
                retVal = isSettleAccounts(dtpDate.Text);
            }
            else
            {
                retVal = isSettleAccounts8(dtpDate.Text);
            }

            if (retVal == -1)
            {
                MessageBox.Show("调价单据日期所在月份已经结账，不能保存单据!");                
                return;
         
            }
            else if (retVal == 1)
            {
                
                // Rolls the latest closing month forward by one. Month 5 of year Y becomes month 6
                // of Y, and month 12 becomes month 1 of Y+1.
                int intTempYear = intYear;
                int intTempMonth = intMaxMonth;

                if (intTempMonth < 12)
                {
                    intTempMonth++;
                }
                else
                {
                    intTempYear++;
                    intTempMonth = 1;
                }
                // Day 1 of that month plus one month, minus that first day's Day of 1, gives the
                // month's last day; for month 6 that is day 30.
                string strData = intTempYear.ToString() + "-" + intTempMonth.ToString() + "-01";
                date = DateTime.Parse(strData);
                date = date.AddMonths(1);
                date = date.AddDays(-(DateTime.Parse(strData).Day));
                strSavetime = date.ToShortDateString();
                if (MessageBox.Show("【" + intTempYear + "】年【" + intTempMonth + "】月的调价单没有结账，该单据默认保存在【" + intTempYear + "】年【" + intTempMonth + "】月月末（" + strSavetime + "），\n您是否要保存，请确认(Y/N)", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // The picker moves to that month end, so the dtpDate.Value sent below is the month
                // end, not the date first chosen.
                dtpDate.Text = strSavetime;
            }
            // This is only a warning: in warehouse mode an empty grid still goes on to post.
            if (gridControl1.MainView.RowCount <= 0 && (cbmAdjustType.SelectedIndex != 0))
            {
                MessageBox.Show("无调价数据，将直接修改商品档案价格", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // m_bF, set by the fill button, reroutes the save to DoFillAdjVouch. The guards below
            // apply only to normal saves.
            if (m_bF)
            {
                DoFillAdjVouch();
            }
            else
            {
                DataTable dtblOut = null;
                string strXML = "";
                if (cbmAdjustType.SelectedIndex == 0)
                {
                    // A missing customer, voucher or row list ends the save without a message.
                    if (cboCustomer.EditValue == null || cboCustomer.EditValue.ToString() == "")
                        return;
                    if (cboAdjustPriceNo.EditValue == null || cboAdjustPriceNo.EditValue.ToString() == "")
                        return;
                    if (advBandedGridView1.RowCount <= 0)
                        return;
                    //客户调价
                    m_AdjustPriceNo = cboAdjustPriceNo.Text.Trim();
                    m_XML.LoadXml("<Root/>");
                    m_XML.DocumentElement.SetAttribute("Action", "DoAdjustPriceByCus");
                    m_XML.DocumentElement.SetAttribute("ReceiptID", cboAdjustPriceNo.EditValue.ToString());
                    // ReceiptID carries the voucher's ID value, and fchrReceiptno carries its
                    // displayed number from the picker text.
                    m_XML.DocumentElement.SetAttribute("fchrReceiptno", cboAdjustPriceNo.Text.Trim());
                    m_XML.DocumentElement.SetAttribute("fdtmDate", dtpDate.Value.ToString("yyyy-MM-dd"));
                    m_XML.DocumentElement.SetAttribute("fchrCustomerID", cboCustomer.EditValue.ToString());
                    for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                    {
                        XmlElement childElement = m_XML.CreateElement("Row");
                        for (int k = 0; k <= advBandedGridView1.Columns.Count - 1; k++)
                        {
                            // Each column except autoid becomes a Row attribute named by its
                            // FieldName, with hidden columns such as fchrProductID and fchrUnitID
                            // included.
                            if (advBandedGridView1.Columns[k].FieldName != "autoid") childElement.SetAttribute(advBandedGridView1.Columns[k].FieldName, advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[k].FieldName).ToString());
                        }
                        m_XML.DocumentElement.AppendChild(childElement);
                    }
                }
                else
                {
                    // Warehouse mode needs both a voucher and a warehouse, but the grid may be
                    // empty.
                    if (cboAdjustPriceNo.EditValue == null || cboAdjustPriceNo.EditValue.ToString() == "")
                        return;
                    if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
                        return;
                    m_AdjustPriceNo = cboAdjustPriceNo.Text.Trim();
                    m_XML.LoadXml("<Root/>");
                    m_XML.DocumentElement.SetAttribute("Action", "DoAdjustPriceByWare");
                    m_XML.DocumentElement.SetAttribute("ReceiptID", cboAdjustPriceNo.EditValue.ToString());
                    m_XML.DocumentElement.SetAttribute("fchrReceiptno", cboAdjustPriceNo.Text.Trim());
                    m_XML.DocumentElement.SetAttribute("fdtmDate", dtpDate.Value.ToString());
                    m_XML.DocumentElement.SetAttribute("fchrWarehouseID", cboWarehouse.EditValue.ToString());
                    for (int i = 0; i <= advBandedGridView2.RowCount - 1; i++)
                    {
                        XmlElement childElement = m_XML.CreateElement("Row");
                        for (int k = 0; k <= advBandedGridView2.Columns.Count - 1; k++)
                        {
                            if (advBandedGridView2.Columns[k].FieldName != "autoid") childElement.SetAttribute(advBandedGridView2.Columns[k].FieldName, advBandedGridView2.GetRowCellValue(i, advBandedGridView2.Columns[k].FieldName).ToString());
                        }
                        m_XML.DocumentElement.AppendChild(childElement);
                    }
                }
                strXML = m_XML.OuterXml;
                // retVal2 keeps this result apart from the closing-check result, and only 0 counts
                // as success.
                int retVal2 = m_BussDist.ExecuteBussiness("340002", ref strXML, ref dtblOut);
                if (retVal2 == 0)
                {
                    MessageBox.Show("执行调价成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // btnOK stays off until a new adjustment is picked, because only
                    // cboAdjustPriceNo_EditValueChanged turns it back on.
                    btnOK.Enabled = false;
                    EnabledBtn(false);
                    // Reloads the voucher by m_AdjustPriceNo, which was set above from the picker
                    // text, and shows it in browse layout.
                    LocateVouch("0");
                }
                else
                    DisplayErrorInfo(strXML, "执行调价单失败！");
            }
        }
        #endregion

        /// <summary>
        /// Opens in browse mode with today's date. Fill and detail listing stay disabled until a
        /// voucher is located or an adjustment is picked.
        /// </summary>
        private void frmDoAdjustPrice_Load(object sender, EventArgs e)
        {
            dtpDate.Value = DateTime.Today;
            EnabledBtn(false);
            toolStripButton1.Enabled = false;
            btnOK.Enabled = false;
        }
        #region 清空表头表尾数据
        /// <summary>
        /// Empties the adjustment list and rebinds gridControl1 to the table that the mode's detail
        /// query returns, using the same QueryType as GetData. The return code is not checked, and
        /// a null table leaves the grid as it was.
        /// </summary>
        private void ClearTxt()
        {
            bindingSource1.DataSource = null;
            if (m_bDoCusPrice)
            {
                string strXML = "<Root Action='QueryAdjustPriceHead' QueryType='97' fchrAdjustPriceID='00000000-0000-0000-0000-000000000000' fchrCustomerID='00000000-0000-0000-0000-000000000000' />";
                DataTable dtblOut = null;
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;
            }
            else
            {
                string strXML = "<Root Action='QueryAdjustPriceHead' QueryType='94' fchrAdjustPriceID='00000000-0000-0000-0000-000000000000' fchrWareHouseID='00000000-0000-0000-0000-000000000000' />";
                DataTable dtblOut = null;
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;
            }
        }
        #endregion
        #region  表头数据读取
        /// <summary>
        /// Lists the detail rows for the picked adjustment and the picked customer or warehouse,
        /// using QueryType 97 or 94. A missing pick returns early with btnSave unchanged, and a
        /// successful query enables btnSave. In customer mode CalcAdjustPrice then fills the
        /// difference columns; warehouse rows are computed per cell as counts are entered.
        /// </summary>
        private void GetData()
        {
            if (cboAdjustPriceNo.EditValue == null || cboAdjustPriceNo.EditValue.ToString() == "")
                return;
            DataTable dtblOut = null;
            string strXML;
            if (m_bDoCusPrice)
            {
                if (cboCustomer.EditValue == null || cboCustomer.EditValue.ToString() == "")
                    return;
                strXML = "<Root Action='QueryAdjustPriceHead' QueryType='97' fchrAdjustPriceID='"
                    + cboAdjustPriceNo.EditValue.ToString() + "' fchrCustomerID='" + cboCustomer.EditValue.ToString() + "' />";
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取客户调价数据！失败");
                    // On failure btnSave is turned off, so rows from a failed read cannot be
                    // posted.
                    btnSave.Enabled = false;
                    return;
                }
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;
                // Runs even when the table was null, over whatever rows the grid still shows.
                CalcAdjustPrice();
            }
            else
            {
                if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
                    return;
                strXML = "<Root Action='QueryAdjustPriceHead' QueryType='94' fchrAdjustPriceID='"
                    + cboAdjustPriceNo.EditValue.ToString() + "' fchrWareHouseID='" + cboWarehouse.EditValue.ToString() + "' />";
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取库存调价数据！失败");
                    btnSave.Enabled = false;
                    return;
                }
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;

            }
            btnSave.Enabled = true;
        }
        #endregion

        #region  调价方式选择
        /// <summary>
        /// Any mode change drops the grid rows, since the two modes use views with different
        /// columns.
        /// </summary>
        private void cbmAdjustType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridControl1.DataSource = null;
        }
        #endregion

        #region 客户改变
        /// <summary>
        /// Copies the pick to cboCustNo so both pickers show the same customer, then reloads the
        /// voucher list in customer mode. cboCustNo's handler copies back and also reloads, so one
        /// pick can run GetAdjustPriceVouch twice.
        /// </summary>
        private void cboCustomer_EditValueChanged(object sender, EventArgs e)
        {
            cboCustNo.EditValue = cboCustomer.EditValue;
            if (m_bDoCusPrice)
                GetAdjustPriceVouch();
        }
        #endregion
        #region   调价单改变
        /// <summary>
        /// A new voucher pick allows listing its rows and drops the rows of the previous voucher.
        /// </summary>
        private void cboAdjustPriceNo_EditValueChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = true;
            gridControl1.DataSource = null;
        }
        #endregion

        #region  计算调价差异
        /// <summary>
        /// Fills the difference columns of every customer row from that row's own cells. Difference
        /// quantity = shipped − settled − adjustment quantity, and each price difference = (new −
        /// old) × adjustment quantity. Example: shipped 100, settled 30 and adjust 50 give 20; a
        /// settlement price moving from 10 to 12 gives (12 − 10) × 50 = 100. All values are
        /// single-precision floats.
        /// </summary>
        private void CalcAdjustPrice()
        {
            float a = 0;
            for (int i = 0; i < advBandedGridView1.RowCount; i++)
            {
                // A null cell converts to 0, while a DBNull cell makes Convert.ToSingle throw, and
                // nothing in this method catches it.
                a = Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colFHQuant)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colSaleQuant)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colAdjustQuant));
                // None of the columns written here is flotAdjustQuant, so
                // advBandedGridView1_CellValueChanged does nothing for these writes.
                advBandedGridView1.SetRowCellValue(i, colDiffQuant, a);
                //价格调整
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colPrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colPrice))) * Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colAdjustQuant));
                advBandedGridView1.SetRowCellValue(i, colAdjustPrice, a);
                //出厂价调整
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colCustOutPrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colCustOutPrice))) * Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colAdjustQuant));
                advBandedGridView1.SetRowCellValue(i, colCustAdjustOutPrice, a);
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colSalePrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colSalePrice))) * Convert.ToSingle(advBandedGridView1.GetRowCellValue(i, colAdjustQuant));
                advBandedGridView1.SetRowCellValue(i, colAdjustSalePrice, a);
            }
        }
        #endregion

        #region  仓库调价计算差异
        /// <summary>
        /// Recomputes a warehouse row when its colSJKC cell changes while btnSave is enabled, which
        /// limits it to edit mode. Normally the loss quantity is book stock minus counted stock; in
        /// fill mode the entered value itself is the quantity. Example: book 50, counted 48, old
        /// price 10 and new price 12 give loss quantity 2, loss amount 20 and price-difference
        /// money 48 × 2 = 96.
        /// </summary>
        private void advBandedGridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {            
            float a;
            if ((btnSave.Enabled) && (e.Column == colSJKC))
            {
                try
                {
                    if(m_bF)
                    a = Convert.ToSingle(e.Value);
                    else
                    a = Convert.ToSingle(advBandedGridView2.GetRowCellValue(e.RowHandle, colZBKC))
                       - Convert.ToSingle(e.Value);
                    
                    advBandedGridView2.SetRowCellValue(e.RowHandle, 
                    colDiffKC_Quant, a);
                    // The loss amount is valued at the old price, colOutPrice.
                    a *= Convert.ToSingle(advBandedGridView2.GetRowCellValue(e.RowHandle, colOutPrice));
                    advBandedGridView2.SetRowCellValue(e.RowHandle,
                    colDiffKC_Price, a);
                    // The price-difference money uses the entered value, not the loss quantity.
                    a = Convert.ToSingle(e.Value) *
                    (Convert.ToSingle(advBandedGridView2.GetRowCellValue(e.RowHandle, colOutPrice_f)) -
                    Convert.ToSingle(advBandedGridView2.GetRowCellValue(e.RowHandle, colOutPrice)));
                    advBandedGridView2.SetRowCellValue(e.RowHandle,
                    colAdjustMoney, a);
                }
                catch
                {
                    // A conversion error lands here and leaves the cells already written in place.
                    MessageBox.Show("error");
                }
            }
        #endregion
        #region  客户调价计算差异
        }
        /// <summary>
        /// Applies the CalcAdjustPrice rule to one row when flotAdjustQuant is edited while btnSave
        /// is enabled. e.Value is the new adjustment quantity, so that cell is not read back. The
        /// column only accepts edits after toolStripButton1_Click opens it.
        /// </summary>
        private void advBandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            try
            {
            if ((btnSave.Enabled) && (e.Column.FieldName == "flotAdjustQuant"))
            {
                float a;
                a = Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colFHQuant))
                   - Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colSaleQuant))
                   - Convert.ToSingle(e.Value);
                advBandedGridView1.SetRowCellValue(e.RowHandle, colDiffQuant, a);
                //调整价差额  
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colPrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colPrice))) * Convert.ToSingle(e.Value);
                advBandedGridView1.SetRowCellValue(e.RowHandle, colAdjustPrice, a);
                //调整出厂价
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colCustOutPrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colCustOutPrice))) * Convert.ToSingle(e.Value);
                advBandedGridView1.SetRowCellValue(e.RowHandle, colCustAdjustOutPrice, a);
                //调整零售价
                a = (Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colSalePrice_f)) - Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colSalePrice))) * Convert.ToSingle(e.Value);
                advBandedGridView1.SetRowCellValue(e.RowHandle, colAdjustSalePrice, a);
            }
            }
            catch
            {
                // A conversion failure, such as a DBNull cell, ends here after the cells already
                // written.
                MessageBox.Show("error");
            }

        }
        #endregion
        #region     保存无数据行
        /// <summary>
        /// Deletes rows with nothing to post. In customer mode that means adjustment and difference
        /// quantity are both 0; in warehouse mode it means counted stock and loss quantity are both
        /// 0.
        /// </summary>
        private void ClearValidRows()
        {
            if (m_bDoCusPrice)
            {
                // Walks from the last row down, so a deletion does not shift rows still to be
                // checked.
                for (int i = (advBandedGridView1.RowCount) -1; i >= 0; i--)
                {
                    if ((float.Parse(advBandedGridView1.GetRowCellValue(i, colAdjustQuant).ToString()) == 0) && (float.Parse(advBandedGridView1.GetRowCellValue(i, colDiffQuant.FieldName).ToString()) == 0))
                        advBandedGridView1.DeleteRow(i);
                }
            }
            else
            {
                for (int i = advBandedGridView2.RowCount - 1; i >= 0; i--)
                {
                    if ((float.Parse(advBandedGridView2.GetRowCellValue(i, colSJKC.FieldName).ToString()) == 0) && (float.Parse(advBandedGridView2.GetRowCellValue(i, colDiffKC_Quant.FieldName).ToString()) == 0))
                        advBandedGridView2.DeleteRow(i);
                }
            }
        }
        #endregion
        #region  补调价后刷新表体列信息
        /// <summary>
        /// Sets the column layout from the voucher on screen. A receipt number longer than 15
        /// characters gets the same layout EnabledBtn uses in fill mode and disables the fill
        /// button. Any other number gets the normal layout with fill enabled.
        /// </summary>
        private void RefreshCols()
        {
            if (txtVouchCode.Text.Length > 15)
            {
                colSaleQuant.Visible = false;
                colFHQuant.Visible = false;
                colDiffQuant.Visible = false;
                colZBKC.Visible = false;
                colDiffKC_Quant.Visible = false;
                colDiffKC_Price.Visible = false;
                colAdjustQuant.Caption = "补调价数量";
                colSJKC.Caption = "补调价数量";
                toolStripButton1.Enabled = false;
            }
            else
            {
                colSaleQuant.Visible = true;
                colFHQuant.Visible = true;
                colDiffQuant.Visible = true;
                colZBKC.Visible = true;
                colDiffKC_Quant.Visible = true;
                colDiffKC_Price.Visible = true;
                colAdjustQuant.Caption = "调价数";
                colSJKC.Caption = "实盘库存";
                toolStripButton1.Enabled = true;
            }
        }
        #endregion 

        #region  按钮设置
        /// <summary>
        /// Switches between edit mode (true) and browse mode (false) and applies the fill layout
        /// when m_bF is set. Add, navigation, search and fill are on only in browse mode; save and
        /// cancel are on only in edit mode.
        /// </summary>
        private void EnabledBtn(bool bValue)
        {
            btnAdd.Enabled = !bValue;
            btnSave.Enabled = bValue;
            btnCancel.Enabled = bValue;
            btnFirst.Enabled = !bValue;
            btnPerior.Enabled = !bValue;
            btnNext.Enabled = !bValue;
            btnLast.Enabled = !bValue;
            btnLocate.Enabled = !bValue;
            toolStripButton1.Enabled = !bValue;
            // The date stays editable in fill mode, even while browsing.
            dtpDate.Enabled = (bValue || m_bF);
            // Each read-only text box is visible exactly when the picker at its place is hidden:
            // txtCustomer against cboCustomer or cboWarehouse, and txtVouchCode against
            // cboAdjustPriceNo.
            txtCustomer.Visible = !bValue || m_bF;
            txtVouchCode.Visible = !bValue || m_bF;
            cboAdjustPriceNo.Visible = bValue && !m_bF;
            // Fill mode hides the quantity and loss columns and relabels the entry column,
            // matching RefreshCols.
            colSaleQuant.Visible = !m_bF;
            colFHQuant.Visible = !m_bF;
            colDiffQuant.Visible = !m_bF;
            colZBKC.Visible = !m_bF;
            colDiffKC_Quant.Visible = !m_bF;
            colDiffKC_Price.Visible = !m_bF;
            if (m_bF)
            {
                colAdjustQuant.Caption    = "补调价数量";
                colSJKC.Caption = "补调价数量";
            }
            else
            {
                colAdjustQuant.Caption = "调价数";
                colSJKC.Caption = "实盘库存";
            }
            if (m_bDoCusPrice)
            {
                cboWarehouse.Visible = false;
                cboCustomer.Visible = bValue && !m_bF;
                // The mode also picks which view gridControl1 shows. That view is editable only in
                // edit mode, and the column AllowEdit flags still apply within it.
                gridControl1.MainView = advBandedGridView1;
                lblName.Text = "客户";
                advBandedGridView1.OptionsBehavior.Editable = bValue;
                cboCustNo.Visible = bValue && !m_bF;

            }
            else
            {
                cboCustNo.Visible = false;
                cboCustomer.Visible = false;
                cboWarehouse.Visible = bValue && !m_bF;
                gridControl1.MainView = advBandedGridView2;
                lblName.Text = "仓库";
                advBandedGridView2.OptionsBehavior.Editable = bValue;
            }

        }
        #endregion

        #region  新增单据
        /// <summary>
        /// Starts a new adjustment. It clears the screen, enters edit mode with today's date, and
        /// reloads the customer or warehouse list, whose cleared picker in turn reloads the voucher
        /// list. btnSave is forced off after EnabledBtn turned it on, so saving waits for GetData.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ClearTxt();
            EnabledBtn(true);
            dtpDate.Value = DateTime.Today;
            if (m_bDoCusPrice)
            {
                GetCustomer();
                bindingSource1.DataSource = null;
            }
            else
                GetWareHouse();
            btnSave.Enabled = false;
            // Adjustment quantity stays read-only in a normal run; toolStripButton1_Click opens it
            // for fill.
            this.colAdjustQuant.OptionsColumn.AllowEdit = false;
            this.colAdjustQuant.OptionsColumn.AllowFocus = false;
        }
        #endregion
        #region 读取调价单信息
               /// <summary>
               /// Loads one voucher through the Query action. It sends m_AdjustPriceNo, the code
               /// QueryBotton ("0" after a save, "1" to "4" from the navigation buttons, "5" from
               /// the search) and m_Audoid. When rows come back, the first row supplies the header
               /// fields and the whole table becomes the grid rows. An empty reply leaves the
               /// screen unchanged.
               /// </summary>
               private void LocateVouch(string QueryBotton)
        {
            m_XML.LoadXml("<Root/>");
            m_XML.DocumentElement.SetAttribute("Action", "Query");
            if (m_bDoCusPrice)
                m_XML.DocumentElement.SetAttribute("QueryType", "QueryAdjustPrcieVouchByCust".ToString());
            else
                m_XML.DocumentElement.SetAttribute("QueryType", "QueryAdjustPrcieVouchByWare".ToString());
            m_XML.DocumentElement.SetAttribute("AdjustPriceNo", m_AdjustPriceNo);
            m_XML.DocumentElement.SetAttribute("QueryType1", QueryBotton);
            m_XML.DocumentElement.SetAttribute("sAutoid", m_Audoid);
            string strXML = m_XML.OuterXml;
            DataTable dtblOut = null;
            int retVal;
            retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
            if (retVal < 0 )
            {
                DisplayErrorInfo(strXML, "读取调价单信息失败");
                return;
            }
            if (dtblOut != null && dtblOut.Rows.Count > 0)
            {
                // ClearTxt runs first because it rebinds the grid; the reply is bound after it.
                ClearTxt();
                // m_AdjustPriceNo follows the loaded voucher, so the next navigation starts from
                // it.
                m_AdjustPriceNo = dtblOut.Rows[0]["fchrReceiptNo"].ToString();
                if (m_bDoCusPrice)
                {
                    txtCustomer.Text = dtblOut.Rows[0]["fchrcustName"].ToString();
                    txtVouchCode.Text = dtblOut.Rows[0]["fchrReceiptNo"].ToString();
                    // Only the customer branch copies the voucher date into the picker.
                    dtpDate.Value = DateTime.Parse(dtblOut.Rows[0]["fdtmDate"].ToString()).Date;
                    // m_Guid keeps this voucher's party for GetFillData and DoFillAdjVouch.
                    m_Guid = dtblOut.Rows[0]["fchrCustomerID"].ToString();
                    gridControl1.DataSource = dtblOut;
                }
                else
                {
                    txtCustomer.Text = dtblOut.Rows[0]["fchrWarehouseName"].ToString();
                    txtVouchCode.Text = dtblOut.Rows[0]["fchrReceiptNo"].ToString();
                    m_Guid = dtblOut.Rows[0]["fchrWarehouseid"].ToString();
                    gridControl1.DataSource = dtblOut;
                }
                // RefreshCols runs last, so the layout follows the receipt number just shown.
                RefreshCols();
            }
        }
        #endregion
        #region 单据定位
        /// <summary>
        /// Sends code "1" with the current m_AdjustPriceNo and m_Audoid.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            LocateVouch("1");
        }

        /// <summary>
        /// Sets m_Audoid to the largest autoid among the grid rows before sending code "2"; with
        /// autoids 7, 3 and 9 it sends 9. An empty grid leaves m_Audoid as it was, and a
        /// non-numeric autoid makes long.Parse throw.
        /// </summary>
        private void btnPerior_Click(object sender, EventArgs e)
        {
            if (m_bDoCusPrice)
            {
                for (int i = 0; i < advBandedGridView1.RowCount; i++)
                {
                    if (i == 0) m_Audoid = advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString();
                    if (long.Parse(m_Audoid) <= long.Parse(advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString())) m_Audoid = advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString();
                }
            }
            else
            {
                for (int i = 0; i < advBandedGridView2.RowCount; i++)
                {
                    if (i == 0) m_Audoid = advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString();
                    if (long.Parse(m_Audoid) <= long.Parse(advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString())) m_Audoid = advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString();
                }
            }
            LocateVouch("2");
        }

        /// <summary>
        /// Runs the same scan but keeps the smallest autoid, then sends code "3"; with 7, 3 and 9
        /// it sends 3.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_bDoCusPrice)
            {
                for (int i = 0; i < advBandedGridView1.RowCount; i++)
                {
                    if (i == 0) m_Audoid = advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString();
                    if (long.Parse(m_Audoid) >= long.Parse(advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString())) m_Audoid = advBandedGridView1.GetRowCellValue(i, colCusAutoid.FieldName).ToString();
                }
            }
            else
            {
                for (int i = 0; i < advBandedGridView2.RowCount; i++)
                {
                    if (i == 0) m_Audoid = advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString();
                    if (long.Parse(m_Audoid) >= long.Parse(advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString())) m_Audoid = advBandedGridView2.GetRowCellValue(i, colWareAutoid.FieldName).ToString();
                }
            }
            LocateVouch("3");
        }

        /// <summary>
        /// Sends code "4" with the current m_AdjustPriceNo and m_Audoid.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            LocateVouch("4");
        }
        #endregion
        #region 单据定位
        /// <summary>
        /// Opens the voucher search dialog with this form's service and mode. On OK, the chosen
        /// FieldValue becomes m_Audoid and the voucher is loaded with code "5".
        /// </summary>
        private void btnLocate_Click(object sender, EventArgs e)
        {
            FrmSelVouch frmSelVouch = new FrmSelVouch();
            frmSelVouch.GetServer = m_BussDist;
            frmSelVouch.bIfAdjByCus = m_bDoCusPrice;
            frmSelVouch.ShowDialog();
            if (frmSelVouch.DialogResult == DialogResult.OK)
            {
                m_Audoid = frmSelVouch.FieldValue;
                LocateVouch("5");
            }
            // Runs after LocateVouch and overrides the fill-button state RefreshCols set. Fill is
            // enabled whenever a receipt number is shown and disabled when none is.
            if (txtVouchCode.Text.Trim().Length > 0)
            {
                toolStripButton1.Enabled = true;
            }
            else
            {
                toolStripButton1.Enabled = false;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Leaves edit or fill mode. m_bF is cleared before EnabledBtn so the normal layout
        /// returns. The header text, grid rows and detail listing are then cleared, and fill stays
        /// off until a voucher is located.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_bF = false;
            EnabledBtn(false);
            txtCustomer.EditValue = null;
            txtCustomer.Text = "";
            txtVouchCode.Text = "";
            txtCustomer.Enabled = false;
            txtVouchCode.Enabled = false;
            gridControl1.DataSource = null;
            toolStripButton1.Enabled = false;
            this.colAdjustQuant.OptionsColumn.AllowEdit = false;
            this.colAdjustQuant.OptionsColumn.AllowFocus = false;
            btnOK.Enabled = false;
        }
        #endregion

        /// <summary>
        /// A warehouse pick reloads the voucher list only in warehouse mode.
        /// </summary>
        private void cboWarehouse_EditValueChanged(object sender, EventArgs e)
        {
            if (m_bDoCusPrice == false)
                GetAdjustPriceVouch();
        }
        #region 补单填充
        /// <summary>
        /// Loads the fill rows for the voucher on screen, keyed by txtVouchCode and by m_Guid from
        /// LocateVouch. It returns false only when the service reports failure; a null table
        /// returns true and leaves the grid as it was.
        /// </summary>
        private bool GetFillData()
        {
            DataTable dtblOut = null;
            string strXML;
            if (m_bDoCusPrice)
            {
                strXML = "<Root Action='Query' QueryType='QueryFillAdjVouchByCust' AdjustPriceNo='"
                    + txtVouchCode.Text.Trim() + "' fchrCustomerID='" + m_Guid + "' />";
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取客户调价数据！失败");
                    return false;
                }
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;
                return true;
            }
            else
            {
                strXML = "<Root Action='Query' QueryType='QueryFillAdjVouchByWare' AdjustPriceNo='"
                    + txtVouchCode.Text.Trim() + "' fchrWarehouseid='" + m_Guid + "' />";
                int retVal = m_BussDist.ExecuteBussiness("340003", ref strXML, ref dtblOut);
                if (retVal < 0)
                {
                    DisplayErrorInfo(strXML, "读取库存调价数据！失败");
                    return false;
                }
                if (dtblOut != null)
                    gridControl1.DataSource = dtblOut;
                return true;

            }
        }
        #endregion
        #region 补调价
        /// <summary>
        /// Starts a fill adjustment for the voucher on screen. It runs the same closing check and
        /// month-end move as the save, asks the user to confirm the stock take, and loads the fill
        /// rows. On success it sets m_bF and enters edit mode.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string strSavetime;
            DateTime date = DateTime.Parse(dtpDate.Text);
            strSavetime = date.ToShortDateString();
            int retVal = 0;

            if (cbmAdjustType.SelectedIndex == 0)
            {
                retVal = isSettleAccounts(dtpDate.Text);
            }
            else
            {
                retVal = isSettleAccounts8(dtpDate.Text);
            }
            if (retVal == -1)
            {
                MessageBox.Show("调价单据日期所在月份已经结账，不能保存单据!");
                return;
            }
            else if (retVal == 1)
            {

                int intTempYear = intYear;
                int intTempMonth = intMaxMonth;

                if (intTempMonth < 12)
                {
                    intTempMonth++;
                }
                else
                {
                    intTempYear++;
                    intTempMonth = 1;
                }
                string strData = intTempYear.ToString() + "-" + intTempMonth.ToString() + "-01";
                date = DateTime.Parse(strData);
                date = date.AddMonths(1);
                date = date.AddDays(-(DateTime.Parse(strData).Day));
                strSavetime = date.ToShortDateString();
                if (MessageBox.Show("【" + intTempYear + "】年【" + intTempMonth + "】月的调价单没有结账，该单据默认保存在【" + intTempYear + "】年【" + intTempMonth + "】月月末（" + strSavetime + "），\n您是否要保存，请确认(Y/N)", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                dtpDate.Text = strSavetime;
            }
            // The stock-take question comes after the date check, so answering No leaves any moved
            // date in the picker.
            if (MessageBox.Show("请确认是否已进行客户盘点操作，并保证账面库存与实际库存一致。您是否要进行补调价，请确认(Y/N)", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // date holds either the originally parsed date or the month end computed above.
            dtpDate.Value = date;
            // m_bF is set only after the rows load, so a failed read leaves the form in browse
            // mode.
            if (GetFillData())
            {
                m_bF = true;
                EnabledBtn(true);
            }
            // Opens counted stock and adjustment quantity for entry. Their edits drive the cell
            // handlers, where m_bF makes a colSJKC entry the fill quantity itself.
            this.colSJKC.OptionsColumn.AllowEdit = true;
            this.colSJKC.OptionsColumn.AllowFocus = true;
            this.colAdjustQuant.OptionsColumn.AllowEdit = true;
            this.colAdjustQuant.OptionsColumn.AllowFocus = true;
        }

        #endregion

        /// <summary>
        /// Mirrors cboCustomer_EditValueChanged: it copies the pick back to cboCustomer and reloads
        /// the voucher list in customer mode.
        /// </summary>
        private void cboCustNo_EditValueChanged(object sender, EventArgs e)
        {
            cboCustomer.EditValue = cboCustNo.EditValue;
            if (m_bDoCusPrice)
                GetAdjustPriceVouch();
        }
        /// <summary>
        /// btnOK only lists rows; GetData decides whether saving becomes possible.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GetData();
        }
    }
}
