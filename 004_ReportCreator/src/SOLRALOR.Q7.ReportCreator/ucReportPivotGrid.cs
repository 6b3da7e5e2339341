/*
 * Shows one report as a pivot grid on three tabs: parameters, data and settings. On load it adds
 * the settings control and looks up the report's data-source assembly. It then creates the
 * provider and either places the provider's parameter controls on the parameters tab or shows an
 * info panel. Any failure there disables the query button and shows the message. Clicking the
 * query button validates the parameters, loads data with a progress dialog, and replaces the data
 * tab's content with a new pivot-grids control. The providerBase created on load is shared with
 * the click handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    public class ucReportPivotGrid: ucBase
    {
        private IUIGeneral uiGeneral;
        private UIReportBase uiReportBase;
        /// <summary>
        /// Stays null until the Load handler creates it, and stays null if loading fails before
        /// that point.
        /// </summary>
        private ProviderBase providerBase;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tcMain;
        private DevExpress.XtraTab.XtraTabPage tpParameters;
        private DevExpress.XtraTab.XtraTabPage tpData;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.SimpleButton btnQueryData;
        private DevExpress.XtraTab.XtraTabPage tpSettings;
        private DevExpress.XtraEditors.PanelControl pnlTopInner;
        private System.Windows.Forms.Label lblHint;
        private DevExpress.XtraEditors.PanelControl pnlHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private DevExpress.Utils.ToolTipController toolTipController;

        internal ucReportPivotGrid(IUIGeneral uiGeneral, UIReportBase uiReportBase)
        {
            InitializeComponent();

            // A null report title is shown as "?" in the caption.
            base.ArrangeInCaptionGroupBox(
                uiGeneral.Messages.MsgReportPivotGrid(uiReportBase.GetTitle() ?? "?"),
                tcMain);
            
			this.uiGeneral = uiGeneral;
            this.uiReportBase = uiReportBase;
        }

        private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
        {
            // Every open control raises this event, so only this instance's own closing is
            // handled. The handler unsubscribes itself so the main form stops referencing this
            // control.
            if (ReferenceEquals(e.ucBase, this))
            {
                foreach (var ucr in tpData.Controls.OfType<ucReportPivotGrids>())
                {
                    ucr.PrepareForClose();
                }

                base.MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
            }
        }

        /// <summary>
        /// An empty hint resets the panel to a light grey and re-enables the query button. A
        /// non-empty hint also becomes the label's tooltip and disables the button, unless
        /// withDisableFunction is false.
        /// </summary>
        private void SetHint(string hint, bool withDisableFunction = true)
        {
            if (string.IsNullOrEmpty(hint))
            {
                lblHint.Text = null;
                pnlHint.BackColor = Color.FromArgb(0xfa, 0xfa, 0xfa);
                toolTipController.SetToolTip(lblHint, null);

                btnQueryData.Enabled = true;
            }
            else
            {
                lblHint.Text = hint;
                pnlHint.BackColor = Color.PeachPuff;
                toolTipController.SetToolTip(lblHint, hint);

                if (withDisableFunction)
                {
                    btnQueryData.Enabled = false;
                }
            }
        }

        private void ucReportPivotGrid_Load(object sender, EventArgs e)
        {
            base.RegisterContextInfo(tpParameters, this.uiGeneral.Messages.InfotextReportPivotGridParameters);
            base.RegisterContextInfo(tpData, this.uiGeneral.Messages.InfotextReportPivotGridDataPage);

            try
            {
                // first, insert rpreading/settings fo this report
                var ucSettings = new ucReportSettings(this, uiGeneral, uiReportBase, true);
                ucSettings.Dock = DockStyle.Fill;
                ucSettings.Parent = tpSettings;
                
                // get the provider instance of the data source assigned to this report
                Project.AssemblyInformation assemblyInfo = uiGeneral.GetAssemblyInformationForReport(Project.GuidToString4Xml(uiReportBase.Id), out string dataProviderId);
                // Both failures throw ApplicationException so the catch below shows the message in
                // the info panel.
                if (assemblyInfo == null)
                {
                    throw new ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);
                }
                if (!assemblyInfo.IsLoaded)
                {
                    throw new ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);
                }
                providerBase = uiGeneral.CreateProviderBaseInstance(assemblyInfo, dataProviderId);
                base.MainFormFunctions.ProviderBaseCreated(providerBase);

                // provide the providers parameter controls
                var ucReportParameters = new ucReportParameters(providerBase, (string hint) => { SetHint(hint); }, false);
                // The parameter control reports validation hints through SetHint, so an empty hint
                // re-enables the query button and a non-empty one disables it.
                ucReportParameters.Dock = DockStyle.Fill;
                ucReportParameters.InitParameterControls();

                // With no parameters, the info panel stays on the tab and its default warning icon
                // is swapped for an info icon.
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
                        // If attaching fails, the control is detached again before the exception
                        // reaches the outer catch.
                        ucReportParameters.Parent = tpParameters;
                    }
                    catch
                    {
                        ucReportParameters.Parent = null;
                        throw;
                    }

                    ucReportParameters.BringToFront();

                    // The info panel is taken off the tab entirely, since the parameter controls
                    // now fill it.
                    tableLayoutPanel.Parent = null;

                    ucReportParameters.FocusParameterEditControl(0);
                }

                btnQueryData.Enabled = true;
            }
            catch (Exception exception)
            {
                btnQueryData.Enabled = false;
                // Reflection wraps exceptions thrown by the provider's constructor, so the inner
                // message is the informative one.
                if (exception is System.Reflection.TargetInvocationException && exception.InnerException != null)
                {
                    // in this case the exception was thrown in report providers
                    // constructor and tells what is wrong exactly
                    // normally this hint is hidden behind the TargetInvocationException
                    lblInfo.Text = exception.InnerException.Message;
                }
                else
                {
                    lblInfo.Text = exception.Message;
                }

                tableLayoutPanel.Visible = true;
                base.MainFormFunctions.ShowException(exception);
            }

            // Subscribes whether or not loading succeeded, so closing always reaches the handler.
            base.MainFormFunctions.UserControlClosing += new UserControlClosingEventHandler(MainFormFunctions_UserControlClosing);
        }

        private void btnQueryData_Click(object sender, EventArgs e)
        {
            SetHint(null);

            var cursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
                // Only this method adds to the data tab, so it holds at most one control. The
                // previous result is discarded before validation, so invalid parameters leave the
                // tab empty.
                if (tpData.Controls.Count > 0)
                {
                    var oldControl = tpData.Controls[0];
                    (oldControl as ucReportPivotGrids)?.PrepareForClose();
                    tpData.Controls.RemoveAt(0);
                    oldControl.Dispose();
                }

                if (!providerBase.ValidateParameters(out string message))
                {
                    SetHint(message);
                    return;
                }

                // load the data
                object dataToDisplay = frmProvideReportDataWithProgress.LoadData(providerBase);
                // A null result means the user cancelled. The hint leaves the button enabled so
                // the query can be retried, and the data tab is hidden.
                if (dataToDisplay == null)
                {
                    SetHint(this.uiGeneral.Messages.MsgQueryWasCancelledByUser, false);
                    tpData.PageEnabled = false;
                    tpData.PageVisible = false;
                    return;
                }

                // The refresh callback is passed only when the provider supports refresh, and it
                // always reports success.
                Func<object, bool> f = (object data2refresh) =>
                {
                    providerBase.RefreshReportData(data2refresh, null);// null because we do not call it here with a delegate
                    return true;
                };

                // load pivot controls and other controls
                var ucr = new ucReportPivotGrids(dataToDisplay, providerBase.RefreshReportDataSupported ? f : null, this.uiReportBase);
                ucr.Parent = tpData;
                ucr.Dock = DockStyle.Fill;
                tpData.PageEnabled = true;
                tpData.PageVisible = true;
                tcMain.SelectedTabPage = tpData;
            }
            catch (Exception ex)
            {
                // The message stays visible as a disabling hint, while the exception still
                // propagates to the caller.
                SetHint(ex.Message);
                throw;
            }
			finally
			{
				// Restores the cursor on every path, including the early returns after a
				// validation failure or cancellation.
				this.Cursor = cursor;
			}
        }

        internal UIReportBase UIReportBase
        {
            get 
            { 
                return uiReportBase; 
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the toolTipController, so disposing it releases the tooltips.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The data tab starts hidden and disabled and becomes usable only after a successful
        /// query. The info icon defaults to the warning image, which the Load handler replaces when
        /// there are no parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReportPivotGrid));
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpParameters = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.pnlHint = new DevExpress.XtraEditors.PanelControl();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlTopInner = new DevExpress.XtraEditors.PanelControl();
            this.btnQueryData = new DevExpress.XtraEditors.SimpleButton();
            this.tpData = new DevExpress.XtraTab.XtraTabPage();
            this.tpSettings = new DevExpress.XtraTab.XtraTabPage();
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
            this.SuspendLayout();
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tpParameters;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpParameters,
            this.tpData,
            this.tpSettings});
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.tableLayoutPanel);
            this.tpParameters.Controls.Add(this.pnlTop);
            this.tpParameters.Name = "tpParameters";
            resources.ApplyResources(this.tpParameters, "tpParameters");
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.pictureBoxInfo, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblInfo, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.toolTipController.SetToolTipIconType(this.tableLayoutPanel, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel.ToolTipIconType"))));
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.Image = Properties.Resources.Warning32x32;
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            this.toolTipController.SetToolTipIconType(this.pictureBoxInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBoxInfo.ToolTipIconType"))));
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            this.toolTipController.SetToolTipIconType(this.lblInfo, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblInfo.ToolTipIconType"))));
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlHint);
            this.pnlTop.Controls.Add(this.pnlTopInner);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            this.toolTipController.SetToolTipIconType(this.pnlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTop.ToolTipIconType"))));
            // 
            // pnlHint
            // 
            this.pnlHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHint.Controls.Add(this.lblHint);
            resources.ApplyResources(this.pnlHint, "pnlHint");
            this.pnlHint.Name = "pnlHint";
            this.toolTipController.SetToolTipIconType(this.pnlHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlHint.ToolTipIconType"))));
            // 
            // lblHint
            // 
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            this.toolTipController.SetToolTipIconType(this.lblHint, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblHint.ToolTipIconType"))));
            // 
            // pnlTopInner
            // 
            this.pnlTopInner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTopInner.Controls.Add(this.btnQueryData);
            resources.ApplyResources(this.pnlTopInner, "pnlTopInner");
            this.pnlTopInner.Name = "pnlTopInner";
            this.toolTipController.SetToolTipIconType(this.pnlTopInner, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlTopInner.ToolTipIconType"))));
            // 
            // btnQueryData
            // 
            resources.ApplyResources(this.btnQueryData, "btnQueryData");
            this.btnQueryData.Image = ((System.Drawing.Image)(resources.GetObject("btnQueryData.Image")));
            this.btnQueryData.Name = "btnQueryData";
            this.btnQueryData.Click += new System.EventHandler(this.btnQueryData_Click);
            // 
            // tpData
            // 
            this.tpData.Name = "tpData";
            this.tpData.PageEnabled = false;
            this.tpData.PageVisible = false;
            resources.ApplyResources(this.tpData, "tpData");
            // 
            // tpSettings
            // 
            this.tpSettings.Name = "tpSettings";
            resources.ApplyResources(this.tpSettings, "tpSettings");
            // 
            // ucReportPivotGrid
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucReportPivotGrid.Appearance.GradientMode")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucReportPivotGrid";
            this.toolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.Load += new System.EventHandler(this.ucReportPivotGrid_Load);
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
            this.ResumeLayout(false);
        }
    }
}
