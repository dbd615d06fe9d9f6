/*
 * Declares the Outlook application entry points used here: its Session namespace and item
 * creation.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID and DispId values tie each member to Outlook's type library and must keep matching
    /// it.
    /// </summary>
    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Application
    {
        [DispId(0xf00b)]
        NameSpace Session { [DispId(0xf00b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a late-bound IDispatch object, so callers cast it to the item interface that
        /// fits ItemType, such as a mail item.
        /// </summary>
        [DispId(0x10a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateItem([In] OlItemType ItemType);
    }
}
