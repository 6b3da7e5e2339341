/*
 * Drives the creator's main window through its project jobs. Each test runs inside Run with a
 * frmMain and calls its menu handlers by name. Replies to dialogs and message boxes are registered
 * just before the call that opens them. Afterwards the test checks the window caption, the
 * controller field and files on disk. Project files go to a directory made per test instance in
 * the constructor and deleted, with everything in it, by Dispose. Settings are shared between
 * runs, so WithSetting puts the user's value back and saves it even when the test fails.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using SOLRALOR.Q7;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

// the creator's project jobs as a user drives them in the real frmMain behind the licence dialog: the project menu (new, open, save, close, exit),
// the current language and connection profile, application settings, logging, about, help, first steps and the last exception
[Collection("Test collection for ViewerTests")]
public class CreatorProjectTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
    /// directory; xUnit makes a new class instance for every test.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "q7creator-project-" + Guid.NewGuid().ToString("N"));

    public CreatorProjectTests() => Directory.CreateDirectory(dir);

    /// <summary>
    /// The delete is recursive, so the saved .q7x and .bak files inside the directory go with it.
    /// </summary>
    public void Dispose() => Directory.Delete(dir, true);

    /// <summary>
    /// Settings.Default is reached by reflection on frmMain's assembly, so the Settings type is
    /// never named at compile time; GetValue(null) reads the static property.
    /// </summary>
    static SettingsBase Settings => (SettingsBase)typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.Properties.Settings").GetProperty("Default").GetValue(null);

    // runs the test with the user setting's value, then saves the value the user had
    static void WithSetting(string name, object value, Action test)
    {
        // The old value is read before it is overwritten so that the finally block can restore it.
        var old = Settings[name];
        Settings[name] = value;
        try { test(); }
        finally
        {
            // The old value is restored and then saved, so the stored settings hold the user's
            // value again even if a test changed it mid-run, as the .bak test does.
            Settings[name] = old;
            Settings.Save();
        }
    }

    // a menu item the licence check hides: the handler it is wired to
    static void Menu(frmMain main, string handler, string item = null) =>
        Call(main, handler, null, item == null ? null : new ItemClickEventArgs(Field<BarItem>(main, item)));

    /// <summary>
    /// Points projectTempDirectory at Temp, creating that directory first, before calling the New
    /// handler, then reads the controller the handler set. Callers that later open another project
    /// must read controller again.
    /// </summary>
    static Project New(frmMain main)
    {
        Directory.CreateDirectory(Temp);
        typeof(frmMain).GetField("projectTempDirectory", Any).SetValue(main, Temp);
        Menu(main, "miNew_ItemClick");
        return Field<Project>(main, "controller");
    }

    // the user types the path into the next file dialog and presses its button ("Save", "Open")
    static void InFileDialog(string path, string button)
    {
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        // The callback only binds to a form whose type name is DialogForm, so no other window is
        // taken for the file dialog.
        InDialog<Form>(dialog =>
        {
            // The exact type check excludes ComboBox subclasses, and the DropDown style picks the
            // editable path box; Single throws if there is not exactly one.
            All<ComboBox>(dialog).Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Only a visible button with that text counts, so hidden buttons with the same text
            // are ignored.
            All<Button>(dialog).Single(b => b.Text == button && b.Visible).PerformClick();
        }, f => f.GetType().Name == "DialogForm");
    }

    // the user's choice in frmConfirm
    static void Choose(string choice) => InDialog<frmConfirm>(f => All<Button>(f).Single(b => b.Text == choice).PerformClick());

    // the names of the project's languages or connection profiles, the current one first
    static string[] Names(Project controller, string list, string name) => ((IEnumerable)UI(controller, "get_" + list)).Cast<object>()
        .OrderBy(o => !(bool)Call(o, "get_IsCurrent")).Select(o => (string)Call(o, "get_" + name)).ToArray();

    /// <summary>
    /// Takes one project through New, Save, an edit, Save, Save As, Open and Close, and checks the
    /// caption each time. The caption is the title, then " - ", then "[Modified] " while unsaved,
    /// then the path.
    /// </summary>
    [Fact]
    public void ProjectIsCreatedSavedSavedAsOpenedAndClosedWithTheCaptionShowingFileAndState()
    {
        string file = Path.Combine(dir, "a.q7x"), copy = Path.Combine(dir, "b.q7x");
        Run(main =>
        {
            var title = Field<string>(main, "caption");
            var controller = New(main);
            // A fresh project counts as modified and has no file, so the caption ends with the
            // unspecified-path message.
            Assert.Equal(title + " - [" + Messages.WordModified + "] " + Messages.MsgUnspecifiedProjectFilePath, main.Text);
            // Save on a project without a file asks for a path, so the file dialog reply is
            // registered first.
            InFileDialog(file, "Save");
            Menu(main, "miSaveSaveAs_ItemClick", "miSave");
            Assert.Equal(title + " - " + file, main.Text);
            UI(controller, "ProjectConfigConnectionProfileAddNew", "Test");
            Assert.Equal(title + " - [" + Messages.WordModified + "] " + file, main.Text);
            Menu(main, "miSaveSaveAs_ItemClick", "miSave");
            Assert.Equal(title + " - " + file, main.Text);
            // Save As always asks, and afterwards the caption names b.q7x instead of a.q7x.
            InFileDialog(copy, "Save");
            Menu(main, "miSaveSaveAs_ItemClick", "miSaveAs");
            Assert.Equal(title + " - " + copy, main.Text);

            InFileDialog(file, "Open");
            Menu(main, "miOpen_ItemClick");
            // Open replaces the controller, so it is read again. The Test profile saved earlier is
            // back, and Default, the current profile, sorts first.
            controller = Field<Project>(main, "controller");
            Assert.Equal(title + " - " + file, main.Text);
            Assert.Equal(new[] { "Default", "Test" }, Names(controller, "ProjectConfigConnectionProfiles", "Name"));

            // After Close the controller field is null and the caption is the bare title, with no
            // state or path.
            Menu(main, "miClose_ItemClick");
            Assert.Null(Field<Project>(main, "controller"));
            Assert.Equal(title, main.Text);
        });
    }

    /// <summary>
    /// Each reply is registered before the Close or Exit that triggers it, in the order the dialogs
    /// appear.
    /// </summary>
    [Fact]
    public void ClosingOrExitingAChangedProjectAsksToSaveAndDontCloseKeepsItOpen()
    {
        string file = Path.Combine(dir, "a.q7x");
        Run(main =>
        {
            var controller = New(main);
            // The first Close is refused in frmConfirm. The second discards changes, but its
            // Yes/No question is answered No. The same controller and the modified mark survive
            // both, and only the third Close, answered Yes, clears controller.
            Choose(Messages.MsgDontCloseProject);
            Menu(main, "miClose_ItemClick");
            Choose(Messages.MsgDontSaveAndCloseProject);
            Answer("No");
            Menu(main, "miClose_ItemClick");
            Assert.Same(controller, Field<Project>(main, "controller"));
            Assert.Contains(Messages.WordModified, main.Text);
            Choose(Messages.MsgDontSaveAndCloseProject);
            Answer("Yes");
            Menu(main, "miClose_ItemClick");
            Assert.Null(Field<Project>(main, "controller"));

            // Save on a project without a file asks for one; then the window closes
            New(main);
            // On an unnamed project, "save and close" leads from frmConfirm to the file dialog.
            // Then the file is written, controller becomes null and Exit hides the form.
            Choose(Messages.MsgSaveAndCloseProject);
            InFileDialog(file, "Save");
            Menu(main, "miExit_ItemClick");
            Assert.True(File.Exists(file));
            Assert.Null(Field<Project>(main, "controller"));
            Assert.False(main.Visible);
        });
    }

    /// <summary>
    /// With the setting false, a save leaves no a.q7x.bak. Once it is set to true, the next save
    /// copies the file's previous bytes to the .bak and then writes new content; the content
    /// differs because a profile was added.
    /// </summary>
    [Fact]
    public void SaveKeepsThePreviousFileAsBakOnlyWhenTheUserSettingAsks()
    {
        string file = Path.Combine(dir, "a.q7x");
        WithSetting("WriteBakBeforeSave", false, () => Run(main =>
        {
            var controller = New(main);
            // SaveProjectAs is called directly, which gives the project a file without the dialog.
            Call(controller, "SaveProjectAs", file);
            UI(controller, "ProjectConfigConnectionProfileAddNew", "Test");
            Menu(main, "miSaveSaveAs_ItemClick", "miSave");
            Assert.False(File.Exists(file + ".bak"));
            var previous = File.ReadAllBytes(file);
            // The setting is changed mid-run without a second WithSetting; the outer finally still
            // restores and saves the original value.
            Settings["WriteBakBeforeSave"] = true;
            UI(controller, "ProjectConfigConnectionProfileAddNew", "Other");
            Menu(main, "miSaveSaveAs_ItemClick", "miSave");
            Assert.Equal(previous, File.ReadAllBytes(file + ".bak"));
            Assert.NotEqual(previous, File.ReadAllBytes(file));
        }));
    }

    /// <summary>
    /// Runs with fixedCulture false and true. Switching language always moves the UI culture to fr,
    /// but the formatting culture follows only without fixedCulture.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CurrentLanguageAndConnectionProfileAreSwitchedFromTheProjectMenu(bool fixedCulture)
    {
        // Both thread cultures are saved here and restored in finally, so later tests don't run
        // with French.
        var culture = Thread.CurrentThread.CurrentCulture;
        var uiCulture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Run(main =>
            {
                // as started with /FixedCulture
                typeof(frmMain).GetField("fixedCulture", Any).SetValue(main, fixedCulture);
                var controller = New(main);
                UI(controller, "ProjectConfigLanguageAddNew", tLanguage.fr);
                UI(controller, "ProjectConfigConnectionProfileAddNew", "Test");
                var french = (string)UI(controller, "GetLanguageNameById", tLanguage.fr);
                // Captured after New and before any switch; with fixedCulture the culture must
                // still equal this at the end.
                var before = Thread.CurrentThread.CurrentCulture;
                foreach (var (item, text) in new[] { ("miCurrentLanguage", french), ("miCurrentConnectionProfile", "Test") })
                {
                    // A mouse-down on the Project group's caption must open menuProject. The menu
                    // is closed again before the submenu item with the French language name or the
                    // profile name is clicked.
                    Mouse(Nav(main), "OnMouseDown", NavPoint(main, Field<NavBarGroup>(main, "nbgProject").Caption));
                    var menu = Field<ContextMenuStrip>(main, "menuProject");
                    Assert.True(menu.Visible);
                    menu.Close();
                    Field<ToolStripMenuItem>(main, item).DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == text).PerformClick();
                }
                // Names puts the current entry first, so index 0 is the one just picked.
                Assert.Equal(french, Names(controller, "ProjectConfigLanguages", "LanguageName")[0]);
                Assert.Equal("Test", Names(controller, "ProjectConfigConnectionProfiles", "Name")[0]);
                Assert.Equal("fr", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal(fixedCulture ? before.Name : "fr", Thread.CurrentThread.CurrentCulture.Name);
                // The menu is opened once more before its captions are read; they then show the
                // chosen language and profile in the localized texts.
                Mouse(Nav(main), "OnMouseDown", NavPoint(main, Field<NavBarGroup>(main, "nbgProject").Caption));
                Field<ContextMenuStrip>(main, "menuProject").Close();
                Assert.Equal(Messages.MsgCurrentLanguage(french), Field<ToolStripMenuItem>(main, "miCurrentLanguage").Text);
                Assert.Equal(Messages.MsgCurrentConnectionProfile("Test"), Field<ToolStripMenuItem>(main, "miCurrentConnectionProfile").Text);
            });
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }

    /// <summary>
    /// The profile is typed with spaces and in lower case. The setting stores "test" trimmed, and
    /// the profile "Test" becomes current, so the match ignores case.
    /// </summary>
    [Fact]
    public void ApplicationSettingsMakeThePreferredConnectionProfileCurrent()
    {
        WithSetting("PreferredConnectionProfile", "", () => Run(main =>
        {
            var controller = New(main);
            UI(controller, "ProjectConfigConnectionProfileAddNew", "Test");
            // The dialog callback is registered before the menu call that opens
            // frmApplicationSettings; the accept button confirms the typed value.
            InDialog<frmApplicationSettings>(f =>
            {
                Field<TextBox>(f, "edPreferredConnectionProfile").Text = " test ";
                ((IButtonControl)f.AcceptButton).PerformClick();
            });
            Menu(main, "miApplicationSettings_ItemClick");
            Assert.Equal("test", Settings["PreferredConnectionProfile"]);
            Assert.Equal("Test", Names(controller, "ProjectConfigConnectionProfiles", "Name")[0]);
        }));
    }

    [Fact]
    public void AboutShowsTheTrialStateAndFirstStepsOpenFromMenuAndStartPage()
    {
        Run(main =>
        {
            string about = null;
            InDialog<frmAbout>(f =>
            {
                // Labels are joined with "|", so EndsWith checks that the trial-expired text is
                // exactly the last label.
                about = string.Join("|", All<Label>(f).Select(l => l.Text));
                f.Close();
            });
            Menu(main, "miAbout_ItemClick");
            Assert.Contains("ReportCreator", about);
            Assert.EndsWith("|" + Messages.MsgTrialExpired, about);
            // The first-steps dialog is opened once from the menu and once from the start page
            // link. A new dialog callback is registered before each opener, and each time the
            // single text box must start with the first step.
            foreach (var open in new Action[] { () => Menu(main, "miFirstSteps_ItemClick"), () => Call(main, "linkLabelReadFirstSteps_LinkClicked", null, null) })
            {
                string text = null;
                InDialog<frmFirstSteps>(f =>
                {
                    text = All<TextBox>(f).Single().Text;
                    f.Close();
                });
                open();
                Assert.StartsWith("1. Create a new project", text);
            }
        });
    }

    [Fact]
    public void LastExceptionGoesToTheClipboardAndAMessageBox()
    {
        Run(main =>
        {
            New(main);
            Exception error;
            // The exception is thrown and caught so that it carries a stack trace and an inner
            // exception, like a real error.
            try { throw new InvalidOperationException("broken", new IOException("inner")); }
            catch (Exception ex) { error = ex; }
            ((IMainFormFunctions)main).ShowException(error);
            // The hint label shows only the outer message, "broken".
            Assert.Equal("broken", Field<Label>(main, "lblHint").Text);
            string text = null;
            // The callback keeps the message box text before OK is pressed. The text must equal
            // FormatExceptionText, include the inner IOException and match the clipboard.
            Answer("OK", t => text = t);
            Call(main, "miShowLastException_Click", null, EventArgs.Empty);
            Assert.Equal(GlobalExceptionHandler.FormatExceptionText(error), text);
            Assert.Contains("System.IO.IOException: inner", text);
            Assert.Equal(text, Clipboard.GetText());
        });
    }

    [Fact]
    public void HelpAsksForTheProgramsHelpFile()
    {
        Run(main =>
        {
            // Mono starts its help viewer (chmsee) and says so in a message box where there is none
            string text = null;
            Answer("OK", t => text = t);
            Menu(main, "miHelp_ItemClick");
            // Only the quoted help file name is checked, so any path before it in the message
            // doesn't matter.
            Assert.Contains("'\"ReportCreator.chm\"'", text);
        });
    }

    [Fact]
    public void LoggingWindowShowsTheTraceOfTheLastCreatedProvider()
    {
        // The sample project is disposed after the run. Its temp directory is given to frmMain
        // before OpenProject, so the project's own folder is used.
        using (var project = new CreatorReportProject())
            Run(main =>
            {
                typeof(frmMain).GetField("projectTempDirectory", Any).SetValue(main, project.TempDirectory);
                Call(main, "OpenProject", project.ProjectFile);
                var report = Nav(main).Groups.Cast<NavBarGroup>().Single(g => g.Caption == "Reports").ItemLinks.Cast<NavBarItemLink>().Single(l => l.Caption == "Shops");
                // Opening the Shops report from the Reports group creates its provider; the
                // logging window shown afterwards traces that provider's query.
                Call(main, "navBarControl_LinkClicked", Nav(main), new NavBarLinkEventArgs(report));
                Menu(main, "miLogging_ItemClick");
                var logging = Field<frmLogging>(main, "frmLogging");
                Assert.True(logging.Visible);
                Tab(Page(main), "tcMain", "tpParameters");
                Click(Page(main), "btnQueryData");
                // DoEvents processes pending window messages before the log list is read.
                Application.DoEvents();
                var log = Field<ListBoxControl>(logging, "lbLog");
                var lines = Enumerable.Range(0, log.Items.Count).Select(i => log.Items[i].ToString()).ToList();
                // The first log line names the report, and a later one reports the Shop query's
                // two rows.
                Assert.Equal("Start tracing: Shops", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("1> Completed query 'Shop': 2 row(s)"));
                logging.Close();
            });
    }
}
