// Stand-in for DevExpress (DevExpress.XtraTreeList.Columns), which is not available here: only the members the project
// calls, written from its callers.
using System.Collections;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        /// <summary>
        /// These options are stored only; the tree reads just FieldName and ColumnEdit, unlike
        /// DevExpress, which applies them.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public UnboundColumnType UnboundType { get; set; }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        internal TreeListColumn this[int index]
        {
            get { return (TreeListColumn)List[index]; }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
                List.Add(column);
        }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSort { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }
}
