/*
 * Installs a system-wide low-level keyboard hook and reroutes keys registered with AddHook to
 * their receiving control, but only while the active form's TopOwner is the main form passed to
 * Hook. For a registered key, the hook posts a matching key-down or key-up message to the receiver
 * and swallows the original, unless the receiver already has focus. Left and right Control are
 * tracked in static flags across hook calls, so a key pressed with Control held is looked up as
 * the key plus Keys.Control. Hook must run before anything is rerouted, and Unhook clears the main
 * form so that every key passes through.
 */
namespace TelneVo.Library.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class GlobalKeyHook
    {
        private const int WH_KEYBOARD_LL = 13;

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private const int VK_LCONTROL = 0xA2;
        private const int VK_RCONTROL = 0xA3;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, KeyboardHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr PostMessage(IntPtr hWnd, int Msg, int wParam, uint lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Holds one receiver per key combination. AddHook with an existing combination replaces
        /// its receiver.
        /// </summary>
        private static Dictionary<Keys, Control> HookInfos = new Dictionary<Keys, Control>();

        /// <summary>
        /// Kept in a static field so the delegate stays alive for as long as native code may call
        /// it.
        /// </summary>
        private static KeyboardHookProc keyboardHookCallback = null;
        private static IntPtr hhook = IntPtr.Zero;
        private static bool LControlKeyDown = false;
        private static bool RControlKeyDown = false;

        private static Form MainForm
        {
            get;
            set;
        }

        /// <summary>
        /// Passes the user32 module handle as the hook's module and thread id 0, so the hook sees
        /// keyboard input for all threads on the desktop.
        /// </summary>
        public static void Hook(Form mainForm)
        {
            try
            {
                IntPtr hInstance = LoadLibrary("user32.dll");
                keyboardHookCallback = new KeyboardHookProc(HookProc);
                hhook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardHookCallback, hInstance, 0);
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
            // Returns early when Hook never created a callback or Unhook has already run.
            if (keyboardHookCallback == null) return;
            UnhookWindowsHookEx(hhook);
            keyboardHookCallback = null;
        }

        public static void AddHook(Control receiver, Keys keys)
        {
            HookInfos[keys] = receiver;
        }

        public static void RemoveHook(Control receiver)
        {
            if (!HookInfos.ContainsValue(receiver)) return;

            // The matching keys are copied with ToArray first, because removing entries while
            // enumerating the dictionary's keys would throw.
            foreach (Keys key in HookInfos.Keys.Where(_key => HookInfos[_key] == receiver).ToArray())
            {
                HookInfos.Remove(key);
            }
        }

        /// <summary>
        /// Mirrors the native structure the system passes for each keyboard event. Only vkCode is
        /// read here.
        /// </summary>
        private struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        private delegate int KeyboardHookProc(int code, int wParam, ref KBDLLHOOKSTRUCT lParam);

        private static int HookProc(int code, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            // A nonzero return keeps the event from other hooks and the target window. Otherwise
            // the event is passed down the hook chain.
            if (TryHook(code, wParam, lParam)) return 1;
            return CallNextHookEx(hhook, code, wParam, ref lParam);
        }

        private static bool TryHook(int code, int wParam, KBDLLHOOKSTRUCT lParam)
        {
            if (MainForm == null) return false;
            // Negative codes must be passed on untouched under the hook contract.
            if (code < 0) return false;

            Form form = Form.ActiveForm;
            // While another window is active, Control presses and releases are not recorded, so
            // both flags are cleared rather than left stale.
            if (form == null || form.TopOwner() != MainForm)
            {
                LControlKeyDown = false;
                RControlKeyDown = false;
                return false;
            }

            Keys key = (Keys)lParam.vkCode;
            System.Diagnostics.Trace.WriteLine(string.Format("[{0:X8}]", wParam));
            System.Diagnostics.Trace.Flush();

            // Control keys themselves are never rerouted. They only update the modifier state.
            if (key == Keys.LControlKey)
            {
                LControlKeyDown = wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN;
                return false;
            }

            if (key == Keys.RControlKey)
            {
                RControlKeyDown = wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN;
                return false;
            }

            // A HanjaMode key is treated like right Control for the modifier state.
            if (key == Keys.HanjaMode)
            {
                RControlKeyDown = wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN;
                return false;
            }

            // For example, F5 pressed while either Control is held is looked up as Keys.F5 |
            // Keys.Control, so a plain Keys.F5 entry does not match.
            if (LControlKeyDown || RControlKeyDown)
            {
                key |= Keys.Control;
            }

            if (!HookInfos.ContainsKey(key)) return false;
            // A focused receiver already gets the key through normal input, so rerouting would
            // deliver it twice.
            if (HookInfos[key].Focused) return false;

            if (wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN)
            {
                SendKeyDown(HookInfos[key], lParam.vkCode);
            }
            else if (wParam == WM_KEYUP || wParam == WM_SYSKEYUP)
            {
                SendKeyUp(HookInfos[key], lParam.vkCode);
            }

            return true;
        }

        private static void SendKeyDown(Control control, int vkCode)
        {
            // An lParam of 1 sets a repeat count of 1 with all other key-state bits clear.
            PostMessage(control.Handle, WM_KEYDOWN, vkCode, 0x00000001);
        }

        private static void SendKeyUp(Control control, int vkCode)
        {
            // An lParam of 0xC0000001 is a repeat count of 1 plus bits 30 and 31, which mark the
            // key as previously down and now being released.
            PostMessage(control.Handle, WM_KEYUP, vkCode, unchecked((uint)0xC0000001));
        }
    }
}
