// Stand-in for DevExpress.XtraSplashScreen, which is not available here: the code names this namespace in a
// using directive only.
namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceMarker
    {
    }
}
