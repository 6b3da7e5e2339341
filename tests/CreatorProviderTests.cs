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

// The data provider jobs of the ReportCreator as a user drives them: the real frmMain behind the licence dialog, a new project (made
// where the licence check would let the New menu go on) with a connection string and a data source, then the nav bar, its menus,
// the dialogs and the provider editor's own controls. Tables Q7P_* in MariaDB (MySQL) and Firebird.
[Collection("Test collection for ViewerTests")]
public class CreatorProviderTests
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    const string Maria = "Server=127.0.0.1;Port=3306;Database=q7test;Uid=q7test;Pwd=q7test";
    const string Fire = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/q7test.fdb;User=Q7TEST;Password=q7test;Pooling=false";
    static readonly SOLRALOR.Q7.ReportCreator.MessageContainer Messages = new SOLRALOR.Q7.ReportCreator.MessageContainer();
    static readonly string Temp = Path.Combine(Path.GetTempPath(), "q7p-creator");
    static readonly List<Exception> thrown = new List<Exception>();    // what the program's error handler got (Application.ThreadException)

    static T Field<T>(object o, string name, Type type = null) =>
        (T)((type ?? o.GetType()).GetField(name, Any) ?? throw new MissingFieldException(name)).GetValue(o);

    static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

    static object UI(object controller, string name, params object[] args) =>
        typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.IUIGeneral").GetMethod(name).Invoke(controller, args);

    static IEnumerable<T> All<T>(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => All<Control>(c).Prepend(c)).OfType<T>();

    static void Raise(object target, string method, EventArgs e) => target.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });

    static void Leave(Control editor) => Raise(editor, "OnValidating", new CancelEventArgs());

    static DbConnection Connect(string connectionString)
    {
        DbConnection db = connectionString == Maria ? (DbConnection)new MySql.Data.MySqlClient.MySqlConnection(connectionString) : new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString);
        db.Open();
        return db;
    }

    static void Execute(DbConnection db, string sql, bool ignoreError = false)
    {
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = sql;
            try { cmd.ExecuteNonQuery(); }
            catch (DbException) when (ignoreError) { }
        }
    }

    // runs the test with the tables Q7P_SHOP (3 shops in 2 groups) and Q7P_SALE
    static void WithTables(string connectionString, Action test)
    {
        using (var db = Connect(connectionString))
        {
            Execute(db, "DROP TABLE Q7P_SALE", true);
            Execute(db, "DROP TABLE Q7P_SHOP", true);
            try
            {
                foreach (var sql in new[] {
                    "CREATE TABLE Q7P_SHOP (ID INT NOT NULL PRIMARY KEY, GRP INT NOT NULL, NAME VARCHAR(20), STATE INT NOT NULL)",
                    "CREATE TABLE Q7P_SALE (SHOP_ID INT NOT NULL, POS INT NOT NULL, AMOUNT DECIMAL(10,2) NOT NULL)",
                    "INSERT INTO Q7P_SHOP VALUES (1, 1, 'Alpha', 1)", "INSERT INTO Q7P_SHOP VALUES (2, 1, 'Beta', 2)", "INSERT INTO Q7P_SHOP VALUES (3, 2, 'Gamma', 1)",
                    "INSERT INTO Q7P_SALE VALUES (1, 1, 10.50)", "INSERT INTO Q7P_SALE VALUES (1, 2, 20)", "INSERT INTO Q7P_SALE VALUES (3, 1, 5.25)" })
                    Execute(db, sql);
                test();
            }
            finally
            {
                Execute(db, "DROP TABLE Q7P_SALE", true);
                Execute(db, "DROP TABLE Q7P_SHOP", true);
            }
        }
    }

    // does what a user does in the next dialog of type T this thread shows (an error closes it and goes to the program's error handler)
    static void InDialog<T>(Action<T> act, Func<T, bool> match = null) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
            if (form == null) return;
            timer.Dispose();
            try
            {
                act(form);
            }
            catch
            {
                form.Close();
                throw;
            }
        };
        timer.Start();
    }

    // answers the next message box with the button of that text; its text goes to the callback
    static void Answer(string button, Action<string> text = null) => InDialog<Form>(box =>
    {
        text?.Invoke(Field<string>(box, "msgbox_text"));
        All<Button>(box).Single(b => b.Text == button).PerformClick();
    }, f => f.GetType().Name == "MessageBoxForm");

    // shows the real main window, closes the licence dialog as a user does and runs the script on the shown window
    static void Run(Action<frmMain> script)
    {
        var directory = Environment.CurrentDirectory;
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        Exception error = null;
        bool licenceShown = false;
        int ticks = 0;
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var main = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
            var lic = Application.OpenForms.OfType<frmLic>().FirstOrDefault(f => f.Visible);
            if (lic != null)
            {
                licenceShown = true;
                lic.Close();
            }
            else if ((licenceShown && main != null && main.Visible) || ++ticks > 200)
            {
                timer.Dispose();
                try
                {
                    Assert.True(licenceShown, "no licence dialog");
                    script(main);
                    Assert.Empty(thrown.Select(ex => ex.Message));
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                var controller = Field<object>(main, "controller");
                if (controller != null)
                    Call(controller, "SetDirty", false);
                main.Close();
            }
        };
        ThreadExceptionEventHandler onError = (s, e) => thrown.Add(e.Exception);
        Application.ThreadException += onError;
        thrown.Clear();
        // the user setting as shipped (other tests may have saved another value)
        var settings = (System.Configuration.SettingsBase)typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["AutoCompileAssembly"] = true;
        // the pages' editors keep their hidden popup forms open; the program's own frmMain must be the first open form (ucBase.MainFormFunctions)
        Action disposeHidden = () => Application.OpenForms.Cast<Form>().Where(f => !f.Visible && !f.InvokeRequired).ToList().ForEach(f => f.Dispose());
        disposeHidden();
        try
        {
            timer.Start();
            Application.Run(new frmMain(null, false));
        }
        finally
        {
            Application.ThreadException -= onError;
            Environment.CurrentDirectory = directory;
            disposeHidden();
            // a new project's temporary directory stays (only a loaded one's is marked for deletion)
            if (Directory.Exists(Temp))
                Directory.Delete(Temp, true);
        }
        if (error != null)
            ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
    }

    // New (a menu item the licence check hides), then a connection string and the data source "Shops" on it
    static Project NewProject(frmMain main, tConnectionStringType type, string connectionString)
    {
        Directory.CreateDirectory(Temp);
        typeof(frmMain).GetField("projectTempDirectory", Any).SetValue(main, Temp);
        Call(main, "miNew_ItemClick", null, null);
        var controller = Field<Project>(main, "controller");
        var cs = UI(controller, "ProjectConfigConnectionStringAddNew", "Db", type);
        var profile = ((IEnumerable)UI(controller, "get_ProjectConfigConnectionProfiles")).Cast<object>().First();
        var value = Call(cs, "ProjectConfigConnectionStringValueAddNew", profile);
        value.GetType().GetProperty("Value").SetValue(value, connectionString);
        UI(controller, "AssemblyGenAddNew", "Shops", "Db", null);
        Call(main, "ReflectProjectMenu");
        return controller;
    }

    static NavBarControl Nav(frmMain main) => Field<NavBarControl>(main, "navBarControl");

    static IEnumerable<string> NavCaptions(frmMain main) => Nav(main).Groups.Cast<NavBarGroup>()
        .SelectMany(g => g.ItemLinks.Cast<NavBarItemLink>().Select(l => l.Caption).Prepend(g.Caption));

    // the middle of the nav bar entry (group caption or link) with the caption
    static Point NavPoint(frmMain main, string caption, bool upperHalf = false)
    {
        var entry = ((IEnumerable)Field<object>(Nav(main), "entries")).Cast<object>()
            .First(en => (Field<NavBarItemLink>(en, "Link")?.Caption ?? Field<NavBarGroup>(en, "Group").Caption) == caption);
        var bounds = Field<Rectangle>(entry, "Bounds");
        return new Point(bounds.X + 40, bounds.Y + (upperHalf ? 2 : bounds.Height / 2)) + (Size)Nav(main).AutoScrollPosition;
    }

    static void Mouse(Control control, string method, Point p) => Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

    static void ClickLink(frmMain main, string caption)
    {
        var p = NavPoint(main, caption);
        Mouse(Nav(main), "OnMouseDown", p);
        Mouse(Nav(main), "OnMouseUp", p);
        Application.DoEvents();
    }

    // a left click on the caption of the data source's group, then on the item of the menu it shows
    static void DataSourceMenu(frmMain main, string item, string subItem = null)
    {
        Mouse(Nav(main), "OnMouseDown", NavPoint(main, "Shops"));
        var menu = Field<ContextMenuStrip>(main, "menuAssembly");
        var mi = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == item);
        if (subItem != null)
            mi = mi.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == subItem);
        menu.Close();
        mi.PerformClick();
        Application.DoEvents();
    }

    // the compile dialog the program shows when the user leaves a changed data source's page: its messages, then OK
    static void Compiled(Action<string> messages) => InDialog<frmCompileAssembly>(f =>
    {
        messages(All<TextBox>(f).Single().Text);
        ((IButtonControl)f.AcceptButton).PerformClick();
    }, f => All<TextBox>(f).Single().Text.Length > 0);

    static ucBase Page(frmMain main) => (ucBase)typeof(frmMain).GetProperty("CurrentUserControl", Any).GetValue(main);

    static ucBase AddProvider(frmMain main, string comment)
    {
        InDialog<frmAddProviderClass>(f =>
        {
            Field<TextEdit>(f, "edComment").Text = comment;
            Field<SimpleButton>(f, "btnAdd").PerformClick();
        });
        DataSourceMenu(main, "miAddDataProvider");
        ClickLink(main, comment);
        return Page(main);
    }

    static void Tab(ucBase page, string tabs, string tab) => Field<XtraTabControl>(page, tabs).SelectedTabPage = Field<XtraTabPage>(page, tab);

    static void Click(object o, string button) => Field<SimpleButton>(o, button).PerformClick();

    // picks the item from the combo's popup list
    static void Pick(ComboBoxEdit combo, string item)
    {
        combo.ShowPopup();
        var popup = Field<PopupListBoxForm>(combo, "popupForm", typeof(PopupBaseEdit));
        popup.ListBox.SelectedIndex = combo.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item);
        popup.ClosePopup();
    }

    static void Check(CheckedComboBoxEdit combo, string item)
    {
        combo.ShowPopup();
        var popup = Field<PopupBaseForm>(combo, "popupForm", typeof(PopupBaseEdit));
        var list = All<CheckedListBox>(popup).Single();
        list.SetItemChecked(list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item), true);
        popup.ClosePopup();
    }

    static void AddParameter(ucBase page, string name, string type)
    {
        Field<TextEdit>(page, "edParametersNewName").Text = name;
        Pick(Field<ComboBoxEdit>(page, "cbParametersNewType"), type);
        Click(page, "btnParametersAdd");
    }

    // frmAddDataClass from the data classes' Add button
    static void AddDataClass(ucBase page, string name, bool many, bool child = false, bool withSql = false)
    {
        InDialog<frmAddDataClass>(f =>
        {
            Field<TextEdit>(f, "edName").Text = name;
            Field<CheckEdit>(f, many ? "cbxZeroOrMany" : "cbxExaclyOne").Checked = true;
            Field<CheckEdit>(f, child ? "cbxCreateChild" : "cbxCreateRoot").Checked = true;
            Field<CheckEdit>(f, withSql ? "cbxWithSQL" : "cbxParentsSQL").Checked = true;
            Click(f, "btnCreate");
        });
        Click(page, "btnDataClassAdd");
    }

    static TreeList Tree(ucBase page) => Field<TreeList>(page, "tlDataClasses");

    static void Focus(ucBase page, string dataClass) =>
        Tree(page).FocusedNode = Nodes(Tree(page).Nodes).Single(n => Call(Tree(page).GetDataRecordByNode(n), "get_Name").Equals(dataClass));

    static IEnumerable<TreeListNode> Nodes(TreeListNodes nodes) => nodes.Cast<TreeListNode>().SelectMany(n => Nodes(n.Nodes).Prepend(n));

    static string TreeText(ucBase page) =>
        string.Join(",", Nodes(Tree(page).Nodes).Select(n => new string('-', Field<TreeNode>(n, "<TreeNode>k__BackingField").Level) + Call(Tree(page).GetDataRecordByNode(n), "get_Name")));

    // the focused data class's popup (its name cell's editor), edited by the action, then closed
    static void InPopup(ucBase page, Action<ucPopupDataClassProperties> act)
    {
        typeof(TreeList).GetMethod("ShowEditor", Any).Invoke(Tree(page), null);
        var edit = All<PopupContainerEdit>(Tree(page)).Single(e => e.Visible);
        edit.ShowPopup();
        act(Field<ucPopupDataClassProperties>(page, "ucPopupDataClassProperties"));
        Field<PopupBaseForm>(edit, "popupForm", typeof(PopupBaseEdit)).ClosePopup();
    }

    static void SetCell(GridView view, int row, string field, object value) => view.SetRowCellValue(row, view.Columns.ColumnByFieldName(field), value);

    static object Cell(GridView view, int row, string field) => view.GetRowCellValue(row, view.Columns.ColumnByFieldName(field));

    // the provider's part of the project config as it is saved (checked against the schema)
    static XElement Saved(Project project, string comment = null) =>
        project.ProjectConfigToXDocument(project.ProjectConfig, true, false).Descendants().First(e => e.Name.LocalName == "DataProvider" && (comment == null || (string)e.Attribute("Comment") == comment));

    static string Attr(XElement e, string path, string attribute)
    {
        foreach (var name in path.Split('/'))
            e = e.Elements().First(x => x.Name.LocalName == name);
        return attribute == null ? e.Value : (string)e.Attribute(attribute);
    }

    [Fact]
    public void ProviderIsAddedSetUpMovedByDragAndDropAndRemovedUnlessInUse()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            AddProvider(main, "Sales");
            string compiled = null;
            Compiled(m => compiled = m);
            var page = AddProvider(main, "Stock");
            Assert.Equal("Cannot generate; No DataClasses are declared", compiled);
            Assert.Equal(new[] { "Project", "Project Settings", "Add Data Source...", "Add Report Group...", "Shops", "Settings", "Sales", "Stock" }, NavCaptions(main));
            Assert.IsType<ucDataProviderGen>(page);
            Assert.Equal(Messages.MsgDataProvider("Stock"), page.GroupBoxCaption);

            // the settings tab
            Tab(page, "tcMain", "tpSettings");
            Assert.Equal("@", Field<TextEdit>(page, "edParameterDbPrefix").Text);
            var comment = Field<TextEdit>(page, "edGeneralComment");
            comment.Text = "Stock list";
            Leave(comment);
            Raise(comment, "OnValidated", EventArgs.Empty);
            var transactions = Field<CheckEdit>(page, "cbxUseExplicitTransactions");
            transactions.Checked = false;
            Leave(transactions);
            Assert.False(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel").Enabled);
            transactions.Checked = true;
            Leave(transactions);
            Pick(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel"), "ReadCommitted");
            Leave(Field<ComboBoxEdit>(page, "cbTransactionIsolationLevel"));
            Field<SpinEdit>(page, "edTransactionTimeoutSeconds").EditValue = 30m;
            Leave(Field<SpinEdit>(page, "edTransactionTimeoutSeconds"));
            Field<TextEdit>(page, "edParameterDbPrefix").Text = "?";
            Leave(Field<TextEdit>(page, "edParameterDbPrefix"));
            Field<SpinEdit>(page, "edExtraSetting_ProgressCountAfterRows").EditValue = 10m;
            Leave(Field<SpinEdit>(page, "edExtraSetting_ProgressCountAfterRows"));
            Field<Scintilla>(page, "edNotes").Text = "counted weekly";
            Assert.Equal(Messages.MsgDataProvider("Stock list"), page.GroupBoxCaption);
            var saved = Saved(project, "Stock list");
            Assert.Equal(new[] { "true", "ReadCommitted", "30", "?", "10", "counted weekly" }, new[] {
                Attr(saved, "TransactionSettings", "UseExplicitTransactions"), Attr(saved, "TransactionSettings", "IsolationLevel"),
                Attr(saved, "TransactionSettings", "TimeoutSeconds"), Attr(saved, "Parameters", "ParameterDbPrefix"),
                Attr(saved, "ExtraSettings/ExtraSetting", "Value"), Attr(saved, "Notes", null) });

            // dragged above Sales
            var link = Nav(main).Groups[1].ItemLinks[2];
            var target = Nav(main).PointToScreen(NavPoint(main, "Sales", true));
            var drag = new DragEventArgs(new DataObject(link), 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move);
            Raise(Nav(main), "OnDragOver", drag);
            Assert.Equal(DragDropEffects.Move, drag.Effect);
            Raise(Nav(main), "OnDragDrop", drag);
            Assert.Equal(new[] { "Shops", "Settings", "Stock list", "Sales" }, NavCaptions(main).Skip(4));
            Assert.Equal(new[] { "Stock list", "Sales" }, project.ProjectConfig.DataProviders[0].DataProvider.Select(p => p.Comment));

            // a report on Sales keeps it; Stock list goes once the user typed YES
            var group = UI(project, "ReportGroupAddNew", "Lists");
            Call(group, "AddNewReportDataGrid", Guid.Parse(project.ProjectConfig.DataProviders[0].DataProvider[1].Id), "Sales list");
            var inUse = Assert.Throws<InvalidOperationException>(() => DataSourceMenu(main, "miRemoveDataProvider", "Sales"));
            Assert.Equal(Messages.MsgCannotDeleteProviderClassInUse, inUse.Message);
            InDialog<frmImportantWarning>(f =>
            {
                Field<TextEdit>(f, "edYES").Text = "yes";
                Click(f, "btnPerform");
            });
            Compiled(m => { });
            DataSourceMenu(main, "miRemoveDataProvider", "Stock list");
            Assert.Null(Page(main));
            Assert.Equal(new[] { "Shops", "Settings", "Sales" }, NavCaptions(main).Skip(4).Take(3));
            Assert.Equal(new[] { "Sales" }, project.ProjectConfig.DataProviders[0].DataProvider.Select(p => p.Comment));
        });
    }

    [Fact]
    public void ParametersOfEveryTypeKeepTheirSettingsTitlesAndProposals()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            UI(project, "ProjectConfigLanguageAddNew", tLanguage.en);
            var page = AddProvider(main, "Sales");
            var types = new[] { "String", "Int32", "Int64", "Date", "DateTime", "Guid", "Decimal", "Boolean" };
            foreach (var type in types)
                AddParameter(page, "P" + type, type);
            var gv = Field<GridView>(page, "gvParameters");
            Assert.Equal(types.Select(t => "P" + t), Enumerable.Range(0, gv.RowCount).Select(r => Cell(gv, r, "Name")));

            // the default in the editor the type shows, the string's length and empty-to-null
            var defaults = new object[] { "abc", 42m, 10000000000m, new DateTime(2020, 5, 6), new DateTime(2020, 5, 6, 7, 8, 9), "0f8fad5b-d9cb-469f-a165-70867728950e", 1.5m };
            var editors = new[] { "edParamSettingsDefaultString", "edParamSettingsDefaultNumeric", "edParamSettingsDefaultNumeric", "edParamSettingsDefaultDateTime",
                "edParamSettingsDefaultDateTime", "edParamSettingsDefaultString", "edParamSettingsDefaultNumeric" };
            for (int i = 0; i < defaults.Length; i++)
            {
                gv.FocusedRowHandle = i;
                var editor = Field<BaseEdit>(page, editors[i]);
                Assert.True(editor.Visible, editors[i]);
                editor.EditValue = defaults[i];
                Leave(editor);
            }
            gv.FocusedRowHandle = 7;
            Pick(Field<ImageComboBoxEdit>(page, "cbParamSettingsDefaultBool"), "False");
            Leave(Field<ImageComboBoxEdit>(page, "cbParamSettingsDefaultBool"));
            Assert.False(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode").Visible && Field<Control>(page, "flowLayoutPanelParamSettingsProposalMode").Visible);
            gv.FocusedRowHandle = 2;
            Click(page, "btnParamSettingsClearDefault");
            gv.FocusedRowHandle = 0;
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
            Assert.Equal(new object[] { "German", "English" }, new[] { Cell(titles, 0, "LanguageName"), Cell(titles, 1, "LanguageName") });
            SetCell(titles, 1, "Title", "Since");
            SetCell(titles, 1, "Hint", "First day");

            // Int32: constant proposals with display names, another value may be entered
            gv.FocusedRowHandle = 1;
            Pick(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode"), "Constants");
            Assert.True(Field<XtraTabPage>(page, "tpParamProposalsConstants").PageVisible);
            foreach (var value in new[] { "1", "2" })
            {
                Field<TextEdit>(page, "edParamProposalsConstsNewParamValue").Text = value;
                Click(page, "btnParamProposalsConstsAdd");
            }
            var consts = (DataTable)Field<DevExpress.XtraGrid.GridControl>(page, "gcParamProposalsConsts").DataSource;
            ((DataTable)consts.GetType().GetProperty("DisplayNamesTable", Any).GetValue(consts)).Rows[1]["Text"] = "one";
            Answer("Yes");
            Click(page, "btnParamProposalsConstsRemove");
            Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked = true;

            // String: SQL proposals depending on Int32, several may be picked (which rules out other values)
            gv.FocusedRowHandle = 0;
            Pick(Field<ComboBoxEdit>(page, "cbParamSettingsProposalMode"), "SQL");
            Field<Scintilla>(page, "edParamProposalsSQLCmdText").Text = "SELECT NAME AS ParamValue FROM Q7P_SHOP WHERE GRP = @PInt32";
            Check(Field<CheckedComboBoxEdit>(page, "ccbDependsOnParameters"), "PInt32");
            Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked = true;
            Field<CheckEdit>(page, "cbxAllowMultiselect").Checked = true;
            Assert.False(Field<CheckEdit>(page, "cbxAllowEnterOtherValue").Checked);
            Field<SpinEdit>(page, "edParamSettingsHeightScale").EditValue = 150m;
            Leave(Field<SpinEdit>(page, "edParamSettingsHeightScale"));

            // Boolean one up, Int64 removed
            gv.FocusedRowHandle = 7;
            Click(page, "btnParametersUp");
            gv.FocusedRowHandle = 2;
            Answer("Yes");
            Click(page, "btnParametersRemove");

            var saved = Saved(project);
            Assert.Equal(new[] { "ParameterString:PString", "ParameterInt32:PInt32", "ParameterDate:PDate", "ParameterDateTime:PDateTime", "ParameterGuid:PGuid",
                "ParameterBoolean:PBoolean", "ParameterDecimal:PDecimal" }, saved.Elements().First(e => e.Name.LocalName == "Parameters").Elements().Select(e => e.Name.LocalName + ":" + (string)e.Attribute("Name")));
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
            Field<SpinEdit>(page, "edParamSettingsDefaultNumeric").EditValue = 1m;
            Leave(Field<SpinEdit>(page, "edParamSettingsDefaultNumeric"));

            // Shop: its query's columns fill the property mapping; ID is the key, NAME gets another name
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            Field<Scintilla>(page, "edCommand").Text = "SELECT ID, NAME, STATE FROM Q7P_SHOP WHERE GRP = @Grp ORDER BY ID";
            Click(page, "btnRetrieveColumns");
            var props = Field<BandedGridView>(page, "gvDataProperties");
            Assert.Equal(new[] { "ID System.Int32 False", "NAME System.String True", "STATE System.Int32 False" },
                Enumerable.Range(0, props.RowCount).Select(r => Cell(props, r, "Name") + " " + Cell(props, r, "CLRType") + " " + Cell(props, r, "Nullable")));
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
            var texts = ((DataView)Field<DevExpress.XtraGrid.GridControl>(page, "gcTranslationValues").DataSource).Table.DataSet.Tables[2];
            Assert.Equal(new object[] { Messages.MsgSpecifyDefaultTranslationHere, "" }, texts.Rows.Cast<DataRow>().Select(r => r["Text"]));
            texts.Rows[0]["Text"] = "closed";
            texts.Rows[1]["Text"] = "open";

            // Sale: its own query with the shop's ID as parameter (set in the class's popup)
            string mars = null;
            if (type == tConnectionStringType.Firebird)
                Answer("Yes", text => mars = text);
            AddDataClass(page, "Sale", true, child: true, withSql: true);
            Assert.Equal(type == tConnectionStringType.Firebird ? Messages.MsgDatabaseMARSNotSupported : null, mars);
            InPopup(page, popup =>
            {
                var mapping = Field<BandedGridView>(popup, "gvMapping");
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
            InDialog<frmDataPreview>(f =>
            {
                var grid = Field<GridView>(f, "gvPreview");
                Func<string> rows = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(r => Cell(grid, r, "NAME")));
                Click(f, "btnPreview");
                previews.Add(rows());
                var menu = Field<ContextMenuStrip>(f, "popupMenu");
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
            Field<Scintilla>(page, "edParamValidationCommand").Text = "SELECT CASE WHEN COUNT(*) = 0 THEN 'E1' END FROM Q7P_SHOP WHERE GRP = @Grp";
            Field<TextEdit>(page, "edParamValidationTranslValuesNewValue").Text = "E1";
            Click(page, "btnParamValidationTranslValuesAdd");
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
            using (var provider = project.CreateProviderBaseInstance(project.GetAssemblyInformation(asm), asm.DataProvider[0].Id, CultureInfo.InvariantCulture))
            {
                dynamic data = provider.ProvideReportData(null);
                Assert.Equal(new[] { "Beta closed", "Alpha open 1:10.50 2:20.00" }, ((IEnumerable)data.Shop).Cast<dynamic>().Select(x => (string)(x.ShopName + " " + x.StateText
                    + string.Concat(((IEnumerable)x.Sale).Cast<dynamic>().Select(y => " " + y.POS + ":" + ((decimal)y.AMOUNT).ToString("0.00", CultureInfo.InvariantCulture))))));
            }
        }));
    }

    [Fact]
    public void DataClassesAreAddedNestedSetInTheirPopupMovedAndRemoved()
    {
        Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var page = AddProvider(main, "Sales");
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            AddDataClass(page, "Detail", false, child: true);
            Focus(page, "Shop");
            AddDataClass(page, "Sale", true, child: true, withSql: true);
            Focus(page, "Shop");
            AddDataClass(page, "Region", false);
            Assert.Equal("Shop,-Detail,-Sale,Region", TreeText(page));

            Focus(page, "Detail");
            InPopup(page, popup =>
            {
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
            Assert.False(Field<SimpleButton>(page, "btnDataClassMoveDown").Enabled);
            Click(page, "btnDataClassMoveUp");
            Focus(page, "Sale");
            Click(page, "btnDataClassMoveUp");
            Assert.Equal("Region,Shop,-Sale,-Details", TreeText(page));
            Focus(page, "Region");
            string question = null;
            Answer("Yes", text => question = text);
            Click(page, "btnDataClassRemove");
            Assert.Equal(Messages.MsgReallyRemoveDataClass("Region"), question);
            Assert.Equal("Shop,-Sale,-Details", TreeText(page));

            Assert.Equal(new[] { "Shop ZeroOrMany  30 $", "Sale ZeroOrMany  60 #", "Details ZeroOrMany one per sale day  " }, Saved(project).Descendants().Where(e => e.Name.LocalName == "Class")
                .Select(e => string.Join(" ", new[] { "Name", "Multiplicity", "Comment" }.Select(a => (string)e.Attribute(a))
                    .Concat(new[] { "TimeoutSeconds", "EscapeSequence" }.Select(a => (string)e.Descendants().FirstOrDefault(x => x.Name.LocalName == "Command" && x.Parent.Parent == e)?.Attribute(a))))));
        });
    }

    [Fact]
    public void NamesAreCheckedChangesMarkTheProjectAndCompileErrorsAreShown()
    {
        WithTables(Maria, () => Run(main =>
        {
            var project = NewProject(main, tConnectionStringType.MySQL, Maria);
            var page = AddProvider(main, "Sales");
            var modified = "[" + Messages.WordModified + "]";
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
            Answer("No", text => question = text);
            Pick(mode, "None");
            Assert.Equal(Messages.MsgQContinueChangeParamProposalModeWithLoosingDefs, question);
            Assert.Equal("SQL", mode.Text);
            var gv = Field<GridView>(page, "gvParameters");
            SetCell(gv, 0, "Name", "Group");
            Func<string> dependsOn = () => (string)Saved(project).Descendants().Single(e => e.Name.LocalName == "Command").Attribute("DependsOnParameters");
            Assert.Equal("Group", dependsOn());
            gv.FocusedRowHandle = 0;
            Answer("Yes");
            Click(page, "btnParametersRemove");
            Assert.Null(dependsOn());

            // data class names: no C# keyword, unique; the user cancels
            Tab(page, "tcMain", "tpDataStructure");
            AddDataClass(page, "Shop", true);
            var refused = new List<string>();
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
            Assert.Equal(Messages.MsgNameMustBeUnique, Assert.Throws<ArgumentException>(() => Click(page, "btnComputedPropertiesAdd")).Message);

            // a property named Equals beside the key's Equals method: the compiler's error is shown, the data source stays unloaded
            Tab(page, "tcProperties", "tpDataProperties");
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
