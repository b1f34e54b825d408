/*
 * Logs into the account web API, lists the account's point-perfect things with their keys, regions
 * and frequencies, compares them with what a connected receiver reports, and streams MQTT
 * correction data. GetAccountDataBtn_Click starts a background thread running GetAccountData. That
 * thread calls GetAccountObjects for the auth keys, then LoadDevices and LoadThingStreamThings for
 * each account object. GetThingStreamFrequencies then opens one MQTT client per thing and waits on
 * a shared counter, and the results reach the UI through Invoke. ManageTags parses receiver
 * replies into _crgKeys, _crgRegion and _crgFrequency, and UpdateKeyMatches and UpdateRegionMatch
 * colour fields green or coral by comparing them with the selected thing. The stream client counts
 * messages under a lock on MessageCounts, which ConstantUIUpdate reads, and the login and thing
 * data are saved encrypted by Cleanup and reloaded on Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using uPLibrary.Networking.M2Mqtt.Messages;
using System.Security.Cryptography;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Text;
using GenericUILib;
using System.Drawing;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Net;
using UtilityFunctions;

namespace PointPerfectUI
{
    public partial class ThingStreamControl : UserControl, IToolBoxControl, IHaveOptions
    {
        /// <summary>
        /// Set true only after StartStreaming has connected and subscribed. It is cleared by the
        /// stop button or by the ConnectionClosed handler, which runs on the MQTT client's thread.
        /// </summary>
        private bool _StreamRunning;

        /// <summary>
        /// Holds the worker started by GetAccountDataBtn_Click. IsBackground is set so this thread
        /// does not keep the process alive.
        /// </summary>
        Thread mqttWaitThread;

        /// <summary>
        /// Host and path without a scheme; each request adds "https" through UriBuilder.
        /// </summary>
        const string THINGSTREAM_URL = "api.thingstream.io/";
        // The API address is a setting (PointPerfectOptions.ApiAddress) that defaults to THINGSTREAM_URL.
        private PointPerfectOptions _PPOptions = new PointPerfectOptions() { ApiAddress = THINGSTREAM_URL };
        /// <summary>
        /// These URLs are computed on every access, so a change to ApiAddress made through
        /// GetOptions applies to the next request.
        /// </summary>
        string KEYS_URL => _PPOptions.ApiAddress + "auth/keys/all";
        string SEARCH_URL => _PPOptions.ApiAddress + "thing/search";
        string PP_CREDS_URL => _PPOptions.ApiAddress + "thing/pp/creds";

        /// <summary>
        /// Filled by the account worker thread or by ManageLogin from the save file. The frequency
        /// reply handler finds its thing here by ClientID.
        /// </summary>
        private List<PointPerfectThing> _PPThings = new List<PointPerfectThing>();
        /// <summary>
        /// Receiver-side keys taken from $PP_SPARTN_KEY replies. Current and next are set to null
        /// whenever a read or write is requested, so stale values are never compared.
        /// </summary>
        private DynamicKeysSet _crgKeys = new DynamicKeysSet();
        /// <summary>
        /// Receiver-side region. UpdateRegionMatch leaves the region field uncoloured while this is
        /// null or its code is notfound.
        /// </summary>
        private ThingStreamRegions _crgRegion = ThingStreamRegions.GetRegion(-1);
        /// <summary>
        /// Receiver-side frequency from $PP_D9S. Zero means unknown and disables the frequency
        /// comparison.
        /// </summary>
        private ulong _crgFrequency = 0;

        /// <summary>
        /// Count of frequency replies still pending. LoadFrequencies raises it once per connected
        /// client, each reply lowers it, and GetAccountData waits for it to reach zero.
        /// </summary>
        int mqttFrequencyRequests = 0;
        /// <summary>
        /// Number of clients that connected in this run, used as the divisor for the progress
        /// calculation.
        /// </summary>
        int maxFrequencyRequests = 0;

        /// <summary>
        /// Set at the end of Load, so Cleanup writes the save file only for a control that has
        /// loaded.
        /// </summary>
        bool _loaded = false;

        /// <summary>
        /// Last Bluetooth state passed to ConnectionUI. While it is true, each stream message is
        /// forwarded over the data link.
        /// </summary>
        bool bt_Connection;

        //mqtt Client stuff
        uPLibrary.Networking.M2Mqtt.MqttClient _MqttClient;
        /// <summary>
        /// Restarted when a stream starts. ManageStreamBytes uses it to show elapsed time and
        /// compute throughput.
        /// </summary>
        Stopwatch _streamTimer = new Stopwatch();
        /// <summary>
        /// Bytes received since the last rate sample. The MQTT thread adds to it with Interlocked,
        /// and ManageStreamBytes drains it.
        /// </summary>
        int _streamByteCounter = 0;
        /// <summary>
        /// Message count per topic. The dictionary also serves as the lock object shared by the
        /// MQTT handler and ConstantUIUpdate.
        /// </summary>
        Dictionary<string, int> MessageCounts = new Dictionary<string, int>();

        /// <summary>
        /// Elapsed stopwatch seconds at the previous rate sample. The kB/s figure divides by the
        /// time since this value.
        /// </summary>
        double LastSecondsRead = 0;


        #region Init

        public ThingStreamControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// True while the MQTT stream is running.
        /// </summary>
        public bool ProcessRunning
        {
            get { return _StreamRunning; }
        }

        public int IsForDeveloper
        {
            get { return 2; }
        }

        /// <summary>
        /// Returns the same options object that the URL properties read.
        /// </summary>
        public Options GetOptions() => _PPOptions;

        #region Interface Functions

        /// <summary>
        /// Either link enables the receiver groups. The Bluetooth state alone drives the CRG BT
        /// check and the forwarding of stream data.
        /// </summary>
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // The non-short-circuit | on two bools gives the same result as ||.
            bool conn = comConnected | btConnected;
            crgBTCheckbox.Checked = btConnected;

            crgKeysGroupbox.Enabled = conn;
            crgSettingsGroupbox.Enabled = conn;
            bt_Connection = btConnected;
        }

        /// <summary>
        /// Refreshes the button caption and, while streaming, copies the topic counts into the grid
        /// and updates the rate display. The Things box is enabled only when idle and loaded.
        /// </summary>
        public void ConstantUIUpdate()
        {
            StartStreamBtn.Text = _StreamRunning ? "Stop Stream" : "Start Stream";
            if (_StreamRunning)
            {
                // The MQTT thread writes the counts under the same lock.
                lock (MessageCounts)
                foreach (var pair in MessageCounts)
                {
                    // Each count goes into the row whose topic cell equals the key; otherwise a
                    // new row is appended. The cost is topics times rows per refresh.
                    bool topicFound = false;
                    foreach (DataGridViewRow row in topicMessageCountGrid.Rows)
                    {
                        if ((row.Cells["topicColumn"].Value as string) == pair.Key)
                        {
                            row.Cells["messageCountColumn"].Value = pair.Value;
                            topicFound = true;
                            break;
                        }
                    }
                    if (!topicFound)
                    {
                        // New topics show up here. StartStreaming clears the grid and seeds every
                        // subscribed topic with 0, so most rows appear before their first message.
                        topicMessageCountGrid.Rows.Add(pair.Key, pair.Value);
                    }
                }
                // Cheap to call on every refresh, because ManageStreamBytes acts only after more
                // than one second has passed since its last sample.
                ManageStreamBytes();
            }

            // Keeps the thing and region selection locked while streaming and until a list exists,
            // whether that list came from a download or the save file.
            pointPerfectThingsGroupbox.Enabled = !_StreamRunning && ppThingsLoaded;
        }
        #endregion

        /// <summary>
        /// Restores saved credentials and things only when the encrypted settings file exists.
        /// ManageLogin(false) fills the login fields and the dropdown.
        /// </summary>
        private void ThingStreamControl_Load(object sender, EventArgs e)
        {
            string saveFile = GeneralLib.SAVE_FILES_PATH + "\\MQTTSettings.aes";
            if (File.Exists(saveFile))
            {
                ManageLogin(false);
            }
            // Set even when no file was found, so Cleanup still saves on exit.
            _loaded = true;
        }

        #region Top Level UI Button
        /// <summary>
        /// Clears the old thing list and its fields before validating. An empty username or
        /// password therefore still leaves the control cleared, with no request sent.
        /// </summary>
        private void GetAccountDataBtn_Click(object sender, EventArgs e)
        {
            ppThingDropdown.Items.Clear();
            ClearThing();
            if ((usernameTextbox.Text.Length < 1) || (passwordTextbox.Text.Length < 1))
            {
                return;
            }
            // Passing true disables every group except the login box, including the stream box.
            DisableAllControls(true);
            // Keeps the Things box disabled through ConstantUIUpdate until the worker fills the
            // dropdown.
            ppThingsLoaded = false;
            // The worker re-enables this button when it finishes, whether or not anything was
            // found.
            getAccountDataBtn.Enabled = false;
            mqttWaitThread = new Thread(GetAccountData);
            mqttWaitThread.IsBackground = true;
            // ParameterizedThreadStart takes a single object, so both credentials travel in one
            // LoginInfo.
            mqttWaitThread.Start(new LoginInfo(usernameTextbox.Text, passwordTextbox.Text));
        }
        #endregion

        #region UI Control Triggers

        /// <summary>
        /// The clearing and match-recolouring steps run before the null check, so deselecting a
        /// thing still resets the fields, the stream checks and the colours.
        /// </summary>
        private void PpThingDropdown_SelectedValueChanged(object sender, EventArgs e)
        {
            PointPerfectThing PPT = ppThingDropdown.SelectedItem as PointPerfectThing;
            ClearThing();
            ValidMQTTStream();
            UpdateKeyMatches();
            UpdateRegionMatch();

            if (PPT == null) return;
            if (PPT.ThingRegions != null)
            {
                // Regions are listed sorted by name.
                regionDropdown.Items.AddRange(PPT.ThingRegions.OrderBy(s => s.RegionName).ToArray());
                if (regionDropdown.Items.Count > 0)
                {
                    // Preselects the region matching the machine's current RegionInfo. When this
                    // changes the selection, RegionDropdown_SelectedValueChanged fills the
                    // frequency and NTRIP fields.
                    regionDropdown.SelectedItem = ThingStreamRegions.GetRegion(RegionInfo.CurrentRegion);
                }
            }
            // Green or coral shows whether the thing supports each service the receiver settings
            // can enable.
            mqttEnableCheckbox.BackColor = PPT.SupportsMQTT ? Color.LightGreen : Color.Coral;
            lbandEnableCheckbox.BackColor = PPT.SupportsLBand ? Color.LightGreen : Color.Coral;

            // Each null-conditional chain ends in "" when the thing has no keys or no current or
            // next key.
            accountCurrentKeyTextbox.Text = PPT?.dynamicKeys?.current?.value ?? "";
            accountCurrentActiveDateTextbox.Text = PPT?.dynamicKeys?.current?.GetStartTime() ?? "";
            accountCurrentExpiryDateTextbox.Text = PPT?.dynamicKeys?.current?.GetEndTime() ?? "";

            accountNextKeyTextbox.Text = PPT?.dynamicKeys?.next?.value ?? "";
            accountNextActiveDateTextbox.Text = PPT?.dynamicKeys?.next?.GetStartTime() ?? "";
            accountNextExpiryDateTextbox.Text = PPT?.dynamicKeys?.next?.GetEndTime() ?? "";

            // With a null futureKeys the comparison is null > 0, which is false, so the block is
            // skipped.
            if (PPT?.dynamicKeys?.futureKeys?.Count() > 0)
            {
                accountFutureKeyDropdown.Items.AddRange(PPT.dynamicKeys.futureKeys);
                // Selecting index 0 fires AccountFutureKeyDropdown_SelectedIndexChanged, which
                // fills the future key dates.
                accountFutureKeyDropdown.SelectedIndex = 0;
            }

            // The key fields apply to things that support L-band or MQTT.
            thingStreamKeysGroupbox.Enabled = PPT.SupportsLBand || PPT.SupportsMQTT;
            // && binds tighter than ||, so this reads (!LBand && !MQTT) || MQTT. It enables the
            // box for MQTT things and for things with neither service, and disables it only for
            // L-band-only things.
            ntripCredsGroupbox.Enabled = !PPT.SupportsLBand && !PPT.SupportsMQTT || PPT.SupportsMQTT;

        }

        /// <summary>
        /// Refills the frequency and NTRIP fields for the newly selected region, then recolours the
        /// receiver region match.
        /// </summary>
        private void RegionDropdown_SelectedValueChanged(object sender, EventArgs e)
        {
            PointPerfectThing PPT = ppThingDropdown.SelectedItem as PointPerfectThing;
            ThingStreamRegions region = regionDropdown.SelectedItem as ThingStreamRegions;

            // Clearing first means a region with no frequency entry or no credentials shows blanks
            // rather than the previous region's values.
            ClearRegionData();
            UpdateRegionMatch();
            if (region == null || PPT == null) return;

            // Frequency entries name their region in their own form, so each is converted with
            // GetRegion before the Equals comparison.
            ThingStreamFrequency t = PPT?.frequencies?.FirstOrDefault(r => ThingStreamRegions.GetRegion(r.Region).Equals(region));
            if (t != null)
            {
                currentFrequencyTextbox.Text = t.CurrentFrequencyMHz;
                // A NextFrequency of 0 means no change is scheduled. The change date then shows
                // "N/A" and the next frequency is left blank.
                freqChangeTextbox.Text = t.NextFrequency == 0 ? "N/A" : t.NextFrequencyStartDate;
                nextFrequencyTextbox.Text = t.NextFrequency == 0 ? "" : t.NextFrequencyMHz;
            }

            // Endpoint, ports and mount point depend on the region; username and password are
            // shared by all regions.
            if (PPT.StreamCredentials != null)
            {
                ThingStreamCredentials cred = PPT.StreamCredentials;
                ntripAddressTextbox.Text = cred.GetEndpoint(region);
                ntripPortHttpTextbox.Text = cred.GetHttpPort(region).ToString();
                ntripPortHttpsTextbox.Text = cred.GetHttpsPort(region).ToString();
                ntripUsernameTextbox.Text = cred.Username;
                ntripPasswordTextbox.Text = cred.Password;
                ntripMountPointTextbox.Text = cred.GetMountPoint(region);

            }
        }

        /// <summary>
        /// Shows the active and expiry dates of the chosen future key. A non-DynamicKey selection
        /// leaves the fields unchanged.
        /// </summary>
        private void AccountFutureKeyDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            DynamicKey k = accountFutureKeyDropdown.SelectedItem as DynamicKey;
            if (k == null) return;
            accountFutureActiveDateTextbox.Text = k.GetStartTime();
            accountFutureExpiryDateTextbox.Text = k.GetEndTime();
        }

        /// <summary>
        /// Toggles the stream. Stopping disconnects the existing client and clears the flag
        /// directly.
        /// </summary>
        private void StartStreamBtn_Click(object sender, EventArgs e)
        {
            if (_StreamRunning)
            {
                _MqttClient.Disconnect();
                _StreamRunning = false;
                return;
            }

            // StartStreaming reports success or the reason it stopped as text, and that text is
            // shown as the status.
            streamStatusTextbox.Text = StartStreaming();
        }
        #endregion

        #region Thingstream Functions
        /// <summary>
        /// Written by the worker thread and by ManageLogin, and read by ConstantUIUpdate to enable
        /// the Things box.
        /// </summary>
        bool ppThingsLoaded = false;
        /// <summary>
        /// Runs on the worker thread, so every UI change goes through Invoke. Progress reads 10 at
        /// start and 20 after the key request. It then climbs towards 65 across the account objects
        /// and moves towards 100 while frequency replies arrive.
        /// </summary>
        private void GetAccountData(object obj)
        {
            var login = obj as LoginInfo;
            // Any argument that is not a LoginInfo resets the bar to 0 and ends the thread.
            if (login == null)
            {
                UpdateCredentialProgress(0);
                return;
            }
            UpdateCredentialProgress(10);
            string username = login.Username;
            string password = login.Password;

            //find account data
            string query = JsonConvert.SerializeObject(new { email = username, password = password });
            // Returns null after GetAccountObjects has already shown a message box for a failed
            // request or parse.
            List<ThingstreamObject> accountDataObjects = GetAccountObjects(query);

            UpdateCredentialProgress(20);
            if (accountDataObjects != null)
            {
                // The old list is cleared only here, once the key request has produced account
                // objects.
                _PPThings.Clear();
                int prog = 20;
                // Splits 45 points evenly, rounding down. Two objects give 22 each (42, then 64);
                // seven objects give 6 each, ending at 62.
                int incr = (int)Math.Floor(45.0 / accountDataObjects.Count);
                foreach (ThingstreamObject accountObject in accountDataObjects)
                {
                    prog += incr;
                    UpdateCredentialProgress(prog);
                    // A null result means that account's requests failed. The remaining accounts
                    // are still loaded.
                    List<PointPerfectThing> loaded = LoadDevices(accountObject);
                    if (loaded != null)
                    {
                        _PPThings.AddRange(loaded);
                    }
                }
                if (_PPThings.Count != 0)
                {
                    // Connects the frequency clients. Their replies arrive later on MQTT threads
                    // and decrement mqttFrequencyRequests.
                    GetThingStreamFrequencies();
                    Stopwatch frequencyWait = Stopwatch.StartNew();
                    // When no client connected, both counters are 0, so the loop body and its
                    // division by maxFrequencyRequests never run.
                    while (mqttFrequencyRequests != 0 && frequencyWait.Elapsed.TotalSeconds < 10)
                    {
                        // Maps the share of answered requests onto 65-100. With 4 requests and 1
                        // still pending this gives 65 + 35*3/4 = 91 in integer math. The loop
                        // spins until every client connected in LoadFrequencies has received its
                        // reply, or for at most 10 s, as a client can lose its link or get none.
                        prog = 65 + 35 * (maxFrequencyRequests - mqttFrequencyRequests) / maxFrequencyRequests;
                        UpdateCredentialProgress(prog);
                        Thread.Sleep(10);
                    }
                    // Marshalled to the UI thread because the dropdown and group box belong to it.
                    this.Invoke(new Action(() =>
                    {
                        ppThingDropdown.Items.AddRange(_PPThings.ToArray());
                        pointPerfectThingsGroupbox.Enabled = true;
                    }));
                    // Set only after the dropdown has been filled, so ConstantUIUpdate never
                    // enables an empty selector.
                    ppThingsLoaded = true;
                    UpdateCredentialProgress(100);
                }
            }

            // Runs whether the load succeeded, failed or found no things.
            this.Invoke(new Action(() => { getAccountDataBtn.Enabled = true; }));

        }

        #region Account Data
        /// <summary>
        /// Posts the JSON credentials to the keys URL and returns the parsed account objects. On a
        /// write, read or parse failure it shows a message box and returns null.
        /// </summary>
        private List<ThingstreamObject> GetAccountObjects(string query)
        {
            UriBuilder uriBuilder = new UriBuilder("https", KEYS_URL);
            WebRequest req = WebRequest.Create(uriBuilder.Uri);
            req.Method = "POST";
            req.ContentType = "application/json";

            // Encoding.ASCII turns each non-ASCII character of the credentials into '?'.
            byte[] bytes = Encoding.ASCII.GetBytes(query);

            string response = "";
            StreamReader r = null;
            UpdateCredentialProgress(10);
            try { req.GetRequestStream().Write(bytes, 0, bytes.Length); }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Write Account Object Error");
                return null;
            }
            try
            {
                r = new StreamReader(req.GetResponse().GetResponseStream());
                response = r.ReadToEnd();
                // Drops the first 8 characters and the last one of the body, keeping the array
                // inside the wrapper. A 100-character body keeps characters 8 through 98. A body
                // shorter than 9 characters throws ArgumentOutOfRangeException, which the
                // ArgumentException handler below catches.
                response = response.Substring(8, response.Length - 9);
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Read Account Object Error");
                return null;
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Read Account Object Error");
                return null;
            }
            finally
            {
                // Runs on every path, including the early returns, so the response stream is
                // always released.
                if (r != null) r.Close();
            }
            try
            {
                // Any deserialization error is reported and turned into a null result.
                return JsonConvert.DeserializeObject<List<ThingstreamObject>>(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Parse Account Object Error");
                return null;
            }
        }
        #endregion



        #region Find Devices
        /// <summary>
        /// Makes two authenticated requests with the account object's key and secret. The first
        /// searches for active devices; the second fetches point-perfect credentials for the device
        /// IDs found. LoadThingStreamThings parses the result.
        /// </summary>
        private List<PointPerfectThing> LoadDevices(ThingstreamObject accountObject)
        {
            UriBuilder uriBuilder = new UriBuilder("https", SEARCH_URL);
            WebRequest req = WebRequest.Create(uriBuilder.Uri);
            List<DeviceObject> searchResults = new List<DeviceObject>();
            req.Method = "POST";
            req.ContentType = "application/json";
            req.Headers["X-Auth-Key"] = accountObject.authKey;
            req.Headers["X-Auth-Secret"] = accountObject.authSecret;
            // Asks for every name in ascending order, filtered to ACTIVE devices. With count 50
            // and offset 0, only the first 50 devices are returned.
            string query = "{\"query\": \"*\",\"sortField\": \"NAME\",\"sortDirection\": \"ASC\",\"filters\":[{\"filterField\":\"STATE\",\"value\": \"ACTIVE\"}],\"count\": 50,\"offset\": 0}";
            byte[] bytes = Encoding.ASCII.GetBytes(query);

            string response = "";
            try { req.GetRequestStream().Write(bytes, 0, bytes.Length); }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Write Device Object Error");
                return null;
            }
            try
            {
                response = new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd();
                // Skips past the results key: its 7 letters plus the closing quote and colon make
                // 9 characters. The final character of the body is also dropped, leaving the
                // results array.
                int index = response.IndexOf("results") + 9;
                response = response.Substring(index, response.Length - index - 1);
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Read Device Object Error");
                return null;
            }
            try
            {
                searchResults = JsonConvert.DeserializeObject<List<DeviceObject>>(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Parse Device Object Error");
                return null;
            }

            UriBuilder ppUriBuilder = new UriBuilder("https", PP_CREDS_URL);
            req = WebRequest.Create(ppUriBuilder.Uri);
            req.Method = "POST";
            req.ContentType = "application/json";
            req.Headers["X-Auth-Key"] = accountObject.authKey;
            req.Headers["X-Auth-Secret"] = accountObject.authSecret;
            // Quotes and comma-joins the IDs, so devices a and b give {"deviceIds":["a","b"]}. An
            // empty search gives an empty array.
            string deviceList = String.Join(",", searchResults.Select(s => "\"" + s.DeviceID + "\""));

            query = "{\"deviceIds\":[" + deviceList + "]}";
            bytes = Encoding.ASCII.GetBytes(query);
            try { req.GetRequestStream().Write(bytes, 0, bytes.Length); }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Write Point Perfect Object Error");
                return null;
            }
            try
            {
                response = new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd();
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Read Point Perfect Object Error");
                return null;
            }

            return LoadThingStreamThings(response, searchResults);
        }

        /// <summary>
        /// Turns the credentials response, an object keyed by "device:&lt;id&gt;", into a JSON
        /// array of things, then names each thing from the search results.
        /// </summary>
        private List<PointPerfectThing> LoadThingStreamThings(string response, List<DeviceObject> devObjs)
        {
            string deviceRegex = "\"device:(?<deviceId>[a-z0-9]{8}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{4}-[a-z0-9]{12})\":\\{";
            var reg = new Regex(deviceRegex);
            // Strips a 27-character prefix and a 2-character suffix from the response and wraps
            // the remainder in brackets, so the keyed entries become array elements.
            response = "[" + response.Substring(27, response.Length - 29) + "]";
            // Rewrites each "device:<id>":{ as {"deviceID":"<id>", so every element carries its
            // own ID. Only lowercase hex-style IDs in 8-4-4-4-12 groups match.
            response = reg.Replace(response, m => string.Format("{{\"deviceID\":\"{0}\",", m.Groups["deviceId"]));

            List<PointPerfectThing> PPThings = new List<PointPerfectThing>();
            try
            {
                PPThings = JsonConvert.DeserializeObject<List<PointPerfectThing>>(response);
            }
            catch (Exception)
            {
                // A parse failure yields null, which LoadDevices returns and GetAccountData skips.
                return null;
            }
            foreach (PointPerfectThing ppt in PPThings)
            {
                // Matches by EntityID ending with the device ID. Things without a matching search
                // result are named "Unknown".
                ppt.DeviceName = devObjs.FirstOrDefault(s => s.EntityID.EndsWith(ppt.DeviceID))?.GivenName ?? "Unknown";
            }
            return PPThings;
        }

        #endregion

        #region Thingstream Frequencies

        /// <summary>
        /// Resets both counters, then connects a client for each thing on the calling worker
        /// thread.
        /// </summary>
        private void GetThingStreamFrequencies()
        {
            maxFrequencyRequests = 0;
            mqttFrequencyRequests = 0;
            foreach (PointPerfectThing item in _PPThings)
            {
                LoadFrequencies(item);
            }
        }

        /// <summary>
        /// Only things subscribed to the L-band frequency topic get a client. The client connects
        /// with the thing's ClientID and subscribes at QoS 0, and the reply handler later matches
        /// it back by that ClientID.
        /// </summary>
        private void LoadFrequencies(PointPerfectThing ppt)
        {
            Subscription freqSubscription = ppt.Subscriptions.FirstOrDefault(s => s.path == "/pp/frequencies/Lb");
            if (freqSubscription == null) return;
            X509Certificate2 rootCert, pfxCert;
            FetchAuthenticationCertificates(ppt, out rootCert, out pfxCert);
            // Things whose certificates did not produce a root are skipped and never counted.
            if (rootCert == null) return; //stop if certificates are wrong

            uPLibrary.Networking.M2Mqtt.MqttClient mqttClient =
                new uPLibrary.Networking.M2Mqtt.MqttClient(ppt.brokerHost, ppt.brokerPort, true,
                    rootCert, pfxCert, uPLibrary.Networking.M2Mqtt.MqttSslProtocols.TLSv1_2);
            // One handler serves all frequency clients and tells them apart by ClientId.
            mqttClient.MqttMsgPublishReceived += Mqtt_MqttMsgPublishReceived;
            try
            {
                mqttClient.Connect(ppt.ClientID);
                mqttClient.Subscribe(new string[] { "/pp/frequencies/Lb" }, new byte[] { 0 });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
            // The counters grow only after a successful connect and subscribe, so failed clients
            // are not waited for. Interlocked is used because the reply handler decrements from
            // the client's thread.
            Interlocked.Add(ref mqttFrequencyRequests, 1);
            maxFrequencyRequests++;
        }

        /// <summary>
        /// Decodes the UTF-8 JSON payload into frequencies for the thing with the sender's
        /// ClientId. It then disconnects that client and releases one pending request.
        /// </summary>
        private void Mqtt_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            MqttFrequency mqttRetFreq = JsonConvert.DeserializeObject<MqttFrequency>(Encoding.UTF8.GetString(e.Message));
            uPLibrary.Networking.M2Mqtt.MqttClient mC = sender as uPLibrary.Networking.M2Mqtt.MqttClient;
            // The first thing with the same ClientID receives the frequencies.
            PointPerfectThing ppt = _PPThings.FirstOrDefault(p => p.ClientID == mC.ClientId);
            ppt.frequencies = mqttRetFreq.GetFrequencies().ToList();
            Console.WriteLine(mC.ClientId + " got " + ppt.frequencies.Count() + " frequencies");
            mC.Disconnect();
            Interlocked.Add(ref mqttFrequencyRequests, -1);
        }
        #endregion


        /// <summary>
        /// Builds the TLS credentials for a thing. The root comes from PP_Root.cer in the working
        /// directory. The client certificate is parsed from the thing's PEM, given the private key,
        /// exported as PFX, written to the save folder, loaded back and deleted.
        /// </summary>
        private void FetchAuthenticationCertificates(PointPerfectThing PPThing, out X509Certificate2 rootCert, out X509Certificate2 pfxCert)
        {
            string passkey = "";

            string cert = PPThing.Certificate;
            string key = PPThing.PrivateKey;
            byte[] certBytes = Encoding.UTF8.GetBytes(cert);
            // This first value is replaced at the end by the certificate reloaded from the PFX
            // file.
            pfxCert = new X509Certificate2(certBytes);

            // A relative path, resolved against the current directory; ValidMQTTStream checks the
            // same file name.
            X509Certificate x509 = new X509Certificate("PP_Root.cer");
            rootCert = new X509Certificate2(x509.GetRawCertData());
            byte[] pfxBytes;
            using (X509Certificate2 fullCert = new X509Certificate2(certBytes))
            {
                // Wraps the root's signature algorithm and raw data as a critical extension on the
                // client certificate before export.
                X509Extension rootext = new X509Extension(rootCert.SignatureAlgorithm, rootCert.RawData, critical: true);
                fullCert.Extensions.Add(rootext);
                // Mono cannot set X509Certificate2.PrivateKey; a copy with the key exports the same PFX.
                pfxBytes = fullCert.CopyWithPrivateKey(ImportPrivateKey(key)).Export(X509ContentType.Pfx, passkey);
                File.WriteAllBytes(GeneralLib.SAVE_FILES_PATH + "\\Pfx.pfx", pfxBytes);
            }
            File.WriteAllBytes(GeneralLib.SAVE_FILES_PATH + "\\Pfx.pfx", pfxBytes);
            // The returned pfxCert is the certificate reloaded from the exported PFX, so it
            // carries the imported private key.
            pfxCert = new X509Certificate2(GeneralLib.SAVE_FILES_PATH + "\\Pfx.pfx", passkey);
            // Removes the file once loaded, so the exported key material stays on disk only
            // briefly.
            File.Delete(GeneralLib.SAVE_FILES_PATH + "\\Pfx.pfx");
        }

        /// <summary>
        /// Reads an RSA key pair from PEM with BouncyCastle and loads its private parameters into a
        /// CSP-backed RSA object. A PEM holding anything other than an RSA key pair fails at one of
        /// the casts.
        /// </summary>
        public static RSACryptoServiceProvider ImportPrivateKey(string pKey)
        {
            Org.BouncyCastle.OpenSsl.PemReader pr = new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(pKey));
            Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair keyPair = (Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair)pr.ReadObject();
            Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters privateRsaParams = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)keyPair.Private;
            RSAParameters rsaParams = Org.BouncyCastle.Security.DotNetUtilities.ToRSAParameters(privateRsaParams);

            // A new GUID container name gives each call its own key container in the machine
            // store. KeyNumber 1 selects the exchange key slot.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(new CspParameters()
            {
                KeyContainerName = Guid.NewGuid().ToString(),
                KeyNumber = 1,
                Flags = CspProviderFlags.UseMachineKeyStore
            });
            rsa.ImportParameters(rsaParams);
            return rsa;
        }

        #endregion

        #region Update
        /// <summary>
        /// Blanks the NTRIP fields and the current and change frequency fields. Text only; colours
        /// are left as they are.
        /// </summary>
        private void ClearRegionData()
        {
            ntripAddressTextbox.Text = "";
            ntripPortHttpTextbox.Text = "";
            ntripPortHttpsTextbox.Text = "";
            ntripMountPointTextbox.Text = "";
            ntripUsernameTextbox.Text = "";
            ntripPasswordTextbox.Text = "";
            freqChangeTextbox.Text = "";
            currentFrequencyTextbox.Text = "";
        }

        /// <summary>
        /// Blanks the receiver key fields, then recolours. Callers null _crgKeys first, so every
        /// key field's colour resets.
        /// </summary>
        private void ClearCRGKeys()
        {
            crgCurrentKeyTextbox.Text = "";
            crgCurrentActiveDateTextbox.Text = "";
            crgCurrentExpiryDateTextbox.Text = "";
            crgNextKeyTextbox.Text = "";
            crgNextActiveDateTextbox.Text = "";
            crgNextExpiryDateTextbox.Text = "";

            UpdateKeyMatches();
        }

        /// <summary>
        /// Blanks the receiver region and frequency, then recolours. Callers reset _crgRegion and
        /// _crgFrequency first.
        /// </summary>
        private void ClearCRGRegion()
        {
            crgRegionTextbox.Text = "";
            crgFrequencyTextbox.Text = "";

            UpdateRegionMatch();
        }

        /// <summary>
        /// Clears the account key fields and the future key list, then recolours against the
        /// current selection.
        /// </summary>
        private void ClearAccountKeys()
        {
            accountCurrentKeyTextbox.Text = "";
            accountCurrentActiveDateTextbox.Text = "";
            accountCurrentExpiryDateTextbox.Text = "";

            accountNextKeyTextbox.Text = "";
            accountNextActiveDateTextbox.Text = "";
            accountNextExpiryDateTextbox.Text = "";

            accountFutureKeyDropdown.Items.Clear();
            accountNextActiveDateTextbox.Text = "";
            accountNextExpiryDateTextbox.Text = "";

            UpdateKeyMatches();
        }

        /// <summary>
        /// The MQTT and L-band checks are editable only while the master enable is checked.
        /// </summary>
        private void SetCRGSettings()
        {
            mqttEnableCheckbox.Enabled = masterPPEnableCheckbox.Checked;
            lbandEnableCheckbox.Enabled = masterPPEnableCheckbox.Checked;
        }

        /// <summary>
        /// Resets everything tied to the selected thing: region list, account keys, NTRIP fields,
        /// service colours and the account data check.
        /// </summary>
        private void ClearThing()
        {
            ClearRegionData();
            ClearAccountKeys();
            regionDropdown.Items.Clear();
            currentFrequencyTextbox.Text = "";
            freqChangeTextbox.Text = "";
            masterPPEnableCheckbox.BackColor = Color.Empty;
            mqttEnableCheckbox.BackColor = Color.Empty;
            lbandEnableCheckbox.BackColor = Color.Empty;
            accountDataCheckbox.Checked = false;
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has set the value. The bar keeps the
        /// default 0 to 100 range, and values outside it throw.
        /// </summary>
        private void UpdateCredentialProgress(int progressValue)
        {
            this.Invoke(new Action(() => accountDataProgressBar.Value = progressValue));
        }

        /// <summary>
        /// True disables all groups and the stream box while leaving login enabled; false enables
        /// streaming and disables login.
        /// </summary>
        private void DisableAllControls(bool blockStreaming)
        {
            pointPerfectThingsGroupbox.Enabled = false;
            ntripCredsGroupbox.Enabled = false;
            crgSettingsGroupbox.Enabled = false;
            thingStreamKeysGroupbox.Enabled = false;
            crgKeysGroupbox.Enabled = false;
            streamingGroupbox.Enabled = !blockStreaming;


            thingstreamLoginGroupbox.Enabled = blockStreaming;
        }

        /// <summary>
        /// Colours the date fields of each receiver and account key from its DaysTillActive and
        /// DaysTillExiry results. It then marks each receiver key green when it equals either
        /// account key. Receiver keys test whole Days (&lt;= 0, &gt;= 0) while account keys test
        /// TotalDays (&lt; 0, &gt; 0). At half a day, a receiver key has Days of 0 and stays
        /// uncoloured, but an account key has TotalDays of 0.5 and falls through to the expiry
        /// test.
        /// </summary>
        private void UpdateKeyMatches()
        {
            PointPerfectThing ppt = ppThingDropdown.SelectedItem as PointPerfectThing;

            if (_crgKeys?.current == null || _crgKeys.current.DaysTillActive().Days <= 0)
            {
                crgCurrentActiveDateTextbox.BackColor = Color.Empty;
                crgCurrentExpiryDateTextbox.BackColor = Color.Empty;
            }
            else if (_crgKeys.current.DaysTillExiry().Days >= 0)
            {
                crgCurrentActiveDateTextbox.BackColor = Color.PaleGoldenrod;
                crgCurrentExpiryDateTextbox.BackColor = Color.Coral;
            }
            else
            {
                crgCurrentActiveDateTextbox.BackColor = Color.LightGreen;
                crgCurrentExpiryDateTextbox.BackColor = Color.Empty;
            }


            if (_crgKeys?.next == null || _crgKeys.next.DaysTillActive().Days <= 0)
            {
                crgNextActiveDateTextbox.BackColor = Color.Empty;
                crgNextExpiryDateTextbox.BackColor = Color.Empty;
            }
            else if (_crgKeys.next.DaysTillExiry().Days >= 0)
            {
                crgNextActiveDateTextbox.BackColor = Color.PaleGoldenrod;
                crgNextExpiryDateTextbox.BackColor = Color.Coral;
            }
            else
            {
                crgNextActiveDateTextbox.BackColor = Color.LightGreen;
                crgNextExpiryDateTextbox.BackColor = Color.Empty;
            }


            // The null-conditional check already covers a null ppt, so the ppt != null tests after
            // it are always true where they run.
            if (ppt?.dynamicKeys?.current == null || (ppt != null && ppt.dynamicKeys.current.DaysTillActive().TotalDays < 0))
            {
                accountCurrentActiveDateTextbox.BackColor = Color.Empty;
                accountCurrentExpiryDateTextbox.BackColor = Color.Empty;
            }
            else if (ppt != null && ppt.dynamicKeys.current.DaysTillExiry().TotalDays > 0)
            {
                accountCurrentActiveDateTextbox.BackColor = Color.PaleGoldenrod;
                accountCurrentExpiryDateTextbox.BackColor = Color.Coral;
            }
            else
            {
                accountCurrentActiveDateTextbox.BackColor = Color.LightGreen;
                accountCurrentExpiryDateTextbox.BackColor = Color.Empty;
            }


            if (ppt?.dynamicKeys?.next == null || (ppt != null && ppt.dynamicKeys.next.DaysTillActive().TotalDays < 0))
            {
                accountNextActiveDateTextbox.BackColor = Color.Empty;
                accountNextExpiryDateTextbox.BackColor = Color.Empty;
            }
            else if (ppt != null && ppt.dynamicKeys.next.DaysTillExiry().TotalDays > 0)
            {
                accountNextActiveDateTextbox.BackColor = Color.PaleGoldenrod;
                accountNextExpiryDateTextbox.BackColor = Color.Coral;
            }
            else
            {
                accountNextActiveDateTextbox.BackColor = Color.LightGreen;
                accountNextExpiryDateTextbox.BackColor = Color.Empty;
            }


            // Key colours are computed only when both account keys and both receiver key values
            // exist; otherwise both fields are uncoloured.
            if (ppt?.dynamicKeys?.current == null || ppt?.dynamicKeys?.next == null || _crgKeys?.current?.value == null || _crgKeys?.next?.value == null)
            {
                crgCurrentKeyTextbox.BackColor = Color.Empty;
                crgNextKeyTextbox.BackColor = Color.Empty;
            }
            else
            {
                // Either account key may match, so a receiver holding the account's next key in
                // slot 1 still shows green.
                crgCurrentKeyTextbox.BackColor = ppt.dynamicKeys.current.value == _crgKeys.current.value || ppt.dynamicKeys.next.value == _crgKeys.current.value ? Color.LightGreen : Color.Coral;
                crgNextKeyTextbox.BackColor = ppt.dynamicKeys.current.value == _crgKeys.next.value || ppt.dynamicKeys.next.value == _crgKeys.next.value ? Color.LightGreen : Color.Coral;
            }
        }

        /// <summary>
        /// Colours the receiver region by equality with the selected region. It colours the
        /// receiver frequency by exact equality with the selected thing's current frequency for
        /// that region, leaving it uncoloured when either side is unknown.
        /// </summary>
        private void UpdateRegionMatch()
        {
            PointPerfectThing ppt = ppThingDropdown.SelectedItem as PointPerfectThing;
            ThingStreamRegions region = regionDropdown.SelectedItem as ThingStreamRegions;

            if (region == null || _crgRegion == null || _crgRegion.Code == ThingStreamRegions.RegionCode.notfound)
            {
                crgRegionTextbox.BackColor = Color.Empty;
            }
            else
            {
                crgRegionTextbox.BackColor = _crgRegion.Equals(region) ? Color.LightGreen : Color.Coral;
            }

            ThingStreamFrequency freq = ppt?.frequencies?.FirstOrDefault(r => ThingStreamRegions.GetRegion(r.Region).Equals(region));
            if (_crgFrequency == 0 || freq == null)
            {
                crgFrequencyTextbox.BackColor = Color.Empty;
            }
            else
            {
                crgFrequencyTextbox.BackColor = _crgFrequency == freq.CurrentFrequency ? Color.LightGreen : Color.Coral;
            }
        }

        /// <summary>
        /// Sets the four stream check boxes from the selected thing and the root certificate file.
        /// Streaming is enabled only when the thing supports MQTT, has certificate data and the
        /// file exists.
        /// </summary>
        private void ValidMQTTStream()
        {
            PointPerfectThing ppt = ppThingDropdown.SelectedItem as PointPerfectThing;
            accountDataCheckbox.Checked = ppt != null && ppt.Certificate != null;
            mqttKeyCheckbox.Checked = ppt?.SupportsMQTT ?? false;
            certificateKeyCheckbox.Checked = File.Exists("PP_Root.cer");
            streamingGroupbox.Enabled = (ppt != null) && ppt.SupportsMQTT && certificateKeyCheckbox.Checked && accountDataCheckbox.Checked;
        }
        #endregion

        #region MQTT Client Stuff
        /// <summary>
        /// Returns a status message. It validates the selection and certificates, creates the
        /// client and handlers, resolves topics, resets the counts, then connects and subscribes.
        /// Only after all of that does it mark the stream as running.
        /// </summary>
        private string StartStreaming()
        {
            PointPerfectThing PPThing = ppThingDropdown.SelectedItem as PointPerfectThing;
            ThingStreamRegions region = regionDropdown.SelectedItem as ThingStreamRegions;
            // Reset even when the start fails below.
            _streamByteCounter = 0;

            if (PPThing == null) return "No Point Perfect Thing selected";
            if (region == null) return "No Region selected";
            FetchAuthenticationCertificates(PPThing, out var rootCert, out var pfxCert);

            if (rootCert == null) return "Error parsing certificate!";

            _MqttClient =
                    new uPLibrary.Networking.M2Mqtt.MqttClient(PPThing.brokerHost, PPThing.brokerPort, true,
                        rootCert, pfxCert, uPLibrary.Networking.M2Mqtt.MqttSslProtocols.TLSv1_2);
            _MqttClient.MqttMsgPublishReceived += _MqttClient_MqttMsgPublishReceived;
            _MqttClient.ConnectionClosed += _MqttClient_ConnectionClosed;

            // The thing decides which of its subscriptions apply to the region; none means nothing
            // to stream.
            string[] topics = PPThing.GetSubscriptionPaths(region);
            if(topics.Length == 0) return "No valid Subscriptions for this region";

            // M2Mqtt takes one QoS byte per topic, so the array is built to the topic count, all
            // at QoS 0.
            byte[] subscriptionQos = topics.Select(s => (byte)0).ToArray();
            // Seeding every topic at 0 lets the grid show each subscribed topic before its first
            // message.
            MessageCounts.Clear();
            topicMessageCountGrid.Rows.Clear();
            foreach(string topic in topics)
            {
                MessageCounts[topic] = 0;
            }

            try
            {
                _MqttClient.Connect(PPThing.ClientID);
                _MqttClient.Subscribe(topics, subscriptionQos);
            }
            catch(uPLibrary.Networking.M2Mqtt.Exceptions.MqttConnectionException mex)
            {
                return "Cannot start stream. Reason: " + mex.Message;
            }
            // Set last, so a failed connect leaves the control in the stopped state.
            _StreamRunning = true;
            _streamTimer.Restart();
            return "Stream Started Successfully";
        }

        /// <summary>
        /// Runs on the client's thread when the connection drops. Invoke fails once the control's
        /// handle is gone, so that error is swallowed and the flag is still cleared.
        /// </summary>
        private void _MqttClient_ConnectionClosed(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new Action(() => { streamStatusTextbox.Text = "Connection Failed"; }));
            }
            catch (Exception)
            {

            }
            _StreamRunning = false;
        }

        /// <summary>
        /// Runs on the MQTT thread for every stream message: it counts bytes and messages, then
        /// forwards the payload when a Bluetooth link is up.
        /// </summary>
        private void _MqttClient_MqttMsgPublishReceived(object sender, uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs e)
        {
            // Counts the payload's bytes, not the characters of its decoded text.
            Interlocked.Add(ref _streamByteCounter, e.Message.Length);

            // Same lock object as ConstantUIUpdate, so the grid never reads the dictionary
            // mid-update. Topics not seeded at start are added with a count of 1.
            lock (MessageCounts)
            {
                if (MessageCounts.ContainsKey(e.Topic))
                {
                    MessageCounts[e.Topic]++;
                }
                else
                {
                    MessageCounts[e.Topic] = 1;
                }
            }
            // Sends a "$BTPP,<length>,<checksum>" header and then the raw payload. The checksum is
            // the 16-bit sum of the bytes in at least two hex digits: bytes 0x01, 0xFF and 0x10
            // sum to 0x110, giving "$BTPP,3,110".
            if (bt_Connection && e.Message.Length > 0)
            {
                ushort crc = 0;
                foreach (byte b in e.Message)
                {
                    // Compound assignment to a ushort wraps modulo 65536 instead of overflowing.
                    crc += b;
                }
                GeneralLib.SendData($"$BTPP,{e.Message.Length},{crc.ToString("X2")}");
                Console.WriteLine($"$BTPP,{e.Message.Length},{crc.ToString("X2")}");
                GeneralLib.SendData(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// At most once per second, shows elapsed time and kB/s for the interval since the last
        /// sample. For example, 5200 bytes over 1.3 s shows 4.000. The progress bar steps by one,
        /// wrapping from 99 to 0, while connected.
        /// </summary>
        private void ManageStreamBytes()
        {
            if (_streamTimer.Elapsed.TotalSeconds - LastSecondsRead > 1)
            {
                int bytesRead = _streamByteCounter;
                // Subtracting the amount read, instead of zeroing, keeps bytes that arrive between
                // the read and the subtraction for the next sample.
                Interlocked.Add(ref _streamByteCounter, -bytesRead);
                // Hours is the component of the elapsed time, so after 25 hours this shows 01.
                streamTimeLabel.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", _streamTimer.Elapsed.Hours, _streamTimer.Elapsed.Minutes, _streamTimer.Elapsed.Seconds);
                kBsLabel.Text = string.Format("{0:N3}", bytesRead / 1000.0 / (_streamTimer.Elapsed.TotalSeconds - LastSecondsRead));
                if (_MqttClient.IsConnected)
                {
                    CorrectionsProgressBar.Value = (CorrectionsProgressBar.Value + 1) % 100;
                }

                LastSecondsRead = _streamTimer.Elapsed.TotalSeconds;

            }
        }
        /// <summary>
        /// Saves or loads the login and thing list. The file holds the AES IV followed by encrypted
        /// text: "UserName:...,VerificationId:...," then ",KeyData:name:id:mqtt:lband:cur
        /// value:start:duration:next value:start:duration" per thing, followed by a ":region
        /// code:frequency" pair for each frequency.
        /// </summary>
        private void ManageLogin(bool save)
        {
            byte[] key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_");
            string saveFile = GeneralLib.SAVE_FILES_PATH + "\\MQTTSettings.aes";
            // Aes.Create supplies a random IV. On save that IV is written first; on load its
            // length tells how many bytes to read back.
            Aes aes = Aes.Create();

            if (save)
            {
                FileStream fs = new FileStream(saveFile, FileMode.Create);
                aes.Key = key;

                fs.Write(aes.IV, 0, aes.IV.Length);
                StreamWriter w = new StreamWriter(new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write));

                // A failure partway through writing is ignored, and the closes below still run, so
                // the file keeps whatever was written.
                try
                {
                    w.Write("UserName:" + usernameTextbox.Text + ",VerificationId:" + passwordTextbox.Text + ",");
                    foreach (PointPerfectThing ppt in _PPThings)
                    {
                        w.Write(",KeyData:" + ppt.DeviceName + ":" + ppt.DeviceID + ":" +
                            string.Format("{0}:{1}:", ppt.SupportsMQTT, ppt.SupportsLBand) +
                            string.Format("{0}:{1}:{2}:", ppt?.dynamicKeys?.current?.value, ppt?.dynamicKeys?.current?.start, ppt?.dynamicKeys?.current?.duration) +
                            string.Format("{0}:{1}:{2}", ppt?.dynamicKeys?.next?.value, ppt?.dynamicKeys?.next?.start, ppt?.dynamicKeys?.next?.duration));
                        if (ppt.frequencies != null)
                        {

                            foreach (ThingStreamFrequency tsf in ppt.frequencies)
                            {
                                ThingStreamRegions ts = ThingStreamRegions.GetRegion(tsf.Region);

                                // Regions are stored by numeric code and frequencies as
                                // CurrentFrequency, matching the int and ulong parsing on load.
                                w.Write(string.Format(":{0}:{1}", (int)ts.Code, tsf.CurrentFrequency));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Closing the writer also closes the CryptoStream, which writes the final padded
                // block.
                w.Close();
                fs.Close();
            }
            else
            {
                FileStream fs = new FileStream(saveFile, FileMode.Open);
                byte[] readIV = new byte[aes.IV.Length];
                fs.Read(readIV, 0, readIV.Length);
                // Decrypts with the same key and the IV read from the head of the file.
                StreamReader r = new StreamReader(new CryptoStream(fs, aes.CreateDecryptor(key, readIV), CryptoStreamMode.Read));
                string saveString = "";
                // A failure while reading or decrypting ends the load with nothing restored. The
                // finally block still closes both streams.
                try
                {
                    saveString = r.ReadToEnd();
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    r.Close();
                    fs.Close();
                }
                // Fields are separated by commas, so the empty field produced by ",," is ignored.
                // Values are taken after the first colon, so colons inside a username or password
                // survive.
                foreach (string s in saveString.Split(','))
                {
                    if (s.StartsWith("UserName:"))
                    {
                        usernameTextbox.Text = s.Substring(s.IndexOf(":") + 1).Trim();
                    }
                    else if (s.StartsWith("VerificationId:"))
                    {
                        passwordTextbox.Text = s.Substring(s.IndexOf(":") + 1).Trim();
                    }
                    else if (s.StartsWith("KeyData:"))
                    {
                        // Token 0 is the KeyData prefix, 1 the name and 2 the ID.
                        string[] tokens = s.Split(':');
                        PointPerfectThing ppt = new PointPerfectThing();
                        ppt.DeviceName = tokens[1];
                        ppt.DeviceID = tokens[2];
                        // Nine tokens is the layout without the MQTT and L-band flags: value,
                        // start and duration for the current key at 3 to 5, and for the next key
                        // at 6 to 8.
                        if (tokens.Length == 9) //old Save Format
                        {
                            try
                            {
                                DynamicKey dk1 = new DynamicKey(ulong.Parse(tokens[4]), ulong.Parse(tokens[5]), tokens[3]);
                                DynamicKey dk2 = new DynamicKey(ulong.Parse(tokens[7]), ulong.Parse(tokens[8]), tokens[6]);

                                DynamicKeysSet kset = new DynamicKeysSet(dk1, dk2, null);
                                ppt.dynamicKeys = kset;
                            }
                            catch
                            {
                                // A thing whose keys fail to parse is not added.
                                continue;
                            }
                        }
                        else
                        {
                            // The flagged layout has flags at 3 and 4, current key at 5 to 7, next
                            // key at 8 to 10, then code and frequency pairs. The count is
                            // therefore odd, for example 15 tokens for two frequencies.
                            if (tokens.Length < 11 || tokens.Length % 2 != 1) continue; //should be odd number of tokens

                            ppt.SupportsMQTT = tokens[3] == "True";
                            ppt.SupportsLBand = tokens[4] == "True";
                            try
                            {
                                DynamicKey dk1 = new DynamicKey(ulong.Parse(tokens[6]), ulong.Parse(tokens[7]), tokens[5]);
                                DynamicKey dk2 = new DynamicKey(ulong.Parse(tokens[9]), ulong.Parse(tokens[10]), tokens[8]);
                                DynamicKeysSet kset = new DynamicKeysSet(dk1, dk2, null);
                                ppt.dynamicKeys = kset;
                            }
                            catch
                            {
                                continue;
                            }
                            ppt.frequencies = new List<ThingStreamFrequency>();
                            // Each pair is parsed on its own; a bad pair is skipped without
                            // dropping the thing.
                            for(int i = 11; i < tokens.Length; i+=2)
                            {
                                try
                                {
                                    ThingStreamRegions region = ThingStreamRegions.GetRegion(int.Parse(tokens[i]));
                                    ulong f = ulong.Parse(tokens[i + 1]);
                                    ppt.frequencies.Add(new ThingStreamFrequency(region.RegionName, f));
                                }
                                catch
                                {
                                }
                            }
                        }
                        _PPThings.Add(ppt);
                    }
                }
                // Only the dropdown is enabled here. ConstantUIUpdate enables the Things box once
                // ppThingsLoaded is true.
                if (_PPThings.Count > 0)
                {
                    ppThingDropdown.Items.AddRange(_PPThings.ToArray());
                    ppThingDropdown.Enabled = true;
                    ppThingsLoaded = true;
                }
            }

        }

        /// <summary>
        /// Saves the login and things once the control has loaded, then disconnects any stream
        /// client, ignoring errors from the disconnect.
        /// </summary>
        public void Cleanup()
        {
            if (_loaded)
            {
                ManageLogin(true);
            }
            try
            {
                _MqttClient?.Disconnect();
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Handles receiver replies, where tags[0] repeats the id. UI changes go through Invoke,
        /// and each branch accepts only its expected tag counts.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {
            if (id == "$PP_SPARTN_KEY")
            {
                // Three tags carry a key number and a status. Unless the status is "NA", the full
                // key is requested. Five tags carry the whole key, which the DynamicKey(tags)
                // constructor parses.
                if (tags.Length == 3 || tags.Length == 5)
                {
                    int keyNumber = 0;
                    if (!int.TryParse(tags[1], out keyNumber)) return;
                    // Key number 1 fills the current fields and any other number the next fields.
                    // Only numbers 1 and 2 are stored in _crgKeys.
                    TextBox valueTextbox = keyNumber == 1 ? crgCurrentKeyTextbox : crgNextKeyTextbox;
                    TextBox activeDateTextbox = keyNumber == 1 ? crgCurrentActiveDateTextbox : crgNextActiveDateTextbox;
                    TextBox expiryDateTextbox = keyNumber == 1 ? crgCurrentExpiryDateTextbox : crgNextExpiryDateTextbox;

                    if (tags.Length == 3)
                    {
                        if (tags[2].Trim() != "NA")
                        {
                            GeneralLib.SendData($"$PP_SPARTN_KEY?,{keyNumber}");
                        }
                        return;
                    }
                    DynamicKey dk = new DynamicKey(tags);
                    if (keyNumber == 1)
                    {
                        _crgKeys.current = dk;
                    }
                    else if (keyNumber == 2)
                    {
                        _crgKeys.next = dk;
                    }
                    this.Invoke(new Action(() =>
                    {
                        valueTextbox.Text = dk.value;
                        activeDateTextbox.Text = dk.GetStartTime();
                        expiryDateTextbox.Text = dk.GetEndTime();
                        UpdateKeyMatches();
                    }));

                }
            }
            else if (id == "$PP_ENABLE")
            {
                if (tags.Length == 4 || tags.Length == 5)
                {
                    int master, mqtt, lband;
                    // All three values must parse. A value of 1 checks its box and anything else
                    // clears it; checking the master box also fires its CheckedChanged handler.
                    if (!int.TryParse(tags[1], out master)
                        || !int.TryParse(tags[2], out mqtt)
                        || !int.TryParse(tags[3], out lband))
                        return;
                    this.Invoke(new Action(() =>
                    {
                        masterPPEnableCheckbox.Checked = master == 1;
                        mqttEnableCheckbox.Checked = mqtt == 1;
                        lbandEnableCheckbox.Checked = lband == 1;
                        SetCRGSettings();
                    }));
                }
            }
            else if (id == "$PP_REGION")
            {
                if (tags.Length == 2 || tags.Length == 3)
                {
                    if (!int.TryParse(tags[1].Trim(), out int regionNumber)) return;
                    // The reply carries a numeric region code, which GetRegion maps to a region
                    // before its name is shown.
                    _crgRegion = ThingStreamRegions.GetRegion(regionNumber);

                    this.Invoke(new Action(() => {
                        crgRegionTextbox.Text = _crgRegion.RegionName;
                        UpdateRegionMatch();
                    }));
                }
            }
            else if (id == "$PP_D9S")
            {
                if (tags.Length == 2)
                {
                    // A failed parse sets _crgFrequency to 0, which UpdateRegionMatch treats as
                    // unknown.
                    ulong.TryParse(tags[1].Trim(), out _crgFrequency);
                    this.Invoke(new Action(() => {
                        crgFrequencyTextbox.Text = UtilityFunctions.UtilityFunctions.GetShortSizeString(_crgFrequency) + "Hz";
                        UpdateRegionMatch();
                    }));

                }
            }

        }

        /// <summary>
        /// Sends the three enable flags as 1 or 0; master and MQTT checked with L-band clear gives
        /// "$PP_ENABLE,1,1,0".
        /// </summary>
        private void SetPPSettingsBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData($"$PP_ENABLE,{(masterPPEnableCheckbox.Checked ? 1 : 0)}," +
                $"{(mqttEnableCheckbox.Checked ? 1 : 0)}," +
                $"{(lbandEnableCheckbox.Checked ? 1 : 0)}");
        }

        /// <summary>
        /// The reply comes back through ManageTags under $PP_ENABLE.
        /// </summary>
        private void GetPPSettingsBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData("$PP_ENABLE?");
        }

        /// <summary>
        /// Sends all four queries in one write separated by CRLF, and clears the receiver state so
        /// ManageTags repopulates it from the replies.
        /// </summary>
        private void GetCrgDataBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData("$PP_SPARTN_KEY?,1\r\n$PP_SPARTN_KEY?,2\r\n$PP_REGION?\r\n$PP_D9S?");
            _crgKeys.current = null;
            _crgKeys.next = null;
            ClearCRGKeys();
            _crgFrequency = 0;
            _crgRegion = null;
            ClearCRGRegion();
        }

        /// <summary>
        /// Writes both account keys to the receiver's slots 1 and 2 as start, duration and value.
        /// It then clears the receiver key display, which Get Keys refreshes.
        /// </summary>
        private void SetCrgKeyBtn_Click(object sender, EventArgs e)
        {
            PointPerfectThing ppt = ppThingDropdown.SelectedItem as PointPerfectThing;
            if (ppt?.dynamicKeys?.current == null || ppt.dynamicKeys.next == null)
            {
                return;
            }
            GeneralLib.SendData(
                $"$PP_SPARTN_KEY,1,{ppt.dynamicKeys.current.start},{ppt.dynamicKeys.current.duration},{ppt.dynamicKeys.current.value}\r\n" +
                $"$PP_SPARTN_KEY,2,{ppt.dynamicKeys.next.start},{ppt.dynamicKeys.next.duration},{ppt.dynamicKeys.next.value}\r\n") ;

            _crgKeys.current = null;
            _crgKeys.next = null;
            ClearCRGKeys();
        }

        /// <summary>
        /// Sends the region code and, when the selected thing has a frequency for that region, the
        /// frequency. It then queries both back so ManageTags shows what the receiver accepted.
        /// </summary>
        private void SetCrgRegionBtn_Click(object sender, EventArgs e)
        {
            PointPerfectThing ppt = ppThingDropdown.SelectedItem as PointPerfectThing;
            ThingStreamRegions region = regionDropdown.SelectedItem as ThingStreamRegions;
            if (ppt == null || region == null)
            {
                return;
            }
            ThingStreamFrequency freq = ppt?.frequencies?.FirstOrDefault(r => ThingStreamRegions.GetRegion(r.Region).Equals(region));
            GeneralLib.SendData(
                $"$PP_REGION,{(int)region.Code}\r\n" + (freq == null ? "" : $"$PP_D9S,{freq.CurrentFrequency}\r\n") + "$PP_REGION?\r\n$PP_D9S?");

            _crgFrequency = 0;
            _crgRegion = null;
            ClearCRGRegion();
        }

        /// <summary>
        /// Keeps the MQTT and L-band checks editable only while the master enable is checked.
        /// </summary>
        private void MasterPPEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            SetCRGSettings();
        }
    }
}
