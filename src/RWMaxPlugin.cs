using System;
using RWMaxPluginNET;

/// <summary>
/// The plug-in object that LibInitialize builds: the class descriptors it hands to the host, the
/// material's param block description and dialog procedures, and the chosen log level.
/// </summary>
public partial class RWMaxPlugin : IDisposable
{
    // Parameter 17 of the material's block is the table of its 8 maps.
    internal const short MapsParamId = 17;

    public readonly RWMaterialClassDesc MaterialClassDesc = new RWMaterialClassDesc();
    public readonly RWMaxPluginGUPClassDesc GupClassDesc = new RWMaxPluginGUPClassDesc();
    public readonly RWSceneExportGeometryDesc GeometryExportClassDesc = new RWSceneExportGeometryDesc();
    public readonly RWSceneExportAnimationDesc AnimationExportClassDesc = new RWSceneExportAnimationDesc();
    public readonly ParamBlockDesc2 MaterialParamBlockDesc;
    public readonly RWMaterialDlgProc MaterialDlgProc = new RWMaterialDlgProc();
    public readonly RWMaterialSlotDlgProc MaterialSlotDlgProc = new RWMaterialSlotDlgProc();
    public int LogLevel;

    public RWMaxPlugin()
    {
        MaterialParamBlockDesc = new ParamBlockDesc2(0, MaterialClassDesc);
        MaterialParamBlockDesc.AddParameter(MapsParamId, new RWMapAccessor());
        // The tab dialog is the block's map 0 and the slot rollup its map 1.
        MaterialClassDesc.SetUserDlgProc(MaterialParamBlockDesc, MaterialDlgProc);
        MaterialClassDesc.SetUserDlgProc(MaterialParamBlockDesc, 1, MaterialSlotDlgProc);
    }

    /// <summary>
    /// Reads the log level that the options dialog keeps.
    /// </summary>
    public void UpdateLogLevel()
    {
        LogLevel = RWOptionsForm.LogLevel;
    }

    /// <summary>
    /// Releases the dialog procedures the plug-in owns; all else it holds is managed.
    /// </summary>
    public void Dispose()
    {
        MaterialDlgProc.DeleteThis();
        MaterialSlotDlgProc.DeleteThis();
    }
}
