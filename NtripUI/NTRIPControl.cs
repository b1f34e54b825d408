using System.Windows.Forms;

namespace NtripUI
{
    /// <summary>
    /// The NTRIP tab's control. Nothing gives it a job yet, so it only says so.
    /// </summary>
    public class NTRIPControl : UserControl
    {
        public NTRIPControl()
        {
            Controls.Add(new Label
            {
                Name = "infoLabel",
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "No NTRIP connection is available."
            });
        }

        /// <summary>
        /// Called when the window closes. The control opens nothing, so there is nothing to release.
        /// </summary>
        public void Cleanup()
        {
        }
    }
}
