/*
 * Shows one report as a captioned panel with a parameters tab and a data tab. Load looks up the
 * report's data provider assembly, creates the providerBase that the query button later uses,
 * builds the parameter editors and restores saved values. A query validates the parameters, loads
 * data behind a progress dialog, saves the values, and replaces the previous result with a new
 * ucReportPivotGrids. The control subscribes to the main form's closing event at the end of Load
 * and unsubscribes once that event names this control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.Base;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportViewer
{
	public partial class ucReportPivotGrid : ucBase
	{
		#region member variable
		IUIGeneral uiGeneral;
		UIReportBase uiReportBase;

		/// <summary>
		/// Stays null if Load fails; the query button is then disabled.
		/// </summary>
		ProviderBase providerBase;
		#endregion

		internal ucReportPivotGrid(IUIGeneral uiGeneral, UIReportBase uiReportBase)
		{
			InitializeComponent();

			ArrangeInCaptionGroupBox(uiReportBase.GetTitle() ?? String.Empty, tcMain);

			this.uiGeneral = uiGeneral;
			this.uiReportBase = uiReportBase;
		}

		private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
		{
			// The event fires for any closing user control, so only a match on this instance
			// releases the grids and unsubscribes.
			if (Object.ReferenceEquals(e.ucBase, this))
			{
				foreach (ucReportPivotGrids ucReportPivotGrids in tpData.Controls.OfType<ucReportPivotGrids>())
				{
					ucReportPivotGrids.PrepareForClose();
				}

				this.MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
			}
		}

		/// <summary>
		/// An empty hint clears the text and tooltip and enables querying. A non-empty hint is
		/// highlighted and disables querying, unless withDisableFunction is false.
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

		private void ucReportPivotGrid_Load(object sender, System.EventArgs e)
		{
			ucReportParameters ucReportParameters = null;
			bool bCanDelete = false;
			try
			{
				Project.AssemblyInformation assemblyInformation = uiGeneral.GetAssemblyInformationForReport(
				   Project.GuidToString4Xml(uiReportBase.Id), 
				   out string dataProviderId					
				);
				if (assemblyInformation == null) throw new ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);
				if (!assemblyInformation.IsLoaded) throw new ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);

				providerBase = uiGeneral.CreateProviderBaseInstance(assemblyInformation, dataProviderId);

				// assign queryDataStatusChanged delegate ref to MainFormFunctions
				base.MainFormFunctions.ProviderBaseCreated(providerBase);

				// The parameter editors pass their hints to SetHint through this callback.
				ucReportParameters = new ucReportParameters(providerBase, hint => { this.SetHint(hint); }, false) { Dock = DockStyle.Fill };
				ucReportParameters.InitParameterControls();

				// Set only after the provider and editors exist, so deleting saved settings is
				// offered only when restoring saved values fails.
				bCanDelete = true;

				uiGeneral.TryLoadParameterValues(providerBase, uiReportBase);
			}
			catch (Exception exception)
			{
				ucReportParameters = null;

				btnQueryData.Enabled = false;

				// An error wrapped in a TargetInvocationException shows its inner message instead.
				if (exception is System.Reflection.TargetInvocationException && exception.InnerException != null) lblInfo.Text = exception.InnerException.Message; else lblInfo.Text = exception.Message;
				tableLayoutPanel.Visible = true;

				if (bCanDelete)
				{
					// BeginInvoke queues the question to run after Load returns rather than inside
					// the Load event.
					BeginInvoke(new Action(() =>
					{
						if (MessageBox.Show(uiGeneral.Messages.MsgQLoadingParamsFailedDeleteSettings, uiGeneral.Messages.WordError, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
						{
							uiGeneral.TryDeleteParameterValues(uiReportBase);
						}
					}));
				}
			}

			if (ucReportParameters != null)
			{ 
				// With no parameters the info panel stays, but with an info icon. Otherwise the
				// panel is detached and the editors take its place.
				if (ucReportParameters.ParametersCount == 0)
				{
					pictureBoxInfo.Image = Properties.Resources.Info32x32;
					lblInfo.Text = uiGeneral.Messages.MsgDataSourceDefinesNoParams;
					tableLayoutPanel.Visible = true;
				}
				else
				{
					tableLayoutPanel.Parent = null;

					ucReportParameters.Parent = tpParameters;
					ucReportParameters.BringToFront();
					ucReportParameters.FocusParameterEditControl(0);
				}

				btnQueryData.Enabled = true;
			}

			// This subscription is made even when loading failed.
			base.MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;
		}

		private void btnQueryData_Click(object sender, EventArgs e)
		{
			SetHint(null);

			Cursor originalCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// At most one result control lives on the data tab. The old one is released and
				// disposed before validation, so a failed query leaves the tab empty.
				if (tpData.Controls.Count > 0)
				{
					Control oldControl = tpData.Controls[0];
					(oldControl as ucReportPivotGrids)?.PrepareForClose();
					tpData.Controls.RemoveAt(0);
					oldControl.Dispose();
				}

				string strParametersInvalidMsg;
				if (!this.providerBase.ValidateParameters(out strParametersInvalidMsg))
				{
					throw new ApplicationException(strParametersInvalidMsg);
				}

				// A null result means the user cancelled. The hint leaves the button enabled so
				// the query can be retried, and the data tab is hidden.
				object dataReport = frmProvideReportDataWithProgress.LoadData(providerBase);
				if (dataReport == null)
				{
					SetHint(uiGeneral.Messages.MsgQueryWasCancelledByUser, false);

					tpData.PageEnabled = false;
					tpData.PageVisible = false;
					return;
				}

				uiGeneral.TrySaveParameterValues(providerBase, uiReportBase);

				// The grids get a refresh delegate only if the provider supports refreshing. The
				// delegate always returns true.
				Func<object, bool> RefreshReportDataFunc = delegate (object data2refresh)
				{
					providerBase.RefreshReportData(data2refresh, null);
					return true;
				};

				Control ctrlReportPreview = new ucReportPivotGrids(dataReport, providerBase.RefreshReportDataSupported ? RefreshReportDataFunc : null, uiReportBase);
				ctrlReportPreview.Parent = tpData;
				ctrlReportPreview.Dock = DockStyle.Fill;

				tpData.PageEnabled = true;
				tpData.PageVisible = true;
				tcMain.SelectedTabPage = tpData;
			}
			catch (Exception exception)
			{
				// Validation and loading errors appear as a hint, which also disables the query
				// button.
				SetHint(exception.Message);
			}
			finally
			{
				this.Cursor = originalCursor;
			}
		}

		internal UIReportBase UIReportBase { get { return uiReportBase;  } }
	}
}
