namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    partial class frmDataPreview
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataPreview));
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraScrollableControlParameters = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlMiddle = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.gcPreview = new DevExpress.XtraGrid.GridControl();
            this.gvPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpPreviewData = new System.Windows.Forms.TabPage();
            this.tpEditSQL = new System.Windows.Forms.TabPage();
            this.edSQL = new ScintillaNET.Scintilla();
            this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miToggleView = new System.Windows.Forms.ToolStripMenuItem();
            this.miLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miMaxRowsTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.miMaxRows = new System.Windows.Forms.ToolStripTextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).BeginInit();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpPreviewData.SuspendLayout();
            this.tpEditSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSQL)).BeginInit();
            this.popupMenu.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControlMain
            // 
            resources.ApplyResources(this.splitContainerControlMain, "splitContainerControlMain");
            this.splitContainerControlMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControlMain.Horizontal = false;
            this.splitContainerControlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            this.splitContainerControlMain.Panel1.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("splitContainerControlMain.Panel1.Appearance.BorderColor")));
            this.splitContainerControlMain.Panel1.Appearance.Options.UseBorderColor = true;
            this.splitContainerControlMain.Panel1.Controls.Add(this.xtraScrollableControlParameters);
            this.splitContainerControlMain.Panel1.Controls.Add(this.pnlMiddle);
            this.splitContainerControlMain.Panel2.Controls.Add(this.gcPreview);
            this.splitContainerControlMain.SplitterPosition = 194;
            // 
            // xtraScrollableControlParameters
            // 
            resources.ApplyResources(this.xtraScrollableControlParameters, "xtraScrollableControlParameters");
            this.xtraScrollableControlParameters.Name = "xtraScrollableControlParameters";
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlMiddle.Controls.Add(this.btnClose);
            this.pnlMiddle.Controls.Add(this.btnPreview);
            resources.ApplyResources(this.pnlMiddle, "pnlMiddle");
            this.pnlMiddle.Name = "pnlMiddle";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            // 
            // btnPreview
            // 
            this.btnPreview.ImageOptions.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.DataGrid16x16;
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // gcPreview
            // 
            resources.ApplyResources(this.gcPreview, "gcPreview");
            this.gcPreview.MainView = this.gvPreview;
            this.gcPreview.Name = "gcPreview";
            this.gcPreview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPreview,
            this.gridView1});
            // 
            // gvPreview
            // 
            this.gvPreview.GridControl = this.gcPreview;
            this.gvPreview.Name = "gvPreview";
            this.gvPreview.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPreview.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvPreview.OptionsBehavior.Editable = false;
            this.gvPreview.OptionsCustomization.AllowGroup = false;
            this.gvPreview.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPreview.OptionsView.ColumnAutoWidth = false;
            this.gvPreview.OptionsView.ShowGroupPanel = false;
            this.gvPreview.ColumnChanged += new System.EventHandler(this.gvPreview_ColumnChanged);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcPreview;
            this.gridView1.Name = "gridView1";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpPreviewData);
            this.tcMain.Controls.Add(this.tpEditSQL);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpPreviewData
            // 
            this.tpPreviewData.Controls.Add(this.splitContainerControlMain);
            resources.ApplyResources(this.tpPreviewData, "tpPreviewData");
            this.tpPreviewData.Name = "tpPreviewData";
            this.tpPreviewData.UseVisualStyleBackColor = true;
            // 
            // tpEditSQL
            // 
            this.tpEditSQL.Controls.Add(this.edSQL);
            resources.ApplyResources(this.tpEditSQL, "tpEditSQL");
            this.tpEditSQL.Name = "tpEditSQL";
            this.tpEditSQL.UseVisualStyleBackColor = true;
            // 
            // edSQL
            // 
            this.edSQL.AutoComplete.ListString = "";
            this.edSQL.AutoComplete.MaxHeight = 10;
            this.edSQL.ConfigurationManager.Language = "mssql";
            resources.ApplyResources(this.edSQL, "edSQL");
            this.edSQL.Folding.IsEnabled = false;
            this.edSQL.Lexing.Lexer = ScintillaNET.Lexer.Sql;
            this.edSQL.Lexing.LexerName = "sql";
            this.edSQL.Lexing.LineCommentPrefix = "";
            this.edSQL.Lexing.StreamCommentPrefix = "";
            this.edSQL.Lexing.StreamCommentSufix = "";
            this.edSQL.Name = "edSQL";
            // 
            // popupMenu
            // 
            this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToggleView,
            this.miLogging,
            this.toolStripSeparator1,
            this.miMaxRowsTitle});
            this.popupMenu.Name = "popupMenu";
            resources.ApplyResources(this.popupMenu, "popupMenu");
            this.popupMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.popupMenu_Closed);
            this.popupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.popupMenu_Opening);
            // 
            // miToggleView
            // 
            this.miToggleView.Name = "miToggleView";
            resources.ApplyResources(this.miToggleView, "miToggleView");
            this.miToggleView.Click += new System.EventHandler(this.miToggle_Click);
            // 
            // miLogging
            // 
            this.miLogging.Name = "miLogging";
            resources.ApplyResources(this.miLogging, "miLogging");
            this.miLogging.Click += new System.EventHandler(this.miLogging_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // miMaxRowsTitle
            // 
            this.miMaxRowsTitle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMaxRows});
            this.miMaxRowsTitle.Name = "miMaxRowsTitle";
            resources.ApplyResources(this.miMaxRowsTitle, "miMaxRowsTitle");
            // 
            // miMaxRows
            // 
            this.miMaxRows.AcceptsReturn = true;
            resources.ApplyResources(this.miMaxRows, "miMaxRows");
            this.miMaxRows.Name = "miMaxRows";
            this.miMaxRows.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.miMaxRows_KeyPress);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMessage.Name = "lblMessage";
            // 
            // frmDataPreview
            // 
            this.AcceptButton = this.btnPreview;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ContextMenuStrip = this.popupMenu;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.pnlTop);
            this.MinimizeBox = false;
            this.Name = "frmDataPreview";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataPreview_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDataPreview_FormClosed);
            this.Load += new System.EventHandler(this.frmDataPreview_Load);
            this.Shown += new System.EventHandler(this.frmDataPreview_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).EndInit();
            this.pnlMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpPreviewData.ResumeLayout(false);
            this.tpEditSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edSQL)).EndInit();
            this.popupMenu.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpPreviewData;
        private System.Windows.Forms.TabPage tpEditSQL;
        private DevExpress.XtraEditors.PanelControl pnlMiddle;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private ScintillaNET.Scintilla edSQL;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        private DevExpress.XtraGrid.GridControl gcPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlParameters;
        private System.Windows.Forms.ContextMenuStrip popupMenu;
        private System.Windows.Forms.ToolStripMenuItem miToggleView;
        private System.Windows.Forms.ToolStripMenuItem miLogging;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miMaxRowsTitle;
        private System.Windows.Forms.ToolStripTextBox miMaxRows;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblMessage;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
