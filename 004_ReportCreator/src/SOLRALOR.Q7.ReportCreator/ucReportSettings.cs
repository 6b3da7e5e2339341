/*
 * A WinForms settings panel that edits one report object in place. On load it copies the report's
 * notes, id, parameter-saving flag, data provider, role limits and titles table into its editors,
 * and it writes edits back through validation and text-change handlers. It also subscribes to a
 * global closing event. When its parent control closes, it forces a final validation so the last
 * pending edit reaches the report, then unsubscribes. Editing a title in the current language also
 * renames the parent's caption and refreshes the menu.
 */
using SOLRALOR.Q7.ReportWinformsBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucReportSettings : ucBase
    {
        /// <summary>
        /// Limits the data-provider warning to once per instance of this control, however often the
        /// provider is switched.
        /// </summary>
        bool dataProviderChanged = false;
        ucBase parentUserControl;
        IUIGeneral uiGeneral;
        UIReportBase uiReportBase;

        public ucReportSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When layout-list editing is not allowed, the button is both hidden and disabled. Load
        /// later checks its Enabled state to decide whether to append the second general help text.
        /// </summary>
        internal ucReportSettings(ucBase parentUserControl, IUIGeneral uiGeneral, UIReportBase uiReportBase, bool allowEditLayoutList)
        {
            InitializeComponent();

            this.parentUserControl = parentUserControl;
            this.uiGeneral = uiGeneral;
            this.uiReportBase = uiReportBase;

            if (!allowEditLayoutList)
            {
                btnGridLayoutList.Enabled = btnGridLayoutList.Visible = false;
            }
        }

        /// <summary>
        /// Closing events for other controls are ignored. Validate pushes the focused editor's
        /// value through Control_Validated before the parent goes away.
        /// </summary>
        void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
        {
            if (e.ucBase == parentUserControl)
            {
                Validate();
                MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
            }
        }

        private void ucReportSettings_Load(object sender, EventArgs e)
        {
            RegisterContextInfo(groupcontrolReportTitles, uiGeneral.Messages.InfotextReportTitles);
            string generalText = uiGeneral.Messages.InfotextReportGeneral_1;
            if (btnGridLayoutList.Enabled)
            {
                generalText += "\r\n" + uiGeneral.Messages.InfotextReportGeneral_2;
            }
            RegisterContextInfo(groupControlGeneral, generalText);
            RegisterContextInfo(groupControlDataAccess, uiGeneral.Messages.InfotextReportDataAccess);
            RegisterContextInfo(groupControlNotes, uiGeneral.Messages.InfotextNotes);

            // The handler is detached so that loading the stored notes does not trigger a
            // write-back. The finally block re-attaches it even if reading Notes throws.
            edNotes.TextChanged -= edNotes_TextChanged; try
            {
                edNotes.Text = uiReportBase.Notes;
            }
            finally { edNotes.TextChanged += edNotes_TextChanged; }

            edID.Text = uiReportBase.Id.ToString();
            cbxSaveParameterValues.Checked = uiReportBase.SaveParameterValues;

            IList<UIDataProviderClassReference> uidpcrs = uiGeneral.GetUIDataProviderClassReferences();
            luDataProviderClass.Properties.DataSource = uidpcrs;
            // The provider is matched by name. If no entry matches, EditValue becomes null and the
            // lookup shows empty.
            luDataProviderClass.EditValue = uidpcrs.FirstOrDefault(uidpcr2 => uidpcr2.Name == uiReportBase.DataProviderClassReference.Name);

            edLimitAccessToUserRoles.Text = uiReportBase.LimitAccessToUserRoles;

            gcReportTitles.DataSource = uiReportBase.GetReportTitlesTable();
            gcReportTitles.Focus();

            MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;
        }

        /// <summary>
        /// Only rows whose LanguageID, compared as a string, equals the current language id change
        /// the caption. The caption template is chosen by report kind, with the grid template as
        /// the fallback.
        /// </summary>
        private void gvReportTitles_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            System.Data.DataRow dr = gvReportTitles.GetDataRow(e.RowHandle);
            string currentLanguageId = uiGeneral.GetCurrentLanguageId().ToString();
            if (dr["LanguageID"].ToString() == currentLanguageId)
            {
                if (uiReportBase is UIReportRepx) parentUserControl.GroupBoxCaption = uiGeneral.Messages.MsgReportRepx(dr["Title"]);
                else if (uiReportBase is UIReportPivotGrid) parentUserControl.GroupBoxCaption = uiGeneral.Messages.MsgReportPivotGrid(dr["Title"]);
                else parentUserControl.GroupBoxCaption = uiGeneral.Messages.MsgReportGrid(dr["Title"]);
                MainFormFunctions.UpdateMenu();
            }
        }

        /// <summary>
        /// One handler is shared by several editors and dispatches on sender. Values are written to
        /// the report only when an editor finishes validation.
        /// </summary>
        private void Control_Validated(object sender, EventArgs e)
        {
            if (sender == cbxSaveParameterValues)
            {
                uiReportBase.SaveParameterValues = cbxSaveParameterValues.Checked;
            }
            else if (sender == luDataProviderClass)
            {
                UIDataProviderClassReference uidpcr = (UIDataProviderClassReference)luDataProviderClass.EditValue;
                // The selection is compared by Id. A null selection or the same provider leaves
                // the report unchanged and shows no warning.
                if (uidpcr != null && uidpcr.Id != uiReportBase.DataProviderClassReference.Id)
                {
                    uiReportBase.DataProviderClassReference = uidpcr;
                    if (!dataProviderChanged)
                    {
                        MessageBox.Show(uiGeneral.Messages.MsgDataProviderChanged, uiGeneral.Messages.WordAttention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        dataProviderChanged = true;
                    }
                }
            }
            else if (sender == edLimitAccessToUserRoles)
            {
                uiReportBase.LimitAccessToUserRoles = edLimitAccessToUserRoles.Text;
            }
        }

        /// <summary>
        /// Notes are written on every text change, unlike the other fields, which wait for
        /// validation.
        /// </summary>
        private void edNotes_TextChanged(object sender, EventArgs e)
        {
            uiReportBase.Notes = edNotes.Text;
        }

        private void btnGridLayoutList_Click(object sender, EventArgs e)
        {
            frmLayoutConfigList.Show(uiGeneral, uiReportBase);
        }
    }
}
