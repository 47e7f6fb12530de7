/*
 * Installs a system-wide low-level mouse hook that makes the wheel scroll the control under the
 * pointer rather than the focused one. This applies while the active form's TopOwner is the main
 * form passed to Hook and the pointer is inside that form. Each wheel event is then reposted as
 * WM_MOUSEWHEEL to the control found at the pointer, and the original is swallowed. A focused or
 * missing control leaves the event alone. Hook must be called before anything is redirected, and
 * Unhook clears the main form so all events pass through.
 */
namespace TelneVo.Library.GUI
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class GlobalMouseWheelHook
    {
        private const int WH_MOUSE_LL = 14;
        private const int WM_MOUSEWHEEL = 0x020A;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, MouseHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref MSLLHOOKSTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr PostMessage(IntPtr hWnd, int Msg, uint wParam, ref Point lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr PostMessage(IntPtr hWnd, int Msg, uint wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Kept in a static field so the delegate stays alive while the native hook may call it.
        /// </summary>
        private static MouseHookProc mouseHookCallback = null;
        private static IntPtr hhook = IntPtr.Zero;
        private static Form MainForm
        {
            get;
            set;
        }

        public static void Hook(Form mainForm)
        {
            try
            {
                IntPtr hInstance = LoadLibrary("user32.dll");
                mouseHookCallback = new MouseHookProc(HookProc);
                hhook = SetWindowsHookEx(WH_MOUSE_LL, mouseHookCallback, hInstance, 0);
            }
            catch (TypeLoadException)
            {
                // No user32/kernel32 (Mono): the program goes on without the hook.
            }
            MainForm = mainForm;
        }

        public static void Unhook()
        {
            MainForm = null;
            if (mouseHookCallback == null) return;
            UnhookWindowsHookEx(hhook);
            mouseHookCallback = null;
        }

        private struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Mirrors the native structure: pt is in screen coordinates, and the high word of
        /// mouseData carries the wheel delta.
        /// </summary>
        private struct MSLLHOOKSTRUCT
        {
            public POINT pt;
            public uint mouseData;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        private delegate int MouseHookProc(int code, int wParam, ref MSLLHOOKSTRUCT lParam);

        private static int HookProc(int code, int wParam, ref MSLLHOOKSTRUCT lParam)
        {
            if (TryHook(code, wParam, lParam)) return 1;
            return CallNextHookEx(hhook, code, wParam, ref lParam);
        }

        private static bool TryHook(int code, int wParam, MSLLHOOKSTRUCT lParam)
        {
            if (MainForm == null) return false;
            if (code < 0) return false;

            Form form = Form.ActiveForm;
            if (form == null || form.TopOwner() != MainForm) return false;

            Point location = new Point(lParam.pt.x, lParam.pt.y);
            // The Bounds of a top-level form are in screen coordinates, the same as pt.
            if (!form.Bounds.Contains(location)) return false;

            if (wParam == WM_MOUSEWHEEL)
            {
                Control receiver = form.FindControlAtPoint(form.PointToClient(location));
                // A focused control already receives the wheel message itself.
                if (receiver == null || receiver.Focused) return false;
                SendMouseWheel(receiver, lParam.mouseData, location);
                return true;
            }

            return false;
        }

        private static void SendMouseWheel(Control control, uint mouseData, Point mouseLocation)
        {
            // Packs the screen coordinates as WM_MOUSEWHEEL expects, with Y in the high word and X
            // in the low word: (100, 200) becomes 0x00C80064.
            IntPtr packedLocation = (IntPtr)((mouseLocation.Y << 16) | (mouseLocation.X & 0xFFFF));
            // Keeps only the wheel delta in the high word of wParam and clears the low-word
            // key-state flags.
            PostMessage(control.Handle, WM_MOUSEWHEEL, mouseData & 0xFFFF0000, packedLocation);
        }
    }
}
