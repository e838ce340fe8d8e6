using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace FileShredderXtreme
{
    class ThreadCallbackHelper
    {
        /// <summary>
        /// Kept in a static field so the delegate is not collected while native code still holds
        /// its pointer.
        /// </summary>
        private static WinApi.WindowsHookProcedure _procedure = null;
        private static IntPtr _hookHandle = IntPtr.Zero;

        public static void SetHookHandle(Form form)
        {
            // A hook from an earlier call that no dialog has removed yet is removed here, so it
            // is not left in place with a delegate that may be collected.
            if (_hookHandle != IntPtr.Zero)
                WinApi.UnhookWindowsHookEx(_hookHandle);
            _procedure = new WinApi.WindowsHookProcedure((code, wP, lP) => HookCallback(form, code, wP, lP));
            // The hook is scoped to the calling thread only, so it must be set up on the UI thread
            // that shows the message box.
            _hookHandle = WinApi.SetWindowsHookEx(MessageBoxHelper.WH_CALLWNDPROCRET, _procedure, IntPtr.Zero, WinApi.GetCurrentThreadId());
        }

        private static IntPtr HookCallback(Form form, int code, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                // A negative code must be passed straight on without processing, and the rule here
                // also skips any other non-zero code.
                if (code == 0)
                {
                    var cwp = (CWPRETSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPRETSTRUCT));
                    var hwnd = cwp.hwnd;

                    var sb = new StringBuilder(255);
                    WinApi.GetClassName(hwnd, sb, sb.Capacity);
                    switch (sb.ToString())
                    {
                        // "#32770" is the standard Win32 dialog class, so any dialog on this
                        // thread matches, not only message boxes.
                        case "#32770": //assume this is a messagebox and do the following
                            switch (cwp.message)
                            {
                                case MessageBoxHelper.WM_INITDIALOG:
                                    // The hook is removed first so that later dialogs on this
                                    // thread are not moved by it.
                                    WinApi.UnhookWindowsHookEx(_hookHandle);
                                    var dlgParent = WinApi.GetParent(hwnd);

                                    var width = 0;
                                    var height = 0;

                                    //Sets the width of our message box to be the size of our application.
                                    {
                                        var msgBoxRect = new RECT();//we find the width of this as width
                                        WinApi.GetWindowRect(hwnd, ref msgBoxRect);
                                        width = msgBoxRect.Right - msgBoxRect.Left;
                                        height = msgBoxRect.Bottom - msgBoxRect.Top;

                                        //set messagebox's width true size.
                                        var rect = new RECT(); //we want width of this to be our width
                                        WinApi.GetWindowRect(form.Handle, ref rect);
                                        // The width is taken from the main form, so the box spans
                                        // the form's full width, but never shrinks below its own.
                                        width = Math.Max(width, rect.Right - rect.Left);
                                    }

                                    //Resizes the height of the message box when too few are lines are found
                                    {
                                        //update the total lines and the lines per pixel
                                        int lines = 0, maxCharsPerLine = 0;
                                        string tempString=""; IntPtr hwndChild = IntPtr.Zero;
                                        do                  //hwnd = big Message Box, hwndChild is the message box ID.
                                        {
                                            // Enumerates the dialog's child windows. The loop ends
                                            // when FindWindowEx returns zero, and that zero is
                                            // counted too.
                                            hwndChild = WinApi.FindWindowEx(hwnd, hwndChild, null, null);
                                            tempString = string.Concat(tempString, hwndChild);
                                            if(tempString.Length > maxCharsPerLine)
                                            {
                                                maxCharsPerLine = tempString.Length;
                                            }
                                            lines++;
                                        } while (hwndChild != IntPtr.Zero);

                                        //subtract all the junk lines
                                        lines -= 2;
                                        
                                        //if too few use a minimum height
                                        //a box already taller keeps its own height, so no text is clipped
                                        if (lines <= 3 && maxCharsPerLine > 80)
                                            height = Math.Max(height, 175 + (25 * 3));
                                        else if (lines <= 5)
                                            height = Math.Max(height, 200 + 3 * 25 + 38); //does not quite match the same height as width, maybe +-20 more
                                        else //too many lines, use a fixed minimum height
                                        {
                                            //A static minimum height works better than a dynamic formula here.
                                            height = Math.Max(height, 200 + 3 * 25 + 38);
                                        }
                                        
                                    }

                                    //place messageBox to the center
                                    {
                                        var dlgRect = new RECT();
                                        if (WinApi.GetWindowRect(dlgParent, ref dlgRect))
                                        {
                                            var msgBoxX = dlgRect.Left + (dlgRect.Right - dlgRect.Left) / 2 - width / 2;
                                            var msgBoxY = dlgRect.Top + (dlgRect.Bottom - dlgRect.Top) / 2 - height / 2;

                                            //SWP_NOZORDER keeps the z order of the window; width and height still change for resizing
                                            WinApi.SetWindowPos(hwnd, IntPtr.Zero, msgBoxX, msgBoxY, width, height, WinApi.SWP_NOACTIVATE | WinApi.SWP_NOZORDER);
                                        }
                                    }
                                    break;
                            }

                            break;
                    }
                }
                // Passing the message on keeps any other hooks in the chain working.
                return WinApi.CallNextHookEx(_hookHandle, code, wParam, lParam);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message); Console.WriteLine(e.InnerException);
                // Exceptions must not escape into native hook code, so the callback returns 0
                // instead.
                return IntPtr.Zero; //This line is necessary to not crash the app.
            }
        }
    }
}
