using System.Windows.Forms;

namespace RWMaxPluginNET
{
    /// <summary>
    /// The modal options dialog: it chooses the export log level. OK keeps the choice in LogLevel,
    /// where the plug-in reads it; Cancel leaves LogLevel as it was.
    /// </summary>
    public class RWOptionsForm : Form
    {
        public static int LogLevel { get; private set; }

        private readonly NumericUpDown level = new NumericUpDown { Minimum = 0, Maximum = 3, Left = 100, Top = 12, Width = 60 };

        public RWOptionsForm()
        {
            Text = "Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(200, 84);
            level.Value = LogLevel;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 12, Top = 48 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 100, Top = 48 };
            ok.Click += (sender, e) => LogLevel = (int)level.Value;
            Controls.Add(new Label { Text = "Log level", Left = 12, Top = 14, Width = 80 });
            Controls.Add(level);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
