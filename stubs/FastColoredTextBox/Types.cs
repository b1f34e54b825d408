// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): the ranges, styles, event arguments and
// service colours the Terminal tab (TerminalUI) uses with the text box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// A place in the text: a line and a character in it.
    /// </summary>
    internal struct Place
    {
        public int iChar;
        public int iLine;

        public Place(int iChar, int iLine)
        {
            this.iChar = iChar;
            this.iLine = iLine;
        }

        public static bool operator <(Place a, Place b)
        {
            return a.iLine < b.iLine || (a.iLine == b.iLine && a.iChar < b.iChar);
        }

        public static bool operator >(Place a, Place b)
        {
            return b < a;
        }
    }

    /// <summary>
    /// A part of the text, from Start up to (not including) End.
    /// </summary>
    public class Range
    {
        private readonly FastColoredTextBox tb;
        internal Place Start;
        internal Place End;

        internal Range(FastColoredTextBox tb, Place start, Place end)
        {
            this.tb = tb;
            Start = start;
            End = end;
        }

        /// <summary>
        /// Gives every match of the pattern in the range the style. Matches are looked for line
        /// by line.
        /// </summary>
        public void SetStyle(Style style, Regex regex)
        {
            ushort bit = (ushort)(1 << tb.GetStyleIndex(style));
            ForEachLine((line, from, to) =>
            {
                foreach (Match match in regex.Matches(line.Text.Substring(from, to - from)))
                {
                    for (int i = from + match.Index; i < from + match.Index + match.Length; i++)
                    {
                        line.Styles[i] |= bit;
                    }
                }
            });
            tb.Invalidate();
        }

        /// <summary>
        /// Takes the style off every character of the range.
        /// </summary>
        public void ClearStyle(Style style)
        {
            int index = tb.Styles.IndexOf(style);
            if (index == -1)
            {
                return;
            }
            ushort keep = (ushort)~(1 << index);
            ForEachLine((line, from, to) =>
            {
                for (int i = from; i < to; i++)
                {
                    line.Styles[i] &= keep;
                }
            });
            tb.Invalidate();
        }

        // Calls the action with each line of the range and the characters of it that are inside.
        private void ForEachLine(Action<FastColoredTextBox.Line, int, int> action)
        {
            for (int iLine = Start.iLine; iLine <= End.iLine && iLine < tb.Lines.Count; iLine++)
            {
                FastColoredTextBox.Line line = tb.Lines[iLine];
                int from = iLine == Start.iLine ? Math.Min(Start.iChar, line.Text.Length) : 0;
                int to = iLine == End.iLine ? Math.Min(End.iChar, line.Text.Length) : line.Text.Length;
                if (to > from)
                {
                    action(line, from, to);
                }
            }
        }
    }

    /// <summary>
    /// How a piece of text is drawn.
    /// </summary>
    public abstract class Style
    {
        internal abstract void Draw(Graphics graphics, Font font, Color foreColor, string text, RectangleF area);
    }

    /// <summary>
    /// Text drawn with its own colour, background and font style. A null brush leaves the text
    /// box's own colour.
    /// </summary>
    public class TextStyle : Style
    {
        private readonly Brush foreBrush;
        private readonly Brush backgroundBrush;
        private readonly FontStyle fontStyle;
        private Font baseFont;
        private Font styledFont;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            this.foreBrush = foreBrush;
            this.backgroundBrush = backgroundBrush;
            this.fontStyle = fontStyle;
        }

        internal override void Draw(Graphics graphics, Font font, Color foreColor, string text, RectangleF area)
        {
            if (backgroundBrush != null)
            {
                graphics.FillRectangle(backgroundBrush, area);
            }
            if (font != baseFont)
            {
                baseFont = font;
                styledFont = font.Style == fontStyle ? font : new Font(font, fontStyle);
            }
            using (Brush textBrush = foreBrush == null ? new SolidBrush(foreColor) : null)
            {
                graphics.DrawString(text, styledFont, foreBrush ?? textBrush, area.Location, StringFormat.GenericTypographic);
            }
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The whole lines the change touched.
        /// </summary>
        public Range ChangedRange { get; }

        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }
    }

    /// <summary>
    /// What a hot key does; the text box's Hotkeys text maps keys to these.
    /// </summary>
    public enum FCTBAction
    {
        FindChar,
        FindForward
    }

    public class ShortcutEventArgs : EventArgs
    {
        public readonly FCTBAction action;

        public ShortcutEventArgs(FCTBAction action)
        {
            this.action = action;
        }
    }

    /// <summary>
    /// The colours of the text box's own marks: the line numbers. Written as a colour name, e.g.
    /// "Teal".
    /// </summary>
    [TypeConverter(typeof(ServiceColorsConverter))]
    public class ServiceColors
    {
        public Color LineNumberColor = Color.Teal;
    }

    internal class ServiceColorsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return new ServiceColors { LineNumberColor = (Color)new ColorConverter().ConvertFromInvariantString(text) };
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
