using DevExpress.XtraEditors;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Base of the dialogs of both programs
    /// </summary>
    public class frmBase : XtraForm
    {
    }
}
