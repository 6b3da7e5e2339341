// Stand-in for DevExpress (DevExpress.Skins), which is not available here: skins do nothing.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins()
        {
        }
    }
}
