/*
 * Declares P/Invoke entry points into ole32.dll, one to rebuild a COM object from an IStream and
 * one to create a bind context. Since PreserveSig stays at its default, failures come back as the
 * returned HRESULT rather than as thrown exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace AM.Interop.WinApi
{
    public class ole32
    {
        /// <summary>
        /// ExactSpelling makes the runtime look up only this export name. The riid argument is
        /// passed by reference, so it must be a Guid variable, and the loaded object is marshalled
        /// back as IUnknown.
        /// </summary>
        [
                DllImport(@"ole32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern HRESULT OleLoadFromStream(
                                                    System.Runtime.InteropServices.ComTypes.IStream                 pStm,
                                                    [In]    ref System.Guid                                             riid,
                                                    [MarshalAs(UnmanagedType.IUnknown)]
                                                    out object                                          ppvObj
                                        );

        /// <summary>
        /// The bind context is returned already wrapped as the managed IBindCtx interface.
        /// </summary>
        [
                DllImport(@"ole32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern HRESULT CreateBindCtx(
                                                     uint                                                       reserved,
                                                     [MarshalAs(UnmanagedType.Interface)]
                                                     out System.Runtime.InteropServices.ComTypes.IBindCtx       pctx
                                    );
    }

}
