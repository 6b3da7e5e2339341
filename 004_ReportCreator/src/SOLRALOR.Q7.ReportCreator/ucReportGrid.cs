/*
 * Hosts one report in three tabs: parameters, data and settings. On load it builds the settings
 * page, finds the report's data-provider assembly, creates a provider from it and shows either its
 * parameter editors or an info message. The query button validates parameters through that
 * provider, loads data with a progress form and puts a fresh grid on the data page. The hint panel
 * doubles as the gate for the query button. The load handler subscribes to a shared closing event,
 * which this control removes again once it is itself closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable 1591			//Disable warnings like 'Missing XML comment for publicly visible type or member'

namespace SOLRALOR.Q7.ReportCreator
{
	public partial class ucReportGrid : SOLRALOR.Q7.ReportWinformsBase.ucBase
	{
		IUIGeneral uiGeneral;
		UIReportBase uiReportBase;
		/// <summary>
		/// Set only in the load handler; stays null if loading fails before creation, in which case
		/// the query button remains disabled.
		/// </summary>
		SOLRALOR.Q7.Base.ProviderBase providerBase;
		internal ucReportGrid(IUIGeneral uiGeneral, UIReportBase uiReportBase)
        {
            this.InitializeComponent();
			// Falls back to "?" in the caption when the report has no title.
			ArrangeInCaptionGroupBox(uiGeneral.Messages.MsgReportGrid(uiReportBase.GetTitle() ?? "?"), tcMain);
			this.uiGeneral = uiGeneral;
			this.uiReportBase = uiReportBase;
		}

		private void MainFormFunctions_UserControlClosing(object sender, ReportWinformsBase.UserControlClosingEventArgs e)
		{
			// The event is raised for any closing control, so only this control's own close is
			// handled.
			if (e.ucBase == this)
			{
				foreach (var uc in tpData.Controls.OfType<ReportWinformsBase.ucReportGrids>())
				{
					uc.PrepareForClose();
				}
				MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
			}
		}

		/// <summary>
		/// An empty hint clears the panel and re-enables querying; a non-empty hint disables
		/// querying unless withDisableFunction is false.
		/// </summary>
		private void SetHint(string hint, bool withDisableFunction = true)
		{
			if (string.IsNullOrEmpty(hint))
			{
				lblHint.Text = null;
				pnlHint.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
				toolTipController.SetToolTip(lblHint, null);
				btnQueryData.Enabled = true;
			}
			else
			{
				lblHint.Text = hint;
				pnlHint.BackColor = System.Drawing.Color.PeachPuff;
				toolTipController.SetToolTip(lblHint, hint);
				if (withDisableFunction)
				{
					btnQueryData.Enabled = false;
				}
			}
		}

		private void ucReportGrid_Load(object sender, EventArgs e)
		{
			RegisterContextInfo(tpParameters, uiGeneral.Messages.InfotextReportGridParameters);
			RegisterContextInfo(tpData, uiGeneral.Messages.InfotextReportGridDataPage);

            try
			{
                {
                    Control settings = new ucReportSettings(this, uiGeneral, uiReportBase, true);
                    settings.Dock = DockStyle.Fill;
                    settings.Parent = tpSettings;
                }

                string dataProviderId;
				// Also returns the provider id needed to create the provider instance below.
				Project.AssemblyInformation assemblyInformation = uiGeneral.GetAssemblyInformationForReport(Project.GuidToString4Xml(uiReportBase.Id), out dataProviderId);
				if (assemblyInformation == null)
				{
					throw new System.ApplicationException(uiGeneral.Messages.MsgCannotFindDataSource);
				}
				else if (!assemblyInformation.IsLoaded)
				{
					throw new System.ApplicationException(uiGeneral.Messages.MsgDataSourceIsNotLoaded);
				}

				providerBase = uiGeneral.CreateProviderBaseInstance(assemblyInformation, dataProviderId);
				MainFormFunctions.ProviderBaseCreated(providerBase);
				// Validation hints from the parameter editors go through SetHint and so disable
				// the query button.
				ReportWinformsBase.ucReportParameters ucReportParameters = new ReportWinformsBase.ucReportParameters(providerBase, (hint) => SetHint(hint, true), false) { Dock = DockStyle.Fill };
				ucReportParameters.InitParameterControls();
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
						// propagates.
						ucReportParameters.Parent = tpParameters;
					}
					catch
					{
						ucReportParameters.Parent = null;
						throw;
					}
					ucReportParameters.BringToFront();
					// With parameters shown, the info panel is removed entirely instead of just
					// hidden.
					tableLayoutPanel.Parent = null;
					ucReportParameters.FocusParameterEditControl(0);
				}

				btnQueryData.Enabled = true;
			}
			catch (Exception ex)
			{
				btnQueryData.Enabled = false;
				// A provider built by reflection can throw wrapped in TargetInvocationException,
				// so the inner message is shown.
				if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
				{
					lblInfo.Text = ex.InnerException.Message;
				}
				else
				{
					lblInfo.Text = ex.Message;
				}
				tableLayoutPanel.Visible = true;
				MainFormFunctions.ShowException(ex);
			}
			// Subscribed even after a failed load, so the closing handler still runs.
			MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;
        }

		private void btnQueryData_Click(object sender, EventArgs e)
		{
			SetHint(null);

			Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			try
			{
				// The data page holds at most one grid; the old one is prepared, removed and
				// disposed before a new query.
				if (tpData.Controls.Count > 0)
				{
					Control oldControl = tpData.Controls[0];
					(oldControl as ReportWinformsBase.ucReportGrids)?.PrepareForClose();
					tpData.Controls.RemoveAt(0);
					oldControl.Dispose();
				}

				string hint;
				if (!providerBase.ValidateParameters(out hint))
				{
					SetHint(hint);
				}
				else
				{
					// A null result means the user cancelled the load.
					object data = ReportWinformsBase.frmProvideReportDataWithProgress.LoadData(providerBase);
					if (data != null)
					{
						Func<object, bool> reloadFunc = (data2refresh) =>
						{
							providerBase.RefreshReportData(data2refresh, null);
							return true;
						};

						// A reload callback is passed only when the provider supports refreshing.
						Control ucReportGrids = new ReportWinformsBase.ucReportGrids(data, providerBase.RefreshReportDataSupported ? reloadFunc : (Func<object, bool>)null, uiReportBase);
						ucReportGrids.Parent = tpData;
						ucReportGrids.Dock = DockStyle.Fill;
						tpData.PageEnabled = true;
						tpData.PageVisible = true;

						tcMain.SelectedTabPage = tpData;
					}
					else
					{
						// The cancel message keeps the button enabled so the user can query again.
						SetHint(uiGeneral.Messages.MsgQueryWasCancelledByUser, false);
						tpData.PageEnabled = false;
						tpData.PageVisible = false;
					}
				}
			}
			catch (Exception ex)
			{
				// The error is shown in the hint panel and then rethrown to the caller.
				SetHint(ex.Message);
				throw;
			}
			finally
			{
				this.Cursor = oldCursor;
			}
		}

		internal UIReportBase UIReportBase
		{
			get
			{
				return uiReportBase;
			}
		}
	}
}
