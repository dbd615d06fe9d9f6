// Stand-in for the Office ribbon: renders the add-in's ribbon XML as tabs of buttons, toggles, menus and galleries and calls its callbacks by reflection with an IRibbonControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeHost {
    public class HostRibbonControl : IRibbonControl {
        public HostRibbonControl(string id, string tag, object context) { Id = id; Tag = tag; Context = context; }
        public string Id { get; }
        public object Context { get; }
        public string Tag { get; }
    }

    /// <summary>One ribbon element from the XML, with the WinForms control that shows it.</summary>
    public class RibbonItem {
        public XElement Xml;
        public string Kind, Id;
        public Control View;
        public IRibbonControl Control;
        public string Attr(string name) { return (string)Xml.Attribute(name); }
    }

    /// <summary>A ribbon group's controls, top to bottom in columns no taller than the group: as wide as the columns of its shown
    /// controls (Mono's panel sizes itself as one column, and a group box round a docked panel keeps its first size).</summary>
    public class GroupFlow : FlowLayoutPanel {
        readonly HashSet<Control> hidden = new HashSet<Control>();
        public static void Show(Control c, bool shown) {
            var flow = c.Parent as GroupFlow;
            if (flow != null) { if (shown) flow.hidden.Remove(c); else flow.hidden.Add(c); }
            c.Visible = shown;
        }
        public override Size GetPreferredSize(Size proposedSize) {
            int limit = MaximumSize.Height - Padding.Vertical, width = 0, column = 0, height = 0, tallest = 0;
            foreach (Control c in Controls) {
                if (hidden.Contains(c)) continue;
                Size s = c.AutoSize ? c.GetPreferredSize(Size.Empty) : c.Size;
                if (height > 0 && height + s.Height + c.Margin.Vertical > limit) { width += column; column = 0; height = 0; }
                height += s.Height + c.Margin.Vertical;
                column = Math.Max(column, s.Width + c.Margin.Horizontal);
                tallest = Math.Max(tallest, height);
            }
            return new Size(width + column + Padding.Horizontal, Math.Min(tallest, limit) + Padding.Vertical);
        }
    }

    public class RibbonHost : IRibbonUI {
        readonly object ext;
        readonly Func<object> context;
        public readonly List<RibbonItem> Items = new List<RibbonItem>();
        public readonly TabControl Tabs = new TabControl { Dock = DockStyle.Top, Height = 128 };
        string loadImage;
        public Action<string, Exception> Failed = (what, e) => Console.Error.WriteLine("ribbon callback " + what + " failed: " + e);

        public RibbonHost(object ribbonExtensibility, Func<object> context) { ext = ribbonExtensibility; this.context = context; }

        /// <summary>Calls the add-in's callback by name with the arguments, choosing the overload whose parameters take them.</summary>
        public object Call(string name, params object[] args) {
            if (string.IsNullOrEmpty(name)) return null;
            MethodInfo m = ext.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.Name == name && x.GetParameters().Length == args.Length)
                .FirstOrDefault(x => x.GetParameters().Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            if (m == null) throw new MissingMethodException(ext.GetType().Name, name);
            try { return m.Invoke(ext, args); } catch (TargetInvocationException e) { throw e.InnerException; }
        }
        object TryCall(RibbonItem item, string attr, params object[] args) {
            string cb = item.Attr(attr);
            if (cb == null) return null;
            try { return Call(cb, new object[] { item.Control }.Concat(args).ToArray()); } catch (Exception e) { Failed(cb, e); return null; }
        }
        static bool Flag(string s, bool dflt) { return s == null ? dflt : s == "true" || s == "1"; }

        public void Load(string xml) {
            XDocument doc = XDocument.Parse(xml);
            XElement root = doc.Root;
            loadImage = (string)root.Attribute("loadImage");
            XNamespace ns = root.Name.Namespace;
            foreach (XElement tab in root.Descendants(ns + "tab")) {
                var page = new TabPage(Label(tab) ?? (string)tab.Attribute("id") ?? "Add-in");
                var row = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = false };
                page.Controls.Add(row);
                AddItem(tab, "tab", page);
                foreach (XElement group in tab.Elements(ns + "group")) {
                    var box = new GroupBox { Text = Label(group) ?? "", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(3, 14, 3, 3) };
                    var flow = new GroupFlow { Location = new Point(box.Padding.Left, box.Padding.Top), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = true, MaximumSize = new Size(2000, 76) };
                    box.Controls.Add(flow);
                    AddItem(group, "group", box);
                    foreach (XElement c in group.Elements()) Build(c, flow);
                    row.Controls.Add(box);
                }
                Tabs.TabPages.Add(page);
            }
            string onLoad = (string)root.Attribute("onLoad");
            if (onLoad != null) Call(onLoad, this);
            Invalidate();
        }
        string Label(XElement e) {
            string cb = (string)e.Attribute("getLabel");
            if (cb != null) { try { return Convert.ToString(Call(cb, Ctl(e))); } catch (Exception ex) { Failed(cb, ex); } }
            return (string)e.Attribute("label");
        }
        IRibbonControl Ctl(XElement e) { return new HostRibbonControl((string)e.Attribute("id") ?? (string)e.Attribute("idMso"), (string)e.Attribute("tag"), context()); }
        RibbonItem AddItem(XElement e, string kind, Control view) {
            var item = new RibbonItem { Xml = e, Kind = kind, Id = (string)e.Attribute("id") ?? (string)e.Attribute("idMso"), View = view, Control = Ctl(e) };
            Items.Add(item);
            return item;
        }

        void Build(XElement e, Control parent) {
            string kind = e.Name.LocalName;
            switch (kind) {
                case "box": case "buttonGroup":
                    foreach (XElement c in e.Elements()) Build(c, parent);
                    return;
                case "separator": case "menuSeparator":
                    parent.Controls.Add(new Label { Width = 4, Height = 20 });
                    return;
                case "labelControl":
                    parent.Controls.Add(AddItem(e, kind, new Label { AutoSize = true }).View);
                    return;
                case "toggleButton": case "checkBox": {
                    var cb = new CheckBox { AutoSize = true, Appearance = kind == "toggleButton" ? Appearance.Button : Appearance.Normal };
                    RibbonItem item = AddItem(e, kind, cb);
                    cb.Click += (s, a) => Act(item, cb.Checked);
                    parent.Controls.Add(cb);
                    return;
                }
                case "editBox": case "comboBox": {
                    var tb = new TextBox { Width = 90 };
                    RibbonItem item = AddItem(e, kind, tb);
                    tb.Leave += (s, a) => TryCall(item, "onChange", tb.Text);
                    parent.Controls.Add(tb);
                    if (kind == "comboBox") { var drop = new Button { Text = "▾", Width = 20, Height = 22 }; drop.Click += (s, a) => ShowItems(item, drop); parent.Controls.Add(drop); }
                    return;
                }
                case "button": case "dialogBoxLauncher": {
                    XElement b = kind == "dialogBoxLauncher" ? e.Elements().FirstOrDefault() ?? e : e;
                    var btn = new Button { AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText };
                    RibbonItem item = AddItem(b, "button", btn);
                    btn.Click += (s, a) => Act(item, null);
                    parent.Controls.Add(btn);
                    return;
                }
                case "splitButton": {
                    XElement main = e.Elements().FirstOrDefault(x => x.Name.LocalName == "button" || x.Name.LocalName == "toggleButton");
                    XElement menu = e.Elements().FirstOrDefault(x => x.Name.LocalName == "menu");
                    if (main != null) Build(main, parent);
                    if (menu != null) Build(menu, parent);
                    return;
                }
                case "menu": case "dynamicMenu": case "gallery": case "dropDown": {
                    var btn = new Button { AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText };
                    RibbonItem item = AddItem(e, kind, btn);
                    btn.Click += (s, a) => ShowItems(item, btn);
                    parent.Controls.Add(btn);
                    return;
                }
            }
        }

        /// <summary>Runs a control's action: onAction(control), onAction(control, pressed), or for a gallery/drop-down item onAction(control, itemId, index).</summary>
        public void Act(RibbonItem item, bool? pressed, string itemId = null, int index = -1) {
            try {
                if (item.Kind == "gallery" || item.Kind == "dropDown" || item.Kind == "comboBox") Call(item.Attr("onAction") ?? item.Attr("onChange"), item.Control, itemId, index);
                else if (pressed != null) Call(item.Attr("onAction"), item.Control, pressed.Value);
                else Call(item.Attr("onAction"), item.Control);
            } catch (Exception e) { Failed(item.Attr("onAction"), e); }
            Refresh(item);
        }

        /// <summary>The items of a menu, gallery or drop-down: its static children and the get* callbacks' items.</summary>
        public List<KeyValuePair<string, string>> GalleryItems(RibbonItem item) {
            var list = new List<KeyValuePair<string, string>>();
            foreach (XElement i in item.Xml.Elements().Where(x => x.Name.LocalName == "item")) list.Add(new KeyValuePair<string, string>((string)i.Attribute("id"), (string)i.Attribute("label")));
            object count = TryCall(item, "getItemCount");
            if (count != null)
                for (int i = 0; i < Convert.ToInt32(count, CultureInfo.InvariantCulture); i++) {
                    string id = Convert.ToString(TryCall(item, "getItemID", i)) ?? i.ToString(CultureInfo.InvariantCulture);
                    list.Add(new KeyValuePair<string, string>(id, Convert.ToString(TryCall(item, "getItemLabel", i)) ?? id));
                }
            return list;
        }

        void ShowItems(RibbonItem item, Control at) {
            var menu = new ContextMenuStrip();
            if (item.Kind == "menu" || item.Kind == "dynamicMenu") {
                IEnumerable<XElement> children = item.Xml.Elements();
                if (item.Kind == "dynamicMenu") {
                    string content = Convert.ToString(TryCall(item, "getContent"));
                    children = string.IsNullOrEmpty(content) ? new XElement[0] : XElement.Parse(content).Elements();
                }
                foreach (XElement c in children) AddMenuEntry(menu.Items, c);
            } else {
                List<KeyValuePair<string, string>> items = GalleryItems(item);
                for (int i = 0; i < items.Count; i++) {
                    int index = i;
                    var entry = new ToolStripMenuItem(items[i].Value ?? items[i].Key);
                    object img = TryCall(item, "getItemImage", i);
                    if (img is Image) entry.Image = (Image)img;
                    entry.Click += (s, a) => Act(item, null, items[index].Key, index);
                    menu.Items.Add(entry);
                }
                foreach (XElement c in item.Xml.Elements().Where(x => x.Name.LocalName == "button")) AddMenuEntry(menu.Items, c);
            }
            menu.Show(at, new Point(0, at.Height));
        }
        void AddMenuEntry(ToolStripItemCollection into, XElement c) {
            string kind = c.Name.LocalName;
            if (kind == "menuSeparator") { into.Add(new ToolStripSeparator()); return; }
            RibbonItem item = Items.FirstOrDefault(x => x.Xml == c) ?? AddItem(c, kind == "checkBox" ? "toggleButton" : kind, null);
            if (!Flag(Get(item, "visible", "getVisible"), true)) return;
            var entry = new ToolStripMenuItem(Label(c) ?? item.Id) { Enabled = Flag(Get(item, "enabled", "getEnabled"), true) };
            Image img = ImageOf(item);
            if (img != null) entry.Image = img;
            if (kind == "menu" || kind == "splitButton") { foreach (XElement cc in c.Elements().Where(x => x.Name.LocalName != "button" || kind == "menu")) AddMenuEntry(entry.DropDownItems, cc); }
            else if (kind == "toggleButton" || kind == "checkBox") { entry.Checked = Flag(Get(item, "pressed", "getPressed"), false); entry.Click += (s, a) => Act(item, !entry.Checked); }
            else if (kind == "gallery" || kind == "dropDown") { List<KeyValuePair<string, string>> items = GalleryItems(item); for (int i = 0; i < items.Count; i++) { int index = i; var sub = new ToolStripMenuItem(items[i].Value); sub.Click += (s, a) => Act(item, null, items[index].Key, index); entry.DropDownItems.Add(sub); } }
            else entry.Click += (s, a) => Act(item, null);
            into.Add(entry);
        }
        string Get(RibbonItem item, string attr, string cb) {
            if (item.Attr(cb) != null) { object v = TryCall(item, cb); return v == null ? null : Convert.ToBoolean(v) ? "true" : "false"; }
            return item.Attr(attr);
        }
        Image ImageOf(RibbonItem item) {
            object img = item.Attr("getImage") != null ? TryCall(item, "getImage") : null;
            if (img == null && item.Attr("image") != null && loadImage != null) { try { img = Call(loadImage, item.Attr("image")); } catch (Exception e) { Failed(loadImage, e); } }
            Image i = img as Image;
            return i == null ? null : new Bitmap(i, new Size(16, 16));
        }

        /// <summary>Asks the add-in again for label, image, enabled, visible and pressed state.</summary>
        void Refresh(RibbonItem item) {
            if (item.View == null) return;
            string label = Label(item.Xml);
            if (item.Kind == "tab") ((TabPage)item.View).Text = label ?? item.Id;
            else if (item.Kind == "group") ((GroupBox)item.View).Text = label ?? "";
            else if (!(item.View is TextBox)) item.View.Text = (label ?? item.Id) + (item.Kind == "menu" || item.Kind == "gallery" || item.Kind == "dropDown" || item.Kind == "dynamicMenu" ? " ▾" : "");
            if (item.Kind != "tab") GroupFlow.Show(item.View, Flag(Get(item, "visible", "getVisible"), true));
            item.View.Enabled = Flag(Get(item, "enabled", "getEnabled"), true);
            var cb = item.View as CheckBox;
            if (cb != null) cb.Checked = Flag(Get(item, "pressed", "getPressed"), false);
            var btn = item.View as ButtonBase;
            if (btn != null) { Image img = ImageOf(item); if (img != null) btn.Image = img; }
        }
        public void Invalidate() { foreach (RibbonItem i in Items.ToList()) Refresh(i); }
        public void InvalidateControl(string ControlID) { foreach (RibbonItem i in Items.Where(x => x.Id == ControlID).ToList()) Refresh(i); }

        /// <summary>Runs a command line item: "id" (button or toggle), "id=itemId" or "id#index" (gallery or drop-down item).</summary>
        public void Run(string command) {
            string id = command, itemId = null; int index = -1;
            int eq = command.IndexOf('='), hash = command.IndexOf('#');
            if (eq > 0) { id = command.Substring(0, eq); itemId = command.Substring(eq + 1); }
            else if (hash > 0) { id = command.Substring(0, hash); index = int.Parse(command.Substring(hash + 1), CultureInfo.InvariantCulture); }
            RibbonItem item = Items.FirstOrDefault(x => x.Id == id && x.Kind != "tab" && x.Kind != "group");
            if (item == null) throw new ArgumentException("The ribbon has no control " + id);
            if (itemId != null || index >= 0) {
                List<KeyValuePair<string, string>> items = GalleryItems(item);
                if (itemId != null) index = items.FindIndex(kv => kv.Key == itemId);
                else itemId = items[index].Key;
                Act(item, null, itemId, index);
            } else if (item.Kind == "toggleButton") Act(item, !Flag(Get(item, "pressed", "getPressed"), false));
            else Act(item, null);
        }
    }
}
