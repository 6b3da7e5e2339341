// Stand-in for DevExpress (DevExpress.Utils.Drawing), which is not available here: only the members the project calls.
namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal, Hot }

    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }

    public class ObjectPainter
    {
        public AppearanceObject DefaultAppearance { get; } = new AppearanceObject();
    }
}
