using System.Windows.Forms;

namespace DevUI
{
    /// <summary>
    /// The Developer tab's control. Nothing gives it a job yet, so it only says so.
    /// </summary>
    public class DevControl : UserControl
    {
        public DevControl()
        {
            Controls.Add(new Label
            {
                Name = "infoLabel",
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "No developer tools are available."
            });
        }
    }
}
