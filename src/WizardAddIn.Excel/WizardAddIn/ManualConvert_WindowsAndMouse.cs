/*
 * Declares structs and a flags enum laid out for Win32 interop. Only TRACKMOUSEEVENT has behavior:
 * its constructor sets its own size field and casts an int into the flag enum.
 */
using System;
using System.Runtime.InteropServices;


namespace WizardAddin
{
    public struct TRACKMOUSEEVENT
    {
        public int cbSize;

        [MarshalAs(UnmanagedType.U4)]
        public TMEFlags dwFlags;
        public IntPtr hWnd;
        public UInt32 dwHoverTime; //for TME_HOVER

        public TRACKMOUSEEVENT(int dwFlags, IntPtr hWnd, uint dwHoverTime)
        {
            // cbSize must equal the marshaled size, so computing it here stays correct if fields
            // change.
            this.cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
            // The int is reinterpreted bitwise, so a TME_CANCEL request arrives as a negative int.
            this.dwFlags = (TMEFlags)dwFlags;
            this.hWnd = hWnd;
            this.dwHoverTime = dwHoverTime;
        }
    }


    public struct IconInfo
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }

    public struct POINT
    {
        public int x;
        public int y;
    }

    public struct RECT
    {
        public int _Left;
        public int _Top;
        public int _Right; //This is NOT a width!  It's relative to current screen bounds.  For example, width might be about 1920 while right is about 3071.
        public int _Bottom;
    }
    
    /// <summary>
    /// Values combine with bitwise OR; TME_HOVER | TME_LEAVE gives 0x3.
    /// </summary>
    [Flags]
    public enum TMEFlags : uint
    {
        TME_CANCEL = 0x80000000,
        TME_HOVER = 0x00000001,
        TME_LEAVE = 0x00000002,
        TME_NONCLIENT = 0x00000010,
        TME_QUERY = 0x40000000,
    }

}
