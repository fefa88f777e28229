/*
 * Shows a device's port settings in three grids and writes them back through named-pipe commands.
 * Serial ports go in the main grid. COM3 goes in a small grid on most devices; ETH1 goes in an
 * Ethernet grid on SPAN-SE devices. RefreshContent sends a Get command, and its reply handler
 * fills the grids on the UI thread. Apply reads the grids back into a Set command, whose reply
 * triggers another refresh. The command buttons are switched off while any command is pending, and
 * each handler unhooks itself from its command's event once the reply arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.DLExplorer
{
    public partial class PortsSettingsControl
      : UserControl
    {
        /// <summary>
        /// Matches the reply handlers' signature, so a handler called on another thread can queue
        /// itself on the UI thread with BeginInvoke.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
        private DLExplorerForm _mainForm;
        /// <summary>
        /// Port list from the latest Get reply; it is only stored here, and Apply rebuilds the
        /// command from the grid cells.
        /// </summary>
        private XmlPorts _ports;
        /// <summary>
        /// True when the loaded ETH1 entry had power "ON"; it selects the longer protocol-change
        /// warning.
        /// </summary>
        private bool _isTCPDeviceType;
        /// <summary>
        /// After a load this is "UDP" or "TCP". The "-1" values in these four fields cannot equal a
        /// grid cell, so they mark that no ETH1 entry was loaded yet. Both the change check and
        /// Apply compare against them.
        /// </summary>
        private string _protocolTypeValue = "-1";
        private string _initIPAddress = "-1";
        private string _initIPMask = "-1";
        private string _initGateway = "-1";
        public PortsSettingsControl(DLExplorerForm mainForm)
          : base()
        {
            // Builds the controls first; a Load handler wired there disables the grids until a
            // reply with ports arrives.
            InitializeComponent();

            _mainForm = mainForm;
        }

        // UI
        public void UpdateUI()
        {
            // Each text is looked up in the language table by the control's Name, so renaming a
            // control needs a matching language key.
            this._lblPortSettings.Text = _mainForm.Language.GetString(_lblPortSettings.Name);

            this._btnPortFactoryReset.Text = _mainForm.Language.GetString(_btnPortFactoryReset.Name);
            this._btnPortApply.Text = _mainForm.Language.GetString(_btnPortApply.Name);
            this._btnPortRefresh.Text = _mainForm.Language.GetString(_btnPortRefresh.Name);

            for (int i = 0; i < _dgvPorts.Columns.Count; ++i)
            {
                // Header keys are numbered by column index, so they must follow the column order
                // set in the designer.
                this._dgvPorts.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvPortsCol" + i);
            }
            // On SPAN-SE devices the Ethernet grid replaces the COM3 grid, and the Powered column
            // of the main grid is hidden.
            _dgvCom3.Visible = !_mainForm.IsCurrentDeviceSPANSE();
            _dvgEthernet.Visible = _mainForm.IsCurrentDeviceSPANSE();
            _dgvPorts.Columns[1].Visible = !_mainForm.IsCurrentDeviceSPANSE();

            lblWarning.Visible = _mainForm.IsCurrentDeviceSPANSE();

            //When SPAN-SE is connected, resize the grid view accordingly.
            if (_mainForm.IsCurrentDeviceSPANSE())
            {
                // On SPAN-SE the main grid gets one extra row of height, since COM3 rows go into
                // it rather than into a separate grid.
                _dgvPorts.Size = new System.Drawing.Size(_dgvPorts.Width, 85 + _dgvPorts.RowTemplate.Height);

                for (int i = 0; i < _dvgEthernet.Columns.Count; ++i)
                {
                    _dvgEthernet.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvEthCol" + i);
                }
                // Clears the warning only when row 0 still matches the loaded values, so a pending
                // warning survives a language change.
                if (!_isEthernetSettingsChanged())
                    lblWarning.Text = "";

            }
            else
            {
                // Fixed height with scroll bars off, so rows beyond this height are not reachable.
                _dgvPorts.Size = new System.Drawing.Size(_dgvPorts.Width, 85);

                for (int i = 0; i < _dgvCom3.Columns.Count; ++i)
                {
                    this._dgvCom3.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvCom3Col" + i);
                }

            }
        }

        /// <summary>
        /// Only starts the Get; the grids are filled later in _OnGetPortSettingsMessage, which
        /// stops the progress display and turns the buttons back on.
        /// </summary>
        public void RefreshContent()
        {
            _mainForm.StartProgress();
            _CommandButtonsState(false);

            // Clears all three grids first, so rows are not duplicated when the reply adds them
            // again.
            _dgvPorts.Rows.Clear();
            _dgvCom3.Rows.Clear();
            _dvgEthernet.Rows.Clear();

            string device = _mainForm.GetCurrentDevice();

            GetPortSettingsCommand command = new GetPortSettingsCommand(device);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetPortSettingsMessage);
            command.Send();
        }

        // local
        private void _CommandButtonsState(bool state)
        {
            _btnPortRefresh.Enabled = state;
            _btnPortFactoryReset.Enabled = state;
            _btnPortApply.Enabled = state;
        }

        /// <summary>
        /// Only the main and COM3 grids are switched; the Ethernet grid's enabled state is never
        /// changed here.
        /// </summary>
        private void _SetControlsState(bool state)
        {
            _dgvPorts.Enabled = state;
            _dgvCom3.Enabled = state;
        }

        private void _PortsSettingsControl_Load(object sender,
                                                EventArgs e)
        {
            _SetControlsState(false);
        }

        // events
        private void _OnGetPortSettingsMessage(object sender,
                                               CommandEventArgs args)
        {
            // Replies can arrive on a pipe thread; the handler re-queues itself on the UI thread
            // and returns, then runs again there.
            if (true == _dgvPorts.InvokeRequired)
            {
                OnMessageDelegate onMessageDelegate = new OnMessageDelegate(_OnGetPortSettingsMessage);
                this.BeginInvoke(onMessageDelegate, new object[] { sender, args });
                return;
            }

            _ports = args.Operation.Message.Ports;

            _mainForm.StopProgress();

            // An empty reply leaves the grids disabled but still re-enables the buttons below.
            if (_ports.Count > 0)
            {
                _SetControlsState(true);
            }

            // Routing: a port whose name does not start with "USB" goes to the main grid, unless
            // it is COM3 on a non-SPAN-SE device or ETH1 on a SPAN-SE device. Those, and every
            // "USB" port, fall through to the branches below.
            foreach (XmlObject port in _ports)
            {
                // get port settings
                string name = port.Get("name");

                if (false == name.StartsWith("USB"))
                {
                    if ((name != "COM3" && (false == _mainForm.IsCurrentDeviceSPANSE()))
                      ||
                        (name != "ETH1" && (true == _mainForm.IsCurrentDeviceSPANSE())))
                    {
                        // "ON" maps to a checked Powered cell; any other value, including a
                        // missing one, maps to unchecked.
                        bool power = port.Get("power") == "ON" ? true : false;
                        string speed = port.Get("speed");
                        string parity = port.Get("parity");
                        string dataBits = port.Get("dataBits");
                        string stopBits = port.Get("stopBits");
                        string handshake = port.Get("handshake");
                        string echo = port.Get("echo");
                        string @break = port.Get("breaks");
                        string type = port.Get("type");

                        _dgvPorts.Rows.Add(name,
                                           power,
                                           speed,
                                           parity,
                                           dataBits,
                                           stopBits,
                                           handshake,
                                           echo,
                                           // The grid has nine columns: a tenth value (the type) makes Mono throw.
                                           @break);
                        // Skips the ETH1 and COM3 branches below for this port.
                        continue;
                    }
                }

                if (name == "ETH1" && _mainForm.IsCurrentDeviceSPANSE())
                {
                    // The ETH1 entry carries its IP address in "speed", its mask in "parity" and
                    // its gateway in "echo". These are saved to detect user edits later.
                    _initIPAddress = port.Get("speed");
                    _initIPMask = port.Get("parity");
                    _initGateway = port.Get("echo");
                    // A type of "0" shows as UDP; any other value, including a missing one, shows
                    // as TCP.
                    _protocolTypeValue = port.Get("type") == "0" ? "UDP" : "TCP";
                    _isTCPDeviceType = port.Get("power") == "ON";
                    _dvgEthernet.Rows.Add(name,
                                       port.Get("speed"),
                                          port.Get("parity"),
                                          port.Get("echo"),
                                          _protocolTypeValue);
                    
                    lblWarning.Text = "";
                }
                else
                {
                    // Reached by every "USB" port and by the ports the first branch skips: COM3 on
                    // a non-SPAN-SE device, or ETH1 when the device is not SPAN-SE.
                    _dgvCom3.Rows.Add(name,
                                      port.Get("power") == "ON" ? true : false,
                                      port.Get("type"));
                }
            }

            if (_dgvPorts.Rows.Count > 0)
            {
                // The first row of the main grid is always shown as powered and cannot be
                // unchecked.
                _dgvPorts.Rows[0].Cells["portPowered"].Value = true;
                _dgvPorts.Rows[0].Cells["portPowered"].ReadOnly = true;
            }
            ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetPortSettingsMessage;
            // Buttons come back only after the grids are filled, so Apply cannot send half-loaded
            // rows.
            _CommandButtonsState(true);
        }

        /// <summary>
        /// Sends one item per grid row, using the same ten fields as the Get reply. Fields a grid
        /// does not show are sent as empty strings or "OFF".
        /// </summary>
        private void _btnPortApply_Click(object sender, EventArgs e)
        {
            _CommandButtonsState(false);

            string device = _mainForm.GetCurrentDevice();

            SetPortSettingsCommand command = new SetPortSettingsCommand(device);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnSetPortSettingsMessage);

            foreach (DataGridViewRow row in _dgvPorts.Rows)
            {
                // Casting to string assumes the cells hold text, which is true for rows added from
                // the Get reply.
                string port = (string)row.Cells[0].Value;
                // Convert.ToBoolean turns a null cell into false, which is sent as "OFF".
                string power = Convert.ToBoolean(row.Cells[1].Value) == true ? "ON" : "OFF";
                string speed = (string)row.Cells[2].Value;
                string parity = (string)row.Cells[3].Value;
                string dataBits = (string)row.Cells[4].Value;
                string stopBits = (string)row.Cells[5].Value;
                string handshake = (string)row.Cells[6].Value;
                string echo = (string)row.Cells[7].Value;
                string @break = (string)row.Cells[8].Value;
                string type = "";

                command.Operation.Command.Ports.AddItem(port,
                                                        power,
                                                        speed,
                                                        parity,
                                                        dataBits,
                                                        stopBits,
                                                        handshake,
                                                        echo,
                                                        @break,
                                                        type);
            }

            foreach (DataGridViewRow row in _dvgEthernet.Rows)
            {
                string port = (string)row.Cells[0].Value;
                string power = "OFF";
                // The address fields go back in the same slots they were read from: IP in speed,
                // mask in parity and gateway in echo.
                string speed = (string)row.Cells[1].Value;
                string parity = (string)row.Cells[2].Value;
                string dataBits = "";
                string stopBits = "";
                string handshake = "";
                // The protocol text (UDP or TCP) is placed in the break field.
                string @break = (string)row.Cells[4].Value;
                // Type is "0" when row 0's protocol still equals the loaded value and "1" when it
                // differs. For example, loaded "UDP" and selected "TCP" gives "1".
                string type = _protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value) ? "0" : "1";
                string echo = (string)row.Cells[3].Value;

                command.Operation.Command.Ports.AddItem(port,
                                                        power,
                                                        speed,
                                                        parity,
                                                        dataBits,
                                                        stopBits,
                                                        handshake,
                                                        echo,
                                                        @break,
                                                        type);
            }

            foreach (DataGridViewRow row in _dgvCom3.Rows)
            {
                string port = (string)row.Cells[0].Value;
                string power = Convert.ToBoolean(row.Cells[1].Value) == true ? "ON" : "OFF";
                string speed = "";
                string parity = "";
                string dataBits = "";
                string stopBits = "";
                string handshake = "";
                string echo = "";
                string @break = "";
                // Convert.ToString gives an empty string for a null Type cell, where a string cast
                // would pass null.
                string type = Convert.ToString(row.Cells[2].Value);

                command.Operation.Command.Ports.AddItem(port,
                                                        power,
                                                        speed,
                                                        parity,
                                                        dataBits,
                                                        stopBits,
                                                        handshake,
                                                        echo,
                                                        @break,
                                                        type);
            }

            command.Send();
        }

        private void _OnSetPortSettingsMessage(object sender, CommandEventArgs args)
        {
            if (true == _dgvPorts.InvokeRequired)
            {
                OnMessageDelegate onMessageDelegate = new OnMessageDelegate(_OnSetPortSettingsMessage);
                this.BeginInvoke(onMessageDelegate, new object[] { sender, args });
                return;
            }

            ((OutboundCommand)sender).RaiseCommandEvent -= _OnSetPortSettingsMessage;

            // The refresh right below switches the buttons off again.
            _CommandButtonsState(true);

            // Reloading after the Set reply makes the grids show what the device now reports, not
            // what was typed. It switches the buttons off again until the Get reply.
            RefreshContent();
        }

        private void _btnPortRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        /// <summary>
        /// Asks for confirmation. If the user agrees, it sends the reset and then starts a refresh.
        /// </summary>
        private void _btnPortFactoryReset_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_FactoryResetPorts_Title");
            string message = _mainForm.Language.GetString("MB_FactoryResetPorts_Message");

            // Only an explicit No cancels; the Yes/No box offers no other result.
            if (DialogResult.No ==
                MessageBox.Show(message,
                                title,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question))
            {
                return;
            }

            _CommandButtonsState(false);

            string device = _mainForm.GetCurrentDevice();

            ResetDLPortsCommand command = new ResetDLPortsCommand(device);
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnResetDLPortsMessage);
            command.Send();

            // The refresh is sent right after the reset, not from the reset reply handler. The two
            // replies re-enable the buttons on their own.
            RefreshContent();
        }

        private void _OnResetDLPortsMessage(object sender, CommandEventArgs args)
        {
            if (true == _dgvPorts.InvokeRequired)
            {
                OnMessageDelegate method = new OnMessageDelegate(_OnResetDLPortsMessage);
                this.BeginInvoke(method, new object[] { sender, args });
                return;
            }

            ((OutboundCommand)sender).RaiseCommandEvent -= _OnResetDLPortsMessage;

            _CommandButtonsState(true);
        }

        /// <summary>
        /// Updates the warning label whenever a cell in row 0 of the Ethernet grid changes.
        /// </summary>
        private void _dvgEthernet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Returns early when there is no main form, when the device is not SPAN-SE, or when
            // the change is not in row 0.
            if (_mainForm == null || !_mainForm.IsCurrentDeviceSPANSE() || 0 != e.RowIndex)
            {
                return;
            }

            if (_isEthernetSettingsChanged())
            {
                // A protocol change takes priority over address edits in the warning text.
                if (!_protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value))
                {
                    // When the loaded ETH1 entry had power "ON", an extra TCP-specific text is
                    // appended to the protocol warning.
                    if (_isTCPDeviceType)
                    {
                        lblWarning.Text = _mainForm.Language.GetString("ProtocolTypeResetWarning") + _mainForm.Language.GetString("TCPProtocolTypeResetWarning");
                    }
                    else
                    {
                        lblWarning.Text = _mainForm.Language.GetString("ProtocolTypeResetWarning");
                    }   
                }
                else
                {
                    // Only the IP address, mask or gateway differ from the loaded values.
                    lblWarning.Text = _mainForm.Language.GetString("IPAddressWarning");
                }   
            }
            else
            {
                lblWarning.Text = "";
            }     
        }

        /// <summary>
        /// Compares row 0 with the values saved at load; returns false when the grid has no rows.
        /// </summary>
        private bool _isEthernetSettingsChanged()
        {
            if (null == _dvgEthernet || _dvgEthernet.Rows.Count <= 0)
            {
                return false;
            }

            return !_initIPAddress.Equals((string)_dvgEthernet.Rows[0].Cells[1].Value)
                   || !_initIPMask.Equals((string)_dvgEthernet.Rows[0].Cells[2].Value)
                   || !_initGateway.Equals((string)_dvgEthernet.Rows[0].Cells[3].Value)
                   || !_protocolTypeValue.Equals((string)_dvgEthernet.Rows[0].Cells[4].Value);
        }
    }
}
