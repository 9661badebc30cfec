/*
 * Adds a Scroll extension to WinForms controls. It sends a Win32 WM_VSCROLL message to scroll one
 * line when the mouse cursor is near the control's top or bottom edge.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BehaviorManager.helpers
{
    public static class NativeMethods
    {
        internal const Int32 WM_VSCROLL = 0x0115;
        const Int32 SB_LINEUP = 0x0;
        const Int32 SB_LINEDOWN = 0x1;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);

        public static void Scroll(this Control control)
        {
            System.Drawing.Point pt = control.PointToClient(Cursor.Position);
            // A 20 pixel band at each edge triggers scrolling. For example, with Height 200 and
            // pt.Y 185, 185 + 20 = 205 > 200, so the control scrolls one line down.
            if (pt.Y + 20 > control.Height)
            {
                SendMessage(control.Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, (IntPtr)0);
            }
            else if (pt.Y < 20)
            {
                SendMessage(control.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, (IntPtr)0);
            }
        }
    }
}
