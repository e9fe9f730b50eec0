using System;
using System.Runtime.InteropServices;

namespace ToastNotifications
{
    /// <summary>
    /// A user32 függvényei, amelyeket a toast használ. Ahol a user32 nem érhető el (Mono
    /// Linuxon), a hívás nem dob kivételt: a fókusz és az animáció egyszerűen elmarad.
    /// </summary>
    internal static class NativeMethods
    {
        internal const int AW_HIDE = 0x10000;
        internal const int AW_ACTIVATE = 0x20000;

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindowNative();

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindowNative(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AnimateWindowNative(IntPtr hWnd, int dwTime, int dwFlags);

        /// <summary>
        /// Az előtérben lévő ablak; IntPtr.Zero, ha nem kérdezhető le.
        /// </summary>
        internal static IntPtr GetForegroundWindow()
        {
            try
            {
                return GetForegroundWindowNative();
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        internal static bool SetForegroundWindow(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
                return false;
            try
            {
                return SetForegroundWindowNative(hWnd);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// False, ha az animáció nem futott le (akkor a hívó maga mutatja/rejti az ablakot).
        /// </summary>
        internal static bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags)
        {
            try
            {
                return AnimateWindowNative(hWnd, dwTime, dwFlags);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
