/*
 * Shows a report's parameter and settings tabs and opens the end-user designer for a repx report,
 * with queried data or with an empty data object. On load it resolves the report's data provider
 * through uiGeneral and builds either the parameter editor or an info message. Any failure there
 * disables the with-data button and shows the error text. Both designer buttons share one click
 * handler, which wraps the data in a BindingSource and, once the user picks a file, opens a new
 * designer. The designer's events then keep that BindingSource in the designer host and as the
 * report's DataSource.
 */
using SOLRALOR.Q7.ReportWinformsBase;
using System;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucReportRepx : ucBase
    {
        /// <summary>
        /// A new designer is created on each successful designer click and replaces the one held
        /// here.
        /// </summary>
        private ucEndUserReportDesigner reportDesigner = null;
        /// <summary>
        /// Data from the latest designer click, always held as a BindingSource.
        /// </summary>
        private System.Windows.Forms.BindingSource reportData = null;
        /// <summary>
        /// The BindingSource most recently added to a designer host, kept so it can be removed on
        /// the next host load and reassigned when a report is opened.
        /// </summary>
        private System.Windows.Forms.BindingSource reportDataLoadedLast = null;
        private IUIGeneral uiGeneral = null;
        private UIReportBase uiReportBase = null;
        private SOLRALOR.Q7.Base.ProviderBase providerBase = null;

        internal ucReportRepx(IUIGeneral uiGeneral, UIReportBase uiReportBase)
        {
            InitializeComponent();

            // The caption uses "?" when the report has no title.
            ArrangeInCaptionGroupBox(
                uiGeneral.Messages.MsgReportRepx(uiReportBase.GetTitle() ?? "?"),
                tcMain);

            this.uiGeneral = uiGeneral;
            this.uiReportBase = uiReportBase;
        }

        /// <summary>
        /// A null or empty hint clears the text and tooltip, restores the light background and
        /// re-enables btnDesignerWithData. A non-empty hint is shown on a PeachPuff background and
        /// disables that button only when withDisableFunction is true; with false, the button keeps
        /// its current state.
        /// </summary>
        private void SetHint(string hint, bool withDisableFunction = true)
        {
            if (String.IsNullOrEmpty(hint))
            {
                lblHint.Text = null;
                pnlHint.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                toolTipController.SetToolTip(lblHint, null);
                btnDesignerWithData.Enabled = true;
            }
            else
            {
                lblHint.Text = hint;
                pnlHint.BackColor = System.Drawing.Color.PeachPuff;
                toolTipController.SetToolTip(lblHint, hint);
                if (withDisableFunction)
                {
                    btnDesignerWithData.Enabled = false;
                }
            }
        }

        private void ucReportRepx_Load(object sender, EventArgs e)
        {
            this.RegisterContextInfo(tpParameters, uiGeneral.Messages.InfotextReportRepxParameters);

            try
            {
                Control ucReportSettings = new ucReportSettings(this, this.uiGeneral, this.uiReportBase, false);
                ucReportSettings.Dock = DockStyle.Fill;
                ucReportSettings.Parent = tpSettings;

                Project.AssemblyInformation assemblyInformation;
                string dataProviderId;
                // The report's Id is converted with Project.GuidToString4Xml, and the provider id
                // comes back through the out parameter.
                assemblyInformation = uiGeneral.GetAssemblyInformationForReport(Project.GuidToString4Xml(this.uiReportBase.Id), out dataProviderId);
                // Both checks throw into the catch below, which shows the message in lblInfo.
                if (assemblyInformation == null)
                {
                    throw new ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);
                }
                if (!assemblyInformation.IsLoaded)
                {
                    throw new ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);
                }
                this.providerBase = uiGeneral.CreateProviderBaseInstance(assemblyInformation, dataProviderId);
                // The main form is notified as soon as the provider exists, before any parameter
                // controls are built.
                this.MainFormFunctions.ProviderBaseCreated(this.providerBase);

                // Hints from the parameter controls disable the with-data button.
                var ucReportParameters = new ucReportParameters(
                        this.providerBase,
                        (hint) => { this.SetHint(hint, true); },
                        false)
                {
                    Dock = DockStyle.Fill
                };
                ucReportParameters.InitParameterControls();
                // With no parameters, the info icon replaces the warning icon and the table stays
                // visible as a message instead of an editor.
                if (ucReportParameters.ParametersCount == 0)
                {
                    pictureBoxInfo.Image = Properties.Resources.Info32x32;
                    lblInfo.Text = uiGeneral.Messages.MsgDataSourceDefinesNoParams;
                    tableLayoutPanel.Visible = true;
                }
                else
                {
                    try
                    {
                        // If attaching fails, the control is detached again and the exception is
                        // rethrown to the outer catch.
                        ucReportParameters.Parent = tpParameters;
                    }
                    catch
                    {
                        ucReportParameters.Parent = null;
                        throw;
                    }
                    ucReportParameters.BringToFront();
                    tableLayoutPanel.Parent = null;
                    ucReportParameters.FocusParameterEditControl(0);
                }

                // Both buttons are enabled only after every step above has succeeded.
                btnDesignerWithData.Enabled = true;
                btnDesigner.Enabled = true;
            }
            catch (Exception exc)
            {
                btnDesignerWithData.Enabled = false;

                // Shows the inner exception's message when a TargetInvocationException wraps one,
                // otherwise the exception's own message.
                if (exc is System.Reflection.TargetInvocationException && exc.InnerException != null)
                {
                    lblInfo.Text = exc.InnerException.Message;
                }
                else
                {
                    lblInfo.Text = exc.Message;
                }
                tableLayoutPanel.Visible = true;
                this.MainFormFunctions.ShowException(exc);
            }
        }

        private void btnDesigner_Click(object sender, EventArgs e)
        {
            // Clearing the hint first re-enables the with-data button before validation.
            this.SetHint(null);

            // The cursor saved here is restored in finally, which also covers the early returns.
            Cursor cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                object data;
                if (sender == btnDesignerWithData)
                {
                    string hint;
                    // Invalid parameters show the hint, disable the with-data button and stop
                    // before any data is loaded.
                    if (!this.providerBase.ValidateParameters(out hint))
                    {
                        this.SetHint(hint, true);
                        return;
                    }
                    data = frmProvideReportDataWithProgress.LoadData(this.providerBase);
                    // A null result is treated as a cancelled query; that hint leaves the button
                    // enabled.
                    if (data == null)
                    {
                        this.SetHint(this.uiGeneral.Messages.MsgQueryWasCancelledByUser, false);
                        return;
                    }
                }
                else
                {
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // provider's data type.
                    data = Activator.CreateInstance(this.providerBase.GetReportDataType()); // report with empty data
                }
                if (data is BindingSource)
                {
                    this.reportData = (BindingSource)data;
                }
                else
                {
                    // Any data that is not already a BindingSource is wrapped with a null
                    // DataMember.
                    this.reportData = new BindingSource(data, null);
                }

                string reportFileName;
                // The casts require uiReportBase to be a UIReportRepx. If no file is chosen,
                // reportData is still replaced but no designer opens.
                if (frmRepXFileManager.ShowAndGetReportFileName(this.uiGeneral, (UIReportRepx)this.uiReportBase, out reportFileName))
                {
                    this.reportDesigner = new ucEndUserReportDesigner(this.uiGeneral);
                    // The handlers are attached before OpenRepx, so events raised while the report
                    // opens reach them.
                    this.reportDesigner.DesignerHostLoaded += reportDesigner_DesignerHostLoaded;
                    this.reportDesigner.ReportStateChanged += reportDesigner_ReportStateChanged;
                    this.reportDesigner.OpenRepx(reportFileName, this.reportData, (UIReportRepx)this.uiReportBase);
                    this.MainFormFunctions.ShowUserControlFullSized(this.reportDesigner, reportFileName);
                }
            }
            catch (Exception exc)
            {
                // The message is shown as a disabling hint, and the exception is still rethrown.
                this.SetHint(exc.Message);
                throw;
            }
            finally
            {
                this.Cursor = cursor;
            }
        }

        private void btnReportFileManager_Click(object sender, EventArgs e)
        {
            frmRepXFileManager.Show(this.uiGeneral, (UIReportRepx)this.uiReportBase);
        }

        /// <summary>
        /// Keeps at most one BindingSource in the designer host: the one from an earlier load is
        /// removed, then the current reportData is added and recorded.
        /// </summary>
        private void reportDesigner_DesignerHostLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            if (reportDataLoadedLast != null)
            {
                // remove BindingSource device from the designer host, if added earlier
                DevExpress.XtraReports.Design.DesignToolHelper.RemoveFromContainer(e.DesignerHost, reportDataLoadedLast);
                reportDataLoadedLast = null;
            }
            if (this.reportData != null)
            {
                // add BindingSource device to the designer host
                DevExpress.XtraReports.Design.DesignToolHelper.AddToContainer(e.DesignerHost, this.reportData);
                reportDataLoadedLast = this.reportData;
            }
        }

        private void reportDesigner_ReportStateChanged(object sender, DevExpress.XtraReports.UserDesigner.ReportStateEventArgs e)
        {
            // Only an Opened state with a recorded BindingSource reassigns DataSource, and only
            // when the sender is an XRDesignPanel.
            if (e.ReportState == DevExpress.XtraReports.UserDesigner.ReportState.Opened && reportDataLoadedLast != null)
            {
                // in case a report was opened, restore report's DataSource
                DevExpress.XtraReports.UserDesigner.XRDesignPanel xrDesignPanel = sender as DevExpress.XtraReports.UserDesigner.XRDesignPanel;
                if (xrDesignPanel != null)
                {
                    xrDesignPanel.Report.DataSource = reportDataLoadedLast;
                }
            }
        }

        internal UIReportBase UIReportBase
        {
            get { return this.uiReportBase; }
        }
    }
}
