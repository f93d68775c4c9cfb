// Stand-in for DevExpress (tab control): written from part 002's callers in this project, not
// from the vendor's code. Built on System.Windows.Forms.TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner;

        /// <summary>A hidden page keeps its place in TabPages but shows no tab.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set { pageVisible = value; Owner?.ShowPages(); }
        }

        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
    }

    /// <summary>Every page of the control, hidden ones included, in tab order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);

        public void Add(XtraTabPage page)
        {
            page.Owner = owner;
            pages.Add(page);
            owner.ShowPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            page.Owner = null;
            owner.ShowPages();
        }

        public void Clear()
        {
            foreach (var page in pages) page.Owner = null;
            pages.Clear();
            owner.ShowPages();
        }

        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    /// <summary>Tabs whose selection change reports the page left (PrevPage) and the page shown (Page).</summary>
    public class XtraTabControl : TabControl
    {
        private XtraTabPage shownPage;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            ShowToolTips = true;
        }

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { SelectedTab = value; CheckSelection(); }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>Shows a tab for each visible page, in collection order.</summary>
        internal void ShowPages()
        {
            var shown = base.TabPages;
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                var page = shown[i] as XtraTabPage;
                if (page == null || page.Owner != this || !page.PageVisible)
                    shown.RemoveAt(i);
            }
            int index = 0;
            foreach (var page in TabPages)
            {
                if (!page.PageVisible) continue;
                if (shown.IndexOf(page) != index)
                {
                    shown.Remove(page);
                    shown.Insert(index, page);
                }
                index++;
            }
            CheckSelection();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelection();
        }

        private void CheckSelection()
        {
            var page = SelectedTabPage;
            if (page == shownPage) return;
            var prevPage = shownPage;
            shownPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prevPage, page));
        }
    }
}
