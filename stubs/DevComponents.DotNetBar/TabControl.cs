// Stand-in for DevComponents DotNetBar's TabControl: a Windows Forms control that holds TabItems, draws their
// headers in a TabStrip across the top, and shows the selected tab's panel in the rest of its area.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class TabControl : Control, ISupportInitialize
    {
        private readonly TabStrip tabStrip;
        private readonly TabsCollection tabs;
        private int selectedTabIndex = -1;
        private TabItem selectedTab;
        private Font selectedTabFont;
        private eTabLayoutType tabLayoutType;
        private bool initializing;

        public TabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            tabs = new TabsCollection(this);
            tabStrip = new TabStrip(this);
            Controls.Add(tabStrip);
        }

        /// <summary>Raised when another tab becomes the selected one.</summary>
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs { get { return tabs; } }

        /// <summary>
        /// CanReorderTabs is only stored in this stub, which has no dragging of headers, whereas in
        /// DotNetBar it lets the user drag tabs into a new order.
        /// </summary>
        public bool CanReorderTabs { get; set; }

        /// <summary>Milliseconds between scroll steps of the navigation box (kept).</summary>
        public int TabScrollRepeatInterval { get; set; } = 300;

        public Font SelectedTabFont
        {
            get { return selectedTabFont ?? Font; }
            set { selectedTabFont = value; OnTabsChanged(); }
        }

        public eTabLayoutType TabLayoutType
        {
            get { return tabLayoutType; }
            set { tabLayoutType = value; OnTabsChanged(); }
        }

        /// <summary>Index of the selected tab in Tabs; -1 when none.</summary>
        public int SelectedTabIndex
        {
            get { return selectedTab == null ? selectedTabIndex : tabs.IndexOf(selectedTab); }
            set
            {
                selectedTabIndex = value;
                SelectTab(value >= 0 && value < tabs.Count ? tabs[value] : null);
            }
        }

        /// <summary>
        /// SelectedTab is internal and read-only in this stub, whereas DotNetBar's TabControl
        /// exposes it publicly and lets it be set to change the selection.
        /// </summary>
        internal TabItem SelectedTab
        {
            get { return selectedTab; }
        }

        /// <summary>The strip that draws the tab headers.</summary>
        internal TabStrip TabStrip
        {
            get { return tabStrip; }
        }

        /// <summary>Client area below the tab strip; the tab panels dock into it.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle client = ClientRectangle;
                int stripHeight = tabStrip.GetPreferredHeight(client.Width);
                return new Rectangle(client.X, client.Y + stripHeight, client.Width, Math.Max(0, client.Height - stripHeight));
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            OnTabsChanged();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            tabStrip.SetBounds(0, 0, ClientSize.Width, tabStrip.GetPreferredHeight(ClientSize.Width));
            base.OnLayout(levent);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnTabsChanged();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            tabStrip.Invalidate();
        }

        protected virtual void OnSelectedTabChanged(TabStripTabChangedEventArgs e)
        {
            SelectedTabChanged?.Invoke(this, e);
        }

        /// <summary>Re-applies the selection after tabs were added, removed or changed, and redraws the strip.</summary>
        internal void OnTabsChanged()
        {
            if (selectedTab != null && !tabs.Contains(selectedTab))
                selectedTab = null;
            if (selectedTab == null && tabs.Count > 0)
            {
                if (selectedTabIndex < 0 || selectedTabIndex >= tabs.Count)
                    selectedTabIndex = 0;
                selectedTab = tabs[selectedTabIndex];
            }
            ShowSelectedPanel();
            PerformLayout();
            tabStrip.Invalidate();
        }

        private void SelectTab(TabItem tab)
        {
            if (tab == selectedTab)
            {
                ShowSelectedPanel();
                return;
            }
            selectedTab = tab;
            ShowSelectedPanel();
            tabStrip.Invalidate();
            // This call and the one in SelectByUser pass empty arguments, whereas DotNetBar's
            // TabStripTabChangedEventArgs carry the old tab, the new tab and the source of the
            // change.
            if (!initializing && tab != null)
                OnSelectedTabChanged(new TabStripTabChangedEventArgs());
        }

        internal void SelectByUser(TabItem tab)
        {
            if (tab == null || tab == selectedTab)
                return;
            selectedTab = tab;
            selectedTabIndex = tabs.IndexOf(tab);
            ShowSelectedPanel();
            tabStrip.Invalidate();
            OnSelectedTabChanged(new TabStripTabChangedEventArgs());
        }

        private void ShowSelectedPanel()
        {
            foreach (TabItem tab in tabs)
            {
                if (tab.AttachedControl != null && tab != selectedTab)
                    tab.AttachedControl.Visible = false;
            }
            if (selectedTab != null && selectedTab.AttachedControl != null)
            {
                selectedTab.AttachedControl.Visible = true;
                selectedTab.AttachedControl.BringToFront();
            }
        }

        /// <summary>The tabs of a TabControl; adding or removing one updates the control.</summary>
        public partial class TabsCollection : Collection<TabItem>
        {
            private readonly TabControl owner;

            internal TabsCollection(TabControl owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                item.Parent = owner;
                owner.OnTabsChanged();
            }

            protected override void SetItem(int index, TabItem item)
            {
                this[index].Parent = null;
                base.SetItem(index, item);
                item.Parent = owner;
                owner.OnTabsChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                owner.OnTabsChanged();
            }

            protected override void ClearItems()
            {
                foreach (TabItem item in this)
                    item.Parent = null;
                base.ClearItems();
                owner.OnTabsChanged();
            }
        }
    }

    /// <summary>Arguments of TabControl.SelectedTabChanged.</summary>
    public partial class TabStripTabChangedEventArgs : EventArgs
    {
    }
}
