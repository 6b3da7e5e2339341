/*
 * Drives the provider editor of a project built by NewProject with a connection type and string.
 * AddProvider adds a data source and returns its editor page. Steps then set the page's controls
 * and leave each edited one so its value is taken, and Saved reads the project XML back to check
 * what was stored. Dialogs and message boxes are answered by callbacks registered before the click
 * that opens them. Tests that query the server run inside WithTables with the MariaDB or Firebird
 * connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ScintillaNET;
using SOLRALOR.Q7;
using SOLRALOR.Q7.ReportCreator;
using SOLRALOR.Q7.ReportCreator.Dialogs;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

// The data provider jobs of the ReportCreator as a user drives them: the real frmMain behind the licence dialog, a new project (made
// where the licence check would let the New menu go on) with a connection string and a data source, then the nav bar, its menus,
// the dialogs and the provider editor's own controls. Tables Q7P_* in MariaDB (MySQL) and Firebird.
[Collection("Test collection for ViewerTests")]
public class CreatorProviderTests
{
    /// <summary>
    /// Adds Sales and Stock and sets up Stock's settings tab. The test then drags Stock above
    /// Sales, fails to remove Sales because a report uses it, and removes Stock after the
    /// important-warning dialog.
    /// </summary>
    [Fact]
    public void ProviderIsAddedSetUpMovedByDragAndDropAndRemovedUnlessInUse()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            AddProvider(main, "Sales");
            string compiled = null;
            // The Compiled callback is registered before Stock is added. It receives the message
            // that nothing could be generated, since no data class exists yet.
            Compiled(m => compiled = m);
            var page = AddProvider(main, "Stock");
            Assert.Equal("Cannot generate; No DataClasses are declared", compiled);
            // New providers appear in the nav bar after Shops and Settings, in the order they were
            // added.
            Assert.Equal(new[] { "Project", "Project Settings", "Add Data Source...", "Add Report Group...", "Shops", "Settings", "Sales", "Stock" }, NavCaptions(main));
            Assert.IsType<ucDataProviderGen>(page);
            Assert.Equal(Messages.MsgDataProvider("Stock"), page.GroupBoxCaption);

            // the settings tab
            Tab(page, "tcMain", "tpSettings");
            // The parameter prefix starts as "@"; it is changed to "?" below, and the saved XML
            // must hold "?".
            Assert.Equal("@", Field<TextEdit>(page, "edParameterDbPrefix").Text);
            var comment = Field<TextEdit>(page, "edGeneralComment");
            comment.Text = "Stock list";
            // The comment is left and validated; afterwards the group box caption shows the
            // comment, Stock list, instead of the name.
            Leave(comment);
            Raise(comment, "OnValidated", EventArgs.Empty);
            // a typed timeout is taken when the user leaves it; the transaction box shows its tick as clicked, and the timeout again once ticked
            var timeout = Field<SpinEdit>(page, "edTransactionTimeoutSeconds");
            // The text is typed into the SpinEdit's inner TextBox, as a user would, rather than
            // set through EditValue.
            var timeoutText = All<TextBox>(timeout).Single();
            timeoutText.Text = "30";
            Leave(timeout);
            var transactions = Field<CheckEdit>(page, "cbxUseExplicitTransactions");
            var tick = All<CheckBox>(transactions).Single();
            // Transactions start ticked, as the first click leaves them False. Unticked, the
            // isolation combo is disabled and the timeout box is empty. The second click ticks
            // them again and brings back the typed 30.
            Raise(tick, "OnClick", EventArgs.Empty);
            Leave(transactions);
            Assert.False(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel").Enabled);
            // Tick, editor and timeout are read as one string, for example "False False " while
            // the timeout is empty.
            Assert.Equal("False False ", tick.Checked + " " + transactions.Checked + " " + timeoutText.Text);
            Raise(tick, "OnClick", EventArgs.Empty);
            Leave(transactions);
            Assert.Equal("True True 30", tick.Checked + " " + transactions.Checked + " " + timeoutText.Text);
            Pick(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel"), "ReadCommitted");
            Leave(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel"));
            Field<TextEdit>(page, "edParameterDbPrefix").Text = "?";
            Leave(Field<TextEdit>(page, "edParameterDbPrefix"));
            // The SpinEdit value is given as a decimal, and 10 is saved as the ExtraSetting value
            // "10".
            Field<SpinEdit>(page, "edExtraSetting_ProgressCountAfterRows").EditValue = 10m;
            Leave(Field<SpinEdit>(page, "edExtraSetting_ProgressCountAfterRows"));
            Field<Scintilla>(page, "edNotes").Text = "counted weekly";
            Assert.Equal(Messages.MsgDataProvider("Stock list"), page.GroupBoxCaption);
            // The six values set above are read from the saved provider, in order: transactions
            // on, isolation level, timeout, prefix, progress count and notes.
            var saved = Saved(project, "Stock list");
            Assert.Equal(new[] { "true", "ReadCommitted", "30", "?", "10", "counted weekly" }, new[] {
                Attr(saved, "TransactionSettings", "UseExplicitTransactions"), Attr(saved, "TransactionSettings", "IsolationLevel"),
                Attr(saved, "TransactionSettings", "TimeoutSeconds"), Attr(saved, "Parameters", "ParameterDbPrefix"),
                Attr(saved, "ExtraSettings/ExtraSetting", "Value"), Attr(saved, "Notes", null) });

            // dragged above Sales
            var link = Nav(main).Groups[1].ItemLinks[2];
            // DragEventArgs carries screen coordinates, so the nav bar point of Sales is converted
            // with PointToScreen.
            var target = Nav(main).PointToScreen(NavPoint(main, "Sales", true));
            // Stock's link, the third item of group 1, is wrapped in a DataObject; the allowed and
            // the requested effect are both Move.
            var drag = new DragEventArgs(new DataObject(link), 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move);
            Raise(Nav(main), "OnDragOver", drag);
            // DragOver must accept the move before DragDrop is raised with the same arguments.
            Assert.Equal(DragDropEffects.Move, drag.Effect);
            Raise(Nav(main), "OnDragDrop", drag);
            Assert.Equal(new[] { "Shops", "Settings", "Stock list", "Sales" }, NavCaptions(main).Skip(4));
            // The new order shows both in the nav bar and in the project's DataProvider list.
            Assert.Equal(new[] { "Stock list", "Sales" }, project.ProjectConfig.DataProviders[0].DataProvider.Select(p => p.Comment));

            // a report on Sales keeps it; Stock list goes once the user typed YES
            var group = UI(project, "ReportGroupAddNew", "Lists");
            // The report on Sales uses the second provider's Id, because after the drag Sales is
            // second in the list.
            Call(group, "AddNewReportDataGrid", Guid.Parse(project.ProjectConfig.DataProviders[0].DataProvider[1].Id), "Sales list");
            var inUse = Assert.Throws<InvalidOperationException>(() => DataSourceMenu(main, "miRemoveDataProvider", "Sales"));
            Assert.Equal(Messages.MsgCannotDeleteProviderClassInUse, inUse.Message);
            // The lower-case "yes" is accepted, as the removal that follows succeeds.
            InDialog<frmImportantWarning>(f =>
            {
                Field<TextEdit>(f, "edYES").Text = "yes";
                Click(f, "btnPerform");
            });
            // An empty Compiled callback is set before the removal, so the earlier one no longer
            // records messages.
            Compiled(m => { });
            DataSourceMenu(main, "miRemoveDataProvider", "Stock list");
            // The removed provider's page was the one shown, so no page is left open.
            Assert.Null(Page(main));
            Assert.Equal(new[] { "Shops", "Settings", "Sales" }, NavCaptions(main).Skip(4).Take(3));
            Assert.Equal(new[] { "Sales" }, project.ProjectConfig.DataProviders[0].DataProvider.Select(p => p.Comment));
        });
    }

    /// <summary>
    /// Adds one parameter of each of eight types and sets a default for each. It then covers string
    /// limits, the nullable and visible flags, titles per language, constant and SQL proposals,
    /// order and removal, and checks the saved XML.
    /// </summary>
    [Fact]
    public void ParametersOfEveryTypeKeepTheirSettingsTitlesAndProposals()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            UI(project, "ProjectConfigLanguageAddNew", tLanguage.en);
            var page = AddProvider(main, "Sales");
            // Row indexes below follow this list: row 2 is Int64, row 3 Date and row 7 Boolean.
            var types = new[] { "String", "Int32", "Int64", "Date", "DateTime", "Guid", "Decimal", "Boolean" };
            foreach (var type in types)
                AddParameter(page, "P" + type, type);
            var gv = Field<GridView>(page, "gvParameters");
            Assert.Equal(types.Select(t => "P" + t), Enumerable.Range(0, gv.RowCount).Select(r => Cell(gv, r, "Name")));

            // the default in the editor the type shows, the string's length and empty-to-null
            var defaults = new object[] { "abc", 42m, 10000000000m, new DateTime(2020, 5, 6), new DateTime(2020, 5, 6, 7, 8, 9), "0f8fad5b-d9cb-469f-a165-70867728950e", 1.5m };
            // editors[i] pairs with defaults[i] for rows 0 to 6. String and Guid use the string
            // editor, the integer and decimal types the numeric one, Date and DateTime the date
            // editor; Boolean is set separately.
            var editors = new[] { "edParamSettingsDefaultString", "edParamSettingsDefaultNumeric", "edParamSettingsDefaultNumeric", "edParamSettingsDefaultDateTime",
                "edParamSettingsDefaultDateTime", "edParamSettingsDefaultString", "edParamSettingsDefaultNumeric" };
            for (int i = 0; i < defaults.Length; i++)
            {
                gv.FocusedRowHandle = i;
                var editor = Field<BaseEdit>(page, editors[i]);
                // Each editor must be visible for its row, which checks that the focused type
                // picks the editor.
                Assert.True(editor.Visible, editors[i]);
                editor.EditValue = defaults[i];
                Leave(editor);
            }
            gv.FocusedRowHandle = 7;
            Pick(Field<ImageComboBoxEdit>(page, "cbParamSettingsDefaultBool"), "False");
            Leave(Field<ImageComboBoxEdit>(page, "cbParamSettingsDefaultBool"));
            // Boolean offers no proposal mode, so the combo and its panel are not both visible.
            Assert.False(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode").Visible && Field<Control>(page, "flowLayoutPanelParamSettingsProposalMode").Visible);
            gv.FocusedRowHandle = 2;
            // Clearing the Int64 default leaves its numeric editor empty.
            Click(page, "btnParamSettingsClearDefault");
            Assert.Equal("", All<TextBox>(Field<SpinEdit>(page, "edParamSettingsDefaultNumeric")).Single().Text);
            gv.FocusedRowHandle = 0;
            // For the string row, max length 20 and empty-to-null are saved as MaxInputLen and
            // TurnEmptyOrWhitespaceToNull.
            Field<SpinEdit>(page, "edParamSettingsMaxInputLen").EditValue = 20m;
            Leave(Field<SpinEdit>(page, "edParamSettingsMaxInputLen"));
            Field<CheckEdit>(page, "cbxParamSettingsEmptyToNull").Checked = true;

            // nullable and visible are clicked in the grid; titles and hints per language
            gv.FocusedRowHandle = 3;
            gv.FocusedColumn = Field<GridColumn>(page, "colParametersNullable");
            Call(gv, "RaiseClick");
            gv.FocusedColumn = Field<GridColumn>(page, "colParametersIsUIVisible");
            Call(gv, "RaiseClick");
            var titles = Field<GridView>(page, "gvParamTitles");
            // With English added, the titles grid lists German first; row 1 gets the English title
            // and hint.
            Assert.Equal(new object[] { "German", "English" }, new[] { Cell(titles, 0, "LanguageName"), Cell(titles, 1, "LanguageName") });
            SetCell(titles, 1, "Title", "Since");
            SetCell(titles, 1, "Hint", "First day");

            // Int32: constant proposals with display names, another value may be entered
            gv.FocusedRowHandle = 1;
            Pick(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode"), "Constants");
            Assert.True(Field<XtraTabPage>(page, "tpParamProposalsConstants").PageVisible);
            // Values 1, 2 and 3 are added; DoEvents lets the grid handle its messages after each
            // add.
            foreach (var value in new[] { "1", "2", "3" })
            {
                Field<TextEdit>(page, "edParamProposalsConstsNewParamValue").Text = value;
                Click(page, "btnParamProposalsConstsAdd");
                Application.DoEvents();
            }
            // each value shows above the display names of the focused one
            var constants = Field<GridView>(page, "gvParamProposalsConsts");
            var rows = Grid(constants);
            Assert.Equal(3, rows.DisplayedRowCount(false));
            // the window made smaller: the focused last value stays in sight, and a click on the value above it leaves the rows where they
            // are; large again, all three show again
            constants.FocusedRowHandle = 2;
            // After shrinking by 70 pixels only two rows fit. The focused third row is scrolled
            // in, directly below the second with no gap.
            main.Height -= 70;
            var above = rows.GetCellDisplayRectangle(0, 1, false);
            Assert.Equal((2, 0), (rows.DisplayedRowCount(false), rows.GetCellDisplayRectangle(0, 2, false).Y - above.Bottom));
            // Clicking the second row focuses it without scrolling: its top stays at the Y
            // measured before the click.
            ClickCell(constants, 1, "ParamValue");
            Assert.Equal((1, above.Y), (constants.FocusedRowHandle, rows.GetCellDisplayRectangle(0, 1, false).Y));
            main.Height += 70;
            Assert.Equal(3, rows.DisplayedRowCount(false));
            // DisplayNamesTable is read by reflection with the Any flags; its row 1 gets the text
            // "one".
            var consts = (DataTable)Field<DevExpress.XtraGrid.GridControl>(page, "gcParamProposalsConsts").DataSource;
            ((DataTable)consts.GetType().GetProperty("DisplayNamesTable", Any).GetValue(consts)).Rows[1]["Text"] = "one";
            // Two removals, each confirmed Yes, leave one constant; the saved XML expects value 1
            // with display name "one".
            for (int i = 0; i < 2; i++)
            {
                Answer("Yes");
                Click(page, "btnParamProposalsConstsRemove");
            }
            Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked = true;

            // String: SQL proposals depending on Int32, several may be picked (which rules out other values)
            gv.FocusedRowHandle = 0;
            Pick(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode"), "SQL");
            Field<Scintilla>(page, "edParamProposalsSQLCmdText").Text = "SELECT NAME AS ParamValue FROM Q7P_SHOP WHERE GRP = @PInt32";
            Check(Field<CheckedComboBoxEdit>(page, "ccbDependsOnParameters"), "PInt32");
            Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked = true;
            Field<CheckEdit>(page, "cbxAllowMultiselect").Checked = true;
            // Ticking multiselect clears AllowEnterOtherValue, although it was ticked just before.
            Assert.False(Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked);
            // A height scale of 150 is saved as ListBoxHeightFactor 1.5.
            Field<SpinEdit>(page, "edParamSettingsHeightScale").EditValue = 150m;
            Leave(Field<SpinEdit>(page, "edParamSettingsHeightScale"));

            // Boolean one up, Int64 removed
            gv.FocusedRowHandle = 7;
            // Boolean moves up one, above Decimal. Int64 in row 2 is then removed after Yes.
            Click(page, "btnParametersUp");
            gv.FocusedRowHandle = 2;
            Answer("Yes");
            Click(page, "btnParametersRemove");

            var saved = Saved(project);
            Assert.Equal(new[] { "ParameterString:PString", "ParameterInt32:PInt32", "ParameterDate:PDate", "ParameterDateTime:PDateTime", "ParameterGuid:PGuid",
                "ParameterBoolean:PBoolean", "ParameterDecimal:PDecimal" }, saved.Elements().First(e => e.Name.LocalName == "Parameters").Elements().Select(e => e.Name.LocalName + ":" + (string)e.Attribute("Name")));
            // Defaults are saved with dates in ISO form, the Guid in braces, the boolean in lower
            // case and the decimal with a point.
            Assert.Equal(new[] { "abc", "42", "2020-05-06", "2020-05-06T07:08:09", "{0f8fad5b-d9cb-469f-a165-70867728950e}", "false", "1.5" },
                new[] { "PString", "PInt32", "PDate", "PDateTime", "PGuid", "PBoolean", "PDecimal" }.Select(n => saved.Descendants().First(e => (string)e.Attribute("Name") == n).Attribute("Default")?.Value));
            var pString = saved.Descendants().First(e => (string)e.Attribute("Name") == "PString");
            Assert.Equal(new[] { "20", "true", "1.5" }, new[] { "MaxInputLen", "TurnEmptyOrWhitespaceToNull", "ListBoxHeightFactor" }.Select(a => (string)pString.Attribute(a)));
            Assert.Equal(new[] { "true", "false", "PInt32", "SELECT NAME AS ParamValue FROM Q7P_SHOP WHERE GRP = @PInt32" }, new[] {
                Attr(pString, "Proposals", "AllowMultiSelect"), Attr(pString, "Proposals", "AllowEnterOtherValue"),
                Attr(pString, "Proposals/SQL/Command", "DependsOnParameters"), Attr(pString, "Proposals/SQL/Command", null) });
            var pInt32 = saved.Descendants().First(e => (string)e.Attribute("Name") == "PInt32");
            Assert.Equal(new[] { "true", "1", "one" }, new[] { Attr(pInt32, "Proposals", "AllowEnterOtherValue"), Attr(pInt32, "Proposals/Constants/Proposal", "ParamValue"),
                (string)pInt32.Descendants().Last(e => e.Name.LocalName == "DisplayName").Attribute("Text") });
            var pDate = saved.Descendants().First(e => (string)e.Attribute("Name") == "PDate");
            Assert.Equal(new[] { "true", "false", "Since", "First day" }, new[] { (string)pDate.Attribute("Nullable"), (string)pDate.Attribute("IsUIVisible"),
                (string)pDate.Descendants().Last(e => e.Name.LocalName == "Title").Attribute("Text"), (string)pDate.Descendants().Single(e => e.Name.LocalName == "Hint").Attribute("Text") });
        });
    }

    /// <summary>
    /// Runs on MariaDB and Firebird. Builds Shop with a child Sale from the server's tables,
    /// previews and validates there, then loads the compiled data source and reads its data.
    /// </summary>
    [Theory]
    [InlineData(tConnectionStringType.MySQL, Maria)]
    [InlineData(tConnectionStringType.Firebird, Fire)]
    public void QueriesRetrieveColumnsPreviewValidateAndCompileOnTheServer(tConnectionStringType type, string connectionString)
    {
        WithTables(connectionString, () => Run(main =>
        {
            var project = NewProject(main, type, connectionString);
            var page = AddProvider(main, "Sales");
            AddParameter(page, "Grp", "Int32");
            // A default Grp of 1 is what the preview and the provider use, and it yields Alpha and
            // Beta.
            Field<SpinEdit>(page, "edParamSettingsDefaultNumeric").EditValue = 1m;
            Leave(Field<SpinEdit>(page, "edParamSettingsDefaultNumeric"));

            // Shop: its query's columns fill the property mapping; ID is the key, NAME gets another name
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            Field<Scintilla>(page, "edCommand").Text = "SELECT ID, NAME, STATE FROM Q7P_SHOP WHERE GRP = @Grp ORDER BY ID";
            Click(page, "btnRetrieveColumns");
            var props = Field<BandedGridView>(page, "gvDataProperties");
            // Retrieved columns with CLR type and nullability: only NAME is nullable.
            Assert.Equal(new[] { "ID System.Int32 False", "NAME System.String True", "STATE System.Int32 False" },
                Enumerable.Range(0, props.RowCount).Select(r => Cell(props, r, "Name") + " " + Cell(props, r, "CLRType") + " " + Cell(props, r, "Nullable")));
            // All three columns are included. ID becomes the key and NAME is renamed ShopName, the
            // name the provider's objects use below.
            for (int r = 0; r < 3; r++)
                SetCell(props, r, "Included0", true);
            SetCell(props, 0, "Key0", true);
            SetCell(props, 1, "AberrantName0", "ShopName");

            // StateText translates STATE: 1 is "open", anything else "closed"
            Tab(page, "tcProperties", "tpComputedProperties");
            Field<TextEdit>(page, "edComputedPropertiesNewName").Text = "StateText";
            Pick(Field<ComboBoxEdit>(page, "cbComputedPropertiesNewBasedOn"), "STATE");
            Click(page, "btnComputedPropertiesAdd");
            Field<TextEdit>(page, "edTranslationValuesNewValue").Text = "1";
            Click(page, "btnTranslationValuesAdd");
            // The translation texts are the third table of the DataSet; after adding 1 it holds
            // the default row with its prompt and an empty row for 1.
            var texts = ((DataView)Field<DevExpress.XtraGrid.GridControl>(page, "gcTranslationValues").DataSource).Table.DataSet.Tables[2];
            Assert.Equal(new object[] { Messages.MsgSpecifyDefaultTranslationHere, "" }, texts.Rows.Cast<DataRow>().Select(r => r["Text"]));
            // "closed" is the default and "open" belongs to 1, so STATE 1 reads open and any other
            // value closed.
            texts.Rows[0]["Text"] = "closed";
            texts.Rows[1]["Text"] = "open";

            // Sale: its own query with the shop's ID as parameter (set in the class's popup)
            string mars = null;
            // Only Firebird warns that MARS is not supported when a child class with its own SQL
            // is added; the text of that message is kept and checked.
            if (type == tConnectionStringType.Firebird)
                Answer("Yes", text => mars = text);
            AddDataClass(page, "Sale", true, child: true, withSql: true);
            Assert.Equal(type == tConnectionStringType.Firebird ? Messages.MsgDatabaseMARSNotSupported : null, mars);
            InPopup(page, popup =>
            {
                var mapping = Field<BandedGridView>(popup, "gvMapping");
                // Mapping row 0 of the parent is passed as the parameter ShopId, which the child's
                // SQL uses.
                SetCell(mapping, 0, "UseAsParameter", true);
                SetCell(mapping, 0, "ParameterName", "ShopId");
            });
            Field<Scintilla>(page, "edCommand").Text = "SELECT POS, AMOUNT FROM Q7P_SALE WHERE SHOP_ID = @ShopId ORDER BY POS";
            Click(page, "btnRetrieveColumns");
            SetCell(props, 0, "Included0", true);
            SetCell(props, 1, "Included0", true);

            // Preview Data of Shop: the default group's shops; then one row; then the edited SQL, kept when the dialog closes
            Focus(page, "Shop");
            var previews = new List<string>();
            // Three previews run in one dialog: the default, then one row via the menu's max-rows
            // box, then the SQL sorted descending. Closing asks whether to keep the changed SQL;
            // Yes copies it into edCommand.
            InDialog<frmDataPreview>(f =>
            {
                var grid = Field<GridView>(f, "gvPreview");
                Func<string> rows = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(r => Cell(grid, r, "NAME")));
                Click(f, "btnPreview");
                previews.Add(rows());
                var menu = Field<ContextMenuStrip>(f, "popupMenu");
                // The context menu is shown so that its max-rows box takes the value, then closed
                // before the next preview.
                menu.Show(f, Point.Empty);
                Field<ToolStripTextBox>(f, "miMaxRows").Text = "1";
                menu.Close();
                Click(f, "btnPreview");
                previews.Add(rows());
                Field<Scintilla>(f, "edSQL").Text = "SELECT ID, NAME, STATE FROM Q7P_SHOP WHERE GRP = @Grp ORDER BY ID DESC";
                Click(f, "btnPreview");
                previews.Add(rows());
                Answer("Yes", text => previews.Add(text));
                f.Close();
            });
            Click(page, "btnPreviewData");
            Assert.Equal(new[] { "Alpha,Beta", "Alpha", "Beta", Messages.MsgSQLChanged }, previews);
            Assert.EndsWith("ORDER BY ID DESC", Field<Scintilla>(page, "edCommand").Text);

            // the parameter validation, tested with a group without shops
            Tab(page, "tcMain", "tpParamValidation");
            // The validation SQL returns E1 when the group has no shops. Group 9, typed into the
            // first parameter editor of the preview, gives "E1: No shop in this group".
            Field<Scintilla>(page, "edParamValidationCommand").Text = "SELECT CASE WHEN COUNT(*) = 0 THEN 'E1' END FROM Q7P_SHOP WHERE GRP = @Grp";
            Field<TextEdit>(page, "edParamValidationTranslValuesNewValue").Text = "E1";
            Click(page, "btnParamValidationTranslValuesAdd");
            // The result texts are the second table of the grid's DataSet.
            var resultTexts = ((DataTable)Field<DevExpress.XtraGrid.GridControl>(page, "gcParamValidationTranslationValues").DataSource).DataSet.Tables[1];
            resultTexts.Rows[0]["Text"] = "No shop in this group";
            string validation = null;
            InDialog<frmDataPreview>(f =>
            {
                var editor = All<Control>(Field<Control>(f, "xtraScrollableControlParameters")).OfType<BaseEdit>().First();
                editor.Text = "9";
                Click(f, "btnPreview");
                var grid = Field<GridView>(f, "gvPreview");
                validation = Cell(grid, 0, "Result Code") + ": " + Cell(grid, 0, "Display Text");
                f.Close();
            });
            Click(page, "btnParamValidationTest");
            Assert.Equal("E1: No shop in this group", validation);

            // leaving the page recreates the data source; its provider serves the shops with their sales
            ClickLink(main, "Settings");
            var asm = project.ProjectConfig.DataProviders[0];
            Assert.True(project.GetAssemblyInformation(asm).IsLoaded);
            // The provider is created for the first provider's Id with the invariant culture and
            // disposed after use; its Shop list is read dynamically.
            using (var provider = project.CreateProviderBaseInstance(project.GetAssemblyInformation(asm), asm.DataProvider[0].Id, CultureInfo.InvariantCulture))
            {
                dynamic data = provider.ProvideReportData(null);
                // The edited SQL sorts by ID descending, so Beta (state not 1, no sales) comes
                // first. Alpha follows, state 1, with sales 1 and 2 shown with two decimals.
                Assert.Equal(new[] { "Beta closed", "Alpha open 1:10.50 2:20.00" }, ((IEnumerable)data.Shop).Cast<dynamic>().Select(x => (string)(x.ShopName + " " + x.StateText
                    + string.Concat(((IEnumerable)x.Sale).Cast<dynamic>().Select(y => " " + y.POS + ":" + ((decimal)y.AMOUNT).ToString("0.00", CultureInfo.InvariantCulture))))));
            }
        }));
    }

    /// <summary>
    /// Builds Shop with the children Detail and Sale, and Region at top level. Detail and Sale are
    /// edited in their popups, the classes are reordered, Region is removed, and the saved Class
    /// elements are checked.
    /// </summary>
    [Fact]
    public void DataClassesAreAddedNestedSetInTheirPopupMovedAndRemoved()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var page = AddProvider(main, "Sales");
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            // child: true adds below the focused class, so Shop is focused again before Sale;
            // Region, not a child, goes to the top level.
            AddDataClass(page, "Detail", false, child: true);
            Focus(page, "Shop");
            AddDataClass(page, "Sale", true, child: true, withSql: true);
            Focus(page, "Shop");
            AddDataClass(page, "Region", false);
            // TreeText marks children with a leading dash.
            Assert.Equal("Shop,-Detail,-Sale,Region", TreeText(page));

            Focus(page, "Detail");
            InPopup(page, popup =>
            {
                // Detail was added without SQL, so its popup hides the command panel.
                Assert.False(Field<Control>(popup, "pnlCommand").Visible);
                Field<TextEdit>(popup, "edName").Text = "Details";
                Raise(Field<TextEdit>(popup, "edName"), "OnLeave", EventArgs.Empty);
                Field<TextEdit>(popup, "edComment").Text = "one per sale day";
                Raise(Field<TextEdit>(popup, "edComment"), "OnLeave", EventArgs.Empty);
                Pick(Field<ComboBoxEdit>(popup, "cbMultiplicity"), Field<ComboBoxEdit>(popup, "cbMultiplicity").Properties.Items[1].ToString());
            });
            Focus(page, "Sale");
            InPopup(page, popup =>
            {
                Assert.True(Field<Control>(popup, "groupControlMapping").Visible);
                Field<SpinEdit>(popup, "edCommandTimeout").EditValue = 60m;
                Pick(Field<ComboBoxEdit>(popup, "edEscapeSequence"), "#");
                Assert.Contains("{#if", Field<LabelControl>(popup, "lblEscapeSequenceHint").Text);
            });
            Assert.Equal("Shop,-Details,-Sale,Region", TreeText(page));

            // Region to the top, Sale above Details; Region removed after the question
            Focus(page, "Region");
            // Region is last, so Move Down is disabled; Move Up takes it to the top.
            Assert.False(Field<SimpleButton>(page, "btnDataClassMoveDown").Enabled);
            Click(page, "btnDataClassMoveUp");
            Focus(page, "Sale");
            // Sale moves above Details among Shop's children.
            Click(page, "btnDataClassMoveUp");
            Assert.Equal("Region,Shop,-Sale,-Details", TreeText(page));
            Focus(page, "Region");
            string question = null;
            Answer("Yes", text => question = text);
            Click(page, "btnDataClassRemove");
            Assert.Equal(Messages.MsgReallyRemoveDataClass("Region"), question);
            Assert.Equal("Shop,-Sale,-Details", TreeText(page));

            // One line per class: Name, Multiplicity and Comment, then TimeoutSeconds and
            // EscapeSequence of the class's own Command, found via x.Parent.Parent == e. These
            // fields are empty without one; Shop keeps the defaults 30 and $.
            Assert.Equal(new[] { "Shop ZeroOrMany  30 $", "Sale ZeroOrMany  60 #", "Details ZeroOrMany one per sale day  " }, Saved(project).Descendants().Where(e => e.Name.LocalName == "Class")
                .Select(e => string.Join(" ", new[] { "Name", "Multiplicity", "Comment" }.Select(a => (string)e.Attribute(a))
                    .Concat(new[] { "TimeoutSeconds", "EscapeSequence" }.Select(a => (string)e.Descendants().FirstOrDefault(x => x.Name.LocalName == "Command" && x.Parent.Parent == e)?.Attribute(a))))));
        });
    }

    /// <summary>
    /// Checks the modified mark and the name rules for parameters, data classes and properties. It
    /// also checks that SQL proposals follow a renamed or removed parameter, and that a compile
    /// error is shown while the data source stays unloaded.
    /// </summary>
    [Fact]
    public void NamesAreCheckedChangesMarkTheProjectAndCompileErrorsAreShown()
    {
        WithTables(Maria, () => Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var page = AddProvider(main, "Sales");
            var modified = "[" + Messages.WordModified + "]";
            // SetDirty(false) clears the mark, so the following AddParameter is what sets it
            // again.
            Call(project, "SetDirty", false);
            Assert.DoesNotContain(modified, main.Text);
            AddParameter(page, "Grp", "Int32");
            Assert.Contains(modified, main.Text);

            // parameter names follow the pattern and are unique (C# keywords are allowed: they are no C# names)
            Assert.Equal(Messages.MsgNamePatternNotMatched, Assert.Throws<ArgumentException>(() => AddParameter(page, "1st", "Int32")).Message);
            Assert.Equal(Messages.MsgAddingDuplicateKeyNotAllowed, Assert.Throws<ArgumentException>(() => AddParameter(page, "Grp", "String")).Message);
            AddParameter(page, "class", "String");

            // SQL proposals depending on Grp: leaving the mode asks first; renaming Grp follows, removing it drops it
            var mode = Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode");
            Pick(mode, "SQL");
            Field<Scintilla>(page, "edParamProposalsSQLCmdText").Text = "SELECT NAME AS ParamValue FROM Q7P_SHOP WHERE GRP = @Grp";
            Check(Field<CheckedComboBoxEdit>(page, "ccbDependsOnParameters"), "Grp");
            string question = null;
            // No keeps SQL as the mode; the question text is captured.
            Answer("No", text => question = text);
            Pick(mode, "None");
            Assert.Equal(Messages.MsgQContinueChangeParamProposalModeWithLoosingDefs, question);
            Assert.Equal("SQL", mode.Text);
            var gv = Field<GridView>(page, "gvParameters");
            SetCell(gv, 0, "Name", "Group");
            // Reads DependsOnParameters of the only Command element; it follows the rename to
            // Group and is null after the removal.
            Func<string> dependsOn = () => (string)Saved(project).Descendants().Single(e => e.Name.LocalName == "Command").Attribute("DependsOnParameters");
            Assert.Equal("Group", dependsOn());
            gv.FocusedRowHandle = 0;
            Answer("Yes");
            Click(page, "btnParametersRemove");
            Assert.Null(dependsOn());
            // from SQL to constants: the page that takes the SQL page's place shows its controls
            Tab(page, "tcParamSettings", "tpParamProposalsSQL");
            Answer("Yes");
            Pick(mode, "Constants");
            Assert.True(Field<XtraTabPage>(page, "tpParamProposalsConstants").Visible);

            // data class names: no C# keyword, unique; the user cancels
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            var refused = new List<string>();
            // Inside the dialog the keyword and the duplicate name are both refused; the dialog is
            // then cancelled, so no class is added.
            InDialog<frmAddDataClass>(f =>
            {
                foreach (var name in new[] { "class", "Shop" })
                {
                    Field<TextEdit>(f, "edName").Text = name;
                    refused.Add(Assert.ThrowsAny<Exception>(() => Click(f, "btnCreate")).Message);
                }
                Click(f, "btnCancel");
            });
            Click(page, "btnDataClassAdd");
            Assert.Equal(new[] { Messages.MsgNameMustnotMatchCSharpKeyword, Messages.MsgAddingDuplicateKeyNotAllowed }, refused);

            // columns whose names are no C# names give valid property names; a computed property needs its own name
            Field<Scintilla>(page, "edCommand").Text = "SELECT ID, NAME AS `first name`, STATE AS `class` FROM Q7P_SHOP ORDER BY ID";
            Click(page, "btnRetrieveColumns");
            var props = Field<BandedGridView>(page, "gvDataProperties");
            for (int r = 0; r < 3; r++)
                SetCell(props, r, "Included0", true);
            Assert.Equal(new[] { "ID", "firstname", "class1" }, Saved(project).Descendants().Where(e => e.Name.LocalName == "DataProperty").Select(e => (string)e.Attribute("Name")));
            Tab(page, "tcProperties", "tpComputedProperties");
            Field<TextEdit>(page, "edComputedPropertiesNewName").Text = "firstname";
            Pick(Field<ComboBoxEdit>(page, "cbComputedPropertiesNewBasedOn"), "class1");
            // The computed property may not reuse the data property name "firstname".
            Assert.Equal(Messages.MsgNameMustBeUnique, Assert.Throws<ArgumentException>(() => Click(page, "btnComputedPropertiesAdd")).Message);

            // a property named Equals beside the key's Equals method: the compiler's error is shown, the data source stays unloaded
            Tab(page, "tcProperties", "tpDataProperties");
            // The key ID is renamed Equals. Leaving the page compiles the source, the error
            // mentions Equals, and the assembly stays unloaded.
            SetCell(props, 0, "Key0", true);
            SetCell(props, 0, "AberrantName0", "Equals");
            string compiled = null;
            Compiled(m => compiled = m);
            ClickLink(main, "Settings");
            Assert.Contains("Equals", compiled);
            Assert.False(project.GetAssemblyInformation(project.ProjectConfig.DataProviders[0]).IsLoaded);
        }));
    }
}
