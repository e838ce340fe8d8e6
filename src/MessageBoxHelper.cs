/*
 * Centers and resizes the next message box over a form. Callers run PrepToCenterMessageBoxOnForm
 * on the UI thread right before MessageBox.Show, and the hook callback then reads each
 * CWPRETSTRUCT.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FileShredderXtreme
{
    public class MessageBoxHelper
    {
        public const int WH_CALLWNDPROCRET = 12;
        public const int WM_DESTROY = 0x0002;
        public const int WM_INITDIALOG = 0x0110;

        public static void PrepToCenterMessageBoxOnForm(Form form)
        {
            ThreadCallbackHelper.SetHookHandle(form);
        }
    }

    /// <summary>
    /// Field order must match the native layout, because the hook callback copies it out of lParam
    /// with Marshal.PtrToStructure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CWPRETSTRUCT
    {
        public System.IntPtr lResult;
        public System.IntPtr lParam;
        public System.IntPtr wParam;
        public uint message;
        public System.IntPtr hwnd;
    };
}
