// Stand-in for DevExpress.XtraBars.BarButtonItem: a menu item / tool strip button; with a drop-down control it opens a menu or popup container.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarBaseButtonItem
    {
        PopupControl dropDownControl;

        /// <summary>When set, the whole button opens the drop-down instead of raising ItemClick.</summary>
        public bool ActAsDropDown { get; set; }
        public BorderStyles Border { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        public PopupControl DropDownControl { get { return dropDownControl; } set { dropDownControl = value; Changed(); } }

        internal override BarItemLink CreateLink(BarItemLinkCollection owner) { return new BarButtonItemLink(this, owner); }

        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (dropDownControl == null || (ButtonStyle != BarButtonStyle.DropDown && ButtonStyle != BarButtonStyle.CheckDropDown))
                return base.CreateView(link, inMenu);
            var menu = dropDownControl as PopupMenuBase;
            if (menu == null && inMenu) {
                // In a menu a popup container opens at the mouse once the menu has closed.
                var item = new ToolStripMenuItem();
                item.Click += (s, e) => {
                    if (!ActAsDropDown)
                        OnClick(link);
                    Point p = Cursor.Position;
                    BarUtils.Later(() => ShowContainer(link, p));
                };
                return Register(item, link);
            }
            ToolStripDropDownItem v;
            if (inMenu)
                v = new ToolStripMenuItem();
            else if (ActAsDropDown)
                v = new ToolStripDropDownButton();
            else {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => OnClick(link);
                v = split;
            }
            if (inMenu && !ActAsDropDown)
                v.Click += (s, e) => OnClick(link);
            if (menu != null) {
                // The drop-down menu's links become the sub-items, made afresh on each opening.
                menu.FillDropDown(v.DropDownItems);
                v.DropDownOpening += (s, e) => menu.FillDropDown(v.DropDownItems);
            }
            else {
                // The arrow opens the popup container below the button instead of a list.
                v.DropDownItems.Add(new ToolStripSeparator());
                v.DropDownOpened += (s, e) => {
                    v.HideDropDown();
                    Point p = v.Owner != null ? v.Owner.PointToScreen(new Point(v.Bounds.Left, v.Bounds.Bottom)) : Cursor.Position;
                    BarUtils.Later(() => ShowContainer(link, p));
                };
            }
            return Register(v, link);
        }

        void ShowContainer(BarItemLink link, Point screenPoint)
        {
            (dropDownControl as PopupControlContainer)?.ShowPopup(screenPoint, link);
        }
    }
}
