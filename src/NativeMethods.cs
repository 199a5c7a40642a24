/*
 * Declares user32 functions that the dialog procedures use to find dialog controls, send them
 * messages and show or hide them.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    [DllImport("user32.dll")]
    internal static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

    /// <summary>
    /// Bound to the ANSI SendMessageA entry point with plain int parameters.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessageA")]
    internal static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
}
