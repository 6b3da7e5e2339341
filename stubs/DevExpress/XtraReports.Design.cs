// Stand-in for DevExpress.XtraReports.Design, which is not available here.
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design
{
    public static class DesignToolHelper
    {
        public static void AddToContainer(IDesignerHost host, IComponent component) { host.Container.Add(component); }

        public static void RemoveFromContainer(IDesignerHost host, IComponent component) { host.Container.Remove(component); }
    }
}
