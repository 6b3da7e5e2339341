namespace SOLRALOR.Q7.ReportCreator
{
    partial class ucReportGrid
    {
        private System.ComponentModel.IContainer components;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportGrid));
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpParameters = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.pnlHint = new DevExpress.XtraEditors.PanelControl();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlTopInner = new DevExpress.XtraEditors.PanelControl();
            this.btnQueryData = new DevExpress.XtraEditors.SimpleButton();
            this.tpData = new DevExpress.XtraTab.XtraTabPage();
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
            this.tpData,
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
            this.pictureBoxInfo.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Warning32x32;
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
            this.pnlTopInner.Controls.Add(this.btnQueryData);
            resources.ApplyResources(this.pnlTopInner, "pnlTopInner");
            this.pnlTopInner.Name = "pnlTopInner";
            // 
            // btnQueryData
            // 
            resources.ApplyResources(this.btnQueryData, "btnQueryData");
            this.btnQueryData.Image = ((System.Drawing.Image)(resources.GetObject("btnQueryData.Image")));
            this.btnQueryData.Name = "btnQueryData";
            this.btnQueryData.Click += new System.EventHandler(this.btnQueryData_Click);
            // 
            // tpData
            // 
            this.tpData.Name = "tpData";
            this.tpData.PageEnabled = false;
            this.tpData.PageVisible = false;
            resources.ApplyResources(this.tpData, "tpData");
            // 
            // tpSettings
            // 
            this.tpSettings.Name = "tpSettings";
            resources.ApplyResources(this.tpSettings, "tpSettings");
            // 
            // ucReportGrid
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportGrid.Appearance.GradientMode")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucReportGrid";
            this.Load += new System.EventHandler(this.ucReportGrid_Load);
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

        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tpParameters;
        private DevExpress.XtraTab.XtraTabPage tpData;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.SimpleButton btnQueryData;
        private DevExpress.XtraTab.XtraTabPage tpSettings;
        private DevExpress.XtraEditors.PanelControl pnlTopInner;
        private System.Windows.Forms.Label lblHint;
        private DevExpress.XtraEditors.PanelControl pnlHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
    }
}
