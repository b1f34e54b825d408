/*
 * Reads the connected device's identity and versions from tagged text messages, shows them, and
 * moves a chosen update from selection to the device. ManageTags fills the static
 * _ConnectedDevice, the DeviceInfo store and the shared serial number, and ConstantUIUpdate copies
 * that state into the labels and buttons each time it is called. Picking an update downloads it or
 * takes it from a zip, then unpacks it and checks it against the device. A product without SFB
 * gets its files copied to one removable drive. Otherwise StartUpload loads the selected files
 * into updateFiles and sends the first, and each ProcessDone event from the shared static
 * updateSFB sends the next one until all are done.
 */
using TorvaVo;
using DeviceInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace DeviceUpdateUI {
    public partial class DeviceUpdateControl : UserControl, GenericUILib.IToolBoxControl, GenericUILib.IPowerSave {
        //Variables
        private const int MAX_UPDATE_ATTEMPTS = 5;
        /// <summary>
        /// Static, so every instance of this control and every caller share one transfer state.
        /// ProcessRunning, ConstantUIUpdate and CheckSFBStatus all read its State.
        /// </summary>
        public static SFBLib updateSFB = new SFBLib("DEVICE_UPDATE", "fs");
        public Action<string> manageError;

        /// <summary>
        /// Static flag read by ManageTags: when it is set, a non-shell $VERSION reply also makes
        /// the control send the reset diagnostic tag.
        /// </summary>
        public static bool searchForUpdate = false;
        /// <summary>
        /// Static and replaced with a fresh Device on every Get Device Information click;
        /// ManageTags fills in its versions and product as the replies arrive.
        /// </summary>
        public static Device _ConnectedDevice = new Device();
        /// <summary>
        /// Set from the selection dialog. UnzipUpdate and VerifyUpdate set it back to null on
        /// failure or refusal, which keeps the upload button disabled through ConstantUIUpdate.
        /// </summary>
        public UpdateInfo _SelectedUpdate;
        /// <summary>
        /// Maps file name to file contents for the upload now running. UploadNextFile reads it by
        /// position with ElementAt(currentFile), so files go out in the dictionary's enumeration
        /// order.
        /// </summary>
        private Dictionary<string, byte[]> updateFiles = new Dictionary<string, byte[]>();
        /// <summary>
        /// Position in updateFiles of the file being sent. StartUpload and the cancel button set it
        /// to 0, and ProcessDone advances it after each finished file.
        /// </summary>
        private int currentFile;
        /// <summary>
        /// Counts automatic resends after failed packages and is reset to 0 at the start of each
        /// upload.
        /// </summary>
        private int updateAttempts = 0;

        private bool deviceConnected = false;
        private PartVersion IMUVersion;
        private PartVersion GPSVersion;

        /// <summary>
        /// Restarted by the info request and stopped by UpdateDeviceInfo once a serial number is
        /// known or 5 seconds have passed. While it runs, the serial number is asked for again on
        /// every update call.
        /// </summary>
        public Stopwatch getUpdateStopWatch = new Stopwatch();
        public string searchedWebsite = "";

        public int IsForDeveloper { get; }
        /// <summary>
        /// True whenever the shared transfer object is in any state other than IDLE, including a
        /// transfer started by another instance.
        /// </summary>
        public bool ProcessRunning => updateSFB.State != SFBState.IDLE;

        public DeviceUpdateControl() {
            InitializeComponent();

            // updateSFB is static, so every control that is constructed adds its own pair of
            // handlers to the same object.
            updateSFB.ProcessDone += UpdateSFB_ProcessDone;
            updateSFB.ProcessFailed += UpdateSFB_ProcessFailed;
        }

        /// <summary>
        /// Either link counts as connected. The stored flag later gates the upload button in
        /// ConstantUIUpdate.
        /// </summary>
        public void ConnectionUI(bool comConnected, bool btConnected) {
            bool connected = comConnected || btConnected;

            getMachineInfoBtn.Enabled = connected;
            updatePanel.Enabled = connected;
            deviceConnected = connected;
            addProductBtn.Visible = GenericUILib.GeneralLib.isDeveloper;
        }

        /// <summary>
        /// Labels are refreshed first and transfer progress second. The upload button is enabled
        /// only when the device is connected, an update is selected and no transfer is busy.
        /// </summary>
        public void ConstantUIUpdate() {
            UpdateDeviceInfo();
            CheckSFBStatus();
            startUploadBtn.Enabled = deviceConnected && _SelectedUpdate != null && updateSFB.State == SFBState.IDLE;
        }

        /// <summary>
        /// A "$DispatchIN:" message carries its real tag list between the first and last single
        /// quote. For data "$DispatchIN:'$SN,12345'" the text between the quotes is "$SN,12345", so
        /// tags becomes ["$SN","12345"] and id becomes "$SN". After that the message is handled
        /// like a direct one.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags) {
            if (data.Trim().StartsWith("$DispatchIN:")) {
                int start = data.IndexOf('\'');
                int end = data.LastIndexOf('\'');
                // With only one quote, start equals end and the wrapper is left as it is; with no
                // quotes start is -1.
                if (start < end && start != -1) {
                    data = data.Substring(start + 1, end - start - 1);
                    tags = data.Split(',');
                    if (tags.Length > 0) {
                        id = tags[0];
                    }
                }
            }
            if (id == "$VERSION" && tags.Length >= 2) {
                // A version string containing "CRG" counts as the shell version, and any other
                // string counts as the bridge version.
                if (tags[1].Contains("CRG")) {
                    _ConnectedDevice.SetShellVersion(tags[1]);
                } else {
                    _ConnectedDevice.SetBridgeVersion(tags[1]);
                    if (DeviceUpdateControl.searchForUpdate) {
                        GenericUILib.GeneralLib.SendData.Invoke(GenericUILib.GeneralLib.ResetDiagnosticTag());
                    }
                }

                // RequestInfo stays true from the info button until a $SN reply clears it, so each
                // version reply meanwhile asks for the debug ID again.
                if (GenericUILib.GeneralLib.RequestInfo) {
                    GenericUILib.GeneralLib.SendData?.Invoke("$DEBUGIDREQUEST");
                }
                return;
            } else if (id == "$VERSION_SHELL" && tags.Length == 2) {
                _ConnectedDevice.SetShellVersion(tags[1]);
                return;
            } else if (id == "$SFB" && tags.Length > 2 && tags[1] == "fs") {
                updateSFB.ParseCommand(tags);
                return;
            } else if (id == "$SN" && tags.Length == 2) {
                // The parsed serial number becomes the shared device record. Clearing RequestInfo
                // stops the repeated debug ID requests.
                GenericUILib.GeneralLib.device = new SerialNumber(tags[1]);
                _ConnectedDevice.SetProduct(GenericUILib.GeneralLib.device);
                GenericUILib.GeneralLib.RequestInfo = false;
                return;
            } else if (id == "$DEVICEMODE") {
                DeviceInfo.DeviceInfo.SetDeviceMode(tags[1]);
                return;
            } else if (id == "$RDP") {
                DeviceInfo.DeviceInfo.SetRDPMode(tags[1]);
                return;
            } else if (id == "$INS_VERSION" && tags.Length == 3) {
                DeviceInfo.DeviceInfo.SetIMUVersion(tags[1], tags[2]);
                return;
            } else if (id == "$HBWD" && tags.Length == 2) {
                // "HELPER_SHELL" is 12 characters, so Substring(12) keeps only what follows it;
                // "HELPER_SHELL1.2" stores "1.2". That branch does not trim, while the other
                // branch does.
                if (tags[1].StartsWith("HELPER_SHELL")) {
                    DeviceInfo.DeviceInfo.SetHelperVersion(tags[1].Substring(12));
                } else {
                    DeviceInfo.DeviceInfo.SetHelperVersion(tags[1].Trim());
                }
                return;
            } else if (id == "$GPS_VERSION" && tags.Length == 3) {
                DeviceInfo.DeviceInfo.SetGPSVersion(tags[1], tags[2]);
                return;
            } else if (id == "$BT_NAME" && tags.Length == 2) {
                DeviceInfo.DeviceInfo.BluetoothName = tags[1].Trim();
                return;
            } else if (id == "$SIM_ID" && tags.Length == 2) {
                DeviceInfo.DeviceInfo.SimIDNumber = tags[1].Trim();
                // An empty or all-whitespace SIM ID is shown as "Not Found" rather than blank.
                if (DeviceInfo.DeviceInfo.SimIDNumber == "") {
                    DeviceInfo.DeviceInfo.SimIDNumber = "Not Found";
                }
                return;
            }
        }

        /// <summary>
        /// Opens the selection dialog modally. Yes means download the chosen update, and OK means
        /// the chosen update came from a local zip and only needs unpacking and checking. Any other
        /// result only clears the two status boxes.
        /// </summary>
        private void CheckUpdateBtn_Click(object sender, EventArgs e) {
            GenericUILib.DeviceSelectionForm deviceSelectionForm = new GenericUILib.DeviceSelectionForm();
            deviceSelectionForm.FoundProduct = _ConnectedDevice;
            deviceSelectionForm.SetPosition = GenericUILib.PositionForms.GetChildFormPosition(this, deviceSelectionForm, GenericUILib.PositionForms.PositionStage.NEXT);
            DialogResult updateDialogResult = deviceSelectionForm.ShowDialog();

            checkForUpdatesTextbox.Text = "";
            startUploadTextbox.Text = "";

            if (updateDialogResult == DialogResult.Yes) {
                _SelectedUpdate = deviceSelectionForm.SelectedDevice;

                // DownloadFile returns whether the download started. Progress and completion then
                // arrive through the two callbacks, and DownloadFileCompleted does the unzip and
                // verify steps later.
                if (_SelectedUpdate != null && _SelectedUpdate.DownloadFile(DownloadProgressChanged, DownloadFileCompleted)) {
                    uploadProgressLabel.Text = "Downloading Update...";
                    unzipDownloadBtn.Enabled = true;
                } else {
                    uploadProgressLabel.Text = "Error Could Not Find Update";
                    unzipDownloadBtn.Enabled = false;
                }
            } else if (updateDialogResult == DialogResult.OK) {
                _SelectedUpdate = deviceSelectionForm.SelectedDevice;

                unzipDownloadBtn.Enabled = false;
                // Each step shows its own message and clears _SelectedUpdate on failure, so
                // returning here leaves no update selected.
                if (!UnzipUpdate()) { return; }
                if (!VerifyUpdate()) { return; }
                checkForUpdatesTextbox.Text = "Update found from zip!";
            }
        }

        private void getMachineInfoBtn_Click(object sender, EventArgs e) {
            // Resets the shared serial number and device record before asking again, so the labels
            // show the empty state until fresh replies arrive.
            GenericUILib.GeneralLib.device = new SerialNumber(0);
            _ConnectedDevice = new Device();

            GenericUILib.GeneralLib.RequestInfo = true;
            GenericUILib.GeneralLib.SendData?.Invoke("$DEBUGIDREQUEST");
            DeviceInfo.DeviceInfo.ResetDeviceInfo();

            getUpdateStopWatch.Restart();

            // The button stays disabled until UpdateDeviceInfo sees a serial number or the 5
            // second wait runs out.
            getMachineInfoBtn.Text = "Waiting...";
            getMachineInfoBtn.Enabled = false;

            updateSFB.SendStorageInfoRequest();
        }

        /// <summary>
        /// Used for products without SFB. It first moves any .bin and .iop files already at the
        /// destination into a RECOVERY folder for the product target. It then copies the update
        /// files into the product's folder structure. Returns false if no files could be read or
        /// the user keeps an existing backup.
        /// </summary>
        private bool TransferFiles(string transferToDir) {
            FileInfo[] files = PullUpdateFiles();

            if (files == null) {
                return false;
            }

            string SAVE_PATH = GenericUILib.GeneralLib.SAVE_FILES_PATH + @"\RECOVERY\" + _SelectedUpdate._Product._target;
            string timestampPath = SAVE_PATH + "\\TimeStamp.txt";

            if (Directory.Exists(SAVE_PATH)) {
                if (File.Exists(timestampPath)) {
                    // The timestamp is read back with DateTime.Parse in the same culture that
                    // wrote it with DateTime.Now.ToString().
                    DateTime lastSaved = DateTime.Parse(File.ReadAllText(timestampPath));

                    // A backup saved on 15 January gives 15 February here. The user is asked only
                    // before that date; older backups are deleted without a prompt.
                    if (lastSaved.AddMonths(1) > DateTime.Now) {
                        if (MessageBox.Show("Recovery Files were saved from the last Update, Do you want to overwrite them?", "Waring Recovery Files Present", MessageBoxButtons.YesNo) == DialogResult.No) {
                            startUploadTextbox.Text = "Recovery Files Located at: " + SAVE_PATH;
                            return false;
                        }
                    }
                }
                // Reached when there is no timestamp, the backup is over a month old, or the user
                // agreed to overwrite it.
                Directory.Delete(SAVE_PATH, true);
            }
            Directory.CreateDirectory(SAVE_PATH);
            File.WriteAllText(timestampPath, DateTime.Now.ToString());
            DirectoryInfo di = new DirectoryInfo(transferToDir);
            // Only top-level .bin and .iop files are moved. SAVE_PATH was just recreated empty, so
            // File.Copy without overwrite does not meet an existing name.
            foreach (System.IO.FileInfo file in di.GetFiles()) {
                if (file.Extension != ".bin" && file.Extension != ".iop") { continue; }
                File.Copy(file.FullName, SAVE_PATH + @"\" + file.Name);
                File.Delete(file.FullName);
            }

            int count = 0;
            foreach (FileInfo info in files) {
                // The counter goes up before a file can be skipped, so skipped files still move
                // the bar. With 3 files it shows 33, 66 and then 100.
                progressBar.Value = ((++count) * 100) / files.Length;
                string targetPath = transferToDir + _SelectedUpdate._Product.UpdateFolderStructure + @"\" + info.Name;
                // A file already at the destination is left as it is and not overwritten.
                if (File.Exists(targetPath)) {
                    continue;
                }
                File.Copy(info.FullName, targetPath);
            }
            startUploadTextbox.Text = "Files Transfered Successfully";
            return true;
        }

        /// <summary>
        /// Returns null when the update folder is empty or cannot be opened. The failure message is
        /// already in startUploadTextbox, so callers just return. DirectoryNotFoundException
        /// derives from IOException and is caught here too.
        /// </summary>
        private FileInfo[] PullUpdateFiles() {

            FileInfo[] files;

            try {
                DirectoryInfo d = new DirectoryInfo(_SelectedUpdate.UpdatePath);
                files = d.GetFiles();
                if (files.Length == 0) {
                    startUploadTextbox.Text = "No Files to send!";
                    return null;
                }
            } catch (IOException) {
                startUploadTextbox.Text = "Error Opening File Directory!";
                return null;
            }

            startUploadTextbox.Text = "Files grabbed successfully";

            return files;
        }

        /// <summary>
        /// Products without SFB are copied to a drive. SFB products are read into memory and sent
        /// file by file through updateSFB after the user confirms.
        /// </summary>
        private void StartUpload(object sender, EventArgs e) {
            if (_SelectedUpdate == null) { return; }
            if (!_SelectedUpdate._Product.HasSFB) {
                List<DriveInfo> driveList = new List<DriveInfo>();

                foreach (DriveInfo dri in DriveInfo.GetDrives()) {
                    // A drive is used only if it is ready, removable, labelled "MBED" and
                    // formatted FAT. Exactly one such drive must be present, so the target is
                    // never a guess.
                    if (dri.IsReady == true && dri.DriveType == DriveType.Removable && dri.VolumeLabel == "MBED" && dri.DriveFormat == "FAT") {
                        Console.WriteLine("Found Drive: " + dri.Name + ", " + dri.VolumeLabel);
                        driveList.Add(dri);
                    }
                }

                if (driveList.Count < 1) {
                    startUploadTextbox.Text = "Cannot start update, No Drive Available";
                    return;
                } else if (driveList.Count > 1) {
                    startUploadTextbox.Text = "Cannot start update, More than one drive available.";
                    return;
                }
                startUploadTextbox.Text = "Pushing Files to (" + driveList[0].VolumeLabel + ")" + driveList[0].Name;
                progressBar.Value = 0;
                // TransferFiles already wrote a message when it fails, so that message stays in
                // the box.
                if (!TransferFiles(driveList[0].Name)) {
                    return;
                }
                progressBar.Value = 100;
                startUploadTextbox.Text = "File Transfer Complete to (" + driveList[0].VolumeLabel + ")" + driveList[0].Name;

                return;
            } else if (updateSFB.State != SFBState.IDLE) {
                MessageBox.Show("Cannot Start Update. Toolbox is occupied.");
                return;
            }

            if (MessageBox.Show("Device update will take approximately 20 minutes to complete.\r\n\r\nWould you like to start update?", "Warning!", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            // Clearing here keeps files from an earlier upload out of this one.
            updateFiles.Clear(); // Clear any pre-existing list of files
            updateAttempts = 0;

            FileInfo[] files = PullUpdateFiles();
            if (files == null) { return; }
            ulong overAllTransferSize = 0;
            // Each file is tested against the categories in this order, and the first match
            // decides which checkbox governs it. A name that matches no category falls under the
            // misc checkbox.
            foreach (FileInfo info in files) {
                if (UpdateInfo.IsIsoFile(info.Name)) {
                    if (!isoAppCheckbox.Checked) {
                        continue;
                    }
                } else if (UpdateInfo.IsHelperFile(info.Name)) {
                    if (!helperUpdateCheckbox.Checked) {
                        continue;
                    }
                } else if (UpdateInfo.IsIMUFile(info.Name)) {
                    if (!imuCheckbox.Checked) {
                        continue;
                    }
                } else if (UpdateInfo.IsGPSFile(info.Name)) {
                    if (!gpsCheckbox.Checked) {
                        continue;
                    }
                } else if (UpdateInfo.IsFirmwareFile(info.Name)) {
                    if (!firmwareCheckbox.Checked) {
                        continue;
                    }
                } else if (!miscCheckbox.Checked) {
                    continue;
                }

                byte[] updateBytes;
                try {
                    // Any one unreadable file stops the whole upload before anything is sent.
                    updateBytes = File.ReadAllBytes(info.FullName);
                    overAllTransferSize += (ulong)updateBytes.Length;
                } catch (IOException) {
                    startUploadTextbox.Text = "Error could not read: " + info.Name;
                    return;
                }

                // Dictionary.Add throws ArgumentException on a repeated name, and that also stops
                // the upload.
                try {
                    updateFiles.Add(info.Name, updateBytes);
                } catch (ArgumentException) {
                    startUploadTextbox.Text = "Error: " + info.Name + " Appears to be a duplicate!";
                    return;
                }

            }
            if (updateFiles.Count() <= 0) {
                startUploadTextbox.Text = "No files successfully opened!";
                return;
            }

            // Only the first file is started here; ProcessDone sends each later file when the
            // previous one finishes.
            currentFile = 0;
            startUploadTextbox.Text = "Waiting for verification from device!";

            if (!UploadNextFile()) {
                checkForUpdatesBtn.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Sends the file at currentFile, so callers must keep currentFile below updateFiles.Count.
        /// The status text is set through Invoke because this also runs from the transfer event
        /// handlers. A false return means updateSFB refused the file in its current state.
        /// </summary>
        private bool UploadNextFile() {
            KeyValuePair<string, byte[]> pair = updateFiles.ElementAt(currentFile);
            if (!updateSFB.UploadFile(pair.Key, pair.Value.ToList())) {
                this.Invoke((Action)(() => {
                    startUploadTextbox.Text = "Cannot Upload File! Toolbox Busy. Status: " + SFBLib.ConvertStateToString(updateSFB.State).ToLower() + "!";
                }));
                return false;
            }
            return true;
        }

        // Serial File Browser Events
        private void UpdateSFB_ProcessFailed(object sender, SFBEventArgs e) {
            // Failed file setup shows the reason and unlocks update selection. A failed package
            // causes a resend of the current file, since currentFile has not advanced. Other
            // states are ignored.
            switch (e.sfbState) {
                case SFBState.CREATE_FULL_FILE_SEND_CMD:
                    this.Invoke((Action)(() => {
                        startUploadTextbox.Text = e.Reason;
                        checkForUpdatesBtn.Enabled = true;
                    }));
                    break;
                case SFBState.READY_FOR_NEXT_PACKAGE:
                    // Post-increment, so with MAX_UPDATE_ATTEMPTS at 5 there are at most five
                    // resends in one update.
                    if (updateAttempts++ < MAX_UPDATE_ATTEMPTS) {
                        UploadNextFile(); // Automatically resend the last file as there was an error
                    }
                    // The message box appears whether or not a resend was issued; from the sixth
                    // failure on, only the message is shown.
                    MessageBox.Show("SFB State Failed: " + SFBLib.ConvertStateToString(e.sfbState), e.Reason);
                    break;
                default:
                    // Do nothing
                    break;
            }
        }

        /// <summary>
        /// Finishing the setup step starts the actual send. Finishing a file moves on to the next
        /// file or ends the upload.
        /// </summary>
        private void UpdateSFB_ProcessDone(object sender, SFBEventArgs e) {
            switch (e.sfbState) {
                case SFBState.CREATE_FULL_FILE_SEND_CMD:
                    // This only warns; the upload continues after the box is closed.
                    if (updateSFB.sysInfo.TotalSpace < 2000000) {
                        MessageBox.Show("This device has been flagged for issues that may prevent updating!\r\n\r\n Please contact CynoRex to proceed:\r\n\tsupport@devicevendor.example\r\n\t+1 (555) 010-0199", "Error 1024: Unable to update device", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (updateFiles.Count() > 0) {
                        if (currentFile == 0) {
                            // Free space is checked only before the first file, against the total
                            // bytes of all selected files. Breaking here skips StartFileSend, so
                            // nothing is sent.
                            if ((ulong)updateFiles.Values.Sum(bytes => bytes.Length) > updateSFB.sysInfo.FreeSpace) {
                                this.Invoke((Action)(() => {
                                    startUploadTextbox.Text = ("Cannot Start Update! No space left on device! Flash size: " + updateSFB.sysInfo.GetTotalSpace() + "!");
                                }));
                                break;
                            }
                        }
                        Tuple<bool, string> response = updateSFB.StartFileSend();

                        this.Invoke((Action)(() => {
                            startUploadTextbox.Text = response.Item2;
                        }));
                    }
                    break;

                case SFBState.READY_FOR_NEXT_PACKAGE:
                    Console.WriteLine("Device Update: File Transfer Complete!");

                    // With 3 files, the file at index 2 finishing raises currentFile to 3, which
                    // ends the upload instead of sending again.
                    if (++currentFile >= updateFiles.Count()) {
                        // The chime plays only if the sound file exists.
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(@"c:\Windows\Media\chimes.wav");
                        if (File.Exists(player.SoundLocation)) { player.Play(); }
                        this.Invoke((Action)(() => {
                            uploadProgressLabel.Text = "Transfer Complete!";
                            progressBar.Value = 100;
                            DialogResult result = MessageBox.Show("Device has finished updating.\r\n\r\nDevice needs 4 minutes of power after next restart!\r\nDo you want to restart Device now?", "File Transfer Complete", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                            if (result == DialogResult.Yes) {
                                // The restart is sent only if the user answers Yes.
                                GenericUILib.GeneralLib.SendData("$RESTART");
                            }
                        }));
                    } else {
                        UploadNextFile();
                    }
                    break;

                default:
                    //Do nothing
                    break;
            }
        }

        // Recovers transfer
        private void pauseContinueDownloadBtn_Click(object sender, EventArgs e) {
            // Needs a loaded file. From IDLE it resumes by starting the send again. During a send
            // it offers to cancel, and the current file then starts over on resume.
            if (!updateSFB.FileLoaded) { return; }

            if (updateSFB.State == SFBState.IDLE) {
                Tuple<bool, string> response = updateSFB.StartFileSend();
                startUploadTextbox.Text = response.Item2;
            } else if (updateSFB.State == SFBState.READY_FOR_NEXT_PACKAGE) {
                if (MessageBox.Show("Pausing a transfer will cause the current file to restart",
                    "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    updateSFB.CancelProcess();
                }
                uploadProgressLabel.Text = "Transfer Paused by User!";
            }
        }

        // Cancels Transfer
        private void cancelFileTransferBtn_Click(object sender, EventArgs e) {
            // Unlike pause, this drops the file list and position and marks no file loaded, so the
            // pause and cancel buttons disable on the next status check.
            updateSFB.CancelProcess();
            currentFile = 0;
            updateFiles.Clear();
            updateSFB.FileLoaded = false;
            uploadProgressLabel.Text = "Transfer cancelled by user!";
        }

        /// <summary>
        /// Called from ConstantUIUpdate. The pause button's label follows the state, and both
        /// transfer buttons are enabled only while a file is loaded.
        /// </summary>
        public void CheckSFBStatus() {
            if (updateSFB.State == SFBState.IDLE) {
                pauseContinueDownloadBtn.Text = "Unpause";
            } else {
                pauseContinueDownloadBtn.Text = "Pause";
            }
            pauseContinueDownloadBtn.Enabled = updateSFB.FileLoaded;
            cancelFileTransferBtn.Enabled = updateSFB.FileLoaded;

            if (updateSFB.State == SFBState.READY_FOR_NEXT_PACKAGE) {
                // Whole files done plus the share of the current file, over the file count. With
                // currentFile 1 of 4 and a CompletionPercent of 0.5, (1.5 × 100) / 4 = 37.5, which
                // is cast to 37. The result is clamped to 0 through 100.
                int percent = (int)(((currentFile + updateSFB.CompletionPercent) * 100) / updateFiles.Count);
                if (percent < 0) {
                    percent = 0;
                }
                progressBar.Value = percent < 100 ? percent : 100;

                uploadProgressLabel.Text = $"Uploading: {currentFile + 1} out of {updateFiles.Count()} files \tCurrent Packet: {updateSFB.GetPackagePercent()} packets";
                checkForUpdatesBtn.Enabled = false;
            } else if (updateSFB.State != SFBState.CREATE_FULL_FILE_SEND_CMD) {
                checkForUpdatesBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Callback passed to DownloadFile; it drives the shared progress bar with the download
        /// percentage.
        /// </summary>
        public void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// On error the update stays selected and only the message is shown. Developers also see
        /// the link that was searched.
        /// </summary>
        public void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            if ((e.Error) != null) {
                checkForUpdatesTextbox.Text = ("Download failed! " + e.Error.Message
                    + (GenericUILib.GeneralLib.isDeveloper ? ("Searched for: " + _SelectedUpdate.GetDownloadLink()) : ""));
                return;
            }

            checkForUpdatesTextbox.Text = "Update Downloaded!";
            uploadProgressLabel.Text = "Download Complete!";
            if (!UnzipUpdate()) { return; }
            if (!VerifyUpdate()) { return; }

            startUploadTextbox.Text = _SelectedUpdate.ErrorMessages;
            unzipDownloadBtn.Enabled = true;
        }

        /// <summary>
        /// Any of the five listed statuses clears the selection and disables saving. Any other
        /// status counts as success.
        /// </summary>
        private bool UnzipUpdate() {
            switch (_SelectedUpdate.GetUpdateFiles()) {
                case Product.UnzipStatus.NoFileFound:
                case Product.UnzipStatus.CannotUnzip:
                case Product.UnzipStatus.CannotReadDirectory:
                case Product.UnzipStatus.IncorrectProduct:
                case Product.UnzipStatus.UnknownFiles:
                    startUploadTextbox.Text = _SelectedUpdate.ErrorMessages;
                    unzipDownloadBtn.Enabled = false;
                    _SelectedUpdate = null;
                    return false;
            }
            return true;
        }

        private bool VerifyUpdate() {
            // A mismatch is a different product, or a different machine type when the device's
            // type is known. An "Unknown" device type never counts as a mismatch. The user can
            // still go on by answering Yes.
            if (_ConnectedDevice._Product != _SelectedUpdate._Product || (_ConnectedDevice.MachineType != _SelectedUpdate.MachineType && _ConnectedDevice.MachineType != "Unknown")) {
                if (MessageBox.Show("The information attached to the update files doesn't match the information found from the device.\r\n" +
                    "Updating your device with these files could cause serious issue.\r\n" +
                    "Are you sure you want to continue?", "Type Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    _SelectedUpdate = null;
                    return false;
                }
            }

            // Goes through Invoke because this also runs from the download completion callback.
            this.Invoke((Action)(() => {
                SetCheckboxes();
            }));
            return true;
        }

        /// <summary>
        /// Null-conditional defaults keep this working with no update selected: the option boxes
        /// stay visible, and every category is disabled and unchecked. The firmware box is ticked
        /// when the connected device does not equal the selected update.
        /// </summary>
        private void SetCheckboxes() {
            defaultCheckbox.Visible = _SelectedUpdate?._Product?.HasSFB ?? true;
            advancedUpdateGroupbox.Visible = _SelectedUpdate?._Product?.HasSFB ?? true;

            firmwareCheckbox.Enabled = _SelectedUpdate?.HasFirmware ?? false;
            gpsCheckbox.Enabled = _SelectedUpdate?.HasGPSFirmware ?? false;
            imuCheckbox.Enabled = _SelectedUpdate?.HasINSFirmware ?? false;
            helperUpdateCheckbox.Enabled = _SelectedUpdate?.HasHelperFile ?? false;
            miscCheckbox.Enabled = _SelectedUpdate?.HasMiscFile ?? false;
            isoAppCheckbox.Enabled = _SelectedUpdate?.HasISOFiles ?? false;

            firmwareCheckbox.Checked = !_ConnectedDevice.Equals(_SelectedUpdate);

            // Without a known GPS version, GPS is recommended whenever the update carries GPS
            // firmware; the IMU check below works the same way.
            if (GPSVersion != null) { gpsCheckbox.Checked = _SelectedUpdate?.RecommendGPSUpdate(GPSVersion.Version) ?? false; }
            else { gpsCheckbox.Checked = _SelectedUpdate?.HasGPSFirmware ?? false; }

            if (IMUVersion != null) { imuCheckbox.Checked = _SelectedUpdate?.RecommendINSUpdate(IMUVersion.Version) ?? false; }
            else { imuCheckbox.Checked = _SelectedUpdate?.HasINSFirmware ?? false; }

            helperUpdateCheckbox.Checked = _SelectedUpdate?.RecommendHelperUpdate() ?? false;
            isoAppCheckbox.Checked = _SelectedUpdate?.RecommendISOUpdate() ?? false;
            miscCheckbox.Checked = _SelectedUpdate?.HasMiscFile ?? false;
        }

        /// <summary>
        /// Copies the DeviceInfo store, shared serial number and device record into the labels.
        /// While the info stopwatch runs, each call without a serial number sends another "$SN?".
        /// After 5 seconds the buttons are enabled again even with no answer.
        /// </summary>
        public void UpdateDeviceInfo() {
            imuVersionLabel.Text = DeviceInfo.DeviceInfo.GetIMUVersion();
            helperVersionLabel.Text = DeviceInfo.DeviceInfo.GetHelperVersion();
            gpsVersionLabel.Text = DeviceInfo.DeviceInfo.GetGPSVersion();

            if (GenericUILib.GeneralLib.device.GetSN() != "Unknown") {
                getMachineInfoBtn.Enabled = true;
                getMachineInfoBtn.Text = "Get Device Information";
                getUpdateStopWatch.Stop();

                checkForUpdatesBtn.Enabled = true;
            }

            machineTypeLabel.Text = _ConnectedDevice.MachineType;
            currentVersionLabel.Text = _ConnectedDevice.ToString();
            if (getUpdateStopWatch.IsRunning) {
                if (GenericUILib.GeneralLib.device.GetSN() == "Unknown") {
                    GenericUILib.GeneralLib.SendData("$SN?");
                }
                if (getUpdateStopWatch.Elapsed.TotalSeconds > 5) {
                    getUpdateStopWatch.Stop();
                    checkForUpdatesBtn.Enabled = true;
                    getMachineInfoBtn.Text = "Get Device Information";
                    getMachineInfoBtn.Enabled = true;
                }
            }
            RDPEnabledLabel.Text = DeviceInfo.DeviceInfo.GetRDPMode();
            deviceModeLabel.Text = DeviceInfo.DeviceInfo.GetDeviceMode();
            deviceModeLabel.ForeColor = DeviceInfo.DeviceInfo.GetDeviceModeColor();
            productTypeLabel.Text = _ConnectedDevice.GetProductName();
            serialNumberLabel.Text = GenericUILib.GeneralLib.device.GetSN();
            dobLabel.Text = GenericUILib.GeneralLib.device.GetDOB();
            uidLabel.Text = GenericUILib.GeneralLib.device.GetId();

            btNameLabel.Text = DeviceInfo.DeviceInfo.BluetoothName;
            simIdLabel.Text = DeviceInfo.DeviceInfo.SimIDNumber;
        }

        /// <summary>
        /// Products without SFB go through TransferFiles, including the recovery backup, into the
        /// chosen folder. For SFB products the update files are copied under an Update folder plus
        /// the product's folder structure.
        /// </summary>
        private void SaveFilesBtn_Click(object sender, EventArgs e) {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            if (folderBrowser.ShowDialog() == DialogResult.OK) {
                if (!_SelectedUpdate._Product.HasSFB) {
                    TransferFiles(folderBrowser.SelectedPath);
                    return;
                }

                string downloadFoler = folderBrowser.SelectedPath + Path.DirectorySeparatorChar + "Update" + _SelectedUpdate._Product.UpdateFolderStructure;

                if (System.IO.Directory.Exists(downloadFoler + @"\Update")) {
                    System.IO.Directory.Delete(downloadFoler + @"\Update", true);
                }
                System.IO.Directory.CreateDirectory(downloadFoler);

                FileInfo[] files = PullUpdateFiles();
                if (files == null) {
                    return;
                }
                int count = 0;

                foreach (FileInfo file in files) {
                    progressBar.Value = (++count * 100) / files.Length;
                    string saveToFile = downloadFoler + Path.DirectorySeparatorChar + file.Name;
                    // Existing .iop and .bin files are replaced; other files that already exist
                    // are kept.
                    if (File.Exists(saveToFile)) {
                        if (file.Extension != ".iop" && file.Extension != ".bin") {
                            continue;
                        } else {
                            File.Delete(saveToFile);
                        }
                    }
                    File.Copy(file.FullName, saveToFile);
                }
            }
        }

        private void SerialNumberLabel_DoubleClick(object sender, EventArgs e) {
            // Copies the label text, which may be "Unknown" before a serial number arrives.
            Clipboard.SetText(serialNumberLabel.Text);
            if (File.Exists(@"c:\Windows\Media\notify.wav")) {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(@"c:\Windows\Media\notify.wav");
                player.Play();
            }
        }

        private void DefaultCheckbox_CheckedChanged(object sender, EventArgs e) {
            // Recommended mode locks the advanced options and puts the recommended ticks back.
            // Unticking keeps the current choices and makes them editable.
            advancedUpdateGroupbox.Enabled = !defaultCheckbox.Checked;

            if (defaultCheckbox.Checked) {
                SetCheckboxes();
            }
        }

        private void MachineInfoControl_Load(object sender, EventArgs e) {

        }

        private void AddProductBtn_Click(object sender, EventArgs e) {
            // Opens modally next to this control. ConnectionUI shows the button only to
            // developers.
            ProductManager productManager = new ProductManager();
            productManager.SetLocation = GenericUILib.PositionForms.GetChildFormPosition(this, productManager, GenericUILib.PositionForms.PositionStage.NEXT);
            productManager.ShowDialog();
        }
    }
}
