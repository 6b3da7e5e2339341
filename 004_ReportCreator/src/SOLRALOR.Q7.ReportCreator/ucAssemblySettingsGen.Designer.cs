namespace SOLRALOR.Q7.ReportCreator
{
    partial class ucAssemblySettingsGen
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAssemblySettingsGen));
            this.groupControlGeneral = new DevExpress.XtraEditors.GroupControl();
            this.lblInternalName = new DevExpress.XtraEditors.LabelControl();
            this.edInternalName = new DevExpress.XtraEditors.TextEdit();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.edComment = new DevExpress.XtraEditors.TextEdit();
            this.groupControlConnectionStringSelection = new DevExpress.XtraEditors.GroupControl();
            this.luConnectionString = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlFill = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).BeginInit();
            this.groupControlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edInternalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnectionStringSelection)).BeginInit();
            this.groupControlConnectionStringSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).BeginInit();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlGeneral
            // 
            resources.ApplyResources(this.groupControlGeneral, "groupControlGeneral");
            this.groupControlGeneral.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlGeneral.AppearanceCaption.Font")));
            this.groupControlGeneral.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControlGeneral.AppearanceCaption.GradientMode")));
            this.groupControlGeneral.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupControlGeneral.AppearanceCaption.Image")));
            this.groupControlGeneral.AppearanceCaption.Options.UseFont = true;
            this.groupControlGeneral.Controls.Add(this.lblInternalName);
            this.groupControlGeneral.Controls.Add(this.edInternalName);
            this.groupControlGeneral.Controls.Add(this.lblComment);
            this.groupControlGeneral.Controls.Add(this.edComment);
            this.groupControlGeneral.Name = "groupControlGeneral";
            // 
            // lblInternalName
            // 
            resources.ApplyResources(this.lblInternalName, "lblInternalName");
            this.lblInternalName.Name = "lblInternalName";
            // 
            // edInternalName
            // 
            resources.ApplyResources(this.edInternalName, "edInternalName");
            this.edInternalName.Name = "edInternalName";
            this.edInternalName.Properties.AccessibleDescription = resources.GetString("edInternalName.Properties.AccessibleDescription");
            this.edInternalName.Properties.AccessibleName = resources.GetString("edInternalName.Properties.AccessibleName");
            this.edInternalName.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("edInternalName.Properties.AppearanceReadOnly.BackColor")));
            this.edInternalName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("edInternalName.Properties.AppearanceReadOnly.GradientMode")));
            this.edInternalName.Properties.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("edInternalName.Properties.AppearanceReadOnly.Image")));
            this.edInternalName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edInternalName.Properties.AutoHeight = ((bool)(resources.GetObject("edInternalName.Properties.AutoHeight")));
            this.edInternalName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edInternalName.Properties.Mask.AutoComplete")));
            this.edInternalName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edInternalName.Properties.Mask.BeepOnError")));
            this.edInternalName.Properties.Mask.EditMask = resources.GetString("edInternalName.Properties.Mask.EditMask");
            this.edInternalName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edInternalName.Properties.Mask.IgnoreMaskBlank")));
            this.edInternalName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edInternalName.Properties.Mask.MaskType")));
            this.edInternalName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edInternalName.Properties.Mask.PlaceHolder")));
            this.edInternalName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edInternalName.Properties.Mask.SaveLiteral")));
            this.edInternalName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edInternalName.Properties.Mask.ShowPlaceHolders")));
            this.edInternalName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edInternalName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edInternalName.Properties.MaxLength = 50;
            this.edInternalName.Properties.NullValuePrompt = resources.GetString("edInternalName.Properties.NullValuePrompt");
            this.edInternalName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edInternalName.Properties.NullValuePromptShowForEmptyValue")));
            this.edInternalName.Validating += new System.ComponentModel.CancelEventHandler(this.Control_Validating);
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
            this.edComment.Validating += new System.ComponentModel.CancelEventHandler(this.Control_Validating);
            // 
            // groupControlConnectionStringSelection
            // 
            resources.ApplyResources(this.groupControlConnectionStringSelection, "groupControlConnectionStringSelection");
            this.groupControlConnectionStringSelection.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlConnectionStringSelection.AppearanceCaption.Font")));
            this.groupControlConnectionStringSelection.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControlConnectionStringSelection.AppearanceCaption.GradientMode")));
            this.groupControlConnectionStringSelection.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupControlConnectionStringSelection.AppearanceCaption.Image")));
            this.groupControlConnectionStringSelection.AppearanceCaption.Options.UseFont = true;
            this.groupControlConnectionStringSelection.Controls.Add(this.luConnectionString);
            this.groupControlConnectionStringSelection.Name = "groupControlConnectionStringSelection";
            // 
            // luConnectionString
            // 
            resources.ApplyResources(this.luConnectionString, "luConnectionString");
            this.luConnectionString.Name = "luConnectionString";
            this.luConnectionString.Properties.AccessibleDescription = resources.GetString("luConnectionString.Properties.AccessibleDescription");
            this.luConnectionString.Properties.AccessibleName = resources.GetString("luConnectionString.Properties.AccessibleName");
            this.luConnectionString.Properties.AutoHeight = ((bool)(resources.GetObject("luConnectionString.Properties.AutoHeight")));
            this.luConnectionString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luConnectionString.Properties.Buttons"))))});
            this.luConnectionString.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luConnectionString.Properties.Columns"), resources.GetString("luConnectionString.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luConnectionString.Properties.Columns2"), resources.GetString("luConnectionString.Properties.Columns3")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luConnectionString.Properties.Columns4"), resources.GetString("luConnectionString.Properties.Columns5"))});
            this.luConnectionString.Properties.DisplayMember = "Name";
            this.luConnectionString.Properties.NullText = resources.GetString("luConnectionString.Properties.NullText");
            this.luConnectionString.Properties.NullValuePrompt = resources.GetString("luConnectionString.Properties.NullValuePrompt");
            this.luConnectionString.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("luConnectionString.Properties.NullValuePromptShowForEmptyValue")));
            this.luConnectionString.Properties.PopupWidth = 540;
            this.luConnectionString.Validating += new System.ComponentModel.CancelEventHandler(this.Control_Validating);
            // 
            // pnlFill
            // 
            resources.ApplyResources(this.pnlFill, "pnlFill");
            this.pnlFill.Controls.Add(this.groupControlGeneral);
            this.pnlFill.Controls.Add(this.groupControlConnectionStringSelection);
            this.pnlFill.Name = "pnlFill";
            // 
            // ucAssemblySettingsGen
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucAssemblySettingsGen.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucAssemblySettingsGen.Appearance.Image")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFill);
            this.Name = "ucAssemblySettingsGen";
            this.Load += new System.EventHandler(this.ucAssemblySettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).EndInit();
            this.groupControlGeneral.ResumeLayout(false);
            this.groupControlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edInternalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnectionStringSelection)).EndInit();
            this.groupControlConnectionStringSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.luConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFill)).EndInit();
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControlGeneral;
        private DevExpress.XtraEditors.LabelControl lblInternalName;
        private DevExpress.XtraEditors.TextEdit edInternalName;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.TextEdit edComment;
        private DevExpress.XtraEditors.GroupControl groupControlConnectionStringSelection;
        private DevExpress.XtraEditors.PanelControl pnlFill;
        private DevExpress.XtraEditors.LookUpEdit luConnectionString;
    }
}
