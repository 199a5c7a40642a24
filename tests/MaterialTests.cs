/*
 * Tests the material created through descriptor 0. It covers the reference and sub-anim layout
 * (the parameter block at reference 0, texture maps at reference 9 plus slot), the load-time
 * creation path, and the interfaces the material answers itself.
 */
using Xunit;

public class MaterialTests : PluginTest
{
    [Fact]
    public void DescriptorCreatesMaterialWithItsParamBlock()
    {
        ClassDesc desc = PluginEntry.LibClassDesc(0);
        Assert.Equal(3072u, desc.SuperClassID());
        Assert.Equal(1, desc.IsPublic());
        RWMaterial material = Assert.IsType<RWMaterial>(desc.Create(0));
        string name = null;
        material.GetClassName(ref name);
        Assert.Equal(desc.ClassName(), name);
        Assert.Equal(material.GetDiffuse(0, 0), material.GetAmbient(0, 0));
        // The test asserts that setting the diffuse colour with r = 1 still leaves GetDiffuse
        // reporting r = 0.
        material.SetDiffuse(new Color { r = 1 }, 0);
        Assert.Equal(0f, material.GetDiffuse(0, 0).r);
        Assert.Equal(17, material.NumRefs());
        Assert.Equal(17, material.NumSubs());
        // Nine param block ids (0 to 8) are accepted, but only block 0 exists. References run from
        // 0 to 16, so 17 returns null.
        Assert.Equal(9, material.NumParamBlocks());
        IParamBlock2 block = material.GetParamBlock(0);
        Assert.NotNull(block);
        Assert.Same(PluginEntry.ThePlugin.MaterialParamBlockDesc, block.Desc);
        Assert.Same(block, material.GetReference(0));
        Assert.Same(block, material.SubAnim(material.SubNumToRefNum(0)));
        Assert.Same(block, material.GetParamBlockByID(0));
        Assert.Null(material.GetParamBlock(1));
        Assert.Null(material.GetParamBlock(9));
        Assert.Null(material.GetReference(17));
    }

    [Fact]
    public void LoadingMaterialGetsNoParamBlockUntilReset()
    {
        // Create(1) is the loading path: no block is built until Reset is called.
        RWMaterial material = (RWMaterial)PluginEntry.LibClassDesc(0).Create(1);
        Assert.Null(material.GetParamBlock(0));
        material.Reset();
        Assert.NotNull(material.GetParamBlock(0));
    }

    [Fact]
    public void ParamBlockByIdRejectsIdsOutsideZeroToEight()
    {
        RWMaterial material = CreateMaterial();
        Assert.Null(material.GetParamBlockByID(-1));
        Assert.Null(material.GetParamBlockByID(9));
    }

    [Fact]
    public void InterfacesAreServedByTheMaterialItself()
    {
        RWMaterial material = CreateMaterial();
        // Each of these three ids returns the material itself, while the neighbouring id 0x1151
        // returns null.
        Assert.Same(material, material.GetInterface(0xABE00002u));
        Assert.Same(material, material.GetInterface(0xABE00001u));
        Assert.Same(material, material.GetInterface(0x1150u));
        Assert.Null(material.GetInterface(0x1151u));
    }

    [Fact]
    public void SubTexmapLandsOnReferenceNinePlusSlot()
    {
        RWMaterial material = CreateMaterial();
        Texmap map = new Texmap();
        // Slot 3 is stored at reference 12 (9 + 3), and that reference is also exposed as sub-anim
        // 12.
        material.SetSubTexmap(3, map);
        Assert.Same(map, material.GetSubTexmap(3));
        Assert.Same(map, material.GetReference(12));
        Assert.Same(map, material.SubAnim(12));
        Assert.Null(material.GetSubTexmap(2));
    }

    [Fact]
    public void MapTableEntryOfTheParamBlockLandsOnReferenceNinePlusEntry()
    {
        RWMaterial material = CreateMaterial();
        Texmap map = new Texmap();
        // Writing entry 7 of the maps table in the block puts the map at reference 16 (9 + 7) and
        // makes it sub-texmap 7.
        material.GetParamBlock(0).SetValue(RWMaxPlugin.MapsParamId, 0, map, 7);
        Assert.Same(map, material.GetReference(16));
        Assert.Same(map, material.GetSubTexmap(7));
    }
}
