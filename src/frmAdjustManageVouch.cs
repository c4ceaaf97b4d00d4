/*
 * Drives an editor for price-adjustment vouchers: a header of number, dates, maker, checker and
 * memo, plus grid lines that pair each product's current prices with its new prices. The form
 * keeps three fields between actions: m_ID (the loaded voucher's ID, empty for a new one),
 * m_AdjustPriceNo (the number the next query starts from) and m_State (0 open, 1 audited, 2
 * closed). EnabledBtn switches between browse mode (true) and edit mode (false), and nearly every
 * action ends by calling LocateVouch, which reloads the header and lines from the business service
 * and sets m_State. Saving passes the grid through ClearValidRows, then sends one XML root with
 * one Row element per line. Lines can also be filled from an Excel sheet, and the grid can be
 * exported to an .xls file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using C1.C1Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    public partial class frmAdjustManageVouch : TORRAVIO.OfflineDRP.Interface.IntfCommon.SystemBaseForm
    {
        /// <summary>
        /// Assigned a new Container by InitializeComponent and disposed by the Dispose override;
        /// bindingSource1 is created inside it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 调价单号
        /// </summary>
        private string m_AdjustPriceNo = "";
        /// <summary>
        /// 调价单ID
        /// </summary>
        private string m_ID = "";
        /// <summary>
        /// 是否审核
        /// </summary>
        private int m_State = 0;
        public frmAdjustManageVouch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the product lookup first, then reuses the cancel handler to reset the form and
        /// load a voucher for the current m_AdjustPriceNo.
        /// </summary>
        private void frmAdjustManageVouch_Load(object sender, System.EventArgs e)
        {
            // bindingSource1 is the DataSource of the lookup editor on colProdName, so it must be
            // filled before any loaded line shows a product.
            BindProduct();
            // The cancel handler does not read its arguments, so passing null EventArgs is
            // harmless.
            btnCancel_Click(sender, null);
        }
        /// <summary>
        /// b = true is browse mode and b = false is edit mode. Edit, Delete and Check also need a
        /// loaded voucher (m_ID not empty). Edit and Delete also need m_State 0. For example, an
        /// audited voucher (state 1) in browse mode has Edit and Delete disabled, while Check is
        /// enabled with the cancel-audit caption.
        /// </summary>
        private void EnabledBtn(bool b)
        {
            btnAdd.Enabled = b;
            btnEdit.Enabled = b && (this.m_ID != "") && (m_State == 0);
            btnDelete.Enabled = b && (this.m_ID != "") && (m_State == 0);
            btnSave.Enabled = !b;
            btnImport.Enabled = !b;
            btnCancel.Enabled = !b;
            btnCheck.Enabled = b && (this.m_ID != "");
            // A closed voucher (state 2) hides the audit button entirely.
            if (m_State != 2)
                btnCheck.Visible = true;
            else
                btnCheck.Visible = false;
            // This caption is the only input btnCheck_Click uses to choose between Audit and
            // CancelAudit, so changing the literal here breaks that branch.
            if (m_State == 0)
                btnCheck.Text = "审核";
            else
                btnCheck.Text = "弃审";

            // The Designer sets these navigation buttons to Visible = false, so enabling them does
            // not show them.
            btnFirst.Enabled = b;
            btnPerior.Enabled = b;
            btnNext.Enabled = b;
            btnLast.Enabled = b;
            btnLocate.Enabled = b;
            // The caption set below is sent as OperType by btnPrint_Click. The checker text "已关闭"
            // is written by LocateVouch only when the voucher is closed, so the caption picks the
            // operation.
            btnPrint.Enabled = b && (this.m_ID != "");
            if (txtChecker.Text == "已关闭")
                btnPrint.Text = "还原";
            else
                btnPrint.Text = "关闭";
            // The embedded navigator appears only in edit mode.
            this.grdAdjustPriceVouch.UseEmbeddedNavigator = !b;
            txtMemo.ReadOnly = b;
            dtpDate.Enabled = !b;
            dtpDoDate.Enabled = !b;
            btnAddRow.Enabled = !b;
            btnDelRow.Enabled = !b;
            // Both branches turn off the built-in new-item row. New lines come only from the
            // explicit AddNewRow calls in this form.
            if (b)
            {
                this.advBandedGridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                this.advBandedGridView1.OptionsBehavior.Editable = false;
            }
            else
            {
                this.advBandedGridView1.OptionsBehavior.Editable = true;
                this.advBandedGridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            }
        }
        /// <summary>
        /// Resets the header and state for a fresh voucher and replaces the grid's table with one
        /// returned by the service. m_AdjustPriceNo is deliberately kept, so later relative lookups
        /// still start from it. EnabledBtn is not called here.
        /// </summary>
        private void ClearTxt()
        {
            txtReceiptNo.Text = "";
            dtpDate.Value = DateTime.Today;
            txtChecker.Text = "";
            dtpDoDate.Value = DateTime.Today;
            txtMemo.Text = "";
            m_State = 0;

            // An empty m_ID makes the next save send Action 'Add' rather than 'Modify'.
            m_ID = "";
            DataTable dt = null;
            string strRoot = "<Root Action='QueryAdjustPriceVouch' AdjustPriceNo='" + m_AdjustPriceNo + "' QueryType='5' AdjustPriceID='{00000000-0000-0000-0000-000000000000}' />";

            int iErrCode = base.m_BussDist.ExecuteBussiness("340003", ref strRoot, ref dt);
            // If the service returns no table, the grid keeps its previous lines.
            if (dt != null)
                this.grdAdjustPriceVouch.DataSource = dt;

            //当前操作员
            string smUserInfo = m_BussDist.GetUserInfo();
            XmlDocument smDoc = new XmlDocument();
            smDoc.LoadXml(smUserInfo);
            // A new voucher shows the current operator as maker. LocateVouch replaces this with
            // the stored employee name.
            txtMaker.Text = ReadFromXML("Name", ref smDoc);

        }
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // colProdName explicitly allows sorting. Clearing it keeps lines in insertion order,
            // which the index-based loops in the save path rely on.
            this.advBandedGridView1.ClearSorting();
            EnabledBtn(false);
            ClearTxt();
            m_ID = "";
            // Starts the new voucher with one blank line ready for a product.
            this.advBandedGridView1.AddNewRow();
        }

        /// <summary>
        /// 定位当前调价单
        /// </summary>
        /// <param name="QueryBotton">查询类型</param>
        private void LocateVouch(string QueryBotton)
        {
            // The QueryType string comes from the caller: '0' for reload, '1' to '4' from the
            // navigation buttons. It is sent together with the current m_AdjustPriceNo.
            string strRoot = "<Root Action='QueryAdjustPriceVouch' AdjustPriceNo='" + m_AdjustPriceNo + "' QueryType='" + QueryBotton + "' AdjustPriceID='-1' />";
            DataTable dt = null;

            int iErrCode = base.m_BussDist.ExecuteBussiness("340003", ref strRoot, ref dt);

            // Only negative codes count as failure here. On failure, and also when no rows come
            // back, the form keeps whatever header and state it had.
            if (iErrCode < 0)
            {
                base.DisplayErrorInfo(strRoot, "读取调价单信息失败");
                return;
            }
            if (dt != null && (dt.Rows.Count > 0))
            {
                m_State = 0;
                // After the call, strRoot holds the reply. The header attributes are read from
                // that reply, and the line items come back in dt.
                m_XML.LoadXml(strRoot);
                txtReceiptNo.Text = getAttribute("fchrReceiptNo").ToString();
                dtpDate.Value = Convert.ToDateTime(getAttribute("fdtmDate").ToString());
                txtMaker.Text = getAttribute("fchremployeeName").ToString();
                // fbitAuditing must be numeric text: Convert.ToInt16 throws on anything else, and
                // only 1 means audited.
                txtChecker.Text = Convert.ToInt16(getAttribute("fbitAuditing").ToString()) == 1 ? "已审核" : "未审核";
                if (Convert.ToInt16(getAttribute("fbitAuditing").ToString()) == 1)
                    m_State = 1;

                // fbitNoUsed is parsed with Convert.ToBoolean, which accepts "True"/"False" but
                // throws on "1". When true it overrides the audit state. For example, fbitAuditing
                // 1 and fbitNoUsed True give m_State 2 and checker text "已关闭".
                if (Convert.ToBoolean(getAttribute("fbitNoUsed").ToString()))
                {
                    txtChecker.Text = "已关闭";
                    m_State = 2;
                }
                dtpDoDate.Value = Convert.ToDateTime(getAttribute("fdtmUseDate").ToString());
                txtMemo.Text = getAttribute("fchrMemo").ToString();
                m_ID = getAttribute("fchrAdjustPriceID").ToString();
                // Storing the loaded number makes later reloads and relative moves start from this
                // voucher.
                m_AdjustPriceNo = getAttribute("fchrReceiptNo").ToString();
                this.grdAdjustPriceVouch.DataSource = dt;
                EnabledBtn(true);
            }
        }
        /// <summary>
        /// Loads the product list behind the colProdName lookup. The lookup stores fchrCode as the
        /// cell value and shows fchrCodeName. On a service error the list stays as it was.
        /// </summary>
        private void BindProduct()
        {
            string strRoot = "<Root Action='QueryProuct' AdjustPriceNo='' QueryType='QueryProductList' />";
            DataTable dt = null;

            int iErrCode = base.m_BussDist.ExecuteBussiness("340003", ref strRoot, ref dt);

            if (iErrCode < 0)
            {
                base.DisplayErrorInfo(strRoot, "读取货号失败！");
                return;
            }
            if (dt != null)
                this.bindingSource1.DataSource = dt;
        }
       
        /// <summary>
        /// Each navigation handler only passes its own QueryType to LocateVouch: Last '4', First
        /// '1', Next '3', Previous '2'.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            LocateVouch("4");
        }
        private void btnFirst_Click(object sender, EventArgs e)
        {
            LocateVouch("1");
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            LocateVouch("3");
        }
        private void btnPerior_Click(object sender, EventArgs e)
        {
            LocateVouch("2");
        }
        private void btnLocate_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Switches to edit mode for the loaded voucher. m_ID stays set, so the next save sends
        /// 'Modify' with the same ReceiptID.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (m_ID == "")
                return;
            if ((txtReceiptNo.Text == null) || (txtReceiptNo.Text.Trim() == ""))
                return;
            EnabledBtn(false);
        }
        /// <summary>
        /// Asks for confirmation, then sends a Delete action for the current number and ID.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (m_ID == "")
                return;
            if ((txtReceiptNo.Text == null) || (txtReceiptNo.Text.Trim() == ""))
                return;
            if (MessageBox.Show("是否要删除该调价单：" + txtReceiptNo.Text.Trim() + "？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            string strRoot = "<Root Action='Delete' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "' />";
            DataTable dt = null;
            int iErrCode = base.m_BussDist.ExecuteBussiness("340002", ref strRoot, ref dt);
            // Write actions treat only 0 as success. Any other code, positive or negative, shows
            // the error.
            if (iErrCode == 0)
            {
                // ClearTxt keeps m_AdjustPriceNo, so QueryType '3' looks up a voucher using the
                // number just deleted. If none comes back, the form stays cleared.
                ClearTxt();
                LocateVouch("3");
            }
            else
                base.DisplayErrorInfo(strRoot, "删除调价单失败！");
        }

        /// <summary>
        /// Reacts only to the product column. The cell value is the lookup's fchrCode, or the
        /// product number written by the import.
        /// </summary>
        private void advBandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "fchrProductName")
            {
                if (e.Value != null && ((e.Value).ToString() != ""))
                {
                    // SecurityElement.Escape turns <, >, &, ' and " into entities, so the value
                    // cannot end the attribute early.
                    string strRoot = "<Root Action='QueryProuct' AdjustPriceNo='" + System.Security.SecurityElement.Escape(e.Value.ToString()) + "' QueryType='QueryProductList' AdjustPriceID='{00000000-0000-0000-0000-000000000000}' />";
                    DataTable dt = null;

                    int iErrCode = base.m_BussDist.ExecuteBussiness("340003", ref strRoot, ref dt);

                    if (iErrCode < 0)
                    {
                        base.DisplayErrorInfo(strRoot, "读取货号失败！");
                        return;
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Copies the product's current prices into the read-only "before" columns,
                        // sets the hidden fchrProductID column from fchrCodeID, and seeds every
                        // new-price (_f) column with the same value. An untouched line therefore
                        // has old equal to new, and ClearValidRows drops it at save time.
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotOutPrice"], dt.Rows[0]["flotOutPrice"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotSalePrice"], dt.Rows[0]["flotSalePrice"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice1"], dt.Rows[0]["flotPrice1"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice2"], dt.Rows[0]["flotPrice2"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice3"], dt.Rows[0]["flotPrice3"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice4"], dt.Rows[0]["flotPrice4"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice5"], dt.Rows[0]["flotPrice5"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice6"], dt.Rows[0]["flotPrice6"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice7"], dt.Rows[0]["flotPrice7"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice8"], dt.Rows[0]["flotPrice8"].ToString());
                        //设置编码
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["fchrProductID"], dt.Rows[0]["fchrCodeID"].ToString());
                        //设置显示
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotOutPrice_f"], dt.Rows[0]["flotOutPrice"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotSalePrice_f"], dt.Rows[0]["flotSalePrice"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice1_f"], dt.Rows[0]["flotPrice1"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice2_f"], dt.Rows[0]["flotPrice2"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice3_f"], dt.Rows[0]["flotPrice3"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice4_f"], dt.Rows[0]["flotPrice4"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice5_f"], dt.Rows[0]["flotPrice5"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice6_f"], dt.Rows[0]["flotPrice6"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice7_f"], dt.Rows[0]["flotPrice7"].ToString());
                        this.advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["flotPrice8_f"], dt.Rows[0]["flotPrice8"].ToString());

                        //输入光标自动跳到对象上!
                        advBandedGridView1.FocusedColumn = advBandedGridView1.Columns["flotPrice1_f"];
                    }
                    else
                    {
                        // For an unknown product, the hidden ID is blanked, so ClearValidRows
                        // deletes the line on save, and focus returns to the product cell.
                        MessageBox.Show("货号不合法！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        advBandedGridView1.SetRowCellValue(e.RowHandle, advBandedGridView1.Columns["fchrProductID"], "");
                        advBandedGridView1.FocusedColumn = advBandedGridView1.Columns["fchrProductName"];
                    }
                }
            }
        }


        /// <summary>
        /// Discards unsaved edits by clearing the form and reloading the voucher for
        /// m_AdjustPriceNo. Because m_ID is empty at the EnabledBtn call, Edit, Delete and Check
        /// stay disabled unless LocateVouch finds a voucher and re-enables them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ClearTxt();
            EnabledBtn(true);
            LocateVouch("0");
        }

        private void advBandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {

        }

        private void advBandedGridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

        }
        /// <summary>
        /// Prunes and validates lines before a save. It returns false, after showing a message, on
        /// the first line whose new factory price or new tier-one price is missing or zero.
        /// Otherwise it returns true.
        /// </summary>
        private bool ClearValidRows()
        {
            double iCount = 0;
            bool isCanSave = true;
            // Walks from the last row to the first, so deleting row i never shifts a row still to
            // be visited. For example, with rows 0 to 2, deleting row 2 leaves rows 0 and 1 where
            // they were.
            for (int i = advBandedGridView1.RowCount - 1; i >= 0; i--)
            {
                // Lines without the hidden product ID (blank or rejected lines) are removed, not
                // reported.
                if (advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns["fchrProductID"].FieldName) == null
                    || advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns["fchrProductID"].FieldName).ToString() == "")
                {//说明该行是空行
                    advBandedGridView1.DeleteRow(i);
                    continue;
                }



                // The new factory price and the new tier-one price must both be non-zero. For
                // example, a row with a new factory price of 0, or none, stops the whole save.
                if (advBandedGridView1.GetRowCellValue(i, colOutPrice_f.FieldName) == null || advBandedGridView1.GetRowCellValue(i, colOutPrice_f.FieldName).ToString() == "" || float.Parse(advBandedGridView1.GetRowCellValue(i, colOutPrice_f.FieldName).ToString()) == 0)
                {
                    MessageBox.Show("现出厂价为0,不能保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (advBandedGridView1.GetRowCellValue(i, colPrice1_f.FieldName) == null || advBandedGridView1.GetRowCellValue(i, colPrice1_f.FieldName).ToString() == "" || float.Parse(advBandedGridView1.GetRowCellValue(i, colPrice1_f.FieldName).ToString()) == 0)
                {
                    MessageBox.Show("现一级价为0,不能保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // Lines whose ten old/new price pairs all match carry no change and are dropped.
                // static Equals compares type and value, so 12.5m matches 12.5m but not the string
                // "12.5". The zero checks above run first, so such a line can still block the
                // save.
                if (Equals(advBandedGridView1.GetRowCellValue(i, colOutPrice.FieldName), advBandedGridView1.GetRowCellValue(i, colOutPrice_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colSalePrice.FieldName), advBandedGridView1.GetRowCellValue(i, colSalePrice_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice1.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice1_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice2.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice2_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice3.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice3_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice4.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice4_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice5.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice5_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice6.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice6_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice7.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice7_f.FieldName))
                    && Equals(advBandedGridView1.GetRowCellValue(i, colPrice8.FieldName), advBandedGridView1.GetRowCellValue(i, colPrice8_f.FieldName)))
                    advBandedGridView1.DeleteRow(i);

            }
            return isCanSave;
        }
        /// <summary>
        /// Builds the save request in the shared m_XML: header attributes on the root, then one Row
        /// per line. It sends the request to the write service and reloads the voucher when the
        /// call succeeds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dt = null;

            if (txtReceiptNo.Text == null)
            {
                txtReceiptNo.Text = "";
            }
            // m_XML is also reused by LocateVouch and getProSeriNo, so it is rebuilt from scratch
            // here.
            m_XML.LoadXml("<Root/>");
            if (m_ID == "")
                m_XML.DocumentElement.SetAttribute("Action", "Add");
            else
                m_XML.DocumentElement.SetAttribute("Action", "Modify");
            m_XML.DocumentElement.SetAttribute("ReceiptID", m_ID);
            m_XML.DocumentElement.SetAttribute("fchrReceiptno", txtReceiptNo.Text.Trim());
            // DateTime.ToString() uses the current culture's format, so the service receives
            // culture-dependent date text.
            m_XML.DocumentElement.SetAttribute("fdtmDate", dtpDate.Value.ToString());
            m_XML.DocumentElement.SetAttribute("fdtmUseDate", dtpDoDate.Value.ToString());
            m_XML.DocumentElement.SetAttribute("fchrMemo", txtMemo.Text);
            m_XML.DocumentElement.SetAttribute("sMaker", txtMaker.Text);

            // The blank line added here has no product ID, so ClearValidRows removes it again
            // straight away.
            advBandedGridView1.AddNewRow();
            bool isCanSave = ClearValidRows();
            if (!isCanSave)
                return;
            // An empty grid after pruning means nothing changed, and the save is refused.
            if (advBandedGridView1.RowCount < 1)
            {
                MessageBox.Show("请输入表体内容", "调价单", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if ((advBandedGridView1.RowCount == 1) && (advBandedGridView1.GetRowCellValue(0, advBandedGridView1.Columns["fchrProductID"].FieldName) == null))
            {
                MessageBox.Show("请输入表体内容", "调价单", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
            {
                // Lines are re-checked for a product ID, so only real products become Row
                // elements.
                if (advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns["fchrProductID"].FieldName) != null
                    && ((advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns["fchrProductID"].FieldName)).ToString() != ""))
                {
                    XmlElement Child = m_XML.CreateElement("Row");
                    // Every one of the 22 grid columns becomes an attribute named after its
                    // FieldName, including the old prices and the hidden fchrProductID. Null cells
                    // are sent as empty strings.
                    for (int j = 0; j <= advBandedGridView1.Columns.Count - 1; j++)
                    {
                        if (advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[j].FieldName) == null)
                            Child.SetAttribute(advBandedGridView1.Columns[j].FieldName, "");
                        else
                            Child.SetAttribute(advBandedGridView1.Columns[j].FieldName, advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[j].FieldName).ToString());
                    }
                    m_XML.DocumentElement.AppendChild(Child);
                }
            }

            string strRoot = m_XML.OuterXml;
            int errCode = base.m_BussDist.ExecuteBussiness("340002", ref strRoot, ref dt);
            if (errCode == 0)
            {
                // Only a new voucher reads its generated ID and number back from the reply. An
                // existing voucher keeps its own.
                if (m_ID == "")
                {
                    m_XML.LoadXml(strRoot);
                    m_ID = getAttribute("fchrAdjustPriceID");
                    txtReceiptNo.Text = getAttribute("fchrReceiptNo");
                }
                EnabledBtn(true);
                // Pointing m_AdjustPriceNo at the saved number makes LocateVouch("0") reload
                // exactly this voucher.
                m_AdjustPriceNo = txtReceiptNo.Text;
                LocateVouch("0");
            }
            else
                base.DisplayErrorInfo(strRoot, "保存调价单失败！");
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (m_ID == "")
                return;
            if ((txtReceiptNo.Text == null) || (txtReceiptNo.Text.Trim() == ""))
                return;

            // The caption set by EnabledBtn decides the branch. On success the local state and
            // checker text are updated without reloading.
            if (btnCheck.Text == "审核")
            {
                string strRoot = "<Root Action='Audit' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "' />";
                DataTable dt = null;
                int iErrCode = base.m_BussDist.ExecuteBussiness("340002", ref strRoot, ref dt);
                if (iErrCode == 0)
                {
                    txtChecker.Text = "已审核";
                    m_State = 1;
                    EnabledBtn(true);
                }
                else
                    base.DisplayErrorInfo(strRoot, "审核调价单失败！");
            }
            else
            {
                string strRoot = "<Root Action='CancelAudit' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "' />";
                DataTable dt = null;
                int iErrCode = base.m_BussDist.ExecuteBussiness("340002", ref strRoot, ref dt);
                if (iErrCode == 0)
                {
                    txtChecker.Text = "未审核";
                    m_State = 0;
                    EnabledBtn(true);
                }
                else
                    base.DisplayErrorInfo(strRoot, "取消审核调价单失败！");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (m_ID == "")
                return;
            if ((txtReceiptNo.Text == null) || (txtReceiptNo.Text.Trim() == ""))
                return;
            // OperType carries btnPrint's current caption ("关闭" or "还原"), so the same action both
            // closes and restores. The reload on success updates the checker text and therefore
            // the caption.
            string strRoot = "<Root Action='CloseAdjustPrice' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "'  OperType='" + btnPrint.Text + "' />";
            DataTable dt = null;

            int iErrCode = base.m_BussDist.ExecuteBussiness("340002", ref strRoot, ref dt);
            if (iErrCode == 0)
                LocateVouch("0");
            else
                base.DisplayErrorInfo(strRoot, "关闭调价单失败！");
        }

        #region"增行、删行"
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            advBandedGridView1.AddNewRow();
        }

        private void btnDelRow_Click(object sender, EventArgs e)
        {
            // Negative handles, such as when no row is focused, are skipped.
            if (advBandedGridView1.FocusedRowHandle >= 0)
                advBandedGridView1.DeleteRow(advBandedGridView1.FocusedRowHandle);
        }
        #endregion

        private void advBandedGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Grows the grid from the keyboard, but only in edit mode (while Save is enabled).
        /// </summary>
        private void grdAdjustPriceVouch_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (btnSave.Enabled == false)
                return; ;
            if (e.KeyData == Keys.Return)
            {
                // Enter appends a line only from the last editable price cell of the last row. For
                // example, with 3 rows the focused handle must be 2 and the column colPrice8_f.
                // Down on the last row always appends one.
                if ((advBandedGridView1.FocusedColumn == colPrice8_f) && (advBandedGridView1.FocusedRowHandle == advBandedGridView1.RowCount - 1))
                    advBandedGridView1.AddNewRow();
            }
            else if ((e.KeyData == Keys.Down) && (advBandedGridView1.FocusedRowHandle == advBandedGridView1.RowCount - 1))
                advBandedGridView1.AddNewRow();
        }

        #region 导出

        /// <summary>
        /// Proposes a file name from a fixed prefix plus the current time with spaces, colons and
        /// hyphens removed. It returns the chosen path, or "" when the dialog is cancelled.
        /// </summary>
        private string ShowSaveFileDialog(string title, string filter)
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            string Today = System.DateTime.Now.ToLocalTime().ToString();
            string strFileName = "调价单明细" + Today;
            strFileName = strFileName.Replace(" ", "");
            strFileName = strFileName.Replace(":", "");
            strFileName = strFileName.Replace("-", "");
            // If a dot is still left, only the text after the last dot is kept. For a name like
            // prefixX.Y.Z, only Z remains.
            int location = strFileName.LastIndexOf(".") + 1;
            if (location > 0)
                strFileName = strFileName.Substring(location, strFileName.Length - location);
            SaveFileDialog1.Title = "Export To " + title;
            SaveFileDialog1.FileName = strFileName;
            SaveFileDialog1.Filter = filter;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                return SaveFileDialog1.FileName;
            else
                return "";
        }

        /// <summary>
        /// Exports only when a voucher number is shown and the grid has rows. Any exception is
        /// turned into a message box.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (txtReceiptNo.Text == "")
            {
                MessageBox.Show("未选择调价单号");
            }
            else
            {
                
                try
                {
                    if (advBandedGridView1.RowCount <= 0)
                    {
                        MessageBox.Show("暂无导出数据!", "提示");
                        return;
                    }
                    // The wait dialog is disposed in the finally block, even if the save dialog is
                    // cancelled or the export throws.
                    DevExpress.Utils.WaitDialogForm mDialog = new DevExpress.Utils.WaitDialogForm("正在导出，请稍候");
                    string fileName = ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls");
                    try
                    {
                        if (fileName.Trim() != "")
                            advBandedGridView1.ExportToExcel(fileName);
                    }
                    finally
                    {
                        mDialog.Dispose();
                    }
                }
                catch (Exception de)
                {
                    MessageBox.Show("导出失败!\n" + de.Message, "提示");
                }
            }
        }
        #endregion


        #region 导入
        /// <summary>
        /// Replaces the grid's lines with a table from the service, using the same query as
        /// ClearTxt, then appends lines read from the first sheet of a chosen .xls file.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            try
            {
                string Root = "<Root Action='QueryAdjustPriceVouch' AdjustPriceNo='" + m_AdjustPriceNo + "' QueryType='5' AdjustPriceID='{00000000-0000-0000-0000-000000000000}' />"; ;
                int r = m_BussDist.ExecuteBussiness("340003", ref Root, ref dt);
                if (dt != null)
                    this.grdAdjustPriceVouch.DataSource = dt;


                string fileName;
                int j;
                int count;
                string strProdName = "";
                string nowProductName = "";
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.DefaultExt = "xls";
                openFileDialog1.FileName = "*.xls";
                if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
                fileName = openFileDialog1.FileName;
                C1XLBook book = new C1XLBook();
                book.Load(fileName);
                XLSheet sheet = book.Sheets[0];


                // Rows 0 to 3 are skipped, so the sheet needs at least five rows to import
                // anything.
                if (sheet.Rows.Count <= 4)
                {
                    MessageBox.Show("没有数据"); return;
                }
                count = 0;
                strProdName = "";
                nowProductName = "";
                // Sheet rows come in pairs from index 4. An even row holds the product name in
                // column 0. The odd row after it holds, in columns 1 to 9, the new factory price
                // and the new tier prices 1 to 8. colSalePrice_f is not among them. For example,
                // rows 4 and 5 fill one grid line.
                for (j = 4; j < sheet.Rows.Count; j++)
                {
                    if (j % 2 == 0)
                    {
                        this.advBandedGridView1.AddNewRow();
                        // Assumes the line just added is the last row handle. The odd row that
                        // follows writes into that same handle.
                        count = this.advBandedGridView1.RowCount - 1;
                        this.advBandedGridView1.FocusedRowHandle = count;
                        nowProductName = sheet.GetCell(j, 0).Value.ToString();
                        strProdName = getProSeriNo(nowProductName.Trim());
                        if (strProdName.Trim() != "")
                        {
                            advBandedGridView1.SetRowCellValue(count, this.colProdName, strProdName);
                        }
                        else
                        {
                            // The message reports the 0-based sheet index j. An unknown product
                            // unbinds the grid and stops the import.
                            MessageBox.Show("第" + j + "行货号【" + nowProductName.Trim() + "】错误！");
                            this.grdAdjustPriceVouch.DataSource = null;
                            return;
                        }
                    }
                    else
                    {
                        // Any exception, such as from an unreadable file or cell, ends the import
                        // through the outer catch. Lines added before the failure stay in the
                        // grid.
                        count = advBandedGridView1.RowCount - 1;
                        this.advBandedGridView1.SetRowCellValue(count, this.colOutPrice_f, sheet.GetCell(j, 1).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice1_f, sheet.GetCell(j, 2).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice2_f, sheet.GetCell(j, 3).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice3_f, sheet.GetCell(j, 4).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice4_f, sheet.GetCell(j, 5).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice5_f, sheet.GetCell(j, 6).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice6_f, sheet.GetCell(j, 7).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice7_f, sheet.GetCell(j, 8).Value.ToString());
                        this.advBandedGridView1.SetRowCellValue(count, this.colPrice8_f, sheet.GetCell(j, 9).Value.ToString());
                    }
                }
            }
            catch (Exception im)
            {
                MessageBox.Show("导入发生错误:" + im.Message);
                return;
            }


        }
        /// <summary>
        /// Looks up a product number by product name through the query service. It returns
        /// fchrProductNo from the first row, or "" when nothing comes back.
        /// </summary>
        private string getProSeriNo(string strProName)
        {
            DataSet ds = null;
            string serino = "";


            // Building the request with SetAttribute lets XmlDocument escape the name. This
            // overwrites the shared m_XML.
            m_XML.LoadXml("<Root></Root>");
            m_XML.DocumentElement.SetAttribute("Action", "QueryProSeriNoByName");
            m_XML.DocumentElement.SetAttribute("strProName", strProName);
            string strRoot = m_XML.OuterXml;
            long iErrCode = m_BussDist.Query("300003", ref strRoot, ref ds);
            if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                serino = ds.Tables[0].Rows[0]["fchrProductNo"].ToString();
            }
            return serino;
        }
        #endregion

        /// <summary>
        /// Opens the voucher query dialog modally. After it closes, the form loads the number the
        /// dialog exposes through strPrictNo.
        /// </summary>
        private void btnViewOrder_Click(object sender, EventArgs e)
        {
            frmAdjustManageVouchQuery frm = new frmAdjustManageVouchQuery(this, m_BussDist);
            frm.ShowDialog();
            m_AdjustPriceNo = frm.strPrictNo;
            LocateVouch("0");
        }
    }
}
