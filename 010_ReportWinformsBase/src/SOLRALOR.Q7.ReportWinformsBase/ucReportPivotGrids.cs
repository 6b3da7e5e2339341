/*
 * Shows a report object as a set of tabs, one pivot grid per non-singleton sub-collection that
 * DataClassInfos finds on the object's type, each inside a split container that can also hold a
 * chart. When a layout repository is given, the constructor restores each grid's stored layout,
 * title and chart position, then the chart's own layout. It records split containers whose chart
 * was placed during construction so the Load handler can size them once real dimensions exist.
 * Context menus on grid headers and on charts drive chart placement, print and export, clipboard
 * copy, data refresh through the supplied callback, title and cell customization, and writing
 * layouts back to a writable repository.
 */
using SOLRALOR.Q7.ReportingBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// The parameterless constructor only builds the empty tab control, so tabs and grids come only
    /// from the data constructor.
    /// </summary>
    public class ucReportPivotGrids : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Supplies every user-visible string and message box text; it is created only by the data
        /// constructor.
        /// </summary>
        private MessageContainer messages;
        /// <summary>
        /// Report object whose properties become the tabs; it is also the argument passed to the
        /// refresh callback.
        /// </summary>
        private object data;
        /// <summary>
        /// Returns true when it changed the data so the grids must refresh; when null, the Refresh
        /// Data menu item is not offered.
        /// </summary>
        private Func<object, bool> refreshDataCallback;
        /// <summary>
        /// Every grid created by the constructor, in tab order; used by refresh and by
        /// PrepareForClose.
        /// </summary>
        private List<PivotGridControlEx> pivotGrids;
        /// <summary>
        /// Built only when a repository is present, and used both to restore and to save grid
        /// layouts so the two stay symmetric.
        /// </summary>
        private PivotGridOptionsLayout optionsLayoutGrid;
        /// <summary>
        /// Read access to stored layouts; null disables all layout restoring.
        /// </summary>
        private ILayoutRepositoryRead layoutRepositoryRead;
        /// <summary>
        /// Same object as layoutRepositoryRead cast to the writable interface; null when the
        /// repository is read-only, which hides the save menu and skips the prompt to clear a
        /// broken layout.
        /// </summary>
        private ILayoutRepository layoutRepository;
        /// <summary>
        /// Split containers whose chart was shown during construction, before their size was final;
        /// the Load handler halves their splitter and empties the list.
        /// </summary>
        private List<SplitContainerControl> splitContainersToRelayout;
        /// <summary>
        /// Usage hints are combined with the grid name as repository keys, so each grid has one
        /// grid entry and one chart entry per language.
        /// </summary>
        private const string PIVOTGRIDLAYOUT_USAGEHINT = "PivotGrid Layout";
        private const string CHARTLAYOUT_USAGEHINT = "Chart Layout";
        /// <summary>
        /// Name of the WinForms chart submenu, used by chartContextMenu_Popup to find it among the
        /// context menu items.
        /// </summary>
        private const string CHARTMENUITEM_NAME = "ChartMenuItem";
        private System.ComponentModel.IContainer components;
        private XtraTabControl xtraTabControl;

        /// <summary>
        /// Chart position relative to its grid; the member names are written to the repository with
        /// ToString and read back with Enum.TryParse, and they also name the chart menu items, so
        /// renaming a member breaks stored layouts and check marks.
        /// </summary>
        public enum ChartLocation
        {
            Hidden,
            Left,
            Right,
            Top,
            Bottom
        }

        private DataClassInfos dataClassInfos = new DataClassInfos();

        /// <summary>
        /// Pivot grid that remembers where its chart sits; Chart stays null until SetChartLocation
        /// first moves the grid to a location other than its current one.
        /// </summary>
        private class PivotGridControlEx : PivotGridControl
        {
            public PivotGridControlEx() : base()
            {
            }

            public ChartLocation ChartLocation { get; set; }
            public ChartControl Chart { get; set; }
        }

        public ucReportPivotGrids()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one tab per collection property of data and restores each grid's stored settings;
        /// data must not be null because its runtime type drives the tabs.
        /// </summary>
        public ucReportPivotGrids(object data, Func<object, bool> refreshDataCallback, ILayoutRepositoryRead layoutRepository)
        {
            InitializeComponent();

            this.messages = new MessageContainer();
            this.data = data;
            this.refreshDataCallback = refreshDataCallback;
            this.splitContainersToRelayout = new List<SplitContainerControl>();
            this.layoutRepositoryRead = layoutRepository;
            this.layoutRepository = layoutRepository as ILayoutRepository;
            // The options ask the grid to store all options, appearance, data and layout settings,
            // to add columns that are new in the data and drop stored columns that no longer
            // exist.
            if (this.layoutRepositoryRead != null)
            {
                this.optionsLayoutGrid = new PivotGridOptionsLayout()
                {
                    StoreAllOptions = true,
                    StoreAppearance = true,
                    StoreDataSettings = true,
                    StoreVisualOptions = true,
                    AddNewGroups = true,
                    StoreLayoutOptions = true
                };
                this.optionsLayoutGrid.Columns.AddNewColumns = true;
                this.optionsLayoutGrid.Columns.RemoveOldColumns = true;
                this.optionsLayoutGrid.Columns.StoreAllOptions = true;
                this.optionsLayoutGrid.Columns.StoreAppearance = true;
                this.optionsLayoutGrid.Columns.StoreLayout = true;
            }

            pivotGrids = new List<PivotGridControlEx>();

            int index;
            // The index out value is not used here; only the returned infos matter.
            foreach (DataClassInfos.SubDataClassInfo subDataClassInfo in dataClassInfos.GetSubDataClassInfos(this.data.GetType(), out index))
            {
                // Singleton properties get no tab; only properties that yield a list become grids.
                if (!subDataClassInfo.IsSingleton)
                {
                    XtraTabPage xtraTabPage = xtraTabControl.TabPages.Add();
                    // The default title is the property name; MakeLayoutCustomizationPermanent
                    // compares against it to decide whether a custom title must be stored.
                    xtraTabPage.Text = subDataClassInfo.PropertyInfo.Name;
                    // The info is kept on the tab so title handlers can get back the property name
                    // from any grid inside it.
                    xtraTabPage.Tag = subDataClassInfo;
                    // Only Panel1 is shown at first because every grid starts with a hidden chart;
                    // SetChartLocation relies on this container being the grid's parent's parent.
                    SplitContainerControl splitContainerControl = new SplitContainerControl()
                    {
                        Dock = DockStyle.Fill,
                        PanelVisibility = SplitPanelVisibility.Panel1,
                        Parent = xtraTabPage
                    };

                    // The element type name becomes the repository key, so two tabs over lists of
                    // the same element type read and write the same stored layout.
                    PivotGridControlEx pivotGrid = new PivotGridControlEx()
                    {
                        Parent = splitContainerControl.Panel1,
                        Dock = DockStyle.Fill,
                        DataSource = subDataClassInfo.GetAsIList(this.data),
                        Name = subDataClassInfo.SubDataClassType.Name,
                        ChartLocation = ChartLocation.Hidden
                    };
                    this.pivotGrids.Add(pivotGrid);
                    pivotGrid.PopupMenuShowing += PivotGridControlEx_PopupMenuShowing;
                    // Fields are generated from the bound list before any stored layout is applied
                    // on top of them.
                    pivotGrid.RetrieveFields();
                    // A single object-typed field named "Column" is dropped, leaving a grid with
                    // no fields, which also suppresses the Customize Cells menu item.
                    if (pivotGrid.Fields.Count == 1 && pivotGrid.Fields[0].DataType.Equals(typeof(object)) && pivotGrid.Fields[0].FieldName == "Column")
                    {
                        pivotGrid.Fields.RemoveAt(0);
                    }
                    if (this.layoutRepositoryRead != null)
                    {
                        string language, title, chartLocation;
                        // A null stream means nothing is stored for this grid; language, title and
                        // chartLocation come back with the entry and are reused in the error
                        // message.
                        using (Stream pivotGridLayout = this.layoutRepositoryRead.GetLayoutByKey(pivotGrid.Name, PIVOTGRIDLAYOUT_USAGEHINT, out language, out title, out chartLocation))
                        {
                            if (pivotGridLayout != null)
                            {
                                try
                                {
                                    pivotGrid.RestoreLayoutFromStream(pivotGridLayout, this.optionsLayoutGrid);
                                    if (!string.IsNullOrEmpty(title))
                                    {
                                        xtraTabPage.Text = title;
                                    }
                                    ChartLocation newChartLocation;
                                    // An empty or unparsable location is ignored, and Hidden needs
                                    // no call because every grid starts hidden.
                                    if (!string.IsNullOrEmpty(chartLocation) && Enum.TryParse<ChartLocation>(chartLocation, out newChartLocation))
                                    {
                                        if (newChartLocation != ChartLocation.Hidden)
                                        {
                                            // Passing true leaves the splitter unsized and queues
                                            // the container for the Load handler.
                                            SetChartLocation(pivotGrid, newChartLocation, true);
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // Any failure in restoring, titling or placing the chart lands
                                    // here; only a writable repository lets the user clear the
                                    // entry, and No is the default button.
                                    if (this.layoutRepository != null)
                                    {
                                        if (MessageBox.Show(messages.MsgErrorApplyingLayoutConfiguration(pivotGrid.Name, (string.IsNullOrEmpty(language) ? messages.WordNeutral : language), PIVOTGRIDLAYOUT_USAGEHINT, exception.GetType().Name), messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            // Null title, location and stream overwrite the stored
                                            // entry for that language.
                                            this.layoutRepository.SetLayoutByKey(pivotGrid.Name, PIVOTGRIDLAYOUT_USAGEHINT, language, null, null, null);
                                        }
                                    }
                                }
                            }
                        }
                        // A chart exists here only if the restored grid layout placed it somewhere
                        // visible, so a chart layout is never loaded for a grid whose chart stays
                        // hidden.
                        if (pivotGrid.Chart != null)
                        {
                            // The out variables are overwritten with the chart entry's values, so
                            // the error message below reports the chart entry's language.
                            using (Stream chartLayout = this.layoutRepositoryRead.GetLayoutByKey(pivotGrid.Name, CHARTLAYOUT_USAGEHINT, out language, out title, out chartLocation))
                            {
                                if (chartLayout != null)
                                {
                                    try
                                    {
                                        // The finally puts back the data source bound before
                                        // loading, so the chart stays tied to its pivot grid
                                        // whether the load succeeds, fails midway or brings its
                                        // own data source.
                                        object saveDataSource = pivotGrid.Chart.DataSource;
                                        try
                                        {
                                            pivotGrid.Chart.LoadFromStream(chartLayout);
                                        }
                                        finally
                                        {
                                            pivotGrid.Chart.DataSource = saveDataSource;
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        if (this.layoutRepository != null)
                                        {
                                            if (MessageBox.Show(messages.MsgErrorApplyingLayoutConfiguration(pivotGrid.Name, (string.IsNullOrEmpty(language) ? messages.WordNeutral : language), CHARTLAYOUT_USAGEHINT, exception.GetType().Name), messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                this.layoutRepository.SetLayoutByKey(pivotGrid.Name, CHARTLAYOUT_USAGEHINT, language, null, null, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a grid layout (not a chart layout) is stored for the key; a null
        /// language asks about the neutral entry. It needs layoutRepository, so it is only called
        /// inside the writable branch of the popup handler.
        /// </summary>
        private string GetLayoutPresentMessage(string keyValue, string language)
        {
            if (this.layoutRepository.IsLayoutPresent(keyValue, PIVOTGRIDLAYOUT_USAGEHINT, language))
            {
                return messages.WordPresent;
            }
            else
            {
                return messages.WordNotPresent;
            }
        }

        /// <summary>
        /// Walks up the parent chain because a grid may sit in Panel1 or Panel2 depending on chart
        /// position; returns null for a null control or one not under a tab page.
        /// </summary>
        private XtraTabPage FindParentXtraTabPage(Control control)
        {
            while (control != null)
            {
                if (control is XtraTabPage)
                {
                    return control as XtraTabPage;
                }
                control = control.Parent;
            }
            return null;
        }

        /// <summary>
        /// Runs when the control loads, by which time the queued containers have real sizes; each
        /// splitter is set to half the container, such as 400 for a side-by-side container 800
        /// pixels wide.
        /// </summary>
        private void ucReportPivotGrids_Load(object sender, EventArgs e)
        {
            // Iterating backwards allows RemoveAt inside the loop, so the list ends empty and a
            // later load does not resize the same containers again.
            for (int i = splitContainersToRelayout.Count - 1; i >= 0; i--)
            {
                SplitContainerControl splitContainerControl = splitContainersToRelayout[i];
                if (splitContainerControl.Horizontal)
                {
                    splitContainerControl.SplitterPosition = splitContainerControl.Width / 2;
                }
                else
                {
                    splitContainerControl.SplitterPosition = splitContainerControl.Height / 2;
                }
                splitContainersToRelayout.RemoveAt(i);
            }
        }

        /// <summary>
        /// Adds custom items to the grid's popup menu: chart placement, print, export, clipboard
        /// and refresh on the header area only, and title, cell and layout-saving items on both
        /// single headers and the header area.
        /// </summary>
        private void PivotGridControlEx_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only PivotGridControlEx instances subscribe to this handler, so the cast holds.
            PivotGridControlEx pivotGrid = (PivotGridControlEx)sender;
            if (e.MenuType == PivotGridMenuType.HeaderArea)
            {
                DXSubMenuItem miChartSubMenu = new DXSubMenuItem(messages.WordChart)
                {
                     BeginGroup = true
                };
                // Each check item reflects the grid's current chart position and carries the grid
                // in Tag for miChartChangeLocationClicked.
                miChartSubMenu.Items.Add(new DXMenuCheckItem(messages.WordHidden, pivotGrid.ChartLocation == ChartLocation.Hidden, null, new EventHandler(this.miChartHide_Click))
                {
                    Tag = pivotGrid
                });
                miChartSubMenu.Items.Add(new DXMenuCheckItem(messages.MsgShowBottom, pivotGrid.ChartLocation == ChartLocation.Bottom, null, new EventHandler(this.miChartBottom_Click))
                {
                    Tag = pivotGrid
                });
                miChartSubMenu.Items.Add(new DXMenuCheckItem(messages.MsgShowRight, pivotGrid.ChartLocation == ChartLocation.Right, null, new EventHandler(this.miChartRight_Click))
                {
                    Tag = pivotGrid
                });
                miChartSubMenu.Items.Add(new DXMenuCheckItem(messages.MsgShowTop, pivotGrid.ChartLocation == ChartLocation.Top, null, new EventHandler(this.miChartTop_Click))
                {
                    Tag = pivotGrid
                });
                miChartSubMenu.Items.Add(new DXMenuCheckItem(messages.MsgShowLeft, pivotGrid.ChartLocation == ChartLocation.Left, null, new EventHandler(this.miChartLeft_Click))
                {
                    Tag = pivotGrid
                });
                e.Menu.Items.Add(miChartSubMenu);
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgPrintExportView, new EventHandler(miPrintExportView_Click))
                {
                    Tag = pivotGrid,
                    BeginGroup = true
                });
                DXSubMenuItem exportSubMenuItem = new DXSubMenuItem(messages.WordExport);
                e.Menu.Items.Add(exportSubMenuItem);
                // The Tag pairs the grid with a printing command so one handler serves PDF, XLSX,
                // CSV and text export.
                exportSubMenuItem.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgPDFFile, new EventHandler(miExport_Click))
                {
                    Tag = new Tuple<PivotGridControlEx, PrintingSystemCommand>(sender as PivotGridControlEx, PrintingSystemCommand.ExportPdf),
                });
                exportSubMenuItem.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgExcel2007File, new EventHandler(miExport_Click))
                {
                    Tag = new Tuple<PivotGridControlEx, PrintingSystemCommand>(sender as PivotGridControlEx, PrintingSystemCommand.ExportXlsx),
                });
                exportSubMenuItem.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgCSVFile, new EventHandler(miExport_Click))
                {
                    Tag = new Tuple<PivotGridControlEx, PrintingSystemCommand>(sender as PivotGridControlEx, PrintingSystemCommand.ExportCsv),
                });
                exportSubMenuItem.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgTextFile, new EventHandler(miExport_Click))
                {
                    Tag = new Tuple<PivotGridControlEx, PrintingSystemCommand>(sender as PivotGridControlEx, PrintingSystemCommand.ExportTxt),
                });
                // Clipboard copy needs only the grid, so its Tag holds the sender directly rather
                // than a tuple.
                exportSubMenuItem.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgTextToClipboard, new EventHandler(miClipboard_Click))
                {
                    Tag = sender
                });
                if (this.refreshDataCallback != null)
                {
                    e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgRefreshData, new EventHandler(this.miRefreshData_Click)));
                }
            }
            if (e.MenuType == PivotGridMenuType.Header || e.MenuType == PivotGridMenuType.HeaderArea)
            {
                e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgCustomizeTitle, new EventHandler(this.miCustomizeTitle_Click))
                {
                    Tag = pivotGrid,
                    BeginGroup = true
                });
                if (pivotGrid.Fields.Count > 0)
                {
                    // On a field header the Tag is that field; on the header area it is the grid,
                    // and miCustomizeCells_Click accepts either.
                    e.Menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgCustomizeCells, new EventHandler(this.miCustomizeCells_Click))
                    {
                        Tag = e.HitInfo.HeaderField ?? (object)pivotGrid
                    });
                }
                // Saving layouts is offered only when the repository is writable.
                if (this.layoutRepository != null)
                {
                    string currentLanguage = this.layoutRepository.CurrentLanguage;
                    DXSubMenuItem makeLayoutCustomizationPermanentSubMenu = new DXSubMenuItem(messages.MsgMakeCustomizationPermanent);
                    e.Menu.Items.Add(makeLayoutCustomizationPermanentSubMenu);
                    // Each label states whether a grid layout already exists for that language,
                    // here neutral, so the user knows an entry may be overwritten.
                    makeLayoutCustomizationPermanentSubMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgLanguageNeutral(GetLayoutPresentMessage(pivotGrid.Name, null)), new EventHandler(miMakeCustomizationPermanentLanguageNeutral_Click))
                    {
                        Tag = sender
                    });
                    makeLayoutCustomizationPermanentSubMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(messages.MsgForCurrentLanguage(currentLanguage, GetLayoutPresentMessage(pivotGrid.Name, currentLanguage)), new EventHandler(this.miMakeCustomizationPermanentCurrentLanguage_Click))
                    {
                        Tag = sender
                    });
                }
            }
        }

        /// <summary>
        /// Moves the chart to newLocation, creating the chart and its WinForms context menu on the
        /// first move; nothing happens when the location is unchanged, so a request for Hidden on a
        /// never-shown chart creates nothing.
        /// </summary>
        private void SetChartLocation(PivotGridControlEx pg, ChartLocation newLocation, bool isCallDuringLoad)
        {
            if (pg.ChartLocation != newLocation)
            {
                // Requires the grid to be docked in a panel of its split container, as the
                // constructor and every case below keep it.
                SplitContainerControl splitContainerControl = (SplitContainerControl)pg.Parent.Parent;
                if (pg.Chart == null)
                {
                    // The chart's data source is the pivot grid itself, so it plots the grid's
                    // current summary.
                    pg.Chart = new ChartControl()
                    {
                        DataSource = pg,
                        Dock = DockStyle.Fill,
                        Parent = splitContainerControl.Panel2
                    };
                    // Each placement item is named after its enum member so chartContextMenu_Popup
                    // can match it against the grid's current location.
                    MenuItem miChartSubMenu = new MenuItem(messages.WordChart)
                    {
                        Name = CHARTMENUITEM_NAME
                    };
                    miChartSubMenu.MenuItems.Add(new MenuItem(messages.WordHidden, new System.EventHandler(this.miChartHide_Click))
                    {
                        Name = ChartLocation.Hidden.ToString(),
                        Tag = pg
                    });
                    miChartSubMenu.MenuItems.Add(new MenuItem(messages.MsgShowBottom, new System.EventHandler(this.miChartBottom_Click))
                    {
                        Name = ChartLocation.Bottom.ToString(),
                        Tag = pg
                    });
                    miChartSubMenu.MenuItems.Add(new MenuItem(messages.MsgShowRight, new System.EventHandler(this.miChartRight_Click))
                    {
                        Name = ChartLocation.Right.ToString(),
                        Tag = pg
                    });
                    miChartSubMenu.MenuItems.Add(new MenuItem(messages.MsgShowTop, new System.EventHandler(this.miChartTop_Click))
                    {
                        Name = ChartLocation.Top.ToString(),
                        Tag = pg
                    });
                    miChartSubMenu.MenuItems.Add(new MenuItem(messages.MsgShowLeft, new System.EventHandler(this.miChartLeft_Click))
                    {
                        Name = ChartLocation.Left.ToString(),
                        Tag = pg
                    });
                    // "-" items are separators between the placement submenu, the chart wizard and
                    // the print preview; the latter two carry the chart itself in Tag.
                    pg.Chart.ContextMenu = new ContextMenu(new MenuItem[] { miChartSubMenu,
                        new MenuItem("-"),
                        new MenuItem(messages.MsgCustomizeChart, this.miCustomizeChart_Click)
                        {
                            Tag = pg.Chart
                        },
                        new MenuItem("-"),
                        new MenuItem(messages.MsgPrintExportView, this.miPrintExportView_Click)
                        {
                            Tag = pg.Chart
                        }
                    });
                    // The menu's Tag is the grid so the popup handler can read its current chart
                    // location.
                    pg.Chart.ContextMenu.Tag = pg;
                    pg.Chart.ContextMenu.Popup += chartContextMenu_Popup;
                }
                // Left and Top put the chart in Panel1 and the grid in Panel2, Right and Bottom do
                // the reverse; Horizontal true gives side by side panels, false stacks them, and
                // Hidden returns the grid to Panel1 and leaves the chart in the hidden Panel2.
                switch (newLocation)
                {
                    case ChartLocation.Hidden:
                        splitContainerControl.PanelVisibility = SplitPanelVisibility.Panel1;
                        pg.Parent = splitContainerControl.Panel1;
                        pg.Chart.Parent = splitContainerControl.Panel2;
                        break;
                    case ChartLocation.Left:
                        {
                            splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                            splitContainerControl.Horizontal = true;
                            // After a user action the container already has its size, so a 600
                            // pixel wide container gets its splitter at 300; during construction
                            // this is deferred to the Load handler.
                            if (!isCallDuringLoad)
                            {
                                splitContainerControl.SplitterPosition = splitContainerControl.Width / 2;
                            }
                            pg.Chart.Parent = splitContainerControl.Panel1;
                            pg.Parent = splitContainerControl.Panel2;
                            break;
                        }
                    case ChartLocation.Right:
                        {
                            splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                            splitContainerControl.Horizontal = true;
                            if (!isCallDuringLoad)
                            {
                                splitContainerControl.SplitterPosition = splitContainerControl.Width / 2;
                            }
                            pg.Parent = splitContainerControl.Panel1;
                            pg.Chart.Parent = splitContainerControl.Panel2;
                            break;
                        }
                    case ChartLocation.Top:
                        {
                            splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                            splitContainerControl.Horizontal = false;
                            if (!isCallDuringLoad)
                            {
                                splitContainerControl.SplitterPosition = splitContainerControl.Height / 2;
                            }
                            pg.Chart.Parent = splitContainerControl.Panel1;
                            pg.Parent = splitContainerControl.Panel2;
                            break;
                        }
                    case ChartLocation.Bottom:
                        {
                            splitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
                            splitContainerControl.Horizontal = false;
                            if (!isCallDuringLoad)
                            {
                                splitContainerControl.SplitterPosition = splitContainerControl.Height / 2;
                            }
                            pg.Parent = splitContainerControl.Panel1;
                            pg.Chart.Parent = splitContainerControl.Panel2;
                            break;
                        }
                }
                // Only constructor calls pass true, so only those containers wait for the Load
                // handler.
                if (isCallDuringLoad)
                {
                    splitContainersToRelayout.Add(splitContainerControl);
                }
                // Stored last so the early equality check at the top reflects the applied layout
                // on the next call.
                pg.ChartLocation = newLocation;
            }
        }

        /// <summary>
        /// Serves both the DevExpress grid popup and the WinForms chart context menu, whose items
        /// both carry the grid in Tag; a sender of another type or a Tag that is not a grid is
        /// ignored.
        /// </summary>
        private void miChartChangeLocationClicked(object sendingMenuItem, ChartLocation newLocation)
        {
            PivotGridControlEx pivotGrid = null;
            if (sendingMenuItem is DXMenuItem)
            {
                pivotGrid = ((DXMenuItem)sendingMenuItem).Tag as PivotGridControlEx;
            }
            else if (sendingMenuItem is MenuItem)
            {
                pivotGrid = ((MenuItem)sendingMenuItem).Tag as PivotGridControlEx;
            }
            if (pivotGrid != null)
            {
                SetChartLocation(pivotGrid, newLocation, false);
            }
        }

        /// <summary>
        /// Each placement handler only forwards its fixed location.
        /// </summary>
        private void miChartHide_Click(object sender, EventArgs e)
        {
            miChartChangeLocationClicked(sender, ChartLocation.Hidden);
        }

        private void miChartBottom_Click(object sender, EventArgs e)
        {
            miChartChangeLocationClicked(sender, ChartLocation.Bottom);
        }

        private void miChartRight_Click(object sender, EventArgs e)
        {
            miChartChangeLocationClicked(sender, ChartLocation.Right);
        }

        private void miChartTop_Click(object sender, EventArgs e)
        {
            miChartChangeLocationClicked(sender, ChartLocation.Top);
        }

        private void miChartLeft_Click(object sender, EventArgs e)
        {
            miChartChangeLocationClicked(sender, ChartLocation.Left);
        }

        /// <summary>
        /// The chart menu is created once and reused, so check marks are recomputed on every popup;
        /// with location Right only the item named "Right" ends up checked.
        /// </summary>
        private void chartContextMenu_Popup(object sender, EventArgs e)
        {
            ContextMenu contextMenu = (ContextMenu)sender;
            PivotGridControlEx pg = (PivotGridControlEx)contextMenu.Tag;
            foreach(MenuItem mi in contextMenu.MenuItems)
            {
                if (mi.Name == CHARTMENUITEM_NAME)
                {
                    string selectedChartLocation = pg.ChartLocation.ToString();
                    foreach(MenuItem miSub in mi.MenuItems)
                    {
                        miSub.Checked = miSub.Name.Equals(selectedChartLocation);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the chart wizard on the chart stored in the menu item's Tag; after OK, a 3D
        /// diagram gets mouse rotation, zooming and scrolling switched on.
        /// </summary>
        private void miCustomizeChart_Click(object sender, EventArgs e)
        {
            ChartControl chart = (ChartControl)((MenuItem)sender).Tag;
            if (new ChartWizard(chart).ShowDialog() == DialogResult.OK)
            {
                if (chart.Diagram is Diagram3D)
                {
                    Diagram3D diagram3D = (Diagram3D)chart.Diagram;
                    diagram3D.RuntimeRotation = true;
                    diagram3D.RuntimeZooming = true;
                    diagram3D.RuntimeScrolling = true;
                }
            }
        }

        /// <summary>
        /// A DevExpress item comes from the grid popup and carries the grid; a WinForms item comes
        /// from the chart menu and carries the chart, so each gets its own preview.
        /// </summary>
        private void miPrintExportView_Click(object sender, EventArgs e)
        {
            DXMenuItem miPivotGrid;
            MenuItem miChart;
            if ((miPivotGrid = sender as DXMenuItem) != null)
            {
                ((PivotGridControlEx)miPivotGrid.Tag).ShowPrintPreview();
            }
            else if ((miChart = sender as MenuItem) != null)
            {
                ((ChartControl)miChart.Tag).ShowPrintPreview();
            }
        }

        /// <summary>
        /// Builds a printing system with the grid as its only link, creates the document and runs
        /// the export command paired with the grid in the item's Tag; a Tag without a grid does
        /// nothing.
        /// </summary>
        private void miExport_Click(object sender, EventArgs e)
        {
            DXMenuItem miPivotGrid;
            if ((miPivotGrid = sender as DXMenuItem) != null)
            {
                Tuple<PivotGridControlEx, PrintingSystemCommand> senderTag = miPivotGrid.Tag as Tuple<PivotGridControlEx, PrintingSystemCommand>;
                PivotGridControlEx pivotGrid = senderTag?.Item1;
                if (pivotGrid != null)
                {
                    PrintingSystem printingSystem = new PrintingSystem(components);

                    PrintableComponentLink printableComponent = new PrintableComponentLink(printingSystem);
                    printingSystem.Links.Add(printableComponent);

                    printableComponent.Component = pivotGrid;

                    DevExpress.XtraPrinting.Control.PrintControl printControl = new DevExpress.XtraPrinting.Control.PrintControl();
                    printControl.PrintingSystem = printableComponent.PrintingSystem;

                    printableComponent.CreateDocument();
                    // The command runs through the print control's printing system, which is the
                    // same one the link created the document in.
                    printControl.PrintingSystem.ExecCommand(senderTag.Item2);
                }
            }
        }

        /// <summary>
        /// Exports the grid as tab-separated UTF-8 text into memory and copies it to the clipboard
        /// as one string.
        /// </summary>
        private void miClipboard_Click(object sender, EventArgs e)
        {
            DXMenuItem miPivotGrid;
            if ((miPivotGrid = sender as DXMenuItem) != null)
            {
                PivotGridControlEx pivotGrid;
                if ((pivotGrid = miPivotGrid.Tag as PivotGridControlEx) != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        pivotGrid.ExportToText(memoryStream, new TextExportOptions("\t", System.Text.Encoding.UTF8));
                        // The export leaves the position at the end, so without rewinding
                        // ReadToEnd would return an empty string.
                        memoryStream.Position = 0;
                        using (StreamReader streamReader = new StreamReader(memoryStream))
                        {
                            Clipboard.SetText(streamReader.ReadToEnd());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the callback to update the data and, only when it returns true, makes every grid
        /// re-read its bound source; the data sources are not rebound here, so the callback must
        /// change the existing data for new values to appear.
        /// </summary>
        private void miRefreshData_Click(object sender, EventArgs e)
        {
            Cursor savedCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.refreshDataCallback(this.data))
                {
                    foreach (PivotGridControlEx pivotGrid in this.pivotGrids)
                    {
                        pivotGrid.RefreshData();
                    }
                }
            }
            finally
            {
                // The finally restores the cursor even when the callback throws.
                this.Cursor = savedCursor;
            }
        }

        /// <summary>
        /// Lets the user retitle the tab holding the grid, passing the current text and the
        /// property name as the default; the isDefault flag is ignored and the new title is only
        /// kept if the layout is later made permanent.
        /// </summary>
        private void miCustomizeTitle_Click(object sender, EventArgs e)
        {
            DXMenuItem miSender = (DXMenuItem)sender;
            XtraTabPage xtraTabPage = FindParentXtraTabPage(miSender.Tag as PivotGridControlEx);
            if (xtraTabPage != null)
            {
                DataClassInfos.SubDataClassInfo subDataClassInfo = xtraTabPage.Tag as DataClassInfos.SubDataClassInfo;
                if (subDataClassInfo != null)
                {
                    frmEnterTitle.Show(xtraTabPage.Text, subDataClassInfo.PropertyInfo.Name, (string newText, bool isDefault) =>
                    {
                        xtraTabPage.Text = newText;
                    });
                }
            }
        }

        /// <summary>
        /// The Tag is either a clicked field, whose owning grid is taken from the field, or the
        /// grid itself with a null field.
        /// </summary>
        private void miCustomizeCells_Click(object sender, EventArgs e)
        {
            DXMenuItem miSender = sender as DXMenuItem;
            if (miSender != null)
            {
                PivotGridControlEx pivotGrid;
                PivotGridField pivotGridField = miSender.Tag as PivotGridField;
                if (pivotGridField != null)
                {
                    pivotGrid = (PivotGridControlEx)pivotGridField.PivotGrid;
                }
                else
                {
                    pivotGrid = (PivotGridControlEx)miSender.Tag;
                }
                frmCustomizeCells.Show(pivotGrid, pivotGridField);
            }
        }

        /// <summary>
        /// Writes the grid layout, tab title and chart location under the grid entry, then the
        /// chart layout under its own entry; languageSpecific selects the current language,
        /// otherwise null marks the entry as neutral.
        /// </summary>
        private void MakeLayoutCustomizationPermanent(PivotGridControlEx pivotGrid, bool languageSpecific)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Saved with the same options used for restoring, so a restore brings back what
                // was saved.
                pivotGrid.SaveLayoutToStream(memoryStream, this.optionsLayoutGrid);
                string text = null;
                XtraTabPage xtraTabPage = FindParentXtraTabPage(pivotGrid);
                if (xtraTabPage != null)
                {
                    DataClassInfos.SubDataClassInfo subDataClassInfo = xtraTabPage.Tag as DataClassInfos.SubDataClassInfo;
                    // A title equal to the property name is stored as null, so only a real
                    // customization is kept.
                    if (subDataClassInfo != null && xtraTabPage.Text != subDataClassInfo.PropertyInfo.Name)
                    {
                        text = xtraTabPage.Text;
                    }
                }
                // Rewinds the stream so the repository reads it from its start.
                memoryStream.Seek(0, SeekOrigin.Begin);
                this.layoutRepository.SetLayoutByKey(pivotGrid.Name, PIVOTGRIDLAYOUT_USAGEHINT, languageSpecific ? this.layoutRepository.CurrentLanguage : null, text, pivotGrid.ChartLocation.ToString(), memoryStream);
                // A chart that was created is saved even when currently hidden; its entry carries
                // no title or location because those belong to the grid entry.
                if (pivotGrid.Chart != null)
                {
                    using (MemoryStream chartMemoryStream = new MemoryStream())
                    {
                        pivotGrid.Chart.SaveToStream(chartMemoryStream);
                        chartMemoryStream.Seek(0, SeekOrigin.Begin);
                        this.layoutRepository.SetLayoutByKey(pivotGrid.Name, CHARTLAYOUT_USAGEHINT, languageSpecific ? this.layoutRepository.CurrentLanguage : null, null, null, chartMemoryStream);
                    }
                }
            }
        }

        /// <summary>
        /// The two save handlers differ only in whether the layout is bound to the current
        /// language.
        /// </summary>
        private void miMakeCustomizationPermanentLanguageNeutral_Click(object sender, EventArgs e)
        {
            PivotGridControlEx pivotGrid = (PivotGridControlEx)((DXMenuItem)sender).Tag;
            this.MakeLayoutCustomizationPermanent(pivotGrid, false);
        }

        private void miMakeCustomizationPermanentCurrentLanguage_Click(object sender, EventArgs e)
        {
            PivotGridControlEx pivotGrid = (PivotGridControlEx)((DXMenuItem)sender).Tag;
            this.MakeLayoutCustomizationPermanent(pivotGrid, true);
        }

        /// <summary>
        /// Closes any open field customization forms of the grids; intended to be called by the
        /// owner before the control closes.
        /// </summary>
        public void PrepareForClose()
        {
            foreach(PivotGridControlEx pivotGrid in this.pivotGrids.Where(pg1 => pg1.CustomizationForm != null))
            {
                pivotGrid.CustomizationForm.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides creating the tab control, this wires the Load handler that sizes the split
        /// containers queued during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.Size = new System.Drawing.Size(150, 150);
            this.xtraTabControl.TabIndex = 0;
            // 
            // ucReportPivotGrids
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "ucReportPivotGrids";
            this.Load += new System.EventHandler(this.ucReportPivotGrids_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
