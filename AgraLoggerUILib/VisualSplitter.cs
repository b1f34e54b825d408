using System.Drawing;
using System.Windows.Forms;

namespace AgraLoggerUILib
{
    /// <summary>
    /// A SplitContainer whose splitter bar is drawn as a visible line.
    /// </summary>
    public class VisualSplitter : SplitContainer
    {
        private Color _splitterColour = SystemColors.ControlDark;
        private int _splitterThickness = 3;

        public Color SplitterColour
        {
            get { return _splitterColour; }
            set { _splitterColour = value; Invalidate(); }
        }

        public int SplitterThickness
        {
            get { return _splitterThickness; }
            set { _splitterThickness = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_splitterColour, _splitterThickness))
            {
                Rectangle bar = SplitterRectangle;
                if (Orientation == Orientation.Vertical)
                    e.Graphics.DrawLine(pen, bar.X + bar.Width / 2, bar.Top, bar.X + bar.Width / 2, bar.Bottom);
                else
                    e.Graphics.DrawLine(pen, bar.Left, bar.Y + bar.Height / 2, bar.Right, bar.Y + bar.Height / 2);
            }
        }
    }
}
