/*
 * Checks GardatixSingleConnectionManager with no device attached. Lines given to AddLineToProcess
 * come back one at a time through DataParsed as TagData, and the queue length and per second count
 * are kept. Connecting to a name that is no port reports WaitingToConnect and then
 * ConnectionFailed. DeviceStandInTests also uses SumOfSeconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GardatixConnectionsLib;
using Xunit;

namespace Tests.ConnectionsTests
{
    public class ConnectionManagerTests
    {
        // Adds up the per second counts seen now and over the next seconds (a burst may fall into two).
        internal static int SumOfSeconds(Func<int> perSecond)
        {
            // Samples every 20 ms for 2.3 s, so at least two second boundaries pass. A value is
            // added only when it differs from the sample before and is not zero, so one second
            // read many times counts once. Example: samples 0, 2, 2, 1, 1, 0 give 2 + 1 = 3.
            int last = perSecond();
            int sum = last;
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 2300)
            {
                Thread.Sleep(20);
                int value = perSecond();
                if (value != last && value != 0)
                    sum += value;
                last = value;
            }
            return sum;
        }

        [Fact]
        public void AddedLinesAreParsedAndCounted()
        {
            GardatixSingleConnectionManager manager = new GardatixSingleConnectionManager();
            BlockingCollection<TagData> parsed = new BlockingCollection<TagData>();
            ManualResetEventSlim release = new ManualResetEventSlim(false);
            // The handler blocks until release is set or 5 s pass, so the manager has to hold the
            // later lines in its queue while the first is handled.
            manager.DataParsed += (sender, data) => { parsed.Add(data); release.Wait(5000); };
            try
            {
                manager.AddLineToProcess("$SN,2123050042*4F");
                manager.AddLineToProcess("$GPS_VERSION,EXT,HPG\r\n");
                manager.AddLineToProcess("$LLGPS,1.5,*,2");
                Assert.True(parsed.TryTake(out TagData first, 5000));
                // The first line's handler still runs, the other two wait.
                Assert.Equal(2, manager.LinesLeftToProcess);
                release.Set();
                Assert.True(parsed.TryTake(out TagData second, 5000));
                Assert.True(parsed.TryTake(out TagData third, 5000));

                Assert.Equal("$SN", first.IdTag);
                Assert.Equal(new[] { "$SN", "2123050042" }, first.Tags);
                // The checksum is kept in Message, which gets \r\n added, but it is left out of
                // Tags.
                Assert.Equal("$SN,2123050042*4F\r\n", first.Message);
                Assert.Equal(new[] { "$GPS_VERSION", "EXT", "HPG" }, second.Tags);
                Assert.Equal("$GPS_VERSION,EXT,HPG\r\n", second.Message);
                // A '*' that is no checksum stays a tag.
                Assert.Equal(new[] { "$LLGPS", "1.5", "*", "2" }, third.Tags);
                Assert.Equal(0, manager.LinesLeftToProcess);
                Assert.Equal(3, SumOfSeconds(() => manager.LinesParsedPerSecond));
            }
            finally
            {
                manager.Close();
            }
        }

        [Fact]
        public void ConnectToUnknownNameFails()
        {
            GardatixSingleConnectionManager manager = new GardatixSingleConnectionManager();
            BlockingCollection<GardatixConnection.ConnectionStatus> statuses = new BlockingCollection<GardatixConnection.ConnectionStatus>();
            manager.ConnectionStatusChanged += (sender, status) => statuses.Add(status);
            try
            {
                manager.Connect("No Selection");
                Assert.True(statuses.TryTake(out GardatixConnection.ConnectionStatus waiting, 5000));
                Assert.True(statuses.TryTake(out GardatixConnection.ConnectionStatus result, 5000));
                Assert.Equal(GardatixConnection.ConnectionStatus.WaitingToConnect, waiting);
                Assert.Equal(GardatixConnection.ConnectionStatus.ConnectionFailed, result);
                Assert.False(manager.IsConnected);
                // Sending while not connected must not throw, because an exception here fails the
                // test.
                manager.SendData("$SN?");
            }
            finally
            {
                manager.Close();
            }
        }
    }
}
