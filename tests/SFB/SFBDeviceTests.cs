using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GardatixConnectionsLib;
using Tests.ConnectionsTests;
using TorvaVo;
using Xunit;

namespace Tests.SFBTests
{
    // SFBLib against the device stand-in over a serial link, as the main window joins them.
    [Collection("GeneralLib")]
    public class SFBDeviceTests : IClassFixture<DeviceStandIn>
    {
        private readonly DeviceStandIn device;

        public SFBDeviceTests(DeviceStandIn device)
        {
            this.device = device;
        }

        [Fact]
        public void SendsListsAndPullsFilesOnTheDevice()
        {
            GardatixSingleConnectionManager manager = new GardatixSingleConnectionManager();
            SFBLib lib = new SFBLib("SFB", "sd");
            BlockingCollection<SFBEventArgs> reports = new BlockingCollection<SFBEventArgs>();
            lib.ProcessDone += (s, e) => reports.Add(e);
            lib.ProcessFailed += (s, e) => reports.Add(new SFBEventArgs(e.sfbState, "failed: " + e.Reason));
            manager.DataParsed += (s, data) => { if (data.IdTag == "$SFB") lib.ParseCommand(data.Tags); };
            SFBLib.SendCommand = manager.SendData;
            string local = Path.GetTempFileName();
            byte[] file = new byte[100000];
            new Random(6).NextBytes(file);
            Func<Action, string> run = request =>
            {
                request();
                Assert.True(reports.TryTake(out SFBEventArgs e, 20000), "no reply to " + lib.State);
                return e.Reason;
            };
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                while (!manager.ConnectionLists.Any(list => list.SuggestedConnectionNames.Contains(device.ComName)) && sw.ElapsedMilliseconds < 3000)
                    Thread.Sleep(50);
                manager.Connect(device.ComName);
                while (manager.IsConnected != true && sw.ElapsedMilliseconds < 6000)
                    Thread.Sleep(50);

                Assert.Equal("Got Storage Info", run(() => lib.UploadFile("/data.bin", file.ToList())));
                Assert.Equal("File Sent", run(() => lib.StartFileSend()));
                Assert.Equal("Found 1 Files", run(() => lib.SendFileStructureRequest("/")));
                SFBFileInfo info = lib.RetreivedFiles.Single();
                Assert.Equal(Tuple.Create("data.bin", 100000UL, "FILE"), Tuple.Create(info.FileName, info.FileSize, info.FileType));
                Assert.Equal("File Saved", run(() => lib.StartFastFileReceive(info, local, 0)));
                Assert.Equal(file, File.ReadAllBytes(local));
                Assert.Equal("Got Storage Info", run(() => lib.SendStorageInfoRequest()));
                Assert.Equal(lib.sysInfo.TotalSpace - 100000, lib.sysInfo.FreeSpace);
                Assert.Equal("Deleted /data.bin", run(() => lib.SendDeleteFileRequest(info)));
                Assert.Equal("failed: No such file /data.bin", run(() => lib.StartFileRecieve(info, local, 10)));
            }
            finally
            {
                SFBLib.SendCommand = null;
                manager.Close();
                File.Delete(local);
            }
        }
    }
}
