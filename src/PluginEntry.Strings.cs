using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static partial class PluginEntry
{
    /// <summary>
    /// The handle of the plug-in's module.
    /// </summary>
    internal static readonly IntPtr hInstance = Marshal.GetHINSTANCE(typeof(PluginEntry).Module);

    /// <summary>
    /// The plug-in's string table, by resource id.
    /// </summary>
    private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
    {
        { 101, "Export material, options and scene exporters" },
        { 103, "Export Material" },
        { 104, "Export Material" },
        { 142, "Geometry Exporter" },
        { 143, "Scene Export" },
        { 150, "Export Options" },
        { 154, "Animation Exporter" },
    };

    internal static string GetString(int id)
    {
        return strings[id];
    }
}
