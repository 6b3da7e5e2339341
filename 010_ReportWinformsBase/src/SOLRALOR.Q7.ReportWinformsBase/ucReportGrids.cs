/*
 * Shows an object's collection-valued properties as tabs, one per property, each holding a
 * read-only DevExpress grid whose rows can expand into nested detail grids for the collections
 * inside each row object. DataClassInfos describes those sub-properties. The constructor builds
 * the tabs and grids, ViewRegistered styles each new view and restores any stored layout, and the
 * MasterRow handlers tell the grid each row's relation count, names, captions and child lists.
 * Views are keyed by a ">"-joined chain of view names, and that key is used both for stored
 * layouts and for the detail captions kept in subGridViewCaptionByKey. Column header menus add
 * printing, export, clipboard copy, refresh, footer toggle, title and cell customization, and,
 * with a writable repository, saving layouts.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using DevExpress.Utils.Menu;


namespace SOLRALOR.Q7.ReportWinformsBase
{
  public class ucReportGrids : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Localized menu, message and caption texts; created only by the data constructor, so the
    /// parameterless constructor leaves it null.
    /// </summary>
    MessageContainer messages;

    /// <summary>
    /// Resolves sub-data class infos by data type, by nesting level, or by parent info; reset after
    /// a data refresh.
    /// </summary>
    ReportingBase.DataClassInfos dataClassInfos;
    object data;
    /// <summary>
    /// Optional; invoked with the current data object on refresh, and its bool result is ignored.
    /// When null, the refresh menu item is not offered.
    /// </summary>
    Func<object, bool> refreshDataCallback;
    /// <summary>
    /// One grid per tab, in tab order; refresh and PrepareForClose iterate over it.
    /// </summary>
    List<GridControl> gridControls;
    /// <summary>
    /// Custom detail-view captions keyed by view tree name; seeded from repository layout titles,
    /// edited through the title menu, and read when captioning detail relations and when saving a
    /// layout.
    /// </summary>
    Dictionary<string, string> subGridViewCaptionByKey;
    /// <summary>
    /// Null when no repository was given; the same options are used for both restoring and saving,
    /// so saved and restored content match.
    /// </summary>
    OptionsLayoutGrid optionsLayoutGrid;
    private ILayoutRepositoryRead layoutRepositoryRead;
    /// <summary>
    /// Same object as layoutRepositoryRead when it also implements the writable interface,
    /// otherwise null; all saving and layout-deletion features depend on it.
    /// </summary>
    private ILayoutRepository layoutRepository;
    /// <summary>
    /// Usage hint passed to every repository call, separating grid layouts from other layouts
    /// stored in the same repository.
    /// </summary>
    private const string GRIDLAYOUT_USAGEHINT = "Grid Layout";

    #region Designer
    private DevExpress.XtraTab.XtraTabControl xtraTabControl;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    /// <summary>
    /// Designer constructor; builds only the empty tab control and leaves the data, messages and
    /// grids unset.
    /// </summary>
    public ucReportGrids()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Creates a new Report for ReportGrids
    /// </summary>
    /// <param name="data">The Data displayed in the grid</param>
    /// <param name="refreshDataCallback">Callback for refreshing the data (optional)</param>
    /// <param name="layoutRepository">Layout Repository (optional)</param>
    public ucReportGrids(object data, Func<object, bool> refreshDataCallback, ILayoutRepositoryRead layoutRepository)
    {
      InitializeComponent();

      messages = new MessageContainer();

      this.data = data;
      this.refreshDataCallback = refreshDataCallback;
      this.layoutRepositoryRead = layoutRepository;
      // The as-cast gives null for a read-only repository, which hides the save menu and
      // suppresses the delete-broken-layout prompt.
      this.layoutRepository = layoutRepositoryRead as ILayoutRepository;

      if (layoutRepositoryRead != null)
      {
        // Everything is stored so a restored layout reproduces column arrangement, appearance and
        // data settings, not just widths.
        optionsLayoutGrid = new OptionsLayoutGrid
        {
          StoreAllOptions = true,
          StoreAppearance = true,
          StoreDataSettings = true,
          StoreVisualOptions = true
        };
        // On restore, columns that appeared after the layout was saved are still added, and
        // columns that no longer exist are dropped.
        optionsLayoutGrid.Columns.AddNewColumns = true;
        optionsLayoutGrid.Columns.RemoveOldColumns = true;
        optionsLayoutGrid.Columns.StoreAllOptions = true;
        optionsLayoutGrid.Columns.StoreAppearance = true;
        optionsLayoutGrid.Columns.StoreLayout = true;
      }
      this.subGridViewCaptionByKey = layoutRepositoryRead != null
        ? layoutRepositoryRead.GetLayoutTitlesByKeys(GRIDLAYOUT_USAGEHINT)
        : new Dictionary<string, string>();

      this.dataClassInfos = new ReportingBase.DataClassInfos();
      this.gridControls = new List<GridControl>();
      // Each sub-data class info of the data's type becomes one tab and grid; the level out value
      // is discarded here. With no such infos the tab control stays empty.
      foreach (var subDataClassInfo in dataClassInfos.GetSubDataClassInfos(this.data.GetType(), out _))
      {
        var tabpage = xtraTabControl.TabPages.Add();

        // The info in Tag lets GetSubDataClassInfo resolve the main view's data class without
        // parsing a level name.
        var gridControl = new DevExpress.XtraGrid.GridControl {
          Parent = tabpage,
          Dock = System.Windows.Forms.DockStyle.Fill,
          Tag = subDataClassInfo
        };
        // Picture and memo editors are registered on each grid under fixed names, so they sit in
        // the grid's repository for columns to use.
        RepositoryItemPictureEdit repositoryItemReportPictureEdit = new RepositoryItemPictureEdit();
        repositoryItemReportPictureEdit.Name = "RepositoryItemPictureEdit";
        gridControl.RepositoryItems.Add(repositoryItemReportPictureEdit);
        RepositoryItemMemoExEdit repositoryItemMemoExEdit = new RepositoryItemMemoExEdit();
        repositoryItemMemoExEdit.Name = "RepositoryItemMemoExEdit";
        gridControl.RepositoryItems.Add(repositoryItemMemoExEdit);

        gridControls.Add(gridControl);

        // Tab text and grid name both start as the property name; MakeLayoutCustomizationPermanent
        // later treats any other tab text as a custom caption.
        tabpage.Text = gridControl.Name = subDataClassInfo.PropertyInfo.Name;

        // The tab carries the same info so the save path can find the property name from the tab
        // page.
        tabpage.Tag = subDataClassInfo;

        // Every view the grid registers, including detail views created when a row expands, gets
        // settings, layout and relation handlers, and loses those handlers when removed.
        gridControl.ViewRegistered += GridControl_ViewRegistered;
        gridControl.ViewRemoved += GridControl_ViewRemoved;

        gridControl.DataSource = subDataClassInfo.GetAsIList(this.data);
      }
    }

    /// <summary>
    /// Requires a writable repository; it is only called from the menu code inside that check. A
    /// null language asks about the language-neutral layout.
    /// </summary>
    string GetLayoutPresentMessage(string keyValue, string language)
    {
      if (layoutRepository.IsLayoutPresent(keyValue, GRIDLAYOUT_USAGEHINT, language))
        return messages.WordPresent;
      else
        return messages.WordNotPresent;
    }

    /// <summary>
    /// Walks up the parent chain and returns the first tab page, or null when the control is not on
    /// one.
    /// </summary>
    XtraTabPage FindParentXtraTabPage(Control control)
    {
      while (control != null)
      {
        if (control is XtraTabPage)
          return (XtraTabPage)control;
        control = control.Parent;
      }
      return null;
    }

    /// <summary>
    /// A main view takes its info from the grid's Tag. A detail view's LevelName is the
    /// "level|Property" string produced by gridView_MasterRowGetRelationName, e.g. "1|Orders" gives
    /// level 1 and property Orders. Single throws unless exactly one info at that level has that
    /// name.
    /// </summary>
    ReportingBase.DataClassInfos.SubDataClassInfo GetSubDataClassInfo(GridView gv)
    {
      if (gv == gv.GridControl.MainView)
        return (ReportingBase.DataClassInfos.SubDataClassInfo)gv.GridControl.Tag;
      else
      {
        var levelAndName = gv.LevelName.Split('|');
        var level = int.Parse(levelAndName[0]);
        return dataClassInfos.GetSubDataClassInfos(level).Single(ci => ci.PropertyInfo.Name == levelAndName[1]);
      }
    }

    /// <summary>
    /// Infos of the collections inside the view's data class, i.e. the relations each of its rows
    /// can expand into.
    /// </summary>
    ReportingBase.DataClassInfos.SubDataClassInfo[] GetSubSubDataClassInfos(GridView gv)
    {
      var subDataClassInfo = GetSubDataClassInfo(gv);
      int _;
      return dataClassInfos.GetSubDataClassInfos(subDataClassInfo, out _);
    }

    /// <summary>
    /// Main view "Customer" with detail "Order" and its detail "Line" gives
    /// "Customer&gt;Order&gt;Line". It relies on the view names set in
    /// ApplyGridViewSettingsAndLayout.
    /// </summary>
    string GetGridViewTreeName(GridView gv)
    {
      string name = gv.Name;
      while (gv.ParentView is GridView)
      {
        gv = (GridView)gv.ParentView;
        name = gv.Name + ">" + name;
      }
      return name;
    }

    /// <summary>
    /// Called after a GridView is created, either immediately (sub-GridView) or deferred via BeginInvoke (main GridView).
    /// </summary>
    void ApplyGridViewSettingsAndLayout(GridView gv)
    {
      // Replaces the default view name with the data type's name so tree names, and thus layout
      // keys, are built from types.
      gv.Name = GetSubDataClassInfo(gv).SubDataClassType.Name;

      // Gradient background for the empty area below the rows.
      gv.Appearance.Empty.BackColor = System.Drawing.Color.Gray;
      gv.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
      gv.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      gv.OptionsBehavior.ReadOnly = true;
      gv.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
      gv.OptionsMenu.ShowGroupSummaryEditorItem = true;
      gv.OptionsView.ColumnAutoWidth = false;
      gv.OptionsView.RowAutoHeight = true;
      gv.OptionsView.ShowFooter = false;
      gv.OptionsView.ShowGroupPanel = false;

      // Disable singletons by default (but user can choose to show them via layout)
      foreach (var subSubDataClassInfo in GetSubSubDataClassInfos(gv).Where(ci => ci.IsSingleton))
      {
        // Runs before any layout restore, so a stored layout can make these hidden singleton
        // columns visible again.
        var column = gv.Columns.ColumnByFieldName(subSubDataClassInfo.PropertyInfo.Name);
        column.Visible = false;
        column.OptionsColumn.ShowInCustomizationForm = false;
        column.OptionsColumn.ShowInExpressionEditor = false;
      }

      // Check for needing layout:
      bool gv_customised_by_layout = false;
      if (layoutRepositoryRead != null)
      {
        // The key is built after the view name is set; a view's ancestors were named when they
        // were registered.
        var key = GetGridViewTreeName(gv);

        // The language and caption of the layout found are returned; the third out value is
        // discarded.
        var stream = layoutRepositoryRead.GetLayoutByKey(key, GRIDLAYOUT_USAGEHINT, out string language, out string customised_caption, out _);
        if (stream != null)
        {
          try
          {
            gv.RestoreLayoutFromStream(stream, optionsLayoutGrid);
            // A stored caption renames the tab only for a main view; detail captions come from
            // subGridViewCaptionByKey.
            if (!string.IsNullOrEmpty(customised_caption) && gv.ParentView == null)
              FindParentXtraTabPage(gv.GridControl).Text = customised_caption;
            gv_customised_by_layout = true;
          }
          catch (Exception ex)
          {
            // A failed restore is reported only when the repository is writable. The default
            // button is No, and Yes stores a null layout for this key and language. With a
            // read-only repository the error is swallowed and the view falls back to best-fit.
            if (layoutRepository != null)
            {
              // An empty language is shown as the neutral word in the error text.
              var description = string.IsNullOrEmpty(language) ? messages.WordNeutral : language;
              var message = messages.MsgErrorApplyingLayoutConfiguration(key, description, GRIDLAYOUT_USAGEHINT, ex.GetType().Name);
              var ans = MessageBox.Show(message, messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
              if (ans == DialogResult.Yes)
                layoutRepository.SetLayoutByKey(key, GRIDLAYOUT_USAGEHINT, language, null, null, null);
            }
          }
          finally
          {
            // The stream is disposed whether or not the restore succeeded.
            stream.Dispose();
          }
        }
      }
      // Best-fit runs only without an applied layout, so it does not overwrite stored column
      // widths.
      if (!gv_customised_by_layout)
        gv.BestFitColumns();

      // Attached on every view, detail views included, so rows can expand level after level as
      // long as infos report sub-collections.
      gv.MasterRowGetRelationCount += gridView_MasterRowGetRelationCount;
      gv.MasterRowGetRelationName += gridView_MasterRowGetRelationName;
      gv.MasterRowGetRelationDisplayCaption += gridView_MasterRowGetRelationDisplayCaption;
      gv.MasterRowGetChildList += gridView_MasterRowGetChildList;
      gv.PopupMenuShowing += gridView_PopupMenuShowing;
    }

    void GridControl_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
    {
      if (e.View is GridView)
      {
        var gv = (GridView)e.View;

        // Detail views are configured at once; the main view is deferred as the existing comment
        // explains.
        if (gv.ParentView != null)
          ApplyGridViewSettingsAndLayout(gv);
        else
        {
          // BeginInvoke to let the control finish rendering and thus get the "grid customisation" dialog functioning
          BeginInvoke((Action<GridView>)(gv2 => ApplyGridViewSettingsAndLayout(gv2)), gv);
        }
      }
    }

    /// <summary>
    /// Detaches the five handlers that ApplyGridViewSettingsAndLayout attached.
    /// </summary>
    void GridControl_ViewRemoved(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
    {
      if (e.View is GridView)
      {
        var gv = (GridView)e.View;
        gv.MasterRowGetRelationCount -= gridView_MasterRowGetRelationCount;
        gv.MasterRowGetRelationName -= gridView_MasterRowGetRelationName;
        gv.MasterRowGetRelationDisplayCaption -= gridView_MasterRowGetRelationDisplayCaption;
        gv.MasterRowGetChildList -= gridView_MasterRowGetChildList;
        gv.PopupMenuShowing -= gridView_PopupMenuShowing;
      }
    }

    void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // Column-header menus get the view-level commands; row menus only expand and collapse.
      if (e.MenuType == GridMenuType.Column)
      {
        // The view is put in each item's Tag so the shared click handlers know which view was
        // clicked.
        e.Menu.Items.Add(new DXMenuItem(messages.MsgPrintExportView, miPrintExportView_Click) { BeginGroup = true, Tag = sender });

        var exSubMenu = new DXSubMenuItem(messages.WordExport);
        e.Menu.Items.Add(exSubMenu);

        // Each export item carries the view and its export command as a tuple, which
        // miExport_Click unpacks.
        exSubMenu.Items.Add(new DXMenuItem(messages.MsgPDFFile, miExport_Click) { Tag = Tuple.Create(sender as GridView, DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf) });
        exSubMenu.Items.Add(new DXMenuItem(messages.MsgExcel2007File, miExport_Click) { Tag = Tuple.Create(sender as GridView, DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx) });
        exSubMenu.Items.Add(new DXMenuItem(messages.MsgCSVFile, miExport_Click) { Tag = Tuple.Create(sender as GridView, DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv) });
        exSubMenu.Items.Add(new DXMenuItem(messages.MsgTextFile, miExport_Click) { Tag = Tuple.Create(sender as GridView, DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt) });
        exSubMenu.Items.Add(new DXMenuItem(messages.MsgTextToClipboard, miClipboard_Click) { Tag = sender });

        if (refreshDataCallback != null)
          e.Menu.Items.Add(new DXMenuItem(messages.MsgRefreshData, miRefreshData_Click));
        e.Menu.Items.Add(new DXMenuItem(messages.MsgShowHideFooterPanel, miShowHideFooterPanel_Click) { BeginGroup = true, Tag = sender });
        // Title and cell items are added only when the click hit an actual column header.
        if (e.HitInfo.Column != null)
        {
          e.Menu.Items.Add(new DXMenuItem(messages.MsgCustomizeTitle, new EventHandler(miCustomizeTitle_Click)) { Tag = e.HitInfo.Column.View });
          e.Menu.Items.Add(new DXMenuItem(messages.MsgCustomizeCells, new EventHandler(miCustomizeCells_Click)) { Tag = e.HitInfo.Column });
        }

        // The submenu shows whether a layout already exists for the neutral language (null) and
        // for the current language; the repository is queried each time the menu opens.
        if (layoutRepository != null)
        {
          var lang = layoutRepository.CurrentLanguage;
          var key = GetGridViewTreeName(sender as GridView);
          var customMenu = new DXSubMenuItem(messages.MsgMakeCustomizationPermanent);
          e.Menu.Items.Add(customMenu);
          customMenu.Items.Add(new DXMenuItem(messages.MsgLanguageNeutral(GetLayoutPresentMessage(key, null)), miMakeCustomizationPermanentLanguageNeutral_Click) { Tag = sender });
          customMenu.Items.Add(new DXMenuItem(messages.MsgForCurrentLanguage(lang, GetLayoutPresentMessage(key, lang)), miMakeCustomizationPermanentCurrentLanguage_Click) { Tag = sender });
        }
      }

      else if (e.MenuType == GridMenuType.Row)
      {
        var gv = sender as GridView;
        // Expand and collapse are offered only on master rows.
        if (gv != null && gv.IsMasterRow(e.HitInfo.RowHandle))
        {
          e.Menu.Items.Add(new DXMenuItem(messages.MsgExpandAll, miExpandAll_Click) { Tag = sender });
          e.Menu.Items.Add(new DXMenuItem(messages.MsgCollapseAll, miCollapseAll_Click) { Tag = sender });
        }
      }
    }

    /// <summary>
    /// Toggles the footer in which summaries are shown; the change lasts until the layout is saved
    /// or the view is rebuilt.
    /// </summary>
    void miShowHideFooterPanel_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          gv.OptionsView.ShowFooter = !gv.OptionsView.ShowFooter;
        }
      }
    }

    /// <summary>
    /// For a main view the tab text is edited directly, with the property name as default. For a
    /// detail view the caption is stored under the view's tree name, and choosing the default
    /// removes the entry.
    /// </summary>
    void miCustomizeTitle_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          var subDataClassInfoEx = GetSubDataClassInfo(gv);
          var parentGridView = gv.ParentView as GridView;
          if (parentGridView == null)
          {
            var tp = FindParentXtraTabPage(gv.GridControl);
            if (tp != null)
              frmEnterTitle.Show(tp.Text, subDataClassInfoEx.PropertyInfo.Name, (newText, isDefault) => tp.Text = newText);
          }
          else
          {
            var tree_key = GetGridViewTreeName(gv);
            string defaultText;
            if (!subGridViewCaptionByKey.TryGetValue(tree_key, out defaultText))
              defaultText = subDataClassInfoEx.PropertyInfo.Name;

            bool changed_view_caption = false;
            // The refresh below runs only if this callback has already run by the time Show
            // returns.
            frmEnterTitle.Show(defaultText, subDataClassInfoEx.PropertyInfo.Name, (newText, isDefault) =>
            {
              changed_view_caption = true;
              if (!isDefault)
                subGridViewCaptionByKey[tree_key] = newText;
              else
                subGridViewCaptionByKey.Remove(tree_key);
            }
            );

            // crude refresh
            if (changed_view_caption)
            {
              // Collapsing and re-expanding the focused row's visible detail makes the grid ask
              // gridView_MasterRowGetRelationDisplayCaption for the caption again.
              var rowHandle = parentGridView.FocusedRowHandle;
              var relationIndex = parentGridView.GetVisibleDetailRelationIndex(rowHandle);
              parentGridView.CollapseMasterRow(rowHandle, relationIndex);
              parentGridView.ExpandMasterRow(rowHandle, relationIndex);
            }
          }
        }
      }
    }

    void miCustomizeCells_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gridColumn = menuItem.Tag as GridColumn;
        if (gridColumn != null)
        {
          var gridView = gridColumn.View as GridView;
          if (gridView != null)
          {
            // Cell customization works on the clicked column of its view.
            frmCustomizeCells.Show(gridView, gridColumn);
          }
        }
      }
    }

    /// <summary>
    /// Requires a writable repository. The caption is saved for a main view only when the tab text
    /// differs from the property name, and for a detail view only when the dictionary has an entry.
    /// A null language means the layout is language-neutral.
    /// </summary>
    void MakeLayoutCustomizationPermanent(GridView gridView, bool languageSpecific)
    {
      using (var stream = new MemoryStream())
      {
        gridView.SaveLayoutToStream(stream, optionsLayoutGrid);
        string customised_caption = null;
        if (gridView.ParentView == null)
        {
          var tp = FindParentXtraTabPage(gridView.GridControl);
          if (tp != null)
          {
            var subDataClassInfo = tp.Tag as ReportingBase.DataClassInfos.SubDataClassInfo;
            if (subDataClassInfo != null && tp.Text != subDataClassInfo.PropertyInfo.Name)
              customised_caption = tp.Text;
          }
        }
        else
        {
          string savedCustomCaption;
          if (subGridViewCaptionByKey.TryGetValue(GetGridViewTreeName(gridView), out savedCustomCaption))
            customised_caption = savedCustomCaption;
        }

        // Rewinds after writing so the repository reads the layout from the start.
        stream.Seek(0, SeekOrigin.Begin);
        layoutRepository.SetLayoutByKey(GetGridViewTreeName(gridView), GRIDLAYOUT_USAGEHINT, languageSpecific ? layoutRepository.CurrentLanguage : null, customised_caption, null, stream);
      }
    }

    void miMakeCustomizationPermanentLanguageNeutral_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gridView = menuItem.Tag as GridView;
        if (gridView != null)
        {
          // false stores the layout under a null language, applying to every language without its
          // own layout.
          MakeLayoutCustomizationPermanent(gridView, false);
        }
      }
    }

    void miMakeCustomizationPermanentCurrentLanguage_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gridView = menuItem.Tag as GridView;
        if (gridView != null)
        {
          // true stores the layout under the repository's current language.
          MakeLayoutCustomizationPermanent(gridView, true);
        }
      }
    }

    void miPrintExportView_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          // Preview of the clicked view itself, as opposed to the export path.
          gv.ShowPrintPreview();
        }
      }
    }

    void miExport_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var tmp = menuItem.Tag as Tuple<GridView, DevExpress.XtraPrinting.PrintingSystemCommand>;
        var gv = tmp?.Item1;
        if (gv != null)
        {
          // The link's component is the whole grid control, not only the clicked view. The
          // document must be created before the export command runs.
          DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem(this.components);
          DevExpress.XtraPrinting.PrintableComponentLink pcLink = new DevExpress.XtraPrinting.PrintableComponentLink(ps);

          ps.Links.Add(pcLink);
          pcLink.Component = gv.GridControl;
          var printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
          printControl1.PrintingSystem = pcLink.PrintingSystem;

          pcLink.CreateDocument();

          printControl1.PrintingSystem.ExecCommand(tmp.Item2);
        }
      }
    }

    void miClipboard_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          using (var stream = new MemoryStream())
          {
            // Tab-separated UTF-8 text; the stream is rewound before it is read back as a string.
            gv.ExportToText(stream, new DevExpress.XtraPrinting.TextExportOptions("\t", Encoding.UTF8));
            stream.Position = 0;
            using (var sreader = new StreamReader(stream))
            {
              Clipboard.SetText(sreader.ReadToEnd());
            }
          }
        }
      }
    }

    /// <summary>
    /// The same data object is kept: the callback changes it, the cached infos are reset, and every
    /// grid re-reads its existing data source. The cursor is restored even if the callback throws.
    /// </summary>
    void miRefreshData_Click(object sender, EventArgs e)
    {
      var save_cursor = Cursor;
      Cursor = Cursors.WaitCursor;
      try
      {
        refreshDataCallback.Invoke(data);
        dataClassInfos.Reset();
        foreach (var gc in gridControls)
          gc.RefreshDataSource();
      }
      finally
      {
        Cursor = save_cursor;
      }
    }

    void miExpandAll_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          // Expanding inside BeginUpdate/EndUpdate repaints once; loop indices 0 to DataRowCount-1
          // are used as data row handles.
          gv.BeginUpdate();
          try
          {
            var rowCount = gv.DataRowCount;
            for (int i = 0; i < rowCount; i++)
              gv.SetMasterRowExpanded(i, true);
          }
          finally
          {
            gv.EndUpdate();
          }
        }
      }
    }

    void miCollapseAll_Click(object sender, EventArgs e)
    {
      var menuItem = sender as DXMenuItem;
      if (menuItem != null)
      {
        var gv = menuItem.Tag as GridView;
        if (gv != null)
        {
          gv.CollapseAllDetails();
        }
      }
    }

    /// <summary>
    /// The relation count is the number of sub-collections of the view's data class; zero makes
    /// rows non-expandable.
    /// </summary>
    void gridView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
    {
      var gv = sender as GridView;
      if (gv != null)
      {
        var subSubDataClassInfos = GetSubSubDataClassInfos(gv);
        e.RelationCount = subSubDataClassInfos.Length;
      }
    }

    /// <summary>
    /// The "level|Property" string becomes the LevelName of the detail view created for it, which
    /// GetSubDataClassInfo parses back.
    /// </summary>
    void gridView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
    {
      var gv = sender as GridView;
      if (gv != null)
      {
        var subDataClassInfo = GetSubDataClassInfo(gv);
        int level;
        var subSubDataClassInfos = dataClassInfos.GetSubDataClassInfos(subDataClassInfo, out level);
        e.RelationName = level.ToString() + '|' + subSubDataClassInfos[e.RelationIndex].PropertyInfo.Name;
      }
    }

    void gridView_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
    {
      var gv = sender as GridView;
      if (gv != null)
      {
        var name = GetSubSubDataClassInfos(gv)[e.RelationIndex].PropertyInfo.Name;
        // The lookup key is the parent's tree name plus ">" and the property name; without an
        // entry the property name is shown.
        var tree_key = GetGridViewTreeName(gv) + '>' + name;
        string custom_caption;
        if (subGridViewCaptionByKey.TryGetValue(tree_key, out custom_caption))
          e.RelationName = custom_caption;
        else
          e.RelationName = name;
      }
    }

    /// <summary>
    /// A null row object leaves ChildList unset, so that row shows no detail list.
    /// </summary>
    void gridView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
    {
      var gv = sender as GridView;
      if (gv != null)
      {
        var subSubDataClassInfos = GetSubSubDataClassInfos(gv);
        var parentRowObject = gv.GetRow(e.RowHandle);
        if (parentRowObject != null)
          e.ChildList = subSubDataClassInfos[e.RelationIndex].GetAsIList(parentRowObject);
      }
    }

    /// <summary>
    /// To be called at FormClosing, when the parent form is being closed, to avoid
    /// GC data access errors from customization forms etc failing to close in time
    /// </summary>
    public void PrepareForClose()
    {
      // Closes every open customization form on every GridView of every grid.
      foreach (var gridview in gridControls
        .SelectMany(gc => gc.Views.OfType<GridView>()
          .Where(gv1 => gv1.CustomizationForm != null)))
        gridview.CustomizationForm.Close();
    }

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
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
      // ucReportGrids
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.xtraTabControl);
      this.Name = "ucReportGrids";
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
