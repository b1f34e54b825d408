using System.Windows.Forms;

namespace LogSearchUI
{
    /// <summary>
    /// The Search tab's control. Nothing gives it a job yet, so it only says so.
    /// </summary>
    public class LogFinder : UserControl
    {
        public LogFinder()
        {
            Controls.Add(new Label
            {
                Name = "infoLabel",
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "No log search is available."
            });
        }
    }
}
