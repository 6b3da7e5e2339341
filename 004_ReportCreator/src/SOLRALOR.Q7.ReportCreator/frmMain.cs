/*
 * Main window of the report creator. It holds one ProjectController at a time, turns its
 * assemblies and report groups into navigation bar groups, and shows one editor user control at a
 * time in the right-hand panel. It also implements IMainFormFunctions so editors can call back
 * into the window: hint text, exceptions, confirmations, menu refresh and full-window display.
 * Every change to the project structure ends in ReflectProjectMenu, which rebuilds the dynamic
 * navigation groups from the controller. Load reads settings and calls GetElementCount, and it
 * opens a startup project only when that count is not negative.
 */
namespace SOLRALOR.Q7.ReportCreator
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using SOLRALOR.Q7.ReportCreator.Dialogs;
	using SOLRALOR.Q7.ReportWinformsBase;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraNavBar;
	using DevExpress.XtraNavBar.ViewInfo;
	using SOLRALOR.Q7.Base;
	using SOLRALOR.Q7.ReportingBase;

	public partial class frmMain : XtraForm, IMainFormFunctions
	{
		/// <summary>
		/// Null while no project is open; UpdateProjectControls, HintPanelVisible and most menu
		/// handlers depend on this.
		/// </summary>
		private ProjectController controller;
		private MessageContainer messages;
		private string startupProjectPathAndFilename;
		private string caption;
		/// <summary>
		/// Context hint that the timer tick shows again after an exception message has been
		/// displayed for its interval.
		/// </summary>
		private string currentContextInfo;
		/// <summary>
		/// Kept so miShowLastException_Click can copy the full text of the most recent exception.
		/// </summary>
		private Exception lastException;
		/// <summary>
		/// Null when the folder does not exist, so the open dialog keeps its own starting folder.
		/// </summary>
		private string defaultProjectPath;
		private frmLogging frmLogging;
		/// <summary>
		/// Handed to the logging window when that window is opened after the provider was created.
		/// </summary>
		private ProviderBase providerBaseRecentlyCreated;
		private string projectTempDirectory;
		/// <summary>
		/// Non-null while a control fills the whole form in place of splitContainerControlOuter and
		/// the main bar.
		/// </summary>
		private ucBase fullSizedUserControl;
		private string fullSizedUserControlCaption;
		/// <summary>
		/// When true, clearing the current editor does not auto-compile; CloseProject sets it for
		/// the duration of that clearing only.
		/// </summary>
		private bool bypassAutoCompileAssembly;
		private PrintableElements printableElements;
		/// <summary>
		/// Set in Load from GetElementCount. Any non-zero value shows frmLic, a negative value
		/// hides the project commands, and the About text depends on its sign.
		/// </summary>
		private int licd;
		private string licee;
		private string appi;
		private bool bra;
		/// <summary>
		/// When true, a language change updates only the UI culture and leaves CurrentCulture
		/// alone.
		/// </summary>
		private readonly bool fixedCulture;

		/// <summary>
		/// The two report settings are process-wide defaults, so they are set before any component
		/// is created.
		/// </summary>
		public frmMain(string projectPathAndFilename, bool fixedCulture)
		{
			DevExpress.XtraReports.Configuration.Settings.Default.UserDesignerOptions.ReportLoadingRestrictionLevel = DevExpress.XtraReports.UI.RestrictionLevel.Unrestricted;
			DevExpress.XtraReports.Configuration.Settings.Default.UserDesignerOptions.ConvertBindingsToExpressions = DevExpress.XtraReports.UI.PromptBoolean.False;

			InitializeComponent();
			this.fixedCulture = fixedCulture;

			// Makes the bar items ready before Load may change their visibility and shortcuts.
			barManager.ForceInitialize();

			messages = new MessageContainer();
			startupProjectPathAndFilename = projectPathAndFilename;
			// The CommonDocuments folder combined with "Calmetro7" is used as the starting folder
			// for the demo-project link.
			defaultProjectPath = System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.CommonDocuments), "Calmetro7");
			if (!System.IO.Directory.Exists (defaultProjectPath))
				defaultProjectPath = null;
		}

		/// <summary>
		/// Raised by the CurrentUserControl setter once for each ucBase it detaches from the editor
		/// panel.
		/// </summary>
		private event UserControlClosingEventHandler userControlClosing;

		/// <summary>
		/// Only shown while an editor is open. While the timer runs, an exception message is on
		/// screen, so the text is only stored and the tick shows it later.
		/// </summary>
		void IMainFormFunctions.BeginShowContextInfo(Control contextControl, string contextInfo)
		{
			if (CurrentUserControl != null)
			{
				currentContextInfo = contextInfo;
				if (!tmrRestoreCurrentContextInfo.Enabled)
				{
					pictureBoxHint.Image = Properties.Resources.Info32x32;
					lblHint.Text = contextInfo;
				}
			}
		}

		/// <summary>
		/// Clears the stored text; if an exception is being shown, the panel keeps it until the
		/// timer tick clears it.
		/// </summary>
		void IMainFormFunctions.EndShowContextInfo(Control contextControl)
		{
			currentContextInfo = null;
			if (!tmrRestoreCurrentContextInfo.Enabled)
			{
				pictureBoxHint.Image = null;
				lblHint.Text = null;
			}
		}

		/// <summary>
		/// When the hint panel is visible, the message goes there with a warning image and colour.
		/// Otherwise, for example when no project is open and the panel is hidden, a message box is
		/// used.
		/// </summary>
		void IMainFormFunctions.ShowException(Exception exception)
		{
			lastException = exception;
			if (HintPanelVisible)
			{
				pictureBoxHint.Image = Properties.Resources.Warning32x32;
				lblHint.Text = exception.Message;
				pnlHint.BackColor = Color.PeachPuff;
				// Disabling and then enabling restarts the 5000 ms countdown, so a second
				// exception gets its full display time.
				tmrRestoreCurrentContextInfo.Enabled = false;
				tmrRestoreCurrentContextInfo.Enabled = true;
				Console.Beep();
			}
			else
				MessageBox.Show(exception.Message, messages.WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// The argument is ignored; whatever editor is current gets cleared.
		/// </summary>
		void IMainFormFunctions.CloseUserControl(ucBase userControl)
		{
			CurrentUserControl = null;
		}

		void IMainFormFunctions.ConfirmActionCallback(string message, out bool accept)
		{
			// The default button is No, so pressing Enter declines the action.
			accept = MessageBox.Show(message, messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}

		void IMainFormFunctions.UpdateMenu()
		{
			ReflectProjectMenu();
		}

		void IMainFormFunctions.ProviderBaseCreated(ProviderBase providerBase)
		{
			providerBaseRecentlyCreated = providerBase;
			if (frmLogging != null)
				frmLogging.ProviderBaseLoggingEnabled = providerBase;
		}

		/// <summary>
		/// The first call swaps out the whole splitter layout and hides the main bar. Later calls
		/// only replace the previous full-sized control, which is removed here but not disposed.
		/// </summary>
		void IMainFormFunctions.ShowUserControlFullSized (ucBase userControl, string caption)
		{
			if (fullSizedUserControl == null)
			{
				Controls.Remove (splitContainerControlOuter);
				barMain.Visible = false;
			}
			else
				Controls.Remove (fullSizedUserControl);
			userControl.Dock = DockStyle.Fill;
			Controls.Add (userControl);
			fullSizedUserControl = userControl;
			fullSizedUserControlCaption = caption;
			UpdateCaption ();
			// Without these shortcuts, Ctrl+O and Ctrl+S do not reach the project commands while
			// the full-sized control is shown.
			miOpen.ItemShortcut = null;
			miSave.ItemShortcut = null;
		}

		/// <summary>
		/// For the report designer, a false return from AskSaveLayoutIfModified aborts the close
		/// and leaves caption and shortcuts unchanged.
		/// </summary>
		void IMainFormFunctions.CloseFullSizedUserControl ()
		{
			if (fullSizedUserControl != null)
			{
				if (fullSizedUserControl is ucEndUserReportDesigner)
				{
					if (!((ucEndUserReportDesigner) fullSizedUserControl).AskSaveLayoutIfModified ())
						return;
				}
				Controls.Remove (fullSizedUserControl);
				fullSizedUserControl.Dispose ();
				fullSizedUserControl = null;
				barMain.Visible = true;
				Controls.Add (splitContainerControlOuter);
			}
			fullSizedUserControlCaption = null;
			UpdateCaption ();
			// Restores the same shortcuts the designer file assigns, after they were cleared for
			// full-sized mode.
			miOpen.ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
			miSave.ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
		}

		void IMainFormFunctions.CloseCurrentLoggingWindow()
		{
			if (frmLogging != null)
				frmLogging.Close();
		}
		
		void IMainFormFunctions.CurrentLanguageWasChanged()
		{
			// Single throws unless exactly one project language is marked current.
			var l = ((IUIGeneral) controller).ProjectConfigLanguages.Single(pcl2 => pcl2.IsCurrent);
			if (!fixedCulture)
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo (l.LanguageId.ToString());
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo (l.LanguageId.ToString());

			// Localized resources are applied by each component's Name, so only the items listed
			// here and in the loops below get the new language.
			var componentResourceManager = new ComponentResourceManager (typeof(frmMain));
			componentResourceManager.ApplyResources(linkLabelReadFirstSteps, linkLabelReadFirstSteps.Name);
			componentResourceManager.ApplyResources(linkLabelOpenDemoProjects, linkLabelOpenDemoProjects.Name);
			componentResourceManager.ApplyResources(openFileDialog, "openFileDialog");
			componentResourceManager.ApplyResources(saveFileDialog, "saveFileDialog");

			foreach (BarItem barItem in barManager.Items)
				componentResourceManager.ApplyResources(barItem, barItem.Name);
			foreach (ToolStripItem menuItem in menuHint.Items)
				componentResourceManager.ApplyResources(menuItem, menuItem.Name);
			foreach (ToolStripItem menuItem in menuNavBarControl.Items)
				componentResourceManager.ApplyResources(menuItem, menuItem.Name);
			foreach (ToolStripItem menuItem in menuProject.Items)
				componentResourceManager.ApplyResources (menuItem, menuItem.Name);
			foreach (ToolStripItem menuItem in menuAssembly.Items)
				componentResourceManager.ApplyResources (menuItem, menuItem.Name);
			foreach (ToolStripItem menuItem in menuReportGroup.Items)
				componentResourceManager.ApplyResources (menuItem, menuItem.Name);
			foreach (NavBarGroup navBarGroup in navBarControl.Groups)
				componentResourceManager.ApplyResources (navBarGroup, navBarGroup.Name);
			foreach (NavBarItem navBarItem in navBarControl.Items)
				componentResourceManager.ApplyResources (navBarItem, navBarItem.Name);
			// Dynamic groups are rebuilt so their captions come from the message container again.
			ReflectProjectMenu();
		}

		event UserControlClosingEventHandler IMainFormFunctions.UserControlClosing
		{
			add { userControlClosing += value; }
			remove { userControlClosing -= value; }
		}

		/// <summary>
		/// Builds the caption from the base text, then the project path (with WordModified in
		/// brackets when dirty), then the full-sized control caption. Example: base
		/// "ReportCreator", clean project "C:\p.q7x" and caption "Designer" give "ReportCreator -
		/// C:\p.q7x - Designer".
		/// </summary>
		private void UpdateCaption()
		{
			string caption2 = caption;
			if (controller != null)
			{
				if (controller.IsDirty)
					caption2 += " - [" + messages.WordModified + "] " + ((IUIGeneral) controller).ProjectFilePath;
				else
					caption2 += " - " + ((IUIGeneral) controller).ProjectFilePath;
			}
			if (!string.IsNullOrEmpty (fullSizedUserControlCaption))
				caption2 += " - " + fullSizedUserControlCaption;
			this.Text = caption2;
		}

		private void DirtyChangedCallback(ProjectController sender)
		{
			UpdateCaption();
		}

		/// <summary>
		/// If LoadProject throws, controller is not assigned and the DirtyChanged subscription is
		/// skipped; CloseProject removes this subscription again.
		/// </summary>
		private void OpenProject(string pathAndFilename)
		{
			controller = ProjectController.LoadProject(pathAndFilename, projectTempDirectory, false, messages, ((IMainFormFunctions)this).ConfirmActionCallback);
			controller.DirtyChanged += DirtyChangedCallback;
			UpdateProjectControls();
		}

		/// <summary>
		/// The demo folder is used only when asked for, and the finally block resets it so a later
		/// plain Open does not inherit it.
		/// </summary>
		private void ShowProjectFileDialog(bool useDefaultProjectPath)
		{
			if (useDefaultProjectPath && !string.IsNullOrEmpty (defaultProjectPath))
				openFileDialog.InitialDirectory = defaultProjectPath;
			try
			{
				// The current project is closed only after the user picked a file; if closing is
				// refused, nothing is opened.
				if (openFileDialog.ShowDialog() == DialogResult.OK && CloseProject())
				{
					var cursor = Cursor;
					Cursor = Cursors.WaitCursor;
					try
					{
						OpenProject(openFileDialog.FileName);
					}
					finally
					{
						Cursor = cursor;
					}
				}
			}
			finally
			{
				openFileDialog.InitialDirectory = null;
			}
		}

		/// <summary>
		/// Returns false only when the save confirmation is cancelled; with no project open it
		/// returns true at once.
		/// </summary>
		private bool CloseProject()
		{
			if (controller != null)
			{
				bool respond = !controller.IsDirty;
				if (controller.IsDirty)
				{
					if (!frmConfirm.ConfirmSaveProject(controller, out respond))
						return false;
				}
				// When respond is true, the editor is cleared without triggering an auto-compile;
				// the previous flag value is restored even if clearing throws.
				bool savedBypassAutoCompileAssembly = bypassAutoCompileAssembly;
				if (respond)
					bypassAutoCompileAssembly = true;
				try
				{
					CurrentUserControl = null;
				}
				finally
				{
					bypassAutoCompileAssembly = savedBypassAutoCompileAssembly;
				}
				// Unsubscribe before Dispose so the disposed controller no longer refers to this
				// form.
				controller.DirtyChanged -= DirtyChangedCallback;
				controller.Dispose();
				controller = null;

				UpdateProjectControls();
			}
			return true;
		}

		private void UpdateProjectControls()
		{
			// Without a project, only the welcome panel (inner Panel2) and the area above the hint
			// (outer Panel1) are shown, which also hides the hint panel.
			var projectOpened = controller != null;
			if (projectOpened)
			{
				splitContainerControlInner.PanelVisibility = SplitPanelVisibility.Both;
				splitContainerControlOuter.PanelVisibility = SplitPanelVisibility.Both;
			}
			else
			{
				splitContainerControlInner.PanelVisibility = SplitPanelVisibility.Panel2;
				splitContainerControlOuter.PanelVisibility = SplitPanelVisibility.Panel1;
			}
			UpdateCaption();
			FindPreferredConnectionProfile ();
			ReflectProjectMenu();
			miClose.Enabled = projectOpened;
			miSave.Enabled = projectOpened;
			miSaveAs.Enabled = projectOpened;
		}

		/// <summary>
		/// True only with a project open and the hint panel itself visible; ShowException uses this
		/// to choose panel or message box.
		/// </summary>
		private bool HintPanelVisible
		{
			get { return splitContainerControlOuter.PanelVisibility == SplitPanelVisibility.Both && pnlHint.Visible; }
		}

		private void UpdateAssemblyLargeImage(NavBarGroup nbg, UIAssemblyBase asm)
		{
			// NotLoaded shows the error image and LoadedNeedRecompile the rebuild image; every
			// other status shows the plain image.
			switch (asm.AssemblyStatus)
			{
				case AssemblyStatus.NotLoaded:
					nbg.LargeImage = Properties.Resources.Assembly32x32_error;
					break;
				case AssemblyStatus.LoadedNeedRecompile:
					nbg.LargeImage = Properties.Resources.Assembly32x32_rebuild;
					break;
				default:
					nbg.LargeImage = Properties.Resources.Assembly32x32;
					break;
			}
		}

		/// <summary>
		/// Finds the group whose Tag is the sender by a linear scan and updates only the first
		/// match; assemblies without a group are ignored.
		/// </summary>
		private void UIAssemblyBase_AssemblyStatusChanged (UIAssemblyBase sender)
		{
			for (int i = 0; i < navBarControl.Groups.Count; i++)
			{
				NavBarGroup nbg = navBarControl.Groups[i];
				if (nbg.Tag == sender)
				{
					UpdateAssemblyLargeImage (nbg, sender);
					return;
				}
			}
		}

		/// <summary>
		/// The status handler is detached while the dialog runs and attached again in finally,
		/// followed by one explicit image refresh. Only Cancel counts as unchanged; if the dialog
		/// throws, changed stays true and the project is still marked dirty.
		/// </summary>
		private void CompileAssembly (UIAssemblyGen asm, bool auto)
		{
			bool changed = true;
			asm.AssemblyStatusChanged -= UIAssemblyBase_AssemblyStatusChanged;
			try
			{
				changed = frmCompileAssembly.Show (asm, messages, auto) != DialogResult.Cancel;
			}
			finally
			{
				asm.AssemblyStatusChanged += UIAssemblyBase_AssemblyStatusChanged;
				UIAssemblyBase_AssemblyStatusChanged (asm);
				if (changed)
					controller.SetDirty (true);
			}
		}

		/// <summary>
		/// Keeps the designer-made project group (group index 0) and its three items (item indexes
		/// 0 to 2), and removes everything else before rebuilding from the controller. BeginUpdate
		/// and EndUpdate in finally avoid repainting after every add.
		/// </summary>
		private void ReflectProjectMenu()
		{
			navBarControl.BeginUpdate();
			try
			{
				while (navBarControl.Groups.Count > 1)
					navBarControl.Groups.RemoveAt (1);
				while (navBarControl.Items.Count > 3)
					navBarControl.Items.RemoveAt (3);
				if (controller != null)
				{
					var iug = (IUIGeneral) controller;
					var programmingLanguage = iug.GetCurrentLanguageId().ToString();
					var assemblies = iug.GetUIAssemblies();
					foreach (var asm in assemblies)
					{
						var nbg = navBarControl.Groups.Add();
						nbg.Hint = asm.Comment;
						nbg.Caption = asm.InternalName;
						nbg.GroupCaptionUseImage = NavBarImage.Large;
						UpdateAssemblyLargeImage (nbg, asm);
						// Removing first keeps a single handler even though the menu is rebuilt
						// many times for the same assembly object.
						asm.AssemblyStatusChanged -= UIAssemblyBase_AssemblyStatusChanged;
						asm.AssemblyStatusChanged += UIAssemblyBase_AssemblyStatusChanged;
						var nbi = navBarControl.Items.Add();
						nbi.Caption = messages.WordSettings;
						nbi.SmallImage = Properties.Resources.Settings16x16;
						// The integer tags 1 and 2 mark settings items; LinkClicked and
						// NavDragOver tell them apart from data-object tags this way.
						nbi.Tag = 1;
						nbg.ItemLinks.Add(nbi);
						foreach (var dataProvider in asm.EnumUIDataProviderBase())
						{
							nbi = navBarControl.Items.Add();
							nbi.Caption = dataProvider.Comment;
							nbi.SmallImage = Properties.Resources.DataProvider16x16;
							nbi.Tag = dataProvider;
							nbg.ItemLinks.Add(nbi);
						}
						// The group's Tag holds the assembly; drag-and-drop, the status handler
						// and the context menus read it back from there.
						nbg.Tag = asm;
						nbg.Expanded = true;
					}

					var reportGroups = iug.GetUIReportGroups();
					foreach (var rg in reportGroups)
					{
						var nbg = navBarControl.Groups.Add();
						nbg.Hint = rg.Comment;
						// Groups and reports without a title show "?".
						nbg.Caption = rg.GetTitle() ?? "?";
						nbg.GroupCaptionUseImage = NavBarImage.Large;
						nbg.LargeImage = Properties.Resources.ReportGroup32x32;
						var nbi = navBarControl.Items.Add();
						nbi.Caption = messages.WordSettings;
						nbi.SmallImage = Properties.Resources.Settings16x16;
						nbi.Tag = 2;
						nbg.ItemLinks.Add(nbi);
						foreach (var report in rg.UIReports)
						{
							nbi = navBarControl.Items.Add();
							nbi.Caption = report.GetTitle() ?? "?";
							// The image follows the report type; a type outside these three gets
							// no small image.
							if (report is UIReportRepx)
								nbi.SmallImage = Properties.Resources.Report16x16;
							else if (report is UIReportDataGrid)
								nbi.SmallImage = Properties.Resources.DataGrid16x16;
							else if (report is UIReportPivotGrid)
								nbi.SmallImage = Properties.Resources.PivotGrid16x16;
							nbi.Tag = report;
							nbg.ItemLinks.Add(nbi);
						}
						nbg.Tag = rg;
						nbg.Expanded = true;
					}
				}
			}
			finally
			{
				navBarControl.EndUpdate();
			}
		}

		/// <summary>
		/// Compares names case-insensitively with the saved preferred profile and marks the first
		/// match current; with no match, the current profile is unchanged.
		/// </summary>
		private void FindPreferredConnectionProfile()
		{
			if (controller != null)
			{
				var pcc = ((IUIGeneral) controller).ProjectConfigConnectionProfiles.FirstOrDefault(pcc2 => String.Compare (pcc2.Name, Properties.Settings.Default.PreferredConnectionProfile, true) == 0);
				if (pcc != null)
					pcc.IsCurrent = true;
			}
		}

		/// <summary>
		/// Panel2's first control is the welcome table, so an editor, when present, is always at
		/// index 1.
		/// </summary>
		private ucBase CurrentUserControl
		{
			get
			{
				if (splitContainerControlInner.Panel2.Controls.Count > 1)
					return splitContainerControlInner.Panel2.Controls[1] as ucBase;
				return null;
			}
			set
			{
				var uc = CurrentUserControl;
				if (uc != value)
				{
					((IMainFormFunctions) this).EndShowContextInfo(null);
					if (value == null)
						providerBaseRecentlyCreated = null;
					// Everything after the welcome table is detached, not disposed, and each
					// ucBase is announced through userControlClosing first.
					while (splitContainerControlInner.Panel2.Controls.Count > 1)
					{
						var c = splitContainerControlInner.Panel2.Controls[1];
						if (c is ucBase && userControlClosing != null)
							userControlClosing(this, new UserControlClosingEventArgs { ucBase = (ucBase)c });
						c.Parent = null;
					}
				}
				if (value == null)
					this.pictureBox.Image = Q7.ReportWinformsBase.Properties.Resources.Calmetro;
				this.tableLayoutPanel.Visible = value == null;
				if (uc != value)
				{
					// Leaving an assembly settings editor or data provider editor whose assembly
					// is not Loaded compiles that assembly automatically. This uses the outgoing
					// control, after it was detached and before the new one is attached.
					if (Properties.Settings.Default.AutoCompileAssembly && !bypassAutoCompileAssembly)
					{
						var assemblySettings = uc as ucAssemblySettingsGen;
						UIAssemblyGen assemblyToCompile = null;
						if (assemblySettings != null)
							assemblyToCompile = assemblySettings.UIAssemblyBase as UIAssemblyGen;
						var dataProviderEditor = uc as ucDataProviderGen;
						if (dataProviderEditor != null)
							assemblyToCompile = dataProviderEditor.UIDataProviderGen.uiAssemblyBase as UIAssemblyGen;
						if (assemblyToCompile != null && assemblyToCompile.AssemblyStatus != AssemblyStatus.Loaded)
							CompileAssembly (assemblyToCompile, true);
					}

					if (value != null)
					{
						value.Dock = DockStyle.Fill;
						value.Parent = splitContainerControlInner.Panel2;
					}
				}
			}
		}

		// Main Form

		private void frmMain_Load(object sender, EventArgs e)
		{
			// The designer caption becomes the base text that UpdateCaption extends.
			caption = this.Text;
			splitContainerControlInner.PanelVisibility = SplitPanelVisibility.Panel2;
			splitContainerControlOuter.PanelVisibility = SplitPanelVisibility.Panel1;
			// Shows the welcome panel and its picture before any project is loaded.
			CurrentUserControl = null;
			this.Refresh();

			projectTempDirectory = Properties.Settings.Default.ProjectTempDirectory;
			// Environment variables in the setting are expanded; for example, "%TEMP%\Q7" becomes
			// the real temp path plus "Q7".
			if (!string.IsNullOrEmpty(projectTempDirectory))
				projectTempDirectory = Environment.ExpandEnvironmentVariables(projectTempDirectory);

			printableElements = new PrintableElements();
			licd = printableElements.GetElementCount(PrintableElements.ReportElementType.Report, false, out licee, out appi, out bra);
			// Blank outputs become null, so the About dialog falls back to "Trial-User" through
			// the null-coalescing operator.
			if (string.IsNullOrWhiteSpace (licee))
				licee = null;
			if (string.IsNullOrWhiteSpace (appi))
				appi = null;
			if (licd != 0)
			{
				frmLic.Show(licd, printableElements, PrintableElements.ReportElementType.Report);
				// With a negative count, project commands and the welcome links are both disabled
				// and hidden, and the shortcuts are removed so keys cannot reach them.
				if (licd < 0)
				{
					miNew.Enabled = false;
					miNew.Visibility = BarItemVisibility.Never;
					miOpen.Enabled = false;
					miOpen.ItemShortcut = null;
					miOpen.Visibility = BarItemVisibility.Never;
					miClose.Enabled = false;
					miClose.Visibility = BarItemVisibility.Never;
					miSave.Enabled = false;
					miSave.ItemShortcut = null;
					miSave.Visibility = BarItemVisibility.Never;
					miSaveAs.Enabled = false;
					miSaveAs.Visibility = BarItemVisibility.Never;
					miApplicationSettings.Enabled = false;
					miApplicationSettings.Visibility = BarItemVisibility.Never;
					miLogging.Enabled = false;
					miLogging.Visibility = BarItemVisibility.Never;
					miFirstSteps.Enabled = false;
					miFirstSteps.Visibility = BarItemVisibility.Never;
					linkLabelOpenDemoProjects.Enabled = false;
					linkLabelOpenDemoProjects.Visible = false;
					linkLabelReadFirstSteps.Enabled = false;
					linkLabelReadFirstSteps.Visible = false;
				}
			}

			// The project passed at startup is opened only when the count is zero or positive.
			if (licd >= 0 && !string.IsNullOrEmpty(startupProjectPathAndFilename))
				OpenProject(startupProjectPathAndFilename);
		}

		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Covers the case where the form closes with a project still open.
			if (controller != null)
				controller.Dispose();
		}

		private void frmMain_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Ctrl+F4 reaches the form even while an editor has focus, and it
			// closes that editor.
			if (e.Control && e.KeyCode == Keys.F4)
				CurrentUserControl = null;
		}

		// BarManager and BarButtonItem event handlers

		private void miNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A new project is only created after the current one closed; if closing is refused,
			// nothing changes.
			if (CloseProject())
			{
				controller = ProjectController.NewProject(projectTempDirectory, messages, ((IMainFormFunctions) this).ConfirmActionCallback);
				controller.DirtyChanged += DirtyChangedCallback;
				UpdateProjectControls();
			}
		}

		private void miOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowProjectFileDialog(false);
		}

		private void miSaveSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			var iug = (IUIGeneral) controller;
			// Save with an existing file name writes in place; Save As, or Save without a file
			// name, asks for a path.
			if (e.Item == miSave && iug.HasProjectFileName)
				controller.SaveProject();
			else
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					controller.SaveProjectAs(saveFileDialog.FileName);
					// The caption is refreshed because the project path changed.
					UpdateCaption();
				}
			}
		}

		private void miClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			CloseProject();
		}

		private void miApplicationSettings_ItemClick(object sender, ItemClickEventArgs e)
		{
			// When the dialog is accepted, the preferred connection profile is applied again to
			// the open project.
			if (frmApplicationSettings.Show())
				FindPreferredConnectionProfile();
		}

		/// <summary>
		/// Rejects the drop when: the data is not a link; a settings item is dragged; the project
		/// group's items are dragged; a provider is moved to another assembly; a report is moved
		/// outside report groups; or the position is above the settings item at index 0.
		/// </summary>
		private void navBarControl_NavDragOver(object sender, NavBarDragDropEventArgs e)
		{
			var navBarItemLink = e.Data.GetData (typeof(NavBarItemLink)) as NavBarItemLink;
			if (navBarItemLink == null || navBarItemLink.Item.Tag is int || navBarItemLink.Group.Tag == null ||
			    (navBarItemLink.Group.Tag is UIAssemblyGen && e.Group != navBarItemLink.Group) ||
			    (navBarItemLink.Group.Tag is UIReportGroup && !(e.Group.Tag is UIReportGroup)) || e.InsertPosition < 1)
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Positions are reduced by one because the settings link holds position 0; dropping at
		/// position 3 gives index 2. Providers move inside their own assembly, and reports move
		/// into the target group.
		/// </summary>
		private void navBarControl_NavDragDrop(object sender, NavBarDragDropEventArgs e)
		{
			var sourceLink = (NavBarItemLink) e.Data.GetData (typeof(NavBarItemLink));
			var iug = (IUIGeneral) controller;
			var dataProvider = sourceLink.Item.Tag as UIDataProviderBase;
			if (dataProvider != null)
			{
				var uag = sourceLink.Group.Tag as UIAssemblyGen;
				if (uag != null)
					uag.DataProviderGenMove ((UIDataProviderGen)dataProvider, e.InsertPosition - 1);
			}
			else
			{
				var uib = sourceLink.Item.Tag as UIReportBase;
				var urg = e.Group.Tag as UIReportGroup;
				if (urg != null && uib != null)
					iug.ReportMove (uib, urg, e.InsertPosition - 1);
			}
			ReflectProjectMenu();
		}

		/// <summary>
		/// A new editor is built only when the current one has a different type or shows a
		/// different object; clicking the item already open keeps the existing editor.
		/// </summary>
		private void navBarControl_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			var cursor = Cursor;
			Cursor = Cursors.WaitCursor;
			try
			{
				ucBase uc = null;
				var navBarItem = e.Link.Item;
				var currentUc = CurrentUserControl;
				if (navBarItem == nbiApplicationSettings)
				{
					if (!(currentUc is ucProjectSettings))
						uc = new ucProjectSettings(controller);
				}
				else if (navBarItem.Tag is int && (int) navBarItem.Tag == 1)
				{
					// Settings items carry an int tag, so the assembly is read from the Tag of the
					// group of their first link.
					if (!(currentUc is ucAssemblySettingsGen) || ((ucAssemblySettingsGen)currentUc).UIAssemblyBase != navBarItem.Links[0].Group.Tag)
						uc = new ucAssemblySettingsGen(controller, navBarItem.Links[0].Group.Tag as UIAssemblyBase);
				}
				else if (navBarItem.Tag is int && (int) navBarItem.Tag == 2)
				{
					if (!(currentUc is ucReportGroupSettings) || ((ucReportGroupSettings)currentUc).UIReportGroup != navBarItem.Links[0].Group.Tag)
						uc = new ucReportGroupSettings(controller, navBarItem.Links[0].Group.Tag as UIReportGroup);
				}
				else if (navBarItem.Tag is UIDataProviderGen)
				{
					if (!(currentUc is ucDataProviderGen) || ((ucDataProviderGen)currentUc).UIDataProviderGen != navBarItem.Tag)
						uc = new ucDataProviderGen(controller, (UIDataProviderGen)navBarItem.Tag);
				}
				else if (navBarItem.Tag is UIReportDataGrid)
				{
					if (!(currentUc is ucReportGrid) || ((ucReportGrid)currentUc).UIReportBase != navBarItem.Tag)
						uc = new ucReportGrid(controller, (UIReportBase)navBarItem.Tag);
				}
				else if (navBarItem.Tag is UIReportPivotGrid)
				{
					if (!(currentUc is ucReportPivotGrid) || ((ucReportPivotGrid)currentUc).UIReportBase != navBarItem.Tag)
						uc = new ucReportPivotGrid(controller, (UIReportBase)navBarItem.Tag);
				}
				else if (navBarItem.Tag is UIReportRepx)
				{
					if (!(currentUc is ucReportRepx) || ((ucReportRepx)currentUc).UIReportBase != navBarItem.Tag)
						uc = new ucReportRepx(controller, (UIReportBase)navBarItem.Tag);
				}
				if (uc != null)
					CurrentUserControl = uc;
			}
			finally
			{
				Cursor = cursor;
			}
		}

		private void nbiAddAssembly_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			// The menu is rebuilt only when the dialog reports that something was added.
			if (frmAddAssembly.Show(controller))
				ReflectProjectMenu();
		}

		private void nbiAddReportGroup_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			if (frmAddReportGroup.Show(controller))
				ReflectProjectMenu();
		}

		/// <summary>
		/// One-shot: the tick stops the timer, then restores any pending context hint (or clears
		/// the panel) and resets the colour.
		/// </summary>
		private void tmrRestoreCurrentContextInfo_Tick(object sender, EventArgs e)
		{
			tmrRestoreCurrentContextInfo.Enabled = false;
			if (currentContextInfo == null)
			{
				pictureBoxHint.Image = null;
				lblHint.Text = null;
			}
			else
			{
				pictureBoxHint.Image = Properties.Resources.Info32x32;
				lblHint.Text = currentContextInfo;
			}
			pnlHint.BackColor = SystemColors.Info;

		}

		private void miShowLastException_Click(object sender, EventArgs e)
		{
			if (lastException != null)
			{
				// The formatted text is both copied to the clipboard and shown.
				string s = GlobalExceptionHandler.FormatExceptionText(lastException);
				Clipboard.SetText(s);
				MessageBox.Show(s, messages.MsgLastExceptionCopiedToClipboard, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void navBarControl_CustomDrawGroupCaption(object sender, CustomDrawNavBarElementEventArgs e)
		{
			// Group captions get underlined while hot, marking them as clickable for their menus.
			var vi = e.ObjectInfo as NavGroupInfoArgs;
			if (vi != null && vi.State == DevExpress.Utils.Drawing.ObjectState.Hot)
				e.Appearance.Font = new Font (e.Appearance.Font, FontStyle.Underline);
		}

		/// <summary>
		/// A left click on a group caption, but not on its expand button, activates that group and
		/// opens the menu for it: project, assembly or report group, chosen by the group and its
		/// Tag.
		/// </summary>
		private void navBarControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				var nbHI = navBarControl.CalcHitInfo (new Point (e.X, e.Y));
				if (nbHI != null && nbHI.InGroupCaption && !nbHI.InGroupButton)
				{
					navBarControl.ActiveGroup = nbHI.Group;
					if (nbHI.Group == nbgProject)
					{
						// Submenus are rebuilt on every click, so they always list the current
						// languages and profiles with the current one checked.
						miCurrentLanguage.DropDownItems.Clear();
						foreach (var pcl in ((IUIGeneral) controller).ProjectConfigLanguages)
						{
							if (pcl.IsCurrent)
								miCurrentLanguage.Text = messages.MsgCurrentLanguage(pcl.LanguageName);
							var mi = (ToolStripMenuItem)miCurrentLanguage.DropDownItems.Add(pcl.LanguageName);
							mi.Checked = pcl.IsCurrent;
							mi.Click += miCurrentLanguage_Click;
						}
						miCurrentConnectionProfile.DropDownItems.Clear();
						foreach (var pcc in ((IUIGeneral) controller).ProjectConfigConnectionProfiles)
						{
							if (pcc.IsCurrent)
								miCurrentConnectionProfile.Text = messages.MsgCurrentConnectionProfile(pcc.Name);
							var mi = (ToolStripMenuItem)miCurrentConnectionProfile.DropDownItems.Add(pcc.Name);
							mi.Checked = pcc.IsCurrent;
							mi.Click += miCurrentConnectionProfile_Click;
						}
						menuProject.Show(navBarControl, new Point(e.X, e.Y));
					}
					else if (nbHI.Group.Tag is UIAssemblyBase)
					{
						miCompileAssembly.Text = messages.MsgCompileAssembly (nbHI.Group.Caption);
						miRemoveAssembly.Text = messages.MsgRemoveAssembly (nbHI.Group.Caption);
						miMoveAssembly.Text = messages.MsgMoveAssembly (nbHI.Group.Caption);
						miMoveUpAssembly.Enabled = ((IUIGeneral) controller).AssemblyCanMove ((UIAssemblyBase) nbHI.Group.Tag, true);
						miMoveDownAssembly.Enabled = ((IUIGeneral) controller).AssemblyCanMove ((UIAssemblyBase) nbHI.Group.Tag, false);
						miRemoveDataProvider.DropDownItems.Clear();
						// Starts at 1 to skip the settings link, so only data providers can be
						// picked for removal.
						for (int i = 1; i < nbHI.Group.VisibleItemLinks.Count; i++)
						{
							var tmi = miRemoveDataProvider.DropDownItems.Add (nbHI.Group.VisibleItemLinks[i].Caption, miRemoveDataProvider.Image);
							tmi.Tag = nbHI.Group.VisibleItemLinks[i].Item.Tag;
							tmi.Click += miRemoveDataProvider_Click;
						}
						miRemoveDataProvider.Visible = miRemoveDataProvider.DropDownItems.Count > 0;
						// Each top-level item gets the assembly as Tag for its Click handler; the
						// nested move items read it through OwnerItem.
						foreach (var tmi in menuAssembly.Items)
							((ToolStripItem) tmi).Tag = nbHI.Group.Tag;
						menuAssembly.Show (navBarControl, new Point (e.X, e.Y));
					}
					else
					{
						miRemoveReportGroup.Text = messages.MsgRemoveReportGroup(nbHI.Group.Caption);
						miMoveReportGroup.Text = messages.MsgMoveReportGroup (nbHI.Group.Caption);
						miMoveUpReportGroup.Enabled = ((IUIGeneral) controller).ReportGroupCanMove ((UIReportGroup)nbHI.Group.Tag, true);
						miMoveDownReportGroup.Enabled = ((IUIGeneral) controller).ReportGroupCanMove ((UIReportGroup)nbHI.Group.Tag, false);
						miRemoveLayoutReport.DropDownItems.Clear();
						miRemoveDataGrid.DropDownItems.Clear();
						miRemovePivotGrid.DropDownItems.Clear();
						for (int i = 1; i < nbHI.Group.VisibleItemLinks.Count; i++)
						{
							var navBarItemLink = nbHI.Group.VisibleItemLinks[i];
							ToolStripMenuItem tmi;
							// Anything that is neither a layout report nor a pivot grid goes into
							// the data grid list.
							if (navBarItemLink.Item.Tag is UIReportRepx)
								tmi = (ToolStripMenuItem) miRemoveLayoutReport.DropDownItems.Add (navBarItemLink.Caption, miRemoveLayoutReport.Image);
							else if (navBarItemLink.Item.Tag is UIReportPivotGrid)
								tmi = (ToolStripMenuItem) miRemovePivotGrid.DropDownItems.Add (navBarItemLink.Caption, miRemovePivotGrid.Image);
							else
								tmi = (ToolStripMenuItem) miRemoveDataGrid.DropDownItems.Add (navBarItemLink.Caption, miRemoveDataGrid.Image);
							tmi.Tag = navBarItemLink.Item.Tag;
							tmi.Click += miRemoveReport_Click;
						}
						miRemoveLayoutReport.Visible = miRemoveLayoutReport.DropDownItems.Count > 0;
						miRemoveDataGrid.Visible = miRemoveDataGrid.DropDownItems.Count > 0;
						miRemovePivotGrid.Visible = miRemovePivotGrid.DropDownItems.Count > 0;
						foreach (var tmi in menuReportGroup.Items)
							((ToolStripItem) tmi).Tag = nbHI.Group.Tag;
						menuReportGroup.Show (navBarControl, new Point (e.X, e.Y));
					}
				}
			}
		}

		private void miCollapseOrExpandAll_Click(object sender, EventArgs e)
		{
			// One handler for both items: the sender decides whether groups expand or collapse.
			foreach (NavBarGroup nbg in navBarControl.Groups)
				nbg.Expanded = sender == miExpandAll;
		}

		private void miCurrentLanguage_Click(object sender, EventArgs e)
		{
			var mi = (ToolStripMenuItem) sender;
			// Only the clicked item stays checked; the language is then looked up by its displayed
			// name.
			foreach (ToolStripMenuItem tmi in miCurrentLanguage.DropDownItems)
				tmi.Checked = tmi == mi;
			var pcl = ((IUIGeneral) controller).ProjectConfigLanguages.FirstOrDefault(pcl2 => pcl2.LanguageName == mi.Text);
			if (pcl != null)
			{
				pcl.IsCurrent = true;
				var uc = CurrentUserControl as ucProjectSettings;
				// An open project settings editor is refreshed so it shows the new current
				// language.
				if (uc != null)
					uc.RefreshData();
				((IMainFormFunctions) this).CurrentLanguageWasChanged();
			}
		}

		private void miCurrentConnectionProfile_Click(object sender, EventArgs e)
		{
			var mi = (ToolStripMenuItem) sender;
			foreach (ToolStripMenuItem tmi in miCurrentConnectionProfile.DropDownItems)
				tmi.Checked = tmi == mi;
			// Found by exact, case-sensitive name, unlike FindPreferredConnectionProfile.
			var pcc = ((IUIGeneral) controller).ProjectConfigConnectionProfiles.FirstOrDefault(pcc2 => pcc2.Name == mi.Text);
			if (pcc != null)
			{
				pcc.IsCurrent = true;
				var uc = CurrentUserControl as ucProjectSettings;
				if (uc != null)
					uc.RefreshData();
			}
		}

		private void miCompileAssembly_Click(object sender, EventArgs e)
		{
			// The Tag was set to the clicked assembly when the menu opened.
			var asm = (UIAssemblyGen) ((ToolStripItem) sender).Tag;
			CompileAssembly (asm, false);
		}

		private void miRemoveAssembly_Click(object sender, EventArgs e)
		{
			var asm = (UIAssemblyGen) ((ToolStripItem) sender).Tag;
			// An assembly in use is not removed; the exception leaves this handler before any
			// confirmation.
			if (asm.IsInUse ())
				throw new InvalidOperationException (messages.MsgCannotDeleteDataSourceIsUse);
			if (frmImportantWarning.Show (messages.MsgConfirmDeleteDataSource (asm.InternalName), messages.WordYes, null))
			{
				var uc = CurrentUserControl;
				Type type = null;
				if (uc != null)
					type = uc.GetType();
				// An editor showing this assembly, or one of its providers, is closed before the
				// assembly is removed.
				if (type == typeof(ucAssemblySettingsGen) && ((ucAssemblySettingsGen)uc).UIAssemblyBase == asm)
					((IMainFormFunctions) this).CloseUserControl(uc);
				if (type == typeof(ucDataProviderGen) && ((ucDataProviderGen)uc).UIDataProviderGen.uiAssemblyBase == asm)
					((IMainFormFunctions) this).CloseUserControl(uc);
				((IUIGeneral) controller).AssemblyGenRemove (asm);
				ReflectProjectMenu();
			}
		}

		private void miMoveAssembly_Click(object sender, EventArgs e)
		{
			// The move items sit in a submenu, so the assembly comes from the parent item's Tag.
			var asm = (UIAssemblyGen) ((ToolStripItem) sender).OwnerItem.Tag;
			// The menu is rebuilt only when AssemblyMove reports a move.
			if (((IUIGeneral) controller).AssemblyMove (asm, sender == miMoveUpAssembly))
				ReflectProjectMenu ();
		}

		private void miAddDataProvider_Click(object sender, EventArgs e)
		{
			if (frmAddProviderClass.Show ((UIAssemblyGen) ((ToolStripItem) sender).Tag))
				ReflectProjectMenu();
		}

		private void miRemoveDataProvider_Click(object sender, EventArgs e)
		{
			var dataProviderGen = (UIDataProviderGen) ((ToolStripItem) sender).Tag;
			var uag = (UIAssemblyGen) dataProviderGen.uiAssemblyBase;
			// A provider in use is refused before any confirmation.
			if (uag.IsInUse (dataProviderGen))
				throw new InvalidOperationException (messages.MsgCannotDeleteProviderClassInUse);
			if (frmImportantWarning.Show (messages.MsgConfirmDeleteProviderClass (dataProviderGen.Comment), messages.WordYes, null))
			{
				var uc = CurrentUserControl;
				// A provider editor belonging to the same assembly is closed, even if it shows a
				// different provider.
				if (uc != null && uc.GetType() == typeof(ucDataProviderGen) && ((ucDataProviderGen)uc).UIDataProviderGen.uiAssemblyBase == uag)
					((IMainFormFunctions) this).CloseUserControl(uc);
				uag.RemoveDataProviderGen (dataProviderGen);
				ReflectProjectMenu();
			}
		}

		private void miRemoveReportGroup_Click(object sender, EventArgs e)
		{
			var reportGroup = (UIReportGroup) ((ToolStripItem) sender).Tag;
			if (frmImportantWarning.Show (messages.MsgConfirmDeleteReportGroup (reportGroup.GetTitle ()), messages.WordYes, null))
			{
				var uc = CurrentUserControl;
				Type type = null;
				if (uc != null)
					type = uc.GetType();
				// Closes the group's settings editor or any report editor showing a report from
				// this group.
				if (type == typeof(ucReportGroupSettings) && ((ucReportGroupSettings)uc).UIReportGroup == reportGroup)
					((IMainFormFunctions) this).CloseUserControl(uc);
				if ((type == typeof(ucReportGrid) && ((ucReportGrid)uc).UIReportBase.uiReportGroup == reportGroup) ||
				    (type == typeof(ucReportRepx) && ((ucReportRepx)uc).UIReportBase.uiReportGroup == reportGroup) ||
				    (type == typeof(ucReportPivotGrid) && ((ucReportPivotGrid)uc).UIReportBase.uiReportGroup == reportGroup))
					((IMainFormFunctions) this).CloseUserControl(uc);
				((IUIGeneral) controller).ReportGroupRemove (reportGroup);
				ReflectProjectMenu ();
			}
		}

		private void miMoveReportGroup_Click(object sender, EventArgs e)
		{
			var reportGroup = (UIReportGroup) ((ToolStripItem) sender).OwnerItem.Tag;
			if (((IUIGeneral) controller).ReportGroupMove (reportGroup, sender == miMoveUpReportGroup))
				ReflectProjectMenu();
		}

		private void miAddReport_Click(object sender, EventArgs e)
		{
			// These three add handlers differ only in the report type passed to the dialog.
			if (frmAddReport.Show ((UIReportGroup) ((ToolStripItem) sender).Tag, frmAddReport.ReportType.LayoutReport))
				ReflectProjectMenu();
		}

		private void miAddDataGrid_Click(object sender, EventArgs e)
		{
			if (frmAddReport.Show ((UIReportGroup) ((ToolStripItem) sender).Tag, frmAddReport.ReportType.DataGrid))
				ReflectProjectMenu();
		}

		private void miAddPivotGrid_Click(object sender, EventArgs e)
		{
			if (frmAddReport.Show ((UIReportGroup) ((ToolStripItem) sender).Tag, frmAddReport.ReportType.PivotGrid))
				ReflectProjectMenu();
		}

		private void miRemoveReport_Click(object sender, EventArgs e)
		{
			var report = (UIReportBase) ((ToolStripItem) sender).Tag;
			var reportGroup = report.uiReportGroup;
			string reportTypeName;
			// The type name for the message goes by runtime type; anything not a data grid or
			// layout report is named a pivot grid.
			if (report is UIReportDataGrid)
				reportTypeName = messages.MsgReportTypeDataGrid;
			else if (report is UIReportRepx)
				reportTypeName = messages.MsgReportTypeLayoutReport;
			else
				reportTypeName = messages.MsgReportTypePivotGrid;
			if (frmImportantWarning.Show (messages.MsgConfirmDeleteReport (report.GetTitle(), reportTypeName), messages.WordYes, null))
			{
				var uc = CurrentUserControl;
				Type type = null;
				if (uc != null)
					type = uc.GetType();
				// Any open report editor from the same group is closed, not only the editor for
				// this report.
				if ((type == typeof(ucReportGrid) && ((ucReportGrid)uc).UIReportBase.uiReportGroup == reportGroup) ||
				    (type == typeof(ucReportRepx) && ((ucReportRepx)uc).UIReportBase.uiReportGroup == reportGroup) ||
				    (type == typeof(ucReportPivotGrid) && ((ucReportPivotGrid)uc).UIReportBase.uiReportGroup == reportGroup))
					((IMainFormFunctions) this).CloseUserControl(uc);
				reportGroup.RemoveReport (report);
				ReflectProjectMenu();
			}
		}

		private void miAbout_ItemClick (object sender, ItemClickEventArgs e)
		{
			// A negative count gives the expired message, a positive count the days-remaining
			// message with that number, and zero gives no extra text.
			var aboutText = licd < 0 ? messages.MsgTrialExpired : licd > 0 ? messages.MsgDaysRemaining(licd) : null;
			frmAbout.Show ("ReportCreator", licee ?? "Trial-User", aboutText);
		}

		private void miHelp_ItemClick (object sender, ItemClickEventArgs e)
		{
			Help.ShowHelp (this, helpProvider.HelpNamespace);
		}

		private void miLogging_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only one logging window exists; its FormClosed handler clears the field, so the next
			// click creates a new window.
			if (frmLogging == null)
			{
				frmLogging = new frmLogging();
				frmLogging.FormClosed += frmLogging_FormClosed;
				frmLogging.Show();
				// A provider created before the window opened still gets logging enabled.
				if (providerBaseRecentlyCreated != null)
					frmLogging.ProviderBaseLoggingEnabled = providerBaseRecentlyCreated;
			}
			else
				frmLogging.ShowCentered();
		}

		private void miExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Close raises FormClosing, which calls CloseProject again; by then controller is
			// null, so that call returns true at once.
			if (CloseProject())
				Close();
		}

		// First Steps

		private void miFirstSteps_ItemClick(object sender, ItemClickEventArgs e)
		{
			new frmFirstSteps().ShowDialog();
		}

		private void linkLabelReadFirstSteps_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			new frmFirstSteps().ShowDialog();
		}

		private void linkLabelOpenDemoProjects_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowProjectFileDialog(true);
		}

		// Form Closing

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While a full-sized control is shown, closing is always cancelled; if the user
			// confirms, only the full-sized control is closed.
			if (fullSizedUserControl != null)
			{
				if (frmConfirm.ConfirmCloseDesigner (controller))
					((IMainFormFunctions) this).CloseFullSizedUserControl ();
				e.Cancel = true;
			}
			else
				e.Cancel = !CloseProject();
		}

		private void frmLogging_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clears the field only when the closing window is the one currently stored.
			if (sender == frmLogging)
				frmLogging = null;
		}
	}
}
