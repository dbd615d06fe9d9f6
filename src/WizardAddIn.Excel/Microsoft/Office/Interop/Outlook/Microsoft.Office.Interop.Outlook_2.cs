/*
 * Describes the Outlook mail item members used to compose a message: recipients, subject, body and
 * attachments are set through properties, and the item is then shown with Display. Strings cross
 * as COM BSTRs. Each property's getter and setter share one DispId, so both reach the same Outlook
 * property.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _MailItem
    {
        /// <summary>
        /// Returns the item's attachment collection, so adding through it attaches files to this
        /// mail item.
        /// </summary>
        [DispId(0xf815)]
        Attachments Attachments { [DispId(0xf815), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x9100)]
        string Body { [DispId(0x9100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x9100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x37)]
        string Subject { [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Modal is an optional VARIANT; leaving it out shows the window modeless, while passing
        /// true blocks until the window closes.
        /// </summary>
        [DispId(0xf0a6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);
        /// <summary>
        /// To holds all recipients as one display string, with several recipients separated by
        /// semicolons.
        /// </summary>
        [DispId(0xe04)]
        string To { [DispId(0xe04), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xe04), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
