/*
 * Registers two plugin classes with the host: a material whose descriptor creates RWMaterial
 * instances, and a global utility plugin. The utility's Control call with id 0 opens the options
 * dialog through the shared plugin instance. Confirming that dialog with OK reapplies the log
 * level.
 */
using System;
using RWMaxPluginNET;

public class RWMaterialClassDesc : ClassDesc2
{
    public override IntPtr HInstance()
    {
        return PluginEntry.hInstance;
    }

    public override int IsPublic()
    {
        return 1;
    }

    /// <summary>
    /// The material receives this descriptor together with the loading flag.
    /// </summary>
    public override object Create(int loading)
    {
        return new RWMaterial(this, loading);
    }

    public override string ClassName()
    {
        return PluginEntry.GetString(103);
    }

    public override uint SuperClassID()
    {
        return 3072u;
    }
}

public partial class RWMaxPlugin
{
    public void ShowOptionsDialog()
    {
        using (RWOptionsForm form = new RWOptionsForm())
        {
            // The log level is refreshed only when the dialog closes with OK; the using block
            // disposes the form on every path.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PluginEntry.ThePlugin.UpdateLogLevel();
            }
        }
    }
}

public class RWMaxPluginGUP : GUP
{
    public override int Control(int id)
    {
        // Only command id 0 is handled: it opens the options dialog and returns 1, while any other
        // id returns 0.
        if (id == 0)
        {
            PluginEntry.ThePlugin.ShowOptionsDialog();
            return 1;
        }
        else
        {
            return 0;
        }
    }
}

public class RWMaxPluginGUPClassDesc : ClassDesc
{
    public override int IsPublic()
    {
        return 1;
    }

    public override object Create(int loading)
    {
        return new RWMaxPluginGUP();
    }

    public override string ClassName()
    {
        return PluginEntry.GetString(150);
    }

    public override uint SuperClassID()
    {
        return 4320u;
    }

    public override Class_ID ClassID()
    {
        return new Class_ID(345135546, 1194148802);
    }

    public override int NeedsToSave()
    {
        return 1;
    }
}
