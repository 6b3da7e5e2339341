namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class frmLogging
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogging));
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.edMaxNestingLevel = new DevExpress.XtraEditors.SpinEdit();
            this.cbxIncludeDetails = new DevExpress.XtraEditors.CheckEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lbLog = new DevExpress.XtraEditors.ListBoxControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxNestingLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxIncludeDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLog)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.labelControl1);
            this.pnlTop.Controls.Add(this.edMaxNestingLevel);
            this.pnlTop.Controls.Add(this.cbxIncludeDetails);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Name = "pnlTop";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // edMaxNestingLevel
            // 
            resources.ApplyResources(this.edMaxNestingLevel, "edMaxNestingLevel");
            this.edMaxNestingLevel.Name = "edMaxNestingLevel";
            this.edMaxNestingLevel.Properties.AccessibleDescription = resources.GetString("edMaxNestingLevel.Properties.AccessibleDescription");
            this.edMaxNestingLevel.Properties.AccessibleName = resources.GetString("edMaxNestingLevel.Properties.AccessibleName");
            this.edMaxNestingLevel.Properties.AutoHeight = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.AutoHeight")));
            this.edMaxNestingLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edMaxNestingLevel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.edMaxNestingLevel.Properties.IsFloatValue = false;
            this.edMaxNestingLevel.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edMaxNestingLevel.Properties.Mask.AutoComplete")));
            this.edMaxNestingLevel.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.Mask.BeepOnError")));
            this.edMaxNestingLevel.Properties.Mask.EditMask = resources.GetString("edMaxNestingLevel.Properties.Mask.EditMask");
            this.edMaxNestingLevel.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.Mask.IgnoreMaskBlank")));
            this.edMaxNestingLevel.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edMaxNestingLevel.Properties.Mask.MaskType")));
            this.edMaxNestingLevel.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edMaxNestingLevel.Properties.Mask.PlaceHolder")));
            this.edMaxNestingLevel.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.Mask.SaveLiteral")));
            this.edMaxNestingLevel.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.Mask.ShowPlaceHolders")));
            this.edMaxNestingLevel.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edMaxNestingLevel.Properties.NullValuePrompt = resources.GetString("edMaxNestingLevel.Properties.NullValuePrompt");
            this.edMaxNestingLevel.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edMaxNestingLevel.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbxIncludeDetails
            // 
            resources.ApplyResources(this.cbxIncludeDetails, "cbxIncludeDetails");
            this.cbxIncludeDetails.Name = "cbxIncludeDetails";
            this.cbxIncludeDetails.Properties.AccessibleDescription = resources.GetString("cbxIncludeDetails.Properties.AccessibleDescription");
            this.cbxIncludeDetails.Properties.AccessibleName = resources.GetString("cbxIncludeDetails.Properties.AccessibleName");
            this.cbxIncludeDetails.Properties.AutoHeight = ((bool)(resources.GetObject("cbxIncludeDetails.Properties.AutoHeight")));
            this.cbxIncludeDetails.Properties.Caption = resources.GetString("cbxIncludeDetails.Properties.Caption");
            this.cbxIncludeDetails.Properties.DisplayValueChecked = resources.GetString("cbxIncludeDetails.Properties.DisplayValueChecked");
            this.cbxIncludeDetails.Properties.DisplayValueGrayed = resources.GetString("cbxIncludeDetails.Properties.DisplayValueGrayed");
            this.cbxIncludeDetails.Properties.DisplayValueUnchecked = resources.GetString("cbxIncludeDetails.Properties.DisplayValueUnchecked");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbLog
            // 
            resources.ApplyResources(this.lbLog, "lbLog");
            this.lbLog.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbLog.Appearance.Font")));
            this.lbLog.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lbLog.Appearance.GradientMode")));
            this.lbLog.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lbLog.Appearance.Image")));
            this.lbLog.Appearance.Options.UseFont = true;
            this.lbLog.ContextMenuStrip = this.contextMenuStrip;
            this.lbLog.HorizontalScrollbar = true;
            this.lbLog.Name = "lbLog";
            this.lbLog.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.lbLog_DrawItem);
            this.lbLog.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbLog_MeasureItem);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // clearToolStripMenuItem
            // 
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToClipboardToolStripMenuItem, "copyToClipboardToolStripMenuItem");
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // frmLogging
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogging";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxNestingLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxIncludeDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLog)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
