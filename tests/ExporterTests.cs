/*
 * Checks the two exporter descriptors at indices 2 and 3. They share a super class id and category
 * but differ in class name and class ID. Each creates its own exporter type, and both exporters
 * give the same answers about extensions, version and options.
 */
using Xunit;

public class ExporterTests : PluginTest
{
    [Fact]
    public void BothDescriptorsCreateTheirExporter()
    {
        ClassDesc geometry = PluginEntry.LibClassDesc(2);
        ClassDesc animation = PluginEntry.LibClassDesc(3);
        Assert.Equal(2592u, geometry.SuperClassID());
        Assert.Equal(2592u, animation.SuperClassID());
        Assert.Equal(geometry.Category(), animation.Category());
        Assert.NotEqual(geometry.ClassName(), animation.ClassName());
        Assert.NotEqual(geometry.ClassID(), animation.ClassID());
        foreach (SceneExport exporter in new[] { (SceneExport)geometry.Create(0), (SceneExport)animation.Create(0) })
        {
            // Both exporters report one extension, version 100, and option support for mask 1.
            Assert.Equal(1, exporter.ExtCount());
            Assert.Equal(100u, exporter.Version());
            Assert.Equal(1, exporter.SupportsOptions(0, 1u));
        }
        Assert.IsType<RWSceneExportGeometry>(geometry.Create(0));
        Assert.IsType<RWSceneExportAnimation>(animation.Create(0));
    }

    [Fact]
    public void OptionsAreSupportedOnlyWhenExactlyOne()
    {
        foreach (SceneExport exporter in new SceneExport[] { new RWSceneExportGeometry(), new RWSceneExportAnimation() })
        {
            // A mask of 3 is rejected even though it includes bit 1. This check uses exporters
            // constructed directly rather than through their descriptors.
            Assert.Equal(0, exporter.SupportsOptions(0, 3u));
        }
    }
}

/// <summary>
/// Does not derive from PluginTest, so it runs without initialising the plug-in.
/// </summary>
public class NamedShadersTests
{
    [Fact]
    public void ShadersAreCountedAndOutOfRangeThrows()
    {
        RWNamedShaders shaders = new RWNamedShaders();
        Assert.Equal(0, shaders.GetShaderCount());
        // An empty collection reports a count of 0, and index 0 throws.
        Assert.Throws<System.ArgumentOutOfRangeException>(() => shaders.GetShaderAt(0));
    }
}
