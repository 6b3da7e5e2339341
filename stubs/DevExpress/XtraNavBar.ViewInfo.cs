// Stand-in for DevExpress.XtraNavBar.ViewInfo, which is not available here.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

    public delegate void NavBarDragDropEventHandler(object sender, NavBarDragDropEventArgs e);

    public class NavGroupInfoArgs : ObjectInfoArgs
    {
    }

    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(ObjectInfoArgs objectInfo, AppearanceObject appearance)
        {
            ObjectInfo = objectInfo;
            Appearance = appearance;
        }

        public ObjectInfoArgs ObjectInfo { get; }
        public AppearanceObject Appearance { get; }
    }

    public class NavBarDragDropEventArgs : DragEventArgs
    {
        public NavBarDragDropEventArgs(DragEventArgs e, NavBarGroup group, int insertPosition)
            : base(e.Data, e.KeyState, e.X, e.Y, e.AllowedEffect, e.AllowedEffect & DragDropEffects.Move)
        {
            Group = group;
            InsertPosition = insertPosition;
        }

        public NavBarGroup Group { get; }

        // the place among the group's links the dragged link goes to: 0 before the first link
        public int InsertPosition { get; }
    }
}
