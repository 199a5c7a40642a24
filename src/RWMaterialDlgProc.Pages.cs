using System;

public partial class RWMaterialDlgProc
{
    private const uint WM_DESTROY = 0x0002;
    private const uint WM_NOTIFY = 0x004E;
    private const uint WM_INITDIALOG = 0x0110;
    private const uint TCM_GETCURSEL = 0x130B;
    private const uint BM_SETCHECK = 0x00F1;
    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;
    // Tab i of control 1003 shows page FirstPageId + i; on it, check box FirstMapCheckId + i tells
    // whether slot i holds a map.
    private const int FirstPageId = 1100;
    private const int FirstMapCheckId = 1200;

    private RWMaterial material;
    private IntPtr hDlg;

    // One tab per map slot of the material.
    private int tabCount => material == null ? 0 : material.NumSubTexmaps();

    public override void SetThing(ReferenceTarget m)
    {
        material = (RWMaterial)m;
    }

    public override int DlgProc(int t, IParamMap2 map, IntPtr hWnd, uint msg, uint wParam, int lParam)
    {
        if (msg == WM_INITDIALOG)
        {
            hDlg = hWnd;
        }
        else if (msg == WM_DESTROY)
        {
            hDlg = IntPtr.Zero;
        }
        else if (msg == WM_NOTIFY && wParam == 1003)
        {
            UpdatePage();
        }
        return 0;
    }

    /// <summary>
    /// Shows the page of the selected tab and hides the others.
    /// </summary>
    public void UpdatePage()
    {
        int selection = NativeMethods.SendMessage(NativeMethods.GetDlgItem(hDlg, 1003), TCM_GETCURSEL, 0, 0);
        for (int i = 0; i < tabCount; i++)
        {
            NativeMethods.ShowWindow(NativeMethods.GetDlgItem(hDlg, FirstPageId + i), i == selection ? SW_SHOW : SW_HIDE);
        }
    }

    /// <summary>
    /// Refreshes what slot i's page shows of its map, while the dialog is open.
    /// </summary>
    public void UpdateMap(int i, int t, int tabIndex)
    {
        if (hDlg != IntPtr.Zero)
        {
            NativeMethods.SendMessage(NativeMethods.GetDlgItem(hDlg, FirstMapCheckId + i), BM_SETCHECK, material.GetSubTexmap(i) != null ? 1 : 0, 0);
        }
    }
}
