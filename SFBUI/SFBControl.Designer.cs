using System.Windows.Forms;

namespace SFBUI
{
    partial class SFBControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.storageInfoGroupbox = new System.Windows.Forms.GroupBox();
            this.selectedFsLabel = new System.Windows.Forms.Label();
            this.freeSpacetextbox = new System.Windows.Forms.TextBox();
            this.usedSpaceTextbox = new System.Windows.Forms.TextBox();
            this.totalSpacetextbox = new System.Windows.Forms.TextBox();
            this.refreshBtn = new System.Windows.Forms.Button();
            this.sfbDropdown = new System.Windows.Forms.ComboBox();
            this.totalSpaceLabel = new System.Windows.Forms.Label();
            this.freeLabel = new System.Windows.Forms.Label();
            this.usedLabel = new System.Windows.Forms.Label();
            this.fileManagerGroupbox = new System.Windows.Forms.GroupBox();
            this.selectAndSendFilesbtn = new System.Windows.Forms.Button();
            this.sendFilesBtn = new System.Windows.Forms.Button();
            this.removePcFileButton = new System.Windows.Forms.Button();
            this.addPcFilesBtn = new System.Windows.Forms.Button();
            this.pcFilesListbox = new System.Windows.Forms.ListBox();
            this.recieveFilesBtn = new System.Windows.Forms.Button();
            this.delFileBtn = new System.Windows.Forms.Button();
            this.renameFileGroupbox = new System.Windows.Forms.GroupBox();
            this.renameFileBtn = new System.Windows.Forms.Button();
            this.renameTextbox = new System.Windows.Forms.TextBox();
            this.fileStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.processTextbox = new System.Windows.Forms.TextBox();
            this.cancelTransferBtn = new System.Windows.Forms.Button();
            this.errorMsgTextbox = new System.Windows.Forms.TextBox();
            this.statusTextbox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.fileStructGroupBox = new System.Windows.Forms.GroupBox();
            this.fileStructureGrid = new System.Windows.Forms.DataGridView();
            this.backbtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.rifBtn = new System.Windows.Forms.Button();
            this.byteLabel = new System.Windows.Forms.Label();
            this.preveiwBytes = new System.Windows.Forms.NumericUpDown();
            this.fileBrowser = new System.Windows.Forms.OpenFileDialog();
            this.selectedDeviceGroupbox = new System.Windows.Forms.GroupBox();
            this.quickReceiveBtn = new System.Windows.Forms.Button();
            this.maintainFolderStructureCheckbox = new System.Windows.Forms.CheckBox();
            this.storageInfoGroupbox.SuspendLayout();
            this.fileManagerGroupbox.SuspendLayout();
            this.renameFileGroupbox.SuspendLayout();
            this.fileStatusGroupBox.SuspendLayout();
            this.fileStructGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileStructureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preveiwBytes)).BeginInit();
            this.selectedDeviceGroupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // storageInfoGroupbox
            // 
            this.storageInfoGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.storageInfoGroupbox.Controls.Add(this.selectedFsLabel);
            this.storageInfoGroupbox.Controls.Add(this.freeSpacetextbox);
            this.storageInfoGroupbox.Controls.Add(this.usedSpaceTextbox);
            this.storageInfoGroupbox.Controls.Add(this.totalSpacetextbox);
            this.storageInfoGroupbox.Controls.Add(this.refreshBtn);
            this.storageInfoGroupbox.Controls.Add(this.sfbDropdown);
            this.storageInfoGroupbox.Controls.Add(this.totalSpaceLabel);
            this.storageInfoGroupbox.Controls.Add(this.freeLabel);
            this.storageInfoGroupbox.Controls.Add(this.usedLabel);
            this.storageInfoGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.storageInfoGroupbox.Location = new System.Drawing.Point(512, 4);
            this.storageInfoGroupbox.Margin = new System.Windows.Forms.Padding(4);
            this.storageInfoGroupbox.Name = "storageInfoGroupbox";
            this.storageInfoGroupbox.Padding = new System.Windows.Forms.Padding(4);
            this.storageInfoGroupbox.Size = new System.Drawing.Size(320, 105);
            this.storageInfoGroupbox.TabIndex = 0;
            this.storageInfoGroupbox.TabStop = false;
            this.storageInfoGroupbox.Text = "Storage Info";
            // 
            // selectedFsLabel
            // 
            this.selectedFsLabel.Location = new System.Drawing.Point(108, 21);
            this.selectedFsLabel.Name = "selectedFsLabel";
            this.selectedFsLabel.Size = new System.Drawing.Size(55, 24);
            this.selectedFsLabel.TabIndex = 15;
            this.selectedFsLabel.Text = "Drive:";
            this.selectedFsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // freeSpacetextbox
            // 
            this.freeSpacetextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeSpacetextbox.Location = new System.Drawing.Point(215, 76);
            this.freeSpacetextbox.Margin = new System.Windows.Forms.Padding(4);
            this.freeSpacetextbox.Name = "freeSpacetextbox";
            this.freeSpacetextbox.ReadOnly = true;
            this.freeSpacetextbox.Size = new System.Drawing.Size(90, 22);
            this.freeSpacetextbox.TabIndex = 14;
            // 
            // usedSpaceTextbox
            // 
            this.usedSpaceTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedSpaceTextbox.Location = new System.Drawing.Point(111, 76);
            this.usedSpaceTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.usedSpaceTextbox.Name = "usedSpaceTextbox";
            this.usedSpaceTextbox.ReadOnly = true;
            this.usedSpaceTextbox.Size = new System.Drawing.Size(90, 22);
            this.usedSpaceTextbox.TabIndex = 13;
            // 
            // totalSpacetextbox
            // 
            this.totalSpacetextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSpacetextbox.Location = new System.Drawing.Point(7, 76);
            this.totalSpacetextbox.Margin = new System.Windows.Forms.Padding(4);
            this.totalSpacetextbox.Name = "totalSpacetextbox";
            this.totalSpacetextbox.ReadOnly = true;
            this.totalSpacetextbox.Size = new System.Drawing.Size(90, 22);
            this.totalSpacetextbox.TabIndex = 12;
            // 
            // refreshBtn
            // 
            this.refreshBtn.Location = new System.Drawing.Point(7, 22);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(90, 22);
            this.refreshBtn.TabIndex = 9;
            this.refreshBtn.Text = "Get File Info";
            this.refreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            this.refreshBtn.UseVisualStyleBackColor = true;
            // 
            // sfbDropdown
            // 
            this.sfbDropdown.FormattingEnabled = true;
            this.sfbDropdown.Location = new System.Drawing.Point(164, 21);
            this.sfbDropdown.Margin = new System.Windows.Forms.Padding(4);
            this.sfbDropdown.Name = "sfbDropdown";
            this.sfbDropdown.Size = new System.Drawing.Size(140, 24);
            this.sfbDropdown.TabIndex = 8;
            this.sfbDropdown.SelectedIndexChanged += new System.EventHandler(this.SfbDropdown_SelectedIndexChanged);
            // 
            // totalSpaceLabel
            // 
            this.totalSpaceLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalSpaceLabel.Location = new System.Drawing.Point(7, 52);
            this.totalSpaceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.totalSpaceLabel.Name = "totalSpaceLabel";
            this.totalSpaceLabel.Size = new System.Drawing.Size(90, 20);
            this.totalSpaceLabel.TabIndex = 7;
            this.totalSpaceLabel.Text = "Total Space:";
            this.totalSpaceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // freeLabel
            // 
            this.freeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeLabel.Location = new System.Drawing.Point(214, 52);
            this.freeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.freeLabel.Name = "freeLabel";
            this.freeLabel.Size = new System.Drawing.Size(90, 20);
            this.freeLabel.TabIndex = 6;
            this.freeLabel.Text = "Free Space:";
            this.freeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // usedLabel
            // 
            this.usedLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedLabel.Location = new System.Drawing.Point(111, 52);
            this.usedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.usedLabel.Name = "usedLabel";
            this.usedLabel.Size = new System.Drawing.Size(90, 20);
            this.usedLabel.TabIndex = 4;
            this.usedLabel.Text = "Used Space:";
            this.usedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fileManagerGroupbox
            // 
            this.fileManagerGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileManagerGroupbox.Controls.Add(this.selectAndSendFilesbtn);
            this.fileManagerGroupbox.Controls.Add(this.sendFilesBtn);
            this.fileManagerGroupbox.Controls.Add(this.removePcFileButton);
            this.fileManagerGroupbox.Controls.Add(this.addPcFilesBtn);
            this.fileManagerGroupbox.Controls.Add(this.pcFilesListbox);
            this.fileManagerGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileManagerGroupbox.Location = new System.Drawing.Point(512, 297);
            this.fileManagerGroupbox.Margin = new System.Windows.Forms.Padding(4);
            this.fileManagerGroupbox.Name = "fileManagerGroupbox";
            this.fileManagerGroupbox.Padding = new System.Windows.Forms.Padding(4);
            this.fileManagerGroupbox.Size = new System.Drawing.Size(320, 133);
            this.fileManagerGroupbox.TabIndex = 1;
            this.fileManagerGroupbox.TabStop = false;
            this.fileManagerGroupbox.Text = "Selected Computer Files:";
            // 
            // selectAndSendFilesbtn
            // 
            this.selectAndSendFilesbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectAndSendFilesbtn.Location = new System.Drawing.Point(7, 104);
            this.selectAndSendFilesbtn.Name = "selectAndSendFilesbtn";
            this.selectAndSendFilesbtn.Size = new System.Drawing.Size(305, 23);
            this.selectAndSendFilesbtn.TabIndex = 9;
            this.selectAndSendFilesbtn.Text = "Select and Send Files";
            this.selectAndSendFilesbtn.Click += new System.EventHandler(this.SelectAndSendFilesbtn_Click);
            this.selectAndSendFilesbtn.UseVisualStyleBackColor = true;
            // 
            // sendFilesBtn
            // 
            this.sendFilesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sendFilesBtn.Location = new System.Drawing.Point(7, 77);
            this.sendFilesBtn.Name = "sendFilesBtn";
            this.sendFilesBtn.Size = new System.Drawing.Size(305, 23);
            this.sendFilesBtn.TabIndex = 7;
            this.sendFilesBtn.Text = "Send Files to Current Directory";
            this.sendFilesBtn.Click += new System.EventHandler(this.SendFilesBtn_Click);
            this.sendFilesBtn.UseVisualStyleBackColor = true;
            // 
            // removePcFileButton
            // 
            this.removePcFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removePcFileButton.Enabled = false;
            this.removePcFileButton.Location = new System.Drawing.Point(172, 49);
            this.removePcFileButton.Name = "removePcFileButton";
            this.removePcFileButton.Size = new System.Drawing.Size(140, 22);
            this.removePcFileButton.TabIndex = 3;
            this.removePcFileButton.Text = "Remove Files";
            this.removePcFileButton.Click += new System.EventHandler(this.RemovePcFileButton_Click);
            this.removePcFileButton.UseVisualStyleBackColor = true;
            // 
            // addPcFilesBtn
            // 
            this.addPcFilesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addPcFilesBtn.Location = new System.Drawing.Point(7, 49);
            this.addPcFilesBtn.Name = "addPcFilesBtn";
            this.addPcFilesBtn.Size = new System.Drawing.Size(140, 22);
            this.addPcFilesBtn.TabIndex = 2;
            this.addPcFilesBtn.Text = "Add Files";
            this.addPcFilesBtn.Click += new System.EventHandler(this.AddPcFilesBtn_Click);
            this.addPcFilesBtn.UseVisualStyleBackColor = true;
            // 
            // pcFilesListbox
            // 
            this.pcFilesListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcFilesListbox.FormattingEnabled = true;
            this.pcFilesListbox.ItemHeight = 16;
            this.pcFilesListbox.Location = new System.Drawing.Point(7, 22);
            this.pcFilesListbox.Name = "pcFilesListbox";
            this.pcFilesListbox.Size = new System.Drawing.Size(305, 20);
            this.pcFilesListbox.TabIndex = 0;
            this.pcFilesListbox.SelectedIndexChanged += new System.EventHandler(this.PcFilesListbox_SelectedIndexChanged);
            // 
            // recieveFilesBtn
            // 
            this.recieveFilesBtn.Location = new System.Drawing.Point(172, 79);
            this.recieveFilesBtn.Name = "recieveFilesBtn";
            this.recieveFilesBtn.Size = new System.Drawing.Size(132, 25);
            this.recieveFilesBtn.TabIndex = 8;
            this.recieveFilesBtn.Text = "Save Files to PC";
            this.recieveFilesBtn.Click += new System.EventHandler(this.RecieveFilesBtn_Click);
            this.recieveFilesBtn.UseVisualStyleBackColor = true;
            // 
            // delFileBtn
            // 
            this.delFileBtn.Location = new System.Drawing.Point(7, 21);
            this.delFileBtn.Margin = new System.Windows.Forms.Padding(4);
            this.delFileBtn.Name = "delFileBtn";
            this.delFileBtn.Size = new System.Drawing.Size(97, 22);
            this.delFileBtn.TabIndex = 0;
            this.delFileBtn.Text = "Delete Files";
            this.delFileBtn.Click += new System.EventHandler(this.DelFileBtn_Click);
            this.delFileBtn.UseVisualStyleBackColor = true;
            // 
            // renameFileGroupbox
            // 
            this.renameFileGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.renameFileGroupbox.Controls.Add(this.renameFileBtn);
            this.renameFileGroupbox.Controls.Add(this.renameTextbox);
            this.renameFileGroupbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renameFileGroupbox.Location = new System.Drawing.Point(512, 117);
            this.renameFileGroupbox.Margin = new System.Windows.Forms.Padding(4);
            this.renameFileGroupbox.Name = "renameFileGroupbox";
            this.renameFileGroupbox.Padding = new System.Windows.Forms.Padding(4);
            this.renameFileGroupbox.Size = new System.Drawing.Size(320, 56);
            this.renameFileGroupbox.TabIndex = 0;
            this.renameFileGroupbox.TabStop = false;
            this.renameFileGroupbox.Text = "Rename Selected File";
            // 
            // renameFileBtn
            // 
            this.renameFileBtn.Location = new System.Drawing.Point(215, 23);
            this.renameFileBtn.Margin = new System.Windows.Forms.Padding(4);
            this.renameFileBtn.Name = "renameFileBtn";
            this.renameFileBtn.Size = new System.Drawing.Size(89, 22);
            this.renameFileBtn.TabIndex = 5;
            this.renameFileBtn.Text = "Rename";
            this.renameFileBtn.Click += new System.EventHandler(this.RenameFileBtn_Click);
            this.renameFileBtn.UseVisualStyleBackColor = true;
            // 
            // renameTextbox
            // 
            this.renameTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renameTextbox.Location = new System.Drawing.Point(7, 23);
            this.renameTextbox.Margin = new System.Windows.Forms.Padding(4);
            this.renameTextbox.MaxLength = 30;
            this.renameTextbox.Name = "renameTextbox";
            this.renameTextbox.Size = new System.Drawing.Size(194, 22);
            this.renameTextbox.TabIndex = 3;
            // 
            // fileStatusGroupBox
            // 
            this.fileStatusGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileStatusGroupBox.Controls.Add(this.processTextbox);
            this.fileStatusGroupBox.Controls.Add(this.cancelTransferBtn);
            this.fileStatusGroupBox.Controls.Add(this.errorMsgTextbox);
            this.fileStatusGroupBox.Controls.Add(this.statusTextbox);
            this.fileStatusGroupBox.Controls.Add(this.progressBar);
            this.fileStatusGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileStatusGroupBox.Location = new System.Drawing.Point(4, 341);
            this.fileStatusGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.fileStatusGroupBox.Name = "fileStatusGroupBox";
            this.fileStatusGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.fileStatusGroupBox.Size = new System.Drawing.Size(500, 95);
            this.fileStatusGroupBox.TabIndex = 0;
            this.fileStatusGroupBox.TabStop = false;
            this.fileStatusGroupBox.Text = "File Status";
            // 
            // processTextbox
            // 
            this.processTextbox.Location = new System.Drawing.Point(12, 67);
            this.processTextbox.Name = "processTextbox";
            this.processTextbox.ReadOnly = true;
            this.processTextbox.Size = new System.Drawing.Size(200, 22);
            this.processTextbox.TabIndex = 4;
            this.processTextbox.Text = "No Process Started";
            // 
            // cancelTransferBtn
            // 
            this.cancelTransferBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelTransferBtn.Location = new System.Drawing.Point(286, 39);
            this.cancelTransferBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelTransferBtn.Name = "cancelTransferBtn";
            this.cancelTransferBtn.Size = new System.Drawing.Size(200, 22);
            this.cancelTransferBtn.TabIndex = 3;
            this.cancelTransferBtn.Text = "Cancel Transfer";
            this.cancelTransferBtn.Click += new System.EventHandler(this.CancelTransferBtn_Click);
            this.cancelTransferBtn.UseVisualStyleBackColor = true;
            // 
            // errorMsgTextbox
            // 
            this.errorMsgTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorMsgTextbox.Location = new System.Drawing.Point(218, 67);
            this.errorMsgTextbox.Name = "errorMsgTextbox";
            this.errorMsgTextbox.ReadOnly = true;
            this.errorMsgTextbox.Size = new System.Drawing.Size(268, 22);
            this.errorMsgTextbox.TabIndex = 2;
            // 
            // statusTextbox
            // 
            this.statusTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusTextbox.Location = new System.Drawing.Point(12, 39);
            this.statusTextbox.Name = "statusTextbox";
            this.statusTextbox.ReadOnly = true;
            this.statusTextbox.Size = new System.Drawing.Size(267, 22);
            this.statusTextbox.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 22);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(474, 11);
            this.progressBar.TabIndex = 0;
            // 
            // fileStructGroupBox
            // 
            this.fileStructGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileStructGroupBox.Controls.Add(this.fileStructureGrid);
            this.fileStructGroupBox.Controls.Add(this.backbtn);
            this.fileStructGroupBox.Controls.Add(this.nextBtn);
            this.fileStructGroupBox.Controls.Add(this.rifBtn);
            this.fileStructGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileStructGroupBox.Location = new System.Drawing.Point(4, 4);
            this.fileStructGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.fileStructGroupBox.Name = "fileStructGroupBox";
            this.fileStructGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.fileStructGroupBox.Size = new System.Drawing.Size(500, 329);
            this.fileStructGroupBox.TabIndex = 0;
            this.fileStructGroupBox.TabStop = false;
            this.fileStructGroupBox.Text = "File Structure";
            // 
            // fileStructureGrid
            // 
            this.fileStructureGrid.AllowUserToResizeRows = false;
            this.fileStructureGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileStructureGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fileStructureGrid.Location = new System.Drawing.Point(12, 23);
            this.fileStructureGrid.Margin = new System.Windows.Forms.Padding(4);
            this.fileStructureGrid.Name = "fileStructureGrid";
            this.fileStructureGrid.ReadOnly = true;
            this.fileStructureGrid.RowHeadersWidth = 62;
            this.fileStructureGrid.RowTemplate.ReadOnly = true;
            this.fileStructureGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fileStructureGrid.Size = new System.Drawing.Size(474, 266);
            this.fileStructureGrid.TabIndex = 1;
            this.fileStructureGrid.SelectionChanged += new System.EventHandler(this.FileStructureGrid_SelectionChanged);
            // 
            // backbtn
            // 
            this.backbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backbtn.Enabled = false;
            this.backbtn.Location = new System.Drawing.Point(12, 297);
            this.backbtn.Margin = new System.Windows.Forms.Padding(4);
            this.backbtn.Name = "backbtn";
            this.backbtn.Size = new System.Drawing.Size(200, 24);
            this.backbtn.TabIndex = 0;
            this.backbtn.Text = "Back";
            this.backbtn.Click += new System.EventHandler(this.Backbtn_Click);
            this.backbtn.UseVisualStyleBackColor = true;
            // 
            // nextBtn
            // 
            this.nextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextBtn.Enabled = false;
            this.nextBtn.Location = new System.Drawing.Point(286, 297);
            this.nextBtn.Margin = new System.Windows.Forms.Padding(4);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(200, 24);
            this.nextBtn.TabIndex = 0;
            this.nextBtn.Text = "Enter Directory";
            this.nextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            this.nextBtn.UseVisualStyleBackColor = true;
            this.rifBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rifBtn.Location = new System.Drawing.Point(406, 0);
            this.rifBtn.Size = new System.Drawing.Size(80, 20);
            this.rifBtn.Text = "Clean Up";
            this.rifBtn.Click += new System.EventHandler(this.RifBtn_Click);
            // 
            // byteLabel
            // 
            this.byteLabel.Location = new System.Drawing.Point(7, 49);
            this.byteLabel.Name = "byteLabel";
            this.byteLabel.Size = new System.Drawing.Size(98, 22);
            this.byteLabel.TabIndex = 10;
            this.byteLabel.Text = "Preview Bytes:";
            this.byteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // preveiwBytes
            // 
            this.preveiwBytes.Location = new System.Drawing.Point(114, 49);
            this.preveiwBytes.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.preveiwBytes.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.preveiwBytes.Name = "preveiwBytes";
            this.preveiwBytes.Size = new System.Drawing.Size(190, 22);
            this.preveiwBytes.TabIndex = 9;
            this.preveiwBytes.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.preveiwBytes.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // fileBrowser
            // 
            this.fileBrowser.Multiselect = true;
            // 
            // selectedDeviceGroupbox
            // 
            this.selectedDeviceGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedDeviceGroupbox.Controls.Add(this.quickReceiveBtn);
            this.selectedDeviceGroupbox.Controls.Add(this.maintainFolderStructureCheckbox);
            this.selectedDeviceGroupbox.Controls.Add(this.byteLabel);
            this.selectedDeviceGroupbox.Controls.Add(this.delFileBtn);
            this.selectedDeviceGroupbox.Controls.Add(this.preveiwBytes);
            this.selectedDeviceGroupbox.Controls.Add(this.recieveFilesBtn);
            this.selectedDeviceGroupbox.Location = new System.Drawing.Point(512, 180);
            this.selectedDeviceGroupbox.Name = "selectedDeviceGroupbox";
            this.selectedDeviceGroupbox.Size = new System.Drawing.Size(320, 110);
            this.selectedDeviceGroupbox.TabIndex = 2;
            this.selectedDeviceGroupbox.TabStop = false;
            this.selectedDeviceGroupbox.Text = "Selected Device Files:";
            // 
            // quickReceiveBtn
            // 
            this.quickReceiveBtn.Location = new System.Drawing.Point(11, 79);
            this.quickReceiveBtn.Name = "quickReceiveBtn";
            this.quickReceiveBtn.Size = new System.Drawing.Size(136, 25);
            this.quickReceiveBtn.TabIndex = 13;
            this.quickReceiveBtn.Text = "Quick Save to PC";
            this.quickReceiveBtn.Click += new System.EventHandler(this.RecieveFilesBtn_Click);
            this.quickReceiveBtn.UseVisualStyleBackColor = true;
            // 
            // maintainFolderStructureCheckbox
            // 
            this.maintainFolderStructureCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.maintainFolderStructureCheckbox.Checked = true;
            this.maintainFolderStructureCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.maintainFolderStructureCheckbox.Location = new System.Drawing.Point(111, 21);
            this.maintainFolderStructureCheckbox.Name = "maintainFolderStructureCheckbox";
            this.maintainFolderStructureCheckbox.Size = new System.Drawing.Size(193, 22);
            this.maintainFolderStructureCheckbox.TabIndex = 12;
            this.maintainFolderStructureCheckbox.Text = "Maintain Folder Structure";
            this.maintainFolderStructureCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.maintainFolderStructureCheckbox.UseVisualStyleBackColor = true;
            // 
            // SFBControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectedDeviceGroupbox);
            this.Controls.Add(this.fileStructGroupBox);
            this.Controls.Add(this.fileStatusGroupBox);
            this.Controls.Add(this.renameFileGroupbox);
            this.Controls.Add(this.fileManagerGroupbox);
            this.Controls.Add(this.storageInfoGroupbox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "SFBControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.SFBControl_Load);
            this.storageInfoGroupbox.ResumeLayout(false);
            this.storageInfoGroupbox.PerformLayout();
            this.fileManagerGroupbox.ResumeLayout(false);
            this.renameFileGroupbox.ResumeLayout(false);
            this.renameFileGroupbox.PerformLayout();
            this.fileStatusGroupBox.ResumeLayout(false);
            this.fileStatusGroupBox.PerformLayout();
            this.fileStructGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileStructureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preveiwBytes)).EndInit();
            this.selectedDeviceGroupbox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox storageInfoGroupbox;
        private ComboBox sfbDropdown;
        private Label totalSpaceLabel;
        private Label freeLabel;
        private Label usedLabel;
        private GroupBox fileManagerGroupbox;
        private GroupBox renameFileGroupbox;
        private Button delFileBtn;
        private Button renameFileBtn;
        private TextBox renameTextbox;
        private GroupBox fileStatusGroupBox;
        private GroupBox fileStructGroupBox;
        private Button backbtn;
        private Button nextBtn;
        private TextBox freeSpacetextbox;
        private TextBox usedSpaceTextbox;
        private TextBox totalSpacetextbox;
        private Button refreshBtn;
        private DataGridView fileStructureGrid;
        private ListBox pcFilesListbox;
        private Button removePcFileButton;
        private Button addPcFilesBtn;
        private Button recieveFilesBtn;
        private Button sendFilesBtn;
        private TextBox errorMsgTextbox;
        private TextBox statusTextbox;
        private ProgressBar progressBar;
        private Button cancelTransferBtn;
        private TextBox processTextbox;
        private OpenFileDialog fileBrowser;
        private Button selectAndSendFilesbtn;
        private Label byteLabel;
        private NumericUpDown preveiwBytes;
        private GroupBox selectedDeviceGroupbox;
        private Label selectedFsLabel;
        private CheckBox maintainFolderStructureCheckbox;
        private Button quickReceiveBtn;
        private Button rifBtn;
    }
}
