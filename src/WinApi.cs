/*
 * Declares the user32 and kernel32 entry points, hook delegate and RECT layout that
 * ThreadCallbackHelper uses to hook the calling thread, find the message box's windows, and move
 * and resize it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FileShredderXtreme
{
    internal class WinApi
    {
        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, WindowsHookProcedure lpfn, IntPtr hInstance, uint threadId);
        /// <summary>
        /// The delegate passed to SetWindowsHookEx must stay referenced while the hook is
        /// installed, which is why ThreadCallbackHelper keeps it in a static field.
        /// </summary>
        public delegate IntPtr WindowsHookProcedure(int code, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hWndChild, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hHook);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int width, int height, uint flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);
        // constants taken from user32.dll
        public const short SWP_NOACTIVATE = 0x0010;
        /// <summary>
        /// Combined with SWP_NOACTIVATE so SetWindowPos moves and resizes the box without changing
        /// its z order or activation.
        /// </summary>
        public const short SWP_NOZORDER = 0X4;
    }

    // this is a structure which is required for the functions above
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>
        /// Screen coordinates from GetWindowRect, where width is Right minus Left and height is
        /// Bottom minus Top.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
