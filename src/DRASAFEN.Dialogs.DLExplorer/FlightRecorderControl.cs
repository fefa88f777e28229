/*
 * Shows and changes the flight recorder state of the device that the main form reports as current.
 * RefreshContent sends a get command, and its reply handler reads the state and report flags from
 * the returned name/value params. Those values drive the status text, the check boxes and which
 * buttons are enabled. Start and Stop first switch the buttons, then _Apply sends a set command;
 * its reply triggers RefreshContent again, so the panel ends up showing what the device reports.
 * Both reply handlers may run off the UI thread and re-post themselves with BeginInvoke before
 * touching any control.
 */
using System;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    using DRASAFEN.NamedPipes;
    using DRASAFEN.Schemas;

    public partial class FlightRecorderControl : UserControl
    {
        /// <summary>
        /// The main form reference
        /// </summary>
        DLExplorerForm _mainForm;

        /// <summary>
        /// Constructor
        /// </summary>
        public FlightRecorderControl(DLExplorerForm mainForm)
        {
            InitializeComponent();

            // UpdateUI, RefreshContent and _Apply all dereference this reference, so the control
            // cannot work without a main form.
            _mainForm = mainForm;
        }

        /// <summary>
        /// Holds the params of the latest get reply and is replaced on every reply.
        /// </summary>
        private XmlParams _params;

        /// <summary>
        /// Update the UI according to the language
        /// </summary>
        public void UpdateUI()
        {
            // Each control's Name is used as the lookup key for its localized text.
            _lblFlightRecTitle.Text = _mainForm.Language.GetString(_lblFlightRecTitle.Name);
            _lblFlightRecStatus.Text = _mainForm.Language.GetString(_lblFlightRecStatus.Name);
            _lblFlightRecReportingOptions.Text = _mainForm.Language.GetString(_lblFlightRecReportingOptions.Name);

            _cbFlightRecReportHW.Text = _mainForm.Language.GetString(_cbFlightRecReportHW.Name);
            _cbFlightRecReportTracking.Text = _mainForm.Language.GetString(_cbFlightRecReportTracking.Name);

            _btnFlightRecRefresh.Text = _mainForm.Language.GetString(_btnFlightRecRefresh.Name);
            _btnFlightRecStart.Text = _mainForm.Language.GetString(_btnFlightRecStart.Name);
            _btnFlightRecStop.Text = _mainForm.Language.GetString(_btnFlightRecStop.Name);
        }

        /// <summary>
        /// Initialize the controls state
        /// </summary>
        private void _FlightRecorderControl_Load(object sender, EventArgs e)
        {
            // Start, Stop and both check boxes stay disabled until the first reply arrives.
            _SetControlsState(false);
        }

        /// <summary>
        /// Refresh the panel content
        /// </summary>
        public void RefreshContent()
        {
            // The StopProgress call in the get reply handler is what ends this progress, and
            // Refresh stays disabled until that handler enables it again.
            _mainForm.StartProgress();
            _CommandButtonsState(false);
            _SetControlsState(false);

            // Read the flight recorder info from the current device
            string deviceId = _mainForm.GetCurrentDevice();

            // The handler is attached before Send so the reply already has a subscriber.
            var command = new GetFlightRecorderInfoCommand(deviceId);
            command.RaiseCommandEvent += _OnGetFlightRecorderInfoMessage;
            command.Send();
        }

        /// <summary>
        /// Enable or disable controls
        /// </summary>
        /// <param name="state">Is the controls active or not</param>
        private void _SetControlsState(bool state)
        {
            // Start is disabled whatever the argument is; only the get reply handler and
            // _CheckBoxesCheckChange can enable it.
            _btnFlightRecStart.Enabled = false;
            _btnFlightRecStop.Enabled = state;
            _cbFlightRecReportHW.Enabled = state;
            _cbFlightRecReportTracking.Enabled = state;
        }

        // Set the state of the command buttons
        private void _CommandButtonsState(bool state) { _btnFlightRecRefresh.Enabled = state; }

        /// <summary>
        /// Message transceived
        /// </summary>
        private void _OnGetFlightRecorderInfoMessage(object sender, CommandEventArgs args)
        {
            // When called off the UI thread, the else branch re-posts this same call with the same
            // arguments to the UI thread.
            if (!_btnFlightRecStart.InvokeRequired)
            {
                _params = args.Operation.Message.Params;
                _mainForm.StopProgress();

                // With no params, the controls keep the disabled state set by RefreshContent; only
                // Refresh is re-enabled below.
                if (_params.Count > 0)
                {
                    string state = "OFF";
                    bool reportHW = false;
                    bool reportTracking = false;

                    // If a name appears more than once, the last one wins; a missing name keeps
                    // its default of OFF or false.
                    foreach (XmlObject param in _params)
                    {
                        if (param.Get("name") == "state")
                            state = param.Get("value");
                        if (param.Get("name") == "reportHW")
                            reportHW = param.GetBoolean("value");
                        if (param.Get("name") == "reportTracking")
                            reportTracking = param.GetBoolean("value");
                    }

                    _txtFlightRecCurrentStatus.Text = state;
                    // Example: a state of "off" with HW still checked from an earlier reply
                    // enables Start; the comparison ignores case.
                    if(state.ToUpper() == "OFF")
                    {
                        if (_cbFlightRecReportHW.Checked || _cbFlightRecReportTracking.Checked)
                            _btnFlightRecStart.Enabled = true;
                        else _btnFlightRecStart.Enabled = false;                        
                    }
                    else
                    {
                        _btnFlightRecStart.Enabled = false;
                    }
                    
                    // A state other than ON or OFF leaves Stop and both check boxes disabled.
                    _btnFlightRecStop.Enabled = (state.ToUpper() == "ON");
                    _cbFlightRecReportHW.Enabled = (state.ToUpper() == "OFF");
                    _cbFlightRecReportTracking.Enabled = (state.ToUpper() == "OFF");

                    // Setting Checked raises CheckedChanged when the value changes, which re-runs
                    // _CheckBoxesCheckChange against the status text already set above, so Start
                    // follows the reported flags.
                    _cbFlightRecReportHW.Checked = reportHW;
                    _cbFlightRecReportTracking.Checked = reportTracking;
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetFlightRecorderInfoMessage;
                // Refresh is re-enabled even when the reply had no params.
                _CommandButtonsState(true);
            }
            else
            {
                var d = new OnMessageDelegate(_OnGetFlightRecorderInfoMessage);
                this.BeginInvoke(d, sender, args);
            }
        }

        private void _btnFlightRecRefresh_Click(object sender, EventArgs e) { RefreshContent(); }

        /// <summary>
        /// Message transceived
        /// </summary>
        private void _OnSetFlightRecorderInfoMessage(object sender, CommandEventArgs args)
        {
            if (!_btnFlightRecStart.InvokeRequired)
            {
                // After a set reply, the state is read again from the device instead of trusting
                // the local button states.
                RefreshContent();

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnSetFlightRecorderInfoMessage;
            }
            else
            {
                var d = new OnMessageDelegate(_OnSetFlightRecorderInfoMessage);
                this.BeginInvoke(d, sender, args);
            }
        }

        private void _btnFlightRecorderStart_Click(object sender, EventArgs e)
        {
            // The enabled state of Start is what _Apply turns into the sent state, so it must
            // change before _Apply runs.
            _btnFlightRecStart.Enabled = false;
            _btnFlightRecStop.Enabled = true;
            _cbFlightRecReportHW.Enabled = false;
            _cbFlightRecReportTracking.Enabled = false;
            _Apply();
        }

        private void _btnFlightRecorderStop_Click(object sender, EventArgs e)
        {
            _btnFlightRecStart.Enabled = true;
            _btnFlightRecStop.Enabled = false;
            _cbFlightRecReportHW.Enabled = true;
            _cbFlightRecReportTracking.Enabled = true;
            _Apply();
        }

        private void _Apply()
        {
            // Send the flight recorder settings to the current device
            string deviceId = _mainForm.GetCurrentDevice();

            var command = new SetFlightRecorderInfoCommand(deviceId);
            command.RaiseCommandEvent += _OnSetFlightRecorderInfoMessage;

            // Example: after a Start click, Start is disabled, so "ON" is sent; after a Stop click
            // it is enabled, so "OFF" is sent.
            string value = _btnFlightRecStart.Enabled ? "OFF" : "ON";
            command.Operation.Command.Params.AddItem("state", value);
            value = _cbFlightRecReportHW.Checked ? "1" : "0";
            command.Operation.Command.Params.AddItem("reportHW", value);
            value = _cbFlightRecReportTracking.Checked ? "1" : "0";
            command.Operation.Command.Params.AddItem("reportTracking", value);
            command.Send();
        }

        /// <summary>
        /// Start needs at least one report selected and a status of "OFF" in any case, as the
        /// reply handler has it.
        /// </summary>
        private void _CheckBoxesCheckChange(object sender, EventArgs e)
        {
            // The status comparison ignores case, so "off" counts as OFF.
            if ((_cbFlightRecReportHW.Checked || _cbFlightRecReportTracking.Checked)
                && _txtFlightRecCurrentStatus.Text.ToUpper() == "OFF")
                _btnFlightRecStart.Enabled = true;
            else _btnFlightRecStart.Enabled = false;
        }

        /// <summary>
        /// Get if the flight recorder is running or not
        /// </summary>
        /// <returns></returns>
        public bool IsRunning() { return (_txtFlightRecCurrentStatus.Text.ToUpper() == "ON"); }

        /// <summary>
        /// Matches the reply handler signature so BeginInvoke can pass both arguments through.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
    }
}
