/*
 * Drives SFBLib on its own: SendCommand captures each request and the device's replies are fed to
 * ParseCommand as split tokens, so every test steps the request and reply cycle by hand. NewLib
 * records each ProcessDone and ProcessFailed together with the step that reported it and the
 * library's State at that moment; every assertion on these records expects IDLE, so the library
 * goes idle before it reports. Packets plays the device for GET requests, cutting the test's
 * 1300-byte file into base64 packets. Dispose clears the static hook and deletes the temp file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorvaVo;
using Xunit;

namespace Tests.SFBTests
{
    // SFBLib with its requests captured from SendCommand and the device's replies fed to ParseCommand.
    [Collection("GeneralLib")]
    public class SFBLibTests : IDisposable
    {
        private readonly List<string> sent = new List<string>();
        /// <summary>
        /// Each entry is (succeeded, step named in the event, reason text, library state when the
        /// event fired).
        /// </summary>
        private readonly List<Tuple<bool, SFBState, string, SFBState>> reports = new List<Tuple<bool, SFBState, string, SFBState>>();
        /// <summary>
        /// The cast wraps past 255, so the bytes repeat 0 to 255 and a misplaced packet still
        /// changes the content.
        /// </summary>
        private readonly byte[] file = Enumerable.Range(0, 1300).Select(i => (byte)i).ToArray();
        /// <summary>
        /// GetTempFileName creates an empty file, which the receive tests overwrite and Dispose
        /// deletes.
        /// </summary>
        private readonly string local = Path.GetTempFileName();

        public SFBLibTests()
        {
            SFBLib.SendCommand = sent.Add;
        }

        public void Dispose()
        {
            SFBLib.SendCommand = null;
            File.Delete(local);
        }

        // A library that records each finished step with the state it is in when reported.
        private SFBLib NewLib(string fsName)
        {
            // The drive name given here appears as the second field of each request, e.g.
            // "$SFB,sd,GET,...".
            SFBLib lib = new SFBLib("SFB", fsName);
            lib.ProcessDone += (s, e) => reports.Add(Tuple.Create(true, e.sfbState, e.Reason, lib.State));
            lib.ProcessFailed += (s, e) => reports.Add(Tuple.Create(false, e.sfbState, e.Reason, lib.State));
            return lib;
        }

        /// <summary>
        /// Only the tokens are passed; ParseCommand gets no raw line.
        /// </summary>
        private static void Feed(SFBLib lib, string line) => lib.ParseCommand(line.Split(','));

        // The device's answer to "$SFB,drive,GET,path,offset,count,packet": packets from offset, count 0 = to the end.
        private IEnumerable<string> Packets(string request)
        {
            // Request fields: t[1] is the drive, t[3] the path, t[4] the offset, t[5] the byte
            // count and t[6] the packet size.
            string[] t = request.Split(',');
            int offset = int.Parse(t[4]), count = int.Parse(t[5]), packet = int.Parse(t[6]);
            // A count of 0 means up to the end of the file; e.g. offset 512 and count 188 give end
            // 700.
            int end = count == 0 ? file.Length : Math.Min(file.Length, offset + count);
            // Offset 0, count 0 and packet 512 yield three replies, at 0, 512 and 1024, carrying
            // 512, 512 and 276 bytes, each with the total length 1300.
            for (int at = offset; at < end; at += packet)
                yield return $"$SFB,{t[1]},GET,{t[3]},{at},{file.Length},{Convert.ToBase64String(file, at, Math.Min(packet, end - at))}";
        }

        [Fact]
        public void ReceivesWholeFileAndPreview()
        {
            SFBLib lib = NewLib("sd");
            SFBFileInfo info = new SFBFileInfo("/logs", "a.csv", 1300, "FILE");
            // A length of 0 asks for the whole file.
            lib.StartFileRecieve(info, local, 0);
            for (int i = 0; i < 5 && lib.State != SFBState.IDLE; i++)
                Feed(lib, Packets(sent.Last()).First());
            Assert.Equal(new[] { "$SFB,sd,GET,/logs/a.csv,0,512,512", "$SFB,sd,GET,/logs/a.csv,512,512,512", "$SFB,sd,GET,/logs/a.csv,1024,512,512" }, sent);
            Assert.Equal(file, File.ReadAllBytes(local));
            // Three of three packets were pulled.
            Assert.Equal("3/3", lib.GetFilePullStatus());
            Assert.Equal(1.0, lib.CompletionPercent);
            // The success is reported under WAITING_ON_FILE_RESPONSE, yet the state is already
            // IDLE when the handler runs.
            Assert.Equal(Tuple.Create(true, SFBState.WAITING_ON_FILE_RESPONSE, "File Saved", SFBState.IDLE), reports.Single());

            // A preview pulls only the first bytes asked for.
            sent.Clear();
            lib.StartFileRecieve(info, local, 700);
            for (int i = 0; i < 5 && lib.State != SFBState.IDLE; i++)
                Feed(lib, Packets(sent.Last()).First());
            // For a 700-byte preview the second request asks for only 700 - 512 = 188 bytes.
            Assert.Equal(new[] { "$SFB,sd,GET,/logs/a.csv,0,512,512", "$SFB,sd,GET,/logs/a.csv,512,188,512" }, sent);
            Assert.Equal(file.Take(700), File.ReadAllBytes(local));
        }

        [Fact]
        public void QuickPullAsksAgainFromALostPacket()
        {
            SFBLib lib = NewLib("na");
            lib.SendDeviceInfoRequest();
            // INFO reply: the 1 turns on quick send and the remaining fields are the drive names.
            Feed(lib, "$SFB,na,INFO,1,fs,sd");
            Assert.True(lib.SupportsQuickSend);
            Assert.Equal(new[] { "fs", "sd" }, lib.CollectedFS);

            // The fast receive uses the drive chosen in selectedFSname, not the drive the library
            // was built with.
            lib.selectedFSname = "sd";
            lib.StartFastFileReceive(new SFBFileInfo("", "a.csv", 1300, "FILE"), local, 0);
            // Count 0 asks the device to stream the whole file in 512-byte packets without further
            // requests.
            Assert.Equal("$SFB,sd,GET,/a.csv,0,0,512", sent.Last());
            string[] stream = Packets(sent.Last()).ToArray();
            // The packet at 512 is skipped and the one at 1024 arrives twice, standing for a lost
            // packet followed by later ones.
            Feed(lib, stream[0]);
            Feed(lib, stream[2]);
            Feed(lib, stream[2]);
            // One request again for the gap, not one per packet past it.
            Assert.Equal(new[] { "$SFB,na,INFO", "$SFB,sd,GET,/a.csv,0,0,512", "$SFB,sd,GET,/a.csv,512,0,512" }, sent);
            foreach (string line in Packets(sent.Last()))
                Feed(lib, line);
            Assert.Equal(file, File.ReadAllBytes(local));
            // A fast receive reports success under SAVING_FILE_RESPONSE.
            Assert.Equal(Tuple.Create(true, SFBState.SAVING_FILE_RESPONSE, "File Saved", SFBState.IDLE), reports.Last());
        }

        [Fact]
        public void UploadCanBeCancelledAndResumed()
        {
            // As the device update tab uses it: the storage figures come back, then StartFileSend.
            SFBLib lib = NewLib("fs");
            // When the step that builds the full send command finishes, the handler starts sending
            // at once.
            lib.ProcessDone += (s, e) => { if (e.sfbState == SFBState.CREATE_FULL_FILE_SEND_CMD) lib.StartFileSend(); };
            Assert.True(lib.UploadFile("update.bin", file.ToList()));
            // A second upload is refused while the first file is still loaded.
            Assert.False(lib.UploadFile("other.bin", file.ToList()));
            // Uploading starts with nothing but the storage request.
            Assert.Equal("$SFB,fs,SPACE", sent.Single());
            Feed(lib, "$SFB,fs,SPACE,16777216,9000000");
            Assert.Equal(9000000UL, lib.sysInfo.FreeSpace);
            // The first PUT has the remote name, offset 0, total size 1300 and the first 512 bytes
            // in base64.
            Assert.Equal("$SFB,fs,PUT,update.bin,0,1300," + Convert.ToBase64String(file, 0, 512), sent.Last());
            Feed(lib, "$SFB,fs,PUT,update.bin,512");
            Assert.StartsWith("$SFB,fs,PUT,update.bin,512,1300,", sent.Last());

            // Cancelling returns to IDLE but keeps the file loaded, so it can be sent again.
            lib.CancelProcess();
            Assert.Equal(SFBState.IDLE, lib.State);
            Assert.True(lib.FileLoaded);
            // A late acknowledgement for the cancelled transfer does not start it again.
            Feed(lib, "$SFB,fs,PUT,update.bin,1024");
            Assert.Equal(SFBState.IDLE, lib.State);

            // Resuming sends the file again from its start.
            Assert.True(lib.StartFileSend().Item1);
            List<byte> received = new List<byte>();
            for (int i = 0; i < 5 && lib.State != SFBState.IDLE; i++)
            {
                string[] put = sent.Last().Split(',');
                received.AddRange(Convert.FromBase64String(put[6]));
                Feed(lib, "$SFB,fs,PUT,update.bin," + received.Count);
            }
            Assert.Equal(file, received);
            // Three of three packages were sent.
            Assert.Equal("3/3", lib.GetPackagePercent());
            // Finishing a send unloads the file, so the next StartFileSend has nothing to send and
            // returns false.
            Assert.False(lib.FileLoaded);
            Assert.Equal(Tuple.Create(true, SFBState.READY_FOR_NEXT_PACKAGE, "File Sent", SFBState.IDLE), reports.Last());
            Assert.False(lib.StartFileSend().Item1);
        }

        [Fact]
        public void FailedRepliesRaiseProcessFailed()
        {
            SFBLib lib = NewLib("fs");
            // The trailing slash of "/logs/" is dropped in the request.
            lib.SendFileStructureRequest("/logs/");
            Assert.Equal("$SFB,fs,LIST,/logs", sent.Last());
            // A request while one is in flight is not sent.
            lib.SendStorageInfoRequest();
            Assert.Single(sent);
            // Lines for another drive or another command are not for this step.
            Feed(lib, "$SFB,sd,ERR,LIST,No such directory");
            Feed(lib, "$SFB,fs,ERR,DEL,No such file");
            Assert.Empty(reports);
            Feed(lib, "$SFB,fs,ITEM,a.csv,10,FILE");
            // The LIST line says 2 items but only one ITEM arrived, so the listing fails as
            // incomplete.
            Feed(lib, "$SFB,fs,LIST,/logs,2");
            Assert.Equal(Tuple.Create(false, SFBState.FS_GetFileStructure, "File list incomplete", SFBState.IDLE), reports.Last());

            // Deleting an entry of type DIRECTORY waits under its own step, which the failure
            // report names.
            lib.SendDeleteFileRequest(new SFBFileInfo("/logs", "day1", 0, "DIRECTORY"));
            Assert.Equal("$SFB,fs,DEL,/logs/day1", sent.Last());
            Feed(lib, "$SFB,fs,ERR,DEL,No such file /logs/day1");
            Assert.Equal(Tuple.Create(false, SFBState.WAITING_ON_DIRECTORY_DELETION_RESPONSE, "No such file /logs/day1", SFBState.IDLE), reports.Last());

            // The target path lies under a file, so the folders for it cannot exist and saving
            // fails.
            lib.StartFileRecieve(new SFBFileInfo("", "a.csv", 4, "FILE"), Path.Combine(local, "no", "folder"), 0);
            Feed(lib, "$SFB,fs,GET,/a.csv,0,4,AAECAw==");
            Assert.False(reports.Last().Item1);
            Assert.StartsWith("Cannot save", reports.Last().Item3);

            lib.SendStorageInfoRequest();
            // A size that is not a number fails the step, with the reason quoting the joined
            // reply.
            Feed(lib, "$SFB,fs,SPACE,lots,0");
            Assert.Equal(Tuple.Create(false, SFBState.FS_StartFileSend, "Bad reply: $SFB,fs,SPACE,lots,0", SFBState.IDLE), reports.Last());
        }
    }
}
