namespace SOLRALOR.Q7.ReportCreator {
	partial class ucPopupDataClassProperties {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPopupDataClassProperties));
			this.groupControlMapping = new DevExpress.XtraEditors.GroupControl();
			this.gcMapping = new DevExpress.XtraGrid.GridControl();
			this.gvMapping = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colColumnName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colCLRType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.colNullable = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colUseAsParameter = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.cbxMapping_UseAsParameter = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colParameterName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.edParameterName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.lblEscapeSequenceHint = new DevExpress.XtraEditors.LabelControl();
			this.lblCommandTimeoutHint = new DevExpress.XtraEditors.LabelControl();
			this.edCommandTimeout = new DevExpress.XtraEditors.SpinEdit();
			this.edEscapeSequence = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblEscapeSequence = new DevExpress.XtraEditors.LabelControl();
			this.lblCommandTimeout = new DevExpress.XtraEditors.LabelControl();
			this.cbMultiplicity = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMultiplicity = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.edName = new DevExpress.XtraEditors.TextEdit();
			this.lblComment = new DevExpress.XtraEditors.LabelControl();
			this.edComment = new DevExpress.XtraEditors.TextEdit();
			this.pnlCommand = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMapping)).BeginInit();
			this.groupControlMapping.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMapping_UseAsParameter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edParameterName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edCommandTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edEscapeSequence.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMultiplicity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCommand)).BeginInit();
			this.pnlCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupControlMapping
			// 
			resources.ApplyResources(this.groupControlMapping, "groupControlMapping");
			this.groupControlMapping.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlMapping.AppearanceCaption.Font")));
			this.groupControlMapping.AppearanceCaption.Options.UseFont = true;
			this.groupControlMapping.Controls.Add(this.gcMapping);
			this.groupControlMapping.Name = "groupControlMapping";
			// 
			// gcMapping
			// 
			resources.ApplyResources(this.gcMapping, "gcMapping");
			this.gcMapping.MainView = this.gvMapping;
			this.gcMapping.Name = "gcMapping";
			this.gcMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.cbxMapping_UseAsParameter,
			this.edParameterName});
			this.gcMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvMapping});
			// 
			// gvMapping
			// 
			this.gvMapping.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.gridBand1,
			this.gridBand2});
			this.gvMapping.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.colColumnName,
			this.colCLRType,
			this.colNullable,
			this.colUseAsParameter,
			this.colParameterName});
			this.gvMapping.CustomizationFormBounds = new System.Drawing.Rectangle(780, 460, 222, 226);
			this.gvMapping.GridControl = this.gcMapping;
			this.gvMapping.Name = "gvMapping";
			this.gvMapping.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvMapping.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvMapping.OptionsCustomization.AllowBandMoving = false;
			this.gvMapping.OptionsCustomization.AllowChangeBandParent = true;
			this.gvMapping.OptionsCustomization.AllowChangeColumnParent = true;
			this.gvMapping.OptionsCustomization.AllowColumnMoving = false;
			this.gvMapping.OptionsCustomization.AllowFilter = false;
			this.gvMapping.OptionsCustomization.AllowGroup = false;
			this.gvMapping.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvMapping.OptionsCustomization.AllowSort = false;
			this.gvMapping.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this.gvMapping.OptionsMenu.EnableColumnMenu = false;
			this.gvMapping.OptionsMenu.EnableFooterMenu = false;
			this.gvMapping.OptionsMenu.EnableGroupPanelMenu = false;
			this.gvMapping.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
			this.gvMapping.OptionsMenu.ShowAutoFilterRowItem = false;
			this.gvMapping.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
			this.gvMapping.OptionsMenu.ShowGroupSortSummaryItems = false;
			this.gvMapping.OptionsView.ColumnAutoWidth = false;
			this.gvMapping.OptionsView.ShowGroupPanel = false;
			this.gvMapping.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvMapping_ShowingEditor);
			// 
			// gridBand1
			// 
			resources.ApplyResources(this.gridBand1, "gridBand1");
			this.gridBand1.Columns.Add(this.colColumnName);
			this.gridBand1.Columns.Add(this.colCLRType);
			this.gridBand1.Columns.Add(this.colNullable);
			this.gridBand1.VisibleIndex = 0;
			// 
			// colColumnName
			// 
			this.colColumnName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colColumnName.AppearanceCell.BackColor")));
			this.colColumnName.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colColumnName, "colColumnName");
			this.colColumnName.FieldName = "ColumnName";
			this.colColumnName.Name = "colColumnName";
			this.colColumnName.OptionsColumn.AllowEdit = false;
			// 
			// colCLRType
			// 
			this.colCLRType.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colCLRType.AppearanceCell.BackColor")));
			this.colCLRType.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colCLRType, "colCLRType");
			this.colCLRType.FieldName = "CLRType";
			this.colCLRType.Name = "colCLRType";
			this.colCLRType.OptionsColumn.AllowEdit = false;
			// 
			// colNullable
			// 
			this.colNullable.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colNullable.AppearanceCell.BackColor")));
			this.colNullable.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colNullable, "colNullable");
			this.colNullable.FieldName = "Nullable";
			this.colNullable.Name = "colNullable";
			this.colNullable.OptionsColumn.AllowEdit = false;
			// 
			// gridBand2
			// 
			resources.ApplyResources(this.gridBand2, "gridBand2");
			this.gridBand2.Columns.Add(this.colUseAsParameter);
			this.gridBand2.Columns.Add(this.colParameterName);
			this.gridBand2.VisibleIndex = 1;
			// 
			// colUseAsParameter
			// 
			resources.ApplyResources(this.colUseAsParameter, "colUseAsParameter");
			this.colUseAsParameter.ColumnEdit = this.cbxMapping_UseAsParameter;
			this.colUseAsParameter.FieldName = "UseAsParameter";
			this.colUseAsParameter.Name = "colUseAsParameter";
			// 
			// cbxMapping_UseAsParameter
			// 
			resources.ApplyResources(this.cbxMapping_UseAsParameter, "cbxMapping_UseAsParameter");
			this.cbxMapping_UseAsParameter.Name = "cbxMapping_UseAsParameter";
			this.cbxMapping_UseAsParameter.CheckedChanged += new System.EventHandler(this.cbxMapping_UseAsParameter_CheckedChanged);
			// 
			// colParameterName
			// 
			resources.ApplyResources(this.colParameterName, "colParameterName");
			this.colParameterName.ColumnEdit = this.edParameterName;
			this.colParameterName.FieldName = "ParameterName";
			this.colParameterName.Name = "colParameterName";
			// 
			// edParameterName
			// 
			resources.ApplyResources(this.edParameterName, "edParameterName");
			this.edParameterName.MaxLength = 50;
			this.edParameterName.Name = "edParameterName";
			// 
			// lblEscapeSequenceHint
			// 
			resources.ApplyResources(this.lblEscapeSequenceHint, "lblEscapeSequenceHint");
			this.lblEscapeSequenceHint.Name = "lblEscapeSequenceHint";
			// 
			// lblCommandTimeoutHint
			// 
			resources.ApplyResources(this.lblCommandTimeoutHint, "lblCommandTimeoutHint");
			this.lblCommandTimeoutHint.Name = "lblCommandTimeoutHint";
			// 
			// edCommandTimeout
			// 
			resources.ApplyResources(this.edCommandTimeout, "edCommandTimeout");
			this.edCommandTimeout.Name = "edCommandTimeout";
			this.edCommandTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edCommandTimeout.Properties.IsFloatValue = false;
			this.edCommandTimeout.Properties.Mask.EditMask = resources.GetString("edCommandTimeout.Properties.Mask.EditMask");
			this.edCommandTimeout.Properties.MaxValue = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.edCommandTimeout.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.edCommandTimeout.EditValueChanged += new System.EventHandler(this.edCommandTimeout_EditValueChanged);
			// 
			// edEscapeSequence
			// 
			resources.ApplyResources(this.edEscapeSequence, "edEscapeSequence");
			this.edEscapeSequence.Name = "edEscapeSequence";
			this.edEscapeSequence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edEscapeSequence.Properties.Buttons"))))});
			this.edEscapeSequence.Properties.Items.AddRange(new object[] {
			resources.GetString("edEscapeSequence.Properties.Items"),
			resources.GetString("edEscapeSequence.Properties.Items1"),
			resources.GetString("edEscapeSequence.Properties.Items2")});
			this.edEscapeSequence.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.edEscapeSequence.SelectedIndexChanged += new System.EventHandler(this.edEscapeSequence_SelectedIndexChanged);
			// 
			// lblEscapeSequence
			// 
			this.lblEscapeSequence.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEscapeSequence.Appearance.Font")));
			this.lblEscapeSequence.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblEscapeSequence, "lblEscapeSequence");
			this.lblEscapeSequence.Name = "lblEscapeSequence";
			// 
			// lblCommandTimeout
			// 
			this.lblCommandTimeout.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCommandTimeout.Appearance.Font")));
			this.lblCommandTimeout.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblCommandTimeout, "lblCommandTimeout");
			this.lblCommandTimeout.Name = "lblCommandTimeout";
			// 
			// cbMultiplicity
			// 
			resources.ApplyResources(this.cbMultiplicity, "cbMultiplicity");
			this.cbMultiplicity.Name = "cbMultiplicity";
			this.cbMultiplicity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbMultiplicity.Properties.Buttons"))))});
			this.cbMultiplicity.Properties.Items.AddRange(new object[] {
			resources.GetString("cbMultiplicity.Properties.Items"),
			resources.GetString("cbMultiplicity.Properties.Items1")});
			this.cbMultiplicity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbMultiplicity.EditValueChanged += new System.EventHandler(this.cbMultiplicity_EditValueChanged);
			// 
			// lblMultiplicity
			// 
			this.lblMultiplicity.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMultiplicity.Appearance.Font")));
			this.lblMultiplicity.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblMultiplicity, "lblMultiplicity");
			this.lblMultiplicity.Name = "lblMultiplicity";
			// 
			// lblName
			// 
			this.lblName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Appearance.Font")));
			this.lblName.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// edName
			// 
			resources.ApplyResources(this.edName, "edName");
			this.edName.Name = "edName";
			this.edName.Properties.MaxLength = 50;
			this.edName.Leave += new System.EventHandler(this.edName_Leave);
			// 
			// lblComment
			// 
			this.lblComment.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblComment.Appearance.Font")));
			this.lblComment.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// edComment
			// 
			resources.ApplyResources(this.edComment, "edComment");
			this.edComment.Name = "edComment";
			this.edComment.Properties.MaxLength = 1000;
			this.edComment.Leave += new System.EventHandler(this.edComment_Leave);
			// 
			// pnlCommand
			// 
			this.pnlCommand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlCommand.Controls.Add(this.lblCommandTimeout);
			this.pnlCommand.Controls.Add(this.lblEscapeSequenceHint);
			this.pnlCommand.Controls.Add(this.lblEscapeSequence);
			this.pnlCommand.Controls.Add(this.edEscapeSequence);
			this.pnlCommand.Controls.Add(this.lblCommandTimeoutHint);
			this.pnlCommand.Controls.Add(this.edCommandTimeout);
			resources.ApplyResources(this.pnlCommand, "pnlCommand");
			this.pnlCommand.Name = "pnlCommand";
			// 
			// ucPopupDataClassProperties
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlCommand);
			this.Controls.Add(this.groupControlMapping);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.edComment);
			this.Controls.Add(this.lblComment);
			this.Controls.Add(this.edName);
			this.Controls.Add(this.cbMultiplicity);
			this.Controls.Add(this.lblMultiplicity);
			this.Name = "ucPopupDataClassProperties";
			((System.ComponentModel.ISupportInitialize)(this.groupControlMapping)).EndInit();
			this.groupControlMapping.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxMapping_UseAsParameter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edParameterName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edCommandTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edEscapeSequence.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMultiplicity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCommand)).EndInit();
			this.pnlCommand.ResumeLayout(false);
			this.pnlCommand.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControlMapping;
		private DevExpress.XtraGrid.GridControl gcMapping;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvMapping;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColumnName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCLRType;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNullable;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUseAsParameter;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colParameterName;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit cbxMapping_UseAsParameter;
		private DevExpress.XtraEditors.LabelControl lblEscapeSequenceHint;
		private DevExpress.XtraEditors.LabelControl lblCommandTimeoutHint;
		private DevExpress.XtraEditors.SpinEdit edCommandTimeout;
		private DevExpress.XtraEditors.ComboBoxEdit edEscapeSequence;
		private DevExpress.XtraEditors.LabelControl lblEscapeSequence;
		private DevExpress.XtraEditors.LabelControl lblCommandTimeout;
		private DevExpress.XtraEditors.ComboBoxEdit cbMultiplicity;
		private DevExpress.XtraEditors.LabelControl lblMultiplicity;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.TextEdit edName;
		private DevExpress.XtraEditors.LabelControl lblComment;
		private DevExpress.XtraEditors.TextEdit edComment;
		private DevExpress.XtraEditors.PanelControl pnlCommand;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edParameterName;
	}
}
