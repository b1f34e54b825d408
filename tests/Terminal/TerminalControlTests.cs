/*
 * Runs the terminal tab inside TabHost, so device lines pass through GeneralLib.ManageTabData,
 * whatever the tab sends is collected, and afterwards both the terminal's static state and any
 * open CommandPalette are reset. Each test feeds lines, calls page.UpdateUI to push buffered lines
 * and ID counts to the screen, then checks the text box, the ID count grid, the log files, saved
 * command slots, debug masks or palette commands. Key presses go straight to ManageKeyPress, and
 * grid clicks and header clicks reach the protected event methods through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GenericUILib;
using TerminalUI;
using Xunit;

namespace Tests.TerminalTests
{
    /// <summary>
    /// Shares GeneralLib's static state with the SFB tests, so the collection keeps them from
    /// running at the same time.
    /// </summary>
    [Collection("GeneralLib")]
    public class TerminalControlTests
    {
        // The terminal as the main window holds it (see TabHost); the terminal's shared state is put
        // back afterwards.
        static void WithTerminal(Action<TerminalControl, ToolboxTabPage, List<object>> body)
        {
            TabHost.With(new TerminalControl(), body, (control, page) =>
            {
                // The palettes are copied to a list first, because disposing a form removes it
                // from OpenForms while the loop runs.
                foreach (Form palette in Application.OpenForms.OfType<CommandPalette>().ToList())
                    palette.Dispose();
                // These are static, so without a reset the next test would start logging or
                // numbering from this test's values and see its buffered text.
                TerminalControl.saveToFile = false;
                TerminalControl.logNum = 1;
                TerminalControl.terminalBuffer = "";
            });
        }

        /// <summary>
        /// Searches all nested controls and takes the first match; a name with no match throws on
        /// the index.
        /// </summary>
        static T Find<T>(Control control, string name) where T : Control => (T)control.Controls.Find(name, true)[0];

        static ToolStripItem Tool(Control control, string name) => Find<ToolStrip>(control, "terminalHotBar").Items[name];

        static string Shown(Control control) => Find<FastColoredTextBoxNS.FastColoredTextBox>(control, "terminalFCTB").Text;

        /// <summary>
        /// The key combination goes to the control's handler directly, without any real keyboard
        /// input.
        /// </summary>
        static void Key(TerminalControl control, Keys keys) => control.ManageKeyPress(new KeyEventArgs(keys));

        // A user's click on the ID grid (selected rows toggle in and out of the filter set).
        static void ClickGrid(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<DataGridView>(control, "idCountGrid"), new object[] { EventArgs.Empty });

        [Fact]
        public void LinesAreShownAndTheirIdsCounted()
        {
            WithTerminal((control, page, sent) =>
            {
                TabHost.Line("$A,1");
                TabHost.Line("$B,2");
                TabHost.Line("$A,3");
                page.UpdateUI();

                Assert.Equal("$A,1\r\n$B,2\r\n$A,3\r\n", Shown(control));
                DataGridView grid = Find<DataGridView>(control, "idCountGrid");
                // Rows pair each ID with how many lines carried it, e.g. $A came twice.
                Assert.Equal(new[] { "$A:2", "$B:1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));

                // Sorting by count keeps the rows paired with their counts.
                TabHost.Line("$B,4");
                TabHost.Line("$B,5");
                // A click on the header of column 1, the count column; with $B now at 3 it sorts
                // above $A at 2.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                page.UpdateUI();
                Assert.Equal(new[] { "$B:3", "$A:2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));
            });
        }

        [Fact]
        public void FilterShowsOnlyTheSelectedIdsAndFilterOutHidesThem()
        {
            WithTerminal((control, page, sent) =>
            {
                TabHost.Line("$A,1");
                TabHost.Line("$B,1");
                page.UpdateUI();
                DataGridView grid = Find<DataGridView>(control, "idCountGrid");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // Row 0 is $A, so the click puts $A into the filter set.
                ClickGrid(control);

                // Ctrl+E shows only filtered IDs: $A,2 is shown and $B,2 is not.
                Key(control, Keys.Control | Keys.E);
                TabHost.Line("$A,2");
                TabHost.Line("$B,2");
                page.UpdateUI();
                // Ctrl+Shift+E hides the filtered IDs instead: $A,3 is dropped and $B,3 is shown.
                Key(control, Keys.Control | Keys.Shift | Keys.E);
                TabHost.Line("$A,3");
                TabHost.Line("$B,3");
                page.UpdateUI();

                Assert.Equal("$A,1\r\n$B,1\r\n$A,2\r\n$B,3\r\n", Shown(control));
                // Filtered lines are still counted.
                Assert.Equal(3, grid.Rows[1].Cells[1].Value);
            });
        }

        [Fact]
        public void LoggingWritesNumberedFilesAndStartsANewOnePastTheSizeLimit()
        {
            string folder = Path.Combine(Path.GetTempPath(), "termlog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                WithTerminal((control, page, sent) =>
                {
                    // The options object is changed directly before logging starts, so the first
                    // file already uses these settings.
                    TerminalOptions options = (TerminalOptions)control.GetOptions();
                    options.PathName = folder;
                    options.baseFileName = "run.txt";
                    options.NumberedLogs = true;
                    // With a 10-byte limit, run_1 takes "$A,1234\r\n" (9 bytes) and then
                    // "$B,5678\r\n" (18 in all); only the next line goes to run_2, so the file
                    // moves on after the write that passed the limit.
                    options.MaxLogSize = 10;

                    Find<Button>(control, "startLoggingBtn").PerformClick();
                    control.SetFullData("$A,1234\r\n");
                    control.SetFullData("$B,5678\r\n");
                    control.SetFullData("$C,9\r\n");
                    // The second click stops logging, so the $D line is written to no file.
                    Find<Button>(control, "startLoggingBtn").PerformClick();
                    control.SetFullData("$D,not logged\r\n");

                    Assert.Equal(new[] { "run_1.txt", "run_2.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                    Assert.Equal("$A,1234\r\n$B,5678\r\n", File.ReadAllText(Path.Combine(folder, "run_1.txt")));
                    Assert.Equal("$C,9\r\n", File.ReadAllText(Path.Combine(folder, "run_2.txt")));

                    // Resume goes on in the last file.
                    Find<Button>(control, "resumeLoggingBtn").PerformClick();
                    control.SetFullData("$E,1\r\n");
                    Assert.Equal("$C,9\r\n$E,1\r\n", File.ReadAllText(Path.Combine(folder, "run_2.txt")));
                });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SavedSlotIsStoredSentAndClearedFromThePalette()
        {
            WithTerminal((control, page, sent) =>
            {
                ComboBox sendBox = Find<ComboBox>(control, "terminalSendTextbox");
                sendBox.Text = "$SATINFO,1";
                // Ctrl+F2 stores the box's text in the F2 slot; F2 with an empty box recalls it,
                // and F2 with text in the box sends it.
                Key(control, Keys.Control | Keys.F2);
                sendBox.Text = "";
                Key(control, Keys.F2);
                Assert.Equal("$SATINFO,1", sendBox.Text);
                Key(control, Keys.F2);
                Assert.Equal(new object[] { "$SATINFO,1" }, sent);
                // Slot index 1 belongs to F2.
                Assert.Equal("$SATINFO,1", ((TerminalOptions)control.GetOptions()).savedCommands[1]);

                ((ToolStripButton)Tool(control, "commandsPalletBtn")).PerformClick();
                CommandPalette palette = Application.OpenForms.OfType<CommandPalette>().Single();
                Find<Button>(palette, "clearSavedBtn").PerformClick();
                // Clearing resets all six slots to empty strings.
                Assert.Equal(new[] { "", "", "", "", "", "" }, ((TerminalOptions)control.GetOptions()).savedCommands);
            });
        }

        [Fact]
        public void DebugListsComeFromTheDeviceAndSendTheCombinedMask()
        {
            WithTerminal((control, page, sent) =>
            {
                Find<Button>(control, "refreshDebugTagsBtn").PerformClick();
                // Both requests go out as one item, joined by CRLF.
                Assert.Equal(new object[] { "$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST" }, sent);
                TabHost.Line("$SD_DEBUG_REQUEST,6");
                // Each debug name comes with its bit number; the earlier mask 6 sets bits 1 and 2,
                // so dIMU and dCAN are ticked in the SD list.
                TabHost.Line("$DEBUGIDREQUEST,dGPS:0,dIMU:1,dCAN:2");
                page.UpdateUI();

                CheckedListBox sdList = Find<CheckedListBox>(control, "sdOutputOptionsChecklist");
                Assert.Equal(new[] { "dCAN", "dIMU" }, sdList.CheckedItems.Cast<string>().OrderBy(n => n));
                // A reply whose mask is not hex leaves the SD list as it was.
                TabHost.Line("$SD_DEBUG_REQUEST,zz");
                page.UpdateUI();
                Assert.Equal(new[] { "dCAN", "dIMU" }, sdList.CheckedItems.Cast<string>().OrderBy(n => n));
                CheckedListBox list = Find<CheckedListBox>(control, "debugOutOptionsChecklist");
                Assert.Empty(list.CheckedItems);
                // dGPS is bit 0 and dCAN bit 2, so the mask sent is 1 + 4 = 5.
                list.SetItemChecked(list.Items.IndexOf("dGPS"), true);
                list.SetItemChecked(list.Items.IndexOf("dCAN"), true);
                // A UI update before Set keeps the user's ticks.
                page.UpdateUI();
                Find<Button>(control, "setDebugOutBtn").PerformClick();

                Assert.Equal("$DEBUG_OUT,5", sent.Last());
                // The mask that was sent is also kept in GeneralLib.debugOptions.
                Assert.Equal(5UL, GeneralLib.debugOptions);
            });
        }

        [Fact]
        public void PaletteCommandsReachTheDeviceAndRebootTheWindowOverCom()
        {
            WithTerminal((control, page, sent) =>
            {
                int reboots = 0;
                control.RebootTriggered += () => reboots++;
                // The starting mask, which the CAN output command extends.
                GeneralLib.debugOptions = 2;
                ((ToolStripButton)Tool(control, "commandsPalletBtn")).PerformClick();
                CommandPalette palette = Application.OpenForms.OfType<CommandPalette>().Single();

                Find<Button>(palette, "enableCanOutputBtn").PerformClick();
                // 4099 is the earlier mask 2 with bits 0 and 12 added (2 + 1 + 4096).
                Assert.Equal(new object[] { "$CANOUTPUT,1", "$DEBUG_OUT,4099" }, sent);

                Find<Button>(palette, "rebootBtn").PerformClick();
                // The reboot button raises nothing while the tab is not connected.
                Assert.Equal(0, reboots);
                control.ConnectionUI(true, false);
                Find<Button>(palette, "rebootBtn").PerformClick();
                Assert.Equal(1, reboots);
            });
        }
    }
}
