/*
 * Runs a device terminal as a WinForms user control: received items come in through ManageTags and
 * SetFullData, and commands go out through GeneralLib.SendData. ManageTags touches no controls. It
 * queues display text in the static terminalBuffer under terminalBufferLock, counts each ID in
 * Ids, and sets flags when debug-mask replies arrive. ConstantUIUpdate, called repeatedly, is what
 * moves that state onto the screen: it flushes the buffer into the text box, grows and refreshes
 * the ID grid, and rebuilds or re-ticks the debug checklists. SetFullData and the note handlers
 * feed WriteToFile, which appends to a log file and rotates it once a size limit is passed. The
 * grid selection drives filtering and highlighting, and six saved command slots can be loaded,
 * saved and sent from toolbar buttons or F1 to F6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

using GenericUILib;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


using FastColoredTextBoxNS;
using UtilityFunctions;
using AgraLoggerUILib;

namespace TerminalUI
{
    /// <summary>
    /// A user control that combines the terminal view, the ID count grid, the debug tag checklists,
    /// logging controls and saved command buttons. Several fields are static, so logging state, the
    /// display buffer and the saved-command buttons are shared by every instance.
    /// </summary>
    public class TerminalControl : UserControl, IToolBoxControl, IShortcut, IHaveOptions
    {
        public int IsForDeveloper { get; }

        /// <summary>
        /// Static, so every TerminalControl shares one size count for the current log file. Only
        /// CreateFileName resets it.
        /// </summary>
        private static long bytesWritten = 0;

        public Action<object, object> controlGenericTab;

        /// <summary>
        /// Holds the paths, file names, size and line limits, write switch and saved commands used
        /// throughout. GetOptions hands this object to the host.
        /// </summary>
        private TerminalOptions _TerminalOptions = new TerminalOptions();

        private enum FilterStatus { NoFilter, FilterOut, Filter };
        /// <summary>
        /// NoFilter shows all IDs, Filter shows only filterIds and FilterOut hides them. Only one
        /// mode is active at a time.
        /// </summary>
        private FilterStatus filterTerminal = FilterStatus.NoFilter;
        /// <summary>
        /// One entry per distinct ID seen, in first-seen order until a header click sorts it. Row i
        /// of idCountGrid always shows Ids[i].
        /// </summary>
        public List<TerminalIds> Ids = new List<TerminalIds>();
        /// <summary>
        /// ID names toggled by clicks on the grid. An ID is added only when removing it fails, so
        /// the list holds no duplicates. The same list drives filtering, row selection and the
        /// highlight pattern.
        /// </summary>
        public List<string> filterIds = new List<string>();

        /// <summary>
        /// Suffix for the next numbered log name. It is static, so every instance draws from one
        /// counter. CreateFileName increments it, and Save As sets it back to 1.
        /// </summary>
        public static int logNum = 1;

        /// <summary>
        /// True while logging. It is static, so starting logging in one instance turns it on for
        /// all of them.
        /// </summary>
        public static bool saveToFile = false;

        /// <summary>
        /// Terminal debug mask, with one bit per tag. It is set from a $DEBUG_OUT reply in
        /// ManageTags, or copied from GeneralLib.debugOptions in UpdateDebugTags.
        /// </summary>
        private ulong debugOptions = 0;

        /// <summary>
        /// SD debug mask. It is set from a $SD_DEBUG_REQUEST reply or by DebugChecklist_MouseUp,
        /// and read when the SD checklist is built or re-ticked.
        /// </summary>
        private ulong sdDebugOptions = 0;

        /// <summary>
        /// False means a new mask came from the device and the list still has to be re-ticked.
        /// </summary>
        private bool debugOutputUpdated = true;

        /// <summary>
        /// The SD-list counterpart of debugOutputUpdated. False means sdOutputOptionsChecklist
        /// still has to be re-ticked from sdDebugOptions.
        /// </summary>
        private bool sdDebugOutputUpdated = true;

        /// <summary>
        /// Black text on cyan, applied to every match of filterPattern when highlighting is on.
        /// </summary>
        FastColoredTextBoxNS.Style filterStyle = new TextStyle(Brushes.Black, Brushes.Cyan, FontStyle.Regular);
        /// <summary>
        /// Null while highlighting is off. The TextChanged handler styles new text only when this
        /// is set.
        /// </summary>
        public Regex filterPattern = null;

        /// <summary>
        /// Text queued between UI updates and drained by WriteToTerminal.
        /// </summary>
        public static string terminalBuffer = "";

        /// <summary>
        /// The one lock for every append to and drain of terminalBuffer.
        /// </summary>
        private static readonly object terminalBufferLock = new object();

        /// <summary>
        /// Set by a $DEBUGIDREQUEST item. While it is true, PopulateDebugOptions rebuilds both
        /// checklists before doing anything else.
        /// </summary>
        private bool UpdateDebugNames = false;

        /// <summary>
        /// Static flag set by the refresh button. The next PopulateDebugOptions call clears it and
        /// re-enables the refresh controls.
        /// </summary>
        public static bool debugTagsRefreshWaiting = false;

        /// <summary>
        /// A single palette instance per control. Its FormClosing handler hides it instead of
        /// closing it, so the same object can be shown again.
        /// </summary>
        private CommandPalette _commandsPallet = new CommandPalette();

        /// <summary>
        /// Bit values so the panels can be combined and toggled independently.
        /// </summary>
        private enum PanelStatus
        {
            SD_DebugTags = 0x01,
            DebugOutTags = 0x02,
            IdTags = 0x04
        };
        /// <summary>
        /// By default the terminal debug list and the ID grid are shown and the SD list is hidden.
        /// </summary>
        private PanelStatus panelsToggled = PanelStatus.DebugOutTags | PanelStatus.IdTags;

        /// <summary>
        /// Raised when the command palette reports a reboot. The control only forwards that event.
        /// </summary>
        public event Action RebootTriggered;

        /// <summary>
        /// Builds the controls first, because Buttons needs s0Btn to s5Btn to exist already.
        /// </summary>
        public TerminalControl()
        {
            InitializeComponent();
            // Array order fixes the slot mapping: index i is s{i}Btn, savedCommands[i] and F{i+1}.
            // The array is static, so the last control built owns it.
            Buttons = new ToolStripButton[] { s0Btn, s1Btn, s2Btn, s3Btn, s4Btn, s5Btn };
        }

        /// <summary>
        /// Runs once when the control loads. It finishes setup that needs the options and the
        /// palette, and attaches the keyboard handlers that InitializeComponent does not wire.
        /// </summary>
        private void TerminalControl_Load(object sender, EventArgs e)
        {
            // Only the base name is shown, not the full path.
            saveFilePathTextBox.Text = _TerminalOptions.baseFileName;
            // The click handlers check for KeyEventArgs and act only on Enter.
            terminalSendTextbox.KeyUp += terminalSendBtn_Click;
            terminalSendTextbox.KeyDown += GeneralLib.IgnoreKeyDown;
            addNoteTextBox.KeyUp += addNoteBtn_Click;
            addNoteTextBox.KeyDown += GeneralLib.IgnoreKeyDown;
            // Replaces the template height of 28 set in InitializeComponent. Rows added from now
            // on are 20 high and use the terminal's font.
            idCountGrid.RowTemplate.Height = 20;
            idCountGrid.Font = terminalFCTB.Font;
            PopulateToolTips();
            terminalFCTB.HighlightFoldingIndicator = false;
            terminalFCTB.DefaultMarkerSize = 3;
            _commandsPallet.FormClosing += _commandsPallet_FormClosing;
            // Applies the default panelsToggled, so the SD list starts collapsed.
            ManageCollapse();
            _commandsPallet.RebootTriggered += _commandsPallet_RebootTriggered;
            _commandsPallet.clearSavedBtn.Click += clearSavedBtn_Click;
        }

        private void _commandsPallet_RebootTriggered()
        {
            RebootTriggered?.Invoke();
        }

        /// <summary>
        /// Hiding instead of closing keeps the single palette instance alive; Show on a disposed
        /// form would throw. Other close reasons, such as application exit, still close it.
        /// </summary>
        private void _commandsPallet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                _commandsPallet.Hide();
            }
        }

        public Options GetOptions() => _TerminalOptions;
        /// <summary>
        /// Bluetooth takes precedence over COM. The palette is told only about a COM link. With no
        /// link the debug list is disabled until names are rebuilt or a refresh completes.
        /// </summary>
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            bool enabled = true;
            // Cleared first so that only the COM-only branch sets it. When Bluetooth and COM are
            // both up, the palette is told there is no COM link.
            _commandsPallet.ComConnected = false;
            if (btConnected)
            {
                terminalSendBtn.Text = "Bluetooth Send";
            }
            else if (comConnected)
            {
                terminalSendBtn.Text = "Com Send";
                _commandsPallet.ComConnected = true;
            }
            else
            {
                enabled = false;
                terminalSendBtn.Text = "Send";
                // Only the terminal list is disabled here. PopulateDebugNames or a finished
                // refresh enables it again.
                debugOutOptionsChecklist.Enabled = false;
            }
            refreshDebugTagsBtn.Enabled = enabled;
            terminalSendBtn.Enabled = enabled;
        }
        /// <summary>
        /// The log file gets the full stream here, so the ID filter, NUL stripping and the
        /// write-to-terminal switch affect only what is shown.
        /// </summary>
        public void SetFullData(string data)
        {
            if (saveToFile)
            {
                WriteToFile(data);
            }
        }
        /// <summary>
        /// Called once per received item with its ID, raw text and split fields. The order of work
        /// is: queue the text for display, act on the debug replies, then count the ID.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {
            if (_TerminalOptions.WriteTerminal)
            {
                // For example, in Filter mode with filterIds {"$GPS"}, "$GPS" text is queued and
                // "$ERR" text is dropped. In FilterOut mode the result is the reverse.
                if (filterTerminal == FilterStatus.NoFilter ||
                    (filterTerminal == FilterStatus.Filter && filterIds.Contains(id)) ||
                    (filterTerminal == FilterStatus.FilterOut && !filterIds.Contains(id)))
                {
                    // NUL characters are removed from the displayed text only.
                    data = data.Replace("\0", "");
                    // Concatenation happens under the same lock that WriteToTerminal holds while
                    // draining, so text arriving during a flush waits and is not lost.
                    lock (terminalBufferLock)
                    {
                        terminalBuffer += data;
                    }
                }
            }
            // The name lists are rebuilt later by PopulateDebugOptions, not here.
            if (id == "$DEBUGIDREQUEST")
            {
                UpdateDebugNames = true;
            }
            else if (id == "$SD_DEBUG_REQUEST")
            {
                // When tags has no second field or that field is not hex, the exception is
                // swallowed. The previous mask and flag then stay as they were.
                try
                {
                    // Base-16 parse of the mask field, e.g. "1F" gives 31. The list is not
                    // re-ticked here; a flag is cleared so PopulateDebugOptions can act on a later
                    // UI update.
                    sdDebugOptions = Convert.ToUInt64(tags[1].Trim(), 16);
                    sdDebugOutputUpdated = false;
                }
                catch (Exception) { }
            }
            else if (id == "$DEBUG_OUT")
            {
                try
                {
                    // The same base-16 parse as the SD branch, this time for the terminal mask.
                    debugOptions = Convert.ToUInt64(tags[1].Trim(), 16);
                    debugOutputUpdated = false;
                }
                catch (Exception) { }
            }
            // IDs are counted even when terminal writing is off or the ID is filtered out. The
            // counts therefore cover all traffic, not only what is displayed.
            if (id != "\r" && id != "")
            {
                // The lookup uses TerminalIds equality on a fresh instance. A new entry is added
                // only when none compares equal.
                int idIndex = Ids.IndexOf(new TerminalIds(id));
                // Not found, so a new entry is added at the end. UpdateIDs will add its row on the
                // next update.
                if (idIndex == -1)
                {
                    Ids.Add(new TerminalIds(id));
                }
                else
                {
                    // The entry keeps its list position, so its grid row stays paired with it.
                    Ids[idIndex].IncrementCount();
                }
            }
        }
        /// <summary>
        /// Called repeatedly to flush buffered text and refresh counts and debug lists.
        /// </summary>
        public void ConstantUIUpdate()
        {
            // Red while a log file is being written.
            saveFilePathTextBox.BackColor = saveToFile ? Color.Red : Color.Empty;
            // This emptiness test reads the buffer without the lock. WriteToTerminal takes the
            // lock before it drains.
            if (terminalBuffer != "")
            {
                WriteToTerminal();
            }
            // Runs after the text flush, so the grid counts include items buffered up to this
            // call.
            UpdateIDs();
            // Handles at most one pending debug-list step per call, then re-enables the refresh
            // controls if a refresh is waiting.
            PopulateDebugOptions();
        }

        /// <summary>
        /// Opens Save As. A plain Click passes EventArgs rather than KeyEventArgs, so only key
        /// events are tested for Enter.
        /// </summary>
        private void saveFileBrowserBtn_Click(object sender, EventArgs e)
        {
            if (e is KeyEventArgs keyEvent && keyEvent.KeyCode != Keys.Return)
            {
                return;
            }
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.FileName = _TerminalOptions.fullName;
            // The dialog lists only .txt files.
            savefile.Filter = " (*.txt)|*.txt";
            savefile.InitialDirectory = _TerminalOptions.PathName;
            // This overrides the fullName assigned above, so the box's current base name is what
            // the dialog suggests.
            savefile.FileName = saveFilePathTextBox.Text;
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                string fullPath = savefile.FileName;
                // SaveFileDialog returns a full path. For example,
                // "C:\logs\run.txt" gives PathName "C:\logs" and baseFileName "run.txt".
                _TerminalOptions.PathName = Path.GetDirectoryName(fullPath);
                _TerminalOptions.baseFileName = Path.GetFileName(fullPath);
                saveFilePathTextBox.Text = _TerminalOptions.baseFileName;
                // The new name is built with the current logNum before the counter goes back to 1.
                _TerminalOptions.CreatedFileName = CreateFileName();
                // The next numbered file after a Save As starts again at suffix 1.
                logNum = 1;
            }
        }
        /// <summary>
        /// Moves queued text into the terminal. Trimming happens before the append, so a large
        /// batch can push the line count past the limit until a later call trims it.
        /// </summary>
        private void WriteToTerminal()
        {
            try
            {
                // The tolerance gives hysteresis. With a maximum of 1000 and a tolerance of 200,
                // trimming starts above 1200 lines and cuts back to 1000, so RemoveFirst is not
                // called on every append. No trimming happens while frozen.
                if (!freezeTerminal && terminalFCTB.LinesCount > _TerminalOptions.MaxTerminalLines + _TerminalOptions.LineTolerance)
                {
                    // Example: at 1250 lines with a maximum of 1000, the first 250 lines are
                    // removed, leaving 1000 before the new text goes in.
                    terminalFCTB.RemoveFirst(terminalFCTB.LinesCount - _TerminalOptions.MaxTerminalLines);
                }
                lock (terminalBufferLock)
                {
                    // The whole queued buffer goes in as one append with no extra style.
                    // Highlighting is applied by the TextChanged handler.
                    terminalFCTB.AppendText2(terminalBuffer, null);
                    if (!freezeTerminal && terminalBuffer != "")
                    {
                        // Scrolls to the last line so the newest text stays visible, unless the
                        // view is frozen.
                        terminalFCTB.GoEnd();
                    }
                    // The buffer is emptied only after a successful append. If the append throws,
                    // the pending text stays for the next update.
                    terminalBuffer = string.Empty;
                }
            }
            catch (OutOfMemoryException)
            {
                // The whole terminal text is cleared. The buffer is not reset on this path, so its
                // contents are tried again on the next update.
                MessageBox.Show("Error! Buffer Overflow deleting text!", "ERROR");
                terminalFCTB.Text = "";
            }
        }
        /// <summary>
        /// Keeps the list of IDs but zeroes their counts; the grid picks this up on the next
        /// UpdateIDs.
        /// </summary>
        private void resetTerminalBtn_Click(object sender, EventArgs e)
        {
            terminalFCTB.Text = string.Empty;
            lock (terminalBufferLock)
            {
                terminalBuffer = string.Empty;
            }
            Ids.ForEach(id => id.ResetCount());
        }
        /// <summary>
        /// Adds rows only for IDs past the current row count, so it assumes row i already names
        /// Ids[i]. Any code that reorders or removes entries in Ids must rebuild or clear the rows
        /// too.
        /// </summary>
        public void UpdateIDs()
        {
            // The grid only ever grows here. For example, with 3 rows and 5 Ids, rows for Ids[3]
            // and Ids[4] are added.
            if (idCountGrid.Rows.Count < Ids.Count)
            {
                for (int i = idCountGrid.Rows.Count; i < Ids.Count; i++)
                {
                    idCountGrid.Rows.Add(Ids[i].IDName, Ids[i].Count);
                    // A DataGridView selects its first row when that row is added. Clearing the
                    // selection stops the first ID from looking like part of the filter set.
                    if (idCountGrid.Rows.Count == 1)
                    {
                        idCountGrid.Rows[0].Selected = false;
                    }

                }
            }
            // Every row's count is rewritten on each call, including rows that were just added.
            for (int i = 0; i < idCountGrid.Rows.Count; i++)
            {
                idCountGrid.Rows[i].Cells[1].Value = Ids[i].Count;
            }
        }
        /// <summary>
        /// Clicking toggles each selected ID in or out of filterIds. ReSelectCells then makes the
        /// grid selection mirror the filter set rather than the last click.
        /// </summary>
        private void idCountGrid_Click(object sender, EventArgs e)
        {
            // Only SelectedRows is read, so with FullRowSelect a click toggles the whole clicked
            // row's ID.
            if (sender is DataGridView dataGrid)
            {
                foreach (DataGridViewRow rows in dataGrid.SelectedRows)
                {
                    // Remove returns false when the name is absent, and only then is it added.
                    // Clicking "$GPS" twice therefore leaves filterIds without it.
                    if (!filterIds.Remove(rows.Cells[0].Value.ToString()))
                    {
                        filterIds.Add(rows.Cells[0].Value?.ToString());
                    }
                }
                // Rebuilds the selection from filterIds. Without this the grid would show only the
                // last click.
                ReSelectCells();
            }
        }
        /// <summary>
        /// Selection follows filterIds row by row, then the highlight pattern is rebuilt from the
        /// same list.
        /// </summary>
        private void ReSelectCells()
        {
            foreach (DataGridViewRow row in idCountGrid.Rows)
            {
                row.Selected = filterIds.Contains(row.Cells[0].Value.ToString());
            }
            HighlightIds();
        }
        /// <summary>
        /// Rows are cleared with the list so row i and Ids[i] stay paired.
        /// </summary>
        private void clearGridBtn_Click(object sender, EventArgs e)
        {
            Ids.Clear();
            filterIds.Clear();
            idCountGrid.Rows.Clear();
        }

        /// <summary>
        /// Only one of the three update steps runs per call; any other pending flag is handled on a
        /// later call. The refresh button is re-enabled on the first call after the click, whether
        /// or not a reply has been handled yet.
        /// </summary>
        public void PopulateDebugOptions()
        {
            if(UpdateDebugNames)
            {
                PopulateDebugNames();
            }
            else if (!debugOutputUpdated)
            {
                UpdateDebugTags();
            }
            else if (!sdDebugOutputUpdated)
            {
                UpdateSDDebugTags();
            }
            if (debugTagsRefreshWaiting)
            {
                debugTagsRefreshWaiting = false;
                debugOutOptionsChecklist.Enabled = true;
                refreshDebugTagsBtn.Enabled = true;
                refreshDebugTagsBtn.Text = "Refresh Debug Tags";
            }
        }
        /// <summary>
        /// Clears the flag first, then fills both checklists with the same sorted names. Each item
        /// is ticked from its own list's mask.
        /// </summary>
        private void PopulateDebugNames()
        {
            UpdateDebugNames = false;
            debugOutOptionsChecklist.Items.Clear();
            sdOutputOptionsChecklist.Items.Clear();
            foreach (string key in GeneralLib.DebugTags.GetAlphaSortedTagNames())
            {
                // A tag is checked when its bit is in the mask. For example, a tag value of 0x4 is
                // checked for mask 0x6 and unchecked for 0x3.
                debugOutOptionsChecklist.Items.Add(key, (GeneralLib.DebugTags[key] & debugOptions) != 0);
                sdOutputOptionsChecklist.Items.Add(key, (GeneralLib.DebugTags[key] & this.sdDebugOptions) != 0);
            }
            // Re-enables the terminal list that ConnectionUI disables when no link is up. The SD
            // list's enabled state is not touched.
            debugOutOptionsChecklist.Enabled = true;
            // Both lists were just built from the current masks, so the re-tick flags are set to
            // avoid a redundant pass.
            sdDebugOutputUpdated = true;
            debugOutputUpdated = true;
        }

        public void UpdateDebugTags()
        {
            // Takes the global mask that DebugChecklist_MouseUp stores, replacing the value parsed
            // in ManageTags.
            debugOptions = GeneralLib.debugOptions;
            // Items are matched to bits by looking up each item's text in DebugTags, so the list
            // order does not matter.
            for (int i = 0; i < debugOutOptionsChecklist.Items.Count; i++)
            {
                debugOutOptionsChecklist.SetItemChecked(i, (GeneralLib.DebugTags[debugOutOptionsChecklist.Items[i].ToString()] & debugOptions) != 0);
            }
            debugOutputUpdated = true;
        }
        /// <summary>
        /// Re-ticks the SD list from the local sdDebugOptions. No global value is read here, unlike
        /// UpdateDebugTags.
        /// </summary>
        public void UpdateSDDebugTags()
        {
            for (int i = 0; i < sdOutputOptionsChecklist.Items.Count; i++)
            {
                sdOutputOptionsChecklist.SetItemChecked(i, (GeneralLib.DebugTags[sdOutputOptionsChecklist.Items[i].ToString()] & sdDebugOptions) != 0);
            }
            sdDebugOutputUpdated = true;
        }

        private void refreshDebugTagsBtn_Click(object sender, EventArgs e)
        {
            // Static, so a refresh started by any instance is finished by whichever instance's
            // PopulateDebugOptions runs next.
            debugTagsRefreshWaiting = true;
            debugOutOptionsChecklist.Enabled = false;
            refreshDebugTagsBtn.Text = "Refreshing...";
            // Both requests go in one send, separated by CRLF. The checklist stays disabled until
            // PopulateDebugOptions clears the waiting flag.
            GeneralLib.SendData?.Invoke("$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST");
        }

        private void terminalSendBtn_Click(object sender, EventArgs e)
        {
            // Shared by the button and the box's KeyUp. Only Enter sends; other keys return at
            // once.
            if (e is KeyEventArgs keyEvent)
            {
                if (keyEvent.KeyCode != Keys.Return)
                {
                    return;
                }
                keyEvent.SuppressKeyPress = true;
                keyEvent.Handled = true;
            }

            // The text is sent as typed. If SendData is null nothing goes out, but the text still
            // enters the history.
            GeneralLib.SendData?.Invoke(terminalSendTextbox.Text);
            // History is newest first, has no duplicates and holds at most 25 entries; the oldest
            // is dropped.
            if (!terminalSendTextbox.Items.Contains(terminalSendTextbox.Text))
            {
                terminalSendTextbox.Items.Insert(0, terminalSendTextbox.Text);
            }
            if (terminalSendTextbox.Items.Count > 25)
            {
                // Text that is already in the history is not moved to the top; only new text is
                // inserted at index 0.
                terminalSendTextbox.Items.RemoveAt(terminalSendTextbox.Items.Count - 1);
            }
        }

        /// <summary>
        /// Both this and the palette's clear button call ClearCommands.
        /// </summary>
        private void clearSavedBtn_Click(object sender, EventArgs e)
        {
            ClearCommands();
        }
        /// <summary>
        /// Empties every saved slot and turns each button transparent, so nothing stays marked as
        /// saved.
        /// </summary>
        public void ClearCommands()
        {
            for (int i = 0; i < _TerminalOptions.savedCommands.Length; i++)
            {
                _TerminalOptions.savedCommands[i] = "";
                if (Buttons != null)
                {
                    Buttons[i].BackColor = Color.Transparent;
                }
            }
        }
        /// <summary>
        /// btnId is zero-based, so slot 2 shows "Ctrl + F3" and "F3". The current command is
        /// appended only when it is not blank.
        /// </summary>
        string WriteSaveBtnToolTip(int btnId)
        {
            return $"Saved Command {btnId}:\n" +
                $"Right click or Ctrl + F{btnId + 1}: Save text from USB send/Bluetooth Send." +
                $"\nLeft click: Load saved text from button.\nDouble left click or F{btnId + 1}: Send saved text from button to terminal.\n" +
            (_TerminalOptions.savedCommands[btnId].Trim() != "" ? ($"\nCurrently Saved Command: \"{_TerminalOptions.savedCommands[btnId]}\"") : "");
        }

        /// <summary>
        /// Static: each new TerminalControl replaces these with its own buttons, and until the
        /// first one is built the entries are null. Index i matches s{i}Btn, savedCommands[i] and
        /// F{i+1}.
        /// </summary>
        private static ToolStripButton[] Buttons = new ToolStripButton[6];

        /// <summary>
        /// Sets each button's colour and tooltip from savedCommands.
        /// </summary>
        public void PopulateCommands()
        {
            // Assumes savedCommands holds at least six entries, one per button.
            for (int i = 0; i < 6; i++)
            {
                // Empty slots keep whatever colour they already have.
                if (_TerminalOptions.savedCommands[i].Trim() != "")
                {
                    Buttons[i].BackColor = _TerminalOptions.savedCommands[i] == "" ? Color.Transparent : Color.Bisque;
                }
                Buttons[i].ToolTipText = WriteSaveBtnToolTip(i);
            }
        }
        private void SavedBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is ToolStripButton b)
            {
                // The slot comes from the second character of the button name, e.g. "s3Btn" gives
                // 3. Button names must keep this form, and slots are limited to a single digit.
                int id = int.Parse(b.Name.Substring(1, 1));
                if (e.Button == MouseButtons.Left)
                {
                    // The first left click loads the command into the send box. A second click,
                    // when the text now matches, sends it. This is what makes a double click send.
                    if (terminalSendTextbox.Text == _TerminalOptions.savedCommands[id])
                    {
                        // Passes MouseEventArgs, so the send handler skips its Enter check.
                        terminalSendBtn_Click(sender, e);
                    }
                    else
                    {
                        terminalSendTextbox.Text = _TerminalOptions.savedCommands[id];
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Right click saves the current send-box text, even when it is empty. An empty
                    // save turns the button transparent.
                    _TerminalOptions.savedCommands[id] = terminalSendTextbox.Text;
                    b.BackColor = _TerminalOptions.savedCommands[id] == "" ? Color.Transparent : Color.Bisque;
                    b.ToolTipText = WriteSaveBtnToolTip(id);
                }
            }
        }

        /// <summary>
        /// Wired to the note box's KeyUp. Enter acts as a left click on Add Note, and every other
        /// key is ignored.
        /// </summary>
        private void addNoteBtn_Click(object sender, EventArgs e)
        {
            if (e is KeyEventArgs keyEvent)
            {
                if (keyEvent.KeyCode == Keys.Return)
                {
                    // The synthetic left click adds the note to the terminal and, while logging,
                    // to the file.
                    AddNoteBtn_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                }
            }
        }
        /// <summary>
        /// The button text holds the logging state. Start fixes the target file name; Stop keeps it
        /// so Resume can append to it.
        /// </summary>
        private void startLoggingBtn_Click(object sender, EventArgs e)
        {
            if (startLoggingBtn.Text == "Start")
            {
                saveToFile = true;
                startLoggingBtn.Text = "Stop";
                resumeLoggingBtn.Enabled = false;
                // Every Start makes a new name. In numbered mode this also advances logNum, so
                // each session gets its own file.
                _TerminalOptions.CreatedFileName = CreateFileName();
            }
            else if (startLoggingBtn.Text == "Stop")
            {
                startLoggingBtn.Text = "Start";
                saveToFile = false;
                // Resume becomes available only after a Stop, because CreatedFileName then names
                // the file that was in use.
                resumeLoggingBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Continues appending to the existing CreatedFileName without making a new name.
        /// </summary>
        private void resumeLoggingBtn_Click(object sender, EventArgs e)
        {
            // The guard makes a repeated Ctrl+D while logging do nothing.
            if (!saveToFile)
            {
                saveToFile = true;
                startLoggingBtn.Text = "Stop";
                resumeLoggingBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Highlighting only the changed range colours newly appended text without rescanning the
        /// whole terminal.
        /// </summary>
        private void terminalFCTB_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (filterPattern != null)
            {
                // Only the range that changed is styled, which covers newly appended text as it
                // arrives.
                e.ChangedRange.SetStyle(filterStyle, filterPattern);
            }
        }

        /// <summary>
        /// Rebuilds or removes the highlight over the whole terminal. It is called after the toggle
        /// and after any change to filterIds through ReSelectCells.
        /// </summary>
        private void HighlightIds()
        {
            if (highlightIDs)
            {
                // Clear first so IDs that were deselected lose their highlight.
                terminalFCTB.Range.ClearStyle(filterStyle);
                // Selected IDs are joined as alternatives with "$" escaped. For example, "$GPS"
                // and "ERR" give the pattern "\$GPS|ERR".
                filterPattern = new Regex(string.Join("|", from x in filterIds select x.Replace("$", "\\$")));
                terminalFCTB.Range.SetStyle(filterStyle, filterPattern);
            }
            else if (filterPattern != null)
            {
                terminalFCTB.Range.ClearStyle(filterStyle);
                filterPattern = null;
            }
        }

        /// <summary>
        /// Sets tooltips for the standard buttons. Toolbar buttons carry their own ToolTipText, and
        /// the saved-command tooltips come from PopulateCommands.
        /// </summary>
        public void PopulateToolTips()
        {
            GeneralLib.SetToolTip(saveFilePathBtn, "Opens a windows save file dialog to allow saving.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(startLoggingBtn, "Starts/Stops Logging to a New File.\nIf started after stopping, a new file will be created.\nShortcut: Ctrl + S", ToolTipIcon.Info);
            GeneralLib.SetToolTip(resumeLoggingBtn, "Resumes logging to the last file available, if applicable.\nShortcut: Ctrl + D", ToolTipIcon.Info);
            GeneralLib.SetToolTip(terminalSendBtn, "Sends data from text box to the device.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(addNoteBtn, "Left click adds a note to the terminal and file.\nRight click adds note with break lines.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(refreshDebugTagsBtn, "Refreshes the debug tag selection list.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(clearGridBtn, "Clears the ID/Count Grid and sets all counts to zero.\nShortcut: Ctrl + Shift + R", ToolTipIcon.Info);
            GeneralLib.SetToolTip(breakerBarBtn, "Adds a break line to the Terminal and Log Files.\nShortcut: Ctrl + B", ToolTipIcon.Info);
            GeneralLib.SetToolTip(enableSDLogBtn, "Attempts to start the device logging to the internal SD card.\nInternal issues, such as a missing or corrupted SD card may prevent this process.", ToolTipIcon.Warning);
            GeneralLib.SetToolTip(disableSDLogBtn, "Disables all SD logging currently operating on the connected device.", ToolTipIcon.Info);
        }

        /// <summary>
        /// Receives shortcut keys from the host. Modifiers are compared for exact equality, so
        /// Ctrl+Shift+F does not open find and Ctrl+Alt+S does not toggle logging.
        /// </summary>
        public void ManageKeyPress(KeyEventArgs keyEvent)
        {
            switch (keyEvent.KeyCode)
            {
                case Keys.F:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        terminalFCTB.ShowFindDialog();
                    }
                    break;
                case Keys.D:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        // Passes KeyEventArgs. The resume handler ignores its args, so the
                        // shortcut acts exactly like a click.
                        resumeLoggingBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.G:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        terminalFCTB.ShowGoToDialog();
                    }
                    break;
                case Keys.Space:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        // Toggles freeze just like the toolbar button, including its colour.
                        FreezeBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.E:
                    if (keyEvent.Modifiers == (Keys.Control | Keys.Shift))
                    {
                        // The button is passed as sender so the handler knows which mode to
                        // toggle.
                        FilterTerminalCheckBox_CheckedChanged(filterOutBtn, keyEvent);
                    }
                    else if (keyEvent.Modifiers == Keys.Control)
                    {
                        FilterTerminalCheckBox_CheckedChanged(filterIdBtn, keyEvent);
                    }
                    break;
                case Keys.H:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        // Toggling highlight also rebuilds or clears the pattern at once.
                        HighlightBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.B:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        BreakerBarBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.S:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        startLoggingBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.Q:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        CollapseTermBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.R:
                    if (keyEvent.Modifiers == (Keys.Control | Keys.Shift))
                    {
                        // Ctrl+Shift+R clears the IDs and the filter set, while Ctrl+R only
                        // empties the terminal and zeroes the counts.
                        clearGridBtn_Click(this, keyEvent);
                    }
                    else if (keyEvent.Modifiers == Keys.Control)
                    {
                        resetTerminalBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.W:
                    if (keyEvent.Modifiers == Keys.Control)
                    {
                        // Flips word wrap and updates the button colour.
                        WordWrapBtn_Click(this, keyEvent);
                    }
                    break;
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                    // Keys.F1 to F6 are consecutive values, so F3 maps to Buttons[2]. With Ctrl
                    // held the click is synthesised as right (save); otherwise it is left (load,
                    // then send).
                    SavedBtn_MouseClick(Buttons[keyEvent.KeyCode - Keys.F1], new MouseEventArgs(keyEvent.Modifiers == Keys.Control ? MouseButtons.Right : MouseButtons.Left, 1, 0, 0, 0));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Goes to the terminal only. Right-click notes via AddNote also reach the log file.
        /// </summary>
        private void BreakerBarBtn_Click(object sender, EventArgs e)
        {
            lock (terminalBufferLock)
            {
                // Goes into the display buffer only, so it appears after the next flush.
                terminalBuffer += "\r\n---------------------------------------------------\r\n\r\n";
            }
        }

        private void DebugOutOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is CheckedListBox clb)
            {
                clb.SetItemChecked(clb.SelectedIndex, clb.CheckedItems.Contains(clb.SelectedItem));
            }
        }

        /// <summary>
        /// Rows must stay in the same order as Ids, because UpdateIDs pairs row i with Ids[i]. This
        /// is why the designer marks both columns NotSortable and sorting happens on the list
        /// instead. Rows.Clear drops the selection, so ReSelectCells restores it from filterIds.
        /// </summary>
        private void IdCountGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            idCountGrid.Rows.Clear();
            if (e.ColumnIndex == 0)
            {
                // Ids is reordered in place; the rows are rebuilt from it just below.
                Ids.Sort(TerminalIds.CompareByName);
            }
            else if (e.ColumnIndex == 1)
            {
                Ids.Sort(TerminalIds.CompareByCountDesc);
            }
            foreach (TerminalIds terminalIds in Ids)
            {
                idCountGrid.Rows.Add(terminalIds.IDName, terminalIds.Count);
            }
            ReSelectCells();
        }

        /// <summary>
        /// Toggled by HighlightBtn_Click; HighlightIds reads it to decide between building and
        /// clearing the pattern.
        /// </summary>
        bool highlightIDs = false;


        /// <summary>
        /// Wired to MouseUp. A left click adds the note plus CRLF to the terminal and file. A right
        /// click wraps it in divider lines, and an empty note gives a single divider.
        /// </summary>
        private void AddNoteBtn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lock (terminalBufferLock)
                {
                    terminalBuffer += addNoteTextBox.Text + "\r\n";
                }
                if (saveToFile)
                {
                    // The note text goes to the log file with the same CRLF ending it gets in the
                    // terminal.
                    WriteToFile(addNoteTextBox.Text + "\r\n");
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if(addNoteTextBox.Text == "")
                {
                    AddNote("\r\n---------------------------------------------------\r\n");
                }
                else
                {
                    AddNote("\r\n---------------------------------------------------\r\n" + addNoteTextBox.Text + "\r\n---------------------------------------------------\r\n");
                }
            }
        }
        /// <summary>
        /// Public entry point for adding text. It goes to the display buffer and, while logging, to
        /// the file as well.
        /// </summary>
        public void AddNote(string message)
        {
            lock (terminalBufferLock)
            {
                terminalBuffer += message;
            }
            if (saveToFile)
            {
                WriteToFile(message);
            }
        }

        /// <summary>
        /// Pressing the active mode's button turns filtering off, and pressing the other button
        /// switches mode directly. Only text arriving after the change is affected.
        /// </summary>
        private void FilterTerminalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == filterIdBtn)
            {
                filterTerminal = filterTerminal == FilterStatus.Filter ? FilterStatus.NoFilter : FilterStatus.Filter;
            }
            else if (sender == filterOutBtn)
            {
                filterTerminal = filterTerminal == FilterStatus.FilterOut ? FilterStatus.NoFilter : FilterStatus.FilterOut;
            }
            // Green marks the active mode, so at most one of the two buttons is green.
            filterIdBtn.BackColor = filterTerminal == FilterStatus.Filter ? Color.LightGreen : Color.Empty;
            filterOutBtn.BackColor = filterTerminal == FilterStatus.FilterOut ? Color.LightGreen : Color.Empty;
        }

        /// <summary>
        /// Opening find freezes scrolling so new text does not move the view off a match. A right
        /// click searches for the divider line used by breaks and notes.
        /// </summary>
        private void SearchBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                terminalFCTB.ShowFindDialog("---------------------------------------------------");
            }
            else
            {
                terminalFCTB.ShowFindDialog();
            }
            freezeBtn.BackColor = Color.Cyan;
            freezeTerminal = true;
        }

        /// <summary>
        /// Find shortcuts typed in the editor freeze the view in the same way the find button does.
        /// </summary>
        private void TerminalFCTB_ShortCutTriggerd(object sender, ShortcutEventArgs e)
        {
            if (e.action == FCTBAction.FindForward || e.action == FCTBAction.FindChar)
            {
                freezeBtn.BackColor = Color.Cyan;
                freezeTerminal = true;
            }
        }

        /// <summary>
        /// Resets the size count for the new file. The base name is cut at its first '.', so
        /// "run.v2.txt" becomes "run". Numbered mode gives "run_3.txt" and moves logNum to 4.
        /// Timestamped mode uses yyyyMMdd_HHmmss, so two names made within the same second are
        /// equal and share one file.
        /// </summary>
        public string CreateFileName()
        {
            string path = _TerminalOptions.PathName;
            bytesWritten = 0;
            string fileName;
            // Example: "run.v2.txt" has its first '.' at index 3, so the stem is "run".
            int numIndex = _TerminalOptions.baseFileName.IndexOf('.');
            if (numIndex == -1)
            {
                // A name with no '.' is used whole as the stem.
                numIndex = _TerminalOptions.baseFileName.Length;
            }
            if (_TerminalOptions.NumberedLogs)
            {
                fileName = _TerminalOptions.baseFileName.Substring(0, numIndex) + "_" + logNum.ToString() + ".txt";
                logNum++;
            }
            else
            {
                fileName = _TerminalOptions.baseFileName.Substring(0, numIndex) + "_" + $"{DateTime.Now:yyyyMMdd_HHmmss}" + ".txt";
            }
            // Joined with PathName. An empty PathName gives a name relative to the working
            // directory.
            return Path.Combine(path, fileName);
        }
        /// <summary>
        /// Appends one chunk to the current log. SetFullData and the note handlers call it only
        /// while saveToFile is true.
        /// </summary>
        public void WriteToFile(string data)
        {
            // A log without a name yet or one past MaxLogSize gets a fresh name
            // before appending.
            if (_TerminalOptions.CreatedFileName == "" || bytesWritten > _TerminalOptions.MaxLogSize)
            {
                // The size test runs before the append, so a file can exceed MaxLogSize by one
                // chunk. For example, with a limit of 1000 and 990 written, a 50-character chunk
                // still goes to the old file.
                _TerminalOptions.CreatedFileName = CreateFileName();
            }
            try
            {
                // AppendAllText creates the file if it does not exist yet.
                File.AppendAllText(_TerminalOptions.CreatedFileName, data);
                // Counts string length, the same unit MaxLogSize is compared against.
                bytesWritten += data.Length;
            }
            catch (Exception error)
            {
                // An ArgumentException, such as one from an empty file name, shows a message and
                // sets a name built from PathName. The data that failed is not written again.
                if (error is ArgumentException)
                {
                    MessageBox.Show("Error: No File Path Selected, selecting default path", "Save File Error");
                    _TerminalOptions.CreatedFileName = _TerminalOptions.PathName + @".\log1.txt";
                }
                else
                {
                    // Other failures are only reported. Logging stays on and the next chunk is
                    // tried.
                    MessageBox.Show(error.Message, "Error: Writing All to File");
                }
            }
        }
        /// <summary>
        /// Scrolling up freezes the view; releasing Space in the terminal unfreezes it.
        /// </summary>
        private void TerminalFCTB_Scroll(object sender, ScrollEventArgs e)
        {
            // A smaller scroll value means the user scrolled up, so the view is frozen to stop new
            // text from pulling it back down.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && e.NewValue < e.OldValue)
            {
                freezeTerminal = true;
                freezeBtn.BackColor = Color.Cyan;
            }
        }

        private void TerminalFCTB_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                freezeTerminal = false;
                freezeBtn.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// While frozen, line trimming and auto-scroll are both skipped.
        /// </summary>
        private bool freezeTerminal = false;
        /// <summary>
        /// Also reached through Ctrl+Space. The Cyan colour and freezeTerminal always change
        /// together.
        /// </summary>
        private void FreezeBtn_Click(object sender, EventArgs e)
        {
            freezeTerminal = !freezeTerminal;
            freezeBtn.BackColor = freezeTerminal ? Color.Cyan : Color.Empty;
        }

        /// <summary>
        /// Flips the mode and then rebuilds or clears the highlight right away.
        /// </summary>
        private void HighlightBtn_Click(object sender, EventArgs e)
        {
            highlightIDs = !highlightIDs;
            highlightBtn.BackColor = highlightIDs ? Color.Cyan : Color.Empty;
            HighlightIds();
        }

        private void WordWrapBtn_Click(object sender, EventArgs e)
        {
            terminalFCTB.WordWrap = !terminalFCTB.WordWrap;
            wordWrapBtn.BackColor = terminalFCTB.WordWrap ? Color.LightGreen : Color.Empty;
        }

        /// <summary>
        /// Collapses or restores the upper panel with the file, send and note controls, leaving the
        /// terminal in the lower panel.
        /// </summary>
        private void ToggleLoggingPanel_Click(object sender, EventArgs e)
        {
            SplitContainer SC = terminalLoggingPanel;
            SC.Panel1Collapsed = !SC.Panel1Collapsed;
        }
        /// <summary>
        /// The whole side panel hides when no flag is set. The minimum height is 25 for the refresh
        /// button plus 80 per visible checklist: 185 for both lists, 105 for one.
        /// </summary>
        private void ManageCollapse()
        {
            terminalSplitContainer.Panel2Collapsed = panelsToggled == 0;
            if (panelsToggled == 0)
            {
                return;
            }
            debugTagSplitterContainer.Panel1MinSize = 25 + (((panelsToggled & PanelStatus.SD_DebugTags) != 0) ? 80 : 0) + (((panelsToggled & PanelStatus.DebugOutTags) != 0) ? 80 : 0);

            debugTagSplitterContainer.Panel2Collapsed = (panelsToggled & PanelStatus.IdTags) == 0;
            debugTagSplitterContainer.Panel1Collapsed = (panelsToggled & (PanelStatus.SD_DebugTags | PanelStatus.DebugOutTags)) == 0;

            // With both lists hidden the inner container is left as it was, since its panel is
            // collapsed anyway.
            if ((panelsToggled & (PanelStatus.SD_DebugTags | PanelStatus.DebugOutTags)) == 0)
            {
                return;
            }
            debugOutSplitterContainer.Panel1Collapsed = (panelsToggled & PanelStatus.DebugOutTags) == 0;
            debugOutSplitterContainer.Panel2Collapsed = (panelsToggled & PanelStatus.SD_DebugTags) == 0;
        }

        private void ToggleDebugOptionsBtn_Click(object sender, EventArgs e)
        {
            // XOR flips just this panel's bit.
            panelsToggled ^= PanelStatus.DebugOutTags;
            // Re-applies all panel states after one bit changes.
            ManageCollapse();
        }
        private void ToggleSDLoggingOptions_Click(object sender, EventArgs e)
        {
            panelsToggled ^= PanelStatus.SD_DebugTags;
            ManageCollapse();
        }

        private void CollapseTermBtn_Click(object sender, EventArgs e)
        {
            panelsToggled ^= PanelStatus.IdTags;
            ManageCollapse();
        }

        /// <summary>
        /// Hides the palette if it is open, otherwise shows it.
        /// </summary>
        private void CommandsPalletBtn_Click(object sender, EventArgs e)
        {
            if (_commandsPallet.Visible)
            {
                _commandsPallet.Hide();
            }
            else
            {
                // Shown first so the positioning helper works on a visible form.
                _commandsPallet.Show();
                // Places the palette relative to this control.
                PositionForms.PositionChildForm(this, _commandsPallet);
            }
        }

        private void EnableSDLogBtn_Click(object sender, EventArgs e)
        {
            // A fixed command with no reply handling here.
            GeneralLib.SendData?.Invoke("$SDLOGENABLE,1");
        }

        private void DisableSDLogBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData?.Invoke("$SDLOGENABLE,0");
        }

        /// <summary>
        /// Reuses the MouseUp handler with null args; that handler never reads e.
        /// </summary>
        private void SetDebugOutBtn_Click(object sender, EventArgs e)
        {
            // The sender picks the terminal branch, so the button resends the list's current mask.
            DebugChecklist_MouseUp(debugOutOptionsChecklist, null);
        }

        private void SetSDDebugOutputBtn_Click(object sender, EventArgs e)
        {
            // Resends the SD list's current mask.
            DebugChecklist_MouseUp(sdOutputOptionsChecklist, null);
        }

        private void SdOutputOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeneralLib.SendData?.Invoke("$SD_DEBUG_REQUEST");
        }

        /// <summary>
        /// The mask goes out in decimal, but ManageTags parses the device's replies as base 16. For
        /// example, a value of 5 is sent as "$DEBUG_OUT,5", while a reply of "10" is read as 16.
        /// </summary>
        private void DebugChecklist_MouseUp(object sender, MouseEventArgs e)
        {
            // Handles both checklists, which are told apart by comparing sender.
            if (!(sender is CheckedListBox clb))
                return;
            // GetCombined turns the list into one mask value, which becomes the number in the
            // outgoing command.
            ulong selected = GeneralLib.DebugTags.GetCombined(clb);
            if (sender == debugOutOptionsChecklist)
            {
                GeneralLib.SendData?.Invoke($"$DEBUG_OUT,{selected}");
                // The terminal mask is kept in GeneralLib, where UpdateDebugTags reads it back;
                // the SD mask stays local.
                GeneralLib.debugOptions = selected;
            }
            else if (sender == sdOutputOptionsChecklist)
            {
                GeneralLib.SendData?.Invoke($"$SD_DEBUG_OUT,{selected}");
                // The local SD mask is updated at once, so a later re-tick or rebuild shows the
                // user's choice.
                sdDebugOptions = selected;
            }
            else
            {
                Console.WriteLine($"Unknown Sender: {nameof(sender)}, sent: {selected}");
            }
        }

        private void DebugTagSplitterContainer_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            // Create a Pen object with desired color and thickness
            Pen customPen = new Pen(SystemColors.ControlDark /* Set your desired color */, 3 /* Set your desired thickness */);
            customPen.DashStyle = DashStyle.Dash;
            customPen.SetLineCap(LineCap.Round, LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);
            // Draw a line using the Pen
            e.Graphics.DrawLine(customPen, 0, debugTagSplitterContainer.SplitterDistance + 2, debugTagSplitterContainer.Width, debugTagSplitterContainer.SplitterDistance + 2);
            // The pen is made for each paint and disposed here after drawing.
            customPen.Dispose();
        }

        /// <summary>
        /// The same dashed line as above, drawn for the inner splitter between the two checklists.
        /// </summary>
        private void DebugOutSplitterContainer_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            // Create a Pen object with desired color and thickness
            Pen customPen = new Pen(SystemColors.ControlDark /* Set your desired color */, 3 /* Set your desired thickness */);
            customPen.DashStyle = DashStyle.Dash;
            customPen.SetLineCap(LineCap.Round, LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);
            // Draw a line using the Pen
            e.Graphics.DrawLine(customPen, 0, debugOutSplitterContainer.SplitterDistance + 2, debugOutSplitterContainer.Width, debugOutSplitterContainer.SplitterDistance + 2);
            customPen.Dispose();
        }

        private void TerminalSplitContainer_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            // Create a Pen object with desired color and thickness
            Pen customPen = new Pen(SystemColors.ControlDark /* Set your desired color */, 3 /* Set your desired thickness */);
            customPen.DashStyle = DashStyle.Dash;
            customPen.SetLineCap(LineCap.Round, LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);
            // Draw a line using the Pen
            e.Graphics.DrawLine(customPen, terminalSplitContainer.SplitterDistance + 3, 0, terminalSplitContainer.SplitterDistance + 3, terminalSplitContainer.Height);
            customPen.Dispose();
        }

        /// <summary>
        /// Off stops display buffering in ManageTags; ID counting and file logging continue.
        /// </summary>
        private void DisableWriteToTerminalBtn_Click(object sender, EventArgs e)
        {
            // The option is flipped and coral shows that writing is off. Text arriving while it is
            // off is never shown later.
            _TerminalOptions.WriteTerminal = !_TerminalOptions.WriteTerminal;
            disableWriteToTerminalBtn.BackColor = _TerminalOptions.WriteTerminal ? Color.Empty : Color.Coral;
        }

        /// <summary>
        /// Disposes the components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates every child control, lays out the nested splitters and wires the handlers. Both
        /// checklists' MouseUp go to DebugChecklist_MouseUp, s0Btn to s5Btn go to
        /// SavedBtn_MouseClick, and both filter buttons share
        /// FilterTerminalCheckBox_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalControl));
            this.addNoteTextBox = new System.Windows.Forms.TextBox();
            this.saveFilePathTextBox = new System.Windows.Forms.TextBox();
            this.saveFilePathBtn = new System.Windows.Forms.Button();
            this.terminalSendBtn = new System.Windows.Forms.Button();
            this.addNoteBtn = new System.Windows.Forms.Button();
            this.startLoggingBtn = new System.Windows.Forms.Button();
            this.resumeLoggingBtn = new System.Windows.Forms.Button();
            this.clearGridBtn = new System.Windows.Forms.Button();
            this.refreshDebugTagsBtn = new System.Windows.Forms.Button();
            this.idCountGrid = new System.Windows.Forms.DataGridView();
            this.IdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debugOutOptionsChecklist = new System.Windows.Forms.CheckedListBox();
            this.breakerBarBtn = new System.Windows.Forms.Button();
            this.terminalSplitContainer = new AgraLoggerUILib.VisualSplitter();
            this.terminalLoggingPanel = new AgraLoggerUILib.VisualSplitter();
            this.terminalSendTextbox = new System.Windows.Forms.ComboBox();
            this.terminalFCTB = new FastColoredTextBoxNS.FastColoredTextBox();
            this.debugTagSplitterContainer = new AgraLoggerUILib.VisualSplitter();
            this.debugOutSplitterContainer = new AgraLoggerUILib.VisualSplitter();
            this.setDebugOutBtn = new System.Windows.Forms.Button();
            this.disableSDLogBtn = new System.Windows.Forms.Button();
            this.setSDDebugOutputBtn = new System.Windows.Forms.Button();
            this.sdOutputOptionsChecklist = new System.Windows.Forms.CheckedListBox();
            this.enableSDLogBtn = new System.Windows.Forms.Button();
            this.terminalHotBar = new System.Windows.Forms.ToolStrip();
            this.toggleLoggingPanel = new System.Windows.Forms.ToolStripButton();
            this.toggleDebugOptionsBtn = new System.Windows.Forms.ToolStripButton();
            this.toggleSDLoggingOptions = new System.Windows.Forms.ToolStripButton();
            this.toggleIdTagsBtn = new System.Windows.Forms.ToolStripButton();
            this.s0Btn = new System.Windows.Forms.ToolStripButton();
            this.s1Btn = new System.Windows.Forms.ToolStripButton();
            this.s2Btn = new System.Windows.Forms.ToolStripButton();
            this.s3Btn = new System.Windows.Forms.ToolStripButton();
            this.s4Btn = new System.Windows.Forms.ToolStripButton();
            this.s5Btn = new System.Windows.Forms.ToolStripButton();
            this.freezeBtn = new System.Windows.Forms.ToolStripButton();
            this.filterIdBtn = new System.Windows.Forms.ToolStripButton();
            this.filterOutBtn = new System.Windows.Forms.ToolStripButton();
            this.highlightBtn = new System.Windows.Forms.ToolStripButton();
            this.resetTermBtn = new System.Windows.Forms.ToolStripButton();
            this.findBtn = new System.Windows.Forms.ToolStripButton();
            this.wordWrapBtn = new System.Windows.Forms.ToolStripButton();
            this.disableWriteToTerminalBtn = new System.Windows.Forms.ToolStripButton();
            this.commandsPalletBtn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.idCountGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalSplitContainer)).BeginInit();
            this.terminalSplitContainer.Panel1.SuspendLayout();
            this.terminalSplitContainer.Panel2.SuspendLayout();
            this.terminalSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalLoggingPanel)).BeginInit();
            this.terminalLoggingPanel.Panel1.SuspendLayout();
            this.terminalLoggingPanel.Panel2.SuspendLayout();
            this.terminalLoggingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalFCTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugTagSplitterContainer)).BeginInit();
            this.debugTagSplitterContainer.Panel1.SuspendLayout();
            this.debugTagSplitterContainer.Panel2.SuspendLayout();
            this.debugTagSplitterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debugOutSplitterContainer)).BeginInit();
            this.debugOutSplitterContainer.Panel1.SuspendLayout();
            this.debugOutSplitterContainer.Panel2.SuspendLayout();
            this.debugOutSplitterContainer.SuspendLayout();
            this.terminalHotBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // addNoteTextBox
            // 
            this.addNoteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addNoteTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.addNoteTextBox.Location = new System.Drawing.Point(76, 59);
            this.addNoteTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.addNoteTextBox.Name = "addNoteTextBox";
            this.addNoteTextBox.Size = new System.Drawing.Size(358, 22);
            this.addNoteTextBox.TabIndex = 11;
            // 
            // saveFilePathTextBox
            // 
            this.saveFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveFilePathTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.saveFilePathTextBox.Location = new System.Drawing.Point(76, 1);
            this.saveFilePathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.saveFilePathTextBox.Name = "saveFilePathTextBox";
            this.saveFilePathTextBox.ReadOnly = true;
            this.saveFilePathTextBox.Size = new System.Drawing.Size(358, 22);
            this.saveFilePathTextBox.TabIndex = 4;
            this.saveFilePathTextBox.TabStop = false;
            // 
            // saveFilePathBtn
            // 
            this.saveFilePathBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.saveFilePathBtn.Location = new System.Drawing.Point(0, 0);
            this.saveFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.saveFilePathBtn.Name = "saveFilePathBtn";
            this.saveFilePathBtn.Size = new System.Drawing.Size(72, 23);
            this.saveFilePathBtn.TabIndex = 0;
            this.saveFilePathBtn.Text = "Save As";
            this.saveFilePathBtn.UseVisualStyleBackColor = true;
            this.saveFilePathBtn.Click += new System.EventHandler(this.saveFileBrowserBtn_Click);
            // 
            // terminalSendBtn
            // 
            this.terminalSendBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.terminalSendBtn.Location = new System.Drawing.Point(0, 29);
            this.terminalSendBtn.Margin = new System.Windows.Forms.Padding(2);
            this.terminalSendBtn.Name = "terminalSendBtn";
            this.terminalSendBtn.Size = new System.Drawing.Size(72, 24);
            this.terminalSendBtn.TabIndex = 4;
            this.terminalSendBtn.Text = "Send";
            this.terminalSendBtn.UseVisualStyleBackColor = true;
            this.terminalSendBtn.Click += new System.EventHandler(this.terminalSendBtn_Click);
            // 
            // addNoteBtn
            // 
            this.addNoteBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.addNoteBtn.Location = new System.Drawing.Point(0, 59);
            this.addNoteBtn.Margin = new System.Windows.Forms.Padding(2);
            this.addNoteBtn.Name = "addNoteBtn";
            this.addNoteBtn.Size = new System.Drawing.Size(72, 23);
            this.addNoteBtn.TabIndex = 12;
            this.addNoteBtn.Text = "Add Note";
            this.addNoteBtn.UseVisualStyleBackColor = true;
            this.addNoteBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AddNoteBtn_MouseClick);
            // 
            // startLoggingBtn
            // 
            this.startLoggingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startLoggingBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.startLoggingBtn.Location = new System.Drawing.Point(439, 0);
            this.startLoggingBtn.Margin = new System.Windows.Forms.Padding(2);
            this.startLoggingBtn.Name = "startLoggingBtn";
            this.startLoggingBtn.Size = new System.Drawing.Size(65, 23);
            this.startLoggingBtn.TabIndex = 1;
            this.startLoggingBtn.Text = "Start";
            this.startLoggingBtn.UseVisualStyleBackColor = true;
            this.startLoggingBtn.Click += new System.EventHandler(this.startLoggingBtn_Click);
            // 
            // resumeLoggingBtn
            // 
            this.resumeLoggingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resumeLoggingBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.resumeLoggingBtn.Location = new System.Drawing.Point(507, 0);
            this.resumeLoggingBtn.Margin = new System.Windows.Forms.Padding(2);
            this.resumeLoggingBtn.Name = "resumeLoggingBtn";
            this.resumeLoggingBtn.Size = new System.Drawing.Size(65, 23);
            this.resumeLoggingBtn.TabIndex = 2;
            this.resumeLoggingBtn.Text = "Resume";
            this.resumeLoggingBtn.UseVisualStyleBackColor = true;
            this.resumeLoggingBtn.Click += new System.EventHandler(this.resumeLoggingBtn_Click);
            // 
            // clearGridBtn
            // 
            this.clearGridBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.clearGridBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clearGridBtn.Location = new System.Drawing.Point(0, 217);
            this.clearGridBtn.Margin = new System.Windows.Forms.Padding(2);
            this.clearGridBtn.Name = "clearGridBtn";
            this.clearGridBtn.Size = new System.Drawing.Size(220, 27);
            this.clearGridBtn.TabIndex = 19;
            this.clearGridBtn.Text = "Clear IDs";
            this.clearGridBtn.UseVisualStyleBackColor = true;
            this.clearGridBtn.Click += new System.EventHandler(this.clearGridBtn_Click);
            // 
            // refreshDebugTagsBtn
            // 
            this.refreshDebugTagsBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.refreshDebugTagsBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.refreshDebugTagsBtn.Location = new System.Drawing.Point(0, 0);
            this.refreshDebugTagsBtn.Margin = new System.Windows.Forms.Padding(2);
            this.refreshDebugTagsBtn.Name = "refreshDebugTagsBtn";
            this.refreshDebugTagsBtn.Size = new System.Drawing.Size(220, 24);
            this.refreshDebugTagsBtn.TabIndex = 20;
            this.refreshDebugTagsBtn.Text = "Refresh Debug Lists";
            this.refreshDebugTagsBtn.UseVisualStyleBackColor = true;
            this.refreshDebugTagsBtn.Click += new System.EventHandler(this.refreshDebugTagsBtn_Click);
            // 
            // idCountGrid
            // 
            this.idCountGrid.AllowUserToAddRows = false;
            this.idCountGrid.AllowUserToDeleteRows = false;
            this.idCountGrid.AllowUserToResizeRows = false;
            this.idCountGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.idCountGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.idCountGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdName,
            this.idCount});
            this.idCountGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idCountGrid.Location = new System.Drawing.Point(0, 0);
            this.idCountGrid.Margin = new System.Windows.Forms.Padding(2);
            this.idCountGrid.Name = "idCountGrid";
            this.idCountGrid.ReadOnly = true;
            this.idCountGrid.RowHeadersVisible = false;
            this.idCountGrid.RowHeadersWidth = 51;
            this.idCountGrid.RowTemplate.Height = 28;
            this.idCountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.idCountGrid.Size = new System.Drawing.Size(220, 217);
            this.idCountGrid.TabIndex = 17;
            this.idCountGrid.TabStop = false;
            this.idCountGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.IdCountGrid_ColumnHeaderMouseClick);
            this.idCountGrid.Click += new System.EventHandler(this.idCountGrid_Click);
            // 
            // IdName
            // 
            this.IdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IdName.HeaderText = "IDs";
            this.IdName.MinimumWidth = 8;
            this.IdName.Name = "IdName";
            this.IdName.ReadOnly = true;
            this.IdName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IdName.Width = 132;
            // 
            // idCount
            // 
            this.idCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idCount.HeaderText = "Count";
            this.idCount.MinimumWidth = 8;
            this.idCount.Name = "idCount";
            this.idCount.ReadOnly = true;
            this.idCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.idCount.Width = 150;
            // 
            // debugOutOptionsChecklist
            // 
            this.debugOutOptionsChecklist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugOutOptionsChecklist.CheckOnClick = true;
            this.debugOutOptionsChecklist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.debugOutOptionsChecklist.FormattingEnabled = true;
            this.debugOutOptionsChecklist.IntegralHeight = false;
            this.debugOutOptionsChecklist.Location = new System.Drawing.Point(0, 1);
            this.debugOutOptionsChecklist.Margin = new System.Windows.Forms.Padding(0);
            this.debugOutOptionsChecklist.Name = "debugOutOptionsChecklist";
            this.debugOutOptionsChecklist.Size = new System.Drawing.Size(219, 34);
            this.debugOutOptionsChecklist.TabIndex = 18;
            this.debugOutOptionsChecklist.TabStop = false;
            this.debugOutOptionsChecklist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DebugChecklist_MouseUp);
            // 
            // breakerBarBtn
            // 
            this.breakerBarBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.breakerBarBtn.Location = new System.Drawing.Point(439, 58);
            this.breakerBarBtn.Name = "breakerBarBtn";
            this.breakerBarBtn.Size = new System.Drawing.Size(133, 23);
            this.breakerBarBtn.TabIndex = 21;
            this.breakerBarBtn.Text = "Insert Break";
            this.breakerBarBtn.UseVisualStyleBackColor = true;
            this.breakerBarBtn.Click += new System.EventHandler(this.BreakerBarBtn_Click);
            // 
            // terminalSplitContainer
            // 
            this.terminalSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalSplitContainer.Location = new System.Drawing.Point(35, 3);
            this.terminalSplitContainer.Name = "terminalSplitContainer";
            // 
            // terminalSplitContainer.Panel1
            // 
            this.terminalSplitContainer.Panel1.Controls.Add(this.terminalLoggingPanel);
            this.terminalSplitContainer.Panel1MinSize = 370;
            // 
            // terminalSplitContainer.Panel2
            // 
            this.terminalSplitContainer.Panel2.Controls.Add(this.debugTagSplitterContainer);
            this.terminalSplitContainer.Panel2MinSize = 220;
            this.terminalSplitContainer.Size = new System.Drawing.Size(802, 434);
            this.terminalSplitContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.terminalSplitContainer.SplitterDistance = 572;
            this.terminalSplitContainer.SplitterThickness = 3;
            this.terminalSplitContainer.SplitterWidth = 10;
            this.terminalSplitContainer.TabIndex = 22;
            // 
            // terminalLoggingPanel
            // 
            this.terminalLoggingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terminalLoggingPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.terminalLoggingPanel.IsSplitterFixed = true;
            this.terminalLoggingPanel.Location = new System.Drawing.Point(0, 0);
            this.terminalLoggingPanel.Name = "terminalLoggingPanel";
            this.terminalLoggingPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // terminalLoggingPanel.Panel1
            // 
            this.terminalLoggingPanel.Panel1.Controls.Add(this.saveFilePathBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.terminalSendTextbox);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.breakerBarBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.saveFilePathTextBox);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.resumeLoggingBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.terminalSendBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.startLoggingBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.addNoteBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.addNoteTextBox);
            // 
            // terminalLoggingPanel.Panel2
            // 
            this.terminalLoggingPanel.Panel2.Controls.Add(this.terminalFCTB);
            this.terminalLoggingPanel.Size = new System.Drawing.Size(572, 434);
            this.terminalLoggingPanel.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.terminalLoggingPanel.SplitterDistance = 88;
            this.terminalLoggingPanel.SplitterThickness = 3;
            this.terminalLoggingPanel.SplitterWidth = 10;
            this.terminalLoggingPanel.TabIndex = 0;
            // 
            // terminalSendTextbox
            // 
            this.terminalSendTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalSendTextbox.FormattingEnabled = true;
            this.terminalSendTextbox.Location = new System.Drawing.Point(76, 29);
            this.terminalSendTextbox.Name = "terminalSendTextbox";
            this.terminalSendTextbox.Size = new System.Drawing.Size(496, 24);
            this.terminalSendTextbox.TabIndex = 24;
            // 
            // terminalFCTB
            // 
            this.terminalFCTB.AllowDrop = false;
            this.terminalFCTB.AllowMacroRecording = false;
            this.terminalFCTB.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.terminalFCTB.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\r\n^\\s*(case|default)\\s*[^:]*(?<range>:)\\s*(?<range>[^;]+);";
            this.terminalFCTB.AutoScrollMinSize = new System.Drawing.Size(27, 14);
            this.terminalFCTB.BackBrush = null;
            this.terminalFCTB.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.terminalFCTB.BookmarkColor = System.Drawing.Color.Crimson;
            this.terminalFCTB.CharHeight = 14;
            this.terminalFCTB.CharWidth = 8;
            this.terminalFCTB.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.terminalFCTB.DefaultMarkerSize = 8;
            this.terminalFCTB.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
            this.terminalFCTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terminalFCTB.Font = new System.Drawing.Font("Lucida Console", 9.75F);
            this.terminalFCTB.ForeColor = System.Drawing.Color.Black;
            this.terminalFCTB.Hotkeys = resources.GetString("terminalFCTB.Hotkeys");
            this.terminalFCTB.IsReplaceMode = false;
            this.terminalFCTB.LineInterval = 2;
            this.terminalFCTB.Location = new System.Drawing.Point(0, 0);
            this.terminalFCTB.Name = "terminalFCTB";
            this.terminalFCTB.Paddings = new System.Windows.Forms.Padding(0);
            this.terminalFCTB.ReadOnly = true;
            this.terminalFCTB.SelectionColor = System.Drawing.Color.FromArgb(60, 0, 0, 255);
            this.terminalFCTB.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("terminalFCTB.ServiceColors")));
            this.terminalFCTB.ServiceLinesColor = System.Drawing.Color.Gray;
            this.terminalFCTB.Size = new System.Drawing.Size(572, 336);
            this.terminalFCTB.TabIndex = 0;
            this.terminalFCTB.Zoom = 100;
            this.terminalFCTB.ShortCutTriggerd += new System.EventHandler<FastColoredTextBoxNS.ShortcutEventArgs>(this.TerminalFCTB_ShortCutTriggerd);
            this.terminalFCTB.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.terminalFCTB_TextChanged);
            this.terminalFCTB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.TerminalFCTB_Scroll);
            this.terminalFCTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TerminalFCTB_KeyUp);
            // 
            // debugTagSplitterContainer
            // 
            this.debugTagSplitterContainer.BackColor = System.Drawing.SystemColors.Control;
            this.debugTagSplitterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugTagSplitterContainer.Location = new System.Drawing.Point(0, 0);
            this.debugTagSplitterContainer.Name = "debugTagSplitterContainer";
            this.debugTagSplitterContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // debugTagSplitterContainer.Panel1
            // 
            this.debugTagSplitterContainer.Panel1.Controls.Add(this.refreshDebugTagsBtn);
            this.debugTagSplitterContainer.Panel1.Controls.Add(this.debugOutSplitterContainer);
            this.debugTagSplitterContainer.Panel1MinSize = 180;
            // 
            // debugTagSplitterContainer.Panel2
            // 
            this.debugTagSplitterContainer.Panel2.Controls.Add(this.idCountGrid);
            this.debugTagSplitterContainer.Panel2.Controls.Add(this.clearGridBtn);
            this.debugTagSplitterContainer.Panel2MinSize = 100;
            this.debugTagSplitterContainer.Size = new System.Drawing.Size(220, 434);
            this.debugTagSplitterContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.debugTagSplitterContainer.SplitterDistance = 180;
            this.debugTagSplitterContainer.SplitterThickness = 3;
            this.debugTagSplitterContainer.SplitterWidth = 10;
            this.debugTagSplitterContainer.TabIndex = 0;
            // 
            // debugOutSplitterContainer
            // 
            this.debugOutSplitterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugOutSplitterContainer.Location = new System.Drawing.Point(0, 25);
            this.debugOutSplitterContainer.Name = "debugOutSplitterContainer";
            this.debugOutSplitterContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // debugOutSplitterContainer.Panel1
            // 
            this.debugOutSplitterContainer.Panel1.Controls.Add(this.setDebugOutBtn);
            this.debugOutSplitterContainer.Panel1.Controls.Add(this.debugOutOptionsChecklist);
            this.debugOutSplitterContainer.Panel1MinSize = 0;
            // 
            // debugOutSplitterContainer.Panel2
            // 
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.disableSDLogBtn);
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.setSDDebugOutputBtn);
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.sdOutputOptionsChecklist);
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.enableSDLogBtn);
            this.debugOutSplitterContainer.Panel2MinSize = 0;
            this.debugOutSplitterContainer.Size = new System.Drawing.Size(221, 154);
            this.debugOutSplitterContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.debugOutSplitterContainer.SplitterDistance = 64;
            this.debugOutSplitterContainer.SplitterThickness = 3;
            this.debugOutSplitterContainer.SplitterWidth = 10;
            this.debugOutSplitterContainer.TabIndex = 0;
            // 
            // setDebugOutBtn
            // 
            this.setDebugOutBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.setDebugOutBtn.Location = new System.Drawing.Point(0, 40);
            this.setDebugOutBtn.Name = "setDebugOutBtn";
            this.setDebugOutBtn.Size = new System.Drawing.Size(221, 24);
            this.setDebugOutBtn.TabIndex = 19;
            this.setDebugOutBtn.Text = "Set Terminal Debug Output";
            this.setDebugOutBtn.UseVisualStyleBackColor = true;
            this.setDebugOutBtn.Click += new System.EventHandler(this.SetDebugOutBtn_Click);
            // 
            // disableSDLogBtn
            // 
            this.disableSDLogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.disableSDLogBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.disableSDLogBtn.Location = new System.Drawing.Point(112, 56);
            this.disableSDLogBtn.Name = "disableSDLogBtn";
            this.disableSDLogBtn.Size = new System.Drawing.Size(105, 24);
            this.disableSDLogBtn.TabIndex = 24;
            this.disableSDLogBtn.Text = "SD Log Disable";
            this.disableSDLogBtn.UseVisualStyleBackColor = true;
            this.disableSDLogBtn.Click += new System.EventHandler(this.DisableSDLogBtn_Click);
            // 
            // setSDDebugOutputBtn
            // 
            this.setSDDebugOutputBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setSDDebugOutputBtn.Location = new System.Drawing.Point(0, 29);
            this.setSDDebugOutputBtn.Name = "setSDDebugOutputBtn";
            this.setSDDebugOutputBtn.Size = new System.Drawing.Size(219, 24);
            this.setSDDebugOutputBtn.TabIndex = 20;
            this.setSDDebugOutputBtn.Text = "Set SD Output";
            this.setSDDebugOutputBtn.UseVisualStyleBackColor = true;
            this.setSDDebugOutputBtn.Click += new System.EventHandler(this.SetSDDebugOutputBtn_Click);
            // 
            // sdOutputOptionsChecklist
            // 
            this.sdOutputOptionsChecklist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sdOutputOptionsChecklist.CheckOnClick = true;
            this.sdOutputOptionsChecklist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.sdOutputOptionsChecklist.FormattingEnabled = true;
            this.sdOutputOptionsChecklist.IntegralHeight = false;
            this.sdOutputOptionsChecklist.Location = new System.Drawing.Point(0, 0);
            this.sdOutputOptionsChecklist.Margin = new System.Windows.Forms.Padding(0);
            this.sdOutputOptionsChecklist.Name = "sdOutputOptionsChecklist";
            this.sdOutputOptionsChecklist.Size = new System.Drawing.Size(217, 26);
            this.sdOutputOptionsChecklist.TabIndex = 22;
            this.sdOutputOptionsChecklist.TabStop = false;
            this.sdOutputOptionsChecklist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DebugChecklist_MouseUp);
            // 
            // enableSDLogBtn
            // 
            this.enableSDLogBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.enableSDLogBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.enableSDLogBtn.Location = new System.Drawing.Point(0, 56);
            this.enableSDLogBtn.Name = "enableSDLogBtn";
            this.enableSDLogBtn.Size = new System.Drawing.Size(108, 24);
            this.enableSDLogBtn.TabIndex = 23;
            this.enableSDLogBtn.Text = "SD Log Enable";
            this.enableSDLogBtn.UseVisualStyleBackColor = true;
            this.enableSDLogBtn.Click += new System.EventHandler(this.EnableSDLogBtn_Click);
            // 
            // terminalHotBar
            // 
            this.terminalHotBar.AutoSize = false;
            this.terminalHotBar.BackColor = System.Drawing.SystemColors.Control;
            this.terminalHotBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.terminalHotBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.terminalHotBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.terminalHotBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleLoggingPanel,
            this.toggleDebugOptionsBtn,
            this.toggleSDLoggingOptions,
            this.toggleIdTagsBtn,
            this.s0Btn,
            this.s1Btn,
            this.s2Btn,
            this.s3Btn,
            this.s4Btn,
            this.s5Btn,
            this.freezeBtn,
            this.filterIdBtn,
            this.filterOutBtn,
            this.highlightBtn,
            this.resetTermBtn,
            this.findBtn,
            this.wordWrapBtn,
            this.disableWriteToTerminalBtn,
            this.commandsPalletBtn});
            this.terminalHotBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.terminalHotBar.Location = new System.Drawing.Point(0, 0);
            this.terminalHotBar.Name = "terminalHotBar";
            this.terminalHotBar.Size = new System.Drawing.Size(32, 440);
            this.terminalHotBar.TabIndex = 28;
            this.terminalHotBar.Text = "Terminal Hot Bar";
            // 
            // toggleLoggingPanel
            // 
            this.toggleLoggingPanel.AutoSize = false;
            this.toggleLoggingPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleLoggingPanel.Image = ((System.Drawing.Image)(resources.GetObject("toggleLoggingPanel.Image")));
            this.toggleLoggingPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleLoggingPanel.Name = "toggleLoggingPanel";
            this.toggleLoggingPanel.Size = new System.Drawing.Size(30, 20);
            this.toggleLoggingPanel.Text = "Toggle Logging Panel";
            this.toggleLoggingPanel.Click += new System.EventHandler(this.ToggleLoggingPanel_Click);
            // 
            // toggleDebugOptionsBtn
            // 
            this.toggleDebugOptionsBtn.AutoSize = false;
            this.toggleDebugOptionsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleDebugOptionsBtn.Image = ((System.Drawing.Image)(resources.GetObject("toggleDebugOptionsBtn.Image")));
            this.toggleDebugOptionsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleDebugOptionsBtn.Name = "toggleDebugOptionsBtn";
            this.toggleDebugOptionsBtn.Size = new System.Drawing.Size(30, 20);
            this.toggleDebugOptionsBtn.Text = "Toggle Debug Tags";
            this.toggleDebugOptionsBtn.Click += new System.EventHandler(this.ToggleDebugOptionsBtn_Click);
            // 
            // toggleSDLoggingOptions
            // 
            this.toggleSDLoggingOptions.AutoSize = false;
            this.toggleSDLoggingOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleSDLoggingOptions.Image = ((System.Drawing.Image)(resources.GetObject("toggleSDLoggingOptions.Image")));
            this.toggleSDLoggingOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleSDLoggingOptions.Name = "toggleSDLoggingOptions";
            this.toggleSDLoggingOptions.Size = new System.Drawing.Size(30, 20);
            this.toggleSDLoggingOptions.Text = "Toggle SD Logging";
            this.toggleSDLoggingOptions.Click += new System.EventHandler(this.ToggleSDLoggingOptions_Click);
            // 
            // toggleIdTagsBtn
            // 
            this.toggleIdTagsBtn.AutoSize = false;
            this.toggleIdTagsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleIdTagsBtn.Image = ((System.Drawing.Image)(resources.GetObject("toggleIdTagsBtn.Image")));
            this.toggleIdTagsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleIdTagsBtn.Name = "toggleIdTagsBtn";
            this.toggleIdTagsBtn.Size = new System.Drawing.Size(30, 20);
            this.toggleIdTagsBtn.Text = "Toggle IDs";
            this.toggleIdTagsBtn.Click += new System.EventHandler(this.CollapseTermBtn_Click);
            // 
            // s0Btn
            // 
            this.s0Btn.AutoSize = false;
            this.s0Btn.BackColor = System.Drawing.Color.Transparent;
            this.s0Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s0Btn.Image = ((System.Drawing.Image)(resources.GetObject("s0Btn.Image")));
            this.s0Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s0Btn.MergeIndex = 1;
            this.s0Btn.Name = "s0Btn";
            this.s0Btn.Size = new System.Drawing.Size(30, 20);
            this.s0Btn.Text = "S1";
            this.s0Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s1Btn
            // 
            this.s1Btn.AutoSize = false;
            this.s1Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s1Btn.Image = ((System.Drawing.Image)(resources.GetObject("s1Btn.Image")));
            this.s1Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s1Btn.MergeIndex = 1;
            this.s1Btn.Name = "s1Btn";
            this.s1Btn.Size = new System.Drawing.Size(30, 20);
            this.s1Btn.Text = "S2";
            this.s1Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s2Btn
            // 
            this.s2Btn.AutoSize = false;
            this.s2Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s2Btn.Image = ((System.Drawing.Image)(resources.GetObject("s2Btn.Image")));
            this.s2Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s2Btn.MergeIndex = 1;
            this.s2Btn.Name = "s2Btn";
            this.s2Btn.Size = new System.Drawing.Size(30, 20);
            this.s2Btn.Text = "S3";
            this.s2Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s3Btn
            // 
            this.s3Btn.AutoSize = false;
            this.s3Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s3Btn.Image = ((System.Drawing.Image)(resources.GetObject("s3Btn.Image")));
            this.s3Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s3Btn.MergeIndex = 1;
            this.s3Btn.Name = "s3Btn";
            this.s3Btn.Size = new System.Drawing.Size(30, 20);
            this.s3Btn.Text = "S4";
            this.s3Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s4Btn
            // 
            this.s4Btn.AutoSize = false;
            this.s4Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s4Btn.Image = ((System.Drawing.Image)(resources.GetObject("s4Btn.Image")));
            this.s4Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s4Btn.MergeIndex = 1;
            this.s4Btn.Name = "s4Btn";
            this.s4Btn.Size = new System.Drawing.Size(30, 20);
            this.s4Btn.Text = "S5";
            this.s4Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s5Btn
            // 
            this.s5Btn.AutoSize = false;
            this.s5Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s5Btn.Image = ((System.Drawing.Image)(resources.GetObject("s5Btn.Image")));
            this.s5Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s5Btn.MergeIndex = 1;
            this.s5Btn.Name = "s5Btn";
            this.s5Btn.Size = new System.Drawing.Size(30, 20);
            this.s5Btn.Text = "S6";
            this.s5Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // freezeBtn
            // 
            this.freezeBtn.AutoSize = false;
            this.freezeBtn.BackColor = System.Drawing.Color.Transparent;
            this.freezeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.freezeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.freezeBtn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.freezeBtn.Image = ((System.Drawing.Image)(resources.GetObject("freezeBtn.Image")));
            this.freezeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.freezeBtn.MergeIndex = 1;
            this.freezeBtn.Name = "freezeBtn";
            this.freezeBtn.Size = new System.Drawing.Size(30, 20);
            this.freezeBtn.Text = "Freeze";
            this.freezeBtn.ToolTipText = "Freeze:\r\nStops the automatic scrolling of the terminal when checked.\r\nWARNING: This also disables Max Line Count, and should not be used for prolonged periods of time\r\n\r\nShortcut: Ctrl + Space";
            this.freezeBtn.Click += new System.EventHandler(this.FreezeBtn_Click);
            // 
            // filterIdBtn
            // 
            this.filterIdBtn.AutoSize = false;
            this.filterIdBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterIdBtn.Image = ((System.Drawing.Image)(resources.GetObject("filterIdBtn.Image")));
            this.filterIdBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterIdBtn.Name = "filterIdBtn";
            this.filterIdBtn.Size = new System.Drawing.Size(30, 20);
            this.filterIdBtn.Text = "Filter IDs";
            this.filterIdBtn.ToolTipText = "Filter IDs:\r\nFilters terminal if tags are selected in the ID/Count Grid, and displays only the selected.\r\nShortcut: Ctrl + E";
            this.filterIdBtn.Click += new System.EventHandler(this.FilterTerminalCheckBox_CheckedChanged);
            // 
            // filterOutBtn
            // 
            this.filterOutBtn.AutoSize = false;
            this.filterOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("filterOutBtn.Image")));
            this.filterOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterOutBtn.Name = "filterOutBtn";
            this.filterOutBtn.Size = new System.Drawing.Size(30, 20);
            this.filterOutBtn.Text = "Filter Out IDs";
            this.filterOutBtn.ToolTipText = "Filter Out IDs:\r\nFilters terminal if tags are selected in the ID/Count Grid, and remove only the selected.\r\nShortcut: Ctrl + Shift + E";
            this.filterOutBtn.Click += new System.EventHandler(this.FilterTerminalCheckBox_CheckedChanged);
            // 
            // highlightBtn
            // 
            this.highlightBtn.AutoSize = false;
            this.highlightBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.highlightBtn.Image = ((System.Drawing.Image)(resources.GetObject("highlightBtn.Image")));
            this.highlightBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.highlightBtn.Name = "highlightBtn";
            this.highlightBtn.Size = new System.Drawing.Size(30, 20);
            this.highlightBtn.Text = "Highlight IDs";
            this.highlightBtn.ToolTipText = "Highlight IDs:\r\nHighlights tags in the terminal selected in the ID/Count Grid.\r\nShortcut: Ctrl + H";
            this.highlightBtn.Click += new System.EventHandler(this.HighlightBtn_Click);
            // 
            // resetTermBtn
            // 
            this.resetTermBtn.AutoSize = false;
            this.resetTermBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetTermBtn.Image = ((System.Drawing.Image)(resources.GetObject("resetTermBtn.Image")));
            this.resetTermBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetTermBtn.Name = "resetTermBtn";
            this.resetTermBtn.Size = new System.Drawing.Size(30, 20);
            this.resetTermBtn.Text = "Reset Terminal";
            this.resetTermBtn.ToolTipText = "Deletes all text currently in the terminal.\r\nShortcut: Ctrl + R";
            this.resetTermBtn.Click += new System.EventHandler(this.resetTerminalBtn_Click);
            // 
            // findBtn
            // 
            this.findBtn.AutoSize = false;
            this.findBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findBtn.Image = ((System.Drawing.Image)(resources.GetObject("findBtn.Image")));
            this.findBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findBtn.Name = "findBtn";
            this.findBtn.Size = new System.Drawing.Size(30, 20);
            this.findBtn.Text = "Find";
            this.findBtn.ToolTipText = "Search:\r\nOpens Search Dialog for the Terminal.\r\nShortcut: Ctrl + F";
            this.findBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SearchBtn_MouseUp);
            // 
            // wordWrapBtn
            // 
            this.wordWrapBtn.AutoSize = false;
            this.wordWrapBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wordWrapBtn.Image = ((System.Drawing.Image)(resources.GetObject("wordWrapBtn.Image")));
            this.wordWrapBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wordWrapBtn.Name = "wordWrapBtn";
            this.wordWrapBtn.Size = new System.Drawing.Size(30, 20);
            this.wordWrapBtn.Text = "Toggle Word Wrap";
            this.wordWrapBtn.ToolTipText = "Toggle Word Wrap:\r\nAllows lines to wrap on the terminal.\r\nShortcut: Ctrl + W";
            this.wordWrapBtn.Click += new System.EventHandler(this.WordWrapBtn_Click);
            // 
            // disableWriteToTerminalBtn
            // 
            this.disableWriteToTerminalBtn.AutoSize = false;
            this.disableWriteToTerminalBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.disableWriteToTerminalBtn.Image = ((System.Drawing.Image)(resources.GetObject("disableWriteToTerminalBtn.Image")));
            this.disableWriteToTerminalBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableWriteToTerminalBtn.Name = "disableWriteToTerminalBtn";
            this.disableWriteToTerminalBtn.Size = new System.Drawing.Size(30, 20);
            this.disableWriteToTerminalBtn.Text = "Disable Write To Terminal";
            this.disableWriteToTerminalBtn.ToolTipText = resources.GetString("disableWriteToTerminalBtn.ToolTipText");
            this.disableWriteToTerminalBtn.Click += new System.EventHandler(this.DisableWriteToTerminalBtn_Click);
            // 
            // commandsPalletBtn
            // 
            this.commandsPalletBtn.AutoSize = false;
            this.commandsPalletBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.commandsPalletBtn.Image = ((System.Drawing.Image)(resources.GetObject("commandsPalletBtn.Image")));
            this.commandsPalletBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.commandsPalletBtn.Name = "commandsPalletBtn";
            this.commandsPalletBtn.Size = new System.Drawing.Size(30, 20);
            this.commandsPalletBtn.Text = "Open Commands Palette";
            this.commandsPalletBtn.Click += new System.EventHandler(this.CommandsPalletBtn_Click);
            // 
            // TerminalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.terminalHotBar);
            this.Controls.Add(this.terminalSplitContainer);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "TerminalControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.TerminalControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.idCountGrid)).EndInit();
            this.terminalSplitContainer.Panel1.ResumeLayout(false);
            this.terminalSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalSplitContainer)).EndInit();
            this.terminalSplitContainer.ResumeLayout(false);
            this.terminalLoggingPanel.Panel1.ResumeLayout(false);
            this.terminalLoggingPanel.Panel1.PerformLayout();
            this.terminalLoggingPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalLoggingPanel)).EndInit();
            this.terminalLoggingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalFCTB)).EndInit();
            this.debugTagSplitterContainer.Panel1.ResumeLayout(false);
            this.debugTagSplitterContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debugTagSplitterContainer)).EndInit();
            this.debugTagSplitterContainer.ResumeLayout(false);
            this.debugOutSplitterContainer.Panel1.ResumeLayout(false);
            this.debugOutSplitterContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debugOutSplitterContainer)).EndInit();
            this.debugOutSplitterContainer.ResumeLayout(false);
            this.terminalHotBar.ResumeLayout(false);
            this.terminalHotBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for non-control components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox addNoteTextBox;
        private System.Windows.Forms.TextBox saveFilePathTextBox;
        private System.Windows.Forms.Button saveFilePathBtn;
        private System.Windows.Forms.Button terminalSendBtn;
        private System.Windows.Forms.Button addNoteBtn;
        private System.Windows.Forms.Button startLoggingBtn;
        private System.Windows.Forms.Button resumeLoggingBtn;
        private System.Windows.Forms.Button clearGridBtn;
        private System.Windows.Forms.Button refreshDebugTagsBtn;
        private System.Windows.Forms.DataGridView idCountGrid;
        private System.Windows.Forms.CheckedListBox debugOutOptionsChecklist;
        private System.Windows.Forms.Button breakerBarBtn;
        private AgraLoggerUILib.VisualSplitter terminalSplitContainer;
        private AgraLoggerUILib.VisualSplitter debugTagSplitterContainer;
        /// <summary>
        /// Doubles as the send box and its history: Items holds up to 25 previously sent strings.
        /// </summary>
        private System.Windows.Forms.ComboBox terminalSendTextbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCount;
        /// <summary>
        /// Read-only terminal view; text reaches it only through WriteToTerminal.
        /// </summary>
        private FastColoredTextBoxNS.FastColoredTextBox terminalFCTB;
        private System.Windows.Forms.ToolStrip terminalHotBar;
        private System.Windows.Forms.ToolStripButton toggleDebugOptionsBtn;
        private System.Windows.Forms.ToolStripButton highlightBtn;
        private System.Windows.Forms.ToolStripButton filterIdBtn;
        private System.Windows.Forms.ToolStripButton wordWrapBtn;
        private System.Windows.Forms.ToolStripButton toggleLoggingPanel;
        private System.Windows.Forms.ToolStripButton filterOutBtn;
        private System.Windows.Forms.ToolStripButton resetTermBtn;
        private System.Windows.Forms.ToolStripButton s0Btn;
        private System.Windows.Forms.ToolStripButton s1Btn;
        private System.Windows.Forms.ToolStripButton s2Btn;
        private System.Windows.Forms.ToolStripButton s3Btn;
        private System.Windows.Forms.ToolStripButton s4Btn;
        private System.Windows.Forms.ToolStripButton s5Btn;
        private System.Windows.Forms.ToolStripButton freezeBtn;
        private System.Windows.Forms.ToolStripButton toggleSDLoggingOptions;
        private System.Windows.Forms.ToolStripButton toggleIdTagsBtn;
        private System.Windows.Forms.ToolStripButton findBtn;
        private AgraLoggerUILib.VisualSplitter terminalLoggingPanel;
        private AgraLoggerUILib.VisualSplitter debugOutSplitterContainer;
        private System.Windows.Forms.CheckedListBox sdOutputOptionsChecklist;
        private System.Windows.Forms.ToolStripButton commandsPalletBtn;
        private System.Windows.Forms.Button setSDDebugOutputBtn;
        private System.Windows.Forms.Button setDebugOutBtn;
        private System.Windows.Forms.Button disableSDLogBtn;
        private System.Windows.Forms.Button enableSDLogBtn;
        private System.Windows.Forms.ToolStripButton disableWriteToTerminalBtn;
    }
}
