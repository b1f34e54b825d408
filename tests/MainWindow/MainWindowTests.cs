/*
 * Runs the program's main window through its private fields and handlers to check the tabs it
 * builds, connecting and disconnecting a port, power saving while a transfer runs, the feedback
 * log and the options dialog. MainWindow saves every static its start changes and puts them back
 * in Dispose, so each test opens a fresh window in a using block. Connecting and transfers finish
 * on the window's message loop, so the tests wait with PumpUntil instead of asserting at once. The
 * device's port comes from the class fixture, which xUnit creates once and shares among all tests
 * of the class.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GardatixConnectionsLib;
using GenericUILib;
using Newtonsoft.Json.Linq;
using Tests.ConnectionsTests;
using Xunit;

namespace Tests.MainWindowTests
{
    /// <summary>
    /// The program's main window, shown as the program shows it, with the settings folder in a new
    /// temp folder. Dispose closes it (which saves the settings there) and puts back the statics
    /// its start changes.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public readonly PelraNia.gardatixLoggingApp Form;
        public readonly string SavePath = Path.Combine(Path.GetTempPath(), "mainwindow-test-" + Path.GetRandomFileName());
        private readonly string _oldSavePath = GeneralLib.SAVE_FILES_PATH;
        private readonly bool _oldActiveMode = GeneralLib.ActiveMode;
        private readonly bool _oldDeveloper = GeneralLib.isDeveloper;
        private readonly TabControl _oldTabControl = GeneralLib.tabControl;
        private readonly DebugTagCollection _oldTags = GeneralLib.DebugTags;
        private readonly DeviceInfo.Device _oldDevice = DeviceUpdateUI.DeviceUpdateControl._ConnectedDevice;
        private readonly string _oldTerminalBuffer = TerminalUI.TerminalControl.terminalBuffer;
        /// <summary>
        /// OptionDialog keeps its registered options in a private static list. Opening the window
        /// adds to it, so a snapshot of the list is restored in Dispose.
        /// </summary>
        private readonly IList _registered = (IList)typeof(OptionDialog).GetField("_registeredOptions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        private readonly object[] _oldRegistered;
        private readonly object[] _oldComOptions;

        public MainWindow()
        {
            _oldRegistered = _registered.Cast<object>().ToArray();
            // The five COM values are stored in a fixed order, and Dispose casts them back by the
            // same index.
            _oldComOptions = ComValues();
            GeneralLib.SAVE_FILES_PATH = SavePath;
            GeneralLib.ActiveMode = true;
            GeneralLib.DebugTags = new DebugTagCollection();
            DeviceUpdateUI.DeviceUpdateControl._ConnectedDevice = new DeviceInfo.Device();
            // Must come after the statics above are set, since opening the window reads the save
            // path and registers its options.
            Form = new PelraNia.gardatixLoggingApp();
            Form.Show();
        }

        /// <summary>
        /// Reads a private instance field of the window by name. A wrong name throws a
        /// NullReferenceException from GetValue on null.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(PelraNia.gardatixLoggingApp).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// Calls a private instance method of the window, such as a click handler, with the given
        /// arguments.
        /// </summary>
        public void Call(string method, params object[] args) => typeof(PelraNia.gardatixLoggingApp).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);

        // Runs the window's messages (its timer, Invoke calls) until the condition holds.
        public bool PumpUntil(Func<bool> condition, int timeoutMs = 8000)
        {
            // Application.DoEvents runs the queued messages on this thread, so timer ticks and
            // Invoke callbacks happen between checks. Returning false after the timeout, 8 s by
            // default, lets the assert fail instead of the test hanging.
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private static object[] ComValues()
        {
            ComPortOptions o = GeneralLib._ComOptions;
            return new object[] { o.ComBaudrate, o.ComDataBits, o.ComStopBit, o.ComHandshake, o.ComParity };
        }

        public void Dispose()
        {
            // Close runs only if the test did not already close the window, and Dispose follows
            // either way.
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
            // The Device Update control's handlers on the shared update library go with it.
            foreach (string handler in new[] { "UpdateSFB_ProcessDone", "UpdateSFB_ProcessFailed" })
            {
                EventInfo sfbEvent = typeof(TorvaVo.SFBLib).GetEvent(handler.Substring(10));
                // Removed the same way as in the Device Update tests: the "UpdateSFB_" prefix is
                // cut off to get the event name, and the delegate targets the window's Device
                // Update control.
                sfbEvent.RemoveEventHandler(DeviceUpdateUI.DeviceUpdateControl.updateSFB, Delegate.CreateDelegate(sfbEvent.EventHandlerType, Get<Control>("machineInfoControl1"), handler));
            }
            ComPortOptions o = GeneralLib._ComOptions;
            o.ComBaudrate = (int)_oldComOptions[0];
            o.ComDataBits = (int)_oldComOptions[1];
            o.ComStopBit = (StopBits)_oldComOptions[2];
            o.ComHandshake = (Handshake)_oldComOptions[3];
            o.ComParity = (Parity)_oldComOptions[4];
            // The list is emptied and refilled with the same objects, so option groups registered
            // by this window do not reach the next test.
            _registered.Clear();
            foreach (object options in _oldRegistered)
                _registered.Add(options);
            GeneralLib.isDeveloper = _oldDeveloper;
            GeneralLib._OnConnectOption.PowerSavingMode = false;
            GeneralLib.tabControl = _oldTabControl;
            // The window's delegates and current tab are cleared, so nothing static still points
            // at the disposed form.
            GeneralLib.CurrentTab = null;
            GeneralLib.initLocation = null;
            GeneralLib.initSize = null;
            GeneralLib.SendData = null;
            TorvaVo.SFBLib.SendCommand = null;
            TorvaVo.SFBLib.WriteManager = null;
            GeneralLib.ActiveMode = _oldActiveMode;
            GeneralLib.DebugTags = _oldTags;
            GeneralLib.device = new DeviceInfo.SerialNumber(0);
            GeneralLib.RequestInfo = false;
            GeneralLib.SAVE_FILES_PATH = _oldSavePath;
            DeviceUpdateUI.DeviceUpdateControl._ConnectedDevice = _oldDevice;
            DeviceInfo.DeviceInfo.ResetDeviceInfo();
            TerminalUI.TerminalControl.terminalBuffer = _oldTerminalBuffer;
            if (Directory.Exists(SavePath))
                Directory.Delete(SavePath, true);
        }
    }

    [Collection("GeneralLib")]
    public class MainWindowTests : IClassFixture<DeviceStandIn>
    {
        private readonly DeviceStandIn _device;

        public MainWindowTests(DeviceStandIn device)
        {
            _device = device;
        }

        /// <summary>
        /// Reads a private field of any control, used for the labels and buttons inside the tabs.
        /// </summary>
        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        [Fact]
        public void EveryTabShowsItsControlTheDeveloperTabsOnlyWithClearance()
        {
            using (MainWindow window = new MainWindow())
            {
                TabControl tabs = window.Get<TabControl>("uiTabControl");
                Func<string[]> controls = () => tabs.TabPages.Cast<ToolboxTabPage>().Select(page => page.MainControl.GetType().Name).ToArray();
                Assert.Equal(new[] { "DeviceUpdateControl", "TerminalControl", "DiagnosticControl", "DevControl", "NTRIPControl",
                    "BridgeDiagnostic", "CanParser", "AboutControl", "LogFinder" }, controls());
                GeneralLib.GiveTempClearance();
                // Clearance adds the SFBControl and ThingStreamControl tabs in their places,
                // making eleven.
                Assert.Equal(new[] { "DeviceUpdateControl", "TerminalControl", "DiagnosticControl", "DevControl", "NTRIPControl", "SFBControl",
                    "BridgeDiagnostic", "CanParser", "AboutControl", "ThingStreamControl", "LogFinder" }, controls());
                Assert.StartsWith("EvriMex V1.", window.Form.Text);
                Assert.Equal("Baud:460800", window.Get<ToolStripStatusLabel>("stripBaudRateDisplay").Text);
            }
        }

        [Fact]
        public void PickingTheDevicesPortConnectsAndTheIdRequestFillsTheDeviceUpdateTab()
        {
            using (MainWindow window = new MainWindow())
            {
                ToolStripTextBox status = window.Get<ToolStripTextBox>("connectStatusTextbox");
                GardatixSingleConnectionManager manager = window.Get<GardatixSingleConnectionManager>("_connectionManager");
                // The handler is called with a button whose text is the fixture's port name, as if
                // that port was picked from the menu.
                window.Call("ConnectionItem_Click", new ToolStripButton(_device.ComName), EventArgs.Empty);
                Assert.True(window.PumpUntil(() => status.Text == "Com Connected"));
                Assert.Equal(GardatixConnection.ConnectionStatus.COM_Connected, manager.ActiveConnectionStatus);
                Assert.Equal(Color.Green, window.Get<ToolStripStatusLabel>("stripConnectionIndicator").BackColor);
                Assert.Equal("Disconnect", window.Get<ToolStripButton>("connectBtn").Text);
                // Under Mono the box had no width, so the status was never seen.
                Assert.Equal(350, status.Bounds.Width);

                Control update = window.Get<Control>("machineInfoControl1");
                // The serial label fills in only after the window's id request has been answered
                // through the port.
                Assert.True(window.PumpUntil(() => Field<Label>(update, "serialNumberLabel").Text == "2123050042"));
                Assert.Equal("GX2-0042", Field<Label>(update, "btNameLabel").Text);
                Assert.Equal("NORMAL", Field<Label>(update, "deviceModeLabel").Text);
                // dGPS being present shows the debug-id answer was handled too.
                Assert.Contains("dGPS", GeneralLib.DebugTags.GetAlphaSortedTagNames());

                // A left click on the connection control while connected disconnects.
                window.Call("ManageConnection", window.Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(window.PumpUntil(() => status.Text == "User Disconnected"));
                Assert.Equal(Color.Gray, window.Get<ToolStripStatusLabel>("stripConnectionIndicator").BackColor);
            }
        }

        [Fact]
        public void PowerSavingKeepsATabSelectedWhileItsTransferRuns()
        {
            using (MainWindow window = new MainWindow())
            {
                // The SFB tab is shown only with clearance.
                GeneralLib.GiveTempClearance();
                window.Call("ConnectionItem_Click", new ToolStripButton(_device.ComName), EventArgs.Empty);
                TabControl tabs = window.Get<TabControl>("uiTabControl");
                TabPage sfbTab = window.Get<TabPage>("sfbTab");
                tabs.SelectedTab = sfbTab;
                SFBUI.SFBControl sfb = window.Get<SFBUI.SFBControl>("sfbControl1");
                // The test waits until the SFB tab has listed the device's files and nothing is
                // running.
                Assert.True(window.PumpUntil(() => Field<ComboBox>(sfb, "sfbDropdown").Items.Count > 0 && !sfb.ProcessRunning));

                Directory.CreateDirectory(window.SavePath);
                string pcFile = Path.Combine(window.SavePath, "up.bin");
                File.WriteAllBytes(pcFile, new byte[5000]);
                // AddPCFiles is private; it is given an array holding the path of the 5000-byte
                // file.
                typeof(SFBUI.SFBControl).GetMethod("AddPCFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sfb, new object[] { new[] { pcFile } });
                sfb.ConstantUIUpdate();
                Field<Button>(sfb, "sendFilesBtn").PerformClick();
                // The transfer runs after the click returns.
                Assert.True(sfb.ProcessRunning);

                GeneralLib._OnConnectOption.PowerSavingMode = true;
                tabs.SelectedIndex = 0;
                // With power saving on, choosing another tab during a transfer leaves the SFB tab
                // selected.
                Assert.Same(sfbTab, tabs.SelectedTab);
                GeneralLib._OnConnectOption.PowerSavingMode = false;
                tabs.SelectedIndex = 0;
                // With power saving off, the same selection goes through.
                Assert.NotSame(sfbTab, tabs.SelectedTab);
                // The test ends only after the transfer has stopped.
                Assert.True(window.PumpUntil(() => !sfb.ProcessRunning));
            }
        }

        [Fact]
        public void FeedbackLogOpensOnlyWithClearanceAndItsLinesReachTheTerminalCounts()
        {
            using (MainWindow window = new MainWindow())
            {
                MouseEventArgs rightClick = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
                // A right click on the connection control does not open the feedback form without
                // clearance.
                window.Call("ManageConnection", window.Form, rightClick);
                Assert.Null(window.Get<LogFeedbackForm>("_feedbackForm"));

                GeneralLib.GiveTempClearance();
                // With clearance, the same right click opens the form and stores it in
                // _feedbackForm.
                window.Call("ManageConnection", window.Form, rightClick);
                LogFeedbackForm feedback = window.Get<LogFeedbackForm>("_feedbackForm");
                Directory.CreateDirectory(window.SavePath);
                string log = Path.Combine(window.SavePath, "feedback.txt");
                File.WriteAllLines(log, new[] { "$FEEDBACK,1", "$SN,2123050042", "$FEEDBACK,2" });
                feedback.SendLog(log);
                TerminalUI.TerminalControl terminal = window.Get<TerminalUI.TerminalControl>("terminalControl1");
                // The terminal counts each id; both $FEEDBACK lines must arrive, making a count of
                // 2.
                Assert.True(window.PumpUntil(() => terminal.Ids.ToArray().Any(id => id.IDName == "$FEEDBACK" && id.Count == 2)));
                // The $SN line in the log sets the serial number on the shared device object.
                Assert.Equal("2123050042", GeneralLib.device.GetSN());
                feedback.Dispose();
            }
        }

        [Fact]
        public void OptionsDialogValuesReachTheLinkOnCloseAndAreSavedOnExit()
        {
            using (MainWindow window = new MainWindow())
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The timer fills in the options dialog while optionsDialogBtn_Click waits for it
                // to close. It stops at once, so it acts only once.
                answer.Tick += (sender, e) =>
                {
                    OptionDialog dialog = Application.OpenForms.OfType<OptionDialog>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    answer.Stop();
                    dialog.Controls.Find("ComBaudrate", true)[0].Text = "115200";
                    dialog.Controls.Find("ComDataBits", true)[0].Text = "7";
                    ((ComboBox)dialog.Controls.Find("ComStopBit", true)[0]).SelectedItem = "Two";
                    ((ComboBox)dialog.Controls.Find("ComHandshake", true)[0]).SelectedItem = "RequestToSend";
                    ((ComboBox)dialog.Controls.Find("ComParity", true)[0]).SelectedItem = "Even";
                    // Accepting closes the dialog, and the values are then given to the connection
                    // manager.
                    dialog.AcceptButton.PerformClick();
                };
                answer.Start();
                window.Call("optionsDialogBtn_Click", window.Form, EventArgs.Empty);

                // The connection manager's own COM options hold the new values once the dialog
                // closes.
                ComOptions link = window.Get<GardatixSingleConnectionManager>("_connectionManager")._comOptions;
                Assert.Equal(ComOptions.BaudRate.Baud115200, link.SetBaudRate);
                Assert.Equal(ComOptions.DataBits.Seven, link.SetDataBits);
                Assert.Equal(StopBits.Two, link.DefaultStopBits);
                Assert.Equal(Handshake.RequestToSend, link.DefaultHandshake);
                Assert.Equal(Parity.Even, link.DefaultParity);
                Assert.Equal("Baud: 115200", window.Get<ToolStripStatusLabel>("stripBaudRateDisplay").Text);

                // Closing the window writes Settings.json in SavePath; the baud is saved as a
                // number and the parity by its name.
                window.Form.Close();
                JObject saved = JObject.Parse(File.ReadAllText(Path.Combine(window.SavePath, "Settings.json")));
                Assert.Equal(115200, (int)saved["Options"]["ComPortOptions"]["ComBaudrate"]);
                Assert.Equal("Even", (string)saved["Options"]["ComPortOptions"]["ComParity"]);
            }
        }
    }
}
