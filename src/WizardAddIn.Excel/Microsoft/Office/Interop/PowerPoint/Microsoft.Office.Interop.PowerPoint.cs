/*
 * Declares the PowerPoint application object as an embedded COM interface, giving access to its
 * open presentations, window handle, visibility, name and COM add-ins.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), TypeIdentifier, DefaultMember("Name")]
    public interface _Application
    {
        [DispId(0x7d1)]
        Presentations Presentations { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId 0 is the COM default-value id, which matches DefaultMember("Name") on the
        /// interface.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Visible uses the Office tri-state type rather than bool, where msoTrue is -1 and
        /// msoFalse is 0.
        /// </summary>
        [DispId(0x7ee)]
        Microsoft.Office.Core.MsoTriState Visible { [DispId(0x7ee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7ee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// The window handle comes back as a 32-bit int; wrap it with new IntPtr(value) where a
        /// handle type is needed.
        /// </summary>
        [DispId(0x7ef)]
        int HWND { [DispId(0x7ef), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// Lists the COM add-ins loaded in PowerPoint.
        /// </summary>
        [DispId(0x7f3)]
        Microsoft.Office.Core.COMAddIns COMAddIns { [DispId(0x7f3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
