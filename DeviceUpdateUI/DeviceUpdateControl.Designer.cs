namespace DeviceUpdateUI {
    partial class DeviceUpdateControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.machineInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.btNameLabel = new System.Windows.Forms.Label();
            this.btNameDisplayLabel = new System.Windows.Forms.Label();
            this.gpsVersionLabel = new System.Windows.Forms.Label();
            this.displayGpsVersionLabel = new System.Windows.Forms.Label();
            this.helperVersionLabel = new System.Windows.Forms.Label();
            this.displayHelperVersionLabel = new System.Windows.Forms.Label();
            this.imuVersionLabel = new System.Windows.Forms.Label();
            this.displayImuVersionLabel = new System.Windows.Forms.Label();
            this.dobLabel = new System.Windows.Forms.Label();
            this.deviceModeLabel = new System.Windows.Forms.Label();
            this.machineTypeLabel = new System.Windows.Forms.Label();
            this.productTypeLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.getMachineInfoBtn = new System.Windows.Forms.Button();
            this.currentVersionLabel = new System.Windows.Forms.Label();
            this.displayProductTypeLabel = new System.Windows.Forms.Label();
            this.uidLabel = new System.Windows.Forms.Label();
            this.displayDeviceModeLabel = new System.Windows.Forms.Label();
            this.displayMachineTypeLabel = new System.Windows.Forms.Label();
            this.RDPEnabledLabel = new System.Windows.Forms.Label();
            this.displayDobLabel = new System.Windows.Forms.Label();
            this.displayRDPEnableLabel = new System.Windows.Forms.Label();
            this.displaySerialNumberLabel = new System.Windows.Forms.Label();
            this.displayUidLabel = new System.Windows.Forms.Label();
            this.displayCurrentVersionLabel = new System.Windows.Forms.Label();
            this.checkUpdatesGroupBox = new System.Windows.Forms.GroupBox();
            this.addProductBtn = new System.Windows.Forms.Button();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.cancelFileTransferBtn = new System.Windows.Forms.Button();
            this.pauseContinueDownloadBtn = new System.Windows.Forms.Button();
            this.uploadProgressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.defaultCheckbox = new System.Windows.Forms.CheckBox();
            this.advancedUpdateGroupbox = new System.Windows.Forms.GroupBox();
            this.miscCheckbox = new System.Windows.Forms.CheckBox();
            this.helperUpdateCheckbox = new System.Windows.Forms.CheckBox();
            this.isoAppCheckbox = new System.Windows.Forms.CheckBox();
            this.imuCheckbox = new System.Windows.Forms.CheckBox();
            this.gpsCheckbox = new System.Windows.Forms.CheckBox();
            this.firmwareCheckbox = new System.Windows.Forms.CheckBox();
            this.unzipDownloadBtn = new System.Windows.Forms.Button();
            this.startUploadTextbox = new System.Windows.Forms.TextBox();
            this.checkForUpdatesTextbox = new System.Windows.Forms.TextBox();
            this.startUploadBtn = new System.Windows.Forms.Button();
            this.checkForUpdatesBtn = new System.Windows.Forms.Button();
            this.simIdLabel = new System.Windows.Forms.Label();
            this.simIdDisplayLabel = new System.Windows.Forms.Label();
            this.machineInfoGroupBox.SuspendLayout();
            this.checkUpdatesGroupBox.SuspendLayout();
            this.updatePanel.SuspendLayout();
            this.advancedUpdateGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // machineInfoGroupBox
            // 
            this.machineInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.machineInfoGroupBox.Controls.Add(this.simIdLabel);
            this.machineInfoGroupBox.Controls.Add(this.simIdDisplayLabel);
            this.machineInfoGroupBox.Controls.Add(this.btNameLabel);
            this.machineInfoGroupBox.Controls.Add(this.btNameDisplayLabel);
            this.machineInfoGroupBox.Controls.Add(this.gpsVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayGpsVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.helperVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayHelperVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.imuVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayImuVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.dobLabel);
            this.machineInfoGroupBox.Controls.Add(this.deviceModeLabel);
            this.machineInfoGroupBox.Controls.Add(this.machineTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.productTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.serialNumberLabel);
            this.machineInfoGroupBox.Controls.Add(this.getMachineInfoBtn);
            this.machineInfoGroupBox.Controls.Add(this.currentVersionLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayProductTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.uidLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayDeviceModeLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayMachineTypeLabel);
            this.machineInfoGroupBox.Controls.Add(this.RDPEnabledLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayDobLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayRDPEnableLabel);
            this.machineInfoGroupBox.Controls.Add(this.displaySerialNumberLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayUidLabel);
            this.machineInfoGroupBox.Controls.Add(this.displayCurrentVersionLabel);
            this.machineInfoGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineInfoGroupBox.Location = new System.Drawing.Point(0, 0);
            this.machineInfoGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.machineInfoGroupBox.Name = "machineInfoGroupBox";
            this.machineInfoGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.machineInfoGroupBox.Size = new System.Drawing.Size(378, 440);
            this.machineInfoGroupBox.TabIndex = 0;
            this.machineInfoGroupBox.TabStop = false;
            this.machineInfoGroupBox.Text = "Device Information";
            // 
            // btNameLabel
            // 
            this.btNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btNameLabel.Location = new System.Drawing.Point(131, 22);
            this.btNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btNameLabel.Name = "btNameLabel";
            this.btNameLabel.Size = new System.Drawing.Size(238, 22);
            this.btNameLabel.TabIndex = 25;
            this.btNameLabel.Text = "Unknown";
            this.btNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btNameDisplayLabel
            // 
            this.btNameDisplayLabel.Location = new System.Drawing.Point(10, 22);
            this.btNameDisplayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btNameDisplayLabel.Name = "btNameDisplayLabel";
            this.btNameDisplayLabel.Size = new System.Drawing.Size(115, 22);
            this.btNameDisplayLabel.TabIndex = 26;
            this.btNameDisplayLabel.Text = "Bluetooth Name:";
            this.btNameDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpsVersionLabel
            // 
            this.gpsVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpsVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpsVersionLabel.Location = new System.Drawing.Point(131, 225);
            this.gpsVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.gpsVersionLabel.Name = "gpsVersionLabel";
            this.gpsVersionLabel.Size = new System.Drawing.Size(238, 22);
            this.gpsVersionLabel.TabIndex = 24;
            this.gpsVersionLabel.Text = "WWWWWWWWW 27, 2019 - 55:55 AM";
            this.gpsVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayGpsVersionLabel
            // 
            this.displayGpsVersionLabel.Location = new System.Drawing.Point(10, 225);
            this.displayGpsVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayGpsVersionLabel.Name = "displayGpsVersionLabel";
            this.displayGpsVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayGpsVersionLabel.TabIndex = 23;
            this.displayGpsVersionLabel.Text = "GPS Version:";
            this.displayGpsVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // helperVersionLabel
            // 
            this.helperVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helperVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helperVersionLabel.Location = new System.Drawing.Point(131, 283);
            this.helperVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.helperVersionLabel.Name = "helperVersionLabel";
            this.helperVersionLabel.Size = new System.Drawing.Size(238, 22);
            this.helperVersionLabel.TabIndex = 22;
            this.helperVersionLabel.Text = "Unknown";
            this.helperVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayHelperVersionLabel
            // 
            this.displayHelperVersionLabel.Location = new System.Drawing.Point(10, 283);
            this.displayHelperVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayHelperVersionLabel.Name = "displayHelperVersionLabel";
            this.displayHelperVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayHelperVersionLabel.TabIndex = 21;
            this.displayHelperVersionLabel.Text = "Helper Version:";
            this.displayHelperVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imuVersionLabel
            // 
            this.imuVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imuVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imuVersionLabel.Location = new System.Drawing.Point(131, 254);
            this.imuVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.imuVersionLabel.Name = "imuVersionLabel";
            this.imuVersionLabel.Size = new System.Drawing.Size(238, 22);
            this.imuVersionLabel.TabIndex = 20;
            this.imuVersionLabel.Text = "Unknown";
            this.imuVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayImuVersionLabel
            // 
            this.displayImuVersionLabel.Location = new System.Drawing.Point(10, 254);
            this.displayImuVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayImuVersionLabel.Name = "displayImuVersionLabel";
            this.displayImuVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayImuVersionLabel.TabIndex = 19;
            this.displayImuVersionLabel.Text = "INS Version:";
            this.displayImuVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dobLabel
            // 
            this.dobLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dobLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dobLabel.Location = new System.Drawing.Point(131, 138);
            this.dobLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dobLabel.Name = "dobLabel";
            this.dobLabel.Size = new System.Drawing.Size(238, 22);
            this.dobLabel.TabIndex = 2;
            this.dobLabel.Text = "Unknown";
            this.dobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceModeLabel
            // 
            this.deviceModeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceModeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceModeLabel.Location = new System.Drawing.Point(131, 80);
            this.deviceModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.deviceModeLabel.Name = "deviceModeLabel";
            this.deviceModeLabel.Size = new System.Drawing.Size(238, 22);
            this.deviceModeLabel.TabIndex = 13;
            this.deviceModeLabel.Text = "Unknown";
            this.deviceModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // machineTypeLabel
            // 
            this.machineTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.machineTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineTypeLabel.Location = new System.Drawing.Point(131, 109);
            this.machineTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.machineTypeLabel.Name = "machineTypeLabel";
            this.machineTypeLabel.Size = new System.Drawing.Size(238, 22);
            this.machineTypeLabel.TabIndex = 5;
            this.machineTypeLabel.Text = "Unknown";
            this.machineTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // productTypeLabel
            // 
            this.productTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productTypeLabel.Location = new System.Drawing.Point(131, 51);
            this.productTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.productTypeLabel.Name = "productTypeLabel";
            this.productTypeLabel.Size = new System.Drawing.Size(238, 22);
            this.productTypeLabel.TabIndex = 3;
            this.productTypeLabel.Text = "Unknown";
            this.productTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serialNumberLabel.Location = new System.Drawing.Point(131, 167);
            this.serialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(238, 22);
            this.serialNumberLabel.TabIndex = 4;
            this.serialNumberLabel.Text = "Unknown";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.serialNumberLabel.DoubleClick += new System.EventHandler(this.SerialNumberLabel_DoubleClick);
            // 
            // getMachineInfoBtn
            // 
            this.getMachineInfoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getMachineInfoBtn.Location = new System.Drawing.Point(13, 404);
            this.getMachineInfoBtn.Margin = new System.Windows.Forms.Padding(4);
            this.getMachineInfoBtn.Name = "getMachineInfoBtn";
            this.getMachineInfoBtn.Size = new System.Drawing.Size(356, 28);
            this.getMachineInfoBtn.TabIndex = 0;
            this.getMachineInfoBtn.Text = "Get Device Information";
            this.getMachineInfoBtn.UseVisualStyleBackColor = true;
            this.getMachineInfoBtn.Click += new System.EventHandler(this.getMachineInfoBtn_Click);
            // 
            // currentVersionLabel
            // 
            this.currentVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentVersionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentVersionLabel.Location = new System.Drawing.Point(131, 196);
            this.currentVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currentVersionLabel.Name = "currentVersionLabel";
            this.currentVersionLabel.Size = new System.Drawing.Size(238, 22);
            this.currentVersionLabel.TabIndex = 16;
            this.currentVersionLabel.Text = "Unknown";
            this.currentVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayProductTypeLabel
            // 
            this.displayProductTypeLabel.Location = new System.Drawing.Point(10, 51);
            this.displayProductTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayProductTypeLabel.Name = "displayProductTypeLabel";
            this.displayProductTypeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayProductTypeLabel.TabIndex = 9;
            this.displayProductTypeLabel.Text = "Product Type:";
            this.displayProductTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uidLabel
            // 
            this.uidLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uidLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uidLabel.Location = new System.Drawing.Point(131, 312);
            this.uidLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uidLabel.Name = "uidLabel";
            this.uidLabel.Size = new System.Drawing.Size(238, 22);
            this.uidLabel.TabIndex = 18;
            this.uidLabel.Text = "Unknown";
            this.uidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayDeviceModeLabel
            // 
            this.displayDeviceModeLabel.Location = new System.Drawing.Point(10, 80);
            this.displayDeviceModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayDeviceModeLabel.Name = "displayDeviceModeLabel";
            this.displayDeviceModeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayDeviceModeLabel.TabIndex = 10;
            this.displayDeviceModeLabel.Text = "Device Mode:";
            this.displayDeviceModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayMachineTypeLabel
            // 
            this.displayMachineTypeLabel.Location = new System.Drawing.Point(10, 109);
            this.displayMachineTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayMachineTypeLabel.Name = "displayMachineTypeLabel";
            this.displayMachineTypeLabel.Size = new System.Drawing.Size(115, 22);
            this.displayMachineTypeLabel.TabIndex = 11;
            this.displayMachineTypeLabel.Text = "Machine Variant:";
            this.displayMachineTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RDPEnabledLabel
            // 
            this.RDPEnabledLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RDPEnabledLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RDPEnabledLabel.Location = new System.Drawing.Point(131, 341);
            this.RDPEnabledLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RDPEnabledLabel.Name = "RDPEnabledLabel";
            this.RDPEnabledLabel.Size = new System.Drawing.Size(238, 22);
            this.RDPEnabledLabel.TabIndex = 17;
            this.RDPEnabledLabel.Text = "Unknown";
            this.RDPEnabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // displayDobLabel
            // 
            this.displayDobLabel.Location = new System.Drawing.Point(10, 138);
            this.displayDobLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayDobLabel.Name = "displayDobLabel";
            this.displayDobLabel.Size = new System.Drawing.Size(115, 22);
            this.displayDobLabel.TabIndex = 6;
            this.displayDobLabel.Text = "Manufactured:";
            this.displayDobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayRDPEnableLabel
            // 
            this.displayRDPEnableLabel.Location = new System.Drawing.Point(10, 341);
            this.displayRDPEnableLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayRDPEnableLabel.Name = "displayRDPEnableLabel";
            this.displayRDPEnableLabel.Size = new System.Drawing.Size(115, 22);
            this.displayRDPEnableLabel.TabIndex = 12;
            this.displayRDPEnableLabel.Text = "RDP:";
            this.displayRDPEnableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displaySerialNumberLabel
            // 
            this.displaySerialNumberLabel.Location = new System.Drawing.Point(10, 167);
            this.displaySerialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displaySerialNumberLabel.Name = "displaySerialNumberLabel";
            this.displaySerialNumberLabel.Size = new System.Drawing.Size(115, 22);
            this.displaySerialNumberLabel.TabIndex = 8;
            this.displaySerialNumberLabel.Text = "Serial Number:";
            this.displaySerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayUidLabel
            // 
            this.displayUidLabel.Location = new System.Drawing.Point(10, 312);
            this.displayUidLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayUidLabel.Name = "displayUidLabel";
            this.displayUidLabel.Size = new System.Drawing.Size(115, 22);
            this.displayUidLabel.TabIndex = 1;
            this.displayUidLabel.Text = "UID:";
            this.displayUidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayCurrentVersionLabel
            // 
            this.displayCurrentVersionLabel.Location = new System.Drawing.Point(10, 196);
            this.displayCurrentVersionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.displayCurrentVersionLabel.Name = "displayCurrentVersionLabel";
            this.displayCurrentVersionLabel.Size = new System.Drawing.Size(115, 22);
            this.displayCurrentVersionLabel.TabIndex = 14;
            this.displayCurrentVersionLabel.Text = "Device Version:";
            this.displayCurrentVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkUpdatesGroupBox
            // 
            this.checkUpdatesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkUpdatesGroupBox.Controls.Add(this.addProductBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.updatePanel);
            this.checkUpdatesGroupBox.Controls.Add(this.defaultCheckbox);
            this.checkUpdatesGroupBox.Controls.Add(this.advancedUpdateGroupbox);
            this.checkUpdatesGroupBox.Controls.Add(this.unzipDownloadBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.startUploadTextbox);
            this.checkUpdatesGroupBox.Controls.Add(this.checkForUpdatesTextbox);
            this.checkUpdatesGroupBox.Controls.Add(this.startUploadBtn);
            this.checkUpdatesGroupBox.Controls.Add(this.checkForUpdatesBtn);
            this.checkUpdatesGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkUpdatesGroupBox.Location = new System.Drawing.Point(390, 0);
            this.checkUpdatesGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.checkUpdatesGroupBox.Name = "checkUpdatesGroupBox";
            this.checkUpdatesGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.checkUpdatesGroupBox.Size = new System.Drawing.Size(450, 436);
            this.checkUpdatesGroupBox.TabIndex = 1;
            this.checkUpdatesGroupBox.TabStop = false;
            // 
            // addProductBtn
            // 
            this.addProductBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addProductBtn.Location = new System.Drawing.Point(235, 160);
            this.addProductBtn.Name = "addProductBtn";
            this.addProductBtn.Size = new System.Drawing.Size(210, 23);
            this.addProductBtn.TabIndex = 11;
            this.addProductBtn.Text = "Add Product";
            this.addProductBtn.UseVisualStyleBackColor = true;
            this.addProductBtn.Visible = false;
            this.addProductBtn.Click += new System.EventHandler(this.AddProductBtn_Click);
            // 
            // updatePanel
            // 
            this.updatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.updatePanel.Controls.Add(this.cancelFileTransferBtn);
            this.updatePanel.Controls.Add(this.pauseContinueDownloadBtn);
            this.updatePanel.Controls.Add(this.uploadProgressLabel);
            this.updatePanel.Controls.Add(this.progressBar);
            this.updatePanel.Location = new System.Drawing.Point(5, 298);
            this.updatePanel.Name = "updatePanel";
            this.updatePanel.Size = new System.Drawing.Size(440, 130);
            this.updatePanel.TabIndex = 10;
            // 
            // cancelFileTransferBtn
            // 
            this.cancelFileTransferBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelFileTransferBtn.Location = new System.Drawing.Point(240, 87);
            this.cancelFileTransferBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelFileTransferBtn.Name = "cancelFileTransferBtn";
            this.cancelFileTransferBtn.Size = new System.Drawing.Size(200, 28);
            this.cancelFileTransferBtn.TabIndex = 3;
            this.cancelFileTransferBtn.Text = "Cancel File Transfer";
            this.cancelFileTransferBtn.UseVisualStyleBackColor = true;
            this.cancelFileTransferBtn.Click += new System.EventHandler(this.cancelFileTransferBtn_Click);
            // 
            // pauseContinueDownloadBtn
            // 
            this.pauseContinueDownloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pauseContinueDownloadBtn.Location = new System.Drawing.Point(0, 87);
            this.pauseContinueDownloadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pauseContinueDownloadBtn.Name = "pauseContinueDownloadBtn";
            this.pauseContinueDownloadBtn.Size = new System.Drawing.Size(200, 28);
            this.pauseContinueDownloadBtn.TabIndex = 2;
            this.pauseContinueDownloadBtn.Text = "Pause Transfer";
            this.pauseContinueDownloadBtn.UseVisualStyleBackColor = true;
            this.pauseContinueDownloadBtn.Click += new System.EventHandler(this.pauseContinueDownloadBtn_Click);
            // 
            // uploadProgressLabel
            // 
            this.uploadProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadProgressLabel.Location = new System.Drawing.Point(1, 1);
            this.uploadProgressLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.uploadProgressLabel.Name = "uploadProgressLabel";
            this.uploadProgressLabel.Size = new System.Drawing.Size(438, 51);
            this.uploadProgressLabel.TabIndex = 8;
            this.uploadProgressLabel.Text = "Check For Updates";
            this.uploadProgressLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 58);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(440, 16);
            this.progressBar.TabIndex = 7;
            // 
            // defaultCheckbox
            // 
            this.defaultCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultCheckbox.Checked = true;
            this.defaultCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultCheckbox.Location = new System.Drawing.Point(5, 159);
            this.defaultCheckbox.Name = "defaultCheckbox";
            this.defaultCheckbox.Size = new System.Drawing.Size(210, 24);
            this.defaultCheckbox.TabIndex = 1;
            this.defaultCheckbox.Text = "Use Recommended Settings";
            this.defaultCheckbox.UseVisualStyleBackColor = true;
            this.defaultCheckbox.CheckedChanged += new System.EventHandler(this.DefaultCheckbox_CheckedChanged);
            // 
            // advancedUpdateGroupbox
            // 
            this.advancedUpdateGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advancedUpdateGroupbox.Controls.Add(this.miscCheckbox);
            this.advancedUpdateGroupbox.Controls.Add(this.helperUpdateCheckbox);
            this.advancedUpdateGroupbox.Controls.Add(this.isoAppCheckbox);
            this.advancedUpdateGroupbox.Controls.Add(this.imuCheckbox);
            this.advancedUpdateGroupbox.Controls.Add(this.gpsCheckbox);
            this.advancedUpdateGroupbox.Controls.Add(this.firmwareCheckbox);
            this.advancedUpdateGroupbox.Enabled = false;
            this.advancedUpdateGroupbox.Location = new System.Drawing.Point(5, 189);
            this.advancedUpdateGroupbox.Name = "advancedUpdateGroupbox";
            this.advancedUpdateGroupbox.Size = new System.Drawing.Size(440, 97);
            this.advancedUpdateGroupbox.TabIndex = 10;
            this.advancedUpdateGroupbox.TabStop = false;
            this.advancedUpdateGroupbox.Text = "Advanced Update Options";
            // 
            // miscCheckbox
            // 
            this.miscCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.miscCheckbox.Location = new System.Drawing.Point(304, 55);
            this.miscCheckbox.Name = "miscCheckbox";
            this.miscCheckbox.Size = new System.Drawing.Size(130, 24);
            this.miscCheckbox.TabIndex = 5;
            this.miscCheckbox.Text = "Update Misc.";
            this.miscCheckbox.UseVisualStyleBackColor = true;
            // 
            // helperUpdateCheckbox
            // 
            this.helperUpdateCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helperUpdateCheckbox.Location = new System.Drawing.Point(304, 21);
            this.helperUpdateCheckbox.Name = "helperUpdateCheckbox";
            this.helperUpdateCheckbox.Size = new System.Drawing.Size(130, 24);
            this.helperUpdateCheckbox.TabIndex = 4;
            this.helperUpdateCheckbox.Text = "Update Helper";
            this.helperUpdateCheckbox.UseVisualStyleBackColor = true;
            // 
            // isoAppCheckbox
            // 
            this.isoAppCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.isoAppCheckbox.Location = new System.Drawing.Point(155, 55);
            this.isoAppCheckbox.Name = "isoAppCheckbox";
            this.isoAppCheckbox.Size = new System.Drawing.Size(130, 24);
            this.isoAppCheckbox.TabIndex = 3;
            this.isoAppCheckbox.Text = "Update ISO Apps";
            this.isoAppCheckbox.UseVisualStyleBackColor = true;
            // 
            // imuCheckbox
            // 
            this.imuCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.imuCheckbox.Location = new System.Drawing.Point(155, 21);
            this.imuCheckbox.Name = "imuCheckbox";
            this.imuCheckbox.Size = new System.Drawing.Size(130, 24);
            this.imuCheckbox.TabIndex = 2;
            this.imuCheckbox.Text = "Update IMU";
            this.imuCheckbox.UseVisualStyleBackColor = true;
            // 
            // gpsCheckbox
            // 
            this.gpsCheckbox.Location = new System.Drawing.Point(6, 55);
            this.gpsCheckbox.Name = "gpsCheckbox";
            this.gpsCheckbox.Size = new System.Drawing.Size(130, 24);
            this.gpsCheckbox.TabIndex = 1;
            this.gpsCheckbox.Text = "Update GPS";
            this.gpsCheckbox.UseVisualStyleBackColor = true;
            // 
            // firmwareCheckbox
            // 
            this.firmwareCheckbox.Location = new System.Drawing.Point(6, 21);
            this.firmwareCheckbox.Name = "firmwareCheckbox";
            this.firmwareCheckbox.Size = new System.Drawing.Size(130, 24);
            this.firmwareCheckbox.TabIndex = 0;
            this.firmwareCheckbox.Text = "Update Firmware";
            this.firmwareCheckbox.UseVisualStyleBackColor = true;
            // 
            // unzipDownloadBtn
            // 
            this.unzipDownloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unzipDownloadBtn.Enabled = false;
            this.unzipDownloadBtn.Location = new System.Drawing.Point(235, 124);
            this.unzipDownloadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.unzipDownloadBtn.Name = "unzipDownloadBtn";
            this.unzipDownloadBtn.Size = new System.Drawing.Size(210, 24);
            this.unzipDownloadBtn.TabIndex = 9;
            this.unzipDownloadBtn.Text = "Save Update to Drive";
            this.unzipDownloadBtn.UseVisualStyleBackColor = true;
            this.unzipDownloadBtn.Click += new System.EventHandler(this.SaveFilesBtn_Click);
            // 
            // startUploadTextbox
            // 
            this.startUploadTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startUploadTextbox.Location = new System.Drawing.Point(5, 91);
            this.startUploadTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.startUploadTextbox.Name = "startUploadTextbox";
            this.startUploadTextbox.ReadOnly = true;
            this.startUploadTextbox.Size = new System.Drawing.Size(440, 22);
            this.startUploadTextbox.TabIndex = 6;
            this.startUploadTextbox.TabStop = false;
            // 
            // checkForUpdatesTextbox
            // 
            this.checkForUpdatesTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkForUpdatesTextbox.Location = new System.Drawing.Point(5, 23);
            this.checkForUpdatesTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.checkForUpdatesTextbox.Name = "checkForUpdatesTextbox";
            this.checkForUpdatesTextbox.ReadOnly = true;
            this.checkForUpdatesTextbox.Size = new System.Drawing.Size(440, 22);
            this.checkForUpdatesTextbox.TabIndex = 5;
            this.checkForUpdatesTextbox.TabStop = false;
            // 
            // startUploadBtn
            // 
            this.startUploadBtn.Enabled = false;
            this.startUploadBtn.Location = new System.Drawing.Point(5, 124);
            this.startUploadBtn.Margin = new System.Windows.Forms.Padding(4);
            this.startUploadBtn.Name = "startUploadBtn";
            this.startUploadBtn.Size = new System.Drawing.Size(210, 24);
            this.startUploadBtn.TabIndex = 1;
            this.startUploadBtn.Text = "Start Upload to Device";
            this.startUploadBtn.UseVisualStyleBackColor = true;
            this.startUploadBtn.Click += new System.EventHandler(this.StartUpload);
            // 
            // checkForUpdatesBtn
            // 
            this.checkForUpdatesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkForUpdatesBtn.Location = new System.Drawing.Point(5, 56);
            this.checkForUpdatesBtn.Margin = new System.Windows.Forms.Padding(4);
            this.checkForUpdatesBtn.Name = "checkForUpdatesBtn";
            this.checkForUpdatesBtn.Size = new System.Drawing.Size(440, 24);
            this.checkForUpdatesBtn.TabIndex = 0;
            this.checkForUpdatesBtn.Text = "Select Update";
            this.checkForUpdatesBtn.UseVisualStyleBackColor = true;
            this.checkForUpdatesBtn.Click += new System.EventHandler(this.CheckUpdateBtn_Click);
            // 
            // simIdLabel
            // 
            this.simIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simIdLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simIdLabel.Location = new System.Drawing.Point(131, 370);
            this.simIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simIdLabel.Name = "simIdLabel";
            this.simIdLabel.Size = new System.Drawing.Size(238, 22);
            this.simIdLabel.TabIndex = 28;
            this.simIdLabel.Text = "Unknown";
            this.simIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // simIdDisplayLabel
            // 
            this.simIdDisplayLabel.Location = new System.Drawing.Point(10, 370);
            this.simIdDisplayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simIdDisplayLabel.Name = "simIdDisplayLabel";
            this.simIdDisplayLabel.Size = new System.Drawing.Size(115, 22);
            this.simIdDisplayLabel.TabIndex = 27;
            this.simIdDisplayLabel.Text = "SIM ID:";
            this.simIdDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeviceUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkUpdatesGroupBox);
            this.Controls.Add(this.machineInfoGroupBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "DeviceUpdateControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.MachineInfoControl_Load);
            this.machineInfoGroupBox.ResumeLayout(false);
            this.checkUpdatesGroupBox.ResumeLayout(false);
            this.checkUpdatesGroupBox.PerformLayout();
            this.updatePanel.ResumeLayout(false);
            this.advancedUpdateGroupbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox machineInfoGroupBox;
        private System.Windows.Forms.GroupBox checkUpdatesGroupBox;
        private System.Windows.Forms.Label currentVersionLabel;
        private System.Windows.Forms.Label displayCurrentVersionLabel;
        private System.Windows.Forms.Label deviceModeLabel;
        private System.Windows.Forms.Label displayRDPEnableLabel;
        private System.Windows.Forms.Label displayMachineTypeLabel;
        private System.Windows.Forms.Label displayDeviceModeLabel;
        private System.Windows.Forms.Label displayProductTypeLabel;
        private System.Windows.Forms.Label displaySerialNumberLabel;
        private System.Windows.Forms.Label displayDobLabel;
        private System.Windows.Forms.Label machineTypeLabel;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label productTypeLabel;
        private System.Windows.Forms.Label dobLabel;
        private System.Windows.Forms.Label displayUidLabel;
        private System.Windows.Forms.Button getMachineInfoBtn;
        private System.Windows.Forms.Label uploadProgressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox startUploadTextbox;
        private System.Windows.Forms.TextBox checkForUpdatesTextbox;
        private System.Windows.Forms.Button cancelFileTransferBtn;
        private System.Windows.Forms.Button pauseContinueDownloadBtn;
        private System.Windows.Forms.Button startUploadBtn;
        private System.Windows.Forms.Button checkForUpdatesBtn;
        private System.Windows.Forms.Label uidLabel;
        private System.Windows.Forms.Label RDPEnabledLabel;
        private System.Windows.Forms.Button unzipDownloadBtn;
        private System.Windows.Forms.Panel updatePanel;
        private System.Windows.Forms.Label helperVersionLabel;
        private System.Windows.Forms.Label displayHelperVersionLabel;
        private System.Windows.Forms.Label imuVersionLabel;
        private System.Windows.Forms.Label displayImuVersionLabel;
        private System.Windows.Forms.Label gpsVersionLabel;
        private System.Windows.Forms.Label displayGpsVersionLabel;
        private System.Windows.Forms.GroupBox advancedUpdateGroupbox;
        private System.Windows.Forms.CheckBox defaultCheckbox;
        private System.Windows.Forms.CheckBox firmwareCheckbox;
        private System.Windows.Forms.CheckBox imuCheckbox;
        private System.Windows.Forms.CheckBox gpsCheckbox;
        private System.Windows.Forms.CheckBox isoAppCheckbox;
        private System.Windows.Forms.CheckBox miscCheckbox;
        private System.Windows.Forms.CheckBox helperUpdateCheckbox;
        private System.Windows.Forms.Button addProductBtn;
        private System.Windows.Forms.Label btNameLabel;
        private System.Windows.Forms.Label btNameDisplayLabel;
        private System.Windows.Forms.Label simIdLabel;
        private System.Windows.Forms.Label simIdDisplayLabel;
    }
}
