/*
 * Lists price adjustment vouchers filtered by a date range, a voucher number and either a customer
 * or a warehouse, and hands the chosen row's autoid back to the caller. The caller sets GetServer,
 * and optionally bIfAdjByCus, before the form loads, because Load fills the lookups and runs a
 * first query through that object. Every request goes through ExecuteBussiness with code "340003"
 * and an XML root whose attributes pick the query. A negative result shows the returned XML as the
 * error text. Picking a row stores its autoid in FieldValue, sets DialogResult to OK and hides the
 * form.
 */
namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
	using IntfCommon;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraGrid.Views.Grid;
	

	public class FrmSelVouch : SystemBaseForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DateTimePicker dtpDate_End;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtpDate_Start;
		private DevExpress.XtraGrid.GridControl grdFH;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Label Label1;
		private DevExpress.XtraGrid.Columns.GridColumn colVouchNo;
		private DevExpress.XtraGrid.Columns.GridColumn colDate;
		private DevExpress.XtraGrid.Columns.GridColumn colCusName;
		private DevExpress.XtraGrid.Columns.GridColumn colWareCode;
		private DevExpress.XtraGrid.Columns.GridColumn colAutoid;
		private DevExpress.XtraGrid.Columns.GridColumn colCustNo;
		private DevExpress.XtraGrid.Columns.GridColumn colWareName;
		private System.Windows.Forms.Button btnSel;
		private System.Windows.Forms.Button btnQuery;
		private DevExpress.XtraEditors.LookUpEdit cboWarehouse;
		private System.Windows.Forms.Label lblName;
		private DevExpress.XtraEditors.LookUpEdit cboCustomer;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.BindingSource bindingSource2;
		private System.Windows.Forms.BindingSource bindingSource3;
		private DevExpress.XtraEditors.LookUpEdit txtReceiptNo;
		private System.Windows.Forms.Button btnDefault;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the autoid of the chosen row as a string, and stays empty until a row is picked
		/// with btnSel_Click.
		/// </summary>
		private string tsFieldValue="";
		/// <summary>
		/// Chooses customer mode or warehouse mode; Load and btnQuery_Click both branch on it.
		/// </summary>
		private bool bByCust =false;
		public FrmSelVouch()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		public TORRAVIO.OfflineDRP.Bussiness.BussinessDistribute GetServer
		{
			set{m_BussDist=value;}
		}

		/// <summary>
		/// Shows the customer columns and lookup or the warehouse ones, never both. It must be set
		/// before Load, which reads bByCust to decide which list to fetch.
		/// </summary>
		public bool bIfAdjByCus
		{
			set{
				bByCust=value;
				colCusName.Visible=bByCust;
				colCustNo.Visible=bByCust;
				colWareCode.Visible=!bByCust;
				colWareName.Visible=!bByCust;
				cboCustomer.Visible=bByCust;
				cboWarehouse.Visible=!bByCust;

				if (bByCust) lblName.Text="选择客户"; else lblName.Text="选择仓库";
			}
		}
 
		/// <summary>
		/// Only meaningful after the form returns DialogResult.OK.
		/// </summary>
		public string FieldValue
		{
			get{ return tsFieldValue;}
		}

 

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDefault = new System.Windows.Forms.Button();
			this.txtReceiptNo = new DevExpress.XtraEditors.LookUpEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.cboWarehouse = new DevExpress.XtraEditors.LookUpEdit();
			this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
			this.lblName = new System.Windows.Forms.Label();
			this.cboCustomer = new DevExpress.XtraEditors.LookUpEdit();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.btnQuery = new System.Windows.Forms.Button();
			this.btnSel = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.dtpDate_End = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpDate_Start = new System.Windows.Forms.DateTimePicker();
			this.grdFH = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colVouchNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCusName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWareCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWareName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAutoid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCustomer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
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
			// panel1
			// 
			this.panel1.Controls.Add(this.btnDefault);
			this.panel1.Controls.Add(this.txtReceiptNo);
			this.panel1.Controls.Add(this.cboWarehouse);
			this.panel1.Controls.Add(this.lblName);
			this.panel1.Controls.Add(this.cboCustomer);
			this.panel1.Controls.Add(this.btnQuery);
			this.panel1.Controls.Add(this.btnSel);
			this.panel1.Controls.Add(this.Label1);
			this.panel1.Controls.Add(this.dtpDate_End);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.dtpDate_Start);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(587, 69);
			this.panel1.TabIndex = 40;
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(364, 38);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(64, 25);
			this.btnDefault.TabIndex = 52;
			this.btnDefault.Text = "清空";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// txtReceiptNo
			// 
			this.txtReceiptNo.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtReceiptNo.Location = new System.Drawing.Point(403, 11);
			this.txtReceiptNo.Name = "txtReceiptNo";
			this.txtReceiptNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtReceiptNo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrReceiptNo", "调价单号", 100)});
			this.txtReceiptNo.Properties.DataSource = this.bindingSource1;
			this.txtReceiptNo.Properties.DisplayMember = "fchrReceiptNo";
			this.txtReceiptNo.Properties.NullText = "请选择...";
			this.txtReceiptNo.Properties.ValueMember = "fchrReceiptNo";
			this.txtReceiptNo.Size = new System.Drawing.Size(172, 21);
			this.txtReceiptNo.TabIndex = 51;
			// 
			// cboWarehouse
			// 
			this.cboWarehouse.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboWarehouse.Location = new System.Drawing.Point(77, 40);
			this.cboWarehouse.Name = "cboWarehouse";
			this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboWarehouse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCode", "仓库编码", 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeName", "仓库名称", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCodeID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.cboWarehouse.Properties.DataSource = this.bindingSource3;
			this.cboWarehouse.Properties.DisplayMember = "fchrCodeName";
			this.cboWarehouse.Properties.NullText = "请选择...";
			this.cboWarehouse.Properties.ValueMember = "fchrCodeID";
			this.cboWarehouse.Size = new System.Drawing.Size(252, 21);
			this.cboWarehouse.TabIndex = 49;
			this.cboWarehouse.Visible = false;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(18, 45);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(53, 12);
			this.lblName.TabIndex = 48;
			this.lblName.Text = "选择客户";
			// 
			// cboCustomer
			// 
			this.cboCustomer.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboCustomer.Location = new System.Drawing.Point(77, 40);
			this.cboCustomer.Name = "cboCustomer";
			this.cboCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboCustomer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustNo", "客户编码", 60),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustName", "客户名称", 120),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrMan", "联系人", 80, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrTel", "联系电话", 100, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrAddress", "地址", 100, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fchrCustID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.cboCustomer.Properties.DataSource = this.bindingSource2;
			this.cboCustomer.Properties.DisplayMember = "fchrCustName";
			this.cboCustomer.Properties.NullText = "请选择...";
			this.cboCustomer.Properties.PopupWidth = 600;
			this.cboCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cboCustomer.Properties.ValueMember = "fchrCustID";
			this.cboCustomer.Size = new System.Drawing.Size(252, 21);
			this.cboCustomer.TabIndex = 50;
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(434, 39);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(64, 25);
			this.btnQuery.TabIndex = 47;
			this.btnQuery.Text = "查询";
			this.btnQuery.UseVisualStyleBackColor = true;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// btnSel
			// 
			this.btnSel.Location = new System.Drawing.Point(504, 39);
			this.btnSel.Name = "btnSel";
			this.btnSel.Size = new System.Drawing.Size(71, 25);
			this.btnSel.TabIndex = 45;
			this.btnSel.Text = "查看明细";
			this.btnSel.UseVisualStyleBackColor = true;
			this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(344, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(53, 12);
			this.Label1.TabIndex = 43;
			this.Label1.Text = "调价单号";
			// 
			// dtpDate_End
			// 
			this.dtpDate_End.Location = new System.Drawing.Point(211, 12);
			this.dtpDate_End.Name = "dtpDate_End";
			this.dtpDate_End.Size = new System.Drawing.Size(118, 21);
			this.dtpDate_End.TabIndex = 42;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 41;
			this.label3.Text = "调价日期";
			// 
			// dtpDate_Start
			// 
			this.dtpDate_Start.Location = new System.Drawing.Point(77, 12);
			this.dtpDate_Start.Name = "dtpDate_Start";
			this.dtpDate_Start.Size = new System.Drawing.Size(118, 21);
			this.dtpDate_Start.TabIndex = 40;
			// 
			// grdFH
			// 
			this.grdFH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdFH.EmbeddedNavigator.Name = "";
			this.grdFH.Location = new System.Drawing.Point(0, 69);
			this.grdFH.MainView = this.gridView1;
			this.grdFH.Name = "grdFH";
			this.grdFH.Size = new System.Drawing.Size(587, 285);
			this.grdFH.TabIndex = 41;
			this.grdFH.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colVouchNo,
            this.colDate,
            this.colCustNo,
            this.colCusName,
            this.colWareCode,
            this.colWareName,
            this.colAutoid});
			this.gridView1.GridControl = this.grdFH;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView1.OptionsView.EnableAppearanceOddRow = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
			// 
			// colVouchNo
			// 
			this.colVouchNo.AppearanceHeader.Options.UseTextOptions = true;
			this.colVouchNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colVouchNo.Caption = "调价单号";
			this.colVouchNo.FieldName = "fchrReceiptNo";
			this.colVouchNo.Name = "colVouchNo";
			this.colVouchNo.OptionsColumn.AllowEdit = false;
			this.colVouchNo.Visible = true;
			this.colVouchNo.VisibleIndex = 0;
			// 
			// colDate
			// 
			this.colDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDate.Caption = "调价日期";
			this.colDate.FieldName = "fdtmDate";
			this.colDate.Name = "colDate";
			this.colDate.OptionsColumn.AllowEdit = false;
			this.colDate.Visible = true;
			this.colDate.VisibleIndex = 3;
			// 
			// colCustNo
			// 
			this.colCustNo.AppearanceHeader.Options.UseTextOptions = true;
			this.colCustNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCustNo.Caption = "客户编码";
			this.colCustNo.FieldName = "fchrCustNo";
			this.colCustNo.Name = "colCustNo";
			this.colCustNo.OptionsColumn.AllowEdit = false;
			this.colCustNo.Visible = true;
			this.colCustNo.VisibleIndex = 4;
			// 
			// colCusName
			// 
			this.colCusName.AppearanceHeader.Options.UseTextOptions = true;
			this.colCusName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCusName.Caption = "客户名称";
			this.colCusName.FieldName = "fchrCustName";
			this.colCusName.Name = "colCusName";
			this.colCusName.OptionsColumn.AllowEdit = false;
			this.colCusName.Visible = true;
			this.colCusName.VisibleIndex = 1;
			// 
			// colWareCode
			// 
			this.colWareCode.AppearanceHeader.Options.UseTextOptions = true;
			this.colWareCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colWareCode.Caption = "仓库编码";
			this.colWareCode.FieldName = "fchrCode";
			this.colWareCode.Name = "colWareCode";
			this.colWareCode.OptionsColumn.AllowEdit = false;
			this.colWareCode.Visible = true;
			this.colWareCode.VisibleIndex = 2;
			// 
			// colWareName
			// 
			this.colWareName.AppearanceHeader.Options.UseTextOptions = true;
			this.colWareName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colWareName.Caption = "仓库名称";
			this.colWareName.FieldName = "fchrCodeName";
			this.colWareName.Name = "colWareName";
			this.colWareName.OptionsColumn.AllowEdit = false;
			this.colWareName.Visible = true;
			this.colWareName.VisibleIndex = 5;
			// 
			// colAutoid
			// 
			this.colAutoid.AppearanceHeader.Options.UseTextOptions = true;
			this.colAutoid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colAutoid.Caption = "ID";
			this.colAutoid.FieldName = "autoid";
			this.colAutoid.Name = "colAutoid";
			this.colAutoid.OptionsColumn.AllowEdit = false;
			// 
			// FrmSelVouch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(587, 354);
			this.Controls.Add(this.grdFH);
			this.Controls.Add(this.panel1);
			this.Name = "FrmSelVouch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "单据一览";
			this.Load += new System.EventHandler(this.FrmSelVouch_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiptNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCustomer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdFH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSel_Click(object sender, System.EventArgs e) {
			// A negative handle, such as on an empty grid, does nothing and leaves the form open.
			if (gridView1.FocusedRowHandle <0) return;
			// Reads the "autoid" field through the hidden colAutoid column, so the value is
			// available even though it is not shown.
			tsFieldValue = gridView1.GetRowCellValue(gridView1.FocusedRowHandle,colAutoid.FieldName).ToString();
			DialogResult=DialogResult.OK;
			// The form is hidden rather than closed.
			this.Hide();
		}

		/// <summary>
		/// A double-click selects the focused row exactly as the button does.
		/// </summary>
		private void gridView1_DoubleClick(object sender, System.EventArgs e) {
			btnSel_Click(sender,e);
		}

		private void btnQuery_Click(object sender, System.EventArgs e) {
			m_XML.LoadXml("<Root/>");
			m_XML.DocumentElement.SetAttribute("Action","Query");
			m_XML.DocumentElement.SetAttribute("QueryType","QueryAdjPriceList");
			string sReceiptNo;
			// With nothing chosen, the lookup's text is its NullText, which is treated here as "no
			// voucher filter".
			if (txtReceiptNo.Text.Trim()=="请选择...") {
				txtReceiptNo.EditValue=null;
				sReceiptNo="";
			} else {
				sReceiptNo=txtReceiptNo.Text.Trim();
			}
			m_XML.DocumentElement.SetAttribute("AdjustPriceNo",sReceiptNo);
			// Only the date part is sent; the time of day is dropped by the format.
			m_XML.DocumentElement.SetAttribute("dStart",dtpDate_Start.Value.ToString("yyyy-MM-dd"));
			m_XML.DocumentElement.SetAttribute("dEnd",dtpDate_End.Value.ToString("yyyy-MM-dd"));
			// fchrGuid carries the lookup's ValueMember, either fchrCustID or fchrCodeID, or an
			// empty string when nothing is selected.
			if (bByCust) {
				m_XML.DocumentElement.SetAttribute("bByCus","1");
				if (cboCustomer.EditValue==null) m_XML.DocumentElement.SetAttribute("fchrGuid",""); else
				m_XML.DocumentElement.SetAttribute("fchrGuid",cboCustomer.EditValue.ToString());

			} else {
				m_XML.DocumentElement.SetAttribute("bByCus","0");
				if (cboWarehouse.EditValue==null) m_XML.DocumentElement.SetAttribute("fchrGuid",""); else
				m_XML.DocumentElement.SetAttribute("fchrGuid",cboWarehouse.EditValue.ToString());
			}
			string sXML=m_XML.OuterXml;
			DataTable dt=null;
			// sXML is passed by reference; on failure it comes back holding the error text shown
			// below.
			int liRes = m_BussDist.ExecuteBussiness("340003" ,ref sXML,ref dt);
			if (liRes<0) {
				this.DisplayErrorInfo(sXML, "读取调价信息失败");
				return;
			}
			// On failure this line is skipped, so the grid keeps its previous results.
			grdFH.DataSource=dt;
		}

		private void FrmSelVouch_Load(object sender, System.EventArgs e) {
			dtpDate_Start.Value=System.DateTime.Today.Date;
			dtpDate_End.Value=System.DateTime.Today.Date;
			// Fills the filter list for the current mode, then the voucher numbers, then runs a
			// query for today to today.
			if (bByCust) GetCustomer(); else GetWareHouse();
			GetPriceNo();
			btnQuery_Click(sender,e);
		}

		private void GetCustomer() {
			bindingSource2.DataSource=null;
			cboCustomer.EditValue=null;
			// sText is always empty here, because EditValue was set to null on the line above.
			string sXML="<Root Action='QueryAdjustPriceHead' QueryType='QueryCustomer' sText='" +
				(cboCustomer.EditValue==null?"":cboCustomer.EditValue.ToString()) +"' />";
			DataTable dt=null;
			int liRes=m_BussDist.ExecuteBussiness("340003",ref sXML,ref dt);
			if (liRes<0) {
				this.DisplayErrorInfo(sXML,"读取客户档案失败！");
				return;
			}
			if (dt!=null) bindingSource2.DataSource=dt;
		}


		/// <summary>
		/// Loads the warehouse list into bindingSource3; on error the list is left unloaded.
		/// </summary>
		private void GetWareHouse() {
			bindingSource3.DataSource=false;
			cboWarehouse.EditValue=null;
			string sXML="<Root Action='QueryAdjustPriceHead' QueryType='QueryWarehouse' />";
			DataTable dt=null;
			int liRes=m_BussDist.ExecuteBussiness("340003",ref sXML,ref dt);
			if (liRes<0) {
				this.DisplayErrorInfo(sXML,"读取仓库档案失败！");
				return;
			}
			if (dt!=null) bindingSource3.DataSource=dt;
		}

		
		/// <summary>
		/// Fills the voucher-number lookup, whose display and value are both fchrReceiptNo.
		/// </summary>
		private void GetPriceNo()
		{
			bindingSource1.DataSource=false;
			txtReceiptNo.EditValue=null;
			string sXML="<Root Action='QueryAdjustPriceHead' QueryType='QueryPriceNo' />";
			DataTable dt=null;
			int liRes=m_BussDist.ExecuteBussiness("340003",ref sXML,ref dt);
			if (liRes<0) {
				this.DisplayErrorInfo(sXML,"读取调价单失败！");
				return;
			}
			if (dt!=null) { 
				bindingSource1.DataSource=dt;
			}
		}
		/// <summary>
		/// Resets every filter to its default without querying; the user must press the query
		/// button again.
		/// </summary>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
            dtpDate_Start.Value = System.DateTime.Today.Date;
            dtpDate_End.Value = System.DateTime.Today.Date;
            txtReceiptNo.EditValue = null;
            cboWarehouse.EditValue = null;
            cboCustomer.EditValue = null; 
			
		}
 
	}
}
