/*
 * Each test runs in one WinForms message loop. Run starts the window and waits on a timer for the
 * licence dialog, then closes it. Once the main window is visible it runs the script, and after
 * the loop ends it rethrows the first failure. The helpers reach private fields and methods by
 * reflection to open the fixture's project, click nav bar links and menus, and fill parameter
 * editors. The tests cover start options, languages, connection profiles, grid, pivot and layout
 * reports, and saved parameter values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using SOLRALOR.Q7;
using SOLRALOR.Q7.ReportViewer;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

// The viewer's jobs as a user drives them: the real frmMain behind the licence dialog, a project saved as the ReportCreator saves
// one (ViewerTestProject) opened where the licence check would let the Open menu go on, then the nav bar, pages and menus clicked.
public class ViewerTests : IClassFixture<ViewerTestProject>
{
    /// <summary>
    /// The class fixture, shared by every test here, gives the project file, its directory, the
    /// temp directory and the saved parameter files.
    /// </summary>
    readonly ViewerTestProject project;

    public ViewerTests(ViewerTestProject project)
    {
        this.project = project;
    }

    /// <summary>
    /// The viewer's own user settings, reached by reflection on its assembly; tests that change a
    /// value restore it in a finally block.
    /// </summary>
    static System.Configuration.ApplicationSettingsBase Settings =>
        (System.Configuration.ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportViewer.Properties.Settings").GetProperty("Default").GetValue(null);

    /// <summary>
    /// Handles the next message box shown, matched by its type name MessageBoxForm.
    /// </summary>
    static void InMessageBox(Action<Form> act) => InDialog(act, f => f.GetType().Name == "MessageBoxForm");

    // Starts the program's main window (start), closes the licence dialog as a user does and runs the script on the shown window.
    static void Run(Action start, Action<frmMain> script, Action<frmMain> whileLicenceShown = null)
    {
        // Start options change the thread cultures and the current directory. These are saved here
        // and restored in finally, so one test's /Culture or working directory does not carry into
        // the next.
        var culture = Thread.CurrentThread.CurrentCulture;
        var uiCulture = Thread.CurrentThread.CurrentUICulture;
        var directory = Environment.CurrentDirectory;
        // error keeps the first failure, whether from the script or from the message loop. It is
        // stored rather than thrown inside the timer, so the window can still close and start can
        // return, and it is rethrown at the end.
        Exception error = null;
        bool licenceShown = false;
        int ticks = 0;
        // A WinForms timer ticks on the UI thread inside the loop that start enters. At 50 ms a
        // tick, 200 ticks give about ten seconds before the script runs anyway and then fails its
        // licence assertion.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            var lic = Application.OpenForms.OfType<frmLic>().FirstOrDefault(f => f.Visible);
            // While the licence dialog is visible, the optional hook sees the main window in its
            // locked state; then the dialog is closed, at most one per tick.
            if (lic != null)
            {
                licenceShown = true;
                whileLicenceShown?.Invoke(main);
                lic.Close();
            }
            else if ((licenceShown && main != null && main.Visible) || ++ticks > 200)
            {
                timer.Dispose();
                try
                {
                    Assert.True(licenceShown, "no licence dialog");
                    script(main);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // For Application.Run(form), closing that form ends the loop, which lets start
                // return.
                main?.Close();
            }
        };
        // Exceptions thrown in UI event handlers reach Application.ThreadException rather than the
        // test; one is kept only if the script has not already failed.
        ThreadExceptionEventHandler onError = (s, e) => error = error ?? e.Exception;
        Application.ThreadException += onError;
        try
        {
            timer.Start();
            start();
        }
        finally
        {
            Application.ThreadException -= onError;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            Environment.CurrentDirectory = directory;
        }
        // A reflection call wraps the real failure in TargetInvocationException, so the inner
        // exception is rethrown; ExceptionDispatchInfo keeps its original stack trace.
        if (error != null)
            ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
    }

    /// <summary>
    /// Starts frmMain directly, with no project file and every boolean option false.
    /// </summary>
    static void Run(Action<frmMain> script) => Run(() => Application.Run(new frmMain(null, false, false, false, false, false)), script);

    /// <summary>
    /// Calls the viewer's Main with the arguments a user would pass on the command line.
    /// </summary>
    static void ProgramMain(params string[] args) => typeof(SOLRALOR.Q7.ReportViewer.Program).GetMethod("Main", Any).Invoke(null, new object[] { args });

    // goes on from the guarded Open menu: what miOpen_ItemClick does after its file dialog, with the temp directory the Load would read
    // from ReportViewer.exe.config (the test host has another config)
    void Open(frmMain main, string file = null)
    {
        // Set before OpenProject so the project uses the fixture's temp directory; the close check
        // later expects this directory to be empty.
        typeof(frmMain).GetField("projectTempDirectory", Any).SetValue(main, project.TempDirectory);
        Call(main, "OpenProject", file ?? project.ProjectFile);
        // Processes the messages the load posted before the script inspects the window.
        Application.DoEvents();
    }

    /// <summary>
    /// The bar item's ToolStripMenuItem sits in a non-public MenuItem property; clicking it is how
    /// these tests click a bar item.
    /// </summary>
    static void Click(BarItem item) => ((ToolStripMenuItem)typeof(BarItem).GetProperty("MenuItem", Any).GetValue(item)).PerformClick();

    /// <summary>
    /// Single fails if the text is missing or appears twice; the menu is closed afterwards so it
    /// does not stay open over later steps.
    /// </summary>
    static void Click(ContextMenuStrip menu, string text)
    {
        menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text).PerformClick();
        menu.Close();
    }

    // a left click on the nav bar's link with the caption
    static void ClickLink(frmMain main, string caption)
    {
        var nav = Field<NavBarControl>(main, "navBarControl");
        // Each layout entry carries a link and its bounds. Entries without a link, such as group
        // headers, are skipped by the null check.
        var entry = ((IEnumerable)Field<object>(nav, "entries")).Cast<object>()
            .First(en => ((NavBarItemLink)en.GetType().GetField("Link").GetValue(en))?.Caption == caption);
        var bounds = (Rectangle)entry.GetType().GetField("Bounds").GetValue(entry);
        // The point is 40 pixels into the entry and at its vertical middle, adjusted by
        // AutoScrollPosition. For example, bounds (0, 120, 200, 24) with no scrolling give (40,
        // 132).
        var args = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 40 + nav.AutoScrollPosition.X, bounds.Y + bounds.Height / 2 + nav.AutoScrollPosition.Y, 0);
        // A press and a release are raised, as a real click gives both.
        Raise(nav, "OnMouseDown", args);
        Raise(nav, "OnMouseUp", args);
        Application.DoEvents();
    }

    /// <summary>
    /// Each group caption is followed by the captions of its links, in group order, which is the
    /// shape the tests compare against.
    /// </summary>
    static IEnumerable<string> NavCaptions(frmMain main) => Field<NavBarControl>(main, "navBarControl").Groups.Cast<NavBarGroup>()
        .SelectMany(g => g.ItemLinks.Cast<NavBarItemLink>().Select(l => l.Caption).Prepend(g.Caption));

    /// <summary>
    /// The page of the clicked report; it is null once that page or the project is closed, as the
    /// tests check.
    /// </summary>
    static ucBase Page(frmMain main) => (ucBase)main.GetType().GetProperty("CurrentUserControl", Any).GetValue(main);

    // the editors of the page's parameters, in the provider's order
    static List<Control> Editors(ucBase page) => All<ucReportParameters>(page).Single().FlowLayoutPanel.Controls.Cast<Control>().Select(p => p.Controls[0]).ToList();

    /// <summary>
    /// Returns the entries of a combo box editor as text; any other editor type fails the cast.
    /// </summary>
    static string[] Items(Control comboBox) => ((ComboBoxEdit)comboBox).Properties.Items.Cast<object>().Select(i => i.ToString()).ToArray();

    // selects the parameters tab and clicks the page's query button
    static void Query(ucBase page, string button = "btnQueryData")
    {
        var tabs = Field<XtraTabControl>(page, "tcMain");
        tabs.SelectedTabPage = Field<XtraTabPage>(page, "tpParameters");
        Field<SimpleButton>(page, button).PerformClick();
        // Lets the query's results and messages reach the page before the caller checks them.
        Application.DoEvents();
    }

    [Fact]
    public void MainWindowStartsLockedWithoutLicenceAndOpensNoProject()
    {
        // These values are captured inside the script and asserted only after Run returns, once
        // the window is closed.
        BarItem[] items = null;
        object controller = "";
        Run(() => Application.Run(new frmMain(project.ProjectFile, false, false, false, false, false)), main =>
        {
            items = new[] { "miOpen", "miClose", "miApplicationSettings", "miExit" }.Select(n => Field<BarItem>(main, n)).ToArray();
            controller = Field<object>(main, "controller");
        });

        // The first three items are the guarded ones: hidden and disabled. Exit stays usable, and
        // no project controller exists, although a project file was passed.
        Assert.All(items.Take(3), i => Assert.Equal(BarItemVisibility.Never, i.Visibility));
        Assert.All(items.Take(3), i => Assert.False(i.Enabled));
        Assert.Equal(BarItemVisibility.Always, items[3].Visibility);
        Assert.Null(controller);
    }

    [Fact]
    public void StartOptionsSetCulturesAndFixWhatTheUserMayNotChange()
    {
        string usage = null;
        // Registered before Main shows the usage box, so the handler can read the box's caption
        // and text and close it.
        InMessageBox(box =>
        {
            usage = box.Text + ": " + Field<string>(box, "msgbox_text");
            box.Close();
        });
        ProgramMain("/?");
        Assert.StartsWith("Information: ReportViewer.exe start parameter instructions", usage);
        Assert.Contains("/FixedProject : User can't change project", usage);

        bool[] fixedBeforeLock = null;
        // Main runs from the project's directory, so the bare file name resolves there; Run
        // restores the directory afterwards.
        Run(() =>
        {
            Environment.CurrentDirectory = project.Dir;
            ProgramMain("/UICulture=de", "/Culture=de-CH", "/FixedUICulture", "/FixedConnProfile", "/FixedAppSettings", "/FixedProject", Path.GetFileName(project.ProjectFile));
        }, main =>
        {
            Assert.Equal(("de", "de-CH"), (Thread.CurrentThread.CurrentUICulture.Name, Thread.CurrentThread.CurrentCulture.Name));
            Assert.Equal("&Projekt", Field<BarItem>(main, "miProject").Caption);
            // The window keeps the path from the command line in startupProjectPathAndFilename,
            // and the test opens it as the guarded Open would.
            Open(main, Field<string>(main, "startupProjectPathAndFilename"));
            Assert.Equal("Ladenberichte", NavCaptions(main).First());
            // With /FixedProject, Close stays disabled even after the project is open.
            Assert.False(Field<BarItem>(main, "miClose").Enabled);
        }, main => fixedBeforeLock = new[] { "miOpen", "miClose", "miApplicationSettings" }.Select(n => Field<BarItem>(main, n).Visibility == BarItemVisibility.Never)
            .Concat(new[] { "nbiLanguage", "nbiConnectionProfile" }.Select(n => !Field<NavBarItem>(main, n).Visible)).ToArray());
        // While the licence dialog was still up, all five fixed items were already hidden: the
        // three menu items plus the language and profile links.
        Assert.Equal(new[] { true, true, true, true, true }, fixedBeforeLock);

        // /FixedCulture alone still lets the UI language change. Switching to English changes only
        // the UI culture, and the formatting culture stays de-CH.
        Run(() => ProgramMain("/UICulture=de", "/Culture=de-CH", "/FixedCulture"), main =>
        {
            Assert.True(Field<NavBarItem>(main, "nbiLanguage").Visible);
            Open(main);
            ClickLink(main, "Sprache (German)");
            Click(Field<ContextMenuStrip>(main, "menuProject"), "English");
            Assert.Equal(("en", "de-CH"), (Thread.CurrentThread.CurrentUICulture.Name, Thread.CurrentThread.CurrentCulture.Name));
        });
    }

    [Fact]
    public void ProjectOpensIntoTheNavBarAndFollowsLanguageProfileAndSettings()
    {
        Run(main =>
        {
            string caption = main.Text;
            Open(main);
            // The title gains the project path after a dash; it returns to the plain caption once
            // the project closes.
            Assert.Equal(caption + " - " + project.ProjectFile, main.Text);
            Assert.Equal(new[] { "Shop reports", "Language (English)", "Connection Profile (Default)", "Lists", "Shops", "Sales & analysis", "Sales pivot", "Sales list" },
                NavCaptions(main));
            // a '&' in a group caption is drawn as it is: as much ink as the caption drawn so
            var nav = Field<NavBarControl>(main, "navBarControl");
            var group = ((IEnumerable)Field<object>(nav, "entries")).Cast<object>().First(en => Field<NavBarGroup>(en, "Group").Caption == "Sales & analysis");
            var bounds = Field<Rectangle>(group, "Bounds");
            // The caption area is a fixed inset of the header bounds: 42 pixels from the left and
            // 22 from the right. A header 200 wide at x 0 therefore leaves x 42 to 178.
            var text = new Rectangle(bounds.X + 42, bounds.Y, bounds.Width - 64, bounds.Height);
            // The first measure draws the caption with NoPrefix on a cleared background; the
            // second measures what the nav bar painted. A '&' taken as a mnemonic would change the
            // second count.
            Assert.Equal(Ink(nav, text, g =>
            {
                g.Clear(SystemColors.Control);
                TextRenderer.DrawText(g, "Sales & analysis", new Font(nav.Font, FontStyle.Bold), text, SystemColors.ControlText, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
            }), Ink(nav, text));

            ClickLink(main, "Language (English)");
            var menu = Field<ContextMenuStrip>(main, "menuProject");
            Assert.Equal(new[] { "English", "German", "French" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Click(menu, "German");
            // Choosing German sets both the UI and the formatting culture to de, unlike the
            // /Culture start option, which set de-CH.
            Assert.Equal(("de", "de"), (Thread.CurrentThread.CurrentUICulture.Name, Thread.CurrentThread.CurrentCulture.Name));
            Assert.Equal("&Projekt", Field<BarItem>(main, "miProject").Caption);
            // The Sales group and its two links keep the same captions in German.
            Assert.Equal(new[] { "Ladenberichte", "Sprache (German)", "Connection Profil (Default)", "Listen", "Läden", "Sales & analysis", "Sales pivot", "Sales list" },
                NavCaptions(main));

            // the profile decides the connection strings: the Test profile's MariaDB login is refused
            ClickLink(main, "Connection Profil (Default)");
            Click(menu, "Test");
            Assert.Equal("Connection Profil (Test)", NavCaptions(main).ElementAt(2));
            ClickLink(main, "Läden");
            // The refused login shows up in the page's info label rather than as an exception.
            Assert.Contains("Access denied", Field<Label>(Page(main), "lblInfo").Text);

            // Application Settings (its menu item is one the licence check hides): the preferred profile is taken
            InDialog<Form>(dialog =>
            {
                Field<TextBox>(dialog, "edPreferredConnectionProfile").Text = "default";
                Field<SimpleButton>(dialog, "btnOK").PerformClick();
            }, f => f.GetType().Name == "frmApplicationSettings");
            // The dialog writes the setting to the user settings, so it is cleared and saved in
            // finally, even if the call fails, and later tests see no preferred profile.
            try
            {
                // The handler is called directly, with a null sender and null arguments.
                Call(main, "miApplicationSettings_ItemClick", null, null);
            }
            finally
            {
                Settings["PreferredConnectionProfile"] = "";
                Settings.Save();
            }
            // The entered name "default" makes the profile named Default current again, so the
            // name is matched regardless of case.
            Assert.Equal(new[] { true, false }, Field<Project>(main, "controller").ProjectConfig.ConnectionProfiles.Select(p => p.IsCurrent));
            Assert.Equal("Connection Profil (Default)", NavCaptions(main).ElementAt(2));

            string[] about = null;
            InDialog<frmAbout>(dialog =>
            {
                about = new[] { "lblProduct", "lblLicensee", "lblExtraText" }.Select(n => Field<Label>(dialog, n).Text).ToArray();
                dialog.Close();
            });
            Click(Field<BarItem>(main, "miAbout"));
            // The About box shows the assembly version and, without a licence, the trial licensee
            // and an expired note, in German because the UI culture is still de.
            Assert.Equal(new[] { "ReportViewer " + typeof(frmMain).Assembly.GetName().Version, "Lizenziert für: Trial-User", "Abgelaufen" }, about);

            // Closing the project clears the controller and the page, resets the title and leaves
            // the temp directory that Open set empty.
            Call(main, "miClose_ItemClick", null, null);
            Assert.Null(Field<object>(main, "controller"));
            Assert.Null(Page(main));
            Assert.Equal(caption, main.Text);
            Assert.False(Directory.EnumerateFileSystemEntries(project.TempDirectory).Any());
        });
    }

    [Fact]
    public void DataGridReportQueriesWithEveryParameterTypeAndKeepsTheValues()
    {
        // Deleting the saved values first makes the editors start empty, whatever an earlier test
        // left behind.
        File.Delete(project.SavedParametersFile(ViewerTestProject.GridId));
        Run(main =>
        {
            Open(main);
            ClickLink(main, "Shops");
            var page = Page(main);
            var e = Editors(page);
            // Ten parameters, one editor each in the provider's order; the indexes used below
            // follow this order.
            Assert.Equal(new[] { typeof(CustomComboBoxEdit), typeof(CustomComboBoxEdit), typeof(CheckedListBox), typeof(TextEdit), typeof(ComboBoxEditWithCalendar),
                typeof(ComboBoxEditWithCalendar), typeof(TextEdit), typeof(TextEdit), typeof(CustomComboBoxEdit), typeof(TextEdit) }, e.Select(c => c.GetType()));
            Assert.Equal(new[] { "1", "2" }, Items(e[0]));
            // The shop list begins with an empty entry and keeps the provider's order rather than
            // sorting, so Bravo comes before Arch.
            Assert.Equal(new[] { "", "Alpha", "Alps", "Amber", "Anvil", "Apex", "Bravo", "Arch", "Atlas", "Axis" }, Items(e[1]));
            Assert.Equal(new[] { "open", "closed" }, ((CheckedListBox)e[2]).Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new[] { "", "Yes", "No" }, Items(e[8]));

            // the provider's validation message; the proposals of Shop follow Grp once its editor is left
            e[0].Text = "9";
            Query(page);
            // An invalid group shows the provider's message and disables Query Data.
            Assert.Equal("No shop in this group", Hint(page));
            Assert.False(Field<SimpleButton>(page, "btnQueryData").Enabled);
            ((ComboBoxEdit)e[0]).SelectedIndex = 1;
            // OnValidated is raised by hand because setting SelectedIndex does not leave the
            // editor; the shop list then holds group 2's single shop.
            Raise(e[0], "OnValidated", EventArgs.Empty);
            Assert.Equal(new[] { "", "Gamma" }, Items(e[1]));
            ((ComboBoxEdit)e[0]).SelectedIndex = 0;
            // Group 1 is chosen again for the filters below.
            Raise(e[0], "OnValidated", EventArgs.Empty);

            // each filter leaves out one shop of group 1
            ((CheckedListBox)e[2]).SetItemChecked(0, true);
            e[3].Text = "A%";
            ((BaseEdit)e[4]).EditValue = new DateTime(2020, 1, 1);
            ((BaseEdit)e[5]).EditValue = new DateTime(2020, 12, 31, 23, 59, 0);
            e[6].Text = "50";
            e[7].Text = "1000000000";
            ((ComboBoxEdit)e[8]).SelectedIndex = 1;
            e[9].Text = ViewerTestProject.Ref.ToString();
            // With all ten values valid, the hint is empty.
            Assert.Empty(Hint(page));

            // Query Data shows its progress and may be cancelled: the sales are locked while the user cancels
            string progress = null;
            // A second connection holds a write lock on the sales table, so the query waits and
            // the progress dialog stays up long enough to be read and cancelled. The lock is
            // released in finally.
            using (var locker = Connect(Maria))
            {
                Execute(locker, "LOCK TABLES Q7V_SALE WRITE");
                InDialog<frmProvideReportDataWithProgress>(dialog =>
                {
                    try
                    {
                        progress = All<Label>(dialog).Single().Text;
                        ((IButtonControl)dialog.CancelButton).PerformClick();
                    }
                    finally
                    {
                        Execute(locker, "UNLOCK TABLES");
                    }
                });
                Query(page);
            }
            // No record had arrived when the dialog was read, and a cancelled query saves no
            // parameter values.
            Assert.Equal("Loading data... 0 record(s)", progress);
            Assert.Equal("Query was cancelled by user.", Hint(page));
            Assert.False(File.Exists(project.SavedParametersFile(ViewerTestProject.GridId)));

            Query(page);
            Assert.Empty(Hint(page));
            // A successful query switches to the data tab.
            Assert.Same(Field<XtraTabPage>(page, "tpData"), Field<XtraTabControl>(page, "tcMain").SelectedTabPage);
            var grid = All<GridControl>(page).Single();
            var view = (GridView)grid.MainView;
            // Of group 1's shops, only Alpha passes every filter.
            Assert.Equal(new object[] { 1, "Alpha" }, new[] { Cell(view, 0, "Id"), Cell(view, 0, "Name") });
            Assert.Equal(1, view.RowCount);
            // Expanding the master row creates the detail view of its sales, found as the view
            // whose parent is the main view.
            GridMenu(view, 0, 0, "Expand all");
            var sales = grid.Views.OfType<GridView>().Single(v => v.ParentView == view);
            Assert.Equal(new object[] { 1, 10.50m, 2, 20m }, new[] { Cell(sales, 0, "Pos"), Cell(sales, 0, "Amount"), Cell(sales, 1, "Pos"), Cell(sales, 1, "Amount") });

            // the values are saved with the data and shown when the page opens again, unless the settings say not to
            Raise(main, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F4));
            Assert.Null(Page(main));
            ClickLink(main, "Shops");
            e = Editors(Page(main));
            // EditValue true stands for the Yes entry chosen earlier.
            Assert.Equal(new object[] { "A%", true }, new[] { e[3].Text, ((BaseEdit)e[8]).EditValue });
            Assert.Equal(new[] { 0 }, ((CheckedListBox)e[2]).CheckedIndices.Cast<int>());
            // Restored in finally, since the setting is shared with the other tests.
            Settings["DontSaveParameterValues"] = true;
            try
            {
                Raise(main, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F4));
                ClickLink(main, "Shops");
                // With the setting on, the text filter opens empty although values were saved
                // before.
                Assert.Equal("", Editors(Page(main))[3].Text);
            }
            finally
            {
                Settings["DontSaveParameterValues"] = false;
            }
        });
    }

    [Fact]
    public void DataGridColumnMenuExportsCustomizesAndRefreshes()
    {
        File.Delete(project.SavedParametersFile(ViewerTestProject.GridId));
        string text = Path.Combine(project.Dir, "shops.txt"), csv = Path.Combine(project.Dir, "shops.csv");
        Run(main =>
        {
            Open(main);
            ClickLink(main, "Shops");
            var page = Page(main);
            // Shop 2 gets a name with '&', a comma and quotes for the export checks; it is set
            // back in finally whether or not the query succeeds.
            Execute(Maria, false, "UPDATE Q7V_SHOP SET NAME = 'Alps & Co, \"Top\"' WHERE ID = 2");
            try
            {
                Query(page);
            }
            finally
            {
                Execute(Maria, false, "UPDATE Q7V_SHOP SET NAME = 'Alps' WHERE ID = 2");
            }
            var grid = All<GridControl>(page).Single();
            var view = (GridView)grid.MainView;

            // the layout saved by the creator gives the title, captions, order and hidden columns
            Assert.Equal("Our shops", grid.Parent.Text);
            InFileDialog(text, "Save");
            GridMenu(view, 0, -1, "Export", "Text File");
            // The layout orders the columns Shop name, No and Amount; the text export separates
            // them with tabs and shows the amount with two decimals.
            Assert.Equal(new[] { "Shop name\tNo\tAmount", "Alpha\t1\t100.50" }, File.ReadLines(text).Take(2));
            InFileDialog(csv, "Save");
            GridMenu(view, 0, -1, "Export", "CSV File");
            // Index 1, the Alpha row, is skipped so the header is compared with the Alps row. Its
            // comma and quotes make the field quoted, with the inner quotes doubled.
            Assert.Equal(new[] { "Shop name,No,Amount", "\"Alps & Co, \"\"Top\"\"\",2,100.50" }, File.ReadLines(csv).Where((l, i) => i != 1).Take(2));
            // its cell shows the '&' (no mnemonic): as much ink as the name drawn as it is
            var shown = Grid(view);
            var cell = shown.GetCellDisplayRectangle(0, 1, false);
            // The reference is drawn in the cell less two pixels each way, with the cell's own
            // font, black text, NoPrefix and an ellipsis.
            Assert.Equal(Ink(shown, cell, g => TextRenderer.DrawText(g, "Alps & Co, \"Top\"", shown.Rows[1].Cells[0].InheritedStyle.Font, new Rectangle(cell.Location, cell.Size - new Size(2, 2)),
                Color.Black, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis)), Ink(shown, cell));
            GridMenu(view, 0, -1, "Export", "Text to Clipboard");
            // Text to Clipboard gives the same text as the text file export.
            Assert.Equal(File.ReadAllText(text), Clipboard.GetText());

            InDialog<frmEnterTitle>(dialog =>
            {
                Field<TextEdit>(dialog, "edTitle").Text = "Stores";
                dialog.Close();
            });
            // The title typed into the dialog becomes the text of the grid's parent.
            GridMenu(view, 0, -1, "Customize Title...");
            Assert.Equal("Stores", grid.Parent.Text);
            InDialog<frmCustomizeCells>(dialog =>
            {
                All<Control>(dialog).Single(c => c.Name == "edCaption").Text = "Store";
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });
            // Customize Cells renames the caption of the Name column.
            GridMenu(view, 0, -1, "Customize Cells...");
            Assert.Equal("Store", view.Columns.ColumnByFieldName("Name").Caption);
            GridMenu(view, 0, -1, "Show/Hide Footer Panel");
            Assert.True(view.OptionsView.ShowFooter);

            // The name is changed in the database before Refresh Data queries again, and set back
            // in finally.
            Execute(Maria, false, "UPDATE Q7V_SHOP SET NAME = 'Alpine' WHERE ID = 1");
            try
            {
                GridMenu(view, 0, -1, "Refresh Data");
            }
            finally
            {
                Execute(Maria, false, "UPDATE Q7V_SHOP SET NAME = 'Alpha' WHERE ID = 1");
            }
            // With no filter values, all nine shops are listed, and the first shows the changed
            // name.
            Assert.Equal(9, view.RowCount);
            Assert.Equal("Alpine", Cell(view, 0, "Name"));
        });
    }

    [Fact]
    public void PivotGridReportShowsTheFirebirdDataWithItsLayoutAndChart()
    {
        File.Delete(project.SavedParametersFile(ViewerTestProject.PivotId));
        Run(main =>
        {
            Open(main);
            ClickLink(main, "Sales pivot");
            var page = Page(main);
            var shop = Editors(page).Single();
            // The shop editor offers an empty entry and the two shops; index 1 picks shop 1.
            Assert.Equal(new[] { "", "1", "2" }, Items(shop));
            ((ComboBoxEdit)shop).SelectedIndex = 1;
            Query(page);
            Assert.Empty(Hint(page));

            var pivotGrid = All<PivotGridControl>(page).Single();
            // The pivot grid sits two levels below a split container whose parent carries the
            // layout's title.
            var split = (SplitContainerControl)pivotGrid.Parent.Parent;
            Assert.Equal("Sales", split.Parent.Text);
            PivotMenu(pivotGrid, "Export", "Text to Clipboard");
            Assert.Equal(new[] { "Sum\tShop\tPos", "10.5\t1\t1", "20\t1\t2" }, Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

            // the chart where the layout put it, then where the header area menu puts it
            var chart = All<ChartControl>(split).Single();
            // The layout puts the chart in the second panel of a split that is not horizontal.
            // Show left makes the split horizontal and moves the chart to Panel1, and after Hidden
            // only Panel1 is shown.
            Assert.Equal((SplitPanelVisibility.Both, false, split.Panel2), (split.PanelVisibility, split.Horizontal, chart.Parent));
            PivotMenu(pivotGrid, "Chart", "Show left");
            Assert.Equal((SplitPanelVisibility.Both, true, split.Panel1), (split.PanelVisibility, split.Horizontal, chart.Parent));
            PivotMenu(pivotGrid, "Chart", "Hidden");
            Assert.Equal(SplitPanelVisibility.Panel1, split.PanelVisibility);
        });
    }

    [Fact]
    public void LayoutReportShowsTheDataInThePrintControlWithTheChosenFile()
    {
        Run(main =>
        {
            Open(main);
            ClickLink(main, "Sales list");
            var page = Page(main);
            ((ComboBoxEdit)Editors(page).Single()).SelectedIndex = 2;
            string[] offered = null;
            InDialog<Form>(dialog =>
            {
                var files = Field<ListBox>(dialog, "lbFiles");
                offered = files.Items.Cast<string>().ToArray();
                files.SelectedIndex = 1;
                Field<SimpleButton>(dialog, "btnOK").PerformClick();
            }, f => f.GetType().Name == "frmRepxFileChooser");
            Query(page, "btnShowLayoutReport");
            Assert.Empty(Hint(page));
            // With English current, the English file and the neutral file are offered; index 1
            // picked the neutral one.
            Assert.Equal(new[] { "sales-en.repx (English)", "sales.repx (Neutral) - any language" }, offered);

            var tabs = Field<XtraTabControl>(page, "tcMain");
            Assert.Same(Field<XtraTabPage>(page, "tpLayoutReport"), tabs.SelectedTabPage);
            var preview = All<TextBox>(Field<Control>(page, "printControl")).Single();
            // Trimmed and without empty lines, the preview shows the header and shop 2's single
            // sale.
            Assert.Equal(new[] { "Sale:", "Shop\tPos\tAmount", "2\t1\t7" }, preview.Lines.Select(l => l.Trim()).Where(l => l.Length > 0));
            // The preview box is taller than its lines need, so none of them is cut off.
            Assert.True(preview.Height > preview.Lines.Length * preview.Font.Height, "the preview is " + preview.Height + " pixels high");
            // Closing the preview hides the layout report tab.
            Click(Field<BarItem>(page, "closePreviewItem"));
            Assert.False(Field<XtraTabPage>(page, "tpLayoutReport").PageVisible);
        });
    }

    [Fact]
    public void LayoutsAndLayoutFilesFollowTheProjectLanguage()
    {
        Run(main =>
        {
            Open(main);
            var config = Field<Project>(main, "controller").ProjectConfig;
            // Each nav bar item with a Tag is a report, keyed here by caption. The tag is the
            // object the layout lookup and the file matching are called on.
            var reports = Field<NavBarControl>(main, "navBarControl").Items.Cast<NavBarItem>().Where(i => i.Tag != null).ToDictionary(i => i.Caption, i => i.Tag);
            var chooser = typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportViewer.frmRepxFileChooser").GetMethod("Show", BindingFlags.Static | BindingFlags.Public);
            var results = new List<string>();
            // For each language, the loop records the grid layout's language and title and the
            // matching layout files. Only German has its own layout, so English and French get the
            // neutral one with an empty language. French also matches only the neutral file.
            foreach (var language in new[] { tLanguage.en, tLanguage.de, tLanguage.fr })
            {
                config.SetCurrentLanguageFlag(language);
                ((ILayoutRepositoryRead)reports["Shops"]).GetLayoutByKey("Shop", "Grid Layout", out var layoutLanguage, out var title, out _).Dispose();
                var files = (tFileReference[])Call(reports["Sales list"], "GetMatchingFileReferences", (tLanguage?)language);
                results.Add(layoutLanguage + " " + title + ": " + string.Join(", ", files.Select(f => f.FileName)));
            }
            Assert.Equal(new[] { " Our shops: sales-en.repx, sales.repx", "de Unsere Läden: sales-de.repx, sales.repx", " Our shops: sales.repx" }, results);

            // the only file of the language (or the neutral one) is taken without asking; the user may cancel the choice
            var args = new object[] { Field<object>(main, "controller"), reports["Sales list"], null };
            // With French still current only the neutral file matches, so Show returns true and
            // fills the out argument without a dialog.
            Assert.True((bool)chooser.Invoke(null, args));
            Assert.Equal("sales.repx", ((tFileReference)args[2]).FileName);
            config.SetCurrentLanguageFlag(tLanguage.de);
            // With German two files match, so the dialog opens; Cancel makes Show return false and
            // clears the chosen file.
            InDialog<Form>(dialog => Field<SimpleButton>(dialog, "btnCancel").PerformClick(), f => f.GetType().Name == "frmRepxFileChooser");
            Assert.False((bool)chooser.Invoke(null, args));
            Assert.Null(args[2]);
        });
    }

    [Fact]
    public void SavedParameterValuesAreKeptOnlyWhereTheReportSaysAndBrokenOnesMayBeDeleted()
    {
        // The grid report's saved values file, overwritten below with text that cannot be read as
        // parameters.
        string saved = project.SavedParametersFile(ViewerTestProject.GridId);
        Run(main =>
        {
            Open(main);
            ClickLink(main, "Sales list");
            var page = Page(main);
            ((ComboBoxEdit)Editors(page).Single()).SelectedIndex = 1;
            // The chooser is confirmed as it opens.
            InDialog<Form>(dialog => Field<SimpleButton>(dialog, "btnOK").PerformClick(), f => f.GetType().Name == "frmRepxFileChooser");
            Query(page, "btnShowLayoutReport");
            Assert.Empty(Hint(page));
            // This layout report keeps no parameter values after a successful query.
            Assert.False(File.Exists(project.SavedParametersFile(ViewerTestProject.RepxId)));

            // The broken content makes loading the saved values fail when the Shops page opens.
            File.WriteAllText(saved, "no parameters");
            string question = null;
            InMessageBox(box =>
            {
                question = Field<string>(box, "msgbox_text");
                // Answering Yes to the question removes the broken file, as the last assertion
                // checks.
                box.DialogResult = DialogResult.Yes;
            });
            ClickLink(main, "Shops");
            // The question may come after the page is shown, so messages are pumped for up to
            // about a second (20 × 50 ms) until it appears.
            for (int i = 0; i < 20 && question == null; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            // After the failed load the page stays unusable: the query button is disabled and the
            // info label holds a message.
            Assert.False(Field<SimpleButton>(Page(main), "btnQueryData").Enabled);
            Assert.NotEmpty(Field<Label>(Page(main), "lblInfo").Text);
            Assert.StartsWith("Loading recent parameter values failed.", question);
            Assert.False(File.Exists(saved));
        });
    }
}
