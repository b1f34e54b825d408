/*
 * A small Windows Forms tool window turns button clicks into fixed text commands and hands each
 * one to GeneralLib.SendData through SendCmd, which drops the command when no sender is set. Most
 * handlers send one constant string, but the CAN enable handler also ORs two bits into the shared
 * GeneralLib.debugOptions mask and then sends the whole mask. The reboot button sends nothing
 * itself and only raises RebootTriggered, and it stays disabled until an owner sets ComConnected
 * to true. Tooltips are attached in the Load handler, after the constructor has built every
 * control through InitializeComponent.
 */
using System;
using System.ComponentModel;
using GenericUILib;

namespace TerminalUI
{
    /// <summary>
    /// This is a tool window whose buttons send fixed text commands through GeneralLib.SendData.
    /// </summary>
    public class CommandPalette : System.Windows.Forms.Form
    {
        #region Constructor
        /// <summary>
        /// InitializeComponent runs here, before any handler, property or tooltip code can touch
        /// the button fields it creates.
        /// </summary>
        public CommandPalette()
        {
            InitializeComponent();
        }
        #endregion
        #region Relays
        /// <summary>
        /// Updates whether or not the reboot button is enabled, to only allow this function while in a com connection.
        /// </summary>
        public bool ComConnected
        {
            // The setter only toggles the button. The button starts disabled, so reboot stays
            // unavailable until a caller passes true.
            set => rebootBtn.Enabled = value;
        }

        /// <summary>
        /// Triggers the CommandPalette to disconnect when the device reboots.
        /// </summary>
        public event Action RebootTriggered;
        #endregion
        #region Properties
        /// <summary>
        /// setting this property minimizes/restores.
        /// </summary>
        public bool Minimized
        {
            // Reports true only for the Minimized state, so a Maximized window reads as false.
            get => WindowState == System.Windows.Forms.FormWindowState.Minimized;
            // Passing false always restores to Normal and never to Maximized.
            set => WindowState = value ? System.Windows.Forms.FormWindowState.Minimized : System.Windows.Forms.FormWindowState.Normal;
        }
        #endregion
        /// <summary>
        /// Attaches an info-icon tooltip to eight buttons through SetToolTip. The echo-off button,
        /// the timestamp, satellite info and CAN On/Off pairs, and both bridge buttons get no
        /// tooltip.
        /// </summary>
        public void PopulateToolTips()
        {
            echoBtn.SetToolTip("Echo the commands from the Toolbox, and log on the terminal tab.",(System.Windows.Forms.ToolTipIcon.Info));
            dumpOutputBtn.SetToolTip("Enables all debug output tags on the connected device.", (System.Windows.Forms.ToolTipIcon.Info));
            clearDebugOutBtn.SetToolTip("Disables all debug tags, with out requiring an ID Request.", (System.Windows.Forms.ToolTipIcon.Info));
            enableDebugBtn.SetToolTip("Enables Debug Output through streaming over com port.", (System.Windows.Forms.ToolTipIcon.Info));
            bluetoothDebugEnableBtn.SetToolTip("Enables Debug Output through streaming over BlueTooth.", (System.Windows.Forms.ToolTipIcon.Info));
            saveBtn.SetToolTip("Saves device settings to the device, so it will remember upon startup.", (System.Windows.Forms.ToolTipIcon.Info));
            rebootBtn.SetToolTip("Restarts the device, while ignoring normal turn off methods like saving, only accessible through COM.", (System.Windows.Forms.ToolTipIcon.Info));
            clearSavedBtn.SetToolTip("Clears the saved commands located in the terminal tab.", (System.Windows.Forms.ToolTipIcon.Info));
        }

        /// <summary>
        /// If no sender is registered, the command is silently dropped.
        /// </summary>
        private void SendCmd(string cmd) => GeneralLib.SendData?.Invoke(cmd);

        /// <summary>
        /// Sends a bare keyword with no argument, unlike the On/Off pairs further down, which end
        /// in ,1 or ,0.
        /// </summary>
        private void EnableDebugBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$DEBUG_ENABLED");
        }

        /// <summary>
        /// Unlike the USB command, this one carries a sub-keyword and a value. Neither debug enable
        /// button has a matching disable button in this window.
        /// </summary>
        private void BluetoothDebugEnableBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BT,DEBUG_ENABLED,1");
        }

        private void DumpOutputBtn_Click(object sender, EventArgs e)
        {   // enable all
            // This sets all 32 tag bits. Like the "Nothing" button, it does not update
            // GeneralLib.debugOptions, so a later CAN enable re-sends the stored mask instead of
            // this one.
            SendCmd("$DEBUG_OUT,0xFFFFFFFF");
        }

        /// <summary>
        /// Sends a zero mask, which clears every tag on the device. GeneralLib.debugOptions keeps
        /// its bits, so the next CAN enable turns the stored tags back on.
        /// </summary>
        private void ClearDebugOutBtn_Click(object sender, EventArgs e)
        {   // disable all
            SendCmd("$DEBUG_OUT,0");
        }

        /// <summary>
        /// Echo, log timestamps, satellite info and bridge each use a pair of handlers that send
        /// the same keyword, with 1 to switch it on and 0 to switch it off.
        /// </summary>
        private void EchoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$ECHO,1");
        }

        private void DisableEchoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$ECHO,0");
        }

        private void EnableLogTimeStampsBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$LOGTIMESTAMP,1");
        }

        private void DisableLogTimeStampsBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$LOGTIMESTAMP,0");
        }

        private void EnableSatInfoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SATINFO,1");
        }

        private void DisableSatInfoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SATINFO,0");
        }

        private void EnableCanOutputBtn_Click(object sender, EventArgs e)
        {
            // Output is switched on first, and the tag mask is updated afterwards.
            SendCmd("$CANOUTPUT,1");
            // then update debug output tags to include CAN pb message
            GeneralLib.debugOptions |= (1 << 0) | (1 << 12);
            // The whole stored mask is re-sent, so the device receives every tag kept in
            // debugOptions and not just the two added here. Interpolation writes it in decimal, so
            // 0x1005 goes out as "$DEBUG_OUT,4101".
            SendCmd($"$DEBUG_OUT,{GeneralLib.debugOptions}");
        }

        private void DisableCanOutput_Click(object sender, EventArgs e)
        {
            // Only output is switched off. debugOptions and the device's debug tags stay as they
            // were.
            SendCmd("$CANOUTPUT,0");
        }
        private void RebootBtn_Click(object sender, EventArgs e)
        {
            // No command is sent from here. Subscribers carry out the reboot and disconnect, and
            // if there are none, the click does nothing.
            RebootTriggered?.Invoke();
        }
        /// <summary>
        /// Sends $SAVE with no argument and changes no local state.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SAVE");
        }

        private void EnableBridgeBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BRIDGEENABLE,1");
        }

        private void DisableBridgeBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BRIDGEENABLE,0");
        }
        private void CommandPalette_Load(object sender, EventArgs e)
        {
            // Tooltips are set on Load, after InitializeComponent has created the buttons.
            PopulateToolTips();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base Form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the null check in Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// Builds the three group boxes with their buttons and labels and wires each Click to its
        /// handler, except clearSavedBtn, which gets no Click handler here. Layout is suspended on
        /// the form and on each group box while children are added, then resumed once at the end.
        /// AutoScaleMode None keeps the pixel positions fixed, and MinimumSize 300x450 leaves room
        /// for the 284x411 client area plus the window borders.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceOutputCommandsGroupbox = new System.Windows.Forms.GroupBox();
            this.enableDebugBtn = new System.Windows.Forms.Button();
            this.bluetoothDebugEnableBtn = new System.Windows.Forms.Button();
            this.debugOutputLabel = new System.Windows.Forms.Label();
            this.dumpOutputBtn = new System.Windows.Forms.Button();
            this.canOuputLabel = new System.Windows.Forms.Label();
            this.echoBtn = new System.Windows.Forms.Button();
            this.disableCanOutput = new System.Windows.Forms.Button();
            this.disableEchoBtn = new System.Windows.Forms.Button();
            this.enableCanOutputBtn = new System.Windows.Forms.Button();
            this.clearDebugOutBtn = new System.Windows.Forms.Button();
            this.extendedSatInfoLabel = new System.Windows.Forms.Label();
            this.echoModeLabel = new System.Windows.Forms.Label();
            this.logTimestampLabel = new System.Windows.Forms.Label();
            this.enableLogTimeStampsBtn = new System.Windows.Forms.Button();
            this.disableSatInfoBtn = new System.Windows.Forms.Button();
            this.disableLogTimeStampsBtn = new System.Windows.Forms.Button();
            this.enableSatInfoBtn = new System.Windows.Forms.Button();
            this.clearSavedBtn = new System.Windows.Forms.Button();
            this.terminalOptionsGroupbox = new System.Windows.Forms.GroupBox();
            this.deviceSettingCommands = new System.Windows.Forms.GroupBox();
            this.ls_brigeEnableDisable = new System.Windows.Forms.Label();
            this.disableBridgeBtn = new System.Windows.Forms.Button();
            this.enableBridgeBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.rebootBtn = new System.Windows.Forms.Button();
            this.deviceOutputCommandsGroupbox.SuspendLayout();
            this.terminalOptionsGroupbox.SuspendLayout();
            this.deviceSettingCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceOutputCommandsGroupbox
            // 
            this.deviceOutputCommandsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableDebugBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.bluetoothDebugEnableBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.debugOutputLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.dumpOutputBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.canOuputLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.echoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableCanOutput);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableEchoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableCanOutputBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.clearDebugOutBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.extendedSatInfoLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.echoModeLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.logTimestampLabel);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableLogTimeStampsBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableSatInfoBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.disableLogTimeStampsBtn);
            this.deviceOutputCommandsGroupbox.Controls.Add(this.enableSatInfoBtn);
            this.deviceOutputCommandsGroupbox.Location = new System.Drawing.Point(6, 2);
            this.deviceOutputCommandsGroupbox.Name = "deviceOutputCommandsGroupbox";
            this.deviceOutputCommandsGroupbox.Size = new System.Drawing.Size(272, 239);
            this.deviceOutputCommandsGroupbox.TabIndex = 27;
            this.deviceOutputCommandsGroupbox.TabStop = false;
            this.deviceOutputCommandsGroupbox.Text = "Device Output";
            // 
            // enableDebugBtn
            // 
            this.enableDebugBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableDebugBtn.Location = new System.Drawing.Point(13, 22);
            this.enableDebugBtn.Margin = new System.Windows.Forms.Padding(4);
            this.enableDebugBtn.Name = "enableDebugBtn";
            this.enableDebugBtn.Size = new System.Drawing.Size(248, 24);
            this.enableDebugBtn.TabIndex = 25;
            this.enableDebugBtn.Text = "Enable USB Debug Output";
            this.enableDebugBtn.UseVisualStyleBackColor = true;
            this.enableDebugBtn.Click += new System.EventHandler(this.EnableDebugBtn_Click);
            // 
            // bluetoothDebugEnableBtn
            // 
            this.bluetoothDebugEnableBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bluetoothDebugEnableBtn.Location = new System.Drawing.Point(13, 52);
            this.bluetoothDebugEnableBtn.Margin = new System.Windows.Forms.Padding(4);
            this.bluetoothDebugEnableBtn.Name = "bluetoothDebugEnableBtn";
            this.bluetoothDebugEnableBtn.Size = new System.Drawing.Size(248, 24);
            this.bluetoothDebugEnableBtn.TabIndex = 26;
            this.bluetoothDebugEnableBtn.Text = "Enable Bluetooth Debug Output";
            this.bluetoothDebugEnableBtn.UseVisualStyleBackColor = true;
            this.bluetoothDebugEnableBtn.Click += new System.EventHandler(this.BluetoothDebugEnableBtn_Click);
            // 
            // debugOutputLabel
            // 
            this.debugOutputLabel.Location = new System.Drawing.Point(13, 85);
            this.debugOutputLabel.Name = "debugOutputLabel";
            this.debugOutputLabel.Size = new System.Drawing.Size(114, 22);
            this.debugOutputLabel.TabIndex = 13;
            this.debugOutputLabel.Text = "Debug Output:";
            this.debugOutputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dumpOutputBtn
            // 
            this.dumpOutputBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dumpOutputBtn.Location = new System.Drawing.Point(133, 84);
            this.dumpOutputBtn.Margin = new System.Windows.Forms.Padding(4);
            this.dumpOutputBtn.Name = "dumpOutputBtn";
            this.dumpOutputBtn.Size = new System.Drawing.Size(60, 24);
            this.dumpOutputBtn.TabIndex = 0;
            this.dumpOutputBtn.Text = "All";
            this.dumpOutputBtn.UseVisualStyleBackColor = true;
            this.dumpOutputBtn.Click += new System.EventHandler(this.DumpOutputBtn_Click);
            // 
            // canOuputLabel
            // 
            this.canOuputLabel.Location = new System.Drawing.Point(13, 209);
            this.canOuputLabel.Name = "canOuputLabel";
            this.canOuputLabel.Size = new System.Drawing.Size(114, 22);
            this.canOuputLabel.TabIndex = 24;
            this.canOuputLabel.Text = "CAN Output:";
            this.canOuputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // echoBtn
            // 
            this.echoBtn.Location = new System.Drawing.Point(133, 115);
            this.echoBtn.Name = "echoBtn";
            this.echoBtn.Size = new System.Drawing.Size(60, 24);
            this.echoBtn.TabIndex = 9;
            this.echoBtn.Text = "On";
            this.echoBtn.UseVisualStyleBackColor = true;
            this.echoBtn.Click += new System.EventHandler(this.EchoBtn_Click);
            // 
            // disableCanOutput
            // 
            this.disableCanOutput.Location = new System.Drawing.Point(201, 208);
            this.disableCanOutput.Name = "disableCanOutput";
            this.disableCanOutput.Size = new System.Drawing.Size(60, 24);
            this.disableCanOutput.TabIndex = 23;
            this.disableCanOutput.Text = "Off";
            this.disableCanOutput.UseVisualStyleBackColor = true;
            this.disableCanOutput.Click += new System.EventHandler(this.DisableCanOutput_Click);
            // 
            // disableEchoBtn
            // 
            this.disableEchoBtn.Location = new System.Drawing.Point(201, 115);
            this.disableEchoBtn.Name = "disableEchoBtn";
            this.disableEchoBtn.Size = new System.Drawing.Size(60, 24);
            this.disableEchoBtn.TabIndex = 10;
            this.disableEchoBtn.Text = "Off";
            this.disableEchoBtn.UseVisualStyleBackColor = true;
            this.disableEchoBtn.Click += new System.EventHandler(this.DisableEchoBtn_Click);
            // 
            // enableCanOutputBtn
            // 
            this.enableCanOutputBtn.Location = new System.Drawing.Point(133, 208);
            this.enableCanOutputBtn.Name = "enableCanOutputBtn";
            this.enableCanOutputBtn.Size = new System.Drawing.Size(60, 24);
            this.enableCanOutputBtn.TabIndex = 22;
            this.enableCanOutputBtn.Text = "On";
            this.enableCanOutputBtn.UseVisualStyleBackColor = true;
            this.enableCanOutputBtn.Click += new System.EventHandler(this.EnableCanOutputBtn_Click);
            // 
            // clearDebugOutBtn
            // 
            this.clearDebugOutBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearDebugOutBtn.Location = new System.Drawing.Point(201, 84);
            this.clearDebugOutBtn.Margin = new System.Windows.Forms.Padding(4);
            this.clearDebugOutBtn.Name = "clearDebugOutBtn";
            this.clearDebugOutBtn.Size = new System.Drawing.Size(60, 24);
            this.clearDebugOutBtn.TabIndex = 12;
            this.clearDebugOutBtn.Text = "Nothing";
            this.clearDebugOutBtn.UseVisualStyleBackColor = true;
            this.clearDebugOutBtn.Click += new System.EventHandler(this.ClearDebugOutBtn_Click);
            // 
            // extendedSatInfoLabel
            // 
            this.extendedSatInfoLabel.Location = new System.Drawing.Point(7, 178);
            this.extendedSatInfoLabel.Name = "extendedSatInfoLabel";
            this.extendedSatInfoLabel.Size = new System.Drawing.Size(122, 22);
            this.extendedSatInfoLabel.TabIndex = 20;
            this.extendedSatInfoLabel.Text = "Extended Sat Info:";
            this.extendedSatInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // echoModeLabel
            // 
            this.echoModeLabel.Location = new System.Drawing.Point(13, 116);
            this.echoModeLabel.Name = "echoModeLabel";
            this.echoModeLabel.Size = new System.Drawing.Size(114, 22);
            this.echoModeLabel.TabIndex = 14;
            this.echoModeLabel.Text = "Echo Mode:";
            this.echoModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // logTimestampLabel
            // 
            this.logTimestampLabel.Location = new System.Drawing.Point(13, 147);
            this.logTimestampLabel.Name = "logTimestampLabel";
            this.logTimestampLabel.Size = new System.Drawing.Size(114, 22);
            this.logTimestampLabel.TabIndex = 19;
            this.logTimestampLabel.Text = "Log Timestamps:";
            this.logTimestampLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // enableLogTimeStampsBtn
            // 
            this.enableLogTimeStampsBtn.Location = new System.Drawing.Point(133, 146);
            this.enableLogTimeStampsBtn.Name = "enableLogTimeStampsBtn";
            this.enableLogTimeStampsBtn.Size = new System.Drawing.Size(60, 24);
            this.enableLogTimeStampsBtn.TabIndex = 15;
            this.enableLogTimeStampsBtn.Text = "On";
            this.enableLogTimeStampsBtn.UseVisualStyleBackColor = true;
            this.enableLogTimeStampsBtn.Click += new System.EventHandler(this.EnableLogTimeStampsBtn_Click);
            // 
            // disableSatInfoBtn
            // 
            this.disableSatInfoBtn.Location = new System.Drawing.Point(201, 177);
            this.disableSatInfoBtn.Name = "disableSatInfoBtn";
            this.disableSatInfoBtn.Size = new System.Drawing.Size(60, 24);
            this.disableSatInfoBtn.TabIndex = 18;
            this.disableSatInfoBtn.Text = "Off";
            this.disableSatInfoBtn.UseVisualStyleBackColor = true;
            this.disableSatInfoBtn.Click += new System.EventHandler(this.DisableSatInfoBtn_Click);
            // 
            // disableLogTimeStampsBtn
            // 
            this.disableLogTimeStampsBtn.Location = new System.Drawing.Point(201, 146);
            this.disableLogTimeStampsBtn.Name = "disableLogTimeStampsBtn";
            this.disableLogTimeStampsBtn.Size = new System.Drawing.Size(60, 24);
            this.disableLogTimeStampsBtn.TabIndex = 16;
            this.disableLogTimeStampsBtn.Text = "Off";
            this.disableLogTimeStampsBtn.UseVisualStyleBackColor = true;
            this.disableLogTimeStampsBtn.Click += new System.EventHandler(this.DisableLogTimeStampsBtn_Click);
            // 
            // enableSatInfoBtn
            // 
            this.enableSatInfoBtn.Location = new System.Drawing.Point(133, 177);
            this.enableSatInfoBtn.Name = "enableSatInfoBtn";
            this.enableSatInfoBtn.Size = new System.Drawing.Size(60, 24);
            this.enableSatInfoBtn.TabIndex = 17;
            this.enableSatInfoBtn.Text = "On";
            this.enableSatInfoBtn.UseVisualStyleBackColor = true;
            this.enableSatInfoBtn.Click += new System.EventHandler(this.EnableSatInfoBtn_Click);
            // 
            // clearSavedBtn
            // 
            this.clearSavedBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearSavedBtn.Location = new System.Drawing.Point(16, 22);
            this.clearSavedBtn.Margin = new System.Windows.Forms.Padding(4);
            this.clearSavedBtn.Name = "clearSavedBtn";
            this.clearSavedBtn.Size = new System.Drawing.Size(245, 24);
            this.clearSavedBtn.TabIndex = 28;
            this.clearSavedBtn.Text = "Clear All Saved Commands";
            this.clearSavedBtn.UseVisualStyleBackColor = true;
            // 
            // terminalOptionsGroupbox
            // 
            this.terminalOptionsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalOptionsGroupbox.Controls.Add(this.clearSavedBtn);
            this.terminalOptionsGroupbox.Location = new System.Drawing.Point(6, 353);
            this.terminalOptionsGroupbox.Name = "terminalOptionsGroupbox";
            this.terminalOptionsGroupbox.Size = new System.Drawing.Size(272, 52);
            this.terminalOptionsGroupbox.TabIndex = 29;
            this.terminalOptionsGroupbox.TabStop = false;
            this.terminalOptionsGroupbox.Text = "Terminal Options";
            // 
            // deviceSettingCommands
            // 
            this.deviceSettingCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceSettingCommands.Controls.Add(this.ls_brigeEnableDisable);
            this.deviceSettingCommands.Controls.Add(this.disableBridgeBtn);
            this.deviceSettingCommands.Controls.Add(this.enableBridgeBtn);
            this.deviceSettingCommands.Controls.Add(this.saveBtn);
            this.deviceSettingCommands.Controls.Add(this.rebootBtn);
            this.deviceSettingCommands.Location = new System.Drawing.Point(6, 243);
            this.deviceSettingCommands.Name = "deviceSettingCommands";
            this.deviceSettingCommands.Size = new System.Drawing.Size(272, 105);
            this.deviceSettingCommands.TabIndex = 30;
            this.deviceSettingCommands.TabStop = false;
            this.deviceSettingCommands.Text = "Device Options";
            // 
            // ls_brigeEnableDisable
            // 
            this.ls_brigeEnableDisable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ls_brigeEnableDisable.Location = new System.Drawing.Point(16, 18);
            this.ls_brigeEnableDisable.Name = "ls_brigeEnableDisable";
            this.ls_brigeEnableDisable.Size = new System.Drawing.Size(111, 22);
            this.ls_brigeEnableDisable.TabIndex = 20;
            this.ls_brigeEnableDisable.Text = "Bridge:";
            this.ls_brigeEnableDisable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // disableBridgeBtn
            // 
            this.disableBridgeBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disableBridgeBtn.Location = new System.Drawing.Point(201, 17);
            this.disableBridgeBtn.Name = "disableBridgeBtn";
            this.disableBridgeBtn.Size = new System.Drawing.Size(60, 24);
            this.disableBridgeBtn.TabIndex = 19;
            this.disableBridgeBtn.Text = "Disable";
            this.disableBridgeBtn.UseVisualStyleBackColor = true;
            this.disableBridgeBtn.Click += new System.EventHandler(this.DisableBridgeBtn_Click);
            // 
            // enableBridgeBtn
            // 
            this.enableBridgeBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableBridgeBtn.Location = new System.Drawing.Point(133, 17);
            this.enableBridgeBtn.Name = "enableBridgeBtn";
            this.enableBridgeBtn.Size = new System.Drawing.Size(60, 24);
            this.enableBridgeBtn.TabIndex = 18;
            this.enableBridgeBtn.Text = "Enable";
            this.enableBridgeBtn.UseVisualStyleBackColor = true;
            this.enableBridgeBtn.Click += new System.EventHandler(this.EnableBridgeBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(16, 46);
            this.saveBtn.Margin = new System.Windows.Forms.Padding(4);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(245, 24);
            this.saveBtn.TabIndex = 5;
            this.saveBtn.Text = "Save Config";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // rebootBtn
            // 
            this.rebootBtn.Enabled = false;
            this.rebootBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rebootBtn.Location = new System.Drawing.Point(16, 75);
            this.rebootBtn.Margin = new System.Windows.Forms.Padding(4);
            this.rebootBtn.Name = "rebootBtn";
            this.rebootBtn.Size = new System.Drawing.Size(245, 24);
            this.rebootBtn.TabIndex = 4;
            this.rebootBtn.Text = "Reboot Device";
            this.rebootBtn.UseVisualStyleBackColor = true;
            this.rebootBtn.Click += new System.EventHandler(this.RebootBtn_Click);
            // 
            // CommandPalette
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 411);
            this.Controls.Add(this.deviceSettingCommands);
            this.Controls.Add(this.terminalOptionsGroupbox);
            this.Controls.Add(this.deviceOutputCommandsGroupbox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "CommandPalette";
            this.Text = "Command Palette";
            this.Load += new System.EventHandler(this.CommandPalette_Load);
            this.deviceOutputCommandsGroupbox.ResumeLayout(false);
            this.terminalOptionsGroupbox.ResumeLayout(false);
            this.deviceSettingCommands.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Controls created in InitializeComponent. Every one is private except clearSavedBtn.
        /// </summary>
        private System.Windows.Forms.GroupBox deviceOutputCommandsGroupbox;
        private System.Windows.Forms.Label debugOutputLabel;
        private System.Windows.Forms.Button dumpOutputBtn;
        private System.Windows.Forms.Label canOuputLabel;
        private System.Windows.Forms.Button echoBtn;
        private System.Windows.Forms.Button disableCanOutput;
        private System.Windows.Forms.Button disableEchoBtn;
        private System.Windows.Forms.Button enableCanOutputBtn;
        private System.Windows.Forms.Button clearDebugOutBtn;
        private System.Windows.Forms.Label extendedSatInfoLabel;
        private System.Windows.Forms.Label echoModeLabel;
        private System.Windows.Forms.Label logTimestampLabel;
        private System.Windows.Forms.Button enableLogTimeStampsBtn;
        private System.Windows.Forms.Button disableSatInfoBtn;
        private System.Windows.Forms.Button disableLogTimeStampsBtn;
        private System.Windows.Forms.Button enableSatInfoBtn;
        /// <summary>
        /// Declared internal, unlike the rest, so other code in the same assembly can reach this
        /// button and attach its own handler.
        /// </summary>
        internal System.Windows.Forms.Button clearSavedBtn;
        private System.Windows.Forms.GroupBox terminalOptionsGroupbox;
        private System.Windows.Forms.Button enableDebugBtn;
        private System.Windows.Forms.Button bluetoothDebugEnableBtn;
        private System.Windows.Forms.GroupBox deviceSettingCommands;
        private System.Windows.Forms.Button rebootBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Label ls_brigeEnableDisable;
        private System.Windows.Forms.Button disableBridgeBtn;
        private System.Windows.Forms.Button enableBridgeBtn;
        #endregion
    }
}
