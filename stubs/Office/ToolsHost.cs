// Stand-in for the VSTO runtime objects a host hands an add-in: the factory, custom task panes and their collection, the service provider with the host items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;

namespace OfficeStandIn.Tools {
    /// <summary>The factory given to either add-in; it keeps every task pane made through it so the host can dock them.</summary>
    public class HostFactory : Microsoft.Office.Tools.Excel.ApplicationFactory, RibbonFactory {
        public readonly List<HostTaskPane> Panes = new List<HostTaskPane>();
        /// <summary>Raised when a pane is added, removed, shown, hidden, moved or resized.</summary>
        public event EventHandler PanesChanged;
        internal void Changed() { PanesChanged?.Invoke(this, EventArgs.Empty); }

        public RibbonFactory GetRibbonFactory() { return this; }
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent) {
            return new HostTaskPaneCollection(this);
        }
        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent) {
            return new HostSmartTagCollection();
        }
    }

    public class HostSmartTagCollection : SmartTagCollection {
        public void BeginInit() { }
        public void EndInit() { }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
        public void Dispose() { }
    }

    /// <summary>A task pane: the user control, docked on a side of the host window (or floating) when visible.</summary>
    public class HostTaskPane : CustomTaskPane {
        readonly HostFactory factory;
        bool visible;
        int width = 300, height = 300;
        MsoCTPDockPosition dock = MsoCTPDockPosition.msoCTPDockPositionRight;
        internal HostTaskPane(HostFactory factory, UserControl control, string title) { this.factory = factory; Control = control; Title = title; }
        public event EventHandler VisibleChanged;
        public UserControl Control { get; }
        public string Title { get; }
        public MsoCTPDockPosition DockPosition {
            get { return dock; }
            set {
                if (DockPositionRestrict == MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange && value != dock) throw new System.Runtime.InteropServices.COMException("The dock position of this task pane cannot be changed.");
                dock = value; factory.Changed();
            }
        }
        public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; } = MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNone;
        public int Width { get { return width; } set { width = value; factory.Changed(); } }
        public int Height { get { return height; } set { height = value; factory.Changed(); } }
        public bool Visible {
            get { return visible; }
            set {
                if (visible == value) return;
                visible = value;
                factory.Changed();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>Set by the host when the user closes the pane.</summary>
        public void HideByUser() { Visible = false; }
        public void Dispose() { factory.Panes.Remove(this); factory.Changed(); }
    }

    public class HostTaskPaneCollection : CustomTaskPaneCollection {
        readonly HostFactory factory;
        readonly List<CustomTaskPane> items = new List<CustomTaskPane>();
        internal HostTaskPaneCollection(HostFactory factory) { this.factory = factory; }
        public void BeginInit() { }
        public void EndInit() { }
        public CustomTaskPane Add(UserControl control, string title) {
            var p = new HostTaskPane(factory, control, title);
            items.Add(p);
            factory.Panes.Add(p);
            factory.Changed();
            return p;
        }
        public bool Remove(CustomTaskPane customTaskPane) {
            bool removed = items.Remove(customTaskPane);
            if (removed) customTaskPane.Dispose();
            return removed;
        }
        public IEnumerator<CustomTaskPane> GetEnumerator() { return items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { foreach (CustomTaskPane p in items.ToList()) p.Dispose(); items.Clear(); }
    }

    /// <summary>The service provider the host passes to the add-in's constructor: it hands out the host items by cookie ("Application"); there is no document data cache.</summary>
    public class HostServices : IServiceProvider, IHostItemProvider {
        readonly Dictionary<string, object> items = new Dictionary<string, object>();
        public void AddHostItem(string cookie, object item) { items[cookie] = item; }
        public object GetService(Type serviceType) { return serviceType == typeof(IHostItemProvider) ? this : null; }
        public object GetHostObject(Type primaryType, string primaryCookie) {
            object o;
            if (!items.TryGetValue(primaryCookie, out o) || !primaryType.IsInstanceOfType(o)) throw new ArgumentException("The host has no " + primaryType.Name + " named " + primaryCookie);
            return o;
        }
    }
}
