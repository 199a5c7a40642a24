/*
 * Provides dialog handling for the material editor. RWMaterialDlgProc clamps a requested tab
 * index, selects that tab and refreshes the page. RWMaterialSlotDlgProc shows or hides three
 * controls according to the item data of the selected combo box entry. It checks once at dialog
 * initialisation and again on each selection change of that combo. RWMapAccessor writes a map
 * parameter entry into the owner's reference slot tabIndex + 9, the same numbering RWMaterial
 * uses.
 */
using System;

public partial class RWMaterialDlgProc : ParamMap2UserDlgProc
{
    private const uint TCM_SETCURSEL = 0x130C;

    public override void DeleteThis() { }

    public void SelectTab(int index)
    {
        // With no material or no tabs, the requested index is replaced by -1 before clamping.
        if (material == null || tabCount == 0)
        {
            index = -1;
        }
        int last = tabCount - 1;
        int first = Math.Min(0, last);
        // Clamps into [min(0, last), last]: with 4 tabs, 7 becomes 3 and -2 becomes 0; with 0
        // tabs, last and first are both -1, so the selection is -1.
        int selection = Math.Min(last, Math.Max(first, index));
        // The clamped index goes to dialog item 1003 as TCM_SETCURSEL, and UpdatePage then
        // refreshes the visible page.
        NativeMethods.SendMessage(NativeMethods.GetDlgItem(hDlg, 1003), TCM_SETCURSEL, selection, 0);
        UpdatePage();
    }
}

public class RWMaterialSlotDlgProc : ParamMap2UserDlgProc
{
    private const uint WM_INITDIALOG = 0x0110;
    private const uint WM_COMMAND = 0x0111;
    private const int CBN_SELCHANGE = 1;
    private const uint CB_GETCURSEL = 0x0147;
    private const uint CB_GETITEMDATA = 0x0150;
    private const int SW_HIDE = 0;
    private const int SW_SHOW = 5;

    public override int DlgProc(int t, IParamMap2 map, IntPtr hWnd, uint msg, uint wParam, int lParam)
    {
        if (msg == WM_INITDIALOG)
        {
            ToggleSlotControls(hWnd);
        }
        else if (msg == WM_COMMAND && (wParam & 0xFFFF) == 1033 && (wParam >> 16) == CBN_SELCHANGE)
        {
            ToggleSlotControls(hWnd);
        }
        // Returns 0 for every message, including the two it acts on.
        return 0;
    }

    public override void DeleteThis() { }

    public override void SetThing(ReferenceTarget m) { }

    public void ToggleSlotControls(IntPtr hWnd)
    {
        IntPtr firstControl = NativeMethods.GetDlgItem(hWnd, 1014);
        IntPtr secondControl = NativeMethods.GetDlgItem(hWnd, 1015);
        IntPtr thirdControl = NativeMethods.GetDlgItem(hWnd, 1057);
        IntPtr combo = NativeMethods.GetDlgItem(hWnd, 1033);
        int selection = NativeMethods.SendMessage(combo, CB_GETCURSEL, 0, 0);
        // Item data of 1 hides the three controls; any other value shows them, including the
        // CB_ERR result returned when nothing is selected.
        int show = NativeMethods.SendMessage(combo, CB_GETITEMDATA, selection, 0) == 1 ? SW_HIDE : SW_SHOW;
        NativeMethods.ShowWindow(firstControl, show);
        NativeMethods.ShowWindow(secondControl, show);
        NativeMethods.ShowWindow(thirdControl, show);
    }
}

internal class RWMapAccessor : PBAccessor
{
    public override void Set(PB2Value v, ReferenceMaker owner, short id, int tabIndex, int t)
    {
        // tabIndex + 9 sends map entry i to the same reference slot that RWMaterial.SetSubTexmap
        // uses.
        owner.ReplaceReference(tabIndex + 9, v.r, true);
    }
}
