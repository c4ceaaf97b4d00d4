namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    partial class frmAdjustManageVouch
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdjustManageVouch));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.btnCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnAddRow = new System.Windows.Forms.ToolStripButton();
            this.btnDelRow = new System.Windows.Forms.ToolStripButton();
            this.ddd = new System.Windows.Forms.ToolStripSeparator();
            this.btnViewOrder = new System.Windows.Forms.ToolStripButton();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPerior = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.btnLocate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExcel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtChecker = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtMaker = new System.Windows.Forms.TextBox();
            this.dtpDoDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReceiptNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdAdjustPriceVouch = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProdName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutPrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice1_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice2_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice3_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice4_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice5_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice6_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice7_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice8_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustPriceVouch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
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
            this.toolStripSeparator1,
            this.btnSave,
            this.btnCancel,
            this.btnCheck,
            this.toolStripSeparator2,
            this.btnPrint,
            this.toolStripSeparator4,
            this.btnImport,
            this.btnAddRow,
            this.btnDelRow,
            this.ddd,
            this.btnViewOrder,
            this.btnFirst,
            this.btnPerior,
            this.btnNext,
            this.btnLast,
            this.btnLocate,
            this.toolStripSeparator3,
            this.btnExcel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(939, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 22);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(49, 22);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(49, 22);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.btnSave.Size = new System.Drawing.Size(49, 22);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(49, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnCheck.Image")));
            this.btnCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(49, 22);
            this.btnCheck.Text = "审核";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPrint
            // 
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(33, 22);
            this.btnPrint.Text = "关闭";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(63, 22);
            this.btnImport.Text = "导入Excel";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnAddRow
            // 
            this.btnAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddRow.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRow.Image")));
            this.btnAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(57, 22);
            this.btnAddRow.Text = "增加明细";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnDelRow
            // 
            this.btnDelRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelRow.Image = ((System.Drawing.Image)(resources.GetObject("btnDelRow.Image")));
            this.btnDelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(57, 22);
            this.btnDelRow.Text = "删除明细";
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // ddd
            // 
            this.ddd.Name = "ddd";
            this.ddd.Size = new System.Drawing.Size(6, 25);
            // 
            // btnViewOrder
            // 
            this.btnViewOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnViewOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnViewOrder.Image")));
            this.btnViewOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewOrder.Name = "btnViewOrder";
            this.btnViewOrder.Size = new System.Drawing.Size(33, 22);
            this.btnViewOrder.Text = "查询";
            this.btnViewOrder.Click += new System.EventHandler(this.btnViewOrder_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Enabled = false;
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnFirst.Image")));
            this.btnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(49, 22);
            this.btnFirst.Text = "首张";
            this.btnFirst.Visible = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPerior
            // 
            this.btnPerior.Enabled = false;
            this.btnPerior.Image = ((System.Drawing.Image)(resources.GetObject("btnPerior.Image")));
            this.btnPerior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPerior.Name = "btnPerior";
            this.btnPerior.Size = new System.Drawing.Size(49, 22);
            this.btnPerior.Text = "上张";
            this.btnPerior.Visible = false;
            this.btnPerior.Click += new System.EventHandler(this.btnPerior_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(49, 22);
            this.btnNext.Text = "下张";
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Enabled = false;
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(49, 22);
            this.btnLast.Text = "末张";
            this.btnLast.Visible = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnLocate
            // 
            this.btnLocate.Enabled = false;
            this.btnLocate.Image = ((System.Drawing.Image)(resources.GetObject("btnLocate.Image")));
            this.btnLocate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Size = new System.Drawing.Size(49, 22);
            this.btnLocate.Text = "定位";
            this.btnLocate.Visible = false;
            this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExcel
            // 
            this.btnExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.btnExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(63, 22);
            this.btnExcel.Text = "导出Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtChecker);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.txtMemo);
            this.splitContainer1.Panel1.Controls.Add(this.txtMaker);
            this.splitContainer1.Panel1.Controls.Add(this.dtpDoDate);
            this.splitContainer1.Panel1.Controls.Add(this.dtpDate);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtReceiptNo);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdAdjustPriceVouch);
            this.splitContainer1.Size = new System.Drawing.Size(939, 459);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.TabIndex = 1;
            // 
            // txtChecker
            // 
            this.txtChecker.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtChecker.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtChecker.Location = new System.Drawing.Point(641, 14);
            this.txtChecker.Name = "txtChecker";
            this.txtChecker.ReadOnly = true;
            this.txtChecker.Size = new System.Drawing.Size(88, 21);
            this.txtChecker.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(593, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "审核人";
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Window;
            this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMemo.Location = new System.Drawing.Point(288, 41);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(441, 21);
            this.txtMemo.TabIndex = 13;
            // 
            // txtMaker
            // 
            this.txtMaker.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtMaker.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMaker.Location = new System.Drawing.Point(487, 15);
            this.txtMaker.Name = "txtMaker";
            this.txtMaker.ReadOnly = true;
            this.txtMaker.Size = new System.Drawing.Size(88, 21);
            this.txtMaker.TabIndex = 11;
            // 
            // dtpDoDate
            // 
            this.dtpDoDate.Location = new System.Drawing.Point(81, 41);
            this.dtpDoDate.Name = "dtpDoDate";
            this.dtpDoDate.Size = new System.Drawing.Size(133, 21);
            this.dtpDoDate.TabIndex = 10;
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(288, 15);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(119, 21);
            this.dtpDate.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(252, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "备注";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(440, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "制单人";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "生效日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "单据日期";
            // 
            // txtReceiptNo
            // 
            this.txtReceiptNo.BackColor = System.Drawing.SystemColors.Info;
            this.txtReceiptNo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtReceiptNo.Location = new System.Drawing.Point(81, 14);
            this.txtReceiptNo.Name = "txtReceiptNo";
            this.txtReceiptNo.ReadOnly = true;
            this.txtReceiptNo.Size = new System.Drawing.Size(133, 21);
            this.txtReceiptNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "调价单号";
            // 
            // grdAdjustPriceVouch
            // 
            this.grdAdjustPriceVouch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAdjustPriceVouch.EmbeddedNavigator.Name = "";
            this.grdAdjustPriceVouch.ImeMode = System.Windows.Forms.ImeMode.On;
            this.grdAdjustPriceVouch.Location = new System.Drawing.Point(0, 0);
            this.grdAdjustPriceVouch.MainView = this.advBandedGridView1;
            this.grdAdjustPriceVouch.Name = "grdAdjustPriceVouch";
            this.grdAdjustPriceVouch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTimeEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemButtonEdit1});
            this.grdAdjustPriceVouch.Size = new System.Drawing.Size(939, 386);
            this.grdAdjustPriceVouch.TabIndex = 5;
            this.grdAdjustPriceVouch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            this.grdAdjustPriceVouch.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdAdjustPriceVouch_ProcessGridKey);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colProdName,
            this.colOutPrice,
            this.colOutPrice_f,
            this.colSalePrice,
            this.colSalePrice_f,
            this.colPrice1,
            this.colPrice1_f,
            this.colPrice2,
            this.colPrice2_f,
            this.colPrice3,
            this.colPrice3_f,
            this.colPrice4,
            this.colPrice4_f,
            this.colPrice5,
            this.colPrice5_f,
            this.colPrice6,
            this.colPrice6_f,
            this.colPrice7,
            this.colPrice7_f,
            this.colPrice8,
            this.colPrice8_f,
            this.bandedGridColumn1});
            this.advBandedGridView1.GridControl = this.grdAdjustPriceVouch;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.advBandedGridView1.OptionsNavigation.AutoFocusNewRow = true;
            this.advBandedGridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.RowSeparatorHeight = 1;
            this.advBandedGridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.advBandedGridView1_ValidateRow);
            this.advBandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.advBandedGridView1_FocusedColumnChanged);
            this.advBandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.advBandedGridView1_CellValueChanged);
            this.advBandedGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.advBandedGridView1_KeyPress);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Columns.Add(this.colProdName);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.RowCount = 2;
            this.gridBand1.Width = 94;
            // 
            // colProdName
            // 
            this.colProdName.AppearanceHeader.Options.UseTextOptions = true;
            this.colProdName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProdName.Caption = "货号";
            this.colProdName.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colProdName.FieldName = "fchrProductName";
            this.colProdName.Name = "colProdName";
            this.colProdName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colProdName.OptionsFilter.AllowAutoFilter = false;
            this.colProdName.OptionsFilter.AllowFilter = false;
            this.colProdName.RowCount = 2;
            this.colProdName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colProdName.Visible = true;
            this.colProdName.Width = 94;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "商品编码", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "货号", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrUnit", "单位", 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrDesc", "型号", 80)});
            this.repositoryItemLookUpEdit1.DataSource = this.bindingSource1;
            this.repositoryItemLookUpEdit1.DisplayMember = "fchrCodeName";
            this.repositoryItemLookUpEdit1.ImmediatePopup = true;
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.PopupWidth = 400;
            this.repositoryItemLookUpEdit1.ShowFooter = false;
            this.repositoryItemLookUpEdit1.ValidateOnEnterKey = true;
            this.repositoryItemLookUpEdit1.ValueMember = "fchrCode";
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "调        价       前";
            this.gridBand2.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand3});
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 648;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridBand3.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "调        价       后";
            this.gridBand3.Columns.Add(this.colOutPrice);
            this.gridBand3.Columns.Add(this.colSalePrice);
            this.gridBand3.Columns.Add(this.colPrice1);
            this.gridBand3.Columns.Add(this.colPrice2);
            this.gridBand3.Columns.Add(this.colPrice3);
            this.gridBand3.Columns.Add(this.colPrice4);
            this.gridBand3.Columns.Add(this.colPrice5);
            this.gridBand3.Columns.Add(this.colPrice6);
            this.gridBand3.Columns.Add(this.colPrice7);
            this.gridBand3.Columns.Add(this.colPrice8);
            this.gridBand3.Columns.Add(this.colOutPrice_f);
            this.gridBand3.Columns.Add(this.colSalePrice_f);
            this.gridBand3.Columns.Add(this.colPrice1_f);
            this.gridBand3.Columns.Add(this.colPrice2_f);
            this.gridBand3.Columns.Add(this.colPrice3_f);
            this.gridBand3.Columns.Add(this.colPrice4_f);
            this.gridBand3.Columns.Add(this.colPrice5_f);
            this.gridBand3.Columns.Add(this.colPrice6_f);
            this.gridBand3.Columns.Add(this.colPrice7_f);
            this.gridBand3.Columns.Add(this.colPrice8_f);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 648;
            // 
            // colOutPrice
            // 
            this.colOutPrice.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colOutPrice.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colOutPrice.AppearanceCell.Options.UseBackColor = true;
            this.colOutPrice.AppearanceCell.Options.UseBorderColor = true;
            this.colOutPrice.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colOutPrice.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colOutPrice.AppearanceHeader.Options.UseBackColor = true;
            this.colOutPrice.AppearanceHeader.Options.UseBorderColor = true;
            this.colOutPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice.Caption = "前出厂价";
            this.colOutPrice.DisplayFormat.FormatString = "0.00";
            this.colOutPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutPrice.FieldName = "flotOutPrice";
            this.colOutPrice.Name = "colOutPrice";
            this.colOutPrice.OptionsColumn.AllowEdit = false;
            this.colOutPrice.OptionsColumn.AllowMove = false;
            this.colOutPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice.OptionsFilter.AllowAutoFilter = false;
            this.colOutPrice.OptionsFilter.AllowFilter = false;
            this.colOutPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice.Visible = true;
            this.colOutPrice.Width = 72;
            // 
            // colSalePrice
            // 
            this.colSalePrice.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colSalePrice.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colSalePrice.AppearanceCell.Options.UseBackColor = true;
            this.colSalePrice.AppearanceCell.Options.UseBorderColor = true;
            this.colSalePrice.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colSalePrice.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colSalePrice.AppearanceHeader.Options.UseBackColor = true;
            this.colSalePrice.AppearanceHeader.Options.UseBorderColor = true;
            this.colSalePrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colSalePrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSalePrice.Caption = "前零售价";
            this.colSalePrice.DisplayFormat.FormatString = "0.00";
            this.colSalePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalePrice.FieldName = "flotSalePrice";
            this.colSalePrice.Name = "colSalePrice";
            this.colSalePrice.OptionsColumn.AllowEdit = false;
            this.colSalePrice.OptionsColumn.AllowMove = false;
            this.colSalePrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSalePrice.OptionsFilter.AllowAutoFilter = false;
            this.colSalePrice.OptionsFilter.AllowFilter = false;
            this.colSalePrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colSalePrice.Width = 72;
            // 
            // colPrice1
            // 
            this.colPrice1.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice1.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice1.AppearanceCell.Options.UseBackColor = true;
            this.colPrice1.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice1.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice1.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice1.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice1.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice1.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice1.Caption = "前一级价";
            this.colPrice1.DisplayFormat.FormatString = "0.00";
            this.colPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice1.FieldName = "flotPrice1";
            this.colPrice1.Name = "colPrice1";
            this.colPrice1.OptionsColumn.AllowEdit = false;
            this.colPrice1.OptionsColumn.AllowMove = false;
            this.colPrice1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice1.OptionsFilter.AllowAutoFilter = false;
            this.colPrice1.OptionsFilter.AllowFilter = false;
            this.colPrice1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice1.Visible = true;
            this.colPrice1.Width = 72;
            // 
            // colPrice2
            // 
            this.colPrice2.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice2.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice2.AppearanceCell.Options.UseBackColor = true;
            this.colPrice2.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice2.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice2.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice2.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice2.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice2.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice2.Caption = "前二级价";
            this.colPrice2.DisplayFormat.FormatString = "0.00";
            this.colPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice2.FieldName = "flotPrice2";
            this.colPrice2.Name = "colPrice2";
            this.colPrice2.OptionsColumn.AllowEdit = false;
            this.colPrice2.OptionsColumn.AllowMove = false;
            this.colPrice2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice2.OptionsFilter.AllowAutoFilter = false;
            this.colPrice2.OptionsFilter.AllowFilter = false;
            this.colPrice2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice2.Visible = true;
            this.colPrice2.Width = 72;
            // 
            // colPrice3
            // 
            this.colPrice3.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice3.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice3.AppearanceCell.Options.UseBackColor = true;
            this.colPrice3.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice3.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice3.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice3.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice3.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice3.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice3.Caption = "前三级价";
            this.colPrice3.DisplayFormat.FormatString = "0.00";
            this.colPrice3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice3.FieldName = "flotPrice3";
            this.colPrice3.Name = "colPrice3";
            this.colPrice3.OptionsColumn.AllowEdit = false;
            this.colPrice3.OptionsColumn.AllowMove = false;
            this.colPrice3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice3.OptionsFilter.AllowAutoFilter = false;
            this.colPrice3.OptionsFilter.AllowFilter = false;
            this.colPrice3.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice3.Visible = true;
            this.colPrice3.Width = 72;
            // 
            // colPrice4
            // 
            this.colPrice4.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice4.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice4.AppearanceCell.Options.UseBackColor = true;
            this.colPrice4.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice4.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice4.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice4.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice4.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice4.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice4.Caption = "前四级价";
            this.colPrice4.DisplayFormat.FormatString = "0.00";
            this.colPrice4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice4.FieldName = "flotPrice4";
            this.colPrice4.Name = "colPrice4";
            this.colPrice4.OptionsColumn.AllowEdit = false;
            this.colPrice4.OptionsColumn.AllowMove = false;
            this.colPrice4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice4.OptionsFilter.AllowAutoFilter = false;
            this.colPrice4.OptionsFilter.AllowFilter = false;
            this.colPrice4.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice4.Visible = true;
            this.colPrice4.Width = 72;
            // 
            // colPrice5
            // 
            this.colPrice5.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice5.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice5.AppearanceCell.Options.UseBackColor = true;
            this.colPrice5.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice5.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice5.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice5.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice5.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice5.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice5.Caption = "前五级价";
            this.colPrice5.DisplayFormat.FormatString = "0.00";
            this.colPrice5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice5.FieldName = "flotPrice5";
            this.colPrice5.Name = "colPrice5";
            this.colPrice5.OptionsColumn.AllowEdit = false;
            this.colPrice5.OptionsColumn.AllowMove = false;
            this.colPrice5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice5.OptionsFilter.AllowAutoFilter = false;
            this.colPrice5.OptionsFilter.AllowFilter = false;
            this.colPrice5.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice5.Visible = true;
            this.colPrice5.Width = 72;
            // 
            // colPrice6
            // 
            this.colPrice6.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice6.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice6.AppearanceCell.Options.UseBackColor = true;
            this.colPrice6.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice6.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice6.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice6.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice6.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice6.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice6.Caption = "前六级价";
            this.colPrice6.DisplayFormat.FormatString = "0.00";
            this.colPrice6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice6.FieldName = "flotPrice6";
            this.colPrice6.Name = "colPrice6";
            this.colPrice6.OptionsColumn.AllowEdit = false;
            this.colPrice6.OptionsColumn.AllowMove = false;
            this.colPrice6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice6.OptionsFilter.AllowAutoFilter = false;
            this.colPrice6.OptionsFilter.AllowFilter = false;
            this.colPrice6.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice6.Visible = true;
            this.colPrice6.Width = 72;
            // 
            // colPrice7
            // 
            this.colPrice7.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice7.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice7.AppearanceCell.Options.UseBackColor = true;
            this.colPrice7.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice7.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice7.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice7.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice7.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice7.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice7.Caption = "前七级价";
            this.colPrice7.DisplayFormat.FormatString = "0.00";
            this.colPrice7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice7.FieldName = "flotPrice7";
            this.colPrice7.Name = "colPrice7";
            this.colPrice7.OptionsColumn.AllowEdit = false;
            this.colPrice7.OptionsColumn.AllowMove = false;
            this.colPrice7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice7.OptionsFilter.AllowAutoFilter = false;
            this.colPrice7.OptionsFilter.AllowFilter = false;
            this.colPrice7.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice7.Visible = true;
            this.colPrice7.Width = 72;
            // 
            // colPrice8
            // 
            this.colPrice8.AppearanceCell.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice8.AppearanceCell.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice8.AppearanceCell.Options.UseBackColor = true;
            this.colPrice8.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice8.AppearanceHeader.BackColor = System.Drawing.Color.PeachPuff;
            this.colPrice8.AppearanceHeader.BorderColor = System.Drawing.Color.PeachPuff;
            this.colPrice8.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice8.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice8.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice8.Caption = "前八级价";
            this.colPrice8.DisplayFormat.FormatString = "0.00";
            this.colPrice8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice8.FieldName = "flotPrice8";
            this.colPrice8.Name = "colPrice8";
            this.colPrice8.OptionsColumn.AllowEdit = false;
            this.colPrice8.OptionsColumn.AllowMove = false;
            this.colPrice8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice8.OptionsFilter.AllowAutoFilter = false;
            this.colPrice8.OptionsFilter.AllowFilter = false;
            this.colPrice8.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice8.Visible = true;
            this.colPrice8.Width = 72;
            // 
            // colOutPrice_f
            // 
            this.colOutPrice_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colOutPrice_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colOutPrice_f.AppearanceCell.Options.UseBackColor = true;
            this.colOutPrice_f.AppearanceCell.Options.UseBorderColor = true;
            this.colOutPrice_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colOutPrice_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colOutPrice_f.AppearanceHeader.Options.UseBackColor = true;
            this.colOutPrice_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colOutPrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice_f.Caption = "出厂价";
            this.colOutPrice_f.DisplayFormat.FormatString = "0.00";
            this.colOutPrice_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutPrice_f.FieldName = "flotOutPrice_f";
            this.colOutPrice_f.Name = "colOutPrice_f";
            this.colOutPrice_f.OptionsColumn.AllowMove = false;
            this.colOutPrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice_f.OptionsFilter.AllowAutoFilter = false;
            this.colOutPrice_f.OptionsFilter.AllowFilter = false;
            this.colOutPrice_f.RowIndex = 1;
            this.colOutPrice_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice_f.Visible = true;
            this.colOutPrice_f.Width = 72;
            // 
            // colSalePrice_f
            // 
            this.colSalePrice_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colSalePrice_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colSalePrice_f.AppearanceCell.Options.UseBackColor = true;
            this.colSalePrice_f.AppearanceCell.Options.UseBorderColor = true;
            this.colSalePrice_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colSalePrice_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colSalePrice_f.AppearanceHeader.Options.UseBackColor = true;
            this.colSalePrice_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colSalePrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colSalePrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSalePrice_f.Caption = "零售价";
            this.colSalePrice_f.DisplayFormat.FormatString = "0.00";
            this.colSalePrice_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalePrice_f.FieldName = "flotSalePrice_f";
            this.colSalePrice_f.Name = "colSalePrice_f";
            this.colSalePrice_f.OptionsColumn.AllowMove = false;
            this.colSalePrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSalePrice_f.OptionsFilter.AllowAutoFilter = false;
            this.colSalePrice_f.OptionsFilter.AllowFilter = false;
            this.colSalePrice_f.RowIndex = 1;
            this.colSalePrice_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colSalePrice_f.Width = 72;
            // 
            // colPrice1_f
            // 
            this.colPrice1_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice1_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice1_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice1_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice1_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice1_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice1_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice1_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice1_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice1_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice1_f.Caption = "一级价";
            this.colPrice1_f.DisplayFormat.FormatString = "0.00";
            this.colPrice1_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice1_f.FieldName = "flotPrice1_f";
            this.colPrice1_f.Name = "colPrice1_f";
            this.colPrice1_f.OptionsColumn.AllowMove = false;
            this.colPrice1_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice1_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice1_f.OptionsFilter.AllowFilter = false;
            this.colPrice1_f.RowIndex = 1;
            this.colPrice1_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice1_f.Visible = true;
            this.colPrice1_f.Width = 72;
            // 
            // colPrice2_f
            // 
            this.colPrice2_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice2_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice2_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice2_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice2_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice2_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice2_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice2_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice2_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice2_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice2_f.Caption = "二级价";
            this.colPrice2_f.DisplayFormat.FormatString = "0.00";
            this.colPrice2_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice2_f.FieldName = "flotPrice2_f";
            this.colPrice2_f.Name = "colPrice2_f";
            this.colPrice2_f.OptionsColumn.AllowMove = false;
            this.colPrice2_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice2_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice2_f.OptionsFilter.AllowFilter = false;
            this.colPrice2_f.RowIndex = 1;
            this.colPrice2_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice2_f.Visible = true;
            this.colPrice2_f.Width = 72;
            // 
            // colPrice3_f
            // 
            this.colPrice3_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice3_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice3_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice3_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice3_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice3_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice3_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice3_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice3_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice3_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice3_f.Caption = "三级价";
            this.colPrice3_f.DisplayFormat.FormatString = "0.00";
            this.colPrice3_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice3_f.FieldName = "flotPrice3_f";
            this.colPrice3_f.Name = "colPrice3_f";
            this.colPrice3_f.OptionsColumn.AllowMove = false;
            this.colPrice3_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice3_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice3_f.OptionsFilter.AllowFilter = false;
            this.colPrice3_f.RowIndex = 1;
            this.colPrice3_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice3_f.Visible = true;
            this.colPrice3_f.Width = 72;
            // 
            // colPrice4_f
            // 
            this.colPrice4_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice4_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice4_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice4_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice4_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice4_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice4_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice4_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice4_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice4_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice4_f.Caption = "四级价";
            this.colPrice4_f.DisplayFormat.FormatString = "0.00";
            this.colPrice4_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice4_f.FieldName = "flotPrice4_f";
            this.colPrice4_f.Name = "colPrice4_f";
            this.colPrice4_f.OptionsColumn.AllowMove = false;
            this.colPrice4_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice4_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice4_f.OptionsFilter.AllowFilter = false;
            this.colPrice4_f.RowIndex = 1;
            this.colPrice4_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice4_f.Visible = true;
            this.colPrice4_f.Width = 72;
            // 
            // colPrice5_f
            // 
            this.colPrice5_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice5_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice5_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice5_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice5_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice5_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice5_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice5_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice5_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice5_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice5_f.Caption = "五级价";
            this.colPrice5_f.DisplayFormat.FormatString = "0.00";
            this.colPrice5_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice5_f.FieldName = "flotPrice5_f";
            this.colPrice5_f.Name = "colPrice5_f";
            this.colPrice5_f.OptionsColumn.AllowMove = false;
            this.colPrice5_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice5_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice5_f.OptionsFilter.AllowFilter = false;
            this.colPrice5_f.RowIndex = 1;
            this.colPrice5_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice5_f.Visible = true;
            this.colPrice5_f.Width = 72;
            // 
            // colPrice6_f
            // 
            this.colPrice6_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice6_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice6_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice6_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice6_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice6_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice6_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice6_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice6_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice6_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice6_f.Caption = "六级价";
            this.colPrice6_f.DisplayFormat.FormatString = "0.00";
            this.colPrice6_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice6_f.FieldName = "flotPrice6_f";
            this.colPrice6_f.Name = "colPrice6_f";
            this.colPrice6_f.OptionsColumn.AllowMove = false;
            this.colPrice6_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice6_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice6_f.OptionsFilter.AllowFilter = false;
            this.colPrice6_f.RowIndex = 1;
            this.colPrice6_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice6_f.Visible = true;
            this.colPrice6_f.Width = 72;
            // 
            // colPrice7_f
            // 
            this.colPrice7_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice7_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice7_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice7_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice7_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice7_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice7_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice7_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice7_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice7_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice7_f.Caption = "七级价";
            this.colPrice7_f.DisplayFormat.FormatString = "0.00";
            this.colPrice7_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice7_f.FieldName = "flotPrice7_f";
            this.colPrice7_f.Name = "colPrice7_f";
            this.colPrice7_f.OptionsColumn.AllowMove = false;
            this.colPrice7_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice7_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice7_f.OptionsFilter.AllowFilter = false;
            this.colPrice7_f.RowIndex = 1;
            this.colPrice7_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice7_f.Visible = true;
            this.colPrice7_f.Width = 72;
            // 
            // colPrice8_f
            // 
            this.colPrice8_f.AppearanceCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice8_f.AppearanceCell.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice8_f.AppearanceCell.Options.UseBackColor = true;
            this.colPrice8_f.AppearanceCell.Options.UseBorderColor = true;
            this.colPrice8_f.AppearanceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice8_f.AppearanceHeader.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.colPrice8_f.AppearanceHeader.Options.UseBackColor = true;
            this.colPrice8_f.AppearanceHeader.Options.UseBorderColor = true;
            this.colPrice8_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice8_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice8_f.Caption = "八级价";
            this.colPrice8_f.DisplayFormat.FormatString = "0.00";
            this.colPrice8_f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice8_f.FieldName = "flotPrice8_f";
            this.colPrice8_f.Name = "colPrice8_f";
            this.colPrice8_f.OptionsColumn.AllowMove = false;
            this.colPrice8_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice8_f.OptionsFilter.AllowAutoFilter = false;
            this.colPrice8_f.OptionsFilter.AllowFilter = false;
            this.colPrice8_f.RowIndex = 1;
            this.colPrice8_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice8_f.Visible = true;
            this.colPrice8_f.Width = 72;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "bandedGridColumn1";
            this.bandedGridColumn1.FieldName = "fchrProductID";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowMove = false;
            this.bandedGridColumn1.Width = 100;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "AK",
            "BC",
            "CA",
            "Co. Cork",
            "CT",
            "DF",
            "GA",
            "ID",
            "IL",
            "Isle of Wight",
            "Lara",
            "MI",
            "MT",
            "NJ",
            "NM",
            "Nueva Esparta",
            "NY",
            "OH",
            "OK",
            "OR",
            "Quebec",
            "RJ",
            "SP",
            "Tachira",
            "WA",
            "WY"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("American Express", "AMEX", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cash", "CASH", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Master", "MASTER", 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Visa", "VISA", 3)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.UseCtrlIncrement = true;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit1.UseCtrlIncrement = true;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.IsFloatValue = false;
            this.repositoryItemSpinEdit2.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            this.repositoryItemSpinEdit2.UseCtrlIncrement = true;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.EditMask = "(\\d{0,3})\\d{3}-\\d{4}";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // frmAdjustManageVouch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 484);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAdjustManageVouch";
            this.Text = "价格调整单编辑";
            this.Load += new System.EventHandler(this.frmAdjustManageVouch_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustPriceVouch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReceiptNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMaker;
        private System.Windows.Forms.DateTimePicker dtpDoDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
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
        private System.Windows.Forms.TextBox txtChecker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMemo;
        private DevExpress.XtraGrid.GridControl grdAdjustPriceVouch;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProdName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOutPrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSalePrice_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice1_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice2_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice3_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice4_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice5_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice6_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice7_f;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice8_f;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.ToolStripButton btnAddRow;
        private System.Windows.Forms.ToolStripButton btnDelRow;
        private System.Windows.Forms.ToolStripSeparator ddd;
        private System.Windows.Forms.ToolStripButton btnExcel;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnViewOrder;
    }
}
