/*
 * Modal dialog that passes every edit of a title straight to a callback. An empty field falls back
 * to the default text, and the callback's flag tells whether the resulting text equals that
 * default.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    public partial class frmEnterTitle : frmBase
    {
        Action<string, bool> applyChange;
        string defaultText;
        public frmEnterTitle()
        {
            InitializeComponent();
        }

        private void edTitle_EditValueChanged(object sender, EventArgs e)
        {
            string newText = edTitle.Text;
            if (string.IsNullOrEmpty(newText))
                newText = defaultText;
            // With a null default, empty input passes null and false.
            applyChange(newText,newText != null && newText.Equals(defaultText));
        }

        internal static void Show(string currentText,string defaultText, Action<string,bool> applyChange)
        {
            frmEnterTitle frm = new frmEnterTitle() {applyChange = applyChange, defaultText = defaultText };
            frm.edTitle.Text = currentText;
            frm.ShowDialog();
        }
    }
}
