// Stand-in for FastColoredTextBox (FastColoredTextBoxNS.FastColoredTextBox): a text box that keeps
// its text as lines, draws it with line numbers and with the styles regex matches gave it, scrolls,
// wraps words, and has a find dialog, a go-to-line dialog and hot keys. Only the members the
// Terminal tab (TerminalUI) and its Designer use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : UserControl, ISupportInitialize
    {
        internal class Line
        {
            public string Text = "";
            /// <summary>
            /// One mask per character: bit i set means Styles[i] of the text box applies.
            /// </summary>
            public ushort[] Styles = new ushort[0];
        }

        /// <summary>
        /// A row on screen: a whole line, or a part of one when words wrap.
        /// </summary>
        private struct Row
        {
            public int iLine;
            public int start;
            public int length;
        }

        internal readonly List<Line> Lines = new List<Line> { new Line() };
        internal readonly List<Style> Styles = new List<Style>();
        private readonly List<Row> rows = new List<Row>();
        private int[] firstRowOfLine = new int[0];
        private int longestRow;
        private int firstRow;
        private int firstColumn;
        private Place selectionStart;
        private Place selectionEnd;
        private bool selecting;
        private bool initializing;
        private bool syncingScrollBars;
        private bool findCharWaiting;
        private Regex lastFind;
        private FindDialog findDialog;
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        /// <summary>
        /// The library's hot key map starts with default bindings, such as Ctrl+F for the find
        /// dialog and Ctrl+C for copy, and the Hotkeys getter gives them back; here the map starts
        /// empty, so only keys set through Hotkeys do anything and no key copies to the clipboard.
        /// </summary>
        private readonly Dictionary<Keys, FCTBAction> hotkeys = new Dictionary<Keys, FCTBAction>();
        private string hotkeysText = "";
        private bool wordWrap;
        private int lineInterval;
        // The font text is drawn with and the width of its character cells.
        private Font drawFont;
        private float cellWidth = 8;

        /// <summary>
        /// Raised after a hot key's action ran.
        /// </summary>
        public event EventHandler<ShortcutEventArgs> ShortCutTriggerd;

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        public FastColoredTextBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            vScroll.ValueChanged += (sender, e) =>
            {
                if (!syncingScrollBars)
                {
                    ScrollTo(vScroll.Value, firstColumn, true);
                }
            };
            hScroll.ValueChanged += (sender, e) =>
            {
                if (!syncingScrollBars)
                {
                    ScrollTo(firstRow, hScroll.Value, true);
                }
            };
            ComputeCharSize();
        }

        #region Properties set by the Designer that a read-only terminal has no use for
        public bool AllowMacroRecording { get; set; }
        public char[] AutoCompleteBracketsList { get; set; }
        public string AutoIndentCharsPatterns { get; set; }
        /// <summary>
        /// Hides the base property, which would turn on the control's own scroll bars.
        /// </summary>
        public new Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public Color BookmarkColor { get; set; }
        public int DefaultMarkerSize { get; set; }
        public bool HighlightFoldingIndicator { get; set; }
        public bool IsReplaceMode { get; set; }
        /// <summary>
        /// The library refuses edits while ReadOnly is set; this stub never takes typed text at
        /// all, so the value changes nothing.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// The library scales the drawn text by this percentage; this stub only stores it and
        /// always draws at the font's own size.
        /// </summary>
        public int Zoom { get; set; } = 100;
        #endregion

        /// <summary>
        /// Laid over the text while the control is disabled.
        /// </summary>
        public Color DisabledColor { get; set; } = Color.FromArgb(100, 180, 180, 180);

        public Color SelectionColor { get; set; } = Color.FromArgb(60, 0, 0, 255);

        /// <summary>
        /// The line between the line numbers and the text.
        /// </summary>
        public Color ServiceLinesColor { get; set; } = Color.Silver;

        public ServiceColors ServiceColors { get; set; } = new ServiceColors();

        public Padding Paddings { get; set; }

        /// <summary>
        /// Row height; worked out from the font and LineInterval.
        /// </summary>
        public int CharHeight { get; set; }

        /// <summary>
        /// Character width; worked out from the font.
        /// </summary>
        public int CharWidth { get; set; }

        /// <summary>
        /// Pixels between rows.
        /// </summary>
        public int LineInterval
        {
            get => lineInterval;
            set
            {
                lineInterval = value;
                ComputeCharSize();
            }
        }

        /// <summary>
        /// Hot keys, e.g. "Ctrl+N=FindForward, Alt+F=FindChar": key names of System.Windows.Forms.Keys
        /// joined by '+' ("Ctrl" for Control), '=', an FCTBAction name.
        /// </summary>
        public string Hotkeys
        {
            get => hotkeysText;
            set
            {
                hotkeysText = value ?? "";
                hotkeys.Clear();
                foreach (string entry in hotkeysText.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = entry.Split('=');
                    Keys keys = Keys.None;
                    foreach (string key in pair[0].Split('+'))
                    {
                        keys |= key.Trim() == "Ctrl" ? Keys.Control : (Keys)Enum.Parse(typeof(Keys), key.Trim(), true);
                    }
                    hotkeys[keys] = (FCTBAction)Enum.Parse(typeof(FCTBAction), pair[1].Trim());
                }
            }
        }

        public bool WordWrap
        {
            get => wordWrap;
            set
            {
                wordWrap = value;
                UpdateRows();
                Invalidate();
            }
        }

        public int LinesCount => Lines.Count;

        /// <summary>
        /// The whole text.
        /// </summary>
        public Range Range => new Range(this, new Place(0, 0), EndPlace);

        public override string Text
        {
            get => string.Join("\r\n", Lines.Select(line => line.Text));
            set
            {
                Lines.Clear();
                Lines.Add(new Line());
                selectionStart = selectionEnd = new Place(0, 0);
                firstRow = 0;
                firstColumn = 0;
                OnTextChanged(InsertText(new Place(0, 0), value ?? "", null));
            }
        }

        /// <summary>
        /// Adds the text at the end, in the style when one is given. Line ends may be "\r\n", "\n"
        /// or "\r".
        /// </summary>
        public void AppendText2(string text, Style style)
        {
            Place end = EndPlace;
            Range added = InsertText(end, text, style);
            OnTextChanged(new Range(this, new Place(0, end.iLine), added.End));
        }

        /// <summary>
        /// Removes the first count lines; at least one line is always kept.
        /// </summary>
        public void RemoveFirst(int count)
        {
            count = Math.Min(count, Lines.Count - 1);
            if (count <= 0)
            {
                return;
            }
            firstRow = Math.Max(0, firstRow - firstRowOfLine[count]);
            Lines.RemoveRange(0, count);
            selectionStart = selectionStart.iLine < count ? new Place(0, 0) : new Place(selectionStart.iChar, selectionStart.iLine - count);
            selectionEnd = selectionEnd.iLine < count ? new Place(0, 0) : new Place(selectionEnd.iChar, selectionEnd.iLine - count);
            OnTextChanged(new Range(this, new Place(0, 0), new Place(0, 0)));
        }

        /// <summary>
        /// Puts the caret at the end of the text and scrolls to it.
        /// </summary>
        public void GoEnd()
        {
            Select(EndPlace, EndPlace);
            ScrollTo(rows.Count, 0, false);
        }

        public void ShowFindDialog()
        {
            ShowFindDialog(null);
        }

        /// <summary>
        /// Opens the find dialog with the text to find, or with the selected text when none is
        /// given and the selection lies in one line.
        /// </summary>
        public void ShowFindDialog(string findText)
        {
            if (findDialog == null || findDialog.IsDisposed)
            {
                findDialog = new FindDialog(this);
            }
            if (findText != null)
            {
                findDialog.FindText = findText;
            }
            else if (selectionStart.iLine == selectionEnd.iLine && selectionStart.iChar != selectionEnd.iChar)
            {
                findDialog.FindText = SelectedText;
            }
            if (!findDialog.Visible)
            {
                findDialog.Show(FindForm());
            }
            findDialog.Activate();
        }

        /// <summary>
        /// Asks for a line number and selects that line.
        /// </summary>
        public void ShowGoToDialog()
        {
            using (GoToDialog dialog = new GoToDialog(LinesCount, selectionEnd.iLine + 1))
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // Lines may have been trimmed while the dialog was open.
                    int iLine = Math.Min(dialog.LineNumber - 1, Lines.Count - 1);
                    Select(new Place(0, iLine), new Place(Lines[iLine].Text.Length, iLine));
                    ShowSelection();
                }
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            UpdateRows();
        }

        /// <summary>
        /// Finds the text, ignoring case, after the selection, going round to the top, and
        /// selects it.
        /// </summary>
        internal bool Find(string text)
        {
            if (text == "")
            {
                return false;
            }
            lastFind = new Regex(Regex.Escape(text), RegexOptions.IgnoreCase);
            return FindNext(lastFind);
        }

        internal int GetStyleIndex(Style style)
        {
            int index = Styles.IndexOf(style);
            if (index == -1)
            {
                if (Styles.Count == 16)
                {
                    throw new InvalidOperationException("A text box holds at most 16 styles.");
                }
                Styles.Add(style);
                index = Styles.Count - 1;
            }
            return index;
        }

        private Place EndPlace => new Place(Lines[Lines.Count - 1].Text.Length, Lines.Count - 1);

        private float CW => Math.Max(1, cellWidth);

        private int CH => Math.Max(1, CharHeight);

        private int GutterWidth => (int)((Lines.Count.ToString().Length + 1) * CW) + 6;

        private int TextLeft => GutterWidth + Paddings.Left;

        private int VisibleRows => Math.Max(1, (ClientSize.Height - (WordWrap ? 0 : hScroll.Height) - Paddings.Vertical) / CH);

        private int VisibleColumns => Math.Max(1, (int)((ClientSize.Width - vScroll.Width - TextLeft - Paddings.Right) / CW));

        private string SelectedText
        {
            get
            {
                Place a = selectionStart < selectionEnd ? selectionStart : selectionEnd;
                Place b = selectionStart < selectionEnd ? selectionEnd : selectionStart;
                StringBuilder text = new StringBuilder();
                for (int iLine = a.iLine; iLine <= b.iLine; iLine++)
                {
                    string line = Lines[iLine].Text;
                    int from = iLine == a.iLine ? Math.Min(a.iChar, line.Length) : 0;
                    int to = iLine == b.iLine ? Math.Min(b.iChar, line.Length) : line.Length;
                    text.Append(line, from, Math.Max(0, to - from));
                    if (iLine < b.iLine)
                    {
                        text.Append("\r\n");
                    }
                }
                return text.ToString();
            }
        }

        /// <summary>
        /// Puts the text in at the place and gives the range it now covers.
        /// </summary>
        private Range InsertText(Place place, string text, Style style)
        {
            ushort mask = style == null ? (ushort)0 : (ushort)(1 << GetStyleIndex(style));
            string[] parts = Regex.Split(text, "\r\n|\n|\r");
            Line line = Lines[place.iLine];
            string tail = line.Text.Substring(place.iChar);
            ushort[] tailStyles = line.Styles.Skip(place.iChar).ToArray();
            SetLine(line, line.Text.Substring(0, place.iChar) + parts[0], line.Styles.Take(place.iChar).Concat(Enumerable.Repeat(mask, parts[0].Length)));
            for (int i = 1; i < parts.Length; i++)
            {
                Line added = new Line();
                SetLine(added, parts[i], Enumerable.Repeat(mask, parts[i].Length));
                Lines.Insert(place.iLine + i, added);
            }
            Line last = Lines[place.iLine + parts.Length - 1];
            Place end = new Place(last.Text.Length, place.iLine + parts.Length - 1);
            SetLine(last, last.Text + tail, last.Styles.Concat(tailStyles));
            return new Range(this, place, end);
        }

        private static void SetLine(Line line, string text, IEnumerable<ushort> styles)
        {
            line.Text = text;
            line.Styles = styles.ToArray();
        }

        private void OnTextChanged(Range changedRange)
        {
            UpdateRows();
            Invalidate();
            TextChanged?.Invoke(this, new TextChangedEventArgs(changedRange));
        }

        /// <summary>
        /// Splits the lines into rows; with word wrap a line breaks after the last space that
        /// fits, or at the width when there is none.
        /// </summary>
        private void UpdateRows()
        {
            if (initializing)
            {
                return;
            }
            rows.Clear();
            firstRowOfLine = new int[Lines.Count];
            longestRow = 0;
            int wrapAt = WordWrap ? VisibleColumns : int.MaxValue;
            for (int iLine = 0; iLine < Lines.Count; iLine++)
            {
                firstRowOfLine[iLine] = rows.Count;
                string text = Lines[iLine].Text;
                int start = 0;
                do
                {
                    int length = Math.Min(wrapAt, text.Length - start);
                    if (start + length < text.Length)
                    {
                        int space = text.LastIndexOf(' ', start + length - 1, length);
                        if (space > start)
                        {
                            length = space - start + 1;
                        }
                    }
                    rows.Add(new Row { iLine = iLine, start = start, length = length });
                    longestRow = Math.Max(longestRow, length);
                    start += length;
                }
                while (start < text.Length);
            }
            UpdateScrollBars();
        }

        /// <summary>
        /// Keeps the first row and column in range and the scroll bars on them.
        /// </summary>
        private void UpdateScrollBars()
        {
            syncingScrollBars = true;
            hScroll.Visible = !WordWrap;
            firstRow = Math.Max(0, Math.Min(firstRow, rows.Count - VisibleRows));
            vScroll.Maximum = Math.Max(0, rows.Count - 1);
            vScroll.LargeChange = VisibleRows;
            vScroll.Value = firstRow;
            vScroll.Enabled = rows.Count > VisibleRows;
            firstColumn = WordWrap ? 0 : Math.Max(0, Math.Min(firstColumn, longestRow - VisibleColumns + 1));
            hScroll.Maximum = longestRow;
            hScroll.LargeChange = VisibleColumns;
            hScroll.Value = firstColumn;
            hScroll.Enabled = longestRow >= VisibleColumns;
            syncingScrollBars = false;
        }

        /// <summary>
        /// Scrolls so the row and column are the first shown. Scrolling the user did raises the
        /// Scroll event.
        /// </summary>
        private void ScrollTo(int row, int column, bool byUser)
        {
            int oldRow = firstRow;
            int oldColumn = firstColumn;
            firstRow = row;
            firstColumn = column;
            UpdateScrollBars();
            Invalidate();
            if (byUser && firstRow != oldRow)
            {
                OnScroll(new ScrollEventArgs(firstRow < oldRow ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, oldRow, firstRow, ScrollOrientation.VerticalScroll));
            }
            if (byUser && firstColumn != oldColumn)
            {
                OnScroll(new ScrollEventArgs(firstColumn < oldColumn ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, oldColumn, firstColumn, ScrollOrientation.HorizontalScroll));
            }
        }

        private void Select(Place start, Place end)
        {
            selectionStart = start;
            selectionEnd = end;
            Invalidate();
        }

        /// <summary>
        /// Scrolls the start of the selection into view, to the middle when it is off screen.
        /// </summary>
        private void ShowSelection()
        {
            int row = RowOf(selectionStart);
            int newRow = row < firstRow || row >= firstRow + VisibleRows ? row - VisibleRows / 2 : firstRow;
            int newColumn = selectionStart.iChar < firstColumn || selectionStart.iChar >= firstColumn + VisibleColumns ? selectionStart.iChar - VisibleColumns / 2 : firstColumn;
            ScrollTo(newRow, newColumn, false);
        }

        private int RowOf(Place place)
        {
            int row = firstRowOfLine[place.iLine];
            while (row + 1 < rows.Count && rows[row + 1].iLine == place.iLine && rows[row + 1].start <= place.iChar)
            {
                row++;
            }
            return row;
        }

        private Place PlaceAt(Point point)
        {
            Row row = rows[Math.Max(0, Math.Min(rows.Count - 1, firstRow + (point.Y - Paddings.Top) / CH))];
            int column = (WordWrap ? 0 : Math.Min(firstColumn, row.length)) + (int)Math.Round((point.X - TextLeft) / CW);
            return new Place(row.start + Math.Max(0, Math.Min(row.length, column)), row.iLine);
        }

        /// <summary>
        /// Selects the next match after the selection; the search goes round to the top once.
        /// </summary>
        private bool FindNext(Regex regex)
        {
            int fromLine = Math.Min(selectionEnd.iLine, Lines.Count - 1);
            for (int k = 0; k <= Lines.Count; k++)
            {
                int iLine = (fromLine + k) % Lines.Count;
                string text = Lines[iLine].Text;
                Match match = regex.Match(text, k == 0 ? Math.Min(selectionEnd.iChar, text.Length) : 0);
                while (match.Success && match.Length == 0)
                {
                    match = match.NextMatch();
                }
                if (match.Success)
                {
                    Select(new Place(match.Index, iLine), new Place(match.Index + match.Length, iLine));
                    ShowSelection();
                    return true;
                }
            }
            return false;
        }

        private void DoAction(FCTBAction action)
        {
            // Only these two actions do anything in this stub; the library carries out every
            // FCTBAction, so any other action mapped in Hotkeys is silently ignored here, although
            // the key is still consumed and ShortCutTriggerd is still raised.
            switch (action)
            {
                case FCTBAction.FindChar:
                    // The next typed character is looked for.
                    findCharWaiting = true;
                    break;
                case FCTBAction.FindForward:
                    if (lastFind == null)
                    {
                        ShowFindDialog();
                    }
                    else
                    {
                        FindNext(lastFind);
                    }
                    break;
            }
        }

        private void ComputeCharSize()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Text is drawn in character cells, so a font whose letters differ in width (e.g.
                // where the font asked for is missing) is replaced by the monospace font.
                float wide = graphics.MeasureString(new string('M', 10), Font, PointF.Empty, StringFormat.GenericTypographic).Width;
                float narrow = graphics.MeasureString(new string('i', 10), Font, PointF.Empty, StringFormat.GenericTypographic).Width;
                drawFont = Math.Abs(wide - narrow) < 1 ? Font : new Font(FontFamily.GenericMonospace, Font.Size, Font.Style, Font.Unit);
                cellWidth = graphics.MeasureString(new string('M', 10), drawFont, PointF.Empty, StringFormat.GenericTypographic).Width / 10;
            }
            CharWidth = (int)Math.Round(cellWidth);
            CharHeight = drawFont.Height + lineInterval;
            UpdateRows();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ComputeCharSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateRows();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return hotkeys.ContainsKey(keyData) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            FCTBAction action;
            if (!e.Handled && hotkeys.TryGetValue(e.KeyData, out action))
            {
                DoAction(action);
                e.Handled = true;
                e.SuppressKeyPress = true;
                ShortCutTriggerd?.Invoke(this, new ShortcutEventArgs(action));
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            if (findCharWaiting)
            {
                findCharWaiting = false;
                FindNext(new Regex(Regex.Escape(e.KeyChar.ToString())));
            }
            // Typed characters are swallowed and never put into the text, while the library
            // inserts them unless ReadOnly is set; here a key press only serves the FindChar
            // search.
            e.Handled = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(firstRow - e.Delta * SystemInformation.MouseWheelScrollLines / 120, firstColumn, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // A left click always starts a new selection at the clicked place; unlike the library,
            // this stub does not extend the selection on Shift+click or select a word on double
            // click.
            if (e.Button == MouseButtons.Left)
            {
                selecting = true;
                Place place = PlaceAt(e.Location);
                Select(place, place);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selecting)
            {
                Select(selectionStart, PlaceAt(e.Location));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
        }

        /// <summary>
        /// This stub draws no caret and no current-line highlight, which the library's editor
        /// shows; only line numbers, styled text and the selection are painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Place a = selectionStart < selectionEnd ? selectionStart : selectionEnd;
            Place b = selectionStart < selectionEnd ? selectionEnd : selectionStart;
            using (StringFormat numberFormat = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Far })
            using (Brush numberBrush = new SolidBrush(ServiceColors?.LineNumberColor ?? ForeColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (Brush selectionBrush = new SolidBrush(SelectionColor))
            using (Pen servicePen = new Pen(ServiceLinesColor))
            {
                for (int r = firstRow; r < rows.Count && r <= firstRow + VisibleRows; r++)
                {
                    Row row = rows[r];
                    Line line = Lines[row.iLine];
                    int y = Paddings.Top + (r - firstRow) * CH;
                    if (row.start == 0)
                    {
                        graphics.DrawString((row.iLine + 1).ToString(), drawFont, numberBrush, new RectangleF(0, y, GutterWidth - 6, CH), numberFormat);
                    }
                    int first = row.start + (WordWrap ? 0 : Math.Min(firstColumn, row.length));
                    int end = row.start + row.length;
                    // Characters with the same styles are drawn together.
                    for (int i = first; i < end;)
                    {
                        int j = i + 1;
                        while (j < end && line.Styles[j] == line.Styles[i])
                        {
                            j++;
                        }
                        RectangleF area = new RectangleF(TextLeft + (i - first) * CW, y, (j - i) * CW, CH);
                        Style style = Styles.Where((s, index) => (line.Styles[i] & (1 << index)) != 0).LastOrDefault();
                        if (style == null)
                        {
                            graphics.DrawString(line.Text.Substring(i, j - i), drawFont, textBrush, area.Location, StringFormat.GenericTypographic);
                        }
                        else
                        {
                            style.Draw(graphics, drawFont, ForeColor, line.Text.Substring(i, j - i), area);
                        }
                        i = j;
                    }
                    if (row.iLine >= a.iLine && row.iLine <= b.iLine)
                    {
                        int from = Math.Max(row.iLine == a.iLine ? a.iChar : 0, first);
                        int to = Math.Min(row.iLine == b.iLine ? b.iChar : line.Text.Length, end);
                        if (to > from)
                        {
                            graphics.FillRectangle(selectionBrush, TextLeft + (from - first) * CW, y, (to - from) * CW, CH);
                        }
                    }
                }
                graphics.DrawLine(servicePen, GutterWidth - 3, 0, GutterWidth - 3, ClientSize.Height);
            }
            if (!Enabled)
            {
                using (Brush disabledBrush = new SolidBrush(DisabledColor))
                {
                    graphics.FillRectangle(disabledBrush, ClientRectangle);
                }
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                findDialog?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
