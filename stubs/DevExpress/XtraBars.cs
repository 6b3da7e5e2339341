// Stand-in for DevExpress.XtraBars, which is not available here: bars are shown as WinForms menu strips.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarShortcut
    {
        internal readonly Keys Keys;
        public BarShortcut(Keys keys) { Keys = keys; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    public class BarItemLink
    {
        internal BarItemLink() { }
    }

    public class BarItem : Component
    {
        private readonly ToolStripMenuItem menuItem = new ToolStripMenuItem();
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarShortcut itemShortcut;
        internal BarManager Manager;

        public BarItem() { menuItem.Click += (sender, e) => OnItemClick(); }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public string Caption { get { return menuItem.Text; } set { menuItem.Text = value; } }
        public Image Glyph { get { return menuItem.Image; } set { menuItem.Image = value; } }
        public bool Enabled { get { return enabled; } set { enabled = menuItem.Enabled = value; } }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; menuItem.Visible = value != BarItemVisibility.Never; }
        }

        public BarShortcut ItemShortcut
        {
            get { return itemShortcut; }
            set { itemShortcut = value; menuItem.ShortcutKeys = value == null ? Keys.None : value.Keys; }
        }

        internal ToolStripMenuItem MenuItem
        {
            get
            {
                // Images only come from an ImageList, so an ImageCollection gives the item no
                // image, though DevExpress accepts both.
                var images = Manager?.Images as ImageList;
                if (menuItem.Image == null && images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count)
                    menuItem.Image = images.Images[ImageIndex];
                return menuItem;
            }
        }

        internal virtual void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        // fills a menu with the items of the links, a separator before each link that begins a group
        internal static void Fill(ToolStripItemCollection menu, LinksInfo links)
        {
            menu.Clear();
            foreach (LinkPersistInfo info in links)
            {
                if (info.BeginGroup)
                    menu.Add(new ToolStripSeparator { Tag = info.Item });
                menu.Add(info.Item.MenuItem);
            }
        }

        // a group's separator shows when its item shows after another shown item
        internal static void ShowSeparators(ToolStripItemCollection menu)
        {
            bool itemShown = false;
            foreach (ToolStripItem menuItem in menu)
            {
                if (menuItem is ToolStripSeparator)
                    menuItem.Available = itemShown && ((BarItem)menuItem.Tag).Visibility != BarItemVisibility.Never;
                else if (menuItem.Available)
                    itemShown = true;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(() => Fill(MenuItem.DropDownItems, LinksPersistInfo));
            MenuItem.DropDownOpening += (sender, e) => ShowSeparators(MenuItem.DropDownItems);
        }

        public LinksInfo LinksPersistInfo { get; }
    }

    public class LinkPersistInfo
    {
        internal readonly bool BeginGroup;

        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Link = new BarItemLink();
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class LinksInfo : CollectionBase
    {
        private readonly Action changed;

        internal LinksInfo(Action changed) { this.changed = changed; }

        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links)
                InnerList.Add(link);
            changed();
        }

        internal void Add(LinkPersistInfo link) { List.Add(link); }

        internal void Remove(BarItemLink link)
        {
            var info = InnerList.Cast<LinkPersistInfo>().FirstOrDefault(i => i.Link == link);
            if (info != null)
                List.Remove(info);
        }

        protected override void OnInsertComplete(int index, object value) { changed(); }
        protected override void OnRemoveComplete(int index, object value) { changed(); }
        protected override void OnClearComplete() { changed(); }
    }

    /// <summary>
    /// These options are only stored; the menu strips never read them, whereas DevExpress uses them
    /// for the bar's look and customization.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        private bool visible = true;
        internal BarManager Manager;
        internal MenuStrip Strip;

        public Bar() { LinksPersistInfo = new LinksInfo(Refresh); }

        public string BarName { get; set; }
        /// <summary>
        /// The dock row and column are stored but unused: every strip docks to the top of the host,
        /// unlike DevExpress, which places bars by row and column.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    Manager.UpdateHostHeight();
                }
            }
        }

        public BarItemLink AddItem(BarItem item)
        {
            var info = new LinkPersistInfo(item);
            LinksPersistInfo.Add(info);
            return info.Link;
        }

        public void RemoveLink(BarItemLink link)
        {
            LinksPersistInfo.Remove(link);
        }

        internal void Create(Control host)
        {
            Strip = new MenuStrip { Dock = System.Windows.Forms.DockStyle.Top, Visible = visible };
            Refresh();
            host.Controls.Add(Strip);
        }

        private void Refresh()
        {
            if (Strip != null)
                BarItem.Fill(Strip.Items, LinksPersistInfo);
        }
    }

    public class Bars : CollectionBase
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars)
        {
            foreach (var bar in bars)
                Add(bar);
        }

        internal void Add(Bar bar)
        {
            bar.Manager = manager;
            InnerList.Add(bar);
        }
    }

    public class BarItems : CollectionBase
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager) { this.manager = manager; }

        public BarItem this[string name] { get { return InnerList.Cast<BarItem>().FirstOrDefault(i => i.Name == name); } }

        public int Add(BarItem item)
        {
            item.Manager = manager;
            return InnerList.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        public void Remove(BarItem item) { InnerList.Remove(item); }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : CollectionBase
    {
        public void Add(BarDockControl dockControl) { InnerList.Add(dockControl); }

        internal BarDockControl Top
        {
            get { return InnerList.Cast<BarDockControl>().FirstOrDefault(d => d.Dock == DockStyle.Top) ?? InnerList.Cast<BarDockControl>().FirstOrDefault(); }
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private BarDockControl host;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this() { container.Add(this); }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public DockManager DockManager { get; set; }

        public void BeginInit() { }

        public void EndInit() { ForceInitialize(); }

        // puts the bars as menu strips into the top dock control (made when the form has none), kept outermost on the form
        public void ForceInitialize()
        {
            if (host != null || Form == null)
                return;
            host = DockControls.Top ?? new BarDockControl { Manager = this };
            host.Dock = DockStyle.Top;
            if (host.Parent == null)
                Form.Controls.Add(host);
            foreach (Bar bar in Bars)
                bar.Create(host);
            UpdateHostHeight();
            host.SendToBack();
            Form.ControlAdded += (sender, e) => { if (e.Control != host) host.SendToBack(); };
        }

        internal void UpdateHostHeight()
        {
            host.Height = Bars.Cast<Bar>().Where(b => b.Visible && b.Strip != null).Sum(b => b.Strip.GetPreferredSize(Size.Empty).Height);
        }
    }
}
