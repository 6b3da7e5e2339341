// Stand-in for DevExpress (DevExpress.Utils.Menu), which is not available here: only the members the project calls.
// A DXPopupMenu is shown as a WinForms ContextMenuStrip; a clicked item raises its handler with the DXMenuItem as sender.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        readonly string caption;
        readonly EventHandler click;

        public DXMenuItem(string caption, EventHandler click)
        {
            this.caption = caption;
            this.click = click;
        }

        public bool BeginGroup { get; set; }
        public object Tag { get; set; }

        internal virtual ToolStripMenuItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(caption);
            if (click != null)
                item.Click += (sender, e) => click(this, EventArgs.Empty);
            return item;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        readonly bool check;
        readonly Image image;

        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler click)
            : base(caption, click)
        {
            this.check = check;
            this.image = image;
        }

        /// <summary>
        /// The check state is fixed when the item is constructed, and a click does not change it;
        /// DevExpress's DXMenuCheckItem has a settable Checked property.
        /// </summary>
        internal override ToolStripMenuItem CreateToolStripItem()
        {
            ToolStripMenuItem item = base.CreateToolStripItem();
            item.Checked = check;
            item.Image = image;
            return item;
        }
    }

    public class DXMenuItemCollection : CollectionBase
    {
        public int Add(DXMenuItem item)
        {
            return List.Add(item);
        }

        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (DXMenuItem item in List)
            {
                if (item.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem());
            }
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption)
            : base(caption, null)
        {
        }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripMenuItem CreateToolStripItem()
        {
            ToolStripMenuItem item = base.CreateToolStripItem();
            Items.AddTo(item.DropDownItems);
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu()
            : base(string.Empty)
        {
        }

        // For hosts (grid, pivot grid): shows the items at a point of the control.
        public void ShowPopup(Control control, Point location)
        {
            var menu = new ContextMenuStrip();
            Items.AddTo(menu.Items);
            menu.Closed += (sender, e) => control.BeginInvoke(new Action(menu.Dispose));
            menu.Show(control, location);
        }
    }
}
