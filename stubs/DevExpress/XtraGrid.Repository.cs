// Stand-in for DevExpress (DevExpress.XtraGrid.Repository), which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraGrid.Repository
{
    internal static class NamespaceMarker
    {
    }
}
