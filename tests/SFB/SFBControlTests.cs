/*
 * Runs the SFB tab against its library without a device: SFBLib.SendCommand is pointed at a list,
 * so every request the tab makes is captured in order, and each device reply is handed to the
 * control's ManageTags as the split line. Private grids, boxes and buttons are reached by field
 * name through reflection. Each test first calls Connect, which answers the info, listing and
 * storage requests in the order the tab sends them. The test then reads sent.Last() as the request
 * waiting for an answer and replies to it, step by step, through uploads, deletes, renames and
 * invalid-file removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GenericUILib;
using SFBUI;
using TorvaVo;
using Xunit;

namespace Tests.SFBTests
{
    // The SFB tab with its library as the program joins them: requests captured from SendCommand,
    // the device's replies handed to the tab's ManageTags.
    [Collection("GeneralLib")]
    public class SFBControlTests : IDisposable
    {
        /// <summary>
        /// Every command the library would transmit, in order; the tests treat the last entry as
        /// the request the device must answer next.
        /// </summary>
        private readonly List<string> sent = new List<string>();
        /// <summary>
        /// The control is hosted on a shown form, because a control only reports Visible as true
        /// while its parent form is shown, and the assertion on quickReceiveBtn depends on that.
        /// </summary>
        private readonly Form form = new Form();
        private readonly SFBControl control = new SFBControl();

        public SFBControlTests()
        {
            // SendCommand is static and shared by every test in the "GeneralLib" collection; xUnit
            // runs the tests of one collection one after another, so swapping it per test instance
            // is enough.
            SFBLib.SendCommand = sent.Add;
            form.Controls.Add(control);
            form.Show();
        }

        public void Dispose()
        {
            // Clearing the static hook stops later tests from writing into this instance's list
            // after the form is gone.
            SFBLib.SendCommand = null;
            form.Dispose();
        }

        /// <summary>
        /// Looks up a private instance field of SFBControl by name; a misspelt name leaves GetField
        /// returning null and the call fails.
        /// </summary>
        private T Field<T>(string name) => (T)typeof(SFBControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

        /// <summary>
        /// Feeds a line as it would arrive: tag "$SFB", the raw text ending in CRLF, and the
        /// comma-split tokens, e.g. "$SFB,fs,SPACE,16777216,16775916" gives five tokens.
        /// </summary>
        private void Reply(string line) => control.ManageTags("$SFB", line + "\r\n", line.Split(','));

        private void Click(string button)
        {
            // PerformClick does nothing on a disabled or hidden button, so the periodic UI update
            // runs first to set each button's state for the current step.
            control.ConstantUIUpdate();
            Field<Button>(button).PerformClick();
        }

        private void SelectRow(int row)
        {
            DataGridView grid = Field<DataGridView>("fileStructureGrid");
            // As a click: the row's first cell becomes current (the binding source's position) and the row is selected.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            // ClearSelection runs after CurrentCell is set, so that exactly one row is left
            // selected when the row is marked.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        // Connects, takes the first drive and its root listing and storage figures.
        private void Connect()
        {
            // Marking the control as connected makes it send the INFO request; the reply names two
            // drives, "fs" and "sd", and the tab lists the first one.
            control.ConnectionUI(true, false);
            Reply("$SFB,na,INFO,1,fs,sd");
            // A listing is a series of ITEM lines (name, size, type) closed by a LIST line whose
            // count, 2 here, matches the number of items sent.
            Reply("$SFB,fs,ITEM,logs,0,DIRECTORY");
            Reply("$SFB,fs,ITEM,a.csv,1300,FILE");
            Reply("$SFB,fs,LIST,/,2");
            // Total 16777216 and free 16775916, so used space is 1300 bytes, the size of a.csv.
            Reply("$SFB,fs,SPACE,16777216,16775916");
        }

        [Fact]
        public void ListsDrivesFolderAndStorageFigures()
        {
            Connect();
            Assert.Equal(new[] { "$SFB,na,INFO", "$SFB,fs,LIST,/", "$SFB,fs,SPACE" }, sent);
            // The drive dropdown holds the drive names from INFO followed by a "Refreshing..."
            // entry.
            Assert.Equal(new object[] { "fs", "sd", "Refreshing..." }, Field<ComboBox>("sfbDropdown").Items.Cast<object>());
            DataGridView grid = Field<DataGridView>("fileStructureGrid");
            // The grid is not in arrival order: a.csv comes first although logs was sent first.
            Assert.Equal(new[] { "a.csv", "logs" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal("DIRECTORY", grid.Rows[1].Cells[2].Value);
            // Figures use decimal units with three decimals: 16777216 bytes is shown as 16.777 MB,
            // used 16777216 - 16775916 = 1300 as 1.3 KB, and free 16775916 rounds to 16.776 MB.
            Assert.Equal("16.777 MB", Field<TextBox>("totalSpacetextbox").Text);
            Assert.Equal("1.3 KB", Field<TextBox>("usedSpaceTextbox").Text);
            Assert.Equal("16.776 MB", Field<TextBox>("freeSpacetextbox").Text);
            control.ConstantUIUpdate();
            // The quick receive button shows because the INFO reply's flag field was 1.
            Assert.True(Field<Button>("quickReceiveBtn").Visible);
        }

        [Fact]
        public void SendsPcFileInPackets()
        {
            Connect();
            string pcFile = Path.GetTempFileName();
            // 1300 bytes with a repeating pattern, so a packet placed at the wrong offset changes
            // the received data.
            byte[] data = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(pcFile, data);
            string name = "/" + Path.GetFileName(pcFile);
            // AddPCFiles is private and takes an array of paths, as the PC file list receives
            // them.
            typeof(SFBControl).GetMethod("AddPCFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new[] { pcFile } });
            sent.Clear();
            // Sending begins with a storage request, which the SPACE reply answers before any PUT
            // goes out.
            Click("sendFilesBtn");
            Reply("$SFB,fs,SPACE,16777216,16775916");
            List<byte> received = new List<byte>();
            // The loop is capped at five rounds so that a stalled transfer fails the test instead
            // of looping; 1300 bytes in 512-byte packets takes three PUTs, at offsets 0, 512 and
            // 1024.
            for (int i = 0; i < 5 && sent.Last().StartsWith("$SFB,fs,PUT,"); i++)
            {
                string[] put = sent.Last().Split(',');
                // Fields 3 to 5 of each PUT are the remote name, the offset equal to the bytes
                // already acknowledged, and the total size; field 6 is the base64 payload.
                Assert.Equal(new[] { name, received.Count.ToString(), "1300" }, put.Skip(3).Take(3));
                received.AddRange(Convert.FromBase64String(put[6]));
                // The acknowledgement carries the new byte count, which makes the library send the
                // next packet or finish.
                Reply("$SFB,fs,PUT," + name + "," + received.Count);
            }
            File.Delete(pcFile);
            Assert.Equal(data, received);
            Assert.Equal("File Transfer Complete", Field<TextBox>("processTextbox").Text);
            // After a completed transfer the tab asks for the root listing again.
            Assert.Equal("$SFB,fs,LIST,/", sent.Last());
        }

        [Fact]
        public void SelectAndSendSendsEverySelectedFileAndStopsAtAnUnreadableOne()
        {
            Connect();
            // A uniquely named temp folder, so the dialog shows only the two test files.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sfb-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "second");
            Field<OpenFileDialog>("fileBrowser").InitialDirectory = folder;
            // A WinForms timer ticks on the UI thread while the modal dialog runs its message
            // loop, which lets the handler act as the user while Click is blocked.
            using (Timer answer = new Timer { Interval = 50 })
            {
                // Plays the user in the file dialog: both files are chosen, then Open.
                answer.Tick += (sender, e) =>
                {
                    // The dialog is taken to be any visible open form other than the test's own
                    // form; until it appears the tick simply returns.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                    if (dialog == null)
                        return;
                    answer.Stop();
                    // The editable file-name box is the plain ComboBox with DropDown style, and
                    // quoted names separated by a space select both files at once.
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"a.txt\" \"b.txt\"";
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };
                answer.Start();
                Click("selectAndSendFilesbtn");
            }
            List<string> names = new List<string>();
            // Each file's send starts with a storage request, so the loop runs while the last
            // request is SPACE, capped at four rounds for two files.
            for (int i = 0; i < 4 && sent.Last() == "$SFB,fs,SPACE"; i++)
            {
                Reply("$SFB,fs,SPACE,16777216,16775916");
                string[] put = sent.Last().Split(',');
                names.Add(put[3]);
                // Acknowledging with put[5], the total size, completes each file in one packet;
                // both files are shorter than a packet.
                Reply("$SFB,fs,PUT," + put[3] + "," + put[5]);
            }
            // Sorted before comparing, so the order in which the files are sent is not part of the
            // check.
            Assert.Equal(new[] { "/a.txt", "/b.txt" }, names.OrderBy(n => n));
            Reply("$SFB,fs,LIST,/,0");
            // Free space falls by 11 bytes, the five and six bytes of the two files (16775916 -
            // 16775905).
            Reply("$SFB,fs,SPACE,16777216,16775905");

            // A dropped folder in the PC list cannot be read as a file: the send stops and the panel is free again.
            string dropped = Directory.CreateDirectory(Path.Combine(folder, "dropped")).FullName;
            // The folder path is added as if it were a file, so reading it fails when the send
            // reaches it.
            typeof(SFBControl).GetMethod("AddPCFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new[] { dropped } });
            Click("sendFilesBtn");
            Directory.Delete(folder, true);
            Assert.Equal("Error could not read: " + dropped, Field<TextBox>("statusTextbox").Text);
            // After the failure no process is left running, so the panel accepts new work.
            Assert.False(control.InProcess());
        }

        [Fact]
        public void DeletesRenamesAndRemovesInvalidFiles()
        {
            Connect();
            // Row 0 is a.csv, because the grid lists it before logs.
            SelectRow(0);
            Click("delFileBtn");
            // Deletion sends the full path, made of the folder "/" and the file name.
            Assert.Equal("$SFB,fs,DEL,/a.csv", sent.Last());
            Reply("$SFB,fs,ERR,DEL,No such file /a.csv");
            Assert.Equal("Deletion Error: No such file /a.csv", Field<TextBox>("statusTextbox").Text);
            Assert.Equal("Process Failed!", Field<TextBox>("processTextbox").Text);
            // The listing is requested again even after a failed deletion.
            Assert.Equal("$SFB,fs,LIST,/", sent.Last());
            Reply("$SFB,fs,ITEM,a.csv,1300,FILE");
            Reply("$SFB,fs,ITEM,b.csv,10,FILE");
            Reply("$SFB,fs,LIST,/,2");
            Reply("$SFB,fs,SPACE,16777216,16775916");

            // The last row goes: the shorter listing replaces the grid's rows, and a row can be chosen.
            SelectRow(1);
            Click("delFileBtn");
            // Success is the DEL line echoed back with the same path.
            Reply("$SFB,fs,DEL,/b.csv");
            Assert.Equal("File Deletion Complete!", Field<TextBox>("processTextbox").Text);
            Reply("$SFB,fs,ITEM,a.csv,1300,FILE");
            Reply("$SFB,fs,LIST,/,1");
            Reply("$SFB,fs,SPACE,16777216,16775916");

            SelectRow(0);
            Field<TextBox>("renameTextbox").Text = "c.csv";
            Click("renameFileBtn");
            // Rename sends the old and the new name, both as full paths in the current folder.
            Assert.Equal("$SFB,fs,REN,/a.csv,/c.csv", sent.Last());
            Reply("$SFB,fs,REN,/a.csv,/c.csv");
            // The process box shows the new full path taken from the reply.
            Assert.Equal("Renamed to /c.csv", Field<TextBox>("processTextbox").Text);
            Reply("$SFB,fs,LIST,/,0");
            Reply("$SFB,fs,SPACE,16777216,16775916");

            Click("rifBtn");
            // rifBtn sends RIF with no arguments; the reply's last field is the number of files
            // removed, which the process box reports.
            Assert.Equal("$SFB,fs,RIF", sent.Last());
            Reply("$SFB,fs,RIF,2");
            Assert.Equal("Removed 2 Invalid Files", Field<TextBox>("processTextbox").Text);
            Assert.Equal("$SFB,fs,LIST,/", sent.Last());
        }
    }
}
