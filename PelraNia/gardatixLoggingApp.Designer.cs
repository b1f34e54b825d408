using static GenericUILib.PositionForms;

namespace PelraNia
{
    partial class gardatixLoggingApp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(gardatixLoggingApp));
            this.uiStatusStrip = new System.Windows.Forms.StatusStrip();
            this.stripConnectionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripConnectionIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.runTimeStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripOverflowIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripLinesPerSecondDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripCharsPerSecondDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.linesToProcessStrip = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripWhiteSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.activeModeIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.terminalLoggingIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.loggingLightIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripBaudRateDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.infoTooltip = new System.Windows.Forms.ToolTip();
            this.warningTooltip = new System.Windows.Forms.ToolTip();
            this.drawScreenTimer = new System.Windows.Forms.Timer();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.uiTabControl = new System.Windows.Forms.TabControl();
            this.machineInformationTab = new GenericUILib.ToolboxTabPage();
            this.machineInfoControl1 = new DeviceUpdateUI.DeviceUpdateControl();
            this.terminalTab = new GenericUILib.ToolboxTabPage();
            this.terminalControl1 = new TerminalUI.TerminalControl();
            this.diagnosticsTab = new GenericUILib.ToolboxTabPage();
            this.diagnosticControl1 = new GPSDiagnosticUI.DiagnosticControl();
            this.devTab = new GenericUILib.ToolboxTabPage();
            this.devControl1 = new DevUI.DevControl();
            this.ntripTab = new GenericUILib.ToolboxTabPage();
            this.ntripControl1 = new NtripUI.NTRIPControl();
            this.sfbTab = new GenericUILib.ToolboxTabPage();
            this.sfbControl1 = new SFBUI.SFBControl();
            this.bridgeDiagnosticTab = new GenericUILib.ToolboxTabPage();
            this.bridgeDiagnostic1 = new GenericUILib.BridgeDiagnostic();
            this.canParserTab = new GenericUILib.ToolboxTabPage();
            this.canParser1 = new CanParserUI.CanParser();
            this.aboutUsTab = new GenericUILib.ToolboxTabPage();
            this.aboutContol1 = new AboutUI.AboutControl();
            this.thingStreamTabPage = new GenericUILib.ToolboxTabPage();
            this.thingStreamControl1 = new PointPerfectUI.ThingStreamControl();
            this.searchPage = new GenericUILib.ToolboxTabPage();
            this.logFinder1 = new LogSearchUI.LogFinder();
            this.connectionToolstrip = new System.Windows.Forms.ToolStrip();
            this.helpBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.connectionDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.connectBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.connectStatusTextbox = new System.Windows.Forms.ToolStripTextBox();
            this.restartCRGBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsDialogBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedStatisticsBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.crashHelperEnableButton = new System.Windows.Forms.ToolStripButton();
            this.uiStatusStrip.SuspendLayout();
            this.uiTabControl.SuspendLayout();
            this.machineInformationTab.SuspendLayout();
            this.terminalTab.SuspendLayout();
            this.diagnosticsTab.SuspendLayout();
            this.devTab.SuspendLayout();
            this.ntripTab.SuspendLayout();
            this.sfbTab.SuspendLayout();
            this.bridgeDiagnosticTab.SuspendLayout();
            this.canParserTab.SuspendLayout();
            this.aboutUsTab.SuspendLayout();
            this.thingStreamTabPage.SuspendLayout();
            this.searchPage.SuspendLayout();
            this.connectionToolstrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiStatusStrip
            // 
            this.uiStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.uiStatusStrip.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.uiStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripConnectionLabel,
            this.stripConnectionIndicator,
            this.runTimeStatus,
            this.toolStripStatusLabel2,
            this.stripOverflowIndicator,
            this.stripLinesPerSecondDisplay,
            this.stripCharsPerSecondDisplay,
            this.linesToProcessStrip,
            this.stripWhiteSpace,
            this.activeModeIndicator,
            this.terminalLoggingIndicator,
            this.loggingLightIndicator,
            this.stripBaudRateDisplay});
            this.uiStatusStrip.Location = new System.Drawing.Point(0, 537);
            this.uiStatusStrip.Name = "uiStatusStrip";
            this.uiStatusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.uiStatusStrip.ShowItemToolTips = true;
            this.uiStatusStrip.Size = new System.Drawing.Size(884, 24);
            this.uiStatusStrip.SizingGrip = false;
            this.uiStatusStrip.TabIndex = 3;
            this.uiStatusStrip.Text = "statusStrip1";
            // 
            // stripConnectionLabel
            // 
            this.stripConnectionLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripConnectionLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripConnectionLabel.Name = "stripConnectionLabel";
            this.stripConnectionLabel.Size = new System.Drawing.Size(76, 19);
            this.stripConnectionLabel.Text = "Connection:";
            // 
            // stripConnectionIndicator
            // 
            this.stripConnectionIndicator.BackColor = System.Drawing.Color.Yellow;
            this.stripConnectionIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripConnectionIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripConnectionIndicator.Name = "stripConnectionIndicator";
            this.stripConnectionIndicator.Size = new System.Drawing.Size(20, 19);
            this.stripConnectionIndicator.Text = "   ";
            // 
            // runTimeStatus
            // 
            this.runTimeStatus.AutoSize = false;
            this.runTimeStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.runTimeStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.runTimeStatus.Name = "runTimeStatus";
            this.runTimeStatus.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.runTimeStatus.Size = new System.Drawing.Size(100, 19);
            this.runTimeStatus.Text = " 0 s";
            this.runTimeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(62, 19);
            this.toolStripStatusLabel2.Text = "Overflow:";
            // 
            // stripOverflowIndicator
            // 
            this.stripOverflowIndicator.BackColor = System.Drawing.Color.Yellow;
            this.stripOverflowIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripOverflowIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripOverflowIndicator.Name = "stripOverflowIndicator";
            this.stripOverflowIndicator.Size = new System.Drawing.Size(20, 19);
            this.stripOverflowIndicator.Text = "   ";
            // 
            // stripLinesPerSecondDisplay
            // 
            this.stripLinesPerSecondDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripLinesPerSecondDisplay.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripLinesPerSecondDisplay.Name = "stripLinesPerSecondDisplay";
            this.stripLinesPerSecondDisplay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.stripLinesPerSecondDisplay.Size = new System.Drawing.Size(51, 19);
            this.stripLinesPerSecondDisplay.Text = "Lps: 0";
            // 
            // stripCharsPerSecondDisplay
            // 
            this.stripCharsPerSecondDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripCharsPerSecondDisplay.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripCharsPerSecondDisplay.Name = "stripCharsPerSecondDisplay";
            this.stripCharsPerSecondDisplay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.stripCharsPerSecondDisplay.Size = new System.Drawing.Size(53, 19);
            this.stripCharsPerSecondDisplay.Text = "Cps: 0";
            // 
            // linesToProcessStrip
            // 
            this.linesToProcessStrip.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.linesToProcessStrip.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.linesToProcessStrip.Name = "linesToProcessStrip";
            this.linesToProcessStrip.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.linesToProcessStrip.Size = new System.Drawing.Size(73, 19);
            this.linesToProcessStrip.Text = "Process: 0";
            // 
            // stripWhiteSpace
            // 
            this.stripWhiteSpace.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripWhiteSpace.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.stripWhiteSpace.Name = "stripWhiteSpace";
            this.stripWhiteSpace.Size = new System.Drawing.Size(148, 19);
            this.stripWhiteSpace.Spring = true;
            this.stripWhiteSpace.Click += new System.EventHandler(this.stripWhiteSpace_Click);
            // 
            // activeModeIndicator
            // 
            this.activeModeIndicator.AutoSize = false;
            this.activeModeIndicator.BackColor = System.Drawing.Color.LightGreen;
            this.activeModeIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.activeModeIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.activeModeIndicator.Name = "activeModeIndicator";
            this.activeModeIndicator.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.activeModeIndicator.Size = new System.Drawing.Size(100, 19);
            this.activeModeIndicator.Text = "Active";
            this.activeModeIndicator.ToolTipText = "Click on the orange \'Passive\' bar or green \'Active\' bar to toggle between passive" +
    " and active mode.\r\nYou can find out more about Passive and Active mode on the Abo" +
    "ut Page";
            this.activeModeIndicator.Click += new System.EventHandler(this.ActiveModeIndicator_Click);
            // 
            // terminalLoggingIndicator
            // 
            this.terminalLoggingIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.terminalLoggingIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.terminalLoggingIndicator.Name = "terminalLoggingIndicator";
            this.terminalLoggingIndicator.Size = new System.Drawing.Size(58, 19);
            this.terminalLoggingIndicator.Text = "Logging:";
            // 
            // loggingLightIndicator
            // 
            this.loggingLightIndicator.BackColor = System.Drawing.Color.Gray;
            this.loggingLightIndicator.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.loggingLightIndicator.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.loggingLightIndicator.Name = "loggingLightIndicator";
            this.loggingLightIndicator.Size = new System.Drawing.Size(20, 19);
            this.loggingLightIndicator.Text = "   ";
            // 
            // stripBaudRateDisplay
            // 
            this.stripBaudRateDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stripBaudRateDisplay.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.stripBaudRateDisplay.Name = "stripBaudRateDisplay";
            this.stripBaudRateDisplay.Size = new System.Drawing.Size(80, 19);
            this.stripBaudRateDisplay.Text = "Baud: 460800";
            // 
            // infoTooltip
            // 
            this.infoTooltip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // warningTooltip
            // 
            this.warningTooltip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // drawScreenTimer
            // 
            this.drawScreenTimer.Enabled = true;
            this.drawScreenTimer.Tick += new System.EventHandler(this.drawScreenTimer_Tick);
            // 
            // uiTabControl
            // 
            this.uiTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTabControl.Controls.Add(this.machineInformationTab);
            this.uiTabControl.Controls.Add(this.terminalTab);
            this.uiTabControl.Controls.Add(this.diagnosticsTab);
            this.uiTabControl.Controls.Add(this.devTab);
            this.uiTabControl.Controls.Add(this.ntripTab);
            this.uiTabControl.Controls.Add(this.sfbTab);
            this.uiTabControl.Controls.Add(this.bridgeDiagnosticTab);
            this.uiTabControl.Controls.Add(this.canParserTab);
            this.uiTabControl.Controls.Add(this.aboutUsTab);
            this.uiTabControl.Controls.Add(this.thingStreamTabPage);
            this.uiTabControl.Controls.Add(this.searchPage);
            this.uiTabControl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.uiTabControl.Location = new System.Drawing.Point(0, 2);
            this.uiTabControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTabControl.Name = "uiTabControl";
            this.uiTabControl.Padding = new System.Drawing.Point(10, 4);
            this.uiTabControl.SelectedIndex = 0;
            this.uiTabControl.Size = new System.Drawing.Size(884, 504);
            this.uiTabControl.TabIndex = 0;
            this.uiTabControl.SelectedIndexChanged += new System.EventHandler(this.uiTabControl_SelectedIndexChanged);
            this.uiTabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.UiTabControl_Deselecting);
            // 
            // machineInformationTab
            // 
            this.machineInformationTab.Controls.Add(this.machineInfoControl1);
            this.machineInformationTab.Font = new System.Drawing.Font("Arial", 9.75F);
            this.machineInformationTab.Location = new System.Drawing.Point(4, 30);
            this.machineInformationTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.machineInformationTab.Name = "machineInformationTab";
            this.machineInformationTab.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.machineInformationTab.Size = new System.Drawing.Size(876, 470);
            this.machineInformationTab.TabIndex = 3;
            this.machineInformationTab.Text = "Device Update";
            this.machineInformationTab.UseVisualStyleBackColor = true;
            // 
            // machineInfoControl1
            // 
            this.machineInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineInfoControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.machineInfoControl1.Location = new System.Drawing.Point(4, 5);
            this.machineInfoControl1.Margin = new System.Windows.Forms.Padding(2);
            this.machineInfoControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.machineInfoControl1.Name = "machineInfoControl1";
            this.machineInfoControl1.Size = new System.Drawing.Size(868, 460);
            this.machineInfoControl1.TabIndex = 0;
            // 
            // terminalTab
            // 
            this.terminalTab.Controls.Add(this.terminalControl1);
            this.terminalTab.Font = new System.Drawing.Font("Arial", 9.75F);
            this.terminalTab.Location = new System.Drawing.Point(4, 30);
            this.terminalTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.terminalTab.Name = "terminalTab";
            this.terminalTab.Size = new System.Drawing.Size(876, 470);
            this.terminalTab.TabIndex = 7;
            this.terminalTab.Text = "Terminal";
            this.terminalTab.UseVisualStyleBackColor = true;
            // 
            // terminalControl1
            // 
            this.terminalControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.terminalControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terminalControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.terminalControl1.Location = new System.Drawing.Point(0, 0);
            this.terminalControl1.Margin = new System.Windows.Forms.Padding(2);
            this.terminalControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.terminalControl1.Name = "terminalControl1";
            this.terminalControl1.Size = new System.Drawing.Size(876, 470);
            this.terminalControl1.TabIndex = 0;
            // 
            // diagnosticsTab
            // 
            this.diagnosticsTab.Controls.Add(this.diagnosticControl1);
            this.diagnosticsTab.Location = new System.Drawing.Point(4, 30);
            this.diagnosticsTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.diagnosticsTab.Name = "diagnosticsTab";
            this.diagnosticsTab.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.diagnosticsTab.Size = new System.Drawing.Size(876, 470);
            this.diagnosticsTab.TabIndex = 1;
            this.diagnosticsTab.Text = "GPS Diagnostics";
            this.diagnosticsTab.UseVisualStyleBackColor = true;
            // 
            // diagnosticControl1
            // 
            this.diagnosticControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosticControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.diagnosticControl1.Location = new System.Drawing.Point(4, 5);
            this.diagnosticControl1.Margin = new System.Windows.Forms.Padding(6);
            this.diagnosticControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.diagnosticControl1.Name = "diagnosticControl1";
            this.diagnosticControl1.Size = new System.Drawing.Size(868, 460);
            this.diagnosticControl1.TabIndex = 0;
            // 
            // devTab
            // 
            this.devTab.Controls.Add(this.devControl1);
            this.devTab.Font = new System.Drawing.Font("Arial", 9.75F);
            this.devTab.Location = new System.Drawing.Point(4, 30);
            this.devTab.Margin = new System.Windows.Forms.Padding(6);
            this.devTab.Name = "devTab";
            this.devTab.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.devTab.Size = new System.Drawing.Size(876, 470);
            this.devTab.TabIndex = 2;
            this.devTab.Text = "Developer";
            this.devTab.UseVisualStyleBackColor = true;
            // 
            // devControl1
            // 
            this.devControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.devControl1.Location = new System.Drawing.Point(4, 5);
            this.devControl1.Margin = new System.Windows.Forms.Padding(6);
            this.devControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.devControl1.Name = "devControl1";
            this.devControl1.Size = new System.Drawing.Size(868, 460);
            this.devControl1.TabIndex = 0;
            // 
            // ntripTab
            // 
            this.ntripTab.Controls.Add(this.ntripControl1);
            this.ntripTab.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ntripTab.Location = new System.Drawing.Point(4, 30);
            this.ntripTab.Name = "ntripTab";
            this.ntripTab.Padding = new System.Windows.Forms.Padding(3);
            this.ntripTab.Size = new System.Drawing.Size(876, 470);
            this.ntripTab.TabIndex = 5;
            this.ntripTab.Text = "NTRIP";
            this.ntripTab.UseVisualStyleBackColor = true;
            // 
            // ntripControl1
            // 
            this.ntripControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ntripControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ntripControl1.Location = new System.Drawing.Point(3, 3);
            this.ntripControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ntripControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.ntripControl1.Name = "ntripControl1";
            this.ntripControl1.Size = new System.Drawing.Size(870, 464);
            this.ntripControl1.TabIndex = 0;
            // 
            // sfbTab
            // 
            this.sfbTab.Controls.Add(this.sfbControl1);
            this.sfbTab.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sfbTab.Location = new System.Drawing.Point(4, 30);
            this.sfbTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.sfbTab.Name = "sfbTab";
            this.sfbTab.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.sfbTab.Size = new System.Drawing.Size(876, 470);
            this.sfbTab.TabIndex = 10;
            this.sfbTab.Text = "SFB";
            this.sfbTab.UseVisualStyleBackColor = true;
            // 
            // sfbControl1
            // 
            this.sfbControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfbControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.sfbControl1.Location = new System.Drawing.Point(4, 5);
            this.sfbControl1.Margin = new System.Windows.Forms.Padding(6);
            this.sfbControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.sfbControl1.Name = "sfbControl1";
            this.sfbControl1.Size = new System.Drawing.Size(868, 460);
            this.sfbControl1.TabIndex = 2;
            // 
            // bridgeDiagnosticTab
            // 
            this.bridgeDiagnosticTab.Controls.Add(this.bridgeDiagnostic1);
            this.bridgeDiagnosticTab.Location = new System.Drawing.Point(4, 30);
            this.bridgeDiagnosticTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bridgeDiagnosticTab.Name = "bridgeDiagnosticTab";
            this.bridgeDiagnosticTab.Size = new System.Drawing.Size(876, 470);
            this.bridgeDiagnosticTab.TabIndex = 11;
            this.bridgeDiagnosticTab.Text = "Bridge Diagnostics";
            this.bridgeDiagnosticTab.UseVisualStyleBackColor = true;
            // 
            // bridgeDiagnostic1
            // 
            this.bridgeDiagnostic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bridgeDiagnostic1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.bridgeDiagnostic1.Location = new System.Drawing.Point(0, 0);
            this.bridgeDiagnostic1.Margin = new System.Windows.Forms.Padding(6);
            this.bridgeDiagnostic1.MinimumSize = new System.Drawing.Size(840, 440);
            this.bridgeDiagnostic1.Name = "bridgeDiagnostic1";
            this.bridgeDiagnostic1.Size = new System.Drawing.Size(876, 470);
            this.bridgeDiagnostic1.TabIndex = 0;
            // 
            // canParserTab
            // 
            this.canParserTab.Controls.Add(this.canParser1);
            this.canParserTab.Location = new System.Drawing.Point(4, 30);
            this.canParserTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.canParserTab.Name = "canParserTab";
            this.canParserTab.Size = new System.Drawing.Size(876, 470);
            this.canParserTab.TabIndex = 13;
            this.canParserTab.Text = "CAN Parser";
            this.canParserTab.UseVisualStyleBackColor = true;
            // 
            // canParser1
            // 
            this.canParser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.canParser1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.canParser1.Location = new System.Drawing.Point(0, 0);
            this.canParser1.Margin = new System.Windows.Forms.Padding(4);
            this.canParser1.MinimumSize = new System.Drawing.Size(840, 440);
            this.canParser1.Name = "canParser1";
            this.canParser1.Size = new System.Drawing.Size(876, 470);
            this.canParser1.TabIndex = 0;
            // 
            // aboutUsTab
            // 
            this.aboutUsTab.Controls.Add(this.aboutContol1);
            this.aboutUsTab.Location = new System.Drawing.Point(4, 30);
            this.aboutUsTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.aboutUsTab.Name = "aboutUsTab";
            this.aboutUsTab.Size = new System.Drawing.Size(876, 470);
            this.aboutUsTab.TabIndex = 9;
            this.aboutUsTab.Text = "About";
            this.aboutUsTab.UseVisualStyleBackColor = true;
            // 
            // aboutContol1
            // 
            this.aboutContol1.currVersion = "0.00.00";
            this.aboutContol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutContol1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.aboutContol1.Location = new System.Drawing.Point(0, 0);
            this.aboutContol1.Margin = new System.Windows.Forms.Padding(6);
            this.aboutContol1.MinimumSize = new System.Drawing.Size(840, 440);
            this.aboutContol1.Name = "aboutContol1";
            this.aboutContol1.newVersion = "Unknown";
            this.aboutContol1.Size = new System.Drawing.Size(876, 470);
            this.aboutContol1.TabIndex = 0;
            // 
            // thingStreamTabPage
            // 
            this.thingStreamTabPage.Controls.Add(this.thingStreamControl1);
            this.thingStreamTabPage.Location = new System.Drawing.Point(4, 30);
            this.thingStreamTabPage.Name = "thingStreamTabPage";
            this.thingStreamTabPage.Size = new System.Drawing.Size(876, 470);
            this.thingStreamTabPage.TabIndex = 14;
            this.thingStreamTabPage.Text = "Point Perfect";
            this.thingStreamTabPage.UseVisualStyleBackColor = true;
            // 
            // thingStreamControl1
            // 
            this.thingStreamControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thingStreamControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.thingStreamControl1.Location = new System.Drawing.Point(0, 0);
            this.thingStreamControl1.MinimumSize = new System.Drawing.Size(840, 440);
            this.thingStreamControl1.Name = "thingStreamControl1";
            this.thingStreamControl1.Size = new System.Drawing.Size(876, 470);
            this.thingStreamControl1.TabIndex = 0;
            // 
            // searchPage
            // 
            this.searchPage.Controls.Add(this.logFinder1);
            this.searchPage.Location = new System.Drawing.Point(4, 30);
            this.searchPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.searchPage.Name = "searchPage";
            this.searchPage.Size = new System.Drawing.Size(876, 470);
            this.searchPage.TabIndex = 12;
            this.searchPage.Text = "Search";
            this.searchPage.UseVisualStyleBackColor = true;
            // 
            // logFinder1
            // 
            this.logFinder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logFinder1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.logFinder1.Location = new System.Drawing.Point(0, 0);
            this.logFinder1.Margin = new System.Windows.Forms.Padding(6);
            this.logFinder1.Name = "logFinder1";
            this.logFinder1.Size = new System.Drawing.Size(876, 470);
            this.logFinder1.TabIndex = 0;
            // 
            // connectionToolstrip
            // 
            this.connectionToolstrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.connectionToolstrip.Font = new System.Drawing.Font("Arial", 9.75F);
            this.connectionToolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.connectionToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpBtn,
            this.toolStripSeparator1,
            this.connectionDropdown,
            this.toolStripSeparator2,
            this.connectBtn,
            this.toolStripSeparator3,
            this.connectStatusTextbox,
            this.restartCRGBtn,
            this.toolStripSeparator5,
            this.optionsDialogBtn,
            this.toolStripSeparator4,
            this.advancedStatisticsBtn,
            this.toolStripSeparator6,
            this.crashHelperEnableButton});
            this.connectionToolstrip.Location = new System.Drawing.Point(0, 509);
            this.connectionToolstrip.Name = "connectionToolstrip";
            this.connectionToolstrip.Size = new System.Drawing.Size(884, 28);
            this.connectionToolstrip.Stretch = true;
            this.connectionToolstrip.TabIndex = 6;
            this.connectionToolstrip.Text = "toolStrip1";
            // 
            // helpBtn
            // 
            this.helpBtn.AutoSize = false;
            this.helpBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpBtn.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpBtn.Image = ((System.Drawing.Image)(resources.GetObject("helpBtn.Image")));
            this.helpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(20, 25);
            this.helpBtn.Text = "?";
            this.helpBtn.ToolTipText = "Help Button\r\nOpens the About Page which contains the common questions and answers" +
    " for the user";
            this.helpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // connectionDropdown
            // 
            this.connectionDropdown.AutoSize = false;
            this.connectionDropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.connectionDropdown.Image = ((System.Drawing.Image)(resources.GetObject("connectionDropdown.Image")));
            this.connectionDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectionDropdown.Name = "connectionDropdown";
            this.connectionDropdown.Size = new System.Drawing.Size(150, 25);
            this.connectionDropdown.ToolTipText = "Controls how the Toolbox will connect to a device and what it will connect to.\r\nO" +
    "ptions above the line are viable COM Ports, options below are unknown COM Ports." +
    "\r\nBluetooth will open a seperate dialog";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // connectBtn
            // 
            this.connectBtn.AutoSize = false;
            this.connectBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.connectBtn.Image = ((System.Drawing.Image)(resources.GetObject("connectBtn.Image")));
            this.connectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(100, 25);
            this.connectBtn.Text = "Connect";
            this.connectBtn.ToolTipText = "Connects the Toolbox to a device via USB, or Bluetooth";
            this.connectBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ManageConnection);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // connectStatusTextbox
            // 
            this.connectStatusTextbox.AutoSize = false;
            this.connectStatusTextbox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.connectStatusTextbox.Name = "connectStatusTextbox";
            this.connectStatusTextbox.ReadOnly = true;
            this.connectStatusTextbox.Size = new System.Drawing.Size(350, 22);
            // 
            // restartCRGBtn
            // 
            this.restartCRGBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.restartCRGBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.restartCRGBtn.Image = ((System.Drawing.Image)(resources.GetObject("restartCRGBtn.Image")));
            this.restartCRGBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.restartCRGBtn.Name = "restartCRGBtn";
            this.restartCRGBtn.Size = new System.Drawing.Size(95, 25);
            this.restartCRGBtn.Text = "Restart Device";
            this.restartCRGBtn.Click += new System.EventHandler(this.restartCRGBtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
            // 
            // optionsDialogBtn
            // 
            this.optionsDialogBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.optionsDialogBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.optionsDialogBtn.Image = ((System.Drawing.Image)(resources.GetObject("optionsDialogBtn.Image")));
            this.optionsDialogBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.optionsDialogBtn.Name = "optionsDialogBtn";
            this.optionsDialogBtn.Size = new System.Drawing.Size(23, 25);
            this.optionsDialogBtn.Text = "Options";
            this.optionsDialogBtn.ToolTipText = "Options\r\nOpens a dialog for more COM Port and tab options";
            this.optionsDialogBtn.Click += new System.EventHandler(this.optionsDialogBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            // 
            // advancedStatisticsBtn
            // 
            this.advancedStatisticsBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.advancedStatisticsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.advancedStatisticsBtn.Image = ((System.Drawing.Image)(resources.GetObject("advancedStatisticsBtn.Image")));
            this.advancedStatisticsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.advancedStatisticsBtn.Name = "advancedStatisticsBtn";
            this.advancedStatisticsBtn.Size = new System.Drawing.Size(23, 25);
            this.advancedStatisticsBtn.Text = "Advanced Statistics";
            this.advancedStatisticsBtn.ToolTipText = "Additional connection statistics";
            this.advancedStatisticsBtn.Click += new System.EventHandler(this.advancedStatisticsBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
            // 
            // crashHelperEnableButton
            // 
            this.crashHelperEnableButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.crashHelperEnableButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.crashHelperEnableButton.Image = global::PelraNia.Properties.Resources.car_solid;
            this.crashHelperEnableButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.crashHelperEnableButton.Name = "crashHelperEnableButton";
            this.crashHelperEnableButton.Size = new System.Drawing.Size(23, 25);
            this.crashHelperEnableButton.ToolTipText = "Crash Helper\r\n\r\nDetermines if mbed crash will trigger the Crash Parser to Show up" +
    " or not.\r\nAdvanced mode must be enabled.\r\n";
            this.crashHelperEnableButton.Click += new System.EventHandler(this.crashHelperEnableButton_Click);
            // 
            // gardatixLoggingApp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.connectionToolstrip);
            this.Controls.Add(this.uiStatusStrip);
            this.Controls.Add(this.uiTabControl);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "gardatixLoggingApp";
            this.Text = "Gardatix-Buddy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.gardatixLoggingApp_FormClosing);
            this.Load += new System.EventHandler(this.gardatixLoggingApp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GardatixLoggingApp_KeyDown);
            this.Move += new System.EventHandler(this.gardatixLoggingApp_Move);
            this.uiStatusStrip.ResumeLayout(false);
            this.uiStatusStrip.PerformLayout();
            this.uiTabControl.ResumeLayout(false);
            this.machineInformationTab.ResumeLayout(false);
            this.terminalTab.ResumeLayout(false);
            this.diagnosticsTab.ResumeLayout(false);
            this.devTab.ResumeLayout(false);
            this.ntripTab.ResumeLayout(false);
            this.sfbTab.ResumeLayout(false);
            this.bridgeDiagnosticTab.ResumeLayout(false);
            this.canParserTab.ResumeLayout(false);
            this.aboutUsTab.ResumeLayout(false);
            this.thingStreamTabPage.ResumeLayout(false);
            this.searchPage.ResumeLayout(false);
            this.connectionToolstrip.ResumeLayout(false);
            this.connectionToolstrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.StatusStrip uiStatusStrip;

        private System.Windows.Forms.ToolStripStatusLabel stripBaudRateDisplay;
        private System.Windows.Forms.ToolStripStatusLabel stripWhiteSpace;
        private System.Windows.Forms.ToolStripStatusLabel stripConnectionIndicator;
        private System.Windows.Forms.ToolStripStatusLabel stripOverflowIndicator;
        private System.Windows.Forms.ToolStripStatusLabel stripConnectionLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolTip infoTooltip;
        public System.Windows.Forms.ToolTip warningTooltip;

        #region Component Controls

        private System.Windows.Forms.ToolStripStatusLabel terminalLoggingIndicator;
        private System.Windows.Forms.ToolStripStatusLabel loggingLightIndicator;
        private System.Windows.Forms.ToolStripStatusLabel activeModeIndicator;
        private System.Windows.Forms.ToolStripStatusLabel linesToProcessStrip;
        private System.Windows.Forms.ToolStripStatusLabel runTimeStatus;
        private GenericUILib.ToolboxTabPage searchPage;
        private LogSearchUI.LogFinder logFinder1;
        #endregion

        private GenericUILib.ToolboxTabPage aboutUsTab;
        private AboutUI.AboutControl aboutContol1;
        private GenericUILib.ToolboxTabPage bridgeDiagnosticTab;
        private GenericUILib.BridgeDiagnostic bridgeDiagnostic1;
        private GenericUILib.ToolboxTabPage sfbTab;
        private SFBUI.SFBControl sfbControl1;

        private GenericUILib.ToolboxTabPage ntripTab;
        private NtripUI.NTRIPControl ntripControl1;

        private GenericUILib.ToolboxTabPage devTab;
        private DevUI.DevControl devControl1;
        private GenericUILib.ToolboxTabPage diagnosticsTab;
        private GPSDiagnosticUI.DiagnosticControl diagnosticControl1;
        private GenericUILib.ToolboxTabPage machineInformationTab;
        private DeviceUpdateUI.DeviceUpdateControl machineInfoControl1;
        private GenericUILib.ToolboxTabPage terminalTab;
        private System.Windows.Forms.TabControl uiTabControl;
        private System.Windows.Forms.ToolStripStatusLabel stripLinesPerSecondDisplay;
        private System.Windows.Forms.Timer drawScreenTimer;
        private System.Windows.Forms.ToolStripStatusLabel stripCharsPerSecondDisplay;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private TerminalUI.TerminalControl terminalControl1;
        private GenericUILib.ToolboxTabPage canParserTab;
        private GenericUILib.ToolboxTabPage thingStreamTabPage;
        private PointPerfectUI.ThingStreamControl thingStreamControl1;
        private System.Windows.Forms.ToolStrip connectionToolstrip;
        private System.Windows.Forms.ToolStripButton helpBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton connectionDropdown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton connectBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton optionsDialogBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton restartCRGBtn;
        private System.Windows.Forms.ToolStripTextBox connectStatusTextbox;
        private System.Windows.Forms.ToolStripButton advancedStatisticsBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton crashHelperEnableButton;
        private CanParserUI.CanParser canParser1;
    }
}
