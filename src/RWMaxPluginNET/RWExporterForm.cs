using System;
using System.Windows.Forms;

namespace RWMaxPluginNET
{
    /// <summary>
    /// The export log window. The plug-in keeps a single one, from LibInitialize to LibShutdown.
    /// </summary>
    public class RWExporterForm : Form
    {
        public static RWExporterForm Instance { get; private set; }

        private readonly TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        private RWExporterForm()
        {
            Text = "Export log";
            ClientSize = new System.Drawing.Size(480, 320);
            Controls.Add(log);
        }

        public static void Initialise()
        {
            if (Instance == null)
            {
                Instance = new RWExporterForm();
            }
        }

        public static void Uninitialise()
        {
            if (Instance != null)
            {
                Instance.Dispose();
                Instance = null;
            }
        }

        /// <summary>
        /// Adds the line to the log and shows the window.
        /// </summary>
        public void WriteLine(string line)
        {
            log.AppendText(line + Environment.NewLine);
            Show();
        }
    }
}
