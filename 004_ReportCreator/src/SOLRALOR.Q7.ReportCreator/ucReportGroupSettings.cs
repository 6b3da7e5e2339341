/*
 * Edits a report group's comment and its per-language titles, writing changes straight into the
 * UIReportGroup it was given. The constructor sets the caption from the group's title. Load fills
 * the comment box, binds the grid to the group's titles table and subscribes to the main form's
 * closing event. When this control closes, Validate runs, so a comment still being edited is
 * validated and saved before the handler unsubscribes itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SOLRALOR.Q7.ReportWinformsBase;
using SOLRALOR.Q7.Factory;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucReportGroupSettings : ucBase
    {
        private IUIGeneral uiGeneral;
        private UIReportGroup uiReportGroup;

        internal ucReportGroupSettings(IUIGeneral uiGeneral, UIReportGroup uiReportGroup)
        {
            this.InitializeComponent();

            // A group with no title shows "?" in the caption.
            this.ArrangeInCaptionGroupBox(uiGeneral.Messages.MsgReportGroupSettings(uiReportGroup.GetTitle() ?? "?"), this.pnlFill);

            this.uiGeneral = uiGeneral;
            this.uiReportGroup = uiReportGroup;
        }

        private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
        {
            // The event is raised for any closing control, and only this control's closing is
            // handled.
            if (e.ucBase == this)
            {
                Validate();

                this.MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
            }
        }

        private void ucReportGroupSettings_Load(object sender, EventArgs e)
        {
            this.RegisterContextInfo(this.groupcontrolReportGroupTitles, this.uiGeneral.Messages.InfotextReportGroupTitles);
            this.RegisterContextInfo(this.groupControlGeneral, this.uiGeneral.Messages.InfotextReportGroupComment);

            // Comment
            this.edComment.Text = this.uiReportGroup.Comment;

            this.gcReportGroupTitles.DataSource = this.uiReportGroup.GetReportGroupTitlesTable();

            this.gcReportGroupTitles.Focus();

            // Each Load adds one subscription, which is removed only when this control closes.
            this.MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;
        }

        internal UIReportGroup UIReportGroup
        {
            get { return this.uiReportGroup; }
        }

        private void gvReportGroupTitles_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow currentRow = gvReportGroupTitles.GetDataRow(e.RowHandle);

            string currentLanguage = this.uiGeneral.GetCurrentLanguageId().ToString();

            // Only an edit to the row whose LanguageID matches the current UI language changes the
            // caption. For example, editing another language's title leaves the caption as it is.
            if (currentRow["LanguageID"].ToString() == currentLanguage)
            {
                this.GroupBoxCaption = this.uiGeneral.Messages.MsgReportGroupSettings(currentRow["Title"]);
                this.MainFormFunctions.UpdateMenu();
            }
        }

        private void edComment_Validated(object sender, EventArgs e)
        {
            // Comparing first avoids writing the same comment back and refreshing the menu when
            // the text is unchanged.
            if (this.edComment.Text != this.uiReportGroup.Comment)
            {
                this.uiReportGroup.Comment = this.edComment.Text;
                this.MainFormFunctions.UpdateMenu();
            }
        }
    }
}
