using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    partial class ucEndUserReportDesigner
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraReports.UserDesigner.XRDesignPanel xrDesignPanel;

        private string reportFileName = null;
        private IUIGeneral uiGeneral = null;
        private UIReportRepx uiReportRepx = null;

        public event DevExpress.XtraReports.UserDesigner.ReportStateEventHandler ReportStateChanged;
        public event DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler DesignerHostLoaded;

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
            this.xrDesignPanel = new DevExpress.XtraReports.UserDesigner.XRDesignPanel();
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // xrDesignPanel
            // 
            this.xrDesignPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xrDesignPanel.Location = new System.Drawing.Point(0, 0);
            this.xrDesignPanel.Name = "xrDesignPanel";
            this.xrDesignPanel.Size = new System.Drawing.Size(150, 150);
            this.xrDesignPanel.TabIndex = 0;
            this.xrDesignPanel.DesignerHostLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.xrDesignPanel_DesignerHostLoaded);
            this.xrDesignPanel.ReportStateChanged += new DevExpress.XtraReports.UserDesigner.ReportStateEventHandler(this.xrDesignPanel_ReportStateChanged);
            // 
            // ucEndUserReportDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xrDesignPanel);
            this.Name = "ucEndUserReportDesigner";
            ((System.ComponentModel.ISupportInitialize)(this.xrDesignPanel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Dock manager of the XRDesignPanel, to have a non-modal design window.
        /// The bar manager and DockManager are created and initialized manually.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignDockManager xrDesignDockManager;
    }
}
