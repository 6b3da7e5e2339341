namespace SOLRALOR.Q7.ReportViewer
{
	partial class ucReportGrid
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
            this.tpData});
            // 
            // tpParameters
            // 
            resources.ApplyResources(this.tpParameters, "tpParameters");
            this.tpParameters.Controls.Add(this.tableLayoutPanel);
            this.tpParameters.Controls.Add(this.pnlTop);
            this.tpParameters.Name = "tpParameters";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.toolTipController.SetAllowHtmlText(this.tableLayoutPanel, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel.AllowHtmlText"))));
            this.tableLayoutPanel.Controls.Add(this.pictureBoxInfo, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblInfo, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.toolTipController.SetTitle(this.tableLayoutPanel, resources.GetString("tableLayoutPanel.Title"));
            this.toolTipController.SetToolTip(this.tableLayoutPanel, resources.GetString("tableLayoutPanel.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.tableLayoutPanel, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel.ToolTipIconType"))));
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.toolTipController.SetAllowHtmlText(this.pictureBoxInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBoxInfo.AllowHtmlText"))));
            this.pictureBoxInfo.Image = global::SOLRALOR.Q7.ReportViewer.Properties.Resources.Warning32x32;
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            this.toolTipController.SetTitle(this.pictureBoxInfo, resources.GetString("pictureBoxInfo.Title"));
            this.toolTipController.SetToolTip(this.pictureBoxInfo, resources.GetString("pictureBoxInfo.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.pictureBoxInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBoxInfo.ToolTipIconType"))));
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.toolTipController.SetAllowHtmlText(this.lblInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblInfo.AllowHtmlText"))));
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Name = "lblInfo";
            this.toolTipController.SetTitle(this.lblInfo, resources.GetString("lblInfo.Title"));
            this.toolTipController.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.lblInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblInfo.ToolTipIconType"))));
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.toolTipController.SetAllowHtmlText(this.pnlTop, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlTop.AllowHtmlText"))));
            this.pnlTop.Controls.Add(this.pnlHint);
            this.pnlTop.Controls.Add(this.pnlTopInner);
            this.pnlTop.Name = "pnlTop";
            this.toolTipController.SetTitle(this.pnlTop, resources.GetString("pnlTop.Title"));
            this.toolTipController.SetToolTip(this.pnlTop, resources.GetString("pnlTop.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.pnlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTop.ToolTipIconType"))));
            // 
            // pnlHint
            // 
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.toolTipController.SetAllowHtmlText(this.pnlHint, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlHint.AllowHtmlText"))));
            this.pnlHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHint.Controls.Add(this.lblHint);
            this.pnlHint.Name = "pnlHint";
            this.toolTipController.SetTitle(this.pnlHint, resources.GetString("pnlHint.Title"));
            this.toolTipController.SetToolTip(this.pnlHint, resources.GetString("pnlHint.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.pnlHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlHint.ToolTipIconType"))));
            // 
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.toolTipController.SetAllowHtmlText(this.lblHint, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblHint.AllowHtmlText"))));
            this.lblHint.Name = "lblHint";
            this.toolTipController.SetTitle(this.lblHint, resources.GetString("lblHint.Title"));
            this.toolTipController.SetToolTip(this.lblHint, resources.GetString("lblHint.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.lblHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblHint.ToolTipIconType"))));
            // 
            // pnlTopInner
            // 
            resources.ApplyResources(this.pnlTopInner, "pnlTopInner");
            this.toolTipController.SetAllowHtmlText(this.pnlTopInner, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlTopInner.AllowHtmlText"))));
            this.pnlTopInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTopInner.Controls.Add(this.btnQueryData);
            this.pnlTopInner.Name = "pnlTopInner";
            this.toolTipController.SetTitle(this.pnlTopInner, resources.GetString("pnlTopInner.Title"));
            this.toolTipController.SetToolTip(this.pnlTopInner, resources.GetString("pnlTopInner.ToolTip"));
            this.toolTipController.SetToolTipIconType(this.pnlTopInner, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTopInner.ToolTipIconType"))));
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
            resources.ApplyResources(this.tpData, "tpData");
            this.tpData.Name = "tpData";
            this.tpData.PageEnabled = false;
            this.tpData.PageVisible = false;
            // 
            // ucReportGrid
            // 
            resources.ApplyResources(this, "$this");
            this.toolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportGrid.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucReportGrid.Appearance.Image")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucReportGrid";
            this.toolTipController.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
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

		private DevExpress.XtraTab.XtraTabControl tcMain;
		private DevExpress.XtraTab.XtraTabPage tpParameters;
		private DevExpress.XtraTab.XtraTabPage tpData;
		private DevExpress.XtraEditors.PanelControl pnlTop;
		private DevExpress.XtraEditors.SimpleButton btnQueryData;
		private DevExpress.XtraEditors.PanelControl pnlTopInner;
		private System.Windows.Forms.Label lblHint;
		private DevExpress.XtraEditors.PanelControl pnlHint;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.PictureBox pictureBoxInfo;
		private DevExpress.Utils.ToolTipController toolTipController;
	}
}
