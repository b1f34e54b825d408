/*
 * Every option group registered through AddOptions gets its own tab page, with one labelled editor
 * for each of its simple public fields. The constructor reads the registry once, so groups
 * registered after a dialog is built do not appear in it. Each editor starts from the value it had
 * at construction. OK first converts every editor's text, and only writes the values back into the
 * group objects if all of them convert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The options of every registered group, one page per group, each value editable. OK keeps
    /// the edits, Cancel drops them.
    /// </summary>
    public class OptionDialog : Form
    {
        /// <summary>
        /// This list is static, so it is shared by every dialog and lasts for the whole process.
        /// </summary>
        private static readonly List<Options> _registeredOptions = new List<Options>();

        internal static List<Options> RegisteredOptions => _registeredOptions;

        /// <summary>
        /// Registers option groups for the dialog and the settings file.
        /// </summary>
        public static void AddOptions(params Options[] options)
        {
            foreach (Options option in options)
            {
                // Options does not override Equals, so this test skips a group object that is
                // already registered. A second instance of the same class is still added and gets
                // its own page.
                if (!_registeredOptions.Contains(option))
                    _registeredOptions.Add(option);
            }
        }

        public Point SetPosition
        {
            set
            {
                // Manual is needed, or the default start position would override Location when the
                // form is shown.
                StartPosition = FormStartPosition.Manual;
                Location = value;
            }
        }

        // Each editor with the value it edits.
        private readonly List<Tuple<OptionValue, Control>> _editors = new List<Tuple<OptionValue, Control>>();
        private TabControl optionsTabControl;
        private Button okBtn;
        private Button cancelBtn;

        public OptionDialog()
        {
            Text = "Options";
            Size = new Size(560, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            optionsTabControl = new TabControl { Dock = DockStyle.Fill, Name = "optionsTabControl" };
            foreach (Options options in _registeredOptions)
                optionsTabControl.TabPages.Add(CreatePage(options));

            okBtn = new Button { Text = "OK", Name = "okBtn" };
            cancelBtn = new Button { Text = "Cancel", Name = "cancelBtn", DialogResult = DialogResult.Cancel };
            okBtn.Click += OkBtn_Click;
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttonPanel.Controls.Add(cancelBtn);
            buttonPanel.Controls.Add(okBtn);
            Controls.Add(optionsTabControl);
            Controls.Add(buttonPanel);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
        }

        private TabPage CreatePage(Options options)
        {
            // The tab's title is the group's class name, for example TerminalOptions.
            TabPage page = new TabPage(options.GetType().Name);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55));
            foreach (OptionValue value in options.GetValues())
            {
                Control editor = CreateEditor(value);
                editor.Name = value.Name;
                editor.Dock = DockStyle.Fill;
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                table.Controls.Add(new Label { Text = value.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(editor);
                _editors.Add(Tuple.Create(value, editor));
            }
            // An empty last row takes the space left, so the rows above keep their height.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            // There is one auto-sized row per value plus the filler row, so three values make four
            // rows.
            table.RowCount = table.RowStyles.Count;
            page.Controls.Add(table);
            return page;
        }

        private static Control CreateEditor(OptionValue value)
        {
            object current = value.Get();
            if (value.Type == typeof(bool))
                return new CheckBox { Checked = (bool)current };
            if (value.Type.IsEnum)
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                combo.Items.AddRange(Enum.GetNames(value.Type));
                // The item is matched by the enum's name. If the value has no single named member,
                // nothing is selected, and OK then fails to parse it and shows the error message.
                combo.SelectedItem = current.ToString();
                return combo;
            }
            if (value.Type == typeof(string[]))
                return new TextBox { Multiline = true, Height = 90, ScrollBars = ScrollBars.Vertical, Lines = (string[])current ?? new string[0] };
            // The value is written with the invariant culture so that OK's
            // ConvertFromInvariantString reads it back the same way, for example "0.5" rather than
            // "0,5".
            return new TextBox { Text = Convert.ToString(current, System.Globalization.CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// Reads every editor first, so a value that does not parse leaves all options unchanged.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The entries here line up index for index with _editors, which the write-back loop
            // depends on.
            List<object> newValues = new List<object>();
            foreach (Tuple<OptionValue, Control> editor in _editors)
            {
                OptionValue value = editor.Item1;
                Control control = editor.Item2;
                try
                {
                    if (control is CheckBox check)
                        newValues.Add(check.Checked);
                    else if (control is ComboBox combo)
                        newValues.Add(Enum.Parse(value.Type, (string)combo.SelectedItem));
                    else if (value.Type == typeof(string[]))
                        newValues.Add(KeepLength(((TextBox)control).Lines, (string[])value.Get()));
                    else
                        newValues.Add(TypeDescriptor.GetConverter(value.Type).ConvertFromInvariantString(control.Text));
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "'" + control.Text + "' is not a valid value for " + value.Name + ".", "Options");
                    return;
                }
            }
            for (int i = 0; i < _editors.Count; i++)
                _editors[i].Item1.Set(newValues[i]);
            // Setting DialogResult closes the modal dialog. okBtn has no DialogResult of its own,
            // so a failed conversion keeps the dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A list of lines keeps its length (e.g. the terminal's six saved commands); missing lines
        /// are empty.
        /// </summary>
        private static string[] KeepLength(string[] lines, string[] old)
        {
            // When the old value is null, there is no length to keep, so the lines are taken
            // exactly as typed.
            if (old == null)
                return lines;
            string[] kept = new string[old.Length];
            for (int i = 0; i < kept.Length; i++)
                kept[i] = i < lines.Length ? lines[i] : "";
            return kept;
        }
    }
}
