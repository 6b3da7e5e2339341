// Stand-in for DevExpress (DevExpress.LookAndFeel), which is not available here: skins and look-and-feel settings do nothing.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }

        public void SetSkinStyle(string skinName)
        {
        }
    }
}
