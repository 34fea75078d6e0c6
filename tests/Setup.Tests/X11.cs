/*
 * Finds a top-level X window by its exact title through libX11 and asks it to close by sending it
 * a WM_PROTOCOLS client message that carries the WM_DELETE_WINDOW atom. CloseWindow opens its own
 * display connection on each call, searches the root window's direct children and closes the
 * connection in a finally block.
 */
namespace Pelrenor.Setup.Tests
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Closes another program's window as a window manager does when its close box is clicked.
    /// </summary>
    internal static class X11
    {
        private const string LibX11 = "libX11.so.6";
        private const int ClientMessage = 33;

        /// <summary>
        /// The fixed size lets XSendEvent read a whole event; IntPtr fields stand in for C long,
        /// and only the first two data longs are set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            public IntPtr data0;
            public IntPtr data1;
        }

        [DllImport(LibX11)]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport(LibX11)]
        private static extern int XCloseDisplay(IntPtr display);

        [DllImport(LibX11)]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport(LibX11)]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        [DllImport(LibX11)]
        private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);

        [DllImport(LibX11)]
        private static extern int XFree(IntPtr data);

        [DllImport(LibX11)]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport(LibX11)]
        private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);

        [DllImport(LibX11)]
        private static extern int XFlush(IntPtr display);

        /// <summary>
        /// Sends WM_DELETE_WINDOW to the top-level window with this title.
        /// </summary>
        /// <returns>false when there is no such window yet.</returns>
        public static bool CloseWindow(string sTitle)
        {
            // A null name makes Xlib connect to the display named by the DISPLAY environment
            // variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                throw new InvalidOperationException("no X display: run the tests under xvfb-run -a");
            try
            {
                IntPtr root, parent, children;
                int iCount;
                // Only direct children of the root are searched; children points to iCount window
                // ids that Xlib allocates and XFree releases.
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out iCount);
                bool bFound = false;
                for (int i = 0; i < iCount && !bFound; i++)
                {
                    // Entry i lies at byte i * IntPtr.Size, so on a 64-bit system index 2 is read
                    // at offset 16.
                    IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    IntPtr name;
                    // Windows without a name are skipped.
                    if (XFetchName(display, window, out name) == 0 || name == IntPtr.Zero)
                        continue;
                    // The comparison is exact and case-sensitive, and the loop stops at the first
                    // match, so at most one window gets the message.
                    bFound = Marshal.PtrToStringAnsi(name) == sTitle;
                    XFree(name);
                    if (bFound)
                    {
                        XClientMessageEvent e = new XClientMessageEvent();
                        e.type = ClientMessage;
                        e.window = window;
                        e.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
                        // Format 32 marks the data as longs.
                        e.format = 32;
                        e.data0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
                        // With propagate false and a zero event mask, the event goes to the client
                        // that created the window.
                        XSendEvent(display, window, false, IntPtr.Zero, ref e);
                        XFlush(display);
                    }
                }
                if (children != IntPtr.Zero)
                    XFree(children);
                // False lets callers poll until the window appears.
                return bFound;
            }
            finally
            {
                XCloseDisplay(display);
            }
        }
    }
}
