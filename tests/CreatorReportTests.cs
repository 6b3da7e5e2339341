/*
 * Integration tests that drive the report creator's main window through its report jobs, against a
 * project backed by live MariaDB and Firebird tables. CreatorReportProject is the class fixture.
 * It creates and fills the tables, writes the project configuration with both connection strings
 * inserted, and packs it into a project file in a fresh temp directory; on dispose it drops the
 * tables and deletes that directory. Each test calls Run, which opens that project in frmMain and
 * then runs the test's script. Helpers reach private fields and handlers of the forms by name to
 * act as a user would, and each dialog script is given before the action that shows its dialog.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using Ionic.Zip;
using SOLRALOR.Q7;
using SOLRALOR.Q7.Factory;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

// A project with a MariaDB and a Firebird data source and one report group (a data grid, a pivot grid and a layout report), written as
// the creator's SaveProjectToStream writes one; the tests open it where the licence check would let the Open menu go on.
public sealed class CreatorReportProject : IDisposable
{
    /// <summary>
    /// A format string: {0} and {1} take the MariaDB and Firebird connection strings, so every
    /// literal brace around a GUID is doubled to survive string.Format. The Shops provider has an
    /// Int32 parameter Grp defaulting to 1, which the grid test switches to 2 and back. Sales has
    /// no parameters. The single group holds a grid on Shops plus a pivot grid and a layout report
    /// on Sales; the layout report starts with an empty Files list, which the file manager tests
    /// fill.
    /// </summary>
    const string Config = @"<ProjectConfig Version='1' xmlns='urn:CalmetroProj_V1'>
<Languages><Language Id='en' ProjectTitle='Report tests' /><Language Id='de' ProjectTitle='Berichtstests' /></Languages>
<ConnectionProfiles><ConnectionProfile Name='Default' /></ConnectionProfiles>
<ConnectionStrings><ConnectionString Name='Maria' Type='MySQL'><Value Profile='Default'>{0}</Value></ConnectionString>
 <ConnectionString Name='Fire' Type='Firebird'><Value Profile='Default'>{1}</Value></ConnectionString></ConnectionStrings>
<DataProviders>
<DataProviderAssembly InternalName='RShops' AssemblyName='RShops.dll' AssemblyType='Generated'>
 <ConnectionStringReferences><ConnectionStringReference ConnectionStringName='Maria' /></ConnectionStringReferences>
 <DataProvider Id='{{7D1E2F30-4A5B-4C6D-8E7F-90A1B2C3D4E5}}' Comment='Shops'>
  <Parameters ParameterDbPrefix='@'><ParameterInt32 Name='Grp' Default='1' /></Parameters>
  <DataClasses><Class Name='Shop' Multiplicity='ZeroOrMany'>
   <SQL><Command TimeoutSeconds='30' EscapeSequence='$'>SELECT ID, NAME, AMOUNT FROM Q7R_SHOP WHERE GRP = @Grp ORDER BY ID</Command>
    <Columns><Column Number='0' Name='ID' CLRType='System.Int32' Nullable='false' /><Column Number='1' Name='NAME' CLRType='System.String' Nullable='true' />
     <Column Number='2' Name='AMOUNT' CLRType='System.Decimal' Nullable='false' /></Columns></SQL>
   <Properties><DataProperty Name='Id' ColumnNumber='0' Nullable='false' PrimaryKey='true' /><DataProperty Name='Name' ColumnNumber='1' Nullable='true' />
    <DataProperty Name='Amount' ColumnNumber='2' Nullable='false' /></Properties></Class></DataClasses>
 </DataProvider>
</DataProviderAssembly>
<DataProviderAssembly InternalName='RSales' AssemblyName='RSales.dll' AssemblyType='Generated'>
 <ConnectionStringReferences><ConnectionStringReference ConnectionStringName='Fire' /></ConnectionStringReferences>
 <DataProvider Id='{{8E2F3041-5B6C-4D7E-9F80-A1B2C3D4E5F6}}' Comment='Sales'>
  <DataClasses><Class Name='Sale' Multiplicity='ZeroOrMany'>
   <SQL><Command TimeoutSeconds='30' EscapeSequence='$'>SELECT SHOP, POS, AMOUNT FROM Q7R_SALE ORDER BY SHOP, POS</Command>
    <Columns><Column Number='0' Name='SHOP' CLRType='System.Int32' Nullable='false' /><Column Number='1' Name='POS' CLRType='System.Int32' Nullable='false' />
     <Column Number='2' Name='AMOUNT' CLRType='System.Decimal' Nullable='false' /></Columns></SQL>
   <Properties><DataProperty Name='Shop' ColumnNumber='0' Nullable='false' /><DataProperty Name='Pos' ColumnNumber='1' Nullable='false' />
    <DataProperty Name='Amount' ColumnNumber='2' Nullable='false' /></Properties></Class></DataClasses>
 </DataProvider>
</DataProviderAssembly>
</DataProviders>
<Reports><ReportGroup><Titles><Title Language='en' Text='Reports' /><Title Language='de' Text='Berichte' /></Titles>
 <ReportGrid Id='{{9F304152-6C7D-4E8F-8A91-B2C3D4E5F607}}' DataProviderId='{{7D1E2F30-4A5B-4C6D-8E7F-90A1B2C3D4E5}}' SaveParameterValues='true'>
  <Titles><Title Language='en' Text='Shops' /><Title Language='de' Text='Läden' /></Titles></ReportGrid>
 <ReportPivotGrid Id='{{A0415263-7D8E-4F90-9BA2-C3D4E5F60718}}' DataProviderId='{{8E2F3041-5B6C-4D7E-9F80-A1B2C3D4E5F6}}' SaveParameterValues='true'>
  <Titles><Title Language='en' Text='Sales pivot' /><Title Language='de' Text='Verkaufspivot' /></Titles></ReportPivotGrid>
 <ReportRepx Id='{{B1526374-8E9F-4A01-8CB3-D4E5F6071829}}' DataProviderId='{{8E2F3041-5B6C-4D7E-9F80-A1B2C3D4E5F6}}' SaveParameterValues='true'>
  <Titles><Title Language='en' Text='Sales list' /><Title Language='de' Text='Verkaufsliste' /></Titles><Files /></ReportRepx>
</ReportGroup></Reports>
</ProjectConfig>";

    /// <summary>
    /// Dir is unique to each fixture instance and holds everything the tests write; TempDirectory
    /// is handed to frmMain as its project temp directory, and ProjectFile is the packed archive
    /// every Run opens.
    /// </summary>
    public readonly string Dir, ProjectFile, TempDirectory;

    /// <summary>
    /// The order matters: the current directory is set before anything else, the tables are
    /// rebuilt, then the config is written and packed last, so the archive sees the finished
    /// directory.
    /// </summary>
    public CreatorReportProject()
    {
        // as the creator does: the compiler finds ReportDataProviderBase.dll and the DB clients in the current directory
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        // The "N" format gives 32 hex digits without hyphens, so repeated or parallel runs never
        // share a directory.
        Dir = Path.Combine(Path.GetTempPath(), "q7creator-" + Guid.NewGuid().ToString("N"));
        TempDirectory = Path.Combine(Dir, "temp");
        ProjectFile = Path.Combine(Dir, "reports.q7x");
        // The Reports subdirectory exists before Pack runs, alongside ProjectConfig.xml.
        Directory.CreateDirectory(Path.Combine(Dir, "Reports"));
        // The drop is passed true, as in Dispose, unlike the statements that build the table,
        // since a table left over from an earlier run may or may not be there.
        Execute(Maria, true, "DROP TABLE Q7R_SHOP");
        // Group 1 holds shops 1 Alpha 10.50 and 2 Beta 20, and group 2 only shop 3 Gamma. A query
        // with Grp = 1 therefore yields two rows and Grp = 2 one row, which the grid test asserts.
        Execute(Maria, false, "CREATE TABLE Q7R_SHOP (ID INT NOT NULL PRIMARY KEY, GRP INT NOT NULL, NAME VARCHAR(20), AMOUNT DECIMAL(10,2) NOT NULL)",
            "INSERT INTO Q7R_SHOP VALUES (1, 1, 'Alpha', 10.50)", "INSERT INTO Q7R_SHOP VALUES (2, 1, 'Beta', 20)", "INSERT INTO Q7R_SHOP VALUES (3, 2, 'Gamma', 5)");
        Execute(Fire, true, "DROP TABLE Q7R_SALE");
        // Three sales rows: shop 1 has positions 1 and 2, shop 2 has position 1. The pivot export
        // and the designer's count of 3 rest on exactly these rows.
        Execute(Fire, false, "CREATE TABLE Q7R_SALE (SHOP INTEGER NOT NULL, POS INTEGER NOT NULL, AMOUNT DECIMAL(10,2) NOT NULL)",
            "INSERT INTO Q7R_SALE VALUES (1, 1, 10.50)", "INSERT INTO Q7R_SALE VALUES (1, 2, 20)", "INSERT INTO Q7R_SALE VALUES (2, 1, 7)");
        // The two connection strings from Driver fill placeholders {0} and {1} of Config.
        File.WriteAllText(Path.Combine(Dir, "ProjectConfig.xml"), string.Format(Config, Maria, Fire));
        Pack(Dir, ProjectFile);
    }

    /// <summary>
    /// Undoes the constructor: the tables are dropped, and the recursive delete also removes the
    /// temp directory, the saved project copies and the import and export files the tests wrote
    /// under Dir.
    /// </summary>
    public void Dispose()
    {
        Execute(Maria, true, "DROP TABLE Q7R_SHOP");
        Execute(Fire, true, "DROP TABLE Q7R_SALE");
        Directory.Delete(Dir, true);
    }
}

// The creator's report jobs as a user drives them in the real frmMain, behind the licence dialog (see CreatorTests).
public class CreatorReportTests : IClassFixture<CreatorReportProject>
{
    /// <summary>
    /// xUnit creates one fixture for the class and passes the same instance to every test, so all
    /// tests share the tables and the project file; each test reopens that file through Run.
    /// </summary>
    readonly CreatorReportProject project;

    public CreatorReportTests(CreatorReportProject project)
    {
        this.project = project;
    }

    /// <summary>
    /// Single throws when no visible button, or more than one, carries the text, so a changed
    /// caption fails the test instead of clicking another button.
    /// </summary>
    static void Click(Control parent, string text) => All<Button>(parent).Single(b => b.Text == text && b.Visible).PerformClick();

    // the user types YES into the important warning and performs
    static void Confirm() => InDialog<frmImportantWarning>(d =>
    {
        // Confirm is called just before each removing menu click, so this answer is ready when the
        // warning appears.
        Field<TextEdit>(d, "edYES").Text = "YES";
        Field<SimpleButton>(d, "btnPerform").PerformClick();
    });

    // starts the real main window, closes the licence dialog as a user does, opens the project and runs the script
    void Run(Action<frmMain> script) => Driver.Run(main =>
    {
        // The project is open, with its nav bar filled, before the test's script starts.
        Open(main, project.ProjectFile);
        script(main);
    });

    // what miOpen_ItemClick does after its file dialog, with the temp directory frmMain_Load reads from the settings
    void Open(frmMain main, string file)
    {
        // frmMain_Load is not what supplies the temp directory here, so the private field is set
        // by reflection; it has to be set before OpenProject runs.
        typeof(frmMain).GetField("projectTempDirectory", Any).SetValue(main, project.TempDirectory);
        Call(main, "OpenProject", file);
        // Lets messages queued while the project opened be processed before the script inspects
        // the nav bar.
        Application.DoEvents();
    }

    /// <summary>
    /// Returns the controller's live ProjectConfig, so assertions see edits made through pages
    /// without any save. After CloseProject and a new Open, it must be fetched again, as the layout
    /// test does when it re-reads the report.
    /// </summary>
    static ProjectConfig Config(frmMain main) => Field<Project>(main, "controller").ProjectConfig;

    static NavBarControl Nav(frmMain main) => Field<NavBarControl>(main, "navBarControl");

    /// <summary>
    /// Single requires group captions to be unique on the nav bar.
    /// </summary>
    static NavBarGroup Group(frmMain main, string caption) => Nav(main).Groups.Cast<NavBarGroup>().Single(g => g.Caption == caption);

    static NavBarItemLink Link(frmMain main, string group, string caption) => Group(main, group).ItemLinks.Cast<NavBarItemLink>().Single(l => l.Caption == caption);

    /// <summary>
    /// Skip(1) drops each group's first link, the Settings entry, so the arrays list only the
    /// reports in nav bar order.
    /// </summary>
    static string[] Links(frmMain main, string group) => Group(main, group).ItemLinks.Cast<NavBarItemLink>().Skip(1).Select(l => l.Caption).ToArray();

    // a left click on the nav bar's link
    static ucBase Open(frmMain main, string group, string caption)
    {
        // The LinkClicked handler is called directly with event args built from the link, then the
        // page frmMain now shows is returned.
        Call(main, "navBarControl_LinkClicked", Nav(main), new NavBarLinkEventArgs(Link(main, group, caption)));
        Application.DoEvents();
        return Page(main);
    }

    // where the entry of the group caption (link null) or of the link is on the nav bar
    static Rectangle Bounds(frmMain main, NavBarGroup group, NavBarItemLink link)
    {
        // Reads the nav bar's private entries collection by reflection. Each entry exposes public
        // fields Group, Link and Bounds, and a group caption's entry is the one whose Link is
        // null; Single demands exactly one match.
        var entry = Field<IEnumerable>(Nav(main), "entries").Cast<object>().Single(en => en.GetType().GetField("Group").GetValue(en) == group
            && en.GetType().GetField("Link").GetValue(en) == link);
        var bounds = (Rectangle)entry.GetType().GetField("Bounds").GetValue(entry);
        // AutoScrollPosition is zero or negative, so the offset moves stored bounds up by the
        // scrolled amount when the nav bar is scrolled.
        bounds.Offset(Nav(main).AutoScrollPosition);
        return bounds;
    }

    // a left click on the group's caption shows its menu; the menu item (a field of frmMain) is clicked
    static void GroupMenu(frmMain main, string group, string item, string subItem = null)
    {
        var bounds = Bounds(main, Group(main, group), null);
        // A left mouse-down 50 pixels in and 5 pixels down the caption stands in for the user's
        // click on the group.
        Call(main, "navBarControl_MouseDown", Nav(main), new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 50, bounds.Y + 5, 0));
        var menuItem = Field<ToolStripMenuItem>(main, item);
        if (subItem != null)
            menuItem = (ToolStripMenuItem)typeof(frmMain).GetField(subItem, Any)?.GetValue(main) ?? menuItem.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == subItem);
        // The menu shown by the mouse-down is closed before the item's click is performed
        // directly.
        Field<ContextMenuStrip>(main, "menuReportGroup").Close();
        menuItem.PerformClick();
        Application.DoEvents();
    }

    // drags the link and drops it on the lower half of the target link
    static void Drag(frmMain main, NavBarItemLink link, NavBarItemLink target)
    {
        var bounds = Bounds(main, target.Group, target);
        // The point lies 3 pixels above the target link's bottom edge, inside its lower half, and
        // is converted to screen coordinates because DragEventArgs carries screen coordinates.
        var at = Nav(main).PointToScreen(new Point(bounds.X + 50, bounds.Bottom - 3));
        // The dragged link travels in a DataObject, with Move as both the allowed and the chosen
        // effect.
        Raise(Nav(main), "OnDragDrop", new DragEventArgs(new DataObject(link), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
    }

    static T Tab<T>(ucBase page, string tab) where T : Control
    {
        // The tab is selected, and messages processed, before its controls are searched.
        // FirstOrDefault returns null when the page holds no control of type T.
        Field<XtraTabControl>(page, "tcMain").SelectedTabPage = Field<XtraTabPage>(page, tab);
        Application.DoEvents();
        return All<T>(Field<XtraTabPage>(page, tab)).FirstOrDefault();
    }

    static void Query(ucBase page)
    {
        // Selects the parameters tab first, as a user would see it, before pressing Query Data.
        Tab<Control>(page, "tpParameters");
        Field<SimpleButton>(page, "btnQueryData").PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Single requires the data tab to hold exactly one control of type T.
    /// </summary>
    static T Data<T>(ucBase page) => All<T>(Field<XtraTabPage>(page, "tpData")).Single();

    /// <summary>
    /// Builds a Charts group and moves it to the top, so it becomes Reports[0]. It then adds one
    /// report of each kind, edits a report's settings, reorders reports by drag and drop, and
    /// finally removes a report and the whole group, checking both the nav bar and the config after
    /// each step.
    /// </summary>
    [Fact]
    public void ReportGroupsAndReportsAreAddedSetMovedAndRemoved()
    {
        Run(main =>
        {
            var config = Config(main);
            // The add dialog's script is given here and runs when the handler called below opens
            // the dialog.
            InDialog<frmAddReportGroup>(d =>
            {
                Field<TextBox>(d, "edTitle").Text = "Charts";
                ((IButtonControl)d.AcceptButton).PerformClick();
            });
            Call(main, "nbiAddReportGroup_LinkClicked", null, null);
            var page = Open(main, "Charts", "Settings");
            var comment = Field<TextEdit>(page, "edComment");
            comment.Text = "Diagrams";
            // Setting Text alone does not raise Validated, so the event is raised as leaving the
            // editor would, before the comment is read back from the config.
            Raise(comment, "OnValidated", EventArgs.Empty);
            var titles = Field<GridView>(page, "gvReportGroupTitles");
            // Row 1 is the second language, de, following the order of the project's Languages
            // element.
            titles.SetRowCellValue(1, titles.Columns.ColumnByFieldName("Title"), "Diagramme");
            // The new group is appended after Reports, at index 1. The expected string joins the
            // comment with each title as language:text.
            Assert.Equal("Diagrams en:Charts de:Diagramme", config.Reports[1].Comment + string.Concat(config.Reports[1].Titles.Select(t => " " + t.Language + ":" + t.Text)));
            // After the move up, Charts is Reports[0], which the later assertions rely on.
            GroupMenu(main, "Charts", "miMoveReportGroup", "miMoveUpReportGroup");
            Assert.Equal(new[] { "Charts", "Reports" }, config.Reports.Select(g => g.Titles[0].Text));

            // a report of each kind on a data provider the user picks
            foreach (var add in new[] { ("miAddDataGrid", "RShops.Shops", "Shop list"), ("miAddPivotGrid", "RSales.Sales", "Sales chart"), ("miAddReport", "RSales.Sales", "Sales sheet") })
            {
                InDialog<frmAddReport>(d =>
                {
                    var providers = Field<ComboBox>(d, "cbDataProviderClass");
                    // When the text is missing, IndexOf returns -1, which clears the selection
                    // rather than throwing.
                    providers.SelectedIndex = providers.Items.Cast<object>().Select(providers.GetItemText).ToList().IndexOf(add.Item2);
                    Field<TextBox>(d, "edTitle").Text = add.Item3;
                    ((IButtonControl)d.AcceptButton).PerformClick();
                });
                GroupMenu(main, "Charts", add.Item1);
            }
            Assert.Equal(new[] { "Shop list", "Sales chart", "Sales sheet" }, Links(main, "Charts"));
            var reports = config.Reports[0].Items;
            // The item type follows the menu used: grid, pivot grid and layout report, in the
            // order they were added.
            Assert.Equal(new[] { typeof(ProjectConfigReportGroupReportGrid), typeof(ProjectConfigReportGroupReportPivotGrid), typeof(ProjectConfigReportGroupReportRepx) }, reports.Select(r => r.GetType()));
            // DataProviders[1] is RSales. Ids are compared as Guids because the config stores them
            // in braces.
            Assert.Equal(Guid.Parse(config.DataProviders[1].DataProvider[0].Id), Guid.Parse(reports[1].DataProviderId));

            // the report's settings
            page = Open(main, "Charts", "Shop list");
            var settings = Tab<ucReportSettings>(page, "tpSettings");
            // The ID editor shows the Guid without braces, the default "D" format that ToString
            // produces.
            Assert.Equal(Guid.Parse(reports[0].Id).ToString(), Field<TextEdit>(settings, "edID").Text);
            titles = Field<GridView>(settings, "gvReportTitles");
            titles.SetRowCellValue(1, titles.Columns.ColumnByFieldName("Title"), "Ladenliste");
            Field<CheckEdit>(settings, "cbxSaveParameterValues").Checked = false;
            Raise(Field<CheckEdit>(settings, "cbxSaveParameterValues"), "OnValidated", EventArgs.Empty);
            var provider = Field<LookUpEdit>(settings, "luDataProviderClass");
            // Picks the last entry in the lookup's data source; the assertion below expects the
            // RSales provider's id. Answer queues the reply for the message shown once the change
            // is validated.
            provider.EditValue = ((IEnumerable)provider.Properties.DataSource).Cast<object>().Last();
            Answer("OK");
            Raise(provider, "OnValidated", EventArgs.Empty);
            Field<TextEdit>(settings, "edLimitAccessToUserRoles").Text = "Managers";
            Raise(Field<TextEdit>(settings, "edLimitAccessToUserRoles"), "OnValidated", EventArgs.Empty);
            // No Validated event is raised for the notes editor, yet the assertion expects the
            // Notes value in the config.
            Field<ScintillaNET.Scintilla>(settings, "edNotes").Text = "For the managers";
            Assert.Equal(new object[] { "Ladenliste", false, config.DataProviders[1].DataProvider[0].Id, "Managers", "For the managers" },
                new object[] { reports[0].Titles[1].Text, reports[0].SaveParameterValues, reports[0].DataProviderId, reports[0].LimitAccessToUserRoles, reports[0].Notes });

            // drag and drop: the sheet to the top of its group, the chart to the end of the other group
            Drag(main, Link(main, "Charts", "Sales sheet"), Link(main, "Charts", "Settings"));
            Drag(main, Link(main, "Charts", "Sales chart"), Link(main, "Reports", "Sales list"));
            Assert.Equal(new[] { "Sales sheet", "Shop list" }, Links(main, "Charts"));
            Assert.Equal(new[] { "Shops", "Sales pivot", "Sales list", "Sales chart" }, Links(main, "Reports"));
            Assert.Equal(new[] { "Sales sheet", "Shop list" }, config.Reports[0].Items.Select(r => r.Titles[0].Text));
            // Reports now has four items, so the moved chart is at index 3.
            Assert.Equal("Sales chart", config.Reports[1].Items[3].Titles[0].Text);

            Confirm();
            // "Sales chart" is not a frmMain field, so it is found by text among
            // miRemovePivotGrid's drop-down items.
            GroupMenu(main, "Reports", "miRemovePivotGrid", "Sales chart");
            Assert.Equal(new[] { "Shops", "Sales pivot", "Sales list" }, Links(main, "Reports"));
            Confirm();
            GroupMenu(main, "Charts", "miRemoveReportGroup");
            Assert.Equal(new[] { "Reports" }, config.Reports.Select(g => g.Titles[0].Text));
            // No page is shown once the group whose page was open is removed.
            Assert.Null(Page(main));
        });
    }

    /// <summary>
    /// Queries the grid report against MariaDB, cancelling once under a table lock, then exercises
    /// the grid's column menu: title, captions, footer, export, refresh and permanent
    /// customizations. It next does the same for the pivot grid on Firebird, then saves under a new
    /// name and reopens to check that the stored layouts are applied.
    /// </summary>
    [Fact]
    public void GridAndPivotReportsQueryAndKeepTheirLayoutsInTheProject()
    {
        // Both files lie under Dir, so fixture disposal deletes them.
        string text = Path.Combine(project.Dir, "shops.txt"), saved = Path.Combine(project.Dir, "layouts.q7x");
        Run(main =>
        {
            var page = Open(main, "Reports", "Shops");
            // The first parameter editor is Grp, showing its default of 1.
            var grp = All<ucReportParameters>(page).Single().FlowLayoutPanel.Controls[0].Controls[0];
            Assert.Equal("1", grp.Text);

            // Query Data shows its progress and may be cancelled: the shops are locked while the user cancels
            string progress = null;
            // A second connection write-locks the shop table, so the query blocks until the dialog
            // script has cancelled it. The unlock is issued inside the script so the later queries
            // are not blocked.
            using (var locker = Connect(Maria))
            using (var cmd = locker.CreateCommand())
            {
                cmd.CommandText = "LOCK TABLES Q7R_SHOP WRITE";
                cmd.ExecuteNonQuery();
                InDialog<frmProvideReportDataWithProgress>(d =>
                {
                    progress = All<Label>(d).Single().Text;
                    ((IButtonControl)d.CancelButton).PerformClick();
                    cmd.CommandText = "UNLOCK TABLES";
                    cmd.ExecuteNonQuery();
                });
                Query(page);
            }
            // The progress label still reads 0 records because the lock kept every row back.
            Assert.Equal(("Loading data... 0 record(s)", "Query was cancelled by user."), (progress, Hint(page)));
            grp.Text = "2";
            Query(page);
            // With Grp = 2, only shop 3, Gamma, is returned.
            Assert.Equal(new object[] { 1, "Gamma" }, new[] { ((GridView)Data<GridControl>(page).MainView).RowCount, Cell((GridView)Data<GridControl>(page).MainView, 0, "Name") });
            grp.Text = "1";
            Query(page);
            var grid = Data<GridControl>(page);
            var view = (GridView)grid.MainView;
            // Rows come ordered by ID: row 0 is Alpha and row 1 is Beta with 20.
            Assert.Equal(new object[] { "Alpha", 20m }, new[] { Cell(view, 0, "Name"), Cell(view, 1, "Amount") });

            // the column menu
            InDialog<frmEnterTitle>(d =>
            {
                Field<TextEdit>(d, "edTitle").Text = "Our shops";
                d.Close();
            });
            GridMenu(view, 0, -1, "Customize Title...");
            InDialog<frmCustomizeCells>(d =>
            {
                All<Control>(d).Single(c => c.Name == "edCaption").Text = "Shop name";
                ((IButtonControl)d.AcceptButton).PerformClick();
            });
            GridMenu(view, 1, -1, "Customize Cells...");
            GridMenu(view, 0, -1, "Show/Hide Footer Panel");
            // The title is read from the grid's parent, and the caption asserted is that of the
            // Name field.
            Assert.Equal(("Our shops", "Shop name", true), (grid.Parent.Text, view.Columns.ColumnByFieldName("Name").Caption, view.OptionsView.ShowFooter));
            InFileDialog(text, "Save");
            GridMenu(view, 0, -1, "Export", "Text File");
            // The header uses the captions, including the renamed Shop name, and amounts appear
            // with two decimals: 10.50 and 20.00.
            Assert.Equal(new[] { "Id\tShop name\tAmount", "1\tAlpha\t10.50", "2\tBeta\t20.00" }, File.ReadAllLines(text));
            GridMenu(view, 0, -1, "Export", "Text to Clipboard");
            Assert.Equal(File.ReadAllText(text), Clipboard.GetText());
            Execute(Maria, false, "UPDATE Q7R_SHOP SET NAME = 'Alpine' WHERE ID = 1");
            // The finally block restores Alpha even if the refresh throws, since the tables are
            // shared with the other tests.
            try
            {
                GridMenu(view, 0, -1, "Refresh Data");
            }
            finally
            {
                Execute(Maria, false, "UPDATE Q7R_SHOP SET NAME = 'Alpha' WHERE ID = 1");
            }
            // The refresh re-queried the database and picked up the update made just before it.
            Assert.Equal("Alpine", Cell(view, 0, "Name"));

            // the customization made permanent, language neutral and for the current language; the layout list copies and removes them
            GridMenu(view, 0, -1, "Make Customization permanent", "Language-neutral (not present)");
            GridMenu(view, 0, -1, "Make Customization permanent", "For current language (en, not present)");
            var report = Config(main).Reports[0].Items[0];
            // Each entry reads key, usage hint, language and title. The language-neutral entry has
            // no language, which leaves two spaces between the hint and the title.
            Assert.Equal(new[] { "Shop Grid Layout  Our shops", "Shop Grid Layout en Our shops" },
                report.Configuration.Select(c => c.Key + " " + c.UsageHint + " " + (c.LanguageSpecified ? c.Language.ToString() : "") + " " + c.Title));
            string[] listed = null;
            // The rows are captured before any button is pressed. Copy adds a third row, row 2
            // (the copy) is removed, then row 0 (the neutral entry), so only the en entry remains.
            InDialog<frmLayoutConfigList>(d =>
            {
                var list = All<DataGridView>(d).Single();
                listed = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ":" + r.Cells[3].Value).ToArray();
                Answer("OK");
                Click(d, "Copy");
                list.CurrentCell = list.Rows[2].Cells[0];
                Answer("Yes");
                Click(d, "Remove");
                list.CurrentCell = list.Rows[0].Cells[0];
                Answer("Yes");
                Click(d, "Remove");
                d.Close();
            });
            // The layout list opens from the grid report's settings tab.
            Field<SimpleButton>(Tab<ucReportSettings>(page, "tpSettings"), "btnGridLayoutList").PerformClick();
            Assert.Equal(new[] { ":Our shops", "en:Our shops" }, listed);
            Assert.Equal("en", report.Configuration.Single().Language.ToString());

            // the pivot grid on Firebird; its title in the current language names the page
            page = Open(main, "Reports", "Sales pivot");
            // Row 0 of the titles grid is the English title.
            var titles = Field<GridView>(Tab<ucReportSettings>(page, "tpSettings"), "gvReportTitles");
            titles.SetRowCellValue(0, titles.Columns.ColumnByFieldName("Title"), "Sales");
            // The expected page caption is built from the new English title.
            Assert.Equal("Privot Grid 'Sales'", page.GroupBoxCaption);
            Query(page);
            var pivotGrid = Data<PivotGridControl>(page);
            PivotMenu(pivotGrid, "Export", "Text to Clipboard");
            // The pivot export writes 10.5, 20 and 7 without trailing zeros. Splitting with
            // RemoveEmptyEntries drops the empty piece that a trailing newline would leave.
            Assert.Equal(new[] { "Shop\tPos\tAmount", "1\t1\t10.5", "1\t2\t20", "2\t1\t7" }, Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            InDialog<frmEnterTitle>(d =>
            {
                Field<TextEdit>(d, "edTitle").Text = "Sales by shop";
                d.Close();
            });
            PivotMenu(pivotGrid, "Customize Title...");
            PivotMenu(pivotGrid, "Make Customization permanent", "Language-neutral (not present)");

            // saved, closed and opened again: the layouts are found
            InFileDialog(saved, "Save");
            // Save As writes to the path answered in the file dialog; CloseProject must then
            // report true.
            Call(main, "miSaveSaveAs_ItemClick", null, new ItemClickEventArgs(Field<BarItem>(main, "miSaveAs")));
            Assert.True((bool)Call(main, "CloseProject"));
            // After reopening, the pivot's link is titled Sales, since its English title was
            // changed above.
            Open(main, saved);
            page = Open(main, "Reports", "Shops");
            Query(page);
            grid = Data<GridControl>(page);
            // Messages are processed before the grid's title and caption are read.
            Application.DoEvents();
            Assert.Equal(("Our shops", "Shop name"), (grid.Parent.Text, ((GridView)grid.MainView).Columns.ColumnByFieldName("Name").Caption));
            page = Open(main, "Reports", "Sales");
            Query(page);
            // The pivot grid's title is read from its third ancestor.
            Assert.Equal("Sales by shop", Data<PivotGridControl>(page).Parent.Parent.Parent.Text);
        });
    }

    /// <summary>
    /// Manages the layout report's file list: add, import, copy, language and comment, move up,
    /// export, add and remove. It then designs one file without data and saves it, and designs the
    /// only enabled file with data and saves it as a new English file. Finally it saves and reopens
    /// the project to check each file's entry and content.
    /// </summary>
    [Fact]
    public void LayoutReportFilesAreManagedAndDesignedFullSized()
    {
        string import = Path.Combine(project.Dir, "import.repx"), export = Path.Combine(project.Dir, "export.repx"), saved = Path.Combine(project.Dir, "repx.q7x");
        // The imported file content is what the designer later shows for sales.repx.
        File.WriteAllText(import, "<XtraReportsLayout>sales</XtraReportsLayout>");
        Run(main =>
        {
            var page = Open(main, "Reports", "Sales list");
            var report = (ProjectConfigReportGroupReportRepx)Config(main).Reports[0].Items[2];
            // The lambda captures the variable report, so after the reopen reassigns report it
            // resolves file names against the reloaded config.
            Func<string, string> content = name => File.ReadAllText(Field<Project>(main, "controller").GetPhysicalReportFilePath(report.Files.File.Single(f => f.FileName == name)));
            // Add and rename give sales.repx, which receives the import. Copy makes
            // CopyOf_sales.repx, which gets de and German and is moved up to row 0. An export
            // follows, then a third row is added and removed with the answer Yes.
            InDialog<frmRepXFileManager>(d =>
            {
                var files = Field<GridView>(d, "gvReportFileReferences");
                Action<string> click = button => Field<SimpleButton>(d, "btnReportFileReferences" + button).PerformClick();
                click("Add");
                files.SetRowCellValue(0, files.Columns.ColumnByFieldName("FileName"), "sales.repx");
                InFileDialog(import, "Open");
                click("Import");
                click("Copy");
                files.FocusedRowHandle = 1;
                files.SetRowCellValue(1, files.Columns.ColumnByFieldName("Language"), "de");
                files.SetRowCellValue(1, files.Columns.ColumnByFieldName("Comment"), "German");
                click("Up");
                InFileDialog(export, "Save");
                click("Export");
                click("Add");
                files.FocusedRowHandle = 2;
                Answer("Yes");
                click("Remove");
                d.Close();
            });
            Field<SimpleButton>(page, "btnReportFileManager").PerformClick();
            // Up moved the copy first. sales.repx has neither language nor comment, which leaves
            // three spaces before True.
            Assert.Equal(new[] { "CopyOf_sales.repx de German True", "sales.repx   True" },
                report.Files.File.Select(f => f.FileName + " " + (f.LanguageSpecified ? f.Language.ToString() : "") + " " + f.Comment + " " + f.Enabled));
            // The exported file has exactly the imported content.
            Assert.Equal(File.ReadAllText(import), File.ReadAllText(export));

            // the designer without data on the file the user picks, closed saving the edited layout
            InDialog<frmRepXFileManager>(d =>
            {
                // Row 1 is sales.repx, since the copy was moved above it.
                Field<GridView>(d, "gvReportFileReferences").FocusedRowHandle = 1;
                Field<SimpleButton>(d, "btnOK").PerformClick();
            });
            Field<SimpleButton>(page, "btnDesigner").PerformClick();
            var designer = Field<ucEndUserReportDesigner>(main, "fullSizedUserControl");
            var layout = All<TextBox>(designer).Single();
            // The designer's text box holds the imported layout, and the controller is still set
            // while the designer is shown full sized.
            Assert.Equal(("<XtraReportsLayout>sales</XtraReportsLayout>", false), (layout.Text, Field<object>(main, "controller") == null));
            layout.Text = "<XtraReportsLayout>sales 2</XtraReportsLayout>";
            // The confirm script picks saving and closing before the designer's Close item is
            // clicked.
            InDialog<frmConfirm>(d => Click(d, "Save layout and close the full screen designer tool."));
            All<ToolStrip>(designer).SelectMany(t => t.Items.OfType<ToolStripMenuItem>()).Single(i => i.Text == "Close").PerformClick();
            Assert.Null(Field<ucBase>(main, "fullSizedUserControl"));
            // Saving wrote the edited layout back to sales.repx.
            Assert.Equal(layout.Text, content("sales.repx"));

            // with data, on the only enabled file, saved as a new English file
            InDialog<frmRepXFileManager>(d =>
            {
                var files = Field<GridView>(d, "gvReportFileReferences");
                // Disabling row 0, the copy, leaves sales.repx as the only enabled file.
                files.SetRowCellValue(0, files.Columns.ColumnByFieldName("Enabled"), false);
                d.Close();
            });
            Field<SimpleButton>(page, "btnReportFileManager").PerformClick();
            Field<SimpleButton>(page, "btnDesignerWithData").PerformClick();
            designer = Field<ucEndUserReportDesigner>(main, "fullSizedUserControl");
            var data = (BindingSource)Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(designer, "xrDesignPanel").Report.DataSource;
            // The report's data source exposes a Sale list holding the three Firebird rows.
            Assert.Equal(3, ((IList)data.DataSource.GetType().GetProperty("Sale").GetValue(data.DataSource)).Count);
            layout = All<TextBox>(designer).Single();
            // The designer starts from the layout saved in the previous step.
            Assert.Equal(content("sales.repx"), layout.Text);
            layout.Text = "<XtraReportsLayout>sales en</XtraReportsLayout>";
            // Choosing Save layout as opens a file manager dialog inside the confirm dialog, so
            // its script is given before the confirm button is clicked.
            InDialog<frmConfirm>(d =>
            {
                InDialog<frmRepXFileManager>(m =>
                {
                    Field<TextEdit>(m, "edFileName").Text = "sales-en.repx";
                    Field<LookUpEdit>(m, "luLanguage").EditValue = "en";
                    Field<CheckEdit>(m, "cbxEnabled").Checked = true;
                    Field<SimpleButton>(m, "btnOK").PerformClick();
                });
                Click(d, "Save layout as... and close the full screen designer tool.");
            });
            All<ToolStrip>(designer).SelectMany(t => t.Items.OfType<ToolStripMenuItem>()).Single(i => i.Text == "Close").PerformClick();
            Assert.Null(Field<ucBase>(main, "fullSizedUserControl"));

            // the layout files are kept in the project
            InFileDialog(saved, "Save");
            Call(main, "miSaveSaveAs_ItemClick", null, new ItemClickEventArgs(Field<BarItem>(main, "miSaveAs")));
            Assert.True((bool)Call(main, "CloseProject"));
            Open(main, saved);
            report = (ProjectConfigReportGroupReportRepx)Config(main).Reports[0].Items[2];
            // After reopening, the disabled copy, sales.repx and the new English file are all
            // listed, in that order.
            Assert.Equal(new[] { "CopyOf_sales.repx de False", "sales.repx  True", "sales-en.repx en True" },
                report.Files.File.Select(f => f.FileName + " " + (f.LanguageSpecified ? f.Language.ToString() : "") + " " + f.Enabled));
            // The copy still holds the imported text, sales.repx the first designer edit, and
            // sales-en.repx the last edit.
            Assert.Equal(new[] { "<XtraReportsLayout>sales</XtraReportsLayout>", "<XtraReportsLayout>sales 2</XtraReportsLayout>", layout.Text },
                report.Files.File.Select(f => content(f.FileName)));
        });
    }

    /// <summary>
    /// Checks the file manager's naming rules: unique names, a case-insensitive duplicate check, a
    /// name pattern, and copy names that fit the original's length.
    /// </summary>
    [Fact]
    public void RepxFileNamesFollowThePatternStayUniqueAndCopiesGetFreeNames()
    {
        string[] names = null, errors = null;
        // With ".repx" the name has 50 characters. The expected copies keep that length by
        // dropping leading characters: "CopyOf_" (7) plus 38 x plus ".repx" is 50, and
        // "Copy_1_Of_" (10) plus 35 x plus ".repx" is 50 as well.
        string x45 = new string('x', 45);
        Run(main =>
        {
            InDialog<frmRepXFileManager>(d =>
            {
                var files = Field<GridView>(d, "gvReportFileReferences");
                var name = files.Columns.ColumnByFieldName("FileName");
                Action<string> click = button => Field<SimpleButton>(d, "btnReportFileReferences" + button).PerformClick();
                click("Add");
                // A second Add before the first row is renamed throws the uniqueness error.
                var duplicate = Assert.Throws<ArgumentException>(() => click("Add")).Message;
                files.SetRowCellValue(0, name, x45 + ".repx");
                click("Copy");
                click("Copy");
                // The upper-case form of an existing name is rejected as a duplicate, and
                // sales.txt is rejected by the name pattern.
                errors = new[] { duplicate, Assert.Throws<ArgumentException>(() => files.SetRowCellValue(1, name, x45.ToUpper() + ".REPX")).Message,
                    Assert.Throws<ArgumentException>(() => files.SetRowCellValue(1, name, "sales.txt")).Message };
                names = Enumerable.Range(0, files.RowCount).Select(r => (string)files.GetRowCellValue(r, name)).ToArray();
                d.Close();
            });
            // The file manager opens from the layout report's page, with the dialog script already
            // given.
            Field<SimpleButton>(Open(main, "Reports", "Sales list"), "btnReportFileManager").PerformClick();
        });
        // The assertions run after Run returns, on values the dialog script captured.
        Assert.Equal(new[] { x45 + ".repx", "CopyOf_" + x45.Substring(7) + ".repx", "Copy_1_Of_" + x45.Substring(10) + ".repx" }, names);
        Assert.Equal(new[] { "File names must be unique.", "File names must be unique." }, errors.Take(2));
        Assert.StartsWith("A valid report layout file name must contain only word characters", errors[2]);
    }
}
