/*
 * Tests for the report WinForms controls, driving them as a user would and checking the results.
 * ucReportGrids builds a grid for the top-level list and for the singleton property of a Sales
 * data tree, and restores a layout that the in-memory Layouts repository saved under a view name
 * and usage hint. frmCustomizeCells edits a column's caption and format, and ucReportParameters
 * builds one editor per Provider parameter, writes entered values back and reports hints through a
 * callback. frmProvideReportDataWithProgress.LoadData returns the data, null on cancel, or the
 * load's exception. Because modal dialogs block the test, InDialog must be called before the code
 * that opens a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportWinformsBase;
using Xunit;
using static Driver;

public class WinformsBaseTests
{
    public class Order { public int No { get; set; } }
    public class Address { public string City { get; set; } }
    public class Customer
    {
        public string Name { get; set; }
        public List<Order> Orders { get; set; } = new List<Order>();
        /// <summary>
        /// The first test expects this reference's column to be hidden in the Customer grid.
        /// </summary>
        [SingletonDataObjectReference] public Address Address { get; set; }
    }
    public class Totals { public int Count { get; set; } }
    public class Sales
    {
        public List<Customer> Customers { get; set; } = new List<Customer>();
        /// <summary>
        /// The first test expects a separate "Totals" grid whose only row is this very object.
        /// </summary>
        [SingletonDataObjectReference] public Totals Totals { get; set; } = new Totals { Count = 2 };
    }

    /// <summary>
    /// Keeps layouts in memory under keyValue + "/" + usageHint, ignoring language, and stores each
    /// title next to its bytes.
    /// </summary>
    class Layouts : ILayoutRepositoryRead, ILayoutRepository
    {
        public Dictionary<string, Tuple<string, byte[]>> Saved = new Dictionary<string, Tuple<string, byte[]>>();
        public Stream GetLayoutByKey(string keyValue, string usageHint, out string language, out string title, out string extraInfo)
        {
            language = extraInfo = title = null;
            // With nothing saved under the key, it returns null and all outs stay null, as on the
            // first form of the first test.
            if (!Saved.TryGetValue(keyValue + "/" + usageHint, out var layout)) return null;
            title = layout.Item1;
            // Each call gets a fresh stream over the stored bytes, so every reader starts at
            // position 0.
            return new MemoryStream(layout.Item2);
        }
        public Dictionary<string, string> GetLayoutTitlesByKeys(string usageHint) => new Dictionary<string, string>();
        public string CurrentLanguage => "en";
        public bool IsLayoutPresent(string keyValue, string usageHint, string language) => Saved.ContainsKey(keyValue + "/" + usageHint);
        public void SetLayoutByKey(string keyValue, string usageHint, string language, string title, string extraInfo, Stream layoutData)
        {
            var ms = new MemoryStream();
            // The copy starts at the stream's current position, so callers must rewind first; a
            // later save under the same key replaces the earlier one.
            layoutData.CopyTo(ms);
            Saved[keyValue + "/" + usageHint] = Tuple.Create(title, ms.ToArray());
        }
    }

    class Provider : ProviderBase
    {
        public ParameterString Text = new ParameterString("Text", CultureInfo.InvariantCulture) { MaxInputLen = 20 };
        public ParameterInt32 Count = new ParameterInt32("Count", CultureInfo.InvariantCulture) { Title = "Count" };
        public ParameterDate From = new ParameterDate("From", CultureInfo.InvariantCulture);
        public ParameterBoolean Active = new ParameterBoolean("Active", CultureInfo.InvariantCulture);
        public ParameterInt32 Ids = new ParameterInt32("Ids", CultureInfo.InvariantCulture);
        /// <summary>
        /// Tests must set this before data is requested, because ProvideReportData calls it
        /// directly.
        /// </summary>
        public Func<Provider, LoadProgressDelegate, object> Load;

        public Provider() : base(new string[0], null, CultureInfo.InvariantCulture, null)
        {
            // Ids offers two proposals, "one" → 1 and "two" → 2; the parameters test expects a
            // CheckedListBox for it.
            var proposals = Ids.CreateValueProposalsList();
            proposals.AddObjects("one", 1);
            proposals.AddObjects("two", 2);
            Ids.SetProposalModeProperties(false, true);
            Ids.UpdateValueProposalsList(proposals);
            // Starting at 1 passes validation, and the parameters test checks it stays 1 after
            // invalid input.
            Count.Value = 1;
        }
        protected override ParameterBase[] ProvideParametersInternal() => new ParameterBase[] { Text, Count, From, Active, Ids };
        protected override bool ValidateParametersInternal(out string message)
        {
            // Any value up to 0 gives the message: for 0 the hint becomes "Count must be
            // positive".
            message = Count.Value > 0 ? null : "Count must be positive";
            return message == null;
        }
        public override object ProvideReportData(LoadProgressDelegate progressCallback) => Load(this, progressCallback);
        public override Type GetReportDataType() => typeof(Sales);
    }

    // does what a user does in the next modal dialog of type T
    static void InDialog<T>(Action<T> act) where T : Form
    {
        // A WinForms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
        // message loop and polls every 50 ms.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            // Disposed before acting, so the action runs once even if it opens another form of
            // type T.
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>
    /// Two customers: Ann with two orders and an address, and one whose name holds a comma and
    /// '&amp;', with no orders and no address.
    /// </summary>
    static Sales Data() => new Sales
    {
        Customers =
        {
            new Customer { Name = "Ann", Orders = { new Order { No = 1 }, new Order { No = 2 } }, Address = new Address { City = "Rome" } },
            new Customer { Name = "Smith, Jones & Co" }
        }
    };

    static ucReportGrids ShowGrids(Form form, object data, ILayoutRepositoryRead layouts)
    {
        var grids = new ucReportGrids(data, null, layouts) { Dock = DockStyle.Fill, Parent = form };
        form.Show();
        // Lets pending messages run so the grids are created before they are inspected.
        Application.DoEvents();
        return grids;
    }

    [Fact]
    public void ReportGridsShowTheDataTreeAndRestoreSavedLayouts()
    {
        var data = Data();
        // a screen of customers between the first one and the one holding '&', and one after it
        data.Customers.InsertRange(1, Enumerable.Range(0, 40).Select(i => new Customer { Name = "Customer " + i }));
        data.Customers.Add(new Customer { Name = "Zed" });
        var layouts = new Layouts();
        using (var form = new Form())
        {
            var grids = ShowGrids(form, data, layouts);
            var gcs = All<GridControl>(grids).ToList();
            // Grids are named after the list property and then the singleton property.
            Assert.Equal(new[] { "Customers", "Totals" }, gcs.Select(g => g.Name));
            var gv = (GridView)gcs[0].MainView;
            Assert.Equal("Customer", gv.Name);
            Assert.Equal(new object[] { data.Customers[0], data.Customers[1] }, new[] { gv.GetRow(0), gv.GetRow(1) });
            Assert.False(gv.Columns.ColumnByFieldName("Address").Visible);
            Assert.Same(data.Totals, ((GridView)gcs[1].MainView).GetRow(0));
            // the columns' best fit shows a name holding '&' whole, on a later screen too: as much ink as the name drawn with room to spare
            var shown = Grid(gv);
            // Scrolling to the last row puts row 41 on a later screen than row 0.
            gv.MoveLast();
            var cell = shown.GetCellDisplayRectangle(0, 41, false);
            // NoPrefix draws '&' literally in a 1000-pixel-wide box, so equal ink means the cell
            // shows the whole name, unclipped.
            Assert.Equal(Ink(shown, cell, g => TextRenderer.DrawText(g, data.Customers[41].Name, shown.Rows[41].Cells[0].InheritedStyle.Font, new Rectangle(cell.X, cell.Y, 1000, cell.Height - 2),
                Color.Black, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter)), Ink(shown, cell));

            gv.SetMasterRowExpanded(0, true);
            // The detail view is found among the control's views by its parent and the name
            // "Order".
            var orders = gcs[0].Views.OfType<GridView>().Single(v => v.ParentView == gv && v.Name == "Order");
            Assert.Equal(new object[] { data.Customers[0].Orders[0], data.Customers[0].Orders[1] }, new[] { orders.GetRow(0), orders.GetRow(1) });

            gv.Columns.ColumnByFieldName("Name").Caption = "Client";
            var layout = new MemoryStream();
            gv.SaveLayoutToStream(layout, new OptionsLayoutGrid());
            // SetLayoutByKey copies from the current position, so the stream is rewound after
            // saving.
            layout.Position = 0;
            // Saved under the view's name with the usage hint the next form looks up; "Clients" is
            // the title.
            layouts.SetLayoutByKey("Customer", "Grid Layout", null, "Clients", null, layout);
        }
        using (var form = new Form())
        {
            var grids = ShowGrids(form, data, layouts);
            var gv = (GridView)All<GridControl>(grids).First().MainView;
            Assert.Equal("Client", gv.Columns.ColumnByFieldName("Name").Caption);
            // The tab page takes the saved title.
            Assert.Equal("Clients", All<XtraTabPage>(grids).First().Text);
        }
    }

    [Fact]
    public void CustomizeCellsChangesCaptionAndFormat()
    {
        using (var form = new Form())
        {
            var gv = (GridView)All<GridControl>(ShowGrids(form, Data(), null)).First().MainView;
            var column = gv.Columns.ColumnByFieldName("Name");
            // another column of the same format type shows its own format string
            var other = gv.Columns.Cast<GridColumn>().First(c => c != column);
            other.DisplayFormat.FormatType = FormatType.Numeric;
            other.DisplayFormat.FormatString = "D4";
            string otherFormatString = null;
            InDialog<frmCustomizeCells>(dialog =>
            {
                All<Control>(dialog).Single(c => c.Name == "edCaption").Text = "Client";
                ((ComboBoxEdit)All<Control>(dialog).Single(c => c.Name == "cbFormatType")).SelectedItem = FormatType.Numeric;
                All<Control>(dialog).Single(c => c.Name == "cbFormatString").Text = "N2";
                var selectedColumn = (ComboBoxEdit)All<Control>(dialog).Single(c => c.Name == "cbSelectedColumn");
                selectedColumn.SelectedItem = other;
                otherFormatString = All<Control>(dialog).Single(c => c.Name == "cbFormatString").Text;
                // Switching back to Name before OK must keep its edits, as the N2 check below
                // shows.
                selectedColumn.SelectedItem = column;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });
            // The static non-public Show(GridView, GridColumn) is found by reflection; after OK it
            // is expected to return true.
            var show = typeof(frmCustomizeCells).GetMethod("Show", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(GridView), typeof(GridColumn) }, null);
            Assert.True((bool)show.Invoke(null, new object[] { gv, column }));
            Assert.Equal("Client", column.Caption);
            Assert.Equal(FormatType.Numeric, column.DisplayFormat.FormatType);
            Assert.Equal("N2", column.DisplayFormat.FormatString);
            Assert.Equal("D4", otherFormatString);
        }
    }

    [Fact]
    public void ReportParametersEditEachParameterByType()
    {
        var provider = new Provider();
        // Starts as "" rather than null, so the Assert.Null below proves the callback ran with
        // null.
        string hint = "";
        using (var form = new Form())
        {
            var uc = new ucReportParameters(provider, h => hint = h, false) { Dock = DockStyle.Fill, Parent = form };
            uc.InitParameterControls();
            form.Show();
            Assert.Equal(5, uc.ParametersCount);
            // Each parameter panel holds its editor first, in the order Text, Count, From, Active,
            // Ids.
            var editors = uc.FlowLayoutPanel.Controls.Cast<Control>().Select(panel => panel.Controls[0]).ToList();
            Assert.Equal(new[] { typeof(TextEdit), typeof(TextEdit), typeof(ComboBoxEditWithCalendar), typeof(CustomComboBoxEdit), typeof(CheckedListBox) },
                editors.Select(e => e.GetType()));

            editors[0].Text = "abc";
            // its drop-down and ellipsis buttons show their glyphs
            Assert.All(All<Button>(editors[2]), b => Assert.NotEqual(0, Ink(b, Rectangle.Inflate(b.ClientRectangle, -4, -4))));
            // the date picked in the calendar the ellipsis opens on this month: a double click where the day is drawn
            All<Button>(editors[2]).Single(b => b.Text == "...").PerformClick();
            var popup = Field<Form>(editors[2], "popupForm", typeof(PopupBaseEdit));
            var days = All<Control>(popup).Single(c => c.GetType().Name == "MonthView");
            // A day this month other than today, so a discarded click shows up as today.
            var date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day == 17 ? 18 : 17);
            // Grid index of the day: the weekday of the 1st relative to the culture's first day,
            // plus day − 1. A month starting Wednesday (3) with Sunday (0) first gives 3, and for
            // the 17th 3 + 16 = 19.
            int index = ((int)date.AddDays(1 - date.Day).DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7 + date.Day - 1;
            // Seven columns and eight row bands, with days starting at band 2: index 19 lands in
            // column 5, band 4.
            var day = new Rectangle(index % 7 * days.Width / 7, (index / 7 + 2) * days.Height / 8, days.Width / 7, days.Height / 8);
            Assert.NotEqual(0, Ink(days, day));
            // a day clicked, then Cancel: the popup opens again with no date, marking today, which OK takes
            Mouse(days, "OnMouseDown", day.Location + new Size(4, 4));
            All<Button>(popup).Single(b => b.Text == "Cancel").PerformClick();
            All<Button>(editors[2]).Single(b => b.Text == "...").PerformClick();
            // Cancel threw the click away, so the reopened calendar selects today.
            Assert.Equal(DateTime.Today, Call(days, "get_SelectionStart"));
            Mouse(days, "OnMouseDown", day.Location + new Size(4, 4));
            Mouse(days, "OnMouseDoubleClick", day.Location + new Size(4, 4));
            ((BaseEdit)editors[3]).EditValue = new CustomComboBoxItem { Value = true };
            ((CheckedListBox)editors[4]).SetItemChecked(1, true);
            Assert.Equal(("abc", date, true), (provider.Text.Value, provider.From.Value, provider.Active.Value));
            Assert.Equal(new[] { 1 }, provider.Ids.ProposalMultiSelection);
            Assert.Null(hint);

            // "x" is no integer, so the hint starts with the Count title and the value keeps 1.
            editors[1].Text = "x";
            Assert.StartsWith("Count: ", hint);
            Assert.Equal(1, provider.Count.Value);
            // "0" parses and clears the hint; the positivity rule runs only when the form is
            // validated.
            editors[1].Text = "0";
            Assert.Null(hint);
            Assert.Equal(0, provider.Count.Value);
            form.ValidateChildren();
            Assert.Equal("Count must be positive", hint);
        }
    }

    [Fact]
    public void LoadDataReturnsTheDataOrNullWhenCancelled()
    {
        var data = Data();
        // Reports progress once and returns at once.
        var provider = new Provider { Load = (p, progress) => { progress(p, 2); return data; } };
        Assert.Same(data, frmProvideReportDataWithProgress.LoadData(provider));

        provider.Load = (p, progress) =>
        {
            while (!p.WantAbort) System.Threading.Thread.Sleep(10);
            return data;
        };
        InDialog<frmProvideReportDataWithProgress>(dialog => ((IButtonControl)dialog.CancelButton).PerformClick());
        // After cancel, LoadData gives null even though Load returns data.
        Assert.Null(frmProvideReportDataWithProgress.LoadData(provider));

        provider.Load = (p, progress) => throw new InvalidOperationException("no connection");
        // An exception from Load comes out of LoadData with its type and message.
        Assert.Equal("no connection", Assert.Throws<InvalidOperationException>(() => frmProvideReportDataWithProgress.LoadData(provider)).Message);
    }
}
