// Stand-in for DevExpress (DevExpress.XtraTab), which is not available here: only the members the project calls.
// A WinForms TabControl; a page with PageVisible false is taken out of the control's pages and put back in its place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Carries no pages, unlike DevExpress, whose arguments give the previous and the new page.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageEnabled
        {
            // Only the page's controls are disabled and OnSelecting refuses the tab; the header is
            // not greyed out as DevExpress draws it.
            get { return Enabled; }
            set { Enabled = value; }
        }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                Owner?.UpdatePages();
            }
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> Pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public XtraTabPage Add()
        {
            var page = new XtraTabPage();
            AddRange(new[] { page });
            return page;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                page.Owner = owner;
                Pages.Add(page);
            }
            owner.UpdatePages();
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return Pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        /// <summary>
        /// Kept but never drawn with here, whereas DevExpress paints the page headers from it.
        /// </summary>
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        internal void UpdatePages()
        {
            int index = 0;
            foreach (XtraTabPage page in TabPages.Pages)
            {
                bool shown = base.TabPages.Contains(page);
                if (page.PageVisible && !shown)
                    base.TabPages.Insert(index, page);
                else if (!page.PageVisible && shown)
                    base.TabPages.Remove(page);
                if (page.PageVisible)
                    index++;
            }
            // Mono keeps the selected index, not the page, and does not show a page that comes to that index (TabPage.Visible does nothing)
            foreach (TabPage page in base.TabPages)
                ((Control)page).Visible = page == SelectedTab;
        }

        // A disabled page cannot be selected.
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage != null && !e.TabPage.Enabled)
                e.Cancel = true;
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
