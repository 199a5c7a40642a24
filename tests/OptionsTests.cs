/*
 * Tests the utility plug-in's Control entry point. Control(0) shows the modal options form, and a
 * timer answers it from inside the form's message loop. OK stores the chosen log level on the
 * plug-in, while Cancel leaves it unchanged.
 */
using System.Linq;
using System.Windows.Forms;
using RWMaxPluginNET;
using Xunit;

public class OptionsTests : PluginTest
{
    // Answers the modal options dialog from inside its message loop: sets the level, then clicks a button.
    private static int ControlAnswering(GUP gup, int level, bool ok)
    {
        // A Windows Forms timer ticks through the message loop, so it fires while the modal form
        // is running.
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                RWOptionsForm form = Application.OpenForms.OfType<RWOptionsForm>().FirstOrDefault();
                if (form != null)
                {
                    // Stopping first keeps further ticks from acting while the click closes the
                    // form.
                    timer.Stop();
                    // Single throws unless the form has exactly one NumericUpDown.
                    form.Controls.OfType<NumericUpDown>().Single().Value = level;
                    ((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
                }
            };
            timer.Start();
            // Control returns only after the form has closed.
            return gup.Control(0);
        }
    }

    [Fact]
    public void ControlZeroOpensTheOptionsAndOkUpdatesTheLogLevel()
    {
        GUP gup = Assert.IsType<RWMaxPluginGUP>(PluginEntry.LibClassDesc(1).Create(0));
        Assert.Equal(4320u, PluginEntry.LibClassDesc(1).SuperClassID());
        // Each call returns 1. OK with 2 sets the level to 2, Cancel with 3 keeps it at 2, and OK
        // with 0 sets it to 0.
        Assert.Equal(1, ControlAnswering(gup, 2, true));
        Assert.Equal(2, PluginEntry.ThePlugin.LogLevel);
        Assert.Equal(1, ControlAnswering(gup, 3, false));
        Assert.Equal(2, PluginEntry.ThePlugin.LogLevel);
        Assert.Equal(1, ControlAnswering(gup, 0, true));
        Assert.Equal(0, PluginEntry.ThePlugin.LogLevel);
    }

    [Fact]
    public void OtherControlIdsOpenNothing()
    {
        GUP gup = (GUP)PluginEntry.LibClassDesc(1).Create(0);
        // No timer runs here, so if the form opened the test would hang. Instead Control returns 0
        // and no form is open.
        Assert.Equal(0, gup.Control(1));
        Assert.Empty(Application.OpenForms.OfType<RWOptionsForm>());
    }
}
