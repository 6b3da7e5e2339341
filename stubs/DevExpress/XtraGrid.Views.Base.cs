// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base), which is not available here: only the members the project
// calls, written from its callers. A view shows its rows in a DataGridView in virtual mode: row handles are the
// indexes of the data source's list, cells are read and written through the list items' properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int updateCount;

        public event EventHandler Click;
        public event MouseEventHandler MouseDown;

        public GridControl GridControl { get; set; }
        public object Images { get; set; }
        public string Name { get; set; }
        // for a detail view: its master view and the relation it shows
        public BaseView ParentView { get; internal set; }
        public string LevelName { get; internal set; } = string.Empty;

        public abstract int RowCount { get; }

        /// <summary>
        /// This stub has no group rows, so this always equals RowCount. In DevExpress, RowCount
        /// also counts group rows and DataRowCount does not.
        /// </summary>
        public int DataRowCount
        {
            get { return RowCount; }
        }

        internal abstract Control Host { get; }

        internal bool IsUpdating
        {
            get { return updateCount > 0; }
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (--updateCount == 0)
                OnEndUpdate();
        }

        public abstract void Focus();

        public abstract void Invalidate();

        public virtual void RefreshData()
        {
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so columns added between them rebuild the grid at
        /// once. DevExpress defers the view's setup until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal abstract void OnEndUpdate();

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }
    }

    public class ColumnView : BaseView
    {
        internal readonly ViewGrid Grid = new ViewGrid();
        private readonly InplaceEditor editor;
        private Panel host;
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection fields;
        private int focusedRowHandle = -1;
        private GridColumn focusedColumn;
        private bool syncing;
        private bool activating;

        public ColumnView()
        {
            Columns = CreateColumns();
            editor = new InplaceEditor(Grid);
            Grid.CellValueNeeded += (sender, e) => e.Value = GetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex));
            // Mono's grid begins its own edit on a click on the current cell: only the view opens editors
            Grid.CellBeginEdit += (sender, e) => e.Cancel = !activating;
            Grid.CellValuePushed += (sender, e) => SetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value);
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            Grid.CellClick += Grid_CellClick;
            Grid.MouseDown += (sender, e) => RaiseMouseDown(e);
            // a column sharing the grid's width keeps its own width as its share
            Grid.ColumnWidthChanged += (sender, e) =>
            {
                if (e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    ColumnAt(e.Column.Index)?.SetShownWidth(e.Column.Width);
            };
            Grid.DataError += (sender, e) => e.ThrowException = false;
            // appearances and formats change without notice (e.g. in a dialog): the grid shows them when it gets the focus back
            Grid.GotFocus += (sender, e) => Grid.Invalidate();
            Grid.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.F2)
                    ShowEditor();
            };
            // a character typed on the current cell opens its editor, where it takes the place of the text
            Grid.KeyPress += (sender, e) =>
            {
                if (!char.IsControl(e.KeyChar) && ActivateEditor(false) && (editor.TextBox ?? Grid.EditingControl) is TextBox box && !box.ReadOnly)
                {
                    box.SelectAll();
                    box.SelectedText = e.KeyChar.ToString();
                    e.Handled = true;
                }
            };
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CancelEventHandler ShowingEditor;

        public GridColumnCollection Columns { get; }

        internal object DataSource
        {
            get { return dataSource; }
        }

        public override int RowCount
        {
            get { return list == null ? 0 : list.Count; }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                SetFocusedColumn(value);
                SyncCurrentCell();
            }
        }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                int row = RowCount == 0 ? -1 : Math.Min(Math.Max(value, 0), RowCount - 1);
                if (row != focusedRowHandle)
                    FocusRow(row);
            }
        }

        internal override Control Host
        {
            get
            {
                if (host == null)
                {
                    host = new Panel();
                    Grid.Dock = DockStyle.Fill;
                    host.Controls.Add(Grid);
                    AddToHost(host);
                }
                return host;
            }
        }

        public override void Focus()
        {
            Grid.Focus();
        }

        public override void Invalidate()
        {
            Grid.Invalidate();
        }

        public override void RefreshData()
        {
            LoadList();
            RefreshRows();
        }

        public object GetRow(int rowHandle)
        {
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(focusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return DataHelper.GetValue(list, fields, rowHandle, column?.FieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            PropertyDescriptor field = Field(column);
            object row = GetRow(rowHandle);
            if (field == null || row == null)
                return;
            var dataRowView = row as DataRowView;
            if (dataRowView != null && value == null)
                value = DBNull.Value;
            else if (dataRowView == null && value is DBNull)
                value = null;
            field.SetValue(row, value);
            dataRowView?.EndEdit();
            Grid.Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column));
        }

        public void MoveLast()
        {
            FocusedRowHandle = RowCount - 1;
        }

        public virtual bool PostEditor()
        {
            editor.Post();
            if (Grid.IsCurrentCellInEditMode)
                return Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }

        public virtual void CloseEditor()
        {
            editor.Close(true);
            Grid.EndEdit();
        }

        public void ShowEditor()
        {
            ActivateEditor(false);
        }

        public void ExportToText(Stream stream, TextExportOptions options)
        {
            List<GridColumn> shown = Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => (GridColumn)c.Tag).ToList();
            DataHelper.WriteText(stream, options, shown.Select(c => c.Caption),
                Enumerable.Range(0, RowCount).Select(row => shown.Select(c => DisplayText(c, GetRowCellValue(row, c)))));
        }

        internal virtual GridColumnCollection CreateColumns()
        {
            return new GridColumnCollection(this);
        }

        internal virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        internal virtual void AddToHost(Panel panel)
        {
        }

        internal virtual IEnumerable<GridColumn> ShownColumns()
        {
            return Columns.Cast<GridColumn>().Where(c => c.Visible);
        }

        internal virtual bool AllowColumnMoving
        {
            get { return false; }
        }

        // the columns share the grid's width, each as wide as its width's share, but for those of a fixed width
        internal virtual bool ColumnAutoWidth
        {
            get { return false; }
        }

        // a read-only field's cell takes no value
        internal virtual bool CanEdit(GridColumn column)
        {
            return column.OptionsColumn.AllowEdit && Field(column)?.IsReadOnly != true;
        }

        // after the rows changed or another row got the focus
        internal virtual void OnRowsChanged()
        {
        }

        internal virtual void OnColumnsBuilt()
        {
        }

        internal virtual void ColumnRemoved(GridColumn column)
        {
            column.View = null;
            if (column == focusedColumn)
                focusedColumn = null;
        }

        internal GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < Grid.Columns.Count ? (GridColumn)Grid.Columns[index].Tag : null;
        }

        internal void SetDataSource(object value)
        {
            dataSource = value;
            LoadList();
            BuildColumns();
        }

        internal void ColumnsChanged()
        {
            if (!IsUpdating)
                BuildColumns();
        }

        internal override void OnEndUpdate()
        {
            BuildColumns();
        }

        // the user's column widths and order, kept in the columns for the layout
        internal void TakeShownColumns()
        {
            int index = 0;
            foreach (DataGridViewColumn shown in Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                var column = (GridColumn)shown.Tag;
                column.SetShownWidth(shown.Width);
                if (Grid.AllowUserToOrderColumns)
                    Columns.Move(column, index++);
            }
        }

        private void LoadList()
        {
            if (list is IBindingList oldList)
                oldList.ListChanged -= List_ListChanged;
            list = DataHelper.GetList(dataSource);
            fields = list == null ? null : DataHelper.GetItemProperties(list);
            if (list is IBindingList newList)
                newList.ListChanged += List_ListChanged;
            if (Columns.Count == 0 && list != null)
                PopulateColumns();
        }

        private void PopulateColumns()
        {
            var added = new List<GridColumn>();
            BeginUpdate();
            try
            {
                foreach (PropertyDescriptor field in DataHelper.GetFields(list))
                {
                    GridColumn column = CreateColumn();
                    column.FieldName = field.Name;
                    column.Visible = true;
                    Columns.Add(column);
                    added.Add(column);
                }
            }
            finally
            {
                EndUpdate();
            }
            foreach (GridColumn column in added)
                ColumnChanged?.Invoke(column, EventArgs.Empty);
        }

        private void BuildColumns()
        {
            editor.Close(false);
            Grid.EndEdit();
            syncing = true;
            try
            {
                Grid.Columns.Clear();
                Grid.AllowUserToOrderColumns = AllowColumnMoving;
                foreach (GridColumn column in ShownColumns())
                {
                    Type type = FieldType(column);
                    DataGridViewColumn shown;
                    if (column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && type == typeof(bool)))
                        shown = new DataGridViewCheckBoxColumn { ReadOnly = true };   // the view toggles it (Mono's cell would commit its own toggle too)
                    else if (column.ColumnEdit is RepositoryItemPictureEdit)
                        shown = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
                    else
                        shown = new DataGridViewTextBoxColumn { ValueType = type };
                    shown.HeaderText = column.Caption;
                    shown.Tag = column;
                    // Clicking a header never sorts the rows here, so row handles always follow
                    // the list order. In DevExpress, sorting by a header click is on by default.
                    shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (column.Width > 0)
                        shown.Width = column.Width;
                    if (ColumnAutoWidth && !column.OptionsColumn.FixedWidth)
                    {
                        shown.FillWeight = shown.Width;
                        shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    Grid.Columns.Add(shown);
                }
                if (focusedColumn == null || !Grid.Columns.Cast<DataGridViewColumn>().Any(c => c.Tag == focusedColumn))
                    focusedColumn = ColumnAt(0);
            }
            finally
            {
                syncing = false;
            }
            RefreshRows();
            OnColumnsBuilt();
        }

        private PropertyDescriptor Field(GridColumn column)
        {
            return column?.FieldName == null ? null : fields?.Find(column.FieldName, false);
        }

        private Type FieldType(GridColumn column)
        {
            Type type = Field(column)?.PropertyType;
            return type == null ? typeof(object) : Nullable.GetUnderlyingType(type) ?? type;
        }

        private void RefreshRows()
        {
            syncing = true;
            try
            {
                Grid.RowCount = Grid.ColumnCount > 0 ? RowCount : 0;
                Grid.Invalidate();
            }
            finally
            {
                syncing = false;
            }
            int row = RowCount == 0 ? -1 : Math.Min(Math.Max(focusedRowHandle, 0), RowCount - 1);
            if (row != focusedRowHandle)
                FocusRow(row);
            else
            {
                SyncCurrentCell();
                OnRowsChanged();
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
                Grid.Invalidate();
            else if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                SetDataSource(dataSource);
            else
                RefreshRows();
        }

        private void FocusRow(int row)
        {
            focusedRowHandle = row;
            SyncCurrentCell();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
            OnRowsChanged();
        }

        private void SetFocusedColumn(GridColumn column)
        {
            if (column == focusedColumn)
                return;
            focusedColumn = column;
            FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column));
        }

        private void SyncCurrentCell()
        {
            if (focusedRowHandle < 0 || focusedRowHandle >= Grid.RowCount || Grid.ColumnCount == 0)
                return;
            DataGridViewColumn column = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == focusedColumn) ?? Grid.Columns[0];
            syncing = true;
            try
            {
                Grid.SetCurrentCell(Grid[column.Index, focusedRowHandle]);
            }
            finally
            {
                syncing = false;
            }
        }

        // the column's display format, else its editor's text
        private static string DisplayText(GridColumn column, object value)
        {
            if (column.DisplayFormat.FormatType != FormatType.None || column.ColumnEdit == null)
                return DataHelper.Format(value, column.DisplayFormat);
            return column.ColumnEdit.GetDisplayText(value is DBNull ? null : value);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
                return;
            DataHelper.ApplyAppearance(e.CellStyle, column.AppearanceCell);
            if (Grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
            {
                e.Value = DisplayText(column, e.Value);
                e.FormattingApplied = true;
            }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = Grid.CurrentCell;
            if (syncing || cell == null)
                return;
            SetFocusedColumn(ColumnAt(cell.ColumnIndex));
            if (cell.RowIndex != focusedRowHandle)
                FocusRow(cell.RowIndex);
        }

        // a click on the focused cell opens its editor (a check box toggles); any other click is the view's Click
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (Grid.CellBeforeMouseDown == new Point(e.ColumnIndex, e.RowIndex) && ActivateEditor(true))
                return;
            RaiseClick();
        }

        private bool ActivateEditor(bool byClick)
        {
            GridColumn column = focusedColumn;
            if (focusedRowHandle < 0 || column == null || Grid.CurrentCell == null || !CanEdit(column))
                return false;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (e.Cancel)
                return false;
            if (Grid.CurrentCell is DataGridViewCheckBoxCell)
            {
                if (byClick)
                    SetRowCellValue(focusedRowHandle, column, !(GetRowCellValue(focusedRowHandle, column) is bool value && value));
                return true;
            }
            int row = focusedRowHandle;
            Rectangle bounds = Grid.GetCellDisplayRectangle(Grid.CurrentCell.ColumnIndex, row, false);
            activating = true;
            try
            {
                return editor.Open(column.ColumnEdit, bounds, GetRowCellValue(row, column), value => SetRowCellValue(row, column, DataHelper.ConvertValue(value, FieldType(column))))
                    || Grid.BeginEdit(true);
            }
            finally
            {
                activating = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (list is IBindingList bindingList)
                    bindingList.ListChanged -= List_ListChanged;
                host?.Dispose();
                Grid.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    // the grid of a view; it notes which cell was current when the mouse went down
    internal class ViewGrid : DataGridView
    {
        private int topRow;
        private bool resizing;

        public ViewGrid()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
        }

        public Point CellBeforeMouseDown { get; private set; }

        // Tab in a cell's editor goes on to the next cell, as on the grid
        internal void TabToNextCell(Keys keyData)
        {
            ProcessTabKey(keyData);
        }

        // a current cell set in code is scrolled into sight as far as OnResize lets it
        internal void SetCurrentCell(DataGridViewCell cell)
        {
            CurrentCell = cell;
            OnResize(EventArgs.Empty);
        }

        // Mono shows the rows from where its scroll bar is, whose value it drops while the grid is grown for a moment and whose range it
        // sets only when it paints, and it scrolls to a cell in the last column past where the bar can go (blank space, the first columns
        // hidden): the grid shows the rows from the one the user or the current cell scrolled to, as far as those beyond fill it, with the
        // current row in sight, and the columns as far as those beyond fill it
        protected override void OnResize(EventArgs e)
        {
            int rows = Math.Max(1, (ClientSize.Height - ColumnHeadersHeight - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0)) / RowTemplate.Height);
            int top = Math.Max(0, Math.Min(topRow, RowCount - rows));
            if (CurrentCellAddress.Y >= 0 && (CurrentCellAddress.Y < top || CurrentCellAddress.Y >= top + rows))
                topRow = top = CurrentCellAddress.Y < top ? CurrentCellAddress.Y : CurrentCellAddress.Y - rows + 1;
            resizing = true;
            VerticalScrollBar.Maximum = RowCount * RowTemplate.Height;    // Mono sets them only when it paints
            VerticalScrollBar.LargeChange = rows * RowTemplate.Height;
            VerticalScrollBar.Value = top * RowTemplate.Height;
            HorizontalScrollBar.Value = Math.Max(0, Math.Min(HorizontalScrollBar.Value,
                RowHeadersWidth + Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) - ClientSize.Width + (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0)));
            base.OnResize(e);
            resizing = false;
        }

        // the user, the mouse wheel or the current cell scrolled the rows
        protected override void OnScroll(ScrollEventArgs e)
        {
            if (!resizing)
                topRow = VerticalScrollingOffset / RowTemplate.Height;
            base.OnScroll(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            CellBeforeMouseDown = CurrentCellAddress;
            base.OnMouseDown(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            DataHelper.PaintText(e);
        }
    }

    /// <summary>
    /// DevExpress has more modes, such as showing buttons only for the focused cell or row. This
    /// stub knows only these two.
    /// </summary>
    public enum ShowButtonModeEnum { Default, ShowAlways }

    /// <summary>
    /// These arguments carry no Value, unlike DevExpress, so a handler reads the new value with
    /// GetRowCellValue.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>
    /// No PrevFocusedColumn is given here, unlike DevExpress.
    /// </summary>
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn)
        {
            FocusedColumn = focusedColumn;
        }

        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>
    /// No PrevFocusedRowHandle is given here, unlike DevExpress.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(Graphics graphics, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance,
            GridColumn column, int rowHandle, string displayText, object cell)
        {
            Graphics = graphics;
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Column = column;
            RowHandle = rowHandle;
            DisplayText = displayText;
            Cell = cell;
        }

        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public GraphicsCache Cache { get; }
        public object Cell { get; }
        public GridColumn Column { get; }
        public string DisplayText { get; }
        public Graphics Graphics { get; }
        public bool Handled { get; set; }
        public int RowHandle { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
