// Stand-in for DevExpress.XtraPrintingLinks, which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraPrintingLinks
{
    internal static class NamespaceMarker
    {
    }
}
