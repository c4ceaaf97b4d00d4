namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    partial class frmDoAdjustPrice
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDoAdjustPrice));
            this.advBandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProductName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOutPrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colZBKC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSJKC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiffKC_Quant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiffKC_Price = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdjustMoney = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWareAutoid = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProdcutName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustOutPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustOutPrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSalePrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrice_f = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFHQuant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBPQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleQuant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdjustQuant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiffQuant = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustAdjustOutPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdjustPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAdjustSalePrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCusAutoid = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPerior = new System.Windows.Forms.ToolStripButton();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.btnLocate = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.cboCustNo = new DevExpress.XtraEditors.LookUpEdit();
            this.cboCustomer = new DevExpress.XtraEditors.LookUpEdit();
            this.txtVouchCode = new DevExpress.XtraEditors.TextEdit();
            this.txtCustomer = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.cboWarehouse = new DevExpress.XtraEditors.LookUpEdit();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboAdjustPriceNo = new DevExpress.XtraEditors.LookUpEdit();
            this.cbmAdjustType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdFH = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVouchCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdjustPriceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAdjustType.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // childLF
            // 
            this.childLF.LookAndFeel.SkinName = "The Asphalt World";
            this.childLF.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.childLF.LookAndFeel.UseWindowsXPTheme = false;
            // 
            // advBandedGridView2
            // 
            this.advBandedGridView2.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2});
            this.advBandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colProductName,
            this.colOutPrice,
            this.colOutPrice_f,
            this.colZBKC,
            this.colSJKC,
            this.colDiffKC_Quant,
            this.colDiffKC_Price,
            this.colAdjustMoney,
            this.bandedGridColumn2,
            this.bandedGridColumn6,
            this.colWareAutoid});
            this.advBandedGridView2.GridControl = this.gridControl1;
            this.advBandedGridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotZBKC", this.colZBKC, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotSJKC", this.colSJKC, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotDiffKC_Quant", this.colDiffKC_Quant, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotDiffKC_Price", this.colDiffKC_Price, "0.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotAdjustMoney", this.colAdjustMoney, "0.00")});
            this.advBandedGridView2.Name = "advBandedGridView2";
            this.advBandedGridView2.OptionsCustomization.AllowFilter = false;
            this.advBandedGridView2.OptionsNavigation.EnterMoveNextColumn = true;
            this.advBandedGridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridView2.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridView2.OptionsView.ShowFooter = true;
            this.advBandedGridView2.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.advBandedGridView2_CellValueChanged);
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "库          存          调          价";
            this.gridBand2.Columns.Add(this.colProductName);
            this.gridBand2.Columns.Add(this.colOutPrice);
            this.gridBand2.Columns.Add(this.colOutPrice_f);
            this.gridBand2.Columns.Add(this.colZBKC);
            this.gridBand2.Columns.Add(this.colSJKC);
            this.gridBand2.Columns.Add(this.colDiffKC_Quant);
            this.gridBand2.Columns.Add(this.colDiffKC_Price);
            this.gridBand2.Columns.Add(this.colAdjustMoney);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 712;
            // 
            // colProductName
            // 
            this.colProductName.AppearanceHeader.Options.UseTextOptions = true;
            this.colProductName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProductName.Caption = "货号";
            this.colProductName.FieldName = "fchrProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.AllowEdit = false;
            this.colProductName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colProductName.Visible = true;
            // 
            // colOutPrice
            // 
            this.colOutPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice.Caption = "原价格";
            this.colOutPrice.FieldName = "flotOutPrice";
            this.colOutPrice.Name = "colOutPrice";
            this.colOutPrice.OptionsColumn.AllowEdit = false;
            this.colOutPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice.Visible = true;
            // 
            // colOutPrice_f
            // 
            this.colOutPrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutPrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutPrice_f.Caption = "新价格";
            this.colOutPrice_f.FieldName = "flotOutPrice_f";
            this.colOutPrice_f.Name = "colOutPrice_f";
            this.colOutPrice_f.OptionsColumn.AllowEdit = false;
            this.colOutPrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutPrice_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colOutPrice_f.Visible = true;
            // 
            // colZBKC
            // 
            this.colZBKC.AppearanceHeader.Options.UseTextOptions = true;
            this.colZBKC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZBKC.Caption = "帐面库存";
            this.colZBKC.FieldName = "flotZBKC";
            this.colZBKC.Name = "colZBKC";
            this.colZBKC.OptionsColumn.AllowEdit = false;
            this.colZBKC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colZBKC.SummaryItem.DisplayFormat = "{0:0}";
            this.colZBKC.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colZBKC.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colZBKC.Visible = true;
            // 
            // colSJKC
            // 
            this.colSJKC.AppearanceHeader.Options.UseTextOptions = true;
            this.colSJKC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSJKC.Caption = "实盘库存";
            this.colSJKC.FieldName = "flotSJKC";
            this.colSJKC.Name = "colSJKC";
            this.colSJKC.OptionsColumn.AllowEdit = false;
            this.colSJKC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSJKC.SummaryItem.DisplayFormat = "{0:0}";
            this.colSJKC.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSJKC.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colSJKC.Visible = true;
            // 
            // colDiffKC_Quant
            // 
            this.colDiffKC_Quant.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiffKC_Quant.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiffKC_Quant.Caption = "盘点损益数量";
            this.colDiffKC_Quant.FieldName = "flotDiffKC_Quant";
            this.colDiffKC_Quant.Name = "colDiffKC_Quant";
            this.colDiffKC_Quant.OptionsColumn.AllowEdit = false;
            this.colDiffKC_Quant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiffKC_Quant.SummaryItem.DisplayFormat = "{0:0}";
            this.colDiffKC_Quant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiffKC_Quant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDiffKC_Quant.Visible = true;
            this.colDiffKC_Quant.Width = 104;
            // 
            // colDiffKC_Price
            // 
            this.colDiffKC_Price.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiffKC_Price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiffKC_Price.Caption = "盘点损益金额";
            this.colDiffKC_Price.FieldName = "flotDiffKC_Price";
            this.colDiffKC_Price.Name = "colDiffKC_Price";
            this.colDiffKC_Price.OptionsColumn.AllowEdit = false;
            this.colDiffKC_Price.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiffKC_Price.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colDiffKC_Price.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiffKC_Price.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDiffKC_Price.Visible = true;
            this.colDiffKC_Price.Width = 116;
            // 
            // colAdjustMoney
            // 
            this.colAdjustMoney.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdjustMoney.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustMoney.Caption = "库存价差损失";
            this.colAdjustMoney.DisplayFormat.FormatString = "0.00";
            this.colAdjustMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjustMoney.FieldName = "flotAdjustMoney";
            this.colAdjustMoney.Name = "colAdjustMoney";
            this.colAdjustMoney.OptionsColumn.AllowEdit = false;
            this.colAdjustMoney.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdjustMoney.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colAdjustMoney.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjustMoney.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colAdjustMoney.Visible = true;
            this.colAdjustMoney.Width = 117;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "bandedGridColumn2";
            this.bandedGridColumn2.FieldName = "fchrProductID";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.Caption = "bandedGridColumn6";
            this.bandedGridColumn6.FieldName = "fchrUnitID";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colWareAutoid
            // 
            this.colWareAutoid.Caption = "bandedGridColumn4";
            this.colWareAutoid.FieldName = "autoid";
            this.colWareAutoid.Name = "colWareAutoid";
            this.colWareAutoid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            gridLevelNode1.LevelTemplate = this.advBandedGridView2;
            gridLevelNode1.RelationName = "MainView1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(954, 441);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this.advBandedGridView2});
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colProdcutName,
            this.colPrice,
            this.colPrice_f,
            this.colCustOutPrice,
            this.colCustOutPrice_f,
            this.colFHQuant,
            this.colBPQty,
            this.colSaleQuant,
            this.colAdjustQuant,
            this.colDiffQuant,
            this.colCustAdjustOutPrice,
            this.colAdjustPrice,
            this.bandedGridColumn1,
            this.bandedGridColumn5,
            this.bandedGridColumn7,
            this.colSalePrice_f,
            this.colSalePrice,
            this.colAdjustSalePrice,
            this.colCusAutoid});
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotFHQuant", this.colFHQuant, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotAdjustQuant", this.colAdjustQuant, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotSaleQuant", this.colSaleQuant, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotDiffQuant", this.colDiffQuant, "0"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotAdjustOutPrice", this.colCustAdjustOutPrice, "0.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotAdjustPrice", this.colAdjustPrice, "0.00"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotAdjustSalePrice", this.colAdjustSalePrice, "0.00")});
            this.advBandedGridView1.HorzScrollStep = 1;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsCustomization.AllowFilter = false;
            this.advBandedGridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridView1.OptionsView.ShowFooter = true;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.advBandedGridView1_CellValueChanged);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.AutoFillDown = false;
            this.gridBand1.Caption = "客          户          调          价";
            this.gridBand1.Columns.Add(this.colProdcutName);
            this.gridBand1.Columns.Add(this.colCustOutPrice);
            this.gridBand1.Columns.Add(this.colCustOutPrice_f);
            this.gridBand1.Columns.Add(this.colSalePrice);
            this.gridBand1.Columns.Add(this.colSalePrice_f);
            this.gridBand1.Columns.Add(this.colPrice);
            this.gridBand1.Columns.Add(this.colPrice_f);
            this.gridBand1.Columns.Add(this.colFHQuant);
            this.gridBand1.Columns.Add(this.colBPQty);
            this.gridBand1.Columns.Add(this.colSaleQuant);
            this.gridBand1.Columns.Add(this.colAdjustQuant);
            this.gridBand1.Columns.Add(this.colDiffQuant);
            this.gridBand1.Columns.Add(this.colCustAdjustOutPrice);
            this.gridBand1.Columns.Add(this.colAdjustPrice);
            this.gridBand1.Columns.Add(this.colAdjustSalePrice);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 1117;
            // 
            // colProdcutName
            // 
            this.colProdcutName.AppearanceHeader.Options.UseTextOptions = true;
            this.colProdcutName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProdcutName.Caption = "货号";
            this.colProdcutName.FieldName = "fchrProductName";
            this.colProdcutName.Name = "colProdcutName";
            this.colProdcutName.OptionsColumn.AllowEdit = false;
            this.colProdcutName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colProdcutName.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colProdcutName.Visible = true;
            // 
            // colCustOutPrice
            // 
            this.colCustOutPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustOutPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustOutPrice.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustOutPrice.Caption = "原出厂价";
            this.colCustOutPrice.FieldName = "flotOutPrice";
            this.colCustOutPrice.Name = "colCustOutPrice";
            this.colCustOutPrice.OptionsColumn.AllowEdit = false;
            this.colCustOutPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCustOutPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCustOutPrice.Visible = true;
            this.colCustOutPrice.Width = 107;
            // 
            // colCustOutPrice_f
            // 
            this.colCustOutPrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustOutPrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustOutPrice_f.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustOutPrice_f.Caption = "现出厂价";
            this.colCustOutPrice_f.FieldName = "flotOutPrice_f";
            this.colCustOutPrice_f.Name = "colCustOutPrice_f";
            this.colCustOutPrice_f.OptionsColumn.AllowEdit = false;
            this.colCustOutPrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCustOutPrice_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCustOutPrice_f.Visible = true;
            // 
            // colSalePrice
            // 
            this.colSalePrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colSalePrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSalePrice.Caption = "原零售价";
            this.colSalePrice.FieldName = "flotSalePrice";
            this.colSalePrice.Name = "colSalePrice";
            this.colSalePrice.OptionsColumn.AllowEdit = false;
            this.colSalePrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSalePrice.Visible = true;
            this.colSalePrice.Width = 68;
            // 
            // colSalePrice_f
            // 
            this.colSalePrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colSalePrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSalePrice_f.Caption = "现零售价";
            this.colSalePrice_f.FieldName = "flotSalePrice_f";
            this.colSalePrice_f.Name = "colSalePrice_f";
            this.colSalePrice_f.OptionsColumn.AllowEdit = false;
            this.colSalePrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSalePrice_f.Visible = true;
            this.colSalePrice_f.Width = 68;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice.Caption = "原结算价";
            this.colPrice.FieldName = "flotPrice";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice.Visible = true;
            // 
            // colPrice_f
            // 
            this.colPrice_f.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice_f.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice_f.Caption = "现结算价";
            this.colPrice_f.FieldName = "flotPrice_f";
            this.colPrice_f.Name = "colPrice_f";
            this.colPrice_f.OptionsColumn.AllowEdit = false;
            this.colPrice_f.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPrice_f.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colPrice_f.Visible = true;
            this.colPrice_f.Width = 65;
            // 
            // colFHQuant
            // 
            this.colFHQuant.AppearanceHeader.Options.UseTextOptions = true;
            this.colFHQuant.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFHQuant.Caption = "发货数量";
            this.colFHQuant.FieldName = "flotFHQuant";
            this.colFHQuant.Name = "colFHQuant";
            this.colFHQuant.OptionsColumn.AllowEdit = false;
            this.colFHQuant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFHQuant.SummaryItem.DisplayFormat = "{0:0}";
            this.colFHQuant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colFHQuant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colFHQuant.Visible = true;
            this.colFHQuant.Width = 67;
            // 
            // colBPQty
            // 
            this.colBPQty.Caption = "结算准备数";
            this.colBPQty.FieldName = "flotBPQty";
            this.colBPQty.Name = "colBPQty";
            this.colBPQty.OptionsColumn.AllowEdit = false;
            this.colBPQty.OptionsColumn.AllowFocus = false;
            this.colBPQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBPQty.SummaryItem.DisplayFormat = "{0:0}";
            this.colBPQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBPQty.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colBPQty.Visible = true;
            // 
            // colSaleQuant
            // 
            this.colSaleQuant.AppearanceHeader.Options.UseTextOptions = true;
            this.colSaleQuant.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSaleQuant.Caption = "已结算数量";
            this.colSaleQuant.FieldName = "flotSaleQuant";
            this.colSaleQuant.Name = "colSaleQuant";
            this.colSaleQuant.OptionsColumn.AllowEdit = false;
            this.colSaleQuant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSaleQuant.SummaryItem.DisplayFormat = "{0:0}";
            this.colSaleQuant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSaleQuant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colSaleQuant.Visible = true;
            this.colSaleQuant.Width = 72;
            // 
            // colAdjustQuant
            // 
            this.colAdjustQuant.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdjustQuant.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustQuant.Caption = "调价数";
            this.colAdjustQuant.FieldName = "flotAdjustQuant";
            this.colAdjustQuant.Name = "colAdjustQuant";
            this.colAdjustQuant.OptionsColumn.AllowEdit = false;
            this.colAdjustQuant.OptionsColumn.AllowFocus = false;
            this.colAdjustQuant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdjustQuant.OptionsFilter.AllowAutoFilter = false;
            this.colAdjustQuant.SummaryItem.DisplayFormat = "{0:0}";
            this.colAdjustQuant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjustQuant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colAdjustQuant.Visible = true;
            this.colAdjustQuant.Width = 72;
            // 
            // colDiffQuant
            // 
            this.colDiffQuant.AppearanceHeader.Options.UseTextOptions = true;
            this.colDiffQuant.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDiffQuant.Caption = "数量差异";
            this.colDiffQuant.FieldName = "flotDiffQuant";
            this.colDiffQuant.Name = "colDiffQuant";
            this.colDiffQuant.OptionsColumn.AllowEdit = false;
            this.colDiffQuant.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiffQuant.OptionsFilter.AllowAutoFilter = false;
            this.colDiffQuant.SummaryItem.DisplayFormat = "{0:0}";
            this.colDiffQuant.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiffQuant.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDiffQuant.Visible = true;
            this.colDiffQuant.Width = 68;
            // 
            // colCustAdjustOutPrice
            // 
            this.colCustAdjustOutPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustAdjustOutPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustAdjustOutPrice.Caption = "出厂价差异";
            this.colCustAdjustOutPrice.DisplayFormat.FormatString = "0.00";
            this.colCustAdjustOutPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCustAdjustOutPrice.FieldName = "flotAdjustOutPrice";
            this.colCustAdjustOutPrice.Name = "colCustAdjustOutPrice";
            this.colCustAdjustOutPrice.OptionsColumn.AllowEdit = false;
            this.colCustAdjustOutPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCustAdjustOutPrice.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colCustAdjustOutPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCustAdjustOutPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colCustAdjustOutPrice.Visible = true;
            this.colCustAdjustOutPrice.Width = 77;
            // 
            // colAdjustPrice
            // 
            this.colAdjustPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdjustPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustPrice.Caption = "结算价差异";
            this.colAdjustPrice.DisplayFormat.FormatString = "0.00";
            this.colAdjustPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjustPrice.FieldName = "flotAdjustPrice";
            this.colAdjustPrice.Name = "colAdjustPrice";
            this.colAdjustPrice.OptionsColumn.AllowEdit = false;
            this.colAdjustPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdjustPrice.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colAdjustPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjustPrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colAdjustPrice.Visible = true;
            this.colAdjustPrice.Width = 78;
            // 
            // colAdjustSalePrice
            // 
            this.colAdjustSalePrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdjustSalePrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustSalePrice.Caption = "零售价差异";
            this.colAdjustSalePrice.DisplayFormat.FormatString = "0.00";
            this.colAdjustSalePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjustSalePrice.FieldName = "flotAdjustSalePrice";
            this.colAdjustSalePrice.Name = "colAdjustSalePrice";
            this.colAdjustSalePrice.OptionsColumn.AllowEdit = false;
            this.colAdjustSalePrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAdjustSalePrice.SummaryItem.DisplayFormat = "{0:0.00}";
            this.colAdjustSalePrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjustSalePrice.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colAdjustSalePrice.Visible = true;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "bandedGridColumn1";
            this.bandedGridColumn1.FieldName = "fchrProductID";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // bandedGridColumn5
            // 
            this.bandedGridColumn5.Caption = "bandedGridColumn5";
            this.bandedGridColumn5.FieldName = "fchrUnitID";
            this.bandedGridColumn5.Name = "bandedGridColumn5";
            this.bandedGridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.Caption = "bandedGridColumn7";
            this.bandedGridColumn7.FieldName = "flotReBate";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colCusAutoid
            // 
            this.colCusAutoid.Caption = "bandedGridColumn3";
            this.colCusAutoid.FieldName = "autoid";
            this.colCusAutoid.Name = "colCusAutoid";
            this.colCusAutoid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.toolStripSeparator1,
            this.btnSave,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.btnPerior,
            this.btnFirst,
            this.btnNext,
            this.toolStripButton1,
            this.btnLast,
            this.btnCancel,
            this.btnLocate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 25);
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
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.Text = "执行调价";
            this.btnSave.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton1.Text = "补调价";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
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
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(51, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLocate
            // 
            this.btnLocate.Image = ((System.Drawing.Image)(resources.GetObject("btnLocate.Image")));
            this.btnLocate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Size = new System.Drawing.Size(75, 22);
            this.btnLocate.Text = "查询单据";
            this.btnLocate.ToolTipText = "查询单据";
            this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.textEdit1);
            this.panel1.Controls.Add(this.cboCustNo);
            this.panel1.Controls.Add(this.cboCustomer);
            this.panel1.Controls.Add(this.txtVouchCode);
            this.panel1.Controls.Add(this.txtCustomer);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Controls.Add(this.cboWarehouse);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboAdjustPriceNo);
            this.panel1.Controls.Add(this.cbmAdjustType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(954, 63);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(647, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 25);
            this.btnOK.TabIndex = 138;
            this.btnOK.Text = "列出明细";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(231, 9);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(172, 21);
            this.textEdit1.TabIndex = 40;
            this.textEdit1.Visible = false;
            // 
            // cboCustNo
            // 
            this.cboCustNo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboCustNo.Location = new System.Drawing.Point(160, 36);
            this.cboCustNo.Name = "cboCustNo";
            this.cboCustNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustNo", "客户编码", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustName", "客户名称", 120),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrMan", "联系人", 80),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrTel", "联系电话", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrAddress", "地址", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboCustNo.Properties.DataSource = this.bindingSource2;
            this.cboCustNo.Properties.DisplayMember = "fchrCustName";
            this.cboCustNo.Properties.PopupWidth = 600;
            this.cboCustNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboCustNo.Properties.ValueMember = "fchrCustID";
            this.cboCustNo.Size = new System.Drawing.Size(178, 21);
            this.cboCustNo.TabIndex = 39;
            this.cboCustNo.EditValueChanged += new System.EventHandler(this.cboCustNo_EditValueChanged);
            // 
            // cboCustomer
            // 
            this.cboCustomer.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboCustomer.Location = new System.Drawing.Point(66, 36);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustNo", "客户编码", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustName", "客户名称", 120),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrMan", "联系人", 80),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrTel", "联系电话", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrAddress", "地址", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboCustomer.Properties.DataSource = this.bindingSource2;
            this.cboCustomer.Properties.DisplayMember = "fchrCustNo";
            this.cboCustomer.Properties.PopupWidth = 600;
            this.cboCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboCustomer.Properties.ValueMember = "fchrCustID";
            this.cboCustomer.Size = new System.Drawing.Size(88, 21);
            this.cboCustomer.TabIndex = 34;
            this.cboCustomer.EditValueChanged += new System.EventHandler(this.cboCustomer_EditValueChanged);
            // 
            // txtVouchCode
            // 
            this.txtVouchCode.Location = new System.Drawing.Point(427, 36);
            this.txtVouchCode.Name = "txtVouchCode";
            this.txtVouchCode.Properties.ReadOnly = true;
            this.txtVouchCode.Size = new System.Drawing.Size(200, 21);
            this.txtVouchCode.TabIndex = 38;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(66, 36);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Properties.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(196, 21);
            this.txtCustomer.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 36;
            this.label3.Text = "调价日期";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(66, 11);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(118, 21);
            this.dtpDate.TabIndex = 35;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboWarehouse.Location = new System.Drawing.Point(65, 36);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "仓库编码", 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "仓库名称", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboWarehouse.Properties.DataSource = this.bindingSource3;
            this.cboWarehouse.Properties.DisplayMember = "fchrCodeName";
            this.cboWarehouse.Properties.ValueMember = "fchrCodeID";
            this.cboWarehouse.Size = new System.Drawing.Size(215, 21);
            this.cboWarehouse.TabIndex = 33;
            this.cboWarehouse.Visible = false;
            this.cboWarehouse.EditValueChanged += new System.EventHandler(this.cboWarehouse_EditValueChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 41);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 32;
            this.lblName.Text = "选择客户";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "选择调价单号";
            // 
            // cboAdjustPriceNo
            // 
            this.cboAdjustPriceNo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cboAdjustPriceNo.Location = new System.Drawing.Point(427, 36);
            this.cboAdjustPriceNo.Name = "cboAdjustPriceNo";
            this.cboAdjustPriceNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAdjustPriceNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrReceiptNo", "调价单号", 100),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fdtmDate", "单据日期", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fdtmUseDate", "执行日期", 80, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchremployeeName", "制单人", 60, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrAdjustPriceID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboAdjustPriceNo.Properties.DataSource = this.bindingSource1;
            this.cboAdjustPriceNo.Properties.DisplayMember = "fchrReceiptNo";
            this.cboAdjustPriceNo.Properties.PopupWidth = 400;
            this.cboAdjustPriceNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboAdjustPriceNo.Properties.ValueMember = "fchrAdjustPriceID";
            this.cboAdjustPriceNo.Size = new System.Drawing.Size(214, 21);
            this.cboAdjustPriceNo.TabIndex = 30;
            this.cboAdjustPriceNo.EditValueChanged += new System.EventHandler(this.cboAdjustPriceNo_EditValueChanged);
            // 
            // cbmAdjustType
            // 
            this.cbmAdjustType.EditValue = "按客户调价";
            this.cbmAdjustType.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cbmAdjustType.Location = new System.Drawing.Point(774, 3);
            this.cbmAdjustType.Name = "cbmAdjustType";
            this.cbmAdjustType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbmAdjustType.Properties.Appearance.Options.UseFont = true;
            this.cbmAdjustType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmAdjustType.Properties.Items.AddRange(new object[] {
            "按客户调价",
            "按仓库调价"});
            this.cbmAdjustType.Size = new System.Drawing.Size(113, 23);
            this.cbmAdjustType.TabIndex = 29;
            this.cbmAdjustType.Visible = false;
            this.cbmAdjustType.SelectedIndexChanged += new System.EventHandler(this.cbmAdjustType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Indigo;
            this.label1.Location = new System.Drawing.Point(701, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "调价方式";
            this.label1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.gridControl1);
            this.panel2.Controls.Add(this.grdFH);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(954, 441);
            this.panel2.TabIndex = 3;
            // 
            // grdFH
            // 
            this.grdFH.EmbeddedNavigator.Name = "";
            this.grdFH.Location = new System.Drawing.Point(12, 71);
            this.grdFH.MainView = this.gridView1;
            this.grdFH.Name = "grdFH";
            this.grdFH.Size = new System.Drawing.Size(777, 408);
            this.grdFH.TabIndex = 13;
            this.grdFH.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdFH.Visible = false;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn6});
            this.gridView1.GridControl = this.grdFH;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "flotFHQuant", this.gridColumn5, "合计={0}", 0)});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "单据号";
            this.gridColumn1.FieldName = "fchrStockReceiptNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 151;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "单据日期";
            this.gridColumn2.FieldName = "fdtmDate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 104;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "货号";
            this.gridColumn4.FieldName = "fchrProductName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 150;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "数量";
            this.gridColumn5.FieldName = "flotFHQuant";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 154;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "单价";
            this.gridColumn3.FieldName = "flotPrice";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "金额";
            this.gridColumn6.FieldName = "flotAmount";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // frmDoAdjustPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 529);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmDoAdjustPrice";
            this.Text = "执行价格调整单";
            this.Load += new System.EventHandler(this.frmDoAdjustPrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVouchCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdjustPriceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAdjustType.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
