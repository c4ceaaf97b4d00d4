/*
 * Runs a branch stock-count screen that is tied to a price-adjustment document, built on
 * DevExpress editors and a banded grid. On load it fills the product, warehouse, colour and
 * packing lookups. In a new entry the user picks a warehouse and then an adjustment document,
 * whose products fill the grid, and types manual counts; the grid's CellValueChanged handler
 * derives the difference and the amounts for each row. Save and Check build XML requests and send
 * them through m_BussDist after period-close checks. Those checks leave intYear/intMaxMonth
 * behind, and both buttons use them to pick a month-end fallback date. m_ID (empty means not yet
 * saved) and EnabledBtn decide which buttons and editors are live.
 */
namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    using TORRAVIO.OfflineDRP.Interface.IntfCommon;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using TH.DataExport;

    public partial class frmFilialeCheckStorageRe : SystemBaseForm
    {
        /// <summary>
        /// Colour list behind the grid's colour lookup editor, filled by InitData from the colour
        /// query.
        /// </summary>
        private BindingSource bindColor;
        /// <summary>
        /// Container that owns the binding sources; Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtAuditer;
        private DevExpress.XtraEditors.TextEdit txtMaker;
        /// <summary>
        /// Hidden audited flag, set by LocateVouch and by a successful audit; EnabledBtn keeps
        /// Check disabled while it is ticked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkCheck;
        private BindingSource bindTrunk;
        private BindingSource bindSize;
        /// <summary>
        /// End month of the last period-close query. isSettleAccounts and isSettleAccounts8 both
        /// overwrite it, so whichever ran last decides the fallback month used by Save and Check.
        /// </summary>
        private int intMaxMonth = 0;
        /// <summary>
        /// Year paired with intMaxMonth, written by the same settle-check calls.
        /// </summary>
        private int intYear = 0;
        /// <summary>
        /// Server ID of the loaded voucher, empty for a new, unsaved one. EnabledBtn and
        /// btnCheck_Click test it, and LocateVouch or a first save fills it.
        /// </summary>
        private string m_ID = "";
        /// <summary>
        /// Receipt number that LocateVouch and ClearTxt put into their query XML, so it must be set
        /// before either call.
        /// </summary>
        private string m_ReceiptNo = "";
        /// <summary>
        /// ID returned by the adjustment-document picker; getProductLst sends it as AdjustID, and
        /// an empty value means nothing was picked.
        /// </summary>
        private string strAdjustiD = "";
        /// <summary>
        /// Warehouse code copied from the warehouse lookup; it is passed to the adjustment picker
        /// and sent as strWNO in the audit request.
        /// </summary>
        private string strCustNO = "";
        private string strWID = "";
        /// <summary>
        /// Mode string from the constructor; in the shown code it is read only to choose the window
        /// title.
        /// </summary>
        private string TypeFrom = "";
        private BindingSource bindProd;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private CheckEdit chkType;
        private DateTimePicker dtpEndDate;
        private Label label7;
        private SplitContainer splitContainer1;
        private Label label3;
        private Label label2;
        private DateTimePicker dtpDate;
        private Label label5;
        private TextEdit txtReceiptNo;
        private Label Label1;
        private Label label6;
        private Label label4;
        private ToolStrip toolStrip1;
        private ToolStripButton btnLocate;
        private ToolStripButton btnCancel;
        private ToolStripButton btnSave;
        private ToolStripButton btnCheck;
        private ToolStripButton btnAjust;
        private ToolStripButton btnAdd;
        private GridControl grdRes;
        private AdvBandedGridView advBandedGridView1;
        private GridBand gridBand1;
        private BandedGridColumn colProductNo1;
        /// <summary>
        /// Product lookup for the product column, keyed by fchrCode; BindProduct gives it the
        /// product list and its EditValueChanged fills the name, unit and ID cells.
        /// </summary>
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BandedGridColumn colProdName1;
        private BandedGridColumn colUnitName1;
        private BandedGridColumn colColor1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private BandedGridColumn colTrunkType;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private BandedGridColumn colSize1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private BandedGridColumn colOutPrice1;
        private GridBand gridBand3;
        private BandedGridColumn colQuant_ZB1;
        private BandedGridColumn colCodeQuant;
        private BandedGridColumn colQuant1;
        /// <summary>
        /// Spin editor for the manual count column; its value is pushed to the focused row on every
        /// change and again when it loses focus.
        /// </summary>
        private RepositoryItemSpinEdit editQuantity;
        private BandedGridColumn colDiffQuant1;
        private GridBand gridBand2;
        private BandedGridColumn colPrice_ZB;
        private BandedGridColumn colPrice_SJ;
        private BandedGridColumn colPrice1;
        private BandedGridColumn colTrunkQuant1;
        private BandedGridColumn colTrunkQuant_ZB1;
        private BindingSource bindingSource1;
        /// <summary>
        /// Binding source that getProductLst points at the same table the grid shows.
        /// </summary>
        private BindingSource Source;
        private BandedGridColumn colProdcutID1;
        private Label lblAjust;
        private DataTable DTBCode = null;
        /// <summary>
        /// Warehouse lookup whose value is fchrCodeID; several handlers refuse to act while it is
        /// empty.
        /// </summary>
        private LookUpEdit cboWarehouse;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnPrint;
        private BandedGridColumn colOutPrice2;

        /// <summary>
        /// Parameterless constructor; TypeFrom stays empty.
        /// </summary>
        public frmFilialeCheckStorageRe()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the mode string; only "ADJUST" changes anything, and then only the caption.
        /// </summary>
        public frmFilialeCheckStorageRe(string sType)
        {
            this.InitializeComponent();
            this.TypeFrom = sType;
            if (this.TypeFrom == "ADJUST")
            {
                this.Text = "分公司盘点(补调价盘点)";
            }
        }

        /// <summary>
        /// Recomputes a row after a cell edit. A product, colour or size change reloads book stock
        /// through QueryProdStock. A manual count change derives the difference and both amounts.
        /// Nothing is computed until a warehouse is chosen.
        /// </summary>
        private void advBandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this.cboWarehouse.EditValue == null || (this.cboWarehouse.EditValue.ToString() == ""))
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
            }
            else
            {
                float value;
                // The three key columns feed QueryProdStock, which does nothing useful until
                // product, colour, size and warehouse are all filled.
                if ((e.Column == this.colProductNo1) || ((e.Column == this.colColor1) || (e.Column == this.colSize1)))
                {
                    this.QueryProdStock(e.RowHandle);
                }
                else
                {
                    if (e.Column == this.colQuant1)
                    {
                        try
                        {
                            // Difference = book − manual − barcode. Example: book 10, manual 6,
                            // barcode 2 gives 2.00.
                            value = (Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colQuant_ZB1.FieldName).ToString()) - Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colQuant1.FieldName).ToString())) - Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colCodeQuant.FieldName).ToString());
                            this.advBandedGridView1.SetRowCellValue(e.RowHandle, this.colDiffQuant1, value.ToString("0.00"));
                            // Actual amount = out price × (manual + barcode); with out price 5 and
                            // the numbers above, 5 × 8 = 40.00.
                            value = Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colOutPrice1.FieldName).ToString()) * (Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colQuant1.FieldName).ToString()) + Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colCodeQuant.FieldName).ToString()));
                            this.advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice_SJ, value.ToString("0.00"));
                            // Reads back the difference just written, so loss amount = 5 × 2 =
                            // 10.00 in the example.
                            value = Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colOutPrice1.FieldName).ToString()) * Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(e.RowHandle, this.colDiffQuant1.FieldName).ToString());
                            this.advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice1, value.ToString("0.00"));
                        }
                        catch
                        {
                            this.advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice1, "0.00");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new voucher: clears the header and grid, forgets the loaded ID and the
        /// warehouse and adjustment selections, and switches to edit mode.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.ClearTxt();
            this.m_ID = "";
            // EnabledBtn(false) runs after m_ID is emptied, so it enables the warehouse and type
            // editors that are only allowed for an unsaved voucher.
            this.EnabledBtn(false);
            this.strCustNO = "";
            this.strWID = "";
            this.strAdjustiD = "";
            this.cboWarehouse.Focus();
            this.cboWarehouse.Enabled = true;
            this.colProductNo1.OptionsColumn.AllowEdit = true;
            this.colQuant1.OptionsColumn.AllowEdit = true;
            this.colProductNo1.OptionsColumn.AllowEdit = true;
            this.btnAjust.Enabled = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// Lets the user pick an adjustment document for the chosen warehouse and loads that
        /// document's products into the grid.
        /// </summary>
        private void btnAjust_Click(object sender, EventArgs e)
        {
            if (this.cboWarehouse.Text.Trim().Length == 0)
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
            }
            else
            {
                // Opens the picker modally with the warehouse code and "APPEND"; its strID and
                // ReceiptNO are read once it closes.
                FrmBalancePrepareList list = new FrmBalancePrepareList(this.m_BussDist, this.strCustNO, "APPEND");
                list.ShowDialog();
                this.strAdjustiD = list.strID;
                this.txtNote.Text = "调价单号:" + list.ReceiptNO;
                // An empty ID means the picker closed without a choice, so the note that was just
                // written is cleared again.
                if (this.strAdjustiD == "")
                {
                    this.txtNote.Text = "";
                }
                else
                {
                    this.getProductLst();
                    // After products are loaded, the warehouse and product codes are locked so
                    // rows stay tied to the document's products.
                    this.cboWarehouse.Enabled = false;
                    this.colProductNo1.OptionsColumn.AllowEdit = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ClearTxt();
            this.EnabledBtn(true);
            this.strCustNO = "";
            this.strWID = "";
        }

        /// <summary>
        /// Audits the saved voucher after two period-close checks. Any nonzero result from the WT
        /// check blocks the audit. A nonzero result from the CK check, including -1, moves the date
        /// to the month end after intYear/intMaxMonth and asks the user to confirm.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            string strDate;
            int resultDate;
            DataTable table = null;
            string extraInfo;
            int lRes;
            DateTime date = DateTime.Parse(this.dtpEndDate.Text);
            strDate = date.ToShortDateString();
            // Any nonzero result blocks, unlike Save, which lets a result of 1 through with a
            // fallback date.
            resultDate = this.isSettleAccounts(this.dtpEndDate.Text);
            if (resultDate != 0)
            {
                MessageBox.Show("单据日期所在月份已经结账，不能审核单据!");
            }
            else
            {
                int result8 = this.isSettleAccounts8(this.dtpEndDate.Text);
                if (result8 != 0)
                {
                    // intYear/intMaxMonth now come from isSettleAccounts8, the last settle check
                    // called. Month 12 rolls over to month 1 of the next year.
                    int intYear1 = this.intYear;
                    int intMonth = this.intMaxMonth;
                    if (intMonth >= 12)
                    {
                        intYear1++;
                        intMonth = 1;
                    }
                    else
                    {
                        intMonth++;
                    }
                    // ndteSql is the 1st of the fallback month. Adding one month and then
                    // subtracting that day's value (always 1) gives the last day of the month. For
                    // example, 2024-2-01 becomes 2024-03-01, then 2024-02-29.
                    string ndteSql = intYear1.ToString() + "-" + intMonth.ToString() + "-01";
                    date = DateTime.Parse(ndteSql);
                    date = date.AddMonths(1);
                    date = date.AddDays(-DateTime.Parse(ndteSql).Day);
                    strDate = date.ToShortDateString();
                    if (MessageBox.Show("盘点损益将自动会生成一张出库单，【" + intYear1 + "】年【" + intMonth + "】月的出库单没有结账，自动生成的出库单只能保存在【" + intYear1 + "】年【" + intMonth + "】月月末（" + strDate + "），\n您是否要保存，请确认(Y/N)", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                // With no saved ID or no receipt number the method ends silently, so an unsaved
                // voucher cannot be audited.
                if (this.m_ID != "")
                {
                    if ((this.txtReceiptNo.Text != null) && (this.txtReceiptNo.Text.Trim() != ""))
                    {
                        // The audit sends the adjusted month-end date in strDate, not the date
                        // from the picker, so the generated stock-out lands in the open month.
                        extraInfo = "<Root Action='AuditTakingVouch' fchrReceiptno='" + this.txtReceiptNo.Text.Trim() + "' ReceiptID='" + this.m_ID + "' strWID='" + this.strWID + "' strWNO='" + this.strCustNO + "' strOrderDate='" + strDate + "' />";
                        lRes = this.m_BussDist.ExecuteBussiness("340002", ref extraInfo, ref table);
                        // On success the voucher becomes read-only and EnabledBtn(true) sees
                        // chkCheck ticked, so Check stays disabled.
                        if (lRes == 0)
                        {
                            this.chkCheck.Checked = true;
                            this.EnabledBtn(true);
                            MessageBox.Show("审核完成");
                            this.strCustNO = "";
                            this.strWID = "";
                            this.colQuant1.OptionsColumn.AllowEdit = false;
                            this.colProductNo1.OptionsColumn.AllowEdit = false;
                        }
                        else
                        {
                            this.DisplayErrorInfo(extraInfo, "审核盘点单失败！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads an existing voucher by the receipt number typed into the input dialog and shows it
        /// read-only.
        /// </summary>
        private void btnLocate_Click(object sender, EventArgs e)
        {
            frmInputBox box = new frmInputBox(this.m_BussDist);
            box.ShowDialog();
            if (box.strOrderNo.Trim().Length > 0)
            {
                // LocateVouch queries by m_ReceiptNo, so it is set first and then replaced by the
                // number shown in the text box.
                this.m_ReceiptNo = box.strOrderNo;
                this.LocateVouch("0");
                this.m_ReceiptNo = this.txtReceiptNo.Text;
                this.colQuant1.OptionsColumn.AllowEdit = false;
                this.colProductNo1.OptionsColumn.AllowEdit = false;
                this.btnAjust.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the grid as a voucher. -1 from the WT settle check blocks the save. 1 moves the
        /// date to the month end after intYear/intMaxMonth once the user confirms. 0 keeps the
        /// picker date.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable table = null;
            DateTime date = DateTime.Parse(this.dtpEndDate.Text);
            string strDate = date.ToShortDateString();
            int resultDate = this.isSettleAccounts(this.dtpEndDate.Text);
            if (resultDate == -1)
            {
                MessageBox.Show("仓库盘点单据日期所在月份已经结账，不能保存单据!");
            }
            else
            {
                int intYear1;
                int intMonth;
                string ndteSql;
                DialogResult result;
                string extraInfo;
                int lRes;
                if (resultDate == 1)
                {
                    // Month 12 of year Y becomes month 1 of Y+1; any other month just goes up by
                    // one.
                    intYear1 = this.intYear;
                    intMonth = this.intMaxMonth;
                    if (intMonth >= 12)
                    {
                        intYear1++;
                        intMonth = 1;
                    }
                    else
                    {
                        intMonth++;
                    }
                    ndteSql = intYear1.ToString() + "-" + intMonth.ToString() + "-01";
                    date = DateTime.Parse(ndteSql);
                    date = date.AddMonths(1);
                    date = date.AddDays(-DateTime.Parse(ndteSql).Day);
                    strDate = date.ToShortDateString();
                    result = MessageBox.Show("【" + intYear1 + "】年【" + intMonth + "】月的仓库盘点单没有结账，该单据默认保存在【" + intYear1 + "】年【" + intMonth + "】月月末（" + strDate + "），\n您是否要保存，请确认(Y/N)", "提示", MessageBoxButtons.YesNo);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    // Writing the month end into the picker matters because fdtmDate below is read
                    // from the picker, not from strDate.
                    this.dtpEndDate.Text = strDate;
                }
                if ((this.cboWarehouse.EditValue == null) || (this.cboWarehouse.EditValue.ToString() == ""))
                {
                    MessageBox.Show("请选择仓库！", "盘点单", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Rows without a product ID are dropped first, so a grid holding only blank
                    // rows fails the row-count check below.
                    this.ClearValidRows();
                    if (this.advBandedGridView1.RowCount <= 0)
                    {
                        MessageBox.Show("保存失败！表格中暂无数据！", "盘点单", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if (this.txtReceiptNo.Text == null)
                        {
                            this.txtReceiptNo.Text = "";
                        }
                        // Focus moves into the grid, onto row 0 and the product column, before the
                        // grid's table is read.
                        this.grdRes.Focus();
                        this.advBandedGridView1.FocusedRowHandle = 0;
                        this.advBandedGridView1.FocusedColumn = this.colProductNo1;
                        // m_XML is reused by several methods, so it is reset to an empty Root
                        // before the header attributes are written.
                        this.m_XML.LoadXml("<Root/>");
                        this.m_XML.DocumentElement.SetAttribute("Action", "SaveTakingVouchRE");
                        this.m_XML.DocumentElement.SetAttribute("fchrStockTakingID", this.m_ID);
                        this.m_XML.DocumentElement.SetAttribute("fchrReceiptNo", this.txtReceiptNo.Text.Trim());
                        this.m_XML.DocumentElement.SetAttribute("fdtmCreateDate", this.dtpDate.Value.ToString());
                        this.m_XML.DocumentElement.SetAttribute("fdtmDate", this.dtpEndDate.Value.ToString());
                        this.m_XML.DocumentElement.SetAttribute("fchrWarehouseID", this.cboWarehouse.EditValue.ToString());
                        this.m_XML.DocumentElement.SetAttribute("fchrAduitingID", this.txtAuditer.Text);
                        // The rows come from the grid's table, the one ClearValidRows has just cleaned.
                        DataTable dtGrid = (DataTable)this.grdRes.DataSource;
                        int i = 0;
                        // One Row element per table row, carrying every bound field including the
                        // derived difference and amounts.
                        while (i < dtGrid.Rows.Count)
                        {
                            XmlElement element = this.m_XML.CreateElement("Row");
                            element.SetAttribute("fchrProductNo", dtGrid.Rows[i]["fchrProductNo"].ToString());
                            element.SetAttribute("fchrProductName", dtGrid.Rows[i]["fchrProductName"].ToString());
                            element.SetAttribute("fchrUnitName", dtGrid.Rows[i]["fchrUnitName"].ToString());
                            element.SetAttribute("fchrTrunkType", dtGrid.Rows[i]["fchrTrunkType"].ToString());
                            element.SetAttribute("fchrColorType", dtGrid.Rows[i]["fchrColorType"].ToString());
                            element.SetAttribute("fchrSizeAdd", dtGrid.Rows[i]["fchrSizeAdd"].ToString());
                            element.SetAttribute("flotTrunkQuantity_ZB", dtGrid.Rows[i]["flotTrunkQuantity_ZB"].ToString());
                            element.SetAttribute("flotTrunkQuantity", dtGrid.Rows[i]["flotTrunkQuantity"].ToString());
                            element.SetAttribute("flotQuantity_ZB", dtGrid.Rows[i]["flotQuantity_ZB"].ToString());
                            element.SetAttribute("flotBCodeQty", dtGrid.Rows[i]["flotBCodeQty"].ToString());
                            element.SetAttribute("flotQuantity", dtGrid.Rows[i]["flotQuantity"].ToString());
                            element.SetAttribute("fchrProductID", dtGrid.Rows[i]["fchrProductID"].ToString());
                            element.SetAttribute("flotOutPrice", dtGrid.Rows[i]["flotOutPrice"].ToString());
                            element.SetAttribute("flotPrice", dtGrid.Rows[i]["flotPrice"].ToString());
                            element.SetAttribute("flotDiffQuant", dtGrid.Rows[i]["flotDiffQuant"].ToString());
                            element.SetAttribute("flotZBPrice", dtGrid.Rows[i]["flotZBPrice"].ToString());
                            element.SetAttribute("flotSBPrice", dtGrid.Rows[i]["flotSBPrice"].ToString());
                            this.m_XML.DocumentElement.AppendChild(element);
                            i++;
                        }
                        extraInfo = this.m_XML.OuterXml;
                        lRes = this.m_BussDist.ExecuteBussiness("340002", ref extraInfo, ref table);
                        if (lRes == 0)
                        {
                            // On a first save the reply supplies the new receipt number, and the
                            // voucher is reloaded so that header, ID and grid match the server.
                            if (this.m_ID == "")
                            {
                                this.m_XML.LoadXml(extraInfo);
                                this.m_ID = base.getAttribute("fchrAdjustPriceID");
                                this.txtReceiptNo.Text = base.getAttribute("fchrReceiptNo");
                                this.m_ReceiptNo = base.getAttribute("fchrReceiptNo");
                                // LocateVouch overwrites m_ID again with fchrStockTakingID if the
                                // reload finds the voucher.
                                this.LocateVouch("0");
                                this.m_ReceiptNo = this.txtReceiptNo.Text;
                            }
                            this.EnabledBtn(true);
                            MessageBox.Show("保存完成");
                            this.colQuant1.OptionsColumn.AllowEdit = false;
                            this.colProductNo1.OptionsColumn.AllowEdit = false;
                        }
                        else
                        {
                            this.DisplayErrorInfo(extraInfo, "保存盘点单失败！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps strCustNO and strWID in step with the warehouse choice. Both are cleared when no
        /// row is selected. Any exception is swallowed and leaves the previous values in place.
        /// </summary>
        private void cboWarehouse_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cboWarehouse.GetColumnValue("fchrCode") != null)
                {
                    this.strCustNO = this.cboWarehouse.GetColumnValue("fchrCode").ToString();
                    this.strWID = this.cboWarehouse.GetColumnValue("fchrCodeID").ToString();
                }
                else
                {
                    this.strCustNO = "";
                    this.strWID = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colour and size cells are editable only while the colour/size option is ticked.
        /// </summary>
        private void chkType_CheckedChanged(object sender, EventArgs e)
        {
            this.colSize1.OptionsColumn.AllowEdit = this.chkType.Checked;
            this.colColor1.OptionsColumn.AllowEdit = this.chkType.Checked;
        }

        /// <summary>
        /// Resets the header to today's dates and an empty warehouse, clears m_ID, reloads the grid
        /// from a voucher query and fills the maker field from the current user's information.
        /// </summary>
        private void ClearTxt()
        {
            this.txtReceiptNo.Text = "";
            this.dtpDate.Value = System.DateTime.Today;
            this.dtpEndDate.Value = System.DateTime.Today;
            this.txtNote.Text = "";
            this.txtAuditer.Text = "";
            this.cboWarehouse.EditValue = null;
            this.chkType.Checked = true;
            this.chkCheck.Checked = false;
            this.m_ID = "";
            DataTable table = null;
            // The query uses the current m_ReceiptNo and an all-zero voucher ID. A null table
            // leaves the old grid source bound.
            string extraInfo = "<Root Action='Query'  fchrReceiptNo='" + this.m_ReceiptNo + "' QueryType='QueryTakingVouch'  ButtomType='5'   fchrStockTakingID='{00000000-0000-0000-0000-000000000000}' />";
            this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            if (table != null)
            {
                this.grdRes.DataSource = table;
            }
            string userInfo = this.m_BussDist.GetUserInfo();
            XmlDocument document = new XmlDocument();
            document.LoadXml(userInfo);
            // The maker name is read from the Name element of the user-info XML.
            this.txtMaker.Text = base.ReadFromXML("Name", ref document);
        }

        /// <summary>
        /// Deletes grid rows whose product ID is empty or null.
        /// </summary>
        private void ClearValidRows()
        {
            // Walks from the last row down, so deleting a row never shifts the handles still to be
            // checked. For example, with rows 0–3 and 1 and 2 empty, 2 is removed before 1.
            for (int i = this.advBandedGridView1.RowCount - 1; i >= 0; i--)
            {
                if ((this.advBandedGridView1.GetRowCellValue(i, this.colProdcutID1.FieldName) == null) || (this.advBandedGridView1.GetRowCellValue(i, this.colProdcutID1.FieldName).ToString() == ""))
                {
                    this.advBandedGridView1.DeleteRow(i);
                }
            }
        }

        /// <summary>
        /// Splits out barcode rows whose quantity is below 1. They are listed in a BCode/ErrMsg
        /// table and shown in frmErrorBCode, and the same dtCode is returned with them removed.
        /// </summary>
        private System.Data.DataTable RemoveCode(System.Data.DataTable dtCode)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            System.Data.DataColumn column = new System.Data.DataColumn("BCode");
            column.DataType = typeof(string);
            table.Columns.Add(column);
            System.Data.DataColumn column2 = new System.Data.DataColumn("ErrMsg");
            column2.DataType = typeof(string);
            table.Columns.Add(column2);
            int i = 0;
            while (i < dtCode.Rows.Count)
            {
                // Quantities such as 0, 0.5 or a negative value are reported; an empty quantity
                // makes float.Parse throw.
                if (float.Parse(dtCode.Rows[i]["flotQuantity"].ToString()) < 1f)
                {
                    System.Data.DataRow row = table.NewRow();
                    row["BCode"] = dtCode.Rows[i]["fchrProductCode"].ToString();
                    row["ErrMsg"] = dtCode.Rows[i]["fchrItemName"].ToString();
                    table.Rows.Add(row);
                }
                i++;
            }
            // A second pass removes the same rows, again from the end so indexes stay valid.
            for (i = dtCode.Rows.Count - 1; i >= 0; i--)
            {
                if (float.Parse(dtCode.Rows[i]["flotQuantity"].ToString()) < 1f)
                {
                    dtCode.Rows.RemoveAt(i);
                }
            }
            if ((table != null) && (table.Rows.Count > 0))
            {
                new frmErrorBCode(table).ShowDialog();
            }
            return dtCode;
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every spin change, so the count cell and the derived columns update while the
        /// user types.
        /// </summary>
        private void editQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // The typed count goes to the focused row, whose CellValueChanged recomputes the differences.
            if (sender is SpinEdit)
                advBandedGridView1.SetFocusedRowCellValue(colQuant1, ((SpinEdit)sender).EditValue);
        }

        /// <summary>
        /// Repeats the push on leave; the handler ignores its event args, so null is passed.
        /// </summary>
        private void editQuantity_Leave(object sender, EventArgs e)
        {
            this.editQuantity_EditValueChanged(sender, null);
        }

        /// <summary>
        /// Switches between browse mode (true) and edit mode (false). Check is live only in browse
        /// mode for a saved voucher that is not yet audited. The warehouse and type editors are
        /// editable only in edit mode for an unsaved voucher. Example: right after a first save,
        /// m_ID is set and chkCheck is clear, so Check becomes enabled.
        /// </summary>
        private void EnabledBtn(bool b)
        {
            this.btnAdd.Enabled = b;
            this.btnSave.Enabled = !b;
            this.btnCancel.Enabled = !b;
            this.btnCheck.Enabled = (b && (this.m_ID != "")) && !this.chkCheck.Checked;
            this.btnLocate.Enabled = b;
            this.btnPrint.Enabled = b && (this.m_ID != "");
            this.grdRes.UseEmbeddedNavigator = !b;
            this.txtNote.Properties.ReadOnly = b;
            this.dtpDate.Enabled = !b;
            this.dtpEndDate.Enabled = !b;
            this.txtAuditer.Properties.ReadOnly = b;
            this.chkType.Enabled = !b && (this.m_ID == "");
            this.cboWarehouse.Enabled = !b && (this.m_ID == "");
        }

        /// <summary>
        /// Lookups load first; warehouses must be bound before LocateVouch reads bindingSource1 as
        /// a DataTable. The form then opens in browse mode with the adjustment picker disabled
        /// until Add is used.
        /// </summary>
        private void frmFilialeCheckStorageRe_Load(object sender, EventArgs e)
        {
            this.BindProduct();
            this.GetWareHouse();
            this.InitData();
            this.EnabledBtn(true);
            this.btnAjust.Enabled = false;
        }

        /// <summary>
        /// Fetches the chosen adjustment document's products with stock for the grid, and locks the
        /// warehouse and picker buttons once the request is sent.
        /// </summary>
        private void getProductLst()
        {
            if ((this.cboWarehouse.EditValue == null) || (this.cboWarehouse.EditValue.ToString() == ""))
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
            }
            else
            {
                this.btnAjust.Enabled = false;
                this.cboWarehouse.Enabled = false;
                DataTable table = null;
                this.m_XML.LoadXml("<Root/>");
                this.m_XML.DocumentElement.SetAttribute("Action", "Query");
                this.m_XML.DocumentElement.SetAttribute("QueryType", "QueryProdStock2");
                this.m_XML.DocumentElement.SetAttribute("AdjustID", this.strAdjustiD);
                string extraInfo = this.m_XML.OuterXml;
                int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
                // Only a zero result is treated as success here, while several other queries
                // accept any non-negative value.
                if (lRes == 0)
                {
                    if (table.Rows.Count > 0)
                    {
                        this.chkType.Enabled = false;
                    }
                    // An empty result still gets bound, leaving an empty grid, and saving is
                    // disabled.
                    if (table.Rows.Count == 0)
                    {
                        MessageBox.Show("提示：暂无符合条件的盘点货号！");
                        this.btnSave.Enabled = false;
                    }
                    // The same table feeds both Source and the grid, which Save reads, so edits
                    // in the grid show up in what gets saved.
                    this.Source.DataSource = table;
                    this.grdRes.DataSource = table;
                }
                else
                {
                    this.DisplayErrorInfo(extraInfo, "读取数据失败！");
                }
            }
        }

        /// <summary>
        /// While in edit mode, entering the grid without a warehouse sends focus back to the
        /// warehouse lookup.
        /// </summary>
        private void grdRes_Enter(object sender, EventArgs e)
        {
            if (this.btnSave.Enabled)
            {
                if ((this.cboWarehouse.EditValue == null) || (this.cboWarehouse.EditValue.ToString() == ""))
                {
                    MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboWarehouse.Focus();
                }
            }
        }

        /// <summary>
        /// Loads the sizes for the product on the given row into bindSize. With no product ID the
        /// query is sent with an empty fchrProductID.
        /// </summary>
        private void GetSize(int lRow)
        {
            string strProdID = "";
            if (this.advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName) != null)
            {
                strProdID = this.advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName).ToString();
            }
            string extraInfo = "<Root Action='Query'  QueryType='QuerySize' fchrProductID='" + strProdID + "'  />";
            DataTable table = null;
            int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            // Only a negative result is an error; a null table leaves the previous size list in
            // place.
            if (lRes < 0)
            {
                this.DisplayErrorInfo(extraInfo, "读取尺寸失败！");
            }
            else
            {
                if (table != null)
                {
                    this.bindSize.DataSource = table;
                }
            }
        }

        /// <summary>
        /// Fills the warehouse lookup's binding source; LocateVouch and the lookup both depend on
        /// this table.
        /// </summary>
        private void GetWareHouse()
        {
            string extraInfo = "<Root Action='Query'  QueryType='QueryWarehouse' />";
            DataTable table = null;
            int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            if (lRes < 0)
            {
                this.DisplayErrorInfo(extraInfo, "读取仓库档案失败！");
            }
            else
            {
                if (table != null)
                {
                    this.bindingSource1.DataSource = table;
                }
            }
        }

        /// <summary>
        /// Binds the product list straight to the product lookup editor, even when the table is
        /// null.
        /// </summary>
        private void BindProduct()
        {
            string extraInfo = "<Root Action='Query'   QueryType='QueryProductList' />";
            DataTable table = null;
            int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            if (lRes < 0)
            {
                this.DisplayErrorInfo(extraInfo, "读取货号失败！");
            }
            else
            {
                this.repositoryItemLookUpEdit1.DataSource = table;
            }
        }

        /// <summary>
        /// Loads colours, then packing types. The packing query runs only when the colour query did
        /// not fail.
        /// </summary>
        private void InitData()
        {
            DataTable table = null;
            string extraInfo = "<Root Action='Query'  QueryType='QueryColor' />";
            int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            if (lRes < 0)
            {
                this.DisplayErrorInfo(extraInfo, "读取颜色失败！");
            }
            else
            {
                if (table != null)
                {
                    this.bindColor.DataSource = table;
                }
                extraInfo = "<Root Action='Query'  QueryType='QueryTrunk' />";
                // The same table variable is passed again by reference, so bindTrunk gets whatever
                // the second query returns.
                lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
                if (lRes < 0)
                {
                    this.DisplayErrorInfo(extraInfo, "读取装箱方式失败！");
                }
                else
                {
                    if (table != null)
                    {
                        this.bindTrunk.DataSource = table;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the controls. Grid column FieldNames must match the table columns that Save reads
        /// by name. Every amount and book column is read-only, and the manual count uses
        /// editQuantity. The size editor is wired to QueryPopUp/CloseUp, and chkType and chkCheck
        /// are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TORRAVIO.OfflineDRP.Interface.AdjustPriceManage.frmFilialeCheckStorageRe));
            this.bindColor = new System.Windows.Forms.BindingSource(this.components);
            this.lblAjust = new System.Windows.Forms.Label();
            this.txtMaker = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.chkCheck = new DevExpress.XtraEditors.CheckEdit();
            this.bindTrunk = new System.Windows.Forms.BindingSource(this.components);
            this.bindSize = new System.Windows.Forms.BindingSource(this.components);
            this.txtAuditer = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.bindProd = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCheck = new System.Windows.Forms.ToolStripButton();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.cboWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.chkType = new DevExpress.XtraEditors.CheckEdit();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReceiptNo = new DevExpress.XtraEditors.TextEdit();
            this.Label1 = new System.Windows.Forms.Label();
            this.grdRes = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProductNo1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colProdName1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnitName1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colColor1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTrunkType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSize1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOutPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colQuant_ZB1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCodeQuant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQuant1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.editQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colDiffQuant1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPrice_ZB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice_SJ = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrunkQuant1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrunkQuant_ZB1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colProdcutID1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAjust = new System.Windows.Forms.ToolStripButton();
            this.btnLocate = new System.Windows.Forms.ToolStripButton();
            this.Source = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindTrunk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType.Properties)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuantity)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Source)).BeginInit();
            this.SuspendLayout();
            // 
            // childLF
            // 
            this.childLF.LookAndFeel.SkinName = "The Asphalt World";
            this.childLF.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.childLF.LookAndFeel.UseWindowsXPTheme = false;
            // 
            // lblAjust
            // 
            this.lblAjust.AutoSize = true;
            this.lblAjust.ForeColor = System.Drawing.Color.Blue;
            this.lblAjust.Location = new System.Drawing.Point(770, 43);
            this.lblAjust.Name = "lblAjust";
            this.lblAjust.Size = new System.Drawing.Size(0, 12);
            this.lblAjust.TabIndex = 31;
            // 
            // txtMaker
            // 
            this.txtMaker.Location = new System.Drawing.Point(805, 43);
            this.txtMaker.Name = "txtMaker";
            this.txtMaker.Properties.ReadOnly = true;
            this.txtMaker.Size = new System.Drawing.Size(89, 21);
            this.txtMaker.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(758, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "制单人";
            // 
            // chkCheck
            // 
            this.chkCheck.Enabled = false;
            this.chkCheck.Location = new System.Drawing.Point(900, 10);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Properties.Caption = "审核标志";
            this.chkCheck.Size = new System.Drawing.Size(70, 19);
            this.chkCheck.TabIndex = 28;
            this.chkCheck.Visible = false;
            // 
            // txtAuditer
            // 
            this.txtAuditer.Location = new System.Drawing.Point(664, 43);
            this.txtAuditer.Name = "txtAuditer";
            this.txtAuditer.Size = new System.Drawing.Size(89, 21);
            this.txtAuditer.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(617, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 26;
            this.label4.Text = "盘点人";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(51, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(51, 22);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnCheck.Image")));
            this.btnCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(51, 22);
            this.btnCheck.Text = "审核";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(278, 43);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(318, 21);
            this.txtNote.TabIndex = 25;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(51, 22);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(51, 22);
            this.btnPrint.Text = "打印";
            this.btnPrint.Visible = false;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboWarehouse.Location = new System.Drawing.Point(84, 43);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "仓库编码", 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "仓库名称", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboWarehouse.Properties.DataSource = this.bindingSource1;
            this.cboWarehouse.Properties.DisplayMember = "fchrCodeName";
            this.cboWarehouse.Properties.NullText = "";
            this.cboWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboWarehouse.Properties.ValueMember = "fchrCodeID";
            this.cboWarehouse.Size = new System.Drawing.Size(125, 21);
            this.cboWarehouse.TabIndex = 22;
            this.cboWarehouse.EditValueChanged += new System.EventHandler(this.cboWarehouse_EditValueChanged);
            // 
            // chkType
            // 
            this.chkType.EditValue = true;
            this.chkType.Location = new System.Drawing.Point(900, 44);
            this.chkType.Name = "chkType";
            this.chkType.Properties.Caption = "分颜色型号";
            this.chkType.Size = new System.Drawing.Size(86, 19);
            this.chkType.TabIndex = 21;
            this.chkType.Visible = false;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(477, 14);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(119, 21);
            this.dtpEndDate.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(418, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "截止日期";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblAjust);
            this.splitContainer1.Panel1.Controls.Add(this.txtMaker);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.chkCheck);
            this.splitContainer1.Panel1.Controls.Add(this.txtAuditer);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txtNote);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.cboWarehouse);
            this.splitContainer1.Panel1.Controls.Add(this.chkType);
            this.splitContainer1.Panel1.Controls.Add(this.dtpEndDate);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.dtpDate);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtReceiptNo);
            this.splitContainer1.Panel1.Controls.Add(this.Label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdRes);
            this.splitContainer1.Size = new System.Drawing.Size(800, 461);
            this.splitContainer1.SplitterDistance = 65;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(243, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "备注";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "仓库";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(278, 14);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(119, 21);
            this.dtpDate.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(219, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "盘点日期";
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.Location = new System.Drawing.Point(84, 13);
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.Properties.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtReceiptNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtReceiptNo.Properties.ReadOnly = true;
            this.txtReceiptNo.Size = new System.Drawing.Size(125, 21);
            this.txtReceiptNo.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(25, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(53, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "盘点单号";
            // 
            // grdRes
            // 
            this.grdRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRes.EmbeddedNavigator.Name = "";
            this.grdRes.Location = new System.Drawing.Point(0, 0);
            this.grdRes.MainView = this.advBandedGridView1;
            this.grdRes.Name = "grdRes";
            this.grdRes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4,
            this.editQuantity});
            this.grdRes.Size = new System.Drawing.Size(800, 391);
            this.grdRes.TabIndex = 1;
            this.grdRes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand3,
            this.gridBand2});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colProductNo1,
            this.colProdName1,
            this.colUnitName1,
            this.colTrunkType,
            this.colColor1,
            this.colSize1,
            this.colTrunkQuant_ZB1,
            this.colTrunkQuant1,
            this.colQuant_ZB1,
            this.colCodeQuant,
            this.colQuant1,
            this.colProdcutID1,
            this.colOutPrice1,
            this.colPrice1,
            this.colDiffQuant1,
            this.colPrice_ZB,
            this.colPrice_SJ,
            this.colOutPrice2});
            this.advBandedGridView1.GridControl = this.grdRes;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridView1.OptionsView.ShowFooter = true;
            this.advBandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.advBandedGridView1_CellValueChanged);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "基础信息";
            this.gridBand1.Columns.Add(this.colProductNo1);
            this.gridBand1.Columns.Add(this.colProdName1);
            this.gridBand1.Columns.Add(this.colUnitName1);
            this.gridBand1.Columns.Add(this.colColor1);
            this.gridBand1.Columns.Add(this.colTrunkType);
            this.gridBand1.Columns.Add(this.colSize1);
            this.gridBand1.Columns.Add(this.colOutPrice1);
            this.gridBand1.Columns.Add(this.colOutPrice2);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 297;
            // 
            // colProductNo1
            // 
            this.colProductNo1.AppearanceHeader.Options.UseTextOptions = true;
            this.colProductNo1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductNo1.Caption = "商品编码";
            this.colProductNo1.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colProductNo1.FieldName = "fchrProductNo";
            this.colProductNo1.Name = "colProductNo1";
            this.colProductNo1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colProductNo1.OptionsFilter.AllowAutoFilter = false;
            this.colProductNo1.OptionsFilter.AllowFilter = false;
            this.colProductNo1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colProductNo1.Visible = true;
            this.colProductNo1.Width = 137;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoSearchColumnIndex = 1;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "商品编码", 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "商品名称 ", 80),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeID", "ID", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrUnit", "单位", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit1.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.PopupWidth = 600;
            this.repositoryItemLookUpEdit1.ShowFooter = false;
            this.repositoryItemLookUpEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit1.ValidateOnEnterKey = true;
            this.repositoryItemLookUpEdit1.ValueMember = "fchrCode";
            this.repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit1_EditValueChanged);
            // 
            // colProdName1
            // 
            this.colProdName1.AppearanceHeader.Options.UseTextOptions = true;
            this.colProdName1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProdName1.Caption = "商品名称";
            this.colProdName1.FieldName = "fchrProductName";
            this.colProdName1.Name = "colProdName1";
            this.colProdName1.OptionsColumn.AllowEdit = false;
            this.colProdName1.OptionsFilter.AllowAutoFilter = false;
            this.colProdName1.OptionsFilter.AllowFilter = false;
            this.colProdName1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colProdName1.Width = 168;
            // 
            // colUnitName1
            // 
            this.colUnitName1.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitName1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitName1.Caption = "单位";
            this.colUnitName1.FieldName = "fchrUnitName";
            this.colUnitName1.Name = "colUnitName1";
            this.colUnitName1.OptionsColumn.AllowEdit = false;
            this.colUnitName1.OptionsColumn.AllowFocus = false;
            this.colUnitName1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUnitName1.OptionsFilter.AllowAutoFilter = false;
            this.colUnitName1.OptionsFilter.AllowFilter = false;
            this.colUnitName1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colUnitName1.Width = 40;
            // 
            // colColor1
            // 
            this.colColor1.AppearanceHeader.Options.UseTextOptions = true;
            this.colColor1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColor1.Caption = "颜色";
            this.colColor1.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colColor1.FieldName = "fchrColorType";
            this.colColor1.Name = "colColor1";
            this.colColor1.OptionsFilter.AllowAutoFilter = false;
            this.colColor1.OptionsFilter.AllowFilter = false;
            this.colColor1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colColor1.Width = 90;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "编码", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "名称", 150),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrValue1", "描述", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit4.DataSource = this.bindColor;
            this.repositoryItemLookUpEdit4.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit4.DropDownRows = 10;
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.PopupWidth = 350;
            this.repositoryItemLookUpEdit4.ValueMember = "fchrCodeName";
            // 
            // colTrunkType
            // 
            this.colTrunkType.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrunkType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTrunkType.Caption = "装箱方式";
            this.colTrunkType.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colTrunkType.FieldName = "fchrTrunkType";
            this.colTrunkType.Name = "colTrunkType";
            this.colTrunkType.OptionsFilter.AllowAutoFilter = false;
            this.colTrunkType.OptionsFilter.AllowFilter = false;
            this.colTrunkType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTrunkType.Width = 159;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrTrunkCode", "编码", 120),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrTrunkDesc", "名称", 130)});
            this.repositoryItemLookUpEdit2.DataSource = this.bindTrunk;
            this.repositoryItemLookUpEdit2.DisplayMember = "fchrTrunkCode";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.PopupWidth = 250;
            this.repositoryItemLookUpEdit2.ShowFooter = false;
            this.repositoryItemLookUpEdit2.ValueMember = "fchrTrunkCode";
            // 
            // colSize1
            // 
            this.colSize1.AppearanceHeader.Options.UseTextOptions = true;
            this.colSize1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSize1.Caption = "尺码";
            this.colSize1.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colSize1.FieldName = "fchrSizeAdd";
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsFilter.AllowAutoFilter = false;
            this.colSize1.OptionsFilter.AllowFilter = false;
            this.colSize1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colSize1.Width = 84;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "编码", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "名称", 150)});
            this.repositoryItemLookUpEdit3.DataSource = this.bindSize;
            this.repositoryItemLookUpEdit3.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit3.DropDownRows = 10;
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.PopupWidth = 250;
            this.repositoryItemLookUpEdit3.ValueMember = "fchrCodeName";
            this.repositoryItemLookUpEdit3.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpEdit3_QueryPopUp);
            this.repositoryItemLookUpEdit3.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemLookUpEdit3_CloseUp);
            // 
            // colOutPrice1
            // 
            this.colOutPrice1.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice1.Caption = "原出厂价";
            this.colOutPrice1.DisplayFormat.FormatString = "0.00";
            this.colOutPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutPrice1.FieldName = "flotOutPrice";
            this.colOutPrice1.Name = "colOutPrice1";
            this.colOutPrice1.OptionsColumn.AllowEdit = false;
            this.colOutPrice1.OptionsColumn.AllowFocus = false;
            this.colOutPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice1.OptionsFilter.AllowAutoFilter = false;
            this.colOutPrice1.OptionsFilter.AllowFilter = false;
            this.colOutPrice1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice1.Visible = true;
            // 
            // colOutPrice2
            // 
            this.colOutPrice2.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice2.Caption = "现出厂价";
            this.colOutPrice2.DisplayFormat.FormatString = "0.00";
            this.colOutPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutPrice2.FieldName = "flotOutPriceF";
            this.colOutPrice2.Name = "colOutPrice2";
            this.colOutPrice2.OptionsColumn.AllowEdit = false;
            this.colOutPrice2.OptionsColumn.AllowFocus = false;
            this.colOutPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice2.OptionsFilter.AllowAutoFilter = false;
            this.colOutPrice2.OptionsFilter.AllowFilter = false;
            this.colOutPrice2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice2.Visible = true;
            this.colOutPrice2.Width = 85;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "数量";
            this.gridBand3.Columns.Add(this.colQuant_ZB1);
            this.gridBand3.Columns.Add(this.colCodeQuant);
            this.gridBand3.Columns.Add(this.colQuant1);
            this.gridBand3.Columns.Add(this.colDiffQuant1);
            this.gridBand3.MinWidth = 20;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 175;
            // 
            // colQuant_ZB1
            // 
            this.colQuant_ZB1.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuant_ZB1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuant_ZB1.Caption = "帐存数";
            this.colQuant_ZB1.FieldName = "flotQuantity_ZB";
            this.colQuant_ZB1.Name = "colQuant_ZB1";
            this.colQuant_ZB1.OptionsColumn.AllowEdit = false;
            this.colQuant_ZB1.OptionsColumn.AllowFocus = false;
            this.colQuant_ZB1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuant_ZB1.OptionsFilter.AllowAutoFilter = false;
            this.colQuant_ZB1.OptionsFilter.AllowFilter = false;
            this.colQuant_ZB1.SummaryItem.DisplayFormat = "{0:0}";
            this.colQuant_ZB1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuant_ZB1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colQuant_ZB1.Width = 92;
            // 
            // colCodeQuant
            // 
            this.colCodeQuant.Caption = "条码数";
            this.colCodeQuant.FieldName = "flotBCodeQty";
            this.colCodeQuant.Name = "colCodeQuant";
            this.colCodeQuant.OptionsColumn.AllowEdit = false;
            this.colCodeQuant.OptionsColumn.AllowFocus = false;
            this.colCodeQuant.OptionsColumn.AllowIncrementalSearch = false;
            this.colCodeQuant.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colCodeQuant.OptionsColumn.AllowMove = false;
            this.colCodeQuant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCodeQuant.OptionsColumn.ReadOnly = true;
            this.colCodeQuant.OptionsFilter.AllowAutoFilter = false;
            this.colCodeQuant.OptionsFilter.AllowFilter = false;
            this.colCodeQuant.SummaryItem.DisplayFormat = "{0:0}";
            this.colCodeQuant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCodeQuant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // colQuant1
            // 
            this.colQuant1.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuant1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuant1.Caption = "手工数";
            this.colQuant1.ColumnEdit = this.editQuantity;
            this.colQuant1.FieldName = "flotQuantity";
            this.colQuant1.Name = "colQuant1";
            this.colQuant1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuant1.OptionsFilter.AllowAutoFilter = false;
            this.colQuant1.OptionsFilter.AllowFilter = false;
            this.colQuant1.SummaryItem.DisplayFormat = "{0:0}";
            this.colQuant1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuant1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colQuant1.Visible = true;
            this.colQuant1.Width = 100;
            // 
            // editQuantity
            // 
            this.editQuantity.AutoHeight = false;
            this.editQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.editQuantity.Name = "editQuantity";
            this.editQuantity.UseCtrlIncrement = false;
            this.editQuantity.Leave += new System.EventHandler(this.editQuantity_Leave);
            this.editQuantity.EditValueChanged += new System.EventHandler(this.editQuantity_EditValueChanged);
            // 
            // colDiffQuant1
            // 
            this.colDiffQuant1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiffQuant1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiffQuant1.Caption = "盘点损益数";
            this.colDiffQuant1.FieldName = "flotDiffQuant";
            this.colDiffQuant1.Name = "colDiffQuant1";
            this.colDiffQuant1.OptionsColumn.AllowEdit = false;
            this.colDiffQuant1.OptionsColumn.AllowFocus = false;
            this.colDiffQuant1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiffQuant1.OptionsFilter.AllowAutoFilter = false;
            this.colDiffQuant1.OptionsFilter.AllowFilter = false;
            this.colDiffQuant1.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colDiffQuant1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiffQuant1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDiffQuant1.Visible = true;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "金额";
            this.gridBand2.Columns.Add(this.colPrice_ZB);
            this.gridBand2.Columns.Add(this.colPrice_SJ);
            this.gridBand2.Columns.Add(this.colPrice1);
            this.gridBand2.Columns.Add(this.colTrunkQuant1);
            this.gridBand2.Columns.Add(this.colTrunkQuant_ZB1);
            this.gridBand2.MinWidth = 20;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 75;
            // 
            // colPrice_ZB
            // 
            this.colPrice_ZB.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice_ZB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice_ZB.Caption = "帐面金额";
            this.colPrice_ZB.DisplayFormat.FormatString = "0.00";
            this.colPrice_ZB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice_ZB.FieldName = "flotZBPrice";
            this.colPrice_ZB.Name = "colPrice_ZB";
            this.colPrice_ZB.OptionsColumn.AllowEdit = false;
            this.colPrice_ZB.OptionsColumn.AllowFocus = false;
            this.colPrice_ZB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice_ZB.OptionsFilter.AllowAutoFilter = false;
            this.colPrice_ZB.OptionsFilter.AllowFilter = false;
            this.colPrice_ZB.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colPrice_ZB.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPrice_ZB.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // colPrice_SJ
            // 
            this.colPrice_SJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice_SJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice_SJ.Caption = "实存金额";
            this.colPrice_SJ.DisplayFormat.FormatString = "0.00";
            this.colPrice_SJ.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice_SJ.FieldName = "flotSBPrice";
            this.colPrice_SJ.Name = "colPrice_SJ";
            this.colPrice_SJ.OptionsColumn.AllowEdit = false;
            this.colPrice_SJ.OptionsColumn.AllowFocus = false;
            this.colPrice_SJ.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice_SJ.OptionsFilter.AllowAutoFilter = false;
            this.colPrice_SJ.OptionsFilter.AllowFilter = false;
            this.colPrice_SJ.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colPrice_SJ.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPrice_SJ.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // colPrice1
            // 
            this.colPrice1.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice1.Caption = "盘点损益金额";
            this.colPrice1.DisplayFormat.FormatString = "0.00";
            this.colPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice1.FieldName = "flotPrice";
            this.colPrice1.Name = "colPrice1";
            this.colPrice1.OptionsColumn.AllowEdit = false;
            this.colPrice1.OptionsColumn.AllowFocus = false;
            this.colPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice1.OptionsFilter.AllowAutoFilter = false;
            this.colPrice1.OptionsFilter.AllowFilter = false;
            this.colPrice1.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colPrice1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPrice1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice1.Visible = true;
            // 
            // colTrunkQuant1
            // 
            this.colTrunkQuant1.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrunkQuant1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTrunkQuant1.Caption = "实盘";
            this.colTrunkQuant1.FieldName = "flotTrunkQuantity";
            this.colTrunkQuant1.Name = "colTrunkQuant1";
            this.colTrunkQuant1.OptionsFilter.AllowAutoFilter = false;
            this.colTrunkQuant1.OptionsFilter.AllowFilter = false;
            this.colTrunkQuant1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colTrunkQuant1.Width = 68;
            // 
            // colTrunkQuant_ZB1
            // 
            this.colTrunkQuant_ZB1.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrunkQuant_ZB1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTrunkQuant_ZB1.Caption = "帐存";
            this.colTrunkQuant_ZB1.FieldName = "flotTrunkQuantity_ZB";
            this.colTrunkQuant_ZB1.Name = "colTrunkQuant_ZB1";
            this.colTrunkQuant_ZB1.OptionsFilter.AllowAutoFilter = false;
            this.colTrunkQuant_ZB1.OptionsFilter.AllowFilter = false;
            this.colTrunkQuant_ZB1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colTrunkQuant_ZB1.Width = 63;
            // 
            // colProdcutID1
            // 
            this.colProdcutID1.Caption = "bandedGridColumn1";
            this.colProdcutID1.FieldName = "fchrProductID";
            this.colProdcutID1.Name = "colProdcutID1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnSave,
            this.btnCancel,
            this.btnCheck,
            this.btnAjust,
            this.toolStripSeparator6,
            this.btnLocate,
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAjust
            // 
            this.btnAjust.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAjust.Image = ((System.Drawing.Image)(resources.GetObject("btnAjust.Image")));
            this.btnAjust.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAjust.Name = "btnAjust";
            this.btnAjust.Size = new System.Drawing.Size(71, 22);
            this.btnAjust.Text = "调价单选择";
            this.btnAjust.Click += new System.EventHandler(this.btnAjust_Click);
            // 
            // btnLocate
            // 
            this.btnLocate.Image = ((System.Drawing.Image)(resources.GetObject("btnLocate.Image")));
            this.btnLocate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Size = new System.Drawing.Size(51, 22);
            this.btnLocate.Text = "查询";
            this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
            // 
            // frmFilialeCheckStorageRe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 486);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmFilialeCheckStorageRe";
            this.Text = "分公司盘点(补调价盘点)";
            this.Load += new System.EventHandler(this.frmFilialeCheckStorageRe_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindTrunk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType.Properties)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuantity)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Source)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Classifies the order date against the WT period close: -1 for a closed month, 0 for
        /// open, 1 for beyond the allowed range. As a side effect it stores the end date's month
        /// and year in intMaxMonth/intYear.
        /// </summary>
        private int isSettleAccounts(string orderDate)
        {
            int result = 0;
            DateTime date = DateTime.Parse(orderDate);
            int month = date.Month;
            int year = date.Year;
            int endMonth = month;
            int iDateDiff = 0;
            string status = "0";
            string extraInfo = "";
            int lRes = 0;
            DataSet dsEnd = null;
            DataSet dsStatus = null;
            DataSet dsDateDiff = null;
            extraInfo = "<Root Action='getSettleAccountsDate' strKey='WT' />";
            lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsEnd);
            // With no dataset, or with a table that has no rows, the result is 0 and the date
            // counts as open.
            if ((dsEnd != null) && (dsEnd.Tables.Count > 0))
            {
                if (dsEnd.Tables[0].Rows.Count > 0)
                {
                    DateTime endDate;
                    endDate = DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString());
                    endMonth = endDate.Month;
                    this.intMaxMonth = endMonth;
                    this.intYear = endDate.Year;
                    // Before the end date the month's own status decides: "0" gives 0, "1" gives
                    // -1, any other status leaves 0, and no status row gives -1.
                    if (date < endDate)
                    {
                        extraInfo = "<Root Action='isSettleAccounts' strKey='WT' strMonth='" + month + "' strYear='" + year + "' />";
                        lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsStatus);
                        if ((dsStatus != null) && (dsStatus.Tables.Count > 0) && (dsStatus.Tables[0].Rows.Count > 0))
                        {
                            status = dsStatus.Tables[0].Rows[0]["fbitStatus"].ToString();
                            if (status == "0")
                            {
                                result = 0;
                            }
                            else if (status == "1")
                            {
                                result = -1;
                            }
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                    else if (date > endDate)
                    {
                        extraInfo = "<Root Action='getDateDiff' dtmThisDate='" + date + "' dtmEndDate='" + endDate + "' />";
                        lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsDateDiff);
                        if ((dsDateDiff != null) && (dsDateDiff.Tables.Count > 0))
                        {
                            if (dsDateDiff.Tables[0].Rows.Count > 0)
                            {
                                iDateDiff = int.Parse(dsDateDiff.Tables[0].Rows[0]["intDateFiff"].ToString());
                            }
                        }
                        if (iDateDiff == 1)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                    else if (date == endDate)
                    {
                        result = -1;
                    }
                }
                return result;
            }
            result = 0;
            return result;
        }

        /// <summary>
        /// Same classification as isSettleAccounts but for the CK key; it also overwrites
        /// intMaxMonth/intYear with the CK end date.
        /// </summary>
        private int isSettleAccounts8(string orderDate)
        {
            int result = 0;
            DateTime date = DateTime.Parse(orderDate);
            int month = date.Month;
            int year = date.Year;
            int endMonth = month;
            int iDateDiff = 0;
            string status = "0";
            string extraInfo = "";
            int lRes = 0;
            DataSet dsEnd = null;
            DataSet dsStatus = null;
            DataSet dsDateDiff = null;
            extraInfo = "<Root Action='getSettleAccountsDate' strKey='CK' />";
            lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsEnd);
            if ((dsEnd != null) && (dsEnd.Tables.Count > 0))
            {
                if (dsEnd.Tables[0].Rows.Count > 0)
                {
                    // fdtmEnd is parsed again at each use, so every comparison below uses the same
                    // value.
                    endMonth = DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()).Month;
                    this.intMaxMonth = endMonth;
                    this.intYear = DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()).Year;
                    if (date < DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()))
                    {
                        extraInfo = "<Root Action='isSettleAccounts' strKey='CK' strMonth='" + month + "' strYear='" + year + "' />";
                        lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsStatus);
                        if ((dsStatus != null) && (dsStatus.Tables.Count > 0) && (dsStatus.Tables[0].Rows.Count > 0))
                        {
                            status = dsStatus.Tables[0].Rows[0]["fbitStatus"].ToString();
                            if (status == "0")
                            {
                                result = 0;
                            }
                            else if (status == "1")
                            {
                                result = -1;
                            }
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                    else if (date > DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()))
                    {
                        extraInfo = "<Root Action='getDateDiff' dtmThisDate='" + date + "' dtmEndDate='" + DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()) + "' />";
                        lRes = this.m_BussDist.Query("300003", ref extraInfo, ref dsDateDiff);
                        if ((dsDateDiff != null) && (dsDateDiff.Tables.Count > 0))
                        {
                            if (dsDateDiff.Tables[0].Rows.Count > 0)
                            {
                                iDateDiff = int.Parse(dsDateDiff.Tables[0].Rows[0]["intDateFiff"].ToString());
                            }
                        }
                        if (iDateDiff == 1)
                        {
                            result = 0;
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                    else if (date == DateTime.Parse(dsEnd.Tables[0].Rows[0]["fdtmEnd"].ToString()))
                    {
                        result = -1;
                    }
                }
                return result;
            }
            result = 0;
            return result;
        }

        /// <summary>
        /// Loads the voucher named by m_ReceiptNo into the header and grid and switches to browse
        /// mode. If the query returns no rows and no error, nothing changes.
        /// </summary>
        private void LocateVouch(string QueryBotton)
        {
            DataTable table = null;
            string extraInfo = "<Root Action='Query'  QueryType='QueryTakingVouch'  fchrReceiptNo='" + this.m_ReceiptNo + "' ButtomType='" + QueryBotton + "' fchrStockTakingID='{00000000-0000-0000-0000-000000000000}' />";
            int lRes = this.m_BussDist.ExecuteBussiness("340003", ref extraInfo, ref table);
            if (lRes < 0)
            {
                this.DisplayErrorInfo(extraInfo, "读取盘点单信息失败");
            }
            else if ((table != null) && (table.Rows.Count > 0))
            {
                // The returned XML is loaded into m_XML first, and the header fields are then read
                // with getAttribute.
                this.m_XML.LoadXml(extraInfo);
                this.txtReceiptNo.Text = base.getAttribute("fchrReceiptNo").ToString();
                this.dtpDate.Value = Convert.ToDateTime(base.getAttribute("fdtmCreateDate").ToString());
                this.dtpEndDate.Value = Convert.ToDateTime(base.getAttribute("fdtmDate").ToString());
                this.txtMaker.Text = base.getAttribute("fchremployeeName").ToString();
                this.chkCheck.Checked = Convert.ToBoolean(base.getAttribute("fbitAuditing"));
                this.txtNote.Text = base.getAttribute("fchrNotes").ToString();
                this.txtAuditer.Text = base.getAttribute("fchrAduitingID").ToString();
                this.m_ID = base.getAttribute("fchrStockTakingID").ToString();
                this.m_ReceiptNo = base.getAttribute("fchrReceiptNo").ToString();
                this.cboWarehouse.Properties.ReadOnly = false;
                // The warehouse is set both by value and by matching the row index in the
                // warehouse table, stopping at the first match.
                this.cboWarehouse.EditValue = base.getAttribute("fchrWarehouseID").ToString();
                DataTable dtWarehouse = (DataTable)this.bindingSource1.DataSource;
                int i = 0;
                while (i < dtWarehouse.Rows.Count)
                {
                    if (dtWarehouse.Rows[i]["fchrCodeID"].ToString() == base.getAttribute("fchrWarehouseID").ToString())
                    {
                        this.cboWarehouse.ItemIndex = i;
                        break;
                    }
                    i++;
                }
                this.grdRes.DataSource = table;
                this.EnabledBtn(true);
            }
        }

        /// <summary>
        /// Fetches book stock and out price for one row and derives book value. It needs product
        /// ID, product code, size, colour and warehouse; if any is missing the book quantity is
        /// cleared.
        /// </summary>
        private void QueryProdStock(int lRow)
        {
            string strSql;
            if (
                ((this.advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName) == null) ||
                (this.advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName).ToString() == "")) ||
                (((this.advBandedGridView1.GetRowCellValue(lRow, this.colProductNo1.FieldName) == null) ||
                (this.advBandedGridView1.GetRowCellValue(lRow, this.colProductNo1.FieldName).ToString() == "")) ||
                (((this.advBandedGridView1.GetRowCellValue(lRow, this.colSize1.FieldName) == null) ||
                (this.advBandedGridView1.GetRowCellValue(lRow, this.colSize1.FieldName).ToString() == "")) ||
                (((this.advBandedGridView1.GetRowCellValue(lRow, this.colColor1.FieldName) == null) ||
                (this.advBandedGridView1.GetRowCellValue(lRow, this.colColor1.FieldName).ToString() == "")) ||
                ((this.cboWarehouse.EditValue == null) || (this.cboWarehouse.EditValue.ToString() == ""))))))
            {
                this.advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, null);
            }
            else
            {
                this.m_XML.LoadXml("<Root/>");
                this.m_XML.DocumentElement.SetAttribute("Action", "Query");
                this.m_XML.DocumentElement.SetAttribute("QueryType", "QueryProdStock");
                this.m_XML.DocumentElement.SetAttribute("CheckColorSize", this.chkType.Checked ? "0" : "0");
                this.m_XML.DocumentElement.SetAttribute("fchrProductID", this.advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName).ToString());
                this.m_XML.DocumentElement.SetAttribute("fchrWareHouseID", this.cboWarehouse.EditValue.ToString());
                // With the colour/size option ticked, "999" is sent for colour and size instead of
                // the row's values.
                if (this.chkType.Checked)
                {
                    this.m_XML.DocumentElement.SetAttribute("fchrColor", "999");
                    this.m_XML.DocumentElement.SetAttribute("fchrSize", "999");
                }
                strSql = this.m_XML.OuterXml;
                DataTable table = null;
                int lRes = this.m_BussDist.ExecuteBussiness("340003", ref strSql, ref table);
                if (lRes < 0)
                {
                    this.DisplayErrorInfo(strSql, "取帐面数！");
                }
                else
                {
                    if (table != null)
                    {
                        // No stock row means book quantity and book value are set to 0, but out
                        // price is left unchanged.
                        if (table.Rows.Count <= 0)
                        {
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, 0);
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colPrice_ZB, 0);
                        }
                        else
                        {
                            float bookValue;
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, table.Rows[0]["flotQuantity_ZB"].ToString());
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colOutPrice1.FieldName, table.Rows[0]["flotOutPrice"].ToString());
                            // Book value = out price × book quantity; for example 12.5 × 4 gives
                            // 50.00.
                            bookValue = Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(lRow, this.colOutPrice1.FieldName).ToString()) * Convert.ToSingle(this.advBandedGridView1.GetRowCellValue(lRow, this.colQuant_ZB1.FieldName).ToString());
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colPrice_ZB, bookValue.ToString("0.00"));
                            // Setting the manual count to "0" re-enters CellValueChanged, which
                            // recomputes difference and amounts; e.g. book 4, barcode 0 gives
                            // difference 4.
                            this.advBandedGridView1.SetRowCellValue(lRow, this.colQuant1, "0");
                        }
                        this.advBandedGridView1.FocusedColumn = this.colQuant1;
                    }
                }
            }
        }

        /// <summary>
        /// Before the size list opens it reattaches the editor and loads the sizes for the focused
        /// row's product.
        /// </summary>
        private void repositoryItemLookUpEdit3_QueryPopUp(object sender, CancelEventArgs e)
        {
            this.colSize1.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.GetSize(this.advBandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Writes the chosen size to the focused row and then detaches the editor; QueryPopUp
        /// attaches it again.
        /// </summary>
        private void repositoryItemLookUpEdit3_CloseUp(object sender, CloseUpEventArgs e)
        {
            e.AcceptValue = true;
            this.advBandedGridView1.SetRowCellValue(this.advBandedGridView1.FocusedRowHandle, this.colSize1, e.Value);
            this.colSize1.ColumnEdit = null;
        }

        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // The focused row is taken as the row being edited, because the sender is the in-place
            // editor, not the grid.
            int rowHandle = this.advBandedGridView1.FocusedRowHandle;
            LookUpEdit edit = (LookUpEdit)sender;
            // The three lookups repeat the same row search by product code. A code that is not in
            // the list, or an empty one, gives empty values.
            string strProdID = Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue("fchrCodeID", this.repositoryItemLookUpEdit1.GetDataSourceRowIndex("fchrCode", Convert.ToString(edit.EditValue))));
            string strProdName = Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue("fchrCodeName", this.repositoryItemLookUpEdit1.GetDataSourceRowIndex("fchrCode", Convert.ToString(edit.EditValue))));
            string strUnit = Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue("fchrUnit", this.repositoryItemLookUpEdit1.GetDataSourceRowIndex("fchrCode", Convert.ToString(edit.EditValue))));
            // The product ID written here is what QueryProdStock and ClearValidRows later look for
            // on the row.
            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colProdName1, strProdName);
            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colProdcutID1, strProdID);
            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colUnitName1, strUnit);
        }
    }
}
