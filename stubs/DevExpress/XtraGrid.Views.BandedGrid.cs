// Stand-in for DevExpress (DevExpress.XtraGrid.Views.BandedGrid), which is not available here: only the members the
// project calls, written from its callers. The columns are shown band by band; a strip above the column headers
// shows the band captions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        private readonly Panel bandStrip = new Panel { Dock = DockStyle.Top };

        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
            bandStrip.Height = Grid.ColumnHeadersHeight;
            bandStrip.Paint += BandStrip_Paint;
            bandStrip.MouseDown += (sender, e) => RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y - bandStrip.Height, e.Delta));
            Grid.Scroll += (sender, e) => bandStrip.Invalidate();
            Grid.ColumnWidthChanged += (sender, e) => bandStrip.Invalidate();
        }

        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;

        public GridBandCollection Bands { get; }
        public new BandedGridOptionsCustomization OptionsCustomization { get; } = new BandedGridOptionsCustomization();

        public new BandedGridColumnCollection Columns
        {
            get { return (BandedGridColumnCollection)base.Columns; }
        }

        // points are those of the view's grid; the band strip lies above it (negative Y)
        public BandedGridHitInfo CalcHitInfo(Point point)
        {
            if (point.Y < 0)
                return new BandedGridHitInfo(BandedGridHitTest.Band, BandBounds().FirstOrDefault(b => b.Item2.Left <= point.X && point.X < b.Item2.Right)?.Item1, null, -1);
            DataGridView.HitTestInfo hit = Grid.HitTest(point.X, point.Y);
            var column = ColumnAt(hit.ColumnIndex) as BandedGridColumn;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                return new BandedGridHitInfo(BandedGridHitTest.Column, column?.OwnerBand, column, -1);
            if (hit.Type == DataGridViewHitTestType.Cell)
                return new BandedGridHitInfo(BandedGridHitTest.RowCell, column?.OwnerBand, column, hit.RowIndex);
            return new BandedGridHitInfo(BandedGridHitTest.None, null, null, -1);
        }

        internal override GridColumnCollection CreateColumns()
        {
            return new BandedGridColumnCollection(this);
        }

        // filled columns go to the first band
        internal override GridColumn CreateColumn()
        {
            var column = new BandedGridColumn();
            if (Bands.Count > 0)
                Bands[0].Columns.Add(column);
            return column;
        }

        internal override void AddToHost(Panel panel)
        {
            base.AddToHost(panel);
            panel.Controls.Add(bandStrip);
        }

        /// <summary>
        /// The user can never drag column headers into a new order here. In DevExpress, moving
        /// columns is allowed by default.
        /// </summary>
        internal override bool AllowColumnMoving
        {
            get { return false; }
        }

        internal override IEnumerable<GridColumn> ShownColumns()
        {
            var shown = new List<GridColumn>();
            foreach (GridBand band in Bands)
                shown.AddRange(band.Columns.Cast<BandedGridColumn>().Where(c => c.Visible && c.View == this));
            shown.AddRange(base.Columns.Cast<GridColumn>().Where(c => c.Visible && (c as BandedGridColumn)?.OwnerBand == null));
            return shown;
        }

        internal override void OnColumnsBuilt()
        {
            bandStrip.Invalidate();
        }

        internal override void ColumnRemoved(GridColumn column)
        {
            (column as BandedGridColumn)?.OwnerBand?.Columns.Remove((BandedGridColumn)column);
            base.ColumnRemoved(column);
        }

        internal void BandsChanged()
        {
            ColumnsChanged();
            bandStrip.Invalidate();
        }

        internal void InvalidateBands()
        {
            bandStrip.Invalidate();
        }

        // each band with the strip area over its shown columns
        private IEnumerable<Tuple<GridBand, Rectangle>> BandBounds()
        {
            int x = (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) - Grid.HorizontalScrollingOffset;
            foreach (GridBand band in Bands)
            {
                int width = Grid.Columns.Cast<DataGridViewColumn>().Where(c => (c.Tag as BandedGridColumn)?.OwnerBand == band).Sum(c => c.Width);
                if (width > 0)
                    yield return Tuple.Create(band, new Rectangle(x, 0, width, bandStrip.Height));
                x += width;
            }
        }

        private void BandStrip_Paint(object sender, PaintEventArgs e)
        {
            var painter = new ObjectPainter();
            foreach (Tuple<GridBand, Rectangle> band in BandBounds())
            {
                var appearance = new AppearanceObject();
                // Only the handler's font and fore colour are used, and the default header is
                // always painted after the handler runs. These arguments have no Handled, unlike
                // DevExpress, where a handler can paint the band header itself and set Handled to
                // skip the default painting.
                CustomDrawBandHeader?.Invoke(this, new BandHeaderCustomDrawEventArgs(band.Item1, appearance, painter));
                Rectangle bounds = band.Item2;
                e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                TextRenderer.DrawText(e.Graphics, band.Item1.Caption, appearance.Font, bounds,
                    appearance.ForeColor.IsEmpty ? SystemColors.ControlText : appearance.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(BandedGridView view)
            : base(view)
        {
        }

        public new BandedGridColumn this[int index]
        {
            get { return (BandedGridColumn)base[index]; }
        }

        public new BandedGridColumn this[string fieldName]
        {
            get { return (BandedGridColumn)base[fieldName]; }
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            base.AddRange(columns);
        }
    }

    /// <summary>
    /// The stub reads none of these options. In DevExpress they control dragging bands and moving
    /// columns or bands from one band to another.
    /// </summary>
    public class BandedGridOptionsCustomization : GridOptionsCustomization
    {
        public bool AllowBandMoving { get; set; }
        public bool AllowChangeBandParent { get; set; }
        public bool AllowChangeColumnParent { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; }
    }

    public class GridBand
    {
        private string caption;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
        }

        public GridBandColumnCollection Columns { get; }
        /// <summary>
        /// No image is drawn in the band header here, whatever this index holds.
        /// </summary>
        public int ImageIndex { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Bands are drawn in collection order whatever this holds. In DevExpress, VisibleIndex
        /// orders the bands, and -1 hides one.
        /// </summary>
        public int VisibleIndex { get; set; }
        internal BandedGridView View { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                View?.InvalidateBands();
            }
        }
    }

    public class GridBandCollection : CollectionBase
    {
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        internal GridBand this[int index]
        {
            get { return (GridBand)List[index]; }
        }

        public GridBand Add()
        {
            var band = new GridBand();
            List.Add(band);
            return band;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
                List.Add(band);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridBand)value).View = view;
            view.BandsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var band = (GridBand)value;
            band.View = null;
            foreach (BandedGridColumn column in band.Columns)
                column.OwnerBand = null;
            band.Columns.Clear();
            view.BandsChanged();
        }
    }

    public class GridBandColumnCollection : CollectionBase
    {
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        public BandedGridColumn this[int index]
        {
            get { return (BandedGridColumn)List[index]; }
        }

        // a column belongs to one band: adding it here takes it from its former band
        public void Add(BandedGridColumn column)
        {
            column.OwnerBand?.Columns.Remove(column);
            column.OwnerBand = band;
            InnerList.Add(column);
            band.View?.BandsChanged();
        }

        internal void Remove(BandedGridColumn column)
        {
            InnerList.Remove(column);
            column.OwnerBand = null;
        }
    }

    public class BandHeaderCustomDrawEventArgs : EventArgs
    {
        internal BandHeaderCustomDrawEventArgs(GridBand band, AppearanceObject appearance, ObjectPainter painter)
        {
            Band = band;
            Appearance = appearance;
            Painter = painter;
        }

        public GridBand Band { get; }
        public AppearanceObject Appearance { get; }
        public ObjectPainter Painter { get; }
    }

    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}
