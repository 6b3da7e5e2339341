// Stand-in for DevExpress (DevExpress.XtraEditors.DXErrorProvider), which is not available here.
// The project only names this namespace in using directives; the namespace needs one type to exist.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : System.Windows.Forms.ErrorProvider
    {
    }
}
