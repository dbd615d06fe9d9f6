// Stand-in for DevExpress.XtraBars.Ribbon.RibbonControl: shows its pages as tabs, each a tool strip of its groups' items; owns the items, mini toolbars and context menus.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        RibbonPage selectedPage;
        int initCount;
        bool rebuildPending;

        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            Pages = new RibbonPageCollection(this);
            MiniToolbars = new RibbonMiniToolbarCollection(this);
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem" };
            Dock = DockStyle.Top;
            Height = 0;
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) => selectedPage = tabs.SelectedTab?.Tag as RibbonPage ?? selectedPage;
        }

        public RibbonBarManager Manager { get; }
        public RibbonPageCollection Pages { get; }
        public RibbonMiniToolbarCollection MiniToolbars { get; }
        public BarButtonItem ExpandCollapseItem { get; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonBarItems Items { get { return (RibbonBarItems)Manager.Items; } }
        public BarManagerCategoryCollection Categories { get { return Manager.Categories; } }
        public RepositoryItemCollection RepositoryItems { get { return Manager.RepositoryItems; } }
        public BarAndDockingController Controller { get { return Manager.Controller; } set { Manager.Controller = value; } }
        public int MaxItemId { get { return Manager.MaxItemId; } set { Manager.MaxItemId = value; } }

        /// <summary>The ImageList or ImageCollection the items' ImageIndex refers to.</summary>
        public object Images { get { return Manager.Images; } set { Manager.Images = value; } }
        public object LargeImages { get; set; }
        public Icon ApplicationIcon { get; set; }
        public VertAlignment ButtonGroupsVertAlign { get; set; }
        public VertAlignment ItemsVertAlign { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowCategoryInCaption { get; set; } = true;
        public bool ShowQatLocationSelector { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public event ItemClickEventHandler ItemClick
        {
            add { Manager.ItemClick += value; }
            remove { Manager.ItemClick -= value; }
        }

        /// <summary>The page whose tab is shown.</summary>
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (TabPage tab in tabs.TabPages)
                    if (tab.Tag == value)
                        tabs.SelectedTab = tab;
            }
        }

        public void SetPopupContextMenu(Control control, PopupMenu menu) { Manager.SetPopupContextMenu(control, menu); }

        /// <summary>Builds the tabs now.</summary>
        public void ForceInitialize() { Build(); }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            Manager.Attach();
            Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Manager.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Build();
        }

        /// <summary>Rebuilds the tabs once the current changes are done (pages, groups or links changed).</summary>
        internal void Rebuild()
        {
            if (initCount > 0 || !IsHandleCreated || rebuildPending)
                return;
            rebuildPending = true;
            BarUtils.Later(Build);
        }

        void Build()
        {
            rebuildPending = false;
            foreach (TabPage tab in tabs.TabPages)
                foreach (Control c in tab.Controls)
                    if (c is ToolStrip old)
                        BarUtils.Clear(old.Items);
            tabs.TabPages.Clear();
            int stripHeight = 0;
            foreach (RibbonPage page in Pages) {
                if (!page.Visible)
                    continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (RibbonPageGroup group in page.Groups) {
                    if (!group.Visible)
                        continue;
                    if (strip.Items.Count > 0)
                        strip.Items.Add(new ToolStripSeparator());
                    group.ItemLinks.AddViews(strip.Items, false);
                }
                var tab = new TabPage(string.IsNullOrEmpty(page.Text) ? page.Name : page.Text) { Tag = page };
                tab.Controls.Add(strip);
                tabs.TabPages.Add(tab);
                stripHeight = Math.Max(stripHeight, strip.PreferredSize.Height);
                if (page == selectedPage)
                    tabs.SelectedTab = tab;
            }
            Height = tabs.TabPages.Count == 0 ? 0 : Math.Max(tabs.ItemSize.Height, Font.Height + 10) + stripHeight + 8;
        }
    }
}
