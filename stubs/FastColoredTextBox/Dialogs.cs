// Stand-in for FastColoredTextBox (FastColoredTextBoxNS): the find dialog and the go-to-line dialog
// the text box opens for the Terminal tab (TerminalUI).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// Finds text in the text box as typed, ignoring case. Closing hides it, so the next search
    /// keeps the text.
    /// </summary>
    internal class FindDialog : Form
    {
        private readonly FastColoredTextBox tb;
        private readonly TextBox findBox = new TextBox { Location = new Point(10, 10), Width = 280 };

        public FindDialog(FastColoredTextBox tb)
        {
            this.tb = tb;
            Text = "Find";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 72);
            Button findButton = new Button { Text = "Find next", Location = new Point(130, 40), Width = 80 };
            Button closeButton = new Button { Text = "Close", Location = new Point(215, 40), Width = 75 };
            findButton.Click += FindButton_Click;
            closeButton.Click += (sender, e) => Hide();
            AcceptButton = findButton;
            CancelButton = closeButton;
            Controls.AddRange(new Control[] { findBox, findButton, closeButton });
        }

        public string FindText
        {
            get => findBox.Text;
            set => findBox.Text = value;
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            // The library's find form also offers match-case, whole-word and regex options; this
            // stub has only the text box and always searches for the literal text, ignoring case.
            if (!tb.Find(findBox.Text))
            {
                MessageBox.Show(this, "Not found: " + findBox.Text, "Find");
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// Asks for a line number from 1 to the line count.
    /// </summary>
    internal class GoToDialog : Form
    {
        private readonly NumericUpDown lineBox;

        public GoToDialog(int linesCount, int currentLine)
        {
            Text = "Go To Line";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(270, 80);
            Label label = new Label { Text = $"Line number (1 - {linesCount}):", Location = new Point(10, 12), AutoSize = true };
            lineBox = new NumericUpDown { Minimum = 1, Maximum = linesCount, Value = Math.Min(currentLine, linesCount), Location = new Point(160, 10), Width = 100 };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(105, 45), Width = 75 };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(185, 45), Width = 75 };
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { label, lineBox, okButton, cancelButton });
        }

        public int LineNumber => (int)lineBox.Value;
    }
}
