// Stand-in for DevExpress.XtraBars.BarManager: owns bar items, puts its bars as tool strips on its form, shows context menus and runs item shortcuts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        Bar mainMenu;
        DockManager dockManager;
        int initCount, updateCount;
        readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();
        readonly HashSet<Control> hooked = new HashSet<Control>();
        bool registered;
        static ShortcutFilter filter;

        public BarManager()
        {
            Bars = new Bars(this);
            DockControls = new BarDockControls(this);
            Items = CreateItems();
        }

        public BarManager(IContainer container) : this() { container?.Add(this); }

        internal virtual BarItems CreateItems() { return new BarItems(this); }

        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool UseAltKeyForMenu { get; set; } = true;
        public bool UseF10KeyForMenu { get; set; } = true;
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>The ImageList or ImageCollection the items' ImageIndex refers to.</summary>
        public object Images { get; set; }

        public Control Form { get { return form; } set { form = value; Attach(); } }

        public Bar MainMenu { get { return mainMenu; } set { mainMenu = value; Attach(); } }

        /// <summary>The dock manager of the manager's form (the one set here, else the one working on the same form).</summary>
        public DockManager DockManager
        {
            get { return dockManager ?? DockManager.FindFor(OwnerControl); }
            set { dockManager = value; }
        }

        public event ItemClickEventHandler ItemClick;
        public event QueryShowPopupMenuEventHandler QueryShowPopupMenu;
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        /// <summary>The control the manager works on (its form; a ribbon's manager: the ribbon).</summary>
        internal virtual Control OwnerControl { get { return form; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            Attach();
        }

        public void BeginUpdate()
        {
            updateCount++;
            OwnerControl?.FindForm()?.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount == 0)
                return;
            updateCount--;
            OwnerControl?.FindForm()?.ResumeLayout(true);
        }

        /// <summary>
        /// Right-clicking the control (or any control inside it) shows the menu, after QueryShowPopupMenu, whose handlers may swap
        /// or cancel it.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null)
                return;
            if (!contextMenus.ContainsKey(control))
                HookRightClick(control, control);
            contextMenus[control] = menu;
        }

        void HookRightClick(Control target, Control control)
        {
            if (!hooked.Add(control))
                return;
            control.MouseUp += (s, e) => {
                if (e.Button == MouseButtons.Right)
                    ShowContextMenu(target, control.PointToScreen(e.Location));
            };
            foreach (Control child in control.Controls)
                HookRightClick(target, child);
            control.ControlAdded += (s, e) => HookRightClick(target, e.Control);
        }

        void ShowContextMenu(Control target, Point screenPoint)
        {
            PopupMenu menu;
            if (!contextMenus.TryGetValue(target, out menu))
                return;
            var args = new QueryShowPopupMenuEventArgs(menu);
            QueryShowPopupMenu?.Invoke(this, args);
            if (!args.Cancel && args.Menu != null)
                args.Menu.ShowPopup(screenPoint);
        }

        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        internal void RaiseHighlightedLinkChanged(BarItemLink link) { HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link)); }

        /// <summary>Puts the bars on the form (in its dock controls when there are) once the designer code is done.</summary>
        internal void Attach()
        {
            if (initCount > 0)
                return;
            if (form != null)
                foreach (Bar bar in Bars) {
                    ToolStrip strip = bar.GetStrip();
                    Control host = (Control)DockControls[strip.Dock] ?? form;
                    if (strip.Parent != host) {
                        host.Controls.Add(strip);
                        if (strip is MenuStrip menuStrip && form is Form f && f.MainMenuStrip == null)
                            f.MainMenuStrip = menuStrip;
                    }
                    (host as BarDockControl)?.FitToStrips();
                }
            if (OwnerControl != null && !registered) {
                registered = true;
                lock (managers) {
                    managers.Add(new WeakReference(this));
                    if (filter == null) {
                        filter = new ShortcutFilter();
                        Application.AddMessageFilter(filter);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && registered)
                lock (managers)
                    managers.RemoveAll(w => !w.IsAlive || w.Target == this);
            base.Dispose(disposing);
        }

        /// <summary>The item whose shortcut is the key, pressed in a control inside the manager's form (or ribbon's form); null when none.</summary>
        BarItem FindShortcutItem(Keys keyData, Control target, out int depth)
        {
            depth = -1;
            Control scope = form ?? OwnerControl?.FindForm();
            if (scope == null || target == null || (scope != target && !scope.Contains(target)))
                return null;
            foreach (BarItem item in Items) {
                BarShortcut s = item.ItemShortcut;
                if (s != null && s.IsExist && s.SecondKey == Keys.None && s.Key == keyData && item.Enabled && item.IsShown) {
                    for (Control c = scope; c != null; c = c.Parent)
                        depth++;
                    return item;
                }
            }
            return null;
        }

        static readonly List<WeakReference> managers = new List<WeakReference>();

        /// <summary>
        /// Runs the item whose shortcut is pressed: of the managers whose form holds the key's target, the innermost one
        /// (a user control's bar manager before its window's ribbon). Plain keys (Delete, Enter, Escape ...) stay with a text box.
        /// </summary>
        static bool ProcessShortcut(Keys keyData, Control target)
        {
            Keys code = keyData & Keys.KeyCode;
            if (target == null || ((keyData & (Keys.Control | Keys.Alt)) == 0 && (code < Keys.F1 || code > Keys.F24) && target is TextBoxBase))
                return false;
            BarItem best = null;
            int bestDepth = -1;
            lock (managers) {
                managers.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in managers) {
                    var manager = w.Target as BarManager;
                    if (manager == null)
                        continue;
                    int depth;
                    BarItem item = manager.FindShortcutItem(keyData, target, out depth);
                    if (item != null && depth > bestDepth) {
                        best = item;
                        bestDepth = depth;
                    }
                }
            }
            if (best == null)
                return false;
            // A shortcut clicks the item through its first link, as the menus would.
            best.OnClick(best.Links.Count > 0 ? best.Links[0] : null);
            return true;
        }

        sealed class ShortcutFilter : IMessageFilter
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                    return false;
                Keys key = (Keys)((long)m.WParam & 0xFFFF) | Control.ModifierKeys;
                return ProcessShortcut(key, Control.FromChildHandle(m.HWnd));
            }
        }
    }
}
