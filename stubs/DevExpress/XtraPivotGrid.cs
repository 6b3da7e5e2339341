// Stand-in for DevExpress (DevExpress.XtraPivotGrid), which is not available here: only the members the project calls,
// written from its callers. The pivot grid has no pivoting engine here: it shows its data source's rows with one
// column per visible field (RetrieveFields makes a field of each property or column of the rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : Control, ISupportInitialize, IPrintable
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToOrderColumns = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection properties;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            grid.CellValueNeeded += (sender, e) => e.Value = GetValue(e.RowIndex, FieldAt(e.ColumnIndex));
            grid.CellPainting += (sender, e) => DataHelper.PaintText(e);
            grid.CellFormatting += (sender, e) =>
            {
                PivotGridField field = FieldAt(e.ColumnIndex);
                DataHelper.ApplyAppearance(e.CellStyle, field.Appearance.Cell);
                e.Value = DataHelper.Format(e.Value, field.CellFormat);
                e.FormattingApplied = true;
            };
            grid.ColumnWidthChanged += (sender, e) => FieldAt(e.Column.Index).Width = e.Column.Width;
            grid.MouseUp += Grid_MouseUp;
            grid.GotFocus += (sender, e) => grid.Invalidate();
            Controls.Add(grid);
        }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public PivotGridFieldCollection Fields { get; }

        // this stand-in has no customization form
        public Form CustomizationForm
        {
            get { return null; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshData();
            }
        }

        public void RetrieveFields()
        {
            Fields.Clear();
            if (list != null)
                foreach (PropertyDescriptor property in DataHelper.GetFields(list))
                    Fields.Add(new PivotGridField(property.Name, property.PropertyType));
            ShowFields();
        }

        public void RefreshData()
        {
            list = DataHelper.GetList(dataSource);
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            ShowFields();
        }

        public void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            TakeShownFieldOrder();
            DataHelper.WriteLayout(stream, "Field", Fields.Cast<PivotGridField>().Select(f => new LayoutItem { FieldName = f.FieldName, Caption = f.Caption, Visible = f.Visible, Width = f.Width }));
        }

        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            int index = 0;
            foreach (LayoutItem item in DataHelper.ReadLayout(stream, "Field"))
            {
                PivotGridField field = Fields.Cast<PivotGridField>().FirstOrDefault(f => f.FieldName == item.FieldName);
                if (field == null)
                    continue;
                Fields.Move(field, index++);
                field.Caption = item.Caption;
                field.Visible = item.Visible;
                field.Width = item.Width;
            }
            ShowFields();
        }

        /// <summary>
        /// In this stub this shows only a message box. DevExpress opens a print preview window of
        /// the pivot grid.
        /// </summary>
        public void ShowPrintPreview()
        {
            DataHelper.ShowPrintPreviewNotAvailable();
        }

        public void ExportToText(Stream stream, TextExportOptions options)
        {
            List<PivotGridField> shown = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => (PivotGridField)c.Tag).ToList();
            DataHelper.WriteText(stream, options, shown.Select(f => f.Caption),
                Enumerable.Range(0, list == null ? 0 : list.Count).Select(row => shown.Select(f => DataHelper.Format(GetValue(row, f), f.CellFormat))));
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// EndInit and BeginInit do nothing in this stub. In DevExpress the pair defers the pivot
        /// grid's updates until EndInit. Here RefreshData and ShowFields run as soon as DataSource
        /// or a field's Caption is set.
        /// </summary>
        public void EndInit()
        {
        }

        internal void ShowFields()
        {
            grid.Columns.Clear();
            foreach (PivotGridField field in Fields.Cast<PivotGridField>().Where(f => f.Visible))
            {
                var column = new DataGridViewTextBoxColumn { HeaderText = field.Caption, Tag = field, SortMode = DataGridViewColumnSortMode.NotSortable };
                if (field.Width > 0)
                    column.Width = field.Width;
                grid.Columns.Add(column);
            }
            grid.RowCount = grid.ColumnCount > 0 && list != null ? list.Count : 0;
            grid.Invalidate();
        }

        private PivotGridField FieldAt(int index)
        {
            return (PivotGridField)grid.Columns[index].Tag;
        }

        private object GetValue(int row, PivotGridField field)
        {
            return DataHelper.GetValue(list, properties, row, field.FieldName);
        }

        // the user's column order, kept in Fields for the layout
        private void TakeShownFieldOrder()
        {
            int index = 0;
            foreach (DataGridViewColumn column in grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                Fields.Move((PivotGridField)column.Tag, index++);
            }
        }

        // a right click on a field's header shows the header menu, anywhere else the header area menu
        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            bool onHeader = hit.Type == DataGridViewHitTestType.ColumnHeader;
            var menu = new DXPopupMenu();
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(onHeader ? PivotGridMenuType.Header : PivotGridMenuType.HeaderArea, menu,
                new PivotGridHitInfo(onHeader ? FieldAt(hit.ColumnIndex) : null)));
            if (menu.Items.Count > 0)
                menu.ShowPopup(grid, e.Location);
        }
    }

    public class PivotGridField
    {
        private string caption;

        internal PivotGridField(string fieldName, Type dataType)
        {
            FieldName = fieldName;
            DataType = dataType;
        }

        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public Type DataType { get; }
        public string FieldName { get; }
        public PivotGridControl PivotGrid { get; internal set; }
        internal bool Visible { get; set; } = true;
        internal int Width { get; set; }

        public string Caption
        {
            get { return caption ?? FieldName; }
            set
            {
                caption = value;
                PivotGrid?.ShowFields();
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
    }

    public class PivotGridFieldCollection : CollectionBase
    {
        private readonly PivotGridControl pivotGrid;

        internal PivotGridFieldCollection(PivotGridControl pivotGrid)
        {
            this.pivotGrid = pivotGrid;
        }

        public PivotGridField this[int index]
        {
            get { return (PivotGridField)List[index]; }
        }

        internal void Add(PivotGridField field)
        {
            List.Add(field);
        }

        internal void Move(PivotGridField field, int index)
        {
            InnerList.Remove(field);
            InnerList.Insert(index, field);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((PivotGridField)value).PivotGrid = pivotGrid;
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((PivotGridField)value).PivotGrid = null;
            pivotGrid.ShowFields();
        }
    }

    public class PivotGridHitInfo
    {
        internal PivotGridHitInfo(PivotGridField headerField)
        {
            HeaderField = headerField;
        }

        public PivotGridField HeaderField { get; }
    }

    public class OptionsColumnLayoutPivot
    {
        public bool AddNewColumns { get; set; }
        public bool RemoveOldColumns { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreLayout { get; set; }
    }

    // The layout written and read by the pivot grid: field captions, order, visibility and width.
    public class PivotGridOptionsLayout : OptionsLayoutBase
    {
        public bool AddNewGroups { get; set; }
        public OptionsColumnLayoutPivot Columns { get; } = new OptionsColumnLayoutPivot();
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
        public bool StoreLayoutOptions { get; set; }
        public bool StoreVisualOptions { get; set; }
    }

    public enum PivotGridMenuType { Header, HeaderArea }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(PivotGridMenuType menuType, DXPopupMenu menu, PivotGridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public PivotGridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; }
        public PivotGridHitInfo HitInfo { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
