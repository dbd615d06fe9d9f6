// Stand-in for DevExpress.XtraBars.BarItem: a command shown through links as WinForms menu and tool strip items; raises ItemClick when used.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        string caption, hint, shortcutText;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        BarShortcut shortcut = new BarShortcut(Keys.None);
        SuperToolTip superTip;
        Image glyph;
        int updateCount;
        // The WinForms items currently showing this item (one per shown link).
        readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public int Width { get; set; }
        public bool AllowRightClickInMenu { get; set; }
        public bool CausesValidation { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();

        /// <summary>The links showing this item (in the order they were made).</summary>
        internal List<BarItemLink> Links { get; } = new List<BarItemLink>();

        /// <summary>The manager whose Items hold this item (a ribbon's manager for ribbon items).</summary>
        internal BarManager Manager { get; set; }

        public virtual string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        public string Hint { get { return hint; } set { hint = value; Changed(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Changed(); } }
        public BarShortcut ItemShortcut { get { return shortcut; } set { shortcut = value; Changed(); } }
        public string ShortcutKeyDisplayString { get { return shortcutText; } set { shortcutText = value; Changed(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Changed(); } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public int LargeImageIndex { get { return ImageOptions.LargeImageIndex; } set { ImageOptions.LargeImageIndex = value; } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Holds back the refresh of the shown menu items (and value-change events) until EndUpdate.</summary>
        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
                Changed();
        }

        internal bool IsUpdating { get { return updateCount > 0; } }

        internal bool IsShown { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>What a click does: items with a state (check, down) change it first; every item raises ItemClick.</summary>
        protected internal virtual void OnClick(BarItemLink link) { RaiseItemClick(link); }

        internal void RaiseItemClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            BarManager manager = Manager ?? link?.Manager;
            manager?.RaiseItemClick(e);
        }

        internal virtual BarItemLink CreateLink(BarItemLinkCollection owner) { return new BarItemLink(this, owner); }

        /// <summary>Refreshes every shown menu/tool strip item from the item's current state.</summary>
        protected internal void Changed()
        {
            if (updateCount > 0)
                return;
            foreach (ToolStripItem v in views.ToArray())
                UpdateView(v);
        }

        /// <summary>Makes the WinForms item that shows this item through a link: a menu item in drop-downs, a button on tool strips.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem v = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            v.Click += (s, e) => OnClick(link);
            return Register(v, link);
        }

        internal ToolStripItem Register(ToolStripItem v, BarItemLink link)
        {
            v.Tag = link;
            views.Add(v);
            v.Disposed += (s, e) => views.Remove(v);
            v.MouseEnter += (s, e) => (Manager ?? link?.Manager)?.RaiseHighlightedLinkChanged(link);
            v.MouseLeave += (s, e) => (Manager ?? link?.Manager)?.RaiseHighlightedLinkChanged(null);
            UpdateView(v);
            return v;
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            var link = (BarItemLink)v.Tag;
            v.Text = link.DisplayCaption;
            v.Enabled = enabled;
            v.Available = IsShown && link.Visible;
            v.Image = GetImage();
            v.ToolTipText = superTip != null ? superTip.ToText() : hint;
            if (v is ToolStripButton || v is ToolStripDropDownButton || v is ToolStripSplitButton)
                v.DisplayStyle = v.Image != null && RibbonStyle == RibbonItemStyles.SmallWithoutText ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            if (v is ToolStripMenuItem mi)
                mi.ShortcutKeyDisplayString = shortcutText ?? (shortcut != null && shortcut.IsExist ? shortcut.ToString() : null);
        }

        /// <summary>The item's small image: its glyph, else the one from the manager's image list or collection.</summary>
        internal Image GetImage()
        {
            if (glyph != null)
                return glyph;
            int i = ImageOptions.ImageIndex;
            object images = Manager?.Images;
            if (i < 0 || images == null)
                return ImageOptions.LargeImage;
            if (images is ImageList list)
                return i < list.Images.Count ? list.Images[i] : null;
            if (images is ImageCollection collection)
                return collection.Images[i];
            return null;
        }
    }
}
