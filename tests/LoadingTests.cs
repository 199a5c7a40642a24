/*
 * Drives LibInitialize and LibShutdown by hand instead of through PluginTest. This checks the
 * library entry points, the lifetime of the plug-in singleton and its descriptors, and the export
 * log form.
 */
using System.Windows.Forms;
using RWMaxPluginNET;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void HostLoadsAndUnloadsThePlugin()
    {
        Assert.Equal(1, PluginEntry.LibInitialize());
        // The finally block runs shutdown even if an assertion fails, so later tests start from an
        // unloaded plug-in.
        try
        {
            Assert.False(string.IsNullOrEmpty(PluginEntry.LibDescription()));
            Assert.Equal(851976960u, PluginEntry.LibVersion());
            Assert.Equal(0u, PluginEntry.CanAutoDefer());
            Assert.Equal(4, PluginEntry.LibNumberClasses());
            Assert.IsType<RWMaterialClassDesc>(PluginEntry.LibClassDesc(0));
            Assert.IsType<RWMaxPluginGUPClassDesc>(PluginEntry.LibClassDesc(1));
            Assert.IsType<RWSceneExportGeometryDesc>(PluginEntry.LibClassDesc(2));
            Assert.IsType<RWSceneExportAnimationDesc>(PluginEntry.LibClassDesc(3));
            // Indices past the four classes return null rather than throwing.
            Assert.Null(PluginEntry.LibClassDesc(4));
        }
        finally
        {
            Assert.Equal(1, PluginEntry.LibShutdown());
        }
        Assert.Null(PluginEntry.ThePlugin);
    }

    [Fact]
    public void RepeatedInitialiseKeepsThePluginAndShutdownLetsANewOneBeBuilt()
    {
        PluginEntry.LibInitialize();
        RWMaxPlugin first = PluginEntry.ThePlugin;
        ClassDesc material = PluginEntry.LibClassDesc(0);
        // A second initialise keeps the same plug-in and descriptor instances. Only a shutdown
        // lets the next initialise build new ones.
        PluginEntry.LibInitialize();
        Assert.Same(first, PluginEntry.ThePlugin);
        Assert.Same(material, PluginEntry.LibClassDesc(0));
        PluginEntry.LibShutdown();
        PluginEntry.LibInitialize();
        Assert.NotSame(first, PluginEntry.ThePlugin);
        Assert.NotSame(material, PluginEntry.LibClassDesc(0));
        PluginEntry.LibShutdown();
    }

    [Fact]
    public void ExportLogLivesFromInitialiseToShutdown()
    {
        PluginEntry.LibInitialize();
        RWExporterForm log = RWExporterForm.Instance;
        Assert.NotNull(log);
        // Logging a line shows the form and appends the text to its first control.
        PluginEntry.LogLine("exporting scene");
        Assert.True(log.Visible);
        Assert.Contains("exporting scene", log.Controls[0].Text);
        PluginEntry.LibShutdown();
        // Shutdown disposes the log form and clears the static instance.
        Assert.Null(RWExporterForm.Instance);
        Assert.True(log.IsDisposed);
    }
}
