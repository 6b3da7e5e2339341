using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ScintillaNET;
using SOLRALOR.Q7;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

// The project settings page (nav item "Project Settings") as a user drives it: languages, connection profiles, connection strings
// with their values and the connection string editor, notes.
[Collection("Test collection for ViewerTests")]
public class CreatorSettingsTests
{
    static ucBase OpenSettings(frmMain main)
    {
        ClickLink(main, "Project Settings");
        return Page(main);
    }

    static GridView View(ucBase page, string name) => Field<GridView>(page, name);

    // clicks the value cell (its editor opens), then the editor's "..." button; the connection string editor does the action
    static void EditValue(GridView values, int row, Action<frmEditConnectionString> act)
    {
        // the handler must be in place before the click that opens the dialog.
        InDialog<frmEditConnectionString>(act);
        ClickCell(values, row, "Value");
        var grid = Grid(values);
        // the grid keeps its editors among its controls and only the open one is visible; Single
        // throws when none or more than one is.
        All<Button>(grid.Controls.OfType<ButtonEdit>().Single(b => b.Visible)).Single(b => b.Text == "...").PerformClick();
    }

    // fills the editor's fields as a user does (typing and leaving each), tests the connection and returns the message it shows
    static string Test(frmEditConnectionString f, params (string field, string text)[] fields)
    {
        foreach (var (field, text) in fields)
        {
            var edit = Field<BaseEdit>(f, field);
            edit.Text = text;
            Leave(edit);
        }
        // stays null when no message box appears.
        string message = null;
        // set before the click so the box is answered when it opens.
        Answer("OK", m => message = m);
        Click(f, "btnTestConnection");
        return message;
    }

    // the text box of the cell editor open on the view
    static TextBox Editor(GridView view) => Field<TextBox>(Grid(view).Controls.OfType<TextEdit>().Single(e => e.Visible), "TextBox", typeof(TextEdit));

    // clicks the cell twice (its editor opens) and types the text into the editor, which it returns
    static TextBox Type(GridView view, int row, string field, string text)
    {
        ClickCell(view, row, field);
        ClickCell(view, row, field);
        var box = Editor(view);
        box.Text = text;
        return box;
    }

    // the key as the message loop hands it on: the control's and its parents' key handling first (dialog keys), then its KeyDown
    static void Press(Control control, Keys key)
    {
        var message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
        // 0x100 is WM_KEYDOWN; a Tab or Enter that the box or a parent takes as a dialog key
        // reports MessageProcessed and gets no KeyDown, so no key is handled twice.
        if (control.PreProcessControlMessage(ref message) != PreProcessControlState.MessageProcessed)
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
    }

    /// <summary>
    /// one value per row, joined by commas: rows German and English give "German,English"; a null
    /// cell gives an empty item.
    /// </summary>
    static string Text(GridView view, string field) => string.Join(",", Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(Cell(view, i, field))));

    static void Restoring(Action test)
    {
        // the language test switches this thread's cultures; they come back even when an assertion
        // fails, so later tests in the collection don't run under "de".
        var culture = Thread.CurrentThread.CurrentCulture;
        var uiCulture = Thread.CurrentThread.CurrentUICulture;
        try { test(); }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }

    [Fact]
    public void LanguagesAreAddedMovedMadeCurrentAndRemovedAfterConfirmation() => Restoring(() => Run(main =>
    {
        var project = NewProject(main, tConnectionStringType.MySQL, Maria);
        var page = OpenSettings(main);
        var languages = View(page, "gvProjectConfigLanguages");
        Assert.Equal("German/True", Text(languages, "LanguageName") + "/" + Text(languages, "IsCurrent"));
        Pick(Field<ComboBoxEdit>(page, "cbLanguages"), "English");
        Click(page, "btnProjectConfigLanguagesAdd");
        // an added language leaves the combo, so it can't be added twice.
        Assert.DoesNotContain("English", Field<ComboBoxEdit>(page, "cbLanguages").Properties.Items.Cast<string>());
        Click(page, "btnProjectConfigLanguagesUp");
        Assert.Equal("English,German", Text(languages, "LanguageName"));
        Assert.Equal(new[] { "en", "de" }, project.ProjectConfig.Languages.Select(l => l.Id.ToString()));
        ClickCell(languages, 0, "LanguageName");
        // the name has no setter: a key typed on it opens no editor
        Raise(Grid(languages), "OnKeyPress", new KeyPressEventArgs('x'));
        Assert.False(Grid(languages).IsCurrentCellInEditMode);
        Click(page, "btnProjectConfigLanguagesDown");
        Assert.Equal("German,English", Text(languages, "LanguageName"));

        // the current language is the UI's and the formatting culture, but for /FixedCulture only the UI's
        ClickCell(languages, 1, "IsCurrent");
        // only one language is current; making one current clears the others.
        Assert.Equal("False,True", Text(languages, "IsCurrent"));
        Assert.Equal("en/en", Thread.CurrentThread.CurrentUICulture.Name + "/" + Thread.CurrentThread.CurrentCulture.Name);
        Assert.Equal("&Project", Field<DevExpress.XtraBars.BarItem>(main, "miProject").Caption);
        // reflection stands in for starting with /FixedCulture; from here a current language
        // changes only the UI culture, so the formatting culture stays "en".
        typeof(frmMain).GetField("fixedCulture", Any).SetValue(main, true);
        ClickCell(languages, 0, "IsCurrent");
        Assert.Equal("de/en", Thread.CurrentThread.CurrentUICulture.Name + "/" + Thread.CurrentThread.CurrentCulture.Name);
        Assert.Equal("&Projekt", Field<DevExpress.XtraBars.BarItem>(main, "miProject").Caption);

        // removing asks first; the current one removed, the first left becomes current; the last one stays
        string asked = null;
        Answer("No", m => asked = m);
        Click(page, "btnProjectConfigLanguagesRemove");
        Assert.Equal(Messages.MsgQConfirmDeleteLanguage, asked);
        Assert.Equal("German,English", Text(languages, "LanguageName"));
        Answer("Yes");
        Click(page, "btnProjectConfigLanguagesRemove");
        Assert.Equal("English/True", Text(languages, "LanguageName") + "/" + Text(languages, "IsCurrent"));
        Answer("Yes");
        // the answer is "Yes", so the refusal comes from removing the last language, not from
        // declining.
        Assert.Equal(Messages.MsgCannotRemoveLastLanguageKey, Assert.Throws<ApplicationException>(() => Click(page, "btnProjectConfigLanguagesRemove")).Message);
    }));

    [Fact]
    public void ConnectionProfilesAreAddedMovedMadeCurrentAndRemovedWithTheirValues() => Run(main =>
    {
        var project = NewProject(main, tConnectionStringType.MySQL, Maria);
        var page = OpenSettings(main);
        var profiles = View(page, "gvProjectConfigConnectionProfiles");
        Click(page, "btnProjectConfigConnectionProfilesAdd");
        Click(page, "btnProjectConfigConnectionProfilesAdd");
        // new profile names get a number to stay unique.
        Assert.Equal("Default,NewProfile,NewProfile1", Text(profiles, "Name"));
        // Up moves the focused row, the one added last.
        Click(page, "btnProjectConfigConnectionProfilesUp");
        Assert.Equal("Default,NewProfile1,NewProfile", Text(profiles, "Name"));
        ClickCell(profiles, 1, "Name");
        Click(page, "btnProjectConfigConnectionProfilesDown");
        Assert.Equal(new[] { "Default", "NewProfile", "NewProfile1" }, project.ProjectConfig.ConnectionProfiles.Select(p => p.Name));
        ClickCell(profiles, 1, "IsCurrent");
        Assert.Equal("False,True,False", Text(profiles, "IsCurrent"));

        // a profile with values: the cascade is confirmed through the controller's callback; the current one removed, the first becomes current
        Tab(page, "tcMain", "tpConnectionStrings");
        Click(page, "btnProjectConfigConnectionStringValuesAdd");
        var values = View(page, "gvProjectConfigConnectionStringValues");
        Assert.Equal("Default,NewProfile", Text(values, "Profile"));
        Tab(page, "tcMain", "tpGeneral");
        string asked = null;
        Answer("No", m => asked = m);
        Click(page, "btnProjectConfigConnectionProfilesRemove");
        Assert.Equal(Messages.MsgQConfirmCascadeDeleteConnectionStringValue, asked);
        Answer("Yes");
        Click(page, "btnProjectConfigConnectionProfilesRemove");
        // NewProfile was current, so Default, the first left, becomes current.
        Assert.Equal("Default,NewProfile1/True,False", Text(profiles, "Name") + "/" + Text(profiles, "IsCurrent"));
        Assert.Equal("Default", Text(values, "Profile"));
        Assert.Equal(new[] { "Default" }, project.ProjectConfig.ConnectionStrings.Single().Value.Select(v => v.Profile));

        // a name typed, Tab, then a comment typed: the first key opens the comment's editor and goes into it
        Press(Type(profiles, 1, "Name", "Test"), Keys.Tab);
        Raise(Grid(profiles), "OnKeyPress", new KeyPressEventArgs('l'));
        var comment = Editor(profiles);
        // SelectedText inserts at the caret after the opening key, so 'l' and "ocal" make "local".
        comment.SelectedText = "ocal";
        Press(comment, Keys.Enter);
        Assert.Equal("Test local", project.ProjectConfig.ConnectionProfiles[1].Name + " " + project.ProjectConfig.ConnectionProfiles[1].Comment);
        // a profile without values gets the plain delete question, not the cascade one.
        Answer("Yes", m => asked = m);
        Click(page, "btnProjectConfigConnectionProfilesRemove");
        Assert.Equal(Messages.MsgQConfirmDelete, asked);
        Assert.Equal(Messages.MsgCannotRemoveLastConnectionProfile, Assert.Throws<ApplicationException>(() => Click(page, "btnProjectConfigConnectionProfilesRemove")).Message);
    });

    [Fact]
    public void NotesAreThoseOfTheProject() => Run(main =>
    {
        var project = NewProject(main, tConnectionStringType.MySQL, Maria);
        UI(project, "set_Notes", "read me");
        // clears the dirty flag so the check below sees only what opening the page does.
        Call(project, "SetDirty", false);
        var notes = Field<Scintilla>(OpenSettings(main), "edNotes");
        Assert.Equal("read me", notes.Text);
        // loading the notes into the editor must not mark the project dirty.
        Assert.False(Field<bool>(project, "dirty"));
        notes.Text = "read me first";
        Assert.Equal("read me first", project.ProjectConfig.Notes);
        Assert.True(Field<bool>(project, "dirty"));
    });

    [Fact]
    public void ConnectionStringsGetAValuePerProfileAndLanguageAndAreRemovedUnlessInUse() => Run(main =>
    {
        var project = NewProject(main, tConnectionStringType.MySQL, Maria);
        var page = OpenSettings(main);
        Click(page, "btnProjectConfigConnectionProfilesAdd");
        Tab(page, "tcMain", "tpConnectionStrings");
        var strings = View(page, "gvProjectConfigConnectionStrings");
        var values = View(page, "gvProjectConfigConnectionStringValues");
        // typed values are kept when the user clicks another cell
        Type(values, 0, "Value", Maria + ";Pooling=false");
        ClickCell(strings, 0, "Name");
        Type(strings, 0, "Comment", "local MariaDB");
        // leaving the strings grid commits the typed comment.
        ClickCell(values, 0, "Profile");
        Assert.Equal(Maria + ";Pooling=false", project.ProjectConfig.GetConnectionStringValue("Db", out var db));
        Assert.Equal("local MariaDB", db.Comment);
        Click(page, "btnProjectConfigConnectionStringsAdd");
        // a new string is named NewConnection and has type SqlClient.
        Assert.Equal("Db,NewConnection/MySQL,SqlClient", Text(strings, "Name") + "/" + Text(strings, "Type"));
        // Enter writes a typed value and stays in the row
        Press(Type(strings, 0, "Comment", "MariaDB"), Keys.Enter);
        // row handle 0: Enter didn't move the focus to the next row.
        Assert.Equal("MariaDB/0", db.Comment + "/" + strings.FocusedRowHandle);
        // a value confirmed, another string and back: the values show from the first column, the focused one being the wide last one;
        // the columns fill the grid (within its border), profile and language keeping their widths, the value (with its "..." button) the rest
        Press(Type(values, 0, "Value", Maria + ";Pooling=false"), Keys.Enter);
        ClickCell(strings, 1, "Name");
        ClickCell(strings, 0, "Name");
        var shown = Grid(values);
        // profile 150 and language 120 wide; the value column's right edge stops one pixel inside
        // the client area, e.g. at 399 for a width of 400.
        Assert.Equal((150, 120, shown.ClientSize.Width - 1), (shown.GetColumnDisplayRectangle(0, false).Width, shown.GetColumnDisplayRectangle(1, false).Width,
            shown.GetColumnDisplayRectangle(2, false).Right));
        ClickCell(strings, 1, "Name");
        Click(page, "btnProjectConfigConnectionStringValuesAdd");
        SetCell(values, 0, "LanguageSpecificName", "German");
        // a new value of a SqlClient string starts with this default.
        Assert.Equal("NewProfile/German/Integrated Security=True;MultipleActiveResultSets=True", Text(values, "Profile") + "/" + Text(values, "LanguageSpecificName") + "/" + Text(values, "Value"));
        var saved = project.ProjectConfig.ConnectionStrings[1].Value.Single();
        // the language is kept as its id, "de" for German.
        Assert.Equal("NewProfile de", saved.Profile + " " + saved.LanguageSpecific);

        // a value and a string go after confirmation; a string a data source uses stays
        Answer("No");
        Click(page, "btnProjectConfigConnectionStringValuesRemove");
        Answer("Yes");
        Click(page, "btnProjectConfigConnectionStringValuesRemove");
        Assert.Equal(0, values.RowCount);
        Answer("Yes");
        // removes NewConnection, the focused string; the values grid then shows Db's.
        Click(page, "btnProjectConfigConnectionStringsRemove");
        Assert.Equal("Db", Text(strings, "Name"));
        Assert.Equal("Default", Text(values, "Profile"));
        // Db is the connection string of the project's data source.
        Assert.Equal(Messages.MsgCannotRemoveConnectionStringInUse, Assert.Throws<ApplicationException>(() => Click(page, "btnProjectConfigConnectionStringsRemove")).Message);
    });

    [Fact]
    public void TheEditorBuildsEachTypesStringFieldByFieldAndTestsTheConnection() => Run(main =>
    {
        var project = NewProject(main, tConnectionStringType.MySQL, Maria);
        var page = OpenSettings(main);
        Tab(page, "tcMain", "tpConnectionStrings");
        var strings = View(page, "gvProjectConfigConnectionStrings");
        var values = View(page, "gvProjectConfigConnectionStringValues");
        string message = null;
        Func<tConnectionStringType, Action<frmEditConnectionString>, string> edit = (type, act) =>
        {
            Click(page, "btnProjectConfigConnectionStringsAdd");
            // the type goes on the row just added, the last one.
            SetCell(strings, strings.RowCount - 1, "Type", type);
            Click(page, "btnProjectConfigConnectionStringValuesAdd");
            EditValue(values, 0, act);
            return Text(values, "Value");
        };

        // MySQL and Firebird connect; OK takes the built string, which the editor shows again
        Assert.Equal("server=127.0.0.1;port=3306;database=q7test;user id=q7test;password=q7test", edit(tConnectionStringType.MySQL, f =>
        {
            Assert.True(Field<XtraTabPage>(f, "tpSettingsMySQL").PageVisible);
            message = Test(f, ("edMySQL_Host", "127.0.0.1"), ("edMySQL_Port", "3306"), ("edMySQL_Database", "q7test"), ("edMySQL_UserID", "q7test"), ("edMySQL_Password", "q7test"));
            Click(f, "btnOK");
        }));
        Assert.Equal(Messages.MsgTestConnectionSucceeded, message);
        EditValue(values, 0, f =>
        {
            message = Field<BaseEdit>(f, "edMySQL_Database").Text;
            Click(f, "btnCancel");
        });
        // the editor parses the saved string back into its fields.
        Assert.Equal("q7test", message);
        Assert.Equal("data source=localhost;initial catalog=/var/lib/firebird/3.0/data/q7test.fdb;character set=UTF8;user id=Q7TEST;password=q7test", edit(tConnectionStringType.Firebird, f =>
        {
            message = Test(f, ("edFirebirdDataSource", "localhost"), ("edFirebirdDatabase", "/var/lib/firebird/3.0/data/q7test.fdb"), ("cbFirebirdCharset", "UTF8"),
                ("edFirebirdUser", "Q7TEST"), ("edFirebirdPassword", "q7test"));
            Click(f, "btnOK");
        }));
        Assert.Equal(Messages.MsgTestConnectionSucceeded, message);

        // no SQL Server or Oracle here: the client's own message; Cancel keeps the value
        Assert.Equal("Integrated Security=True;MultipleActiveResultSets=True", edit(tConnectionStringType.SqlClient, f =>
        {
            // the .invalid top-level domain never resolves, so the test fails with the client's
            // own error instead of connecting.
            message = Test(f, ("edMS_SQL_DataSource", "nohost.invalid"), ("edMS_SQL_InitialCatalog", "q7"));
            Click(f, "btnCancel");
        }));
        // Cancel leaves the value at its SqlClient default.
        Assert.NotEqual(Messages.MsgTestConnectionSucceeded, message);
        Assert.Equal("Direct=True;server=localhost;port=1521;sid=q7;user id=q7", edit(tConnectionStringType.Devart, f =>
        {
            message = Test(f, ("edOracleServer", "localhost"), ("edOraclePort", "1521"), ("edOracleSID", "q7"), ("edOracleUserID", "q7"));
            Click(f, "btnOK");
        }), StringComparer.OrdinalIgnoreCase);
    });
}
