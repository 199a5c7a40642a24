/*
 * Drives the plug-in from the host's side in one run. It initialises the library, prints every
 * class descriptor, creates the material and fills two of its map slots by two routes, then sends
 * the material's two dialog procedures the messages a dialog would get and prints which controls
 * end up visible. After that it creates two exporters and queries them, writes a log line, creates
 * the utility and calls Control(0), prints the log level and shuts the library down.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// Does the host's part with the plug-in: loads it, lists its classes, makes its material and drives
/// the material's dialogs (their procedures taken from its class descriptor, on the Win32 stand-in),
/// makes its exporters, writes to the export log, opens the options from the utility, then unloads it.
/// </summary>
internal static class Program
{
    /// <summary>
    /// These are the standard Win32 numbers for these names: window messages (WM_), combo-box
    /// messages (CB_) and tab-control messages (TCM_). The procedures are called by hand with them.
    /// </summary>
    private const uint WM_INITDIALOG = 0x0110;
    private const uint WM_COMMAND = 0x0111;
    private const uint CB_SETCURSEL = 0x014E;
    private const uint CB_SETITEMDATA = 0x0151;
    private const uint TCM_GETCURSEL = 0x130B;
    private const uint TCM_SETCURSEL = 0x130C;
    private const uint WM_NOTIFY = 0x004E;

    /// <summary>
    /// Windows answers whether the window and all its parents have the visible style; Shown uses
    /// this on the controls that the procedures show or hide.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool IsWindowVisible(IntPtr hWnd);

    /// <summary>
    /// Builds one line such as "1014 shown, 1015 hidden, 1057 hidden" for the given control ids of
    /// a dialog, in the order given; an empty id list gives an empty string.
    /// </summary>
    private static string Shown(IntPtr hDlg, params int[] ids)
    {
        return string.Join(", ", ids.Select(id => id + (IsWindowVisible(NativeMethods.GetDlgItem(hDlg, id)) ? " shown" : " hidden")));
    }

    private static void Main()
    {
        PluginEntry.LibInitialize();
        Console.WriteLine("{0}, version {1}", PluginEntry.LibDescription(), PluginEntry.LibVersion());
        // The indexes used below take descriptor 0 as the material, 1 as the utility, and 2 and 3
        // as the exporters; the casts that follow throw if that does not hold.
        for (int i = 0; i < PluginEntry.LibNumberClasses(); i++)
        {
            ClassDesc desc = PluginEntry.LibClassDesc(i);
            Class_ID id = desc.ClassID();
            Console.WriteLine("class {0}: {1}, category '{2}', super class {3}, Class_ID ({4}, {5})", i, desc.ClassName(), desc.Category(), desc.SuperClassID(), id.PartA, id.PartB);
        }

        // A loading value of 0 makes the RWMaterial constructor call Reset, so the material gets
        // the param block that GetParamBlock(0) returns below.
        RWMaterial material = (RWMaterial)PluginEntry.LibClassDesc(0).Create(0);
        Texmap first = new Texmap();
        Texmap second = new Texmap();
        // The map table is filled by two routes. SetSubTexmap fills slot 1. SetValue fills entry 4
        // of parameter 17 and hands the value to the RWMapAccessor that RWMaxPlugin registered for
        // MapsParamId.
        material.SetSubTexmap(1, first);
        material.GetParamBlock(0).SetValue(RWMaxPlugin.MapsParamId, 0, second, 4);
        // Only references that hold a Texmap are printed. Any Texmap other than first is labelled
        // as the one set through parameter 17.
        for (int r = 0; r < material.NumRefs(); r++)
        {
            ReferenceTarget target = material.GetReference(r);
            if (target is Texmap)
            {
                Console.WriteLine("reference {0} holds the map set {1}", r, target == first ? "with SetSubTexmap(1)" : "as entry 4 of parameter 17");
            }
        }

        IntPtr rollup = new IntPtr(1);
        IntPtr combo = NativeMethods.GetDlgItem(rollup, 1033);
        // Item 0 of combo 1033 gets item data 1 and is selected, so the slot rollup opens on item
        // data 1. Item 1, selected later, gets no item data here.
        NativeMethods.SendMessage(combo, CB_SETITEMDATA, 0, 1);
        NativeMethods.SendMessage(combo, CB_SETCURSEL, 0, 0);
        // The host takes each rollout's procedure from the material's class descriptor.
        ClassDesc2 materialDesc = (ClassDesc2)PluginEntry.LibClassDesc(0);
        ParamBlockDesc2 blockDesc = material.GetParamBlock(0).Desc;
        // Map id 1 is the slot rollup and map id 0 the tab dialog, matching the two SetUserDlgProc
        // calls in RWMaxPlugin's constructor.
        ParamMap2UserDlgProc slots = materialDesc.GetUserDlgProc(blockDesc, 1);
        // SetThing comes before WM_INITDIALOG, so the procedure already holds the material when it
        // first handles the dialog.
        slots.SetThing(material);
        slots.DlgProc(0, null, rollup, WM_INITDIALOG, 0, 0);
        Console.WriteLine("slot rollup opened on item data 1: {0}", Shown(rollup, 1014, 1015, 1057));
        NativeMethods.SendMessage(combo, CB_SETCURSEL, 1, 0);
        // The wParam packs notification code 1 (CBN_SELCHANGE) into the high word and control id
        // 1033 into the low word: 1 << 16 | 1033 = 65536 + 1033 = 66569.
        slots.DlgProc(0, null, rollup, WM_COMMAND, 1 << 16 | 1033, 0);
        Console.WriteLine("slot rollup after choosing item data 0: {0}", Shown(rollup, 1014, 1015, 1057));

        IntPtr tabs = new IntPtr(2);
        IntPtr tabControl = NativeMethods.GetDlgItem(tabs, 1003);
        // The ids run from 1100 to 1107, one per tab. RWMaterialDlgProc shows page 1100 + i for
        // tab i.
        int[] pages = Enumerable.Range(1100, 8).ToArray();
        // The cast is needed because SelectTab belongs to RWMaterialDlgProc, not to
        // ParamMap2UserDlgProc.
        RWMaterialDlgProc tabDialog = (RWMaterialDlgProc)materialDesc.GetUserDlgProc(blockDesc, 0);
        tabDialog.SetThing(material);
        tabDialog.DlgProc(0, null, tabs, WM_INITDIALOG, 0, 0);
        // Tab 10 lies past tabs 0 to 7. The TCM_GETCURSEL in the printed line shows which tab
        // ended up selected.
        tabDialog.SelectTab(10);
        Console.WriteLine("tab dialog, tab 10 asked: tab {0} selected; pages {1}", NativeMethods.SendMessage(tabControl, TCM_GETCURSEL, 0, 0), Shown(tabs, pages));
        // Selecting tab 5 on the control alone changes no page. The WM_NOTIFY with wParam 1003,
        // the tab control's id, makes RWMaterialDlgProc call UpdatePage, which shows page 1105 and
        // hides the other pages.
        NativeMethods.SendMessage(tabControl, TCM_SETCURSEL, 5, 0);
        tabDialog.DlgProc(0, null, tabs, WM_NOTIFY, 1003, 0);
        Console.WriteLine("tab dialog, tab 5 clicked: pages {0}", Shown(tabs, pages));

        for (int i = 2; i <= 3; i++)
        {
            SceneExport exporter = (SceneExport)PluginEntry.LibClassDesc(i).Create(0);
            // SupportsOptions is asked for extension 0 with the option values 1 and 3.
            Console.WriteLine("{0}: ExtCount {1}, Version {2}, SupportsOptions(1) {3}, SupportsOptions(3) {4}", exporter.GetType().Name, exporter.ExtCount(), exporter.Version(), exporter.SupportsOptions(0, 1u), exporter.SupportsOptions(0, 3u));
        }
        PluginEntry.LogLine("Export log: a line from the example");
        Console.WriteLine("wrote a line to the export log");

        GUP gup = (GUP)PluginEntry.LibClassDesc(1).Create(0);
        Console.WriteLine("options opened: close them with OK or Cancel");
        // C# evaluates arguments from left to right, so Control(0) returns before
        // ThePlugin.LogLevel is read and the printed level is the one left after Control.
        Console.WriteLine("Control(0) returned {0}; log level {1}", gup.Control(0), PluginEntry.ThePlugin.LogLevel);
        // LibShutdown comes after every object made from the descriptors has been used.
        PluginEntry.LibShutdown();
        Console.WriteLine("unloaded");
    }
}
