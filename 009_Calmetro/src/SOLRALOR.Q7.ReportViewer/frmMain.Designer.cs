namespace SOLRALOR.Q7.ReportViewer
{
    partial class frmMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///  true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.splitContainerControlInner = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgProject = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiLanguage = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiConnectionProfile = new DevExpress.XtraNavBar.NavBarItem();
            this.menuNavBarControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.nbiApplicationSettings = new DevExpress.XtraNavBar.NavBarItem();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.miProject = new DevExpress.XtraBars.BarSubItem();
            this.miOpen = new DevExpress.XtraBars.BarButtonItem();
            this.miClose = new DevExpress.XtraBars.BarButtonItem();
            this.miApplicationSettings = new DevExpress.XtraBars.BarButtonItem();
            this.miExit = new DevExpress.XtraBars.BarButtonItem();
            this.miInfo = new DevExpress.XtraBars.BarSubItem();
            this.miAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imagelistBarManager = new System.Windows.Forms.ImageList(this.components);
            this.menuProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlInner)).BeginInit();
            this.splitContainerControlInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.menuNavBarControl.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlInner
            // 
            resources.ApplyResources(this.splitContainerControlInner, "splitContainerControlInner");
            this.splitContainerControlInner.Name = "splitContainerControlInner";
            // 
            // splitContainerControlInner.Panel1
            // 
            this.splitContainerControlInner.Panel1.Controls.Add(this.navBarControl);
            resources.ApplyResources(this.splitContainerControlInner.Panel1, "splitContainerControlInner.Panel1");
            // 
            // splitContainerControlInner.Panel2
            // 
            this.splitContainerControlInner.Panel2.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.splitContainerControlInner.Panel2, "splitContainerControlInner.Panel2");
            this.splitContainerControlInner.SplitterPosition = 200;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.nbgProject;
            this.navBarControl.ContextMenuStrip = this.menuNavBarControl;
            resources.ApplyResources(this.navBarControl, "navBarControl");
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgProject});
            this.navBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiApplicationSettings,
            this.nbiLanguage,
            this.nbiConnectionProfile});
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl.StoreDefaultPaintStyleName = true;
            this.navBarControl.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControl_LinkClicked);
            // 
            // nbgProject
            // 
            resources.ApplyResources(this.nbgProject, "nbgProject");
            this.nbgProject.Expanded = true;
            this.nbgProject.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiLanguage),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiConnectionProfile)});
            this.nbgProject.LargeImage = global::SOLRALOR.Q7.ReportViewer.Properties.Resources.Project32x32;
            this.nbgProject.Name = "nbgProject";
            // 
            // nbiLanguage
            // 
            resources.ApplyResources(this.nbiLanguage, "nbiLanguage");
            this.nbiLanguage.Name = "nbiLanguage";
            this.nbiLanguage.SmallImage = global::SOLRALOR.Q7.ReportViewer.Properties.Resources.Languages16x16;
            this.nbiLanguage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiLanguage_LinkClicked);
            // 
            // nbiConnectionProfile
            // 
            resources.ApplyResources(this.nbiConnectionProfile, "nbiConnectionProfile");
            this.nbiConnectionProfile.Name = "nbiConnectionProfile";
            this.nbiConnectionProfile.SmallImage = global::SOLRALOR.Q7.ReportViewer.Properties.Resources.ConnProfile16x16;
            this.nbiConnectionProfile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiConnectionProfile_LinkClicked);
            // 
            // menuNavBarControl
            // 
            this.menuNavBarControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCollapseAll,
            this.miExpandAll});
            this.menuNavBarControl.Name = "menuNavBarControl";
            resources.ApplyResources(this.menuNavBarControl, "menuNavBarControl");
            // 
            // miCollapseAll
            // 
            this.miCollapseAll.Name = "miCollapseAll";
            resources.ApplyResources(this.miCollapseAll, "miCollapseAll");
            this.miCollapseAll.Click += new System.EventHandler(this.miCollapseOrExpandAll_Click);
            // 
            // miExpandAll
            // 
            this.miExpandAll.Name = "miExpandAll";
            resources.ApplyResources(this.miExpandAll, "miExpandAll");
            this.miExpandAll.Click += new System.EventHandler(this.miCollapseOrExpandAll_Click);
            // 
            // nbiApplicationSettings
            // 
            resources.ApplyResources(this.nbiApplicationSettings, "nbiApplicationSettings");
            this.nbiApplicationSettings.Name = "nbiApplicationSettings";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pictureBox, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imagelistBarManager;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miProject,
            this.miOpen,
            this.miClose,
            this.miExit,
            this.miInfo,
            this.miAbout,
            this.miApplicationSettings});
            this.barManager.MainMenu = this.barMain;
            this.barManager.MaxItemId = 26;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miProject),
            new DevExpress.XtraBars.LinkPersistInfo(this.miInfo)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMain, "barMain");
            // 
            // miProject
            // 
            resources.ApplyResources(this.miProject, "miProject");
            this.miProject.Id = 0;
            this.miProject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.miClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.miApplicationSettings, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miExit, true)});
            this.miProject.Name = "miProject";
            // 
            // miOpen
            // 
            resources.ApplyResources(this.miOpen, "miOpen");
            this.miOpen.Id = 4;
            this.miOpen.ImageIndex = 0;
            this.miOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.miOpen.Name = "miOpen";
            this.miOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miOpen_ItemClick);
            // 
            // miClose
            // 
            resources.ApplyResources(this.miClose, "miClose");
            this.miClose.Enabled = false;
            this.miClose.Id = 5;
            this.miClose.Name = "miClose";
            this.miClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miClose_ItemClick);
            // 
            // miApplicationSettings
            // 
            resources.ApplyResources(this.miApplicationSettings, "miApplicationSettings");
            this.miApplicationSettings.Id = 18;
            this.miApplicationSettings.Name = "miApplicationSettings";
            this.miApplicationSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miApplicationSettings_ItemClick);
            // 
            // miExit
            // 
            resources.ApplyResources(this.miExit, "miExit");
            this.miExit.Id = 9;
            this.miExit.Name = "miExit";
            this.miExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miExit_ItemClick);
            // 
            // miInfo
            // 
            resources.ApplyResources(this.miInfo, "miInfo");
            this.miInfo.Id = 10;
            this.miInfo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miAbout)});
            this.miInfo.Name = "miInfo";
            // 
            // miAbout
            // 
            resources.ApplyResources(this.miAbout, "miAbout");
            this.miAbout.Id = 11;
            this.miAbout.Name = "miAbout";
            this.miAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAbout_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imagelistBarManager
            // 
            this.imagelistBarManager.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistBarManager.ImageStream")));
            this.imagelistBarManager.TransparentColor = System.Drawing.Color.Empty;
            this.imagelistBarManager.Images.SetKeyName(0, "Open_16x16.png");
            // 
            // menuProject
            // 
            this.menuProject.Name = "contextMenuStrip1";
            resources.ApplyResources(this.menuProject, "menuProject");
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "q7x";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControlInner);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlInner)).EndInit();
            this.splitContainerControlInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.menuNavBarControl.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem miProject;
        private DevExpress.XtraBars.BarButtonItem miOpen;
        private DevExpress.XtraBars.BarButtonItem miClose;
        private DevExpress.XtraBars.BarButtonItem miExit;
        private DevExpress.XtraBars.BarSubItem miInfo;
        private DevExpress.XtraBars.BarButtonItem miAbout;
        private System.Windows.Forms.ImageList imagelistBarManager;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup nbgProject;
        private DevExpress.XtraNavBar.NavBarItem nbiApplicationSettings;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlInner;
        private System.Windows.Forms.ContextMenuStrip menuNavBarControl;
        private System.Windows.Forms.ToolStripMenuItem miCollapseAll;
        private System.Windows.Forms.ToolStripMenuItem miExpandAll;
        private System.Windows.Forms.ContextMenuStrip menuProject;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraBars.BarButtonItem miApplicationSettings;
        private DevExpress.XtraNavBar.NavBarItem nbiLanguage;
        private DevExpress.XtraNavBar.NavBarItem nbiConnectionProfile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
