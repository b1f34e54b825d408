// Stand-in for ScottPlot 4's plottables (namespace ScottPlot.Plottable) that GPSDiagnosticUI
// adds: scatter lines, ellipses, texts, crosshairs, and the DataStreamer type it declares.
using System;
using System.Drawing;

namespace ScottPlot.Plottable
{
    /// <summary>
    /// Anything a Plot holds and draws.
    /// </summary>
    public interface IPlottable
    {
        /// <summary>
        /// Widens the given range so it holds this item; an item without a size leaves it as it is.
        /// </summary>
        void Fit(ref double xMin, ref double xMax, ref double yMin, ref double yMax);

        void Render(Graphics g, PlotArea area, Font font);
    }

    /// <summary>
    /// Points joined by lines. It holds the caller's arrays, so what they hold at render time is drawn.
    /// </summary>
    public class ScatterPlot : IPlottable
    {
        public enum NanBehavior
        {
            Gap
        }

        /// <summary>
        /// Gap: a NaN point is left out and the line is broken there.
        /// </summary>
        public NanBehavior OnNaN = NanBehavior.Gap;

        public double[] Xs { get; }
        public double[] Ys { get; }
        public Color Color { get; }
        public float LineWidth { get; }
        public float MarkerSize { get; }
        public LineStyle LineStyle { get; }

        public ScatterPlot(double[] xs, double[] ys, Color color, float lineWidth, float markerSize, LineStyle lineStyle)
        {
            Xs = xs;
            Ys = ys;
            Color = color;
            LineWidth = lineWidth;
            MarkerSize = markerSize;
            LineStyle = lineStyle;
        }

        public void Fit(ref double xMin, ref double xMax, ref double yMin, ref double yMax)
        {
            for (int i = 0; i < Math.Min(Xs.Length, Ys.Length); i++)
            {
                if (double.IsNaN(Xs[i]) || double.IsNaN(Ys[i]))
                {
                    continue;
                }
                xMin = Math.Min(xMin, Xs[i]);
                xMax = Math.Max(xMax, Xs[i]);
                yMin = Math.Min(yMin, Ys[i]);
                yMax = Math.Max(yMax, Ys[i]);
            }
        }

        public void Render(Graphics g, PlotArea area, Font font)
        {
            using (Pen pen = Plot.MakePen(Color, LineWidth, LineStyle))
            using (Brush brush = new SolidBrush(Color))
            {
                PointF? last = null;
                PointF? lastMarker = null;
                for (int i = 0; i < Math.Min(Xs.Length, Ys.Length); i++)
                {
                    if (double.IsNaN(Xs[i]) || double.IsNaN(Ys[i]))
                    {
                        last = null;
                        continue;
                    }

                    PointF p = area.ToPixel(Xs[i], Ys[i]);
                    if (last.HasValue && last.Value != p)
                    {
                        g.DrawLine(pen, last.Value, p);
                    }
                    // Many points fall on one pixel: each pixel gets one marker.
                    if (MarkerSize > 0 && lastMarker != p)
                    {
                        g.FillEllipse(brush, p.X - MarkerSize, p.Y - MarkerSize, 2 * MarkerSize, 2 * MarkerSize);
                        lastMarker = p;
                    }
                    last = p;
                }
            }
        }
    }

    public class Ellipse : IPlottable
    {
        public double X { get; }
        public double Y { get; }
        public double RadiusX { get; }
        public double RadiusY { get; }
        public Color Color { get; }
        public float LineWidth { get; }
        public LineStyle LineStyle { get; }

        public Ellipse(double x, double y, double xRadius, double yRadius, Color color, float lineWidth, LineStyle lineStyle)
        {
            X = x;
            Y = y;
            RadiusX = xRadius;
            RadiusY = yRadius;
            Color = color;
            LineWidth = lineWidth;
            LineStyle = lineStyle;
        }

        public void Fit(ref double xMin, ref double xMax, ref double yMin, ref double yMax)
        {
            xMin = Math.Min(xMin, X - RadiusX);
            xMax = Math.Max(xMax, X + RadiusX);
            yMin = Math.Min(yMin, Y - RadiusY);
            yMax = Math.Max(yMax, Y + RadiusY);
        }

        public void Render(Graphics g, PlotArea area, Font font)
        {
            PointF topLeft = area.ToPixel(X - RadiusX, Y + RadiusY);
            PointF bottomRight = area.ToPixel(X + RadiusX, Y - RadiusY);
            using (Pen pen = Plot.MakePen(Color, LineWidth, LineStyle))
            {
                g.DrawEllipse(pen, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
            }
        }
    }

    public class Text : IPlottable
    {
        public string Label { get; }
        public double X { get; }
        public double Y { get; }
        public Color Color { get; }

        public Text(string label, double x, double y, Color color)
        {
            Label = label;
            X = x;
            Y = y;
            Color = color;
        }

        public void Fit(ref double xMin, ref double xMax, ref double yMin, ref double yMax)
        {
            xMin = Math.Min(xMin, X);
            xMax = Math.Max(xMax, X);
            yMin = Math.Min(yMin, Y);
            yMax = Math.Max(yMax, Y);
        }

        public void Render(Graphics g, PlotArea area, Font font)
        {
            using (Brush brush = new SolidBrush(Color))
            {
                g.DrawString(Label, font, brush, area.ToPixel(X, Y));
            }
        }
    }

    /// <summary>
    /// A vertical and a horizontal line through one point, across the whole view.
    /// </summary>
    public class Crosshair : IPlottable
    {
        public double X { get; }
        public double Y { get; }

        public Crosshair(double x, double y)
        {
            X = x;
            Y = y;
        }

        public void Fit(ref double xMin, ref double xMax, ref double yMin, ref double yMax)
        {
        }

        public void Render(Graphics g, PlotArea area, Font font)
        {
            PointF p = area.ToPixel(X, Y);
            using (Pen pen = new Pen(Color.Red) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                g.DrawLine(pen, p.X, area.Pixels.Top, p.X, area.Pixels.Bottom);
                g.DrawLine(pen, area.Pixels.Left, p.Y, area.Pixels.Right, p.Y);
            }
        }
    }

    /// <summary>
    /// A series of values fed one at a time. GPSDiagnosticUI never creates one and nothing reads
    /// the values, so Add keeps none.
    /// </summary>
    public class DataStreamer
    {
        public void Add(double value)
        {
        }
    }
}
