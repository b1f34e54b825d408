namespace PointPerfectUI
{
    partial class ThingStreamControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.thingstreamLoginGroupbox = new System.Windows.Forms.GroupBox();
            this.getAccountDataBtn = new System.Windows.Forms.Button();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.passwordTextbox = new System.Windows.Forms.MaskedTextBox();
            this.usernameTextbox = new System.Windows.Forms.TextBox();
            this.accountDataProgressBar = new System.Windows.Forms.ProgressBar();
            this.ppThingDropdown = new System.Windows.Forms.ComboBox();
            this.pointPerfectThingsGroupbox = new System.Windows.Forms.GroupBox();
            this.nextFrequencyTextbox = new System.Windows.Forms.TextBox();
            this.nextFrequencyLabel = new System.Windows.Forms.Label();
            this.freqChangeTextbox = new System.Windows.Forms.TextBox();
            this.currentFrequencyTextbox = new System.Windows.Forms.TextBox();
            this.frequencyChangeLabel = new System.Windows.Forms.Label();
            this.currentFrequencyLabel = new System.Windows.Forms.Label();
            this.regionLabel = new System.Windows.Forms.Label();
            this.regionDropdown = new System.Windows.Forms.ComboBox();
            this.crgKeysGroupbox = new System.Windows.Forms.GroupBox();
            this.getCrgDataBtn = new System.Windows.Forms.Button();
            this.setCrgRegionBtn = new System.Windows.Forms.Button();
            this.setCrgKeyBtn = new System.Windows.Forms.Button();
            this.crgFrequencyTextbox = new System.Windows.Forms.TextBox();
            this.crgFreqLabel = new System.Windows.Forms.Label();
            this.crgExpriyDateLabel = new System.Windows.Forms.Label();
            this.crgActiveDateLabel = new System.Windows.Forms.Label();
            this.crgNextExpiryDateTextbox = new System.Windows.Forms.TextBox();
            this.crgNextActiveDateTextbox = new System.Windows.Forms.TextBox();
            this.crgCurrentExpiryDateTextbox = new System.Windows.Forms.TextBox();
            this.crgCurrentActiveDateTextbox = new System.Windows.Forms.TextBox();
            this.crgRegionTextbox = new System.Windows.Forms.TextBox();
            this.crgNextKeyTextbox = new System.Windows.Forms.TextBox();
            this.crgCurrentKeyTextbox = new System.Windows.Forms.TextBox();
            this.crgRegionLabel = new System.Windows.Forms.Label();
            this.nextCrgKeyLabel = new System.Windows.Forms.Label();
            this.currentCrgKeyLabel = new System.Windows.Forms.Label();
            this.crgSettingsGroupbox = new System.Windows.Forms.GroupBox();
            this.masterPPEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.mqttEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.lbandEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.setPPSettingsBtn = new System.Windows.Forms.Button();
            this.getPPSettingsBtn = new System.Windows.Forms.Button();
            this.mqttStreamingGroupbox = new System.Windows.Forms.GroupBox();
            this.crgBTCheckbox = new System.Windows.Forms.CheckBox();
            this.certificateKeyCheckbox = new System.Windows.Forms.CheckBox();
            this.mqttKeyCheckbox = new System.Windows.Forms.CheckBox();
            this.accountDataCheckbox = new System.Windows.Forms.CheckBox();
            this.StartStreamBtn = new System.Windows.Forms.Button();
            this.streamingGroupbox = new System.Windows.Forms.GroupBox();
            this.topicMessageCountGrid = new System.Windows.Forms.DataGridView();
            this.topicColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kBsLabel = new System.Windows.Forms.Label();
            this.streamTimeLabel = new System.Windows.Forms.Label();
            this.kBsTitleLabel = new System.Windows.Forms.Label();
            this.streamTimeTitleLabel = new System.Windows.Forms.Label();
            this.streamStatusTextbox = new System.Windows.Forms.TextBox();
            this.CorrectionsProgressBar = new System.Windows.Forms.ProgressBar();
            this.thingStreamKeysGroupbox = new System.Windows.Forms.GroupBox();
            this.accountFutureKeyDropdown = new System.Windows.Forms.ComboBox();
            this.accountFutureExpiryDateTextbox = new System.Windows.Forms.TextBox();
            this.accountFutureActiveDateTextbox = new System.Windows.Forms.TextBox();
            this.futureKeyLabel = new System.Windows.Forms.Label();
            this.accountExpiryDateLabel = new System.Windows.Forms.Label();
            this.accountActiveDateLabel = new System.Windows.Forms.Label();
            this.accountNextExpiryDateTextbox = new System.Windows.Forms.TextBox();
            this.accountNextActiveDateTextbox = new System.Windows.Forms.TextBox();
            this.accountCurrentExpiryDateTextbox = new System.Windows.Forms.TextBox();
            this.accountCurrentActiveDateTextbox = new System.Windows.Forms.TextBox();
            this.accountNextKeyTextbox = new System.Windows.Forms.TextBox();
            this.accountCurrentKeyTextbox = new System.Windows.Forms.TextBox();
            this.nextKeyLabel = new System.Windows.Forms.Label();
            this.currentKeyLabel = new System.Windows.Forms.Label();
            this.ntripCredsGroupbox = new System.Windows.Forms.GroupBox();
            this.ntripPasswordTextbox = new System.Windows.Forms.TextBox();
            this.ntripUsernameTextbox = new System.Windows.Forms.TextBox();
            this.ntripMountPointTextbox = new System.Windows.Forms.TextBox();
            this.ntripPortHttpsTextbox = new System.Windows.Forms.TextBox();
            this.ntripPortHttpTextbox = new System.Windows.Forms.TextBox();
            this.ntripAddressTextbox = new System.Windows.Forms.TextBox();
            this.ntripUsernameLabel = new System.Windows.Forms.Label();
            this.ntripPasswordLabel = new System.Windows.Forms.Label();
            this.portHttpsLabel = new System.Windows.Forms.Label();
            this.mountPointLabel = new System.Windows.Forms.Label();
            this.portHttpLabel = new System.Windows.Forms.Label();
            this.ntripAddressLabel = new System.Windows.Forms.Label();
            this.thingstreamLoginGroupbox.SuspendLayout();
            this.pointPerfectThingsGroupbox.SuspendLayout();
            this.crgKeysGroupbox.SuspendLayout();
            this.crgSettingsGroupbox.SuspendLayout();
            this.mqttStreamingGroupbox.SuspendLayout();
            this.streamingGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topicMessageCountGrid)).BeginInit();
            this.thingStreamKeysGroupbox.SuspendLayout();
            this.ntripCredsGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // thingstreamLoginGroupbox
            // 
            this.thingstreamLoginGroupbox.Controls.Add(this.getAccountDataBtn);
            this.thingstreamLoginGroupbox.Controls.Add(this.passwordLabel);
            this.thingstreamLoginGroupbox.Controls.Add(this.usernameLabel);
            this.thingstreamLoginGroupbox.Controls.Add(this.passwordTextbox);
            this.thingstreamLoginGroupbox.Controls.Add(this.usernameTextbox);
            this.thingstreamLoginGroupbox.Controls.Add(this.accountDataProgressBar);
            this.thingstreamLoginGroupbox.Location = new System.Drawing.Point(0, 0);
            this.thingstreamLoginGroupbox.Name = "thingstreamLoginGroupbox";
            this.thingstreamLoginGroupbox.Size = new System.Drawing.Size(375, 130);
            this.thingstreamLoginGroupbox.TabIndex = 0;
            this.thingstreamLoginGroupbox.TabStop = false;
            this.thingstreamLoginGroupbox.Text = "Thingstream Login";
            // 
            // getAccountDataBtn
            // 
            this.getAccountDataBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getAccountDataBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getAccountDataBtn.Location = new System.Drawing.Point(85, 74);
            this.getAccountDataBtn.Name = "getAccountDataBtn";
            this.getAccountDataBtn.Size = new System.Drawing.Size(280, 22);
            this.getAccountDataBtn.TabIndex = 2;
            this.getAccountDataBtn.Text = "Get Account Data";
            this.getAccountDataBtn.UseVisualStyleBackColor = true;
            this.getAccountDataBtn.Click += new System.EventHandler(this.GetAccountDataBtn_Click);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(10, 47);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(70, 22);
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(10, 20);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(70, 22);
            this.usernameLabel.TabIndex = 2;
            this.usernameLabel.Text = "Username:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordTextbox
            // 
            this.passwordTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordTextbox.Location = new System.Drawing.Point(85, 47);
            this.passwordTextbox.Name = "passwordTextbox";
            this.passwordTextbox.Size = new System.Drawing.Size(280, 22);
            this.passwordTextbox.TabIndex = 1;
            // 
            // usernameTextbox
            // 
            this.usernameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usernameTextbox.Location = new System.Drawing.Point(85, 20);
            this.usernameTextbox.Name = "usernameTextbox";
            this.usernameTextbox.Size = new System.Drawing.Size(280, 22);
            this.usernameTextbox.TabIndex = 0;
            // 
            // accountDataProgressBar
            // 
            this.accountDataProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountDataProgressBar.Location = new System.Drawing.Point(10, 105);
            this.accountDataProgressBar.Name = "accountDataProgressBar";
            this.accountDataProgressBar.Size = new System.Drawing.Size(355, 15);
            this.accountDataProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.accountDataProgressBar.TabIndex = 11;
            // 
            // ppThingDropdown
            // 
            this.ppThingDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ppThingDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ppThingDropdown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ppThingDropdown.FormattingEnabled = true;
            this.ppThingDropdown.Location = new System.Drawing.Point(10, 20);
            this.ppThingDropdown.Margin = new System.Windows.Forms.Padding(2);
            this.ppThingDropdown.Name = "ppThingDropdown";
            this.ppThingDropdown.Size = new System.Drawing.Size(245, 24);
            this.ppThingDropdown.TabIndex = 0;
            this.ppThingDropdown.SelectedValueChanged += new System.EventHandler(this.PpThingDropdown_SelectedValueChanged);
            // 
            // pointPerfectThingsGroupbox
            // 
            this.pointPerfectThingsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pointPerfectThingsGroupbox.Controls.Add(this.nextFrequencyTextbox);
            this.pointPerfectThingsGroupbox.Controls.Add(this.nextFrequencyLabel);
            this.pointPerfectThingsGroupbox.Controls.Add(this.freqChangeTextbox);
            this.pointPerfectThingsGroupbox.Controls.Add(this.currentFrequencyTextbox);
            this.pointPerfectThingsGroupbox.Controls.Add(this.frequencyChangeLabel);
            this.pointPerfectThingsGroupbox.Controls.Add(this.currentFrequencyLabel);
            this.pointPerfectThingsGroupbox.Controls.Add(this.regionLabel);
            this.pointPerfectThingsGroupbox.Controls.Add(this.regionDropdown);
            this.pointPerfectThingsGroupbox.Controls.Add(this.ppThingDropdown);
            this.pointPerfectThingsGroupbox.Location = new System.Drawing.Point(380, 0);
            this.pointPerfectThingsGroupbox.Name = "pointPerfectThingsGroupbox";
            this.pointPerfectThingsGroupbox.Size = new System.Drawing.Size(460, 94);
            this.pointPerfectThingsGroupbox.TabIndex = 1;
            this.pointPerfectThingsGroupbox.TabStop = false;
            this.pointPerfectThingsGroupbox.Text = "Point Perfect Thing";
            // 
            // nextFrequencyTextbox
            // 
            this.nextFrequencyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextFrequencyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextFrequencyTextbox.Location = new System.Drawing.Point(330, 66);
            this.nextFrequencyTextbox.Name = "nextFrequencyTextbox";
            this.nextFrequencyTextbox.ReadOnly = true;
            this.nextFrequencyTextbox.Size = new System.Drawing.Size(120, 19);
            this.nextFrequencyTextbox.TabIndex = 30;
            this.nextFrequencyTextbox.TabStop = false;
            // 
            // nextFrequencyLabel
            // 
            this.nextFrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextFrequencyLabel.Location = new System.Drawing.Point(330, 50);
            this.nextFrequencyLabel.Name = "nextFrequencyLabel";
            this.nextFrequencyLabel.Size = new System.Drawing.Size(120, 16);
            this.nextFrequencyLabel.TabIndex = 29;
            this.nextFrequencyLabel.Text = "Next Frequency:";
            this.nextFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // freqChangeTextbox
            // 
            this.freqChangeTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.freqChangeTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqChangeTextbox.Location = new System.Drawing.Point(225, 66);
            this.freqChangeTextbox.Name = "freqChangeTextbox";
            this.freqChangeTextbox.ReadOnly = true;
            this.freqChangeTextbox.Size = new System.Drawing.Size(100, 19);
            this.freqChangeTextbox.TabIndex = 28;
            this.freqChangeTextbox.TabStop = false;
            // 
            // currentFrequencyTextbox
            // 
            this.currentFrequencyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentFrequencyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentFrequencyTextbox.Location = new System.Drawing.Point(10, 66);
            this.currentFrequencyTextbox.Name = "currentFrequencyTextbox";
            this.currentFrequencyTextbox.ReadOnly = true;
            this.currentFrequencyTextbox.Size = new System.Drawing.Size(205, 19);
            this.currentFrequencyTextbox.TabIndex = 27;
            this.currentFrequencyTextbox.TabStop = false;
            // 
            // frequencyChangeLabel
            // 
            this.frequencyChangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frequencyChangeLabel.Location = new System.Drawing.Point(225, 50);
            this.frequencyChangeLabel.Name = "frequencyChangeLabel";
            this.frequencyChangeLabel.Size = new System.Drawing.Size(100, 16);
            this.frequencyChangeLabel.TabIndex = 26;
            this.frequencyChangeLabel.Text = "Freq. Change:";
            this.frequencyChangeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // currentFrequencyLabel
            // 
            this.currentFrequencyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentFrequencyLabel.Location = new System.Drawing.Point(10, 50);
            this.currentFrequencyLabel.Name = "currentFrequencyLabel";
            this.currentFrequencyLabel.Size = new System.Drawing.Size(205, 16);
            this.currentFrequencyLabel.TabIndex = 24;
            this.currentFrequencyLabel.Text = "Current Frequency:";
            this.currentFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // regionLabel
            // 
            this.regionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.regionLabel.Location = new System.Drawing.Point(265, 20);
            this.regionLabel.Name = "regionLabel";
            this.regionLabel.Size = new System.Drawing.Size(60, 24);
            this.regionLabel.TabIndex = 23;
            this.regionLabel.Text = "Region:";
            this.regionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // regionDropdown
            // 
            this.regionDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.regionDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regionDropdown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.regionDropdown.FormattingEnabled = true;
            this.regionDropdown.Location = new System.Drawing.Point(330, 20);
            this.regionDropdown.Name = "regionDropdown";
            this.regionDropdown.Size = new System.Drawing.Size(120, 24);
            this.regionDropdown.TabIndex = 1;
            this.regionDropdown.SelectedValueChanged += new System.EventHandler(this.RegionDropdown_SelectedValueChanged);
            // 
            // crgKeysGroupbox
            // 
            this.crgKeysGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crgKeysGroupbox.Controls.Add(this.getCrgDataBtn);
            this.crgKeysGroupbox.Controls.Add(this.setCrgRegionBtn);
            this.crgKeysGroupbox.Controls.Add(this.setCrgKeyBtn);
            this.crgKeysGroupbox.Controls.Add(this.crgFrequencyTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgFreqLabel);
            this.crgKeysGroupbox.Controls.Add(this.crgExpriyDateLabel);
            this.crgKeysGroupbox.Controls.Add(this.crgActiveDateLabel);
            this.crgKeysGroupbox.Controls.Add(this.crgNextExpiryDateTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgNextActiveDateTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgCurrentExpiryDateTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgCurrentActiveDateTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgRegionTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgNextKeyTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgCurrentKeyTextbox);
            this.crgKeysGroupbox.Controls.Add(this.crgRegionLabel);
            this.crgKeysGroupbox.Controls.Add(this.nextCrgKeyLabel);
            this.crgKeysGroupbox.Controls.Add(this.currentCrgKeyLabel);
            this.crgKeysGroupbox.Location = new System.Drawing.Point(380, 199);
            this.crgKeysGroupbox.Name = "crgKeysGroupbox";
            this.crgKeysGroupbox.Size = new System.Drawing.Size(460, 130);
            this.crgKeysGroupbox.TabIndex = 4;
            this.crgKeysGroupbox.TabStop = false;
            this.crgKeysGroupbox.Text = "CRG Keys";
            // 
            // getCrgDataBtn
            // 
            this.getCrgDataBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.getCrgDataBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getCrgDataBtn.Location = new System.Drawing.Point(265, 77);
            this.getCrgDataBtn.Name = "getCrgDataBtn";
            this.getCrgDataBtn.Size = new System.Drawing.Size(90, 45);
            this.getCrgDataBtn.TabIndex = 0;
            this.getCrgDataBtn.Text = "Get Keys and Region";
            this.getCrgDataBtn.UseVisualStyleBackColor = true;
            this.getCrgDataBtn.Click += new System.EventHandler(this.GetCrgDataBtn_Click);
            // 
            // setCrgRegionBtn
            // 
            this.setCrgRegionBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.setCrgRegionBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setCrgRegionBtn.Location = new System.Drawing.Point(360, 101);
            this.setCrgRegionBtn.Name = "setCrgRegionBtn";
            this.setCrgRegionBtn.Size = new System.Drawing.Size(90, 22);
            this.setCrgRegionBtn.TabIndex = 2;
            this.setCrgRegionBtn.Text = "Set Region";
            this.setCrgRegionBtn.UseVisualStyleBackColor = true;
            this.setCrgRegionBtn.Click += new System.EventHandler(this.SetCrgRegionBtn_Click);
            // 
            // setCrgKeyBtn
            // 
            this.setCrgKeyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.setCrgKeyBtn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setCrgKeyBtn.Location = new System.Drawing.Point(360, 77);
            this.setCrgKeyBtn.Name = "setCrgKeyBtn";
            this.setCrgKeyBtn.Size = new System.Drawing.Size(90, 22);
            this.setCrgKeyBtn.TabIndex = 1;
            this.setCrgKeyBtn.Text = "Set Keys";
            this.setCrgKeyBtn.UseVisualStyleBackColor = true;
            this.setCrgKeyBtn.Click += new System.EventHandler(this.SetCrgKeyBtn_Click);
            // 
            // crgFrequencyTextbox
            // 
            this.crgFrequencyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crgFrequencyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgFrequencyTextbox.Location = new System.Drawing.Point(90, 103);
            this.crgFrequencyTextbox.Name = "crgFrequencyTextbox";
            this.crgFrequencyTextbox.ReadOnly = true;
            this.crgFrequencyTextbox.Size = new System.Drawing.Size(170, 19);
            this.crgFrequencyTextbox.TabIndex = 98;
            this.crgFrequencyTextbox.TabStop = false;
            // 
            // crgFreqLabel
            // 
            this.crgFreqLabel.Location = new System.Drawing.Point(10, 103);
            this.crgFreqLabel.Name = "crgFreqLabel";
            this.crgFreqLabel.Size = new System.Drawing.Size(75, 19);
            this.crgFreqLabel.TabIndex = 97;
            this.crgFreqLabel.Text = "Frequency:";
            this.crgFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crgExpriyDateLabel
            // 
            this.crgExpriyDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgExpriyDateLabel.Location = new System.Drawing.Point(360, 10);
            this.crgExpriyDateLabel.Name = "crgExpriyDateLabel";
            this.crgExpriyDateLabel.Size = new System.Drawing.Size(90, 16);
            this.crgExpriyDateLabel.TabIndex = 96;
            this.crgExpriyDateLabel.Text = "Expiry Date";
            this.crgExpriyDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // crgActiveDateLabel
            // 
            this.crgActiveDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgActiveDateLabel.Location = new System.Drawing.Point(264, 10);
            this.crgActiveDateLabel.Name = "crgActiveDateLabel";
            this.crgActiveDateLabel.Size = new System.Drawing.Size(90, 16);
            this.crgActiveDateLabel.TabIndex = 95;
            this.crgActiveDateLabel.Text = " Active Date";
            this.crgActiveDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // crgNextExpiryDateTextbox
            // 
            this.crgNextExpiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgNextExpiryDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgNextExpiryDateTextbox.Location = new System.Drawing.Point(360, 52);
            this.crgNextExpiryDateTextbox.Name = "crgNextExpiryDateTextbox";
            this.crgNextExpiryDateTextbox.ReadOnly = true;
            this.crgNextExpiryDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.crgNextExpiryDateTextbox.TabIndex = 94;
            this.crgNextExpiryDateTextbox.TabStop = false;
            // 
            // crgNextActiveDateTextbox
            // 
            this.crgNextActiveDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgNextActiveDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgNextActiveDateTextbox.Location = new System.Drawing.Point(265, 52);
            this.crgNextActiveDateTextbox.Name = "crgNextActiveDateTextbox";
            this.crgNextActiveDateTextbox.ReadOnly = true;
            this.crgNextActiveDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.crgNextActiveDateTextbox.TabIndex = 93;
            this.crgNextActiveDateTextbox.TabStop = false;
            // 
            // crgCurrentExpiryDateTextbox
            // 
            this.crgCurrentExpiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgCurrentExpiryDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgCurrentExpiryDateTextbox.Location = new System.Drawing.Point(360, 27);
            this.crgCurrentExpiryDateTextbox.Name = "crgCurrentExpiryDateTextbox";
            this.crgCurrentExpiryDateTextbox.ReadOnly = true;
            this.crgCurrentExpiryDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.crgCurrentExpiryDateTextbox.TabIndex = 92;
            this.crgCurrentExpiryDateTextbox.TabStop = false;
            // 
            // crgCurrentActiveDateTextbox
            // 
            this.crgCurrentActiveDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crgCurrentActiveDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgCurrentActiveDateTextbox.Location = new System.Drawing.Point(265, 28);
            this.crgCurrentActiveDateTextbox.Name = "crgCurrentActiveDateTextbox";
            this.crgCurrentActiveDateTextbox.ReadOnly = true;
            this.crgCurrentActiveDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.crgCurrentActiveDateTextbox.TabIndex = 91;
            this.crgCurrentActiveDateTextbox.TabStop = false;
            // 
            // crgRegionTextbox
            // 
            this.crgRegionTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crgRegionTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgRegionTextbox.Location = new System.Drawing.Point(90, 78);
            this.crgRegionTextbox.Name = "crgRegionTextbox";
            this.crgRegionTextbox.ReadOnly = true;
            this.crgRegionTextbox.Size = new System.Drawing.Size(170, 19);
            this.crgRegionTextbox.TabIndex = 90;
            this.crgRegionTextbox.TabStop = false;
            // 
            // crgNextKeyTextbox
            // 
            this.crgNextKeyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crgNextKeyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgNextKeyTextbox.Location = new System.Drawing.Point(90, 52);
            this.crgNextKeyTextbox.Name = "crgNextKeyTextbox";
            this.crgNextKeyTextbox.ReadOnly = true;
            this.crgNextKeyTextbox.Size = new System.Drawing.Size(170, 19);
            this.crgNextKeyTextbox.TabIndex = 89;
            this.crgNextKeyTextbox.TabStop = false;
            // 
            // crgCurrentKeyTextbox
            // 
            this.crgCurrentKeyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crgCurrentKeyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crgCurrentKeyTextbox.Location = new System.Drawing.Point(90, 28);
            this.crgCurrentKeyTextbox.Name = "crgCurrentKeyTextbox";
            this.crgCurrentKeyTextbox.ReadOnly = true;
            this.crgCurrentKeyTextbox.Size = new System.Drawing.Size(170, 19);
            this.crgCurrentKeyTextbox.TabIndex = 88;
            this.crgCurrentKeyTextbox.TabStop = false;
            // 
            // crgRegionLabel
            // 
            this.crgRegionLabel.Location = new System.Drawing.Point(10, 79);
            this.crgRegionLabel.Name = "crgRegionLabel";
            this.crgRegionLabel.Size = new System.Drawing.Size(75, 19);
            this.crgRegionLabel.TabIndex = 87;
            this.crgRegionLabel.Text = "Region:";
            this.crgRegionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nextCrgKeyLabel
            // 
            this.nextCrgKeyLabel.Location = new System.Drawing.Point(10, 52);
            this.nextCrgKeyLabel.Name = "nextCrgKeyLabel";
            this.nextCrgKeyLabel.Size = new System.Drawing.Size(75, 19);
            this.nextCrgKeyLabel.TabIndex = 25;
            this.nextCrgKeyLabel.Text = "Next:";
            this.nextCrgKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currentCrgKeyLabel
            // 
            this.currentCrgKeyLabel.Location = new System.Drawing.Point(10, 28);
            this.currentCrgKeyLabel.Name = "currentCrgKeyLabel";
            this.currentCrgKeyLabel.Size = new System.Drawing.Size(75, 19);
            this.currentCrgKeyLabel.TabIndex = 24;
            this.currentCrgKeyLabel.Text = "Current:";
            this.currentCrgKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crgSettingsGroupbox
            // 
            this.crgSettingsGroupbox.Controls.Add(this.masterPPEnableCheckbox);
            this.crgSettingsGroupbox.Controls.Add(this.mqttEnableCheckbox);
            this.crgSettingsGroupbox.Controls.Add(this.lbandEnableCheckbox);
            this.crgSettingsGroupbox.Controls.Add(this.setPPSettingsBtn);
            this.crgSettingsGroupbox.Controls.Add(this.getPPSettingsBtn);
            this.crgSettingsGroupbox.Location = new System.Drawing.Point(255, 130);
            this.crgSettingsGroupbox.Name = "crgSettingsGroupbox";
            this.crgSettingsGroupbox.Size = new System.Drawing.Size(120, 165);
            this.crgSettingsGroupbox.TabIndex = 2;
            this.crgSettingsGroupbox.TabStop = false;
            this.crgSettingsGroupbox.Text = "CRG Settings";
            // 
            // masterPPEnableCheckbox
            // 
            this.masterPPEnableCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.masterPPEnableCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.masterPPEnableCheckbox.Location = new System.Drawing.Point(5, 20);
            this.masterPPEnableCheckbox.Name = "masterPPEnableCheckbox";
            this.masterPPEnableCheckbox.Size = new System.Drawing.Size(110, 20);
            this.masterPPEnableCheckbox.TabIndex = 0;
            this.masterPPEnableCheckbox.Text = "Master PP Enable";
            this.masterPPEnableCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.masterPPEnableCheckbox.UseVisualStyleBackColor = false;
            this.masterPPEnableCheckbox.CheckedChanged += new System.EventHandler(this.MasterPPEnableCheckbox_CheckedChanged);
            // 
            // mqttEnableCheckbox
            // 
            this.mqttEnableCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.mqttEnableCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mqttEnableCheckbox.Location = new System.Drawing.Point(5, 45);
            this.mqttEnableCheckbox.Name = "mqttEnableCheckbox";
            this.mqttEnableCheckbox.Size = new System.Drawing.Size(110, 20);
            this.mqttEnableCheckbox.TabIndex = 1;
            this.mqttEnableCheckbox.Text = "MQTT Enable";
            this.mqttEnableCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mqttEnableCheckbox.UseVisualStyleBackColor = false;
            // 
            // lbandEnableCheckbox
            // 
            this.lbandEnableCheckbox.BackColor = System.Drawing.Color.Transparent;
            this.lbandEnableCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbandEnableCheckbox.Location = new System.Drawing.Point(5, 70);
            this.lbandEnableCheckbox.Name = "lbandEnableCheckbox";
            this.lbandEnableCheckbox.Size = new System.Drawing.Size(110, 20);
            this.lbandEnableCheckbox.TabIndex = 2;
            this.lbandEnableCheckbox.Text = "LBand Enable";
            this.lbandEnableCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbandEnableCheckbox.UseVisualStyleBackColor = false;
            // 
            // setPPSettingsBtn
            // 
            this.setPPSettingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setPPSettingsBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setPPSettingsBtn.Location = new System.Drawing.Point(5, 100);
            this.setPPSettingsBtn.Name = "setPPSettingsBtn";
            this.setPPSettingsBtn.Size = new System.Drawing.Size(110, 24);
            this.setPPSettingsBtn.TabIndex = 3;
            this.setPPSettingsBtn.Text = "Set Settings";
            this.setPPSettingsBtn.UseVisualStyleBackColor = true;
            this.setPPSettingsBtn.Click += new System.EventHandler(this.SetPPSettingsBtn_Click);
            // 
            // getPPSettingsBtn
            // 
            this.getPPSettingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getPPSettingsBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getPPSettingsBtn.Location = new System.Drawing.Point(5, 130);
            this.getPPSettingsBtn.Name = "getPPSettingsBtn";
            this.getPPSettingsBtn.Size = new System.Drawing.Size(110, 24);
            this.getPPSettingsBtn.TabIndex = 4;
            this.getPPSettingsBtn.Text = "Get Settings";
            this.getPPSettingsBtn.UseVisualStyleBackColor = true;
            this.getPPSettingsBtn.Click += new System.EventHandler(this.GetPPSettingsBtn_Click);
            // 
            // mqttStreamingGroupbox
            // 
            this.mqttStreamingGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.mqttStreamingGroupbox.Controls.Add(this.crgBTCheckbox);
            this.mqttStreamingGroupbox.Controls.Add(this.certificateKeyCheckbox);
            this.mqttStreamingGroupbox.Controls.Add(this.mqttKeyCheckbox);
            this.mqttStreamingGroupbox.Controls.Add(this.accountDataCheckbox);
            this.mqttStreamingGroupbox.Location = new System.Drawing.Point(255, 295);
            this.mqttStreamingGroupbox.Name = "mqttStreamingGroupbox";
            this.mqttStreamingGroupbox.Size = new System.Drawing.Size(120, 145);
            this.mqttStreamingGroupbox.TabIndex = 15;
            this.mqttStreamingGroupbox.TabStop = false;
            this.mqttStreamingGroupbox.Text = "Stream Checks";
            // 
            // crgBTCheckbox
            // 
            this.crgBTCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.crgBTCheckbox.Enabled = false;
            this.crgBTCheckbox.Location = new System.Drawing.Point(5, 100);
            this.crgBTCheckbox.Name = "crgBTCheckbox";
            this.crgBTCheckbox.Size = new System.Drawing.Size(110, 20);
            this.crgBTCheckbox.TabIndex = 38;
            this.crgBTCheckbox.TabStop = false;
            this.crgBTCheckbox.Text = "CRG BT:";
            this.crgBTCheckbox.UseVisualStyleBackColor = true;
            // 
            // certificateKeyCheckbox
            // 
            this.certificateKeyCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.certificateKeyCheckbox.Enabled = false;
            this.certificateKeyCheckbox.Location = new System.Drawing.Point(5, 75);
            this.certificateKeyCheckbox.Name = "certificateKeyCheckbox";
            this.certificateKeyCheckbox.Size = new System.Drawing.Size(110, 20);
            this.certificateKeyCheckbox.TabIndex = 37;
            this.certificateKeyCheckbox.TabStop = false;
            this.certificateKeyCheckbox.Text = "Certificate:";
            this.certificateKeyCheckbox.UseVisualStyleBackColor = true;
            // 
            // mqttKeyCheckbox
            // 
            this.mqttKeyCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mqttKeyCheckbox.Enabled = false;
            this.mqttKeyCheckbox.Location = new System.Drawing.Point(5, 50);
            this.mqttKeyCheckbox.Name = "mqttKeyCheckbox";
            this.mqttKeyCheckbox.Size = new System.Drawing.Size(110, 20);
            this.mqttKeyCheckbox.TabIndex = 36;
            this.mqttKeyCheckbox.TabStop = false;
            this.mqttKeyCheckbox.Text = "MQTT Key:";
            this.mqttKeyCheckbox.UseVisualStyleBackColor = true;
            // 
            // accountDataCheckbox
            // 
            this.accountDataCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accountDataCheckbox.Enabled = false;
            this.accountDataCheckbox.Location = new System.Drawing.Point(5, 25);
            this.accountDataCheckbox.Name = "accountDataCheckbox";
            this.accountDataCheckbox.Size = new System.Drawing.Size(110, 20);
            this.accountDataCheckbox.TabIndex = 35;
            this.accountDataCheckbox.TabStop = false;
            this.accountDataCheckbox.Text = "Account Data:";
            this.accountDataCheckbox.UseVisualStyleBackColor = true;
            // 
            // StartStreamBtn
            // 
            this.StartStreamBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartStreamBtn.Location = new System.Drawing.Point(10, 20);
            this.StartStreamBtn.Name = "StartStreamBtn";
            this.StartStreamBtn.Size = new System.Drawing.Size(100, 24);
            this.StartStreamBtn.TabIndex = 0;
            this.StartStreamBtn.Text = "Start Stream";
            this.StartStreamBtn.UseVisualStyleBackColor = true;
            this.StartStreamBtn.Click += new System.EventHandler(this.StartStreamBtn_Click);
            // 
            // streamingGroupbox
            // 
            this.streamingGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.streamingGroupbox.Controls.Add(this.topicMessageCountGrid);
            this.streamingGroupbox.Controls.Add(this.kBsLabel);
            this.streamingGroupbox.Controls.Add(this.streamTimeLabel);
            this.streamingGroupbox.Controls.Add(this.StartStreamBtn);
            this.streamingGroupbox.Controls.Add(this.kBsTitleLabel);
            this.streamingGroupbox.Controls.Add(this.streamTimeTitleLabel);
            this.streamingGroupbox.Controls.Add(this.streamStatusTextbox);
            this.streamingGroupbox.Controls.Add(this.CorrectionsProgressBar);
            this.streamingGroupbox.Enabled = false;
            this.streamingGroupbox.Location = new System.Drawing.Point(380, 330);
            this.streamingGroupbox.Name = "streamingGroupbox";
            this.streamingGroupbox.Size = new System.Drawing.Size(460, 110);
            this.streamingGroupbox.TabIndex = 5;
            this.streamingGroupbox.TabStop = false;
            this.streamingGroupbox.Text = "MQTT Stream";
            // 
            // topicMessageCountGrid
            // 
            this.topicMessageCountGrid.AllowUserToAddRows = false;
            this.topicMessageCountGrid.AllowUserToDeleteRows = false;
            this.topicMessageCountGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topicMessageCountGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.topicMessageCountGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.topicColumn,
            this.messageCountColumn});
            this.topicMessageCountGrid.EnableHeadersVisualStyles = false;
            this.topicMessageCountGrid.Location = new System.Drawing.Point(215, 50);
            this.topicMessageCountGrid.Name = "topicMessageCountGrid";
            this.topicMessageCountGrid.RowHeadersVisible = false;
            this.topicMessageCountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.topicMessageCountGrid.Size = new System.Drawing.Size(235, 52);
            this.topicMessageCountGrid.TabIndex = 83;
            // 
            // topicColumn
            // 
            this.topicColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.topicColumn.HeaderText = "Topic";
            this.topicColumn.Name = "topicColumn";
            // 
            // messageCountColumn
            // 
            this.messageCountColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.messageCountColumn.HeaderText = "Messages Received";
            this.messageCountColumn.Name = "messageCountColumn";
            this.messageCountColumn.Width = 135;
            // 
            // kBsLabel
            // 
            this.kBsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kBsLabel.BackColor = System.Drawing.Color.Transparent;
            this.kBsLabel.Location = new System.Drawing.Point(110, 69);
            this.kBsLabel.Name = "kBsLabel";
            this.kBsLabel.Size = new System.Drawing.Size(100, 19);
            this.kBsLabel.TabIndex = 82;
            this.kBsLabel.Text = "N/A";
            this.kBsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // streamTimeLabel
            // 
            this.streamTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.streamTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.streamTimeLabel.Location = new System.Drawing.Point(110, 49);
            this.streamTimeLabel.Name = "streamTimeLabel";
            this.streamTimeLabel.Size = new System.Drawing.Size(100, 19);
            this.streamTimeLabel.TabIndex = 81;
            this.streamTimeLabel.Text = "N/A";
            this.streamTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kBsTitleLabel
            // 
            this.kBsTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kBsTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.kBsTitleLabel.Location = new System.Drawing.Point(10, 69);
            this.kBsTitleLabel.Name = "kBsTitleLabel";
            this.kBsTitleLabel.Size = new System.Drawing.Size(100, 19);
            this.kBsTitleLabel.TabIndex = 78;
            this.kBsTitleLabel.Text = "kB/s:";
            this.kBsTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // streamTimeTitleLabel
            // 
            this.streamTimeTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.streamTimeTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.streamTimeTitleLabel.Location = new System.Drawing.Point(10, 49);
            this.streamTimeTitleLabel.Name = "streamTimeTitleLabel";
            this.streamTimeTitleLabel.Size = new System.Drawing.Size(100, 19);
            this.streamTimeTitleLabel.TabIndex = 77;
            this.streamTimeTitleLabel.Text = "Time Running:";
            this.streamTimeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // streamStatusTextbox
            // 
            this.streamStatusTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.streamStatusTextbox.Location = new System.Drawing.Point(116, 20);
            this.streamStatusTextbox.Name = "streamStatusTextbox";
            this.streamStatusTextbox.ReadOnly = true;
            this.streamStatusTextbox.Size = new System.Drawing.Size(334, 22);
            this.streamStatusTextbox.TabIndex = 76;
            // 
            // CorrectionsProgressBar
            // 
            this.CorrectionsProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CorrectionsProgressBar.BackColor = System.Drawing.SystemColors.Control;
            this.CorrectionsProgressBar.Location = new System.Drawing.Point(10, 91);
            this.CorrectionsProgressBar.Name = "CorrectionsProgressBar";
            this.CorrectionsProgressBar.Size = new System.Drawing.Size(200, 12);
            this.CorrectionsProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.CorrectionsProgressBar.TabIndex = 22;
            // 
            // thingStreamKeysGroupbox
            // 
            this.thingStreamKeysGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thingStreamKeysGroupbox.Controls.Add(this.accountFutureKeyDropdown);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountFutureExpiryDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountFutureActiveDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.futureKeyLabel);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountExpiryDateLabel);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountActiveDateLabel);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountNextExpiryDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountNextActiveDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountCurrentExpiryDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountCurrentActiveDateTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountNextKeyTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.accountCurrentKeyTextbox);
            this.thingStreamKeysGroupbox.Controls.Add(this.nextKeyLabel);
            this.thingStreamKeysGroupbox.Controls.Add(this.currentKeyLabel);
            this.thingStreamKeysGroupbox.Location = new System.Drawing.Point(380, 94);
            this.thingStreamKeysGroupbox.Name = "thingStreamKeysGroupbox";
            this.thingStreamKeysGroupbox.Size = new System.Drawing.Size(460, 105);
            this.thingStreamKeysGroupbox.TabIndex = 3;
            this.thingStreamKeysGroupbox.TabStop = false;
            this.thingStreamKeysGroupbox.Text = "Thingstream Keys";
            // 
            // accountFutureKeyDropdown
            // 
            this.accountFutureKeyDropdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountFutureKeyDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountFutureKeyDropdown.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountFutureKeyDropdown.FormattingEnabled = true;
            this.accountFutureKeyDropdown.Location = new System.Drawing.Point(90, 76);
            this.accountFutureKeyDropdown.Name = "accountFutureKeyDropdown";
            this.accountFutureKeyDropdown.Size = new System.Drawing.Size(170, 20);
            this.accountFutureKeyDropdown.TabIndex = 0;
            this.accountFutureKeyDropdown.SelectedIndexChanged += new System.EventHandler(this.AccountFutureKeyDropdown_SelectedIndexChanged);
            // 
            // accountFutureExpiryDateTextbox
            // 
            this.accountFutureExpiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountFutureExpiryDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountFutureExpiryDateTextbox.Location = new System.Drawing.Point(360, 76);
            this.accountFutureExpiryDateTextbox.Name = "accountFutureExpiryDateTextbox";
            this.accountFutureExpiryDateTextbox.ReadOnly = true;
            this.accountFutureExpiryDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountFutureExpiryDateTextbox.TabIndex = 110;
            this.accountFutureExpiryDateTextbox.TabStop = false;
            // 
            // accountFutureActiveDateTextbox
            // 
            this.accountFutureActiveDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountFutureActiveDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountFutureActiveDateTextbox.Location = new System.Drawing.Point(265, 77);
            this.accountFutureActiveDateTextbox.Name = "accountFutureActiveDateTextbox";
            this.accountFutureActiveDateTextbox.ReadOnly = true;
            this.accountFutureActiveDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountFutureActiveDateTextbox.TabIndex = 109;
            this.accountFutureActiveDateTextbox.TabStop = false;
            // 
            // futureKeyLabel
            // 
            this.futureKeyLabel.Location = new System.Drawing.Point(10, 76);
            this.futureKeyLabel.Name = "futureKeyLabel";
            this.futureKeyLabel.Size = new System.Drawing.Size(75, 19);
            this.futureKeyLabel.TabIndex = 107;
            this.futureKeyLabel.Text = "Future:";
            this.futureKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // accountExpiryDateLabel
            // 
            this.accountExpiryDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountExpiryDateLabel.Location = new System.Drawing.Point(360, 11);
            this.accountExpiryDateLabel.Name = "accountExpiryDateLabel";
            this.accountExpiryDateLabel.Size = new System.Drawing.Size(90, 16);
            this.accountExpiryDateLabel.TabIndex = 106;
            this.accountExpiryDateLabel.Text = "Expiry Date";
            this.accountExpiryDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // accountActiveDateLabel
            // 
            this.accountActiveDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountActiveDateLabel.Location = new System.Drawing.Point(265, 10);
            this.accountActiveDateLabel.Name = "accountActiveDateLabel";
            this.accountActiveDateLabel.Size = new System.Drawing.Size(90, 16);
            this.accountActiveDateLabel.TabIndex = 105;
            this.accountActiveDateLabel.Text = " Active Date";
            this.accountActiveDateLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // accountNextExpiryDateTextbox
            // 
            this.accountNextExpiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountNextExpiryDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountNextExpiryDateTextbox.Location = new System.Drawing.Point(360, 52);
            this.accountNextExpiryDateTextbox.Name = "accountNextExpiryDateTextbox";
            this.accountNextExpiryDateTextbox.ReadOnly = true;
            this.accountNextExpiryDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountNextExpiryDateTextbox.TabIndex = 104;
            this.accountNextExpiryDateTextbox.TabStop = false;
            // 
            // accountNextActiveDateTextbox
            // 
            this.accountNextActiveDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountNextActiveDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountNextActiveDateTextbox.Location = new System.Drawing.Point(265, 53);
            this.accountNextActiveDateTextbox.Name = "accountNextActiveDateTextbox";
            this.accountNextActiveDateTextbox.ReadOnly = true;
            this.accountNextActiveDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountNextActiveDateTextbox.TabIndex = 103;
            this.accountNextActiveDateTextbox.TabStop = false;
            // 
            // accountCurrentExpiryDateTextbox
            // 
            this.accountCurrentExpiryDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountCurrentExpiryDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountCurrentExpiryDateTextbox.Location = new System.Drawing.Point(360, 28);
            this.accountCurrentExpiryDateTextbox.Name = "accountCurrentExpiryDateTextbox";
            this.accountCurrentExpiryDateTextbox.ReadOnly = true;
            this.accountCurrentExpiryDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountCurrentExpiryDateTextbox.TabIndex = 102;
            this.accountCurrentExpiryDateTextbox.TabStop = false;
            // 
            // accountCurrentActiveDateTextbox
            // 
            this.accountCurrentActiveDateTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accountCurrentActiveDateTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountCurrentActiveDateTextbox.Location = new System.Drawing.Point(265, 29);
            this.accountCurrentActiveDateTextbox.Name = "accountCurrentActiveDateTextbox";
            this.accountCurrentActiveDateTextbox.ReadOnly = true;
            this.accountCurrentActiveDateTextbox.Size = new System.Drawing.Size(90, 19);
            this.accountCurrentActiveDateTextbox.TabIndex = 101;
            this.accountCurrentActiveDateTextbox.TabStop = false;
            // 
            // accountNextKeyTextbox
            // 
            this.accountNextKeyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountNextKeyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountNextKeyTextbox.Location = new System.Drawing.Point(90, 52);
            this.accountNextKeyTextbox.Name = "accountNextKeyTextbox";
            this.accountNextKeyTextbox.ReadOnly = true;
            this.accountNextKeyTextbox.Size = new System.Drawing.Size(170, 19);
            this.accountNextKeyTextbox.TabIndex = 100;
            this.accountNextKeyTextbox.TabStop = false;
            // 
            // accountCurrentKeyTextbox
            // 
            this.accountCurrentKeyTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accountCurrentKeyTextbox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accountCurrentKeyTextbox.Location = new System.Drawing.Point(90, 28);
            this.accountCurrentKeyTextbox.Name = "accountCurrentKeyTextbox";
            this.accountCurrentKeyTextbox.ReadOnly = true;
            this.accountCurrentKeyTextbox.Size = new System.Drawing.Size(170, 19);
            this.accountCurrentKeyTextbox.TabIndex = 99;
            this.accountCurrentKeyTextbox.TabStop = false;
            // 
            // nextKeyLabel
            // 
            this.nextKeyLabel.Location = new System.Drawing.Point(10, 52);
            this.nextKeyLabel.Name = "nextKeyLabel";
            this.nextKeyLabel.Size = new System.Drawing.Size(75, 19);
            this.nextKeyLabel.TabIndex = 98;
            this.nextKeyLabel.Text = "Next:";
            this.nextKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currentKeyLabel
            // 
            this.currentKeyLabel.Location = new System.Drawing.Point(10, 28);
            this.currentKeyLabel.Name = "currentKeyLabel";
            this.currentKeyLabel.Size = new System.Drawing.Size(75, 19);
            this.currentKeyLabel.TabIndex = 97;
            this.currentKeyLabel.Text = "Current:";
            this.currentKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ntripCredsGroupbox
            // 
            this.ntripCredsGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ntripCredsGroupbox.Controls.Add(this.ntripPasswordTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripUsernameTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripMountPointTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripPortHttpsTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripPortHttpTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripAddressTextbox);
            this.ntripCredsGroupbox.Controls.Add(this.ntripUsernameLabel);
            this.ntripCredsGroupbox.Controls.Add(this.ntripPasswordLabel);
            this.ntripCredsGroupbox.Controls.Add(this.portHttpsLabel);
            this.ntripCredsGroupbox.Controls.Add(this.mountPointLabel);
            this.ntripCredsGroupbox.Controls.Add(this.portHttpLabel);
            this.ntripCredsGroupbox.Controls.Add(this.ntripAddressLabel);
            this.ntripCredsGroupbox.Location = new System.Drawing.Point(0, 130);
            this.ntripCredsGroupbox.Name = "ntripCredsGroupbox";
            this.ntripCredsGroupbox.Size = new System.Drawing.Size(250, 310);
            this.ntripCredsGroupbox.TabIndex = 19;
            this.ntripCredsGroupbox.TabStop = false;
            this.ntripCredsGroupbox.Text = "NTRIP Credentials";
            // 
            // ntripPasswordTextbox
            // 
            this.ntripPasswordTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripPasswordTextbox.Location = new System.Drawing.Point(10, 273);
            this.ntripPasswordTextbox.Name = "ntripPasswordTextbox";
            this.ntripPasswordTextbox.ReadOnly = true;
            this.ntripPasswordTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripPasswordTextbox.TabIndex = 35;
            this.ntripPasswordTextbox.TabStop = false;
            // 
            // ntripUsernameTextbox
            // 
            this.ntripUsernameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripUsernameTextbox.Location = new System.Drawing.Point(10, 227);
            this.ntripUsernameTextbox.Name = "ntripUsernameTextbox";
            this.ntripUsernameTextbox.ReadOnly = true;
            this.ntripUsernameTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripUsernameTextbox.TabIndex = 34;
            this.ntripUsernameTextbox.TabStop = false;
            // 
            // ntripMountPointTextbox
            // 
            this.ntripMountPointTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripMountPointTextbox.Location = new System.Drawing.Point(10, 181);
            this.ntripMountPointTextbox.Name = "ntripMountPointTextbox";
            this.ntripMountPointTextbox.ReadOnly = true;
            this.ntripMountPointTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripMountPointTextbox.TabIndex = 33;
            this.ntripMountPointTextbox.TabStop = false;
            // 
            // ntripPortHttpsTextbox
            // 
            this.ntripPortHttpsTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripPortHttpsTextbox.Location = new System.Drawing.Point(10, 135);
            this.ntripPortHttpsTextbox.Name = "ntripPortHttpsTextbox";
            this.ntripPortHttpsTextbox.ReadOnly = true;
            this.ntripPortHttpsTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripPortHttpsTextbox.TabIndex = 32;
            this.ntripPortHttpsTextbox.TabStop = false;
            // 
            // ntripPortHttpTextbox
            // 
            this.ntripPortHttpTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripPortHttpTextbox.Location = new System.Drawing.Point(10, 89);
            this.ntripPortHttpTextbox.Name = "ntripPortHttpTextbox";
            this.ntripPortHttpTextbox.ReadOnly = true;
            this.ntripPortHttpTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripPortHttpTextbox.TabIndex = 31;
            this.ntripPortHttpTextbox.TabStop = false;
            // 
            // ntripAddressTextbox
            // 
            this.ntripAddressTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripAddressTextbox.Location = new System.Drawing.Point(10, 43);
            this.ntripAddressTextbox.Name = "ntripAddressTextbox";
            this.ntripAddressTextbox.ReadOnly = true;
            this.ntripAddressTextbox.Size = new System.Drawing.Size(230, 22);
            this.ntripAddressTextbox.TabIndex = 30;
            this.ntripAddressTextbox.TabStop = false;
            // 
            // ntripUsernameLabel
            // 
            this.ntripUsernameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripUsernameLabel.Location = new System.Drawing.Point(10, 209);
            this.ntripUsernameLabel.Name = "ntripUsernameLabel";
            this.ntripUsernameLabel.Size = new System.Drawing.Size(230, 16);
            this.ntripUsernameLabel.TabIndex = 29;
            this.ntripUsernameLabel.Text = "Username:";
            this.ntripUsernameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ntripPasswordLabel
            // 
            this.ntripPasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripPasswordLabel.Location = new System.Drawing.Point(10, 255);
            this.ntripPasswordLabel.Name = "ntripPasswordLabel";
            this.ntripPasswordLabel.Size = new System.Drawing.Size(230, 16);
            this.ntripPasswordLabel.TabIndex = 28;
            this.ntripPasswordLabel.Text = "Password:";
            this.ntripPasswordLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // portHttpsLabel
            // 
            this.portHttpsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.portHttpsLabel.Location = new System.Drawing.Point(10, 117);
            this.portHttpsLabel.Name = "portHttpsLabel";
            this.portHttpsLabel.Size = new System.Drawing.Size(230, 16);
            this.portHttpsLabel.TabIndex = 27;
            this.portHttpsLabel.Text = "Port (HTTPS):";
            this.portHttpsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mountPointLabel
            // 
            this.mountPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mountPointLabel.Location = new System.Drawing.Point(10, 163);
            this.mountPointLabel.Name = "mountPointLabel";
            this.mountPointLabel.Size = new System.Drawing.Size(230, 16);
            this.mountPointLabel.TabIndex = 26;
            this.mountPointLabel.Text = "Mount Point:";
            this.mountPointLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // portHttpLabel
            // 
            this.portHttpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.portHttpLabel.Location = new System.Drawing.Point(10, 71);
            this.portHttpLabel.Name = "portHttpLabel";
            this.portHttpLabel.Size = new System.Drawing.Size(230, 16);
            this.portHttpLabel.TabIndex = 25;
            this.portHttpLabel.Text = "Port (HTTP):";
            this.portHttpLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ntripAddressLabel
            // 
            this.ntripAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ntripAddressLabel.Location = new System.Drawing.Point(10, 25);
            this.ntripAddressLabel.Name = "ntripAddressLabel";
            this.ntripAddressLabel.Size = new System.Drawing.Size(230, 16);
            this.ntripAddressLabel.TabIndex = 24;
            this.ntripAddressLabel.Text = "Address:";
            this.ntripAddressLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ThingStreamControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ntripCredsGroupbox);
            this.Controls.Add(this.crgSettingsGroupbox);
            this.Controls.Add(this.thingStreamKeysGroupbox);
            this.Controls.Add(this.streamingGroupbox);
            this.Controls.Add(this.mqttStreamingGroupbox);
            this.Controls.Add(this.crgKeysGroupbox);
            this.Controls.Add(this.pointPerfectThingsGroupbox);
            this.Controls.Add(this.thingstreamLoginGroupbox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "ThingStreamControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.ThingStreamControl_Load);
            this.thingstreamLoginGroupbox.ResumeLayout(false);
            this.thingstreamLoginGroupbox.PerformLayout();
            this.pointPerfectThingsGroupbox.ResumeLayout(false);
            this.pointPerfectThingsGroupbox.PerformLayout();
            this.crgKeysGroupbox.ResumeLayout(false);
            this.crgKeysGroupbox.PerformLayout();
            this.crgSettingsGroupbox.ResumeLayout(false);
            this.mqttStreamingGroupbox.ResumeLayout(false);
            this.streamingGroupbox.ResumeLayout(false);
            this.streamingGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topicMessageCountGrid)).EndInit();
            this.thingStreamKeysGroupbox.ResumeLayout(false);
            this.thingStreamKeysGroupbox.PerformLayout();
            this.ntripCredsGroupbox.ResumeLayout(false);
            this.ntripCredsGroupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox thingstreamLoginGroupbox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.MaskedTextBox passwordTextbox;
        private System.Windows.Forms.TextBox usernameTextbox;
        private System.Windows.Forms.Button getAccountDataBtn;
        private System.Windows.Forms.ComboBox ppThingDropdown;
        private System.Windows.Forms.GroupBox pointPerfectThingsGroupbox;
        private System.Windows.Forms.ProgressBar accountDataProgressBar;
        private System.Windows.Forms.Label regionLabel;
        private System.Windows.Forms.ComboBox regionDropdown;
        private System.Windows.Forms.GroupBox crgKeysGroupbox;
        private System.Windows.Forms.GroupBox crgSettingsGroupbox;
        private System.Windows.Forms.Button setPPSettingsBtn;
        private System.Windows.Forms.Button getPPSettingsBtn;
        private System.Windows.Forms.GroupBox mqttStreamingGroupbox;
        private System.Windows.Forms.Label currentFrequencyLabel;
        private System.Windows.Forms.Label frequencyChangeLabel;
        private System.Windows.Forms.CheckBox masterPPEnableCheckbox;
        private System.Windows.Forms.CheckBox mqttEnableCheckbox;
        private System.Windows.Forms.CheckBox lbandEnableCheckbox;
        private System.Windows.Forms.CheckBox crgBTCheckbox;
        private System.Windows.Forms.CheckBox certificateKeyCheckbox;
        private System.Windows.Forms.CheckBox mqttKeyCheckbox;
        private System.Windows.Forms.CheckBox accountDataCheckbox;
        private System.Windows.Forms.Label nextCrgKeyLabel;
        private System.Windows.Forms.Label currentCrgKeyLabel;
        private System.Windows.Forms.Button StartStreamBtn;
        private System.Windows.Forms.Label crgRegionLabel;
        private System.Windows.Forms.TextBox crgRegionTextbox;
        private System.Windows.Forms.TextBox crgNextKeyTextbox;
        private System.Windows.Forms.TextBox crgCurrentKeyTextbox;
        private System.Windows.Forms.TextBox crgCurrentActiveDateTextbox;
        private System.Windows.Forms.TextBox crgFrequencyTextbox;
        private System.Windows.Forms.Label crgFreqLabel;
        private System.Windows.Forms.Label crgExpriyDateLabel;
        private System.Windows.Forms.Label crgActiveDateLabel;
        private System.Windows.Forms.TextBox crgNextExpiryDateTextbox;
        private System.Windows.Forms.TextBox crgNextActiveDateTextbox;
        private System.Windows.Forms.TextBox crgCurrentExpiryDateTextbox;
        private System.Windows.Forms.Button setCrgKeyBtn;
        private System.Windows.Forms.Button setCrgRegionBtn;
        private System.Windows.Forms.Button getCrgDataBtn;
        private System.Windows.Forms.GroupBox streamingGroupbox;
        private System.Windows.Forms.ProgressBar CorrectionsProgressBar;
        private System.Windows.Forms.TextBox streamStatusTextbox;
        private System.Windows.Forms.Label streamTimeTitleLabel;
        private System.Windows.Forms.Label kBsTitleLabel;
        private System.Windows.Forms.GroupBox thingStreamKeysGroupbox;
        private System.Windows.Forms.Label accountExpiryDateLabel;
        private System.Windows.Forms.Label accountActiveDateLabel;
        private System.Windows.Forms.TextBox accountNextExpiryDateTextbox;
        private System.Windows.Forms.TextBox accountNextActiveDateTextbox;
        private System.Windows.Forms.TextBox accountCurrentExpiryDateTextbox;
        private System.Windows.Forms.TextBox accountCurrentActiveDateTextbox;
        private System.Windows.Forms.TextBox accountNextKeyTextbox;
        private System.Windows.Forms.TextBox accountCurrentKeyTextbox;
        private System.Windows.Forms.Label nextKeyLabel;
        private System.Windows.Forms.Label currentKeyLabel;
        private System.Windows.Forms.ComboBox accountFutureKeyDropdown;
        private System.Windows.Forms.TextBox accountFutureExpiryDateTextbox;
        private System.Windows.Forms.TextBox accountFutureActiveDateTextbox;
        private System.Windows.Forms.Label futureKeyLabel;
        private System.Windows.Forms.TextBox freqChangeTextbox;
        private System.Windows.Forms.TextBox currentFrequencyTextbox;
        private System.Windows.Forms.GroupBox ntripCredsGroupbox;
        private System.Windows.Forms.Label portHttpLabel;
        private System.Windows.Forms.Label ntripAddressLabel;
        private System.Windows.Forms.Label ntripUsernameLabel;
        private System.Windows.Forms.Label ntripPasswordLabel;
        private System.Windows.Forms.Label portHttpsLabel;
        private System.Windows.Forms.Label mountPointLabel;
        private System.Windows.Forms.TextBox ntripPasswordTextbox;
        private System.Windows.Forms.TextBox ntripUsernameTextbox;
        private System.Windows.Forms.TextBox ntripMountPointTextbox;
        private System.Windows.Forms.TextBox ntripPortHttpsTextbox;
        private System.Windows.Forms.TextBox ntripPortHttpTextbox;
        private System.Windows.Forms.TextBox ntripAddressTextbox;
        private System.Windows.Forms.TextBox nextFrequencyTextbox;
        private System.Windows.Forms.Label nextFrequencyLabel;
        private System.Windows.Forms.Label streamTimeLabel;
        private System.Windows.Forms.Label kBsLabel;
        private System.Windows.Forms.DataGridView topicMessageCountGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn topicColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageCountColumn;
    }
}
