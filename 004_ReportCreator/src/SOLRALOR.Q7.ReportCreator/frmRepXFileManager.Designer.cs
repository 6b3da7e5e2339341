namespace SOLRALOR.Q7.ReportCreator
{
	partial class frmRepXFileManager
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepXFileManager));
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnReportFileReferencesUp = new DevExpress.XtraEditors.SimpleButton();
			this.btnReportFileReferencesDown = new DevExpress.XtraEditors.SimpleButton();
			this.btnReportFileReferencesAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnReportFileReferencesRemove = new DevExpress.XtraEditors.SimpleButton();
			this.gcReportFileReferences = new DevExpress.XtraGrid.GridControl();
			this.gvReportFileReferences = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.edFileName2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
			this.edComment2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.luLanguage2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastModified = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnReportFileReferencesCopy = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSaveAs = new DevExpress.XtraEditors.GroupControl();
			this.lblEnabled = new DevExpress.XtraEditors.LabelControl();
			this.luLanguage = new DevExpress.XtraEditors.LookUpEdit();
			this.edComment = new DevExpress.XtraEditors.TextEdit();
			this.edFileName = new DevExpress.XtraEditors.TextEdit();
			this.lblFileName = new DevExpress.XtraEditors.LabelControl();
			this.lblComment = new DevExpress.XtraEditors.LabelControl();
			this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
			this.cbxEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.btnReportFileReferencesExport = new DevExpress.XtraEditors.SimpleButton();
			this.btnReportFileReferencesImport = new DevExpress.XtraEditors.SimpleButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelControl = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcReportFileReferences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvReportFileReferences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFileName2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.luLanguage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSaveAs)).BeginInit();
			this.groupControlSaveAs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.luLanguage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
			this.panelControl.SuspendLayout();
			this.SuspendLayout();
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
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.Name = "btnOK";
			// 
			// btnReportFileReferencesUp
			// 
			resources.ApplyResources(this.btnReportFileReferencesUp, "btnReportFileReferencesUp");
			this.btnReportFileReferencesUp.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesUp.Image")));
			this.btnReportFileReferencesUp.Name = "btnReportFileReferencesUp";
			this.btnReportFileReferencesUp.Click += new System.EventHandler(this.btnReportFileReferencesUp_Click);
			// 
			// btnReportFileReferencesDown
			// 
			resources.ApplyResources(this.btnReportFileReferencesDown, "btnReportFileReferencesDown");
			this.btnReportFileReferencesDown.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesDown.Image")));
			this.btnReportFileReferencesDown.Name = "btnReportFileReferencesDown";
			this.btnReportFileReferencesDown.Click += new System.EventHandler(this.btnReportFileReferencesDown_Click);
			// 
			// btnReportFileReferencesAdd
			// 
			resources.ApplyResources(this.btnReportFileReferencesAdd, "btnReportFileReferencesAdd");
			this.btnReportFileReferencesAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesAdd.Image")));
			this.btnReportFileReferencesAdd.Name = "btnReportFileReferencesAdd";
			this.btnReportFileReferencesAdd.Click += new System.EventHandler(this.btnReportFileReferencesAdd_Click);
			// 
			// btnReportFileReferencesRemove
			// 
			resources.ApplyResources(this.btnReportFileReferencesRemove, "btnReportFileReferencesRemove");
			this.btnReportFileReferencesRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesRemove.Image")));
			this.btnReportFileReferencesRemove.Name = "btnReportFileReferencesRemove";
			this.btnReportFileReferencesRemove.Click += new System.EventHandler(this.btnReportFileReferencesRemove_Click);
			// 
			// gcReportFileReferences
			// 
			resources.ApplyResources(this.gcReportFileReferences, "gcReportFileReferences");
			this.gcReportFileReferences.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcReportFileReferences.EmbeddedNavigator.AccessibleDescription");
			this.gcReportFileReferences.EmbeddedNavigator.AccessibleName = resources.GetString("gcReportFileReferences.EmbeddedNavigator.AccessibleName");
			this.gcReportFileReferences.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gcReportFileReferences.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.Anchor")));
			this.gcReportFileReferences.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.BackgroundImage")));
			this.gcReportFileReferences.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.BackgroundImageLayout")));
			this.gcReportFileReferences.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.ImeMode")));
			this.gcReportFileReferences.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.MaximumSize")));
			this.gcReportFileReferences.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.TextLocation")));
			this.gcReportFileReferences.EmbeddedNavigator.ToolTip = resources.GetString("gcReportFileReferences.EmbeddedNavigator.ToolTip");
			this.gcReportFileReferences.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcReportFileReferences.EmbeddedNavigator.ToolTipIconType")));
			this.gcReportFileReferences.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcReportFileReferences.EmbeddedNavigator.ToolTipTitle");
			this.gcReportFileReferences.MainView = this.gvReportFileReferences;
			this.gcReportFileReferences.Name = "gcReportFileReferences";
			this.gcReportFileReferences.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.luLanguage2,
            this.edFileName2,
            this.edComment2});
			this.gcReportFileReferences.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReportFileReferences});
			// 
			// gvReportFileReferences
			// 
			resources.ApplyResources(this.gvReportFileReferences, "gvReportFileReferences");
			this.gvReportFileReferences.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFileName,
            this.colComment,
            this.colLanguage,
            this.colEnabled,
            this.colLastModified});
			this.gvReportFileReferences.GridControl = this.gcReportFileReferences;
			this.gvReportFileReferences.Name = "gvReportFileReferences";
			this.gvReportFileReferences.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
			this.gvReportFileReferences.OptionsCustomization.AllowColumnMoving = false;
			this.gvReportFileReferences.OptionsCustomization.AllowFilter = false;
			this.gvReportFileReferences.OptionsCustomization.AllowGroup = false;
			this.gvReportFileReferences.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvReportFileReferences.OptionsCustomization.AllowSort = false;
			this.gvReportFileReferences.OptionsMenu.EnableColumnMenu = false;
			this.gvReportFileReferences.OptionsView.ShowGroupPanel = false;
			this.gvReportFileReferences.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvReportFileReferences_FocusedRowChanged);
			// 
			// colFileName
			// 
			resources.ApplyResources(this.colFileName, "colFileName");
			this.colFileName.ColumnEdit = this.edFileName2;
			this.colFileName.FieldName = "FileName";
			this.colFileName.Name = "colFileName";
			this.colFileName.OptionsColumn.FixedWidth = true;
			this.colFileName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// edFileName2
			// 
			resources.ApplyResources(this.edFileName2, "edFileName2");
			this.edFileName2.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFileName2.Mask.AutoComplete")));
			this.edFileName2.Mask.BeepOnError = ((bool)(resources.GetObject("edFileName2.Mask.BeepOnError")));
			this.edFileName2.Mask.EditMask = resources.GetString("edFileName2.Mask.EditMask");
			this.edFileName2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFileName2.Mask.IgnoreMaskBlank")));
			this.edFileName2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFileName2.Mask.MaskType")));
			this.edFileName2.Mask.PlaceHolder = ((char)(resources.GetObject("edFileName2.Mask.PlaceHolder")));
			this.edFileName2.Mask.SaveLiteral = ((bool)(resources.GetObject("edFileName2.Mask.SaveLiteral")));
			this.edFileName2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFileName2.Mask.ShowPlaceHolders")));
			this.edFileName2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFileName2.Mask.UseMaskAsDisplayFormat")));
			this.edFileName2.MaxLength = 50;
			this.edFileName2.Name = "edFileName2";
			// 
			// colComment
			// 
			resources.ApplyResources(this.colComment, "colComment");
			this.colComment.ColumnEdit = this.edComment2;
			this.colComment.FieldName = "Comment";
			this.colComment.Name = "colComment";
			this.colComment.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// edComment2
			// 
			resources.ApplyResources(this.edComment2, "edComment2");
			this.edComment2.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edComment2.Mask.AutoComplete")));
			this.edComment2.Mask.BeepOnError = ((bool)(resources.GetObject("edComment2.Mask.BeepOnError")));
			this.edComment2.Mask.EditMask = resources.GetString("edComment2.Mask.EditMask");
			this.edComment2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edComment2.Mask.IgnoreMaskBlank")));
			this.edComment2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edComment2.Mask.MaskType")));
			this.edComment2.Mask.PlaceHolder = ((char)(resources.GetObject("edComment2.Mask.PlaceHolder")));
			this.edComment2.Mask.SaveLiteral = ((bool)(resources.GetObject("edComment2.Mask.SaveLiteral")));
			this.edComment2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edComment2.Mask.ShowPlaceHolders")));
			this.edComment2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edComment2.Mask.UseMaskAsDisplayFormat")));
			this.edComment2.MaxLength = 1000;
			this.edComment2.Name = "edComment2";
			// 
			// colLanguage
			// 
			resources.ApplyResources(this.colLanguage, "colLanguage");
			this.colLanguage.ColumnEdit = this.luLanguage2;
			this.colLanguage.FieldName = "Language";
			this.colLanguage.Name = "colLanguage";
			this.colLanguage.OptionsColumn.FixedWidth = true;
			this.colLanguage.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.colLanguage.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// luLanguage2
			// 
			resources.ApplyResources(this.luLanguage2, "luLanguage2");
			this.luLanguage2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luLanguage2.Buttons"))))});
			this.luLanguage2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luLanguage2.Columns"), resources.GetString("luLanguage2.Columns1"))});
			this.luLanguage2.DisplayMember = "Value";
			this.luLanguage2.Name = "luLanguage2";
			this.luLanguage2.ShowHeader = false;
			this.luLanguage2.ValueMember = "Key";
			// 
			// colEnabled
			// 
			resources.ApplyResources(this.colEnabled, "colEnabled");
			this.colEnabled.FieldName = "Enabled";
			this.colEnabled.Name = "colEnabled";
			this.colEnabled.OptionsColumn.FixedWidth = true;
			this.colEnabled.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// colLastModified
			// 
			resources.ApplyResources(this.colLastModified, "colLastModified");
			this.colLastModified.DisplayFormat.FormatString = "G";
			this.colLastModified.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colLastModified.FieldName = "LastModified";
			this.colLastModified.Name = "colLastModified";
			this.colLastModified.OptionsColumn.AllowEdit = false;
			this.colLastModified.OptionsColumn.FixedWidth = true;
			this.colLastModified.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// btnReportFileReferencesCopy
			// 
			resources.ApplyResources(this.btnReportFileReferencesCopy, "btnReportFileReferencesCopy");
			this.btnReportFileReferencesCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesCopy.Image")));
			this.btnReportFileReferencesCopy.Name = "btnReportFileReferencesCopy";
			this.btnReportFileReferencesCopy.Click += new System.EventHandler(this.btnReportFileReferencesCopy_Click);
			// 
			// groupControlSaveAs
			// 
			resources.ApplyResources(this.groupControlSaveAs, "groupControlSaveAs");
			this.groupControlSaveAs.Controls.Add(this.lblEnabled);
			this.groupControlSaveAs.Controls.Add(this.luLanguage);
			this.groupControlSaveAs.Controls.Add(this.edComment);
			this.groupControlSaveAs.Controls.Add(this.edFileName);
			this.groupControlSaveAs.Controls.Add(this.lblFileName);
			this.groupControlSaveAs.Controls.Add(this.lblComment);
			this.groupControlSaveAs.Controls.Add(this.lblLanguage);
			this.groupControlSaveAs.Controls.Add(this.cbxEnabled);
			this.groupControlSaveAs.Name = "groupControlSaveAs";
			// 
			// lblEnabled
			// 
			resources.ApplyResources(this.lblEnabled, "lblEnabled");
			this.lblEnabled.Name = "lblEnabled";
			// 
			// luLanguage
			// 
			resources.ApplyResources(this.luLanguage, "luLanguage");
			this.luLanguage.Name = "luLanguage";
			this.luLanguage.Properties.AccessibleDescription = resources.GetString("luLanguage.Properties.AccessibleDescription");
			this.luLanguage.Properties.AccessibleName = resources.GetString("luLanguage.Properties.AccessibleName");
			this.luLanguage.Properties.AutoHeight = ((bool)(resources.GetObject("luLanguage.Properties.AutoHeight")));
			this.luLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luLanguage.Properties.Buttons"))))});
			this.luLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luLanguage.Properties.Columns"), resources.GetString("luLanguage.Properties.Columns1"))});
			this.luLanguage.Properties.DisplayMember = "Value";
			this.luLanguage.Properties.NullText = resources.GetString("luLanguage.Properties.NullText");
			this.luLanguage.Properties.NullValuePrompt = resources.GetString("luLanguage.Properties.NullValuePrompt");
			this.luLanguage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("luLanguage.Properties.NullValuePromptShowForEmptyValue")));
			this.luLanguage.Properties.ShowHeader = false;
			this.luLanguage.Properties.ValueMember = "Key";
			// 
			// edComment
			// 
			resources.ApplyResources(this.edComment, "edComment");
			this.edComment.Name = "edComment";
			this.edComment.Properties.AccessibleDescription = resources.GetString("edComment.Properties.AccessibleDescription");
			this.edComment.Properties.AccessibleName = resources.GetString("edComment.Properties.AccessibleName");
			this.edComment.Properties.AutoHeight = ((bool)(resources.GetObject("edComment.Properties.AutoHeight")));
			this.edComment.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edComment.Properties.Mask.AutoComplete")));
			this.edComment.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edComment.Properties.Mask.BeepOnError")));
			this.edComment.Properties.Mask.EditMask = resources.GetString("edComment.Properties.Mask.EditMask");
			this.edComment.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edComment.Properties.Mask.IgnoreMaskBlank")));
			this.edComment.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edComment.Properties.Mask.MaskType")));
			this.edComment.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edComment.Properties.Mask.PlaceHolder")));
			this.edComment.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edComment.Properties.Mask.SaveLiteral")));
			this.edComment.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edComment.Properties.Mask.ShowPlaceHolders")));
			this.edComment.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edComment.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edComment.Properties.MaxLength = 1000;
			this.edComment.Properties.NullValuePrompt = resources.GetString("edComment.Properties.NullValuePrompt");
			this.edComment.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edComment.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// edFileName
			// 
			resources.ApplyResources(this.edFileName, "edFileName");
			this.edFileName.Name = "edFileName";
			this.edFileName.Properties.AccessibleDescription = resources.GetString("edFileName.Properties.AccessibleDescription");
			this.edFileName.Properties.AccessibleName = resources.GetString("edFileName.Properties.AccessibleName");
			this.edFileName.Properties.AutoHeight = ((bool)(resources.GetObject("edFileName.Properties.AutoHeight")));
			this.edFileName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edFileName.Properties.Mask.AutoComplete")));
			this.edFileName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edFileName.Properties.Mask.BeepOnError")));
			this.edFileName.Properties.Mask.EditMask = resources.GetString("edFileName.Properties.Mask.EditMask");
			this.edFileName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edFileName.Properties.Mask.IgnoreMaskBlank")));
			this.edFileName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edFileName.Properties.Mask.MaskType")));
			this.edFileName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edFileName.Properties.Mask.PlaceHolder")));
			this.edFileName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edFileName.Properties.Mask.SaveLiteral")));
			this.edFileName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edFileName.Properties.Mask.ShowPlaceHolders")));
			this.edFileName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edFileName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edFileName.Properties.MaxLength = 50;
			this.edFileName.Properties.NullValuePrompt = resources.GetString("edFileName.Properties.NullValuePrompt");
			this.edFileName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edFileName.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// lblFileName
			// 
			resources.ApplyResources(this.lblFileName, "lblFileName");
			this.lblFileName.Name = "lblFileName";
			// 
			// lblComment
			// 
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// lblLanguage
			// 
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
			this.lblLanguage.Name = "lblLanguage";
			// 
			// cbxEnabled
			// 
			resources.ApplyResources(this.cbxEnabled, "cbxEnabled");
			this.cbxEnabled.Name = "cbxEnabled";
			this.cbxEnabled.Properties.AccessibleDescription = resources.GetString("cbxEnabled.Properties.AccessibleDescription");
			this.cbxEnabled.Properties.AccessibleName = resources.GetString("cbxEnabled.Properties.AccessibleName");
			this.cbxEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("cbxEnabled.Properties.AutoHeight")));
			this.cbxEnabled.Properties.Caption = resources.GetString("cbxEnabled.Properties.Caption");
			this.cbxEnabled.Properties.DisplayValueChecked = resources.GetString("cbxEnabled.Properties.DisplayValueChecked");
			this.cbxEnabled.Properties.DisplayValueGrayed = resources.GetString("cbxEnabled.Properties.DisplayValueGrayed");
			this.cbxEnabled.Properties.DisplayValueUnchecked = resources.GetString("cbxEnabled.Properties.DisplayValueUnchecked");
			// 
			// btnReportFileReferencesExport
			// 
			resources.ApplyResources(this.btnReportFileReferencesExport, "btnReportFileReferencesExport");
			this.btnReportFileReferencesExport.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesExport.Image")));
			this.btnReportFileReferencesExport.Name = "btnReportFileReferencesExport";
			this.btnReportFileReferencesExport.Click += new System.EventHandler(this.btnReportFileReferencesExport_Click);
			// 
			// btnReportFileReferencesImport
			// 
			resources.ApplyResources(this.btnReportFileReferencesImport, "btnReportFileReferencesImport");
			this.btnReportFileReferencesImport.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileReferencesImport.Image")));
			this.btnReportFileReferencesImport.Name = "btnReportFileReferencesImport";
			this.btnReportFileReferencesImport.Click += new System.EventHandler(this.btnReportFileReferencesImport_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "repx";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "repx";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// panelControl
			// 
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.btnReportFileReferencesUp);
			this.panelControl.Controls.Add(this.btnReportFileReferencesDown);
			this.panelControl.Controls.Add(this.btnReportFileReferencesAdd);
			this.panelControl.Controls.Add(this.btnReportFileReferencesImport);
			this.panelControl.Controls.Add(this.btnReportFileReferencesExport);
			this.panelControl.Controls.Add(this.btnReportFileReferencesRemove);
			this.panelControl.Controls.Add(this.btnReportFileReferencesCopy);
			this.panelControl.Name = "panelControl";
			// 
			// frmRepXFileManager
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.groupControlSaveAs);
			this.Controls.Add(this.gcReportFileReferences);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRepXFileManager";
			((System.ComponentModel.ISupportInitialize)(this.gcReportFileReferences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvReportFileReferences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFileName2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.luLanguage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSaveAs)).EndInit();
			this.groupControlSaveAs.ResumeLayout(false);
			this.groupControlSaveAs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.luLanguage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesUp;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesDown;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesAdd;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesRemove;
		private DevExpress.XtraGrid.GridControl gcReportFileReferences;
		private DevExpress.XtraGrid.Views.Grid.GridView gvReportFileReferences;
		private DevExpress.XtraGrid.Columns.GridColumn colFileName;
		private DevExpress.XtraGrid.Columns.GridColumn colComment;
		private DevExpress.XtraGrid.Columns.GridColumn colLanguage;
		private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
		private DevExpress.XtraGrid.Columns.GridColumn colLastModified;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luLanguage2;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesCopy;
		private DevExpress.XtraEditors.GroupControl groupControlSaveAs;
		private DevExpress.XtraEditors.LookUpEdit luLanguage;
		private DevExpress.XtraEditors.TextEdit edComment;
		private DevExpress.XtraEditors.LabelControl lblComment;
		private DevExpress.XtraEditors.TextEdit edFileName;
		private DevExpress.XtraEditors.LabelControl lblFileName;
		private DevExpress.XtraEditors.LabelControl lblLanguage;
		private DevExpress.XtraEditors.CheckEdit cbxEnabled;
		private DevExpress.XtraEditors.LabelControl lblEnabled;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesExport;
		private DevExpress.XtraEditors.SimpleButton btnReportFileReferencesImport;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edFileName2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edComment2;
		private DevExpress.XtraEditors.PanelControl panelControl;
	}
}
