// Stand-in for DevExpress.XtraBars.Docking.DockManager: the component that manages the dock panels of a form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component, ISupportInitialize
    {
        static readonly List<WeakReference> managers = new List<WeakReference>();

        public DockManager()
        {
            Panels = new DockPanelCollection(this);
            lock (managers)
                managers.Add(new WeakReference(this));
        }

        public DockManager(IContainer container) : this() { container?.Add(this); }

        /// <summary>The form (or container control) whose dock panels this manager manages.</summary>
        public ContainerControl Form { get; set; }

        public DockPanelCollection Panels { get; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>The dock manager working on the form that holds the control, or null.</summary>
        internal static DockManager FindFor(Control control)
        {
            if (control == null)
                return null;
            lock (managers) {
                managers.RemoveAll(w => !w.IsAlive);
                for (Control c = control; c != null; c = c.Parent)
                    foreach (WeakReference w in managers)
                        if (w.Target is DockManager m && m.Form == c)
                            return m;
            }
            return null;
        }
    }
}
