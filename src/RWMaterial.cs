/*
 * Implements a material that owns nine parameter blocks and eight sub-texture maps as its
 * references. Ambient and diffuse both report baseColor, specular reports specularColor, and
 * shininess values are always zero. References, sub-animatables and parameter blocks share one
 * numbering: slots 0 to 8 are the blocks, and slots 9 to 16 are texture maps stored at slot minus
 * 9. The colour and shininess setters do nothing, so the getters depend only on the fields.
 * Assigning a sub-texmap replaces the reference and then refreshes the maps parameter UI and the
 * dialog's map slot.
 */
using ReshadeRequirements = IReshading.ReshadeRequirements;

public partial class RWMaterial : Mtl, IReshading
{
    private ReshadeRequirements mReshadeRQ;
    /// <summary>
    /// Nine blocks fill reference slots 0 to 8, the range every index check below tests against.
    /// </summary>
    private IParamBlock2[] pblocks = new IParamBlock2[9];
    private Color baseColor;
    private Color specularColor;
    /// <summary>
    /// Eight maps fill reference slots 9 to 16, so texture i is reference i + 9.
    /// </summary>
    private Texmap[] subTexmaps = new Texmap[8];
    private ClassDesc2 classDesc;

    public ReshadeRequirements GetReshadeRequirements()
    {
        return mReshadeRQ;
    }

    public override void GetClassName(ref string s)
    {
        s = PluginEntry.GetString(104);
    }

    public override Color GetAmbient(int mtlNum, int backFace)
    {
        return baseColor;
    }

    public override Color GetDiffuse(int mtlNum, int backFace)
    {
        return baseColor;
    }

    public override Color GetSpecular(int mtlNum, int backFace)
    {
        return specularColor;
    }

    public override float GetShininess(int mtlNum, int backFace)
    {
        return 0f;
    }

    public override float GetShinStr(int mtlNum, int backFace)
    {
        return 0f;
    }

    /// <summary>
    /// These setters are empty, so host requests to change colours or shininess leave the getters'
    /// results unchanged.
    /// </summary>
    public override void SetAmbient(Color c, int t) { }

    public override void SetDiffuse(Color c, int t) { }

    public override void SetSpecular(Color c, int t) { }

    public override void SetShininess(float v, int t) { }

    public override void Update(int t, ref Interval valid) { }

    /// <summary>
    /// For example, reference 12 falls in 9 to 16 and returns subTexmaps[3], while 17 or any
    /// negative index returns null.
    /// </summary>
    public override ReferenceTarget GetReference(int i)
    {
        if (i >= 0 && i <= 8)
        {
            return pblocks[i];
        }
        if (i >= 9 && i <= 16)
        {
            return subTexmaps[i - 9];
        }
        return null;
    }

    public override void SetReference(int i, ReferenceTarget rtarg)
    {
        // A target placed in slots 0 to 8 must be a parameter block, and one placed in 9 to 16
        // must be a texture map, because of the casts; indexes outside 0 to 16 are ignored.
        if (i >= 0 && i <= 8)
        {
            pblocks[i] = (IParamBlock2)rtarg;
        }
        else if (i >= 9 && i <= 16)
        {
            subTexmaps[i - 9] = (Texmap)rtarg;
        }
    }

    /// <summary>
    /// 17 = 9 parameter blocks + 8 texture maps, matching the ranges in GetReference and
    /// SetReference.
    /// </summary>
    public override int NumRefs()
    {
        return 17;
    }

    public override object GetInterface(uint id)
    {
        // All three interface ids are served by this instance.
        if (id == 0xABE00002u)
        {
            return this;
        }
        if (id == 0xABE00001u)
        {
            return this;
        }
        if (id == 0x1150u)
        {
            return this;
        }
        return base.GetInterface(id);
    }

    public override int NumParamBlocks()
    {
        return 9;
    }

    public override IParamBlock2 GetParamBlock(int i)
    {
        if (i >= 0 && i <= 8)
        {
            return pblocks[i];
        }
        return null;
    }

    public override IParamBlock2 GetParamBlockByID(short id)
    {
        // The ushort cast makes a negative id wrap to a large value, so -1 becomes 65535 and fails
        // the check instead of indexing the array.
        if ((ushort)id <= 8)
        {
            return pblocks[id];
        }
        return null;
    }

    public override void Reset()
    {
        // Resetting is delegated to the stored descriptor, which receives this instance.
        classDesc.Reset(this, true, true);
    }

    public override int SetDlgThing(ParamDlg dlg)
    {
        return 0;
    }

    public override int SubNumToRefNum(int subNum)
    {
        // Sub-animatables and references use identical numbering, so the mapping is the identity.
        return subNum;
    }

    public override int NumSubs()
    {
        // Uses the same 17 slots as NumRefs, so SubAnim and GetReference return the same object
        // for each index.
        return 17;
    }

    public override Animatable SubAnim(int i)
    {
        if (i >= 0 && i <= 8)
        {
            return pblocks[i];
        }
        if (i >= 9 && i <= 16)
        {
            return subTexmaps[i - 9];
        }
        return null;
    }

    public override int NumSubMtls()
    {
        return 0;
    }

    public override Mtl GetSubMtl(int i)
    {
        return null;
    }

    public override void SetSubMtl(int i, Mtl m) { }

    public override int VPDisplaySubMtl()
    {
        return -1;
    }

    public override int NumSubTexmaps()
    {
        return 8;
    }

    public override Texmap GetSubTexmap(int i)
    {
        // Unlike GetReference, this performs no range check, so callers must pass 0 to 7.
        return subTexmaps[i];
    }

    public override void SetSubTexmap(int i, Texmap m)
    {
        // Storing texture i through ReplaceReference at i + 9 keeps it in the slot that
        // GetReference and SubAnim read.
        ReplaceReference(i + 9, m, true);
        // The UI is refreshed only for valid slots 0 to 7, and only after the reference has been
        // replaced.
        if (i >= 0 && i <= 7)
        {
            // Invalidates every entry of the maps parameter (index -1), then has the dialog
            // procedure redraw map slot i.
            PluginEntry.ThePlugin.MaterialParamBlockDesc.InvalidateUI(RWMaxPlugin.MapsParamId, -1);
            PluginEntry.ThePlugin.MaterialDlgProc.UpdateMap(i, 0, -1);
        }
    }

    public void PreShade(ShadeContext sc, IReshadeFragment pFrag) { }

    public void PostShade(ShadeContext sc, IReshadeFragment pFrag, ref int nextTexIndex, IllumParams ip) { }
}
