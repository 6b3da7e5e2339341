// Stand-in for DevExpress (DevExpress.XtraGrid.Registrator), which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraGrid.Registrator
{
    internal static class NamespaceMarker
    {
    }
}
