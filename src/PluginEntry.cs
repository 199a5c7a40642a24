/*
 * Holds the static entry points the host calls on the library. LibInitialize creates the shared
 * RWMaxPlugin and initialises the exporter form. LibClassDesc hands out the four descriptors held
 * by that instance. LibShutdown disposes the instance and tears the form down. Other classes reach
 * the plugin through ThePlugin, so they depend on LibInitialize having run first.
 */
using RWMaxPluginNET;

public static partial class PluginEntry
{
    internal static RWMaxPlugin ThePlugin;

    public static string LibDescription()
    {
        return GetString(101);
    }

    public static int LibNumberClasses()
    {
        // Must equal the number of cases in LibClassDesc (0 to 3); any other index there returns
        // null.
        return 4;
    }

    public static ClassDesc LibClassDesc(int i)
    {
        switch (i)
        {
            case 0:
                return ThePlugin.MaterialClassDesc;
            case 1:
                return ThePlugin.GupClassDesc;
            case 2:
                return ThePlugin.GeometryExportClassDesc;
            case 3:
                return ThePlugin.AnimationExportClassDesc;
            default:
                return null;
        }
    }

    public static uint LibVersion()
    {
        return 851976960u;
    }

    public static uint CanAutoDefer()
    {
        return 0u;
    }

    public static int LibInitialize()
    {
        // A repeated LibInitialize keeps the existing instance, but RWExporterForm.Initialise
        // still runs every time.
        if (ThePlugin == null)
        {
            ThePlugin = new RWMaxPlugin();
        }
        RWExporterForm.Initialise();
        return 1;
    }

    public static int LibShutdown()
    {
        if (ThePlugin != null)
        {
            ThePlugin.Dispose();
        }
        // Cleared so that a later LibInitialize builds a fresh instance instead of reusing the
        // disposed one.
        ThePlugin = null;
        RWExporterForm.Uninitialise();
        return 1;
    }

    internal static void LogLine(string line)
    {
        RWExporterForm.Instance.WriteLine(line);
        // Pumps pending window messages so each logged line is drawn even while a long operation
        // holds the UI thread.
        System.Windows.Forms.Application.DoEvents();
    }
}
