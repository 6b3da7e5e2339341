namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmImportantWarning
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportantWarning));
            this.lblAttention = new DevExpress.XtraEditors.LabelControl();
            this.lblText = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPerform = new DevExpress.XtraEditors.SimpleButton();
            this.edYES = new DevExpress.XtraEditors.TextEdit();
            this.lblYES = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edYES.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAttention
            // 
            this.lblAttention.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblAttention.Appearance.BackColor")));
            this.lblAttention.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAttention.Appearance.Font")));
            this.lblAttention.Appearance.Options.UseBackColor = true;
            this.lblAttention.Appearance.Options.UseFont = true;
            this.lblAttention.Appearance.Options.UseTextOptions = true;
            this.lblAttention.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblAttention, "lblAttention");
            this.lblAttention.Name = "lblAttention";
            // 
            // lblText
            // 
            this.lblText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblText.Appearance.Font")));
            this.lblText.Appearance.Options.UseFont = true;
            this.lblText.Appearance.Options.UseTextOptions = true;
            this.lblText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblText.Name = "lblText";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // btnPerform
            // 
            this.btnPerform.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnPerform, "btnPerform");
            this.btnPerform.Name = "btnPerform";
            // 
            // edYES
            // 
            resources.ApplyResources(this.edYES, "edYES");
            this.edYES.Name = "edYES";
            this.edYES.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.edYES.EditValueChanged += new System.EventHandler(this.edYES_EditValueChanged);
            // 
            // lblYES
            // 
            resources.ApplyResources(this.lblYES, "lblYES");
            this.lblYES.Name = "lblYES";
            // 
            // frmImportantWarning
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnPerform);
            this.Controls.Add(this.edYES);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.lblYES);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportantWarning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.edYES.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
