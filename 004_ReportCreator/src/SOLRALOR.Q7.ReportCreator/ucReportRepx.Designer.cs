namespace SOLRALOR.Q7.ReportCreator
{
    partial class ucReportRepx
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportRepx));
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpParameters = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.pnlHint = new DevExpress.XtraEditors.PanelControl();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlTopInner = new DevExpress.XtraEditors.PanelControl();
            this.btnDesigner = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportFileManager = new DevExpress.XtraEditors.SimpleButton();
            this.btnDesignerWithData = new DevExpress.XtraEditors.SimpleButton();
            this.tpSettings = new DevExpress.XtraTab.XtraTabPage();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpParameters.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHint)).BeginInit();
            this.pnlHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopInner)).BeginInit();
            this.pnlTopInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tpParameters;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpParameters,
            this.tpSettings});
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.tableLayoutPanel);
            this.tpParameters.Controls.Add(this.pnlTop);
            this.tpParameters.Name = "tpParameters";
            resources.ApplyResources(this.tpParameters, "tpParameters");
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pictureBoxInfo, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblInfo, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.Image = Properties.Resources.Warning32x32;
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlHint);
            this.pnlTop.Controls.Add(this.pnlTopInner);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // pnlHint
            // 
            this.pnlHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHint.Controls.Add(this.lblHint);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            // 
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // pnlTopInner
            // 
            this.pnlTopInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTopInner.Controls.Add(this.btnDesigner);
            this.pnlTopInner.Controls.Add(this.btnReportFileManager);
            this.pnlTopInner.Controls.Add(this.btnDesignerWithData);
            resources.ApplyResources(this.pnlTopInner, "pnlTopInner");
            this.pnlTopInner.Name = "pnlTopInner";
            // 
            // btnDesigner
            // 
            resources.ApplyResources(this.btnDesigner, "btnDesigner");
            this.btnDesigner.Image = ((System.Drawing.Image)(resources.GetObject("btnDesigner.Image")));
            this.btnDesigner.Name = "btnDesigner";
            this.btnDesigner.Click += new System.EventHandler(this.btnDesigner_Click);
            // 
            // btnReportFileManager
            // 
            this.btnReportFileManager.Image = ((System.Drawing.Image)(resources.GetObject("btnReportFileManager.Image")));
            resources.ApplyResources(this.btnReportFileManager, "btnReportFileManager");
            this.btnReportFileManager.Name = "btnReportFileManager";
            this.btnReportFileManager.Click += new System.EventHandler(this.btnReportFileManager_Click);
            // 
            // btnDesignerWithData
            // 
            resources.ApplyResources(this.btnDesignerWithData, "btnDesignerWithData");
            this.btnDesignerWithData.Image = ((System.Drawing.Image)(resources.GetObject("btnDesignerWithData.Image")));
            this.btnDesignerWithData.Name = "btnDesignerWithData";
            this.btnDesignerWithData.Click += new System.EventHandler(this.btnDesigner_Click);
            // 
            // tpSettings
            // 
            this.tpSettings.Name = "tpSettings";
            resources.ApplyResources(this.tpSettings, "tpSettings");
            // 
            // ucReportRepx
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportRepx.Appearance.GradientMode")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucReportRepx";
            this.Load += new System.EventHandler(this.ucReportRepx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpParameters.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHint)).EndInit();
            this.pnlHint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopInner)).EndInit();
            this.pnlTopInner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tpParameters;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private System.Windows.Forms.Label lblHint;
        private DevExpress.XtraEditors.PanelControl pnlTopInner;
        private DevExpress.XtraEditors.SimpleButton btnDesignerWithData;
        private DevExpress.XtraTab.XtraTabPage tpSettings;
        private DevExpress.XtraEditors.SimpleButton btnReportFileManager;
        private DevExpress.XtraEditors.SimpleButton btnDesigner;
        private DevExpress.XtraEditors.PanelControl pnlHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.Label lblInfo;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
