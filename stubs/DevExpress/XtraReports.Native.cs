// Stand-in for DevExpress.XtraReports.Native, which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraReports.Native
{
    internal static class NamespaceMarker
    {
    }
}
