using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// Places windows relative to the window that opens them.
    /// </summary>
    public static class PositionForms
    {
        /// <summary>
        /// How far a child window is stepped down and right from its parent, so windows opened
        /// from one another do not cover each other exactly.
        /// </summary>
        public enum PositionStage
        {
            NEXT = 1,
            StageThree = 3
        }

        private const int StageOffset = 30;

        /// <summary>
        /// The top left corner that centres the child over the parent's window, stepped by the
        /// stage and kept on the parent's screen.
        /// </summary>
        public static Point GetChildFormPosition(Control parent, Form child, PositionStage stage)
        {
            Control window = parent.FindForm() ?? parent;
            Rectangle area = window.RectangleToScreen(window.ClientRectangle);
            int step = (int)stage * StageOffset;
            Point position = new Point(area.X + (area.Width - child.Width) / 2 + step, area.Y + (area.Height - child.Height) / 2 + step);
            Rectangle screen = Screen.FromControl(window).WorkingArea;
            position.X = System.Math.Max(screen.Left, System.Math.Min(position.X, screen.Right - child.Width));
            position.Y = System.Math.Max(screen.Top, System.Math.Min(position.Y, screen.Bottom - child.Height));
            return position;
        }

        /// <summary>
        /// Moves the form to the point when the point lies on a screen.
        /// </summary>
        public static void PositionForm(Form form, Point location)
        {
            if (Screen.AllScreens.Any(s => s.WorkingArea.Contains(location)))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = location;
            }
        }

        public static void ResizeForm(Form form, Size size)
        {
            form.Size = size;
        }

        public static void PositionChildForm(Control parent, Form child)
        {
            child.StartPosition = FormStartPosition.Manual;
            child.Location = GetChildFormPosition(parent, child, PositionStage.NEXT);
        }
    }
}
