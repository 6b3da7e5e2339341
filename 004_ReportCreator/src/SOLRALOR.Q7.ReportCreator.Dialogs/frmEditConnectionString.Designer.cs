namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
	partial class frmEditConnectionString
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditConnectionString));
			this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
			this.btnTestConnection = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			this.tcMain = new DevExpress.XtraTab.XtraTabControl();
			this.tpSettingsMS_SQL = new DevExpress.XtraTab.XtraTabPage();
			this.pnlMS_SQL = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMS_SQL_DataSource = new DevExpress.XtraEditors.LabelControl();
			this.edMS_SQL_DataSource = new DevExpress.XtraEditors.TextEdit();
			this.lblMS_SQL_InitialCatalog = new DevExpress.XtraEditors.LabelControl();
			this.edMS_SQL_InitialCatalog = new DevExpress.XtraEditors.TextEdit();
			this.cbxMS_SQL_IntegratedSecurity = new DevExpress.XtraEditors.CheckEdit();
			this.cbxMS_SQL_SpecificUser = new DevExpress.XtraEditors.CheckEdit();
			this.lblMS_SQL_UserID = new DevExpress.XtraEditors.LabelControl();
			this.edMS_SQL_UserID = new DevExpress.XtraEditors.TextEdit();
			this.lblMS_SQL_Password = new DevExpress.XtraEditors.LabelControl();
			this.edMS_SQL_Password = new DevExpress.XtraEditors.TextEdit();
			this.tpSettingsFirebird = new DevExpress.XtraTab.XtraTabPage();
			this.pnlFirebird = new System.Windows.Forms.FlowLayoutPanel();
			this.lblFirebirdDataSource = new DevExpress.XtraEditors.LabelControl();
			this.edFirebirdDataSource = new DevExpress.XtraEditors.TextEdit();
			this.lblFirebirdDatabase = new DevExpress.XtraEditors.LabelControl();
			this.edFirebirdDatabase = new DevExpress.XtraEditors.TextEdit();
			this.lblFirebirdCharset = new DevExpress.XtraEditors.LabelControl();
			this.cbFirebirdCharset = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblFirebirdUser = new DevExpress.XtraEditors.LabelControl();
			this.edFirebirdUser = new DevExpress.XtraEditors.TextEdit();
			this.lblFirebirdPassword = new DevExpress.XtraEditors.LabelControl();
			this.edFirebirdPassword = new DevExpress.XtraEditors.TextEdit();
			this.tpSettingsMySQL = new DevExpress.XtraTab.XtraTabPage();
			this.pnlMySQL = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMySQL_Host = new DevExpress.XtraEditors.LabelControl();
			this.edMySQL_Host = new DevExpress.XtraEditors.TextEdit();
			this.lblMySQL_Port = new DevExpress.XtraEditors.LabelControl();
			this.edMySQL_Port = new DevExpress.XtraEditors.TextEdit();
			this.lblMySQL_Database = new DevExpress.XtraEditors.LabelControl();
			this.edMySQL_Database = new DevExpress.XtraEditors.TextEdit();
			this.lblMySQL_UserID = new DevExpress.XtraEditors.LabelControl();
			this.edMySQL_UserID = new DevExpress.XtraEditors.TextEdit();
			this.lblMySQL_Password = new DevExpress.XtraEditors.LabelControl();
			this.edMySQL_Password = new DevExpress.XtraEditors.TextEdit();
			this.tpSettingsOracle = new DevExpress.XtraTab.XtraTabPage();
			this.pnlOracle = new System.Windows.Forms.FlowLayoutPanel();
			this.lblOracleServer = new DevExpress.XtraEditors.LabelControl();
			this.edOracleServer = new DevExpress.XtraEditors.TextEdit();
			this.lblOraclePort = new DevExpress.XtraEditors.LabelControl();
			this.edOraclePort = new DevExpress.XtraEditors.TextEdit();
			this.lblOracleSID = new DevExpress.XtraEditors.LabelControl();
			this.edOracleSID = new DevExpress.XtraEditors.TextEdit();
			this.lblOracleUserID = new DevExpress.XtraEditors.LabelControl();
			this.edOracleUserID = new DevExpress.XtraEditors.TextEdit();
			this.lblOraclePassword = new DevExpress.XtraEditors.LabelControl();
			this.edOraclePassword = new DevExpress.XtraEditors.TextEdit();
			this.tpMoreSettings = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
			this.tcMain.SuspendLayout();
			this.tpSettingsMS_SQL.SuspendLayout();
			this.pnlMS_SQL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_DataSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_InitialCatalog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMS_SQL_IntegratedSecurity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMS_SQL_SpecificUser.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_UserID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_Password.Properties)).BeginInit();
			this.tpSettingsFirebird.SuspendLayout();
			this.pnlFirebird.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdDataSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdDatabase.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFirebirdCharset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdUser.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdPassword.Properties)).BeginInit();
			this.tpSettingsMySQL.SuspendLayout();
			this.pnlMySQL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Host.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Port.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Database.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_UserID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Password.Properties)).BeginInit();
			this.tpSettingsOracle.SuspendLayout();
			this.pnlOracle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edOracleServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOraclePort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOracleSID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOracleUserID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOraclePassword.Properties)).BeginInit();
			this.tpMoreSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			resources.ApplyResources(this.pnlBottom, "pnlBottom");
			this.pnlBottom.Controls.Add(this.btnTestConnection);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Name = "pnlBottom";
			// 
			// btnTestConnection
			// 
			resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
			this.btnTestConnection.Name = "btnTestConnection";
			this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			// 
			// propertyGridControl
			// 
			resources.ApplyResources(this.propertyGridControl, "propertyGridControl");
			this.propertyGridControl.Name = "propertyGridControl";
			// 
			// tcMain
			// 
			resources.ApplyResources(this.tcMain, "tcMain");
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedTabPage = this.tpSettingsMS_SQL;
			this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpSettingsMS_SQL,
            this.tpSettingsFirebird,
            this.tpSettingsMySQL,
            this.tpSettingsOracle,
            this.tpMoreSettings});
			this.tcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMain_SelectedPageChanged);
			// 
			// tpSettingsMS_SQL
			// 
			resources.ApplyResources(this.tpSettingsMS_SQL, "tpSettingsMS_SQL");
			this.tpSettingsMS_SQL.Controls.Add(this.pnlMS_SQL);
			this.tpSettingsMS_SQL.Name = "tpSettingsMS_SQL";
			this.tpSettingsMS_SQL.PageEnabled = false;
			this.tpSettingsMS_SQL.PageVisible = false;
			// 
			// pnlMS_SQL
			// 
			resources.ApplyResources(this.pnlMS_SQL, "pnlMS_SQL");
			this.pnlMS_SQL.Controls.Add(this.lblMS_SQL_DataSource);
			this.pnlMS_SQL.Controls.Add(this.edMS_SQL_DataSource);
			this.pnlMS_SQL.Controls.Add(this.lblMS_SQL_InitialCatalog);
			this.pnlMS_SQL.Controls.Add(this.edMS_SQL_InitialCatalog);
			this.pnlMS_SQL.Controls.Add(this.cbxMS_SQL_IntegratedSecurity);
			this.pnlMS_SQL.Controls.Add(this.cbxMS_SQL_SpecificUser);
			this.pnlMS_SQL.Controls.Add(this.lblMS_SQL_UserID);
			this.pnlMS_SQL.Controls.Add(this.edMS_SQL_UserID);
			this.pnlMS_SQL.Controls.Add(this.lblMS_SQL_Password);
			this.pnlMS_SQL.Controls.Add(this.edMS_SQL_Password);
			this.pnlMS_SQL.Name = "pnlMS_SQL";
			// 
			// lblMS_SQL_DataSource
			// 
			resources.ApplyResources(this.lblMS_SQL_DataSource, "lblMS_SQL_DataSource");
			this.lblMS_SQL_DataSource.Name = "lblMS_SQL_DataSource";
			// 
			// edMS_SQL_DataSource
			// 
			resources.ApplyResources(this.edMS_SQL_DataSource, "edMS_SQL_DataSource");
			this.edMS_SQL_DataSource.Name = "edMS_SQL_DataSource";
			this.edMS_SQL_DataSource.Properties.AccessibleDescription = resources.GetString("edMS_SQL_DataSource.Properties.AccessibleDescription");
			this.edMS_SQL_DataSource.Properties.AccessibleName = resources.GetString("edMS_SQL_DataSource.Properties.AccessibleName");
			this.edMS_SQL_DataSource.Properties.AutoHeight = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.AutoHeight")));
			this.edMS_SQL_DataSource.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.AutoComplete")));
			this.edMS_SQL_DataSource.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.BeepOnError")));
			this.edMS_SQL_DataSource.Properties.Mask.EditMask = resources.GetString("edMS_SQL_DataSource.Properties.Mask.EditMask");
			this.edMS_SQL_DataSource.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.IgnoreMaskBlank")));
			this.edMS_SQL_DataSource.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.MaskType")));
			this.edMS_SQL_DataSource.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.PlaceHolder")));
			this.edMS_SQL_DataSource.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.SaveLiteral")));
			this.edMS_SQL_DataSource.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.ShowPlaceHolders")));
			this.edMS_SQL_DataSource.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMS_SQL_DataSource.Properties.NullValuePrompt = resources.GetString("edMS_SQL_DataSource.Properties.NullValuePrompt");
			this.edMS_SQL_DataSource.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMS_SQL_DataSource.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMS_SQL_InitialCatalog
			// 
			resources.ApplyResources(this.lblMS_SQL_InitialCatalog, "lblMS_SQL_InitialCatalog");
			this.lblMS_SQL_InitialCatalog.Name = "lblMS_SQL_InitialCatalog";
			// 
			// edMS_SQL_InitialCatalog
			// 
			resources.ApplyResources(this.edMS_SQL_InitialCatalog, "edMS_SQL_InitialCatalog");
			this.edMS_SQL_InitialCatalog.Name = "edMS_SQL_InitialCatalog";
			this.edMS_SQL_InitialCatalog.Properties.AccessibleDescription = resources.GetString("edMS_SQL_InitialCatalog.Properties.AccessibleDescription");
			this.edMS_SQL_InitialCatalog.Properties.AccessibleName = resources.GetString("edMS_SQL_InitialCatalog.Properties.AccessibleName");
			this.edMS_SQL_InitialCatalog.Properties.AutoHeight = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.AutoHeight")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.AutoComplete")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.BeepOnError")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.EditMask = resources.GetString("edMS_SQL_InitialCatalog.Properties.Mask.EditMask");
			this.edMS_SQL_InitialCatalog.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.IgnoreMaskBlank")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.MaskType")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.PlaceHolder")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.SaveLiteral")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.ShowPlaceHolders")));
			this.edMS_SQL_InitialCatalog.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMS_SQL_InitialCatalog.Properties.NullValuePrompt = resources.GetString("edMS_SQL_InitialCatalog.Properties.NullValuePrompt");
			this.edMS_SQL_InitialCatalog.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMS_SQL_InitialCatalog.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// cbxMS_SQL_IntegratedSecurity
			// 
			resources.ApplyResources(this.cbxMS_SQL_IntegratedSecurity, "cbxMS_SQL_IntegratedSecurity");
			this.cbxMS_SQL_IntegratedSecurity.Name = "cbxMS_SQL_IntegratedSecurity";
			this.cbxMS_SQL_IntegratedSecurity.Properties.AccessibleDescription = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.AccessibleDescription");
			this.cbxMS_SQL_IntegratedSecurity.Properties.AccessibleName = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.AccessibleName");
			this.cbxMS_SQL_IntegratedSecurity.Properties.AutoHeight = ((bool)(resources.GetObject("cbxMS_SQL_IntegratedSecurity.Properties.AutoHeight")));
			this.cbxMS_SQL_IntegratedSecurity.Properties.Caption = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.Caption");
			this.cbxMS_SQL_IntegratedSecurity.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueChecked = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueChecked");
			this.cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueGrayed = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueGrayed");
			this.cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueUnchecked = resources.GetString("cbxMS_SQL_IntegratedSecurity.Properties.DisplayValueUnchecked");
			this.cbxMS_SQL_IntegratedSecurity.Properties.RadioGroupIndex = 0;
			this.cbxMS_SQL_IntegratedSecurity.TabStop = false;
			this.cbxMS_SQL_IntegratedSecurity.CheckedChanged += new System.EventHandler(this.cbxMS_SQL_CheckedChanged);
			// 
			// cbxMS_SQL_SpecificUser
			// 
			resources.ApplyResources(this.cbxMS_SQL_SpecificUser, "cbxMS_SQL_SpecificUser");
			this.cbxMS_SQL_SpecificUser.Name = "cbxMS_SQL_SpecificUser";
			this.cbxMS_SQL_SpecificUser.Properties.AccessibleDescription = resources.GetString("cbxMS_SQL_SpecificUser.Properties.AccessibleDescription");
			this.cbxMS_SQL_SpecificUser.Properties.AccessibleName = resources.GetString("cbxMS_SQL_SpecificUser.Properties.AccessibleName");
			this.cbxMS_SQL_SpecificUser.Properties.AutoHeight = ((bool)(resources.GetObject("cbxMS_SQL_SpecificUser.Properties.AutoHeight")));
			this.cbxMS_SQL_SpecificUser.Properties.Caption = resources.GetString("cbxMS_SQL_SpecificUser.Properties.Caption");
			this.cbxMS_SQL_SpecificUser.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.cbxMS_SQL_SpecificUser.Properties.DisplayValueChecked = resources.GetString("cbxMS_SQL_SpecificUser.Properties.DisplayValueChecked");
			this.cbxMS_SQL_SpecificUser.Properties.DisplayValueGrayed = resources.GetString("cbxMS_SQL_SpecificUser.Properties.DisplayValueGrayed");
			this.cbxMS_SQL_SpecificUser.Properties.DisplayValueUnchecked = resources.GetString("cbxMS_SQL_SpecificUser.Properties.DisplayValueUnchecked");
			this.cbxMS_SQL_SpecificUser.Properties.RadioGroupIndex = 0;
			this.cbxMS_SQL_SpecificUser.TabStop = false;
			this.cbxMS_SQL_SpecificUser.CheckedChanged += new System.EventHandler(this.cbxMS_SQL_CheckedChanged);
			// 
			// lblMS_SQL_UserID
			// 
			resources.ApplyResources(this.lblMS_SQL_UserID, "lblMS_SQL_UserID");
			this.lblMS_SQL_UserID.Name = "lblMS_SQL_UserID";
			// 
			// edMS_SQL_UserID
			// 
			resources.ApplyResources(this.edMS_SQL_UserID, "edMS_SQL_UserID");
			this.edMS_SQL_UserID.Name = "edMS_SQL_UserID";
			this.edMS_SQL_UserID.Properties.AccessibleDescription = resources.GetString("edMS_SQL_UserID.Properties.AccessibleDescription");
			this.edMS_SQL_UserID.Properties.AccessibleName = resources.GetString("edMS_SQL_UserID.Properties.AccessibleName");
			this.edMS_SQL_UserID.Properties.AutoHeight = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.AutoHeight")));
			this.edMS_SQL_UserID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.AutoComplete")));
			this.edMS_SQL_UserID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.BeepOnError")));
			this.edMS_SQL_UserID.Properties.Mask.EditMask = resources.GetString("edMS_SQL_UserID.Properties.Mask.EditMask");
			this.edMS_SQL_UserID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.IgnoreMaskBlank")));
			this.edMS_SQL_UserID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.MaskType")));
			this.edMS_SQL_UserID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.PlaceHolder")));
			this.edMS_SQL_UserID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.SaveLiteral")));
			this.edMS_SQL_UserID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.ShowPlaceHolders")));
			this.edMS_SQL_UserID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMS_SQL_UserID.Properties.NullValuePrompt = resources.GetString("edMS_SQL_UserID.Properties.NullValuePrompt");
			this.edMS_SQL_UserID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMS_SQL_UserID.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMS_SQL_Password
			// 
			resources.ApplyResources(this.lblMS_SQL_Password, "lblMS_SQL_Password");
			this.lblMS_SQL_Password.Name = "lblMS_SQL_Password";
			// 
			// edMS_SQL_Password
			// 
			resources.ApplyResources(this.edMS_SQL_Password, "edMS_SQL_Password");
			this.edMS_SQL_Password.Name = "edMS_SQL_Password";
			this.edMS_SQL_Password.Properties.AccessibleDescription = resources.GetString("edMS_SQL_Password.Properties.AccessibleDescription");
			this.edMS_SQL_Password.Properties.AccessibleName = resources.GetString("edMS_SQL_Password.Properties.AccessibleName");
			this.edMS_SQL_Password.Properties.AutoHeight = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.AutoHeight")));
			this.edMS_SQL_Password.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMS_SQL_Password.Properties.Mask.AutoComplete")));
			this.edMS_SQL_Password.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.Mask.BeepOnError")));
			this.edMS_SQL_Password.Properties.Mask.EditMask = resources.GetString("edMS_SQL_Password.Properties.Mask.EditMask");
			this.edMS_SQL_Password.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.Mask.IgnoreMaskBlank")));
			this.edMS_SQL_Password.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMS_SQL_Password.Properties.Mask.MaskType")));
			this.edMS_SQL_Password.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMS_SQL_Password.Properties.Mask.PlaceHolder")));
			this.edMS_SQL_Password.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.Mask.SaveLiteral")));
			this.edMS_SQL_Password.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.Mask.ShowPlaceHolders")));
			this.edMS_SQL_Password.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMS_SQL_Password.Properties.NullValuePrompt = resources.GetString("edMS_SQL_Password.Properties.NullValuePrompt");
			this.edMS_SQL_Password.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMS_SQL_Password.Properties.NullValuePromptShowForEmptyValue")));
			this.edMS_SQL_Password.Properties.PasswordChar = '*';
			// 
			// tpSettingsFirebird
			// 
			resources.ApplyResources(this.tpSettingsFirebird, "tpSettingsFirebird");
			this.tpSettingsFirebird.Controls.Add(this.pnlFirebird);
			this.tpSettingsFirebird.Name = "tpSettingsFirebird";
			this.tpSettingsFirebird.PageEnabled = false;
			this.tpSettingsFirebird.PageVisible = false;
			// 
			// pnlFirebird
			// 
			resources.ApplyResources(this.pnlFirebird, "pnlFirebird");
			this.pnlFirebird.Controls.Add(this.lblFirebirdDataSource);
			this.pnlFirebird.Controls.Add(this.edFirebirdDataSource);
			this.pnlFirebird.Controls.Add(this.lblFirebirdDatabase);
			this.pnlFirebird.Controls.Add(this.edFirebirdDatabase);
			this.pnlFirebird.Controls.Add(this.lblFirebirdCharset);
			this.pnlFirebird.Controls.Add(this.cbFirebirdCharset);
			this.pnlFirebird.Controls.Add(this.lblFirebirdUser);
			this.pnlFirebird.Controls.Add(this.edFirebirdUser);
			this.pnlFirebird.Controls.Add(this.lblFirebirdPassword);
			this.pnlFirebird.Controls.Add(this.edFirebirdPassword);
			this.pnlFirebird.Name = "pnlFirebird";
			// 
			// lblFirebirdDataSource
			// 
			resources.ApplyResources(this.lblFirebirdDataSource, "lblFirebirdDataSource");
			this.lblFirebirdDataSource.Name = "lblFirebirdDataSource";
			// 
			// edFirebirdDataSource
			// 
			resources.ApplyResources(this.edFirebirdDataSource, "edFirebirdDataSource");
			this.edFirebirdDataSource.Name = "edFirebirdDataSource";
			this.edFirebirdDataSource.Properties.AccessibleDescription = resources.GetString("edFirebirdDataSource.Properties.AccessibleDescription");
			this.edFirebirdDataSource.Properties.AccessibleName = resources.GetString("edFirebirdDataSource.Properties.AccessibleName");
			this.edFirebirdDataSource.Properties.AutoHeight = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.AutoHeight")));
			this.edFirebirdDataSource.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFirebirdDataSource.Properties.Mask.AutoComplete")));
			this.edFirebirdDataSource.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.Mask.BeepOnError")));
			this.edFirebirdDataSource.Properties.Mask.EditMask = resources.GetString("edFirebirdDataSource.Properties.Mask.EditMask");
			this.edFirebirdDataSource.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.Mask.IgnoreMaskBlank")));
			this.edFirebirdDataSource.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFirebirdDataSource.Properties.Mask.MaskType")));
			this.edFirebirdDataSource.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edFirebirdDataSource.Properties.Mask.PlaceHolder")));
			this.edFirebirdDataSource.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.Mask.SaveLiteral")));
			this.edFirebirdDataSource.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.Mask.ShowPlaceHolders")));
			this.edFirebirdDataSource.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edFirebirdDataSource.Properties.NullValuePrompt = resources.GetString("edFirebirdDataSource.Properties.NullValuePrompt");
			this.edFirebirdDataSource.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edFirebirdDataSource.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblFirebirdDatabase
			// 
			resources.ApplyResources(this.lblFirebirdDatabase, "lblFirebirdDatabase");
			this.lblFirebirdDatabase.Name = "lblFirebirdDatabase";
			// 
			// edFirebirdDatabase
			// 
			resources.ApplyResources(this.edFirebirdDatabase, "edFirebirdDatabase");
			this.edFirebirdDatabase.Name = "edFirebirdDatabase";
			this.edFirebirdDatabase.Properties.AccessibleDescription = resources.GetString("edFirebirdDatabase.Properties.AccessibleDescription");
			this.edFirebirdDatabase.Properties.AccessibleName = resources.GetString("edFirebirdDatabase.Properties.AccessibleName");
			this.edFirebirdDatabase.Properties.AutoHeight = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.AutoHeight")));
			this.edFirebirdDatabase.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFirebirdDatabase.Properties.Mask.AutoComplete")));
			this.edFirebirdDatabase.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.Mask.BeepOnError")));
			this.edFirebirdDatabase.Properties.Mask.EditMask = resources.GetString("edFirebirdDatabase.Properties.Mask.EditMask");
			this.edFirebirdDatabase.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.Mask.IgnoreMaskBlank")));
			this.edFirebirdDatabase.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFirebirdDatabase.Properties.Mask.MaskType")));
			this.edFirebirdDatabase.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edFirebirdDatabase.Properties.Mask.PlaceHolder")));
			this.edFirebirdDatabase.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.Mask.SaveLiteral")));
			this.edFirebirdDatabase.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.Mask.ShowPlaceHolders")));
			this.edFirebirdDatabase.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edFirebirdDatabase.Properties.NullValuePrompt = resources.GetString("edFirebirdDatabase.Properties.NullValuePrompt");
			this.edFirebirdDatabase.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edFirebirdDatabase.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblFirebirdCharset
			// 
			resources.ApplyResources(this.lblFirebirdCharset, "lblFirebirdCharset");
			this.lblFirebirdCharset.Name = "lblFirebirdCharset";
			// 
			// cbFirebirdCharset
			// 
			resources.ApplyResources(this.cbFirebirdCharset, "cbFirebirdCharset");
			this.cbFirebirdCharset.Name = "cbFirebirdCharset";
			this.cbFirebirdCharset.Properties.AccessibleDescription = resources.GetString("cbFirebirdCharset.Properties.AccessibleDescription");
			this.cbFirebirdCharset.Properties.AccessibleName = resources.GetString("cbFirebirdCharset.Properties.AccessibleName");
			this.cbFirebirdCharset.Properties.AutoHeight = ((bool)(resources.GetObject("cbFirebirdCharset.Properties.AutoHeight")));
			this.cbFirebirdCharset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFirebirdCharset.Properties.Buttons"))))});
			this.cbFirebirdCharset.Properties.Items.AddRange(new object[] {
            resources.GetString("cbFirebirdCharset.Properties.Items"),
            resources.GetString("cbFirebirdCharset.Properties.Items1"),
            resources.GetString("cbFirebirdCharset.Properties.Items2"),
            resources.GetString("cbFirebirdCharset.Properties.Items3"),
            resources.GetString("cbFirebirdCharset.Properties.Items4"),
            resources.GetString("cbFirebirdCharset.Properties.Items5"),
            resources.GetString("cbFirebirdCharset.Properties.Items6"),
            resources.GetString("cbFirebirdCharset.Properties.Items7"),
            resources.GetString("cbFirebirdCharset.Properties.Items8"),
            resources.GetString("cbFirebirdCharset.Properties.Items9"),
            resources.GetString("cbFirebirdCharset.Properties.Items10"),
            resources.GetString("cbFirebirdCharset.Properties.Items11"),
            resources.GetString("cbFirebirdCharset.Properties.Items12"),
            resources.GetString("cbFirebirdCharset.Properties.Items13"),
            resources.GetString("cbFirebirdCharset.Properties.Items14"),
            resources.GetString("cbFirebirdCharset.Properties.Items15"),
            resources.GetString("cbFirebirdCharset.Properties.Items16"),
            resources.GetString("cbFirebirdCharset.Properties.Items17"),
            resources.GetString("cbFirebirdCharset.Properties.Items18"),
            resources.GetString("cbFirebirdCharset.Properties.Items19"),
            resources.GetString("cbFirebirdCharset.Properties.Items20"),
            resources.GetString("cbFirebirdCharset.Properties.Items21"),
            resources.GetString("cbFirebirdCharset.Properties.Items22"),
            resources.GetString("cbFirebirdCharset.Properties.Items23"),
            resources.GetString("cbFirebirdCharset.Properties.Items24"),
            resources.GetString("cbFirebirdCharset.Properties.Items25"),
            resources.GetString("cbFirebirdCharset.Properties.Items26"),
            resources.GetString("cbFirebirdCharset.Properties.Items27"),
            resources.GetString("cbFirebirdCharset.Properties.Items28"),
            resources.GetString("cbFirebirdCharset.Properties.Items29"),
            resources.GetString("cbFirebirdCharset.Properties.Items30"),
            resources.GetString("cbFirebirdCharset.Properties.Items31"),
            resources.GetString("cbFirebirdCharset.Properties.Items32")});
			this.cbFirebirdCharset.Properties.NullValuePrompt = resources.GetString("cbFirebirdCharset.Properties.NullValuePrompt");
			this.cbFirebirdCharset.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbFirebirdCharset.Properties.NullValuePromptShowForEmptyValue")));
			this.cbFirebirdCharset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// lblFirebirdUser
			// 
			resources.ApplyResources(this.lblFirebirdUser, "lblFirebirdUser");
			this.lblFirebirdUser.Name = "lblFirebirdUser";
			// 
			// edFirebirdUser
			// 
			resources.ApplyResources(this.edFirebirdUser, "edFirebirdUser");
			this.edFirebirdUser.Name = "edFirebirdUser";
			this.edFirebirdUser.Properties.AccessibleDescription = resources.GetString("edFirebirdUser.Properties.AccessibleDescription");
			this.edFirebirdUser.Properties.AccessibleName = resources.GetString("edFirebirdUser.Properties.AccessibleName");
			this.edFirebirdUser.Properties.AutoHeight = ((bool)(resources.GetObject("edFirebirdUser.Properties.AutoHeight")));
			this.edFirebirdUser.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFirebirdUser.Properties.Mask.AutoComplete")));
			this.edFirebirdUser.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edFirebirdUser.Properties.Mask.BeepOnError")));
			this.edFirebirdUser.Properties.Mask.EditMask = resources.GetString("edFirebirdUser.Properties.Mask.EditMask");
			this.edFirebirdUser.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFirebirdUser.Properties.Mask.IgnoreMaskBlank")));
			this.edFirebirdUser.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFirebirdUser.Properties.Mask.MaskType")));
			this.edFirebirdUser.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edFirebirdUser.Properties.Mask.PlaceHolder")));
			this.edFirebirdUser.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edFirebirdUser.Properties.Mask.SaveLiteral")));
			this.edFirebirdUser.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFirebirdUser.Properties.Mask.ShowPlaceHolders")));
			this.edFirebirdUser.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFirebirdUser.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edFirebirdUser.Properties.NullValuePrompt = resources.GetString("edFirebirdUser.Properties.NullValuePrompt");
			this.edFirebirdUser.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edFirebirdUser.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblFirebirdPassword
			// 
			resources.ApplyResources(this.lblFirebirdPassword, "lblFirebirdPassword");
			this.lblFirebirdPassword.Name = "lblFirebirdPassword";
			// 
			// edFirebirdPassword
			// 
			resources.ApplyResources(this.edFirebirdPassword, "edFirebirdPassword");
			this.edFirebirdPassword.Name = "edFirebirdPassword";
			this.edFirebirdPassword.Properties.AccessibleDescription = resources.GetString("edFirebirdPassword.Properties.AccessibleDescription");
			this.edFirebirdPassword.Properties.AccessibleName = resources.GetString("edFirebirdPassword.Properties.AccessibleName");
			this.edFirebirdPassword.Properties.AutoHeight = ((bool)(resources.GetObject("edFirebirdPassword.Properties.AutoHeight")));
			this.edFirebirdPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFirebirdPassword.Properties.Mask.AutoComplete")));
			this.edFirebirdPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edFirebirdPassword.Properties.Mask.BeepOnError")));
			this.edFirebirdPassword.Properties.Mask.EditMask = resources.GetString("edFirebirdPassword.Properties.Mask.EditMask");
			this.edFirebirdPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFirebirdPassword.Properties.Mask.IgnoreMaskBlank")));
			this.edFirebirdPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFirebirdPassword.Properties.Mask.MaskType")));
			this.edFirebirdPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edFirebirdPassword.Properties.Mask.PlaceHolder")));
			this.edFirebirdPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edFirebirdPassword.Properties.Mask.SaveLiteral")));
			this.edFirebirdPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFirebirdPassword.Properties.Mask.ShowPlaceHolders")));
			this.edFirebirdPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFirebirdPassword.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edFirebirdPassword.Properties.NullValuePrompt = resources.GetString("edFirebirdPassword.Properties.NullValuePrompt");
			this.edFirebirdPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edFirebirdPassword.Properties.NullValuePromptShowForEmptyValue")));
			this.edFirebirdPassword.Properties.PasswordChar = '*';
			// 
			// tpSettingsMySQL
			// 
			resources.ApplyResources(this.tpSettingsMySQL, "tpSettingsMySQL");
			this.tpSettingsMySQL.Controls.Add(this.pnlMySQL);
			this.tpSettingsMySQL.Name = "tpSettingsMySQL";
			this.tpSettingsMySQL.PageEnabled = false;
			this.tpSettingsMySQL.PageVisible = false;
			// 
			// pnlMySQL
			// 
			resources.ApplyResources(this.pnlMySQL, "pnlMySQL");
			this.pnlMySQL.Controls.Add(this.lblMySQL_Host);
			this.pnlMySQL.Controls.Add(this.edMySQL_Host);
			this.pnlMySQL.Controls.Add(this.lblMySQL_Port);
			this.pnlMySQL.Controls.Add(this.edMySQL_Port);
			this.pnlMySQL.Controls.Add(this.lblMySQL_Database);
			this.pnlMySQL.Controls.Add(this.edMySQL_Database);
			this.pnlMySQL.Controls.Add(this.lblMySQL_UserID);
			this.pnlMySQL.Controls.Add(this.edMySQL_UserID);
			this.pnlMySQL.Controls.Add(this.lblMySQL_Password);
			this.pnlMySQL.Controls.Add(this.edMySQL_Password);
			this.pnlMySQL.Name = "pnlMySQL";
			// 
			// lblMySQL_Host
			// 
			resources.ApplyResources(this.lblMySQL_Host, "lblMySQL_Host");
			this.lblMySQL_Host.Name = "lblMySQL_Host";
			// 
			// edMySQL_Host
			// 
			resources.ApplyResources(this.edMySQL_Host, "edMySQL_Host");
			this.edMySQL_Host.Name = "edMySQL_Host";
			this.edMySQL_Host.Properties.AccessibleDescription = resources.GetString("edMySQL_Host.Properties.AccessibleDescription");
			this.edMySQL_Host.Properties.AccessibleName = resources.GetString("edMySQL_Host.Properties.AccessibleName");
			this.edMySQL_Host.Properties.AutoHeight = ((bool)(resources.GetObject("edMySQL_Host.Properties.AutoHeight")));
			this.edMySQL_Host.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMySQL_Host.Properties.Mask.AutoComplete")));
			this.edMySQL_Host.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMySQL_Host.Properties.Mask.BeepOnError")));
			this.edMySQL_Host.Properties.Mask.EditMask = resources.GetString("edMySQL_Host.Properties.Mask.EditMask");
			this.edMySQL_Host.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMySQL_Host.Properties.Mask.IgnoreMaskBlank")));
			this.edMySQL_Host.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMySQL_Host.Properties.Mask.MaskType")));
			this.edMySQL_Host.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMySQL_Host.Properties.Mask.PlaceHolder")));
			this.edMySQL_Host.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMySQL_Host.Properties.Mask.SaveLiteral")));
			this.edMySQL_Host.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMySQL_Host.Properties.Mask.ShowPlaceHolders")));
			this.edMySQL_Host.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMySQL_Host.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMySQL_Host.Properties.NullValuePrompt = resources.GetString("edMySQL_Host.Properties.NullValuePrompt");
			this.edMySQL_Host.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMySQL_Host.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMySQL_Port
			// 
			resources.ApplyResources(this.lblMySQL_Port, "lblMySQL_Port");
			this.lblMySQL_Port.Name = "lblMySQL_Port";
			// 
			// edMySQL_Port
			// 
			resources.ApplyResources(this.edMySQL_Port, "edMySQL_Port");
			this.edMySQL_Port.Name = "edMySQL_Port";
			this.edMySQL_Port.Properties.AccessibleDescription = resources.GetString("edMySQL_Port.Properties.AccessibleDescription");
			this.edMySQL_Port.Properties.AccessibleName = resources.GetString("edMySQL_Port.Properties.AccessibleName");
			this.edMySQL_Port.Properties.AutoHeight = ((bool)(resources.GetObject("edMySQL_Port.Properties.AutoHeight")));
			this.edMySQL_Port.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMySQL_Port.Properties.Mask.AutoComplete")));
			this.edMySQL_Port.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMySQL_Port.Properties.Mask.BeepOnError")));
			this.edMySQL_Port.Properties.Mask.EditMask = resources.GetString("edMySQL_Port.Properties.Mask.EditMask");
			this.edMySQL_Port.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMySQL_Port.Properties.Mask.IgnoreMaskBlank")));
			this.edMySQL_Port.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMySQL_Port.Properties.Mask.MaskType")));
			this.edMySQL_Port.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMySQL_Port.Properties.Mask.PlaceHolder")));
			this.edMySQL_Port.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMySQL_Port.Properties.Mask.SaveLiteral")));
			this.edMySQL_Port.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMySQL_Port.Properties.Mask.ShowPlaceHolders")));
			this.edMySQL_Port.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMySQL_Port.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMySQL_Port.Properties.NullValuePrompt = resources.GetString("edMySQL_Port.Properties.NullValuePrompt");
			this.edMySQL_Port.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMySQL_Port.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMySQL_Database
			// 
			resources.ApplyResources(this.lblMySQL_Database, "lblMySQL_Database");
			this.lblMySQL_Database.Name = "lblMySQL_Database";
			// 
			// edMySQL_Database
			// 
			resources.ApplyResources(this.edMySQL_Database, "edMySQL_Database");
			this.edMySQL_Database.Name = "edMySQL_Database";
			this.edMySQL_Database.Properties.AccessibleDescription = resources.GetString("edMySQL_Database.Properties.AccessibleDescription");
			this.edMySQL_Database.Properties.AccessibleName = resources.GetString("edMySQL_Database.Properties.AccessibleName");
			this.edMySQL_Database.Properties.AutoHeight = ((bool)(resources.GetObject("edMySQL_Database.Properties.AutoHeight")));
			this.edMySQL_Database.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMySQL_Database.Properties.Mask.AutoComplete")));
			this.edMySQL_Database.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMySQL_Database.Properties.Mask.BeepOnError")));
			this.edMySQL_Database.Properties.Mask.EditMask = resources.GetString("edMySQL_Database.Properties.Mask.EditMask");
			this.edMySQL_Database.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMySQL_Database.Properties.Mask.IgnoreMaskBlank")));
			this.edMySQL_Database.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMySQL_Database.Properties.Mask.MaskType")));
			this.edMySQL_Database.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMySQL_Database.Properties.Mask.PlaceHolder")));
			this.edMySQL_Database.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMySQL_Database.Properties.Mask.SaveLiteral")));
			this.edMySQL_Database.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMySQL_Database.Properties.Mask.ShowPlaceHolders")));
			this.edMySQL_Database.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMySQL_Database.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMySQL_Database.Properties.NullValuePrompt = resources.GetString("edMySQL_Database.Properties.NullValuePrompt");
			this.edMySQL_Database.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMySQL_Database.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMySQL_UserID
			// 
			resources.ApplyResources(this.lblMySQL_UserID, "lblMySQL_UserID");
			this.lblMySQL_UserID.Name = "lblMySQL_UserID";
			// 
			// edMySQL_UserID
			// 
			resources.ApplyResources(this.edMySQL_UserID, "edMySQL_UserID");
			this.edMySQL_UserID.Name = "edMySQL_UserID";
			this.edMySQL_UserID.Properties.AccessibleDescription = resources.GetString("edMySQL_UserID.Properties.AccessibleDescription");
			this.edMySQL_UserID.Properties.AccessibleName = resources.GetString("edMySQL_UserID.Properties.AccessibleName");
			this.edMySQL_UserID.Properties.AutoHeight = ((bool)(resources.GetObject("edMySQL_UserID.Properties.AutoHeight")));
			this.edMySQL_UserID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMySQL_UserID.Properties.Mask.AutoComplete")));
			this.edMySQL_UserID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMySQL_UserID.Properties.Mask.BeepOnError")));
			this.edMySQL_UserID.Properties.Mask.EditMask = resources.GetString("edMySQL_UserID.Properties.Mask.EditMask");
			this.edMySQL_UserID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMySQL_UserID.Properties.Mask.IgnoreMaskBlank")));
			this.edMySQL_UserID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMySQL_UserID.Properties.Mask.MaskType")));
			this.edMySQL_UserID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMySQL_UserID.Properties.Mask.PlaceHolder")));
			this.edMySQL_UserID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMySQL_UserID.Properties.Mask.SaveLiteral")));
			this.edMySQL_UserID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMySQL_UserID.Properties.Mask.ShowPlaceHolders")));
			this.edMySQL_UserID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMySQL_UserID.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMySQL_UserID.Properties.NullValuePrompt = resources.GetString("edMySQL_UserID.Properties.NullValuePrompt");
			this.edMySQL_UserID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMySQL_UserID.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblMySQL_Password
			// 
			resources.ApplyResources(this.lblMySQL_Password, "lblMySQL_Password");
			this.lblMySQL_Password.Name = "lblMySQL_Password";
			// 
			// edMySQL_Password
			// 
			resources.ApplyResources(this.edMySQL_Password, "edMySQL_Password");
			this.edMySQL_Password.Name = "edMySQL_Password";
			this.edMySQL_Password.Properties.AccessibleDescription = resources.GetString("edMySQL_Password.Properties.AccessibleDescription");
			this.edMySQL_Password.Properties.AccessibleName = resources.GetString("edMySQL_Password.Properties.AccessibleName");
			this.edMySQL_Password.Properties.AutoHeight = ((bool)(resources.GetObject("edMySQL_Password.Properties.AutoHeight")));
			this.edMySQL_Password.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMySQL_Password.Properties.Mask.AutoComplete")));
			this.edMySQL_Password.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMySQL_Password.Properties.Mask.BeepOnError")));
			this.edMySQL_Password.Properties.Mask.EditMask = resources.GetString("edMySQL_Password.Properties.Mask.EditMask");
			this.edMySQL_Password.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMySQL_Password.Properties.Mask.IgnoreMaskBlank")));
			this.edMySQL_Password.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMySQL_Password.Properties.Mask.MaskType")));
			this.edMySQL_Password.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMySQL_Password.Properties.Mask.PlaceHolder")));
			this.edMySQL_Password.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMySQL_Password.Properties.Mask.SaveLiteral")));
			this.edMySQL_Password.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMySQL_Password.Properties.Mask.ShowPlaceHolders")));
			this.edMySQL_Password.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMySQL_Password.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edMySQL_Password.Properties.NullValuePrompt = resources.GetString("edMySQL_Password.Properties.NullValuePrompt");
			this.edMySQL_Password.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMySQL_Password.Properties.NullValuePromptShowForEmptyValue")));
			this.edMySQL_Password.Properties.PasswordChar = '*';
			// 
			// tpSettingsOracle
			// 
			resources.ApplyResources(this.tpSettingsOracle, "tpSettingsOracle");
			this.tpSettingsOracle.Controls.Add(this.pnlOracle);
			this.tpSettingsOracle.Name = "tpSettingsOracle";
			this.tpSettingsOracle.PageEnabled = false;
			this.tpSettingsOracle.PageVisible = false;
			// 
			// pnlOracle
			// 
			resources.ApplyResources(this.pnlOracle, "pnlOracle");
			this.pnlOracle.Controls.Add(this.lblOracleServer);
			this.pnlOracle.Controls.Add(this.edOracleServer);
			this.pnlOracle.Controls.Add(this.lblOraclePort);
			this.pnlOracle.Controls.Add(this.edOraclePort);
			this.pnlOracle.Controls.Add(this.lblOracleSID);
			this.pnlOracle.Controls.Add(this.edOracleSID);
			this.pnlOracle.Controls.Add(this.lblOracleUserID);
			this.pnlOracle.Controls.Add(this.edOracleUserID);
			this.pnlOracle.Controls.Add(this.lblOraclePassword);
			this.pnlOracle.Controls.Add(this.edOraclePassword);
			this.pnlOracle.Name = "pnlOracle";
			// 
			// lblOracleServer
			// 
			resources.ApplyResources(this.lblOracleServer, "lblOracleServer");
			this.lblOracleServer.Name = "lblOracleServer";
			// 
			// edOracleServer
			// 
			resources.ApplyResources(this.edOracleServer, "edOracleServer");
			this.edOracleServer.Name = "edOracleServer";
			this.edOracleServer.Properties.AccessibleDescription = resources.GetString("edOracleServer.Properties.AccessibleDescription");
			this.edOracleServer.Properties.AccessibleName = resources.GetString("edOracleServer.Properties.AccessibleName");
			this.edOracleServer.Properties.AutoHeight = ((bool)(resources.GetObject("edOracleServer.Properties.AutoHeight")));
			this.edOracleServer.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edOracleServer.Properties.Mask.AutoComplete")));
			this.edOracleServer.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edOracleServer.Properties.Mask.BeepOnError")));
			this.edOracleServer.Properties.Mask.EditMask = resources.GetString("edOracleServer.Properties.Mask.EditMask");
			this.edOracleServer.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edOracleServer.Properties.Mask.IgnoreMaskBlank")));
			this.edOracleServer.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edOracleServer.Properties.Mask.MaskType")));
			this.edOracleServer.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edOracleServer.Properties.Mask.PlaceHolder")));
			this.edOracleServer.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edOracleServer.Properties.Mask.SaveLiteral")));
			this.edOracleServer.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edOracleServer.Properties.Mask.ShowPlaceHolders")));
			this.edOracleServer.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edOracleServer.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edOracleServer.Properties.NullValuePrompt = resources.GetString("edOracleServer.Properties.NullValuePrompt");
			this.edOracleServer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edOracleServer.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblOraclePort
			// 
			resources.ApplyResources(this.lblOraclePort, "lblOraclePort");
			this.lblOraclePort.Name = "lblOraclePort";
			// 
			// edOraclePort
			// 
			resources.ApplyResources(this.edOraclePort, "edOraclePort");
			this.edOraclePort.Name = "edOraclePort";
			this.edOraclePort.Properties.AccessibleDescription = resources.GetString("edOraclePort.Properties.AccessibleDescription");
			this.edOraclePort.Properties.AccessibleName = resources.GetString("edOraclePort.Properties.AccessibleName");
			this.edOraclePort.Properties.AutoHeight = ((bool)(resources.GetObject("edOraclePort.Properties.AutoHeight")));
			this.edOraclePort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edOraclePort.Properties.Mask.AutoComplete")));
			this.edOraclePort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edOraclePort.Properties.Mask.BeepOnError")));
			this.edOraclePort.Properties.Mask.EditMask = resources.GetString("edOraclePort.Properties.Mask.EditMask");
			this.edOraclePort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edOraclePort.Properties.Mask.IgnoreMaskBlank")));
			this.edOraclePort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edOraclePort.Properties.Mask.MaskType")));
			this.edOraclePort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edOraclePort.Properties.Mask.PlaceHolder")));
			this.edOraclePort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edOraclePort.Properties.Mask.SaveLiteral")));
			this.edOraclePort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edOraclePort.Properties.Mask.ShowPlaceHolders")));
			this.edOraclePort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edOraclePort.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edOraclePort.Properties.NullValuePrompt = resources.GetString("edOraclePort.Properties.NullValuePrompt");
			this.edOraclePort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edOraclePort.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblOracleSID
			// 
			resources.ApplyResources(this.lblOracleSID, "lblOracleSID");
			this.lblOracleSID.Name = "lblOracleSID";
			// 
			// edOracleSID
			// 
			resources.ApplyResources(this.edOracleSID, "edOracleSID");
			this.edOracleSID.Name = "edOracleSID";
			this.edOracleSID.Properties.AccessibleDescription = resources.GetString("edOracleSID.Properties.AccessibleDescription");
			this.edOracleSID.Properties.AccessibleName = resources.GetString("edOracleSID.Properties.AccessibleName");
			this.edOracleSID.Properties.AutoHeight = ((bool)(resources.GetObject("edOracleSID.Properties.AutoHeight")));
			this.edOracleSID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edOracleSID.Properties.Mask.AutoComplete")));
			this.edOracleSID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edOracleSID.Properties.Mask.BeepOnError")));
			this.edOracleSID.Properties.Mask.EditMask = resources.GetString("edOracleSID.Properties.Mask.EditMask");
			this.edOracleSID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edOracleSID.Properties.Mask.IgnoreMaskBlank")));
			this.edOracleSID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edOracleSID.Properties.Mask.MaskType")));
			this.edOracleSID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edOracleSID.Properties.Mask.PlaceHolder")));
			this.edOracleSID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edOracleSID.Properties.Mask.SaveLiteral")));
			this.edOracleSID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edOracleSID.Properties.Mask.ShowPlaceHolders")));
			this.edOracleSID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edOracleSID.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edOracleSID.Properties.NullValuePrompt = resources.GetString("edOracleSID.Properties.NullValuePrompt");
			this.edOracleSID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edOracleSID.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblOracleUserID
			// 
			resources.ApplyResources(this.lblOracleUserID, "lblOracleUserID");
			this.lblOracleUserID.Name = "lblOracleUserID";
			// 
			// edOracleUserID
			// 
			resources.ApplyResources(this.edOracleUserID, "edOracleUserID");
			this.edOracleUserID.Name = "edOracleUserID";
			this.edOracleUserID.Properties.AccessibleDescription = resources.GetString("edOracleUserID.Properties.AccessibleDescription");
			this.edOracleUserID.Properties.AccessibleName = resources.GetString("edOracleUserID.Properties.AccessibleName");
			this.edOracleUserID.Properties.AutoHeight = ((bool)(resources.GetObject("edOracleUserID.Properties.AutoHeight")));
			this.edOracleUserID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edOracleUserID.Properties.Mask.AutoComplete")));
			this.edOracleUserID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edOracleUserID.Properties.Mask.BeepOnError")));
			this.edOracleUserID.Properties.Mask.EditMask = resources.GetString("edOracleUserID.Properties.Mask.EditMask");
			this.edOracleUserID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edOracleUserID.Properties.Mask.IgnoreMaskBlank")));
			this.edOracleUserID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edOracleUserID.Properties.Mask.MaskType")));
			this.edOracleUserID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edOracleUserID.Properties.Mask.PlaceHolder")));
			this.edOracleUserID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edOracleUserID.Properties.Mask.SaveLiteral")));
			this.edOracleUserID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edOracleUserID.Properties.Mask.ShowPlaceHolders")));
			this.edOracleUserID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edOracleUserID.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edOracleUserID.Properties.NullValuePrompt = resources.GetString("edOracleUserID.Properties.NullValuePrompt");
			this.edOracleUserID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edOracleUserID.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblOraclePassword
			// 
			resources.ApplyResources(this.lblOraclePassword, "lblOraclePassword");
			this.lblOraclePassword.Name = "lblOraclePassword";
			// 
			// edOraclePassword
			// 
			resources.ApplyResources(this.edOraclePassword, "edOraclePassword");
			this.edOraclePassword.Name = "edOraclePassword";
			this.edOraclePassword.Properties.AccessibleDescription = resources.GetString("edOraclePassword.Properties.AccessibleDescription");
			this.edOraclePassword.Properties.AccessibleName = resources.GetString("edOraclePassword.Properties.AccessibleName");
			this.edOraclePassword.Properties.AutoHeight = ((bool)(resources.GetObject("edOraclePassword.Properties.AutoHeight")));
			this.edOraclePassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edOraclePassword.Properties.Mask.AutoComplete")));
			this.edOraclePassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edOraclePassword.Properties.Mask.BeepOnError")));
			this.edOraclePassword.Properties.Mask.EditMask = resources.GetString("edOraclePassword.Properties.Mask.EditMask");
			this.edOraclePassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edOraclePassword.Properties.Mask.IgnoreMaskBlank")));
			this.edOraclePassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edOraclePassword.Properties.Mask.MaskType")));
			this.edOraclePassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edOraclePassword.Properties.Mask.PlaceHolder")));
			this.edOraclePassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edOraclePassword.Properties.Mask.SaveLiteral")));
			this.edOraclePassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edOraclePassword.Properties.Mask.ShowPlaceHolders")));
			this.edOraclePassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edOraclePassword.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edOraclePassword.Properties.NullValuePrompt = resources.GetString("edOraclePassword.Properties.NullValuePrompt");
			this.edOraclePassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edOraclePassword.Properties.NullValuePromptShowForEmptyValue")));
			this.edOraclePassword.Properties.PasswordChar = '*';
			// 
			// tpMoreSettings
			// 
			resources.ApplyResources(this.tpMoreSettings, "tpMoreSettings");
			this.tpMoreSettings.Controls.Add(this.propertyGridControl);
			this.tpMoreSettings.Name = "tpMoreSettings";
			// 
			// frmEditConnectionString
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.pnlBottom);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditConnectionString";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.propertyGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
			this.tcMain.ResumeLayout(false);
			this.tpSettingsMS_SQL.ResumeLayout(false);
			this.pnlMS_SQL.ResumeLayout(false);
			this.pnlMS_SQL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_DataSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_InitialCatalog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMS_SQL_IntegratedSecurity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMS_SQL_SpecificUser.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_UserID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMS_SQL_Password.Properties)).EndInit();
			this.tpSettingsFirebird.ResumeLayout(false);
			this.pnlFirebird.ResumeLayout(false);
			this.pnlFirebird.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdDataSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdDatabase.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFirebirdCharset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdUser.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFirebirdPassword.Properties)).EndInit();
			this.tpSettingsMySQL.ResumeLayout(false);
			this.pnlMySQL.ResumeLayout(false);
			this.pnlMySQL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Host.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Port.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Database.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_UserID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edMySQL_Password.Properties)).EndInit();
			this.tpSettingsOracle.ResumeLayout(false);
			this.pnlOracle.ResumeLayout(false);
			this.pnlOracle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edOracleServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOraclePort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOracleSID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOracleUserID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOraclePassword.Properties)).EndInit();
			this.tpMoreSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pnlBottom;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraTab.XtraTabControl tcMain;
		private DevExpress.XtraTab.XtraTabPage tpSettingsMS_SQL;
		private System.Windows.Forms.FlowLayoutPanel pnlMS_SQL;
		private DevExpress.XtraTab.XtraTabPage tpSettingsFirebird;
		private DevExpress.XtraTab.XtraTabPage tpSettingsMySQL;
		private DevExpress.XtraTab.XtraTabPage tpSettingsOracle;
		private DevExpress.XtraTab.XtraTabPage tpMoreSettings;
		private DevExpress.XtraEditors.SimpleButton btnTestConnection;
		private DevExpress.XtraEditors.LabelControl lblMS_SQL_DataSource;
		private DevExpress.XtraEditors.TextEdit edMS_SQL_DataSource;
		private DevExpress.XtraEditors.LabelControl lblMS_SQL_InitialCatalog;
		private DevExpress.XtraEditors.TextEdit edMS_SQL_InitialCatalog;
		private DevExpress.XtraEditors.LabelControl lblMS_SQL_UserID;
		private DevExpress.XtraEditors.TextEdit edMS_SQL_UserID;
		private DevExpress.XtraEditors.LabelControl lblMS_SQL_Password;
		private DevExpress.XtraEditors.TextEdit edMS_SQL_Password;
		private System.Windows.Forms.FlowLayoutPanel pnlFirebird;
		private DevExpress.XtraEditors.LabelControl lblFirebirdDataSource;
		private DevExpress.XtraEditors.TextEdit edFirebirdDataSource;
		private DevExpress.XtraEditors.LabelControl lblFirebirdDatabase;
		private DevExpress.XtraEditors.TextEdit edFirebirdDatabase;
		private DevExpress.XtraEditors.LabelControl lblFirebirdCharset;
		private DevExpress.XtraEditors.LabelControl lblFirebirdUser;
		private DevExpress.XtraEditors.TextEdit edFirebirdUser;
		private DevExpress.XtraEditors.LabelControl lblFirebirdPassword;
		private DevExpress.XtraEditors.TextEdit edFirebirdPassword;
		private System.Windows.Forms.FlowLayoutPanel pnlMySQL;
		private DevExpress.XtraEditors.LabelControl lblMySQL_Host;
		private DevExpress.XtraEditors.TextEdit edMySQL_Host;
		private DevExpress.XtraEditors.LabelControl lblMySQL_Port;
		private DevExpress.XtraEditors.TextEdit edMySQL_Port;
		private DevExpress.XtraEditors.LabelControl lblMySQL_Database;
		private DevExpress.XtraEditors.TextEdit edMySQL_Database;
		private DevExpress.XtraEditors.LabelControl lblMySQL_UserID;
		private DevExpress.XtraEditors.TextEdit edMySQL_UserID;
		private DevExpress.XtraEditors.LabelControl lblMySQL_Password;
		private DevExpress.XtraEditors.TextEdit edMySQL_Password;
		private System.Windows.Forms.FlowLayoutPanel pnlOracle;
		private DevExpress.XtraEditors.LabelControl lblOracleServer;
		private DevExpress.XtraEditors.TextEdit edOracleServer;
		private DevExpress.XtraEditors.LabelControl lblOraclePort;
		private DevExpress.XtraEditors.TextEdit edOraclePort;
		private DevExpress.XtraEditors.LabelControl lblOracleSID;
		private DevExpress.XtraEditors.TextEdit edOracleSID;
		private DevExpress.XtraEditors.LabelControl lblOracleUserID;
		private DevExpress.XtraEditors.TextEdit edOracleUserID;
		private DevExpress.XtraEditors.LabelControl lblOraclePassword;
		private DevExpress.XtraEditors.TextEdit edOraclePassword;
		private DevExpress.XtraEditors.CheckEdit cbxMS_SQL_IntegratedSecurity;
		private DevExpress.XtraEditors.CheckEdit cbxMS_SQL_SpecificUser;
		private DevExpress.XtraEditors.ComboBoxEdit cbFirebirdCharset;
	}
}
