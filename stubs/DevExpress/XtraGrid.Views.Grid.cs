// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid), which is not available here: only the members the project
// calls, written from its callers. Master-detail: the details of the focused master row are shown in tabs below the
// rows, one tab per relation, each holding a detail view (the level tree's view for that relation, else a new view).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Wraps a WinForms DataGridView to act as DevExpress's grid view: right clicks raise
    /// PopupMenuShowing, and CellPainting feeds CustomDrawCell. Focus, row or relation changes go
    /// through ScheduleDetails, which posts a single UpdateDetails to the UI thread, or waits until
    /// the grid's handle exists. UpdateDetails asks the MasterRow* events for the focused row's
    /// relations, names and child lists, and registers each detail view with the GridControl.
    /// ClearDetails unregisters those views and disposes the ones that are not level templates.
    /// </summary>
    public class GridView : ColumnView
    {
        private readonly TabControl detailTabs = new TabControl { Dock = DockStyle.Bottom, Visible = false };
        private readonly Splitter detailSplitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        private readonly List<GridView> details = new List<GridView>();
        private int detailRow = -1;
        private int expandRelation;
        private bool detailsCollapsed;
        private bool detailsScheduled;
        private MasterRowGetRelationCountEventHandler masterRowGetRelationCount;

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            // a right click on a row's cell shows the row menu, on a column's header the column menu (Mono raises no CellMouseClick there)
            Grid.CellMouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                    ShowMenu(e.RowIndex, e.ColumnIndex);
            };
            Grid.ColumnHeaderMouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right)
                    ShowMenu(-1, e.ColumnIndex);
            };
            Grid.CellPainting += Grid_CellPainting;
            Grid.HandleCreated += (sender, e) =>
            {
                if (detailsScheduled)
                    Grid.BeginInvoke(new Action(UpdateDetails));
            };
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        // the details are built again once the relations can be asked
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount
        {
            add
            {
                masterRowGetRelationCount += value;
                ScheduleDetails();
            }
            remove { masterRowGetRelationCount -= value; }
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsView OptionsView { get; }
        public Rectangle CustomizationFormBounds { get; set; }

        // this stand-in has no customization form
        public Form CustomizationForm
        {
            get { return null; }
        }

        /// <summary>
        /// Widths come from the rows on screen only, whereas DevExpress measures all rows by
        /// default.
        /// </summary>
        public void BestFitColumns()
        {
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            // Mono measures a '&' as a mnemonic prefix: a column is widened to such a text as DataHelper.PaintText draws it
            foreach (DataGridViewColumn column in Grid.Columns)
                foreach (DataGridViewCell cell in Enumerable.Range(0, Grid.RowCount).Select(row => Grid[column.Index, row]))
                    if (cell.FormattedValue is string text && text.IndexOf('&') >= 0)
                        column.Width = Math.Max(column.Width, TextRenderer.MeasureText(text, cell.InheritedStyle.Font, Size.Empty, TextFormatFlags.NoPrefix).Width + 2);
        }

        /// <summary>
        /// DevExpress opens a print preview window here, while this stub hands off to
        /// DataHelper.ShowPrintPreviewNotAvailable instead.
        /// </summary>
        public void ShowPrintPreview()
        {
            DataHelper.ShowPrintPreviewNotAvailable();
        }

        /// <summary>
        /// The options argument is ignored. Only each column's field name, caption, visibility and
        /// width are stored, in column order, whereas DevExpress writes the view's layout as the
        /// options select.
        /// </summary>
        public void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            TakeShownColumns();
            DataHelper.WriteLayout(stream, "Column", Columns.Cast<GridColumn>().Select(c => new LayoutItem { FieldName = c.FieldName, Caption = c.Caption, Visible = c.Visible, Width = c.Width }));
        }

        /// <summary>
        /// The options argument is ignored. Stored columns with no matching field name are skipped,
        /// and the found ones are moved to the front in stored order.
        /// </summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            List<LayoutItem> items = DataHelper.ReadLayout(stream, "Column");
            BeginUpdate();
            try
            {
                int index = 0;
                foreach (LayoutItem item in items)
                {
                    GridColumn column = Columns.ColumnByFieldName(item.FieldName);
                    if (column == null)
                        continue;
                    Columns.Move(column, index++);
                    column.Caption = item.Caption;
                    column.Visible = item.Visible;
                    column.Width = item.Width;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public bool IsMasterRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount && GetRelationCount(rowHandle) > 0;
        }

        public int GetVisibleDetailRelationIndex(int rowHandle)
        {
            return rowHandle == detailRow && detailTabs.SelectedTab != null ? (int)detailTabs.SelectedTab.Tag : -1;
        }

        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            // Only the focused row can expand here, unlike DevExpress, which expands any master
            // row handle it is given.
            if (rowHandle != FocusedRowHandle)
                return;
            detailsCollapsed = false;
            expandRelation = Math.Max(relationIndex, 0);
            ScheduleDetails();
        }

        public void CollapseMasterRow(int rowHandle, int relationIndex)
        {
            if (rowHandle == detailRow)
                CollapseAllDetails();
        }

        public void SetMasterRowExpanded(int rowHandle, bool expanded)
        {
            if (expanded)
                ExpandMasterRow(rowHandle, 0);
            else
                CollapseMasterRow(rowHandle, 0);
        }

        public void CollapseAllDetails()
        {
            detailsCollapsed = true;
            ClearDetails();
        }

        // the details take half the view, the rows keep the other half (Mono's grid fails to scroll to a row when none fits in it)
        internal override void AddToHost(Panel panel)
        {
            panel.Resize += (sender, e) => detailTabs.Height = panel.ClientSize.Height / 2;
            panel.Controls.Add(detailSplitter);
            panel.Controls.Add(detailTabs);
        }

        internal override bool AllowColumnMoving
        {
            get { return OptionsCustomization.AllowColumnMoving; }
        }

        internal override bool ColumnAutoWidth
        {
            get { return OptionsView.ColumnAutoWidth; }
        }

        internal override bool CanEdit(GridColumn column)
        {
            return base.CanEdit(column) && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        }

        internal override void OnRowsChanged()
        {
            if (FocusedRowHandle != detailRow)
            {
                detailsCollapsed = false;
                int shown = GetVisibleDetailRelationIndex(detailRow);
                if (shown >= 0)
                    expandRelation = shown;
            }
            ScheduleDetails();
        }

        private void ScheduleDetails()
        {
            if (detailsScheduled)
                return;
            detailsScheduled = true;
            if (Grid.IsHandleCreated)
                Grid.BeginInvoke(new Action(UpdateDetails));
        }

        private void UpdateDetails()
        {
            if (!detailsScheduled || Grid.IsDisposed)
                return;
            detailsScheduled = false;
            ClearDetails();
            int row = FocusedRowHandle;
            if (detailsCollapsed || row < 0 || GridControl == null)
                return;
            int count = GetRelationCount(row);
            for (int i = 0; i < count; i++)
            {
                string name = GetRelationName(row, i);
                BaseView template = GridControl.FindLevelTemplate(name);
                if (template == null && GridControl.ShowOnlyPredefinedDetails)
                    continue;
                GridView view = template as GridView ?? new GridView();
                view.ParentView = this;
                view.LevelName = name;
                view.GridControl = GridControl;
                view.SetDataSource(GetChildList(row, i));
                var caption = new MasterRowGetRelationNameEventArgs(row, i, name);
                MasterRowGetRelationDisplayCaption?.Invoke(this, caption);
                var page = new TabPage(caption.RelationName) { Tag = i };
                view.Host.Dock = DockStyle.Fill;
                page.Controls.Add(view.Host);
                detailTabs.TabPages.Add(page);
                if (i == expandRelation)
                    detailTabs.SelectedTab = page;
                details.Add(view);
                GridControl.RegisterView(view);
                view.ScheduleDetails();
            }
            detailRow = row;
            detailTabs.Visible = detailSplitter.Visible = details.Count > 0;
        }

        private void ClearDetails()
        {
            foreach (GridView view in details)
            {
                view.ClearDetails();
                view.Host.Parent = null;
                GridControl?.UnregisterView(view);
                if (GridControl?.FindLevelTemplate(view.LevelName) != view)
                    view.Dispose();
            }
            details.Clear();
            foreach (TabPage page in detailTabs.TabPages.Cast<TabPage>().ToList())
                page.Dispose();
            detailRow = -1;
            detailTabs.Visible = detailSplitter.Visible = false;
        }

        // relations: those of a DataTable's rows, as the MasterRow* events answer them
        private int GetRelationCount(int rowHandle)
        {
            var e = new MasterRowGetRelationCountEventArgs(rowHandle, (GetRow(rowHandle) as DataRowView)?.DataView.Table.ChildRelations.Count ?? 0);
            masterRowGetRelationCount?.Invoke(this, e);
            return e.RelationCount;
        }

        private string GetRelationName(int rowHandle, int relationIndex)
        {
            DataRelationCollection relations = (GetRow(rowHandle) as DataRowView)?.DataView.Table.ChildRelations;
            var e = new MasterRowGetRelationNameEventArgs(rowHandle, relationIndex, relations != null && relationIndex < relations.Count ? relations[relationIndex].RelationName : string.Empty);
            MasterRowGetRelationName?.Invoke(this, e);
            return e.RelationName;
        }

        private IList GetChildList(int rowHandle, int relationIndex)
        {
            var row = GetRow(rowHandle) as DataRowView;
            DataRelationCollection relations = row?.DataView.Table.ChildRelations;
            var e = new MasterRowGetChildListEventArgs(rowHandle, relationIndex, relations != null && relationIndex < relations.Count ? row.CreateChildView(relations[relationIndex]) : null);
            MasterRowGetChildList?.Invoke(this, e);
            return e.ChildList;
        }

        private void ShowMenu(int rowHandle, int columnIndex)
        {
            var menuType = rowHandle < 0 ? GridMenuType.Column : GridMenuType.Row;
            if (menuType == GridMenuType.Column && !OptionsMenu.EnableColumnMenu)
                return;
            if (rowHandle >= 0)
                FocusedRowHandle = rowHandle;
            // The menu starts empty and appears only if a handler adds items, whereas DevExpress
            // fills the column menu with its own items, such as sorting and grouping, before
            // raising PopupMenuShowing.
            var menu = new GridViewMenu();
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menuType, menu, new GridHitInfo(ColumnAt(columnIndex), rowHandle)));
            if (menu.Items.Count > 0)
                menu.ShowPopup(Grid, Grid.PointToClient(Control.MousePosition));
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var appearance = new AppearanceObject
            {
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                Font = e.CellStyle.Font
            };
            e.PaintBackground(e.ClipBounds, selected);
            using (var cache = new GraphicsCache())
            {
                var args = new RowCellCustomDrawEventArgs(e.Graphics, cache, e.CellBounds, appearance, ColumnAt(e.ColumnIndex), e.RowIndex,
                    Convert.ToString(e.FormattedValue), new GridCellInfo());
                CustomDrawCell(this, args);
                e.Handled = args.Handled;
            }
        }
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        /// <summary>
        /// AllowFilter, AllowGroup and AllowSort default to false here, while DevExpress defaults
        /// them to true.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsDetail
    {
        /// <summary>
        /// False by default here, whereas DevExpress defaults it to true.
        /// </summary>
        public bool AllowZoomDetail { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set
            {
                columnAutoWidth = value;
                view.ColumnsChanged();
            }
        }

        public bool RowAutoHeight { get; set; }
        public bool ShowFooter { get; set; }
        /// <summary>
        /// Defaults to false here, but DevExpress shows the group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridViewMenu : DXPopupMenu
    {
    }

    public enum GridMenuType { Column, Row }

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        internal MasterRowGetChildListEventArgs(int rowHandle, int relationIndex, IList childList)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            ChildList = childList;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        internal MasterRowGetRelationCountEventArgs(int rowHandle, int relationCount)
        {
            RowHandle = rowHandle;
            RelationCount = relationCount;
        }

        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        internal MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            RelationName = relationName;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
        }

        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; }
        public GridHitInfo HitInfo { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
