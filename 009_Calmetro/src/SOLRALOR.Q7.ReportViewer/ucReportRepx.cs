/*
 * Hosts one report in two tab pages: a parameters page and a hidden preview page that shows a
 * DevExpress layout loaded from a repx file. On load it finds and creates the data provider for
 * the report, builds the parameter editors from it and restores saved parameter values, or shows
 * an info panel when that fails or there are no parameters. Clicking the show button validates the
 * parameters, loads the data behind a progress dialog, saves the parameter values, lets the user
 * pick a layout file and renders the report into the preview page. Both steps share the provider
 * created on load, and load disables the button when creating it fails.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using IO = System.IO;

namespace SOLRALOR.Q7.ReportViewer
{
  /// <summary>
  /// A user control used to visualize a Report.
  /// This control contains a contol for displaying the parameters and a preview area for the report.
  /// If the report has no parameters, only the preview area will be shown filling the control.
  /// </summary>
  /// <remarks>We implement this UI class because it allows us to reuse much of the code in 
  /// <see cref="T:SOLRALOR.Q7.ReportWinformsBase.ucReportParameters"/> with the standard controls in ReportWinformsBase.
  /// </remarks>
  public class ucReportRepx : ucBase
  {
    /// <summary>General UI utilities outsourced for reusability</summary>
    private IUIGeneral uiGeneral;

    /// <summary>UI data of the report, provided by the UI plugin</summary>
    private UIReportBase uiReportBase;
    /// <summary>Contains methods and properties used to and connect to a special data source.
    /// Provides data relevant for this report.
    /// </summary>
    private SOLRALOR.Q7.Base.ProviderBase providerBase;

    /// <summary>The "close preview" item of the print bar, used to hide the layout report page</summary>
    private PrintPreviewBarItem closePreviewItem;


    /// <summary>
    /// Initializes a new instance. 
    /// </summary>
    /// <remarks>This constructor is only used in the ReportViewer main form. </remarks>
    internal ucReportRepx(IUIGeneral uiGeneral, UIReportBase uiReportBase)
    {
      InitializeComponent();
      // The title may be null, so an empty caption is used in that case.
      ArrangeInCaptionGroupBox(uiReportBase.GetTitle() ?? String.Empty, tcMain);
    
      this.uiGeneral = uiGeneral;
      this.uiReportBase = uiReportBase;
    }


    /// <summary>
    /// An empty or null hint clears the label and tooltip, restores the neutral background and
    /// enables the show button. A non-empty hint is highlighted and shown as a tooltip too, and
    /// disables the button only when withDisableFunction is true; with false the button keeps its
    /// current state.
    /// </summary>
    private void SetHint(String hint, bool withDisableFunction = true)
    {
      if (String.IsNullOrEmpty(hint))
      {
        lblHint.Text = null;
        pnlHint.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);

        toolTipController.SetToolTip(lblHint, null);
        btnShowLayoutReport.Enabled = true;
      }
      else
      {
        lblHint.Text = hint;
        pnlHint.BackColor = System.Drawing.Color.PeachPuff;

        toolTipController.SetToolTip(lblHint, hint);
        if (withDisableFunction)
          btnShowLayoutReport.Enabled = false;
      }
    }

    private void ucReportRepx_Load(object sender, EventArgs e)
    {

      PrintBarManager printBarManager = new PrintBarManager() { Form = tpLayoutReport, PrintControl = printControl };
      printBarManager.Initialize(printControl);

      // Single throws unless the bar has exactly one ClosePreview item.
      this.closePreviewItem = printBarManager.Items.OfType<PrintPreviewBarItem>().Single(cmd => cmd.Command == DevExpress.XtraPrinting.PrintingSystemCommand.ClosePreview);

      // Clearing the command stops the item's built-in close action, so a click only runs the
      // handler wired below, which hides the preview page.
      closePreviewItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.None;
      closePreviewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(closePreviewItem_ItemClick);

      ucReportParameters ucParametersControl = null;
      // Set only after the parameter controls are built, so the catch can tell a failure while
      // restoring saved values from an earlier failure.
      bool providerBaseCreated = false;

      try
      {
        String dataProviderId;
        // The report id is turned into a string and used to look up the assembly and the data
        // provider id. A missing or unloaded assembly becomes an error that the catch shows in
        // lblInfo.
        Project.AssemblyInformation ai = uiGeneral.GetAssemblyInformationForReport(Project.GuidToString4Xml(uiReportBase.Id), out dataProviderId);
        if (ai == null)
          throw new ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);
        if (!ai.IsLoaded)
          throw new ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);

        providerBase = uiGeneral.CreateProviderBaseInstance(ai, dataProviderId);

        MainFormFunctions.ProviderBaseCreated(providerBase);

        // The parameters control reports hints through this callback, so its hints use the same
        // highlighting and button disabling as the rest of this control.
        ucParametersControl = new ucReportParameters(providerBase, (hint) => SetHint(hint, true), false); // false <=> don't show layout controls, do as tabpages
        ucParametersControl.Dock = DockStyle.Fill;        
        ucParametersControl.InitParameterControls();
        providerBaseCreated = true;

        uiGeneral.TryLoadParameterValues(providerBase, uiReportBase);  // read persisted parameter values if available
      }

      catch (Exception ex)
      {        
        // Any failure leaves no parameters control, so the block after the catch is skipped and
        // the info panel stays visible with the error text.
        ucParametersControl = null;
        btnShowLayoutReport.Enabled = false;

        // Code run through reflection wraps its exception, so the inner message is shown when
        // there is one.
        if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
          lblInfo.Text = ex.InnerException.Message;
        else
          lblInfo.Text = ex.Message;

        tableLayoutPanel.Visible = true;        

        if (providerBaseCreated)  // means a problem occurred while loading the persisted parameter values
        {
          // BeginInvoke posts the question to the message queue, so it appears after the load
          // handler has returned instead of while the control is still loading.
          BeginInvoke(new Action(() =>
          {
            // The default button is No, so pressing Enter keeps the saved settings.
            if (MessageBox.Show(uiGeneral.Messages.MsgQLoadingParamsFailedDeleteSettings, uiGeneral.Messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
              uiGeneral.TryDeleteParameterValues(uiReportBase);  // Delete saved parameter values
            }
          }));
        }        
      }

      if (ucParametersControl != null)
      {
        // With zero parameters the info panel stays visible and switches to an information icon in
        // place of the designer's warning icon.
        if (ucParametersControl.ParametersCount == 0)
        {
          pictureBoxInfo.Image = Properties.Resources.Info32x32;
          lblInfo.Text = uiGeneral.Messages.MsgDataSourceDefinesNoParams;

          tableLayoutPanel.Visible = true;
        }
        else
        {
          tableLayoutPanel.Parent = null;   // set parent to null to not take tableLayoutPanel down the path of Controls.Dispose to save disposing time when ucReportView is disposed

          ucParametersControl.Parent = tpParameters;
          ucParametersControl.BringToFront();

          // Focuses the first parameter editor so the user can type at once.
          ucParametersControl.FocusParameterEditControl(0);
        }

        // Reached only when the provider and parameter controls were created, so the button is
        // enabled even if no parameters exist.
        btnShowLayoutReport.Enabled = true;
      }
    }

    /// <summary>
    /// Runs validate, load, save, choose layout and render in that order; any exception, including
    /// a failed validation, ends up as a hint that disables the button.
    /// </summary>
    private void btnShowLayoutReport_Click(object sender, EventArgs e)
    {
      // Clears any earlier hint, which also enables the button again.
      SetHint(null); // remove possible current hint

      Cursor oldCursor = Cursor;
      Cursor = Cursors.WaitCursor;
      
      try
      {
        String message;
        if (!providerBase.ValidateParameters(out message))
        {
          throw new ApplicationException(message);
        }

        // A null result means the user cancelled the load, as the branch below treats it.
        object returnedData = frmProvideReportDataWithProgress.LoadData(providerBase);
        if (returnedData == null)
        {
          SetHint(uiGeneral.Messages.MsgQueryWasCancelledByUser, false);  // set hint withDisableFunction = false to leave report data areas (report names, ...) enabled!
          return;
        }
               
        // Parameters are fine, data retrieved --> save assigned parameter values
        uiGeneral.TrySaveParameterValues(providerBase, uiReportBase);


        BindingSource bindingSource;

        // Data that is not a BindingSource is wrapped in a new one, so the report always binds to
        // a BindingSource.
        if (returnedData is BindingSource)  // AllTypesProvider, HistoryProvider, ...: databinding established through DesignerDataProvider
          bindingSource = returnedData as BindingSource;
        else                                // Just to be able to test AverageValuesViewOnTopProvider
          bindingSource = new BindingSource(returnedData, null);

           
        tFileReference fileReference;

        // A false result means the user did not confirm, and nothing is shown.
        if (frmRepxFileChooser.Show(uiGeneral, (UIReportRepx)uiReportBase, out fileReference))
        {
          // The user pressed ok and selected one reference (see frmRepxFileChooser.Show(...))
          if (fileReference == null)
            throw new ApplicationException(uiGeneral.Messages.MsgNoMatchingReportFileReferenceFound(this.uiReportBase.GetTitle() ?? "?"));  // that's a problem: none of the file references in uiReportBase.repx_file_reference matches provider name and number of data traces

          // The stream is disposed once the layout is loaded and the document is built.
          using (IO.FileStream repxFileStream = ((UIReportRepx)uiReportBase).GetRepxFileStream(fileReference))
          {
            XtraReport report = new XtraReport();
            report.LoadLayout(repxFileStream);
            report.DataSource = bindingSource;

            // The preview is bound to the report's printing system before CreateDocument, so the
            // pages it generates appear in printControl.
            printControl.PrintingSystem = report.PrintingSystem;
            report.CreateDocument();
          }

          // The preview page is hidden in the designer and here made visible and selected.
          tpLayoutReport.PageEnabled = true;
          tpLayoutReport.PageVisible = true;
          tcMain.SelectedTabPage = tpLayoutReport;

          this.closePreviewItem.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        SetHint(ex.Message);
      }
      finally
      {
        Cursor = oldCursor;
      }
    }
    
    /// <summary>
    /// Only hides the preview page; printControl keeps the last report until the next one is
    /// generated.
    /// </summary>
    void closePreviewItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      tpLayoutReport.PageEnabled = false;
      tpLayoutReport.PageVisible = false;
    }


    /// <summary>
    /// Exposes the report UI data passed to the constructor.
    /// </summary>
    internal UIReportBase UIReportBase { get { return this.uiReportBase; } }


    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components;

    private DevExpress.XtraTab.XtraTabControl tcMain;
    private DevExpress.XtraTab.XtraTabPage tpParameters;
    private DevExpress.XtraEditors.PanelControl pnlTop;
    private System.Windows.Forms.Label lblHint;
    private DevExpress.XtraEditors.PanelControl pnlTopInner;
    private DevExpress.XtraEditors.PanelControl pnlHint;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.PictureBox pictureBoxInfo;
    private System.Windows.Forms.Label lblInfo;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraEditors.SimpleButton btnShowLayoutReport;
    /// <summary>
    /// Starts disabled and hidden; shown only after a report is generated.
    /// </summary>
    private DevExpress.XtraTab.XtraTabPage tpLayoutReport;
    private DevExpress.XtraPrinting.Control.PrintControl printControl;

    /// <summary>Clean up any resources being used.</summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the components container, which holds the tooltip controller.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportRepx));
      this.tcMain = new DevExpress.XtraTab.XtraTabControl();
      this.tpParameters = new DevExpress.XtraTab.XtraTabPage();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
      this.lblInfo = new System.Windows.Forms.Label();
      this.pnlTop = new DevExpress.XtraEditors.PanelControl();
      this.pnlHint = new DevExpress.XtraEditors.PanelControl();
      this.lblHint = new System.Windows.Forms.Label();
      this.pnlTopInner = new DevExpress.XtraEditors.PanelControl();
      this.btnShowLayoutReport = new DevExpress.XtraEditors.SimpleButton();
      this.tpLayoutReport = new DevExpress.XtraTab.XtraTabPage();
      this.printControl = new DevExpress.XtraPrinting.Control.PrintControl();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
      this.tcMain.SuspendLayout();
      this.tpParameters.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
      this.pnlTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlHint)).BeginInit();
      this.pnlHint.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTopInner)).BeginInit();
      this.pnlTopInner.SuspendLayout();
      this.tpLayoutReport.SuspendLayout();
      this.SuspendLayout();
      // 
      // tcMain
      // 
      resources.ApplyResources(this.tcMain, "tcMain");
      this.tcMain.Name = "tcMain";
      this.tcMain.SelectedTabPage = this.tpParameters;
      this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpParameters,
            this.tpLayoutReport});
      // 
      // tpParameters
      // 
      resources.ApplyResources(this.tpParameters, "tpParameters");
      this.tpParameters.Controls.Add(this.tableLayoutPanel);
      this.tpParameters.Controls.Add(this.pnlTop);
      this.tpParameters.Name = "tpParameters";
      // 
      // tableLayoutPanel
      // 
      resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
      this.toolTipController.SetAllowHtmlText(this.tableLayoutPanel, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel.AllowHtmlText"))));
      this.tableLayoutPanel.Controls.Add(this.pictureBoxInfo, 1, 1);
      this.tableLayoutPanel.Controls.Add(this.lblInfo, 1, 2);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.toolTipController.SetTitle(this.tableLayoutPanel, resources.GetString("tableLayoutPanel.Title"));
      this.toolTipController.SetToolTip(this.tableLayoutPanel, resources.GetString("tableLayoutPanel.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.tableLayoutPanel, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel.ToolTipIconType"))));
      // 
      // pictureBoxInfo
      // 
      resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
      this.toolTipController.SetAllowHtmlText(this.pictureBoxInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBoxInfo.AllowHtmlText"))));
      this.pictureBoxInfo.Image = global::SOLRALOR.Q7.ReportViewer.Properties.Resources.Warning32x32;
      this.pictureBoxInfo.Name = "pictureBoxInfo";
      this.pictureBoxInfo.TabStop = false;
      this.toolTipController.SetTitle(this.pictureBoxInfo, resources.GetString("pictureBoxInfo.Title"));
      this.toolTipController.SetToolTip(this.pictureBoxInfo, resources.GetString("pictureBoxInfo.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.pictureBoxInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBoxInfo.ToolTipIconType"))));
      // 
      // lblInfo
      // 
      resources.ApplyResources(this.lblInfo, "lblInfo");
      this.toolTipController.SetAllowHtmlText(this.lblInfo, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblInfo.AllowHtmlText"))));
      this.lblInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblInfo.Name = "lblInfo";
      this.toolTipController.SetTitle(this.lblInfo, resources.GetString("lblInfo.Title"));
      this.toolTipController.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.lblInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblInfo.ToolTipIconType"))));
      // 
      // pnlTop
      // 
      resources.ApplyResources(this.pnlTop, "pnlTop");
      this.toolTipController.SetAllowHtmlText(this.pnlTop, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlTop.AllowHtmlText"))));
      this.pnlTop.Controls.Add(this.pnlHint);
      this.pnlTop.Controls.Add(this.pnlTopInner);
      this.pnlTop.Name = "pnlTop";
      this.toolTipController.SetTitle(this.pnlTop, resources.GetString("pnlTop.Title"));
      this.toolTipController.SetToolTip(this.pnlTop, resources.GetString("pnlTop.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.pnlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTop.ToolTipIconType"))));
      // 
      // pnlHint
      // 
      resources.ApplyResources(this.pnlHint, "pnlHint");
      this.toolTipController.SetAllowHtmlText(this.pnlHint, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlHint.AllowHtmlText"))));
      this.pnlHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlHint.Controls.Add(this.lblHint);
      this.pnlHint.Name = "pnlHint";
      this.toolTipController.SetTitle(this.pnlHint, resources.GetString("pnlHint.Title"));
      this.toolTipController.SetToolTip(this.pnlHint, resources.GetString("pnlHint.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.pnlHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlHint.ToolTipIconType"))));
      // 
      // lblHint
      // 
      resources.ApplyResources(this.lblHint, "lblHint");
      this.toolTipController.SetAllowHtmlText(this.lblHint, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblHint.AllowHtmlText"))));
      this.lblHint.Name = "lblHint";
      this.toolTipController.SetTitle(this.lblHint, resources.GetString("lblHint.Title"));
      this.toolTipController.SetToolTip(this.lblHint, resources.GetString("lblHint.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.lblHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblHint.ToolTipIconType"))));
      // 
      // pnlTopInner
      // 
      resources.ApplyResources(this.pnlTopInner, "pnlTopInner");
      this.toolTipController.SetAllowHtmlText(this.pnlTopInner, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlTopInner.AllowHtmlText"))));
      this.pnlTopInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlTopInner.Controls.Add(this.btnShowLayoutReport);
      this.pnlTopInner.Name = "pnlTopInner";
      this.toolTipController.SetTitle(this.pnlTopInner, resources.GetString("pnlTopInner.Title"));
      this.toolTipController.SetToolTip(this.pnlTopInner, resources.GetString("pnlTopInner.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.pnlTopInner, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTopInner.ToolTipIconType"))));
      // 
      // btnShowLayoutReport
      // 
      resources.ApplyResources(this.btnShowLayoutReport, "btnShowLayoutReport");
      this.btnShowLayoutReport.Image = ((System.Drawing.Image)(resources.GetObject("btnShowLayoutReport.Image")));
      this.btnShowLayoutReport.Name = "btnShowLayoutReport";
      this.btnShowLayoutReport.Click += new System.EventHandler(this.btnShowLayoutReport_Click);
      // 
      // tpLayoutReport
      // 
      resources.ApplyResources(this.tpLayoutReport, "tpLayoutReport");
      this.tpLayoutReport.Controls.Add(this.printControl);
      this.tpLayoutReport.Name = "tpLayoutReport";
      this.tpLayoutReport.PageEnabled = false;
      this.tpLayoutReport.PageVisible = false;
      // 
      // printControl
      // 
      resources.ApplyResources(this.printControl, "printControl");
      this.toolTipController.SetAllowHtmlText(this.printControl, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("printControl.AllowHtmlText"))));
      this.printControl.Name = "printControl";
      this.toolTipController.SetTitle(this.printControl, resources.GetString("printControl.Title"));
      this.toolTipController.SetToolTip(this.printControl, resources.GetString("printControl.ToolTip"));
      this.toolTipController.SetToolTipIconType(this.printControl, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("printControl.ToolTipIconType"))));
      // 
      // ucReportRepx
      // 
      resources.ApplyResources(this, "$this");
      this.toolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportRepx.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucReportRepx.Appearance.Image")));
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tcMain);
      this.Name = "ucReportRepx";
      this.toolTipController.SetTitle(this, resources.GetString("$this.Title"));
      this.toolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.toolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
      this.Load += new System.EventHandler(this.ucReportRepx_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
      this.tcMain.ResumeLayout(false);
      this.tpParameters.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
      this.pnlTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlHint)).EndInit();
      this.pnlHint.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlTopInner)).EndInit();
      this.pnlTopInner.ResumeLayout(false);
      this.tpLayoutReport.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
