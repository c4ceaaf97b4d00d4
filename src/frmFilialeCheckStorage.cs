/*
 * Runs a stocktaking sheet form: a header (sheet number, dates, warehouse, note, counter, maker)
 * sits over a banded grid of product lines showing book quantity, barcode count, manual count,
 * differences and amounts. The constructor's type string ("ALL", "PART" or "ADJUST") sets the
 * title and which loading buttons EnabledBtn turns on: btnSelect fills the grid from warehouse
 * stock, InByBarcode from scanned barcodes, and btnAjust from a chosen adjustment sheet.
 * EnabledBtn switches between browse mode and edit mode. Adding, saving, auditing, deleting and
 * navigating all build XML strings and pass them to m_BussDist.ExecuteBussiness. Saving and
 * auditing first run the month-end checks in isSettleAccounts and isSettleAccounts8. The methods
 * share the form fields m_ID, m_ReceiptNo, strWID, strCustNO, strAdjustiD and DTBCode, and they
 * reuse the m_XML document for every request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;
using DevExpress.XtraGrid.Views.Base;
using TH.DataExport;
using TORRAVIO.OfflineDRP.Interface.npbarcodeINTF;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    public partial class frmFilialeCheckStorage : TORRAVIO.OfflineDRP.Interface.IntfCommon.SystemBaseForm
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.ToolStripButton btnCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnPerior;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.ToolStripButton btnLocate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.TextEdit txtReceiptNo;
        private System.Windows.Forms.Label Label1;
        /// <summary>
        /// Hidden, disabled audit flag; LocateVouch and btnCheck set it, and EnabledBtn reads it so
        /// that an audited sheet cannot be edited, deleted or audited again.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit cboWarehouse;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtAuditer;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden and checked by default; while checked, QueryProdStock sends "999" for colour and
        /// size, and chkType_CheckedChanged lets the colour and size cells be edited.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkType;
        private DevExpress.XtraEditors.TextEdit txtMaker;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Holds the warehouse list loaded by GetWareHouse; LocateVouch casts its DataSource to
        /// DataTable to find the row index of a loaded sheet's warehouse.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindProd;
        private System.Windows.Forms.BindingSource bindTrunk;
        private System.Windows.Forms.BindingSource bindSize;
        private System.Windows.Forms.BindingSource bindColor;
        private System.Windows.Forms.ToolStripButton InByBarcode;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripButton btnAddDetail;
        private System.Windows.Forms.ToolStripButton btnDelDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnAjust;
        private DevExpress.XtraGrid.GridControl grdRes;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProductNo1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProdName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitName1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColor1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrunkType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSize1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuant_ZB1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCodeQuant;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuant1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiffQuant1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice_ZB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice_SJ;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrunkQuant1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrunkQuant_ZB1;
        /// <summary>
        /// Hidden product ID column; a row counts as a real line only when this cell is non-empty,
        /// which ClearValidRows, btnSave_Click and InByBarcode all rely on.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProdcutID1;
        private Label lblAjust;
        /// <summary>
        /// When unchecked, btnSelect_Click returns before querying stock; btnAjust_Click unchecks
        /// it after its own stock load.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkProduct;
        /// <summary>
        /// Receives the same table as grdRes in btnSelect_Click and InByBarcode_Click;
        /// btnAddDetail_Click calls AddNew on it before adding a grid row.
        /// </summary>
        private BindingSource Source;
        /// <summary>
        /// Spin editor for the manual count column; its EditValueChanged handler pushes the typed
        /// value straight into the focused row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit editQuantity;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by the second constructor to "ALL", "PART" or "ADJUST"; the parameterless
        /// constructor leaves it empty, and the form then behaves as neither PART nor ADJUST.
        /// </summary>
        string TypeFrom = "";

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer-created components only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the toolbar, the header panel and the three-band grid, and wires every event
        /// handler. The colour and size lookups store the display name (fchrCodeName) as the cell
        /// value, not an ID. The product lookup stores fchrCode and shows fchrCodeName. The size
        /// editor is the one QueryPopUp reattaches and CloseUp detaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilialeCheckStorage));
            this.bindProd = new System.Windows.Forms.BindingSource(this.components);
            this.bindColor = new System.Windows.Forms.BindingSource(this.components);
            this.bindTrunk = new System.Windows.Forms.BindingSource(this.components);
            this.bindSize = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddDetail = new System.Windows.Forms.ToolStripButton();
            this.btnDelDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAjust = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.InByBarcode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPerior = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.btnLocate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkProduct = new DevExpress.XtraEditors.CheckEdit();
            this.lblAjust = new System.Windows.Forms.Label();
            this.txtMaker = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.chkCheck = new DevExpress.XtraEditors.CheckEdit();
            this.txtAuditer = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.chkType = new DevExpress.XtraEditors.CheckEdit();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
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
            this.Source = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindTrunk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSize)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Source)).BeginInit();
            this.SuspendLayout();
            // 
            // childLF
            // 
            this.childLF.LookAndFeel.SkinName = "The Asphalt World";
            this.childLF.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.childLF.LookAndFeel.UseWindowsXPTheme = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator7,
            this.btnAddDetail,
            this.btnDelDetail,
            this.toolStripSeparator1,
            this.btnSave,
            this.btnCancel,
            this.toolStripSeparator5,
            this.btnCheck,
            this.toolStripSeparator2,
            this.btnAjust,
            this.btnSelect,
            this.InByBarcode,
            this.toolStripSeparator6,
            this.btnFirst,
            this.btnPerior,
            this.btnNext,
            this.btnLast,
            this.btnLocate,
            this.toolStripSeparator3,
            this.btnPrint,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(891, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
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
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(51, 22);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(51, 22);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDetail.Image")));
            this.btnAddDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Size = new System.Drawing.Size(59, 22);
            this.btnAddDetail.Text = "增加明细";
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnDelDetail
            // 
            this.btnDelDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnDelDetail.Image")));
            this.btnDelDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelDetail.Name = "btnDelDetail";
            this.btnDelDetail.Size = new System.Drawing.Size(59, 22);
            this.btnDelDetail.Text = "删除明细";
            this.btnDelDetail.Click += new System.EventHandler(this.btnDelDetail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(51, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            // btnSelect
            // 
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(51, 22);
            this.btnSelect.Text = "盘库";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // InByBarcode
            // 
            this.InByBarcode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.InByBarcode.Image = ((System.Drawing.Image)(resources.GetObject("InByBarcode.Image")));
            this.InByBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InByBarcode.Name = "InByBarcode";
            this.InByBarcode.Size = new System.Drawing.Size(59, 22);
            this.InByBarcode.Text = "条码导入";
            this.InByBarcode.Click += new System.EventHandler(this.InByBarcode_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFirst
            // 
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnFirst.Image")));
            this.btnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(51, 22);
            this.btnFirst.Text = "首张";
            this.btnFirst.Visible = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPerior
            // 
            this.btnPerior.Image = ((System.Drawing.Image)(resources.GetObject("btnPerior.Image")));
            this.btnPerior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPerior.Name = "btnPerior";
            this.btnPerior.Size = new System.Drawing.Size(51, 22);
            this.btnPerior.Text = "上张";
            this.btnPerior.Visible = false;
            this.btnPerior.Click += new System.EventHandler(this.btnPerior_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(51, 22);
            this.btnNext.Text = "下张";
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(51, 22);
            this.btnLast.Text = "末张";
            this.btnLast.Visible = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
            this.splitContainer1.Panel1.Controls.Add(this.chkProduct);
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
            this.splitContainer1.Size = new System.Drawing.Size(891, 432);
            this.splitContainer1.SplitterDistance = 62;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // chkProduct
            // 
            this.chkProduct.EditValue = true;
            this.chkProduct.Location = new System.Drawing.Point(619, 14);
            this.chkProduct.Name = "chkProduct";
            this.chkProduct.Properties.Caption = "显示货号";
            this.chkProduct.Size = new System.Drawing.Size(134, 19);
            this.chkProduct.TabIndex = 32;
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
            this.txtAuditer.EditValueChanged += new System.EventHandler(this.textEdit3_EditValueChanged);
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
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(278, 43);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(318, 21);
            this.txtNote.TabIndex = 25;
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
            this.chkType.CheckedChanged += new System.EventHandler(this.chkType_CheckedChanged);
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
            this.txtReceiptNo.EditValueChanged += new System.EventHandler(this.txtReceiptNo_EditValueChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(25, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(53, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "盘点单号";
            this.Label1.Click += new System.EventHandler(this.Label1_Click);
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
            this.grdRes.Size = new System.Drawing.Size(891, 365);
            this.grdRes.TabIndex = 0;
            this.grdRes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            this.grdRes.Enter += new System.EventHandler(this.grdRes_Enter);
            this.grdRes.Click += new System.EventHandler(this.grdRes_Click);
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
            this.colPrice_SJ});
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
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 206;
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
            this.colProductNo1.Width = 131;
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
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "名称",150)});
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
            this.colOutPrice1.Caption = "出厂单价";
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
            this.gridBand3.Width = 323;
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
            this.colQuant_ZB1.Visible = true;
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
            this.colCodeQuant.Visible = true;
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
            this.colQuant1.Width = 81;
            // 
            // editQuantity
            // 
            this.editQuantity.AutoHeight = false;
            this.editQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.editQuantity.Name = "editQuantity";
            this.editQuantity.UseCtrlIncrement = false;
            this.editQuantity.EditValueChanged += new System.EventHandler(this.editQuantity_EditValueChanged);
            // 
            // colDiffQuant1
            // 
            this.colDiffQuant1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiffQuant1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiffQuant1.Caption = "差异数量";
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
            this.gridBand2.Width = 225;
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
            this.colPrice_ZB.Visible = true;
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
            this.colPrice_SJ.Visible = true;
            // 
            // colPrice1
            // 
            this.colPrice1.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice1.Caption = "差异金额";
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
            // frmFilialeCheckStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 457);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmFilialeCheckStorage";
            this.Text = "分公司盘点";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmFilialeCheckStorage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindTrunk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSize)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Source)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Barcode table read by InByBarcode_Click; column index 1 holds the barcode text. Save
        /// writes each row as a BCodeRow element, and ClearTxt and a successful save set it back to
        /// null.
        /// </summary>
        DataTable DTBCode = null;


        //定义变量
        string strAdjustiD = "";
        /// <summary>
        /// Warehouse code (fchrCode) cached by cboWarehouse_EditValueChanged; it is passed to the
        /// adjustment-sheet picker and sent as strWNO on audit.
        /// </summary>
        string strCustNO = "";
        /// <summary>
        /// Warehouse ID (fchrCodeID) cached alongside strCustNO; it is sent as fchrWareHouseID by
        /// the stock queries and as strWID on audit.
        /// </summary>
        string strWID = "";
        /// <summary>
        /// Month and year of the last close end date, written by whichever isSettleAccounts variant
        /// ran last and read back by the save and audit prompts to find the next open month.
        /// </summary>
        int intMaxMonth = 0;
        int intYear = 0;
        /// <summary>
        /// ID of the sheet on screen; an empty value means an unsaved sheet, which EnabledBtn uses
        /// to keep edit, delete, audit and print disabled.
        /// </summary>
        string m_ID = "";
        /// <summary>
        /// Receipt number that LocateVouch sends as the anchor for first, previous, next, last and
        /// direct lookups.
        /// </summary>
        string m_ReceiptNo = "";

        /// <summary>
        /// TypeFrom stays empty, so the designer title is kept and EnabledBtn follows its non-PART,
        /// non-ADJUST branches.
        /// </summary>
        public frmFilialeCheckStorage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any value other than the three known types keeps the designer title but is still stored
        /// and compared by EnabledBtn and InByBarcode_Click.
        /// </summary>
        public frmFilialeCheckStorage(string sType)
        {
            InitializeComponent();
            this.TypeFrom = sType;
            if (this.TypeFrom == "ALL")
                this.Text = "分公司盘点";
            if (this.TypeFrom == "PART")
                this.Text = "部分盘点";
            if (this.TypeFrom == "ADJUST")
                this.Text = "调价盘点";
        }
        #region 函数
       
        /// <summary>
        /// b = true is browse mode: navigation and add are on, and edit, delete and audit also
        /// require a saved (m_ID non-empty), unaudited sheet. b = false is edit mode: save, cancel,
        /// the loading buttons and the header inputs are on.
        /// </summary>
        private void EnabledBtn(bool b)
        {
            btnAdd.Enabled = b;
            btnEdit.Enabled = b && m_ID != "" && !chkCheck.Checked;
            btnDelete.Enabled = b && m_ID != "" && !chkCheck.Checked;
            btnSave.Enabled = !b;
            btnCancel.Enabled = !b;
            btnCheck.Enabled = b && m_ID != "" && !chkCheck.Checked;
            btnFirst.Enabled = b;
            btnPerior.Enabled = b;
            btnNext.Enabled = b;
            btnLast.Enabled = b;
            btnLocate.Enabled = b;
            btnPrint.Enabled = b && m_ID != "";
            // Partial stocktaking never offers the full stock load; its lines come from manual
            // detail rows and barcode import.
            if (this.TypeFrom == "PART")
            {
                this.btnSelect.Enabled = false;

            }
            else
            {
                btnSelect.Enabled = !b;
            }
            InByBarcode.Enabled = !b;

            // Adjustment stocktaking takes its lines from the adjustment picker, so manual detail
            // add and delete stay off; the other types are the reverse.
            if (this.TypeFrom == "ADJUST")
            {
                btnAjust.Enabled = !b;
                btnAddDetail.Enabled = false;
                btnDelDetail.Enabled = false;
            }
            else
            {
                btnAjust.Enabled = false;
                btnAddDetail.Enabled = !b;
                btnDelDetail.Enabled = !b;
            }
            // The grid's embedded navigator is shown only while editing.
            this.grdRes.UseEmbeddedNavigator = !b;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(txtNote.Properties)).ReadOnly = b;
            this.dtpDate.Enabled = !b;
            this.dtpEndDate.Enabled = !b;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(txtAuditer.Properties)).ReadOnly = b; ;
            // Warehouse and the hidden colour/size switch can change only on an unsaved sheet,
            // because saved lines were costed against that warehouse.
            chkType.Enabled = !b && m_ID == ""; ;
            cboWarehouse.Enabled = !b && m_ID == "";
        }

        /// <summary>
        /// Resets the header to today's dates and empty fields, clears m_ID and the pending
        /// barcodes, refills the grid, and shows the logged-in user's name as maker.
        /// </summary>
        private void ClearTxt()
        {
            txtReceiptNo.Text = "";
            dtpDate.Value = System.DateTime.Today;
            dtpEndDate.Value = System.DateTime.Today;
            txtNote.Text = "";
            txtAuditer.Text = "";
            cboWarehouse.EditValue = null;
            chkType.Checked = true;
            chkCheck.Checked = false;
            m_ID = "";
            DTBCode = null;
            DataTable dt = null;
            // Uses the current m_ReceiptNo with ButtomType 5; whatever table comes back becomes
            // the grid's data source.
            string strSql = "<Root Action='Query'  fchrReceiptNo='" + m_ReceiptNo + "' QueryType='QueryTakingVouch'  ButtomType='5'   fchrStockTakingID='{00000000-0000-0000-0000-000000000000}' />";
            // The result code is not checked; only a non-null table replaces the grid, otherwise
            // the previous rows stay bound.
            int rst = m_BussDist.ExecuteBussiness("340003", ref strSql, out dt);
            if (dt != null) grdRes.DataSource = dt;
            //登陆信息
            string strUser = this.m_BussDist.GetUserInfo();
            System.Xml.XmlDocument xmluser = new System.Xml.XmlDocument();
            xmluser.LoadXml(strUser);
            // GetUserInfo returns an XML string; its Name value becomes the maker shown on new
            // sheets.
            this.txtMaker.Text = ReadFromXML("Name", ref xmluser);
        }


        /// <summary>
        /// Loads the warehouse list into bindingSource1, which feeds cboWarehouse; a negative
        /// result shows the server message and leaves the list as it was.
        /// </summary>
        private void GetWareHouse()
        {
            string Sql = "<Root Action='Query'  QueryType='QueryWarehouse' />";
            DataTable dt;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dt);
            if (lRes < 0)
            {
                DisplayErrorInfo(Sql, "读取仓库档案失败！");
            }
            else
            {
                if (dt != null)
                this.bindingSource1.DataSource = dt;
            }
        }

        /// <summary>
        /// Fills the product lookup used by the product-number column; on a negative result the
        /// lookup keeps its previous source.
        /// </summary>
        private void BindProduct()
        {
            string Sql = "<Root Action='Query'   QueryType='QueryProductList' />";
            DataTable dt;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dt);
            if (lRes < 0)
            {
                DisplayErrorInfo(Sql, "读取货号失败！");
            }
            else
            {
                repositoryItemLookUpEdit1.DataSource = dt;
            }
        }

        /// <summary>
        /// Loads one sheet relative to m_ReceiptNo: btnFirst passes "1", btnPerior "2", btnNext
        /// "3", btnLast "4", and direct lookups after locate or save pass "0".
        /// </summary>
        private void LocateVouch(string QueryBotton)
        {
            DataTable dt;
            string Sql = "<Root Action='Query'  QueryType='QueryTakingVouch'  fchrReceiptNo='" + m_ReceiptNo + "' ButtomType='" + QueryBotton + "' fchrStockTakingID='{00000000-0000-0000-0000-000000000000}' />";
            int lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dt);
            if (lRes < 0)
            {
                DisplayErrorInfo(Sql, "读取盘点单信息失败");

            }
            else
            {
                // When no rows come back the form is left unchanged and no message is shown, so
                // navigating past the end is silent.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The ref Sql string comes back rewritten with the sheet header as attributes;
                    // it is loaded into m_XML before getAttribute reads each value.
                    m_XML.LoadXml(Sql);
                    txtReceiptNo.Text = getAttribute("fchrReceiptNo").ToString();
                    this.dtpDate.Value = System.Convert.ToDateTime(getAttribute("fdtmCreateDate").ToString());
                    this.dtpEndDate.Value = System.Convert.ToDateTime(getAttribute("fdtmDate").ToString());
                    txtMaker.Text = getAttribute("fchremployeeName").ToString();
                    chkCheck.Checked = System.Convert.ToBoolean(getAttribute("fbitAuditing"));
                    txtNote.Text = getAttribute("fchrNotes").ToString();
                    txtAuditer.Text = getAttribute("fchrAduitingID").ToString();
                    m_ID = getAttribute("fchrStockTakingID").ToString();
                    // Keeping the loaded number here makes the next navigation step start from
                    // this sheet.
                    m_ReceiptNo = getAttribute("fchrReceiptNo").ToString();
                    // The lookup is made writable so the EditValue assignment below takes effect.
                    cboWarehouse.Properties.ReadOnly = false;
                    cboWarehouse.EditValue = getAttribute("fchrWarehouseID").ToString();
                    DataTable dt1 = (DataTable)this.bindingSource1.DataSource;
                    // The list is also scanned for the matching fchrCodeID to set ItemIndex; if no
                    // row matches, only the EditValue assignment stands.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (dt1.Rows[i]["fchrCodeID"].ToString() == getAttribute("fchrWarehouseID").ToString())
                        {
                            cboWarehouse.ItemIndex = i;
                            break;
                        }
                    }
                    grdRes.DataSource = dt;
                    // Called after m_ID and the audit flag are set, so the edit, delete and audit
                    // buttons reflect the loaded sheet.
                    this.EnabledBtn(true);
                }
            }
        }

        /// <summary>
        /// Loads the colour list and then the packing-type list; the second query runs only if the
        /// first succeeded.
        /// </summary>
        private void InitData()
        {
            DataTable dtr;
            string Sql = "<Root Action='Query'  QueryType='QueryColor' />";
            int lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dtr);
            if (lRes < 0)
            {
                DisplayErrorInfo(Sql, "读取颜色失败！");
            }
            else
            {
                // A null table leaves the previous colour list bound.
                if (dtr != null)
                    bindColor.DataSource = dtr;
                Sql = "<Root Action='Query'  QueryType='QueryTrunk' />";
                lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dtr);
                if (lRes < 0)
                {
                    DisplayErrorInfo(Sql, "读取装箱方式失败！");
                }
                else
                {
                    if (dtr != null)
                        bindTrunk.DataSource = dtr;
                }
            }
        }

        /// <summary>
        /// Refreshes the size lookup for the product on row lRow, using the hidden product ID; an
        /// empty ID is still sent when the cell is null.
        /// </summary>
        private void GetSize(int lRow)
        {
            string ProdID = "";
            if (advBandedGridView1.GetRowCellValue(lRow, colProdcutID1.FieldName) != null)
                ProdID = advBandedGridView1.GetRowCellValue(lRow, colProdcutID1.FieldName).ToString();
            string Sql = "<Root Action='Query'  QueryType='QuerySize' fchrProductID='" + ProdID + "'  />";
            DataTable dtPass;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref Sql, out dtPass);
            if (lRes < 0)
            {
                DisplayErrorInfo(Sql, "读取尺寸失败！");
            }
            else
            {
                if (dtPass != null)
                    bindSize.DataSource = dtPass;
            }
        }

        #endregion

        /// <summary>
        /// Fills the lookups first so the grid editors and warehouse box have data. The form then
        /// starts in browse mode with m_ID empty, so only add and locate are usable.
        /// </summary>
        private void frmFilialeCheckStorage_Load(object sender, EventArgs e)
        {
            BindProduct();
            GetWareHouse();
            InitData();
            this.EnabledBtn(true);
            chkProduct.Enabled = false;
        }

        /// <summary>
        /// Add clears the sheet and the warehouse and adjustment selections, then opens edit mode
        /// with product entry unlocked; the stock load and the adjustment picker follow the form type.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // ClearTxt empties m_ID first, so EnabledBtn(false) below unlocks the warehouse and
            // the colour/size switch.
            ClearTxt();
            m_ID = "";
            EnabledBtn(false);
            this.btnAjust.Enabled = this.TypeFrom == "ADJUST";
            strCustNO = "";
            strAdjustiD = "";
            strWID = "";
            chkProduct.Enabled = true;
            chkProduct.Checked = true;
            this.btnSelect.Enabled = this.TypeFrom != "PART";
            this.btnAjust.Enabled = this.TypeFrom == "ADJUST";
            this.cboWarehouse.Focus();
            cboWarehouse.Enabled = true;
            // Save, audit and locate lock these two columns, so a new sheet must reopen them.
            colProductNo1.OptionsColumn.AllowEdit = true;
            chkProduct.Enabled = true;
            colQuant1.OptionsColumn.AllowEdit = true;
            colProductNo1.OptionsColumn.AllowEdit = true;
            this.btnSave.Enabled = true;
        }

        private void textEdit3_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// btnFirst and the other navigation buttons are hidden by the designer but still route
        /// through LocateVouch.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            LocateVouch("1");
        }

        /// <summary>
        /// Editing needs a saved sheet with a number; it only switches to edit mode and leaves
        /// column edit rights as they are.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (m_ID == "")
                return;
            if (txtReceiptNo.Text == null || txtReceiptNo.Text.Trim() == "")
                return;
            EnabledBtn(false);
        }

        /// <summary>
        /// Deletes the shown sheet after confirmation, using both its number and m_ID.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string Sql;
            DataTable dt;
            if (m_ID == "")
                return;
            if (txtReceiptNo.Text == null || txtReceiptNo.Text.Trim() == "")
                return;
            if (System.Windows.Forms.MessageBox.Show("是否要删除该盘点单：" + txtReceiptNo.Text.Trim() + "？", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            Sql = "<Root Action='DeleteTakingVouch' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "' />";
            int lRes = m_BussDist.ExecuteBussiness("340002", ref Sql, out dt);
            // ClearTxt does not reset m_ReceiptNo, so it still holds the deleted number and
            // LocateVouch("3") loads the sheet that follows it.
            if (lRes == 0)
            {
                ClearTxt();
                LocateVouch("3");
            }
            else
                DisplayErrorInfo(Sql, "删除盘点单失败！");
        }

        /// <summary>
        /// Discards unsaved changes by clearing the form rather than reloading the sheet that was
        /// shown, then returns to browse mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ClearTxt();
            EnabledBtn(true);
            strCustNO = "";
            strWID = "";
        }

        /// <summary>
        /// Deletes every grid row whose hidden product ID is null or empty. It walks from the last
        /// handle down so that each deletion cannot shift rows not yet visited.
        /// </summary>
        private void ClearValidRows()
        {
            for (int i = advBandedGridView1.RowCount - 1; i >= 0; i--)
                if (advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName) == null || advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName).ToString() == "")
                {
                    advBandedGridView1.DeleteRow(i);
                }
        }
        /// <summary>
        /// 月结判断：单据日期所在月份已结账返回-1，可以保存返回0，
        /// 与结账日期相隔超过一个月返回1
        /// </summary>
        private int isSettleAccounts(string orderDate)//月结--仓库
        {
            // Result codes: -1 blocks, 0 allows, 1 means the date lies beyond the month after the
            // last close and needs confirmation.
            int intRlts = 0;
            DataSet dsResult, dsResult1, dssReult;
            DateTime dteSql;
            // The date text is parsed with the current culture; unparsable text throws here.
            DateTime dte = System.DateTime.Parse(orderDate); //指定日期
            int m = dte.Month;
            int y = dte.Year;
            int n = m;
            int iDateDiff = 0;
            string strISZero = "0";
            string strSql = "";
            int rst = 0;
            strSql = "<Root Action='getSettleAccountsDate' strKey='" + "WT" + "' />";
            // The result code is ignored; only the presence of a row in the returned dataset
            // decides whether a close record exists.
            rst = m_BussDist.Query("300003", ref strSql, out dsResult);
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0) //有月结记录
            {
                // The first row's fdtmEnd is treated as the close end date; its month and year are
                // also stored for the save and audit prompts.
                dteSql = System.DateTime.Parse(dsResult.Tables[0].Rows[0]["fdtmEnd"].ToString());
                n = dteSql.Month;
                intMaxMonth = n;
                intYear = dteSql.Year;
                // For a date before the close end, that month's own status row decides: "0" gives
                // 0, "1" gives -1, no row gives -1, and any other status keeps 0.
                if (dte < dteSql)  //如果日期小于结束日期 判断当月是否结账
                {
                    strSql = "<Root Action='isSettleAccounts' strKey='" + "WT" + "' strMonth='" + m + "' strYear='" + y + "' />";
                    rst = m_BussDist.Query("300003", ref strSql, out dsResult1);
                    if (dsResult1 != null && dsResult1.Tables.Count > 0 && dsResult1.Tables[0].Rows.Count > 0)  //该月已经月结
                    {
                        strISZero = dsResult1.Tables[0].Rows[0]["fbitStatus"].ToString();
                        if (strISZero == "0")//未结账
                        {
                            intRlts = 0;
                        }
                        else
                        {
                            if (strISZero == "1")//已经结账，提示用户
                            {
                                intRlts = -1;
                            }
                        }
                    }
                    else//未初始化
                    {
                        intRlts = -1;
                    }
                }
                else                                //日期大于结束日期 
                {
                    // For a later date, the server-computed intDateFiff decides: exactly 1 gives
                    // 0. Any other value, or no row (iDateDiff stays 0), gives 1. For example, a
                    // reported difference of 2 returns 1 and triggers the move-to-month-end
                    // prompt.
                    if (dte > dteSql)//判断相隔日期 是不是一天 
                    {
                        strSql = "<Root Action='getDateDiff' dtmThisDate='" + dte + "' dtmEndDate='" + dteSql + "' />";
                        rst = m_BussDist.Query("300003", ref strSql, out dssReult);
                        if (dssReult != null && dssReult.Tables.Count > 0 && dssReult.Tables[0].Rows.Count > 0)
                        {
                            iDateDiff = int.Parse(dssReult.Tables[0].Rows[0]["intDateFiff"].ToString());
                        }

                        if (iDateDiff == 1) //刚好相隔一月
                        {
                            intRlts = 0;
                        }
                        else
                        {
                            intRlts = 1;//大于一月
                        }
                    }
                    else                    //日期等于结束日期  判断该月是否结账
                    {
                        // A date equal to the close end date is inside the closed period, so it
                        // returns -1.
                        if (dte == dteSql)
                        {
                            intRlts = -1;//已经结账，提示用户
                        }
                    }
                }
                return intRlts;
            }
            else //没有月结记录，可以保存
            {
                // With no close record at all, every date may be saved.
                intRlts = 0;
                return intRlts;
            }
        }

        /// <summary>
        /// Validates the date against the month-end close, the warehouse and the grid rows, then
        /// sends the header and every line as one SaveTakingVouch XML document and reloads a newly
        /// created sheet.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ///月结--仓库

            DateTime conversionDate = System.DateTime.Parse(dtpEndDate.Text);
            // strDate keeps the chosen end date unless the month-end branch below replaces it.
            String strDate = conversionDate.ToShortDateString();

            int resultDate = isSettleAccounts(dtpEndDate.Text);
            if (resultDate == -1)
            { System.Windows.Forms.MessageBox.Show("仓库盘点单据日期所在月份已经结账，不能保存单据!"); }
            else
            {
                // The date is past the month after the last close, so the sheet is moved to the
                // end of that next month. For example, intMaxMonth 12 rolls over to month 1 of the
                // following year.
                if (resultDate == 1)
                {
                    int intYear1 = intYear;
                    int intMonth = intMaxMonth;
                    if (intMonth >= 12)
                    {
                        intYear1 = intYear1 + 1;
                        intMonth = 1;
                    }
                    else
                    {
                        intMonth = intMonth + 1;
                    }
                    String ndteSql = intYear1.ToString() + "-" + intMonth.ToString() + "-" + "01";
                    // Parsing the first of the target month, adding one month and subtracting Day
                    // (always 1) gives its last day; for month 2 in a non-leap year that is day
                    // 28.
                    DateTime ndte = System.DateTime.Parse(ndteSql);
                    ndte = ndte.AddMonths(1);
                    ndte = ndte.AddDays(-System.DateTime.Parse(ndteSql).Day);

                    strDate = ndte.ToShortDateString();
                    if (System.Windows.Forms.MessageBox.Show("【" + intYear1 + "】年【" + intMonth + "】月的仓库盘点单没有结账，该单据默认保存在【" + intYear1 + "】年【" + intMonth + "】月月末（" + strDate + "），\n您是否要保存，请确认(Y/N)", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    // Writes the moved date back, so the fdtmDate sent below is the month-end
                    // date.
                    this.dtpEndDate.Text = strDate;
                }


                if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请选择仓库！", "盘点单", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // With a single row, a blank row is added; ClearValidRows then removes it along
                // with any other row lacking a product ID.
                if (advBandedGridView1.RowCount == 1)
                    advBandedGridView1.AddNewRow();
                this.ClearValidRows();
                if (advBandedGridView1.RowCount <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("保存失败！表格中暂无数据！", "盘点单", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (txtReceiptNo.Text == null)
                {
                    txtReceiptNo.Text = "";
                }

                // m_XML is shared with the query methods, so it is reloaded from scratch for each
                // request.
                m_XML.LoadXml("<Root/>");
                m_XML.DocumentElement.SetAttribute("Action", "SaveTakingVouch");
                m_XML.DocumentElement.SetAttribute("fchrStockTakingID", m_ID);
                m_XML.DocumentElement.SetAttribute("fchrReceiptNo", txtReceiptNo.Text.Trim());
                // Both dates are sent through DateTime.ToString, so their text follows the current
                // culture.
                m_XML.DocumentElement.SetAttribute("fdtmCreateDate", dtpDate.Value.ToString());
                m_XML.DocumentElement.SetAttribute("fdtmDate", dtpEndDate.Value.ToString());
                m_XML.DocumentElement.SetAttribute("fchrWarehouseID", cboWarehouse.EditValue.ToString());
                m_XML.DocumentElement.SetAttribute("fchrAduitingID", txtAuditer.Text);
                // Each row with a product ID becomes a Row element carrying one attribute per grid
                // column FieldName, hidden ones included (17 columns); null cells are sent as
                // empty strings.
                for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                {
                    if (advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName) != null && advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName).ToString() != "")//判断商品编码是否为空
                    {
                        XmlElement elemChild = m_XML.CreateElement("Row");
                        for (int j = 0; j <= advBandedGridView1.Columns.Count - 1; j++)
                        {
                            if (advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[j].FieldName) == null)
                                elemChild.SetAttribute(advBandedGridView1.Columns[j].FieldName, "");
                            else
                                elemChild.SetAttribute(advBandedGridView1.Columns[j].FieldName, advBandedGridView1.GetRowCellValue(i, advBandedGridView1.Columns[j].FieldName).ToString());
                        }
                        m_XML.DocumentElement.AppendChild(elemChild);
                    }
                }

                //分公司多盘点插入这些条码
                if (DTBCode != null)
                {
                    for (int i = 0; i < DTBCode.Rows.Count; i++)
                    {
                        XmlElement elemChild = m_XML.CreateElement("BCodeRow");
                        elemChild.SetAttribute("Barcode", DTBCode.Rows[i][1].ToString());
                        m_XML.DocumentElement.AppendChild(elemChild);
                    }
                }

                string strSql = m_XML.OuterXml;
                DataTable dt;
                int lRes = m_BussDist.ExecuteBussiness("340002", ref strSql, out dt);
                if (lRes == 0)
                {
                    // Only a new sheet needs its ID and number read back from the rewritten Sql;
                    // LocateVouch("0") then reloads it so the grid shows what the server stored.
                    if (m_ID == "")
                    {
                        m_XML.LoadXml(strSql);
                        m_ID = getAttribute("fchrAdjustPriceID");
                        txtReceiptNo.Text = getAttribute("fchrReceiptNo");
                        this.m_ReceiptNo = getAttribute("fchrReceiptNo");
                        LocateVouch("0");
                        // LocateVouch leaves the number in txtReceiptNo, and this makes it the
                        // navigation anchor again.
                        this.m_ReceiptNo = txtReceiptNo.Text;
                    }
                    // Runs after m_ID is set, so edit, delete and audit become available for the
                    // saved sheet.
                    EnabledBtn(true);
                    // The imported barcodes are saved with this sheet only.
                    DTBCode = null;
                    System.Windows.Forms.MessageBox.Show("保存完成");
                    // Saved lines become read-only for product and manual count until Add reopens
                    // them.
                    colQuant1.OptionsColumn.AllowEdit = false;
                    colProductNo1.OptionsColumn.AllowEdit = false;

                }
                else
                    this.DisplayErrorInfo(strSql, "保存盘点单失败！");
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            LocateVouch("4");
        }



        /// <summary>
        /// Fetches book stock for one grid row and fills book quantity, factory price and book
        /// amount, presetting the manual count to the book quantity.
        /// </summary>
        private void QueryProdStock(int lRow)
        {
            // Product ID, product number, size, colour and warehouse must all be non-empty;
            // otherwise the book quantity is cleared and no query runs. Rows from
            // btnAddDetail_Click start with "999" in colour and size, so they need only a product.
            if (advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName) == null ||
                advBandedGridView1.GetRowCellValue(lRow, this.colProdcutID1.FieldName).ToString() == "" ||
                advBandedGridView1.GetRowCellValue(lRow, this.colProductNo1.FieldName) == null ||
                advBandedGridView1.GetRowCellValue(lRow, this.colProductNo1.FieldName).ToString() == ""
                 ||
                advBandedGridView1.GetRowCellValue(lRow, this.colSize1.FieldName) == null ||
                advBandedGridView1.GetRowCellValue(lRow, this.colSize1.FieldName).ToString() == ""
                 ||
                advBandedGridView1.GetRowCellValue(lRow, this.colColor1.FieldName) == null ||
                advBandedGridView1.GetRowCellValue(lRow, this.colColor1.FieldName).ToString() == ""
                ||
                cboWarehouse.EditValue == null ||
                cboWarehouse.EditValue.ToString() == "")
            {
                advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, null);
                return;
            }
            //获得帐面库存数量
            m_XML.LoadXml("<Root/>");
            m_XML.DocumentElement.SetAttribute("Action", "Query");
            m_XML.DocumentElement.SetAttribute("QueryType", "QueryProdStock");
            m_XML.DocumentElement.SetAttribute("CheckColorSize", chkType.Checked ? "0" : "0");
            m_XML.DocumentElement.SetAttribute("fchrProductID", advBandedGridView1.GetRowCellValue(lRow, colProdcutID1.FieldName).ToString());
            m_XML.DocumentElement.SetAttribute("fchrWareHouseID", cboWarehouse.EditValue.ToString());
            if (chkType.Checked)
            {
                // While the hidden switch is checked, colour and size are sent as "999", the same
                // value btnAddDetail_Click puts into new rows.
                m_XML.DocumentElement.SetAttribute("fchrColor", "999");
                m_XML.DocumentElement.SetAttribute("fchrSize", "999");
            }
            string strSql = m_XML.OuterXml;
            DataTable dt1;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref strSql, out dt1);
            if (lRes < 0)
            {
                DisplayErrorInfo(strSql, "取帐面数！");
            }
            else
            {
                if (dt1 != null)
                {
                    // No stock row means zero book quantity and zero book amount; the factory
                    // price is left as it was.
                    if (dt1.Rows.Count <= 0)
                    {
                        advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, 0);
                        advBandedGridView1.SetRowCellValue(lRow, this.colPrice_ZB.FieldName, 0);
                    }
                    else
                    {
                        advBandedGridView1.SetRowCellValue(lRow, this.colQuant_ZB1.FieldName, dt1.Rows[0]["flotQuantity_ZB"].ToString());
                        advBandedGridView1.SetRowCellValue(lRow, this.colOutPrice1.FieldName, dt1.Rows[0]["flotOutPrice"].ToString());
                        // Book amount = factory price × book quantity; for example, 12.5 × 4 gives
                        // "50.00".
                        float p = System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(lRow, this.colOutPrice1.FieldName).ToString()) * System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(lRow, this.colQuant_ZB1.FieldName).ToString());
                        advBandedGridView1.SetRowCellValue(lRow, this.colPrice_ZB.FieldName, p.ToString("0.00"));
                        // Writing the manual count raises CellValueChanged for colQuant1, which
                        // recomputes the differences for this row.
                        advBandedGridView1.SetRowCellValue(lRow, this.colQuant1.FieldName, dt1.Rows[0]["flotQuantity_ZB"].ToString());
                    }

                    // Moves the cursor to the manual count, the cell the user fills next.
                    advBandedGridView1.FocusedColumn = this.colQuant1;
                }
            }
        }


        /// <summary>
        /// Runs for every cell change, including values set from code. Without a warehouse it only
        /// prompts. Product, colour or size changes reload book stock, and manual count changes
        /// recompute the difference quantity and amounts.
        /// </summary>
        private void advBandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboWarehouse.Focus();
            }
            else
            {
                if (e.Column == this.colProductNo1 || e.Column == this.colColor1 || e.Column == this.colSize1)//查询货号---读取尺寸号
                {
                    QueryProdStock(e.RowHandle);
                }
                else//计算盘点差异
                    if (e.Column == this.colQuant1)//单价、实盘数量
                    {
                        try
                        {
                            // Difference = book − manual − barcode; for example, 10 − 6 − 3 = 1,
                            // so a positive value means fewer units were counted than the books
                            // show.
                            float f1 = System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colQuant_ZB1.FieldName).ToString()) - System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colQuant1.FieldName).ToString()) - System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colCodeQuant.FieldName).ToString());
                            advBandedGridView1.SetRowCellValue(e.RowHandle, this.colDiffQuant1, f1.ToString("0.00"));

                            // Actual amount = factory price × (manual + barcode); with price 20
                            // and counts 6 and 3 this gives 180.00.
                            f1 = System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colOutPrice1.FieldName).ToString()) * (System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colQuant1.FieldName).ToString()) + System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colCodeQuant.FieldName).ToString()));
                            advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice_SJ, f1.ToString("0.00"));

                            // Difference amount = factory price × difference quantity read back
                            // from the cell just set; with the numbers above that is 20 × 1 =
                            // 20.00.
                            f1 = System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colOutPrice1.FieldName).ToString()) * System.Convert.ToSingle(advBandedGridView1.GetRowCellValue(e.RowHandle, colDiffQuant1.FieldName).ToString());
                            advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice1, f1.ToString("0.00"));
                        }
                        catch
                        {
                            // Any empty or non-numeric cell makes a conversion throw; only the
                            // difference amount is then reset, and values already written above
                            // stay.
                            advBandedGridView1.SetRowCellValue(e.RowHandle, this.colPrice1, "0.00");
                        }
                    }
            }
        }

        /// <summary>
        /// In browse mode (save disabled) entering the grid is allowed without a warehouse; in edit
        /// mode the user is sent back to choose one first.
        /// </summary>
        private void grdRes_Enter(object sender, EventArgs e)
        {
            if (!btnSave.Enabled)
                return;
            if (this.cboWarehouse.EditValue == null || this.cboWarehouse.EditValue.ToString() == "")
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
            }

        }

        /// <summary>
        /// Loads the sheet before m_ReceiptNo.
        /// </summary>
        private void btnPerior_Click(object sender, EventArgs e)
        {
            LocateVouch("2");
        }

        /// <summary>
        /// Loads the sheet after m_ReceiptNo.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            LocateVouch("3");
        }

        /// <summary>
        /// Caches the selected warehouse's code and ID for the stock, adjustment and audit
        /// requests. Without a selected row both become empty, and any exception leaves the
        /// previous values.
        /// </summary>
        private void cboWarehouse_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboWarehouse.GetColumnValue("fchrCode") != null)
                {
                    strCustNO = cboWarehouse.GetColumnValue("fchrCode").ToString();
                    strWID = cboWarehouse.GetColumnValue("fchrCodeID").ToString();
                }
                else
                {
                    strCustNO = "";
                    strWID = "";
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 月结判断：单据日期所在月份已结账返回-1，可以保存返回0，
        /// 与结账日期相隔超过一个月返回1
        /// </summary>
        private int isSettleAccounts8(string orderDate)//月结--外仓
        {
            // Same decision rules as isSettleAccounts but with key "CK"; it overwrites the shared
            // intMaxMonth and intYear, so the audit prompt uses this close date.
            int intRlts = 0;
            DataSet dsResult, dsResult1, dssReult;
            DateTime dteSql;
            DateTime dte = System.DateTime.Parse(orderDate); //指定日期
            int m = dte.Month;
            int y = dte.Year;
            int n = m;
            int iDateDiff = 0;
            string strISZero = "0";
            string strSql = "";
            int rst = 0;
            strSql = "<Root Action='getSettleAccountsDate' strKey='" + "CK" + "' />";
            rst = m_BussDist.Query("300003", ref strSql, out dsResult);
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0) //有月结记录
            {
                // The first row's fdtmEnd again serves as the close end date for the comparisons
                // below.
                dteSql = System.DateTime.Parse(dsResult.Tables[0].Rows[0]["fdtmEnd"].ToString());
                n = dteSql.Month;
                intMaxMonth = n;
                intYear = dteSql.Year;
                // A date before the close end depends on that month's status: "0" allows, "1" or a
                // missing row blocks.
                if (dte < dteSql)  //如果日期小于结束日期 判断当月是否结账
                {
                    strSql = "<Root Action='isSettleAccounts' strKey='" + "CK" + "' strMonth='" + m + "' strYear='" + y + "' />";
                    rst = m_BussDist.Query("300003", ref strSql, out dsResult1);
                    if (dsResult1 != null && dsResult1.Tables.Count > 0 && dsResult1.Tables[0].Rows.Count > 0)  //该月已经月结
                    {
                        strISZero = dsResult1.Tables[0].Rows[0]["fbitStatus"].ToString();
                        if (strISZero == "0")//未结账
                        {
                            intRlts = 0;
                        }
                        else
                        {
                            if (strISZero == "1")//已经结账，提示用户
                            {
                                intRlts = -1;
                            }
                        }
                    }
                    else//未初始化
                    {
                        intRlts = -1;
                    }
                }
                else                                //日期大于结束日期 
                {
                    // A later date is allowed only when the server reports a difference of exactly
                    // 1; otherwise the result is 1.
                    if (dte > dteSql)//判断相隔日期 是不是一天 
                    {
                        strSql = "<Root Action='getDateDiff' dtmThisDate='" + dte + "' dtmEndDate='" + dteSql + "' />";
                        rst = m_BussDist.Query("300003", ref strSql, out dssReult);
                        if (dssReult != null && dssReult.Tables.Count > 0 && dssReult.Tables[0].Rows.Count > 0)
                        {
                            iDateDiff = int.Parse(dssReult.Tables[0].Rows[0]["intDateFiff"].ToString());
                        }

                        if (iDateDiff == 1) //刚好相隔一月
                        {
                            intRlts = 0;
                        }
                        else
                        {
                            intRlts = 1;//大于一月
                        }
                    }
                    else                    //日期等于结束日期  判断该月是否结账
                    {
                        // A date equal to the close end date returns -1.
                        if (dte == dteSql)
                        {
                            intRlts = -1;//已经结账，提示用户
                        }
                    }
                }
                return intRlts;
            }
            else //没有月结记录，可以保存
            {
                intRlts = 0;
                return intRlts;
            }
        }

        /// <summary>
        /// Audits the shown sheet after two month-end checks. The second check decides whether the
        /// generated stock document must be dated at the end of the next open month. The server is
        /// then sent the sheet IDs, that check's result, the date and the cached warehouse.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            ///月结判断
            DateTime conversionDate = System.DateTime.Parse(dtpEndDate.Text);
            String strDate = conversionDate.ToShortDateString();

            int resultDate = isSettleAccounts(dtpEndDate.Text);
            // Unlike save, both -1 and 1 block the audit here.
            if (resultDate != 0)
            {
                System.Windows.Forms.MessageBox.Show("单据日期所在月份已经结账，不能审核单据!");
                return;
            }
            else
            {
                int result8 = isSettleAccounts8(dtpEndDate.Text);
                // Any non-zero result, -1 included, takes the prompt branch and moves strDate to
                // the end of the month after the "CK" close.
                if (result8 != 0)
                {
                    int intYear1 = intYear;
                    int intMonth = intMaxMonth;
                    if (intMonth >= 12)
                    {
                        intYear1 = intYear1 + 1;
                        intMonth = 1;
                    }
                    else
                    {
                        intMonth = intMonth + 1;
                    }
                    String ndteSql = intYear1.ToString() + "-" + intMonth.ToString() + "-" + "01";
                    DateTime ndte = System.DateTime.Parse(ndteSql);
                    ndte = ndte.AddMonths(1);
                    ndte = ndte.AddDays(-System.DateTime.Parse(ndteSql).Day);

                    strDate = ndte.ToShortDateString();
                    if (System.Windows.Forms.MessageBox.Show("盘点损益将自动会生成一张出库单，【" + intYear1 + "】年【" + intMonth + "】月的出库单没有结账，自动生成的出库单只能保存在【" + intYear1 + "】年【" + intMonth + "】月月末（" + strDate + "），\n您是否要保存，请确认(Y/N)", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                // The sheet must be saved and numbered; these checks run only after the month-end
                // prompts.
                if (m_ID == "")
                    return;
                if (txtReceiptNo.Text == null || txtReceiptNo.Text.Trim() == "")
                    return;

                string Sql;
                DataTable dt1;

                // strWNO and strWID come from the warehouse cache; they are empty unless the
                // warehouse selection changed since the last reset.
                Sql = "<Root Action='AuditTakingVouch' fchrReceiptno='" + txtReceiptNo.Text.Trim() + "' ReceiptID='" + m_ID + "' intRst8='" + result8 + "' strOrderDate='" + strDate + "' strWNO='" + strCustNO + "'  strWID='" + strWID + "'/>";
                int lRes = m_BussDist.ExecuteBussiness("340002", ref Sql, out dt1);
                if (lRes == 0)
                {
                    // Setting the audit flag before EnabledBtn(true) keeps edit, delete and audit
                    // disabled for this sheet.
                    this.chkCheck.Checked = true;
                    EnabledBtn(true);
                    System.Windows.Forms.MessageBox.Show("审核完成");
                    strCustNO = "";
                    strWID = "";
                    colQuant1.OptionsColumn.AllowEdit = false;
                    colProductNo1.OptionsColumn.AllowEdit = false;

                }
                else
                    this.DisplayErrorInfo(Sql, "审核盘点单失败！");
            }
        }


        /// <summary>
        /// Loads stock lines for the selected warehouse, filtered by strAdjustiD when an adjustment
        /// sheet was chosen, and replaces the grid with them. It first locks the warehouse and the
        /// loading choices so the lines stay tied to one warehouse.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboWarehouse.Focus();
                return;
            }
            btnAjust.Enabled = false;
            btnSelect.Enabled = false;
            this.chkProduct.Enabled = false;
            cboWarehouse.Enabled = false;
            // With "show product" unchecked the controls are still locked but no stock is loaded.
            if (!chkProduct.Checked)
            {
                return;
            }
            //调用函数读数据
            m_XML.LoadXml("<Root/>");
            m_XML.DocumentElement.SetAttribute("Action", "Query");
            m_XML.DocumentElement.SetAttribute("QueryType", "QueryProdStock1");
            m_XML.DocumentElement.SetAttribute("fchrCatalogNo", "");
            m_XML.DocumentElement.SetAttribute("fchrProd_s", "");
            m_XML.DocumentElement.SetAttribute("fchrProd_e", "");
            m_XML.DocumentElement.SetAttribute("fchrColor", "");
            m_XML.DocumentElement.SetAttribute("fchrSize", "");
            m_XML.DocumentElement.SetAttribute("fchrWareHouseID", strWID);
            m_XML.DocumentElement.SetAttribute("CheckColorSize", "");
            m_XML.DocumentElement.SetAttribute("AdjustID", strAdjustiD);

            string strSql = m_XML.OuterXml;
            DataTable dt1;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref strSql, out dt1);
            if (lRes == 0)
            {
                // Once lines exist, the colour/size switch is frozen so the lines keep the split
                // they were loaded with.
                if (dt1.Rows.Count > 0)
                    this.chkType.Enabled = false;
                // An empty result disables save, since there would be nothing to store.
                if (dt1.Rows.Count == 0)
                {
                    MessageBox.Show("提示：暂无符合条件的盘点货号！");
                    this.btnSave.Enabled = false;
                }
                Source.DataSource = dt1;
                grdRes.DataSource = dt1;
            }
            else
                DisplayErrorInfo(strSql, "读取数据失败！");
        }

        /// <summary>
        /// Asks for a sheet number and loads it directly; an empty answer changes nothing.
        /// </summary>
        private void btnLocate_Click(object sender, EventArgs e)
        {
            frmInputBox IB = new frmInputBox(m_BussDist);
            IB.ShowDialog();
            if (IB.strOrderNo.Trim().Length > 0)
            {
                m_ReceiptNo = IB.strOrderNo;
                LocateVouch("0");
                // If the number was not found, LocateVouch leaves the old sheet in place, and this
                // restores the anchor to the sheet still shown.
                this.m_ReceiptNo = txtReceiptNo.Text;
                chkProduct.Enabled = false;
                colQuant1.OptionsColumn.AllowEdit = false;
                colProductNo1.OptionsColumn.AllowEdit = false;

            }
        }

        /// <summary>
        /// Colour and size cells are editable only while the switch is checked.
        /// </summary>
        private void chkType_CheckedChanged(object sender, EventArgs e)
        {
            this.colSize1.OptionsColumn.AllowEdit = this.chkType.Checked;
            this.colColor1.OptionsColumn.AllowEdit = this.chkType.Checked;
        }


        /// <summary>
        /// Before the size list opens, the editor is reattached (CloseUp detaches it) and the list
        /// is refreshed for the focused row's product.
        /// </summary>
        private void repositoryItemLookUpEdit3_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.colSize1.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.GetSize(this.advBandedGridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Accepts the chosen size, writes it to the focused row (which raises CellValueChanged and
        /// so QueryProdStock), then detaches the editor from the size column.
        /// </summary>
        private void repositoryItemLookUpEdit3_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.AcceptValue = true;
            advBandedGridView1.SetRowCellValue(advBandedGridView1.FocusedRowHandle, this.colSize1, e.Value);
            this.colSize1.ColumnEdit = null;
        }

        private void grdRes_Click(object sender, EventArgs e)
        {
        }

        private void txtReceiptNo_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void Label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports scanned barcodes. It reads them and stores them in DTBCode for save, sends them
        /// for an existence check and a warehouse check, then drops and reports rejected ones in
        /// RemoveCode. The rest, with the form's filters, go into a stock query whose result
        /// replaces the grid.
        /// </summary>
        private void InByBarcode_Click(object sender, EventArgs e)
        {
            if (cboWarehouse.EditValue == null || cboWarehouse.EditValue.ToString() == "")
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboWarehouse.Focus();
                return;
            }
            clsBarCodeINTF ClsBarCode = new clsBarCodeINTF();
            DataTable dtInfo = null;
            DataTable dtLocal = null;

            // A non-zero read result or an empty table ends the import before DTBCode is changed.
            if (ClsBarCode.dtGetBarCode(out dtInfo) != 0) return;//读取条码
            if (dtInfo.Rows.Count < 1) return;
            // DTBCode keeps every barcode read here, before RemoveCode filters the checked table.
            DTBCode = dtInfo;
            /*取条码对应的数量、颜色、尺寸等信息*/
            m_XML.RemoveAll();
            m_XML.LoadXml("<Root/>");
            m_XML.DocumentElement.SetAttribute("Action", "Query");
            m_XML.DocumentElement.SetAttribute("QueryType", "checkIsExistsBCode");
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {
                XmlElement elemChild = m_XML.CreateElement("Row");
                elemChild.SetAttribute("tmpBarCode", dtInfo.Rows[i][1].ToString());
                m_XML.DocumentElement.AppendChild(elemChild);
            }

            string strSql = m_XML.OuterXml;
            DataTable dt;
            int lRes = m_BussDist.ExecuteBussiness("340003", ref strSql, out dt);

            /*判断是否其他仓库的条码*/
            m_XML.RemoveAll();
            m_XML.LoadXml("<Root></Root>");
            m_XML.DocumentElement.SetAttribute("Action", "barCodeCheck");
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {

                XmlElement elemChild = m_XML.CreateElement("Row");
                elemChild.SetAttribute("tmpBarCode", dtInfo.Rows[i][1].ToString());
                m_XML.DocumentElement.AppendChild(elemChild);
            }

            strSql = m_XML.OuterXml;
            // The barCodeCheck request goes through the barcode component, which returns one row
            // per barcode with a quantity used by RemoveCode.
            ClsBarCode.execBarCode(m_BussDist, strSql, out dtLocal);

            //去掉不符合情况的行
            DataTable dtResult = RemoveCode(dtLocal);


            /*将条码反写到当中去*/
            m_XML.LoadXml("<Root/>");
            m_XML.DocumentElement.SetAttribute("Action", "Query");
            m_XML.DocumentElement.SetAttribute("QueryType", "QueryProdStock2");
            // PART is passed through so the server receives the partial-stocktaking mode together
            // with the product rows added below.
            if (this.TypeFrom == "PART")
                m_XML.DocumentElement.SetAttribute("TypeFrom", "PART");
            else
                m_XML.DocumentElement.SetAttribute("TypeFrom", "");
            m_XML.DocumentElement.SetAttribute("fchrCatalogNo", "");
            m_XML.DocumentElement.SetAttribute("fchrProd_s", "");
            m_XML.DocumentElement.SetAttribute("fchrProd_e", "");
            m_XML.DocumentElement.SetAttribute("fchrColor", "");
            m_XML.DocumentElement.SetAttribute("fchrSize", "");
            m_XML.DocumentElement.SetAttribute("fchrWareHouseID", strWID);
            // CheckColorSize is "1" here, while btnSelect_Click sends an empty value.
            m_XML.DocumentElement.SetAttribute("CheckColorSize", "1");
            m_XML.DocumentElement.SetAttribute("AdjustID", strAdjustiD);

            // For partial stocktaking, each grid row with a product ID adds a Row carrying its
            // product number.
            if (TypeFrom == "PART")/*如果是部分盘点，把货号数据放上去*/
            {
                for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                {
                    if (advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName) != null && advBandedGridView1.GetRowCellValue(i, colProdcutID1.FieldName).ToString() != "")//判断商品编码是否为空
                    {
                        XmlElement elemChild = m_XML.CreateElement("Row");
                        elemChild.SetAttribute("fchrProductNO", advBandedGridView1.GetRowCellValue(i, colProductNo1).ToString());
                        m_XML.DocumentElement.AppendChild(elemChild);
                    }
                }
            }
            string strSql2 = m_XML.OuterXml;
            DataTable ndt;

            // This overload also sends the filtered barcode table dtResult with the request.
            lRes = m_BussDist.ExecuteBussiness("340003", ref strSql2, dtResult, out ndt);

            if (lRes == 0)
            {
                if (ndt.Rows.Count > 0)
                    this.chkType.Enabled = false;

                Source.DataSource = ndt;
                grdRes.DataSource = ndt;
            }
            else
            {
                DisplayErrorInfo(strSql2, "读取数据失败！");
            }
            // The warehouse is locked even when the query fails, because DTBCode already holds
            // barcodes for it.
            cboWarehouse.Enabled = false;
        }


        /// <summary>
        /// Splits the checked barcodes: rows whose flotQuantity is below 1 are copied into an error
        /// table (code, message) and removed from dtCode in place. The same dtCode instance is
        /// returned; for quantities 1, 0 and 2 it keeps two rows and one error is shown.
        /// </summary>
        DataTable RemoveCode(DataTable dtCode)
        {
            DataTable dt = new DataTable();
            DataColumn myCol = new DataColumn("BCode");
            myCol.DataType = typeof(string);
            dt.Columns.Add(myCol);

            DataColumn myCol2 = new DataColumn("ErrMsg");
            myCol2.DataType = typeof(string);
            dt.Columns.Add(myCol2);

            /*创建不通过的的条码信息*/
            for (int i = 0; i < dtCode.Rows.Count; i++)
            {
                // float.Parse uses the current culture and throws on an empty or non-numeric
                // quantity.
                if (float.Parse(dtCode.Rows[i]["flotQuantity"].ToString()) < 1)
                {
                    DataRow mRow = dt.NewRow();
                    mRow["BCode"] = dtCode.Rows[i]["fchrProductCode"].ToString();
                    mRow["ErrMsg"] = dtCode.Rows[i]["fchrItemName"].ToString();
                    dt.Rows.Add(mRow);

                }
            }

            /*移去不通过的行*/
            for (int i = dtCode.Rows.Count - 1; i >= 0; i--)
            {
                // Walks from the last row down so RemoveAt does not shift rows still to be
                // checked.
                if (float.Parse(dtCode.Rows[i]["flotQuantity"].ToString()) < 1)
                    dtCode.Rows.RemoveAt(i);
            }

            /*如果有错误的信息，弹出来 */
            if (dt != null)
            {
                // The rejected barcodes are shown in a modal dialog before the import continues.
                if (dt.Rows.Count > 0)
                {
                    frmErrorBCode frmError = new frmErrorBCode(dt);
                    frmError.ShowDialog();
                }
            }


            return dtCode;
        }

        /// <summary>
        /// Adds a blank line for manual entry. Colour and size start at "999", matching
        /// QueryProdStock's placeholder, so choosing a product is enough to load stock. The barcode
        /// count starts at "0" so the difference formula can convert it.
        /// </summary>
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            if (this.cboWarehouse.Text.Trim().Length == 0)
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
            }
            else
            {
                Source.AddNew();
                advBandedGridView1.AddNewRow();
                advBandedGridView1.SetRowCellValue(advBandedGridView1.FocusedRowHandle, this.colSize1, "999");
                advBandedGridView1.SetRowCellValue(advBandedGridView1.FocusedRowHandle, this.colColor1, "999");
                advBandedGridView1.SetRowCellValue(advBandedGridView1.FocusedRowHandle, this.colCodeQuant, "0");
            }
        }

        /// <summary>
        /// Only real row handles (0 or above) are deleted; negative handles such as the new-item
        /// row are skipped.
        /// </summary>
        private void btnDelDetail_Click(object sender, EventArgs e)
        {
            if (advBandedGridView1.FocusedRowHandle >= 0)
            {
                advBandedGridView1.DeleteRow(advBandedGridView1.FocusedRowHandle);
            }
        }

        private void editQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // The typed count goes to the focused row, whose CellValueChanged recomputes the differences.
            if (sender is DevExpress.XtraEditors.SpinEdit)
                advBandedGridView1.SetFocusedRowCellValue(colQuant1, ((DevExpress.XtraEditors.SpinEdit)sender).EditValue);
        }

        /// <summary>
        /// Picks an adjustment sheet for the selected warehouse code and, if one is chosen, loads
        /// its stock lines through btnSelect_Click. It then locks manual detail editing and product
        /// changes.
        /// </summary>
        private void btnAjust_Click(object sender, EventArgs e)
        {
            if (this.cboWarehouse.Text.Trim().Length == 0)
            {
                MessageBox.Show("请先选择仓库！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboWarehouse.Focus();
                return;
            }
            FrmBalancePrepareList frm = new FrmBalancePrepareList(m_BussDist, strCustNO, "NORMAL");
            frm.ShowDialog();

            strAdjustiD = frm.strID;
            this.txtNote.Text = "调价单号:" + frm.ReceiptNO;
            // The note is written before this check, so a cancelled pick clears it again.
            if (strAdjustiD == "")
            {
                this.txtNote.Text = "";
                return;
            }
            // Runs while "show product" is still checked, so the stock query uses the new
            // strAdjustiD; unchecking it afterwards makes later btnSelect calls skip the query.
            this.btnSelect_Click(null, null);
            btnAddDetail.Enabled = false;
            btnDelDetail.Enabled = false;
            this.chkProduct.Checked = false;
            this.btnSelect.Enabled = false;
            cboWarehouse.Enabled = false;
            colProductNo1.OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Copies the chosen product's ID, name and unit into the focused row. QueryProdStock,
        /// raised when the product-number cell is posted, needs the hidden ID written here. The
        /// lookup row is found by matching the editor's value against ValueMember (fchrCode).
        /// </summary>
        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            int rowHandle = this.advBandedGridView1.FocusedRowHandle;
            //商品ID
            string strProdID = System.Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue("fchrCodeID", this.repositoryItemLookUpEdit1.GetDataSourceRowIndex(this.repositoryItemLookUpEdit1.ValueMember, System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue))));
            //商品名称
            string strProdName = System.Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue(this.repositoryItemLookUpEdit1.DisplayMember, this.repositoryItemLookUpEdit1.GetDataSourceRowIndex(this.repositoryItemLookUpEdit1.ValueMember, System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue))));
            //单位
            string strUnit = System.Convert.ToString(this.repositoryItemLookUpEdit1.GetDataSourceValue("fchrUnit", this.repositoryItemLookUpEdit1.GetDataSourceRowIndex(this.repositoryItemLookUpEdit1.ValueMember, System.Convert.ToString(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue))));

            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colProdName1, strProdName);//商品名称
            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colProdcutID1, strProdID);//商品ID
            this.advBandedGridView1.SetRowCellValue(rowHandle, this.colUnitName1, strUnit);//单位
        }

    }
}
