namespace SOLRALOR.Q7.ReportWinformsBase
{
    partial class frmCustomizeCells
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomizeCells));
            this.cbSelectedColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFormatType = new DevExpress.XtraEditors.LabelControl();
            this.cbFormatType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFormatString = new DevExpress.XtraEditors.LabelControl();
            this.cbFormatString = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edCaption = new DevExpress.XtraEditors.TextEdit();
            this.lblTitleDisplay = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.cbHAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHAlignment = new DevExpress.XtraEditors.LabelControl();
            this.lblForeColor = new DevExpress.XtraEditors.LabelControl();
            this.cbForeColor = new DevExpress.XtraEditors.ColorEdit();
            this.cbBackColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblBackColor = new DevExpress.XtraEditors.LabelControl();
            this.cbxFontBold = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlDataDisplay = new DevExpress.XtraEditors.GroupControl();
            this.lblViewType = new DevExpress.XtraEditors.LabelControl();
            this.cbViewType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.linkLabelMSDN = new System.Windows.Forms.LinkLabel();
            this.groupControlDataHighlighting = new DevExpress.XtraEditors.GroupControl();
            this.groupControlTitleDisplay = new DevExpress.XtraEditors.GroupControl();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectedColumn = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectedColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHAlignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFontBold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDataDisplay)).BeginInit();
            this.groupControlDataDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbViewType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDataHighlighting)).BeginInit();
            this.groupControlDataHighlighting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTitleDisplay)).BeginInit();
            this.groupControlTitleDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSelectedColumn
            // 
            resources.ApplyResources(this.cbSelectedColumn, "cbSelectedColumn");
            this.cbSelectedColumn.Name = "cbSelectedColumn";
            this.cbSelectedColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelectedColumn.Properties.Buttons"))))});
            this.cbSelectedColumn.Properties.DropDownRows = 15;
            this.cbSelectedColumn.Properties.PopupSizeable = true;
            this.cbSelectedColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSelectedColumn.SelectedIndexChanged += new System.EventHandler(this.cbSelectedColumn_SelectedIndexChanged);
            // 
            // lblFormatType
            // 
            this.lblFormatType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblFormatType.Appearance.Font")));
            this.lblFormatType.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblFormatType, "lblFormatType");
            this.lblFormatType.Name = "lblFormatType";
            // 
            // cbFormatType
            // 
            resources.ApplyResources(this.cbFormatType, "cbFormatType");
            this.cbFormatType.Name = "cbFormatType";
            this.cbFormatType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatType.Properties.Buttons"))))});
            this.cbFormatType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFormatType.SelectedIndexChanged += new System.EventHandler(this.cbFormatType_SelectedIndexChanged);
            // 
            // lblFormatString
            // 
            this.lblFormatString.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblFormatString.Appearance.Font")));
            this.lblFormatString.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblFormatString, "lblFormatString");
            this.lblFormatString.Name = "lblFormatString";
            // 
            // cbFormatString
            // 
            resources.ApplyResources(this.cbFormatString, "cbFormatString");
            this.cbFormatString.Name = "cbFormatString";
            this.cbFormatString.Properties.AllowMouseWheel = false;
            this.cbFormatString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFormatString.Properties.Buttons"))))});
            this.cbFormatString.Properties.DropDownRows = 15;
            this.cbFormatString.Properties.MaxLength = 100;
            this.cbFormatString.SelectedIndexChanged += new System.EventHandler(this.cbFormatString_SelectedIndexChanged);
            this.cbFormatString.EditValueChanged += new System.EventHandler(this.cbFormatString_EditValueChanged);
            // 
            // edCaption
            // 
            resources.ApplyResources(this.edCaption, "edCaption");
            this.edCaption.Name = "edCaption";
            this.edCaption.EditValueChanged += new System.EventHandler(this.edCaption_EditValueChanged);
            // 
            // lblTitleDisplay
            // 
            this.lblTitleDisplay.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTitleDisplay.Appearance.Font")));
            this.lblTitleDisplay.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblTitleDisplay, "lblTitleDisplay");
            this.lblTitleDisplay.Name = "lblTitleDisplay";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // cbHAlignment
            // 
            resources.ApplyResources(this.cbHAlignment, "cbHAlignment");
            this.cbHAlignment.Name = "cbHAlignment";
            this.cbHAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbHAlignment.Properties.Buttons"))))});
            this.cbHAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbHAlignment.SelectedIndexChanged += new System.EventHandler(this.cbHAlignment_SelectedIndexChanged);
            // 
            // lblHAlignment
            // 
            this.lblHAlignment.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHAlignment.Appearance.Font")));
            this.lblHAlignment.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblHAlignment, "lblHAlignment");
            this.lblHAlignment.Name = "lblHAlignment";
            // 
            // lblForeColor
            // 
            this.lblForeColor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblForeColor.Appearance.Font")));
            this.lblForeColor.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblForeColor, "lblForeColor");
            this.lblForeColor.Name = "lblForeColor";
            // 
            // cbForeColor
            // 
            resources.ApplyResources(this.cbForeColor, "cbForeColor");
            this.cbForeColor.Name = "cbForeColor";
            this.cbForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbForeColor.Properties.Buttons"))))});
            this.cbForeColor.EditValueChanged += new System.EventHandler(this.cbForeColor_EditValueChanged);
            // 
            // cbBackColor
            // 
            resources.ApplyResources(this.cbBackColor, "cbBackColor");
            this.cbBackColor.Name = "cbBackColor";
            this.cbBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBackColor.Properties.Buttons"))))});
            this.cbBackColor.EditValueChanged += new System.EventHandler(this.cbBackColor_EditValueChanged);
            // 
            // lblBackColor
            // 
            this.lblBackColor.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblBackColor.Appearance.Font")));
            this.lblBackColor.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblBackColor, "lblBackColor");
            this.lblBackColor.Name = "lblBackColor";
            // 
            // cbxFontBold
            // 
            resources.ApplyResources(this.cbxFontBold, "cbxFontBold");
            this.cbxFontBold.Name = "cbxFontBold";
            this.cbxFontBold.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxFontBold.Properties.Appearance.Font")));
            this.cbxFontBold.Properties.Appearance.Options.UseFont = true;
            this.cbxFontBold.Properties.Caption = resources.GetString("cbxFontBold.Properties.Caption");
            this.cbxFontBold.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxFontBold.Properties.GlyphAlignment")));
            this.cbxFontBold.CheckedChanged += new System.EventHandler(this.cbxFontBold_CheckedChanged);
            // 
            // groupControlDataDisplay
            // 
            this.groupControlDataDisplay.Controls.Add(this.lblViewType);
            this.groupControlDataDisplay.Controls.Add(this.cbViewType);
            this.groupControlDataDisplay.Controls.Add(this.linkLabelMSDN);
            this.groupControlDataDisplay.Controls.Add(this.cbFormatType);
            this.groupControlDataDisplay.Controls.Add(this.lblFormatType);
            this.groupControlDataDisplay.Controls.Add(this.cbFormatString);
            this.groupControlDataDisplay.Controls.Add(this.cbHAlignment);
            this.groupControlDataDisplay.Controls.Add(this.lblHAlignment);
            this.groupControlDataDisplay.Controls.Add(this.lblFormatString);
            resources.ApplyResources(this.groupControlDataDisplay, "groupControlDataDisplay");
            this.groupControlDataDisplay.Name = "groupControlDataDisplay";
            // 
            // lblViewType
            // 
            this.lblViewType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblViewType.Appearance.Font")));
            this.lblViewType.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblViewType, "lblViewType");
            this.lblViewType.Name = "lblViewType";
            // 
            // cbViewType
            // 
            resources.ApplyResources(this.cbViewType, "cbViewType");
            this.cbViewType.Name = "cbViewType";
            this.cbViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbViewType.Properties.Buttons"))))});
            this.cbViewType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbViewType.Properties.Items"),
            resources.GetString("cbViewType.Properties.Items1"),
            resources.GetString("cbViewType.Properties.Items2")});
            this.cbViewType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbViewType.SelectedIndexChanged += new System.EventHandler(this.cbViewType_SelectedIndexChanged);
            // 
            // linkLabelMSDN
            // 
            resources.ApplyResources(this.linkLabelMSDN, "linkLabelMSDN");
            this.linkLabelMSDN.Name = "linkLabelMSDN";
            this.linkLabelMSDN.TabStop = true;
            this.toolTipController.SetToolTip(this.linkLabelMSDN, resources.GetString("linkLabelMSDN.ToolTip"));
            this.linkLabelMSDN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMSDN_LinkClicked);
            // 
            // groupControlDataHighlighting
            // 
            this.groupControlDataHighlighting.Controls.Add(this.lblForeColor);
            this.groupControlDataHighlighting.Controls.Add(this.cbForeColor);
            this.groupControlDataHighlighting.Controls.Add(this.cbxFontBold);
            this.groupControlDataHighlighting.Controls.Add(this.lblBackColor);
            this.groupControlDataHighlighting.Controls.Add(this.cbBackColor);
            resources.ApplyResources(this.groupControlDataHighlighting, "groupControlDataHighlighting");
            this.groupControlDataHighlighting.Name = "groupControlDataHighlighting";
            // 
            // groupControlTitleDisplay
            // 
            this.groupControlTitleDisplay.Controls.Add(this.edCaption);
            this.groupControlTitleDisplay.Controls.Add(this.lblTitleDisplay);
            resources.ApplyResources(this.groupControlTitleDisplay, "groupControlTitleDisplay");
            this.groupControlTitleDisplay.Name = "groupControlTitleDisplay";
            // 
            // panelControl
            // 
            this.panelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl.Appearance.BackColor")));
            this.panelControl.Appearance.Options.UseBackColor = true;
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl.Controls.Add(this.lblSelectedColumn);
            this.panelControl.Controls.Add(this.cbSelectedColumn);
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl.Name = "panelControl";
            // 
            // lblSelectedColumn
            // 
            this.lblSelectedColumn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectedColumn.Appearance.Font")));
            this.lblSelectedColumn.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblSelectedColumn, "lblSelectedColumn");
            this.lblSelectedColumn.Name = "lblSelectedColumn";
            // 
            // frmCustomizeCells
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.groupControlTitleDisplay);
            this.Controls.Add(this.groupControlDataHighlighting);
            this.Controls.Add(this.groupControlDataDisplay);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomizeCells";
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectedColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFormatString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHAlignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFontBold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDataDisplay)).EndInit();
            this.groupControlDataDisplay.ResumeLayout(false);
            this.groupControlDataDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbViewType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDataHighlighting)).EndInit();
            this.groupControlDataHighlighting.ResumeLayout(false);
            this.groupControlDataHighlighting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTitleDisplay)).EndInit();
            this.groupControlTitleDisplay.ResumeLayout(false);
            this.groupControlTitleDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelectedColumn;
        private DevExpress.XtraEditors.LabelControl lblFormatType;
        private DevExpress.XtraEditors.ComboBoxEdit cbFormatType;
        private DevExpress.XtraEditors.LabelControl lblFormatString;
        private DevExpress.XtraEditors.ComboBoxEdit cbFormatString;
        private DevExpress.XtraEditors.LabelControl lblTitleDisplay;
        private DevExpress.XtraEditors.TextEdit edCaption;
        private DevExpress.XtraEditors.ComboBoxEdit cbHAlignment;
        private DevExpress.XtraEditors.LabelControl lblHAlignment;
        private DevExpress.XtraEditors.LabelControl lblForeColor;
        private DevExpress.XtraEditors.ColorEdit cbForeColor;
        private DevExpress.XtraEditors.ColorEdit cbBackColor;
        private DevExpress.XtraEditors.LabelControl lblBackColor;
        private DevExpress.XtraEditors.CheckEdit cbxFontBold;
        private DevExpress.XtraEditors.GroupControl groupControlDataDisplay;
        private DevExpress.XtraEditors.GroupControl groupControlDataHighlighting;
        private DevExpress.XtraEditors.GroupControl groupControlTitleDisplay;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.LabelControl lblSelectedColumn;
        private System.Windows.Forms.LinkLabel linkLabelMSDN;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.ComboBoxEdit cbViewType;
        private DevExpress.XtraEditors.LabelControl lblViewType;
    }
}
