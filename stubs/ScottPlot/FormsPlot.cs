// Stand-in for ScottPlot 4's FormsPlot (a Windows Forms control showing one Plot), written from
// what GPSDiagnosticUI calls: Plot, Configuration and Refresh(lowQuality, skipIfCurrentlyRendering).
using System.Drawing;
using System.Windows.Forms;

namespace ScottPlot
{
    /// <summary>
    /// Shows the picture Refresh draws. Refresh draws at once on the calling thread, so a caller
    /// may hold its own lock around it.
    /// </summary>
    public class FormsPlot : UserControl
    {
        public Plot Plot { get; } = new Plot();

        public Configuration Configuration { get; } = new Configuration();

        public FormsPlot()
        {
            BackgroundImageLayout = ImageLayout.None;
        }

        public void Refresh(bool lowQuality, bool skipIfCurrentlyRendering)
        {
            if (ClientSize.Width < 1 || ClientSize.Height < 1)
            {
                return;
            }

            Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Plot.Render(g, bitmap.Width, bitmap.Height);
            }

            Image old = BackgroundImage;
            BackgroundImage = bitmap;
            old?.Dispose();
            Invalidate();
        }
    }

    /// <summary>
    /// Settings of the control. The stand-in has no mouse handling, so Pan and Zoom are only kept.
    /// </summary>
    public class Configuration
    {
        public bool WarnIfRenderNotCalledManually = true;
        public bool Pan = true;
        public bool Zoom = true;
    }
}
