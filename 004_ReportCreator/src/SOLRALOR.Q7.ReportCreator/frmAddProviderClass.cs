/*
 * Modal dialog that asks for a comment and, on Add, passes it to
 * uiAssemblyGen.AddNewDataProviderGen; Show returns true only when that happened.
 */
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class frmAddProviderClass : frmBase
    {
        UIAssemblyGen uiAssemblyGen;

        public frmAddProviderClass()
        {
            InitializeComponent();
        }

        private void Edit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Only an empty comment disables Add; whitespace still counts as text.
            btnAdd.Enabled = !string.IsNullOrEmpty(edComment.Text);
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            uiAssemblyGen.AddNewDataProviderGen(edComment.Text);
            DialogResult = DialogResult.OK;
        }

        internal static bool Show(UIAssemblyGen uiAssemblyGen)
        {
            frmAddProviderClass frmAdd = new frmAddProviderClass();
            frmAdd.uiAssemblyGen = uiAssemblyGen;
            return frmAdd.ShowDialog() == DialogResult.OK;
        }
    }
}
