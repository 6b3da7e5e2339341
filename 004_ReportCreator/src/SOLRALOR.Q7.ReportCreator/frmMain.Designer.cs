namespace SOLRALOR.Q7.ReportCreator
{
	partial class frmMain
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.splitContainerControlInner = new DevExpress.XtraEditors.SplitContainerControl();
			this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
			this.nbgProject = new DevExpress.XtraNavBar.NavBarGroup();
			this.nbiApplicationSettings = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiAddAssembly = new DevExpress.XtraNavBar.NavBarItem();
			this.nbiAddReportGroup = new DevExpress.XtraNavBar.NavBarItem();
			this.menuNavBarControl = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miExpandAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.linkLabelReadFirstSteps = new System.Windows.Forms.LinkLabel();
			this.linkLabelOpenDemoProjects = new System.Windows.Forms.LinkLabel();
			this.splitContainerControlOuter = new DevExpress.XtraEditors.SplitContainerControl();
			this.pnlHint = new System.Windows.Forms.Panel();
			this.menuHint = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miShowLastException = new System.Windows.Forms.ToolStripMenuItem();
			this.lblHint = new System.Windows.Forms.Label();
			this.pictureBoxHint = new System.Windows.Forms.PictureBox();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barMain = new DevExpress.XtraBars.Bar();
			this.miProject = new DevExpress.XtraBars.BarSubItem();
			this.miNew = new DevExpress.XtraBars.BarButtonItem();
			this.miOpen = new DevExpress.XtraBars.BarButtonItem();
			this.miClose = new DevExpress.XtraBars.BarButtonItem();
			this.miSave = new DevExpress.XtraBars.BarButtonItem();
			this.miSaveAs = new DevExpress.XtraBars.BarButtonItem();
			this.miApplicationSettings = new DevExpress.XtraBars.BarButtonItem();
			this.miExit = new DevExpress.XtraBars.BarButtonItem();
			this.miInfo = new DevExpress.XtraBars.BarSubItem();
			this.miHelp = new DevExpress.XtraBars.BarButtonItem();
			this.miLogging = new DevExpress.XtraBars.BarButtonItem();
			this.miFirstSteps = new DevExpress.XtraBars.BarButtonItem();
			this.miAbout = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imagelistBarManager = new System.Windows.Forms.ImageList(this.components);
			this.miOpenDemo = new DevExpress.XtraBars.BarButtonItem();
			this.tmrRestoreCurrentContextInfo = new System.Windows.Forms.Timer(this.components);
			this.menuAssembly = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miCompileAssembly = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveAssembly = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveAssembly = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveUpAssembly = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveDownAssembly = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddDataProvider = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveDataProvider = new System.Windows.Forms.ToolStripMenuItem();
			this.menuReportGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miRemoveReportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveReportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveUpReportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.miMoveDownReportGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddReport = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveLayoutReport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddDataGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveDataGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddPivotGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemovePivotGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.menuProject = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miCurrentLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.miCurrentConnectionProfile = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlInner)).BeginInit();
			this.splitContainerControlInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
			this.menuNavBarControl.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlOuter)).BeginInit();
			this.splitContainerControlOuter.SuspendLayout();
			this.pnlHint.SuspendLayout();
			this.menuHint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.menuAssembly.SuspendLayout();
			this.menuReportGroup.SuspendLayout();
			this.menuProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerControlInner
			// 
			resources.ApplyResources(this.splitContainerControlInner, "splitContainerControlInner");
			this.splitContainerControlInner.Name = "splitContainerControlInner";
			this.splitContainerControlInner.Panel1.Controls.Add(this.navBarControl);
			resources.ApplyResources(this.splitContainerControlInner.Panel1, "splitContainerControlInner.Panel1");
			this.splitContainerControlInner.Panel2.Controls.Add(this.tableLayoutPanel);
			resources.ApplyResources(this.splitContainerControlInner.Panel2, "splitContainerControlInner.Panel2");
			this.helpProvider.SetShowHelp(this.splitContainerControlInner, ((bool)(resources.GetObject("splitContainerControlInner.ShowHelp"))));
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
            this.nbiAddAssembly,
            this.nbiAddReportGroup});
			this.navBarControl.Name = "navBarControl";
			this.navBarControl.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
			this.helpProvider.SetShowHelp(this.navBarControl, ((bool)(resources.GetObject("navBarControl.ShowHelp"))));
			this.navBarControl.StoreDefaultPaintStyleName = true;
			this.navBarControl.NavDragOver += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.navBarControl_NavDragOver);
			this.navBarControl.NavDragDrop += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.navBarControl_NavDragDrop);
			this.navBarControl.CustomDrawGroupCaption += new DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventHandler(this.navBarControl_CustomDrawGroupCaption);
			this.navBarControl.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControl_LinkClicked);
			this.navBarControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navBarControl_MouseDown);
			// 
			// nbgProject
			// 
			resources.ApplyResources(this.nbgProject, "nbgProject");
			this.nbgProject.Expanded = true;
			this.nbgProject.ImageOptions.LargeImage = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Project32x32;
			this.nbgProject.ImageOptions.LargeImageIndex = 0;
			this.nbgProject.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiApplicationSettings),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddAssembly),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddReportGroup)});
			this.nbgProject.Name = "nbgProject";
			// 
			// nbiApplicationSettings
			// 
			resources.ApplyResources(this.nbiApplicationSettings, "nbiApplicationSettings");
			this.nbiApplicationSettings.ImageOptions.SmallImage = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Settings16x16;
			this.nbiApplicationSettings.ImageOptions.SmallImageIndex = 1;
			this.nbiApplicationSettings.Name = "nbiApplicationSettings";
			// 
			// nbiAddAssembly
			// 
			resources.ApplyResources(this.nbiAddAssembly, "nbiAddAssembly");
			this.nbiAddAssembly.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAddAssembly.ImageOptions.SmallImage")));
			this.nbiAddAssembly.ImageOptions.SmallImageIndex = 2;
			this.nbiAddAssembly.Name = "nbiAddAssembly";
			this.nbiAddAssembly.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiAddAssembly_LinkClicked);
			// 
			// nbiAddReportGroup
			// 
			resources.ApplyResources(this.nbiAddReportGroup, "nbiAddReportGroup");
			this.nbiAddReportGroup.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("nbiAddReportGroup.ImageOptions.SmallImage")));
			this.nbiAddReportGroup.Name = "nbiAddReportGroup";
			this.nbiAddReportGroup.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiAddReportGroup_LinkClicked);
			// 
			// menuNavBarControl
			// 
			this.menuNavBarControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCollapseAll,
            this.miExpandAll});
			this.menuNavBarControl.Name = "menuNavBarControl";
			this.helpProvider.SetShowHelp(this.menuNavBarControl, ((bool)(resources.GetObject("menuNavBarControl.ShowHelp"))));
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
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.pictureBox, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.linkLabelReadFirstSteps, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.linkLabelOpenDemoProjects, 2, 2);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
			// 
			// pictureBox
			// 
			this.tableLayoutPanel.SetColumnSpan(this.pictureBox, 2);
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.helpProvider.SetShowHelp(this.pictureBox, ((bool)(resources.GetObject("pictureBox.ShowHelp"))));
			this.pictureBox.TabStop = false;
			// 
			// linkLabelReadFirstSteps
			// 
			resources.ApplyResources(this.linkLabelReadFirstSteps, "linkLabelReadFirstSteps");
			this.linkLabelReadFirstSteps.Name = "linkLabelReadFirstSteps";
			this.helpProvider.SetShowHelp(this.linkLabelReadFirstSteps, ((bool)(resources.GetObject("linkLabelReadFirstSteps.ShowHelp"))));
			this.linkLabelReadFirstSteps.TabStop = true;
			this.linkLabelReadFirstSteps.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReadFirstSteps_LinkClicked);
			// 
			// linkLabelOpenDemoProjects
			// 
			resources.ApplyResources(this.linkLabelOpenDemoProjects, "linkLabelOpenDemoProjects");
			this.linkLabelOpenDemoProjects.Name = "linkLabelOpenDemoProjects";
			this.helpProvider.SetShowHelp(this.linkLabelOpenDemoProjects, ((bool)(resources.GetObject("linkLabelOpenDemoProjects.ShowHelp"))));
			this.linkLabelOpenDemoProjects.TabStop = true;
			this.linkLabelOpenDemoProjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenDemoProjects_LinkClicked);
			// 
			// splitContainerControlOuter
			// 
			resources.ApplyResources(this.splitContainerControlOuter, "splitContainerControlOuter");
			this.splitContainerControlOuter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerControlOuter.Horizontal = false;
			this.splitContainerControlOuter.Name = "splitContainerControlOuter";
			this.splitContainerControlOuter.Panel1.Controls.Add(this.splitContainerControlInner);
			this.splitContainerControlOuter.Panel2.Controls.Add(this.pnlHint);
			resources.ApplyResources(this.splitContainerControlOuter.Panel2, "splitContainerControlOuter.Panel2");
			this.helpProvider.SetShowHelp(this.splitContainerControlOuter, ((bool)(resources.GetObject("splitContainerControlOuter.ShowHelp"))));
			this.splitContainerControlOuter.SplitterPosition = 70;
			// 
			// pnlHint
			// 
			this.pnlHint.BackColor = System.Drawing.SystemColors.Info;
			this.pnlHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHint.ContextMenuStrip = this.menuHint;
			this.pnlHint.Controls.Add(this.lblHint);
			this.pnlHint.Controls.Add(this.pictureBoxHint);
			resources.ApplyResources(this.pnlHint, "pnlHint");
			this.pnlHint.Name = "pnlHint";
			this.helpProvider.SetShowHelp(this.pnlHint, ((bool)(resources.GetObject("pnlHint.ShowHelp"))));
			// 
			// menuHint
			// 
			this.menuHint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowLastException});
			this.menuHint.Name = "contextMenuStripHint";
			this.helpProvider.SetShowHelp(this.menuHint, ((bool)(resources.GetObject("menuHint.ShowHelp"))));
			resources.ApplyResources(this.menuHint, "menuHint");
			// 
			// miShowLastException
			// 
			this.miShowLastException.Name = "miShowLastException";
			resources.ApplyResources(this.miShowLastException, "miShowLastException");
			this.miShowLastException.Click += new System.EventHandler(this.miShowLastException_Click);
			// 
			// lblHint
			// 
			resources.ApplyResources(this.lblHint, "lblHint");
			this.lblHint.Name = "lblHint";
			this.helpProvider.SetShowHelp(this.lblHint, ((bool)(resources.GetObject("lblHint.ShowHelp"))));
			// 
			// pictureBoxHint
			// 
			resources.ApplyResources(this.pictureBoxHint, "pictureBoxHint");
			this.pictureBoxHint.Name = "pictureBoxHint";
			this.helpProvider.SetShowHelp(this.pictureBoxHint, ((bool)(resources.GetObject("pictureBoxHint.ShowHelp"))));
			this.pictureBoxHint.TabStop = false;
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
            this.miNew,
            this.miSave,
            this.miSaveAs,
            this.miExit,
            this.miInfo,
            this.miAbout,
            this.miLogging,
            this.miApplicationSettings,
            this.miOpenDemo,
            this.miFirstSteps,
            this.miHelp});
			this.barManager.MainMenu = this.barMain;
			this.barManager.MaxItemId = 25;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.miNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.miOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.miClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.miSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.miApplicationSettings, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miExit, true)});
			this.miProject.Name = "miProject";
			// 
			// miNew
			// 
			resources.ApplyResources(this.miNew, "miNew");
			this.miNew.Id = 6;
			this.miNew.ImageOptions.ImageIndex = ((int)(resources.GetObject("miNew.ImageOptions.ImageIndex")));
			this.miNew.Name = "miNew";
			this.miNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miNew_ItemClick);
			// 
			// miOpen
			// 
			resources.ApplyResources(this.miOpen, "miOpen");
			this.miOpen.Id = 4;
			this.miOpen.ImageOptions.ImageIndex = ((int)(resources.GetObject("miOpen.ImageOptions.ImageIndex")));
			this.miOpen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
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
			// miSave
			// 
			resources.ApplyResources(this.miSave, "miSave");
			this.miSave.Enabled = false;
			this.miSave.Id = 7;
			this.miSave.ImageOptions.ImageIndex = ((int)(resources.GetObject("miSave.ImageOptions.ImageIndex")));
			this.miSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
			this.miSave.Name = "miSave";
			this.miSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSaveSaveAs_ItemClick);
			// 
			// miSaveAs
			// 
			resources.ApplyResources(this.miSaveAs, "miSaveAs");
			this.miSaveAs.Enabled = false;
			this.miSaveAs.Id = 8;
			this.miSaveAs.ImageOptions.ImageIndex = ((int)(resources.GetObject("miSaveAs.ImageOptions.ImageIndex")));
			this.miSaveAs.Name = "miSaveAs";
			this.miSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miSaveSaveAs_ItemClick);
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
            new DevExpress.XtraBars.LinkPersistInfo(this.miHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.miLogging, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miFirstSteps, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miAbout)});
			this.miInfo.Name = "miInfo";
			// 
			// miHelp
			// 
			resources.ApplyResources(this.miHelp, "miHelp");
			this.miHelp.Id = 24;
			this.miHelp.Name = "miHelp";
			this.miHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miHelp_ItemClick);
			// 
			// miLogging
			// 
			resources.ApplyResources(this.miLogging, "miLogging");
			this.miLogging.Id = 16;
			this.miLogging.Name = "miLogging";
			this.miLogging.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miLogging_ItemClick);
			// 
			// miFirstSteps
			// 
			resources.ApplyResources(this.miFirstSteps, "miFirstSteps");
			this.miFirstSteps.Id = 22;
			this.miFirstSteps.Name = "miFirstSteps";
			this.miFirstSteps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miFirstSteps_ItemClick);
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
			this.barDockControlTop.Manager = this.barManager;
			this.helpProvider.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager;
			this.helpProvider.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager;
			this.helpProvider.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager;
			this.helpProvider.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
			// 
			// imagelistBarManager
			// 
			this.imagelistBarManager.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistBarManager.ImageStream")));
			this.imagelistBarManager.TransparentColor = System.Drawing.Color.Empty;
			this.imagelistBarManager.Images.SetKeyName(0, "New_16x16.png");
			this.imagelistBarManager.Images.SetKeyName(1, "Open_16x16.png");
			this.imagelistBarManager.Images.SetKeyName(2, "Save_16x16.png");
			this.imagelistBarManager.Images.SetKeyName(3, "SaveAs_16x16.png");
			// 
			// miOpenDemo
			// 
			resources.ApplyResources(this.miOpenDemo, "miOpenDemo");
			this.miOpenDemo.Id = 21;
			this.miOpenDemo.Name = "miOpenDemo";
			// 
			// tmrRestoreCurrentContextInfo
			// 
			this.tmrRestoreCurrentContextInfo.Interval = 5000;
			this.tmrRestoreCurrentContextInfo.Tick += new System.EventHandler(this.tmrRestoreCurrentContextInfo_Tick);
			// 
			// menuAssembly
			// 
			this.menuAssembly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCompileAssembly,
            this.miRemoveAssembly,
            this.miMoveAssembly,
            this.toolStripSeparator1,
            this.miAddDataProvider,
            this.miRemoveDataProvider});
			this.menuAssembly.Name = "contextMenuStrip1";
			this.helpProvider.SetShowHelp(this.menuAssembly, ((bool)(resources.GetObject("menuAssembly.ShowHelp"))));
			resources.ApplyResources(this.menuAssembly, "menuAssembly");
			// 
			// miCompileAssembly
			// 
			resources.ApplyResources(this.miCompileAssembly, "miCompileAssembly");
			this.miCompileAssembly.Name = "miCompileAssembly";
			this.miCompileAssembly.Click += new System.EventHandler(this.miCompileAssembly_Click);
			// 
			// miRemoveAssembly
			// 
			resources.ApplyResources(this.miRemoveAssembly, "miRemoveAssembly");
			this.miRemoveAssembly.Name = "miRemoveAssembly";
			this.miRemoveAssembly.Click += new System.EventHandler(this.miRemoveAssembly_Click);
			// 
			// miMoveAssembly
			// 
			this.miMoveAssembly.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMoveUpAssembly,
            this.miMoveDownAssembly});
			this.miMoveAssembly.Name = "miMoveAssembly";
			resources.ApplyResources(this.miMoveAssembly, "miMoveAssembly");
			// 
			// miMoveUpAssembly
			// 
			resources.ApplyResources(this.miMoveUpAssembly, "miMoveUpAssembly");
			this.miMoveUpAssembly.Name = "miMoveUpAssembly";
			this.miMoveUpAssembly.Click += new System.EventHandler(this.miMoveAssembly_Click);
			// 
			// miMoveDownAssembly
			// 
			resources.ApplyResources(this.miMoveDownAssembly, "miMoveDownAssembly");
			this.miMoveDownAssembly.Name = "miMoveDownAssembly";
			this.miMoveDownAssembly.Click += new System.EventHandler(this.miMoveAssembly_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// miAddDataProvider
			// 
			resources.ApplyResources(this.miAddDataProvider, "miAddDataProvider");
			this.miAddDataProvider.Name = "miAddDataProvider";
			this.miAddDataProvider.Click += new System.EventHandler(this.miAddDataProvider_Click);
			// 
			// miRemoveDataProvider
			// 
			resources.ApplyResources(this.miRemoveDataProvider, "miRemoveDataProvider");
			this.miRemoveDataProvider.Name = "miRemoveDataProvider";
			// 
			// menuReportGroup
			// 
			this.menuReportGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRemoveReportGroup,
            this.miMoveReportGroup,
            this.toolStripSeparator2,
            this.miAddReport,
            this.miRemoveLayoutReport,
            this.toolStripSeparator3,
            this.miAddDataGrid,
            this.miRemoveDataGrid,
            this.toolStripSeparator4,
            this.miAddPivotGrid,
            this.miRemovePivotGrid});
			this.menuReportGroup.Name = "menuReportGroup";
			this.helpProvider.SetShowHelp(this.menuReportGroup, ((bool)(resources.GetObject("menuReportGroup.ShowHelp"))));
			resources.ApplyResources(this.menuReportGroup, "menuReportGroup");
			// 
			// miRemoveReportGroup
			// 
			resources.ApplyResources(this.miRemoveReportGroup, "miRemoveReportGroup");
			this.miRemoveReportGroup.Name = "miRemoveReportGroup";
			this.miRemoveReportGroup.Click += new System.EventHandler(this.miRemoveReportGroup_Click);
			// 
			// miMoveReportGroup
			// 
			this.miMoveReportGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMoveUpReportGroup,
            this.miMoveDownReportGroup});
			this.miMoveReportGroup.Name = "miMoveReportGroup";
			resources.ApplyResources(this.miMoveReportGroup, "miMoveReportGroup");
			// 
			// miMoveUpReportGroup
			// 
			resources.ApplyResources(this.miMoveUpReportGroup, "miMoveUpReportGroup");
			this.miMoveUpReportGroup.Name = "miMoveUpReportGroup";
			this.miMoveUpReportGroup.Click += new System.EventHandler(this.miMoveReportGroup_Click);
			// 
			// miMoveDownReportGroup
			// 
			resources.ApplyResources(this.miMoveDownReportGroup, "miMoveDownReportGroup");
			this.miMoveDownReportGroup.Name = "miMoveDownReportGroup";
			this.miMoveDownReportGroup.Click += new System.EventHandler(this.miMoveReportGroup_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// miAddReport
			// 
			resources.ApplyResources(this.miAddReport, "miAddReport");
			this.miAddReport.Name = "miAddReport";
			this.miAddReport.Click += new System.EventHandler(this.miAddReport_Click);
			// 
			// miRemoveLayoutReport
			// 
			resources.ApplyResources(this.miRemoveLayoutReport, "miRemoveLayoutReport");
			this.miRemoveLayoutReport.Name = "miRemoveLayoutReport";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// miAddDataGrid
			// 
			resources.ApplyResources(this.miAddDataGrid, "miAddDataGrid");
			this.miAddDataGrid.Name = "miAddDataGrid";
			this.miAddDataGrid.Click += new System.EventHandler(this.miAddDataGrid_Click);
			// 
			// miRemoveDataGrid
			// 
			resources.ApplyResources(this.miRemoveDataGrid, "miRemoveDataGrid");
			this.miRemoveDataGrid.Name = "miRemoveDataGrid";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// miAddPivotGrid
			// 
			resources.ApplyResources(this.miAddPivotGrid, "miAddPivotGrid");
			this.miAddPivotGrid.Name = "miAddPivotGrid";
			this.miAddPivotGrid.Click += new System.EventHandler(this.miAddPivotGrid_Click);
			// 
			// miRemovePivotGrid
			// 
			resources.ApplyResources(this.miRemovePivotGrid, "miRemovePivotGrid");
			this.miRemovePivotGrid.Name = "miRemovePivotGrid";
			// 
			// menuProject
			// 
			this.menuProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCurrentLanguage,
            this.miCurrentConnectionProfile});
			this.menuProject.Name = "contextMenuStrip1";
			this.helpProvider.SetShowHelp(this.menuProject, ((bool)(resources.GetObject("menuProject.ShowHelp"))));
			resources.ApplyResources(this.menuProject, "menuProject");
			// 
			// miCurrentLanguage
			// 
			this.miCurrentLanguage.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Languages16x16;
			this.miCurrentLanguage.Name = "miCurrentLanguage";
			resources.ApplyResources(this.miCurrentLanguage, "miCurrentLanguage");
			// 
			// miCurrentConnectionProfile
			// 
			this.miCurrentConnectionProfile.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.ConnProfile16x16;
			this.miCurrentConnectionProfile.Name = "miCurrentConnectionProfile";
			resources.ApplyResources(this.miCurrentConnectionProfile, "miCurrentConnectionProfile");
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "q7x";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "q7x";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerControlOuter);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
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
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlOuter)).EndInit();
			this.splitContainerControlOuter.ResumeLayout(false);
			this.pnlHint.ResumeLayout(false);
			this.menuHint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.menuAssembly.ResumeLayout(false);
			this.menuReportGroup.ResumeLayout(false);
			this.menuProject.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar barMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarSubItem miProject;
		private DevExpress.XtraBars.BarButtonItem miOpen;
		private DevExpress.XtraBars.BarButtonItem miClose;
		private DevExpress.XtraBars.BarButtonItem miNew;
		private DevExpress.XtraBars.BarButtonItem miSave;
		private DevExpress.XtraBars.BarButtonItem miSaveAs;
		private DevExpress.XtraBars.BarButtonItem miExit;
		private DevExpress.XtraBars.BarSubItem miInfo;
		private DevExpress.XtraBars.BarButtonItem miAbout;
		private System.Windows.Forms.ImageList imagelistBarManager;
		private DevExpress.XtraNavBar.NavBarControl navBarControl;
		private DevExpress.XtraNavBar.NavBarGroup nbgProject;
		private DevExpress.XtraNavBar.NavBarItem nbiApplicationSettings;
		private DevExpress.XtraNavBar.NavBarItem nbiAddAssembly;
		private DevExpress.XtraNavBar.NavBarItem nbiAddReportGroup;
		private System.Windows.Forms.ContextMenuStrip menuHint;
		private System.Windows.Forms.ToolStripMenuItem miShowLastException;
		private System.Windows.Forms.Timer tmrRestoreCurrentContextInfo;
		private System.Windows.Forms.ContextMenuStrip menuAssembly;
		private System.Windows.Forms.ToolStripMenuItem miAddDataProvider;
		private System.Windows.Forms.ToolStripMenuItem miCompileAssembly;
		private System.Windows.Forms.ToolStripMenuItem miRemoveAssembly;
		private System.Windows.Forms.ToolStripMenuItem miRemoveDataProvider;
		private System.Windows.Forms.ContextMenuStrip menuReportGroup;
		private System.Windows.Forms.ToolStripMenuItem miRemoveReportGroup;
		private System.Windows.Forms.ToolStripMenuItem miAddReport;
		private System.Windows.Forms.ToolStripMenuItem miRemoveLayoutReport;
		private System.Windows.Forms.ToolStripMenuItem miAddDataGrid;
		private System.Windows.Forms.ToolStripMenuItem miRemoveDataGrid;
		private System.Windows.Forms.Panel pnlHint;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.PictureBox pictureBoxHint;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControlOuter;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControlInner;
		private DevExpress.XtraBars.BarButtonItem miLogging;
		private System.Windows.Forms.ContextMenuStrip menuNavBarControl;
		private System.Windows.Forms.ToolStripMenuItem miCollapseAll;
		private System.Windows.Forms.ToolStripMenuItem miExpandAll;
		private System.Windows.Forms.ContextMenuStrip menuProject;
		private System.Windows.Forms.ToolStripMenuItem miCurrentLanguage;
		private System.Windows.Forms.ToolStripMenuItem miCurrentConnectionProfile;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private DevExpress.XtraBars.BarButtonItem miApplicationSettings;
		private System.Windows.Forms.ToolStripMenuItem miAddPivotGrid;
		private System.Windows.Forms.ToolStripMenuItem miRemovePivotGrid;
		private DevExpress.XtraBars.BarButtonItem miFirstSteps;
		private DevExpress.XtraBars.BarButtonItem miOpenDemo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.LinkLabel linkLabelReadFirstSteps;
		private System.Windows.Forms.LinkLabel linkLabelOpenDemoProjects;
		private System.Windows.Forms.ToolStripMenuItem miMoveAssembly;
		private System.Windows.Forms.ToolStripMenuItem miMoveUpAssembly;
		private System.Windows.Forms.ToolStripMenuItem miMoveDownAssembly;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miMoveReportGroup;
		private System.Windows.Forms.ToolStripMenuItem miMoveUpReportGroup;
		private System.Windows.Forms.ToolStripMenuItem miMoveDownReportGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.HelpProvider helpProvider;
		private DevExpress.XtraBars.BarButtonItem miHelp;
	}
}
