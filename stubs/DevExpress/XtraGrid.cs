// Stand-in for DevExpress (DevExpress.XtraGrid), which is not available here: only the members the project calls,
// written from its callers. The grid shows its main view (a DataGridView) and, below it, the details of the
// focused master row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize, IPrintable
    {
        private BaseView mainView;
        private bool mainViewRegistered;

        public GridControl()
        {
            Size = new Size(400, 200);
        }

        public event ViewOperationEventHandler ViewRegistered;
        public event ViewOperationEventHandler ViewRemoved;

        public object DataSource
        {
            get { return (MainView as ColumnView)?.DataSource; }
            set
            {
                if (MainView == null)
                    MainView = new GridView();
                ((ColumnView)MainView).SetDataSource(value);
                if (IsHandleCreated)
                    RegisterMainView();
            }
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        // the views shown: the main view and the open detail views
        public BaseViewCollection Views { get; } = new BaseViewCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView != null)
                {
                    Controls.Remove(mainView.Host);
                    Views.Remove(mainView);
                }
                mainView = value;
                mainViewRegistered = false;
                if (mainView != null)
                {
                    mainView.GridControl = this;
                    mainView.Host.Dock = DockStyle.Fill;
                    Controls.Add(mainView.Host);
                    Views.Add(mainView);
                }
            }
        }

        public void RefreshDataSource()
        {
            MainView?.RefreshData();
        }

        public void ExportToText(Stream stream, TextExportOptions options)
        {
            ((ColumnView)MainView).ExportToText(stream, options);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress the pair holds back the
        /// grid's updates from BeginInit until EndInit. Here nothing is deferred: a DataSource or
        /// MainView set between the two calls takes effect at once.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RegisterMainView();
        }

        private void RegisterMainView()
        {
            if (mainView != null && !mainViewRegistered)
            {
                mainViewRegistered = true;
                ViewRegistered?.Invoke(this, new ViewOperationEventArgs(mainView));
            }
        }

        // the designer's view for a relation, if one is given in the level tree
        internal BaseView FindLevelTemplate(string relationName)
        {
            foreach (GridLevelNode node in LevelTree.Nodes)
                if (node.RelationName == relationName)
                    return node.LevelTemplate;
            return null;
        }

        internal void RegisterView(BaseView view)
        {
            Views.Add(view);
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));
        }

        internal void UnregisterView(BaseView view)
        {
            Views.Remove(view);
            ViewRemoved?.Invoke(this, new ViewOperationEventArgs(view));
        }
    }

    public class ControlNavigator : BaseControl
    {
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }

    public class BaseViewCollection : CollectionBase
    {
        internal void Add(BaseView view)
        {
            List.Add(view);
        }

        internal void Remove(BaseView view)
        {
            if (List.Contains(view))
                List.Remove(view);
        }
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                List.Add(view);
        }
    }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelTree : GridLevelNode
    {
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
                List.Add(node);
        }
    }

    public class GridSummaryItem
    {
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                List.Add(item);
        }
    }

    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; }
        public bool RemoveOldColumns { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; }
    }

    // The layout written and read by the views: column captions, order, visibility and width.
    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
        public bool StoreVisualOptions { get; set; }
    }

    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    // Data access, text export and layout storage shared by the grid views and the pivot grid.
    internal static class DataHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource is IListSource listSource)
                return listSource.GetList();
            if (dataSource is IList list)
                return list;
            if (dataSource is IEnumerable enumerable)
                return enumerable.Cast<object>().ToList();
            return null;
        }

        // the properties of a typed list's item type (Mono's ListBindingHelper takes the first row's type, which rows of other subclasses lack)
        public static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            Type type = list is ITypedList ? null : list.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType;
            return type == null || type == typeof(object) ? ListBindingHelper.GetListItemProperties(list) : TypeDescriptor.GetProperties(type);
        }

        // the fields a list's rows show; lists inside a row are details, not fields
        public static IEnumerable<PropertyDescriptor> GetFields(IList list)
        {
            return GetItemProperties(list).Cast<PropertyDescriptor>()
                .Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(byte[]) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType));
        }

        public static object GetValue(IList list, PropertyDescriptorCollection fields, int row, string fieldName)
        {
            PropertyDescriptor field = fieldName == null ? null : fields?.Find(fieldName, false);
            if (list == null || row < 0 || row >= list.Count || field == null)
                return null;
            return field.GetValue(list[row]);
        }

        public static string Format(object value, FormatInfo format)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (format != null && format.FormatType != FormatType.None && !string.IsNullOrEmpty(format.FormatString) && value is IFormattable formattable)
                return formattable.ToString(format.FormatString, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static void ApplyAppearance(DataGridViewCellStyle style, AppearanceObject appearance)
        {
            if (!appearance.BackColor.IsEmpty)
                style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                style.ForeColor = appearance.ForeColor;
            style.Font = appearance.Font;
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: style.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                case HorzAlignment.Center: style.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                case HorzAlignment.Far: style.Alignment = DataGridViewContentAlignment.MiddleRight; break;
            }
        }

        // an editor's text (e.g. "5" typed for a number) as a value of the field's type
        public static object ConvertValue(object value, Type type)
        {
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value))
                return value;
            if (value is string text)
                return text.Length == 0 ? null : TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        // writes a header line of captions, then one line per row; a value holding the separator, a quote or a line break is quoted
        // as CSV does (inner quotes doubled)
        public static void WriteText(Stream stream, TextExportOptions options, IEnumerable<string> captions, IEnumerable<IEnumerable<string>> rows)
        {
            string Line(IEnumerable<string> values) => string.Join(options.Separator, values.Select(v =>
                v != null && (v.Contains(options.Separator) || v.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0) ? "\"" + v.Replace("\"", "\"\"") + "\"" : v));
            using (var writer = new StreamWriter(stream, options.Encoding ?? Encoding.UTF8, 1024, true))
            {
                writer.WriteLine(Line(captions));
                foreach (IEnumerable<string> row in rows)
                    writer.WriteLine(Line(row));
            }
        }

        public static void WriteLayout(Stream stream, string element, IEnumerable<LayoutItem> items)
        {
            using (var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { Indent = true, CloseOutput = false }))
            {
                writer.WriteStartElement("Layout");
                foreach (LayoutItem item in items)
                {
                    writer.WriteStartElement(element);
                    writer.WriteAttributeString("FieldName", item.FieldName ?? string.Empty);
                    writer.WriteAttributeString("Caption", item.Caption ?? string.Empty);
                    writer.WriteAttributeString("Visible", item.Visible ? "true" : "false");
                    writer.WriteAttributeString("Width", item.Width.ToString(CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        public static List<LayoutItem> ReadLayout(Stream stream, string element)
        {
            var document = new System.Xml.XmlDocument();
            document.Load(stream);
            var items = new List<LayoutItem>();
            foreach (System.Xml.XmlElement node in document.DocumentElement.GetElementsByTagName(element))
                items.Add(new LayoutItem
                {
                    FieldName = node.GetAttribute("FieldName"),
                    Caption = node.GetAttribute("Caption"),
                    Visible = node.GetAttribute("Visible") == "true",
                    Width = int.Parse(node.GetAttribute("Width"), CultureInfo.InvariantCulture)
                });
            return items;
        }

        // Mono's grid draws a '&' in a cell's text as a mnemonic prefix: a cell nobody painted that holds one is drawn here as it is
        public static void PaintText(DataGridViewCellPaintingEventArgs e)
        {
            var text = e.FormattedValue as string;
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || text == null || text.IndexOf('&') < 0)
                return;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            string alignment = e.CellStyle.Alignment.ToString();
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (alignment.EndsWith("Right") ? TextFormatFlags.Right : alignment.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, new Rectangle(e.CellBounds.Location, e.CellBounds.Size - new Size(2, 2)), selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
            e.Handled = true;
        }

        public static void ShowPrintPreviewNotAvailable()
        {
            MessageBox.Show("Print preview is not available here: this build has no document renderer.", "Print preview", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    // A cell's editor (a column's ColumnEdit) shown over the cell; leaving it or Enter writes its value, Escape drops it.
    internal sealed class InplaceEditor
    {
        private readonly Control owner;
        private BaseEdit edit;
        private Action<object> commit;

        public InplaceEditor(Control owner)
        {
            this.owner = owner;
        }

        // the open editor's text box
        public TextBox TextBox => (edit as TextEdit)?.TextBox;

        public bool Open(RepositoryItem item, Rectangle bounds, object value, Action<object> commit)
        {
            Close(true);
            BaseEdit newEdit = item?.CreateEditor();
            if (newEdit == null)
                return false;
            newEdit.Bounds = bounds;
            newEdit.EditValue = value is DBNull ? null : value;
            // a closed editor that had the focus leaves it when the next one opens: that must not close the next one
            newEdit.Leave += (sender, e) =>
            {
                if (edit == newEdit)
                    Close(true);
            };
            foreach (Control control in newEdit.Controls)
            {
                // Tab leaves the cell too, and Enter reaches the editor (Mono hands Tab on to no one, Enter to the grid)
                control.PreviewKeyDown += (sender, e) => e.IsInputKey |= e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter;
                control.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Tab)
                    {
                        Close(e.KeyCode != Keys.Escape);
                        owner.Focus();
                        if (e.KeyCode == Keys.Tab)
                            (owner as ViewGrid)?.TabToNextCell(e.KeyData);
                    }
                };
            }
            edit = newEdit;
            this.commit = commit;
            owner.Controls.Add(newEdit);
            newEdit.BringToFront();
            newEdit.Focus();
            return true;
        }

        public void Post()
        {
            if (edit != null)
                Commit(edit.EditValue);
        }

        public void Close(bool accept)
        {
            BaseEdit closing = edit;
            if (closing == null)
                return;
            edit = null;
            if (accept)
                Commit(closing.EditValue);
            closing.Visible = false;
            // the editor may be closing from its own event handlers: it goes once they returned
            if (owner.IsHandleCreated)
                owner.BeginInvoke(new Action(closing.Dispose));
            else
                closing.Dispose();
        }

        private void Commit(object value)
        {
            try
            {
                commit(value);
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is InvalidCastException || ex is NotSupportedException)
            {
                MessageBox.Show(owner, ex.Message, "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    internal class LayoutItem
    {
        public string FieldName;
        public string Caption;
        public bool Visible;
        public int Width;
    }
}
