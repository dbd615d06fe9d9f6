using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Wizard2004
{
    /// <summary>
    /// The window functions the program calls. There is no user32 here: a handle of one of the
    /// program's own windows (a WinForms control) is served through WinForms; for any other
    /// handle each function gives what Windows gives for a window it does not know (0, false,
    /// IntPtr.Zero).
    /// </summary>
    public static class Win32
    {
        public const int GWL_WNDPROC = -4;
        public const int GWLP_WNDPROC = -4;
        public const int WM_SETFOCUS = 0x0007;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_RBUTTONDOWN = 0x0204;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public struct POINT
        {
            public int x;
            public int y;

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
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

        [Flags]
        public enum TMEFlags : uint
        {
            TME_HOVER = 0x00000001,
            TME_LEAVE = 0x00000002,
            TME_NONCLIENT = 0x00000010,
            TME_QUERY = 0x40000000,
            TME_CANCEL = 0x80000000
        }

        public struct TRACKMOUSEEVENT
        {
            public int cbSize;
            public TMEFlags dwFlags;
            public IntPtr hWnd;
            public int dwHoverTime;
        }

        public enum Win32GetWindowLongFields
        {
            GWL_WNDPROC = -4
        }

        [Flags]
        public enum SetWindowPosEnum : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOZORDER = 0x0004,
            SWP_NOACTIVATE = 0x0010,
            SWP_SHOWWINDOW = 0x0040,
            SWP_HIDEWINDOW = 0x0080
        }

        public enum DPI_AWARENESS_CONTEXT
        {
            DPI_AWARENESS_CONTEXT_UNDEFINED = 0,
            DPI_AWARENESS_CONTEXT_UNAWARE = -1,
            DPI_AWARENESS_CONTEXT_SYSTEM_AWARE = -2,
            DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE = -3,
            DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = -4
        }

        public delegate bool WindowEnumDelegate(IntPtr hwnd, int lParam);

        public delegate int Win32WndProc(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        private static Control Own(IntPtr hWnd)
        {
            return hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
        }

        public static bool GetWindowRect(IntPtr hWnd, out RECT rect)
        {
            rect = new RECT();
            Control c = Own(hWnd);
            if (c == null)
                return false;
            Rectangle r = c.Parent == null ? c.Bounds : c.Parent.RectangleToScreen(c.Bounds);
            rect.left = r.Left;
            rect.top = r.Top;
            rect.right = r.Right;
            rect.bottom = r.Bottom;
            return true;
        }

        public static bool ClientToScreen(IntPtr hWnd, ref POINT point)
        {
            Control c = Own(hWnd);
            if (c == null)
                return false;
            Point p = c.PointToScreen(new Point(point.x, point.y));
            point.x = p.X;
            point.y = p.Y;
            return true;
        }

        public static bool ScreenToClient(IntPtr hWnd, ref POINT point)
        {
            Control c = Own(hWnd);
            if (c == null)
                return false;
            Point p = c.PointToClient(new Point(point.x, point.y));
            point.x = p.X;
            point.y = p.Y;
            return true;
        }

        public static IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent)
        {
            Control child = Own(hWndChild);
            if (child == null)
                return IntPtr.Zero;
            Control parent = Own(hWndNewParent);
            if (hWndNewParent != IntPtr.Zero && parent == null)
                return IntPtr.Zero;
            IntPtr old = child.Parent == null ? IntPtr.Zero : child.Parent.Handle;
            if (child is Form && parent != null)
                ((Form)child).TopLevel = false;
            child.Parent = parent;
            return old;
        }

        public static IntPtr SetFocus(IntPtr hWnd)
        {
            Control c = Own(hWnd);
            if (c == null)
                return IntPtr.Zero;
            Form active = Form.ActiveForm;
            Control old = active == null ? null : active.ActiveControl ?? active;
            c.Focus();
            return old == null ? IntPtr.Zero : old.Handle;
        }

        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (lpWindowName != null && f.Text == lpWindowName)
                    return f.Handle;
            }
            return IntPtr.Zero;
        }

        public static bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint)
        {
            Control c = Own(hWnd);
            if (c == null)
                return false;
            c.SetBounds(X, Y, nWidth, nHeight);
            if (bRepaint)
                c.Invalidate();
            return true;
        }

        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            Control c = Own(hWnd);
            if (c == null)
                return false;
            BoundsSpecified spec = BoundsSpecified.None;
            if ((uFlags & (uint)SetWindowPosEnum.SWP_NOMOVE) == 0)
                spec |= BoundsSpecified.Location;
            if ((uFlags & (uint)SetWindowPosEnum.SWP_NOSIZE) == 0)
                spec |= BoundsSpecified.Size;
            if (spec != BoundsSpecified.None)
                c.SetBounds(X, Y, cx, cy, spec);
            if ((uFlags & (uint)SetWindowPosEnum.SWP_NOZORDER) == 0 && hWndInsertAfter == 0)
                c.BringToFront();
            if ((uFlags & (uint)SetWindowPosEnum.SWP_SHOWWINDOW) != 0)
                c.Visible = true;
            if ((uFlags & (uint)SetWindowPosEnum.SWP_HIDEWINDOW) != 0)
                c.Visible = false;
            return true;
        }

        public static bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            return SetWindowPos((IntPtr)hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);
        }

        /// <summary>
        /// Copies the window's class name: for an own window, the name of its .NET class.
        /// </summary>
        public static int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount)
        {
            Control c = Own(hWnd);
            if (c == null || lpClassName == null || nMaxCount <= 0)
                return 0;
            string name = c.GetType().Name;
            if (name.Length >= nMaxCount)
                name = name.Substring(0, nMaxCount - 1);
            lpClassName.Length = 0;
            lpClassName.Append(name);
            return name.Length;
        }

        /// <summary>
        /// Calls lpEnumFunc for each child window, depth first, until it returns false.
        /// </summary>
        public static bool EnumChildWindows(IntPtr hWndParent, WindowEnumDelegate lpEnumFunc, int lParam)
        {
            Control c = Own(hWndParent);
            if (c == null)
                return false;
            EnumChildren(c, lpEnumFunc, lParam);
            return true;
        }

        public static bool EnumChildWindows(IntPtr hWndParent, WindowEnumDelegate lpEnumFunc, IntPtr lParam)
        {
            return EnumChildWindows(hWndParent, lpEnumFunc, (int)lParam);
        }

        private static bool EnumChildren(Control parent, WindowEnumDelegate lpEnumFunc, int lParam)
        {
            foreach (Control child in parent.Controls)
            {
                if (!lpEnumFunc(child.Handle, lParam) || !EnumChildren(child, lpEnumFunc, lParam))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A window procedure put in front of an own window's: it sees each message first and
        /// hands it on through CallWindowProc.
        /// </summary>
        private class SubclassWindow : NativeWindow
        {
            public Win32WndProc Proc;
            public Message Current;

            public void CallBase(ref Message m)
            {
                base.WndProc(ref m);
            }

            protected override void WndProc(ref Message m)
            {
                Message saved = Current;
                Current = m;
                try
                {
                    m.Result = (IntPtr)Proc(m.HWnd, m.Msg, (int)(long)m.WParam, m.LParam);
                }
                finally
                {
                    Current = saved;
                }
            }
        }

        private static readonly Dictionary<IntPtr, SubclassWindow> subclassed = new Dictionary<IntPtr, SubclassWindow>();
        private static readonly Dictionary<IntPtr, Win32WndProc> procs = new Dictionary<IntPtr, Win32WndProc>();
        private static int nextProc = 1;

        private static IntPtr ProcToken(Win32WndProc proc)
        {
            foreach (KeyValuePair<IntPtr, Win32WndProc> p in procs)
                if (p.Value == proc)
                    return p.Key;
            IntPtr token = (IntPtr)(0x10000 + nextProc++);
            procs[token] = proc;
            return token;
        }

        /// <summary>
        /// With GWL_WNDPROC: puts newProc in front of the window's procedure and returns the
        /// previous procedure, to be handed to CallWindowProc (or set back to restore it).
        /// </summary>
        public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, Win32WndProc newProc)
        {
            return SetWindowLongPtr(hWnd, nIndex, newProc == null ? IntPtr.Zero : ProcToken(newProc));
        }

        public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            if (nIndex != GWL_WNDPROC || Own(hWnd) == null)
                return IntPtr.Zero;
            SubclassWindow window;
            subclassed.TryGetValue(hWnd, out window);
            IntPtr old = window == null ? IntPtr.Zero : ProcToken(window.Proc);
            Win32WndProc proc;
            if (dwNewLong != IntPtr.Zero && procs.TryGetValue(dwNewLong, out proc))
            {
                if (window == null)
                {
                    window = new SubclassWindow();
                    window.AssignHandle(hWnd);
                    subclassed[hWnd] = window;
                }
                window.Proc = proc;
            }
            else if (window != null)
            {
                window.ReleaseHandle();
                subclassed.Remove(hWnd);
            }
            return old;
        }

        /// <summary>
        /// Hands a message to the window procedure that SetWindowLongPtr returned: the window's
        /// own procedure where that was the window's own.
        /// </summary>
        public static int CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, int wParam, IntPtr lParam)
        {
            Win32WndProc proc;
            if (lpPrevWndFunc != IntPtr.Zero && procs.TryGetValue(lpPrevWndFunc, out proc))
                return proc(hWnd, Msg, wParam, lParam);
            SubclassWindow window;
            if (!subclassed.TryGetValue(hWnd, out window))
                return 0;
            Message m = Message.Create(hWnd, Msg, (IntPtr)wParam, lParam);
            window.CallBase(ref m);
            return (int)(long)m.Result;
        }

        private static readonly Dictionary<IntPtr, Graphics> deviceContexts = new Dictionary<IntPtr, Graphics>();
        // A Graphics whose HDC is out cannot be asked for its resolution: it is read when the HDC is taken.
        private static readonly Dictionary<IntPtr, PointF> deviceResolutions = new Dictionary<IntPtr, PointF>();

        /// <summary>
        /// A device context of the window (of the screen for IntPtr.Zero).
        /// </summary>
        public static IntPtr GetDC(IntPtr hWnd)
        {
            Control c = Own(hWnd);
            if (hWnd != IntPtr.Zero && c == null)
                return IntPtr.Zero;
            Graphics g = c == null ? Graphics.FromHwnd(IntPtr.Zero) : c.CreateGraphics();
            PointF dpi = new PointF(g.DpiX, g.DpiY);
            IntPtr hdc = g.GetHdc();
            deviceContexts[hdc] = g;
            deviceResolutions[hdc] = dpi;
            return hdc;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            Graphics g;
            if (!deviceContexts.TryGetValue(hDC, out g))
                return 0;
            deviceContexts.Remove(hDC);
            deviceResolutions.Remove(hDC);
            g.ReleaseHdc(hDC);
            g.Dispose();
            return 1;
        }

        /// <summary>
        /// The device's pixels per inch (LOGPIXELSX, LOGPIXELSY); 0 for other capabilities.
        /// </summary>
        public static int GetDeviceCaps(IntPtr hdc, int nIndex)
        {
            PointF dpi;
            if (!deviceResolutions.TryGetValue(hdc, out dpi))
                return 0;
            if (nIndex == LOGPIXELSX)
                return (int)dpi.X;
            if (nIndex == LOGPIXELSY)
                return (int)dpi.Y;
            return 0;
        }

        /// <summary>
        /// Describes an icon or cursor: the image is the icon itself.
        /// </summary>
        public static bool GetIconInfo(IntPtr hIcon, ref IconInfo piconinfo)
        {
            if (hIcon == IntPtr.Zero)
                return false;
            piconinfo.fIcon = true;
            piconinfo.hbmColor = hIcon;
            piconinfo.hbmMask = hIcon;
            return true;
        }

        public static IntPtr CreateIconIndirect(ref IconInfo icon)
        {
            return icon.hbmColor;
        }

        /// <summary>
        /// Hover and leave notices come from WinForms' own mouse events; this only tells whether
        /// the window is one that gets them.
        /// </summary>
        public static bool TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack)
        {
            return Own(lpEventTrack.hWnd) != null;
        }

        private static DPI_AWARENESS_CONTEXT threadDpiContext = DPI_AWARENESS_CONTEXT.DPI_AWARENESS_CONTEXT_UNAWARE;

        public static DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext()
        {
            return threadDpiContext;
        }

        public static DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT dpiContext)
        {
            DPI_AWARENESS_CONTEXT old = threadDpiContext;
            threadDpiContext = dpiContext;
            return old;
        }

        public static DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hwnd)
        {
            return Own(hwnd) == null ? DPI_AWARENESS_CONTEXT.DPI_AWARENESS_CONTEXT_UNDEFINED : threadDpiContext;
        }
    }
}
