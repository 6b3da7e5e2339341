/*
 * Asks for a report group title, prefilled with a localized prompt, and on OK passes the trimmed
 * text to the general UI interface to add the group. Show runs it modally and returns whether OK
 * was chosen.
 */
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Adds a report group with a title (in all project languages) to the project.
    /// </summary>
    public class frmAddReportGroup : frmInputBase
    {
        IUIGeneral uiGeneral;
        TextBox edTitle;

        private frmAddReportGroup(IUIGeneral uiGeneral)
            : base("Add Report Group", uiGeneral.Messages.WordOK, uiGeneral.Messages.WordCancel)
        {
            this.uiGeneral = uiGeneral;
            edTitle = AddRow("Title", new TextBox { Text = uiGeneral.Messages.MsgSpecifyReportGroupTitleHere });
        }

        protected override bool Apply()
        {
            // The prompt text is never cleared automatically, so accepting it unchanged adds a
            // group titled with the prompt.
            uiGeneral.ReportGroupAddNew(edTitle.Text.Trim());
            return true;
        }

        internal static bool Show(ProjectController controller)
        {
            using (var frmAdd = new frmAddReportGroup(controller))
                return frmAdd.ShowDialog() == DialogResult.OK;
        }
    }
}
