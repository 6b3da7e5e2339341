// Stand-in for DevExpress.XtraBars.Docking, which is not available here: dock panels are plain panels.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, AutoHide }

    public class DockPanel : Panel
    {
        /// <summary>
        /// Setting Visibility does nothing here, whereas DevExpress shows or auto-hides the panel.
        /// </summary>
        public DockVisibility Visibility { get; set; }

        public void Close() { Hide(); }
    }

    public class DockPanelCollection : ReadOnlyCollectionBase
    {
        public DockPanel this[int index] { get { return (DockPanel)InnerList[index]; } }

        internal void Add(DockPanel panel) { InnerList.Add(panel); }
    }

    public class DockManager : Component
    {
        public ContainerControl Form { get; set; }
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
    }
}
