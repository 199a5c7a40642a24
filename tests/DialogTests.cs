/*
 * Tests for the material's tabbed dialog procedure and the slot rollup procedure. Each test calls
 * DlgProc directly with window messages, as the host would, and then reads control state back
 * through the User32 helpers. Every class here derives from PluginTest, so each test runs against
 * a freshly initialised plug-in.
 */
using System;
using Xunit;

public class MaterialDialogTests : PluginTest
{
    /// <summary>
    /// The test sends tab messages (TCM_*) to this control id.
    /// </summary>
    private const int TabControl = 1003;

    private static RWMaterialDlgProc OpenDialog(IntPtr hDlg, RWMaterial material)
    {
        // Map 0 of the material's block is expected to be served by the material dialog procedure;
        // if it is not, the cast throws. The material is bound before WM_INITDIALOG so that the
        // init handler can see it. A null material skips the binding, and the no-material test
        // depends on that.
        RWMaterialDlgProc proc = (RWMaterialDlgProc)UserDlgProc(0);
        if (material != null)
        {
            proc.SetThing(material);
        }
        proc.DlgProc(0, null, hDlg, User32.WM_INITDIALOG, 0, 0);
        return proc;
    }

    [Fact]
    public void SelectTabClampsSelectsAndShowsThePage()
    {
        IntPtr hDlg = new IntPtr(0x5100);
        RWMaterialDlgProc proc = OpenDialog(hDlg, CreateMaterial());
        // Out-of-range tabs are clamped: 12 selects tab 7, the last tab, and -4 selects tab 0.
        // Each tab's page is control 1100 plus the tab index, and only the selected tab's page is
        // visible.
        proc.SelectTab(12);
        Assert.Equal(7, User32.Send(hDlg, TabControl, User32.TCM_GETCURSEL));
        Assert.True(User32.Visible(hDlg, 1107));
        Assert.False(User32.Visible(hDlg, 1100));
        proc.SelectTab(-4);
        Assert.Equal(0, User32.Send(hDlg, TabControl, User32.TCM_GETCURSEL));
        Assert.True(User32.Visible(hDlg, 1100));
        Assert.False(User32.Visible(hDlg, 1107));
    }

    [Fact]
    public void TabControlNotificationShowsTheClickedTabsPage()
    {
        IntPtr hDlg = new IntPtr(0x5400);
        RWMaterialDlgProc proc = OpenDialog(hDlg, CreateMaterial());
        proc.SelectTab(0);
        User32.Send(hDlg, TabControl, User32.TCM_SETCURSEL, 3);
        // The notification comes from control 1004, which is not the tab control. The page
        // therefore stays on tab 0 even though the selection is already 3.
        proc.DlgProc(0, null, hDlg, User32.WM_NOTIFY, 1004, 0);
        Assert.True(User32.Visible(hDlg, 1100));
        Assert.False(User32.Visible(hDlg, 1103));
        // Once the tab control itself notifies, the page for its current selection (3, control
        // 1103) replaces page 1100.
        proc.DlgProc(0, null, hDlg, User32.WM_NOTIFY, TabControl, 0);
        Assert.True(User32.Visible(hDlg, 1103));
        Assert.False(User32.Visible(hDlg, 1100));
    }

    [Fact]
    public void SelectTabWithoutMaterialSelectsNothing()
    {
        IntPtr hDlg = new IntPtr(0x5200);
        RWMaterialDlgProc proc = OpenDialog(hDlg, null);
        proc.SelectTab(2);
        // With no material bound, SelectTab leaves the tab control with no selection, so it
        // reports -1.
        Assert.Equal(-1, User32.Send(hDlg, TabControl, User32.TCM_GETCURSEL));
    }

    [Fact]
    public void SetSubTexmapRefreshesTheSlotInTheOpenDialog()
    {
        IntPtr hDlg = new IntPtr(0x5300);
        RWMaterial material = CreateMaterial();
        // Slot 4 is filled before any dialog is open, so checkbox 1204 stays unchecked.
        material.SetSubTexmap(4, new Texmap());
        Assert.Equal(0, User32.Send(hDlg, 1204, User32.BM_GETCHECK));
        RWMaterialDlgProc proc = OpenDialog(hDlg, material);
        // While the dialog is open, filling slot 5 checks box 1205 and clearing it unchecks the
        // box.
        material.SetSubTexmap(5, new Texmap());
        Assert.Equal(1, User32.Send(hDlg, 1205, User32.BM_GETCHECK));
        material.SetSubTexmap(5, null);
        Assert.Equal(0, User32.Send(hDlg, 1205, User32.BM_GETCHECK));
        // After WM_DESTROY, slot changes no longer reach the controls, so box 1206 stays
        // unchecked.
        proc.DlgProc(0, null, hDlg, User32.WM_DESTROY, 0, 0);
        material.SetSubTexmap(6, new Texmap());
        Assert.Equal(0, User32.Send(hDlg, 1206, User32.BM_GETCHECK));
    }
}

public class SlotRollupTests : PluginTest
{
    private const int Combo = 1033;
    /// <summary>
    /// These three controls are expected to be shown or hidden together as the combo selection
    /// changes.
    /// </summary>
    private static readonly int[] SlotControls = { 1014, 1015, 1057 };

    /// <summary>
    /// Gives combo item 0 the item data 0 and item 1 the given data, then selects item 1.
    /// </summary>
    private static IntPtr Rollup(int handle, int selectedItemData)
    {
        IntPtr hWnd = new IntPtr(handle);
        User32.Send(hWnd, Combo, User32.CB_SETITEMDATA, 0, 0);
        User32.Send(hWnd, Combo, User32.CB_SETITEMDATA, 1, selectedItemData);
        User32.Send(hWnd, Combo, User32.CB_SETCURSEL, 1);
        return hWnd;
    }

    private static void AssertSlotControlsVisible(IntPtr hWnd, bool visible)
    {
        foreach (int id in SlotControls)
        {
            Assert.Equal(visible, User32.Visible(hWnd, id));
        }
    }

    private static uint Command(int id, int code)
    {
        // Packs the notification code into the high word and the control id into the low word, as
        // in WM_COMMAND's wParam. For example, Command(1033, 1) = 65536 + 1033 = 66569.
        return (uint)(code << 16 | id);
    }

    [Fact]
    public void ItemDataOneHidesTheSlotControlsWhenTheRollupOpens()
    {
        ParamMap2UserDlgProc proc = UserDlgProc(1);
        IntPtr hWnd = Rollup(0x6100, 1);
        // WM_INITDIALOG returns 0. Because the selected item carries data 1, the slot controls are
        // hidden as soon as the rollup opens.
        Assert.Equal(0, proc.DlgProc(0, null, hWnd, User32.WM_INITDIALOG, 0, 0));
        AssertSlotControlsVisible(hWnd, false);
    }

    [Fact]
    public void SelectionChangeOfTheComboShowsOrHidesTheSlotControls()
    {
        ParamMap2UserDlgProc proc = UserDlgProc(1);
        IntPtr hWnd = Rollup(0x6200, 1);
        proc.DlgProc(0, null, hWnd, User32.WM_INITDIALOG, 0, 0);
        User32.Send(hWnd, Combo, User32.CB_SETCURSEL, 0);
        // Code 1 is CBN_SELCHANGE. Item 0 (data 0) shows the controls, and item 1 (data 1) hides
        // them again.
        proc.DlgProc(0, null, hWnd, User32.WM_COMMAND, Command(Combo, 1), 0);
        AssertSlotControlsVisible(hWnd, true);
        User32.Send(hWnd, Combo, User32.CB_SETCURSEL, 1);
        proc.DlgProc(0, null, hWnd, User32.WM_COMMAND, Command(Combo, 1), 0);
        AssertSlotControlsVisible(hWnd, false);
    }

    [Fact]
    public void OtherNotificationsAreIgnored()
    {
        ParamMap2UserDlgProc proc = UserDlgProc(1);
        IntPtr hWnd = Rollup(0x6300, 1);
        // No WM_INITDIALOG is sent, so the controls keep their initial visible state. Staying
        // visible shows that neither a command from another control nor code 3 from the combo
        // acted on the selected data 1.
        proc.DlgProc(0, null, hWnd, User32.WM_COMMAND, Command(1034, 1), 0);
        proc.DlgProc(0, null, hWnd, User32.WM_COMMAND, Command(Combo, 3), 0);
        AssertSlotControlsVisible(hWnd, true);
    }
}
