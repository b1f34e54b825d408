using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using GardatixConnectionsLib;
using Xunit;

namespace Tests.ConnectionsTests
{
    /// <summary>
    /// Runs the device stand-in (stubs/device/start.sh) on port names of this test run. The test
    /// process must load stubs/device/bin/ptyshim.so through LD_PRELOAD to open a pty as a port.
    /// </summary>
    public class DeviceStandIn : IDisposable
    {
        /// <summary>
        /// The process id keeps the port names and the folder apart when several test runs share a
        /// machine.
        /// </summary>
        public readonly string ComName = "/dev/ttyUSB" + Process.GetCurrentProcess().Id;
        public readonly string BtName = "/dev/rfcomm" + Process.GetCurrentProcess().Id;
        private readonly string _root = Path.Combine(Path.GetTempPath(), "device-" + Process.GetCurrentProcess().Id);
        private readonly Process _process;

        /// <summary>
        /// xUnit needs this parameterless constructor. Going through the private one lets the
        /// compiler fill sourceFile with this file's path.
        /// </summary>
        public DeviceStandIn() : this(null) { }

        // The repository is found from this source file's place (tests/Connections/).
        private DeviceStandIn(string unused, [CallerFilePath] string sourceFile = "")
        {
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sourceFile), "..", ".."));
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim.so"))
                throw new InvalidOperationException("Run the tests with LD_PRELOAD=" + repo + "/stubs/device/bin/ptyshim.so (stubs/device/start.sh --build-only builds it).");
            _process = Process.Start(new ProcessStartInfo("sh", $"{repo}/stubs/device/start.sh --com {ComName} --bt {BtName} --root {_root}") { UseShellExecute = false });
            Stopwatch sw = Stopwatch.StartNew();
            // Waits up to 10 s for both device links. On timeout it goes on without error, and the
            // tests' own checks fail later instead.
            while (!(File.Exists(ComName) && File.Exists(BtName)) && sw.ElapsedMilliseconds < 10000)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            // SIGTERM lets the stand-in remove its links.
            Process.Start("kill", _process.Id.ToString()).WaitForExit();
            _process.WaitForExit(5000);
            Directory.Delete(_root, true);
        }
    }

    public class DeviceStandInTests : IClassFixture<DeviceStandIn>
    {
        private readonly DeviceStandIn _device;

        public DeviceStandInTests(DeviceStandIn device)
        {
            _device = device;
        }

        [Fact]
        public void IdRequestOverComAndSerialOverBluetooth()
        {
            GardatixSingleConnectionManager manager = new GardatixSingleConnectionManager();
            BlockingCollection<GardatixConnection.ConnectionStatus> statuses = new BlockingCollection<GardatixConnection.ConnectionStatus>();
            BlockingCollection<TagData> parsed = new BlockingCollection<TagData>();
            int characters = 0;
            manager.ConnectionStatusChanged += (sender, status) => statuses.Add(status);
            manager.DataParsed += (sender, data) => parsed.Add(data);
            manager.DataReceived += (sender, text) => Interlocked.Add(ref characters, text.Length);
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // The manager lists port names over time, so this polls for up to 3 s until the
                // Bluetooth name appears. The lines after it take list 0 as the COM list and list
                // 1 as the Bluetooth list.
                while (!manager.ConnectionLists.Any(list => list.SuggestedConnectionNames.Contains(_device.BtName)) && sw.ElapsedMilliseconds < 3000)
                    Thread.Sleep(50);
                Assert.Contains(_device.ComName, manager.ConnectionLists[0].SuggestedConnectionNames);
                Assert.Contains(_device.BtName, manager.ConnectionLists[1].SuggestedConnectionNames);
                manager.Connect(_device.ComName);
                Assert.Equal(GardatixConnection.ConnectionStatus.WaitingToConnect, Next(statuses));
                Assert.Equal(GardatixConnection.ConnectionStatus.COM_Connected, Next(statuses));
                Assert.True(manager.IsConnected);

                manager.SendData("$DEBUGIDREQUEST");
                Dictionary<string, TagData> replies = new Dictionary<string, TagData>();
                // Replies are keyed by IdTag, and a later reply with the same tag replaces the
                // earlier one. Reading stops at the $DEBUGIDREQUEST reply, so that reply is
                // expected after all the others. Next fails the test if 5 s pass with no reply.
                while (!replies.ContainsKey("$DEBUGIDREQUEST"))
                {
                    TagData data = Next(parsed);
                    replies[data.IdTag] = data;
                }
                // Two tags are the identifier plus one value; the two version replies below carry
                // two values.
                foreach (string id in new[] { "$SN", "$VERSION", "$VERSION_SHELL", "$DEVICEMODE", "$RDP", "$HBWD", "$BT_NAME", "$SIM_ID" })
                    Assert.Equal(2, replies[id].Tags.Length);
                Assert.Equal(3, replies["$INS_VERSION"].Tags.Length);
                Assert.Equal(3, replies["$GPS_VERSION"].Tags.Length);
                Assert.Contains("dGPS:0", replies["$DEBUGIDREQUEST"].Tags);
                Assert.EndsWith("\r\n", replies["$SN"].Message);
                // The per second character counts, added up, must reach at least what DataReceived
                // has delivered so far.
                Assert.True(ConnectionManagerTests.SumOfSeconds(() => manager.CharactersPerSecond) >= characters);

                manager.Disconnect();
                Assert.Equal(GardatixConnection.ConnectionStatus.Disconnect, Next(statuses));
                manager.Connect(_device.BtName);
                Assert.Equal(GardatixConnection.ConnectionStatus.WaitingToConnect, Next(statuses));
                Assert.Equal(GardatixConnection.ConnectionStatus.BT_Connected, Next(statuses));
                manager.SendData("$SN?");
                // The serial number read over Bluetooth must match the one read over COM.
                Assert.Equal(replies["$SN"].Tags, Next(parsed).Tags);
            }
            finally
            {
                manager.Close();
            }
        }

        /// <summary>
        /// Takes the next item, or fails the test if none arrives within 5 s.
        /// </summary>
        private static T Next<T>(BlockingCollection<T> items)
        {
            Assert.True(items.TryTake(out T item, 5000));
            return item;
        }
    }
}
