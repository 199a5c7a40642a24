using System;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the host's dialog manager does around a dialog procedure: fills its controls and reads them back.
/// </summary>
internal static class User32
{
    internal const uint WM_DESTROY = 0x0002;
    internal const uint WM_NOTIFY = 0x004E;
    internal const uint WM_INITDIALOG = 0x0110;
    internal const uint WM_COMMAND = 0x0111;
    internal const uint BM_GETCHECK = 0x00F0;
    internal const uint CB_SETCURSEL = 0x014E;
    internal const uint CB_SETITEMDATA = 0x0151;
    internal const uint TCM_GETCURSEL = 0x130B;
    internal const uint TCM_SETCURSEL = 0x130C;

    [DllImport("user32.dll")]
    internal static extern bool IsWindowVisible(IntPtr hWnd);

    internal static int Send(IntPtr hDlg, int item, uint msg, int wParam = 0, int lParam = 0)
    {
        return NativeMethods.SendMessage(NativeMethods.GetDlgItem(hDlg, item), msg, wParam, lParam);
    }

    internal static bool Visible(IntPtr hDlg, int item)
    {
        return IsWindowVisible(NativeMethods.GetDlgItem(hDlg, item));
    }
}

/// <summary>
/// Loads the plug-in as the host does before each test and unloads it after.
/// </summary>
public abstract class PluginTest : IDisposable
{
    protected PluginTest()
    {
        PluginEntry.LibInitialize();
    }

    public void Dispose()
    {
        PluginEntry.LibShutdown();
    }

    protected static RWMaterial CreateMaterial()
    {
        return (RWMaterial)PluginEntry.LibClassDesc(0).Create(0);
    }

    /// <summary>
    /// The procedure the host calls for map mapId of the material's block, as it finds it on the class descriptor.
    /// </summary>
    protected static ParamMap2UserDlgProc UserDlgProc(short mapId)
    {
        return ((ClassDesc2)PluginEntry.LibClassDesc(0)).GetUserDlgProc(CreateMaterial().GetParamBlock(0).Desc, mapId);
    }
}
