/*
 * Declares the Outlook namespace object reached through the application's Session property,
 * exposing only Logon.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00063002-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _NameSpace
    {
        /// <summary>
        /// All four arguments are optional VARIANTs; omitting them leaves Outlook to apply its own
        /// logon defaults.
        /// </summary>
        [DispId(0x2105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Logon([Optional, In, MarshalAs(UnmanagedType.Struct)] object Profile, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ShowDialog, [Optional, In, MarshalAs(UnmanagedType.Struct)] object NewSession);
    }
}
