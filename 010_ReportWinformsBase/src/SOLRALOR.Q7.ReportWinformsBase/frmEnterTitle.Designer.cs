namespace SOLRALOR.Q7.ReportWinformsBase
{
    partial class frmEnterTitle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnterTitle));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.edTitle = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edTitle
            // 
            resources.ApplyResources(this.edTitle, "edTitle");
            this.edTitle.Name = "edTitle";
            this.edTitle.Properties.AccessibleDescription = resources.GetString("edTitle.Properties.AccessibleDescription");
            this.edTitle.Properties.AccessibleName = resources.GetString("edTitle.Properties.AccessibleName");
            this.edTitle.Properties.AutoHeight = ((bool)(resources.GetObject("edTitle.Properties.AutoHeight")));
            this.edTitle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edTitle.Properties.Mask.AutoComplete")));
            this.edTitle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edTitle.Properties.Mask.BeepOnError")));
            this.edTitle.Properties.Mask.EditMask = resources.GetString("edTitle.Properties.Mask.EditMask");
            this.edTitle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edTitle.Properties.Mask.IgnoreMaskBlank")));
            this.edTitle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edTitle.Properties.Mask.MaskType")));
            this.edTitle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edTitle.Properties.Mask.PlaceHolder")));
            this.edTitle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edTitle.Properties.Mask.SaveLiteral")));
            this.edTitle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edTitle.Properties.Mask.ShowPlaceHolders")));
            this.edTitle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edTitle.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edTitle.Properties.MaxLength = 200;
            this.edTitle.Properties.NullValuePrompt = resources.GetString("edTitle.Properties.NullValuePrompt");
            this.edTitle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edTitle.Properties.NullValuePromptShowForEmptyValue")));
            this.edTitle.EditValueChanged += new System.EventHandler(this.edTitle_EditValueChanged);
            // 
            // frmEnterTitle
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.edTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnterTitle";
            ((System.ComponentModel.ISupportInitialize)(this.edTitle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit edTitle;
    }
}
