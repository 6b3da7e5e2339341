/*
 * These tests drive the ReportCreator's main form through each data source task a user can start:
 * adding, editing settings, compiling, moving and removing. Each test runs inside Run on a new
 * MySQL project. It builds sources and data classes through the reflection helpers Call and UI,
 * performs the user's clicks, and then asserts on the project config, the nav bar captions and the
 * source's AssemblyStatus. Modal dialogs are answered by InDialog handlers, each registered before
 * the action that opens its dialog. A refusal is captured either as message box text through
 * Answer or as an exception message through Refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRALOR.Q7;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using Xunit;
using static Driver;

// The data source jobs of the ReportCreator as a user drives them: add (nav item), its settings page, recreate (compile),
// move and remove from the data source's menu. Compiled against MariaDB (MySQL).
[Collection("Test collection for ViewerTests")]
public class CreatorSourceTests
{
    // the dialog's OK button; a refused input shows its message box, whose text is returned
    static string AddAssemblyOK(frmAddAssembly f)
    {
        // Stays null when the click raises no message box, so a null entry means the name was
        // accepted.
        string refused = null;
        // The answer handler is set before the click because the message box appears during
        // PerformClick.
        Answer("OK", text => refused = text);
        ((IButtonControl)f.AcceptButton).PerformClick();
        // Lets queued window messages run so the dialog's reaction to the click is finished before
        // returning.
        Application.DoEvents();
        return refused;
    }

    /// <summary>
    /// GetBaseException walks the InnerException chain, so a refusal wrapped by a reflection call
    /// still yields the dialog's own message.
    /// </summary>
    static string Refused(Action act) => Assert.ThrowsAny<Exception>(act).GetBaseException().Message;

    // the data source's menu of the group with the caption (Creator.DataSourceMenu serves "Shops")
    static void MenuOf(frmMain main, string group, string item)
    {
        // The mouse down at the group's point opens its context menu. The strip is closed before
        // the item is clicked, and PerformClick still runs the item's handler.
        Mouse(Nav(main), "OnMouseDown", NavPoint(main, group));
        var menu = Field<ContextMenuStrip>(main, "menuAssembly");
        menu.Close();
        menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == item).PerformClick();
        Application.DoEvents();
    }

    // one data class with its own query: enough for the factory to compile the provider
    static void AddDataClass(object provider) =>
        Call(Call(Call(provider, "CreateNewDataClass", null, "Shop", tMultiplicity.Item1, null, true), "get_UISQLCommand"), "set_CommandText", "SELECT 1 AS ID");

    /// <summary>
    /// Index 0 is the project's first source, which the tests see as "Shops".
    /// </summary>
    static object Source(Project project, int index) => ((System.Collections.IList)UI(project, "GetUIAssemblies"))[index];

    /// <summary>
    /// Returns the status enum's name, compared with "NotLoaded", "Loaded" and
    /// "LoadedNeedRecompile".
    /// </summary>
    static string Status(Project project, int index) => Call(Source(project, index), "get_AssemblyStatus").ToString();

    [Fact]
    public void DataSourceIsAddedFromTheNavBarUnderAValidUniqueName()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var refused = new List<string>();
            InDialog<frmAddAssembly>(f =>
            {
                // The names are refused in order: a lone space counts as empty, a leading digit
                // fails the name pattern, and "SHOPS" clashes with "Shops", so uniqueness ignores
                // case.
                foreach (var name in new[] { " ", "1st", "SHOPS" })
                {
                    Field<TextBox>(f, "edName").Text = name;
                    refused.Add(AddAssemblyOK(f));
                }
                Field<TextBox>(f, "edName").Text = "Stock";
                Field<TextBox>(f, "edComment").Text = "the stock";
                ((IButtonControl)f.AcceptButton).PerformClick();
            });
            ClickLink(main, "Add Data Source...");
            // Three refusals in three tries, and the fourth name, "Stock", went through.
            Assert.Equal(new[] { Messages.MsgNameMustNotBeEmpty, Messages.MsgNamePatternNotMatched, Messages.MsgNameMustBeUnique }, refused);
            // Skip(4) passes over the captions ahead of the data source groups. The new source
            // follows Shops with its own Settings link.
            Assert.Equal(new[] { "Shops", "Settings", "Stock", "Settings" }, NavCaptions(main).Skip(4));
            var added = project.ProjectConfig.DataProviders[1];
            // The assembly file name is the internal name plus ".dll".
            Assert.Equal(new[] { "Stock", "Stock.dll", "the stock", "Db" }, new[] { added.InternalName, added.AssemblyName, added.Comment, added.ConnectionStringReferences[0].ConnectionStringName });
        });
    }

    [Fact]
    public void SettingsPageRenamesCommentsAndRelinksTheDataSourceWhichCompilesOnLeavingWhenTheUserAsks()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            // A second connection, Db2, gives the lookup something to relink to.
            UI(project, "ProjectConfigConnectionStringAddNew", "Db2", tConnectionStringType.MySQL);
            // Sales gets a data class so the source can compile later.
            AddDataClass(Call(Source(project, 0), "AddNewDataProviderGen", "Sales"));
            Call(main, "ReflectProjectMenu");
            ClickLink(main, "Settings");
            var page = Assert.IsType<ucAssemblySettingsGen>(Page(main));
            var name = Field<TextEdit>(page, "edInternalName");
            Assert.Equal("Shops", name.Text);
            // Stock is added after the page opened, so "stock" below clashes only by case.
            UI(project, "AssemblyGenAddNew", "Stock", "Db", null);
            // Clearing the dirty flag lets the next asserts show that refused names change
            // nothing.
            Call(project, "SetDirty", false);
            var refused = new List<string>();
            foreach (var bad in new[] { "", "1st", "stock" })
            {
                name.Text = bad;
                // A refused name surfaces as an exception when the editor loses focus.
                refused.Add(Refused(() => Leave(name)));
            }
            Assert.Equal(new[] { Messages.MsgNameMustNotBeEmpty, Messages.MsgNamePatternNotMatched, Messages.MsgNameMustBeUnique }, refused);
            Assert.False((bool)Call(project, "get_IsDirty"));
            name.Text = "Outlets";
            Leave(name);
            // Only the accepted rename marks the project dirty.
            Assert.True((bool)Call(project, "get_IsDirty"));
            Field<TextEdit>(page, "edComment").Text = "all outlets";
            Leave(Field<TextEdit>(page, "edComment"));
            var lookup = Field<LookUpEdit>(page, "luConnectionString");
            lookup.ShowPopup();
            var popup = Field<DevExpress.XtraEditors.Popup.PopupListBoxForm>(lookup, "popupForm", typeof(PopupBaseEdit));
            // Picks the popup row whose item Name is "Db2", rather than relying on its position.
            popup.ListBox.SelectedIndex = ((ListBox)popup.ListBox).Items.Cast<object>().Select(i => (string)Call(i, "get_Name")).ToList().IndexOf("Db2");
            popup.ClosePopup();
            Leave(lookup);
            // The renamed group now lists its provider Sales before the Stock group.
            Assert.Equal(new[] { "Outlets", "Settings", "Sales", "Stock", "Settings" }, NavCaptions(main).Skip(4));
            var source = project.ProjectConfig.DataProviders[0];
            Assert.Equal(new[] { "Outlets", "Outlets.dll", "all outlets", "Db2" }, new[] { source.InternalName, source.AssemblyName, source.Comment, source.ConnectionStringReferences[0].ConnectionStringName });

            // leaving the page compiles the not loaded data source only when the user setting asks
            var settings = (System.Configuration.SettingsBase)typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.Properties.Settings").GetProperty("Default").GetValue(null);
            // With auto compile off, leaving the page keeps the source NotLoaded.
            settings["AutoCompileAssembly"] = false;
            ClickLink(main, "Project Settings");
            Assert.Equal("NotLoaded", Status(project, 0));
            settings["AutoCompileAssembly"] = true;
            // Returning to the page and leaving it again with the setting on compiles it.
            ClickLink(main, "Settings");
            ClickLink(main, "Project Settings");
            Assert.Equal("Loaded", Status(project, 0));
        });
    }

    [Fact]
    public void RecreateFromTheMenuCompilesOrShowsTheFactorysMessages()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var sales = Call(Source(project, 0), "AddNewDataProviderGen", "Sales");
            string shown = null;
            // The first accept starts the compile, the dialog's only text box then holds the
            // factory's message, and the second accept closes the dialog.
            Func<frmCompileAssembly, string> compile = f =>
            {
                ((IButtonControl)f.AcceptButton).PerformClick();
                var text = All<TextBox>(f).Single().Text;
                ((IButtonControl)f.AcceptButton).PerformClick();
                return text;
            };
            InDialog<frmCompileAssembly>(f => shown = compile(f));
            DataSourceMenu(main, "miCompileAssembly");
            // With no data class, the factory refuses and nothing loads.
            Assert.Equal("Cannot generate; No DataClasses are declared", shown);
            Assert.Equal("NotLoaded", Status(project, 0));

            AddDataClass(sales);
            // Clears the dirty flag so a cancelled compile can be seen to leave the project
            // untouched.
            Call(project, "SetDirty", false);
            InDialog<frmCompileAssembly>(f => ((IButtonControl)f.CancelButton).PerformClick());
            DataSourceMenu(main, "miCompileAssembly");
            Assert.Equal("NotLoaded", Status(project, 0));
            Assert.False((bool)Call(project, "get_IsDirty"));
            InDialog<frmCompileAssembly>(f => shown = compile(f));
            DataSourceMenu(main, "miCompileAssembly");
            // A successful compile shows the OK word, loads the source and dirties the project.
            Assert.Equal(Messages.WordOK, shown);
            Assert.Equal("Loaded", Status(project, 0));
            Assert.True((bool)Call(project, "get_IsDirty"));
            // a change needs recompiling: the group's icon follows
            var icon = Nav(main).Groups[1].LargeImage;
            // Changing a provider's comment after loading marks the source as needing a recompile.
            Call(sales, "set_Comment", "Sales list");
            Assert.Equal("LoadedNeedRecompile", Status(project, 0));
            Assert.NotSame(icon, Nav(main).Groups[1].LargeImage);
        });
    }

    [Fact]
    public void DataSourcesMoveAndGoOnlyWhenNoReportUsesThemAndTheUserTypedYes()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            // Stock is the second source. Its Sales provider feeds a data grid report, so Stock is
            // in use.
            var stock = UI(project, "AssemblyGenAddNew", "Stock", "Db", null);
            var sales = Call(stock, "AddNewDataProviderGen", "Sales");
            Call(UI(project, "ReportGroupAddNew", "Lists"), "AddNewReportDataGrid", Call(sales, "get_Id"), "Sales list");
            Call(main, "ReflectProjectMenu");

            // The data source menu acts on Shops, so Down puts Stock first and Up restores the
            // order.
            DataSourceMenu(main, "miMoveAssembly", "Down");
            Assert.Equal(new[] { "Stock", "Shops" }, project.ProjectConfig.DataProviders.Select(d => d.InternalName));
            DataSourceMenu(main, "miMoveAssembly", "Up");
            Assert.False(Field<ToolStripMenuItem>(main, "miMoveDownAssembly").Enabled);
            Assert.Equal(new[] { "Shops", "Settings", "Stock", "Settings", "Sales" }, NavCaptions(main).Skip(4).Take(5));

            // Removing Stock is refused while the report uses its provider.
            Assert.Equal(Messages.MsgCannotDeleteDataSourceIsUse, Refused(() => MenuOf(main, "Stock", "miRemoveAssembly")));
            // Opening Shops' settings page means the removal must close that page first.
            ClickLink(main, "Settings");
            string compiled = null;
            Compiled(m => compiled = m);
            bool enabledByNo = true;
            InDialog<frmImportantWarning>(f =>
            {
                // The perform button stays disabled until "yes" is typed.
                Field<TextEdit>(f, "edYES").Text = "no";
                enabledByNo = Field<SimpleButton>(f, "btnPerform").Enabled;
                Field<TextEdit>(f, "edYES").Text = "yes";
                Click(f, "btnPerform");
            });
            DataSourceMenu(main, "miRemoveAssembly");
            Assert.False(enabledByNo);
            Assert.NotNull(compiled);    // closing the page of the not loaded data source compiled it first
            Assert.Null(Page(main));
            // Only Stock remains, and its group is now the first after the skipped captions.
            Assert.Equal(new[] { "Stock" }, project.ProjectConfig.DataProviders.Select(d => d.InternalName));
            Assert.Equal(new[] { "Stock", "Settings", "Sales" }, NavCaptions(main).Skip(4).Take(3));
            // an import that cannot copy its file leaves the project as it was, so it still saves
            Assert.ThrowsAny<Exception>(() => UI(project, "AssemblyCustAddNew", "Custom", System.IO.Path.Combine(Temp, "missing.dll"), null));
            Assert.Equal(new[] { "Stock" }, project.ProjectConfig.DataProviders.Select(d => d.InternalName));
        });
    }
}
