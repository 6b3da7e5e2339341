/*
 * Runs the main viewer window: it opens one project file through ProjectController, builds a
 * navigation pane of report groups and reports from it, and shows the chosen report as a user
 * control in the right-hand panel. The field controller is the shared state, where null means no
 * project is open; OpenProject and CloseProject set it and then call UpdateProjectControls, which
 * refreshes the panel layout, caption, preferred connection profile and navigation menu in that
 * order. Report controls call back into the form through the explicit IMainFormFunctions members,
 * for example to close themselves, confirm actions or report a language change. Startup flags hide
 * menu items, and the value returned in frmMain_Load decides whether opening projects stays
 * allowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
using SOLRALOR.Q7.ReportWinformsBase;
using SOLRALOR.Q7.ReportingBase;

namespace SOLRALOR.Q7.ReportViewer
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, IMainFormFunctions
    {
        /// <summary>
        /// Holds the open project; null means no project is open, and most UI updates branch on
        /// this.
        /// </summary>
        private ProjectController controller = null;
        private MessageContainer messages = null;
        /// <summary>
        /// Path from the constructor, opened once in frmMain_Load when it is non-empty and licd is
        /// not negative.
        /// </summary>
        private string startupProjectPathAndFilename = null;
        /// <summary>
        /// Window title without a project path, captured in frmMain_Load before any project is
        /// shown, so UpdateCaption can rebuild the title from it.
        /// </summary>
        private string caption = null;
        /// <summary>
        /// Taken from the ProjectTempDirectory setting with environment variables expanded, and
        /// passed to every ProjectController.LoadProject call.
        /// </summary>
        private string projectTempDirectory = null;
        private PrintableElements printableElements = null;
        private int licd = 0;
        private string licee = null;
        private string appi = null;
        private bool bra = false;
        /// <summary>
        /// When true, a language change sets only the UI culture and leaves the formatting culture
        /// as it was.
        /// </summary>
        private bool fixedCulture = false;
        /// <summary>
        /// When true, miClose stays disabled even with a project open, because
        /// UpdateProjectControls checks this flag.
        /// </summary>
        private bool fixedProject = false;

        /// <summary>
        /// Each fixed flag hides the menu item for a setting the caller has pinned; fixedUICulture
        /// and fixedConnProfile only hide the nav pane items, while fixedProject and
        /// fixedAppSettings also disable their bar items.
        /// </summary>
        public frmMain(string projectPathAndFilename, bool fixedUICulture, bool fixedCulture, bool fixedConnProfile, bool fixedAppSettings, bool fixedProject)
        {
            InitializeComponent();

            this.fixedCulture = fixedCulture;
            this.fixedProject = fixedProject;

            if (fixedUICulture)
            {
                nbiLanguage.Visible = false;
            }

            if (fixedConnProfile)
            {
                nbiConnectionProfile.Visible = false;
            }

            if (fixedProject)
            {
                miOpen.Enabled = false;
                miOpen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                miClose.Enabled = false;
                miClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            if (fixedAppSettings)
            {
                miApplicationSettings.Enabled = false;
                miApplicationSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            this.barManager.ForceInitialize();
            // Created before any project is loaded because OpenProject passes it to LoadProject
            // and the dialogs use its words for captions.
            messages = new MessageContainer();
            this.startupProjectPathAndFilename = projectPathAndFilename;
        }

        #region IMainFormFunctions

        /// <summary>
        /// Backing field for the explicit interface event below; the CurrentUserControl setter
        /// raises it for each report control it removes.
        /// </summary>
        private event UserControlClosingEventHandler userControlClosing;

        void IMainFormFunctions.BeginShowContextInfo(Control contextControl, string contextInfo)
        {
            // do nothing
        }

        void IMainFormFunctions.EndShowContextInfo(Control contextControl)
        {
            // do nothing
        }

        /// <summary>
        /// Shows only the exception message, with the error word from messages as the box title.
        /// </summary>
        void IMainFormFunctions.ShowException(Exception exception)
        {
            MessageBox.Show(exception.Message, messages.WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Ignores which control asked to close and clears whatever is shown, which also raises
        /// UserControlClosing for it.
        /// </summary>
        void IMainFormFunctions.CloseUserControl(ucBase userControl)
        {
            this.CurrentUserControl = null;
        }

        void IMainFormFunctions.ConfirmActionCallback(string message, out bool accept)
        {
            // Button2 is the default, so pressing Enter answers No and accept stays false unless
            // the user picks Yes.
            accept = MessageBox.Show(message, messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        void IMainFormFunctions.UpdateMenu()
        {
            ReflectProjectMenu();
        }

        void IMainFormFunctions.ProviderBaseCreated(Base.ProviderBase providerBase)
        {
        }

        void IMainFormFunctions.ShowUserControlFullSized(ucBase userControl, string caption)
        {
        }

        void IMainFormFunctions.CloseFullSizedUserControl()
        {
        }

        void IMainFormFunctions.CloseCurrentLoggingWindow()
        {
            // do nothing
        }

        void IMainFormFunctions.CurrentLanguageWasChanged()
        {
            // Single throws unless exactly one configured language is marked current, so the
            // controller must have a project open with one current language.
            UIProjectConfigLanguage pcl = ((IUIGeneral)this.controller).ProjectConfigLanguages.Single(pcl2 => pcl2.IsCurrent);

            if (!this.fixedCulture)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(pcl.LanguageId.ToString());
            }            
            // The same language id sets the UI culture, which decides which localized resources
            // ApplyResources picks below.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(pcl.LanguageId.ToString());

            // Reloads the form's localized strings for the new UI culture; each loop looks up
            // resources by the component's Name, so a renamed item would no longer be translated.
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmMain));
            componentResourceManager.ApplyResources(this.openFileDialog, "openFileDialog");
            foreach (DevExpress.XtraBars.BarItem item in this.barManager.Items)
            {
                componentResourceManager.ApplyResources(item, item.Name);
            }
            foreach (ToolStripItem item in this.menuNavBarControl.Items)
            {
                componentResourceManager.ApplyResources(item, item.Name);
            }
            foreach (ToolStripItem item in this.menuProject.Items)
            {
                componentResourceManager.ApplyResources(item, item.Name);
            }
            foreach (DevExpress.XtraNavBar.NavBarGroup item in this.navBarControl.Groups)
            {
                componentResourceManager.ApplyResources(item, item.Name);
            }
            foreach (DevExpress.XtraNavBar.NavBarItem item in this.navBarControl.Items)
            {
                componentResourceManager.ApplyResources(item, item.Name);
            }

            // Needed after the loops because ApplyResources resets the project group and the
            // language and profile captions to their resource text, and ReflectProjectMenu writes
            // the project-specific captions back.
            ReflectProjectMenu();
        }

        event UserControlClosingEventHandler IMainFormFunctions.UserControlClosing
        {
            add
            {
                this.userControlClosing += value;
            }
            remove
            {
                this.userControlClosing -= value;
            }
        }

        #endregion IMainFormFunctions

        /// <summary>
        /// Builds the title from the base caption plus the project path; for example, caption "X"
        /// with path "p" gives "X - p", and with no project the title is just "X".
        /// </summary>
        private void UpdateCaption()
        {
            string captionText = this.caption;
            if (this.controller != null)
            {
                captionText = captionText + " - " + ((IUIGeneral)this.controller).ProjectFilePath;
            }
            this.Text = captionText;
        }

        private void OpenProject(string pathAndFilename)
        {
            // The previous controller is not closed here; callers run CloseProject first.
            this.controller = ProjectController.LoadProject(pathAndFilename, this.projectTempDirectory, this.messages);

            UpdateProjectControls();
        }

        /// <summary>
        /// Clears the shown report before disposing the controller, so report controls get the
        /// closing event while the project still exists. Returns true on both paths, so the closing
        /// and open handlers always continue.
        /// </summary>
        private bool CloseProject()
        {
            if (this.controller != null)
            {
                this.CurrentUserControl = null;
                this.controller.Dispose();
                this.controller = null;

                UpdateProjectControls();
            }
            return true;
        }

        /// <summary>
        /// Update the user interface based on whether a project is opened or not
        /// </summary>
        private void UpdateProjectControls()
        {
            // With no project the navigation panel (Panel1) is hidden and only the content panel
            // with the start picture stays visible.
            bool isProjectOpen = this.controller != null;
            if (isProjectOpen)
            {
                this.splitContainerControlInner.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
            else
            {
                this.splitContainerControlInner.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            }

            UpdateCaption();
            // Runs before ReflectProjectMenu so the connection-profile caption already shows the
            // preferred profile.
            FindPreferredConnectionProfile();
            ReflectProjectMenu();

            this.miClose.Enabled = isProjectOpen && !this.fixedProject;
        }

        /// <summary>
        /// Reflect the project-menu from the current project and its current language and connection-profile
        /// </summary>
        private void ReflectProjectMenu()
        {
            this.navBarControl.BeginUpdate();
            try
            {
                // First remove all pre-existing groups and items
                while (this.navBarControl.Groups.Count > 1)
                {
                    this.navBarControl.Groups.RemoveAt(1);
                }
                while (this.navBarControl.Items.Count > 3)
                {
                    this.navBarControl.Items.RemoveAt(3);
                }

                if (this.controller != null)
                {
                    IUIGeneral controllerInfo = this.controller;
                    // Only the first current language and first current profile set the captions;
                    // if none is current, the captions keep their previous text.
                    foreach (UIProjectConfigLanguage pcl in controllerInfo.ProjectConfigLanguages)
                    {
                        if (pcl.IsCurrent)
                        {
                            this.nbgProject.Caption = pcl.ProjectTitle;
                            this.nbiLanguage.Caption = messages.MsgCurrentLanguage(pcl.LanguageName);
                            break;
                        }
                    }

                    foreach (UIProjectConfigConnectionProfile pcc in controllerInfo.ProjectConfigConnectionProfiles)
                    {
                        if (pcc.IsCurrent)
                        {
                            this.nbiConnectionProfile.Caption = messages.MsgCurrentConnectionProfile(pcc.Name);
                            break;
                        }
                    }

                    // This value is not used later in the method.
                    var languageId = controllerInfo.GetCurrentLanguageId().ToString();
                    // One nav group per report group and one nav item per report; the report
                    // object is stored in Tag so navBarControl_LinkClicked can tell which report
                    // was picked.
                    foreach (UIReportGroup reportGroup in controllerInfo.GetUIReportGroups())
                    {
                        DevExpress.XtraNavBar.NavBarGroup group = this.navBarControl.Groups.Add();
                        group.Hint = reportGroup.Comment;
                        // A null title shows as "?" so the group and item are never blank.
                        group.Caption = reportGroup.GetTitle() ?? "?";
                        group.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
                        group.LargeImage = Properties.Resources.ReportGroup32x32;

                        foreach (UIReportBase report in reportGroup.UIReports)
                        {
                            DevExpress.XtraNavBar.NavBarItem navBarItem = this.navBarControl.Items.Add();
                            navBarItem.Caption = report.GetTitle() ?? "?";
                            // Report kinds other than these three get no icon.
                            if (report is UIReportRepx)
                            {
                                navBarItem.SmallImage = Properties.Resources.Report16x16;
                            }
                            else if (report is UIReportDataGrid)
                            {
                                navBarItem.SmallImage = Properties.Resources.DataGrid16x16;
                            }
                            else if (report is UIReportPivotGrid)
                            {
                                navBarItem.SmallImage = Properties.Resources.PivotGrid16x16;
                            }
                            navBarItem.Tag = report;

                            group.ItemLinks.Add(navBarItem);
                        }
                        group.Tag = reportGroup;
                        group.Expanded = true;
                    }
                }
            }
            finally 
            {
                // EndUpdate runs in finally so the nav bar is repainted even if the controller
                // throws while the menu is built.
                this.navBarControl.EndUpdate();
            }
        }

        private void FindPreferredConnectionProfile()
        {
            if (this.controller != null)
            {
                // Compares names ignoring case against the PreferredConnectionProfile setting;
                // when no profile matches, the current profile is left as it is.
                UIProjectConfigConnectionProfile pcc = ((IUIGeneral)this.controller).ProjectConfigConnectionProfiles.FirstOrDefault(pcc2 => String.Compare(pcc2.Name, Properties.Settings.Default.PreferredConnectionProfile, true) == 0);
                if (pcc != null)
                {
                    pcc.IsCurrent = true;
                }
            }
        }

        /// <summary>
        /// Panel2 always holds tableLayoutPanel at index 0, and a report control, when shown, sits
        /// at index 1; the getter reads only that slot.
        /// </summary>
        private SOLRALOR.Q7.ReportWinformsBase.ucBase CurrentUserControl
        {
            set
            {
                // Setting Parent to null removes the control from the collection, so the count
                // drops and the loop ends; each removed report control raises UserControlClosing
                // first.
                while (this.splitContainerControlInner.Panel2.Controls.Count > 1)
                {
                    Control c = this.splitContainerControlInner.Panel2.Controls[1];

                    SOLRALOR.Q7.ReportWinformsBase.ucBase userControl = c as SOLRALOR.Q7.ReportWinformsBase.ucBase;
                    if (userControl != null)
                    {
                        if (this.userControlClosing != null)
                        {
                            userControlClosing(this, new UserControlClosingEventArgs() { ucBase = userControl });
                        }
                    }
                    c.Parent = null;
                }

                // The start picture is shown exactly when no report control is set.
                this.tableLayoutPanel.Visible = (value == null);
                if (value == null)
                {
                    this.pictureBox.Image = SOLRALOR.Q7.ReportWinformsBase.Properties.Resources.Calmetro;
                }
                else
                {
                    value.Dock = DockStyle.Fill;
                    value.Parent = this.splitContainerControlInner.Panel2;
                }
            }
            get
            {
                if (this.splitContainerControlInner.Panel2.Controls.Count > 1)
                {
                    return this.splitContainerControlInner.Panel2.Controls[1] as Q7.ReportWinformsBase.ucBase;
                }
                return null;
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            caption = this.Text;
            // Starts with only the content panel, as with no project open.
            this.splitContainerControlInner.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.CurrentUserControl = null;

            this.projectTempDirectory = Properties.Settings.Default.ProjectTempDirectory;
            if (!String.IsNullOrEmpty(projectTempDirectory))
            {
                this.projectTempDirectory = Environment.ExpandEnvironmentVariables(this.projectTempDirectory);
            }

            printableElements = new PrintableElements();
            // licd decides the rest of startup: zero shows no frmLic window, any non-zero value
            // shows it, and a negative value also hides and disables opening, closing and
            // application settings.
            licd = printableElements.GetElementCount(PrintableElements.ReportElementType.Viewer, false, out licee, out appi, out bra);

            // Blank strings become null so miAbout_ItemClick can fall back to its default user
            // text.
            if (String.IsNullOrWhiteSpace(licee))
                licee = null;
            if (String.IsNullOrWhiteSpace(appi))
                appi = null;

            if (licd != 0)
            {
                frmLic.Show(licd, printableElements, PrintableElements.ReportElementType.Viewer);

                if (licd < 0)
                {
                    this.miOpen.Enabled = false;
                    // The shortcut is removed too, since Ctrl+O could otherwise still trigger the
                    // hidden item.
                    this.miOpen.ItemShortcut = null;
                    this.miOpen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    this.miClose.Enabled = false;
                    this.miClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    this.miApplicationSettings.Enabled = false;
                    this.miApplicationSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }

            if (licd >= 0 && !String.IsNullOrEmpty(this.startupProjectPathAndFilename))
            {
                OpenProject(this.startupProjectPathAndFilename);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels closing only if CloseProject reports failure.
            e.Cancel = !CloseProject();
        }

        /// <summary>
        /// Runs after FormClosing, where CloseProject has normally already set controller to null.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.controller != null)
            {
                this.controller.Dispose();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Ctrl+F4 reaches this handler even while a report
        /// control has focus.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.F4))
            {
                // remove all user controls from current view
                this.CurrentUserControl = null;
            }
        }

        /// <summary>
        /// The current project is closed only after the user confirms a file, so cancelling the
        /// dialog keeps it open.
        /// </summary>
        private void miOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (CloseProject())
                {
                    Cursor tmpCursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        OpenProject(openFileDialog.FileName);
                    }
                    finally
                    {
                        // Restored in finally so the wait cursor does not stay if loading throws.
                        this.Cursor = tmpCursor;
                    }
                }
            }
        }

        private void miClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CloseProject();
        }
        private void miApplicationSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reapplies the preferred connection profile only when the settings dialog reports a
            // change, then rebuilds the menu to show it.
            if (frmApplicationSettings.Show())
            {
                FindPreferredConnectionProfile();
                ReflectProjectMenu();
            }
        }

        /// <summary>
        /// Rebuilds the shared menuProject with one checked entry per language each time it opens;
        /// it reads controller, so a project must be open.
        /// </summary>
        private void nbiLanguage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.menuProject.Items.Clear();
            foreach (UIProjectConfigLanguage pcl in ((IUIGeneral)this.controller).ProjectConfigLanguages)
            {
                ToolStripMenuItem mi = (ToolStripMenuItem) this.menuProject.Items.Add(pcl.LanguageName);
                mi.Checked = pcl.IsCurrent;
                mi.Click += new EventHandler(miCurrentLanguage_Click);
            }
            // The menu is placed beside the nav pane at a fixed height; the profile menu uses a
            // lower height.
            this.menuProject.Show(this.navBarControl.Width, 80);
        }

        private void nbiConnectionProfile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.menuProject.Items.Clear();
            foreach (UIProjectConfigConnectionProfile pcc in ((IUIGeneral)this.controller).ProjectConfigConnectionProfiles)
            {
                ToolStripMenuItem mi = (ToolStripMenuItem) this.menuProject.Items.Add(pcc.Name);
                mi.Checked = pcc.IsCurrent;
                mi.Click += new EventHandler(miCurrentConnectionProfile_Click);
            }
            this.menuProject.Show(this.navBarControl.Width, 95);
        }

        /// <summary>
        /// Raised for every link, including the fixed language and profile items; those have no
        /// report in Tag, so no branch matches and nothing changes.
        /// </summary>
        private void navBarControl_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor tmpCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ucBase userControlToAdd = null;
                DevExpress.XtraNavBar.NavBarItem nbi = e.Link.Item;
                ucBase curUserControl = this.CurrentUserControl;
                if (nbi.Tag is UIReportDataGrid)
                {
                    // A new control is built only when the shown control is of another kind or
                    // shows another report; clicking the report already shown leaves it untouched.
                    if (!(curUserControl is ucReportGrid) || (((ucReportGrid)this.CurrentUserControl).UIReportBase != nbi.Tag))
                    {
                        userControlToAdd = new ucReportGrid(this.controller, (UIReportBase)nbi.Tag);
                    }
                }
                else if (nbi.Tag is UIReportPivotGrid)
                {
                    if (!(curUserControl is ucReportPivotGrid) || (((ucReportPivotGrid)this.CurrentUserControl).UIReportBase != nbi.Tag))
                    {
                        userControlToAdd = new ucReportPivotGrid(this.controller, (UIReportBase)nbi.Tag);
                    }
                }
                else if (nbi.Tag is UIReportRepx)
                {
                    if (!(curUserControl is ucReportRepx) || (((ucReportRepx)this.CurrentUserControl).UIReportBase != nbi.Tag))
                    {
                        userControlToAdd = new ucReportRepx(this.controller, (UIReportBase)nbi.Tag);
                    }
                }

                // Assigning a new control removes the old one through the CurrentUserControl
                // setter.
                if (userControlToAdd != null)
                {
                    this.CurrentUserControl = userControlToAdd;
                }           
            }
            finally
            {
                this.Cursor = tmpCursor;
            }
        }

        /// <summary>
        /// Shared by both menu items: clicking miExpandAll expands every group, miCollapseAll
        /// collapses them all.
        /// </summary>
        private void miCollapseOrExpandAll_Click(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraNavBar.NavBarGroup group in this.navBarControl.Groups)
            {
                group.Expanded = (sender == miExpandAll);
            }
        }

        private void miCurrentLanguage_Click(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem) sender;
            // Moves the check mark to the clicked entry before the controller is updated.
            foreach (ToolStripMenuItem mi2 in this.menuProject.Items)
            {
                mi2.Checked = (mi2 == mi);
            }

            // Matches by displayed name, so if two languages had the same name the first one would
            // be chosen.
            UIProjectConfigLanguage pcl = ((IUIGeneral)this.controller).ProjectConfigLanguages.FirstOrDefault(pcl2 => pcl2.LanguageName == mi.Text);
            if (pcl != null)
            {
                // CurrentLanguageWasChanged reloads cultures, resources and the menu for the newly
                // current language.
                pcl.IsCurrent = true;
                ((IMainFormFunctions)this).CurrentLanguageWasChanged();
            }

        }

        private void miCurrentConnectionProfile_Click(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem mi2 in this.menuProject.Items)
            {
                mi2.Checked = (mi2 == mi);
            }

            // Matches the profile by its displayed name; only the menu is rebuilt, as the culture
            // does not change.
            UIProjectConfigConnectionProfile pcc = ((IUIGeneral)this.controller).ProjectConfigConnectionProfiles.FirstOrDefault(pcc3 => pcc3.Name == mi.Text);
            if (pcc != null)
            {
                pcc.IsCurrent = true;
                ReflectProjectMenu();
            }
        }

        private void miAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string s;
            // Chooses the text by the sign of licd: negative gives MsgTrialExpired, positive gives
            // the day count (for example 5 gives MsgDaysRemaining(5)), and zero gives no text.
            if (licd < 0)
            {
                s = messages.MsgTrialExpired;
            }
            else if (licd > 0)
            {
                s = messages.MsgDaysRemaining(licd);
            }
            else
            {
                s = null;
            }
            frmAbout.Show("ReportViewer", licee ?? "Trial-User", s);
        }

        private void miExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Close raises FormClosing, which calls CloseProject again; that second call does
            // nothing because controller is already null.
            if (CloseProject())
            {
                this.Close();
            }
        }
    }
}
