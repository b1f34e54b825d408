/*
 * Runs the Device Update control on a shown form against a device kept in memory. Every command
 * the control sends goes to DeviceAnswers, which records it in sent and queues answers to space
 * and file-write requests. Reply feeds those queued lines back through ManageTags until none
 * remain, so a command chain runs to its end in one call. A form timer answers the modal dialogs
 * the buttons open, using zipToOpen and folderToSave. The constructor and Dispose set and reset
 * statics shared with other tests (the static update process, send delegates, device info), which
 * is why the class is in the GeneralLib collection, whose tests xUnit never runs in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceInfo;
using DeviceUpdateUI;
using GenericUILib;
using TorvaVo;
using Xunit;

namespace Tests.DeviceUpdateUITests
{
    // The Device Update tab on a shown form, its commands going to a small device that answers the
    // "$SFB,fs" storage and file requests (README, Device protocol) and stores what it is sent.
    [Collection("GeneralLib")]
    public class DeviceUpdateControlTests : IDisposable
    {
        readonly Form form = new Form();
        readonly DeviceUpdateControl control = new DeviceUpdateControl();
        /// <summary>
        /// Every line the control sends, in order. The tests assert on its contents and its length.
        /// </summary>
        readonly List<string> sent = new List<string>();
        /// <summary>
        /// Device answers waiting to be handed to the control. DeviceAnswers adds to it and Reply
        /// empties it.
        /// </summary>
        readonly Queue<string> replies = new Queue<string>();
        /// <summary>
        /// Files stored on the device, keyed by the name in the PUT request; each request's decoded
        /// bytes are appended to that file.
        /// </summary>
        readonly Dictionary<string, List<byte>> deviceFiles = new Dictionary<string, List<byte>>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it still fires while a modal dialog
        /// runs its own message loop inside a PerformClick.
        /// </summary>
        readonly Timer dialogAnswerer = new Timer { Interval = 50 };
        readonly List<string> messageBoxes = new List<string>();
        readonly string folder = Path.Combine(Path.GetTempPath(), "devupdate-test-" + Path.GetRandomFileName());
        /// <summary>
        /// Free bytes reported in the SPACE answer; the total is fixed at 8000000.
        /// UpdateThatDoesNotFitIsRefused lowers it to 1000.
        /// </summary>
        ulong freeSpace = 8000000;
        string zipToOpen;
        string folderToSave;

        public DeviceUpdateControlTests()
        {
            // The update process is static and shared by every control, so anything a previous
            // test left running is stopped first.
            DeviceUpdateControl.updateSFB.CancelProcess();
            // Save files go under the temp folder, which Dispose deletes.
            DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION = Path.Combine(folder, "save");
            GeneralLib.SendData = data => DeviceAnswers((string)data);
            // The library's own send path is pointed at the same delegate, so file-transfer
            // requests also reach DeviceAnswers instead of a port.
            SFBLib.SendCommand = GeneralLib.SendData;
            form.Controls.Add(control);
            form.Show();
            // Puts the control into its COM-connected state.
            control.ConnectionUI(true, false);
            dialogAnswerer.Tick += AnswerDialogs;
            dialogAnswerer.Start();
        }

        public void Dispose()
        {
            dialogAnswerer.Dispose();
            // Substring(10) strips the 10-character "UpdateSFB_" prefix, giving the event names
            // ProcessDone and ProcessFailed. A delegate built from the same target and method
            // compares equal to the one the control subscribed, so RemoveEventHandler finds and
            // removes it; without this the static process would keep calling into a disposed
            // control.
            foreach (string handler in new[] { "UpdateSFB_ProcessDone", "UpdateSFB_ProcessFailed" })
            {
                EventInfo sfbEvent = typeof(SFBLib).GetEvent(handler.Substring(10));
                sfbEvent.RemoveEventHandler(DeviceUpdateControl.updateSFB, Delegate.CreateDelegate(sfbEvent.EventHandlerType, control, handler));
            }
            // Every static the tests touch is put back, so the next test starts with no device, no
            // loaded file and no send delegate.
            DeviceUpdateControl.updateSFB.CancelProcess();
            DeviceUpdateControl.updateSFB.FileLoaded = false;
            DeviceUpdateControl._ConnectedDevice = new Device();
            DeviceInfo.DeviceInfo.ResetDeviceInfo();
            GeneralLib.device = new SerialNumber(0);
            GeneralLib.RequestInfo = false;
            GeneralLib.SendData = null;
            SFBLib.SendCommand = null;
            form.Dispose();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Answers only two requests: the free-space query and a file PUT. Any other command is
        /// recorded and left unanswered, and the tests supply those answers through Reply.
        /// </summary>
        void DeviceAnswers(string line)
        {
            sent.Add(line);
            string[] tags = line.Split(',');
            if (line == "$SFB,fs,SPACE")
                replies.Enqueue("$SFB,fs,SPACE,8000000," + freeSpace);
            else if (tags[0] == "$SFB" && tags[2] == "PUT")
            {
                // In a PUT, field 3 is the file name, field 4 the offset and field 6 the Base64
                // data. Offset "0" starts the file afresh, so sending a file twice replaces it.
                // The answer carries the file's length so far, e.g. 718 after all the bytes of a
                // 718-byte file.
                if (tags[4] == "0")
                    deviceFiles[tags[3]] = new List<byte>();
                deviceFiles[tags[3]].AddRange(Convert.FromBase64String(tags[6]));
                replies.Enqueue("$SFB,fs,PUT," + tags[3] + "," + deviceFiles[tags[3]].Count);
            }
        }

        /// <summary>
        /// Queued lines are handled oldest first. Handling one can send another command whose
        /// answer DeviceAnswers queues, and the while loop keeps going until the device has nothing
        /// more to say. Reply() with no arguments just drains what is pending.
        /// </summary>
        void Reply(params string[] lines)
        {
            foreach (string line in lines)
                replies.Enqueue(line);
            while (replies.Count > 0)
            {
                string line = replies.Dequeue();
                // Each line goes in as it would arrive: the first field as the id, the text with
                // CRLF, and the split fields.
                control.ManageTags(line.Split(',')[0], line + "\r\n", line.Split(','));
            }
            control.ConstantUIUpdate();
        }

        // Plays the user in the modal dialogs: opens the zip in Select Update and answers Yes/OK.
        void AnswerDialogs(object sender, EventArgs e)
        {
            // The forms are copied with ToList first, because clicking a button closes a dialog
            // and changes Application.OpenForms during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
            {
                // Save Files' folder dialog: the chosen folder is folderToSave.
                if (dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) is FolderBrowserDialog browser)
                {
                    browser.SelectedPath = folderToSave;
                    dialog.DialogResult = DialogResult.OK;
                    continue;
                }
                // The Select Update dialog gets the zip path and opens it; the dialog handles its
                // own closing.
                if (dialog is DeviceSelectionForm selection)
                {
                    Find<TextBox>(selection, "zipPathTextBox").Text = zipToOpen;
                    Find<Button>(selection, "openZipBtn").PerformClick();
                    continue;
                }
                // Any other visible form is taken as a message box. Its title is recorded in
                // order, and "&" is stripped so mnemonic captions such as "&Yes" match. A dialog
                // with no Yes or OK button stays open and is seen again on the next tick.
                messageBoxes.Add(dialog.Text);
                Button yes = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "OK");
                yes?.PerformClick();
            }
        }

        /// <summary>
        /// Single throws when the name matches no control or several, so a renamed control fails
        /// the test at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        string Text(string name) => Find<Control>(control, name).Text;

        bool Checked(string name) => Find<CheckBox>(control, name).Checked;

        // The device is known (GX2, machine type GX2), then the zip is chosen in Select Update.
        void SelectZip(params string[] entries)
        {
            // The serial and shell version answers make the control know the device before it
            // opens the zip.
            Reply("$SN,2123050042", "$VERSION_SHELL,CRG_GX2_1.8.0_3");
            Directory.CreateDirectory(DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION);
            zipToOpen = Path.Combine(DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION, "update.zip");
            // Each entry holds 700 'x' characters followed by its own name, so stored bytes can be
            // traced to the entry they came from. "Firmware/gx2_5.bin" gives 718 bytes.
            using (ZipArchive zip = ZipFile.Open(zipToOpen, ZipArchiveMode.Create))
                foreach (string entry in entries)
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                        writer.Write(new string('x', 700) + entry);
            // The button opens Select Update modally; AnswerDialogs fills it in while PerformClick
            // waits.
            Find<Button>(control, "checkForUpdatesBtn").PerformClick();
            control.ConstantUIUpdate();
        }

        [Fact]
        public void DeviceRepliesFillTheLabels()
        {
            // One click sends three requests in this order. Their answers come only through the
            // Reply call that follows.
            Find<Button>(control, "getMachineInfoBtn").PerformClick();
            control.ConstantUIUpdate();
            Assert.Equal(new[] { "$DEBUGIDREQUEST", "$SFB,fs,SPACE", "$SN?" }, sent);

            // The shell version arrives wrapped in a "$DispatchIN: '…'" line, the Bluetooth name
            // has a trailing space, and the SIM id is blank. The asserts expect the wrapper
            // removed, the name trimmed and the blank SIM id shown as "Not Found".
            Reply("$SN,2123050042", "$DispatchIN: '$VERSION_SHELL,CRG_GX2_1.8.0_3'", "$VERSION,BRIDGE_2.4.1", "$DEVICEMODE,NORMAL",
                "$RDP,LEVEL0", "$INS_VERSION,1,32", "$HBWD,HELPER_SHELL1.4", "$GPS_VERSION,1,31", "$BT_NAME,GX2-0042 ", "$SIM_ID, ");

            // The expected texts pair by position with the label names in the second array.
            Assert.Equal(new[] { "2123050042", "2023-05", "0042", "Gardatix GX2", "GX2", "v_1.8.0_3 (Bridge BRIDGE_2.4.1)", "NORMAL", "LEVEL0",
                "1.32", "1.4", "1.31", "GX2-0042", "Not Found", "Get Device Information" },
                new[] { "serialNumberLabel", "dobLabel", "uidLabel", "productTypeLabel", "machineTypeLabel", "currentVersionLabel", "deviceModeLabel",
                    "RDPEnabledLabel", "imuVersionLabel", "helperVersionLabel", "gpsVersionLabel", "btNameLabel", "simIdLabel", "getMachineInfoBtn" }.Select(Text));
            // Handling the answers sends nothing more.
            Assert.Equal(3, sent.Count);
        }

        [Fact]
        public void SelectedZipIsUploadedOverTheFileBrowser()
        {
            SelectZip("Firmware/gx2_5.bin", "Firmware/f9p132.bin", "Firmware/helper_1.4.bin");

            Assert.Equal("Update found from zip!", Text("checkForUpdatesTextbox"));
            // Each box matching a firmware kind in the zip is ticked. The IMU box is unticked and
            // disabled because the zip has no IMU file.
            Assert.True(Checked("firmwareCheckbox") && Checked("gpsCheckbox") && Checked("helperUpdateCheckbox"));
            Assert.False(Checked("imuCheckbox") || Checked("miscCheckbox") || Find<CheckBox>(control, "imuCheckbox").Enabled);

            // Leave the helper out.
            Find<CheckBox>(control, "defaultCheckbox").Checked = false;
            // The default box is cleared before the helper box is unticked.
            Find<CheckBox>(control, "helperUpdateCheckbox").Checked = false;
            // The upload's "Warning!" box and the final "File Transfer Complete" box are both
            // confirmed by AnswerDialogs.
            Find<Button>(control, "startUploadBtn").PerformClick();
            // Draining the replies runs the whole chain of SPACE and PUT requests.
            Reply();

            // Files are stored under their bare names, without the zip's Firmware/ folder.
            Assert.Equal(new[] { "f9p132.bin", "gx2_5.bin" }, deviceFiles.Keys.OrderBy(k => k));
            Assert.Equal(new string('x', 700) + "Firmware/gx2_5.bin", Encoding.ASCII.GetString(deviceFiles["gx2_5.bin"].ToArray()));
            // The two files are 718 and 719 bytes, and the upload uses four PUT requests in all.
            Assert.Equal(4, sent.Count(line => line.StartsWith("$SFB,fs,PUT,")));
            Assert.Equal("Transfer Complete!", Text("uploadProgressLabel"));
            Assert.Equal(new[] { "Warning!", "File Transfer Complete" }, messageBoxes);
            Assert.Equal("$RESTART", sent.Last());
        }

        [Fact]
        public void SavedUpdateFilesLeaveTheChosenFoldersOtherFiles()
        {
            SelectZip("Firmware/gx2_5.bin", "Firmware/f9p132.bin");
            // Reports the download as done, with no error and not cancelled, so the zip can be
            // saved without a real download.
            control.DownloadFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(null, false, null));
            folderToSave = Path.Combine(folder, "chosen");
            // A nested Update/Firmware/Update folder already exists in the chosen folder. GetFiles
            // below reads only the top of Update/Firmware, so that nested folder does not count.
            Directory.CreateDirectory(Path.Combine(folderToSave, "Update", "Firmware", "Update"));
            // An unrelated file in the chosen folder must be left in place.
            File.WriteAllText(Path.Combine(folderToSave, "mine.txt"), "kept");
            // The folder dialog this opens is answered with folderToSave.
            Find<Button>(control, "unzipDownloadBtn").PerformClick();

            Assert.True(File.Exists(Path.Combine(folderToSave, "mine.txt")));
            Assert.Equal(new[] { "f9p132.bin", "gx2_5.bin" }, Directory.GetFiles(Path.Combine(folderToSave, "Update", "Firmware")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void UpdateThatDoesNotFitIsRefused()
        {
            // 1000 free bytes cannot hold the two files of about 1437 bytes together.
            freeSpace = 1000;
            SelectZip("Firmware/gx2_5.bin", "Firmware/f9p132.bin");
            Find<Button>(control, "startUploadBtn").PerformClick();
            Reply();

            Assert.StartsWith("Cannot Start Update! No space left on device!", Text("startUploadTextbox"));
            // The refusal happens before any file data is sent.
            Assert.DoesNotContain(sent, line => line.StartsWith("$SFB,fs,PUT,"));
        }

        [Fact]
        public void FailedUnzipStopsTheJob()
        {
            // The firmware file names another product than the device announced in SelectZip.
            SelectZip("Firmware/gx1_5.bin", "Firmware/f9p132.bin");

            Assert.Equal("Update Found for: Gardatix GX1, Expecting update for: Gardatix GX2", Text("startUploadTextbox"));
            Assert.Equal("", Text("checkForUpdatesTextbox"));
            // With the mismatch the upload cannot be started.
            Assert.False(Find<Button>(control, "startUploadBtn").Enabled);
        }
    }
}
