// Stand-in for DevExpress (DevExpress.XtraGrid.Scrolling), which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraGrid.Scrolling
{
    internal static class NamespaceMarker
    {
    }
}
