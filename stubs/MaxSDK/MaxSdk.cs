// Stand-in for the 3D modelling host's SDK (the host is not on these machines): the base classes and
// values the plug-in derives from or calls, with only the members it uses. The host's own work that the
// plug-in relies on (references, param blocks and their accessors) is done here for real and small.
using System;
using System.Collections.Generic;

public struct Class_ID
{
    public readonly int PartA;
    public readonly int PartB;

    public Class_ID(int a, int b)
    {
        PartA = a;
        PartB = b;
    }
}

public struct Color
{
    public float r, g, b;
}

public struct Interval { }

public class ShadeContext { }

public class IllumParams { }

public class ParamDlg { }

public interface IParamMap2 { }

public interface IReshadeFragment { }

public interface ISubMap { }

public interface IReshading
{
    enum ReshadeRequirements { RR_None, RR_NeedPreshade, RR_NeedReshade }
}

public abstract class Animatable
{
    public virtual void GetClassName(ref string s) { }
    public virtual object GetInterface(uint id) { return null; }
    public virtual int NumSubs() { return 0; }
    public virtual Animatable SubAnim(int i) { return null; }
    public virtual int SubNumToRefNum(int subNum) { return -1; }
    public virtual int NumParamBlocks() { return 0; }
    public virtual IParamBlock2 GetParamBlock(int i) { return null; }
    public virtual IParamBlock2 GetParamBlockByID(short id) { return null; }
}

public abstract class ReferenceMaker : Animatable
{
    public virtual int NumRefs() { return 0; }
    public virtual ReferenceTarget GetReference(int i) { return null; }
    public virtual void SetReference(int i, ReferenceTarget rtarg) { }

    public void ReplaceReference(int i, ReferenceTarget target, bool delOld)
    {
        SetReference(i, target);
    }
}

public abstract class ReferenceTarget : ReferenceMaker { }

public abstract class MtlBase : ReferenceTarget, ISubMap
{
    public virtual void Update(int t, ref Interval valid) { }
    public virtual void Reset() { }
    public virtual int SetDlgThing(ParamDlg dlg) { return 0; }
    public virtual int NumSubTexmaps() { return 0; }
    public virtual Texmap GetSubTexmap(int i) { return null; }
    public virtual void SetSubTexmap(int i, Texmap m) { }
}

public class Texmap : MtlBase { }

public abstract class Mtl : MtlBase
{
    public abstract Color GetAmbient(int mtlNum, int backFace);
    public abstract Color GetDiffuse(int mtlNum, int backFace);
    public abstract Color GetSpecular(int mtlNum, int backFace);
    public abstract float GetShininess(int mtlNum, int backFace);
    public abstract float GetShinStr(int mtlNum, int backFace);
    public abstract void SetAmbient(Color c, int t);
    public abstract void SetDiffuse(Color c, int t);
    public abstract void SetSpecular(Color c, int t);
    public abstract void SetShininess(float v, int t);
    public abstract int NumSubMtls();
    public abstract Mtl GetSubMtl(int i);
    public abstract void SetSubMtl(int i, Mtl m);
    public abstract int VPDisplaySubMtl();
}

public class PB2Value
{
    public ReferenceTarget r;
}

public abstract class PBAccessor
{
    public enum tab_changes { tab_insert, tab_append, tab_delete, tab_ref_deleted, tab_setcount, tab_sort }

    public virtual void Set(PB2Value v, ReferenceMaker owner, short id, int tabIndex, int t) { }
}

/// <summary>
/// Describes one param block of a class: its id and, for each parameter, the accessor that hears of
/// its changes. Made for a ClassDesc2, it joins that descriptor's list.
/// </summary>
public class ParamBlockDesc2
{
    public readonly short ID;
    internal readonly Dictionary<short, PBAccessor> accessors = new Dictionary<short, PBAccessor>();

    public ParamBlockDesc2(short id, ClassDesc2 cd)
    {
        ID = id;
        cd.paramBlockDescs.Add(this);
    }

    public void AddParameter(short paramId, PBAccessor accessor)
    {
        accessors[paramId] = accessor;
    }

    // The host redraws the rollups that show the parameter; it draws nothing here.
    public void InvalidateUI(short paramId, int tabIndex) { }
}

/// <summary>
/// A param block made from a ParamBlockDesc2 for its owner.
/// </summary>
public class IParamBlock2 : ReferenceTarget
{
    public readonly ParamBlockDesc2 Desc;
    private readonly ReferenceMaker owner;

    public IParamBlock2(ParamBlockDesc2 desc, ReferenceMaker owner)
    {
        Desc = desc;
        this.owner = owner;
    }

    /// <summary>
    /// Sets entry tabIndex of a parameter, as the host does when the user picks a map; a parameter
    /// with an accessor hands the value to the accessor's Set.
    /// </summary>
    public void SetValue(short id, int t, ReferenceTarget value, int tabIndex)
    {
        if (Desc.accessors.TryGetValue(id, out PBAccessor accessor))
        {
            accessor.Set(new PB2Value { r = value }, owner, id, tabIndex, t);
        }
    }
}

public abstract class ClassDesc
{
    public virtual int IsPublic() { return 0; }
    public abstract object Create(int loading);
    public abstract string ClassName();
    public abstract uint SuperClassID();
    public virtual Class_ID ClassID() { return new Class_ID(0, 0); }
    public virtual string Category() { return ""; }
    public virtual IntPtr HInstance() { return IntPtr.Zero; }
    public virtual int NeedsToSave() { return 0; }
}

public abstract class ClassDesc2 : ClassDesc
{
    internal readonly List<ParamBlockDesc2> paramBlockDescs = new List<ParamBlockDesc2>();
    // The procedure each rollout (block description, map id) calls; the host's param map finds it here.
    private readonly Dictionary<(ParamBlockDesc2, short), ParamMap2UserDlgProc> userDlgProcs = new Dictionary<(ParamBlockDesc2, short), ParamMap2UserDlgProc>();

    public void SetUserDlgProc(ParamBlockDesc2 pbd, ParamMap2UserDlgProc proc)
    {
        SetUserDlgProc(pbd, 0, proc);
    }

    public void SetUserDlgProc(ParamBlockDesc2 pbd, short mapId, ParamMap2UserDlgProc proc)
    {
        userDlgProcs[(pbd, mapId)] = proc;
    }

    public ParamMap2UserDlgProc GetUserDlgProc(ParamBlockDesc2 pbd, short mapId = 0)
    {
        userDlgProcs.TryGetValue((pbd, mapId), out ParamMap2UserDlgProc proc);
        return proc;
    }

    /// <summary>
    /// Gives obj a fresh param block for each block description made for this class, as reference
    /// number the description's id.
    /// </summary>
    public void Reset(ReferenceMaker obj, bool updateUI, bool callSetHandlers)
    {
        foreach (ParamBlockDesc2 desc in paramBlockDescs)
        {
            obj.ReplaceReference(desc.ID, new IParamBlock2(desc, obj), true);
        }
    }
}

public abstract class ParamMap2UserDlgProc
{
    public abstract int DlgProc(int t, IParamMap2 map, IntPtr hWnd, uint msg, uint wParam, int lParam);
    public abstract void DeleteThis();
    public virtual void SetThing(ReferenceTarget m) { }
}

public abstract class GUP
{
    public abstract int Control(int id);
}

public abstract class SceneExport
{
    public abstract int ExtCount();
    public abstract uint Version();
    public abstract void ShowAbout(IntPtr hWnd);
    public virtual int SupportsOptions(int ext, uint options) { return 0; }
}
