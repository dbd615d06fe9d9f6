/*
 * Declares the factory that builds ribbon factories and the task-pane and smart-tag collections
 * for an add-in.
 */
namespace Microsoft.Office.Tools
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// As an IUnknown-only interface it is bound by vtable slot, so the order of these members must
    /// match the COM interface and must not change.
    /// </summary>
    [ComImport, Guid("857D6117-1E7B-422B-A9E3-F907304C709A"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Factory
    {
        Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory();
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }
}
