/*
 * Hosts one report. On load it finds the report's data source through IUIGeneral, creates a
 * provider and shows a parameter editor, or an info or error panel instead. The query button
 * validates the parameters, loads data with a progress dialog, saves the parameter values and
 * replaces the data tab's content with a new ucReportGrids. The provider created on load is shared
 * by every query, and a failed load disables the query button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportViewer.Properties;
using SOLRALOR.Q7.ReportWinformsBase;
using AssemblyInformation = SOLRALOR.Q7.Project.AssemblyInformation;

namespace SOLRALOR.Q7.ReportViewer
{
	public partial class ucReportGrid : ucBase
	{
		private IUIGeneral uiGeneral;
		private UIReportBase uiReportBase;
		/// <summary>
		/// Created in ucReportGrid_Load; stays null if loading fails before creation.
		/// </summary>
		private ProviderBase providerBase;

		/// <summary>
		/// InitializeComponent must run first because it creates tcMain; a null title becomes an
		/// empty caption.
		/// </summary>
		internal ucReportGrid(IUIGeneral uiGeneral, UIReportBase uiReportBase)
			: base()
		{
			InitializeComponent();
			ArrangeInCaptionGroupBox(uiReportBase.GetTitle() ?? string.Empty, tcMain);
			this.uiGeneral = uiGeneral;
			this.uiReportBase = uiReportBase;
		}

		/// <summary>
		/// If the user control is closed all pivot grid dialogs must be closed too
		/// </summary>
		private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
		{
			ucReportGrids reportGrids;

			// The event is raised for any closing control, so only this instance reacts;
			// unsubscribing keeps the event from still referencing this control.
			if (e.ucBase == this)
			{
				foreach (Control ctrl in tpData.Controls)
				{
					reportGrids = ctrl as ucReportGrids;
					if (reportGrids != null)
					{
						reportGrids.PrepareForClose();
					}
				}
				MainFormFunctions.UserControlClosing -= this.MainFormFunctions_UserControlClosing;
			}
		}

		/// <summary>
		/// An empty hint clears the label, greys the panel and re-enables the query button. A
		/// non-empty hint colours the panel and disables the button only when withDisableFunction
		/// is true, so a cancelled query can be shown without blocking a retry.
		/// </summary>
		private void SetHint(string hint, bool withDisableFunction = true)
		{
			if (String.IsNullOrEmpty(hint))
			{
				this.lblHint.Text = null;
				this.pnlHint.BackColor = Color.FromArgb(250, 250, 250);
				this.toolTipController.SetToolTip(this.lblHint, null);
				btnQueryData.Enabled = true;
			}
			else
			{
				this.lblHint.Text = hint;
				this.pnlHint.BackColor = Color.PeachPuff;
				this.toolTipController.SetToolTip(this.lblHint, hint);
				if (withDisableFunction) btnQueryData.Enabled = false;
			}
		}

		#region Form load and others

		private void ucReportGrid_Load(object sender, EventArgs e)
		{
			string dataProviderId;
			AssemblyInformation assemblyInformation;
			SOLRALOR.Q7.ReportWinformsBase.ucReportParameters ucReportParameters = null;
			// Set after the editor is built, so the catch can tell a failure while restoring saved
			// values from an earlier one.
			bool parametersFound = false;

			try
			{
				// which data source is configured for this report?
				assemblyInformation = uiGeneral.GetAssemblyInformationForReport(Project.GuidToString4Xml(uiReportBase.Id), out dataProviderId);
				if (assemblyInformation == null) throw new ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);

				// is the selected data source available?
				if (!assemblyInformation.IsLoaded) throw new ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);

				// instantiate it
				providerBase = uiGeneral.CreateProviderBaseInstance(assemblyInformation, dataProviderId);

				MainFormFunctions.ProviderBaseCreated(providerBase);

				// init the parameter editing UI
				ucReportParameters = new ucReportParameters(providerBase, (hint) => { this.SetHint(hint); }, false) { Dock = DockStyle.Fill };
				// The callback above routes editor hints to SetHint, which can also toggle the
				// query button.
				ucReportParameters.InitParameterControls();

				parametersFound = true;

				// ok, now get the old saved values and preset them
				uiGeneral.TryLoadParameterValues(providerBase, uiReportBase);
			}
			catch (Exception exp)
			{
				// Clearing the editor keeps it from being shown below; for a
				// TargetInvocationException the inner message is shown instead of the wrapper's.
				ucReportParameters = null;
				btnQueryData.Enabled = false;

				// show an error message
				if (exp is System.Reflection.TargetInvocationException && exp.InnerException != null)
					this.lblInfo.Text = exp.InnerException.Message;
				else
					this.lblInfo.Text = exp.Message;
				this.tableLayoutPanel.Visible = true;

				if (parametersFound)
				{
					// Posted with BeginInvoke so the question appears after Load returns; Yes
					// removes this report's stored parameter values.
					this.BeginInvoke(new Action(() =>
					{
						if (MessageBox.Show(uiGeneral.Messages.MsgQLoadingParamsFailedDeleteSettings, uiGeneral.Messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
						{
							uiGeneral.TryDeleteParameterValues(uiReportBase);
						}
					}));
				}
			}

			// display parameter controls
			if (ucReportParameters != null)
			{
				// With no parameters the info panel switches to the info icon; otherwise the panel
				// is detached and the editor fills the tab, focusing its first parameter.
				if (ucReportParameters.ParametersCount == 0)
				{
					this.pictureBoxInfo.Image = Resources.Info32x32;
					this.lblInfo.Text = uiGeneral.Messages.MsgDataSourceDefinesNoParams;
					this.tableLayoutPanel.Visible = true;
				}
				else
				{
					// yes, display parameter grid
					tableLayoutPanel.Parent = null;
					ucReportParameters.Parent = this.tpParameters;
					ucReportParameters.BringToFront();
					ucReportParameters.FocusParameterEditControl(0);
				}

				this.btnQueryData.Enabled = true;
			}


			// Subscribed whether or not loading succeeded, so the closing handler always runs for
			// this control.
			MainFormFunctions.UserControlClosing += this.MainFormFunctions_UserControlClosing;
		}

		#endregion

		#region Query report data

		private void btnQueryData_Click(object sender, EventArgs e)
		{
			SetHint(null, true);
			Cursor cursorBackup = this.Cursor;
			Cursor = Cursors.WaitCursor;
			try
			{
				// remove already included czontrols
				if (this.tpData.Controls.Count > 0)
				{
					// Each successful query adds one ucReportGrids, so only the first control is
					// prepared for close, removed and disposed.
					Control oldCtrl = this.tpData.Controls[0];
					ucReportGrids oldGrids = oldCtrl as ucReportGrids;
					if (oldGrids != null) oldGrids.PrepareForClose();
					this.tpData.Controls.RemoveAt(0);
					oldCtrl.Dispose();
				}

				// are all settings valid?
				string errMsg;
				// Thrown so the catch shows the message as a hint, which also disables the button.
				if (!providerBase.ValidateParameters(out errMsg))
				{
					throw new ApplicationException(errMsg);
				}

				// cool, get the data
				object providedData = frmProvideReportDataWithProgress.LoadData(providerBase);
				// Null means the user cancelled: the hint leaves the button enabled and the data
				// tab is hidden.
				if (providedData == null)
				{
					SetHint(uiGeneral.Messages.MsgQueryWasCancelledByUser, false);
					this.tpData.PageEnabled = false;
					this.tpData.PageVisible = false;
					return;
				}

				// save paramter values (only after successful report retrieval!)
				uiGeneral.TrySaveParameterValues(providerBase, uiReportBase);

				// Passed to the grids only when the provider supports refresh.
				Func<object, bool> refreshActionDel = (data2refresh) =>
				{
					// we produce no load progress
					providerBase.RefreshReportData(data2refresh, null);
					return true;
				};

				// provide a new ucReportGrids control
				Control ucReportGrids = new ucReportGrids(
					providedData,
					providerBase.RefreshReportDataSupported ? refreshActionDel : null,
					uiReportBase);

				ucReportGrids.Parent = this.tpData;
				ucReportGrids.Dock = DockStyle.Fill;
				this.tpData.PageEnabled = true;
				this.tpData.PageVisible = true;
				tcMain.SelectedTabPage = tpData;
			}
			catch (Exception exp)
			{
				this.SetHint(exp.Message, true);
			}
			finally
			{
				// Runs on success, cancel and error alike.
				Cursor = cursorBackup;
			}
		}

		#endregion

		internal UIReportBase UIReportBase { get { return uiReportBase; } }



	}
}
