// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Bands), which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraGrid.Views.Bands
{
    internal static class NamespaceMarker
    {
    }
}
