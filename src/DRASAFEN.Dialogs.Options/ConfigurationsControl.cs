/*
 * Edits a list of named connection configurations: a one-column grid holds the names, and a
 * details panel holds the settings of the selected entry, each stored under the key in its
 * control's Tag. Grid row i always shows configuration i, because UpdateData rebuilds the rows
 * from _configurations and SaveData writes the names back by index. _position records which
 * configuration the details panel belongs to, with -1 meaning none. When the grid selection moves,
 * the panel is saved into the old entry before the new one is loaded. Add, Remove and Duplicate
 * save everything, change the collection, rebuild the grid and reselect a row while
 * _ignoreSelectionChange suppresses that save/load. The device type decides which of three
 * settings panels is in view, and all texts come from the owning form's language table.
 */
namespace DRASAFEN.Dialogs.Options
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using DRASAFEN.Schemas;

    public partial class ConfigurationsControl: UserControl
    {
        #region Class Constructors / Destructors

        /// <summary>
        /// Needs at least one non-empty name in the owning form's PortList or it throws, and it
        /// edits the object returned by Options.Configurations directly, so changes made here land
        /// in that object.
        /// </summary>
        public ConfigurationsControl(OptionsForm mainForm)
        {
            this.InitializeComponent();

            _mainForm = mainForm;

            // get COM ports that are present in PC
            _cmbPCPort.Items.Clear();
            foreach (string port in _mainForm.PortList)
            {
                // Empty entries are skipped, so a PortList holding only empty strings counts as no
                // ports at all.
                if (port != "")
                {
                    _cmbPCPort.Items.Add(port);
                }
            }
            // if there are no COM ports available throw exception
            // The caller must handle this exception, because the page cannot work without a serial
            // port.
            if (_cmbPCPort.Items.Count == 0)
            {
                throw new Exception(_mainForm.Language.GetString("Exc_NoComPort_Message"));
            }

            // fill configuration panel with values
            this._FillConfigurationType();

            // Kept as a field; every later read and write of configuration data goes through this
            // reference.
            _configurations = _mainForm.Options.Configurations;

            // delete default entry
            for (int i = 0; i < _configurations.Count; i++)
            {
                // Only the first configuration with an empty name is removed. The break also
                // avoids skipping the element that shifts into index i; with empty names at
                // indexes 1 and 3, only index 1 goes.
                if ("" == _configurations[i].Get("name"))
                {
                    _configurations.RemoveAt(i);
                    break;
                }
            }
            // _position is still -1 here, so only the grid is filled; details load once a row is
            // selected.
            this.UpdateData();
            // The serial panel is the starting layout until the device type combo reports a value.
            this._ShowDeviceSettings("Serial");

        }

        #endregion // Class Constructors / Destructors


        #region Class Methods

        #region Public

        /// <summary>
        /// Selects the first row whose name equals targetItem by setting CurrentCell, which goes
        /// through SelectionChanged to load its details; with no match the selection is left as it
        /// was.
        /// </summary>
        public void SetTarget(string targetItem)
        {
            // Mono's grid selects its first row when its window is created, so it is created first.
            IntPtr handle = _dgvConfigurations.Handle;
            foreach (DataGridViewRow row in _dgvConfigurations.Rows)
            {
                // Convert.ToString turns a null cell value into an empty string, so an unnamed row
                // matches an empty targetItem.
                if (Convert.ToString(row.Cells[0].Value) == targetItem)
                {
                    _dgvConfigurations.CurrentCell = row.Cells[0];

                    return;
                }
            }
        }

        public void AddConfig()
        {
            // Mono's grid selects its first row when its window is created, so it is created first.
            IntPtr handle = _dgvConfigurations.Handle;
            // Passing null event arguments is fine here because the handler reads neither sender
            // nor e.
            this._btnAddConfig_Click(this, null);

            // Moving to row 0 first makes the jump to the last row a change of cell when there is
            // more than one row, so SelectionChanged runs and loads the new entry's details. The
            // add handler always leaves at least one row, so Rows[0] exists.
            _dgvConfigurations.CurrentCell = _dgvConfigurations.Rows[0].Cells[0];
            _dgvConfigurations.CurrentCell = _dgvConfigurations.Rows[_dgvConfigurations.RowCount - 1].Cells[0];
        }

        /// <summary>
        /// Each text is looked up in the language table using the control's Name as the key; the
        /// combo lists are rebuilt at the end so their item names follow the language too.
        /// </summary>
        public void UpdateUI()
        {
            //Add
            this._btnAddConfig.Text = _mainForm.Language.GetString(_btnAddConfig.Name);
            //Remove
            this._btnRemoveConfig.Text = _mainForm.Language.GetString(_btnRemoveConfig.Name);
            //Duplicate
            this._btnDuplicateConfig.Text = _mainForm.Language.GetString(_btnDuplicateConfig.Name);
            //Device Type
            this._glDeviceType.Text = this._mainForm.Language.GetString(this._glDeviceType.Name);
            //Serial Settings
            this._glSerialSettings.Text = this._mainForm.Language.GetString(this._glSerialSettings.Name);
            //File Settings
            this._glFileSettings.Text = this._mainForm.Language.GetString(this._glFileSettings.Name);
            //Type:
            this._lblType.Text = this._mainForm.Language.GetString(this._lblType.Name);
            //PC Port
            this._lblPCPort.Text = this._mainForm.Language.GetString(this._lblPCPort.Name);
            //Baud Rate:
            this._lblBaudRate.Text = this._mainForm.Language.GetString(this._lblBaudRate.Name);
            //Use hardware handshaking
            this._cbHardwareHandshaking.Text = this._mainForm.Language.GetString(this._cbHardwareHandshaking.Name);
            //Passive connection
            this._cbPassive.Text = this._mainForm.Language.GetString(this._cbPassive.Name);
            //Read-only connection
            this._cbReadOnly.Text = this._mainForm.Language.GetString(this._cbReadOnly.Name);
            //File:
            this._lblFile.Text = this._mainForm.Language.GetString(this._lblFile.Name);
            //Browse
            this._btnBrowsePlaybackFile.Text = this._mainForm.Language.GetString(this._btnBrowsePlaybackFile.Name);
            //Loop
            this._cbLoopPlayback.Text = this._mainForm.Language.GetString(this._cbLoopPlayback.Name);
            //Playback speed:
            this._lblPlaybackSpeed.Text = this._mainForm.Language.GetString(this._lblPlaybackSpeed.Name);
            //%
            this._lblPlaybackSpeedPercentage.Text = this._mainForm.Language.GetString(this._lblPlaybackSpeedPercentage.Name);
            //Max message spacing:
            this._lblMaxMessageSpacing.Text = this._mainForm.Language.GetString(this._lblMaxMessageSpacing.Name);
            //seconds
            this._lblMaxMessageSpacingSeconds.Text = this._mainForm.Language.GetString(this._lblMaxMessageSpacingSeconds.Name);
            //Network Settings
            this._glNetworkSettings.Text = this._mainForm.Language.GetString(this._glNetworkSettings.Name);
            //IP Address:
            this._lblIPAddress.Text = this._mainForm.Language.GetString(this._lblIPAddress.Name);
            //IP Port:
            this._lblIPPort.Text = this._mainForm.Language.GetString(this._lblIPPort.Name);
            //Protocol:
            this._lblIPProtocol.Text = this._mainForm.Language.GetString(this._lblIPProtocol.Name);
            // fill configuration type and protocol lists
            this._FillConfigurationType();
        }

        #endregion // Public


        #region Private

        /// <summary>
        /// Rebinds the device type, IP port and IP protocol combos to fresh ID/Name item lists. ID
        /// is the value saved in configurations and Name is the text shown.
        /// </summary>
        private void _FillConfigurationType()
        {
            ArrayList list = new ArrayList();

            list.Add(new LocalItem("Serial", _mainForm.Language.GetString("_cmbDeviceTypeItem0")));
            list.Add(new LocalItem("File", _mainForm.Language.GetString("_cmbDeviceTypeItem1")));
            list.Add(new LocalItem("Network", _mainForm.Language.GetString("_cmbDeviceTypeItem2")));

            // Assigning a new DataSource resets the selection, so the index is read first and put
            // back afterwards. On the first call it is -1, which leaves the combo empty.
            int selectedIndex = _cmbDeviceType.SelectedIndex;
            // ValueMember is set before DataSource so SelectedValue already yields the ID string
            // when the binding raises its change events.
            _cmbDeviceType.ValueMember = "ID";
            _cmbDeviceType.DisplayMember = "Name";
            _cmbDeviceType.DataSource = list;
            _cmbDeviceType.SelectedIndex = selectedIndex;

            // The port IDs and display names are the same strings, and they replace the items
            // listed in the designer.
            ArrayList ipPortList = new ArrayList();
            ipPortList.Add(new LocalItem("3000", "3000"));
            ipPortList.Add(new LocalItem("10001", "10001"));

            selectedIndex = _cmbIPPort.SelectedIndex;
            _cmbIPPort.ValueMember = "ID";
            _cmbIPPort.DisplayMember = "Name";
            _cmbIPPort.DataSource = ipPortList;
            _cmbIPPort.SelectedIndex = selectedIndex;

            ArrayList ipProtocolList = new ArrayList();
            ipProtocolList.Add(new LocalItem("TCP", _mainForm.Language.GetString("_cmbIPProtocolTypeItem0")));
            ipProtocolList.Add(new LocalItem("UDP", _mainForm.Language.GetString("_cmbIPProtocolTypeItem1")));

            selectedIndex = _cmbIPProtocol.SelectedIndex;
            _cmbIPProtocol.ValueMember = "ID";
            _cmbIPProtocol.DisplayMember = "Name";
            _cmbIPProtocol.DataSource = ipProtocolList;
            _cmbIPProtocol.SelectedIndex = selectedIndex;

        }

        /// <summary>
        /// Rebuilds the grid rows from _configurations and then refreshes the details panel for the
        /// current _position.
        /// </summary>
        private void UpdateData()
        {
            // With no configurations, Remove, Duplicate and every settings panel are disabled, so
            // only Add remains usable.
            this._SetAllControlState(_configurations.Count > 0);

            // Clearing and refilling the rows can move the selection; the button handlers set
            // _ignoreSelectionChange around this call so those moves neither save nor load
            // details.
            _dgvConfigurations.Rows.Clear();

            foreach (XmlObject configuration in _configurations)
            {
                // One stored without a name gets an empty one, so that row i stays configuration i.
                if (!configuration.Exists("name")) configuration.Set("name", "");

                _dgvConfigurations.Rows.Add(configuration.Get("name"));
            }

            this.UpdateDetailsData();
        }

        /// <summary>
        /// Index into _configurations of the entry shown in the details panel, or -1 when no row is
        /// selected.
        /// </summary>
        private int _position = -1;

        /// <summary>
        /// Copies the stored values of configuration _position into the detail controls, reading
        /// each one by its control's Tag key.
        /// </summary>
        private void UpdateDetailsData()
        {
            if (_position == -1)
            {
                return;
            }

            _cmbDeviceType.SelectedValue = _configurations[_position].Get(_cmbDeviceType.Tag);
            // SelectedItem stays null when the stored port is not in the list, for example a port
            // missing from PortList or no stored port at all.
            _cmbPCPort.SelectedItem = _configurations[_position].Get(_cmbPCPort.Tag);

            if (_cmbPCPort.SelectedItem == null)
            {
                // Falls back to the first detected port; the constructor guarantees that Items[0]
                // exists.
                _cmbPCPort.SelectedItem = _cmbPCPort.Items[0];
            }

            _cmbBaudRate.SelectedItem = _configurations[_position].Get(_cmbBaudRate.Tag);
            _cbHardwareHandshaking.Checked = _configurations[_position].GetBoolean(_cbHardwareHandshaking.Tag);
            _cbPassive.Checked = _configurations[_position].GetBoolean(_cbPassive.Tag);
            _cbReadOnly.Checked = _configurations[_position].GetBoolean(_cbReadOnly.Tag);
            // Setting Checked to the value it already has raises no CheckedChanged, so the handler
            // is called directly to bring the read-only box's enabled state into line.
            this._cbPassive_CheckedChanged(null, null);

            _txtPlaybackFile.Text = _configurations[_position].Get(_txtPlaybackFile.Tag);
            _cbLoopPlayback.Checked = _configurations[_position].GetBoolean(_cbLoopPlayback.Tag);
            // NumericUpDown throws for values outside its designer limits (speed 1 to 100, spacing
            // 0 to 60), so stored numbers must lie within them.
            _sbPlaybackSpeed.Value = _configurations[_position].GetDecimal(_sbPlaybackSpeed.Tag);
            _sbMaxMessageSpacing.Value = _configurations[_position].GetDecimal(_sbMaxMessageSpacing.Tag);

            _txtIPAddress.Text = _configurations[_position].Get(_txtIPAddress.Tag);
            _cmbIPPort.SelectedValue = _configurations[_position].Get(_cmbIPPort.Tag);
            var ipProtocol = _configurations[_position].Get(_cmbIPProtocol.Tag);
            // The protocol is applied only when one is stored; otherwise the combo keeps its
            // current selection.
            if (ipProtocol != null) _cmbIPProtocol.SelectedValue = ipProtocol  ;

        }

        /// <summary>
        /// Writes each grid row's name into the configuration at the same index, then saves the
        /// details panel. This relies on UpdateData having produced exactly one row per
        /// configuration.
        /// </summary>
        public void SaveData()
        {
            int position = 0;

            foreach (XmlObject configuration in _configurations)
            {
                string name = (string)_dgvConfigurations.Rows[position].Cells[0].Value;

                configuration.Set("name", name);
                position++;
            }


            this.SaveDetailsData();
        }

        /// <summary>
        /// The reverse of UpdateDetailsData: writes every detail control back into configuration
        /// _position under its Tag key, and does nothing when _position is -1.
        /// </summary>
        public void SaveDetailsData()
        {
            if (_position == -1)
            {
                return;
            }

            // The casts expect each combo's SelectedValue or SelectedItem to be a string or null;
            // the data-bound combos yield their ID strings.
            _configurations[_position].Set(_cmbDeviceType.Tag, (string)_cmbDeviceType.SelectedValue);
            _configurations[_position].Set(_cmbPCPort.Tag, (string)_cmbPCPort.SelectedItem);
            _configurations[_position].Set(_cmbBaudRate.Tag, (string)_cmbBaudRate.SelectedItem);
            _configurations[_position].Set(_cbHardwareHandshaking.Tag, _cbHardwareHandshaking.Checked);
            _configurations[_position].Set(_cbPassive.Tag, _cbPassive.Checked);
            _configurations[_position].Set(_cbReadOnly.Tag, _cbReadOnly.Checked);

            _configurations[_position].Set(_txtPlaybackFile.Tag, _txtPlaybackFile.Text);
            _configurations[_position].Set(_cbLoopPlayback.Tag, _cbLoopPlayback.Checked);
            _configurations[_position].Set(_sbPlaybackSpeed.Tag, _sbPlaybackSpeed.Value);
            _configurations[_position].Set(_sbMaxMessageSpacing.Tag, _sbMaxMessageSpacing.Value);

            _configurations[_position].Set(_txtIPAddress.Tag, _txtIPAddress.Text);
            _configurations[_position].Set(_cmbIPPort.Tag, (string)_cmbIPPort.SelectedValue);
            _configurations[_position].Set(_cmbIPProtocol.Tag, (string)_cmbIPProtocol.SelectedValue);
        }

        /// <summary>
        /// Turns the toolbar actions that need a selected entry and all settings panels on or off
        /// together.
        /// </summary>
        private void _SetAllControlState(bool state)
        {
            _btnRemoveConfig.Enabled = state;
            _btnDuplicateConfig.Enabled = state;
            this._glDeviceType.Enabled = state;
            this._glSerialSettings.Enabled = state;
            this._glFileSettings.Enabled = state;
            this._glNetworkSettings.Enabled = state;
        }

        /// <summary>
        /// Moves the chosen panel to the shared position (117, 87) and the other two far
        /// off-screen, so only one panel is visible at that spot. Any other type string leaves the
        /// layout unchanged.
        /// </summary>
        private void _ShowDeviceSettings(string deviceType)
        {
            if (deviceType == "Serial")
            {
                _glSerialSettings.Location = new System.Drawing.Point(117, 87);
                _glFileSettings.Location = new System.Drawing.Point(10000, 10000);
                _glNetworkSettings.Location = new System.Drawing.Point(10000, 10000);
            }
            else if (deviceType == "File")
            {
                _glSerialSettings.Location = new System.Drawing.Point(10000, 10000);
                _glFileSettings.Location = new System.Drawing.Point(117, 87);
                _glNetworkSettings.Location = new System.Drawing.Point(10000, 10000);
            }
            else if (deviceType == "Network")
            {
                _glSerialSettings.Location = new System.Drawing.Point(10000, 10000);
                _glFileSettings.Location = new System.Drawing.Point(10000, 10000);
                _glNetworkSettings.Location = new System.Drawing.Point(117, 87);
            }
        }

        #endregion // // Private

        #endregion // Class Methods

        private OptionsForm _mainForm;
        /// <summary>
        /// Set only inside the Add, Remove and Duplicate handlers, which change _position
        /// themselves, to mute the grid's SelectionChanged save/load.
        /// </summary>
        private bool _ignoreSelectionChange = false;
        private DRASAFEN.Schemas.XmlConfigurations _configurations;

        #region Event Handling

        #region Configurations

        #region Configurations.Buttons

        /// <summary>
        /// A name still being edited in the grid must pass validation first; if it fails, nothing
        /// is added.
        /// </summary>
        private void _btnAddConfig_Click(object sender, System.EventArgs e)
        {
            if (_dgvConfigurations.CurrentCell != null)
            {
                bool nameValidated = this._ValidateConfigName(_dgvConfigurations.CurrentCell.RowIndex);

                if (!nameValidated)
                {
                    return;
                }
            }

            _ignoreSelectionChange = true;

            // Saving before AddItem keeps grid names and the current details, because UpdateData
            // below discards the rows.
            this.SaveData();
            // AddItem's return value is used as the new entry's row index.
            _position = _configurations.AddItem();

            this.UpdateData();

            _dgvConfigurations.CurrentCell = _dgvConfigurations.Rows[_position].Cells[0];
            // Opens the new row's name cell for editing, with its text selected, so the user can
            // type a name at once.
            _dgvConfigurations.BeginEdit(true);

            _ignoreSelectionChange = false;
        }

        private void _btnRemoveConfig_Click(object sender, System.EventArgs e)
        {
            if (_dgvConfigurations.CurrentCell != null)
            {
                bool nameValidated = this._ValidateConfigName(_dgvConfigurations.CurrentCell.RowIndex);

                if (!nameValidated)
                {
                    return;
                }
            }

            string title = _mainForm.Language.GetString("MB_RemoveConfiguration_Title");
            string message = _mainForm.Language.GetString("MB_RemoveConfiguration_Message");

            // Answering No leaves both the list and the selection untouched.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
            {
                return;
            }

            _ignoreSelectionChange = true;

            this.SaveData();
            // RemoveItem returns the position to show afterwards, which UpdateData then uses to
            // load the details.
            _position = _configurations.RemoveItem(_position);

            this.UpdateData();

            // A new row is selected only for a position above 0; otherwise the grid keeps whatever
            // selection the rebuild left.
            if (_position > 0)
            {
                _dgvConfigurations.CurrentCell = _dgvConfigurations.Rows[_position].Cells[0];
            }

            _ignoreSelectionChange = false;
        }

        /// <summary>
        /// Works like Add, except that the new entry is a copy of configuration _position, so its
        /// settings are saved first by SaveData.
        /// </summary>
        private void _btnDuplicateConfig_Click(object sender, System.EventArgs e)
        {
            if (_dgvConfigurations.CurrentCell != null)
            {
                bool nameValidated = this._ValidateConfigName(_dgvConfigurations.CurrentCell.RowIndex);

                if (!nameValidated)
                {
                    return;
                }
            }

            _ignoreSelectionChange = true;

            this.SaveData();
            _position = _configurations.DuplicateItem(_position);

            this.UpdateData();

            _dgvConfigurations.CurrentCell = _dgvConfigurations.Rows[_position].Cells[0];
            _dgvConfigurations.BeginEdit(true);

            _ignoreSelectionChange = false;
        }

        #endregion // Configurations.Buttons

        #region Configurations.Grid

        private void _dgvConfigurations_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A rejected name cancels the event: Mono's grid commits the edited text after this
            // handler whatever CancelEdit did.
            if (e != null)
            {
                e.Cancel = !this._ValidateConfigName(e.RowIndex);
            }
        }

        /// <summary>
        /// Checks a name only while the current cell is being edited and its text has changed. A
        /// name taken by another row is reported before an invalid one. Either failure shows a
        /// message, reverts the edit and returns false, which stops the calling action.
        /// </summary>
        private bool _ValidateConfigName(int rowIndex)
        {
            if (_dgvConfigurations.IsCurrentCellInEditMode)
            {
                string oldName = Convert.ToString(_dgvConfigurations.CurrentCell.Value);
                string newName = Convert.ToString(_dgvConfigurations.CurrentCell.EditedFormattedValue);

                if (oldName != newName)
                {
                    // The row index is passed along with the name, so the entry being renamed can
                    // be told apart from the others.
                    bool isNameAlreadyTaken = _configurations.IsNameAlreadyTaken(rowIndex, newName);

                    if (isNameAlreadyTaken)
                    {
                        string title = _mainForm.Language.GetString("MB_ConfigurationAlreadyTaken_Title");
                        string message = _mainForm.Language.GetString("MB_ConfigurationAlreadyTaken_Message");

                        MessageBox.Show(message, title);

                        _dgvConfigurations.CancelEdit();

                        return false;
                    }

                    bool isNameValid = _configurations.IsNameValid(newName);

                    if (!isNameValid)

                    {
                        string title = _mainForm.Language.GetString("MB_ConfigurationNotValid_Title");
                        string message = _mainForm.Language.GetString("MB_ConfigurationNotValid_Message");
                        MessageBox.Show(message, title);

                        _dgvConfigurations.CancelEdit();

                        return false;
                    }
                }
            }

            return true;
        }

        #endregion // Configurations.Grid

        #region Configurations Details.File

        /// <summary>
        /// Lets the user pick a playback file; cancelling the dialog leaves the current path as it
        /// was.
        /// </summary>
        private void _btnBrowsePlaybackFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog oFileDialog = new OpenFileDialog();
            oFileDialog.Multiselect = false;
            oFileDialog.Filter = "GPS files (*.gps)|*.gps|All files (*.*)|*.*";
            if (_txtPlaybackFile.Text.Length > 0)
            {
                // Browsing starts in the folder of the current path, or on the desktop when the
                // path is empty.
                oFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_txtPlaybackFile.Text);
            }
            else
            {
                oFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }

            DialogResult dialogResult = oFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                _txtPlaybackFile.Text = oFileDialog.FileName;
            }
        }

        #endregion // Configurations Details.File

        #region Configurations Details.Device Type

        private void _cmbDeviceType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Skips events raised before ValueMember is set, when SelectedValue would be the bound
            // item rather than its ID string.
            if (_cmbDeviceType.SelectedValue != null && _cmbDeviceType.ValueMember != "")
            {
                this._ShowDeviceSettings((string)_cmbDeviceType.SelectedValue);
            }
        }

        #endregion // Configurations Details.Device Type

        #endregion // Configurations

        #region Control

        /// <summary>
        /// Saves the details of the row being left, moves _position to the newly selected row or to
        /// -1, then loads that row's details.
        /// </summary>
        private void _dgvConfigurations_SelectionChanged(object sender, System.EventArgs e)
        {
            if (!_ignoreSelectionChange)
            {
                // Must run before _position changes, or the old row's edits would be written into
                // the new row.
                this.SaveDetailsData();

                if (_dgvConfigurations.SelectedRows.Count > 0)
                {
                    _position = _dgvConfigurations.SelectedRows[0].Index;
                }
                else
                {
                    _position = -1;
                }

                this.UpdateDetailsData();
            }
        }

        /// <summary>
        /// Hiding the page saves all edits into the configuration collection.
        /// </summary>
        private void ConfigurationsControl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!this.Visible)
            {
                this.SaveData();
            }
        }
        /// <summary>
        /// Read-only can only be set on a passive connection; unchecking Passive also clears
        /// Read-only, and that cleared value is what SaveDetailsData stores.
        /// </summary>
        private void _cbPassive_CheckedChanged(object sender, EventArgs e)
        {
            if (_cbPassive.Checked)
            {
                _cbReadOnly.Enabled = true;
            }
            else
            {
                _cbReadOnly.Enabled = false;
                _cbReadOnly.Checked = false;
            }
        }

        /// <summary>
        /// True when the selected IP port is 10001, which ties this page to the DL-V device label
        /// and fixed TCP.
        /// </summary>
        private bool IsSelectedPortForDLV()
        {
            return (string)_cmbIPPort.SelectedValue == "10001";
        }
        private void _cmbIPPort_SelectedValueChanged(object sender, EventArgs e)
        {
            var isForDLV = IsSelectedPortForDLV();
            laDeviceType.Text = isForDLV ? "(DL-V)" : "(SPAN-SE)";
            if (isForDLV)
            {
                // Port 10001 forces TCP and locks the protocol combo; port 3000 unlocks it and
                // keeps its current selection.
                _cmbIPProtocol.SelectedValue = "TCP";                
            }
            _cmbIPProtocol.Enabled = !isForDLV;
        }
        #endregion // Control

        #endregion // Event Handling
    }
}
