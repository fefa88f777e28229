namespace DRASAFEN.Dialogs.Options
{
    using System.Windows.Forms;

    public partial class ConfigurationsControl
    {
        #region // Form Designer

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this._dgvConfigurations = new System.Windows.Forms.DataGridView();
            this.config = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._toolStripConfig = new System.Windows.Forms.ToolStrip();
            this._btnAddConfig = new System.Windows.Forms.ToolStripButton();
            this._btnRemoveConfig = new System.Windows.Forms.ToolStripButton();
            this._btnDuplicateConfig = new System.Windows.Forms.ToolStripButton();
            this._glNetworkSettings = new DRASAFEN.Dialogs.Options.GroupLine();
            this.laDeviceType = new System.Windows.Forms.Label();
            this._cmbIPPort = new System.Windows.Forms.ComboBox();
            this._lblIPProtocol = new System.Windows.Forms.Label();
            this._cmbIPProtocol = new System.Windows.Forms.ComboBox();
            this._lblIPAddress = new System.Windows.Forms.Label();
            this._txtIPAddress = new System.Windows.Forms.TextBox();
            this._lblIPPort = new System.Windows.Forms.Label();
            this._glDeviceType = new DRASAFEN.Dialogs.Options.GroupLine();
            this._lblType = new System.Windows.Forms.Label();
            this._cmbDeviceType = new System.Windows.Forms.ComboBox();
            this._glSerialSettings = new DRASAFEN.Dialogs.Options.GroupLine();
            this._cbHardwareHandshaking = new System.Windows.Forms.CheckBox();
            this._cbReadOnly = new System.Windows.Forms.CheckBox();
            this._cbPassive = new System.Windows.Forms.CheckBox();
            this._cmbBaudRate = new System.Windows.Forms.ComboBox();
            this._cmbPCPort = new System.Windows.Forms.ComboBox();
            this._lblBaudRate = new System.Windows.Forms.Label();
            this._lblPCPort = new System.Windows.Forms.Label();
            this._glFileSettings = new DRASAFEN.Dialogs.Options.GroupLine();
            this._lblFile = new System.Windows.Forms.Label();
            this._txtPlaybackFile = new System.Windows.Forms.TextBox();
            this._sbMaxMessageSpacing = new System.Windows.Forms.NumericUpDown();
            this._btnBrowsePlaybackFile = new System.Windows.Forms.Button();
            this._sbPlaybackSpeed = new System.Windows.Forms.NumericUpDown();
            this._cbLoopPlayback = new System.Windows.Forms.CheckBox();
            this._lblMaxMessageSpacingSeconds = new System.Windows.Forms.Label();
            this._lblPlaybackSpeed = new System.Windows.Forms.Label();
            this._lblPlaybackSpeedPercentage = new System.Windows.Forms.Label();
            this._lblMaxMessageSpacing = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dgvConfigurations)).BeginInit();
            this._toolStripConfig.SuspendLayout();
            this._glNetworkSettings.SuspendLayout();
            this._glDeviceType.SuspendLayout();
            this._glSerialSettings.SuspendLayout();
            this._glFileSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sbMaxMessageSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sbPlaybackSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // _dgvConfigurations
            // 
            this._dgvConfigurations.AllowUserToAddRows = false;
            this._dgvConfigurations.AllowUserToDeleteRows = false;
            this._dgvConfigurations.AllowUserToResizeColumns = false;
            this._dgvConfigurations.AllowUserToResizeRows = false;
            this._dgvConfigurations.BackgroundColor = System.Drawing.Color.White;
            this._dgvConfigurations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dgvConfigurations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvConfigurations.ColumnHeadersVisible = false;
            this._dgvConfigurations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.config});
            this._dgvConfigurations.GridColor = System.Drawing.Color.White;
            this._dgvConfigurations.Location = new System.Drawing.Point(6, 25);
            this._dgvConfigurations.MultiSelect = false;
            this._dgvConfigurations.Name = "_dgvConfigurations";
            this._dgvConfigurations.RowHeadersVisible = false;
            this._dgvConfigurations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvConfigurations.Size = new System.Drawing.Size(92, 296);
            this._dgvConfigurations.TabIndex = 3;
            this._dgvConfigurations.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvConfigurations_CellValidating);
            this._dgvConfigurations.SelectionChanged += new System.EventHandler(this._dgvConfigurations_SelectionChanged);
            // 
            // config
            // 
            this.config.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.config.DataPropertyName = "name";
            this.config.HeaderText = "Name";
            this.config.Name = "config";
            // 
            // _toolStripConfig
            // 
            this._toolStripConfig.AutoSize = false;
            this._toolStripConfig.CanOverflow = false;
            this._toolStripConfig.Dock = System.Windows.Forms.DockStyle.None;
            this._toolStripConfig.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAddConfig,
            this._btnRemoveConfig,
            this._btnDuplicateConfig});
            this._toolStripConfig.Location = new System.Drawing.Point(6, 3);
            this._toolStripConfig.Name = "_toolStripConfig";
            this._toolStripConfig.Size = new System.Drawing.Size(92, 22);
            this._toolStripConfig.TabIndex = 21;
            // 
            // _btnAddConfig
            // 
            this._btnAddConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAddConfig.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetAddItem;
            this._btnAddConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnAddConfig.Name = "_btnAddConfig";
            this._btnAddConfig.Size = new System.Drawing.Size(23, 19);
            this._btnAddConfig.Text = "Add";
            this._btnAddConfig.Click += new System.EventHandler(this._btnAddConfig_Click);
            // 
            // _btnRemoveConfig
            // 
            this._btnRemoveConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnRemoveConfig.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetRemoveItem;
            this._btnRemoveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnRemoveConfig.Name = "_btnRemoveConfig";
            this._btnRemoveConfig.Size = new System.Drawing.Size(23, 19);
            this._btnRemoveConfig.Text = "Remove";
            this._btnRemoveConfig.Click += new System.EventHandler(this._btnRemoveConfig_Click);
            // 
            // _btnDuplicateConfig
            // 
            this._btnDuplicateConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDuplicateConfig.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetDuplicateItem;
            this._btnDuplicateConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnDuplicateConfig.Name = "_btnDuplicateConfig";
            this._btnDuplicateConfig.Size = new System.Drawing.Size(23, 19);
            this._btnDuplicateConfig.Text = "Duplicate";
            this._btnDuplicateConfig.Click += new System.EventHandler(this._btnDuplicateConfig_Click);
            // 
            // _glNetworkSettings
            // 
            this._glNetworkSettings.Controls.Add(this.laDeviceType);
            this._glNetworkSettings.Controls.Add(this._cmbIPPort);
            this._glNetworkSettings.Controls.Add(this._lblIPProtocol);
            this._glNetworkSettings.Controls.Add(this._cmbIPProtocol);
            this._glNetworkSettings.Controls.Add(this._lblIPAddress);
            this._glNetworkSettings.Controls.Add(this._txtIPAddress);
            this._glNetworkSettings.Controls.Add(this._lblIPPort);
            this._glNetworkSettings.Location = new System.Drawing.Point(117, 339);
            this._glNetworkSettings.Name = "_glNetworkSettings";
            this._glNetworkSettings.Size = new System.Drawing.Size(500, 129);
            this._glNetworkSettings.TabIndex = 21;
            this._glNetworkSettings.TabStop = false;
            this._glNetworkSettings.Text = "Network Settings";
            // 
            // laDeviceType
            // 
            this.laDeviceType.AutoSize = true;
            this.laDeviceType.Location = new System.Drawing.Point(221, 62);
            this.laDeviceType.Name = "laDeviceType";
            this.laDeviceType.Size = new System.Drawing.Size(59, 13);
            this.laDeviceType.TabIndex = 21;
            this.laDeviceType.Text = "(SPAN-SE)";
            this.laDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cmbIPPort
            // 
            this._cmbIPPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbIPPort.FormattingEnabled = true;
            this._cmbIPPort.Items.AddRange(new object[] {
            "3000",
            "10001"});
            this._cmbIPPort.Location = new System.Drawing.Point(94, 59);
            this._cmbIPPort.Name = "_cmbIPPort";
            this._cmbIPPort.Size = new System.Drawing.Size(121, 21);
            this._cmbIPPort.TabIndex = 20;
            this._cmbIPPort.Tag = "ipPort";
            this._cmbIPPort.SelectedValueChanged += new System.EventHandler(this._cmbIPPort_SelectedValueChanged);
            // 
            // _lblIPProtocol
            // 
            this._lblIPProtocol.Location = new System.Drawing.Point(3, 93);
            this._lblIPProtocol.Name = "_lblIPProtocol";
            this._lblIPProtocol.Size = new System.Drawing.Size(85, 13);
            this._lblIPProtocol.TabIndex = 19;
            this._lblIPProtocol.Tag = "_lblIPProtocol";
            this._lblIPProtocol.Text = "Protocol";
            this._lblIPProtocol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cmbIPProtocol
            // 
            this._cmbIPProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbIPProtocol.FormattingEnabled = true;
            this._cmbIPProtocol.Location = new System.Drawing.Point(94, 90);
            this._cmbIPProtocol.Name = "_cmbIPProtocol";
            this._cmbIPProtocol.Size = new System.Drawing.Size(121, 21);
            this._cmbIPProtocol.TabIndex = 9;
            this._cmbIPProtocol.Tag = "ipProtocol";
            // 
            // _lblIPAddress
            // 
            this._lblIPAddress.Location = new System.Drawing.Point(7, 33);
            this._lblIPAddress.Name = "_lblIPAddress";
            this._lblIPAddress.Size = new System.Drawing.Size(81, 13);
            this._lblIPAddress.TabIndex = 9;
            this._lblIPAddress.Text = "IP Address:";
            this._lblIPAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtIPAddress
            // 
            this._txtIPAddress.Location = new System.Drawing.Point(94, 29);
            this._txtIPAddress.Name = "_txtIPAddress";
            this._txtIPAddress.Size = new System.Drawing.Size(121, 20);
            this._txtIPAddress.TabIndex = 9;
            this._txtIPAddress.Tag = "ipAddress";
            // 
            // _lblIPPort
            // 
            this._lblIPPort.Location = new System.Drawing.Point(3, 62);
            this._lblIPPort.Name = "_lblIPPort";
            this._lblIPPort.Size = new System.Drawing.Size(85, 13);
            this._lblIPPort.TabIndex = 12;
            this._lblIPPort.Text = "Port:";
            this._lblIPPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _glDeviceType
            // 
            this._glDeviceType.Controls.Add(this._lblType);
            this._glDeviceType.Controls.Add(this._cmbDeviceType);
            this._glDeviceType.Location = new System.Drawing.Point(117, 19);
            this._glDeviceType.Name = "_glDeviceType";
            this._glDeviceType.Size = new System.Drawing.Size(500, 55);
            this._glDeviceType.TabIndex = 11;
            this._glDeviceType.TabStop = false;
            this._glDeviceType.Text = "Device Type";
            // 
            // _lblType
            // 
            this._lblType.Location = new System.Drawing.Point(0, 28);
            this._lblType.Name = "_lblType";
            this._lblType.Size = new System.Drawing.Size(88, 13);
            this._lblType.TabIndex = 19;
            this._lblType.Text = "Type:";
            this._lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cmbDeviceType
            // 
            this._cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDeviceType.FormattingEnabled = true;
            this._cmbDeviceType.Location = new System.Drawing.Point(94, 25);
            this._cmbDeviceType.Name = "_cmbDeviceType";
            this._cmbDeviceType.Size = new System.Drawing.Size(121, 21);
            this._cmbDeviceType.TabIndex = 19;
            this._cmbDeviceType.Tag = "type";
            this._cmbDeviceType.SelectedValueChanged += new System.EventHandler(this._cmbDeviceType_SelectedValueChanged);
            // 
            // _glSerialSettings
            // 
            this._glSerialSettings.Controls.Add(this._cbHardwareHandshaking);
            this._glSerialSettings.Controls.Add(this._cbReadOnly);
            this._glSerialSettings.Controls.Add(this._cbPassive);
            this._glSerialSettings.Controls.Add(this._cmbBaudRate);
            this._glSerialSettings.Controls.Add(this._cmbPCPort);
            this._glSerialSettings.Controls.Add(this._lblBaudRate);
            this._glSerialSettings.Controls.Add(this._lblPCPort);
            this._glSerialSettings.Location = new System.Drawing.Point(117, 87);
            this._glSerialSettings.Name = "_glSerialSettings";
            this._glSerialSettings.Size = new System.Drawing.Size(500, 111);
            this._glSerialSettings.TabIndex = 11;
            this._glSerialSettings.TabStop = false;
            this._glSerialSettings.Text = "Serial Settings";
            // 
            // _cbHardwareHandshaking
            // 
            this._cbHardwareHandshaking.AutoSize = true;
            this._cbHardwareHandshaking.Location = new System.Drawing.Point(94, 87);
            this._cbHardwareHandshaking.Name = "_cbHardwareHandshaking";
            this._cbHardwareHandshaking.Size = new System.Drawing.Size(156, 17);
            this._cbHardwareHandshaking.TabIndex = 8;
            this._cbHardwareHandshaking.Tag = "hardwareHandshaking";
            this._cbHardwareHandshaking.Text = "Use hardware handshaking";
            this._cbHardwareHandshaking.UseVisualStyleBackColor = true;
            // 
            // _cbReadOnly
            // 
            this._cbReadOnly.AutoSize = true;
            this._cbReadOnly.Location = new System.Drawing.Point(264, 60);
            this._cbReadOnly.Name = "_cbReadOnly";
            this._cbReadOnly.Size = new System.Drawing.Size(130, 17);
            this._cbReadOnly.TabIndex = 7;
            this._cbReadOnly.Tag = "readOnly";
            this._cbReadOnly.Text = "Read-only connection";
            this._cbReadOnly.UseVisualStyleBackColor = true;
            // 
            // _cbPassive
            // 
            this._cbPassive.AutoSize = true;
            this._cbPassive.Location = new System.Drawing.Point(264, 33);
            this._cbPassive.Name = "_cbPassive";
            this._cbPassive.Size = new System.Drawing.Size(119, 17);
            this._cbPassive.TabIndex = 6;
            this._cbPassive.Tag = "passive";
            this._cbPassive.Text = "Passive connection";
            this._cbPassive.UseVisualStyleBackColor = true;
            this._cbPassive.CheckedChanged += new System.EventHandler(this._cbPassive_CheckedChanged);
            // 
            // _cmbBaudRate
            // 
            this._cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbBaudRate.FormattingEnabled = true;
            this._cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this._cmbBaudRate.Location = new System.Drawing.Point(94, 60);
            this._cmbBaudRate.Name = "_cmbBaudRate";
            this._cmbBaudRate.Size = new System.Drawing.Size(121, 21);
            this._cmbBaudRate.TabIndex = 5;
            this._cmbBaudRate.Tag = "baudRate";
            // 
            // _cmbPCPort
            // 
            this._cmbPCPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbPCPort.FormattingEnabled = true;
            this._cmbPCPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this._cmbPCPort.Location = new System.Drawing.Point(94, 29);
            this._cmbPCPort.Name = "_cmbPCPort";
            this._cmbPCPort.Size = new System.Drawing.Size(121, 21);
            this._cmbPCPort.TabIndex = 4;
            this._cmbPCPort.Tag = "port";
            // 
            // _lblBaudRate
            // 
            this._lblBaudRate.Location = new System.Drawing.Point(-13, 63);
            this._lblBaudRate.Name = "_lblBaudRate";
            this._lblBaudRate.Size = new System.Drawing.Size(101, 13);
            this._lblBaudRate.TabIndex = 3;
            this._lblBaudRate.Text = "Baud rate:";
            this._lblBaudRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblPCPort
            // 
            this._lblPCPort.Location = new System.Drawing.Point(7, 32);
            this._lblPCPort.Name = "_lblPCPort";
            this._lblPCPort.Size = new System.Drawing.Size(81, 13);
            this._lblPCPort.TabIndex = 2;
            this._lblPCPort.Text = "PC port:";
            this._lblPCPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _glFileSettings
            // 
            this._glFileSettings.Controls.Add(this._lblFile);
            this._glFileSettings.Controls.Add(this._txtPlaybackFile);
            this._glFileSettings.Controls.Add(this._sbMaxMessageSpacing);
            this._glFileSettings.Controls.Add(this._btnBrowsePlaybackFile);
            this._glFileSettings.Controls.Add(this._sbPlaybackSpeed);
            this._glFileSettings.Controls.Add(this._cbLoopPlayback);
            this._glFileSettings.Controls.Add(this._lblMaxMessageSpacingSeconds);
            this._glFileSettings.Controls.Add(this._lblPlaybackSpeed);
            this._glFileSettings.Controls.Add(this._lblPlaybackSpeedPercentage);
            this._glFileSettings.Controls.Add(this._lblMaxMessageSpacing);
            this._glFileSettings.Location = new System.Drawing.Point(117, 204);
            this._glFileSettings.Name = "_glFileSettings";
            this._glFileSettings.Size = new System.Drawing.Size(500, 129);
            this._glFileSettings.TabIndex = 20;
            this._glFileSettings.TabStop = false;
            this._glFileSettings.Text = "File Settings";
            // 
            // _lblFile
            // 
            this._lblFile.Location = new System.Drawing.Point(7, 33);
            this._lblFile.Name = "_lblFile";
            this._lblFile.Size = new System.Drawing.Size(81, 13);
            this._lblFile.TabIndex = 9;
            this._lblFile.Text = "File:";
            this._lblFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _txtPlaybackFile
            // 
            this._txtPlaybackFile.Location = new System.Drawing.Point(94, 29);
            this._txtPlaybackFile.Name = "_txtPlaybackFile";
            this._txtPlaybackFile.Size = new System.Drawing.Size(271, 20);
            this._txtPlaybackFile.TabIndex = 9;
            this._txtPlaybackFile.Tag = "playbackFile";
            // 
            // _sbMaxMessageSpacing
            // 
            this._sbMaxMessageSpacing.Location = new System.Drawing.Point(163, 86);
            this._sbMaxMessageSpacing.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this._sbMaxMessageSpacing.Name = "_sbMaxMessageSpacing";
            this._sbMaxMessageSpacing.Size = new System.Drawing.Size(61, 20);
            this._sbMaxMessageSpacing.TabIndex = 12;
            this._sbMaxMessageSpacing.Tag = "maxMessageSpacing";
            // 
            // _btnBrowsePlaybackFile
            // 
            this._btnBrowsePlaybackFile.Location = new System.Drawing.Point(371, 27);
            this._btnBrowsePlaybackFile.Name = "_btnBrowsePlaybackFile";
            this._btnBrowsePlaybackFile.Size = new System.Drawing.Size(104, 23);
            this._btnBrowsePlaybackFile.TabIndex = 10;
            this._btnBrowsePlaybackFile.Text = "Browse...";
            this._btnBrowsePlaybackFile.UseVisualStyleBackColor = true;
            this._btnBrowsePlaybackFile.Click += new System.EventHandler(this._btnBrowsePlaybackFile_Click);
            // 
            // _sbPlaybackSpeed
            // 
            this._sbPlaybackSpeed.Location = new System.Drawing.Point(163, 59);
            this._sbPlaybackSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._sbPlaybackSpeed.Name = "_sbPlaybackSpeed";
            this._sbPlaybackSpeed.Size = new System.Drawing.Size(61, 20);
            this._sbPlaybackSpeed.TabIndex = 18;
            this._sbPlaybackSpeed.Tag = "playbackSpeed";
            this._sbPlaybackSpeed.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // _cbLoopPlayback
            // 
            this._cbLoopPlayback.AutoSize = true;
            this._cbLoopPlayback.Location = new System.Drawing.Point(371, 61);
            this._cbLoopPlayback.Name = "_cbLoopPlayback";
            this._cbLoopPlayback.Size = new System.Drawing.Size(50, 17);
            this._cbLoopPlayback.TabIndex = 11;
            this._cbLoopPlayback.Tag = "loopPlayback";
            this._cbLoopPlayback.Text = "Loop";
            this._cbLoopPlayback.UseVisualStyleBackColor = true;
            // 
            // _lblMaxMessageSpacingSeconds
            // 
            this._lblMaxMessageSpacingSeconds.AutoSize = true;
            this._lblMaxMessageSpacingSeconds.Location = new System.Drawing.Point(230, 88);
            this._lblMaxMessageSpacingSeconds.Name = "_lblMaxMessageSpacingSeconds";
            this._lblMaxMessageSpacingSeconds.Size = new System.Drawing.Size(47, 13);
            this._lblMaxMessageSpacingSeconds.TabIndex = 17;
            this._lblMaxMessageSpacingSeconds.Text = "seconds";
            // 
            // _lblPlaybackSpeed
            // 
            this._lblPlaybackSpeed.Location = new System.Drawing.Point(3, 62);
            this._lblPlaybackSpeed.Name = "_lblPlaybackSpeed";
            this._lblPlaybackSpeed.Size = new System.Drawing.Size(154, 13);
            this._lblPlaybackSpeed.TabIndex = 12;
            this._lblPlaybackSpeed.Text = "Playback speed:";
            // 
            // _lblPlaybackSpeedPercentage
            // 
            this._lblPlaybackSpeedPercentage.AutoSize = true;
            this._lblPlaybackSpeedPercentage.Location = new System.Drawing.Point(230, 62);
            this._lblPlaybackSpeedPercentage.Name = "_lblPlaybackSpeedPercentage";
            this._lblPlaybackSpeedPercentage.Size = new System.Drawing.Size(15, 13);
            this._lblPlaybackSpeedPercentage.TabIndex = 14;
            this._lblPlaybackSpeedPercentage.Text = "%";
            // 
            // _lblMaxMessageSpacing
            // 
            this._lblMaxMessageSpacing.Location = new System.Drawing.Point(3, 88);
            this._lblMaxMessageSpacing.Name = "_lblMaxMessageSpacing";
            this._lblMaxMessageSpacing.Size = new System.Drawing.Size(154, 13);
            this._lblMaxMessageSpacing.TabIndex = 15;
            this._lblMaxMessageSpacing.Text = "Max message spacing:";
            // 
            // ConfigurationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._glNetworkSettings);
            this.Controls.Add(this._toolStripConfig);
            this.Controls.Add(this._glDeviceType);
            this.Controls.Add(this._glSerialSettings);
            this.Controls.Add(this._glFileSettings);
            this.Controls.Add(this._dgvConfigurations);
            this.Name = "ConfigurationsControl";
            this.Size = new System.Drawing.Size(635, 548);
            this.VisibleChanged += new System.EventHandler(this.ConfigurationsControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this._dgvConfigurations)).EndInit();
            this._toolStripConfig.ResumeLayout(false);
            this._toolStripConfig.PerformLayout();
            this._glNetworkSettings.ResumeLayout(false);
            this._glNetworkSettings.PerformLayout();
            this._glDeviceType.ResumeLayout(false);
            this._glSerialSettings.ResumeLayout(false);
            this._glSerialSettings.PerformLayout();
            this._glFileSettings.ResumeLayout(false);
            this._glFileSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sbMaxMessageSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sbPlaybackSpeed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupLine _glSerialSettings;
        private System.Windows.Forms.Label _lblMaxMessageSpacingSeconds;
        private System.Windows.Forms.Label _lblMaxMessageSpacing;
        private System.Windows.Forms.Label _lblPlaybackSpeedPercentage;
        private System.Windows.Forms.Label _lblPlaybackSpeed;
        private System.Windows.Forms.CheckBox _cbLoopPlayback;
        private System.Windows.Forms.Button _btnBrowsePlaybackFile;
        private System.Windows.Forms.TextBox _txtPlaybackFile;
        private System.Windows.Forms.CheckBox _cbHardwareHandshaking;
        private System.Windows.Forms.CheckBox _cbReadOnly;
        private System.Windows.Forms.CheckBox _cbPassive;
        private System.Windows.Forms.ComboBox _cmbBaudRate;
        private System.Windows.Forms.ComboBox _cmbPCPort;
        private System.Windows.Forms.Label _lblBaudRate;
        private System.Windows.Forms.Label _lblPCPort;
        private DataGridView _dgvConfigurations;
        private System.Windows.Forms.NumericUpDown _sbMaxMessageSpacing;
        private System.Windows.Forms.NumericUpDown _sbPlaybackSpeed;
        private System.Windows.Forms.ComboBox _cmbDeviceType;
        private System.Windows.Forms.Label _lblType;
        private GroupLine _glDeviceType;
        private GroupLine _glFileSettings;
        private System.Windows.Forms.Label _lblFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn config;
        private System.Windows.Forms.ToolStrip _toolStripConfig;
        private System.Windows.Forms.ToolStripButton _btnAddConfig;
        private System.Windows.Forms.ToolStripButton _btnRemoveConfig;
        private System.Windows.Forms.ToolStripButton _btnDuplicateConfig;
        private GroupLine _glNetworkSettings;
        private System.Windows.Forms.Label _lblIPAddress;
        private System.Windows.Forms.TextBox _txtIPAddress;
        private System.Windows.Forms.Label _lblIPPort;
        private System.Windows.Forms.ComboBox _cmbIPProtocol;
        private System.Windows.Forms.Label _lblIPProtocol;
        private ComboBox _cmbIPPort;
        private Label laDeviceType;


        #endregion // // Form Designer
    }
}
