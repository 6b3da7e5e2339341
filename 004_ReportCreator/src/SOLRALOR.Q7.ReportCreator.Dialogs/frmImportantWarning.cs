/*
 * Confirmation dialog that lets the user proceed only after typing a required word. Show builds
 * the form, stores that word uppercased, sets the message and an optional title, and returns true
 * only when the dialog closes with OK.
 */
namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    using SOLRALOR.Q7.ReportWinformsBase;
    using DevExpress.XtraEditors;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class frmImportantWarning : frmBase
    {
        private string yesText;
        protected LabelControl lblText;
        protected LabelControl lblAttention;
        protected TextEdit edYES;
        protected LabelControl lblYES;
        protected SimpleButton btnCancel;
        protected SimpleButton btnPerform;

        public frmImportantWarning()
        {
            this.InitializeComponent();
        }

        private void edYES_EditValueChanged(object sender, EventArgs e)
        {
            // Perform is enabled only while the typed text matches yesText, ignoring case, and
            // Enter moves on to it only then.
            this.btnPerform.Enabled = this.yesText.Equals(this.edYES.Text, StringComparison.InvariantCultureIgnoreCase);
            this.edYES.EnterMoveNextControl = this.btnPerform.Enabled;
        }

        public static bool Show(string text, string yesText, string dialogTitle = null)
        {
            // yesText must not be null, or ToUpper throws before the dialog appears.
            frmImportantWarning warning = new frmImportantWarning {
                yesText = yesText.ToUpper(CultureInfo.InvariantCulture)
            };
            if (!string.IsNullOrEmpty(dialogTitle))
            {
                warning.Text = dialogTitle;
            }
            warning.lblText.Text = text;
            return (warning.ShowDialog() == DialogResult.OK);
        }
    }
}
