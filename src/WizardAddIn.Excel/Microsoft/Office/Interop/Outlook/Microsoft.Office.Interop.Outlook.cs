/*
 * Declares Outlook's attachment collection as an embedded COM interface, so a mail item's
 * Attachments property can add attachments without referencing a separate interop assembly.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier with this GUID makes the runtime treat the interface as equivalent to any
    /// other declaration with the same GUID, so the GUID must stay unchanged.
    /// </summary>
    [ComImport, Guid("0006303C-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("Item")]
    public interface Attachments : IEnumerable
    {
        /// <summary>
        /// Each argument crosses as a COM VARIANT; Type, Position and DisplayName may be omitted,
        /// leaving Outlook to apply its own defaults, and the new Attachment comes back as an
        /// interface pointer.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Position, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
}
