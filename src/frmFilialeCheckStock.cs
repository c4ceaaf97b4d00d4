/*
 * Edits a stock-count sheet for one warehouse. Its detail rows live in m_SourceTable, which
 * gridView1 shows through bindingSource1. The sheet moves through new, saved, audited, un-audited
 * and voided states, and a conStatus_ method for each state switches the toolbar buttons and
 * column editing. Load fills the warehouse, product, colour and size lookups through
 * m_BussDist.Query and builds the table schemas. Rows come either from the cell editors, which
 * check values against the lookups and set m_bState so Enter can advance, or from barcode import.
 * Save, audit, un-audit and void each build a request in the shared m_XML and send it through
 * ExecuteBussiness.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Xml;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using C1.C1Excel;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>
    /// 门店端现存量盘点
    /// </summary>
    public partial class frmFilialeCheckStock : SystemBaseForm
    {
        /// <summary>
        /// Detail rows of a sheet being entered; CreateDetailTableInfo builds its columns once.
        /// While the grid is bound to it, the binding position is used directly as a row index into
        /// it. After OpenTableSheet, bindingSource1 points at a server table instead, and this
        /// table stays empty until conStatus_New rebinds it.
        /// </summary>
        private System.Data.DataTable m_SourceTable=new DataTable(); //明细表
        /// <summary>
        /// Lookup tables start empty. InitInfo replaces each one with the first table a query
        /// returns, which is why Load binds the editors only after InitInfo has run.
        /// </summary>
        private System.Data.DataTable m_WareHouseTable = new DataTable();
        private System.Data.DataTable m_WareNoInfoTable = new DataTable();
        private System.Data.DataTable m_ColorInfoTable = new DataTable();
        private System.Data.DataTable m_SizeAddInfoTable = new DataTable();
        /// <summary>
        /// Barcodes that the parse step could not match to a product, with the reason for each.
        /// Rows are added by column position, barcode first and message second, and are shown in
        /// ErrLoadinBarCodeForm after an import.
        /// </summary>
        private System.Data.DataTable m_BarCodeErrInfo = new DataTable();
        /// <summary>
        /// One row per single barcode taken in by import, with box codes already expanded into
        /// their contents. Rows build up across imports until save, view or new clears them. When
        /// it is not empty, save sends it as Row_Code elements and sets LoadIn to YES.
        /// </summary>
        private System.Data.DataTable m_LoadinDetailInfo = new DataTable();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sheet identifier sent as fchrStockReceiptID by save, audit, un-audit and void.
        /// conStatus_New sets it to a fresh GUID string and OpenTableSheet sets it from the server
        /// row; until either runs it is empty.
        /// </summary>
        private string m_strCurrentSheetID = "";
        /// <summary>
        /// Set to true by an editor's Enter handler once it has accepted a value. gridView1_KeyDown
        /// moves focus to the next column only when it is true, and clears it after every Enter in
        /// the product, colour, size or quantity columns.
        /// </summary>
        private bool m_bState = false;//回车状态
		
        public frmFilialeCheckStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters: the grid is bound to the empty detail table first, InitInfo then
        /// loads the lookups and adds the columns, and conStatus_Begin finally puts the toolbar and
        /// header into the starting state.
        /// </summary>
        private void frmFilialeCheckStock_Load(object sender, System.EventArgs e)
        {
            //构造明细表
            this.bindingSource1.DataSource = m_SourceTable;
            this.gridControl1.DataSource = this.bindingSource1;
            //初始化基本信息
            InitInfo();
            GetUserInfo();

            // The lookup editors are bound here, after InitInfo, because InitInfo assigns new
            // table objects to these fields. Binding them earlier would leave the editors on the
            // empty tables created by the field initializers.
            repositoryItemLookUpEdit_WareNo.DataSource = this.m_WareNoInfoTable;
            repositoryItemLookUpEdit_Color.DataSource = m_ColorInfoTable;
            repositoryItemLookUpEdit_SizeAdd.DataSource = m_SizeAddInfoTable;
            lookUpEdit_WareHouse.Properties.DataSource = this.m_WareHouseTable;
            conStatus_Begin();
            
        }
        #region dispose
        /// <summary>
        /// Frees the designer container's components before the base form is disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region conStatus_Begin
        /// <summary>
        /// 第一次加载窗体
        /// </summary>
        private void conStatus_Begin()
        {
            // Starting state, also used by Drop and Exit View: only New and View stay enabled, the
            // header editors are locked, and the header fields go back to today's date, no
            // warehouse and the first count type.
            this.toolStripButton_NewSheet.Enabled=true;
            this.dateEdit_SheetDate.Enabled=false;
            this.lookUpEdit_WareHouse.Enabled=false;
            this.cmbOrderType.Enabled=false;
            this.toolStripButton_DropCurrentSheet.Enabled=false;
            this.toolStripButton_SaveSheet.Enabled=false;
            this.toolStripButton_CheckSheet.Enabled=false;
            this.toolStripButton_DropCheckSheet.Enabled=false;
            this.toolStripButton_DeleteSheet.Enabled=false;
            this.toolStripButton_AddDetail.Enabled=false;
            this.toolStripButton_DeleteDetail.Enabled=false;
            this.toolStripButton_LoadIndetail.Enabled=false;
            this.toolStripButton＿ViewSheet.Enabled=true;
            this.toolStripButton_ViewBarCode.Enabled=false;
            this.toolStripButton_ExitView.Enabled=false;
            this.toolStripButton_Out.Enabled=false;
            //生成一个当前系统日期
            this.dateEdit_SheetDate.DateTime=DateTime.Now.Date;
            this.lookUpEdit_WareHouse.EditValue=null;
            this.cmbOrderType.SelectedIndex = 0;
            this.toolStripLabel1.Text=".";
            this.toolStripLabel_SheetState.Text=".";
            // The sheet-number box shows placeholder text until a save returns the number the
            // server assigned.
            this.textEdit_WareHouseInSheetNo.Text="自动产生...";
            this.txtID.Text = "";
            // Clears whatever table the binding source shows, which is a server table after a
            // sheet was opened, and then m_SourceTable itself, so both are empty whichever was
            // bound.
            if(this.bindingSource1.Count>0)
            ((System.Data.DataTable)this.bindingSource1.DataSource).Clear();
            this.m_SourceTable.Rows.Clear();
            this.m_BarCodeErrInfo.Rows.Clear();
            // The import and error lists are emptied too, so barcodes taken in for a dropped sheet
            // are never sent with a later one.
            this.m_LoadinDetailInfo.Clear();
            // Turns editing back on for product, colour, size and quantity, which the saved,
            // audited and voided states switch off. Price and amount stay read-only from the
            // designer.
            gridColumn1.OptionsColumn.AllowEdit = true;
            gridColumn2.OptionsColumn.AllowEdit = true;
            gridColumn5.OptionsColumn.AllowEdit = true;
            gridColumn6.OptionsColumn.AllowEdit = true;
        }
        #endregion

        #region 初始化窗体信息
        private void InitInfo()
        {
            // Each lookup is requested with the same query code, and only the Action attribute of
            // the root element differs. When a query returns no table, the field keeps the table
            // it already had.
            string strXmlQuery="<Root Action='QueryWareHouseInfo' />";
            System.Data.DataSet myDataSETQuery=null; 
            int myIntResultQuery=m_BussDist.Query("300003",ref strXmlQuery,ref myDataSETQuery);
            if(myDataSETQuery!=null && myDataSETQuery.Tables.Count>0) m_WareHouseTable=myDataSETQuery.Tables[0];

            strXmlQuery="<Root Action='QueryWareNo' />";
            myIntResultQuery=m_BussDist.Query("300003",ref strXmlQuery,ref myDataSETQuery);
            if(myDataSETQuery!=null && myDataSETQuery.Tables.Count>0) m_WareNoInfoTable=myDataSETQuery.Tables[0];

            strXmlQuery="<Root Action='QueryColorInfo' />";
            myIntResultQuery=m_BussDist.Query("300003",ref strXmlQuery,ref myDataSETQuery);
            if(myDataSETQuery!=null && myDataSETQuery.Tables.Count>0) m_ColorInfoTable=myDataSETQuery.Tables[0];

            strXmlQuery="<Root Action='QuerySizeAddInfo' />";
            myIntResultQuery=m_BussDist.Query("300003",ref strXmlQuery,ref myDataSETQuery);
            if(myDataSETQuery!=null && myDataSETQuery.Tables.Count>0) m_SizeAddInfoTable=myDataSETQuery.Tables[0];

            // Runs exactly once per form, at the end of Load's InitInfo call. Adding the same
            // column names to these tables a second time would throw DuplicateNameException.
            CreateDetailTableInfo();
        }
        #endregion

        #region 创建货物入库的明细表结构,用于绑定网格
        /// <summary>
        /// 创建货物入库的明细表结构,用于绑定网格
        /// </summary>
        private void CreateDetailTableInfo()
        {
            System.Data.DataColumn myDataColumn;
            //明细表,用于绑定网格
            myDataColumn=new DataColumn("fchrStockReceiptDetailID");
            myDataColumn.DataType=typeof(System.Guid);
            m_SourceTable.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fchrItemID");
            myDataColumn.DataType=typeof(System.Guid);
            m_SourceTable.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("flotQuantity");
            myDataColumn.DataType=typeof(int);
            myDataColumn.ReadOnly=false;
            myDataColumn.DefaultValue=0;
            m_SourceTable.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("flotPrice");
            myDataColumn.DataType=typeof(float);
            myDataColumn.ReadOnly=false;
            myDataColumn.DefaultValue=0;
            m_SourceTable.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("flotAmount");
            myDataColumn.DataType=typeof(float);
            myDataColumn.DefaultValue=0;
            myDataColumn.ReadOnly=false;
            m_SourceTable.Columns.Add(myDataColumn);

            // The "999" default matches the value NewARow writes, and the colour and size editors
            // accept "999" or an empty text without looking it up. NewARow, however, lets a colour
            // of "999" through only if the colour table lists it.
            myDataColumn=new DataColumn("fchrColorType");
            myDataColumn.DataType=typeof(string);
            myDataColumn.DefaultValue="999";
            m_SourceTable.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fchrSizeAdd");
            myDataColumn.DataType=typeof(string);
            myDataColumn.DefaultValue="999";
            m_SourceTable.Columns.Add(myDataColumn);

            //明细预留的条码异常信息表
            myDataColumn=new DataColumn("BarCode");
            myDataColumn.DataType=typeof(string);
            m_BarCodeErrInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("ErrInfo");
            myDataColumn.DataType=typeof(string);
            m_BarCodeErrInfo.Columns.Add(myDataColumn);

            //用于导入数据的临时表表结构
            myDataColumn=new DataColumn("Code");
            myDataColumn.DataType=typeof(string);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);
        
            myDataColumn=new DataColumn("IsCode");
            myDataColumn.DataType=typeof(int);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("GO");
            myDataColumn.DataType=typeof(string);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);
            
            myDataColumn=new DataColumn("fchrTrunkCode");
            myDataColumn.DataType=typeof(string);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fchrS");
            myDataColumn.DataType=typeof(string);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fchrSheetNo");
            myDataColumn.DataType=typeof(string);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fintType");
            myDataColumn.DataType=typeof(int);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            myDataColumn=new DataColumn("fbitCheck");
            myDataColumn.DataType=typeof(bool);
            m_LoadinDetailInfo.Columns.Add(myDataColumn);

            //加载显示字段
            gridColumn1.FieldName="fchrItemID";
            gridColumn1.Name="fchrItemID";
            gridColumn1.Caption="货号";
            gridColumn1.Visible=true;
            gridColumn2.FieldName="fchrColorType";
            gridColumn2.Name="fchrColorType";
            gridColumn2.Visible=true;
            gridColumn2.Caption="颜色";
            gridColumn5.FieldName="fchrSizeAdd";
            gridColumn5.Name="fchrSizeAdd";
            gridColumn5.Visible=true;
            gridColumn5.Caption="尺码";
            gridColumn6.FieldName="flotQuantity";
            gridColumn6.Name="flotQuantity";
            gridColumn6.Caption="数量(件)";
            gridColumn6.Visible=true;
            gridColumn7.FieldName="flotPrice";
            gridColumn7.Name="flotPrice";
            gridColumn7.Visible=true;
            gridColumn7.Caption="出厂价";
            gridColumn8.FieldName="flotAmount";
            gridColumn8.Visible=true;
            gridColumn8.Name="flotAmount";
            gridColumn8.Caption="出厂金额";
            gridColumn3.FieldName="fchrStockReceiptDetailID";
            gridColumn3.Name="fchrStockReceiptDetailID";
            gridColumn3.Visible=false;
        }
        #endregion

        #region 工具栏事件
        /// <summary>
        /// Leaves a viewed sheet by resetting the form; nothing is sent to the server.
        /// </summary>
        private void toolStripButton_ExitView_Click(object sender, System.EventArgs e)
        {
            conStatus_Begin();
        }

        /// <summary>
        /// Discards the sheet being entered without saving, through the same reset as Exit View.
        /// </summary>
        private void toolStripButton_DropCurrentSheet_Click(object sender, System.EventArgs e)
        {
            this.conStatus_Begin();
        }
        #endregion

        #region toolStripButton_AddDetail_Click 增加明细
        /// <summary>
        /// NewARow may refuse to add a row when the current row is incomplete. In either case,
        /// focus then goes to the first column of the last row.
        /// </summary>
        private void toolStripButton_AddDetail_Click(object sender, System.EventArgs e)
        {
			NewARow();
            gridControl1.Focus();
            this.gridView1.FocusedColumn = this.gridView1.Columns[0];
            this.gridView1.FocusedRowHandle = this.gridView1.RowCount - 1;
        }
        #endregion

        #region 
        /// <summary>
        /// Appends a detail row only when the row at the binding position is complete. The product
        /// must be in the product table, and the colour must be non-empty and in the colour table.
        /// The size may be empty or "999"; otherwise it must be in the size table. An unknown
        /// product returns silently with focus on the product column. With no rows at all, the
        /// position is -1 and a row is added without any check.
        /// </summary>
        private void NewARow()
        {
            string myStrWareNo;
            int intIndex = bindingSource1.Position;
            gridView1.FocusedColumn = gridView1.Columns["flotPrice"];
            if (intIndex >= 0)
            {
                myStrWareNo = gridView1.GetRowCellValue(intIndex, "fchrItemID").ToString();
                // For example, a row with a known product, colour "999" that the colour table does
                // not list, and size "999" fails here with the colour message, while that same
                // size would pass.
                if (myStrWareNo == "" || OKTest(m_WareNoInfoTable, "fchrProductID", myStrWareNo) == null)
                {
                    gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
                    return;
                }
                myStrWareNo = gridView1.GetRowCellValue(intIndex, "fchrColorType").ToString();
                if (myStrWareNo == "" || OKTest(m_ColorInfoTable, "fchrCodeName", myStrWareNo) == null)
                {

                    MessageBox.Show("请输入合法颜色!");
                    gridView1.FocusedColumn = gridView1.Columns["fchrColorType"];
                    return;
                }
                myStrWareNo = gridView1.GetRowCellValue(intIndex, "fchrSizeAdd").ToString();
                if (myStrWareNo != "" && myStrWareNo != "999" && OKTest(m_SizeAddInfoTable, "fchrCodeName", myStrWareNo) == null)
                {
                    MessageBox.Show("请输入合法尺码!");
                    gridView1.FocusedColumn = gridView1.Columns["fchrSizeAdd"];
                    return;
                }

            }
            // Clears the focused row before AddNewRow, then writes the defaults at
            // bindingSource1.Position, where the new row is expected to be, so quantity starts at
            // 0 and colour and size at "999".
            gridView1.FocusedRowHandle = -1;
            gridView1.AddNewRow();
            gridControl1.Focus();
            gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
            gridView1.FocusedRowHandle = this.gridView1.RowCount - 1;
            gridView1.SetRowCellValue(bindingSource1.Position, "flotQuantity", "0");
            gridView1.SetRowCellValue(bindingSource1.Position, "fchrColorType", "999");
            gridView1.SetRowCellValue(bindingSource1.Position, "fchrSizeAdd", "999");
        }

        //测试某列中某个值时候合法，返回这行，否则，返回空
        private DataRow OKTest(DataTable table, string strFildName, string strValue)
        {
            // Builds a DataTable.Select filter of the form field = 'value' and doubles any single
            // quote, so the value A'B becomes 'A''B' and stays one literal; a null value becomes
            // an empty one. The field name is inserted as given. The result is the first matching
            // row, or null when nothing matches.
            string mySqlStr =strFildName+"= '"+(strValue ?? "").Replace("'", "''")+"'";
            DataRow[] rows;
            rows = table.Select(mySqlStr);
            if (rows.Length > 0) return rows[0];
            else return null;
        }
        #endregion

        #region 删除明细
        private void toolStripButton_DeleteDetail_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The position is read before the focused row is cleared; -1 means the grid has no
                // current row.
                int currentIndex = this.bindingSource1.Position;
                gridView1.FocusedRowHandle = -1;
                if (currentIndex < 0)
                {
                    MessageBox.Show("请先选中明细！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A position inside the bound table's rows is removed straight from the table. A
                // position past its end, such as a row the grid has not yet added to the table, is
                // deleted through the grid instead. Either way the row comes out of whichever
                // table is bound, m_SourceTable while a sheet is being entered.
                if(((System.Data.DataTable)bindingSource1.DataSource).Rows.Count > this.bindingSource1.Position)
                    ((System.Data.DataTable)bindingSource1.DataSource).Rows.RemoveAt(this.bindingSource1.Position);

                else this.gridView1.DeleteRow(currentIndex);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "提示");
            }
        }
        #endregion

        //新增
        private void toolStripButton_NewSheet_Click(object sender, System.EventArgs e)
        {
            // Starts a new sheet and discards any rows on screen without asking.
            conStatus_New();
        }

        #region
        /// <summary>
        /// 新增条件设定
        /// </summary>
        private void conStatus_New()
        {
            // New-sheet state. The header editors, Save, Drop, Add, Delete, Import and Export are
            // enabled; Audit, Un-audit, Void, sheet barcodes and Exit View are not.
            this.dateEdit_SheetDate.Enabled = true;
            this.lookUpEdit_WareHouse.Enabled = true;
            this.cmbOrderType.Enabled = true;
            this.toolStripButton_NewSheet.Enabled = true;
            this.toolStripButton_DropCurrentSheet.Enabled = true;
            this.toolStripButton_SaveSheet.Enabled = true;
            this.toolStripButton_CheckSheet.Enabled = false;
            this.toolStripButton_DropCheckSheet.Enabled = false;
            this.toolStripButton_DeleteSheet.Enabled = false;
            this.toolStripButton_AddDetail.Enabled = true;
            this.toolStripButton_DeleteDetail.Enabled = true;
            this.toolStripButton_LoadIndetail.Enabled = true;
            this.toolStripButton＿ViewSheet.Enabled = true;
            this.toolStripButton_ViewBarCode.Enabled = false;
            this.toolStripButton_ExitView.Enabled = false;
            this.toolStripButton_Out.Enabled = true;
            
               //生成一个当前系统日期      
            this.dateEdit_SheetDate.DateTime = DateTime.Now.Date;
            this.lookUpEdit_WareHouse.EditValue = null;
            this.cmbOrderType.SelectedIndex = 0;
            this.toolStripLabel1.Text = ".";
            this.toolStripLabel_SheetState.Text = ".";
            this.textEdit_WareHouseInSheetNo.Text = "自动产生...";
            this.txtID.Text = "";
            if (this.bindingSource1.Count > 0)
            ((System.Data.DataTable)this.bindingSource1.DataSource).Clear();
            this.m_SourceTable.Rows.Clear();
            // Rebinds to m_SourceTable because OpenTableSheet may have pointed the binding source
            // at a server table, and the editor handlers write into m_SourceTable by position.
            this.bindingSource1.DataSource = this.m_SourceTable;
            this.m_BarCodeErrInfo.Rows.Clear();
            this.m_LoadinDetailInfo.Clear();
            // A fresh GUID identifies the sheet in the save request. The readable sheet number
            // only arrives in the save reply.
            Guid guiTemp = Guid.NewGuid();
            this.m_strCurrentSheetID = guiTemp.ToString();
            this.gridColumn1.OptionsColumn.AllowEdit = true;
            this.gridColumn2.OptionsColumn.AllowEdit = true;
            this.gridColumn5.OptionsColumn.AllowEdit = true;
            this.gridColumn6.OptionsColumn.AllowEdit = true;
           
        }
        #endregion

        //选择货号
        private void repositoryItemLookUpEdit_WareNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                string strWareNo;
                // Key value 13 is Enter. A valid product sets m_bState so that the grid's own
                // KeyDown moves focus on to colour; an invalid one keeps focus on the product
                // column.
                if (e.KeyValue == 13)
                {
                    strWareNo = System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue);
                    if (!WareNoIsOkTest(strWareNo)) gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
                    else
                    {
                        m_bState = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the current row from the chosen product. It returns true without doing anything
        /// when there is no current row, and false for an empty or unknown product. For a known
        /// product it fetches prices, writes the product ID, creates a detail ID when none is
        /// present, stores the price rounded to two decimals, and stores amount = unrounded price ×
        /// quantity, also rounded. For example, a price of 10.125 and a quantity of 2 store 10.12
        /// (Math.Round rounds halves to even) but an amount of 20.25.
        /// </summary>
        private bool WareNoIsOkTest(string strWareNo)
        {
            System.Data.DataRow myDataRow;
            float Quantity = 0;
            float Price = 0;
            float SalePrice = 0;
            float BalancePrice = 0;
            float Amount = 0;
            string spid;
            int intIndex = bindingSource1.Position;
            if (intIndex == -1)//如果明细表为空,直接返回
            {
                return true;
            }
            if (strWareNo == "") return false;
            else
            {
                myDataRow = OKTest(m_WareNoInfoTable, "fchrProductID", strWareNo);//分公司货号表可以保证合法
                if (myDataRow == null)
                {
                    return false;
                }
                else
                {
                    spid = myDataRow["fchrProductID"].ToString();
                    // The guest ID is passed as an empty string, so the price query is keyed on
                    // the product alone.
                    GetPricesByProductIDAndGuestID("", spid, ref Price, ref SalePrice, ref BalancePrice);
                    // Writes into m_SourceTable at the binding position. This relies on the
                    // position matching the table row index; the designer turns off sorting and
                    // filtering on these columns.
                    m_SourceTable.Rows[intIndex]["fchrItemID"] = spid;
                    //如果发现明细ID为空，重新生成一个新ID
                    if (gridView1.GetRowCellValue(intIndex, "fchrStockReceiptDetailID").ToString() == "")
                    {
                        Guid guiTemp = Guid.NewGuid();
                        m_SourceTable.Rows[intIndex]["fchrStockReceiptDetailID"] = guiTemp.ToString();
                    }
                    m_SourceTable.Rows[intIndex]["flotPrice"] = Math.Round(System.Convert.ToDouble(Price), 2);
                    gridView1.SetFocusedRowCellValue(gridColumn7, Math.Round(System.Convert.ToDouble(Price), 2));
                    // An empty quantity counts as 0, which gives an amount of 0; any other value
                    // is parsed as an integer.
                    if (gridView1.GetRowCellValue(intIndex, "flotQuantity").ToString() == "") Quantity = 0;
                    else Quantity = int.Parse(gridView1.GetRowCellValue(intIndex, "flotQuantity").ToString());
                    Amount = Price*Quantity;
                    m_SourceTable.Rows[intIndex]["flotAmount"] = Math.Round(System.Convert.ToDouble(Amount),2);
                    gridView1.SetFocusedRowCellValue(gridColumn8, Math.Round(System.Convert.ToDouble(Amount), 2));
                    return true;
                }
            }
        }

        //根据货号ID和客户编号获取价格信息
        private void GetPricesByProductIDAndGuestID(string GuestID, string ProductID, ref float Price, ref float SalePrice, ref float BalancePrice)
        {
            DataSet myDataSet = null;
            int intResult;
            string strSql = "";
            // Reloading the root element clears whatever request or reply m_XML held before; every
            // request builder in the form starts this way.
            m_XML.LoadXml("<Root></Root>");
            m_XML.DocumentElement.SetAttribute("Action", "GetPriceByProductNoAndGuestNO");
            m_XML.DocumentElement.SetAttribute("ProductID", ProductID);
            m_XML.DocumentElement.SetAttribute("GuestID", GuestID);
            strSql = m_XML.OuterXml;
            intResult = m_BussDist.Query("300003", ref strSql, ref myDataSet);
            if (myDataSet != null && myDataSet.Tables.Count > 0)
            {
                strSql = myDataSet.Tables[0].Rows[0]["fltOutPrice"].ToString();
                if (strSql == "") Price = 0;
                else Price = float.Parse(strSql);
                strSql = myDataSet.Tables[0].Rows[0]["fltBalancePrice"].ToString();
                if (strSql == "") BalancePrice = 0;
                else BalancePrice = float.Parse(strSql);
                strSql = myDataSet.Tables[0].Rows[0]["fltSalePrice"].ToString();
                if (strSql == "") SalePrice = 0;
                else SalePrice = float.Parse(strSql);
            }
        }

        /// <summary>
        /// Runs the same product check and price fill when focus leaves the product editor, but
        /// does not touch m_bState, so leaving the editor never advances focus.
        /// </summary>
        private void repositoryItemLookUpEdit_WareNo_Leave(object sender, System.EventArgs e)
        {
            try
            {
                string strWareNo = System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue);
                if (!WareNoIsOkTest(strWareNo))
                {
                    gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //颜色
        private void repositoryItemLookUpEdit_Color_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                DataRow myDataRow;
                int intIndex;
                string strWarehouseBarCodeTypeDetail;
                if (e.KeyValue == 13)
                {
                    intIndex = this.bindingSource1.Position;
                    strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                    if (strWarehouseBarCodeTypeDetail == "" ||
                        strWarehouseBarCodeTypeDetail == "999")
                    {
                        this.m_bState = true;
                        return;
                    }

                    myDataRow = OKTest(m_ColorInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                    if (myDataRow == null)
                    {
                        ((DevExpress.XtraEditors.LookUpEdit)sender).Focus();
                        gridView1.SetRowCellValue(intIndex, "fchrColorType", strWarehouseBarCodeTypeDetail);
                        gridView1.FocusedColumn = gridView1.Columns["fchrColorType"];
                        System.Windows.Forms.MessageBox.Show("颜色类型错误！");
                        return;
                    }
                    gridView1.SetFocusedRowCellValue(gridColumn2, strWarehouseBarCodeTypeDetail);
                    m_bState = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// On leaving the colour cell, an unknown colour clears the editor value to an empty string
        /// and sends focus back to the colour column. An empty text or "999" passes without a
        /// lookup.
        /// </summary>
        private void repositoryItemLookUpEdit_Color_Leave(object sender, System.EventArgs e)
        {
            try
            {
                DataRow myDataRow;
                string strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                if (strWarehouseBarCodeTypeDetail == "" ||
                    strWarehouseBarCodeTypeDetail == "999")
                {
                    return;
                }
                myDataRow = OKTest(m_ColorInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                if (myDataRow == null)
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = "";
                    gridView1.FocusedColumn = gridView1.Columns["fchrColorType"];
                    System.Windows.Forms.MessageBox.Show("颜色类型错误！");
                    return;
                }
                gridView1.SetFocusedRowCellValue(gridColumn2, strWarehouseBarCodeTypeDetail);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //尺码
        private void repositoryItemLookUpEdit_SizeAdd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                DataRow myDataRow;
                int intIndex;
                string strWarehouseBarCodeTypeDetail;
                if (e.KeyValue == 13)
                {
                    intIndex = this.bindingSource1.Position;
                    strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                    if (strWarehouseBarCodeTypeDetail == "" ||
                        strWarehouseBarCodeTypeDetail == "999")
                    {
                        // As for colour, the default size is accepted and focus moves on.
                        this.m_bState = true;
                        return;
                    }
                    myDataRow = OKTest(m_SizeAddInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                    if (myDataRow == null)
                    {
                        ((DevExpress.XtraEditors.LookUpEdit)sender).Focus();
                        ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                        System.Windows.Forms.MessageBox.Show("尺码类型错误！");
                        return;
                    }
                    gridView1.SetFocusedRowCellValue(gridColumn5, strWarehouseBarCodeTypeDetail);
                    m_SourceTable.Rows[intIndex]["fchrSizeAdd"] = strWarehouseBarCodeTypeDetail;
                    m_bState = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// On leaving the size cell, an unknown size resets the editor to null and focus returns to
        /// size. A known size is copied into m_SourceTable at the binding position.
        /// </summary>
        private void repositoryItemLookUpEdit_SizeAdd_Leave(object sender, System.EventArgs e)
        {
            try
            {
                DataRow myDataRow;
                int intIndex = bindingSource1.Position;
                string strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                if (strWarehouseBarCodeTypeDetail == "" || strWarehouseBarCodeTypeDetail=="999") return;
                myDataRow = OKTest(m_SizeAddInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                if (myDataRow == null)
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                    gridView1.FocusedColumn = gridView1.Columns["fchrSizeAdd"];
                    System.Windows.Forms.MessageBox.Show("尺码类型错误！");
                    return;
                }
                gridView1.SetFocusedRowCellValue(gridColumn5, strWarehouseBarCodeTypeDetail);
                this.m_SourceTable.Rows[intIndex]["fchrSizeAdd"] = strWarehouseBarCodeTypeDetail;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Moves focus along product → colour → size → quantity when Enter is pressed and the
        /// editor accepted its value. Enter on quantity in the last row also appends a new row.
        /// Each branch clears m_bState, so every advance needs a fresh accept from an editor.
        /// </summary>
        private void gridView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 13 && gridView1.FocusedColumn != null && gridView1.FocusedColumn.FieldName == "fchrItemID")  //货号
            {
                if (m_bState)
                    gridView1.FocusedColumn = gridView1.Columns["fchrColorType"];
                m_bState = false;
            }
            else if (e.KeyValue == 13 && gridView1.FocusedColumn != null && gridView1.FocusedColumn.FieldName == "fchrColorType")//颜色类型
            {
                if (m_bState)
                    gridView1.FocusedColumn = gridView1.Columns["fchrSizeAdd"];
                m_bState = false;
            }
            else if (e.KeyValue == 13 && gridView1.FocusedColumn != null && gridView1.FocusedColumn.FieldName == "fchrSizeAdd")//尺码
            {
                if (m_bState)
                    gridView1.FocusedColumn = gridView1.Columns["flotQuantity"];
                m_bState = false;
            }
            else if (e.KeyValue == 13 && gridView1.FocusedColumn != null
                && gridView1.FocusedColumn.FieldName == "flotQuantity" &&
                gridView1.FocusedRowHandle == (gridView1.RowCount - 1))  //数量
            {
                    // NewARow checks the current row again. If it refuses, no row is added, but
                    // focus still moves to the first column of the last row.
                    if (m_bState)
                    {
                        NewARow();
                        this.gridControl1.Refresh();
                        gridControl1.Focus();
                        gridView1.FocusedColumn = gridView1.Columns[0];
                        gridView1.FocusedRowHandle = this.gridView1.RowCount - 1;                        
                    }
                    m_bState = false;
                
            }
        }
        
        /// <summary>
        /// Fires on each value change, including a pick from the popup, so price and amount fill in
        /// as soon as a product is chosen. Each change costs one price query.
        /// </summary>
        private void repositoryItemLookUpEdit_WareNo_EditValueChanged(object sender, System.EventArgs e)
        {
            string strWareNo = System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue);
            if (!WareNoIsOkTest(strWareNo))
            {
                gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
            }
        }
       
        /// <summary>
        /// Copies a colour found in the colour table straight into m_SourceTable at the binding
        /// position. Unknown, empty and "999" values are ignored here; the Leave and KeyDown
        /// handlers report them.
        /// </summary>
        private void repositoryItemLookUpEdit_Color_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                DataRow myDataRow;
                int intIndex = this.bindingSource1.Position;
                string strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                if (strWarehouseBarCodeTypeDetail == "" ||
                    strWarehouseBarCodeTypeDetail == "999")
                {
                    return;
                }

                myDataRow = OKTest(m_ColorInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                if (myDataRow == null)
                {
                    return;
                }
                m_SourceTable.Rows[intIndex]["fchrColorType"] = strWarehouseBarCodeTypeDetail;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies a listed size into m_SourceTable in the same way; other values are left for the
        /// Leave and KeyDown handlers to deal with.
        /// </summary>
        private void repositoryItemLookUpEdit_SizeAdd_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                DataRow myDataRow;
                int intIndex = bindingSource1.Position;
                string strWarehouseBarCodeTypeDetail = ((DevExpress.XtraEditors.LookUpEdit)sender).Text;
                if (strWarehouseBarCodeTypeDetail == "" || strWarehouseBarCodeTypeDetail == "999") return;
                myDataRow = OKTest(m_SizeAddInfoTable, "fchrCodeName", strWarehouseBarCodeTypeDetail);
                if (myDataRow == null)
                {
                    return;
                }
                this.m_SourceTable.Rows[intIndex]["fchrSizeAdd"] = strWarehouseBarCodeTypeDetail;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }       
        
        //数量
        private void repositoryItemSpinEdit_Num_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter accepts the quantity, so gridView1_KeyDown may add the next row.
            if (e.KeyValue == 13) m_bState = true;
        }

        /// <summary>
        /// Recomputes the amount from the price already stored in the row, which is rounded to two
        /// decimals. With a stored 10.12 and a quantity of 2 this gives 20.24, while WareNoIsOkTest
        /// gave 20.25 from the unrounded price.
        /// </summary>
        private void repositoryItemSpinEdit_Num_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                int intIndex = bindingSource1.Position;
                // Convert.ToInt32 rounds the spin value to the nearest even integer on a tie, so
                // 2.5 becomes 2 and 3.5 becomes 4.
                int quantity = System.Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)sender).EditValue);
                float price = float.Parse(m_SourceTable.Rows[intIndex]["flotPrice"].ToString());
                m_SourceTable.Rows[intIndex]["flotQuantity"] = quantity;
                m_SourceTable.Rows[intIndex]["flotAmount"] = Math.Round(System.Convert.ToDouble(price * quantity), 2);
                gridView1.SetFocusedRowCellValue(gridColumn8, Math.Round(System.Convert.ToDouble(price * quantity), 2));
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //利用条码导入表单无法测试相应的数据，所以在客户端保存前,利用测试信息函数对相应的数据进行测试，如果发现不合规则的数据
        //直接删除，保存合规则的数据
        private bool TestSheetInfoBeforeSave()
        {
            int i;//头先对明细中的数据进行测试，因为我门所有来测试的数据都保存在bindingSource中
            if (this.dateEdit_SheetDate.Text == "")
            {
                dateEdit_SheetDate.Focus();
                System.Windows.Forms.MessageBox.Show("单据日期不能为空!");
                return false;
            }
            if (lookUpEdit_WareHouse.EditValue == null)
            {
                System.Windows.Forms.MessageBox.Show("请选择仓库!");
                lookUpEdit_WareHouse.Focus();
                return false;
            }

            for (i = 0; i < this.m_SourceTable.Rows.Count; i++)
            {
                //要求明细表最少需要为一行
                if (i == m_SourceTable.Rows.Count - 1 && m_SourceTable.Rows.Count > 1)
                {
                    if (m_SourceTable.Rows[i]["fchrItemID"].ToString() == "" || 
                        m_SourceTable.Rows[i]["fchrItemID"].ToString() == "00000000-0000-0000-0000-000000000000")
                    {
                        if (m_SourceTable.Rows[i]["flotQuantity"].ToString() == "0")
                        {
                            // The removed row was the last one, so after continue the loop
                            // condition ends the scan.
                            this.m_SourceTable.Rows.RemoveAt(i);
                            continue;
                        }
                    }
                }
                // An item ID that is empty or equal to the zero GUID counts as missing. Focus
                // moves to that row's product cell before the message appears.
                if (m_SourceTable.Rows[i]["fchrItemID"].ToString() == "" ||
                    m_SourceTable.Rows[i]["fchrItemID"].ToString() == "00000000-0000-0000-0000-000000000000")
                {
                    gridView1.FocusedRowHandle = i;
                    gridView1.FocusedColumn = gridView1.Columns["fchrItemID"];
                    System.Windows.Forms.MessageBox.Show("货号不能为空!");
                    return false;
                }
                if (m_SourceTable.Rows[i]["fchrColorType"].ToString() == "")
                {
                    gridView1.FocusedRowHandle = i;
                    gridView1.FocusedColumn = gridView1.Columns["fchrColorType"];
                    System.Windows.Forms.MessageBox.Show("颜色不能为空!");
                    return false;
                }

                if (m_SourceTable.Rows[i]["fchrSizeAdd"].ToString() == "")
                {
                    gridView1.FocusedRowHandle = i;
                    gridView1.FocusedColumn = gridView1.Columns["fchrSizeAdd"];
                    System.Windows.Forms.MessageBox.Show("尺码不能为空!");
                    return false; 
                }
            }
            return true;
        }//end

        //保存单据明细表(注意，此地不是通过绑定资源进行保存的，而是通过循环
        //拼凑xml串发送到服务器进行保存的)
        private void toolStripButton_SaveSheet_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strBillDate = this.dateEdit_SheetDate.DateTime.ToShortDateString();
                string strName = "";
                string strErrInfo = "";
                System.Data.DataTable myDataSet = null;
                int intResult = 0;
                System.Xml.XmlElement myXmlElement;
                gridView1.FocusedRowHandle = bindingSource1.Position - 1;
                WaitDialogForm waitTips = null;
                // The emptiness check runs before validation, so a sheet with no rows never
                // reaches the confirmation prompt.
                if (m_SourceTable.Rows.Count < 1)
                {
                    MessageBox.Show("无数据可保存!");
                    return;
                }
                //先进行测试信息，解决异常问题
                if (!TestSheetInfoBeforeSave()) return;
                //正式保存数据
                if (MessageBox.Show("单据保存后不可以修改，请您核对好数据后保存，您是否要保存，请确认(Y/N)", "提示",
                        MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                strName = "SaveCheckStock";
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", strName);
                m_XML.DocumentElement.SetAttribute("fchrStockReceiptID", m_strCurrentSheetID);
                m_XML.DocumentElement.SetAttribute("fchrStockReceiptNO", this.textEdit_WareHouseInSheetNo.Text);
                // EditValue is known to be non-null here, because TestSheetInfoBeforeSave returned
                // false when no warehouse was chosen.
                m_XML.DocumentElement.SetAttribute("fchrWarehouseID", this.lookUpEdit_WareHouse.EditValue.ToString());
                m_XML.DocumentElement.SetAttribute("fdtmDate", strBillDate);
                m_XML.DocumentElement.SetAttribute("fchrWNO", this.txtWarehouseNo.Text);
                // The count type is sent as the combo index, 0 or 1, since the designer gives the
                // combo two items.
                m_XML.DocumentElement.SetAttribute("fbitCheckType", this.cmbOrderType.SelectedIndex.ToString());
                m_XML.DocumentElement.SetAttribute("fchrOperatorID", m_UserID);

                //生成明细xml
                for (int i = 0; i < m_SourceTable.Rows.Count; i++)
                {
                    myXmlElement = m_XML.CreateElement("Row1");
                    for (int j = 0; j < m_SourceTable.Columns.Count; j++)
                    {

                        // An empty string or GUID value is sent as "0". A row with no detail ID
                        // therefore sends fchrStockReceiptDetailID="0", and colour "" sends "0";
                        // numeric columns are sent as their text.
                        strErrInfo = m_SourceTable.Rows[i][j].ToString();
                        if ((m_SourceTable.Columns[j].DataType == typeof(string) ||
                            m_SourceTable.Columns[j].DataType == typeof(Guid)) && strErrInfo == "")
                            strErrInfo = "0";
                        myXmlElement.SetAttribute(m_SourceTable.Columns[j].ColumnName, strErrInfo
                            );

                    }
                    m_XML.DocumentElement.AppendChild(myXmlElement);
                }
                if (m_LoadinDetailInfo.Rows.Count > 0) m_XML.DocumentElement.SetAttribute("LoadIn", "YES");
                else m_XML.DocumentElement.SetAttribute("LoadIn", "NO");
                //如果存在条码,保存每个条码的明细,Warehouse表
                for (int i = 0; i < m_LoadinDetailInfo.Rows.Count; i++)
                {
                    myXmlElement = m_XML.CreateElement("Row_Code");
                    myXmlElement.SetAttribute("Code", this.m_LoadinDetailInfo.Rows[i]["Code"].ToString()); 
                            // GO is rebuilt from the current warehouse text and sheet number
                            // rather than taken from the value stored in the import row.
                            myXmlElement.SetAttribute("GO", this.lookUpEdit_WareHouse.Text+","+this.textEdit_WareHouseInSheetNo.Text);
                    myXmlElement.SetAttribute("IsCode", this.m_LoadinDetailInfo.Rows[i]["IsCode"].ToString());
                    myXmlElement.SetAttribute("fchrTrunkCode", this.m_LoadinDetailInfo.Rows[i]["fchrTrunkCode"].ToString());
                    myXmlElement.SetAttribute("fchrS", this.m_LoadinDetailInfo.Rows[i]["fchrS"].ToString());
                    myXmlElement.SetAttribute("fchrSheetNo", this.m_LoadinDetailInfo.Rows[i]["fchrSheetNo"].ToString());
                    myXmlElement.SetAttribute("fintType",this.m_LoadinDetailInfo.Rows[i]["fintType"].ToString());
                    m_XML.DocumentElement.AppendChild(myXmlElement);
                }

                // strErrInfo now carries the request in; ExecuteBussiness returns the reply
                // through the same ref string.
                strErrInfo = m_XML.OuterXml;
                waitTips = new WaitDialogForm("正在保存现存量盘点单据....", "现存量盘点");
                try
                {
                    intResult = m_BussDist.ExecuteBussiness("340019", ref strErrInfo, ref myDataSet);
                }
                finally
                {
                    // The wait dialog is disposed in finally, so it closes even when the call
                    // throws.
                    waitTips.Dispose();  //动态销毁
                }
                if (intResult == 0)
                {
                    this.gridView1.FocusedRowHandle = (gridView1.RowCount - 1);
                    // The reply is loaded into m_XML before getAttribute reads the sheet number
                    // the server assigned, which replaces the placeholder text.
                    m_XML.LoadXml(strErrInfo);
                    textEdit_WareHouseInSheetNo.Text = getAttribute("fchrStockReceiptNO");
                    System.Windows.Forms.MessageBox.Show("新增单据成功");
                }
                else
                {
                    // A refused save leaves the sheet, its imported barcodes and its buttons as
                    // they were, so it can be saved again.
                    DisplayErrorInfo(strErrInfo, "保存单据失败");
                    return;
                }
                // The imported barcode lists are cleared and the form is locked in the saved state.
                m_LoadinDetailInfo.Rows.Clear();
                m_BarCodeErrInfo.Rows.Clear();
                conStatus_Save();
            }
            catch (System.Exception a)
            {
                System.Windows.Forms.MessageBox.Show(a.ToString());
            }
        }//end


        #region 
        /// <summary>
        /// 保存时对状态进行保存
        /// </summary>
        private void conStatus_Save()
        {
            this.dateEdit_SheetDate.Enabled=false;
            this.lookUpEdit_WareHouse.Enabled=false;
            this.cmbOrderType.Enabled=false;
            this.toolStripButton_NewSheet.Enabled=true;
            this.toolStripButton_DropCurrentSheet.Enabled=false;
            this.toolStripButton_SaveSheet.Enabled=false;
            this.toolStripButton_CheckSheet.Enabled=true;
            this.toolStripButton_DropCheckSheet.Enabled=false;
            this.toolStripButton_DeleteSheet.Enabled=true;
            this.toolStripButton_AddDetail.Enabled=false;
            this.toolStripButton_DeleteDetail.Enabled=false;
            this.toolStripButton_LoadIndetail.Enabled=false;
            this.toolStripButton＿ViewSheet.Enabled=true;
            this.toolStripButton_ViewBarCode.Enabled=true;
            this.toolStripButton_ExitView.Enabled=false;
            this.toolStripButton_Out.Enabled=true;
            this.toolStripLabel1.Text=".";
            this.toolStripLabel_SheetState.Text="未审核";
            this.txtID.Text = this.m_strCurrentSheetID;
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn6.OptionsColumn.AllowEdit = false;
        }
        #endregion

        //以下代码是处理条码的解析、导入问题
        private void GetUniqueBarCodeFromCodes(ref System.Data.DataTable table)
        {
            int intCount = table.Rows.Count;
            string strBarCode = "";
            bool blnSate;
            for (int i = intCount - 1; i >= 0; i--)
            {
                strBarCode = table.Rows[i][1].ToString();
                for (int j = 0; j < intCount - (intCount - i); j++)
                {
                    blnSate = strBarCode == table.Rows[j][1].ToString();
                    if (blnSate)
                    {
                        table.Rows.RemoveAt(i);
                        break;
                    }
                }
            }
        }


        //单据条码为大箱条码时，此方法返回和大箱相关的条码的集合

        private System.Data.DataTable GetBarCodesbyTrunkCode(string strTrunkCode)
        {
            int intResult;
            DataSet myDataSet = null; string strXml;
            if (strTrunkCode == "") return null;
            else
            {
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", "GetBarCodesByTrunkCode");
                m_XML.DocumentElement.SetAttribute("strTrunkCode", strTrunkCode);
                strXml = m_XML.OuterXml;
                intResult = m_BussDist.Query("300003", ref strXml, ref myDataSet);
                if (myDataSet != null && myDataSet.Tables.Count > 0)
                    return myDataSet.Tables[0];
                else return null;
            }
        }

        //主要的目的是测试条码导入进来的是否有大箱或者小箱重复，如果重复，仅仅保留大箱
        private bool TestLoadInCodeIsOk(ref System.Data.DataTable table)
        {
            string strBarCode = "";
            string strErrorInfo = "";
            try
            {
                System.Data.DataTable loadinTable;
                int intCount = table.Rows.Count;
                for (int i = intCount - 1; i >= 0; i--)
                {
                    strBarCode = table.Rows[i][1].ToString();
                    strBarCode = strBarCode.Trim();
                    strBarCode = strBarCode.Replace(" ", "");
                    if (strBarCode.Length < 20) //表示此地是大箱条码
                    {
                        // An empty code, or a box with no query result, gives null here, and
                        // reading its Rows throws. The catch then shows the exception and returns
                        // false, but keeps any rows already added.
                        loadinTable = GetBarCodesbyTrunkCode(strBarCode);
                        for (int j = 0; j < loadinTable.Rows.Count; j++)
                        {
                            DataRow myDataRow = m_LoadinDetailInfo.NewRow();
                            myDataRow["Code"] = loadinTable.Rows[j][0];
                            myDataRow["fchrTrunkCode"] = strBarCode;
                            myDataRow["GO"] = lookUpEdit_WareHouse.Text + "," + textEdit_WareHouseInSheetNo.Text;
                            myDataRow["fchrS"] = "";
                            myDataRow["fchrSheetNo"] = this.textEdit_WareHouseInSheetNo.Text;
                            myDataRow["fintType"] = "1";
                            m_LoadinDetailInfo.Rows.Add(myDataRow);
                        }
                    }
                    else
                    {
                        DataRow myDataRow = m_LoadinDetailInfo.NewRow();
                        myDataRow["Code"] = strBarCode;
                        myDataRow["fchrTrunkCode"] = "";
                        myDataRow["GO"] = lookUpEdit_WareHouse.Text + "," + textEdit_WareHouseInSheetNo.Text;
                        myDataRow["fchrS"] = "";
                        myDataRow["fchrSheetNo"] = this.textEdit_WareHouseInSheetNo.Text;
                        myDataRow["fintType"] = "1";
                        m_LoadinDetailInfo.Rows.Add(myDataRow);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return false;
            }
            return true;
        }

        //导入明细           
        private void toolStripButton_LoadIndetail_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataTable barcodeTable = null;
                System.Data.DataTable barCodeInfoTable = null;
                System.Data.DataTable GetTable = null;
                int intResult = 0;
                // Only the error list is reset for each import; m_LoadinDetailInfo keeps rows from
                // earlier imports of the same sheet.
                m_BarCodeErrInfo.Clear();
                TORRAVIO.OfflineDRP.Interface.npbarcodeINTF.clsBarCodeINTF a = new TORRAVIO.OfflineDRP.Interface.npbarcodeINTF.clsBarCodeINTF();
                if (a.dtGetBarCode(ref barcodeTable) == 0)
                {
                    // An empty read returns before the wait dialog is created, so there is nothing
                    // to dispose.
                    if (barcodeTable.Rows.Count < 1) return;
                    WaitDialogForm waitTips = new WaitDialogForm("正在进行条码合法性判断....", "条码导入");
                    try
                    {
                        this.toolStripLabel_SheetState.Text = "状态：导条码";
                        GetUniqueBarCodeFromCodes(ref barcodeTable);//此地要测试导入的条码数据
                        // Returning here still runs the finally block, which closes the wait
                        // dialog.
                        if (!TestLoadInCodeIsOk(ref barcodeTable)) return;//测试条码的有效性
                        //解析条码
                        waitTips.SetCaption("正在进行条码解析.....");
                        m_XML.RemoveAll();
                        m_XML.LoadXml("<Root></Root>");
                        m_XML.DocumentElement.SetAttribute("Action", "barCodeCheckIn");
                        for (int i = 0; i < barcodeTable.Rows.Count; i++)
                        {
                            System.Xml.XmlElement xmlElement = m_XML.CreateElement("Row");
                            // The parse request carries column 1 of each remaining code exactly as
                            // it was read. Codes that were boxes are sent as themselves, not as
                            // their expanded contents.
                            xmlElement.SetAttribute("tmpBarCode", barcodeTable.Rows[i][1].ToString());
                            m_XML.DocumentElement.AppendChild(xmlElement);
                        }
                        string myXmlText = m_XML.OuterXml;
                        intResult = a.execBarCode(m_BussDist, myXmlText, ref barCodeInfoTable); //调用条码接口分析条码
                    }
                    finally
                    {
                        waitTips.Dispose();//销毁动态界面
                    }
                    if (intResult == 0) //若正确，返回的是一个资料表
                    {
                        SumDetailofTrunkAndOnes(barCodeInfoTable);
                        if (m_BarCodeErrInfo.Rows.Count > 0)
                        {
                            //ErrLoadinBarCodeForm
                            TORRAVIO.OfflineDRP.Interface.WareHouseManage.ErrLoadinBarCodeForm a1 = new TORRAVIO.OfflineDRP.Interface.WareHouseManage.ErrLoadinBarCodeForm(m_BarCodeErrInfo);
                            a1.ShowDialog(this);
                        }
                        // Each scan stops at the first row whose colour (and, in the next loop,
                        // size) is null or blank, so at most one message appears per column.
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            if (gridView1.GetRowCellValue(i, gridColumn2) != null)
                            {
                                if (gridView1.GetRowCellValue(i, gridColumn2).ToString().Trim().Length == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("列表明细中存在颜色为空的行，请更新基础资料后重试!");
                                    break;
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("列表明细中存在颜色为空的行，请更新基础资料后重试!");
                                break;
                            }
                        }
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            if (gridView1.GetRowCellValue(i, gridColumn5) != null)
                            {
                                if (gridView1.GetRowCellValue(i, gridColumn5).ToString().Trim().Length == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("列表明细中存在尺码为空的行，请更新基础资料后重试!");
                                    break;
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("列表明细中存在尺码为空的行，请更新基础资料后重试!");
                                break;
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("解析条码信息失败!");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("导入明细失败!");
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //对明细进行折合处理
        private void SumDetailofTrunkAndOnes(System.Data.DataTable tab)
        {
            string strProductNO = "";
            float Price = 0;
            float BalancePrice = 0;
            float SalePrice = 0;
            float Quantity = 0;
            string strTemp = "";
            int IntRowCount = -1;
            Guid guiTempID;
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                // A code that names no product is set aside for the error-barcode dialog.
                if (tab.Rows[i]["fchrItemID"] is DBNull)
                {
                    m_BarCodeErrInfo.Rows.Add(tab.Rows[i]["fchrBarCode"], tab.Rows[i]["fchrErrInfo"]);
                    continue;
                }
                // NewARow validates the row that is current before appending, so it sees the row
                // the previous iteration filled in.
                NewARow();
                guiTempID=Guid.NewGuid();
                IntRowCount = bindingSource1.Position;
                strProductNO = tab.Rows[i]["fchrItemID"].ToString();              
                gridView1.SetRowCellValue(IntRowCount, "fchrItemID", strProductNO);
                m_SourceTable.Rows[IntRowCount]["fchrItemID"] = strProductNO;
                GetPricesByProductIDAndGuestID("", strProductNO, ref Price,
                    ref SalePrice, ref BalancePrice);
                gridView1.SetRowCellValue(IntRowCount, "fchrColorType", tab.Rows[i]["fchrColor"].ToString());
                gridView1.SetRowCellValue(IntRowCount, "fchrSizeAdd", tab.Rows[i]["fchrSize"].ToString());
                m_SourceTable.Rows[IntRowCount]["fchrColorType"] = tab.Rows[i]["fchrColor"].ToString();
                m_SourceTable.Rows[IntRowCount]["fchrSizeAdd"] = tab.Rows[i]["fchrSize"].ToString();
                Quantity = 0;
                // An empty parsed quantity is stored as "0" and gives an amount of 0. Otherwise
                // the float value is stored through its string form in the int quantity column.
                if (tab.Rows[i]["flotQuantity"].ToString() == "")
                {
                    gridView1.SetRowCellValue(IntRowCount, "flotQuantity", "0");
                    m_SourceTable.Rows[IntRowCount]["flotQuantity"] = "0";
                }
                else
                {
                    Quantity = float.Parse(tab.Rows[i]["flotQuantity"].ToString());
                    gridView1.SetRowCellValue(IntRowCount, "flotQuantity", Quantity.ToString());
                    m_SourceTable.Rows[IntRowCount]["flotQuantity"] = Quantity.ToString();
                }
                // BalancePrice is reused to hold the amount: quantity × unrounded price. For
                // example, 3 × 10.5 stores 31.5.
                BalancePrice = Quantity * Price;
                gridView1.SetRowCellValue(IntRowCount, "flotPrice", Math.Round((double)Price, 2));
                gridView1.SetRowCellValue(IntRowCount, "flotAmount", Math.Round((double)BalancePrice, 2));
                m_SourceTable.Rows[IntRowCount]["flotPrice"] = Math.Round((double)Price, 2);
                m_SourceTable.Rows[IntRowCount]["flotAmount"] = Math.Round((double)BalancePrice, 2);
                gridView1.SetRowCellValue(IntRowCount, "fchrStockReceiptDetailID", guiTempID.ToString());
                m_SourceTable.Rows[IntRowCount]["fchrStockReceiptDetailID"] = guiTempID.ToString();
            }
        }

        /// <summary>
        /// Finds the chosen warehouse ID (the lookup's ValueMember) in m_WareHouseTable and copies
        /// its fchrCode into the hidden txtWarehouseNo, which save and audit send as fchrWNO. A
        /// null EditValue, as after a reset, throws at ToString and is swallowed by the empty
        /// catch, so the box keeps its previous text.
        /// </summary>
        private void lookUpEdit_WareHouse_EditValueChanged(object sender, System.EventArgs e)
        {

            try
            {
                string strWareHouseID = ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue.ToString();
                DataRow a;
                a = OKTest(m_WareHouseTable, lookUpEdit_WareHouse.Properties.ValueMember, strWareHouseID);
                if (a == null)
                {
                    System.Windows.Forms.MessageBox.Show("该仓库不存在！");
                    return;
                }
                txtWarehouseNo.Text = a["fchrCode"].ToString();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Shows the barcodes recorded for the current sheet number, using sheet type "1". It does
        /// nothing when the number box is empty; the button is enabled only in the saved, audited
        /// and voided states, when a real number is shown.
        /// </summary>
        private void toolStripButton_ViewBarCode_Click(object sender, System.EventArgs e)
        {
            DataSet myDataSet = null;
            try
            {
                string strXmlSheet;
                if (this.textEdit_WareHouseInSheetNo.Text == "") return;
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", "GetInOrOutBarCodeInfoBySheetNo");
                m_XML.DocumentElement.SetAttribute("fchrSheetNo", this.textEdit_WareHouseInSheetNo.Text);
                m_XML.DocumentElement.SetAttribute("fchrSheetType", "1");
                strXmlSheet = m_XML.OuterXml;
                m_BussDist.Query("300003", ref strXmlSheet, ref myDataSet);
                if (myDataSet != null && myDataSet.Tables.Count > 0)
                {
                    TORRAVIO.OfflineDRP.Interface.WareHouseManage.ErrLoadinBarCodeForm a;

                    a = new TORRAVIO.OfflineDRP.Interface.WareHouseManage.ErrLoadinBarCodeForm(myDataSet.Tables[0], 1);
                    a.ShowDialog(this);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Exports the visible grid to an .xls file. The wait dialog exists before the file dialog
        /// opens and is disposed in finally. A cancelled dialog returns an empty name, and nothing
        /// is written.
        /// </summary>
        private void toolStripButton_Out_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.RowCount <= 0)
                {
                    MessageBox.Show("暂无导出数据!", "提示");
                    return;
                }
                WaitDialogForm waite = new WaitDialogForm("正在导出，请稍候");
                string name = ShowSaveFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls");
                try
                {
                    if (name.Trim() != "")
                        gridView1.ExportToExcel(name);
                }
                finally
                {
                    waite.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("导出失败!\n" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 弹出保存文件对话框
        /// </summary>
        /// <param name="title"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private string ShowSaveFileDialog(string title, string filter)
        {
            System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
            string DateNow;
            DateNow = System.DateTime.Now.ToLocalTime().ToString();
            string DefaultFileName = "现存量盘点" + DateNow;
            DefaultFileName = DefaultFileName.Replace(" ", "");
            DefaultFileName = DefaultFileName.Replace(":", "");
            DefaultFileName = DefaultFileName.Replace("-", "");
            int index = DefaultFileName.LastIndexOf(".") + 1;
            if (index > 0)
                DefaultFileName = DefaultFileName.Substring(index, DefaultFileName.Length - index);
            dlg.Title = "Export To " + title;
            dlg.FileName = DefaultFileName;
            dlg.Filter = filter;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return dlg.FileName;
            else return "";
        }

        #region 审核工具条
        /// <summary>
        /// 弃审单据
        /// </summary>
        private void toolStripButton_DropCheckSheet_Click(object sender, System.EventArgs e)
        {
            string strCurrentDate;
            string oldStatus; //在状态下时做什么
            string strStatus; //结果状态

            System.Data.DataTable myDataSet = null;
            try
            {
                string strXmlSheet;
                int intResult;

                if (MessageBox.Show("确信弃审当前单据吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                strCurrentDate = dateEdit_SheetDate.DateTime.ToShortDateString();
                oldStatus = "NoAuditCheckStock";
                // The action name shows in the disabled label while the request runs; the
                // conStatus_ methods set it back to ".".
                this.toolStripLabel1.Text = oldStatus;
                strStatus = "";

                //拼凑Xml
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", oldStatus);
                m_XML.DocumentElement.SetAttribute("fchrStockReceiptID", m_strCurrentSheetID);
                m_XML.DocumentElement.SetAttribute("fbitAudit", "0");
                m_XML.DocumentElement.SetAttribute("fchrAuditID", m_UserID);
                m_XML.DocumentElement.SetAttribute("fchrSheetNo", this.textEdit_WareHouseInSheetNo.Text);
                strXmlSheet = m_XML.OuterXml;
                //交给数据库进行处理
                intResult = m_BussDist.ExecuteBussiness("340019", ref strXmlSheet, ref myDataSet);
                if (intResult == 0)
                {
                    this.toolStripLabel_SheetState.Text = "未审核";
                    System.Windows.Forms.MessageBox.Show("弃审成功");
                }
                else
                {
                    // On failure the reply is loaded into m_XML so getAttribute can read
                    // ErrorInfo.
                    m_XML.LoadXml(strXmlSheet);
                    strStatus = getAttribute("ErrorInfo");
                    if (strStatus == "NoUsed")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：已作废";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户废除,不能作废！");
                    }
                    else if (strStatus == "NoChecked")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：未审核";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户弃审,不能弃审！");
                    }

                    else
                    {
                        DisplayErrorInfo(strXmlSheet, "弃审表单失败");
                    }
                }
                // Applied whatever the result, so even after a refusal Audit and Void become
                // available and Un-audit is switched off.
                conStatus_NoAudit();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }//end

        //由于弃审过后还需对控件状态进行控制
        private void conStatus_NoAudit()
        {
            // Same buttons and locked columns as the saved state, but it leaves the ID box and the
            // status label as they are.
            this.dateEdit_SheetDate.Enabled = false;
            this.lookUpEdit_WareHouse.Enabled = false;
            this.cmbOrderType.Enabled = false;
            this.toolStripButton_NewSheet.Enabled = true;
            this.toolStripButton_DropCurrentSheet.Enabled = false;
            this.toolStripButton_SaveSheet.Enabled = false;
            this.toolStripButton_CheckSheet.Enabled = true;
            this.toolStripButton_DropCheckSheet.Enabled = false;
            this.toolStripButton_DeleteSheet.Enabled = true;
            this.toolStripButton_AddDetail.Enabled = false;
            this.toolStripButton_DeleteDetail.Enabled = false;
            this.toolStripButton_LoadIndetail.Enabled = false;
            this.toolStripButton＿ViewSheet.Enabled = true;
            this.toolStripButton_ViewBarCode.Enabled = true;
            this.toolStripButton_ExitView.Enabled = false;
            this.toolStripButton_Out.Enabled = true;
            this.toolStripLabel1.Text = ".";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn6.OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// 审核工具
        /// </summary>
        private void toolStripButton_CheckSheet_Click(object sender, System.EventArgs e)
        {
            string strCurrentDate;
            string oldStatus; //在状态下时做什么
            string strStatus; //结果状态

            System.Data.DataTable myDataSet = null;
            try
            {
                string strXmlSheet;
                int intResult;
                string info;
                if (MessageBox.Show("确信审核当前单据吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                strCurrentDate = dateEdit_SheetDate.DateTime.ToShortDateString();
                oldStatus = "AuditCheckStock";
                this.toolStripLabel1.Text = oldStatus;
                strStatus = "";

                //拼凑Xml
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", oldStatus);
                m_XML.DocumentElement.SetAttribute("fchrStockReceiptID", m_strCurrentSheetID);
                m_XML.DocumentElement.SetAttribute("fbitAudit", "1");
                m_XML.DocumentElement.SetAttribute("fchrAuditID", m_UserID);
                m_XML.DocumentElement.SetAttribute("fchrSheetNo", this.textEdit_WareHouseInSheetNo.Text);
                m_XML.DocumentElement.SetAttribute("fchrWNO", this.txtWarehouseNo.Text);
                m_XML.DocumentElement.SetAttribute("fchrDepartmentID", m_UserDepartmentID.ToString());
                m_XML.DocumentElement.SetAttribute("fdtmDate", strCurrentDate);
                strXmlSheet = m_XML.OuterXml;
                //交给数据库进行处理
                intResult = m_BussDist.ExecuteBussiness("340019", ref strXmlSheet, ref myDataSet);
                if (intResult == 0)
                {
                    this.toolStripLabel_SheetState.Text = "已审核";
                    m_XML.LoadXml(strXmlSheet);
                    info = getAttribute("fchrStockReceiptNO").Trim();
                    if (info.Length > 0)
                    {
                        // Strings.Left returns the whole string when it is shorter than two
                        // characters, so "C" is compared as "C" and doesn't match.
                        if (Microsoft.VisualBasic.Strings.Left(info,2) == "CK")
                        {
                            MessageBox.Show("审核成功，已经生成单据号为" + info + "的现存量盘点损益单！");
                        }
                        else
                        {
                            MessageBox.Show("审核成功，" + info + "");
                        }
                    }
                    else
                    {
                        MessageBox.Show("审核成功");
                    }
                }
                else
                {
                    m_XML.LoadXml(strXmlSheet);
                    strStatus = getAttribute("ErrorInfo");
                    if (strStatus == "NoUsed")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：已作废";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户废除,不能作废！");
                    }
                    else if (strStatus == "Checked")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：已审核";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户审核,不能审核！");
                    }

                    else
                    {
                        DisplayErrorInfo(strXmlSheet, "审核失败");
                    }
                }
                // The audited state is applied when the audit succeeded or the sheet was already
                // audited; other refusals leave the buttons as they were.
                if (intResult == 0 || strStatus == "Checked") conStatus_Audit();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }//end

        //由于审核后还需对控件状态进行控制
        private void conStatus_Audit()
        {
            // Audited state. Un-audit is the only sheet action enabled, besides New, View, sheet
            // barcodes and Export, and the detail columns are locked.
            this.dateEdit_SheetDate.Enabled = false;
            this.lookUpEdit_WareHouse.Enabled = false;
            this.cmbOrderType.Enabled = false;
            this.toolStripButton_NewSheet.Enabled = true;
            this.toolStripButton_DropCurrentSheet.Enabled = false;
            this.toolStripButton_SaveSheet.Enabled = false;
            this.toolStripButton_CheckSheet.Enabled = false;
            this.toolStripButton_DropCheckSheet.Enabled = true;
            this.toolStripButton_DeleteSheet.Enabled = false;
            this.toolStripButton_AddDetail.Enabled = false;
            this.toolStripButton_DeleteDetail.Enabled = false;
            this.toolStripButton_LoadIndetail.Enabled = false;
            this.toolStripButton＿ViewSheet.Enabled = true;
            this.toolStripButton_ViewBarCode.Enabled = true;
            this.toolStripButton_ExitView.Enabled = false;
            this.toolStripButton_Out.Enabled = true;
            this.toolStripLabel1.Text = ".";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn6.OptionsColumn.AllowEdit = false;
        }

        //作废工具条
        private void toolStripButton_DeleteSheet_Click(object sender, System.EventArgs e)
        {
            string strCurrentDate;
            string oldStatus; //在状态下时做什么
            string strStatus; //结果状态

            System.Data.DataTable myDataSet = null;
            try
            {
                string strXmlSheet;
                int intResult;
                if (MessageBox.Show("确信作废当前单据吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                strCurrentDate = dateEdit_SheetDate.DateTime.ToShortDateString();
                oldStatus = "NoUsedCheckStock";
                this.toolStripLabel1.Text = oldStatus;
                strStatus = "";

                //拼凑Xml
                m_XML.LoadXml("<Root></Root>");
                m_XML.DocumentElement.SetAttribute("Action", oldStatus);
                m_XML.DocumentElement.SetAttribute("fchrStockReceiptID", m_strCurrentSheetID);
                m_XML.DocumentElement.SetAttribute("fbitNoUsed", "1");
                m_XML.DocumentElement.SetAttribute("fchrNoUsedID", m_UserID);
                m_XML.DocumentElement.SetAttribute("fchrSheetNo", this.textEdit_WareHouseInSheetNo.Text);
                strXmlSheet = m_XML.OuterXml;
                //交给数据库进行处理
                intResult = m_BussDist.ExecuteBussiness("340019", ref strXmlSheet, ref myDataSet);
                if (intResult == 0)
                {
                    this.toolStripLabel_SheetState.Text = "已作废";
                    System.Windows.Forms.MessageBox.Show("作废成功");
                }
                else
                {
                    m_XML.LoadXml(strXmlSheet);
                    strStatus = getAttribute("ErrorInfo");
                    if (strStatus == "NoUsed")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：已作废";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户废除,不能作废！");
                    }
                    else if (strStatus == "Checked")
                    {
                        this.toolStripLabel_SheetState.Text = "状态：已审核";
                        System.Windows.Forms.MessageBox.Show("此单据已被其它用户审核,不能审核！");
                    }

                    else
                    {
                        DisplayErrorInfo(strXmlSheet, "作废失败");
                    }
                }
                // Applied even when the void was refused, which also switches off Audit, Un-audit
                // and Void for this sheet on screen.
                conStatus_NoUsed();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

        }//end

        //由于作废过后还需对控件状态进行控制
        private void conStatus_NoUsed()
        {
            // Voided state. No sheet action is left enabled; only New, View, sheet barcodes and
            // Export remain.
            this.dateEdit_SheetDate.Enabled = false;
            this.lookUpEdit_WareHouse.Enabled = false;
            this.cmbOrderType.Enabled = false;
            this.toolStripButton_NewSheet.Enabled = true;
            this.toolStripButton_DropCurrentSheet.Enabled = false;
            this.toolStripButton_SaveSheet.Enabled = false;
            this.toolStripButton_CheckSheet.Enabled = false;
            this.toolStripButton_DropCheckSheet.Enabled = false;
            this.toolStripButton_DeleteSheet.Enabled = false;
            this.toolStripButton_AddDetail.Enabled = false;
            this.toolStripButton_DeleteDetail.Enabled = false;
            this.toolStripButton_LoadIndetail.Enabled = false;
            this.toolStripButton＿ViewSheet.Enabled = true;
            this.toolStripButton_ViewBarCode.Enabled = true;
            this.toolStripButton_ExitView.Enabled = false;
            this.toolStripButton_Out.Enabled = true;
            this.toolStripLabel1.Text = ".";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn6.OptionsColumn.AllowEdit = false;
        }

        //查看工具
        private void toolStripButton＿ViewSheet_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form is reset before the list opens, so cancelling the list still leaves an
                // empty form.
                conStatus_Begin(); //可能会打开正在编辑的单据这必须这么做
                SheetListForm a = new SheetListForm(m_BussDist);
                a.ShowDialog(this);
                // An m_FromState of 0 from the list form is treated as a cancel, and nothing is
                // opened.
                if (a.m_FromState == 0)
                {
                    return;
                }
                if (a.strReceiptNo.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("请选择要打开的单据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                OpenTableSheet(a.strReceiptNo.Trim());
                // Import lists from a sheet being entered are dropped once another sheet has been
                // opened.
                m_LoadinDetailInfo.Rows.Clear();
                m_BarCodeErrInfo.Rows.Clear();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 打开单据
        /// </summary>
        /// <param name="strNo"></param>
        private void OpenTableSheet(string strNo)
        {
            System.Data.DataSet myDataSet = null;
            m_XML.LoadXml("<Root></Root>");
            m_XML.DocumentElement.SetAttribute("Action", "CheckStockThis");
            m_XML.DocumentElement.SetAttribute("fchrReceiptNO", strNo);
            string strXmlSheet = m_XML.OuterXml;
            m_BussDist.Query("340019", ref strXmlSheet, ref myDataSet);
            if (myDataSet != null && myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow row = myDataSet.Tables[0].Rows[0];
                m_strCurrentSheetID = row["fchrStockReceiptID"].ToString();
                this.textEdit_WareHouseInSheetNo.Text = myDataSet.Tables[0].Rows[0]["fchrStockReceiptNO"].ToString();
                this.dateEdit_SheetDate.Text = myDataSet.Tables[0].Rows[0]["fdtmDate"].ToString();
                // Setting the warehouse value fires lookUpEdit_WareHouse_EditValueChanged, which
                // fills txtWarehouseNo for a later audit.
                this.lookUpEdit_WareHouse.EditValue = row["fchrWarehouseID"];
                // The stored count type is used directly as the combo index, so it has to be 0 or
                // 1.
                this.cmbOrderType.SelectedIndex = int.Parse(myDataSet.Tables[0].Rows[0]["fchrCheckType"].ToString());
                // The flags are compared with the text "True", which is how a boolean field prints
                // through ToString.
                if (myDataSet.Tables[0].Rows[0]["fbitNoUsed"].ToString() == "True")
                {
                    this.conStatus_NoUsed();
                    this.toolStripLabel_SheetState.Text = "状态：已作废";
                }
                else if (myDataSet.Tables[0].Rows[0]["fbitAudit"].ToString() == "True")
                {
                    this.conStatus_Audit();
                    this.toolStripLabel_SheetState.Text = "状态：已审核";
                }
                else
                this.conStatus_Save();
            }

            m_XML.LoadXml("<Root></Root>");
            m_XML.DocumentElement.SetAttribute("Action", "CheckStockThisDtl");
            m_XML.DocumentElement.SetAttribute("fchrReceiptNO", strNo);
            strXmlSheet = m_XML.OuterXml;
            m_BussDist.Query("340019", ref strXmlSheet, ref myDataSet);
            if (myDataSet != null && myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
            {
                // Opened details are shown from the returned table, not m_SourceTable. Grid edits
                // are locked in every state chosen here, so the handlers that write into
                // m_SourceTable don't run against it.
                this.bindingSource1.DataSource = myDataSet.Tables[0];
                this.gridControl1.DataSource = this.bindingSource1;
                this.gridControl1.Refresh();
            }
        }//end
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// Spin editor for the quantity column; its KeyDown and EditValueChanged handlers set
        /// m_bState and recompute the amount.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Num;
        /// <summary>
        /// Product column; its footer counts the rows.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_WareNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_Color;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_SizeAdd;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Spin editor attached to the price column, which the designer makes read-only, so prices
        /// come only from the price query.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_OutPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.Windows.Forms.ToolStrip toolStrip2;
        //导出
        public System.Windows.Forms.ToolStripButton toolStripButton_Out;
        //退出查看
        public System.Windows.Forms.ToolStripButton toolStripButton_ExitView;
        //单据条码
        public System.Windows.Forms.ToolStripButton toolStripButton_ViewBarCode;
        //导入条码
        public System.Windows.Forms.ToolStripButton toolStripButton_LoadIndetail;
        //浏览
        public System.Windows.Forms.ToolStripButton toolStripButton＿ViewSheet;
        //删除明细
        public System.Windows.Forms.ToolStripButton toolStripButton_DeleteDetail;
        //增加明细
        public System.Windows.Forms.ToolStripButton toolStripButton_AddDetail;
        //作废单据
        public System.Windows.Forms.ToolStripButton toolStripButton_DeleteSheet;
        //弃审
        public System.Windows.Forms.ToolStripButton toolStripButton_DropCheckSheet;
        //审核
        public System.Windows.Forms.ToolStripButton toolStripButton_CheckSheet;
        //保存
        public System.Windows.Forms.ToolStripButton toolStripButton_SaveSheet;
        //放弃当前单据，不同于退出查看，退出查看是针对搜索单据，浏览单据的
        public System.Windows.Forms.ToolStripButton toolStripButton_DropCurrentSheet;
        //新增单据
        public System.Windows.Forms.ToolStripButton toolStripButton_NewSheet;
        //显示汇单当前记录是第几个的提示
        private System.Windows.Forms.ToolStripLabel toolStripLabel_ListViewIndx;
        //显示当前单据是那个状态的
        private System.Windows.Forms.ToolStripLabel toolStripLabel_SheetState;
        /// <summary>
        /// Disabled label that shows the name of the sheet action in progress, and "." otherwise.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label label4;
        //仓库下拉条
        public DevExpress.XtraEditors.LookUpEdit lookUpEdit_WareHouse;
        //单据编号
        public DevExpress.XtraEditors.TextEdit textEdit_WareHouseInSheetNo;
        //单据日期
        public DevExpress.XtraEditors.DateEdit dateEdit_SheetDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;

        #region Windows 窗体设计器生成的代码

        //和条码有关，必须用,和网格绑定的TABLE是一个
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Two count types. The selected index is sent as fbitCheckType on save and restored from
        /// fchrCheckType when a sheet is opened.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOrderType;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// The designer turns on Enter-to-next-column and a footer that sums quantity and amount.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Amount column, read-only and summed in the footer. It is written by WareNoIsOkTest, the
        /// quantity editor and the import fold.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Hidden column that carries the detail GUID for each row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Hidden box that shows the sheet GUID once a save succeeds.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtID;
        //下拉条中选中的仓库编号
        public DevExpress.XtraEditors.TextEdit txtWarehouseNo;

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilialeCheckStock));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Out = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ExitView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ViewBarCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton＿ViewSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LoadIndetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeleteDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AddDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DeleteSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DropCheckSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CheckSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SaveSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_DropCurrentSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_NewSheet = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_ListViewIndx = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_SheetState = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lookUpEdit_WareHouse = new DevExpress.XtraEditors.LookUpEdit();
            this.textEdit_WareHouseInSheetNo = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_SheetDate = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbOrderType = new System.Windows.Forms.ComboBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_WareNo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_Color = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_SizeAdd = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_Num = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_OutPrice = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.txtID = new DevExpress.XtraEditors.TextEdit();
            this.txtWarehouseNo = new DevExpress.XtraEditors.TextEdit();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_WareHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WareHouseInSheetNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_WareNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_SizeAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_OutPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // childLF
            // 
            this.childLF.LookAndFeel.SkinName = "The Asphalt World";
            this.childLF.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.childLF.LookAndFeel.UseWindowsXPTheme = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Out,
            this.toolStripButton_ExitView,
            this.toolStripButton_ViewBarCode,
            this.toolStripButton＿ViewSheet,
            this.toolStripButton_LoadIndetail,
            this.toolStripButton_DeleteDetail,
            this.toolStripButton_AddDetail,
            this.toolStripButton_DeleteSheet,
            this.toolStripButton_DropCheckSheet,
            this.toolStripButton_CheckSheet,
            this.toolStripButton_SaveSheet,
            this.toolStripButton_DropCurrentSheet,
            this.toolStripButton_NewSheet,
            this.toolStripLabel_ListViewIndx,
            this.toolStripLabel_SheetState,
            this.toolStripLabel1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip2.Size = new System.Drawing.Size(944, 25);
            this.toolStrip2.TabIndex = 42;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton_Out
            // 
            this.toolStripButton_Out.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Out.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Out.Image")));
            this.toolStripButton_Out.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Out.Name = "toolStripButton_Out";
            this.toolStripButton_Out.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_Out.Text = "导出";
            this.toolStripButton_Out.Click += new System.EventHandler(this.toolStripButton_Out_Click);
            // 
            // toolStripButton_ExitView
            // 
            this.toolStripButton_ExitView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ExitView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ExitView.Image")));
            this.toolStripButton_ExitView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ExitView.Name = "toolStripButton_ExitView";
            this.toolStripButton_ExitView.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_ExitView.Text = "退出查看";
            this.toolStripButton_ExitView.Click += new System.EventHandler(this.toolStripButton_ExitView_Click);
            // 
            // toolStripButton_ViewBarCode
            // 
            this.toolStripButton_ViewBarCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ViewBarCode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ViewBarCode.Image")));
            this.toolStripButton_ViewBarCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ViewBarCode.Name = "toolStripButton_ViewBarCode";
            this.toolStripButton_ViewBarCode.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_ViewBarCode.Text = "单据条码";
            this.toolStripButton_ViewBarCode.Click += new System.EventHandler(this.toolStripButton_ViewBarCode_Click);
            // 
            // toolStripButton＿ViewSheet
            // 
            this.toolStripButton＿ViewSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton＿ViewSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton＿ViewSheet.Image")));
            this.toolStripButton＿ViewSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton＿ViewSheet.Name = "toolStripButton＿ViewSheet";
            this.toolStripButton＿ViewSheet.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton＿ViewSheet.Text = "浏览单据";
            this.toolStripButton＿ViewSheet.Click += new System.EventHandler(this.toolStripButton＿ViewSheet_Click);
            // 
            // toolStripButton_LoadIndetail
            // 
            this.toolStripButton_LoadIndetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LoadIndetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LoadIndetail.Name = "toolStripButton_LoadIndetail";
            this.toolStripButton_LoadIndetail.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_LoadIndetail.Text = "导入明细";
            this.toolStripButton_LoadIndetail.Click += new System.EventHandler(this.toolStripButton_LoadIndetail_Click);
            // 
            // toolStripButton_DeleteDetail
            // 
            this.toolStripButton_DeleteDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DeleteDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DeleteDetail.Image")));
            this.toolStripButton_DeleteDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DeleteDetail.Name = "toolStripButton_DeleteDetail";
            this.toolStripButton_DeleteDetail.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_DeleteDetail.Text = "删除明细";
            this.toolStripButton_DeleteDetail.Click += new System.EventHandler(this.toolStripButton_DeleteDetail_Click);
            // 
            // toolStripButton_AddDetail
            // 
            this.toolStripButton_AddDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AddDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AddDetail.Image")));
            this.toolStripButton_AddDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AddDetail.Name = "toolStripButton_AddDetail";
            this.toolStripButton_AddDetail.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_AddDetail.Text = "增加明细";
            this.toolStripButton_AddDetail.Click += new System.EventHandler(this.toolStripButton_AddDetail_Click);
            // 
            // toolStripButton_DeleteSheet
            // 
            this.toolStripButton_DeleteSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DeleteSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DeleteSheet.Image")));
            this.toolStripButton_DeleteSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DeleteSheet.Name = "toolStripButton_DeleteSheet";
            this.toolStripButton_DeleteSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_DeleteSheet.Text = "废除";
            this.toolStripButton_DeleteSheet.Click += new System.EventHandler(this.toolStripButton_DeleteSheet_Click);
            // 
            // toolStripButton_DropCheckSheet
            // 
            this.toolStripButton_DropCheckSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DropCheckSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DropCheckSheet.Image")));
            this.toolStripButton_DropCheckSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DropCheckSheet.Name = "toolStripButton_DropCheckSheet";
            this.toolStripButton_DropCheckSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_DropCheckSheet.Text = "弃审";
            this.toolStripButton_DropCheckSheet.Click += new System.EventHandler(this.toolStripButton_DropCheckSheet_Click);
            // 
            // toolStripButton_CheckSheet
            // 
            this.toolStripButton_CheckSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_CheckSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CheckSheet.Image")));
            this.toolStripButton_CheckSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CheckSheet.Name = "toolStripButton_CheckSheet";
            this.toolStripButton_CheckSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_CheckSheet.Text = "审核";
            this.toolStripButton_CheckSheet.Click += new System.EventHandler(this.toolStripButton_CheckSheet_Click);
            // 
            // toolStripButton_SaveSheet
            // 
            this.toolStripButton_SaveSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SaveSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SaveSheet.Image")));
            this.toolStripButton_SaveSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SaveSheet.Name = "toolStripButton_SaveSheet";
            this.toolStripButton_SaveSheet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripButton_SaveSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_SaveSheet.Text = "保存";
            this.toolStripButton_SaveSheet.Click += new System.EventHandler(this.toolStripButton_SaveSheet_Click);
            // 
            // toolStripButton_DropCurrentSheet
            // 
            this.toolStripButton_DropCurrentSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_DropCurrentSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_DropCurrentSheet.Image")));
            this.toolStripButton_DropCurrentSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_DropCurrentSheet.Name = "toolStripButton_DropCurrentSheet";
            this.toolStripButton_DropCurrentSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_DropCurrentSheet.Text = "放弃";
            this.toolStripButton_DropCurrentSheet.Click += new System.EventHandler(this.toolStripButton_DropCurrentSheet_Click);
            // 
            // toolStripButton_NewSheet
            // 
            this.toolStripButton_NewSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_NewSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_NewSheet.Image")));
            this.toolStripButton_NewSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_NewSheet.Name = "toolStripButton_NewSheet";
            this.toolStripButton_NewSheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_NewSheet.Text = "新增";
            this.toolStripButton_NewSheet.Click += new System.EventHandler(this.toolStripButton_NewSheet_Click);
            // 
            // toolStripLabel_ListViewIndx
            // 
            this.toolStripLabel_ListViewIndx.Name = "toolStripLabel_ListViewIndx";
            this.toolStripLabel_ListViewIndx.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripLabel_SheetState
            // 
            this.toolStripLabel_SheetState.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel_SheetState.Name = "toolStripLabel_SheetState";
            this.toolStripLabel_SheetState.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel_SheetState.Text = ".";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Enabled = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel1.Text = ".";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(414, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 19);
            this.label4.TabIndex = 43;
            this.label4.Text = "现存量盘点";
            // 
            // lookUpEdit_WareHouse
            // 
            this.lookUpEdit_WareHouse.EnterMoveNextControl = true;
            this.lookUpEdit_WareHouse.Location = new System.Drawing.Point(416, 63);
            this.lookUpEdit_WareHouse.Name = "lookUpEdit_WareHouse";
            this.lookUpEdit_WareHouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_WareHouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "仓库名称", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpEdit_WareHouse.Properties.DisplayMember = "fchrCodeName";
            this.lookUpEdit_WareHouse.Properties.NullText = "";
            this.lookUpEdit_WareHouse.Properties.PopupWidth = 200;
            this.lookUpEdit_WareHouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpEdit_WareHouse.Properties.ValueMember = "fchrCodeID";
            this.lookUpEdit_WareHouse.Size = new System.Drawing.Size(169, 21);
            this.lookUpEdit_WareHouse.TabIndex = 61;
            this.lookUpEdit_WareHouse.EditValueChanged += new System.EventHandler(this.lookUpEdit_WareHouse_EditValueChanged);
            // 
            // textEdit_WareHouseInSheetNo
            // 
            this.textEdit_WareHouseInSheetNo.EditValue = "自动产生...";
            this.textEdit_WareHouseInSheetNo.Enabled = false;
            this.textEdit_WareHouseInSheetNo.Location = new System.Drawing.Point(54, 62);
            this.textEdit_WareHouseInSheetNo.Name = "textEdit_WareHouseInSheetNo";
            this.textEdit_WareHouseInSheetNo.Size = new System.Drawing.Size(156, 21);
            this.textEdit_WareHouseInSheetNo.TabIndex = 63;
            // 
            // dateEdit_SheetDate
            // 
            this.dateEdit_SheetDate.EditValue = new System.DateTime(2010, 2, 25, 0, 0, 0, 0);
            this.dateEdit_SheetDate.EnterMoveNextControl = true;
            this.dateEdit_SheetDate.Location = new System.Drawing.Point(258, 63);
            this.dateEdit_SheetDate.Name = "dateEdit_SheetDate";
            this.dateEdit_SheetDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dateEdit_SheetDate.Properties.Appearance.Options.UseBackColor = true;
            this.dateEdit_SheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_SheetDate.Size = new System.Drawing.Size(111, 21);
            this.dateEdit_SheetDate.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 64;
            this.label2.Text = "单据号：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(379, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 66;
            this.label7.Text = "仓库：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 65;
            this.label3.Text = "日期：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(601, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 74;
            this.label12.Text = "盘点类型：";
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderType.FormattingEnabled = true;
            this.cmbOrderType.Items.AddRange(new object[] {
            "部分盘点",
            "全部盘点"});
            this.cmbOrderType.Location = new System.Drawing.Point(662, 64);
            this.cmbOrderType.MaxDropDownItems = 30;
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Size = new System.Drawing.Size(106, 20);
            this.cmbOrderType.TabIndex = 73;
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 91);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit_WareNo,
            this.repositoryItemLookUpEdit_Color,
            this.repositoryItemLookUpEdit_SizeAdd,
            this.repositoryItemSpinEdit_Num,
            this.repositoryItemSpinEdit_OutPrice});
            this.gridControl1.Size = new System.Drawing.Size(944, 598);
            this.gridControl1.TabIndex = 75;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn3});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "货号";
            this.gridColumn1.ColumnEdit = this.repositoryItemLookUpEdit_WareNo;
            this.gridColumn1.FieldName = "fchrItemID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn1.SummaryItem.DisplayFormat = "{0}条";
            this.gridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit_WareNo
            // 
            this.repositoryItemLookUpEdit_WareNo.AutoHeight = false;
            this.repositoryItemLookUpEdit_WareNo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEdit_WareNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_WareNo.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrProductName", "货号", 80),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrDesc", "货物名称", 140),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrProductNo", "货号", 10, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrUnitID", "", 10, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("flotSalePrice", "", 10, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrProductID", "", 10, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit_WareNo.DisplayMember = "fchrProductName";
            this.repositoryItemLookUpEdit_WareNo.Name = "repositoryItemLookUpEdit_WareNo";
            this.repositoryItemLookUpEdit_WareNo.NullText = "";
            this.repositoryItemLookUpEdit_WareNo.PopupWidth = 200;
            this.repositoryItemLookUpEdit_WareNo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit_WareNo.ValueMember = "fchrProductID";
            this.repositoryItemLookUpEdit_WareNo.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit_WareNo_EditValueChanged);
            this.repositoryItemLookUpEdit_WareNo.Leave += new System.EventHandler(this.repositoryItemLookUpEdit_WareNo_Leave);
            this.repositoryItemLookUpEdit_WareNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemLookUpEdit_WareNo_KeyDown);
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "颜色";
            this.gridColumn2.ColumnEdit = this.repositoryItemLookUpEdit_Color;
            this.gridColumn2.FieldName = "fchrColorType";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit_Color
            // 
            this.repositoryItemLookUpEdit_Color.AutoHeight = false;
            this.repositoryItemLookUpEdit_Color.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEdit_Color.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_Color.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "颜色码", 70),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "颜色号", 70, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrValue1", "颜色名称", 140)});
            this.repositoryItemLookUpEdit_Color.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit_Color.Name = "repositoryItemLookUpEdit_Color";
            this.repositoryItemLookUpEdit_Color.NullText = "999";
            this.repositoryItemLookUpEdit_Color.PopupWidth = 240;
            this.repositoryItemLookUpEdit_Color.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit_Color.ValueMember = "fchrCodeName";
            this.repositoryItemLookUpEdit_Color.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit_Color_EditValueChanged);
            this.repositoryItemLookUpEdit_Color.Leave += new System.EventHandler(this.repositoryItemLookUpEdit_Color_Leave);
            this.repositoryItemLookUpEdit_Color.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemLookUpEdit_Color_KeyDown);
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "尺码";
            this.gridColumn5.ColumnEdit = this.repositoryItemLookUpEdit_SizeAdd;
            this.gridColumn5.FieldName = "fchrSizeAdd";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            this.gridColumn5.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // repositoryItemLookUpEdit_SizeAdd
            // 
            this.repositoryItemLookUpEdit_SizeAdd.AutoHeight = false;
            this.repositoryItemLookUpEdit_SizeAdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEdit_SizeAdd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_SizeAdd.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "尺码", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrValue1", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit_SizeAdd.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit_SizeAdd.Name = "repositoryItemLookUpEdit_SizeAdd";
            this.repositoryItemLookUpEdit_SizeAdd.NullText = "999";
            this.repositoryItemLookUpEdit_SizeAdd.PopupWidth = 200;
            this.repositoryItemLookUpEdit_SizeAdd.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemLookUpEdit_SizeAdd.ValueMember = "fchrCodeName";
            this.repositoryItemLookUpEdit_SizeAdd.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit_SizeAdd_EditValueChanged);
            this.repositoryItemLookUpEdit_SizeAdd.Leave += new System.EventHandler(this.repositoryItemLookUpEdit_SizeAdd_Leave);
            this.repositoryItemLookUpEdit_SizeAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemLookUpEdit_SizeAdd_KeyDown);
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "数量";
            this.gridColumn6.ColumnEdit = this.repositoryItemSpinEdit_Num;
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "flotQuantity";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            this.gridColumn6.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn6.SummaryItem.DisplayFormat = "{0}";
            this.gridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            // 
            // repositoryItemSpinEdit_Num
            // 
            this.repositoryItemSpinEdit_Num.AutoHeight = false;
            this.repositoryItemSpinEdit_Num.Name = "repositoryItemSpinEdit_Num";
            this.repositoryItemSpinEdit_Num.UseCtrlIncrement = true;
            this.repositoryItemSpinEdit_Num.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemSpinEdit_Num_KeyDown);
            this.repositoryItemSpinEdit_Num.EditValueChanged += new System.EventHandler(this.repositoryItemSpinEdit_Num_EditValueChanged);
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "出厂价";
            this.gridColumn7.ColumnEdit = this.repositoryItemSpinEdit_OutPrice;
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "flotPrice";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn7.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn7.OptionsFilter.AllowFilter = false;
            this.gridColumn7.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            // 
            // repositoryItemSpinEdit_OutPrice
            // 
            this.repositoryItemSpinEdit_OutPrice.AutoHeight = false;
            this.repositoryItemSpinEdit_OutPrice.Name = "repositoryItemSpinEdit_OutPrice";
            this.repositoryItemSpinEdit_OutPrice.UseCtrlIncrement = true;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "出厂金额";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "flotAmount";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn8.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn8.OptionsFilter.AllowFilter = false;
            this.gridColumn8.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 5;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "fchrStockReceiptDetailID";
            this.gridColumn3.FieldName = "fchrStockReceiptDetailID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // txtID
            // 
            this.txtID.EditValue = "";
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(590, 32);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(189, 21);
            this.txtID.TabIndex = 76;
            this.txtID.Visible = false;
            // 
            // txtWarehouseNo
            // 
            this.txtWarehouseNo.EnterMoveNextControl = true;
            this.txtWarehouseNo.Location = new System.Drawing.Point(794, 34);
            this.txtWarehouseNo.Name = "txtWarehouseNo";
            this.txtWarehouseNo.Size = new System.Drawing.Size(109, 21);
            this.txtWarehouseNo.TabIndex = 123;
            this.txtWarehouseNo.Visible = false;
            // 
            // frmFilialeCheckStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 687);
            this.Controls.Add(this.txtWarehouseNo);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.cmbOrderType);
            this.Controls.Add(this.lookUpEdit_WareHouse);
            this.Controls.Add(this.textEdit_WareHouseInSheetNo);
            this.Controls.Add(this.dateEdit_SheetDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.label12);
            this.Name = "frmFilialeCheckStock";
            this.Text = "现存量盘点";
            this.Load += new System.EventHandler(this.frmFilialeCheckStock_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_WareHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WareHouseInSheetNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_WareNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_SizeAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_OutPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

    }
}
