using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The Bridge Diagnostics tab's control. Nothing gives it a job yet, so it only says so.
    /// </summary>
    public class BridgeDiagnostic : UserControl
    {
        private Label infoLabel;

        public BridgeDiagnostic()
        {
            infoLabel = new Label
            {
                Name = "infoLabel",
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "No bridge diagnostics are available."
            };
            Controls.Add(infoLabel);
        }
    }
}
