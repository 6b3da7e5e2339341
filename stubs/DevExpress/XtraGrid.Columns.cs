// Stand-in for DevExpress (DevExpress.XtraGrid.Columns), which is not available here: only the members the project
// calls, written from its callers. A column shows one field of its view's rows.
using System.Collections;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    // A column the designer made is shown once its VisibleIndex is set; the view's filled columns are shown.
    public class GridColumn
    {
        private string caption;
        private string fieldName;
        private bool visible;
        private int width;
        private RepositoryItem columnEdit;

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public UnboundColumnType UnboundType { get; set; }
        public ColumnView View { get; internal set; }

        // an unset caption shows the field name
        public string Caption
        {
            get { return caption ?? fieldName ?? string.Empty; }
            set { caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            // Any shown column gives 0 and a hidden one gives -1 here. In DevExpress, VisibleIndex
            // is the column's place among the shown columns, and setting it also moves the column.
            // In this stub, setting any value from 0 up only shows the column.
            get { return visible ? 0 : -1; }
            set { Visible = value >= 0; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        // the width the user gave the shown column
        internal void SetShownWidth(int value)
        {
            width = value;
        }

        public override string ToString()
        {
            return Caption;
        }

        private void Changed()
        {
            View?.ColumnsChanged();
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        internal GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        internal ColumnView View { get; }

        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                List.Add(column);
        }

        internal void Add(GridColumn column)
        {
            List.Add(column);
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in List)
                if (column.FieldName == fieldName)
                    return column;
            return null;
        }

        internal void Move(GridColumn column, int index)
        {
            InnerList.Remove(column);
            InnerList.Insert(index, column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = View;
            View.ColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            View.ColumnRemoved((GridColumn)value);
            View.ColumnsChanged();
        }

        protected override void OnClear()
        {
            foreach (GridColumn column in InnerList)
                View.ColumnRemoved(column);
        }

        protected override void OnClearComplete()
        {
            View.ColumnsChanged();
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
    }
}
