using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorvaVoLib;

namespace TorvaVo
{
    /// <summary>
    /// The serial file browser: works with the files on one drive of the device through
    /// "$SFB,drive,COMMAND,..." requests and the device's "$SFB,drive,..." replies (README, Device
    /// protocol). One request runs at a time: a request made while State is not IDLE is not sent.
    /// When the reply comes, State goes back to IDLE and ProcessDone or ProcessFailed reports the
    /// step that finished.
    /// </summary>
    public class SFBLib
    {
        /// <summary>
        /// Sends a request line to the device (the main window points it at GeneralLib.SendData).
        /// </summary>
        public static Action<string> SendCommand;
        /// <summary>
        /// Hands a line to the toolbox's own line processing as if the device had sent it, so it
        /// shows in the terminal; failed steps are noted through it.
        /// </summary>
        public static Action<string> WriteManager;

        //the text for each step, in the order of SFBState's values
        private static readonly string[] StateNames = { "Idle", "Getting Drives", "Getting File Structure", "Getting Storage Info",
            "Deleting File", "Deleting Directory", "Reformatting", "Renaming", "Removing Invalid Files", "Sending File", "Pulling File",
            "Quick Pulling File" };

        public static string ConvertStateToString(SFBState state)
        {
            return StateNames[(int)state];
        }

        public event SFBEventHandler ProcessDone;
        public event SFBEventHandler ProcessFailed;

        public SFBState State { get; private set; } = SFBState.IDLE;
        //the drive requests go to, "na" until one is chosen
        public string selectedFSname;
        public List<string> CollectedFS { get; private set; } = new List<string>();
        //the last folder listing; a new listing replaces the list rather than changing it
        public List<SFBFileInfo> RetreivedFiles { get; private set; } = new List<SFBFileInfo>();
        public SFBStorageInfo sysInfo { get; private set; } = new SFBStorageInfo(0, 0);
        //whether the device streams a whole file for one request (StartFastFileReceive)
        public bool SupportsQuickSend { get; private set; }
        //a file is held by UploadFile for StartFileSend; it stays loaded after a cancel, so the send can start again
        public bool FileLoaded;

        //the part of the current transfer done, from 0 to 1
        public double CompletionPercent => transferTotal == 0 ? 0 : (double)transferDone / transferTotal;

        private readonly string name;
        private readonly object stateLock = new object();

        //what the request in flight waits for: its drive, command word and the path it names ("" for none)
        private string requestFS;
        private string requestCmd;
        private string requestPath;

        //the folder being listed, as the UI keeps it, and the entries come so far
        private string listFolder;
        private List<SFBFileInfo> listing;

        //the file being sent or received
        private string sendPath;
        private byte[] sendData;
        private string receivePath;
        private int receiveLimit;
        private MemoryStream receiveData;
        private long transferDone;
        private long transferTotal;
        private long packetEnd;
        private int packets;
        private long resendFrom;

        public SFBLib(string name, string fsName)
        {
            this.name = name;
            selectedFSname = fsName;
        }

        private static int PacketSize => Math.Max(1, SFBObjects._SFBOptions.PacketSize);

        //packets done out of all packets of the current transfer, e.g. "3/10"
        public string GetFilePullStatus()
        {
            return packets + "/" + Math.Max(1, (transferTotal + PacketSize - 1) / PacketSize);
        }

        public string GetPackagePercent()
        {
            return GetFilePullStatus();
        }

        //asks for the drive names
        public void SendDeviceInfoRequest()
        {
            if (Claim(SFBState.FS_GetDeviceInfo, "INFO", ""))
            {
                Send();
            }
        }

        //asks for the entries of a folder; "" and "/" are both the root
        public void SendFileStructureRequest(string path)
        {
            string folder = path.TrimEnd('/');
            if (Claim(SFBState.FS_GetFileStructure, "LIST", folder == "" ? "/" : folder))
            {
                listFolder = folder;
                listing = new List<SFBFileInfo>();
                Send(requestPath);
            }
        }

        //asks for the total and free space of the drive
        public void SendStorageInfoRequest()
        {
            if (Claim(SFBState.FS_StartFileSend, "SPACE", ""))
            {
                Send();
            }
        }

        //deletes a file, or a directory with everything in it
        public void SendDeleteFileRequest(SFBFileInfo file)
        {
            SFBState step = file.FileType == "DIRECTORY" ? SFBState.WAITING_ON_DIRECTORY_DELETION_RESPONSE : SFBState.WAITING_ON_FILE_DELETION_RESPONSE;
            if (Claim(step, "DEL", file.GetFullFileName()))
            {
                Send(requestPath);
            }
        }

        public void SendRenameFileRequest(string oldPath, string newPath)
        {
            if (Claim(SFBState.WAITING_ON_FILINFO_RESPONSE, "REN", oldPath))
            {
                Send(oldPath, newPath);
            }
        }

        //removes the files the device cannot hold or name on the drive
        public void SendRemoveInvalidFilesRequest()
        {
            if (Claim(SFBState.FS_Ready, "RIF", ""))
            {
                Send();
            }
        }

        //pulls a file packet by packet into localPath; maxBytes above 0 pulls only the file's first bytes
        public void StartFileRecieve(SFBFileInfo file, string localPath, int maxBytes)
        {
            StartReceive(SFBState.WAITING_ON_FILE_RESPONSE, file, localPath, maxBytes);
        }

        //as StartFileRecieve, but the device streams every packet for one request
        public void StartFastFileReceive(SFBFileInfo file, string localPath, int maxBytes)
        {
            StartReceive(SFBState.SAVING_FILE_RESPONSE, file, localPath, maxBytes);
        }

        private void StartReceive(SFBState step, SFBFileInfo file, string localPath, int maxBytes)
        {
            if (Claim(step, "GET", file.GetFullFileName()))
            {
                receivePath = localPath;
                receiveLimit = maxBytes;
                receiveData = new MemoryStream();
                StartTransfer(Limit((long)file.FileSize));
                resendFrom = -1;
                RequestData();
            }
        }

        //loads a file to send and asks for the storage figures; StartFileSend sends it once they are back
        public bool UploadFile(string devicePath, List<byte> data)
        {
            if (!Claim(SFBState.CREATE_FULL_FILE_SEND_CMD, "SPACE", ""))
            {
                return false;
            }
            sendPath = devicePath;
            sendData = data.ToArray();
            FileLoaded = true;
            Send();
            return true;
        }

        //sends the loaded file from its start, one packet per acknowledgement
        public Tuple<bool, string> StartFileSend()
        {
            if (!FileLoaded)
            {
                return Tuple.Create(false, "No file loaded to send!");
            }
            if (!Claim(SFBState.START_SENDING_FILE_RESPONSE, "PUT", sendPath))
            {
                return Tuple.Create(false, "Busy: " + ConvertStateToString(State));
            }
            StartTransfer(sendData.Length);
            SendPacket();
            return Tuple.Create(true, "Sending " + sendPath);
        }

        //stops the step in flight without reporting it; a quick pull also tells the device to stop streaming
        public void CancelProcess()
        {
            if (State == SFBState.SAVING_FILE_RESPONSE)
            {
                SendCommand?.Invoke("$SFB," + requestFS + ",STOP");
            }
            State = SFBState.IDLE;
        }

        //reads a "$SFB,drive,..." line; lines for another drive or a step not in flight are ignored
        public void ParseCommand(string[] tags)
        {
            if (State == SFBState.IDLE || tags.Length < 3 || tags[1] != requestFS)
            {
                return;
            }
            bool done;
            string reason;
            try
            {
                reason = Parse(tags, out done);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
            {
                done = false;
                reason = "Bad reply: " + string.Join(",", tags);
            }
            if (reason != null)
            {
                Finish(done, reason);
            }
        }

        //takes a reply to the step in flight; gives the reason when the step has finished, else null
        private string Parse(string[] tags, out bool done)
        {
            done = true;
            if (tags[2] == "ERR")
            {
                done = false;
                return tags[3] == requestCmd ? tags[4] : null;
            }
            if (tags[2] == "ITEM" && State == SFBState.FS_GetFileStructure)
            {
                listing.Add(new SFBFileInfo(listFolder, tags[3], ulong.Parse(tags[4]), tags[5]));
                return null;
            }
            //every other reply repeats the command word, and the path when the request named one
            if (tags[2] != requestCmd || (requestPath != "" && tags[3] != requestPath))
            {
                return null;
            }
            switch (State)
            {
                case SFBState.FS_GetDeviceInfo:
                    SupportsQuickSend = tags[3] == "1";
                    CollectedFS = tags.Skip(4).ToList();
                    return "Found " + CollectedFS.Count + " Drives";
                case SFBState.FS_GetFileStructure:
                    if (int.Parse(tags[4]) != listing.Count)
                    {
                        done = false;
                        return "File list incomplete";
                    }
                    RetreivedFiles = listing;
                    return "Found " + listing.Count + " Files";
                case SFBState.FS_StartFileSend:
                    sysInfo = new SFBStorageInfo(ulong.Parse(tags[3]), ulong.Parse(tags[4]));
                    return "Got Storage Info";
                case SFBState.WAITING_ON_FILE_DELETION_RESPONSE:
                case SFBState.WAITING_ON_DIRECTORY_DELETION_RESPONSE:
                    return "Deleted " + requestPath;
                case SFBState.WAITING_ON_FILINFO_RESPONSE:
                    return "Renamed to " + tags[4];
                case SFBState.FS_Ready:
                    return "Removed " + tags[3] + " Invalid Files";
                case SFBState.START_SENDING_FILE_RESPONSE:
                    //the device answers each packet with the file's new length
                    if (long.Parse(tags[4]) != packetEnd)
                    {
                        return null;
                    }
                    transferDone = packetEnd;
                    packets++;
                    if (transferDone < transferTotal)
                    {
                        SendPacket();
                        return null;
                    }
                    FileLoaded = false;
                    return "File Sent";
                case SFBState.WAITING_ON_FILE_RESPONSE:
                case SFBState.SAVING_FILE_RESPONSE:
                    return ReceivePacket(long.Parse(tags[4]), long.Parse(tags[5]), tags.Length > 6 ? tags[6] : "", out done);
            }
            return null;
        }

        //takes a packet of the file being pulled: "$SFB,drive,GET,path,offset,file size,base64 data"
        private string ReceivePacket(long offset, long fileSize, string data, out bool done)
        {
            done = true;
            if (offset != transferDone)
            {
                //a quick pull that lost a packet asks again from the first missing byte, once per gap
                if (State == SFBState.SAVING_FILE_RESPONSE && offset > transferDone && resendFrom != transferDone)
                {
                    resendFrom = transferDone;
                    RequestData();
                }
                return null;
            }
            byte[] bytes = Convert.FromBase64String(data);
            receiveData.Write(bytes, 0, bytes.Length);
            transferDone += bytes.Length;
            transferTotal = Limit(fileSize);
            packets++;
            if (transferDone < transferTotal && bytes.Length > 0)
            {
                if (State == SFBState.WAITING_ON_FILE_RESPONSE)
                {
                    RequestData();
                }
                return null;
            }
            try
            {
                File.WriteAllBytes(receivePath, receiveData.ToArray());
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                done = false;
                return "Cannot save " + receivePath + ": " + ex.Message;
            }
            return "File Saved";
        }

        //"GET,path,offset,count,packet size": one packet at a time, or in a quick pull all that is left (count 0 = to the end)
        private void RequestData()
        {
            long left = receiveLimit > 0 ? receiveLimit - transferDone : 0;
            long count = State == SFBState.SAVING_FILE_RESPONSE ? left : (left > 0 ? Math.Min(left, PacketSize) : PacketSize);
            Send(requestPath, transferDone.ToString(), count.ToString(), PacketSize.ToString());
        }

        //"PUT,path,offset,file size,base64 data"; offset 0 starts the file anew
        private void SendPacket()
        {
            int count = (int)Math.Min(PacketSize, transferTotal - transferDone);
            packetEnd = transferDone + count;
            Send(sendPath, transferDone.ToString(), transferTotal.ToString(), Convert.ToBase64String(sendData, (int)transferDone, count));
        }

        //the bytes a pull takes from a file of the given size
        private long Limit(long fileSize)
        {
            return receiveLimit > 0 ? Math.Min(receiveLimit, fileSize) : fileSize;
        }

        private void StartTransfer(long total)
        {
            transferTotal = total;
            transferDone = 0;
            packets = 0;
        }

        //takes the one request slot for a step, unless another step is in flight
        private bool Claim(SFBState step, string command, string path)
        {
            lock (stateLock)
            {
                if (State != SFBState.IDLE)
                {
                    return false;
                }
                State = step;
                requestFS = selectedFSname;
                requestCmd = command;
                requestPath = path;
                return true;
            }
        }

        //sends "$SFB,drive,COMMAND,field,..." for the request in flight
        private void Send(params string[] fields)
        {
            SendCommand?.Invoke("$SFB," + requestFS + "," + requestCmd + string.Concat(fields.Select(f => "," + f)));
        }

        //ends the step in flight: State is IDLE again before the step is reported
        private void Finish(bool done, string reason)
        {
            SFBState step = State;
            State = SFBState.IDLE;
            if (done)
            {
                ProcessDone?.Invoke(this, new SFBEventArgs(step, reason));
            }
            else
            {
                WriteManager?.Invoke(name + ": " + ConvertStateToString(step) + " failed: " + reason);
                ProcessFailed?.Invoke(this, new SFBEventArgs(step, reason));
            }
        }
    }
}
