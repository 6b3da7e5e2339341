/*
 * Hosts an end-user report designer panel inside a user control, replaces the designer's file
 * commands with a single close button, and passes the panel's report-state and designer-loaded
 * events on to the owner. Construction first builds the panel in InitializeComponent and then
 * wraps it with bar and dock managers. OpenRepx loads a repx stream obtained through UIReportRepx,
 * or an empty report when nothing was loaded, and binds the supplied data. The file name and
 * UIReportRepx stored by OpenRepx are reused by AskSaveLayoutIfModified, so the save prompt needs
 * OpenRepx to have run first.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UserDesigner;

    using System.IO;
    using DevExpress.XtraReports.UI;
    using System.Linq;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using System.Collections.Generic;
    using SOLRALOR.Q7.ReportCreator.Properties;
    using SOLRALOR.Q7.ReportWinformsBase;
    public partial class ucEndUserReportDesigner : ucBase
    {
        #region custom properties
        /// <summary>
        /// With this constructor uiGeneral stays null, so the close button's caption becomes null
        /// through the null-conditional access in InitializeBarAndDockManager.
        /// </summary>
        public ucEndUserReportDesigner()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
            InitializeBarAndDockManager();
        }
        #endregion                                                                               
        #region custom code
        internal ucEndUserReportDesigner(IUIGeneral uiGeneral)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
            // uiGeneral must be set before InitializeBarAndDockManager runs, because that method
            // reads it for the close button caption.
            this.uiGeneral = uiGeneral;
            InitializeBarAndDockManager();
        }

        private void barButtonItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing is handed to the main form; this handler does not call
            // AskSaveLayoutIfModified itself.
            this.MainFormFunctions.CloseFullSizedUserControl();
        }

        /// <summary>
        /// Needs xrDesignPanel from InitializeComponent, since both managers are initialized
        /// against it.
        /// </summary>
        private void InitializeBarAndDockManager()
        {
            this.SuspendLayout();
            try
            {
                // create new XRDesignDockManager.
                xrDesignDockManager = new XRDesignDockManager() { Form = this };

                // create new XRDesignBarManager.
                XRDesignBarManager barController = new XRDesignBarManager()
                {
                    Form = this,
                    DockManager = this.xrDesignDockManager
                };

                // The dock manager is assigned to the bar controller before either Initialize
                // call, so both are bound to the same panel.
                barController.Initialize(this.xrDesignPanel);
                xrDesignDockManager.Initialize(this.xrDesignPanel, DesignDockPanelType.All);

                // Remove the file menu and its commands
                var itemsToRemove = new List<BarItem>();
                // The file menu is looked up by name, while each command is found with Single.
                // Single throws if a command is missing or appears more than once, and that
                // exception leaves this method.
                itemsToRemove.Add(barController.Items["msiFile"]);
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.NewReport));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.NewReportWizard));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.OpenFile));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.SaveFile));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.SaveFileAs));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.SaveAll));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.Close));
                itemsToRemove.Add(barController.Items.OfType<CommandBarItem>().Single(cmd => cmd.Command == ReportCommand.Exit));
                // Each bar's persisted links are walked from the last index down, and any link
                // whose item is in the removal list is dropped. The items themselves are removed
                // from the manager only afterwards.
                foreach (Bar bar in barController.Bars)
                {
                    for (int i = bar.LinksPersistInfo.Count - 1; i >= 0; i--)
                    {
                        var linkInfo = bar.LinksPersistInfo[i];
                        if (itemsToRemove.Contains(linkInfo.Item))
                        {
                            bar.RemoveLink(linkInfo.Link);
                        }
                    }
                }
                foreach (var item in itemsToRemove)
                {
                    barController.Items.Remove(item);
                }

                // add a close command
                BarButtonItem barButtonItemClose = new BarButtonItem()
                {
                    Caption = this.uiGeneral?.Messages.WordClose,
                    Glyph = Resources.Close13x13,
                    PaintStyle = BarItemPaintStyle.CaptionGlyph,
                    Id = int.MaxValue
                };
                // The button is added to the manager's Items before it is placed on the main menu.
                barButtonItemClose.ItemClick += new ItemClickEventHandler(barButtonItemClose_ItemClick);
                barController.Items.Add(barButtonItemClose);
                barController.MainMenu.AddItem(barButtonItemClose);

                // Modify dock panels
                for (int i = xrDesignDockManager.Panels.Count - 1; i >= 0; i--)
                {
                    DockPanel xrPanel = xrDesignDockManager.Panels[i];
                    if (xrPanel is FieldListDockPanel)
                        ((FieldListDockPanel)xrPanel).ShowParametersNode = false;
                    else if (xrPanel is ToolBoxDockPanel)
                    {
                        xrPanel.Close();
                    }
                    else if (xrPanel is GroupAndSortDockPanel || xrPanel is ErrorListDockPanel)
                    {
                        xrPanel.Visibility = DockVisibility.AutoHide;
                    }
                }
            }
            finally
            {
                // Layout resumes in finally, so it also resumes when a Single lookup above throws.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Returns true at once unless the report state is Changed. Otherwise it returns
        /// frmConfirm.ConfirmSaveDesigner's result, using the file name and UIReportRepx stored by
        /// OpenRepx.
        /// </summary>
        public bool AskSaveLayoutIfModified()
        {
            return this.xrDesignPanel.ReportState != ReportState.Changed || frmConfirm.ConfirmSaveDesigner(this.reportFileName, this.xrDesignPanel, this.uiGeneral, this.uiReportRepx);
        }

        private void xrDesignPanel_ReportStateChanged(object sender, ReportStateEventArgs e)
        {
            ReportStateChanged?.Invoke(sender, e);
        }

        private void xrDesignPanel_DesignerHostLoaded(object sender, DesignerLoadedEventArgs e)
        {
            DesignerHostLoaded?.Invoke(sender, e);
        }

        internal void OpenRepx(string reportFileName, object data, UIReportRepx uiReportRepx)
        {
            this.reportFileName = reportFileName;
            this.uiReportRepx = uiReportRepx;

            // A null stream means nothing is loaded from file here.
            FileStream fsRepx = uiReportRepx.GetRepxFileStream(reportFileName, false);
            if (fsRepx != null)
            {
                // The using block disposes the stream once OpenReport has read it.
                using (fsRepx)
                {
                    // load repx file
                    this.xrDesignPanel.OpenReport(fsRepx);
                }
            }
            // Covers a missing stream, and also a stream after which the panel still has no
            // report.
            if (this.xrDesignPanel.Report == null)
            {
                this.xrDesignPanel.OpenReport(new XtraReport()); // repx file not found, create a new empty report instead
            }

            // DataSource is set after loading, so it applies both to a loaded report and to the
            // empty fallback.
            this.xrDesignPanel.Report.DataSource = data;
        }
        #endregion
    }
}
