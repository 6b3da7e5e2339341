// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid.ViewInfo), which is not available here: only the members the
// project calls, written from its callers.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // the cell a CustomDrawCell handler draws
    public class GridCellInfo
    {
        public Rectangle CellButtonRect { get; set; }
    }

    public class GridHitInfo
    {
        internal GridHitInfo(GridColumn column, int rowHandle)
        {
            Column = column;
            RowHandle = rowHandle;
        }

        public GridColumn Column { get; }
        public int RowHandle { get; }
    }
}
