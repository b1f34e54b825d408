/*
 * The main window's code-behind ties one connection manager to the tabbed tool pages, the bottom
 * toolbar and the status strip. Load collects every tab's options, subscribes to the manager's
 * events and hands its SendData and AddLineToProcess methods to the static GeneralLib and SFBLib,
 * which the pages use to talk to the device. Raw received text goes to the terminal and parsed
 * messages go to GeneralLib.ManageTabData, while status changes update buttons and indicators
 * through Invoke. drawScreenTimer's Tick then rebuilds the connection dropdown when flagged,
 * refreshes run time, mode and throughput, and redraws the current tab. Much of the state is
 * static in GeneralLib (ActiveMode, isDeveloper, CurrentTab, powerSavingMode,
 * CrashDetectorEnabled) and is read by both this form and the pages.
 */
using GardatixConnectionsLib;
using GenericUILib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AboutUI;
using GPSDiagnosticUI;
using SFBUI;
using System.Diagnostics;
using DeviceUpdateUI;
using PointPerfectUI;
using TerminalUI;
using DevUI;
using static GenericUILib.PositionForms;
using System.Drawing;
using CrashDetector;
using NtripUI;
using LogSearchUI;


namespace PelraNia
{
    public partial class gardatixLoggingApp : Form
    {
        /// <summary>
        /// Prefix of the window title; Load appends ProductVersion to it.
        /// </summary>
        public const string loggerAppVersion = "EvriMex V";
        private int _lastOptionsPage = 0;
        private bool feedbackLogOpen = false;
        /// <summary>
        /// Created on the first developer right-click of the connect button and kept for later
        /// right-clicks.
        /// </summary>
        private LogFeedbackForm _feedbackForm;
        /// <summary>
        /// Never started until the first connection status change, so the run-time label reads 0s
        /// until then; each status change restarts it.
        /// </summary>
        private Stopwatch _timeOnSw = new Stopwatch();
        StatisticsDisplayForm _statForm;
        /// <summary>
        /// The one connection manager for the whole app; the pages reach it only through the
        /// delegates Load hands to GeneralLib and SFBLib.
        /// </summary>
        private GardatixSingleConnectionManager _connectionManager = new GardatixSingleConnectionManager();
        private int _lastLine = 0;
        /// <summary>
        /// Set by the list-changed event and cleared by the timer tick, which rebuilds the dropdown
        /// on the UI thread instead of in the event handler.
        /// </summary>
        private bool _connectionsListChanged;
        /// <summary>
        /// Counts timer ticks and is never reset, so once it passes 100 the tick takes the
        /// terminal-refresh branch on every tick.
        /// </summary>
        private int loopCounter = 0;
        private bool RunCrashDetector = false;
        public gardatixLoggingApp()
        {
            InitializeComponent();
        }
        private void gardatixLoggingApp_Load(object sender, EventArgs e)
        {
            //load the general options
            GenericUILib.OptionDialog.AddOptions(GeneralLib._ComOptions, GeneralLib._OnConnectOption, TorvaVoLib.SFBObjects._SFBOptions);
            //find all the options on each tab page and them to the GlobalSettingsDialog
            foreach (TabPage page in uiTabControl.TabPages)
            {

                // Tab pages that are not ToolboxTabPage yield null here and are skipped, so they
                // add no options.
                var control = page as ToolboxTabPage;
                // GetMainControl runs before MainControl is read on the next lines.
                control?.GetMainControl();

                if (control != null)
                {
                    var innerControl = control.MainControl as IHaveOptions;
                    if (innerControl != null)
                    {
                        // Pages whose main control does not implement IHaveOptions add nothing to
                        // the shared option dialog.
                        GenericUILib.OptionDialog.AddOptions(innerControl.GetOptions());
                    }
                }
            }

            //setup async communication handling
            this._connectionManager.ConnectionListChanged += _connectionManager_ConnectionListChanged;
            // Status changes drive the connect button, the status box, the indicator colour and
            // the current tab's connection UI.
            this._connectionManager.ConnectionStatusChanged += _connectionManager_ConnectionStatusChanged;
            this._connectionManager.DataReceived += _connectionManager_DataReceived;
            this._connectionManager.DataParsed += _connectionManager_MessageParsed;
            // A reboot asked for from the terminal page goes straight to the manager's RebootCOM.
            terminalControl1.RebootTriggered += _connectionManager.RebootCOM;

            this.Text = loggerAppVersion + this.ProductVersion;
            //confirm initialization size and locations
            GenericUILib.GeneralLib.initLocation = gardatixLoggingApp_ManageLocation;
            // GeneralLib gets these two methods as combined getters and setters: passing an empty
            // value reads the form's position or size, a non-empty one applies it.
            GenericUILib.GeneralLib.initSize = gardatixLoggingApp_ManageCurrentSize;

            aboutContol1.currVersion = this.ProductVersion;
            // Lets the About page close the main window through CloseForm.
            aboutContol1.Closer = CloseForm;

            // With Location X of 10 and a width of ClientSize.Width minus 20 below, the tab
            // control keeps a 10-pixel margin on each side.
            uiTabControl.Location = new Point(10, 10);
            // Mono sizes a tool strip text box by its text, not by its Size, so the status box
            // would get no width at all.
            connectStatusTextbox.TextBox.MinimumSize = connectStatusTextbox.Size;

            // GeneralLib.tabControl has to be set before InitTabPages and before the first timer
            // tick, which returns early while it is null.
            GeneralLib.tabControl = uiTabControl;

            Size = new Size(900, 600);
            // Subtracting 80 from the client height leaves room under the tabs for the toolbar and
            // status strip docked at the bottom.
            uiTabControl.Size = new Size(ClientSize.Width - 20, ClientSize.Height - 80);
            GeneralLib.InitTabPages();

            // The About page gets the redraw timer itself, not a copy of its settings.
            aboutContol1.drawingTime = drawScreenTimer;

            GenericUILib.GeneralLib.InitFromFile();

            //page passed as a action to allow grabbing in the generic parts.
            GenericUILib.GeneralLib.SendData = _connectionManager.SendData;
            // This copies the delegate value GeneralLib.SendData has at this moment, so it has to
            // come after the line above; assigning GeneralLib.SendData again later would not
            // change SFBLib.SendCommand.
            TorvaVo.SFBLib.SendCommand = GenericUILib.GeneralLib.SendData;
            // SFBLib writes lines into the same processing queue that the feedback form feeds in
            // _feedbackForm_MessageReady.
            TorvaVo.SFBLib.WriteManager = _connectionManager.AddLineToProcess;
            terminalControl1?.PopulateCommands();

            ResumeLayout();

            stripBaudRateDisplay.Text = "Baud:" + GeneralLib._ComOptions.ComBaudrate.ToString();
            uiTabControl.MouseWheel += UiTabControl_MouseWheel;

            // The same five COM settings are copied again in optionsDialogBtn_Click; both copies
            // must change together if a setting is added.
            this._connectionManager._comOptions.SetBaudRate = (ComOptions.BaudRate)GeneralLib._ComOptions.ComBaudrate;
            this._connectionManager._comOptions.SetDataBits = (ComOptions.DataBits)GeneralLib._ComOptions.ComDataBits;
            this._connectionManager._comOptions.DefaultStopBits = GeneralLib._ComOptions.ComStopBit;
            this._connectionManager._comOptions.DefaultHandshake = GeneralLib._ComOptions.ComHandshake;
            this._connectionManager._comOptions.DefaultParity = GeneralLib._ComOptions.ComParity;

            // Makes the crash-helper button show whatever CrashDetectorEnabled holds at the end of
            // Load.
            SetCrashHelperApperance();
        }

        /// <summary>
        /// Parsed messages go to the crash detector only when it is enabled and the user is a
        /// developer; every message then goes to GeneralLib.ManageTabData, which routes it by IdTag
        /// and Tags.
        /// </summary>
        private void _connectionManager_MessageParsed(object sender, TagData data)
        {
            if (GeneralLib.CrashDetectorEnabled && GeneralLib.isDeveloper)
            {
                // Invoke runs the dispatch on the UI thread and waits for it, so ManageTabData
                // below runs only after the detector has seen the message.
                Invoke(new Action(() =>
                {
                    GeneralLib.crashDetector.Dispatch(data.Message);
                }));
            }


            GeneralLib.ManageTabData(data.IdTag, data.Tags, data.Message);
        }

        private void _connectionManager_DataReceived(object sender, string e)
        {
            // Every raw chunk goes to the terminal page, whichever tab is selected.
            terminalControl1.SetFullData(e);
        }
        /// <summary>
        /// For each new status this may send debug commands, updates the toolbar, writes a
        /// UTC-stamped note to the terminal for four of the statuses, restarts the run-time
        /// stopwatch and sets the status box and indicator colour.
        /// </summary>
        private void _connectionManager_ConnectionStatusChanged(object sender, GardatixConnection.ConnectionStatus e)
        {
            // With EnableDebugOnConnect set, the command depends on the link: COM connections get
            // $DEBUG_ENABLED and Bluetooth connections get $BT,DEBUG_ENABLED,1.
            if (GeneralLib._OnConnectOption.EnableDebugOnConnect)
            {
                if (e == GardatixConnection.ConnectionStatus.COM_Connected)
                {
                    _connectionManager.SendData("$DEBUG_ENABLED");
                }
                else if (e == GardatixConnection.ConnectionStatus.BT_Connected)
                {
                    _connectionManager.SendData("$BT,DEBUG_ENABLED,1");
                }
            }
            // This runs for every status, not just on connect, whenever active mode is on.
            if (GeneralLib.ActiveMode)
                _connectionManager.SendData("$DEBUGIDREQUEST");
            UpdateGeneralUI(e);
            var message = "";
            // Stays white, with an empty message, for any status the switch does not list.
            Color connectionColour = Color.White;
            switch (e)
            {
                case GardatixConnection.ConnectionStatus.Disconnect:

                    message = "User Disconnected";
                    connectionColour = Color.Gray;
                    terminalControl1.AddNote("\r\n---------------- User Disconnected at " +
                        System.DateTime.UtcNow.ToString("MMM dd, yyyy HH:mm:ss") +
                            " -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.ConnectionFailed:

                    message = "Connection Failed";
                    connectionColour = Color.Red;
                    terminalControl1.AddNote("\r\n---------------- Connection Failed at " +
                        System.DateTime.UtcNow.ToString("MMM dd, yyyy HH:mm:ss") +
                          " -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.COM_Connected:

                    message = "Com Connected";
                    connectionColour = Color.Green;
                    terminalControl1.AddNote("\r\n-------------------- Com Connected at " +
                        System.DateTime.UtcNow.ToString("MMM dd, yyyy HH:mm:ss") +
                          " -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.BT_Connected:

                    message = "Bluetooth Connected";
                    connectionColour = Color.Blue;
                    terminalControl1.AddNote("\r\n-------------- BlueTooth Connected at " +
                        System.DateTime.UtcNow.ToString("MMM dd, yyyy HH:mm:ss") +
                          " -------------------\r\n");
                    break;
                // Unlike the other cases this one writes no note to the terminal.
                case GardatixConnection.ConnectionStatus.WaitingToConnect:
                    message = "Waiting to Connect";
                    connectionColour = Color.Yellow;
                    break;
            }
            _timeOnSw.Restart();

            // The status box, indicator and tab update are set inside Invoke, so they run on the
            // UI thread.
            Invoke(new Action(() =>
            {
                connectStatusTextbox.Text = message;
                stripConnectionIndicator.BackColor = connectionColour;
                UpdateProperTab();
            }));
        }
        private void _connectionManager_ConnectionListChanged(object sender, List<ConnectionPopulation> population)
        {
            _connectionsListChanged = true;
        }

        /// <summary>
        /// Handles a click on a port entry built by the timer tick: it stores the chosen name in
        /// the dropdown's text, then acts like a left click on the connect button.
        /// </summary>
        private void ConnectionItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripItem;
            if (item == null)
                return;
            connectionDropdown.Text = item.Text;
            // The dropdown is disabled while connected (see UpdateGeneralUI), so this synthetic
            // left click normally reaches Connect with the name just chosen; it is still refused
            // while the feedback log is open.
            ManageConnection(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private void UiTabControl_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void CloseForm()
        {
            this.Close();
        }
        /// <summary>
        /// Settings are saved before the stream pages are cleaned up and the connection is closed.
        /// </summary>
        private void gardatixLoggingApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            GenericUILib.GeneralLib.SaveSettings();
            thingStreamControl1.Cleanup();
            ntripControl1.Cleanup();
            _connectionManager.Close();
        }

        /// <summary>
        /// InitializeComponent wires this to the connect button's MouseDown, so it sees both
        /// buttons: a left click connects or disconnects, and a right click opens the feedback log
        /// for developers while disconnected.
        /// </summary>
        private void ManageConnection(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;
            // The right-click path always returns here, doing nothing for non-developers or while
            // connected.
            if (e.Button == MouseButtons.Right)
            {
                if (GenericUILib.GeneralLib.isDeveloper)
                {
                    if (_connectionManager.IsConnected == false)
                    {
                        if (_feedbackForm == null)
                        {
                            _feedbackForm = new LogFeedbackForm();
                            _feedbackForm.FormClosing += _feedbackForm_FormClosing;
                            _feedbackForm.MessageReady += _feedbackForm_MessageReady;
                        }

                        _feedbackForm.Show();
                        feedbackLogOpen = true;
                    }
                }
                return;
            }

            // Connecting is refused while the feedback log is open; only the feedback form's
            // FormClosing clears this flag.
            if (feedbackLogOpen)
            {
                MessageBox.Show("Error: A connection cannot be established while the Feedback Log is Open!", "Cannot Connect");
                return;
            }

            stripBaudRateDisplay.Text = "Baud:" + GenericUILib.GeneralLib._ComOptions.ComBaudrate.ToString();
            // If IsConnected is neither true nor false, neither branch runs and the click only
            // refreshes the baud label.
            if (_connectionManager.IsConnected == true)
                _connectionManager.Disconnect();
            else if (_connectionManager.IsConnected == false)
                _connectionManager.Connect(connectionDropdown.Text);
        }

        /// <summary>
        /// Lines typed or loaded in the feedback form go into the manager's processing queue, the
        /// same entry point SFBLib.WriteManager uses.
        /// </summary>
        private void _feedbackForm_MessageReady(object sender, MessageEventArgs e)
        {
            _connectionManager.AddLineToProcess(e.Message);

        }
        private void _feedbackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            feedbackLogOpen = false;
        }
        private void drawScreenTimer_Tick(object sender, EventArgs e)
        {
            // The tick does nothing until GeneralLib.tabControl is set and a tab is selected.
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedTab == null)
                return;
            if (_connectionsListChanged)
            {
                _connectionsListChanged = false;
                // The whole dropdown is rebuilt, giving each connection type one 'Recommended'
                // submenu from SuggestedConnectionNames and one 'Other' submenu from
                // AvailableConnectionNames.
                connectionDropdown.DropDownItems.Clear();
                foreach (var connectionList in _connectionManager.ConnectionLists)
                {
                    ToolStripMenuItem recommTSMI = new ToolStripMenuItem();
                    ToolStripMenuItem otherConn = new ToolStripMenuItem();

                    recommTSMI.Text = "Recommended " + connectionList.ConnectionName;
                    recommTSMI.DropDownItems.AddRange(connectionList.SuggestedConnectionNames.Select(x =>
                    {
                        ToolStripButton c = new ToolStripButton { Text = x };
                        c.Click += ConnectionItem_Click;
                        return c;
                    }).ToArray());

                    otherConn.Text = "Other " + connectionList.ConnectionName;
                    otherConn.DropDownItems.AddRange(connectionList.AvailableConnectionNames.Select(x =>
                    {
                        ToolStripButton c = new ToolStripButton();
                        c.Click += ConnectionItem_Click;
                        c.Text = x;
                        return c;
                    }).ToArray());

                    connectionDropdown.DropDownItems.Add(recommTSMI);
                    connectionDropdown.DropDownItems.Add(otherConn);
                }
                // An empty dropdown text becomes 'No Selection'; a name picked earlier stays even
                // if it is no longer listed.
                if (connectionDropdown.Text == "")
                    connectionDropdown.Text = "No Selection";
            }

            // Past one minute the label shows whole minutes and seconds, e.g. 135.7 s gives
            // floor(2.26) = 2 and floor(135.7 % 60) = 15, so '2 min 15s'; below that N0 rounds, so
            // 42.6 s shows '43s'.
            if (_timeOnSw.Elapsed.TotalMinutes > 1)
                runTimeStatus.Text = string.Format("{0:N0} min {1:N0}s", Math.Floor(_timeOnSw.Elapsed.TotalMinutes), Math.Floor(_timeOnSw.Elapsed.TotalSeconds % 60));
            else
                runTimeStatus.Text = string.Format("{0:N0}s", _timeOnSw.Elapsed.TotalSeconds);

            // Clicking the indicator flips GeneralLib.ActiveMode, and the label and colour catch
            // up here on the next tick.
            activeModeIndicator.Text = GeneralLib.ActiveMode ? "Active" : "Passive";
            activeModeIndicator.BackColor = GeneralLib.ActiveMode ? Color.LightGreen : Color.Orange;

            loopCounter++;
            // After 100 ticks, unless power saving is on, the terminal is also refreshed on every
            // tick, and the current tab is redrawn only if it is not the terminal, so the terminal
            // is not updated twice.
            if (loopCounter > 100 && !GeneralLib.powerSavingMode)
            {
                terminalControl1.ConstantUIUpdate();
                if (terminalControl1 != (GeneralLib.CurrentTab as GenericUILib.ToolboxTabPage)?.MainControl)
                    (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateUI();
            }
            else
                (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateUI();

            // The logging label and light are shown only to developers; the light is red while the
            // terminal saves to file and gray otherwise.
            if (GeneralLib.isDeveloper)
            {
                terminalLoggingIndicator.Visible = true;
                loggingLightIndicator.Visible = true;
                if (TerminalControl.saveToFile)
                {
                    loggingLightIndicator.BackColor = Color.Red;
                }
                else
                {
                    loggingLightIndicator.BackColor = Color.Gray;
                }
            }
            else
            {
                terminalLoggingIndicator.Visible = false;
                loggingLightIndicator.Visible = false;
            }
            UpdateStatistics();
        }

        /// <summary>
        /// Records the selected tab in GeneralLib.CurrentTab, which the timer tick and KeyDown
        /// read, and tells it whether the active link is COM or Bluetooth.
        /// </summary>
        void UpdateProperTab()
        {
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedIndex < 0)
                return;
            // Uses uiTabControl here though the guard above checks GeneralLib.tabControl; Load
            // makes them the same control.
            GeneralLib.CurrentTab = uiTabControl.SelectedTab;
            (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateConnectionUI(_connectionManager.ActiveConnectionStatus == GardatixConnection.ConnectionStatus.COM_Connected, _connectionManager.ActiveConnectionStatus == GardatixConnection.ConnectionStatus.BT_Connected);

        }
        void UpdateGeneralUI(GardatixConnection.ConnectionStatus connection)
        {
            Invoke(new Action(() =>
            {
                // The connect button is disabled only while waiting to connect; the options,
                // dropdown and restart buttons follow IsConnected.
                connectBtn.Enabled = connection != GardatixConnection.ConnectionStatus.WaitingToConnect;
                connectBtn.Text = (_connectionManager.IsConnected == true ? "Disconnect" : (_connectionManager.IsConnected == false ? "Connect" : "Waiting..."));
                optionsDialogBtn.Enabled = _connectionManager.IsConnected == false;
                connectionDropdown.Enabled = _connectionManager.IsConnected == false;
                restartCRGBtn.Enabled = _connectionManager.IsConnected == true;
                UpdateStatistics();
            }));
        }

        private void uiTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProperTab();
        }

        /// <summary>
        /// Called both from the timer tick and from inside UpdateGeneralUI's Invoke, so it always
        /// runs on the UI thread.
        /// </summary>
        private void UpdateStatistics()
        {
            stripLinesPerSecondDisplay.Text = $"Lps: {_connectionManager.LinesPerSecond}";
            stripCharsPerSecondDisplay.Text = $"Cps: {_connectionManager.CharactersPerSecond}";
            linesToProcessStrip.Text = $"Process: {_connectionManager.LinesParsedPerSecond}";
            stripOverflowIndicator.BackColor = OverflowIndication();
        }
        /// <summary>
        /// Colour of the overflow light from the queue length: under 200 is green, 200 to 999
        /// yellow, 1000 to 19999 red, and 20000 or more black; for example 750 lines give yellow.
        /// </summary>
        Color OverflowIndication()
        {
            if (_connectionManager.LinesLeftToProcess < 200)
                return Color.Green;
            if (_connectionManager.LinesLeftToProcess < 1000)
                return Color.Yellow;
            if (_connectionManager.LinesLeftToProcess < 20000)
                return Color.Red;
            else
                return Color.Black;
        }

        private void optionsDialogBtn_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the COM settings below are copied only after it closes.
            var oDiag = new OptionDialog();
            oDiag.SetPosition = GetChildFormPosition(this, oDiag, PositionStage.StageThree);
            oDiag.ShowDialog();

            this._connectionManager._comOptions.SetBaudRate = (ComOptions.BaudRate)GeneralLib._ComOptions.ComBaudrate;
            this._connectionManager._comOptions.SetDataBits = (ComOptions.DataBits)GeneralLib._ComOptions.ComDataBits;
            this._connectionManager._comOptions.DefaultStopBits = GeneralLib._ComOptions.ComStopBit;
            this._connectionManager._comOptions.DefaultHandshake = GeneralLib._ComOptions.ComHandshake;
            this._connectionManager._comOptions.DefaultParity = GeneralLib._ComOptions.ComParity;
            stripBaudRateDisplay.Text = "Baud: " + GeneralLib._ComOptions.ComBaudrate.ToString();
        }

        /// <summary>
        /// The click counter lives in GeneralLib, and the fifth click on the blank status area
        /// changes clearance and resets it.
        /// </summary>
        private void stripWhiteSpace_Click(object sender, EventArgs e)
        {
            GeneralLib.secretClickCounter++;
            if (GeneralLib.secretClickCounter > 4)
            {
                if (!GeneralLib.isDeveloper)
                {
                    var eac = new EnterAccessCodeDialog();
                    var result = eac.ShowDialog();
                    // OK grants temporary clearance and Yes permanent clearance; any other result
                    // leaves clearance as it is but still resets the counter.
                    if (result == DialogResult.OK)
                        GeneralLib.GiveTempClearance();
                    else if (result == DialogResult.Yes)
                        GeneralLib.ChangeClearance(true);

                    GeneralLib.secretClickCounter = 0;
                }
                else
                {
                    // For a developer the fifth click drops clearance with no dialog.
                    GeneralLib.ChangeClearance(false);
                    GeneralLib.secretClickCounter = 0;
                }
            }
        }

        private void restartCRGBtn_Click(object sender, EventArgs e)
        {
            // Sends through GeneralLib.SendData, which Load set to the manager's SendData;
            // UpdateGeneralUI enables this button only while connected.
            GeneralLib.SendData.Invoke("$RESTART");
        }

        /// <summary>
        /// grab initial locations and size
        /// </summary>
        public Point gardatixLoggingApp_ManageLocation(Point location)
        {
            // A non-empty point moves the form and returns Point.Empty; an empty one leaves the
            // form alone and returns its current Location.
            if (!location.IsEmpty)
            {
                GenericUILib.PositionForms.PositionForm(this, location);
                return Point.Empty;
            }
            return Location;
        }

        /// <summary>
        /// update grabbed locations
        /// </summary>
        public void gardatixLoggingApp_Move(object sender, EventArgs e)
        {
            // Keeps the form's centre for other code, e.g. Location (100, 50) with a 900 by 600
            // form gives (550, 350).
            GeneralLib.formLocationCenter = new Point(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2);
        }

        /// <summary>
        /// manage initial size
        /// </summary>
        Size gardatixLoggingApp_ManageCurrentSize(Size size)
        {
            // Same pattern as the location method: a non-empty size resizes the form and returns
            // Size.Empty, an empty one returns the current Size.
            if (!size.IsEmpty)
            {
                PositionForms.ResizeForm(this, size);
                return Size.Empty;
            }
            return Size;
        }

        private void HelpBtn_Click(object sender, EventArgs e)
        {
            // Looks the About tab up by Name instead of by index, so it still works if the tab
            // order changes; if it is already selected or cannot be found, nothing changes.
            if ((GenericUILib.GeneralLib.tabControl.SelectedTab.Name != "aboutUsTab"))
            {
                for (int i = 0; i < GenericUILib.GeneralLib.tabControl.TabCount; i++)
                {
                    if (GenericUILib.GeneralLib.tabControl.TabPages[i].Name == "aboutUsTab")
                    {
                        GenericUILib.GeneralLib.tabControl.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void UiTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // In power-saving mode, leaving a tab is cancelled while its main control implements
            // IPowerSave and reports ProcessRunning, so the user stays on that tab.
            if (GeneralLib.powerSavingMode && (e.TabPage as GenericUILib.ToolboxTabPage)?.MainControl is IPowerSave powerSaveControl && (powerSaveControl.ProcessRunning))
                e.Cancel = true;
        }

        private void ActiveModeIndicator_Click(object sender, EventArgs e)
        {
            GeneralLib.ActiveMode = !GeneralLib.ActiveMode;
        }

        private void GardatixLoggingApp_KeyDown(object sender, KeyEventArgs e)
        {
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedIndex < 0)
                return;
            // KeyPreview is on, so the form sees keys before the focused control and passes them
            // to the current page if its main control implements IShortcut.
            if ((GeneralLib.CurrentTab as ToolboxTabPage)?.MainControl is IShortcut s)
                s.ManageKeyPress(e);
        }

        private void advancedStatisticsBtn_Click(object sender, EventArgs e)
        {
            // The IsDisposed check makes a window the user closed with its own close box count as
            // closed, so the next click opens a new one.
            if (_statForm == null || _statForm.IsDisposed)
            {
                _statForm = new StatisticsDisplayForm();
                this._statForm.Show();
                // The form is given the manager only after it has been shown.
                _statForm.SetManager(this._connectionManager);

            }
            else
            {
                _statForm.Close();
                _statForm = null;
            }
        }

        private void crashHelperEnableButton_Click(object sender, EventArgs e)
        {
            // Non-developers cannot toggle the crash helper, and _connectionManager_MessageParsed
            // also needs isDeveloper before dispatching.
            if (GeneralLib.isDeveloper == false)
                return;

            GeneralLib.CrashDetectorEnabled = !GeneralLib.CrashDetectorEnabled;

            SetCrashHelperApperance();
        }

        private void SetCrashHelperApperance()
        {

            // The image and tooltip both follow CrashDetectorEnabled, so this runs after every
            // toggle and once at the end of Load.
            crashHelperEnableButton.Image = GeneralLib.CrashDetectorEnabled ? Properties.Resources.car_crash : Properties.Resources.car_solid;
            crashHelperEnableButton.ToolTipText = "Crash Helper: " + (GeneralLib.CrashDetectorEnabled == true ? "Enabled" : "Disabled") +
                "\r\n\r\nDetermines if mbed crash will trigger the Crash Parser to Show up or not.\r\nAdvanced mode must be enabled.\r\n";

        }
    }
}
