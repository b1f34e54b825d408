using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GenericUILib;
using PointPerfectUI;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using Xunit;

namespace Tests.PointPerfect
{
    [Collection("GeneralLib")]
    public class ThingStreamControlTests : IDisposable
    {
        const string ID = "0a1b2c3d-0000-4000-8000-00000000abcd";
        // A credentials reply as the API gives it: one thing keyed by its device id.
        const string CREDS_REPLY = "{\"pointPerfectThingCreds\":{\"device:" + ID + "\":{\"SupportsLBand\":true,\"SupportsMQTT\":true," +
            "\"ClientID\":\"pp-1\",\"brokerHost\":\"localhost\",\"brokerPort\":8883,\"Subscriptions\":[{\"path\":\"/pp/ip/eu\"}," +
            "{\"path\":\"/pp/Lb/us\"},{\"path\":\"/pp/frequencies/Lb\"}],\"dynamicKeys\":{" +
            "\"current\":{\"start\":1700000000000,\"duration\":2419200000,\"value\":\"aa11\"}," +
            "\"next\":{\"start\":1702419200000,\"duration\":2419200000,\"value\":\"bb22\"}," +
            "\"futureKeys\":[{\"start\":1704838400000,\"duration\":2419200000,\"value\":\"cc33\"}]}}}}";
        const string FREQ_MESSAGE = "{\"frequencies\":{\"us\":{\"current\":{\"value\":1556.29}}," +
            "\"eu\":{\"current\":{\"value\":1545.26},\"next\":{\"start\":1798761600000,\"value\":1545.27}}}}";

        readonly Action<object> _oldSend = GeneralLib.SendData;
        readonly string _oldPath = GeneralLib.SAVE_FILES_PATH;
        readonly List<object> _sent = new List<object>();
        readonly ThingStreamControl _control = new ThingStreamControl();

        public ThingStreamControlTests()
        {
            GeneralLib.SendData = o => _sent.Add(o);
            IntPtr handle = _control.Handle;
        }

        public void Dispose()
        {
            GeneralLib.SendData = _oldSend;
            GeneralLib.SAVE_FILES_PATH = _oldPath;
            _control.Dispose();
        }

        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        string Text(string box) => Field<Control>(_control, box).Text;

        PointPerfectThing ParseThing()
        {
            var search = new List<DeviceObject> { new DeviceObject("Combine-07", "device:" + ID) };
            return ((List<PointPerfectThing>)Call(_control, "LoadThingStreamThings", CREDS_REPLY, search)).Single();
        }

        void Select(PointPerfectThing ppt, string region)
        {
            ComboBox things = Field<ComboBox>(_control, "ppThingDropdown");
            things.Items.Add(ppt);
            things.SelectedItem = ppt;
            ComboBox regions = Field<ComboBox>(_control, "regionDropdown");
            regions.SelectedItem = regions.Items.Cast<ThingStreamRegions>().First(r => r.RegionName == region);
        }

        void Tags(string line) => _control.ManageTags(line.Split(',')[0], line + "\r\n", line.Split(','));

        [Fact]
        public void CredentialsReplyGivesThingWithRegionsTopicsAndKeys()
        {
            PointPerfectThing ppt = ParseThing();

            Assert.Equal(ID, ppt.DeviceID);
            Assert.Equal("Combine-07 (L-Band+MQTT)", ppt.ToString());
            Assert.Equal(new[] { "Europe", "North America" }, ppt.ThingRegions.Select(r => r.RegionName).OrderBy(n => n));
            Assert.Equal(new[] { "/pp/ip/eu" }, ppt.GetSubscriptionPaths(ThingStreamRegions.GetRegion("eu")));
            Assert.Equal("aa11", ppt.dynamicKeys.current.value);
            Assert.Equal("2023-11-14", ppt.dynamicKeys.current.GetStartTime());
            Assert.Equal("cc33", ppt.dynamicKeys.futureKeys.Single().value);
        }

        [Fact]
        public void FrequencyMessageFillsThingAndRegionBoxes()
        {
            PointPerfectThing ppt = ParseThing();
            ppt.ClientID = null; // a client that never connected has no ClientId
            Field<List<PointPerfectThing>>(_control, "_PPThings").Add(ppt);
            var client = new MqttClient("localhost", 1, true, null, null, MqttSslProtocols.TLSv1_2);

            Call(_control, "Mqtt_MqttMsgPublishReceived", client,
                new MqttMsgPublishEventArgs("/pp/frequencies/Lb", Encoding.UTF8.GetBytes(FREQ_MESSAGE)));
            Select(ppt, "Europe");

            Assert.Equal(new[] { "US:1556290000", "EU:1545260000" }, ppt.frequencies.Select(f => f.Region + ":" + f.CurrentFrequency));
            Assert.Equal(1545270000UL, ppt.frequencies[1].NextFrequency);
            Assert.Equal("2027-01-01", Text("freqChangeTextbox"));
            Assert.Equal(ppt.frequencies[1].CurrentFrequencyMHz, Text("currentFrequencyTextbox"));
        }

        [Fact]
        public void SavedSignInIsWrittenAndReadBack()
        {
            GeneralLib.SAVE_FILES_PATH = Path.Combine(Path.GetTempPath(), "pp-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(GeneralLib.SAVE_FILES_PATH);
            try
            {
                PointPerfectThing ppt = ParseThing();
                ppt.frequencies = new List<ThingStreamFrequency> { new ThingStreamFrequency("EU", 1545260000) };
                Field<List<PointPerfectThing>>(_control, "_PPThings").Add(ppt);
                Field<Control>(_control, "usernameTextbox").Text = "demo@example.com";
                Field<Control>(_control, "passwordTextbox").Text = "pp-demo";
                Call(_control, "ThingStreamControl_Load", _control, EventArgs.Empty);
                _control.Cleanup();

                using (var restored = new ThingStreamControl())
                {
                    Call(restored, "ThingStreamControl_Load", restored, EventArgs.Empty);
                    Assert.Equal("demo@example.com", Field<Control>(restored, "usernameTextbox").Text);
                    Assert.Equal("pp-demo", Field<Control>(restored, "passwordTextbox").Text);
                    PointPerfectThing back = Field<ComboBox>(restored, "ppThingDropdown").Items.Cast<PointPerfectThing>().Single();
                    Assert.Equal("Combine-07 (L-Band+MQTT)", back.ToString());
                    Assert.Equal("bb22", back.dynamicKeys.next.value);
                    Assert.Equal(1702419200000UL, back.dynamicKeys.next.start);
                    Assert.Equal("Europe:1545260000", back.frequencies.Select(f => f.Region + ":" + f.CurrentFrequency).Single());
                }
            }
            finally
            {
                Directory.Delete(GeneralLib.SAVE_FILES_PATH, true);
            }
        }

        [Fact]
        public void ReceiverRepliesFillTheirBoxes()
        {
            Tags("$PP_SPARTN_KEY,1,1700000000000,2419200000,aa11");
            Tags("$PP_SPARTN_KEY,2,1702419200000,2419200000,bb22");
            Tags("$PP_ENABLE,1,0,1");
            Tags("$PP_REGION,1");
            Tags("$PP_D9S,1545260000");

            Assert.Equal("aa11", Text("crgCurrentKeyTextbox"));
            Assert.Equal("2023-12-12", Text("crgCurrentExpiryDateTextbox"));
            Assert.Equal(System.Drawing.Color.Coral, Field<Control>(_control, "crgCurrentExpiryDateTextbox").BackColor);
            Assert.Equal("bb22", Text("crgNextKeyTextbox"));
            Assert.Equal("2023-12-12", Text("crgNextActiveDateTextbox"));
            Assert.True(Field<CheckBox>(_control, "masterPPEnableCheckbox").Checked);
            Assert.False(Field<CheckBox>(_control, "mqttEnableCheckbox").Checked);
            Assert.True(Field<CheckBox>(_control, "lbandEnableCheckbox").Checked);
            Assert.Equal("Europe", Text("crgRegionTextbox"));
            Assert.Equal(UtilityFunctions.UtilityFunctions.GetShortSizeString(1545260000) + "Hz", Text("crgFrequencyTextbox"));
            Assert.Empty(_sent);

            // A key slot announced by the receiver is asked for in full, an empty one is not.
            Tags("$PP_SPARTN_KEY,1,OK");
            Tags("$PP_SPARTN_KEY,2,NA");
            Assert.Equal(new object[] { "$PP_SPARTN_KEY?,1" }, _sent);
        }

        [Fact]
        public void SetKeysAndSetRegionSendTheirLines()
        {
            PointPerfectThing ppt = ParseThing();
            ppt.frequencies = new List<ThingStreamFrequency> { new ThingStreamFrequency("EU", 1545260000) };
            Select(ppt, "Europe");

            Call(_control, "SetCrgKeyBtn_Click", null, EventArgs.Empty);
            Call(_control, "SetCrgRegionBtn_Click", null, EventArgs.Empty);

            Assert.Equal(new object[]
            {
                "$PP_SPARTN_KEY,1,1700000000000,2419200000,aa11\r\n$PP_SPARTN_KEY,2,1702419200000,2419200000,bb22\r\n",
                "$PP_REGION,1\r\n$PP_D9S,1545260000\r\n$PP_REGION?\r\n$PP_D9S?",
            }, _sent);

            // A thing without a next key or a frequency for the region: no keys, and the region alone.
            PointPerfectThing bare = ParseThing();
            bare.dynamicKeys.next = null;
            Select(bare, "Europe");
            _sent.Clear();

            Call(_control, "SetCrgKeyBtn_Click", null, EventArgs.Empty);
            Call(_control, "SetCrgRegionBtn_Click", null, EventArgs.Empty);

            Assert.Equal(new object[] { "$PP_REGION,1\r\n$PP_REGION?\r\n$PP_D9S?" }, _sent);
        }

        [Fact]
        public void ForwardedMessageIsFramedWithBtppOverBluetoothOnly()
        {
            var message = new MqttMsgPublishEventArgs("/pp/ip/eu", new byte[] { 0xFF, 0x02 });

            Call(_control, "_MqttClient_MqttMsgPublishReceived", null, message);
            Assert.Empty(_sent);

            _control.ConnectionUI(false, true);
            Call(_control, "_MqttClient_MqttMsgPublishReceived", null, message);
            Assert.Equal(2, _sent.Count);
            Assert.Equal("$BTPP,2,101", _sent[0]);
            Assert.Equal(message.Message, _sent[1]);
            Assert.Equal(2, Field<Dictionary<string, int>>(_control, "MessageCounts")["/pp/ip/eu"]);
        }

        [Fact]
        public void MessageCountsShowWhileMessagesArrive()
        {
            // The receive thread counts messages while the UI timer shows the counts.
            typeof(ThingStreamControl).GetField("_StreamRunning", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_control, true);
            var message = new MqttMsgPublishEventArgs("/pp/ip/eu", new byte[] { 1 });
            Call(_control, "_MqttClient_MqttMsgPublishReceived", null, message);
            bool done = false;
            int received = 1;
            var mqtt = new System.Threading.Thread(() =>
            {
                for (; !done; received++) Call(_control, "_MqttClient_MqttMsgPublishReceived", null, message);
            });
            mqtt.Start();
            try
            {
                for (int i = 0; i < 500; i++) _control.ConstantUIUpdate();
            }
            finally
            {
                done = true;
                mqtt.Join();
            }
            _control.ConstantUIUpdate();

            DataGridViewRow row = Field<DataGridView>(_control, "topicMessageCountGrid").Rows[0];
            Assert.Equal("/pp/ip/eu", row.Cells["topicColumn"].Value);
            Assert.Equal(received, row.Cells["messageCountColumn"].Value);
        }

        [Fact]
        public void StartStreamAndFrequencyLoadReportAnUnreachableBroker()
        {
            // A self-signed certificate stands in for both the thing's and the root (PP_Root.cer).
            const string CERT = "-----BEGIN CERTIFICATE-----\n" +
                "MIICAjCCAWugAwIBAgIUEEKX795n8xB3gLB4HkqLOlj6nFYwDQYJKoZIhvcNAQEL\n" +
                "BQAwEjEQMA4GA1UEAwwHcHAtdGVzdDAgFw0yNjEyMTQxMzA2MjNaGA8yMTI2MTEy\n" +
                "MDEzMDYyM1owEjEQMA4GA1UEAwwHcHAtdGVzdDCBnzANBgkqhkiG9w0BAQEFAAOB\n" +
                "jQAwgYkCgYEA4AF9/korbFE5Ls9ZHZkeKEBcg6Y60hU2zkK/BJgRXKma9lxK3imF\n" +
                "DFelqSNeLPaRtUO9i2bQeodcHUNjbPKiNnGAnZYEjyt9F5EV6eAzTjEk6nF3wfbw\n" +
                "CEsVUkdutqTeSDvlE42JQzjAT563sdB/kAuFxAzv8JKd4DMCqX3glH0CAwEAAaNT\n" +
                "MFEwHQYDVR0OBBYEFKwtjI+vLiaFCBwqQkmkFyXW3+HSMB8GA1UdIwQYMBaAFKwt\n" +
                "jI+vLiaFCBwqQkmkFyXW3+HSMA8GA1UdEwEB/wQFMAMBAf8wDQYJKoZIhvcNAQEL\n" +
                "BQADgYEA0xpnlnX8ijXyMfJlsmobFZCf8GOGl2cCiycYWN+R3GIhaC+72YCW/ajz\n" +
                "QJYDd+EoZN8Zwx1jYQd8zdmK0WzTqTIZ869Jyq5wyZwlxEEgwvwUGTwY0um/d5jn\n" +
                "a8uiDA2W0d9HGWYQHX2aGbwplyb8LcKstqaRgs4t0ucgz4XFwpc=\n" +
                "-----END CERTIFICATE-----\n";
            const string KEY = "-----BEGIN RSA PRIVATE KEY-----\n" +
                "MIICXQIBAAKBgQDgAX3+SitsUTkuz1kdmR4oQFyDpjrSFTbOQr8EmBFcqZr2XEre\n" +
                "KYUMV6WpI14s9pG1Q72LZtB6h1wdQ2Ns8qI2cYCdlgSPK30XkRXp4DNOMSTqcXfB\n" +
                "9vAISxVSR262pN5IO+UTjYlDOMBPnrex0H+QC4XEDO/wkp3gMwKpfeCUfQIDAQAB\n" +
                "AoGAS26VM+1cBASyAd5W/w2RxzItNTPj+Nyl8P0u/+gJaK/AfBeGKpvGrupQ4c0E\n" +
                "KJX7aRPfnzLHH4u3bC9GKujl0Ff0TXKXK4uTAPk9pJTJAyCSKZo9vdrQJAnRvI2N\n" +
                "L01uhctBlZcufOjHelFfNoGPuAfG3BSgT2i8A5HCXgr1t2ECQQD/1Jhb/obp+Nja\n" +
                "qVTLytV4S0+mznsA5DknrLcIvhRV+rfSHUItlBMvQAUD+UCsYZwW5A2q5DNFaXiQ\n" +
                "2ZcqCJg5AkEA4Cd/YC4qpyBFHOoYoVFalBwJJjFVD21MDxmDcDmVyN1g8tpnHyjL\n" +
                "fzmQsXw+BcfLA3Uuh6vyRzbWWKbvBmS2ZQJAIUA6hUpxsptbZCA6GzrDwBzZv256\n" +
                "4kTHgPab25EJB5vMpIyU+2ORksSZYkjVNRKCvR7q/9klKNJqjzkYwqfXUQJBAN/A\n" +
                "LZLJosP/H140g2+MMNmFftCED/99P54W/rAom07NRPhGcQeWhkOyJ7AzcAn/HLSP\n" +
                "5WmChy71G1OVFyYPpE0CQQDcGeDbfgBZk8nktgCm5/zh+mQxnTZpD2iBELb+3eYy\n" +
                "B9eYFFCKomE4Ugbyq4hlSA4DRddWrh9DqPwe3tG+BGqA\n" +
                "-----END RSA PRIVATE KEY-----\n";
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            GeneralLib.SAVE_FILES_PATH = Path.GetTempPath();
            File.WriteAllText("PP_Root.cer", CERT);
            try
            {
                // A thing restored from the save file has no certificate, so it cannot stream.
                Select(ParseThing(), "Europe");
                Assert.False(Field<Control>(_control, "streamingGroupbox").Enabled);

                PointPerfectThing ppt = ParseThing();
                ppt.Certificate = CERT;
                ppt.PrivateKey = KEY;
                ppt.brokerPort = closedPort;
                Select(ppt, "Europe");
                Assert.True(Field<Control>(_control, "streamingGroupbox").Enabled);

                Assert.StartsWith("Cannot start stream. Reason:", (string)Call(_control, "StartStreaming"));
                Assert.False(_control.ProcessRunning);

                // The frequency client meets the same broker: no request is left waiting.
                Call(_control, "LoadFrequencies", ppt);
                Assert.Equal(0, Field<int>(_control, "mqttFrequencyRequests"));
            }
            finally
            {
                File.Delete("PP_Root.cer");
            }
        }
    }
}
