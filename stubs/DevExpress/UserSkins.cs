// Stand-in for DevExpress (DevExpress.UserSkins), which is not available here: skins do nothing.
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}
