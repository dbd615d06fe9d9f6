using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Tools {
    /// <summary>
    /// Wrapper for COM interface Microsoft.Office.Tools.CustomTaskPane.
    /// </summary>
    [ComImport]
    [Guid("881b42fd-484d-4494-8500-779de4e4aac1")]  
    public interface CustomTaskPane : IDisposable {
        /// <summary>
        /// Occurs when the visible state of the Custom Task Pane changes.
        /// </summary>
        event EventHandler VisibleChanged;
        
        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.Control.
        ///Gets the task pane user control.
        /// </summary>
        UserControl Control {
            // This is the user control passed to the collection's Add when the pane was created.
            get;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.Title.
        ///Gets the title of the task pane.
        /// </summary>
        string Title {
            // Read-only: the title is fixed by the Add call.
            get;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.DockPosition.
        ///Gets or sets the docked position of the task pane
        /// </summary>
        Microsoft.Office.Core.MsoCTPDockPosition DockPosition {
            // The current docked edge of the pane.
            get;
            // This should agree with DockPositionRestrict, which limits the edges the pane may
            // use.
            set;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.DockPositionRestrict.
        ///Gets or sets the restricted docking positions for the task pane.
        /// </summary>
        Microsoft.Office.Core.MsoCTPDockPositionRestrict DockPositionRestrict {
            // The restriction on the edges the pane may dock to.
            get;
            // Set this before moving the pane, so the new position is allowed.
            set;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.Width.
        ///Gets or sets the task pane's width, in pixels.
        /// </summary>
        int Width {
            // Width is in pixels, unlike the application window, which uses points.
            get;
            // Setting this resizes the docked pane.
            set;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.Height.
        ///Gets or sets the task pane's height, in pixels.
        /// </summary>
        int Height {
            // Height is in pixels.
            get;
            // Setting this resizes the docked pane.
            set;
        }

        /// <summary>
        /// Wrapper for COM property Microsoft.Office.Tools.CustomTaskPane.Visible.
        ///Determines whether the task pane is visible or not visible.
        /// </summary>
        bool Visible {
            // Toggling this raises VisibleChanged.
            get;
            // Hiding the pane keeps it; it is not disposed.
            set;
        }
    }

    /// <summary>
    /// Wrapper for COM interface Microsoft.Office.Tools.CustomTaskPaneCollection.
    /// </summary>
    [ComImport]
    [Guid("c3a84bf1-e95b-4d23-952d-59e35673958e")]
    [DefaultMember("Item")]
    public interface CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, System.Collections.IEnumerable, IDisposable {
        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.CustomTaskPaneCollection.BeginInit.
        /// </summary>
        void BeginInit();

        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.CustomTaskPaneCollection.EndInit.
        /// </summary>
        void EndInit();

        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.CustomTaskPaneCollection.Add.
        /// </summary>
        CustomTaskPane Add(UserControl control, string title);

        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.CustomTaskPaneCollection.Remove.
        /// </summary>
        bool Remove(CustomTaskPane customTaskPane);
    }

    /// <summary>
    /// Wrapper for COM interface Microsoft.Office.Tools.Factory.
    /// </summary>
    [ComImport]
    [Guid("857D6117-1E7B-422B-A9E3-F907304C709A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Factory {
        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.Factory.GetRibbonFactory.
        /// </summary>
        RibbonFactory GetRibbonFactory();

        /// <summary>
        /// Wrapper for COM method Microsoft.Office.Tools.Factory.CreateCustomTaskPaneCollection.
        /// </summary>
        /// <param name="serviceProvider">An System.IServiceProvider that provides services for the custom task pane object.</param>
        /// <param name="hostItemProvider">An IHostItemProvider component that provides access to controls that are on the document surface but do not have accompanying server objects.</param>
        /// <param name="primaryCookie">The primary identifier (cookie) for the document which contains the custom task pane.</param>
        /// <param name="identifier">An identifier for the custom task pane collection.</param>
        /// <param name="containerComponent">An System.ComponentModel.IContainer component that will contain the custom task pane object.</param>
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);

        SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }

    /// <summary>
    /// Declared only for its init pair; it must still be disposed like the task pane collection.
    /// </summary>
    [ComImport, Guid("30a90086-8c89-4e19-8299-47765d808408"), DefaultMember("Item")]
    public interface SmartTagCollection : System.Collections.IEnumerable, IDisposable
    {
        void BeginInit();
        void EndInit();
    }

}
