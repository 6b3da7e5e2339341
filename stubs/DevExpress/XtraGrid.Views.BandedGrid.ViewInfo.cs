// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid.ViewInfo), which is not available here: only the members
// the project calls, written from its callers.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public enum BandedGridHitTest { None, Band, Column, RowCell }

    public class BandedGridHitInfo : GridHitInfo
    {
        internal BandedGridHitInfo(BandedGridHitTest hitTest, GridBand band, GridColumn column, int rowHandle)
            : base(column, rowHandle)
        {
            HitTest = hitTest;
            Band = band;
        }

        public BandedGridHitTest HitTest { get; }
        public GridBand Band { get; }
    }
}
