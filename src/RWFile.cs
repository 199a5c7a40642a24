/*
 * Defines a geometry exporter and an animation exporter, each with its own descriptor that the
 * host uses to create it. The two exporters return the same values here: one extension, version
 * 100, an empty About handler, and option support only for the flag value 1. Their descriptors
 * share super class ID 2592 and category string 143. They differ only in class name string and
 * class ID pair.
 */
using System;

public class RWSceneExportGeometry : SceneExport
{
    public override int ExtCount()
    {
        return 1;
    }

    public override uint Version()
    {
        return 100u;
    }

    public override void ShowAbout(IntPtr hWnd) { }

    public override int SupportsOptions(int ext, uint options)
    {
        // Support is reported only for exactly 1; a combined value such as 3 yields 0.
        return options == 1u ? 1 : 0;
    }
}

public class RWSceneExportGeometryDesc : ClassDesc
{
    public override int IsPublic()
    {
        return 1;
    }

    public override object Create(int loading)
    {
        return new RWSceneExportGeometry();
    }

    public override string ClassName()
    {
        return PluginEntry.GetString(142);
    }

    public override uint SuperClassID()
    {
        return 2592u;
    }

    public override Class_ID ClassID()
    {
        // This ID pair differs from the animation exporter's pair, which is what separates two
        // descriptors that otherwise share super class and category.
        return new Class_ID(261365872, 436153303);
    }

    public override string Category()
    {
        return PluginEntry.GetString(143);
    }
}

public class RWSceneExportAnimation : SceneExport
{
    public override int ExtCount()
    {
        return 1;
    }

    public override uint Version()
    {
        return 100u;
    }

    public override void ShowAbout(IntPtr hWnd) { }

    public override int SupportsOptions(int ext, uint options)
    {
        // Same rule as the geometry exporter: only an options value of exactly 1 returns 1.
        return options == 1u ? 1 : 0;
    }
}

public class RWSceneExportAnimationDesc : ClassDesc
{
    public override int IsPublic()
    {
        return 1;
    }

    public override object Create(int loading)
    {
        return new RWSceneExportAnimation();
    }

    public override string ClassName()
    {
        return PluginEntry.GetString(154);
    }

    public override uint SuperClassID()
    {
        return 2592u;
    }

    public override Class_ID ClassID()
    {
        return new Class_ID(543172524, 326131228);
    }

    public override string Category()
    {
        return PluginEntry.GetString(143);
    }
}
