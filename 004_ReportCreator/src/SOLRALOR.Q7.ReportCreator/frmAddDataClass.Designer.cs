namespace SOLRALOR.Q7.ReportCreator
{
    partial class frmAddDataClass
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddDataClass));
            this.groupControlContext = new DevExpress.XtraEditors.GroupControl();
            this.cbxCreateRoot = new DevExpress.XtraEditors.CheckEdit();
            this.cbxCreateChild = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.edName = new DevExpress.XtraEditors.TextEdit();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.edComment = new DevExpress.XtraEditors.TextEdit();
            this.groupControlMultiplicity = new DevExpress.XtraEditors.GroupControl();
            this.cbxExactlyOne = new DevExpress.XtraEditors.CheckEdit();
            this.cbxZeroOrMany = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlSQLCommand = new DevExpress.XtraEditors.GroupControl();
            this.cbxParentsSQL = new DevExpress.XtraEditors.CheckEdit();
            this.cbxWithSQL = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlContext)).BeginInit();
            this.groupControlContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCreateRoot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCreateChild.Properties)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMultiplicity)).BeginInit();
            this.groupControlMultiplicity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExactlyOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxZeroOrMany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSQLCommand)).BeginInit();
            this.groupControlSQLCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParentsSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWithSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlContext
            // 
            this.groupControlContext.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlContext.AppearanceCaption.Font")));
            this.groupControlContext.AppearanceCaption.Options.UseFont = true;
            this.groupControlContext.Controls.Add(this.cbxCreateRoot);
            this.groupControlContext.Controls.Add(this.cbxCreateChild);
            resources.ApplyResources(this.groupControlContext, "groupControlContext");
            this.groupControlContext.Name = "groupControlContext";
            // 
            // cbxCreateRoot
            // 
            resources.ApplyResources(this.cbxCreateRoot, "cbxCreateRoot");
            this.cbxCreateRoot.Name = "cbxCreateRoot";
            this.cbxCreateRoot.Properties.Caption = resources.GetString("cbxCreateRoot.Properties.Caption");
            this.cbxCreateRoot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxCreateRoot.Properties.RadioGroupIndex = 0;
            this.cbxCreateRoot.TabStop = false;
            this.cbxCreateRoot.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // cbxCreateChild
            // 
            resources.ApplyResources(this.cbxCreateChild, "cbxCreateChild");
            this.cbxCreateChild.Name = "cbxCreateChild";
            this.cbxCreateChild.Properties.Caption = resources.GetString("cbxCreateChild.Properties.Caption");
            this.cbxCreateChild.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxCreateChild.Properties.RadioGroupIndex = 0;
            this.cbxCreateChild.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.groupControlContext);
            this.flowLayoutPanel.Controls.Add(this.lblName);
            this.flowLayoutPanel.Controls.Add(this.edName);
            this.flowLayoutPanel.Controls.Add(this.lblComment);
            this.flowLayoutPanel.Controls.Add(this.edComment);
            this.flowLayoutPanel.Controls.Add(this.groupControlMultiplicity);
            this.flowLayoutPanel.Controls.Add(this.groupControlSQLCommand);
            this.flowLayoutPanel.Controls.Add(this.panelControl1);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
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
            this.edName.EditValueChanged += new System.EventHandler(this.edName_EditValueChanged);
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
            // 
            // groupControlMultiplicity
            // 
            this.groupControlMultiplicity.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlMultiplicity.AppearanceCaption.Font")));
            this.groupControlMultiplicity.AppearanceCaption.Options.UseFont = true;
            this.groupControlMultiplicity.Controls.Add(this.cbxExactlyOne);
            this.groupControlMultiplicity.Controls.Add(this.cbxZeroOrMany);
            resources.ApplyResources(this.groupControlMultiplicity, "groupControlMultiplicity");
            this.groupControlMultiplicity.Name = "groupControlMultiplicity";
            // 
            // cbxExactlyOne
            // 
            resources.ApplyResources(this.cbxExactlyOne, "cbxExactlyOne");
            this.cbxExactlyOne.Name = "cbxExactlyOne";
            this.cbxExactlyOne.Properties.Caption = resources.GetString("cbxExactlyOne.Properties.Caption");
            this.cbxExactlyOne.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxExactlyOne.Properties.RadioGroupIndex = 0;
            this.cbxExactlyOne.TabStop = false;
            this.cbxExactlyOne.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // cbxZeroOrMany
            // 
            resources.ApplyResources(this.cbxZeroOrMany, "cbxZeroOrMany");
            this.cbxZeroOrMany.Name = "cbxZeroOrMany";
            this.cbxZeroOrMany.Properties.Caption = resources.GetString("cbxZeroOrMany.Properties.Caption");
            this.cbxZeroOrMany.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxZeroOrMany.Properties.RadioGroupIndex = 0;
            this.cbxZeroOrMany.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // groupControlSQLCommand
            // 
            this.groupControlSQLCommand.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlSQLCommand.AppearanceCaption.Font")));
            this.groupControlSQLCommand.AppearanceCaption.Options.UseFont = true;
            this.groupControlSQLCommand.Controls.Add(this.cbxParentsSQL);
            this.groupControlSQLCommand.Controls.Add(this.cbxWithSQL);
            resources.ApplyResources(this.groupControlSQLCommand, "groupControlSQLCommand");
            this.groupControlSQLCommand.Name = "groupControlSQLCommand";
            // 
            // cbxParentsSQL
            // 
            resources.ApplyResources(this.cbxParentsSQL, "cbxParentsSQL");
            this.cbxParentsSQL.Name = "cbxParentsSQL";
            this.cbxParentsSQL.Properties.Caption = resources.GetString("cbxParentsSQL.Properties.Caption");
            this.cbxParentsSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxParentsSQL.Properties.RadioGroupIndex = 0;
            this.cbxParentsSQL.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // cbxWithSQL
            // 
            resources.ApplyResources(this.cbxWithSQL, "cbxWithSQL");
            this.cbxWithSQL.Name = "cbxWithSQL";
            this.cbxWithSQL.Properties.Caption = resources.GetString("cbxWithSQL.Properties.Caption");
            this.cbxWithSQL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.cbxWithSQL.Properties.RadioGroupIndex = 0;
            this.cbxWithSQL.TabStop = false;
            this.cbxWithSQL.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnCreate);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // frmAddDataClass
            // 
            this.AcceptButton = this.btnCreate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddDataClass";
            this.Shown += new System.EventHandler(this.frmAddDataClass_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlContext)).EndInit();
            this.groupControlContext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxCreateRoot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCreateChild.Properties)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMultiplicity)).EndInit();
            this.groupControlMultiplicity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxExactlyOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxZeroOrMany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSQLCommand)).EndInit();
            this.groupControlSQLCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxParentsSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWithSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControlContext;
        private DevExpress.XtraEditors.CheckEdit cbxCreateRoot;
        private DevExpress.XtraEditors.CheckEdit cbxCreateChild;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit edName;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private DevExpress.XtraEditors.TextEdit edComment;
        private DevExpress.XtraEditors.GroupControl groupControlMultiplicity;
        private DevExpress.XtraEditors.CheckEdit cbxExactlyOne;
        private DevExpress.XtraEditors.CheckEdit cbxZeroOrMany;
        private DevExpress.XtraEditors.GroupControl groupControlSQLCommand;
        private DevExpress.XtraEditors.CheckEdit cbxParentsSQL;
        private DevExpress.XtraEditors.CheckEdit cbxWithSQL;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
    }
}
