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

// drives the ReportCreator as a user does: the real frmMain behind the licence dialog, its nav bar, menus, dialogs and controls
internal static class Creator
{
    internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    internal const string Maria = "Server=127.0.0.1;Port=3306;Database=q7test;Uid=q7test;Pwd=q7test";
    internal const string Fire = "DataSource=localhost;Database=/var/lib/firebird/3.0/data/q7test.fdb;User=Q7TEST;Password=q7test;Pooling=false";
    internal static readonly SOLRALOR.Q7.ReportCreator.MessageContainer Messages = new SOLRALOR.Q7.ReportCreator.MessageContainer();
    internal static readonly string Temp = Path.Combine(Path.GetTempPath(), "q7p-creator");
    internal static readonly List<Exception> thrown = new List<Exception>();    // what the program's error handler got (Application.ThreadException)

    internal static T Field<T>(object o, string name, Type type = null) =>
        (T)((type ?? o.GetType()).GetField(name, Any) ?? throw new MissingFieldException(name)).GetValue(o);

    internal static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

    internal static object UI(object controller, string name, params object[] args) =>
        typeof(frmMain).Assembly.GetType("SOLRALOR.Q7.ReportCreator.IUIGeneral").GetMethod(name).Invoke(controller, args);

    internal static IEnumerable<T> All<T>(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => All<Control>(c).Prepend(c)).OfType<T>();

    internal static void Raise(object target, string method, EventArgs e) => target.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });

    internal static void Leave(Control editor) => Raise(editor, "OnValidating", new CancelEventArgs());

    internal static DbConnection Connect(string connectionString)
    {
        DbConnection db = connectionString == Maria ? (DbConnection)new MySql.Data.MySqlClient.MySqlConnection(connectionString) : new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString);
        db.Open();
        return db;
    }

    internal static void Execute(DbConnection db, string sql, bool ignoreError = false)
    {
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = sql;
            try { cmd.ExecuteNonQuery(); }
            catch (DbException) when (ignoreError) { }
        }
    }

    // runs the test with the tables Q7P_SHOP (3 shops in 2 groups) and Q7P_SALE
    internal static void WithTables(string connectionString, Action test)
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
    internal static void InDialog<T>(Action<T> act, Func<T, bool> match = null) where T : Form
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
    internal static void Answer(string button, Action<string> text = null) => InDialog<Form>(box =>
    {
        text?.Invoke(Field<string>(box, "msgbox_text"));
        All<Button>(box).Single(b => b.Text == button).PerformClick();
    }, f => f.GetType().Name == "MessageBoxForm");

    // shows the real main window, closes the licence dialog as a user does and runs the script on the shown window
    internal static void Run(Action<frmMain> script)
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
    internal static Project NewProject(frmMain main, tConnectionStringType type, string connectionString)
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

    internal static NavBarControl Nav(frmMain main) => Field<NavBarControl>(main, "navBarControl");

    internal static IEnumerable<string> NavCaptions(frmMain main) => Nav(main).Groups.Cast<NavBarGroup>()
        .SelectMany(g => g.ItemLinks.Cast<NavBarItemLink>().Select(l => l.Caption).Prepend(g.Caption));

    // the middle of the nav bar entry (group caption or link) with the caption
    internal static Point NavPoint(frmMain main, string caption, bool upperHalf = false)
    {
        var entry = ((IEnumerable)Field<object>(Nav(main), "entries")).Cast<object>()
            .First(en => (Field<NavBarItemLink>(en, "Link")?.Caption ?? Field<NavBarGroup>(en, "Group").Caption) == caption);
        var bounds = Field<Rectangle>(entry, "Bounds");
        return new Point(bounds.X + 40, bounds.Y + (upperHalf ? 2 : bounds.Height / 2)) + (Size)Nav(main).AutoScrollPosition;
    }

    internal static void Mouse(Control control, string method, Point p) => Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

    internal static void ClickLink(frmMain main, string caption)
    {
        var p = NavPoint(main, caption);
        Mouse(Nav(main), "OnMouseDown", p);
        Mouse(Nav(main), "OnMouseUp", p);
        Application.DoEvents();
    }

    // a left click on the caption of the data source's group, then on the item of the menu it shows
    internal static void DataSourceMenu(frmMain main, string item, string subItem = null)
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
    internal static void Compiled(Action<string> messages) => InDialog<frmCompileAssembly>(f =>
    {
        messages(All<TextBox>(f).Single().Text);
        ((IButtonControl)f.AcceptButton).PerformClick();
    }, f => All<TextBox>(f).Single().Text.Length > 0);

    internal static ucBase Page(frmMain main) => (ucBase)typeof(frmMain).GetProperty("CurrentUserControl", Any).GetValue(main);

    internal static ucBase AddProvider(frmMain main, string comment)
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

    internal static void Tab(ucBase page, string tabs, string tab) => Field<XtraTabControl>(page, tabs).SelectedTabPage = Field<XtraTabPage>(page, tab);

    internal static void Click(object o, string button) => Field<SimpleButton>(o, button).PerformClick();

    // picks the item from the combo's popup list
    internal static void Pick(ComboBoxEdit combo, string item)
    {
        combo.ShowPopup();
        var popup = Field<PopupListBoxForm>(combo, "popupForm", typeof(PopupBaseEdit));
        popup.ListBox.SelectedIndex = combo.Properties.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item);
        popup.ClosePopup();
    }

    internal static void Check(CheckedComboBoxEdit combo, string item)
    {
        combo.ShowPopup();
        var popup = Field<PopupBaseForm>(combo, "popupForm", typeof(PopupBaseEdit));
        var list = All<CheckedListBox>(popup).Single();
        list.SetItemChecked(list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item), true);
        popup.ClosePopup();
    }

    internal static void AddParameter(ucBase page, string name, string type)
    {
        Field<TextEdit>(page, "edParametersNewName").Text = name;
        Pick(Field<ComboBoxEdit>(page, "cbParametersNewType"), type);
        Click(page, "btnParametersAdd");
    }

    // frmAddDataClass from the data classes' Add button
    internal static void AddDataClass(ucBase page, string name, bool many, bool child = false, bool withSql = false)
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

    internal static TreeList Tree(ucBase page) => Field<TreeList>(page, "tlDataClasses");

    internal static void Focus(ucBase page, string dataClass) =>
        Tree(page).FocusedNode = Nodes(Tree(page).Nodes).Single(n => Call(Tree(page).GetDataRecordByNode(n), "get_Name").Equals(dataClass));

    internal static IEnumerable<TreeListNode> Nodes(TreeListNodes nodes) => nodes.Cast<TreeListNode>().SelectMany(n => Nodes(n.Nodes).Prepend(n));

    internal static string TreeText(ucBase page) =>
        string.Join(",", Nodes(Tree(page).Nodes).Select(n => new string('-', Field<TreeNode>(n, "<TreeNode>k__BackingField").Level) + Call(Tree(page).GetDataRecordByNode(n), "get_Name")));

    // the focused data class's popup (its name cell's editor), edited by the action, then closed
    internal static void InPopup(ucBase page, Action<ucPopupDataClassProperties> act)
    {
        typeof(TreeList).GetMethod("ShowEditor", Any).Invoke(Tree(page), null);
        var edit = All<PopupContainerEdit>(Tree(page)).Single(e => e.Visible);
        edit.ShowPopup();
        act(Field<ucPopupDataClassProperties>(page, "ucPopupDataClassProperties"));
        Field<PopupBaseForm>(edit, "popupForm", typeof(PopupBaseEdit)).ClosePopup();
    }

    internal static void SetCell(GridView view, int row, string field, object value) => view.SetRowCellValue(row, view.Columns.ColumnByFieldName(field), value);

    internal static object Cell(GridView view, int row, string field) => view.GetRowCellValue(row, view.Columns.ColumnByFieldName(field));

    // the provider's part of the project config as it is saved (checked against the schema)
    internal static XElement Saved(Project project, string comment = null) =>
        project.ProjectConfigToXDocument(project.ProjectConfig, true, false).Descendants().First(e => e.Name.LocalName == "DataProvider" && (comment == null || (string)e.Attribute("Comment") == comment));

    internal static string Attr(XElement e, string path, string attribute)
    {
        foreach (var name in path.Split('/'))
            e = e.Elements().First(x => x.Name.LocalName == name);
        return attribute == null ? e.Value : (string)e.Attribute(attribute);
    }
}
