using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using SYROREL.Utils.Debugging;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// Toolbar manager class of the Wizard UI. Provides methods to (un)register
    /// Wizard tool-related events, set the state (Enable/Visible) and other properties
    /// of tools & menus, and derive relevant parameters from them.
    /// </summary>
    public class ToolBarManager
    {
        /// <summary>
        /// All members are static, so the constructor is private and no instance is ever made.
        /// </summary>
        private ToolBarManager()
        {
        }

        /// <summary>
        /// Starts with no bar items; BarsManager and RibbonControl each replace it with a
        /// collection over their own items.
        /// </summary>
        private static UIToolItemsCollection tool = new UIToolItemsCollection(DevExToolItem.Create);
        public static UIToolItemsCollection Tool
        {
            get { return tool; }
        }

        private static DevExpress.XtraBars.Ribbon.RibbonControl ribbonMgr = null;
        private static BarManager barMgr = null;
        private static BarItems barItems = null;               // set once
        private static DockManager dockManager = null;         // set once
        private static bool raiseEvents = false;
        private static ItemClickEventHandler itemClicked = null;
        private static int cnt = 1;

        public static Dictionary<string, PopupMenu> popupMenus = new System.Collections.Generic.Dictionary<string, PopupMenu>();

        private static MRUColors mruColors = new MRUColors();
        public static MRUColors MRU_Colors
        {
            get { return mruColors; }
        }

        private static MRUPatterns mruPatterns = new MRUPatterns();
        public static MRUPatterns MRU_Patterns
        {
            get { return mruPatterns; }
        }

        public static DevExpress.XtraBars.BarItems BarItems
        {
            get { return barItems; }
        }

        public static WizColor GetMRUColorFor(string name)
        {
            return mruColors.Get(name);
        }

        public static PatternStyle GetMRUPatternFor(string name)
        {
            return mruPatterns.Get(name);
        }

        public static DevExpress.XtraBars.PopupMenu[] PopupMenus
        {
            set
            {
                popupMenus.Clear();
                foreach (PopupMenu menu in value)
                {
                    popupMenus.Add(menu.Name, menu);
                }
            }
        }

        /// <summary>
        /// Setting this clears the ribbon reference, so only one of barMgr or ribbonMgr is non-null
        /// afterwards. A null value throws on barMgr.Items.
        /// </summary>
        public static BarManager BarsManager
        {
            set
            {
                barMgr = value;
                ribbonMgr = null;
                barItems = barMgr.Items;
                dockManager = barMgr.DockManager;
                tool = new UIToolItemsCollection(DevExToolItem.Create, barItems);
            }
        }

        /// <summary>
        /// Mirror of BarsManager: clears barMgr and takes the items and dock manager from the
        /// ribbon's own manager.
        /// </summary>
        public static DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl
        {
            set
            {
                ribbonMgr = value;
                barMgr = null;
                barItems = ribbonMgr.Items;
                dockManager = ribbonMgr.Manager.DockManager;
                tool = new UIToolItemsCollection(DevExToolItem.Create, barItems);
            }
        }

        private static ItemClickEventHandler ItemClickedHandlerOld = null;

        /// <summary>
        /// Unsubscribes the previous handler and stores the new one. The new one is attached at once
        /// if events are resumed, otherwise when ToolbarResumeEvents runs.
        /// </summary>
        public static ItemClickEventHandler ItemClickedHandler
        {
            set
            {
                // Clear old
                if (ribbonMgr != null)
                {
                    ribbonMgr.ItemClick -= ItemClickedHandlerOld;
                }
                if (barMgr != null)
                {
                    barMgr.ItemClick -= ItemClickedHandlerOld;
                }
                // Set new
                itemClicked = value;
                if (raiseEvents)
                {
                    if (ribbonMgr != null) ribbonMgr.ItemClick += itemClicked;
                    if (barMgr != null) barMgr.ItemClick += itemClicked;
                }
                // Kept so the next assignment can remove this handler from whichever manager is
                // active.
                ItemClickedHandlerOld = itemClicked;
            }
        }

        /// <summary>
        /// Always detaches and clears raiseEvents, even when already suppressed. Removing a handler
        /// that is not attached does nothing, so repeated calls are harmless.
        /// </summary>
        public static void ToolbarSuppressEvents()
        {
            if (itemClicked != null)
            {
                // cnt only counts suppress and resume calls; nothing in this file reads it.
                cnt = cnt - 1;
            }
            if (ribbonMgr != null)
            {
                ribbonMgr.ItemClick -= itemClicked;
            }
            if (barMgr != null)
            {
                barMgr.ItemClick -= itemClicked;
            }
            raiseEvents = false;
        }

        /// <summary>
        /// The raiseEvents guard stops a second resume from attaching the handler twice, which
        /// would make each click fire it twice.
        /// </summary>
        public static void ToolbarResumeEvents()
        {
            if (raiseEvents) return;

            if (itemClicked != null)
            {
                cnt = cnt + 1;
            }
            if (ribbonMgr != null)
            {
                ribbonMgr.ItemClick += itemClicked;
            }
            if (barMgr != null)
            {
                barMgr.ItemClick += itemClicked;
            }
            raiseEvents = true;
        }

        /// <summary>
        /// A disabled check item is also unchecked, so a greyed-out tool never shows as active. An
        /// unknown name leaves everything unchanged.
        /// </summary>
        public static void SetToolEnabled(string toolName, bool enable)
        {
            if (barItems == null) return;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    item.Enabled = enable;
                    if (!enable && item is BarCheckItem)
                    {
                        (item as BarCheckItem).Checked = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetToolEnabled [" + toolName + "]", e);
            }
        }

        /// <summary>
        /// Sets the caption of the named tool, unless its tag is "NoCaption".
        /// </summary>
        /// <param name="toolName"></param>
        /// <param name="caption"></param>
        public static void SetToolCaption(string toolName, string caption)
        {
            if (barItems == null) return;
            try
            {
                BarItem item = barItems[toolName];
                // Tag is compared with Equals, so only a string tag "NoCaption" blocks the change;
                // a null tag allows it.
                if ((item != null) && !"NoCaption".Equals(item.Tag))  // Allows the user to suppress changing the caption by setting it in the xml with tag = "NoCaption"
                {
                    item.Caption = caption;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetToolCaption [" + toolName + "]", e);
            }
        }

        /// <summary>
        /// Only the ribbon uses this icon swap. barItems is read before the null check, so calling
        /// this before a manager is set throws.
        /// </summary>
        public static void SetIconForGrowthLineCalculation(bool showAsCAGR)
        {
            BarButtonItem menu = barItems["menuGrowthLineCAGR"] as BarButtonItem;
            if (ribbonMgr != null && menu != null)
            {
                menu.ImageIndex = showAsCAGR ? 227 : 228;
            }
        }

        public static void SetToolTag(string toolName, object tagInfo)
        {
            if (barItems == null) return;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    item.Tag = tagInfo;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetToolTag [" + toolName + "]", e);
            }
        }

        /// <summary>
        /// Same as SetToolEnabled, but also replaces the hint and caption. Unlike SetToolCaption,
        /// it ignores the "NoCaption" tag.
        /// </summary>
        public static void SetToolEnabled(string toolName, bool enable, string toolTip, string toolText)
        {
            if (barItems == null) return;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    item.Enabled = enable;
                    item.Hint = toolTip;
                    item.Caption = toolText;
                    if (!enable && item is BarCheckItem)
                    {
                        (item as BarCheckItem).Checked = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetToolEnabled [" + toolName + "]", e);
            }
        }

        /// <summary>
        /// Hidden items use Never rather than OnlyInCustomizing, so they do not appear in the
        /// customisation list.
        /// </summary>
        public static void SetToolVisibleEnable(string toolName, bool visible, bool enabled)
        {
            if (barItems == null) return;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    item.Enabled = enabled;
                    item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                    if (!enabled && item is BarCheckItem)
                    {
                        (item as BarCheckItem).Checked = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetToolVisible [" + toolName + "]", e);
            }
        }

        /// <summary>
        /// Sets the image index of the named sub menu.
        /// </summary>
        public static void SetSubMenuImage(string subMenuName, int imageIndex)
        {
            if (barItems == null) return;

            try
            {
                BarSubItem item = barItems[subMenuName] as BarSubItem;
                if (item != null)
                {
                    item.ImageIndex = imageIndex;
                }
            }
            catch (Exception e)
            {
                // The log shows the image index, not the sub menu name.
                Logger.LogError("SetSubMenuImage [" + imageIndex + "]", e);
            }
        }

        /// <summary>
        /// Links are first gathered into a separate list, because removing them while enumerating
        /// ItemLinks would invalidate the enumerator.
        /// </summary>
        public static void ClearSubMenuItem(string subMenuName)
        {
            if (barItems == null) return;
            try
            {
                BarSubItem item = barItems[subMenuName] as BarSubItem;
                if (item != null)
                {
                    ArrayList items = new ArrayList();
                    foreach (BarItemLink link in item.ItemLinks)
                    {
                        // exception is made for the Default MultiColor scheme - this one needs to stay even if the list is flushed
                        if (link.Item.Name != "subMenuColorStyle_DefaultMultiColor")
                        {
                            items.Add(link);
                        }
                    }
                    foreach (BarItemLink link in items)
                    {
                        item.ItemLinks.Remove(link);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError("ClearSubMenuItem [" + subMenuName + "]", e);
            }
        }

        public static void SetIconForNetLineValues(bool show)
        {
            BarButtonItem menu = barItems["menuIncludeNetLineValues"] as BarButtonItem;
            if (ribbonMgr != null && menu != null)
            {
                menu.ImageIndex = show ? 114 : -1;
            }
        }

        public static void SetIconForAnnotateLabel(bool check)
        {
            BarButtonItem menu = barItems["menuAnnotateLabelAsDrop"] as BarButtonItem;
        }

        /// <summary>
        /// Throws if the item is missing, because menu is used without a null check. The ribbon and
        /// bar image lists use different indices.
        /// </summary>
        public static void SetIconForMenuAutoRecalcFitTest()
        {
            BarCheckItem menu = barItems["menuAutoRecalcFitTest"] as BarCheckItem;
            if (ribbonMgr != null)
            {
                menu.ImageIndex = menu.Checked ? 59 : 58;
            }
            if (barMgr != null)
            {
                menu.ImageIndex = menu.Checked ? 63 : 72;
            }
        }
        
        /// <summary>
        /// Set radio checked status for toolbar buttons.
        /// </summary>
        /// <param name="toolName">Tool name</param>
        /// <param name="check">Button checked status</param>
        public static void SetToolChecked(string toolName, bool check)
        {
            if (barItems == null) return;
            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    // An item matching both types gets both flags set. For a check item, Down and
                    // Checked should then agree when IsToolChecked reads Down.
                    if (item is BarButtonItem) (item as BarButtonItem).Down = check;
                    if (item is BarCheckItem) (item as BarCheckItem).Checked = check;

                    // Both helpers run after the checked state changes, so they see the new value.
                    if (toolName == "menuAutoRecalcFitTest")
                        SetIconForMenuAutoRecalcFitTest();
                    else if (toolName == "menuAnnotateLabel")
                        SetIconForAnnotateLabel(check);

                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, not the whole exception.
                Logger.LogError("SetToolChecked [" + toolName + "]", e.Message);
            }
        }

        /// <summary>
        /// Obtains the current check state of the specified tool-bar button
        /// </summary>
        /// <param name="toolName">Tool name</param>
        /// <returns>Checked (true)</returns>
        public static bool IsToolChecked(string toolName)
        {
            if (barItems == null) return false;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    // The BarCheckItem test comes first: a check item is also a BarButtonItem, so
                    // reversing the order would change which branch runs.
                    if (item is BarCheckItem) return (item as BarCheckItem).Down;
                    if (item is BarButtonItem) return (item as BarButtonItem).Down;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("IsToolChecked [" + toolName + "]", e);
            }
            return false;
        }

        /// <summary>
        /// Obtains the current enabled state of the specified tool-bar button
        /// </summary>
        /// <param name="toolName">Tool name</param>
        /// <returns>Enabled (true)</returns>
        public static bool IsToolEnable(string toolName)
        {
            if (barItems == null) return false;

            try
            {
                BarItem item = barItems[toolName];
                if (item != null)
                {
                    return item.Enabled;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("IsToolEnable [" + toolName + "]", e);
            }
            return false;
        }

        public class PrepareContextMenuEventArgs : System.EventArgs
        {
            /// <summary>
            /// Name of the context menu.
            /// </summary>
            public string MenuName { get; set; }
            /// <summary>
            /// Context menu for subsequent processing.
            /// </summary>
            public PopupMenu Menu { get; set; }
        }
        public static EventHandler<PrepareContextMenuEventArgs> PrepareContextMenu;

        public static object ContextMenuSource = null;

        /// <summary>
        /// The sender is remembered so menu handlers can find which control opened the menu.
        /// Unknown keys do nothing, and the current menu stays in place.
        /// </summary>
        public static void SetContextMenuFor(object sender, string menuKey)
        {
            ContextMenuSource = sender;

            PrepareContextMenuEventArgs args = new PrepareContextMenuEventArgs();
            args.MenuName = menuKey;

            // we get "PopRelatedInfoAtMouse" when no items can be displayed in the popup range tables window
            if (popupMenus.ContainsKey(menuKey))
            {
                args.Menu = popupMenus[menuKey];

                // Subscribers may swap args.Menu; the menu finally set is the one left in args.
                if (PrepareContextMenu != null)
                    PrepareContextMenu(sender, args);

                // The menu always goes on the main chart control, whatever sender was.
                SetContextMenu(SessionUI.MainChartControl, args.Menu);
            }
        }

        public static void SetContextMenu(string menuKey)
        {
            SetContextMenu(SessionUI.MainChartControl, menuKey);
        }

        public static void SetContextMenu(Control control, PopupMenu menu)
        {
            try
            {
                if (ribbonMgr != null)
                {
                    ribbonMgr.SetPopupContextMenu(control, menu);
                }
                if (barMgr != null)
                {
                    barMgr.SetPopupContextMenu(control, menu);
                }
            }
            catch (Exception e)
            {
                // If menu is null, building this log message throws a second exception.
                Logger.LogError("SetContextMenu [" + menu.Name + "]", e);
            }
        }

        public static void SetContextMenu(Control control, string menuKey)
        {
            try
            {
                // A null or empty key clears the context menu. An unknown key throws
                // KeyNotFoundException, which is logged.
                SetContextMenu(control, (String.IsNullOrEmpty(menuKey)) ? null : popupMenus[menuKey]);
            }
            catch (Exception e)
            {
                Logger.LogError("SetContextMenu [" + menuKey + "]", e);
            }
        }

        public static PopupMenu GetContextMenu(string menuKey)
        {
            // Returns null when no manager is set yet, even if menus are registered. An unknown
            // key is logged and returns null.
            if ((ribbonMgr == null) && (barMgr == null)) return null;
            try
            {
                return popupMenus[menuKey];
            }
            catch (Exception e)
            {
                Logger.LogError("SetContextMenu [" + menuKey + "]", e);
            }
            return null;
        }

        public static BarItem GetTool(string toolName)
        {
            if (barItems == null) return null;
            return barItems[toolName];
        }

        /// <summary>
        /// Sets the selected value in a tool-bar combo box.
        /// Empty-string argument resets the combo.
        /// </summary>
        /// <param name="toolName">Tool name</param>
        /// <param name="val">Combo string value (case sensitive)</param>
        public static void SetComboSelectedValue(string toolName, string val)
        {
            if (barItems == null) return;
            try
            {
                // The tag is set to "NoEvent" for the duration of the edit, so EditValueChanged
                // handlers can skip the change. It is always reset to null afterwards, which drops
                // any earlier tag.
                BarEditItem item = barItems[toolName] as BarEditItem;
                if (item != null)
                {
                    item.Tag = "NoEvent";
                    item.EditValue = val;
                    item.Tag = null;
                }
            }
            catch (Exception e)
            {
                Logger.LogError("SetComboSelectedValue [" + toolName + "]", e);
            }
        }

        private static ArrayList enabledItems = new ArrayList();
        /// <summary>
        /// Disabling records which items were enabled. Enabling restores only those, so items that
        /// were already disabled stay disabled. Two disables in a row would record an empty list
        /// and lose the original state.
        /// </summary>
        public static void SetToolbarsState(bool isEnable)
        {
            if (barItems == null) return;

            if (!isEnable)
            {
                enabledItems.Clear();
                foreach (BarItem item in barItems)
                {
                    if (item.Enabled)
                    {
                        enabledItems.Add(item);
                    }
                    item.Enabled = false;
                }
            }
            else
            {
                foreach (BarItem item in enabledItems)
                {
                    // Looked up again by name, so items removed from the collection while disabled
                    // are skipped.
                    if (barItems[item.Name] != null)
                    {
                        barItems[item.Name].Enabled = true;
                    }
                }
                enabledItems.Clear();
            }

            if (dockManager != null && dockManager.Panels["dockExcel"] != null)
            {
                dockManager.Panels["dockExcel"].Enabled = isEnable;
            }
            if (ribbonMgr != null)
            {
                ribbonMgr.Enabled = isEnable;
            }
        }

        /// <summary>
        /// Updates the image color for an area style in the item.  This keeps the icon visible 
        /// for bar items on the toolbar.
        /// Note:  This operation causes a re-draw, so use only after a user change.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="style"></param>
        /// <param name="border"></param>
        public static void SetImageColor(BarItem item, AreaStyleMuliselect style, bool border)
        {
            // Draws straight into the shared image collection, so every item using this image
            // index changes too.
            Graphics g = GraphicsFromItemImage(item);
            if (g == null) return;

            // Fill in the new graphic.
            Rectangle rect = new Rectangle(0, 13, 16, 3);      // bottom 3 rows of image
            // A null style or null colour shows a grey gradient, meaning "no colour".
            if (style == null || (!border && style.Color == null) || (border && style.Border.Color == null))
            {
                using (System.Drawing.Brush brush = new LinearGradientBrush(rect, Color.Gainsboro, Color.Silver, 45f))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(border ? style.Border.Color.Color : style.Color.Color))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // Cause a toolbar UI update after the new graphic is assigned.  Otherwise, 
            // XtraBars does not seem to notice that the image has been changed at run-time!
            int i = item.ImageIndex;
            item.ImageIndex = -1;
            item.ImageIndex = i;
        }

        public static void SetImageColorFromMRU(string itemName)
        {
            BarItem bar = barItems[itemName];
            if (bar != null)
                SetImageColor(bar, GetMRUColorFor(bar.Name));
        }

        public static void SetImageColorFromMRU(BarItem item)
        {
            SetImageColor(item, GetMRUColorFor(item.Name));
        }

        /// <summary>
        /// Updates the image color for a named WizColorStyle in the item.  This keeps the icon visible 
        /// for bar items on the toolbar.
        /// Note:  This operation causes a re-draw, so use only after a user change.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="color"></param>
        public static void SetImageColor(BarItem item, WizColor color)
        {
            // Returns early for items without an image. The other overloads do not check this, and
            // index -1 would fail in GraphicsFromItemImage.
            if (item == null || item.ImageIndex == -1) return;

            Graphics g = GraphicsFromItemImage(item);
            if (g == null) return;

            // Fill in the new graphic.
            Rectangle rect = new Rectangle(0, 13, 16, 3);      // bottom 3 rows of image
            if (color == null)
            {
                using (System.Drawing.Brush brush = new LinearGradientBrush(rect, Color.Gainsboro, Color.Silver, 45f))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(color.Color))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // Cause a toolbar UI update after the new graphic is assigned.  Otherwise, 
            // XtraBars does not seem to notice that the image has been changed at run-time!
            int i = item.ImageIndex;
            item.ImageIndex = -1;
            item.ImageIndex = i;
        }


        public static void SetImageColor(string toolName, WizColor color)
        {
            // Throws if the name is not in Tool or its source item is not a BarItem that maps to
            // null, in which case the method returns early.
            SetImageColor(Tool[toolName].SourceItem as BarItem, color);
        }

        /// <summary>
        /// Updates the image pattern for an area style in the item.  This keeps the icon visible 
        /// for bar items on the toolbar.
        /// Note:  This operation causes a re-draw, so use only after a user change.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="style"></param>
        public static void SetImagePattern(BarItem item, AreaStyleMuliselect style)
        {
            // There is no image index reset here, so the icon may not redraw right away. A null
            // style throws on style.Pattern.
            Graphics g = GraphicsFromItemImage(item);
            if (g == null) return;
            
            // Frame the pattern area.
            Rectangle rect = new Rectangle(0, 0, 15, 15);  // A 15 x 15 box should fit.
            Color lineColor = Color.LightSteelBlue;
            using (Pen pen = new Pen(lineColor))
            {
                g.DrawRectangle(pen, rect);
            }
            Rectangle inner = new Rectangle(1, 1, 14, 14);
            if (style.Pattern != null)
            {
                using (Brush brush = style.Pattern.GetBrush(lineColor, Color.White))
                {
                    g.FillRectangle(brush, inner);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(Color.Silver))
                {
                    g.FillRectangle(brush, inner);
                }
            }
        }

        /// <summary>
        /// Updates the image pattern for an named WizPatternStyle in the item.  This keeps the icon visible 
        /// for bar items on the toolbar.
        /// Note:  This operation causes a re-draw, so use only after a user change.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="pattern"></param>
        public static void SetImagePattern(BarItem item, PatternStyle pattern)
        {
            Graphics g = GraphicsFromItemImage(item);
            if (g == null) return;
            

            // Frame the pattern area.
            Rectangle rect = new Rectangle(0, 0, 15, 15);  // A 15 x 15 box should fit.
            Color lineColor = Color.LightSteelBlue;
            using (Pen pen = new Pen(lineColor))
            {
                g.DrawRectangle(pen, rect);
            }

            Rectangle inner = new Rectangle(1, 1, 14, 14);
            if (pattern != null)
            {
                using (Brush brush = pattern.GetBrush(lineColor, Color.White))
                {
                    g.FillRectangle(brush, inner);
                }
            }
            else
            {
                using (Brush brush = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.LightSteelBlue, 45f))
                {
                    g.FillRectangle(brush, inner);
                }
            }
        }

        public static void SetImagePattern(string toolName, PatternStyle pattern)
        {
            SetImagePattern(Tool[toolName].SourceItem as BarItem, pattern);
        }

        /// <summary>
        /// Returns null unless a ribbon with images is set, so the bar-manager mode never recolours
        /// icons. The Graphics object is not disposed here or by its callers.
        /// </summary>
        private static Graphics GraphicsFromItemImage(BarItem item)
        {
            if (ribbonMgr == null || ribbonMgr.Images == null) return null;

            int index = item.ImageIndex;
            // Since this is a bulk image and there isn't an item for every image, the 
            // "Out of Range" exception occurs in debug mode at SuperToolTip.Visible.
            return Graphics.FromImage((Bitmap)(ribbonMgr.Images as DevExpress.Utils.ImageCollection).Images[index]);
        }


        /// <summary>
        /// Returns an to XtraBars Visibility based on the boolean argument
        /// </summary>
        /// <param name="visible">True for Always, False for Never</param>
        /// <returns></returns>
        public static BarItemVisibility IsVisible(Object visible)
        {
            // Only a boxed true gives Always. Null, false and any other value give Never.
            return !(visible != null && visible.Equals(true)) ? BarItemVisibility.Never : BarItemVisibility.Always;
        }
    }
}
