namespace DRASAFEN.Dialogs.DLExplorer
{
    partial class PortsSettingsControl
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this._lblPortSettings = new System.Windows.Forms.Label();
            this._btnPortApply = new System.Windows.Forms.Button();
            this._btnPortRefresh = new System.Windows.Forms.Button();
            this._dgvPorts = new System.Windows.Forms.DataGridView();
            this.portName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portPowered = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.portSpeed = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portParity = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portDataBits = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portStopBits = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portHandshake = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portEcho = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portBreak = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._btnPortFactoryReset = new System.Windows.Forms.Button();
            this._dgvCom3 = new System.Windows.Forms.DataGridView();
            this.com3PortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.com3PortPowered = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.com3PortType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._dvgEthernet = new System.Windows.Forms.DataGridView();
            this.ethPortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ethGateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProtocolType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dgvPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvgEthernet)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblPortSettings
            // 
            this._lblPortSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._lblPortSettings.ForeColor = System.Drawing.Color.Beige;
            this._lblPortSettings.Location = new System.Drawing.Point(3, 0);
            this._lblPortSettings.Name = "_lblPortSettings";
            this._lblPortSettings.Size = new System.Drawing.Size(594, 16);
            this._lblPortSettings.TabIndex = 37;
            this._lblPortSettings.Text = "Port Settings";
            this._lblPortSettings.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _btnPortApply
            // 
            this._btnPortApply.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._btnPortApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortApply.ForeColor = System.Drawing.Color.White;
            this._btnPortApply.Location = new System.Drawing.Point(441, 276);
            this._btnPortApply.Name = "_btnPortApply";
            this._btnPortApply.Size = new System.Drawing.Size(75, 23);
            this._btnPortApply.TabIndex = 39;
            this._btnPortApply.Text = "Apply";
            this._btnPortApply.UseVisualStyleBackColor = false;
            this._btnPortApply.Click += new System.EventHandler(this._btnPortApply_Click);
            // 
            // _btnPortRefresh
            // 
            this._btnPortRefresh.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._btnPortRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortRefresh.ForeColor = System.Drawing.Color.White;
            this._btnPortRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnPortRefresh.Name = "_btnPortRefresh";
            this._btnPortRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnPortRefresh.TabIndex = 40;
            this._btnPortRefresh.Text = "Refresh";
            this._btnPortRefresh.UseVisualStyleBackColor = false;
            this._btnPortRefresh.Click += new System.EventHandler(this._btnPortRefresh_Click);
            // 
            // _dgvPorts
            // 
            this._dgvPorts.AllowUserToAddRows = false;
            this._dgvPorts.AllowUserToDeleteRows = false;
            this._dgvPorts.AllowUserToResizeColumns = false;
            this._dgvPorts.AllowUserToResizeRows = false;
            this._dgvPorts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvPorts.BackgroundColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._dgvPorts.CausesValidation = false;
            this._dgvPorts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(49, 73, 116);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvPorts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvPorts.ColumnHeadersHeight = 16;
            this._dgvPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.portName,
            this.portPowered,
            this.portSpeed,
            this.portParity,
            this.portDataBits,
            this.portStopBits,
            this.portHandshake,
            this.portEcho,
            this.portBreak});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvPorts.DefaultCellStyle = dataGridViewCellStyle2;
            this._dgvPorts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dgvPorts.GridColor = System.Drawing.Color.FromArgb(49, 73, 116);
            this._dgvPorts.Location = new System.Drawing.Point(6, 35);
            this._dgvPorts.MultiSelect = false;
            this._dgvPorts.Name = "_dgvPorts";
            this._dgvPorts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvPorts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._dgvPorts.RowHeadersVisible = false;
            this._dgvPorts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvPorts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvPorts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dgvPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvPorts.ShowEditingIcon = false;
            this._dgvPorts.Size = new System.Drawing.Size(585, 107);
            this._dgvPorts.TabIndex = 44;
            // 
            // portName
            // 
            this.portName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.portName.DataPropertyName = "port";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            this.portName.DefaultCellStyle = dataGridViewCellStyle4;
            this.portName.HeaderText = "Port";
            this.portName.Name = "portName";
            this.portName.ReadOnly = true;
            this.portName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // portPowered
            // 
            this.portPowered.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portPowered.DataPropertyName = "powered";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.NullValue = false;
            this.portPowered.DefaultCellStyle = dataGridViewCellStyle5;
            this.portPowered.FalseValue = "False";
            this.portPowered.HeaderText = "Powered";
            this.portPowered.Name = "portPowered";
            this.portPowered.TrueValue = "True";
            this.portPowered.Width = 62;
            // 
            // portSpeed
            // 
            this.portSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portSpeed.DataPropertyName = "speed";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            this.portSpeed.DefaultCellStyle = dataGridViewCellStyle6;
            this.portSpeed.DisplayStyleForCurrentCellOnly = true;
            this.portSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portSpeed.HeaderText = "Speed";
            this.portSpeed.Items.AddRange(new object[] {
            "-",
            "300",
            "600",
            "900",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.portSpeed.Name = "portSpeed";
            this.portSpeed.Width = 49;
            // 
            // portParity
            // 
            this.portParity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portParity.DataPropertyName = "parity";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            this.portParity.DefaultCellStyle = dataGridViewCellStyle7;
            this.portParity.DisplayStyleForCurrentCellOnly = true;
            this.portParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portParity.HeaderText = "Parity";
            this.portParity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.portParity.Name = "portParity";
            this.portParity.Width = 45;
            // 
            // portDataBits
            // 
            this.portDataBits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portDataBits.DataPropertyName = "dataBits";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            this.portDataBits.DefaultCellStyle = dataGridViewCellStyle8;
            this.portDataBits.DisplayStyleForCurrentCellOnly = true;
            this.portDataBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portDataBits.HeaderText = "Data Bits";
            this.portDataBits.Items.AddRange(new object[] {
            "-",
            "7",
            "8"});
            this.portDataBits.Name = "portDataBits";
            this.portDataBits.Width = 65;
            // 
            // portStopBits
            // 
            this.portStopBits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portStopBits.DataPropertyName = "stopBits";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            this.portStopBits.DefaultCellStyle = dataGridViewCellStyle9;
            this.portStopBits.DisplayStyleForCurrentCellOnly = true;
            this.portStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portStopBits.HeaderText = "Stop Bits";
            this.portStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.portStopBits.Name = "portStopBits";
            this.portStopBits.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.portStopBits.Width = 64;
            // 
            // portHandshake
            // 
            this.portHandshake.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.portHandshake.DataPropertyName = "handshake";
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            this.portHandshake.DefaultCellStyle = dataGridViewCellStyle10;
            this.portHandshake.DisplayStyleForCurrentCellOnly = true;
            this.portHandshake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portHandshake.HeaderText = "Handshake";
            this.portHandshake.Items.AddRange(new object[] {
            "NONE",
            "XON/XOFF",
            "CTS/RTS"});
            this.portHandshake.Name = "portHandshake";
            this.portHandshake.Width = 77;
            // 
            // portEcho
            // 
            this.portEcho.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portEcho.DataPropertyName = "echo";
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            this.portEcho.DefaultCellStyle = dataGridViewCellStyle11;
            this.portEcho.DisplayStyleForCurrentCellOnly = true;
            this.portEcho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portEcho.HeaderText = "Echo";
            this.portEcho.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.portEcho.Name = "portEcho";
            this.portEcho.Width = 42;
            // 
            // portBreak
            // 
            this.portBreak.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.portBreak.DataPropertyName = "break";
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            this.portBreak.DefaultCellStyle = dataGridViewCellStyle12;
            this.portBreak.DisplayStyleForCurrentCellOnly = true;
            this.portBreak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portBreak.HeaderText = "Break";
            this.portBreak.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.portBreak.Name = "portBreak";
            this.portBreak.Width = 46;
            // 
            // _btnPortFactoryReset
            // 
            this._btnPortFactoryReset.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._btnPortFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortFactoryReset.ForeColor = System.Drawing.Color.White;
            this._btnPortFactoryReset.Location = new System.Drawing.Point(6, 276);
            this._btnPortFactoryReset.Name = "_btnPortFactoryReset";
            this._btnPortFactoryReset.Size = new System.Drawing.Size(91, 23);
            this._btnPortFactoryReset.TabIndex = 58;
            this._btnPortFactoryReset.Text = "Factory Reset";
            this._btnPortFactoryReset.UseVisualStyleBackColor = false;
            this._btnPortFactoryReset.Click += new System.EventHandler(this._btnPortFactoryReset_Click);
            // 
            // _dgvCom3
            // 
            this._dgvCom3.AllowUserToAddRows = false;
            this._dgvCom3.AllowUserToDeleteRows = false;
            this._dgvCom3.AllowUserToResizeColumns = false;
            this._dgvCom3.AllowUserToResizeRows = false;
            this._dgvCom3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvCom3.BackgroundColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._dgvCom3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(49, 73, 116);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCom3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this._dgvCom3.ColumnHeadersHeight = 16;
            this._dgvCom3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvCom3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.com3PortName,
            this.com3PortPowered,
            this.com3PortType});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvCom3.DefaultCellStyle = dataGridViewCellStyle14;
            this._dgvCom3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dgvCom3.GridColor = System.Drawing.Color.FromArgb(49, 73, 116);
            this._dgvCom3.Location = new System.Drawing.Point(179, 136);
            this._dgvCom3.MultiSelect = false;
            this._dgvCom3.Name = "_dgvCom3";
            this._dgvCom3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCom3.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this._dgvCom3.RowHeadersVisible = false;
            this._dgvCom3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvCom3.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvCom3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dgvCom3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvCom3.ShowEditingIcon = false;
            this._dgvCom3.Size = new System.Drawing.Size(242, 40);
            this._dgvCom3.TabIndex = 59;
            // 
            // com3PortName
            // 
            this.com3PortName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.com3PortName.DataPropertyName = "port";
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            this.com3PortName.DefaultCellStyle = dataGridViewCellStyle16;
            this.com3PortName.HeaderText = "Port";
            this.com3PortName.Name = "com3PortName";
            this.com3PortName.ReadOnly = true;
            this.com3PortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // com3PortPowered
            // 
            this.com3PortPowered.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.com3PortPowered.DataPropertyName = "powered";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.NullValue = false;
            this.com3PortPowered.DefaultCellStyle = dataGridViewCellStyle17;
            this.com3PortPowered.FalseValue = "False";
            this.com3PortPowered.HeaderText = "Powered";
            this.com3PortPowered.Name = "com3PortPowered";
            this.com3PortPowered.TrueValue = "True";
            this.com3PortPowered.Width = 62;
            // 
            // com3PortType
            // 
            this.com3PortType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            this.com3PortType.DefaultCellStyle = dataGridViewCellStyle18;
            this.com3PortType.DisplayStyleForCurrentCellOnly = true;
            this.com3PortType.HeaderText = "Type";
            this.com3PortType.Items.AddRange(new object[] {
            "BLUETOOTH",
            "XPORT-AR"});
            this.com3PortType.Name = "com3PortType";
            this.com3PortType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.com3PortType.Width = 41;
            // 
            // _dvgEthernet
            // 
            this._dvgEthernet.AllowUserToAddRows = false;
            this._dvgEthernet.AllowUserToDeleteRows = false;
            this._dvgEthernet.AllowUserToResizeColumns = false;
            this._dvgEthernet.AllowUserToResizeRows = false;
            this._dvgEthernet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dvgEthernet.BackgroundColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._dvgEthernet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(49, 73, 116);
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dvgEthernet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this._dvgEthernet.ColumnHeadersHeight = 16;
            this._dvgEthernet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dvgEthernet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ethPortName,
            this.ethIPAddress,
            this.ethMask,
            this.ethGateway,
            this.ProtocolType});
            this._dvgEthernet.DefaultCellStyle = dataGridViewCellStyle25;
            this._dvgEthernet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._dvgEthernet.GridColor = System.Drawing.Color.FromArgb(49, 73, 116);
            this._dvgEthernet.Location = new System.Drawing.Point(6, 152);
            this._dvgEthernet.MultiSelect = false;
            this._dvgEthernet.Name = "_dvgEthernet";
            this._dvgEthernet.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dvgEthernet.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this._dvgEthernet.RowHeadersVisible = false;
            this._dvgEthernet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dvgEthernet.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dvgEthernet.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._dvgEthernet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dvgEthernet.ShowEditingIcon = false;
            this._dvgEthernet.Size = new System.Drawing.Size(585, 41);
            this._dvgEthernet.TabIndex = 60;
            this._dvgEthernet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dvgEthernet_CellValueChanged);
            // 
            // ethPortName
            // 
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            this.ethPortName.DefaultCellStyle = dataGridViewCellStyle21;
            this.ethPortName.HeaderText = "Port";
            this.ethPortName.MaxInputLength = 4;
            this.ethPortName.Name = "ethPortName";
            this.ethPortName.ReadOnly = true;
            this.ethPortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ethIPAddress
            // 
            this.ethIPAddress.DataPropertyName = "ipAddress";
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            this.ethIPAddress.DefaultCellStyle = dataGridViewCellStyle22;
            this.ethIPAddress.HeaderText = "ID Address";
            this.ethIPAddress.MaxInputLength = 15;
            this.ethIPAddress.Name = "ethIPAddress";
            // 
            // ethMask
            // 
            this.ethMask.DataPropertyName = "mask";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ethMask.DefaultCellStyle = dataGridViewCellStyle23;
            this.ethMask.HeaderText = "Mask";
            this.ethMask.MaxInputLength = 15;
            this.ethMask.Name = "ethMask";
            // 
            // ethGateway
            // 
            this.ethGateway.DataPropertyName = "gateway";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ethGateway.DefaultCellStyle = dataGridViewCellStyle24;
            this.ethGateway.HeaderText = "Gateway";
            this.ethGateway.MaxInputLength = 15;
            this.ethGateway.Name = "ethGateway";
            // 
            // ProtocolType
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProtocolType.DefaultCellStyle = dataGridViewCellStyle25;
            this.ProtocolType.HeaderText = "Protocol Type";
            this.ProtocolType.Items.AddRange(new object[] {
            "UDP",
            "TCP"});
            this.ProtocolType.Name = "ProtocolType";
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.lblWarning.ForeColor = System.Drawing.Color.Beige;
            this.lblWarning.Location = new System.Drawing.Point(3, 210);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(594, 43);
            this.lblWarning.TabIndex = 61;
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PortsSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(49, 73, 116);
            this.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.ports_background;
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this._dvgEthernet);
            this.Controls.Add(this._dgvCom3);
            this.Controls.Add(this._btnPortFactoryReset);
            this.Controls.Add(this._dgvPorts);
            this.Controls.Add(this._btnPortRefresh);
            this.Controls.Add(this._btnPortApply);
            this.Controls.Add(this._lblPortSettings);
            this.Name = "PortsSettingsControl";
            this.Size = new System.Drawing.Size(600, 302);
            this.Load += new System.EventHandler(this._PortsSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvgEthernet)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label _lblPortSettings;
        private System.Windows.Forms.Button _btnPortApply;
        private System.Windows.Forms.Button _btnPortRefresh;
        private System.Windows.Forms.DataGridView _dgvPorts;
        private System.Windows.Forms.Button _btnPortFactoryReset;
        private System.Windows.Forms.DataGridView _dgvCom3;
        private System.Windows.Forms.DataGridView _dvgEthernet;
        private System.Windows.Forms.DataGridViewTextBoxColumn com3PortName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn com3PortPowered;
        private System.Windows.Forms.DataGridViewComboBoxColumn com3PortType;
        private System.Windows.Forms.DataGridViewTextBoxColumn portName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn portPowered;
        private System.Windows.Forms.DataGridViewComboBoxColumn portSpeed;
        private System.Windows.Forms.DataGridViewComboBoxColumn portParity;
        private System.Windows.Forms.DataGridViewComboBoxColumn portDataBits;
        private System.Windows.Forms.DataGridViewComboBoxColumn portStopBits;
        private System.Windows.Forms.DataGridViewComboBoxColumn portHandshake;
        private System.Windows.Forms.DataGridViewComboBoxColumn portEcho;
        private System.Windows.Forms.DataGridViewComboBoxColumn portBreak;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethPortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethMask;
        private System.Windows.Forms.DataGridViewTextBoxColumn ethGateway;
        private System.Windows.Forms.DataGridViewComboBoxColumn ProtocolType;
        private System.Windows.Forms.Label lblWarning;
    }
}
