using TorvaVo;
using TorvaVoLib;
using GenericUILib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

//defines the user interface for the SFB Device
namespace SFBUI
{
    public partial class SFBControl : UserControl, IToolBoxControl, IPowerSave, IShortcut
    {
        private const string RefreshText = "Refreshing...";
        /// <summary>
        /// This matches renameTextbox.MaxLength, so uploads and renames share the 30 character
        /// limit.
        /// </summary>
        private const int MAX_FILENAME_SIZE = 30;

        private ConcurrentQueue<Action> SFB_Excecutions = new ConcurrentQueue<Action>();
        public bool ProcessRunning => InProcess();
        /// <summary>
        /// The panel is busy while the device is not IDLE or any transfer or preview flag is set.
        /// deletionInProgress is not part of this check; deletions count as busy only through the
        /// device state.
        /// </summary>
        public bool InProcess() => _SFB.State != SFBState.IDLE || fileTransferInProgress || fileRecieveInProgress || previewFile;

        private bool deletionInProgress = false;
        private bool fileRecieveInProgress = false;
        private bool fileTransferInProgress = false;
        private bool previewFile = false;

        //whether the device is connected
        private bool IsConnected = false;

        public int IsForDeveloper { get; } = 1;

        //instance of the SFB.
        private SFBLib _SFB = new SFBLib("SFB", "na");

        //the path of the current directory being looked at on the SFB device
        private string internalFilePath = "";

        //the files on the PC that will be uploaded, these strings should be full file paths (C:/***/***/file)
        private List<string> pcFiles = new List<string>();

        //dictionary that holds the files per directory to upload
        private Dictionary<string, byte[]> uploadFiles = new Dictionary<string, byte[]>();

        //the directories that will need to be traversed to retrieve all the nested files when doing a directory upload
        private List<SFBFileInfo> sfb_directories = new List<SFBFileInfo>();

        //the files that will need to be retrieved from the device
        private List<SFBFileInfo> sfb_files = new List<SFBFileInfo>();

        //the files that were selected to be deleted
        private List<SFBFileInfo> deletionFiles = new List<SFBFileInfo>();

        //source of the files, as well as the respective functions that will be triggered
        private BindingSource _filesSource = new BindingSource();

        //path to save the files being pulled from the SFB device
        private string saveFileDirectory = GeneralLib.SAVE_FILES_PATH + "/SavedFiles";

        //path to the file that will be opened after the process complete
        private string openFileLocation = "";

        //boolean to keep or delete directory structure when downloading
        private bool maintainStructure = true;

        //whether the quick receive button was selected
        private bool useFastReceive;

        //creates a new instance of the SFBControl
        public SFBControl()
        {
            InitializeComponent();
            // Drag and drop is wired here, so dropping files on the list works the same as Add
            // Files.
            pcFilesListbox.AllowDrop = true;
            pcFilesListbox.DragEnter += new DragEventHandler(PcFilesListbox_DragEnter);
            pcFilesListbox.DragDrop += new DragEventHandler(PcFilesListbox_DragDrop);
        }

        //updates the enabled controls depending on the current state of the connection or the SFB Device
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // When connected, this asks for the drive list if no drive is selected yet, or for the
            // current listing if the grid is empty. It repeats on each call until the data
            // arrives.
            IsConnected = (comConnected || btConnected);
            if (IsConnected && GeneralLib.ActiveMode)
            {
                //if there is no SFB available that has been called to connect to but failed to send back an ACK
                if (_SFB.selectedFSname == "na" || _SFB.RetreivedFiles.Count == 0)
                {
                    if (_SFB.selectedFSname == "na")
                    {
                        _SFB.SendDeviceInfoRequest();
                    }
                    else
                    {
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                }
            }
        }

        //UI updater that updates generic UI components constantly
        public void ConstantUIUpdate()
        {
            // While busy, every group is disabled and only Cancel stays usable, so no second
            // request can start mid-transfer.
            if (InProcess())
            {
                storageInfoGroupbox.Enabled = false;
                renameFileGroupbox.Enabled = false;
                fileManagerGroupbox.Enabled = false;
                fileStructGroupBox.Enabled = false;
                cancelTransferBtn.Enabled = true;
                selectedDeviceGroupbox.Enabled = false;
            }
            else
            {
                storageInfoGroupbox.Enabled = IsConnected;
                renameFileGroupbox.Enabled = IsConnected;
                fileManagerGroupbox.Enabled = IsConnected;
                fileStructGroupBox.Enabled = IsConnected;
                cancelTransferBtn.Enabled = false;
                selectedDeviceGroupbox.Enabled = IsConnected;
                // Quick receive is hidden entirely on devices that do not support it, and its
                // shortcut is checked against the same flag.
                quickReceiveBtn.Enabled = _SFB.SupportsQuickSend;
                quickReceiveBtn.Visible = _SFB.SupportsQuickSend;
            }

            //updating the status of when the file is being pulled
            if ((previewFile || fileRecieveInProgress) && _SFB.State == SFBState.WAITING_ON_FILE_RESPONSE)
            {
                statusTextbox.Text = "Grabbing " + _SFB.GetFilePullStatus() + " packets";
                // CompletionPercent is used as a fraction from 0 to 1, scaled to the bar's default
                // 0 to 100 range: 0.42 shows 42.
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
            }
            //updates the status of when the file is being saved
            else if (fileRecieveInProgress && _SFB.State == SFBState.SAVING_FILE_RESPONSE)
            {
                statusTextbox.Text = "Got " + _SFB.GetFilePullStatus() + " packets";
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
            }
            //updates the status of when the file is being uploaded to the PC
            else if (fileTransferInProgress && _SFB.State == SFBState.START_SENDING_FILE_RESPONSE)
            {
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
                statusTextbox.Text = "Sending " + _SFB.GetPackagePercent() + " packets";
            }
        }

        //grab the tags from the API
        public void ManageTags(string id, string data, string[] tags)
        {
            //if an SFB tag identifier, try processing the command
            if (tags[0] == "$SFB")
            {
                // Only the first tag is checked, so tags must hold at least one element.
                _SFB.ParseCommand(tags);
            }
        }

        //refreshes the file structure and receives information about the mounted disks.
        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            if (InProcess())
            {
                return;
            }
            errorMsgTextbox.Text = String.Empty;
            //if IFS name is not known, query for mounted directory names
            if (_SFB.selectedFSname == "na")
            {
                _SFB.SendDeviceInfoRequest();
            }
            else
            {
                _SFB.SendFileStructureRequest(internalFilePath);
            }
        }

        private void SFBControl_Load(object sender, EventArgs e)
        {
            //set the binding source
            _filesSource.DataSource = _SFB.RetreivedFiles.OrderBy(f => f.FileName).ToList();
            fileStructureGrid.DataSource = _filesSource;

            //process done and failure setup
            _SFB.ProcessDone += _SFB_ProcessDone;
            _SFB.ProcessFailed += _SFB_ProcessFailed;

            LoadToolTips();
        }

        private void _SFB_ProcessFailed(object sender, SFBEventArgs e)
        {
            switch (e.sfbState)
            {
                case SFBState.WAITING_ON_FILE_DELETION_RESPONSE:
                case SFBState.WAITING_ON_DIRECTORY_DELETION_RESPONSE:
                    if (deletionInProgress)
                    {
                        deletionInProgress = false;
                        this.Invoke(new Action(() =>
                        {
                            statusTextbox.Text = "Deletion Error: " + e.Reason;
                        }));
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                case SFBState.START_SENDING_FILE_RESPONSE:
                    if (fileTransferInProgress || previewFile)
                    {
                        previewFile = false;
                        fileTransferInProgress = false;
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                case SFBState.WAITING_ON_FILE_RESPONSE:
                    previewFile = false;
                    //if pulling a file, start cleanup
                    if (fileRecieveInProgress)
                    {
                        fileRecieveInProgress = false;
                    }
                    break;
                case SFBState.SAVING_FILE_RESPONSE:
                    if (fileRecieveInProgress)
                    {
                        fileRecieveInProgress = false;
                    }
                    break;
            }
            // The failure text is shown for every failed state, including ones not handled above.
            this.Invoke(new Action(() =>
            {
                processTextbox.Text = "Process Failed!";
                errorMsgTextbox.Text = e.Reason;
            }));
        }

        private void _SFB_ProcessDone(object sender, SFBEventArgs e)
        {
            switch (e.sfbState)
            {
                //done retrieving the mounted FS
                case SFBState.FS_GetDeviceInfo:
                    this.Invoke(new Action(() =>
                    {
                        //add the file systems to the dropdown menu
                        sfbDropdown.Items.Clear();
                        sfbDropdown.Items.AddRange(_SFB.CollectedFS.ToArray());
                        sfbDropdown.Items.Add(RefreshText);

                        // RefreshText is always added, so a drive came back only when there is more
                        // than one entry; the refresh entry alone is not selected, since that would
                        // ask for the drives again at once. Setting SelectedIndex runs
                        // SfbDropdown_SelectedIndexChanged, which loads the root of that drive
                        // unless a process is running.
                        if (sfbDropdown.Items.Count > 1)
                        {
                            sfbDropdown.SelectedIndex = 0;
                        }
                    }));
                    break;
                //done retrieving the file structure
                case SFBState.FS_GetFileStructure:
                    //received a list of files and directories from, this file structure updated to the device
                    if (fileRecieveInProgress)
                    {
                        // During a receive, each directory listing feeds the queues instead of the
                        // grid. This is how nested directories get walked: each one requested in
                        // ManageReceive adds its subdirectories and files here. All queued
                        // directories are fetched before any file is pulled.
                        sfb_directories.AddRange(_SFB.RetreivedFiles.Where(file => file.FileType == "DIRECTORY"));
                        sfb_files.AddRange(_SFB.RetreivedFiles.Where(file => file.FileType == "FILE"));
                        ManageReceive();
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            //update the data, but screen is flickering, so update on the UI thread instead
                            _filesSource.Position = 0;
                            _filesSource.DataSource = _SFB.RetreivedFiles.OrderBy(f => f.FileName).ToList();
                            _filesSource.ResetBindings(true);
                            processTextbox.Text = e.Reason;
                        }));
                        // Storage figures are requested after every normal listing refresh.
                        _SFB.SendStorageInfoRequest();
                    }
                    break;
                //done getting permission to upload a file
                case SFBState.FS_StartFileSend:
                    //start file transmission and tell device how large the file is and how much transfer it will do
                    if (fileTransferInProgress || previewFile)
                    {
                        
                        var response = _SFB.StartFileSend();
                        this.Invoke(new Action(() =>
                        {
                            processTextbox.Text = response.Item2;
                        }));
                    }
                    // This runs for every FS_StartFileSend completion, whether or not an upload is
                    // pending.
                    this.Invoke(new Action(() =>
                    {
                        //update the storage info from a different query
                        totalSpacetextbox.Text = _SFB.sysInfo.GetTotalSpace();
                        freeSpacetextbox.Text = _SFB.sysInfo.GetFreeSpace();
                        usedSpaceTextbox.Text = _SFB.sysInfo.GetUsedSpace();
                    }));
                    break;
                //done deleting files
                case SFBState.WAITING_ON_FILE_DELETION_RESPONSE:
                case SFBState.WAITING_ON_DIRECTORY_DELETION_RESPONSE:
                    //update the device to show files updated and update UI to say deleting complete!
                    if (deletionInProgress)
                    {
                        if (deletionFiles.Count() > 0)
                        {
                            // Invoke runs the delegate before returning, so deletionFiles[0] in
                            // the status text is still the file just requested; RemoveAt comes
                            // after it.
                            _SFB.SendDeleteFileRequest(deletionFiles[0]);
                            this.Invoke(new Action(() =>
                            {
                                statusTextbox.Text = "Deleting " + deletionFiles[0].FileName;
                            }));
                            deletionFiles.RemoveAt(0);
                        }
                        else
                        {
                            this.Invoke(new Action(() =>
                            {
                                processTextbox.Text = "File Deletion Complete!";
                            }));
                            _SFB.SendFileStructureRequest(internalFilePath);
                        }
                    }
                    else
                    {
                        // A deletion response outside a deletion started here still refreshes the
                        // listing.
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                //sent a package to the device, continue next package or move to next upload file
                case SFBState.START_SENDING_FILE_RESPONSE:
                    //sent a new segment of the file data, continue to upload the next file
                    if (fileTransferInProgress)
                    {
                        UploadNextFile();
                    }
                    break;
                //got a response back segment from device. Confirm its completion and continue to next file
                case SFBState.WAITING_ON_FILE_RESPONSE:
                    //update the progress bar and the status of the file save
                    //received a chunk of the file, confirm the response and wait for another package.
                    if (previewFile)
                    {
                        try
                        {
                            //by default, put into notepad
                            Process.Start("notepad.exe", "\"" + openFileLocation + "\"");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: Opening Notepad", "Cannot open notepad reason: " + ex.Message);
                        }
                        this.Invoke(new Action(() =>
                        {
                            processTextbox.Text = "File Finished!";
                        }));
                        // Clearing the flag ends the preview, so InProcess can report idle once
                        // the device state is IDLE.
                        previewFile = false;
                    }
                    else if (fileRecieveInProgress)
                    {
                        ManageReceive();
                    }
                    break;
                case SFBState.SAVING_FILE_RESPONSE:
                    //update the progress bar and the status of the file save
                    //received a chunk of the file, confirm the response and wait for another package.
                    if (fileRecieveInProgress)
                    {
                        ManageReceive();
                    }
                    break;
                case SFBState.FS_Ready:
                case SFBState.WAITING_ON_FILINFO_RESPONSE:
                case SFBState.FS_StartFileReceive:
                    // These states only report their result and refresh the current listing.
                    this.Invoke(new Action(() =>
                        {
                            processTextbox.Text = e.Reason;
                            progressBar.Value = progressBar.Maximum;
                        }));
                    _SFB.SendFileStructureRequest(internalFilePath);
                    break;
                case SFBState.IDLE:
                    //ignore idle state on done fail
                    break;
                default:
                    this.Invoke(new Action(() =>
                    {
                        processTextbox.Text = e.Reason;
                        progressBar.Value = progressBar.Maximum;
                    }));
                    break;
            }
        }

        //manages the file transfer from the device to the PC
        private void ManageReceive()
        {
            //there are still directories to be procesed
            if (sfb_directories.Count > 0)
            {
                var directory = sfb_directories.ElementAt(0);
                sfb_directories.RemoveAt(0);

                // This strips the directory currently shown so the local path mirrors the device
                // path below it. For example, viewing "/logs" and fetching "/logs/day1" gives
                // "/day1". The full name must start with internalFilePath for this to hold.
                string newDir = directory.GetFullFileName().Substring(internalFilePath.Length);
                if (maintainStructure)
                {
                    if (!IsInsideFolder(saveFileDirectory, saveFileDirectory + newDir))
                    {
                        this.Invoke(new Action(() =>
                        {
                            errorMsgTextbox.Text = "Skipped invalid directory name: " + directory.FileName;
                        }));
                        // A skipped entry gets no device request, so nothing would trigger the
                        // next step. Calling ManageReceive again moves on at once, one level of
                        // recursion per skipped item.
                        ManageReceive();
                        return;
                    }
                    Directory.CreateDirectory(saveFileDirectory + newDir);
                }
                _SFB.SendFileStructureRequest(directory.GetFullFileName());

                this.Invoke(new Action(() =>
                {
                    // The bar shows 100 divided by the remaining count plus one, not a share of
                    // the total. Three directories left gives 25, none left gives 100.
                    progressBar.Value = 100 / (sfb_directories.Count + 1);//+1 to divide by 0, + 1 progresses the bar slightly
                    processTextbox.Text = "Fetching Directories";
                    statusTextbox.Text = String.Format("{0} directories left to grab!", sfb_directories.Count());
                }));
            }
            //there are still files to be selected
            else if (sfb_files.Count > 0)
            {
                var file = sfb_files.ElementAt(0);
                string newFileName = file.GetFullFileName().Substring(internalFilePath.Length);
                // With structure off, only the bare name is used, so equal names from different
                // device directories map to the same local path.
                string saveFilePath = saveFileDirectory + "/" + (maintainStructure ? newFileName : file.FileName);

                if (!IsInsideFolder(saveFileDirectory, saveFilePath))
                {
                    sfb_files.RemoveAt(0);
                    this.Invoke(new Action(() =>
                    {
                        errorMsgTextbox.Text = "Skipped invalid file name: " + file.FileName;
                    }));
                    ManageReceive();
                    return;
                }

                if (useFastReceive)
                {
                    _SFB.StartFastFileReceive(file, saveFilePath, 0);
                }
                else
                {
                    _SFB.StartFileRecieve(file, saveFilePath, 0);
                }
                // Only the first transfer is started here. The next file is started from
                // _SFB_ProcessDone when this one reports WAITING_ON_FILE_RESPONSE or
                // SAVING_FILE_RESPONSE.
                sfb_files.RemoveAt(0);

                this.Invoke(new Action(() =>
                {
                    processTextbox.Text = "Pulling Files";
                    statusTextbox.Text = String.Format("{0} files left to grab!", sfb_files.Count());
                    progressBar.Value = 100 / (sfb_files.Count() + 1); //+1 to divide by 0, + 1 progresses the bar slightly
                }));
            }
            //done receiving, trigger updates to file system
            else
            {
                // The flag must be cleared before the structure request. Otherwise the
                // FS_GetFileStructure completion would append the listing to the receive queues
                // instead of refreshing the grid.
                fileRecieveInProgress = false;
                _SFB.SendFileStructureRequest(internalFilePath);
                this.Invoke(new Action(() =>
               {
                   processTextbox.Text = "File Send Complete!";
                   statusTextbox.Text = "";
               }));
            }
        }

        //sets the current directory on the device to the selected file system
        private void SfbDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            //confirm the FS is a valid directory, else refresh all device mount points
            if (InProcess())
            {
                return;
            }
            // The refresh entry is always the last dropdown item. Choosing it resets the drive
            // name to "na" so refreshes ask for device info again. Clearing the items also makes
            // Items.Count 0, which blocks navigation, send, delete and receive until the list is
            // rebuilt.
            if ((sfbDropdown.SelectedItem as string) == RefreshText)
            {
                _SFB.SendDeviceInfoRequest();
                _SFB.selectedFSname = "na";
                sfbDropdown.Items.Clear();
                return;
            }

            errorMsgTextbox.Text = String.Empty;
            // Changing drive resets the view to the root, so the back button path starts again
            // from "".
            _SFB.selectedFSname = sfbDropdown.Text;
            internalFilePath = "";
            _SFB.SendFileStructureRequest("/");
            _SFB.SendStorageInfoRequest();
            processTextbox.Text = "Getting System Info";
        }

        //event that occurs when the highlighted tile is changed
        private void FileStructureGrid_SelectionChanged(object sender, EventArgs e)
        {
            //if only one directory is selected, allow for next action
            if (fileStructureGrid.SelectedRows.Count == 1)
            {
                //confirm the selected directory is a valid path
                if (fileStructureGrid.SelectedRows[0].Cells[0].Value == null)
                {
                    // A row with no name cannot be entered or previewed.
                    nextBtn.Enabled = false;
                    return;
                }

                //copy the selected file name
                //file types will come in from the device as "DIRECTORY" and "FILE", use this to enable/disable renaming when a file is selected
                renameTextbox.Text = fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                nextBtn.Enabled = true;
                // The code reads column 0 as the file name and column 2 as the type ("DIRECTORY"
                // or "FILE").
                nextBtn.Text = fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == "DIRECTORY" ? "Enter Directory" : "Preview File";
                // Renaming is offered only when a single file, not a directory, is selected.
                renameFileGroupbox.Enabled = (fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == "FILE");
            }
            else
            {
                nextBtn.Enabled = false;
                renameTextbox.Text = "";
                renameFileGroupbox.Enabled = false;
            }
        }

        //functionality to enter a new directory
        private void NextBtn_Click(object sender, EventArgs e)
        {
            //multiple next buttons cannot be called simultaneously
            //cannot run next if there is no filesystem available to go into
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                // An empty dropdown means no drive list has been loaded yet.
                return;
            }

            //only one directory may be selected to enter
            if (fileStructureGrid.SelectedRows.Count == 1 && fileStructureGrid.SelectedRows[0].Cells[0].Value != null)
            {
                //change the current directory
                if (fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == "DIRECTORY")
                {
                    //add the new directory to internal path, send the request to pull new directories
                    internalFilePath = internalFilePath + "/" + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                    _SFB.SendFileStructureRequest(internalFilePath);
                    backbtn.Enabled = true;
                    processTextbox.Text = "Getting Storage Info";
                }
                //view the contents of the file
                else if(fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == "FILE")
                {
                    //create the SFBFiles to store files when pulling a few bytes
                    Directory.CreateDirectory(GeneralLib.SAVE_FILES_PATH + "\\SFBFiles");
                    // The preview is saved under SFBFiles with the device's file name. The
                    // IsInsideFolder check keeps a name with ".." from writing elsewhere.
                    string previewLocation = GeneralLib.SAVE_FILES_PATH + "\\SFBFiles\\" + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                    if (!IsInsideFolder(GeneralLib.SAVE_FILES_PATH + "\\SFBFiles", previewLocation))
                    {
                        errorMsgTextbox.Text = "Invalid file name: " + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                        return;
                    }
                    openFileLocation = previewLocation;

                    // The file is found by matching the full device path. The preview byte count
                    // (10 to 1,000,000 from the designer) is passed as the limit.
                    _SFB.StartFileRecieve(_SFB.RetreivedFiles.Where(f => f.GetFullFileName() == (internalFilePath + "/" + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString())).ToList().First(), openFileLocation, (int)preveiwBytes.Value);
                    previewFile = true;
                    processTextbox.Text = "Pulling File For Preview";
                }
            }
        }

        //checks that a local path resolves to the base folder or a location beneath it
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Both paths go through Path.GetFullPath, so names from the device containing ".." are
            // resolved before the comparison, and anything that climbs out of the base folder is
            // rejected. Any exception, such as from illegal path characters, counts as outside.
            try
            {
                char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
                string root = Path.GetFullPath(baseFolder).TrimEnd(separators);
                string full = Path.GetFullPath(path).TrimEnd(separators);
                // The separator added to the root keeps a sibling like "C:\Saved2" from passing as
                // inside "C:\Saved". The comparison ignores case to match Windows paths. Trailing
                // separators were trimmed first, so the base folder itself is accepted.
                return string.Equals(full, root, StringComparison.OrdinalIgnoreCase)
                    || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        //functionality to return to previous directory
        private void Backbtn_Click(object sender, EventArgs e)
        {
            // Going up cuts at the last "/": "/logs/day1" becomes "/logs", and "/logs" becomes "".
            // At length 0 or 1 there is no parent left, so Back is disabled.
            int lastIndex = internalFilePath.LastIndexOf("/");
            if (lastIndex != -1)
            {
                internalFilePath = internalFilePath.Substring(0, lastIndex);
            }
            _SFB.SendFileStructureRequest(internalFilePath);
            if (internalFilePath.Length <= 1)
            {
                backbtn.Enabled = false;
            }
            processTextbox.Text = "Getting File System Info";
        }

        //functionality to request that a file be renamed
        private void RenameFileBtn_Click(object sender, EventArgs e)
        {
            if (fileStructureGrid.SelectedRows.Count == 1)
            {
                //if the selected row has a value
                if (fileStructureGrid.SelectedRows[0].Cells[0].Value == null)
                {
                    renameFileBtn.Enabled = false;
                    return;
                }
                errorMsgTextbox.Text = String.Empty;
                // The new name stays in the same directory and is limited to 30 characters by the
                // text box.
                _SFB.SendRenameFileRequest(internalFilePath + "/" + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString(), internalFilePath + "/" + renameTextbox.Text);
            }
        }

        //opens dialog to pull PC files from the file system
        private void AddPcFilesBtn_Click(object sender, EventArgs e)
        {
            if (fileBrowser.ShowDialog() == DialogResult.OK)
            {
                AddPCFiles(fileBrowser.FileNames);
            }
        }

        //pull files from a dragged and dropped location
        private void PcFilesListbox_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames != null)
            {
                AddPCFiles(fileNames);
            }
        }

        //only allow dropped files
        private void PcFilesListbox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //add the selected PC files from the target PC file location
        private void AddPCFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
            {
                if (ValidateFile(fileName))
                {
                    // The list box shows only the text after the last backslash, while pcFiles
                    // keeps the full path at the same index.
                    pcFilesListbox.Items.Add(fileName.Substring(fileName.LastIndexOf('\\') + 1));
                    pcFiles.Add(fileName);
                    removePcFileButton.Enabled = true;
                }
            }
        }

        //confirms the file hasn't already been added and the file wont be overwritten
        private bool ValidateFile(string fileName)
        {
            //if the file already exists, return
            if (pcFilesListbox.Items.Contains(fileName.Substring(fileName.LastIndexOf('\\') + 1)))
            {
                MessageBox.Show("Error! File already selected!", "File Selection Error!");
                return false;
            }
            //if the file exists on the remote system, ask to overwrite
            foreach (SFBFileInfo file in _SFB.RetreivedFiles)
            {
                if (fileName.EndsWith(file.FileName))
                {
                    if (MessageBox.Show("Filename already exists on device. Do you want to overwrite it?", "File Already Exists Error!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        //remove the highlighted PC file from the file system. If no file is highlighted, remove all PC files
        private void RemovePcFileButton_Click(object sender, EventArgs e)
        {
            if (pcFilesListbox.Items.Count == 0)
            {
                return;
            }
            // With nothing selected, the button removes every PC file.
            if (pcFilesListbox.SelectedIndex == -1)
            {
                pcFiles.Clear();
                pcFilesListbox.Items.Clear();
            }
            else
            {
                // The backing list is updated first, while SelectedIndex still points at the item.
                // Removing the list box item changes the selection. pcFiles and the list box must
                // stay index-aligned for this to work.
                pcFiles.RemoveAt(pcFilesListbox.SelectedIndex);
                pcFilesListbox.Items.RemoveAt(pcFilesListbox.SelectedIndex);
            }

            if (pcFiles.Count == 0)
            {
                removePcFileButton.Enabled = false;
            }
        }

        //on a file selection change modify the remove button to reflect its function
        private void PcFilesListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            removePcFileButton.Text = pcFilesListbox.SelectedIndex == -1 ? "Remove Files" : "Remove File";
            removePcFileButton.Enabled = pcFilesListbox.Items.Count > 0;
        }

        //sends the current list of files to the current directory
        private void SendFilesBtn_Click(object sender, EventArgs e)
        {
            //no files selected in the files box
            if (pcFiles.Count == 0)
            {
                // An empty list is reported even while another process is running.
                MessageBox.Show("Error: No Computer Files Found to transfer!", "Error: Sending PC Files");
                return;
            }

            //if a file transfer or get is in process, or sfbDropdown is empty ignore the send command
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }
            errorMsgTextbox.Text = String.Empty;
            StartFileSend();
        }

        //lets the user select a list of files and be sent as a file transfer
        private void SelectAndSendFilesbtn_Click(object sender, EventArgs e)
        {
            //if a file transfer or get is in process, or sfbDropdown is empty ignore the send command
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }
            errorMsgTextbox.Text = String.Empty;

            //pull the files
            if (fileBrowser.ShowDialog() == DialogResult.OK)
            {
                //clear the selected files instead of appending
                pcFiles.Clear();
                pcFilesListbox.Items.Clear();
                foreach (string fileName in fileBrowser.FileNames)
                {
                    if (ValidateFile(fileName))
                    {
                        pcFilesListbox.Items.Add(fileName.Substring(fileName.LastIndexOf('\\') + 1));
                        pcFiles.Add(fileName);
                        removePcFileButton.Enabled = true;
                    }
                }

                //send file after selecting it
                StartFileSend();
            }
        }

        //prepares to start the file send by populating the current directory with each file
        private void StartFileSend()
        {
            //prepare for file transfer by selecting the send directory and the paths for each file
            uploadFiles.Clear();

            //adjust the internal FilePath to be a single file path
            string filePath = internalFilePath;
            // This normalises "logs/" to "/logs". An empty path and "/" are left as they are, so
            // uploads to the root are keyed "/name".
            if (filePath != "" && filePath != "/")
            {
                if (!filePath.StartsWith("/"))
                {
                    filePath = "/" + filePath;
                }
                if (filePath.EndsWith("/") == true)
                {
                    filePath = filePath.Substring(0, filePath.Length - 1);
                }
            }
            // The flag is set before reading so the panel counts as busy during the batch. Each
            // early return below clears it again.
            fileTransferInProgress = true;

            foreach (string pcFile in pcFiles)
            {
                byte[] fileData;
                try
                {
                    fileData = File.ReadAllBytes(pcFile);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    fileTransferInProgress = false;
                    statusTextbox.Text = "Error could not read: " + pcFile;
                    return;
                }

                // The name is cut at whichever separator comes last, so both "\" and "/" paths
                // work.
                int lastIndex = pcFile.LastIndexOf('\\') > pcFile.LastIndexOf('/') ? pcFile.LastIndexOf('\\') : pcFile.LastIndexOf('/');
                string fileName = pcFile;
                if (lastIndex != -1)
                {
                    fileName = pcFile.Substring(lastIndex + 1);
                }
                //show a new filename if the file is to long
                if (fileName.Length > MAX_FILENAME_SIZE)
                {
                    // Shortening keeps the extension and trims the stem to fit 30 characters. A 36
                    // character stem plus ".csv" (40 in all) becomes the first 26 stem characters
                    // plus ".csv". If the extension alone is over 30, it is dropped and the stem
                    // is cut to 30. The stem is always long enough for these Substring calls,
                    // because fileName is over 30 and the extension is at most 30.
                    int indexOfExt = fileName.LastIndexOf('.');
                    string extension = indexOfExt != -1 ? fileName.Substring(indexOfExt) : "";
                    string name = indexOfExt != -1 ? fileName.Substring(0, indexOfExt) : fileName;

                    string newName = "";
                    if (extension.Length > MAX_FILENAME_SIZE)
                    {
                        if (name.Length > MAX_FILENAME_SIZE)
                        {
                            newName = name.Substring(0, MAX_FILENAME_SIZE);
                        }
                        else
                        {
                            newName = name;
                        }
                    }
                    else
                    {
                        newName = name.Substring(0, MAX_FILENAME_SIZE - extension.Length) + extension;
                    }


                    int tempName = 1;
                    // Clashes are only checked against names already queued in this batch. On a
                    // clash, the last kept stem character gives way to a counter, e.g. 25 stem
                    // characters + "1" + ".csv".
                    while (uploadFiles.ContainsKey(filePath + "/" + newName))
                    {
                        if (extension.Length > MAX_FILENAME_SIZE)
                        {
                            if (name.Length > MAX_FILENAME_SIZE - 1)
                            {
                                newName = name.Substring(0, MAX_FILENAME_SIZE - 1) + tempName.ToString();
                            }
                            else
                            {
                                newName = name + tempName.ToString();
                            }
                        }
                        else
                        {
                            newName = name.Substring(0, MAX_FILENAME_SIZE - extension.Length - 1) + tempName.ToString() + extension;
                        }
                        tempName++;
                    }
                    if (MessageBox.Show(fileName + " is too long for device.\r\n" +
                                    "Would you like to use " + newName + " instead?\r\n" +
                                    " Selecting no will skip this file.", "Error: Name too long!", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        // Answering No skips only this file; the rest of the batch is still
                        // queued.
                        continue;
                    }
                    fileName = newName;
                }
                try
                {
                    // Dictionary.Add throws ArgumentException on an existing key. That ends the
                    // whole batch before UploadNextFile runs, so nothing is sent. The partial
                    // dictionary is cleared on the next StartFileSend.
                    uploadFiles.Add(filePath + "/" + fileName, fileData);
                }
                catch (ArgumentException)
                {
                    statusTextbox.Text = "Error: " + fileName + " Appears to be a duplicate!";
                    fileTransferInProgress = false;
                    return;
                }
            }

            // Only the first upload starts here. Each START_SENDING_FILE_RESPONSE completion calls
            // UploadNextFile for the next one.
            UploadNextFile();
        }

        //uploads the next available file in the Upload_Files list
        private void UploadNextFile()
        {
            if (uploadFiles.Count <= 0)
            {
                this.Invoke(new Action(() =>
               {
                   processTextbox.Text = "File Transfer Complete";
                   statusTextbox.Text = "";
                   progressBar.Value = 100;
               }));
                fileTransferInProgress = false;
                _SFB.SendFileStructureRequest(internalFilePath);
                return;
            }
            else
            {
                this.Invoke(new Action(() =>
               {
                   processTextbox.Text = "File Transfer in Progress";
                   statusTextbox.Text = String.Format("Files {0} left to transfer", uploadFiles.Count);
                   progressBar.Value = 100 / (uploadFiles.Count + 1);
               }));
            }

            // ElementAt(0) takes whichever entry the dictionary enumerates first, so upload order
            // follows the dictionary, not the PC list. The entry is removed only after UploadFile,
            // so the count shown above includes the file being sent: three queued shows "Files 3
            // left" and 25 on the bar.
            var upload = uploadFiles.ElementAt(0);
            _SFB.UploadFile(upload.Key, upload.Value.ToList());
            uploadFiles.Remove(upload.Key);
        }

        //cancels any transfer in process
        private void CancelTransferBtn_Click(object sender, EventArgs e)
        {
            // Clearing every flag after cancelling lets InProcess turn false once the device state
            // returns to IDLE, which re-enables the panel on the next ConstantUIUpdate.
            _SFB.CancelProcess();
            fileRecieveInProgress = false;
            deletionInProgress = false;
            fileTransferInProgress = false;
            previewFile = false;
        }

        //invalidates files on the SFB device
        private void RifBtn_Click(object sender, EventArgs e)
        {
            if (InProcess())
            {
                return;
            }
            errorMsgTextbox.Text = String.Empty;
            _SFB.SendRemoveInvalidFilesRequest();
        }

        //adds files to the deletion list
        private void AddFiles()
        {
            // Selected rows without a bound SFBFileInfo are skipped.
            deletionFiles.Clear();
            for (int i = 0; i < fileStructureGrid.SelectedRows.Count; i++)
            {
                var file = fileStructureGrid?.SelectedRows[i]?.DataBoundItem as SFBFileInfo;
                if (file != null)
                {
                    deletionFiles.Add(file);
                }
            }
        }

        //deletes the selected files and directories
        private void DelFileBtn_Click(object sender, EventArgs e)
        {
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            if (fileStructureGrid.SelectedRows.Count > 0)
            {
                AddFiles();
                //verify the deletion if multiple files or files and directories
                if ((deletionFiles.Count() + deletionFiles.Count(f => f.FileType == "DIRECTORY")) > 1)
                {
                    if (MessageBox.Show(String.Format("You are about to permanently delete {0} files or directories. Do you want to continue?",
                        fileStructureGrid.SelectedRows.Count), "Warning: File Deletion", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                //initiate the deletion
                deletionInProgress = true;

                if (deletionFiles.Count() > 0)
                {
                    // Only the first deletion is sent here. Each deletion completion in
                    // _SFB_ProcessDone sends the next entry until the list is empty.
                    _SFB.SendDeleteFileRequest(deletionFiles[0]);
                    deletionFiles.RemoveAt(0);
                }
            }
            else
            {
                MessageBox.Show("Error! Please select Files you wish to delete first!", "File Deletion Error!");
            }
        }

        //recieve file feature. When recieved file is written to the target file path
        private void RecieveFilesBtn_Click(object sender, EventArgs e)
        {
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            // Both receive buttons share this handler, and the sender picks the protocol. The
            // Ctrl+Shift+S shortcut passes quickReceiveBtn to get the fast path, and Ctrl+S passes
            // this control.
            useFastReceive = sender == quickReceiveBtn;

            //get the checkbox values
            //when unchecked, all files are saved into a single folder
            maintainStructure = maintainFolderStructureCheckbox.Checked;
            errorMsgTextbox.Text = String.Empty;
            //collect the files and directories being pulled from the SFB Device
            sfb_directories.Clear();
            sfb_files.Clear();
            if (fileStructureGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < fileStructureGrid.SelectedRows.Count; i++)
                {
                    var file = fileStructureGrid?.SelectedRows[i]?.DataBoundItem as SFBFileInfo;
                    if (file != null)
                    {
                        if (file.FileType == "DIRECTORY")
                        {
                            sfb_directories.Add(file);
                        }
                        else
                        {
                            sfb_files.Add(file);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Error! Please select Files you wish to delete first!");
            }

            var fbd = new FolderBrowserDialog();
            //whether matching files in the target directory are deleted without asking again
            var DeleteFilesAutomatically = false;
            //pull the folder location
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                //directory is not empty, does the user want to start a new directory when saving (no), save directly (yes), or close window (cancel)
                if ((Directory.GetDirectories(fbd.SelectedPath).Length + Directory.GetFiles(fbd.SelectedPath).Length) > 0)
                {
                    //only check the names when a directory doesn't exist, else save to a new directory
                    if (sfb_directories.Count == 0)
                    {
                        saveFileDirectory = fbd.SelectedPath;
                        FileInfo[] files = new DirectoryInfo(fbd.SelectedPath).GetFiles();
                        foreach (FileInfo fInfo in files)
                        {
                            if (sfb_files.Any(f => f.FileName == fInfo.Name))
                            {
                                if (DeleteFilesAutomatically)
                                {
                                    fInfo.Delete();
                                }
                                else
                                {
                                    DialogResult result = MessageBox.Show("Files already exist in target directory with the same name as transfer files. Do you want to delete the matching named files? Clicking no will create a new directory for files.", "Warning! Files Already Exist.", MessageBoxButtons.YesNoCancel);
                                    if (result == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    else if (result == DialogResult.No)
                                    {
                                        // The subfolder name carries the time to the minute, so
                                        // two downloads in the same minute share a folder.
                                        saveFileDirectory = fbd.SelectedPath + "/SFBFiles_" + DateTime.Now.ToString("yyMMdd_HHmm");
                                        Directory.CreateDirectory(saveFileDirectory);
                                        break;
                                    }
                                    else if (result == DialogResult.Yes)
                                    {
                                        DeleteFilesAutomatically = true;
                                        fInfo.Delete();
                                    }
                                }
                            }
                        }

                    }
                    else //create a new directory for downloading to avoid overwrite
                    {
                        saveFileDirectory = fbd.SelectedPath + "/SFBFiles_" + DateTime.Now.ToString("yyMMdd_HHmm");
                        Directory.CreateDirectory(saveFileDirectory);
                    }
                }
                //directory has no files, can save directly to folder without checking overwrite
                else
                {
                    saveFileDirectory = fbd.SelectedPath;
                }
                // The flag must be set before ManageReceive so that completions from the device
                // are routed back into it.
                fileRecieveInProgress = true;
                ManageReceive();
            }
        }

        //contains the shortcut events
        public void ManageKeyPress(KeyEventArgs keyEvent)
        {
            // Modifiers are compared for equality, so Ctrl+Alt+S matches neither branch.
            bool shiftControl = keyEvent.Modifiers == (Keys.Control | Keys.Shift);
            bool isControl = keyEvent.Modifiers == Keys.Control;
            if ( shiftControl)
            {
                //control + Shift + W: opens dialog to start sending files
                if (keyEvent.KeyCode == Keys.W)
                {
                    SelectAndSendFilesbtn_Click(this, keyEvent);
                }
                //control + Shift + S: opens dialog to start quickly receiving files
                else if (_SFB.SupportsQuickSend && keyEvent.KeyCode == Keys.S)
                {
                    RecieveFilesBtn_Click(quickReceiveBtn, keyEvent);
                }
            }
            else if (isControl)
            {
                switch (keyEvent.KeyCode)
                {
                    case Keys.T:
                        break;
                    case Keys.U:
                        break;
                    case Keys.V:
                        break;
                    case Keys.Y:
                        break;
                    //select all files
                    case Keys.A:
                        fileStructureGrid.SelectAll();
                        break;
                    //control + X: opens dialog to start deleting files
                    case Keys.X:
                        DelFileBtn_Click(this, keyEvent);
                        break;
                    //control + S: opens dialog to start receiving files
                    case Keys.S:
                        RecieveFilesBtn_Click(this, keyEvent);
                        break;
                    //control + Z: opens dialog to cancel a file transfer
                    case Keys.Z:
                        CancelTransferBtn_Click(this, keyEvent);
                        break;
                    //control + R: opens dialog to refresh SFB members
                    case Keys.R:
                        RefreshBtn_Click(this, keyEvent);
                        break;
                    //control + W: opens dialog to send a set of files on the PC
                    case Keys.W:
                        SendFilesBtn_Click(this, keyEvent);
                        break;
                }
            }
            else
            {
                //Shift + Enter: opens dialog to go the previous directory, if that window has focus
                if((keyEvent.KeyCode == Keys.Return && keyEvent.Modifiers == Keys.Shift))
                {
                    if(fileStructureGrid.Focused || this.ActiveControl.Text == "")
                    {
                        Backbtn_Click(this, keyEvent);
                        // The return stops the plain Enter check below from also firing, since
                        // KeyCode is Return for Shift+Enter too.
                        return;
                    }
                }
                //Enter: opens dialog to go the view the directory or file, if the file structure is active
                if (keyEvent.KeyCode == Keys.Return)
                {
                    // Enter acts only when the grid has focus or the focused control shows no
                    // text, so typing in the rename box does not navigate.
                    if (fileStructureGrid.Focused || this.ActiveControl.Text == "")
                    {
                        NextBtn_Click(this, keyEvent);
                    }
                }
            }
        }
            
        //sets the tool tips managed by this module
        private void LoadToolTips()
        {
            GeneralLib.SetToolTip(refreshBtn, "Loads or reloads the current file directory.\nShortcut: Ctrl + R", ToolTipIcon.Info);
            GeneralLib.SetToolTip(sfbDropdown, "The target drive files will be managed from.\n'dmy' is and invalid directory that may appear, which could require restarting your device and refreshing this list.", ToolTipIcon.Warning);
            GeneralLib.SetToolTip(renameFileBtn, "Renames the currently selected file in the list.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(delFileBtn, "Recursively deletes files and directories selected in the file list.\nThis action will permanently delete files, if 'Cancel' is hit during this process, only files yet to be deleted will remain.\nShortcut: Ctrl + X", ToolTipIcon.Warning);
            GeneralLib.SetToolTip(quickReceiveBtn, "Only available on supporting devices, uses a new protocol to quickly and reliably pull the selected files or directories off the device.\nShortcut: Ctrl + Shift + S", ToolTipIcon.Info);
            GeneralLib.SetToolTip(recieveFilesBtn, "Pull the files and directories selected in the list and save to your PC.\nShortcut: Ctrl + S", ToolTipIcon.Info);
            GeneralLib.SetToolTip(fileStructGroupBox, "Select all files with shortcut: Ctrl + A", ToolTipIcon.Info);
            GeneralLib.SetToolTip(cancelTransferBtn, "Stops all processes and reset the SFB Tab\nShortcut: Ctrl + Z", ToolTipIcon.Info);
            GeneralLib.SetToolTip(selectAndSendFilesbtn, "Opens a pop-up to allow for file selection, and only transfers files selected in that pop-up, ignoring file list.\nShortcut: Ctrl + Shift + W", ToolTipIcon.Info);
            GeneralLib.SetToolTip(nextBtn, "When a single directory is selected will change file path and refresh list to view files in selected Directory.\nWhen a singular file is selected will pull the first X bytes set by 'Preview Bytes'\nShortcut: Enter (After selecting the target file)", ToolTipIcon.Info);
            GeneralLib.SetToolTip(backbtn, "Returns to the parent directory, of the current file list.\nShortcut: Ctrl + Shift + Enter", ToolTipIcon.Info);
            GeneralLib.SetToolTip(sendFilesBtn, "Transfers files located in the computer file list to the connected device.\nShortcut: Ctrl + W", ToolTipIcon.Info);
            GeneralLib.SetToolTip(preveiwBytes, "Sets the maximum number of bytes to pull when previewing file.\n", ToolTipIcon.Info);
            GeneralLib.SetToolTip(maintainFolderStructureCheckbox, "When checked will preserve the directory names and file paths when pulling directories from the connected device.\nWhen not checked will dump the files into a singular folder at the target directory, refusing to transfer files with matching names.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(addPcFilesBtn, "Opens a pop-up to allow for the selection of files from your PC to add to the transfer list.\nFiles can also be dragged and dropped in the list.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(removePcFileButton, "If a singular file is selected in the Computer files list, will delete it.\n If no files are selected, will remove all files from the selected list.", ToolTipIcon.Info);
        }
    }
}
