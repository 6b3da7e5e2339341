namespace SOLRALOR.Q7.ReportCreator
{
    partial class ucReportGroupSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportGroupSettings));
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            this.groupcontrolReportGroupTitles = new DevExpress.XtraEditors.GroupControl();
            this.gcReportGroupTitles = new DevExpress.XtraGrid.GridControl();
            this.gvReportGroupTitles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLanguageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edTitle = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.groupControlGeneral = new DevExpress.XtraEditors.GroupControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.edComment = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolReportGroupTitles)).BeginInit();
            this.groupcontrolReportGroupTitles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcReportGroupTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportGroupTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).BeginInit();
            this.groupControlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            resources.ApplyResources(this.pnlFill, "pnlFill");
            this.pnlFill.Controls.Add(this.groupcontrolReportGroupTitles);
            this.pnlFill.Controls.Add(this.groupControlGeneral);
            this.pnlFill.Name = "pnlFill";
            // 
            // groupcontrolReportGroupTitles
            // 
            resources.ApplyResources(this.groupcontrolReportGroupTitles, "groupcontrolReportGroupTitles");
            this.groupcontrolReportGroupTitles.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolReportGroupTitles.AppearanceCaption.Font")));
            this.groupcontrolReportGroupTitles.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupcontrolReportGroupTitles.AppearanceCaption.GradientMode")));
            this.groupcontrolReportGroupTitles.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupcontrolReportGroupTitles.AppearanceCaption.Image")));
            this.groupcontrolReportGroupTitles.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolReportGroupTitles.Controls.Add(this.gcReportGroupTitles);
            this.groupcontrolReportGroupTitles.Name = "groupcontrolReportGroupTitles";
            // 
            // gcReportGroupTitles
            // 
            resources.ApplyResources(this.gcReportGroupTitles, "gcReportGroupTitles");
            this.gcReportGroupTitles.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcReportGroupTitles.EmbeddedNavigator.AccessibleDescription");
            this.gcReportGroupTitles.EmbeddedNavigator.AccessibleName = resources.GetString("gcReportGroupTitles.EmbeddedNavigator.AccessibleName");
            this.gcReportGroupTitles.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcReportGroupTitles.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.Anchor")));
            this.gcReportGroupTitles.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.BackgroundImage")));
            this.gcReportGroupTitles.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcReportGroupTitles.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.ImeMode")));
            this.gcReportGroupTitles.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.MaximumSize")));
            this.gcReportGroupTitles.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.TextLocation")));
            this.gcReportGroupTitles.EmbeddedNavigator.ToolTip = resources.GetString("gcReportGroupTitles.EmbeddedNavigator.ToolTip");
            this.gcReportGroupTitles.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcReportGroupTitles.EmbeddedNavigator.ToolTipIconType")));
            this.gcReportGroupTitles.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcReportGroupTitles.EmbeddedNavigator.ToolTipTitle");
            this.gcReportGroupTitles.MainView = this.gvReportGroupTitles;
            this.gcReportGroupTitles.Name = "gcReportGroupTitles";
            this.gcReportGroupTitles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edTitle});
            this.gcReportGroupTitles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReportGroupTitles});
            // 
            // gvReportGroupTitles
            // 
            resources.ApplyResources(this.gvReportGroupTitles, "gvReportGroupTitles");
            this.gvReportGroupTitles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLanguageID,
            this.colLanguageName,
            this.colTitle});
            this.gvReportGroupTitles.GridControl = this.gcReportGroupTitles;
            this.gvReportGroupTitles.Name = "gvReportGroupTitles";
            this.gvReportGroupTitles.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvReportGroupTitles.OptionsCustomization.AllowColumnMoving = false;
            this.gvReportGroupTitles.OptionsCustomization.AllowFilter = false;
            this.gvReportGroupTitles.OptionsCustomization.AllowGroup = false;
            this.gvReportGroupTitles.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvReportGroupTitles.OptionsCustomization.AllowSort = false;
            this.gvReportGroupTitles.OptionsMenu.EnableColumnMenu = false;
            this.gvReportGroupTitles.OptionsView.ShowGroupPanel = false;
            this.gvReportGroupTitles.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvReportGroupTitles_CellValueChanged);
            // 
            // colLanguageID
            // 
            resources.ApplyResources(this.colLanguageID, "colLanguageID");
            this.colLanguageID.FieldName = "LanguageID";
            this.colLanguageID.Name = "colLanguageID";
            // 
            // colLanguageName
            // 
            this.colLanguageName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colLanguageName.AppearanceCell.BackColor")));
            this.colLanguageName.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLanguageName.AppearanceCell.GradientMode")));
            this.colLanguageName.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colLanguageName.AppearanceCell.Image")));
            this.colLanguageName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colLanguageName, "colLanguageName");
            this.colLanguageName.FieldName = "LanguageName";
            this.colLanguageName.Name = "colLanguageName";
            this.colLanguageName.OptionsColumn.AllowEdit = false;
            this.colLanguageName.OptionsColumn.FixedWidth = true;
            this.colLanguageName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colTitle
            // 
            resources.ApplyResources(this.colTitle, "colTitle");
            this.colTitle.ColumnEdit = this.edTitle;
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // edTitle
            // 
            resources.ApplyResources(this.edTitle, "edTitle");
            this.edTitle.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edTitle.Mask.AutoComplete")));
            this.edTitle.Mask.BeepOnError = ((bool)(resources.GetObject("edTitle.Mask.BeepOnError")));
            this.edTitle.Mask.EditMask = resources.GetString("edTitle.Mask.EditMask");
            this.edTitle.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edTitle.Mask.IgnoreMaskBlank")));
            this.edTitle.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edTitle.Mask.MaskType")));
            this.edTitle.Mask.PlaceHolder = ((char)(resources.GetObject("edTitle.Mask.PlaceHolder")));
            this.edTitle.Mask.SaveLiteral = ((bool)(resources.GetObject("edTitle.Mask.SaveLiteral")));
            this.edTitle.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edTitle.Mask.ShowPlaceHolders")));
            this.edTitle.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edTitle.Mask.UseMaskAsDisplayFormat")));
            this.edTitle.MaxLength = 1000;
            this.edTitle.Name = "edTitle";
            // 
            // groupControlGeneral
            // 
            resources.ApplyResources(this.groupControlGeneral, "groupControlGeneral");
            this.groupControlGeneral.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlGeneral.AppearanceCaption.Font")));
            this.groupControlGeneral.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControlGeneral.AppearanceCaption.GradientMode")));
            this.groupControlGeneral.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupControlGeneral.AppearanceCaption.Image")));
            this.groupControlGeneral.AppearanceCaption.Options.UseFont = true;
            this.groupControlGeneral.Controls.Add(this.lblComment);
            this.groupControlGeneral.Controls.Add(this.edComment);
            this.groupControlGeneral.Name = "groupControlGeneral";
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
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
            this.edComment.Properties.ValidateOnEnterKey = true;
            this.edComment.Validated += new System.EventHandler(this.edComment_Validated);
            // 
            // ucReportGroupSettings
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportGroupSettings.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucReportGroupSettings.Appearance.Image")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFill);
            this.Name = "ucReportGroupSettings";
            this.Load += new System.EventHandler(this.ucReportGroupSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolReportGroupTitles)).EndInit();
            this.groupcontrolReportGroupTitles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcReportGroupTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReportGroupTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).EndInit();
            this.groupControlGeneral.ResumeLayout(false);
            this.groupControlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlFill;
        private DevExpress.XtraEditors.GroupControl groupControlGeneral;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.TextEdit edComment;
        private DevExpress.XtraEditors.GroupControl groupcontrolReportGroupTitles;
        private DevExpress.XtraGrid.GridControl gcReportGroupTitles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReportGroupTitles;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageID;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageName;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edTitle;
    }
}
