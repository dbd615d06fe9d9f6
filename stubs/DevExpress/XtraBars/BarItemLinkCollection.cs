// Stand-in for DevExpress.XtraBars.BarItemLinkCollection: the links of a bar, menu, sub item, ribbon group or mini toolbar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : IEnumerable
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        readonly Func<BarManager> manager;

        internal BarItemLinkCollection(object owner, Func<BarManager> manager)
        {
            Owner = owner ?? this;
            this.manager = manager;
        }

        /// <summary>The object holding the links (the collection itself for a mini toolbar).</summary>
        internal object Owner { get; }
        internal BarManager Manager { get { return manager?.Invoke(); } }

        /// <summary>Raised when links are added, removed or regrouped, so a shown bar can be rebuilt.</summary>
        internal event EventHandler Changed;

        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup) { return Add(item, beginGroup, null, null, true); }

        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible)
        {
            // An item shown through a manager's bar or menu belongs to that manager (radio groups, shortcuts, clicks).
            if (item.Manager == null)
                Manager?.Items.Add(item);
            BarItemLink link = item.CreateLink(this);
            item.Links.Add(link);
            link.KeyTip = keyTip;
            links.Add(link);
            // Set after adding so the owner sees one change.
            link.BeginGroup = beginGroup;
            link.Visible = visible;
            OnChanged();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (links.Remove(link)) {
                link.Item.Links.Remove(link);
                OnChanged();
            }
        }

        public void Clear()
        {
            foreach (BarItemLink link in links)
                link.Item.Links.Remove(link);
            links.Clear();
            OnChanged();
        }

        public IEnumerator GetEnumerator() { return links.GetEnumerator(); }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the WinForms items with new ones for the links: a separator before a link that begins a group,
        /// the links of link containers and button groups in place of the container.
        /// </summary>
        internal void FillViews(ToolStripItemCollection target, bool inMenu)
        {
            BarUtils.Clear(target);
            AddViews(target, inMenu);
        }

        internal void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            foreach (BarItemLink link in links.ToArray()) {
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator { Available = link.Visible && link.Item.IsShown });
                if (link.Item is BarLinkContainerItem container) {
                    if (link.Visible && container.IsShown)
                        container.ItemLinks.AddViews(target, inMenu);
                }
                else if (link.Item is BarButtonGroup group) {
                    if (link.Visible && group.IsShown)
                        group.ItemLinks.AddViews(target, inMenu);
                }
                else
                    target.Add(link.Item.CreateView(link, inMenu));
            }
        }
    }
}
