// Stand-in for ScottPlot 4's Plot, Axis, MarkerShape and LineStyle, written from what
// GPSDiagnosticUI calls. Keeps what is added so it can be read back and draws it plainly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using ScottPlot.Plottable;

namespace ScottPlot
{
    public enum MarkerShape
    {
        filledCircle
    }

    public enum LineStyle
    {
        Solid,
        Dash,
        DashDotDot
    }

    public class Axis
    {
        public bool IsVisible { get; private set; } = true;

        public void Hide(bool hidden)
        {
            IsVisible = !hidden;
        }
    }

    /// <summary>
    /// The items of one plot in the order added (drawn in that order) and the view around them.
    /// </summary>
    public class Plot
    {
        private readonly List<IPlottable> plottables = new List<IPlottable>();

        private string title;
        private bool titleBold;
        private bool scaleLock;

        /// <summary>
        /// Set by AxisAuto. Until then every render fits the view to the data.
        /// </summary>
        private double[] limits;

        public Axis XAxis { get; } = new Axis();
        public Axis YAxis { get; } = new Axis();
        public Axis YAxis2 { get; } = new Axis();

        /// <summary>
        /// markerShape is ignored in this stub, so every marker is drawn as a filled circle, while
        /// ScottPlot 4 draws the shape that is passed.
        /// </summary>
        public ScatterPlot AddScatter(double[] xs, double[] ys, Color color, float lineWidth, float markerSize, MarkerShape markerShape, LineStyle lineStyle)
        {
            return Add(new ScatterPlot(xs, ys, color, lineWidth, markerSize, lineStyle));
        }

        public ScatterPlot AddScatterLines(double[] xs, double[] ys, Color color, float lineWidth, LineStyle lineStyle)
        {
            return Add(new ScatterPlot(xs, ys, color, lineWidth, 0, lineStyle));
        }

        public Ellipse AddEllipse(double x, double y, double xRadius, double yRadius, Color color, float lineWidth, LineStyle lineStyle)
        {
            return Add(new Ellipse(x, y, xRadius, yRadius, color, lineWidth, lineStyle));
        }

        public Text AddText(string label, double x, double y, Color color)
        {
            return Add(new Text(label, x, y, color));
        }

        public Crosshair AddCrosshair(double x, double y)
        {
            return Add(new Crosshair(x, y));
        }

        private T Add<T>(T plottable) where T : IPlottable
        {
            lock (plottables)
            {
                plottables.Add(plottable);
            }
            return plottable;
        }

        /// <summary>
        /// Removing an item the plot does not hold (or null) changes nothing.
        /// </summary>
        public void Remove(IPlottable plottable)
        {
            lock (plottables)
            {
                plottables.Remove(plottable);
            }
        }

        public IPlottable[] GetPlottables()
        {
            lock (plottables)
            {
                return plottables.ToArray();
            }
        }

        public void AxisAuto()
        {
            limits = DataLimits();
        }

        public void AxisScaleLock(bool enable)
        {
            scaleLock = enable;
        }

        public void Title(string label, bool bold)
        {
            title = label;
            titleBold = bold;
        }

        /// <summary>
        /// xMin, xMax, yMin, yMax of everything held, with a 5% margin; -1..1 when nothing has a size.
        /// </summary>
        private double[] DataLimits()
        {
            double[] l = { double.PositiveInfinity, double.NegativeInfinity, double.PositiveInfinity, double.NegativeInfinity };
            foreach (IPlottable p in GetPlottables())
            {
                p.Fit(ref l[0], ref l[1], ref l[2], ref l[3]);
            }

            for (int i = 0; i < 4; i += 2)
            {
                if (l[i] > l[i + 1])
                {
                    l[i] = -1;
                    l[i + 1] = 1;
                }
                else if (l[i] == l[i + 1])
                {
                    l[i] -= 1;
                    l[i + 1] += 1;
                }
                double margin = (l[i + 1] - l[i]) * 0.05;
                l[i] -= margin;
                l[i + 1] += margin;
            }
            return l;
        }

        /// <summary>
        /// Draws the title, the visible axes' end values and every item on a white picture of the given size.
        /// </summary>
        public void Render(Graphics g, int width, int height)
        {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 10, titleBold ? FontStyle.Bold : FontStyle.Regular))
            {
                float top = 4, left = 4, right = 4, bottom = 4;
                if (title != null)
                {
                    SizeF size = g.MeasureString(title, titleFont);
                    g.DrawString(title, titleFont, Brushes.Black, (width - size.Width) / 2, 2);
                    top += size.Height;
                }
                if (XAxis.IsVisible) bottom += font.Height;
                if (YAxis.IsVisible) left += 6 * font.Height;
                if (YAxis2.IsVisible) right += 6;

                PlotArea area = new PlotArea(limits ?? DataLimits(), new RectangleF(left, top, width - left - right, height - top - bottom), scaleLock);
                if (area.Pixels.Width < 1 || area.Pixels.Height < 1)
                {
                    return;
                }

                g.DrawRectangle(Pens.Black, area.Pixels.X, area.Pixels.Y, area.Pixels.Width, area.Pixels.Height);
                // This stub writes only the two end values of each visible axis, while ScottPlot 4
                // also draws tick marks, tick labels and grid lines.
                if (XAxis.IsVisible)
                {
                    g.DrawString(area.XMin.ToString("G4"), font, Brushes.Black, area.Pixels.Left, area.Pixels.Bottom);
                    string xMax = area.XMax.ToString("G4");
                    g.DrawString(xMax, font, Brushes.Black, area.Pixels.Right - g.MeasureString(xMax, font).Width, area.Pixels.Bottom);
                }
                if (YAxis.IsVisible)
                {
                    g.DrawString(area.YMax.ToString("G4"), font, Brushes.Black, 2, area.Pixels.Top);
                    g.DrawString(area.YMin.ToString("G4"), font, Brushes.Black, 2, area.Pixels.Bottom - font.Height);
                }

                g.SetClip(area.Pixels);
                foreach (IPlottable p in GetPlottables())
                {
                    p.Render(g, area, font);
                }
                g.ResetClip();
            }
        }

        internal static Pen MakePen(Color color, float width, LineStyle lineStyle)
        {
            Pen pen = new Pen(color, width);
            pen.DashStyle = lineStyle == LineStyle.Dash ? DashStyle.Dash : lineStyle == LineStyle.DashDotDot ? DashStyle.DashDotDot : DashStyle.Solid;
            return pen;
        }
    }

    /// <summary>
    /// Where the data range lies in the picture.
    /// </summary>
    public class PlotArea
    {
        public double XMin { get; }
        public double XMax { get; }
        public double YMin { get; }
        public double YMax { get; }
        public RectangleF Pixels { get; }

        /// <summary>
        /// With scaleLock one unit is as many pixels across as up: the narrower range is widened about its middle.
        /// </summary>
        public PlotArea(double[] limits, RectangleF pixels, bool scaleLock)
        {
            XMin = limits[0];
            XMax = limits[1];
            YMin = limits[2];
            YMax = limits[3];
            Pixels = pixels;

            if (scaleLock && pixels.Width > 0 && pixels.Height > 0)
            {
                double unitsPerPixel = Math.Max((XMax - XMin) / pixels.Width, (YMax - YMin) / pixels.Height);
                double xMid = (XMin + XMax) / 2, yMid = (YMin + YMax) / 2;
                XMin = xMid - unitsPerPixel * pixels.Width / 2;
                XMax = xMid + unitsPerPixel * pixels.Width / 2;
                YMin = yMid - unitsPerPixel * pixels.Height / 2;
                YMax = yMid + unitsPerPixel * pixels.Height / 2;
            }
        }

        public PointF ToPixel(double x, double y)
        {
            return new PointF(
                (float)(Pixels.Left + (x - XMin) / (XMax - XMin) * Pixels.Width),
                (float)(Pixels.Bottom - (y - YMin) / (YMax - YMin) * Pixels.Height));
        }
    }
}
