/*
 * Edits one group of a logging configuration, held as XmlGroup entries in a shared XmlItemList,
 * through five tabs: logs, position, site, interfaces and COM ports. UpdateData copies the
 * selected group into the grids and boxes, and SaveData writes them back, pairing grid rows with
 * the group's Logs and Ports lists by index, so each path that changes those lists calls SaveData
 * before the change and UpdateData after it. Log edits go through the detail combo boxes, which
 * copy values into the read-only log grid, then run _VerifyLoggingRules against LogRules and save.
 * A set of boolean flags marks re-entrant phases (loading, reselecting, verifying, resolving
 * duplicates, changing category) so that combo-box events raised by the code itself neither verify
 * nor save.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// One instance edits the group at the index given to the constructor; another group can be
    /// shown by calling SetGroupPosition and then UpdateData.
    /// </summary>
    public class SingleGroupControl : UserControl
    {   
        #region Constructors
        
        /// <summary>
        /// Upper limit on rows in the log grid; _btnAddLog_Click refuses a new log when the row
        /// count reaches it. When any row holds an INS log the limit drops to _maxNumLogWithINS
        /// (15), which _cmbLogName_SelectedIndexChanged also enforces when a row's name is switched
        /// to an INS log.
        /// </summary>
        const int _maxNumLog            = 30;
        const int _maxNumLogWithINS     = 15;

        /// <summary>
        /// Log periods in seconds, each the reciprocal of the rate in its name, e.g. 1 / 20 Hz =
        /// 0.05 s. They serve as thresholds: an INS period at or below _period_100Hz counts as high
        /// speed, and _default_period is the value resets and refusals fall back to.
        /// Convert.ToString turns them into list strings such as "0.05" and "1".
        /// </summary>
        const double _period_1Hz        = 1.0;
        const double _period_5Hz        = 0.2;
        const double _period_20Hz       = 0.05;
        const double _period_50Hz       = 0.02;
        const double _period_100Hz      = 0.01;
        const double _default_period    = 1.0;
       
        /// <summary>
        /// Most digits kept after the decimal point in latitude and longitude; the Validating
        /// handlers cut longer fractions before the range check.
        /// </summary>
        const int _maxDecimalPos        = 9;

        /// <summary>
        /// Allowed ONTIME periods, fastest first; each set is named after its fastest rate, so
        /// _periodSet5Hz starts at 0.2 s and _periodSet200Hz at 0.005 s. _UpdateLogPeriod loads one
        /// of them, and _IsPeriodValid accepts a period below 1 s only if it appears in the loaded
        /// set.
        /// </summary>
        string[] _periodSet5Hz          = new string[] {"0.2", "0.25", "0.5", "1", "2", "3", "5", "10", "15", "20", "30", "60"};
        string[] _periodSet20Hz         = new string[] {"0.05", "0.1", "0.2", "0.25", "0.5", "1", "2", "3", "5", "10", "15", "20", "30", "60"};
        string[] _periodSet50Hz         = new string[] { "0.02", "0.05", "0.1", "0.2", "0.25", "0.5", "1", "2", "3", "5", "10", "15", "20", "30", "60" };
        string[] _periodSet100Hz        = new string[] { "0.01", "0.02", "0.05", "0.1", "0.2", "0.25", "0.5", "1", "2", "3", "5", "10", "15", "20", "30", "60" };
        string[] _periodSet200Hz        = new string[] { "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.25", "0.5", "1", "2", "3", "5", "10", "15", "20", "30", "60" };

        /// <summary>
        /// Column indices of _dgvInterfaces and _dgvPorts. They follow the order in which
        /// InitializeComponent adds the columns, so reordering columns there means changing these
        /// values and the switch cases in the DataError handlers as well.
        /// </summary>
        enum InterfaceCol { ePort = 0, eTx = 1, eRx = 2 };
        enum PortCol {
            ePort = 0, ePowered, eSpeed, eParity, eDataBits,
            eStopBits, eHandshake, eEcho, eBreak
        };

        /// <summary>
        /// Names the period list _UpdateLogPeriod will load into _cmbLogPeriod; the switch at the
        /// end of that method maps each value to one of the string arrays above.
        /// </summary>
        enum PeriodSetType { 
            ePeriodSet5Hz = 0, 
            ePeriodSet20Hz, 
            ePeriodSet50Hz, 
            ePeriodSet100Hz, 
            ePeriodSet200Hz 
        };

        /// <summary>
        /// Rule set loaded by InitLoglist in the constructor; it answers every name test (INS, GPS,
        /// RAW, PVT, high speed) and supplies categories, triggers, default triggers and default
        /// periods.
        /// </summary>
        DRASAFEN.Schemas.LogRules    _logRules;
        /// <summary>
        /// Owner form; only its Language lookup is used here, for control texts and message-box
        /// titles and messages.
        /// </summary>
        DRASAFENForm                 _mainForm;
        /// <summary>
        /// Index of the edited group in _groups, or -1 for none; UpdateData, SaveData and
        /// _VerifyLoggingRules return early on a negative value.
        /// </summary>
        int                     _groupPosition      = -1;
        /// <summary>
        /// Index of the selected log row, which is also that log's index in the group's Logs list;
        /// -1 when nothing is selected. Most log handlers check it before indexing _dgvLogs.Rows.
        /// </summary>
        int                     _logPosition        = -1;
        /// <summary>
        /// Set while logs are added or removed so SelectionChanged events raised by clearing and
        /// refilling the grid do not reload the detail panel from a half-built list.
        /// </summary>
        bool                    _ignoreSelectionChange = false;
        /// <summary>
        /// This flag and the four below mark phases in which combo boxes are changed by code;
        /// _IsSafeToVerifyAndSave returns false while any of them is set, so such changes neither
        /// run the rule checks nor save.
        /// </summary>
        bool                    _isUpdatingData;
        bool                    _isChangingSelection;
        bool                    _isVerifyingRules;
        bool                    _isFixingDoubleEntry;
        bool                    _isChangingCategory;
        /// <summary>
        /// Shared list of groups; entries are cast to XmlGroup wherever used, and SaveData writes
        /// straight into those objects.
        /// </summary>
        DRASAFEN.Schemas.XmlItemList _groups;
        /// <summary>
        /// Editing control of the interface grid while one of its cells is in edit mode, null
        /// otherwise; set in EditingControlShowing and cleared in CellEndEdit.
        /// </summary>
        ComboBox                _cmbInterfaceGridEdit;
        /// <summary>
        /// When false, the PVT and RAW categories are hidden and the RAW/PVT period overrides in
        /// _UpdateLogPeriod are skipped.
        /// </summary>
        bool                    _boCanRawPvt;
        /// <summary>
        /// Lets _UpdateLogNames also list log rules whose Documented value is not "true".
        /// </summary>
        bool                    _isAdvancedMode;

        IContainer                  components = null;
        TabControl                  _tcGroups;
        TabPage                     _tpLogs;
        Panel                       _panelLogs;
        Button                      _btnAddLog;
        Button                      _btnRemoveLog;
        DataGridView                _dgvLogs;
        TabPage                     _tpPosition;
        Panel                       _panelPosition;
        GroupLine                   _glPositionInformation;
        Label                       _lblPositionVerticalMeters;
        Label                       _lblPositionHorizontalMeters;
        Label                       _lblPositionTimeMinutes;
        TextBox                     _txtPositionVertical;
        TextBox                     _txtPositionHorizontal;
        TextBox                     _txtPositionTime;
        Label                       _lblPositionVertical;
        Label                       _lblPositionHorizontal;
        Label                       _lblPositionTime;
        TextBox                     _txtPositionMSLHeight;
        TextBox                     _txtPositionLongitude;
        TextBox                     _txtPositionLatitude;
        Label                       _lblPositionMSLHeight;
        Label                       _lblPositionLongitude;
        Label                       _lblPositionLatitude;
        RadioButton                 _rbFixedAveragePosition;
        RadioButton                 _rbFixedKnownPosition;
        RadioButton                 _rbNoPositionInfo;
        TabPage                     _tpSite;
        Panel                       _panelSite;
        GroupLine                   _glSiteRestrictions;
        TextBox                     _txtElevationMask;
        Label                       _lblElevationMask;
        Label                       _lblMinimumSatellites;
        TextBox                     _txtMinimumSatellites;
        GroupLine                   _glSiteInformation;
        Label                       _lblSiteNumber;
        TextBox                     _txtSiteName;
        Label                       _lblSiteName;
        TextBox                     _txtSiteNumber;
        Label                       _lblAntennaModel;
        TextBox                     _txtAntennaHeight;
        Label                       _lblAntennaHeight;
        Label                       _lblAntennaNumber;
        TextBox                     _txtAntennaNumber;
        GroupLine                   _glStartupOptions;
        CheckBox                    _cbAutoLogSite;
        TabPage                     _tpInterface;
        Panel                       _panelInterface;
        GroupLine                   _glDGPSSettings;
        Label                       _lblDGPSTxId;
        TextBox                     _txtDGPSTxId;
        GroupLine                   _glInterfaceSettings;
        TabPage                     _tpComPorts;
        Panel                       _panelComPorts;
        GroupLine                   _glPortSettings;
        Panel                       _panelFixedAveragePos;
        Panel                       _panelFixedKnownPos;
        Panel                       _panelSiteInfo;
        ComboBox                    _cmbAntennaModel;
        DataGridView                _dgvInterfaces;
        DataGridView                _dgvPorts;
        ComboBox                    _cmbLogCategory;
        Label                       _lblLogCategory;
        ComboBox                    _cmbLogName;
        Label                       _lblLogName;
        ComboBox                    _cmbLogPort;
        Label                       _lblLogPort;
        ComboBox                    _cmbLogFormat;
        Label                       _lblLogFormat;
        ComboBox                    _cmbLogTrigger;
        Label                       _lblLogTrigger;
        Label                       _lblLogPeriod;
        Panel                       _panelLogDetails;
        ComboBox                    _cmbLogPeriod;
        Button                      _btnInterfacesAddDefaults;
        Button                      _btnPortsAddDefaults;
        Button                      _btnInterfacesRemoveAll;
        Button                      _btnPortsRemoveAll;
        CheckBox                    _cbIncludeSiteInfo;
        DataGridViewTextBoxColumn   logName;
        DataGridViewTextBoxColumn   logPort;
        DataGridViewTextBoxColumn   logFormat;
        DataGridViewTextBoxColumn   logTrigger;
        DataGridViewTextBoxColumn   logPeriod;
        Label                       _lblPositionLatitudeDegrees;
        Label                       _lblPositionHeightMeters;
        Label                       _lblPositionLongitudeDegrees;
        DataGridViewTextBoxColumn   interfaceName;
        DataGridViewComboBoxColumn  interfaceTransmitter;
        DataGridViewComboBoxColumn  interfaceReceiver;
        DataGridViewTextBoxColumn   portName;
        DataGridViewComboBoxColumn  portPowered;
        DataGridViewComboBoxColumn  portSpeed;
        DataGridViewComboBoxColumn  portParity;
        DataGridViewComboBoxColumn  portDataBits;
        DataGridViewComboBoxColumn  portStopBits;
        DataGridViewComboBoxColumn  portHandshake;
        DataGridViewComboBoxColumn  portEcho;
        DataGridViewComboBoxColumn  portBreak;

        /// <summary>
        /// Order matters: LogRules must be loaded before _UpdateLogCategories reads its rules, and
        /// that call's SelectedIndex = 0 fires the category handler, which fills the name list
        /// before UpdateData loads the group. _logPosition is still -1 at that point, so the
        /// handlers fired here neither touch the grid nor save.
        /// </summary>
        public SingleGroupControl(DRASAFENForm mainForm, DRASAFEN.Schemas.XmlItemList groups, int groupPosition, bool canRawPvt, bool isAdvMode)
        {
            _isAdvancedMode = isAdvMode;
            
            InitializeComponent();
            _mainForm        = mainForm;
            _boCanRawPvt     = canRawPvt; 
            _groups          = groups;
            _groupPosition   = groupPosition;
            _logRules        = new LogRules();
            _logRules.InitLoglist();
            _UpdateLogCategories();
            UpdateData();
        }

        #endregion

        #region Methods
        //----------------------------------------------------------------
        // Public methods

        public void UpdateUI()
        {
            // Main tabs
            _tpLogs.Text        = _mainForm.Language.GetString(_tpLogs.Name);
            // Every text is looked up in _mainForm.Language under the control's Name, so renaming
            // a control in InitializeComponent also changes its translation key.
            _tpPosition.Text    = _mainForm.Language.GetString(_tpPosition.Name);
            _tpSite.Text        = _mainForm.Language.GetString(_tpSite.Name);
            _tpInterface.Text   = _mainForm.Language.GetString(_tpInterface.Name);
            _tpComPorts.Text    = _mainForm.Language.GetString(_tpComPorts.Name);

            // Log tabs
            _btnAddLog.Text = _mainForm.Language.GetString(_btnAddLog.Name);
            _btnRemoveLog.Text = _mainForm.Language.GetString(_btnRemoveLog.Name);
            // Grid headers use keys built from a prefix and the column index, e.g. "_dgvLogsCol0"
            // for the log name column; inserting a column shifts the key of every later column.
            for (int col = 0; col < _dgvLogs.Columns.Count; col++)
            {
                _dgvLogs.Columns[col].HeaderText =
                    _mainForm.Language.GetString("_dgvLogsCol" + col);
            }

            _lblLogCategory.Text = _mainForm.Language.GetString(_lblLogCategory.Name);
            _lblLogName.Text = _mainForm.Language.GetString(_lblLogName.Name);
            _lblLogPort.Text = _mainForm.Language.GetString(_lblLogPort.Name);
            _lblLogFormat.Text = _mainForm.Language.GetString(_lblLogFormat.Name);
            _lblLogTrigger.Text = _mainForm.Language.GetString(_lblLogTrigger.Name);
            _lblLogPeriod.Text = _mainForm.Language.GetString(_lblLogPeriod.Name);

            // Position tabs
            _glPositionInformation.Text = _mainForm.Language.GetString(_glPositionInformation.Name);
            _rbNoPositionInfo.Text = _mainForm.Language.GetString(_rbNoPositionInfo.Name);
            _rbFixedKnownPosition.Text = _mainForm.Language.GetString(_rbFixedKnownPosition.Name);
            _rbFixedAveragePosition.Text = _mainForm.Language.GetString(_rbFixedAveragePosition.Name);
            _lblPositionLatitude.Text = _mainForm.Language.GetString(_lblPositionLatitude.Name);
            _lblPositionLongitude.Text = _mainForm.Language.GetString(_lblPositionLongitude.Name);
            _lblPositionMSLHeight.Text = _mainForm.Language.GetString(_lblPositionMSLHeight.Name);
            _lblPositionTime.Text = _mainForm.Language.GetString(_lblPositionTime.Name);
            _lblPositionHorizontal.Text = _mainForm.Language.GetString(_lblPositionHorizontal.Name);
            _lblPositionVertical.Text = _mainForm.Language.GetString(_lblPositionVertical.Name);

            // Site Tabs
            _glStartupOptions.Text = _mainForm.Language.GetString(_glStartupOptions.Name);
            _glSiteInformation.Text = _mainForm.Language.GetString(_glSiteInformation.Name);
            _glSiteRestrictions.Text = _mainForm.Language.GetString(_glSiteRestrictions.Name);
            _cbIncludeSiteInfo.Text = _mainForm.Language.GetString(_cbIncludeSiteInfo.Name);
            _cbAutoLogSite.Text = _mainForm.Language.GetString(_cbAutoLogSite.Name);
            _lblSiteName.Text = _mainForm.Language.GetString(_lblSiteName.Name);
            _lblSiteNumber.Text = _mainForm.Language.GetString(_lblSiteNumber.Name);
            _lblAntennaNumber.Text = _mainForm.Language.GetString(_lblAntennaNumber.Name);
            _lblAntennaHeight.Text = _mainForm.Language.GetString(_lblAntennaHeight.Name);
            _lblAntennaModel.Text = _mainForm.Language.GetString(_lblAntennaModel.Name);
            _lblMinimumSatellites.Text = _mainForm.Language.GetString(_lblMinimumSatellites.Name);
            _lblElevationMask.Text = _mainForm.Language.GetString(_lblElevationMask.Name);
            _lblPositionLatitudeDegrees.Text = _mainForm.Language.GetString(_lblPositionLatitudeDegrees.Name);
            _lblPositionLongitudeDegrees.Text = _mainForm.Language.GetString(_lblPositionLongitudeDegrees.Name);
            _lblPositionHeightMeters.Text = _mainForm.Language.GetString(_lblPositionHeightMeters.Name);
            _lblPositionTimeMinutes.Text = _mainForm.Language.GetString(_lblPositionTimeMinutes.Name);
            _lblPositionHorizontalMeters.Text = _mainForm.Language.GetString(_lblPositionHorizontalMeters.Name);
            _lblPositionVerticalMeters.Text = _mainForm.Language.GetString(_lblPositionVerticalMeters.Name);


            // Interface Tabs
            _glInterfaceSettings.Text = _mainForm.Language.GetString(_glInterfaceSettings.Name);
            _glDGPSSettings.Text = _mainForm.Language.GetString(_glDGPSSettings.Name);
            _lblDGPSTxId.Text = _mainForm.Language.GetString(_lblDGPSTxId.Name);

            for (int col = 0; col < _dgvInterfaces.Columns.Count; col++)
            {
                _dgvInterfaces.Columns[col].HeaderText =
                    _mainForm.Language.GetString("_dgvInterfacesCol" + col);
            }
            _btnInterfacesAddDefaults.Text = _mainForm.Language.GetString(_btnPortsAddDefaults.Name);
            _btnInterfacesRemoveAll.Text = _mainForm.Language.GetString(_btnPortsRemoveAll.Name);

            // Ports Tabs
            _glPortSettings.Text = _mainForm.Language.GetString(_glPortSettings.Name);
            for (int col = 0; col < _dgvPorts.Columns.Count; col++)
            {
                _dgvPorts.Columns[col].HeaderText =
                    _mainForm.Language.GetString("_dgvPortsCol" + col);
            }
            _btnPortsAddDefaults.Text = _mainForm.Language.GetString(_btnPortsAddDefaults.Name);
            _btnPortsRemoveAll.Text = _mainForm.Language.GetString(_btnPortsRemoveAll.Name);

            return;       
        }

        /// <summary>
        /// Rebuilds all tabs from the group at _groupPosition. Rows are added in the same order as
        /// the group's Logs and Ports lists, which SaveData relies on when it writes back by index.
        /// </summary>
        public void UpdateData()
        {
            // Remove all items in the grids before re-populating
            _dgvLogs.Rows.Clear();
            _dgvInterfaces.Rows.Clear();
            _dgvPorts.Rows.Clear();
            // With no group, the grids are left empty and log adding and editing are disabled.
            if (_groupPosition == -1)
            {
                _btnAddLog.Enabled = false;
                _btnRemoveLog.Enabled = false;
                _panelLogDetails.Enabled = false;
                return;
            }   

            _btnAddLog.Enabled = true;
            // Remove and the detail panel need at least one log; an empty Logs list disables both
            // while Add stays enabled.
            _btnRemoveLog.Enabled = ((XmlGroup)_groups[_groupPosition]).Logs.Count > 0;
            _panelLogDetails.Enabled = ((XmlGroup)_groups[_groupPosition]).Logs.Count > 0;


            // Set only after the early return and cleared at the very end: while it is set,
            // combo-box events raised by filling the grids and by the final selection reload do
            // not verify or save.
            _isUpdatingData = true;
            foreach (XmlObject log in ((XmlGroup)_groups[_groupPosition]).Logs)
            {
                string name = log.Get("name");
                string port = log.Get("port");
                string format = log.Get("format");
                string trigger = log.Get("trigger");
                string period = "";
                // A period is shown only for ONTIME logs (any case); other triggers get an empty
                // period cell even if the stored log still has a period.
                if ("ONTIME" == trigger.ToUpper()) 
                {
                    period = log.Get("period");
                }

                // Cells follow the column order name, port, format, trigger, period, which
                // SaveData reads back as cells 0 to 4.
                _dgvLogs.Rows.Add(name, port, format, trigger, period);
            }
            // Position Tab
            {
                // The average-position boxes carry the same Tags as the known-position boxes
                // (posLatitude, posLongitude, posHeight), so both sets read the same stored
                // values; posType decides which set shows them and the other set is blanked.
                string locType = ((XmlGroup)_groups[_groupPosition]).Get("posType");
                string locLatitude = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionLatitude.Tag);
                string locLongitude = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionLongitude.Tag);
                string locMSLHeight = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionMSLHeight.Tag);
                string locTime = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionTime.Tag);
                string locHorizontal = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionHorizontal.Tag);
                string locVertical = ((XmlGroup)_groups[_groupPosition]).Get(_txtPositionVertical.Tag);


                // One radio button is set for each of "" (or null), "FIX" and "AVG"; any other
                // posType leaves all three unchecked.
                _rbNoPositionInfo.Checked = ((locType == null) || (locType == ""));
                _rbFixedKnownPosition.Checked = (locType == "FIX");
                _rbFixedAveragePosition.Checked = (locType == "AVG");

                _txtPositionLatitude.Text = (locType == "FIX") ? locLatitude : "";
                _txtPositionLongitude.Text = (locType == "FIX") ? locLongitude : "";
                _txtPositionMSLHeight.Text = (locType == "FIX") ? locMSLHeight : "";
                _txtPositionTime.Text = (locType == "AVG") ? locTime : "";
                _txtPositionHorizontal.Text = (locType == "AVG") ? locHorizontal : "";
                _txtPositionVertical.Text = (locType == "AVG") ? locVertical : "";
             

            }

            // Site Tab
            {
                // Get data from the configuration file
                string locAutoLog       = ((XmlGroup)_groups[_groupPosition]).Get(_cbAutoLogSite.Tag);
                // The survey key holds "STATIC" or "KINEMATIC" as written by SaveData; any value
                // other than "STATIC" leaves the box unchecked.
                _cbAutoLogSite.Checked     = (locAutoLog == "STATIC");
            
                // Setting Checked can fire _cbGroupIncludeSiteInfo_CheckedChanged, which blanks
                // the site fields; they are filled only after this line, so moving it below them
                // would wipe the loaded values.
                _cbIncludeSiteInfo.Checked = ((XmlGroup)_groups[_groupPosition]).GetBoolean(_cbIncludeSiteInfo.Tag);
                _panelSiteInfo.Enabled  = _cbIncludeSiteInfo.Checked;
                _txtSiteName.Text       = ((XmlGroup)_groups[_groupPosition]).Get(_txtSiteName.Tag);
                _txtSiteNumber.Text     = ((XmlGroup)_groups[_groupPosition]).Get(_txtSiteNumber.Tag);
                _txtAntennaNumber.Text  = ((XmlGroup)_groups[_groupPosition]).Get(_txtAntennaNumber.Tag);
                _txtAntennaHeight.Text  = ((XmlGroup)_groups[_groupPosition]).Get(_txtAntennaHeight.Tag);
                _cmbAntennaModel.Text   = ((XmlGroup)_groups[_groupPosition]).Get(_cmbAntennaModel.Tag);
                _txtMinimumSatellites.Text   = ((XmlGroup)_groups[_groupPosition]).Get(_txtMinimumSatellites.Tag);
                _txtElevationMask.Text   = ((XmlGroup)_groups[_groupPosition]).Get(_txtElevationMask.Tag);
            }

            // Populate port panel
            {
                // Each port yields one row in the ports grid and one in the interfaces grid, so
                // both grids hold one row per entry in Ports, in the same order.
                foreach (XmlObject p in ((XmlGroup)_groups[_groupPosition]).Ports)
                {
                    string name         = p.Get("name");
                    string power        = p.Get("power");
                    string baudRate     = p.Get("baudRate");
                    
                    // A stored baud rate of "0" is shown as "DEFAULT" and SaveData maps it back:
                    // baudRate "0" becomes cell "DEFAULT" and is saved again as "0".
                    if (baudRate.ToUpper() == "0")
                    {
                        baudRate = "DEFAULT";
                    }

                    string parity       = p.Get("parity");
                    string dataBits     = p.Get("dataBits");
                    string stopBits     = p.Get("stopBits");
                    string handshake    = p.Get("handshake");
                    string echo         = p.Get("echo");
                    string breaks       = p.Get("breaks");
                    string tx           = p.Get("txType");
                    string rx           = p.Get("rxType");

                    _dgvPorts.Rows.Add(name, power, baudRate, parity, dataBits, 
                        stopBits, handshake, echo, breaks);
                    _dgvInterfaces.Rows.Add(name, tx, rx);
                }
                // When no interface cell is being edited, _EnableDGPSTXID enables the TX ID box
                // only if the current row's transmitter is RTCM, RTCA or CMR.
                _txtDGPSTxId.Text = ((XmlGroup)_groups[_groupPosition]).Get(_txtDGPSTxId.Tag);
                _EnableDGPSTXID(); 

                if (_dgvPorts.Rows.Count > 0)
                {
                    // The first port row always shows Powered = "DEFAULT" in a read-only cell
                    // whatever the stored value, and SaveData then stores "DEFAULT" for that port.
                    _dgvPorts.Rows[0].Cells["portPowered"].Value = "DEFAULT";
                    _dgvPorts.Rows[0].Cells[(int)PortCol.ePowered].ReadOnly = true;
                }

                // lock COM3 settings so speed, parity, etc. cannot be changed
                if (_dgvPorts.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in _dgvPorts.Rows)
                    {
                        // Rows are matched by the name in the port column.
                        if (row.Cells[(int)PortCol.ePort].Value.ToString() == "COM3")
                        {
                            // A read-only row keeps its loaded values; SaveData still writes them
                            // back as they are.
                            row.ReadOnly = true;
                        }
                    }
                }

            }
            // Reloads the detail panel for the selected row while _isUpdatingData is still true;
            // with no rows selected, and _ignoreSelectionChange clear, it sets _logPosition to -1.
            _dgvLogs_SelectionChanged(null, null);
            _isUpdatingData = false;     
        }

        /// <summary>
        /// Writes the controls back into the group at _groupPosition. Log, port and interface rows
        /// are matched to the group's lists by position, so the grids must hold the rows UpdateData
        /// built for this same group; callers that add or remove items run SaveData first and
        /// UpdateData after.
        /// </summary>
        public void SaveData()
        {
            if (_groupPosition == -1)
            {
                return;
            }

            int index = 0;
            foreach (XmlObject log in ((XmlGroup)_groups[_groupPosition]).Logs)
            {
                object name     = _dgvLogs.Rows[index].Cells[0].Value;
                object port     = _dgvLogs.Rows[index].Cells[1].Value;
                object format   = _dgvLogs.Rows[index].Cells[2].Value;
                object trigger  = _dgvLogs.Rows[index].Cells[3].Value;
                object period   = _dgvLogs.Rows[index].Cells[4].Value;

                log.Set("name", Convert.ToString(name));
                log.Set("port", Convert.ToString(port));
                log.Set("format", Convert.ToString(format));
                log.Set("trigger", Convert.ToString(trigger));
                // A period is written only for an ONTIME row whose cell holds a value; every other
                // row stores an empty period, e.g. a row switched from ONTIME 0.5 to ONCE saves
                // period "".
                if ((period != System.DBNull.Value)             && 
                    (period != null)                            &&
                    ("ONTIME" == trigger.ToString().ToUpper())  )
                {
                    log.Set("period", Convert.ToString(period));
                }
                else
                {
                    // Clear out any garbage that is remaining
                    log.Set("period", "");
                }
                index++;
            }

            // Position Tab
            {
                // No position clears posType and writes "0.0" to the three shared keys; the known
                // and average branches each write their own boxes into those same keys, so saving
                // one mode replaces the values entered for the other.
                if (_rbNoPositionInfo.Checked)
                {
                    ((XmlGroup)_groups[_groupPosition]).Set("posType", "");
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionLatitude.Tag, "0.0");
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionLongitude.Tag, "0.0");
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionMSLHeight.Tag, "0.0");
                }
                else if (_rbFixedKnownPosition.Checked)
                {
                    ((XmlGroup)_groups[_groupPosition]).Set("posType", "FIX");
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionLatitude.Tag, _txtPositionLatitude.Text);
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionLongitude.Tag, _txtPositionLongitude.Text);
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionMSLHeight.Tag, _txtPositionMSLHeight.Text);
                }
                else if (_rbFixedAveragePosition.Checked)
                {
                    ((XmlGroup)_groups[_groupPosition]).Set("posType", "AVG");
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionTime.Tag, _txtPositionTime.Text);
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionHorizontal.Tag, _txtPositionHorizontal.Text);
                    ((XmlGroup)_groups[_groupPosition]).Set(_txtPositionVertical.Tag, _txtPositionVertical.Text);
                }

            }

            // Site Tab
            {
                ((XmlGroup)_groups[_groupPosition]).Set(_cbAutoLogSite.Tag, _cbAutoLogSite.Checked ? "STATIC" : "KINEMATIC");
                ((XmlGroup)_groups[_groupPosition]).Set(_cbIncludeSiteInfo.Tag, _cbIncludeSiteInfo.Checked);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtSiteName.Tag, _txtSiteName.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtSiteNumber.Tag, _txtSiteNumber.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtAntennaNumber.Tag, _txtAntennaNumber.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtAntennaHeight.Tag, _txtAntennaHeight.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_cmbAntennaModel.Tag, _cmbAntennaModel.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtMinimumSatellites.Tag, _txtMinimumSatellites.Text);
                ((XmlGroup)_groups[_groupPosition]).Set(_txtElevationMask.Tag, _txtElevationMask.Text);
            }

            //port tab
            index = 0;
            // Ports grid cells are read as strings by column index; a "DEFAULT" speed goes back to
            // "0", the reverse of the mapping in UpdateData.
            foreach (XmlObject p in ((XmlGroup)_groups[_groupPosition]).Ports)
            {
                string power = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.ePowered].Value;
                string baud = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eSpeed].Value;
                if (baud.ToUpper() == "DEFAULT")
                {
                    baud = "0";
                }
                string parity = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eParity].Value;
                string bits = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eDataBits].Value;
                string stop = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eStopBits].Value;
                string hand = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eHandshake].Value;
                string echo = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eEcho].Value;
                string brk = (string)_dgvPorts.Rows[index].Cells[(int)PortCol.eBreak].Value;

                p.Set("power", power);
                p.Set("baudRate", baud);
                p.Set("parity", parity);
                p.Set("dataBits", bits);
                p.Set("stopBits", stop);
                p.Set("handshake", hand);
                p.Set("echo", echo);
                p.Set("breaks", brk);
                index++;
            }

            ((XmlGroup)_groups[_groupPosition]).Set(_txtDGPSTxId.Tag, _txtDGPSTxId.Text);

            index = 0;
            // A second pass over the same Ports list stores transmitter and receiver from the
            // interface grid, whose rows UpdateData created alongside the port rows.
            foreach (XmlObject p in ((XmlGroup)_groups[_groupPosition]).Ports)
            {
                string tx = (string)_dgvInterfaces.Rows[index].Cells[(int)InterfaceCol.eTx].Value;
                string rx = (string)_dgvInterfaces.Rows[index].Cells[(int)InterfaceCol.eRx].Value;
                p.Set("txType", tx);
                p.Set("rxType", rx);
                index++;
            }
        }

        /// <summary>
        /// Only stores the index; the tabs keep showing the previous group until UpdateData runs,
        /// and a SaveData call before that would write the old group's controls into the new group.
        /// </summary>
        public void SetGroupPosition(int groupPosition)
        {
            _groupPosition = groupPosition;
        }    
        #endregion

        #region Private Methods
        //----------------------------------------------------------------
        // Private methods

        /// <summary>
        /// Handles adding a new log to the group
        /// </summary>
        private void _btnAddLog_Click(object sender, EventArgs e)
        {
            //Check to see if the max log count has been reached
            int  maxLogCount = _HasINSLog() ? _maxNumLogWithINS : _maxNumLog;
            // The limit is 15 when any row is an INS log, otherwise 30; the add is refused when
            // the row count equals it.
            if( maxLogCount == _dgvLogs.RowCount ) {
               
                string title   = _mainForm.Language.GetString("MB_MaxLogsAllowed_Title");
                string message = _mainForm.Language.GetString("MB_MaxLogsAllowed_Message");

                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The ignore flag covers the grid clear and refill in UpdateData. SaveData runs first
            // so edits to existing rows are in the group before AddItem changes the Logs list;
            // AddItem's return value is taken as the new row's index.
            _ignoreSelectionChange = true;
            SaveData();
            _logPosition = ((XmlGroup)_groups[_groupPosition]).Logs.AddItem();
            UpdateData();
            _ignoreSelectionChange = false;
            // Selecting the cell and then calling the handler directly loads the new log into the
            // detail panel once the ignore flag is off.
            _dgvLogs.CurrentCell = _dgvLogs.Rows[_logPosition].Cells[0];
            _dgvLogs_SelectionChanged(null, null);
            // A new log can match an existing row's name, port and format; _FixDoubleEntryAtIndex
            // moves it to the first unused combination before the save.
            if (_IsSafeToVerifyAndSave())
            {
                _FixDoubleEntryAtIndex(_logPosition);
                SaveData();
            }
            return;
        }

        /// <summary>
        /// Handles removing a log from the group
        /// </summary>
        void _btnRemoveLog_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_RemoveLog_Title");
            string message = _mainForm.Language.GetString("MB_RemoveLog_Message");
            // No keeps the log; Yes saves pending edits, removes the log at _logPosition from the
            // group and rebuilds the grid.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if( result == DialogResult.No )
            {
                return;
            }
            _ignoreSelectionChange = true;
            SaveData();
            // RemoveItem's return value is the row to select next; a value above 0 is selected
            // through CurrentCell, which raises SelectionChanged, while 0 or -1 reloads the panel
            // by calling the handler directly.
            _logPosition = ((XmlGroup)_groups[_groupPosition]).Logs.RemoveItem(_logPosition);
            UpdateData();
            _ignoreSelectionChange = false;
            if ((_logPosition != -1) && (_logPosition > 0)) 
            {
                _dgvLogs.CurrentCell = _dgvLogs.Rows[_logPosition].Cells[0];
            }
            else
            {
                _dgvLogs_SelectionChanged(null, null);
            }
            return;
        }

        /// <summary>
        /// Handles selection events = displaying the selected log details
        /// </summary>
        void _dgvLogs_SelectionChanged(object sender, EventArgs e) 
        {
            // Stays set for the whole reload so the combo-box handlers fired by assigning
            // SelectedItem below copy values into the grid row but do not verify or save.
            _isChangingSelection = true;
            if (!_ignoreSelectionChange) 
            {
                if (_dgvLogs.SelectedRows.Count > 0) 
                {
                    // Triggers and periods are rebuilt before the stored values are assigned, so
                    // the stored trigger and period can be matched against the rebuilt lists.
                    _logPosition = _dgvLogs.SelectedRows[0].Index;
                    _UpdateLogTriggers();
                    _UpdateLogPeriodOffset();
                    XmlObject localLog  = ((XmlGroup)_groups[_groupPosition]).Logs[_logPosition];
                    // Index 0 is the empty category (the box is sorted and "" comes first), under
                    // which _UpdateLogNames lists every allowed name, so the stored name can be
                    // selected.
                    _cmbLogCategory.SelectedIndex = 0;
                    _cmbLogName.SelectedItem        = localLog.Get("name");
                    _cmbLogPort.SelectedItem        = localLog.Get("port");
                    _cmbLogFormat.SelectedItem      = localLog.Get("format");
                    _cmbLogTrigger.SelectedItem     = localLog.Get("trigger");
                    // If reading the period as a double throws, the catch clears the period
                    // selection instead of aborting the reload.
                    try 
                    {
                        _cmbLogPeriod.Text          = Convert.ToString(localLog.GetDouble("period"));
                    }
                    catch (Exception) 
                    {
                        _cmbLogPeriod.SelectedItem  = "";
                    }
                }
                else
                {
                    _logPosition = -1;
                }
            }
            _isChangingSelection = false;
        }

        /// <summary>
        /// _isChangingCategory keeps the name handler from verifying and saving while the name list
        /// is rebuilt; once it is cleared, the possibly changed name is checked for duplicates and
        /// against the rules a single time.
        /// </summary>
        void _cmbLogCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            _isChangingCategory = true;
            _UpdateLogNames();
            _isChangingCategory = false;
            if (_IsSafeToVerifyAndSave())
            {
                _FixDoubleEntryAtIndex(_logPosition);
                /* must verify logging rules after since fixing the double entry can
                 * change the trigger and period.
                 */
                _VerifyLoggingRules();
                SaveData();
            }
        }

        void _cmbLogName_SelectedIndexChanged(object sender, EventArgs e) 
        {
            if (_logPosition >= 0) 
            {
                // Switching a row to an INS log while the grid has more than 15 rows is refused:
                // the panel is reloaded from the stored log, which puts the previous name back.
                bool boTooManyLogsForINS = _logRules._IsINSLog(_cmbLogName.SelectedItem.ToString()) && (_dgvLogs.Rows.Count > _maxNumLogWithINS);
                if (boTooManyLogsForINS) 
                {
           
                    string title   = _mainForm.Language.GetString("MB_MaxLogsAllowedOnChange_Title");
                    string message = _mainForm.Language.GetString("MB_MaxLogsAllowedOnChange_Message");
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _UndoLastChange();
                    return;
                }
                
                // The trigger and period lists depend on the name, so they are rebuilt before the
                // name is written into the grid row.
                _UpdateLogTriggers();
                _UpdateLogPeriodOffset();
                _dgvLogs.Rows[_logPosition].Cells["logName"].Value = _cmbLogName.SelectedItem;

                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }

        /// <summary>
        /// Port, format, trigger and period handlers share one pattern: copy the combo value into
        /// the selected grid row, then, outside the guarded phases, verify the rules and save.
        /// </summary>
        void _cmbLogPort_SelectedIndexChanged(object sender, EventArgs e) 
        {
            if (_logPosition >= 0) 
            {
                _dgvLogs.Rows[_logPosition].Cells["logPort"].Value = _cmbLogPort.SelectedItem;
                
                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }

        void _cmbLogFormat_SelectedIndexChanged(object sender, EventArgs e) 
        {
            if (_logPosition >= 0)
            {
                _dgvLogs.Rows[_logPosition].Cells["logFormat"].Value = _cmbLogFormat.SelectedItem;

                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }

        void _cmbLogTrigger_SelectedIndexChanged(object sender, EventArgs e) 
        {
            // Runs before the _logPosition check so the period box follows every trigger change,
            // including those made while the panel reloads.
            _UpdateLogPeriodOffset();
            if (_logPosition >= 0) 
            {
                _dgvLogs.Rows[_logPosition].Cells["logTrigger"].Value = _cmbLogTrigger.SelectedItem;

                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }

        void cmbLogPeriod_SelectedIndexChanged(object sender, EventArgs e) 
        {
            if (_logPosition >= 0) 
            {
                // Uses Text rather than SelectedItem, so the stored value is what the box shows,
                // which may be a typed period or one set by _UpdateLogPeriod's fallback.
                _dgvLogs.Rows[_logPosition].Cells["logPeriod"].Value = _cmbLogPeriod.Text;

                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }
        
        void _UpdateLogCategories()
        {
            // Builds the category list from rules whose MsgType is "log" or absent, adding each
            // category once; the leading "" entry means no filter and, with the box sorted, stays
            // at index 0. PVT and RAW appear only when RAW/PVT logging is allowed.
            _cmbLogCategory.Items.Clear();
            _cmbLogCategory.Items.Add("");
            foreach (XmlLogRule lr in _logRules.Rules)
            {
                if ((lr.Get("MsgType") == "log") || (false == lr.Exists("MsgType")))
                {
                    foreach (string cat in lr.Categories)
                    {
                        if (false == _cmbLogCategory.Items.Contains(cat))
                        {
                            if (((cat != "PVT") && (cat != "RAW")) || 
                                _boCanRawPvt)
                            {
                                _cmbLogCategory.Items.Add(cat);
                            }
                        }
                    }
                }
            }
            _cmbLogCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// Update the Log Name combo-box in the log details panel
        /// </summary>
        void _UpdateLogNames() 
        {
            // Lists rule names for the selected category, or every name when the category is "";
            // rules not marked Documented appear only in advanced mode.
            string cat = (string)_cmbLogCategory.SelectedItem;
            _cmbLogName.Items.Clear();
            foreach (XmlLogRule lr in _logRules.Rules)
            {
                if ((lr.Get("MsgType") == "log") || (false == lr.Exists("MsgType")))
                {
                    if ((lr.Get("Documented") == "true") || _isAdvancedMode)
                    {
                        if (cat == "")
                        {
                            _cmbLogName.Items.Add(lr.Get("Name"));
                        }
                        else
                        {
                            foreach (string c in lr.Categories)
                            {
                                if (c == cat)
                                {
                                    _cmbLogName.Items.Add(lr.Get("Name"));
                                }
                            }
                        }
                    }
                }
            }
            // Selecting index 0 fires _cmbLogName_SelectedIndexChanged; because the box is sorted,
            // the alphabetically first name becomes the selection.
            _cmbLogName.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles displaying the TRIGGER options based on logging rules
        /// </summary>
        void _UpdateLogTriggers() 
        {
            // The list is rebuilt from the rule with the selected name; with no matching rule it
            // stays empty.
            string logName = (string)_cmbLogName.SelectedItem;
           
            _cmbLogTrigger.Items.Clear();
    
   
            foreach (XmlLogRule lr in _logRules.Rules) 
            {
                if (lr.Get("Name") == logName) 
                {
                    // If there are specific valid possiblities, then ONLY populate the combo box with these; 
                    // otherwise, populate with the ALL POSSIBLE. 
                    if (lr.ValidTriggers.Count > 0) 
                    {
                        foreach (string trigger in lr.ValidTriggers) 
                        {
                            _cmbLogTrigger.Items.Add(trigger.ToUpper());
                        }
                    } 
                    else 
                    {
                        _cmbLogTrigger.Items.Add("ONTIME");
                        _cmbLogTrigger.Items.Add("ONCHANGED");
                        _cmbLogTrigger.Items.Add("ONCE");
                        _cmbLogTrigger.Items.Add("ONNEW");
                        _cmbLogTrigger.Items.Add("ONNEXT");
                        _cmbLogTrigger.Items.Add("ONMARK");
                    }
                    
                    // Invalid triggers are keyed by group name, compared without case, and an
                    // empty key applies to every group. Example: a key equal to this group's name
                    // with ["onchanged"] removes "ONCHANGED" from the list.
                    if (lr.InvalidTriggers.Count > 0) 
                    {
                        foreach (KeyValuePair<string, List<string>> kvp in lr.InvalidTriggers) 
                        {
                            if ((string.Compare(kvp.Key, ((XmlGroup)_groups[_groupPosition]).Get("name"), true) == 0) || (kvp.Key == ""))
                            {
                                foreach (string invalidTrigger in kvp.Value) 
                                {
                                    _cmbLogTrigger.Items.Remove(invalidTrigger.ToUpper());
                                }
                            }
                        }
                    }
    
                    // A rule's named default trigger is selected, upper-cased to match the list;
                    // otherwise the first entry is.
                    if ((lr.DefaultTriggers != null) && (lr.DefaultTriggers.Exists("Name"))) 
                    {
                        string defaultTrigger = lr.DefaultTriggers.Get("Name");
                        _cmbLogTrigger.SelectedItem = defaultTrigger.ToUpper();
                    }
                    else 
                    {
                        _cmbLogTrigger.SelectedIndex = 0;
                    }	
                }
            }
        }

        /// <summary>
        /// Updates the list of valid log periods on basis of IMU, DRASAFEN and project logging and data rate limitations
        /// </summary>
        void _UpdateLogPeriod() 
        {
            // Picks one of the period sets in three steps: a base set from INS and high-speed
            // rules, an override for RAW and PVT logs when allowed, then the log's default period.
            // Example: a high-speed log with no INS log running faster than 0.01 s gets the 100 Hz
            // set (200 Hz for the two IMU types listed), but only the 50 Hz set if an INS log
            // already does.
            string log_name = _cmbLogName.SelectedItem.ToString();

            // init period-set with defaults and reduce on project rules and selected logs
            PeriodSetType periodSet = PeriodSetType.ePeriodSet20Hz; 
            if (_logRules._IsHighSpeedLog(log_name)) 
            {
                if (false == _HasINSLogExceedOrEqualDataRate(_period_100Hz))
                {
                    if ((_GetIMUType() == (double)IMUType.CPT7_LN200) || (_GetIMUType() == (double)IMUType.CPT7_STIM300))
                    {
                        periodSet = PeriodSetType.ePeriodSet200Hz;
                    }
                    else
                    {
                        periodSet = PeriodSetType.ePeriodSet100Hz;
                    }
                }
                else
                {
                    periodSet = PeriodSetType.ePeriodSet50Hz;
                }
            }
            else if (_HasINSLog() && (false == _logRules._IsINSLog(log_name))) 
            {
                // limit to 5 Hz
                periodSet = PeriodSetType.ePeriodSet5Hz;
            }
            else
            {
                periodSet = PeriodSetType.ePeriodSet20Hz;
            }

            // RAW and PVT max rates of 100 or 50 replace the base set; any other max rate keeps
            // it.
            if ((true == _boCanRawPvt) )
            {
                if (_logRules._IsRAWLog(log_name))
                {
                    int iMaxRate = _logRules._GetRawPvtMaxRate(log_name);
                    if( 100 == iMaxRate )
                    {
                        periodSet = PeriodSetType.ePeriodSet100Hz;
                    }
                    else if (50 == iMaxRate)
                    {
                        periodSet = PeriodSetType.ePeriodSet50Hz;
                    }
                }
                else if (_logRules._IsPVTLog(log_name))
                {
                    int iMaxRate = _logRules._GetRawPvtMaxRate(log_name);
                    if( 100 == iMaxRate )
                    {
                        periodSet = PeriodSetType.ePeriodSet100Hz;
                    }
                    else if (50 == iMaxRate)
                    {
                        periodSet = PeriodSetType.ePeriodSet50Hz;
                    }

                    // if any raw msg is 50Hz or faster, limit the rate to 20Hz
                    if (_HasRAWLogExceedOrEqualDataRate(_period_50Hz))
                    {
                        periodSet = PeriodSetType.ePeriodSet20Hz;
                    }

                    // if any raw msg is 100Hz, limit the rate to 20Hz
                    if (_HasRAWLogExceedOrEqualDataRate(_period_100Hz))
                    {
                        periodSet = PeriodSetType.ePeriodSet20Hz;
                    }
                }
            }

            List<string> logicalPeriodSet = null; 
            switch (periodSet)
            {
                case PeriodSetType.ePeriodSet5Hz:    logicalPeriodSet = new List<string>(_periodSet5Hz); break;
                case PeriodSetType.ePeriodSet20Hz:   logicalPeriodSet = new List<string>(_periodSet20Hz); break;
                case PeriodSetType.ePeriodSet50Hz:   logicalPeriodSet = new List<string>(_periodSet50Hz); break;
                case PeriodSetType.ePeriodSet100Hz:  logicalPeriodSet = new List<string>(_periodSet100Hz); break;
                case PeriodSetType.ePeriodSet200Hz:  logicalPeriodSet = new List<string>(_periodSet200Hz); break;
                default:                             logicalPeriodSet = new List<string>(_periodSet20Hz); break;            
            }     

            _cmbLogPeriod.Items.Clear();
            
            // add alllowed periods for log in dropdown menu
            foreach (string s in logicalPeriodSet) 
            {
                _cmbLogPeriod.Items.Add(s);
            }

            // A default present in the list is selected; otherwise it is typed into the box, e.g.
            // a default of "0.01" with the 20 Hz set is shown as text though not listed, and
            // _IsPeriodValid then rejects it.
            string default_period = _GetDefaultPeriod(log_name);

            int newIndex = _cmbLogPeriod.FindStringExact(default_period);
            if (-1 != newIndex)
            {
                _cmbLogPeriod.SelectedIndex = newIndex;
            }
            else
            {
                _cmbLogPeriod.Text = default_period;
            }
        }

        /// <summary>
        /// Handles updating the FREQUENCY options based on the trigger
        /// </summary>
        void _UpdateLogPeriodOffset() 
        {
            // Only ONTIME uses a period: other triggers disable and empty the period box and blank
            // the selected row's period cell, which SaveData then stores as "".
            string t = (string)_cmbLogTrigger.SelectedItem;
            if (t == "ONTIME") 
            {
                _cmbLogPeriod.Enabled = true;
                _UpdateLogPeriod();
            } 
            else 
            {
                _cmbLogPeriod.Enabled = false;
                _cmbLogPeriod.Items.Clear();
                _dgvLogs.Rows[_logPosition].Cells["logPeriod"].Value = "";
            }
        }

        /// <summary>
        /// Gets the default period for a given log name
        /// </summary>
        string _GetDefaultPeriod(string p_logname) 
        {
            // Returns the rule's Period only when its default trigger is ONTIME (any case) and a
            // Period is given; every other case, including an unknown log name, gives "1". Only
            // the first rule with the name is read.
            foreach (XmlLogRule lr in _logRules.Rules) 
            {
                if (lr.Get("Name") == p_logname) 
                {
                    if ((lr.DefaultTriggers != null) && (lr.DefaultTriggers.Exists("Name")))
                    {
                        if (("ONTIME" == lr.DefaultTriggers.Get("Name").ToUpper()) && (lr.DefaultTriggers.Exists("Period"))) 
                        {
                            return lr.DefaultTriggers.Get("Period");
                        }
                        else 
                        {
                            return "1";
                        }
                    }
                    else 
                    {
                        return "1";	
                    }
                }
            }
            return "1";
        }

        /// <summary>
        /// Called when position type radio button was checked
        /// </summary>
        void _rbNoPositionInfo_CheckedChanged(object sender, EventArgs e) 
        {
            // Each radio handler ignores whether its button became checked or unchecked and always
            // sets the panels for its own mode: its own panel enabled, the other disabled or both
            // disabled.
            _panelFixedKnownPos.Enabled      = false;
            _panelFixedAveragePos.Enabled    = false;
        }

        /// <summary>
        /// Called when position type radio button was checked
        /// </summary>
        void _rbFixedKnownPosition_CheckedChanged(object sender, EventArgs e) 
        {
            _panelFixedKnownPos.Enabled      = true;
            _panelFixedAveragePos.Enabled    = false;
        }

        /// <summary>
        /// Called when position type radio button was checked
        /// </summary>
        void _rbFixedAveragePosition_CheckedChanged(object sender, EventArgs e) 
        {
            _panelFixedKnownPos.Enabled      = false;
            _panelFixedAveragePos.Enabled    = true;
        }

        /// <summary>
        /// Validation function for double values
        /// </summary>
        void _ValidateDoubleValue(double min, double max, double defaultVal, string name, TextBox sender)
        {
            // Empty text is first replaced by the default and then checked like typed text. A
            // value out of range or not parseable shows "<label> <message> <min> <second part>
            // <max>", puts back the default if it lies in range or else the midpoint, and returns
            // focus to the box. Example: Time "0.5" with range 1.5 to 60 and default 5 becomes
            // "5".
            double val = 0;
            bool error = false;
            if ("" == sender.Text) 
            {
                sender.Text = Convert.ToString(defaultVal);
            }
            try 
            {
                // A parse failure leaves val at 0 and sets error, so the box is reset even when 0
                // lies within the range.
                val = Convert.ToDouble(sender.Text);
            }
            catch(Exception)
            {
                // Throw a validation error
                error = true;
            }
            if ((min > val) || (max < val) || error) 
            {
               
                string title   = _mainForm.Language.GetString("MB_InvalidValue_Title");
                string message = _mainForm.Language.GetString("MB_InvalidValue_Message");
                string  msg2   = _mainForm.Language.GetString("MB_InvalidValue2ndpart_Msg");
           
                string mesageBoxMessage = name + " " + message + " " + Convert.ToString(min) + " " + msg2 + " " + Convert.ToString(max);
                MessageBox.Show(mesageBoxMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if ((min <= defaultVal) && (max >= defaultVal)) 
                {
                    sender.Text = Convert.ToString(defaultVal);
                } 
                else 
                {
                    sender.Text = Convert.ToString((max + min) / 2);
                }
                sender.Focus();
            }
        }

        /// <summary>
        /// Validation function for int values
        /// </summary>
        void _ValidateIntValue(int min, int max, int defaultVal, string name, TextBox sender)
        {
            // Same rules as _ValidateDoubleValue with Int32 parsing, so "4.5" fails to parse and
            // is reset. The midpoint uses integer division, e.g. (1 + 9) / 2 = 5.
            int val = 0;
            bool error = false;
            if ("" == sender.Text) 
            {
                sender.Text = Convert.ToString(defaultVal);
            }
            try 
            {
                val = Convert.ToInt32(sender.Text);
            }
            catch(Exception)
            {
                // Throw a validation error
                error = true;
            }
            if ((min > val) || (max < val) || error) 
            {
                string title    = _mainForm.Language.GetString("MB_InvalidValue_Title");
                string message  = _mainForm.Language.GetString("MB_InvalidValue_Message");
                string msg2     = _mainForm.Language.GetString("MB_InvalidValue2ndpart_Msg");
                
                string mesageBoxMessage = name + " " + message + " " + Convert.ToString(min) + " " + msg2 + " " + Convert.ToString(max);
                MessageBox.Show(mesageBoxMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if ((min <= defaultVal) && (max >= defaultVal)) 
                {
                    sender.Text = Convert.ToString(defaultVal);
                } 
                else 
                {
                    sender.Text = Convert.ToString((max + min)/2);
                }
                sender.Focus();
            }
        }

        #region Position tab validation

        private void _txtPositionLatitude_Validating(object sender, CancelEventArgs e)
        {
            // Cuts the fraction to _maxDecimalPos digits before the range check. Example:
            // "12.12345678901" has its point at index 2 and 11 digits after it, so Remove(12)
            // keeps "12.123456789".
            int pos = _txtPositionLatitude.Text.IndexOf(".");
            if( -1 != pos ) 
            {
                if ((_txtPositionLatitude.Text.Length - pos - 1) > _maxDecimalPos) 
                {     
                    _txtPositionLatitude.Text = _txtPositionLatitude.Text.Remove(pos + _maxDecimalPos + 1);
                }
            }
            _ValidateDoubleValue(-90.0, 90.0, 0.0, _lblPositionLatitude.Text, (TextBox)sender);
        }

        private void _txtPositionLongitude_Validating(object sender, CancelEventArgs e)
        {
            int pos = _txtPositionLongitude.Text.IndexOf(".");
            if (-1 != pos) 
            {
                if ((_txtPositionLongitude.Text.Length - pos - 1) > _maxDecimalPos) 
                {     
                    _txtPositionLongitude.Text = _txtPositionLongitude.Text.Remove(pos + _maxDecimalPos + 1);
                }
            }
            // Longitude accepts -360 to 360, with the same fraction cut as latitude.
            _ValidateDoubleValue(-360.0, 360.0, 0.0, _lblPositionLongitude.Text, (TextBox)sender);
        }
        private void _txtPositionMSLHeight_Validating(object sender, CancelEventArgs e)
        {
            // Height range is -1000 to 2e7, default 0.
            _ValidateDoubleValue(-1000.0, 2e7, 0.0, _lblPositionMSLHeight.Text, (TextBox)sender);
        }
        private void _txtPositionTime_Validating(object sender, CancelEventArgs e)
        {
            // Averaging time range is 1.5 to 60, default 5; the box takes at most 4 characters.
            _ValidateDoubleValue(1.5, 60.0, 5.0, _lblPositionTime.Text, (TextBox)sender);
        }
        private void _txtPositionHorizontal_Validating(object sender, CancelEventArgs e)
        {
            // Horizontal and vertical limits range from 0.1 to 5, and the default 5 is the upper
            // bound.
            _ValidateDoubleValue(0.1, 5.0, 5.0, _lblPositionHorizontal.Text, (TextBox)sender);
        }
        private void _txtPositionVertical_Validating(object sender, CancelEventArgs e)
        {
            _ValidateDoubleValue(0.1, 5.0, 5.0, _lblPositionVertical.Text, (TextBox)sender);
        }

        #endregion

        private bool _IsSafeToVerifyAndSave()
        {
            // True only outside every guarded phase and with a log selected; each log handler
            // checks it before _VerifyLoggingRules and SaveData, which stops nested events from
            // re-running the checks or saving mid-change.
            return (!_isUpdatingData && !_isChangingSelection && !_isVerifyingRules 
                && !_isFixingDoubleEntry && !_isChangingCategory && (_logPosition >= 0));
        }

        private void _VerifyLoggingRules()
        {
            if (_groupPosition < 0)
            {
                return;
            }
            // The flag keeps combo-box changes made by the checks from starting another
            // verification. The order is fixed: duplicates first, then trigger and speed checks
            // over every row, each pass stopping at the first row that fails, then the three
            // RAW/PVT limits on the selected row only.
            _isVerifyingRules = true;
         
            // Look for double entries
            if (!_CheckDoubleEntry())
            {
                _isVerifyingRules = false;
                return;
            }

            // Check the trigger and adjust if need by
            foreach (DataGridViewRow row in _dgvLogs.Rows)
            {
                // A false result means the check already reset or undid the change, so the
                // remaining checks are skipped; the caller still saves afterwards.
                if (!_CheckLogTrigger(row))
                {
                    _isVerifyingRules = false;
                    return;
                }
            }

            // Check log speed
            foreach (DataGridViewRow row in _dgvLogs.Rows)
            {
                if (!_CheckLogSpeed(row))
                {
                    _isVerifyingRules = false;
                    return;
                }
            }
            // These three act only on the row at _logPosition; each may ask the user and then
            // change period or format in the grid and in the matching combo box.
            _ApplyLimitToNonBinaryRawPvtLog();
            _ApplyLimitToMultipleHighspeedRawPvt();
            _ApplyLimitToPvtLogs();
            _isVerifyingRules = false;
        }

        private void _ApplyLimitToMultipleHighspeedRawPvt()
        {
            // Applies when the selected row is a RAW or PVT log on ONTIME at 0.02 s or faster, and
            // some other RAW or PVT row runs ONTIME with 0 < period <= 0.02 s. Example: RAW at
            // 0.01 with PVT at 0.02 asks the question; PVT at 0.05 does not.
            DataGridViewRow row = _dgvLogs.Rows[_logPosition];
            string name = (string)row.Cells["logName"].Value;
            if (!_logRules._IsRAWLog(name) && !_logRules._IsPVTLog(name))
            {
                return;
            }
            if ("ONTIME" != (string)row.Cells["logTrigger"].Value)
            {
                return;
            }
            if (Convert.ToDouble((string)row.Cells["logPeriod"].Value) > _period_50Hz)
            {
                return;
            }
            bool boMultipleHighspeedRawPvtFound = false;
            foreach (DataGridViewRow otherRow in _dgvLogs.Rows)
            {
                if (otherRow.Index != _logPosition)
                {
                    if (_logRules._IsRAWLog((string)otherRow.Cells["logName"].Value) || _logRules._IsPVTLog((string)otherRow.Cells["logName"].Value))
                    {
                        string sTrigger = (string)otherRow.Cells["logTrigger"].Value;
                        if ("ONTIME" == sTrigger)
                        {
                            string sPeriod = (string)otherRow.Cells["logPeriod"].Value;
                            double d = 0.0;
                            if ("" != sPeriod)
                            {
                                d = Convert.ToDouble(sPeriod);
                                if (d > 0.0 && d <= _period_50Hz)
                                {
                                    boMultipleHighspeedRawPvtFound = true;
                                }
                            }
                        }
                    }
                }
            }
            if (!boMultipleHighspeedRawPvtFound)
            {
                return;
            }

            string title = _mainForm.Language.GetString("MB_PvtRawThrottleBack_Title");
            string message = _mainForm.Language.GetString("MB_PvtRawThrottleBack_Message");
            DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // No slows only the selected row to 0.05 s and moves the period box with it; Yes
            // leaves the selected row and slows every other fast RAW/PVT row to 0.05 s.
            if (dr == DialogResult.No)
            {
                row.Cells["logPeriod"].Value = Convert.ToString(_period_20Hz);
                int newIndex = _cmbLogPeriod.FindStringExact(Convert.ToString(_period_20Hz));
                _cmbLogPeriod.SelectedIndex = newIndex;
                return;
            }

            foreach (DataGridViewRow otherRow in _dgvLogs.Rows)
            {
                if (otherRow.Index != _logPosition)
                {
                    if (_logRules._IsRAWLog((string)otherRow.Cells["logName"].Value) || _logRules._IsPVTLog((string)otherRow.Cells["logName"].Value))
                    {
                        string sTrigger = (string)otherRow.Cells["logTrigger"].Value;
                        if ("ONTIME" == sTrigger)
                        {
                            string sPeriod = (string)otherRow.Cells["logPeriod"].Value;
                            double d = 0.0;
                            if ("" != sPeriod)
                            {
                                d = Convert.ToDouble(sPeriod);
                                if (d > 0.0 && d <= _period_50Hz)
                                {
                                    otherRow.Cells["logPeriod"].Value = Convert.ToString(_period_20Hz);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void _ApplyLimitToNonBinaryRawPvtLog()
        {
            // Applies to a RAW or PVT log whose rule mode is "BIN", stored in a format other than
            // BINARY, on ONTIME faster than 0.05 s. Example: ASCII at 0.02 s asks the question;
            // ASCII at 0.05 s does not.
            DataGridViewRow row = _dgvLogs.Rows[_logPosition];
            string name = (string)row.Cells["logName"].Value;
            if (!_logRules._IsRAWLog(name) && !_logRules._IsPVTLog(name))
            {
                return;
            }
            if ("BIN" != _logRules._GetRawPvtMode(name))
            {
                return;
            }
            if ((string)row.Cells["logFormat"].Value == "BINARY")
            {
                return;
            }
            if ("ONTIME" != (string)row.Cells["logTrigger"].Value)
            {
                return;
            }
            if (Convert.ToDouble((string)row.Cells["logPeriod"].Value) >= _period_20Hz)
            {
                return;
            }


            string title = _mainForm.Language.GetString("MB_PvtRawBinaryRate_Title");
            string message = _mainForm.Language.GetString("MB_PvtRawBinaryRate_Message");
            DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // No keeps the rate and switches the format to BINARY; Yes keeps the format and slows
            // the log to 0.05 s. Both change the grid cell and the matching combo box.
            if (dr == DialogResult.No)
            {
                row.Cells["logFormat"].Value = "BINARY";
                int newIndex = _cmbLogFormat.FindStringExact("BINARY");
                _cmbLogFormat.SelectedIndex = newIndex;
                return;
            }
            row.Cells["logPeriod"].Value = Convert.ToString(_period_20Hz);
            int newIndex2 = _cmbLogPeriod.FindStringExact(Convert.ToString(_period_20Hz));
            _cmbLogPeriod.SelectedIndex = newIndex2;
        }

        private void _ApplyLimitToPvtLogs()
        {
            // Only a RAW log on ONTIME at 0.02 s or faster is checked, and only when some PVT log
            // runs ONTIME faster than 0.05 s; both branches below use the same title and message.
            DataGridViewRow row = _dgvLogs.Rows[_logPosition];
            string name = (string)row.Cells["logName"].Value;
            if (!_logRules._IsRAWLog(name))
            {
                return;
            }
            if ("ONTIME" != (string)row.Cells["logTrigger"].Value)
            {
                return;
            }
            double rawPeriod = Convert.ToDouble(row.Cells["logPeriod"].Value);
            // automagic 20Hz PVT feature works only for 50 / 100 Hz RawMeas posting
            if (rawPeriod > _period_50Hz)
            {
                return;
            }

            // check is there is any PVT message in the logging list
            string str_title = "";
            string str_message = "";
            // if any PVT is 100Hz, limit rate to 20Hz
            if (rawPeriod <= _period_100Hz && _HasPVTLogExceedDataRate(_period_20Hz))
            {
                str_title = _mainForm.Language.GetString("MB_PvtRawRate_Title");
                str_message = _mainForm.Language.GetString("MB_PvtRawRate20Hz_Message");
                // if any PVT is 50Hz, limit rate to 20Hz
            }
            else if (rawPeriod <= _period_50Hz && _HasPVTLogExceedDataRate(_period_20Hz))
            {
                str_title = _mainForm.Language.GetString("MB_PvtRawRate_Title");
                str_message = _mainForm.Language.GetString("MB_PvtRawRate20Hz_Message");
            }

            if ("" == str_message)
            {
                return;
            }

            // ask to let "RANGEMEAS " rate limited to 20Hz
            DialogResult dr = MessageBox.Show(str_message, str_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // undo only this Raw Meas's rate change
            if (dr == DialogResult.No)
            {
                // No puts this RAW log back to the default 1 s period and leaves the PVT logs
                // unchanged.
                row.Cells["logPeriod"].Value = Convert.ToString(_default_period);
                int newIndex = _cmbLogPeriod.FindStringExact(Convert.ToString(_default_period));
                _cmbLogPeriod.SelectedIndex = newIndex;
                return;
            }

            // remove everyone all PVTs' 100/50Hz rates
            foreach (DataGridViewRow otherRow in _dgvLogs.Rows)
            {
                // Yes raises every PVT log faster than 0.05 s to 0.05 s. Example: RAW at 0.01 s
                // with PVT at 0.02 s leaves PVT at 0.05 s. A PVT log with no period is skipped.
                string otherName = ((string)otherRow.Cells["logName"].Value);
                if (_logRules._IsPVTLog(otherName) && "" != (string)otherRow.Cells["logPeriod"].Value)
                {
                    double d = Convert.ToDouble(otherRow.Cells["logPeriod"].Value);
                    if (rawPeriod <= _period_100Hz && d < _period_20Hz)
                    {
                        otherRow.Cells["logPeriod"].Value = Convert.ToString(_period_20Hz);
                    }
                    else if (rawPeriod <= _period_50Hz && d < _period_20Hz)
                    {
                        otherRow.Cells["logPeriod"].Value = Convert.ToString(_period_20Hz);
                    }
                }
            }
        }

        private bool _CheckDoubleEntry()
        {
            // On any duplicate the user is warned, the selected row is moved to an unused
            // name/port/format first, then remaining duplicates are handled one by one until
            // _LocateDoubleEntry finds none. The method returns true in every case.
            if (-1 != _LocateDoubleEntry())
            {
                // Give the use a message
                string title    = _mainForm.Language.GetString("MB_DoubleEntry_Title");
                string message  = _mainForm.Language.GetString("MB_DoubleEntry_Message");
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                _FixDoubleEntryAtIndex(_logPosition);

                int dupe = _LocateDoubleEntry();
                while (-1 != dupe)
                {
                    _FixDoubleEntryAtIndex(dupe);
                    dupe = _LocateDoubleEntry();
                }
            }
            return true;
        }

        private int _LocateDoubleEntry()
        {
            // Double entries havce the same name, port, format, but different triggers
            foreach (DataGridViewRow row in _dgvLogs.Rows)
            {
                // Compares every pair of rows on name, port and format only; trigger and period
                // play no part. Returns the lowest row index that has a twin, e.g. rows 1 and 3
                // equal gives 1.
                foreach (DataGridViewRow row2 in _dgvLogs.Rows)
                {
                    if ((row2.Index != row.Index) &&
                         (row2.Cells["logName"].Value.ToString() == row.Cells["logName"].Value.ToString()) &&
                         (row2.Cells["logPort"].Value.ToString() == row.Cells["logPort"].Value.ToString()) &&
                         (row2.Cells["logFormat"].Value.ToString() == row.Cells["logFormat"].Value.ToString())
                       )
                    {
                        return row.Index;
                    }
                }
            }
            return -1;
        }

        private bool _HasEntry(string p_logName, string p_logPort, string p_logFormat)
        {
            // True when any row, the selected one included, already uses the combination;
            // _FixDoubleEntryAtIndex uses it to find an unused one.
            foreach (DataGridViewRow row2 in _dgvLogs.Rows)
            {
                if ((row2.Cells["logName"].Value.ToString() == p_logName) &&
                     (row2.Cells["logPort"].Value.ToString() == p_logPort) &&
                     (row2.Cells["logFormat"].Value.ToString() == p_logFormat)
                   )
                {
                    return true;
                }
            }
            return false;
        }

        private void _FixDoubleEntryAtIndex(int p_index)
        {
            // Does nothing unless the row has a twin. The search runs through the current name,
            // port and format lists with format varying fastest, starting at the first name in the
            // list rather than the row's own, so the name can change too. Example: a duplicate
            // A/COM1/ASCII, with names [A, B] and no row A/NO_PORTS/ASCII, becomes
            // A/NO_PORTS/ASCII.
            DataGridViewRow row = _dgvLogs.Rows[p_index];
            foreach (DataGridViewRow row2 in _dgvLogs.Rows)
            {
                if ((row.Index != row2.Index) &&
                     (row.Cells["logName"].Value.ToString() == row2.Cells["logName"].Value.ToString()) &&
                     (row.Cells["logPort"].Value.ToString() == row2.Cells["logPort"].Value.ToString()) &&
                     (row.Cells["logFormat"].Value.ToString() == row2.Cells["logFormat"].Value.ToString())
                   )
                {
                    foreach (object name in _cmbLogName.Items)
                    {
                        foreach (object port in _cmbLogPort.Items)
                        {
                            foreach (object format in _cmbLogFormat.Items)
                            {
                                if (!_HasEntry(name.ToString(), port.ToString(), format.ToString()))
                                {
                                    // The flag stays set while the three combo boxes change, so
                                    // their handlers write the grid but do not verify or save; the
                                    // name is set last, and its handler then rebuilds the trigger
                                    // and period lists for it.
                                    _isFixingDoubleEntry = true;
                                    row.Cells["logFormat"].Value = format.ToString();
                                    _cmbLogFormat.SelectedItem = format;
                                    row.Cells["logPort"].Value = port.ToString();
                                    _cmbLogPort.SelectedItem = port;
                                    row.Cells["logName"].Value = name.ToString();
                                    _cmbLogName.SelectedItem = name;
                                    _isFixingDoubleEntry = false;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validate FREQUENCY option for too fast values based on log name
        /// </summary>
        bool _CheckLogSpeed(DataGridViewRow p_row) 
        {
            string name = (string)p_row.Cells["logName"].Value;
            // Only INS rows are checked; any other row passes. Three checks follow: GPS logs
            // faster than 5 Hz, more than one INS high-speed log at high speed, and high-speed
            // logs with the IMU type named DELPHI.
            if (_logRules._IsINSLog(name)) 
            {
                if (_HasGPSLogExceedDataRate(_period_5Hz)) 
                {
       
                    string title   = _mainForm.Language.GetString("MB_ReduceTo5Hz_Title");
                    string message = _mainForm.Language.GetString("MB_ReduceTo5Hz_Message");
                   
                    // No undoes the last change and fails the check; Yes raises every ONTIME GPS
                    // log below 0.2 s to 0.2 s and goes on.
                    DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No) 
                    {
                        _UndoLastChange();
                        return false;
                    }
                    _ApplyLimitToGPSLog(_period_5Hz); 
                }
                
                if (_HasMoreThanOneHiSpeedLogAtHighSpeed()) 
                {
            
                    string title   = _mainForm.Language.GetString("MB_OneHighSpeedLog_Title");
                    string message = _mainForm.Language.GetString("MB_OneHighSpeedLog_Message");
                    
                    DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // No keeps the other high-speed log: a selected period of 0.01 s or faster is
                    // eased to 0.02 s, any other change is undone. Yes throttles or removes one of
                    // the other high-speed logs instead.
                    if (dr == DialogResult.No) 
                    {
                        double period = 0.0;
                        try 
                        {
                            period = Convert.ToDouble(_cmbLogPeriod.Text);
                        } catch 
                        {
                            period = 0.0;
                        }
                        if ((period > 0.0) && (period <= _period_100Hz))
                        {
                            _cmbLogPeriod.Text = Convert.ToString(_period_50Hz);
                        }
                        else
                        {
                            _UndoLastChange();
                        }
                        return false;
                    }
                    _ThrottleHiSpeedLog(); // throttles current log and removes the first/second hi speed log
                }
                
                // Only a warning; the configuration is left as it is and the check passes.
                if ((_GetIMUType() == (double)IMUType.DELPHI) && (_logRules._IsHighSpeedLog(name) && (_IsHighSpeedLogAtHighSpeed(p_row))))
                {
               
                    string title   = _mainForm.Language.GetString("MB_PeriodsUnsupported_Title");
                    string message = _mainForm.Language.GetString("MB_PeriodsUnsupported_Message");
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return true;
        }

        /// <summary>
        /// Check validity of trigger values (and undo changes if necessary)
        /// </summary>
        bool _CheckLogTrigger(DataGridViewRow p_row) 
        {
            if ("ONTIME" == (string)p_row.Cells["logTrigger"].Value) 
            {
                // An invalid period in the box is replaced by "1" first. A grid period above 1 s
                // must be whole: a fraction above 0.01 is refused and the period reset to 1.
                // Example: 2.5 leaves 0.5 > 0.01 and is reset; 3 passes.
                if (!_IsPeriodValid())
                {
                    _cmbLogPeriod.SelectedItem = "1";
                }
                double d = 1.0;
                if ("" != (string)p_row.Cells["logPeriod"].Value) 
                {
                    d = Convert.ToDouble(p_row.Cells["logPeriod"].Value);
                    if (d > 1.0) 
                    {     
                        if ((d - (int)d) > _period_100Hz) 
                        {
              
                            string title   = _mainForm.Language.GetString("MB_FractionalPeriods_Title");
                            string message = _mainForm.Language.GetString("MB_FractionalPeriods_Message");
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            _ResetPeriod(p_row);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Determines if current configuration has an INS log
        /// </summary>
        private bool _HasINSLog() 
        {
            // Scans every row's name; the result changes both the add limit and the period set
            // offered for non-INS logs.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsINSLog((string)row.Cells["logName"].Value)) 
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if a given building block entry is a high speed log at high speed
        /// </summary>
        private bool _IsHighSpeedLogAtHighSpeed(DataGridViewRow p_row) 
        {
            // High speed here means an INS high-speed log on ONTIME with 0 < period <= 0.01 s, or
            // on ONNEW or ONCHANGED whatever the period. Example: 0.01 counts, 0.02 does not.
            string logName = (string)p_row.Cells["logName"].Value;
            if (_logRules._IsHighSpeedLog(logName) && _logRules._IsINSLog(logName)) 
            {
                string trigger = (string)p_row.Cells["logTrigger"].Value;
                if ("ONTIME" == trigger) 
                {
                    string period = (string)p_row.Cells["logPeriod"].Value;
                    double d = 0.0;
                    if ("" != period) 
                    {
                        d = Convert.ToDouble(period);
                        if ((d > 0.0) && (d <= _period_100Hz)) 
                        {
                            return true;
                        }
                    }
                }
                else if (("ONNEW" == trigger) || ("ONCHANGED" == trigger)) 
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if a GPS log has a faster rate than allowable
        /// </summary>
        private bool _HasGPSLogExceedDataRate(double p_dLimitPeriod) 
        {
            // Uses a strict comparison: with a 0.2 s limit, a GPS log at 0.1 s counts and one at
            // 0.2 s does not. High-speed GPS logs on ONNEW or ONCHANGED always count.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsGPSLog((string)row.Cells["logName"].Value)) 
                {
                    string t = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == t) 
                    {
                        string s = (string)row.Cells["logPeriod"].Value;
                        double d = 0.0;
                        if ("" != s) 
                        {
                            d = Convert.ToDouble(s);
                            if ((d > 0.0) && (d < p_dLimitPeriod)) 
                            {
                                return true;
                            }
                        }
                    }
                    else if (("ONNEW" == t) || ("ONCHANGED" == t)) 
                    {
                        if (_logRules._IsHighSpeedLog((string)row.Cells["logName"].Value)) 
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if a raw log has a faster rate than allowable
        /// </summary>
        private bool _HasRAWLogExceedOrEqualDataRate(double p_dLimitPeriod) 
        {
            // Unlike the GPS and PVT scans this one includes the limit itself: with 0.02 s, a RAW
            // log at exactly 0.02 s counts. Only ONTIME rows are considered.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsRAWLog((string)row.Cells["logName"].Value)) 
                {
                    string t = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == t) 
                    {
                        string s = (string)row.Cells["logPeriod"].Value;
                        double d = 0.0;
                        if ("" != s) 
                        {
                            d = Convert.ToDouble(s);
                            if ((d > 0.0) && (d <= p_dLimitPeriod)) 
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if a Pvt log has a faster rate than allowable
        /// </summary>
        private bool _HasPVTLogExceedDataRate(double p_dLimitPeriod) 
        {
            // Strict comparison on ONTIME rows only; with the 0.05 s limit, PVT at 0.02 s counts
            // and PVT at 0.05 s does not.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsPVTLog((string)row.Cells["logName"].Value)) 
                {
                    string t = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == t) 
                    {
                        string s = (string)row.Cells["logPeriod"].Value;
                        double d = 0.0;
                        if ("" != s) 
                        {
                            d = Convert.ToDouble(s);
                            if ((d > 0.0) && (d < p_dLimitPeriod)) 
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Applies the defined fastest rate to a GPS log
        /// </summary>
        private void _ApplyLimitToGPSLog(double p_dLimitPeriod) 
        {
            // Raises each ONTIME GPS period below the limit to the limit; rows on other triggers
            // are left alone. When the changed row is the selected one, the period box moves to
            // the same value.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsGPSLog((string)row.Cells["logName"].Value)) 
                {
                    string t = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == t) 
                    {
                        string s = (string)row.Cells["logPeriod"].Value;
                        double d = 0.0;
                        if ("" != s) 
                        {
                            d = Convert.ToDouble(s);
                            if ((d > 0.0) && (d < p_dLimitPeriod)) 
                            {
                                row.Cells["logPeriod"].Value = Convert.ToString(p_dLimitPeriod);
                                if (row == _dgvLogs.Rows[_logPosition]) 
                                {
                                    int newIndex = _cmbLogPeriod.FindStringExact(Convert.ToString(p_dLimitPeriod));
                                    _cmbLogPeriod.SelectedIndex = newIndex;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines is current configuration has more than one high speed log at high speed
        /// </summary>
        private bool _HasMoreThanOneHiSpeedLogAtHighSpeed() 
        {
            // Counts rows that pass _IsHighSpeedLogAtHighSpeed, the selected row included; two or
            // more means a conflict.
            int nNumHiSpeed = 0;
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_IsHighSpeedLogAtHighSpeed(row)) 
                {
                    nNumHiSpeed++;
                }
            }
            return (nNumHiSpeed > 1);
        }
        
        /// <summary>
        /// Throttles a high speed log and removes the first hi-speed log
        /// </summary>
        private void _ThrottleHiSpeedLog() 
        {
            // Acts on the first other INS high-speed row that is fast: an ONTIME row at 0.01 s or
            // faster is slowed to 0.02 s, an ONNEW or ONCHANGED row is removed. Scanning stops at
            // that row, so at most one row changes; ONTIME rows slower than 0.01 s are passed
            // over.
            int remove = -1;
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                string name = (string)row.Cells["logName"].Value;
                if (_logRules._IsINSLog(name) && _logRules._IsHighSpeedLog(name) && (row.Index != _logPosition)) 
                {
                    string trig = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == trig) 
                    {
                        string p = (string)row.Cells["logPeriod"].Value;
                        if ("" != p) 
                        {
                            double val = Convert.ToDouble(p);
                            if ((val > 0.0) && (_period_100Hz >= val)) 
                            {
                                row.Cells["logPeriod"].Value = Convert.ToString(_period_50Hz);
                                break;
                            }
                        }
                    } 
                    else if (("ONNEW" == trig) || ("ONCHANGED" == trig)) 
                    {
                        if (_logRules._IsHighSpeedLog(name)) 
                        {
                            remove = row.Index;
                            break;
                        }
                    }
                }
            }
            // Removal waits until after the loop because _RemoveLogAt rebuilds the grid rows the
            // loop iterates.
            if (-1 != remove) 
            {
                _RemoveLogAt(remove);
            }
        }

        /// <summary>
        /// Determines if a INS log has a faster rate than allowable
        /// </summary>
        private bool _HasINSLogExceedOrEqualDataRate(double p_dLimitPeriod) 
        {
            // The period test is strict: with a 0.01 s limit an INS log at 0.005 s counts, one at
            // 0.01 s does not. High-speed INS logs on ONNEW or ONCHANGED always count.
            foreach (DataGridViewRow row in _dgvLogs.Rows) 
            {
                if (_logRules._IsINSLog((string)row.Cells["logName"].Value)) 
                {
                    string t = (string)row.Cells["logTrigger"].Value;
                    if ("ONTIME" == t) 
                    {
                        string s = (string)row.Cells["logPeriod"].Value;
                        double d = 0.0;
                        if ("" != s) 
                        {
                            d = Convert.ToDouble(s);
                            if ((d > 0.0) && (d < p_dLimitPeriod)) 
                            {
                                return true;
                            }
                        }
                    } 
                    else if (("ONNEW" == t) || ("ONCHANGED" == t)) 
                    {
                        if (_logRules._IsHighSpeedLog((string)row.Cells["logName"].Value)) 
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the period to 1 Hz
        /// </summary>
        private void _ResetPeriod(DataGridViewRow p_row) 
        {
            // Sets the period cell to "1" (Convert.ToString of 1.0); the period box is moved too
            // only when the row is the selected one.
            p_row.Cells["logPeriod"].Value = Convert.ToString(_default_period);
            if (p_row.Index == _logPosition) 
            {
                int newIndex = _cmbLogPeriod.FindStringExact(Convert.ToString(_default_period));
                _cmbLogPeriod.SelectedIndex = newIndex;
            }
        }

        /// <summary>
        /// Removes the log from the grid at given index
        /// </summary>
        private void _RemoveLogAt(int p_index) 
        {
            // Same sequence as the Remove button without its confirmation: save pending edits,
            // remove from the group's Logs list, rebuild, then reselect.
            _ignoreSelectionChange = true;
            SaveData();
            _logPosition = ((XmlGroup)_groups[_groupPosition]).Logs.RemoveItem(p_index);
            UpdateData();
            _ignoreSelectionChange = false;
            if ((_logPosition != -1) && (_logPosition > 0)) 
            {
                _dgvLogs.CurrentCell = _dgvLogs.Rows[_logPosition].Cells[0];
            }
            else
            {
                _dgvLogs_SelectionChanged(null, null);
            }
            return;
        }

        /// <summary>
        /// Undos last change by reselecting the log
        /// </summary>
        private void _UndoLastChange()
        {
            // Relies on the stored log still holding the values from the last save: reloading the
            // panel resets the combo boxes, and their handlers copy the stored values back into
            // the grid row while _isChangingSelection keeps them from saving.
            _dgvLogs_SelectionChanged(null, null);
        }

        /// <summary>
        /// Gets the type id of the IMU
        /// </summary>
        private double _GetIMUType() 
        {
            // Returns a fixed 0.0; the IMU checks in _UpdateLogPeriod and _CheckLogSpeed compare
            // it with IMUType members cast to double.
            return 0.0;
        }
        #endregion

        #region Log Interface methods
        /// <summary>
        /// Handles add deafults button clicking
        /// </summary>
        private void _btnInterfacesAddDefaults_Click(object sender, EventArgs e)
        {
            string title   = _mainForm.Language.GetString("MB_PortsAddDefaults_Title");
            string message = _mainForm.Language.GetString("MB_PortsAddDefaults_Message");
            
            // Yes saves the current grids, asks the group to add its default ports and rebuilds
            // both port grids from the result.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            SaveData();
            ((XmlGroup)_groups[_groupPosition]).AddDefaultPorts();
            UpdateData();
        }

        /// <summary>
        /// Handles remove all button clicking
        /// </summary>
        private void _btnInterfacesRemoveAll_Click(object sender, EventArgs e)
        {           
            string remTitle   = _mainForm.Language.GetString("MB_PortsRemoveAll_Title");
            string remMessage = _mainForm.Language.GetString("MB_PortsRemoveAll_Message");
            
            // Yes saves, then clears the group's Ports list, so the rebuilt interface and port
            // grids are empty.
            DialogResult remRes = MessageBox.Show(remMessage, remTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (remRes == DialogResult.No)
            {
                return;
            }
            SaveData();
            ((XmlGroup)_groups[_groupPosition]).Ports.Clear();
            UpdateData();
        }

        /// <summary>
        /// Handles add defaults button clicking
        /// </summary>
        private void _btnPortsAddDefaults_Click(object sender, EventArgs e)
        {
            string title   = _mainForm.Language.GetString("MB_PortsAddDefaults_Title");
            string message = _mainForm.Language.GetString("MB_PortsAddDefaults_Message");

            // Same action as the interface tab's Add Defaults, since interface and port rows both
            // come from the Ports list.
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            SaveData();
            ((XmlGroup)_groups[_groupPosition]).AddDefaultPorts();
            UpdateData();
        }

        /// <summary>
        /// Handles remove all button clicking
        /// </summary>
        private void _btnPortsRemoveAll_Click(object sender, EventArgs e)
        {
            string remTitle   = _mainForm.Language.GetString("MB_PortsRemoveAll_Title");
            string remMessage = _mainForm.Language.GetString("MB_PortsRemoveAll_Message");
            
            // Same action as the interface tab's Remove All; both grids lose every row.
            DialogResult remRes = MessageBox.Show(remMessage, remTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (remRes == DialogResult.No)
            {
                return;
            }
            SaveData();
            ((XmlGroup)_groups[_groupPosition]).Ports.Clear();
            UpdateData();
        }
        #endregion

        #region Site tab methods

        /// <summary>
        /// Handles Checked change event for the include site info check box
        /// </summary>
        void _cbGroupIncludeSiteInfo_CheckedChanged(object sender, EventArgs e) 
        {
            // Every toggle, by the user or by UpdateData, clears site name, site number, antenna
            // number, height and model; minimum satellites and elevation mask are kept.
            _panelSiteInfo.Enabled = _cbIncludeSiteInfo.Checked;
            _txtSiteName.Text = "";
            _txtSiteNumber.Text = "";
            _txtAntennaNumber.Text = "";
            _txtAntennaHeight.Text = "";
            _cmbAntennaModel.Text = "";
        }

        #endregion

        #region Interface Tab
        private void _dgvInterfaces_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaching before dropping the reference keeps a reused editing control from calling
            // _EnableDGPSTXID once per earlier edit.
            _cmbInterfaceGridEdit.SelectedIndexChanged -= new EventHandler(CmbInt_SelectedIndexChanged);
            _cmbInterfaceGridEdit = null;
        }

        private void _dgvInterfaces_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast relies on every editable column of this grid being a combo-box column; the
            // name column is read-only.
            _cmbInterfaceGridEdit = ((ComboBox)e.Control);
            _cmbInterfaceGridEdit.SelectedIndexChanged += new EventHandler(CmbInt_SelectedIndexChanged);
        }

        private void _EnableDGPSTXID()
        {
            // While a transmitter cell is being edited, choosing a base-station type enables the
            // TX ID box, resets it to "ANY" and forces every other row with such a type to
            // "WELTEREX". Only one port may act as the base station.
            if (null != _cmbInterfaceGridEdit)
            {
                if (_dgvInterfaces.Columns["interfaceTransmitter"].Index == _dgvInterfaces.CurrentCell.ColumnIndex)
                {
                    if (
                        (Convert.ToString(_cmbInterfaceGridEdit.SelectedItem) == "RTCM") ||
                        (Convert.ToString(_cmbInterfaceGridEdit.SelectedItem) == "RTCA") ||
                        (Convert.ToString(_cmbInterfaceGridEdit.SelectedItem) == "CMR") ||
                        (Convert.ToString(_cmbInterfaceGridEdit.SelectedItem) == "RTCMV3") ||
                        (Convert.ToString(_cmbInterfaceGridEdit.SelectedItem) == "CMRV3")
                       )
                    {
                        // Enable the txid
                        _txtDGPSTxId.Enabled = true;
                        // "ANY" is also the value _txtDGPSTxId_Validating accepts for every
                        // transmitter type.
                        _txtDGPSTxId.Text = "ANY";

                        // Verify that only one port is configured for DGPS
                        foreach (DataGridViewRow row in _dgvInterfaces.Rows)
                        {
                            string tx = (string)row.Cells["interfaceTransmitter"].Value;
                            if (("RTCM" == tx) || ("RTCA" == tx) || ("CMR" == tx) || ("RTCMV3" == tx) || ("CMRV3" == tx))
                            {
                                if (row.Index != (_dgvInterfaces.CurrentRow).Index)
                                {
                                    string title = _mainForm.Language.GetString("MB_OneBaseStation_Title");
                                    string message = _mainForm.Language.GetString("MB_OneBaseStation_Message");
                                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    row.Cells["interfaceTransmitter"].Value = "WELTEREX";
                                }
                            }
                        }
                        return;
                    }
                }
            }
            // Outside that case the box follows the current row: the value being edited if its
            // transmitter cell is open, else the stored cell value. Only RTCM, RTCA and CMR enable
            // it here; RTCMV3 and CMRV3 do not.
            string t;
            if (null != _dgvInterfaces.CurrentRow)
            {
                if ((null != _cmbInterfaceGridEdit) && (_dgvInterfaces.Columns["interfaceTransmitter"].Index == _dgvInterfaces.CurrentCell.ColumnIndex))
                {
                    t = Convert.ToString(_cmbInterfaceGridEdit.SelectedItem);
                }
                else
                {
                    t = (string)_dgvInterfaces.CurrentRow.Cells["interfaceTransmitter"].Value;
                }
                if ("RTCM" == t || "RTCA" == t || "CMR" == t)
                {
                    _txtDGPSTxId.Enabled = true;
                    return;
                }
            }
            _txtDGPSTxId.Enabled = false;
        }

        void CmbInt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection in the open transmitter combo box, so the TX ID box and the
            // one-base-station rule react before the edit is committed.
            _EnableDGPSTXID();
        }

        private void _dgvInterfaces_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to another row or cell re-evaluates the TX ID box for the new current row.
            _EnableDGPSTXID();
        }
        #endregion

        #region Validation
        private void _txtMinimumSatellites_Validating(object sender, CancelEventArgs e)
        {
            // Minimum satellites must be a whole number from 1 to 9, default 4.
            _ValidateIntValue(1, 9, 4, _lblMinimumSatellites.Text, (TextBox)sender);
        }
        private void _txtElevationMask_Validating(object sender, CancelEventArgs e)
        {
            // Elevation mask ranges from 0 to 90, default 0.
            _ValidateDoubleValue(0.0, 90.0, 0.0, _lblElevationMask.Text, (TextBox)sender);
        }
        private void _txtAntennaHeight_Validating(object sender, CancelEventArgs e)
        {
            // Antenna height uses the MSL height range, -1000 to 2e7.
            _ValidateDoubleValue(-1000.0, 2e7, 0.0, _lblAntennaHeight.Text, (TextBox)sender);
        }
        private bool IsAlphaNumeric(string strToCheck)
        {
            // The pattern matches any character outside ASCII letters and digits, so a single
            // space, dash or accented letter makes the result false. Example: "ANT001" passes,
            // "ANT-01" fails.
            Regex objAlphaNumericPattern = new Regex("[^a-zA-Z0-9]");
            return !objAlphaNumericPattern.IsMatch(strToCheck);
        }
        private void _txtDGPSTxId_Validating(object sender, CancelEventArgs e)
        {
            // Mono validates every child when the form closes, also with no port row current.
            string t = Convert.ToString(_dgvInterfaces.CurrentRow?.Cells["interfaceTransmitter"].Value);
            // ANY is accepted for every transmitter type. Otherwise the rule depends on the
            // current row's transmitter: RTCA needs exactly four ASCII letters or digits, RTCM an
            // integer 0 to 1023, CMR an integer 0 to 31, and any other type accepts the text as it
            // is. A failure shows an error and resets the box to "ANY".
            if ("ANY" == _txtDGPSTxId.Text)
            {
                return;
            }
            if ("RTCA" == t)
            {
                string val = _txtDGPSTxId.Text;
                if (4 != val.Length || !IsAlphaNumeric(val))
                {
                    // Throw a validation error
                    string title    = _mainForm.Language.GetString("MB_InvalidRTCAID_Title");
                    string message  = _mainForm.Language.GetString("MB_InvalidRTCAID_Message");
                    
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txtDGPSTxId.Text = "ANY";
                }
            }
            else if ("RTCM" == t)
            {
               
                int val = 0;
                try
                {
                    // A non-numeric ID becomes -1 so it fails the range test, e.g. "12A" is
                    // rejected and "1023" accepted.
                    val = Convert.ToInt32(_txtDGPSTxId.Text);
                }
                catch (Exception)
                {
                    val = -1;
                }
                if ((val < 0) || (val > 1023))
                {
                 
                    string title   = _mainForm.Language.GetString("MB_InvalidRTCMID_Title");
                    string message = _mainForm.Language.GetString("MB_InvalidRTCMID_Message");
                  
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txtDGPSTxId.Text = "ANY";
                }
            }
            else if ("CMR" == t)
            {
                
                int val = 0;
                try
                {
                    val = Convert.ToInt32(_txtDGPSTxId.Text);
                }
                catch (Exception)
                {
                    val = -1;
                }
                if ((val < 0) || (val > 31))
                {
                  
                    string title   = _mainForm.Language.GetString("MB_InvalidCMRID_Title");
                    string message = _mainForm.Language.GetString("MB_InvalidCMRID_Message");
          
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txtDGPSTxId.Text = "ANY";
                }
            }
        }
        #endregion
        private void _cmbLogPeriod_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the period box commits its text to the grid and runs the full rule check,
            // whereas TextChanged only saves valid text.
            if (_logPosition >= 0)
            {
                _dgvLogs.Rows[_logPosition].Cells["logPeriod"].Value = _cmbLogPeriod.Text;

                if (_IsSafeToVerifyAndSave())
                {
                    _VerifyLoggingRules();
                    SaveData();
                }
            }
        }

        private bool _IsPeriodValid()
        {
            // Checks the period box text: 1 s or more must be a whole number up to 3600; below 1 s
            // it must equal an entry of the current list. Example: "90" passes, "1.5" fails, "0.3"
            // fails with every set, and unparseable text fails.
            double val;
            try
            {
                val = Convert.ToDouble(_cmbLogPeriod.Text);
            }
            catch
            {
                return false;
            }

            if (val >= 1.0)
            {
                // val must be an integer and below 3600
                if ((val == (int)val) && (val <= 3600.0)) 
                {
                    return true;
                }
            }
            else
            {
                // val must be from the list of supported sub 1 Hz ONTIME values
               
                foreach (string s in _cmbLogPeriod.Items)
                {
                    if (val == Convert.ToDouble(s))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private void _cmbLogPeriod_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke that forms a valid period is copied to the grid and saved; partial
            // input such as "0.0" is ignored until it becomes valid.
            if ((_logPosition >= 0) && _IsPeriodValid())
            {
                _dgvLogs.Rows[_logPosition].Cells["logPeriod"].Value = _cmbLogPeriod.Text;

                if (_IsSafeToVerifyAndSave())
                {
                    // Don't verify rules since the rate is still being edited
                    SaveData();
                }
            }
        }

        private void _cmbAntennaModel_Validating(object sender, CancelEventArgs e)
        {
            // A model with any character other than a letter or digit is rejected and the box
            // emptied; the list offers three models, but any alphanumeric text up to 16 characters
            // is accepted.
            if (!IsAlphaNumeric(_cmbAntennaModel.Text))
            {
                string title   = _mainForm.Language.GetString("MB_InvalidANTMODEL_Title");
                string message = _mainForm.Language.GetString("MB_InvalidANTMODEL_Message");
                
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _cmbAntennaModel.Text = "";
            }
        }

        private void _dgvPorts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // When the grid raises a data error for a cell, Powered and Speed are replaced with
            // "DEFAULT", Data Bits with "8" and Stop Bits with "1". Parity, handshake, echo and
            // break have no case here, so their values are not replaced.
            switch (e.ColumnIndex)
            {
                case (int)PortCol.ePowered:
                    {
                        _dgvPorts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "DEFAULT";
                        break;
                    }
                case (int)PortCol.eSpeed:
                    {
                        _dgvPorts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "DEFAULT";
                        break;
                    }
                case (int)PortCol.eDataBits:
                    {
                        _dgvPorts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "8";
                        break;
                    }
                case (int)PortCol.eStopBits:
                    {
                        _dgvPorts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        break;
                    }
            }
        }

        /// <summary>
        /// Unknown transmitter or receiver values fall back to "WELTEREX".
        /// </summary>
        private void _dgvInterfaces_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case (int)InterfaceCol.eTx:
                    {
                        _dgvInterfaces.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "WELTEREX";
                        break;
                    }
                case (int)InterfaceCol.eRx:
                    {
                        _dgvInterfaces.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "WELTEREX";
                        break;
                    }
            }
        }

        private void _dgvLogs_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        public string GetCurrentHelpTopic()
        {
            // Maps the selected tab's Name to a help topic id; an unknown tab, or a control
            // without its tab control, gives "".
            if (_tcGroups == null)
            {
                return "";
            }
            if (_tcGroups.SelectedTab.Name == "_tpLogs")
            {
                return "GROUP_LOGS_TAB";
            }
            if (_tcGroups.SelectedTab.Name == "_tpPosition")
            {
                return "GROUP_POSITION_TAB";
            }
            if (_tcGroups.SelectedTab.Name == "_tpSite")
            {
                return "GROUP_SITE_TAB";
            }
            if (_tcGroups.SelectedTab.Name == "_tpInterface")
            {
                return "GROUP_INTERFACE_TAB";
            }
            if (_tcGroups.SelectedTab.Name == "_tpComPorts")
            {
                return "GROUP_COMPORTS_TAB";
            }
            return "";
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present, then lets the base class dispose the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tab pages and their grids and wires every event handler used above. The
        /// Tag of each bound box is the key UpdateData and SaveData pass to Get and Set, and the
        /// Items of each grid combo column are the only values those cells take without a
        /// DataError. _cmbLogPeriod starts with trigger names until _UpdateLogPeriod or
        /// _UpdateLogPeriodOffset replaces them; the log grid is read-only and changes only through
        /// the detail panel.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle interfaceNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle portNameCellStyle = new DataGridViewCellStyle();
            _tcGroups = new TabControl();
            _tpLogs = new TabPage();
            _panelLogs = new Panel();
            _panelLogDetails = new Panel();
            _cmbLogPeriod = new ComboBox();
            _lblLogCategory = new Label();
            _cmbLogCategory = new ComboBox();
            _lblLogName = new Label();
            _cmbLogName = new ComboBox();
            _lblLogPeriod = new Label();
            _lblLogPort = new Label();
            _cmbLogPort = new ComboBox();
            _cmbLogTrigger = new ComboBox();
            _lblLogFormat = new Label();
            _lblLogTrigger = new Label();
            _cmbLogFormat = new ComboBox();
            _btnAddLog = new Button();
            _btnRemoveLog = new Button();
            _dgvLogs = new DataGridView();
            logName = new DataGridViewTextBoxColumn();
            logPort = new DataGridViewTextBoxColumn();
            logFormat = new DataGridViewTextBoxColumn();
            logTrigger = new DataGridViewTextBoxColumn();
            logPeriod = new DataGridViewTextBoxColumn();
            _tpPosition = new TabPage();
            _panelPosition = new Panel();
            _glPositionInformation = new GroupLine();
            _panelFixedAveragePos = new Panel();
            _txtPositionTime = new TextBox();
            _lblPositionTime = new Label();
            _lblPositionVerticalMeters = new Label();
            _lblPositionHorizontal = new Label();
            _lblPositionHorizontalMeters = new Label();
            _lblPositionVertical = new Label();
            _lblPositionTimeMinutes = new Label();
            _txtPositionHorizontal = new TextBox();
            _txtPositionVertical = new TextBox();
            _panelFixedKnownPos = new Panel();
            _lblPositionHeightMeters = new Label();
            _lblPositionLongitudeDegrees = new Label();
            _lblPositionLatitudeDegrees = new Label();
            _lblPositionLatitude = new Label();
            _lblPositionLongitude = new Label();
            _lblPositionMSLHeight = new Label();
            _txtPositionLatitude = new TextBox();
            _txtPositionLongitude = new TextBox();
            _txtPositionMSLHeight = new TextBox();
            _rbFixedAveragePosition = new RadioButton();
            _rbFixedKnownPosition = new RadioButton();
            _rbNoPositionInfo = new RadioButton();
            _tpSite = new TabPage();
            _panelSite = new Panel();
            _glSiteRestrictions = new GroupLine();
            _txtElevationMask = new TextBox();
            _lblElevationMask = new Label();
            _lblMinimumSatellites = new Label();
            _txtMinimumSatellites = new TextBox();
            _glSiteInformation = new GroupLine();
            _cbIncludeSiteInfo = new CheckBox();
            _panelSiteInfo = new Panel();
            _cmbAntennaModel = new ComboBox();
            _lblSiteNumber = new Label();
            _lblSiteName = new Label();
            _txtSiteName = new TextBox();
            _txtAntennaNumber = new TextBox();
            _lblAntennaNumber = new Label();
            _txtSiteNumber = new TextBox();
            _lblAntennaHeight = new Label();
            _txtAntennaHeight = new TextBox();
            _lblAntennaModel = new Label();
            _glStartupOptions = new GroupLine();
            _cbAutoLogSite = new CheckBox();
            _tpInterface = new TabPage();
            _panelInterface = new Panel();
            _glDGPSSettings = new GroupLine();
            _lblDGPSTxId = new Label();
            _txtDGPSTxId = new TextBox();
            _glInterfaceSettings = new GroupLine();
            _btnInterfacesRemoveAll = new Button();
            _dgvInterfaces = new DataGridView();
            interfaceName = new DataGridViewTextBoxColumn();
            interfaceTransmitter = new DataGridViewComboBoxColumn();
            interfaceReceiver = new DataGridViewComboBoxColumn();
            _btnInterfacesAddDefaults = new Button();
            _tpComPorts = new TabPage();
            _panelComPorts = new Panel();
            _glPortSettings = new GroupLine();
            _btnPortsRemoveAll = new Button();
            _btnPortsAddDefaults = new Button();
            _dgvPorts = new DataGridView();
            portName = new DataGridViewTextBoxColumn();
            portPowered = new DataGridViewComboBoxColumn();
            portSpeed = new DataGridViewComboBoxColumn();
            portParity = new DataGridViewComboBoxColumn();
            portDataBits = new DataGridViewComboBoxColumn();
            portStopBits = new DataGridViewComboBoxColumn();
            portHandshake = new DataGridViewComboBoxColumn();
            portEcho = new DataGridViewComboBoxColumn();
            portBreak = new DataGridViewComboBoxColumn();
            _tcGroups.SuspendLayout();
            _tpLogs.SuspendLayout();
            _panelLogs.SuspendLayout();
            _panelLogDetails.SuspendLayout();
            ((ISupportInitialize)_dgvLogs).BeginInit();
            _tpPosition.SuspendLayout();
            _panelPosition.SuspendLayout();
            _glPositionInformation.SuspendLayout();
            _panelFixedAveragePos.SuspendLayout();
            _panelFixedKnownPos.SuspendLayout();
            _tpSite.SuspendLayout();
            _panelSite.SuspendLayout();
            _glSiteRestrictions.SuspendLayout();
            _glSiteInformation.SuspendLayout();
            _panelSiteInfo.SuspendLayout();
            _glStartupOptions.SuspendLayout();
            _tpInterface.SuspendLayout();
            _panelInterface.SuspendLayout();
            _glDGPSSettings.SuspendLayout();
            _glInterfaceSettings.SuspendLayout();
            ((ISupportInitialize)_dgvInterfaces).BeginInit();
            _tpComPorts.SuspendLayout();
            _panelComPorts.SuspendLayout();
            _glPortSettings.SuspendLayout();
            ((ISupportInitialize)_dgvPorts).BeginInit();
            SuspendLayout();
            // 
            // _tcGroups
            // 
            _tcGroups.Controls.Add(_tpLogs);
            _tcGroups.Controls.Add(_tpPosition);
            _tcGroups.Controls.Add(_tpSite);
            _tcGroups.Controls.Add(_tpInterface);
            _tcGroups.Controls.Add(_tpComPorts);
            _tcGroups.Location = new Point(3, 3);
            _tcGroups.Name = "_tcGroups";
            _tcGroups.SelectedIndex = 0;
            _tcGroups.Size = new Size(527, 352);
            _tcGroups.TabIndex = 18;
            // 
            // _tpLogs
            // 
            _tpLogs.Controls.Add(_panelLogs);
            _tpLogs.Location = new Point(4, 22);
            _tpLogs.Name = "_tpLogs";
            _tpLogs.Padding = new Padding(3);
            _tpLogs.Size = new Size(519, 326);
            _tpLogs.TabIndex = 0;
            _tpLogs.Text = "Logs";
            _tpLogs.UseVisualStyleBackColor = true;
            // 
            // _panelLogs
            // 
            _panelLogs.Controls.Add(_panelLogDetails);
            _panelLogs.Controls.Add(_btnAddLog);
            _panelLogs.Controls.Add(_btnRemoveLog);
            _panelLogs.Controls.Add(_dgvLogs);
            _panelLogs.Location = new Point(3, 3);
            _panelLogs.Name = "_panelLogs";
            _panelLogs.Size = new Size(514, 323);
            _panelLogs.TabIndex = 0;
            // 
            // _panelLogDetails
            // 
            _panelLogDetails.Controls.Add(_cmbLogPeriod);
            _panelLogDetails.Controls.Add(_lblLogCategory);
            _panelLogDetails.Controls.Add(_cmbLogCategory);
            _panelLogDetails.Controls.Add(_lblLogName);
            _panelLogDetails.Controls.Add(_cmbLogName);
            _panelLogDetails.Controls.Add(_lblLogPeriod);
            _panelLogDetails.Controls.Add(_lblLogPort);
            _panelLogDetails.Controls.Add(_cmbLogPort);
            _panelLogDetails.Controls.Add(_cmbLogTrigger);
            _panelLogDetails.Controls.Add(_lblLogFormat);
            _panelLogDetails.Controls.Add(_lblLogTrigger);
            _panelLogDetails.Controls.Add(_cmbLogFormat);
            _panelLogDetails.Location = new Point(3, 144);
            _panelLogDetails.Name = "_panelLogDetails";
            _panelLogDetails.Size = new Size(507, 144);
            _panelLogDetails.TabIndex = 34;
            // 
            // _cmbLogPeriod
            // 
            _cmbLogPeriod.FormattingEnabled = true;
            _cmbLogPeriod.Items.AddRange(new object[] {
                "ONTIME",
                "ONCHANGED",
                "ONCE",
                "ONNEW",
                "ONNEXT",
                "ONMARK"});
            _cmbLogPeriod.Location = new Point(365, 62);
            _cmbLogPeriod.Name = "_cmbLogPeriod";
            _cmbLogPeriod.Size = new Size(121, 21);
            _cmbLogPeriod.TabIndex = 31;
            _cmbLogPeriod.Validating += new CancelEventHandler(_cmbLogPeriod_Validating);
            _cmbLogPeriod.SelectedIndexChanged += new EventHandler(cmbLogPeriod_SelectedIndexChanged);
            _cmbLogPeriod.TextChanged += new EventHandler(_cmbLogPeriod_TextChanged);
            // 
            // _lblLogCategory
            // 
            _lblLogCategory.Location = new Point(3, 10);
            _lblLogCategory.Name = "_lblLogCategory";
            _lblLogCategory.Size = new Size(97, 16);
            _lblLogCategory.TabIndex = 19;
            _lblLogCategory.Text = "Category:";
            _lblLogCategory.TextAlign = ContentAlignment.TopRight;
            // 
            // _cmbLogCategory
            // 
            _cmbLogCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbLogCategory.FormattingEnabled = true;
            _cmbLogCategory.Location = new Point(106, 7);
            _cmbLogCategory.Name = "_cmbLogCategory";
            _cmbLogCategory.Size = new Size(121, 21);
            _cmbLogCategory.Sorted = true;
            _cmbLogCategory.TabIndex = 20;
            _cmbLogCategory.SelectedIndexChanged += new EventHandler(_cmbLogCategory_SelectedIndexChanged);
            // 
            // _lblLogName
            // 
            _lblLogName.Location = new Point(3, 37);
            _lblLogName.Name = "_lblLogName";
            _lblLogName.Size = new Size(97, 16);
            _lblLogName.TabIndex = 21;
            _lblLogName.Text = "Name:";
            _lblLogName.TextAlign = ContentAlignment.TopRight;
            // 
            // _cmbLogName
            // 
            _cmbLogName.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbLogName.FormattingEnabled = true;
            _cmbLogName.Location = new Point(106, 34);
            _cmbLogName.Name = "_cmbLogName";
            _cmbLogName.Size = new Size(121, 21);
            _cmbLogName.Sorted = true;
            _cmbLogName.TabIndex = 22;
            _cmbLogName.SelectedIndexChanged += new EventHandler(_cmbLogName_SelectedIndexChanged);
            // 
            // _lblLogPeriod
            // 
            _lblLogPeriod.Location = new Point(244, 66);
            _lblLogPeriod.Name = "_lblLogPeriod";
            _lblLogPeriod.Size = new Size(115, 16);
            _lblLogPeriod.TabIndex = 30;
            _lblLogPeriod.Text = "Period:";
            _lblLogPeriod.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblLogPort
            // 
            _lblLogPort.Location = new Point(3, 66);
            _lblLogPort.Name = "_lblLogPort";
            _lblLogPort.Size = new Size(97, 16);
            _lblLogPort.TabIndex = 23;
            _lblLogPort.Text = "Port:";
            _lblLogPort.TextAlign = ContentAlignment.TopRight;
            // 
            // _cmbLogPort
            // 
            _cmbLogPort.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbLogPort.FormattingEnabled = true;
            _cmbLogPort.Items.AddRange(new object[] {
                "NO_PORTS",
                "THISPORT",
                "COM1",
                "COM2",
                "COM3",
                "AUX",
                "USB1",
                "USB2",
                "USB3",
                "FILE"});
            _cmbLogPort.Location = new Point(106, 61);
            _cmbLogPort.Name = "_cmbLogPort";
            _cmbLogPort.Size = new Size(121, 21);
            _cmbLogPort.TabIndex = 24;
            _cmbLogPort.SelectedIndexChanged += new EventHandler(_cmbLogPort_SelectedIndexChanged);
            // 
            // _cmbLogTrigger
            // 
            _cmbLogTrigger.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbLogTrigger.FormattingEnabled = true;
            _cmbLogTrigger.Items.AddRange(new object[] {
                "ONTIME",
                "ONCHANGED",
                "ONCE",
                "ONNEW",
                "ONNEXT",
                "ONMARK"});
            _cmbLogTrigger.Location = new Point(365, 34);
            _cmbLogTrigger.Name = "_cmbLogTrigger";
            _cmbLogTrigger.Size = new Size(121, 21);
            _cmbLogTrigger.TabIndex = 28;
            _cmbLogTrigger.SelectedIndexChanged += new EventHandler(_cmbLogTrigger_SelectedIndexChanged);
            // 
            // _lblLogFormat
            // 
            _lblLogFormat.Location = new Point(3, 91);
            _lblLogFormat.Name = "_lblLogFormat";
            _lblLogFormat.Size = new Size(97, 16);
            _lblLogFormat.TabIndex = 25;
            _lblLogFormat.Text = "Format:";
            _lblLogFormat.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblLogTrigger
            // 
            _lblLogTrigger.Location = new Point(244, 37);
            _lblLogTrigger.Name = "_lblLogTrigger";
            _lblLogTrigger.Size = new Size(115, 16);
            _lblLogTrigger.TabIndex = 27;
            _lblLogTrigger.Text = "Trigger:";
            _lblLogTrigger.TextAlign = ContentAlignment.TopRight;
            // 
            // _cmbLogFormat
            // 
            _cmbLogFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbLogFormat.FormattingEnabled = true;
            _cmbLogFormat.Items.AddRange(new object[] {
                "ASCII",
                "BINARY"});
            _cmbLogFormat.Location = new Point(106, 88);
            _cmbLogFormat.Name = "_cmbLogFormat";
            _cmbLogFormat.Size = new Size(121, 21);
            _cmbLogFormat.TabIndex = 26;
            _cmbLogFormat.SelectedIndexChanged += new EventHandler(_cmbLogFormat_SelectedIndexChanged);
            // 
            // _btnAddLog
            // 
            _btnAddLog.Location = new Point(349, 294);
            _btnAddLog.Name = "_btnAddLog";
            _btnAddLog.Size = new Size(78, 23);
            _btnAddLog.TabIndex = 18;
            _btnAddLog.Text = "Add";
            _btnAddLog.UseVisualStyleBackColor = true;
            _btnAddLog.Click += new EventHandler(_btnAddLog_Click);
            // 
            // _btnRemoveLog
            // 
            _btnRemoveLog.Location = new Point(433, 294);
            _btnRemoveLog.Name = "_btnRemoveLog";
            _btnRemoveLog.Size = new Size(78, 23);
            _btnRemoveLog.TabIndex = 17;
            _btnRemoveLog.Text = "Remove";
            _btnRemoveLog.UseVisualStyleBackColor = true;
            _btnRemoveLog.Click += new EventHandler(_btnRemoveLog_Click);
            // 
            // _dgvLogs
            // 
            _dgvLogs.AllowUserToAddRows = false;
            _dgvLogs.AllowUserToDeleteRows = false;
            _dgvLogs.AllowUserToResizeRows = false;
            _dgvLogs.BorderStyle = BorderStyle.Fixed3D;
            _dgvLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgvLogs.Columns.AddRange(new DataGridViewColumn[] {
                logName,
                logPort,
                logFormat,
                logTrigger,
                logPeriod});
            _dgvLogs.EditMode = DataGridViewEditMode.EditOnEnter;
            _dgvLogs.Location = new Point(3, 3);
            _dgvLogs.MultiSelect = false;
            _dgvLogs.Name = "_dgvLogs";
            _dgvLogs.ReadOnly = true;
            _dgvLogs.RowHeadersVisible = false;
            _dgvLogs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvLogs.Size = new Size(508, 135);
            _dgvLogs.TabIndex = 0;
            _dgvLogs.DataError += new DataGridViewDataErrorEventHandler(_dgvLogs_DataError);
            _dgvLogs.SelectionChanged += new EventHandler(_dgvLogs_SelectionChanged);
            // 
            // logName
            // 
            logName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            logName.HeaderText = "Log Name";
            logName.MinimumWidth = 80;
            logName.Name = "logName";
            logName.ReadOnly = true;
            logName.Resizable = DataGridViewTriState.False;
            logName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // logPort
            // 
            logPort.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            logPort.HeaderText = "Port";
            logPort.MinimumWidth = 60;
            logPort.Name = "logPort";
            logPort.ReadOnly = true;
            logPort.Resizable = DataGridViewTriState.False;
            logPort.SortMode = DataGridViewColumnSortMode.NotSortable;
            logPort.Width = 60;
            // 
            // logFormat
            // 
            logFormat.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            logFormat.HeaderText = "Format";
            logFormat.MinimumWidth = 70;
            logFormat.Name = "logFormat";
            logFormat.ReadOnly = true;
            logFormat.Resizable = DataGridViewTriState.False;
            logFormat.SortMode = DataGridViewColumnSortMode.NotSortable;
            logFormat.Width = 70;
            // 
            // logTrigger
            // 
            logTrigger.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            logTrigger.HeaderText = "Trigger";
            logTrigger.MinimumWidth = 90;
            logTrigger.Name = "logTrigger";
            logTrigger.ReadOnly = true;
            logTrigger.Resizable = DataGridViewTriState.False;
            logTrigger.SortMode = DataGridViewColumnSortMode.NotSortable;
            logTrigger.Width = 90;
            // 
            // logPeriod
            // 
            logPeriod.HeaderText = "Period";
            logPeriod.MinimumWidth = 60;
            logPeriod.Name = "logPeriod";
            logPeriod.ReadOnly = true;
            logPeriod.Resizable = DataGridViewTriState.False;
            logPeriod.SortMode = DataGridViewColumnSortMode.NotSortable;
            logPeriod.Width = 60;
            // 
            // _tpPosition
            // 
            _tpPosition.Controls.Add(_panelPosition);
            _tpPosition.Location = new Point(4, 22);
            _tpPosition.Name = "_tpPosition";
            _tpPosition.Padding = new Padding(3);
            _tpPosition.Size = new Size(519, 326);
            _tpPosition.TabIndex = 1;
            _tpPosition.Text = "Position";
            _tpPosition.UseVisualStyleBackColor = true;
            // 
            // _panelPosition
            // 
            _panelPosition.Controls.Add(_glPositionInformation);
            _panelPosition.Location = new Point(2, 2);
            _panelPosition.Name = "_panelPosition";
            _panelPosition.Size = new Size(518, 323);
            _panelPosition.TabIndex = 1;
            // 
            // _glPositionInformation
            // 
            _glPositionInformation.Controls.Add(_panelFixedAveragePos);
            _glPositionInformation.Controls.Add(_panelFixedKnownPos);
            _glPositionInformation.Controls.Add(_rbFixedAveragePosition);
            _glPositionInformation.Controls.Add(_rbFixedKnownPosition);
            _glPositionInformation.Controls.Add(_rbNoPositionInfo);
            _glPositionInformation.Location = new Point(4, 4);
            _glPositionInformation.Name = "_glPositionInformation";
            _glPositionInformation.Size = new Size(511, 314);
            _glPositionInformation.TabIndex = 0;
            _glPositionInformation.TabStop = false;
            _glPositionInformation.Text = "Position Information";
            // 
            // _panelFixedAveragePos
            // 
            _panelFixedAveragePos.Controls.Add(_txtPositionTime);
            _panelFixedAveragePos.Controls.Add(_lblPositionTime);
            _panelFixedAveragePos.Controls.Add(_lblPositionVerticalMeters);
            _panelFixedAveragePos.Controls.Add(_lblPositionHorizontal);
            _panelFixedAveragePos.Controls.Add(_lblPositionHorizontalMeters);
            _panelFixedAveragePos.Controls.Add(_lblPositionVertical);
            _panelFixedAveragePos.Controls.Add(_lblPositionTimeMinutes);
            _panelFixedAveragePos.Controls.Add(_txtPositionHorizontal);
            _panelFixedAveragePos.Controls.Add(_txtPositionVertical);
            _panelFixedAveragePos.Location = new Point(9, 178);
            _panelFixedAveragePos.Name = "_panelFixedAveragePos";
            _panelFixedAveragePos.Size = new Size(417, 80);
            _panelFixedAveragePos.TabIndex = 19;
            // 
            // _txtPositionTime
            // 
            _txtPositionTime.Location = new Point(135, 3);
            _txtPositionTime.MaxLength = 4;
            _txtPositionTime.Name = "_txtPositionTime";
            _txtPositionTime.Size = new Size(123, 20);
            _txtPositionTime.TabIndex = 12;
            _txtPositionTime.Tag = "posLatitude";
            _txtPositionTime.Validating += new CancelEventHandler(_txtPositionTime_Validating);
            // 
            // _lblPositionTime
            // 
            _lblPositionTime.Location = new Point(19, 7);
            _lblPositionTime.Name = "_lblPositionTime";
            _lblPositionTime.Size = new Size(110, 16);
            _lblPositionTime.TabIndex = 9;
            _lblPositionTime.Text = "Time:";
            _lblPositionTime.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblPositionVerticalMeters
            // 
            _lblPositionVerticalMeters.Location = new Point(264, 59);
            _lblPositionVerticalMeters.Name = "_lblPositionVerticalMeters";
            _lblPositionVerticalMeters.Size = new Size(110, 16);
            _lblPositionVerticalMeters.TabIndex = 17;
            _lblPositionVerticalMeters.Text = "meters";
            // 
            // _lblPositionHorizontal
            // 
            _lblPositionHorizontal.Location = new Point(19, 33);
            _lblPositionHorizontal.Name = "_lblPositionHorizontal";
            _lblPositionHorizontal.Size = new Size(110, 16);
            _lblPositionHorizontal.TabIndex = 10;
            _lblPositionHorizontal.Text = "Horizontal:";
            _lblPositionHorizontal.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblPositionHorizontalMeters
            // 
            _lblPositionHorizontalMeters.Location = new Point(264, 33);
            _lblPositionHorizontalMeters.Name = "_lblPositionHorizontalMeters";
            _lblPositionHorizontalMeters.Size = new Size(110, 16);
            _lblPositionHorizontalMeters.TabIndex = 16;
            _lblPositionHorizontalMeters.Text = "meters";
            // 
            // _lblPositionVertical
            // 
            _lblPositionVertical.Location = new Point(19, 59);
            _lblPositionVertical.Name = "_lblPositionVertical";
            _lblPositionVertical.Size = new Size(110, 16);
            _lblPositionVertical.TabIndex = 11;
            _lblPositionVertical.Text = "Vertical:";
            _lblPositionVertical.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblPositionTimeMinutes
            // 
            _lblPositionTimeMinutes.Location = new Point(265, 7);
            _lblPositionTimeMinutes.Name = "_lblPositionTimeMinutes";
            _lblPositionTimeMinutes.Size = new Size(110, 16);
            _lblPositionTimeMinutes.TabIndex = 15;
            _lblPositionTimeMinutes.Text = "minutes";
            // 
            // _txtPositionHorizontal
            // 
            _txtPositionHorizontal.Location = new Point(135, 29);
            _txtPositionHorizontal.MaxLength = 9;
            _txtPositionHorizontal.Name = "_txtPositionHorizontal";
            _txtPositionHorizontal.Size = new Size(123, 20);
            _txtPositionHorizontal.TabIndex = 13;
            _txtPositionHorizontal.Tag = "posLongitude";
            _txtPositionHorizontal.Validating += new CancelEventHandler(_txtPositionHorizontal_Validating);
            // 
            // _txtPositionVertical
            // 
            _txtPositionVertical.Location = new Point(135, 55);
            _txtPositionVertical.MaxLength = 9;
            _txtPositionVertical.Name = "_txtPositionVertical";
            _txtPositionVertical.Size = new Size(123, 20);
            _txtPositionVertical.TabIndex = 14;
            _txtPositionVertical.Tag = "posHeight";
            _txtPositionVertical.Validating += new CancelEventHandler(_txtPositionVertical_Validating);
            // 
            // _panelFixedKnownPos
            // 
            _panelFixedKnownPos.Controls.Add(_lblPositionHeightMeters);
            _panelFixedKnownPos.Controls.Add(_lblPositionLongitudeDegrees);
            _panelFixedKnownPos.Controls.Add(_lblPositionLatitudeDegrees);
            _panelFixedKnownPos.Controls.Add(_lblPositionLatitude);
            _panelFixedKnownPos.Controls.Add(_lblPositionLongitude);
            _panelFixedKnownPos.Controls.Add(_lblPositionMSLHeight);
            _panelFixedKnownPos.Controls.Add(_txtPositionLatitude);
            _panelFixedKnownPos.Controls.Add(_txtPositionLongitude);
            _panelFixedKnownPos.Controls.Add(_txtPositionMSLHeight);
            _panelFixedKnownPos.Location = new Point(9, 65);
            _panelFixedKnownPos.Name = "_panelFixedKnownPos";
            _panelFixedKnownPos.Size = new Size(417, 84);
            _panelFixedKnownPos.TabIndex = 18;
            // 
            // _lblPositionHeightMeters
            // 
            _lblPositionHeightMeters.AutoSize = true;
            _lblPositionHeightMeters.Location = new Point(264, 58);
            _lblPositionHeightMeters.Name = "_lblPositionHeightMeters";
            _lblPositionHeightMeters.Size = new Size(38, 13);
            _lblPositionHeightMeters.TabIndex = 11;
            _lblPositionHeightMeters.Text = "meters";
            // 
            // _lblPositionLongitudeDegrees
            // 
            _lblPositionLongitudeDegrees.AutoSize = true;
            _lblPositionLongitudeDegrees.Location = new Point(265, 32);
            _lblPositionLongitudeDegrees.Name = "_lblPositionLongitudeDegrees";
            _lblPositionLongitudeDegrees.Size = new Size(45, 13);
            _lblPositionLongitudeDegrees.TabIndex = 10;
            _lblPositionLongitudeDegrees.Text = "degrees";
            // 
            // _lblPositionLatitudeDegrees
            // 
            _lblPositionLatitudeDegrees.AutoSize = true;
            _lblPositionLatitudeDegrees.Location = new Point(265, 6);
            _lblPositionLatitudeDegrees.Name = "_lblPositionLatitudeDegrees";
            _lblPositionLatitudeDegrees.Size = new Size(45, 13);
            _lblPositionLatitudeDegrees.TabIndex = 9;
            _lblPositionLatitudeDegrees.Text = "degrees";
            // 
            // _lblPositionLatitude
            // 
            _lblPositionLatitude.Location = new Point(19, 6);
            _lblPositionLatitude.Name = "_lblPositionLatitude";
            _lblPositionLatitude.Size = new Size(110, 16);
            _lblPositionLatitude.TabIndex = 3;
            _lblPositionLatitude.Text = "Latitude:";
            _lblPositionLatitude.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblPositionLongitude
            // 
            _lblPositionLongitude.Location = new Point(19, 32);
            _lblPositionLongitude.Name = "_lblPositionLongitude";
            _lblPositionLongitude.Size = new Size(110, 16);
            _lblPositionLongitude.TabIndex = 4;
            _lblPositionLongitude.Text = "Logitude:";
            _lblPositionLongitude.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblPositionMSLHeight
            // 
            _lblPositionMSLHeight.Location = new Point(19, 58);
            _lblPositionMSLHeight.Name = "_lblPositionMSLHeight";
            _lblPositionMSLHeight.Size = new Size(110, 16);
            _lblPositionMSLHeight.TabIndex = 5;
            _lblPositionMSLHeight.Text = "MSL height:";
            _lblPositionMSLHeight.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtPositionLatitude
            // 
            _txtPositionLatitude.Location = new Point(135, 3);
            _txtPositionLatitude.MaxLength = 13;
            _txtPositionLatitude.Name = "_txtPositionLatitude";
            _txtPositionLatitude.Size = new Size(123, 20);
            _txtPositionLatitude.TabIndex = 6;
            _txtPositionLatitude.Tag = "posLatitude";
            _txtPositionLatitude.Validating += new CancelEventHandler(_txtPositionLatitude_Validating);
            // 
            // _txtPositionLongitude
            // 
            _txtPositionLongitude.Location = new Point(135, 29);
            _txtPositionLongitude.MaxLength = 14;
            _txtPositionLongitude.Name = "_txtPositionLongitude";
            _txtPositionLongitude.Size = new Size(123, 20);
            _txtPositionLongitude.TabIndex = 7;
            _txtPositionLongitude.Tag = "posLongitude";
            _txtPositionLongitude.Validating += new CancelEventHandler(_txtPositionLongitude_Validating);
            // 
            // _txtPositionMSLHeight
            // 
            _txtPositionMSLHeight.Location = new Point(135, 55);
            _txtPositionMSLHeight.MaxLength = 9;
            _txtPositionMSLHeight.Name = "_txtPositionMSLHeight";
            _txtPositionMSLHeight.Size = new Size(123, 20);
            _txtPositionMSLHeight.TabIndex = 8;
            _txtPositionMSLHeight.Tag = "posHeight";
            _txtPositionMSLHeight.Validating += new CancelEventHandler(_txtPositionMSLHeight_Validating);
            // 
            // _rbFixedAveragePosition
            // 
            _rbFixedAveragePosition.AutoSize = true;
            _rbFixedAveragePosition.Location = new Point(6, 155);
            _rbFixedAveragePosition.Name = "_rbFixedAveragePosition";
            _rbFixedAveragePosition.Size = new Size(133, 17);
            _rbFixedAveragePosition.TabIndex = 2;
            _rbFixedAveragePosition.TabStop = true;
            _rbFixedAveragePosition.Tag = "posType";
            _rbFixedAveragePosition.Text = "Fixed Average Position";
            _rbFixedAveragePosition.UseVisualStyleBackColor = true;
            _rbFixedAveragePosition.CheckedChanged += new EventHandler(_rbFixedAveragePosition_CheckedChanged);
            // 
            // _rbFixedKnownPosition
            // 
            _rbFixedKnownPosition.AutoSize = true;
            _rbFixedKnownPosition.Location = new Point(6, 42);
            _rbFixedKnownPosition.Name = "_rbFixedKnownPosition";
            _rbFixedKnownPosition.Size = new Size(126, 17);
            _rbFixedKnownPosition.TabIndex = 1;
            _rbFixedKnownPosition.TabStop = true;
            _rbFixedKnownPosition.Tag = "posType";
            _rbFixedKnownPosition.Text = "Fixed Known Position";
            _rbFixedKnownPosition.UseVisualStyleBackColor = true;
            _rbFixedKnownPosition.CheckedChanged += new EventHandler(_rbFixedKnownPosition_CheckedChanged);
            // 
            // _rbNoPositionInfo
            // 
            _rbNoPositionInfo.AutoSize = true;
            _rbNoPositionInfo.Location = new Point(6, 19);
            _rbNoPositionInfo.Name = "_rbNoPositionInfo";
            _rbNoPositionInfo.Size = new Size(132, 17);
            _rbNoPositionInfo.TabIndex = 0;
            _rbNoPositionInfo.TabStop = true;
            _rbNoPositionInfo.Tag = "posType";
            _rbNoPositionInfo.Text = "No position information";
            _rbNoPositionInfo.UseVisualStyleBackColor = true;
            _rbNoPositionInfo.CheckedChanged += new EventHandler(_rbNoPositionInfo_CheckedChanged);
            // 
            // _tpSite
            // 
            _tpSite.Controls.Add(_panelSite);
            _tpSite.Location = new Point(4, 22);
            _tpSite.Name = "_tpSite";
            _tpSite.Padding = new Padding(3);
            _tpSite.Size = new Size(519, 326);
            _tpSite.TabIndex = 2;
            _tpSite.Text = "Site";
            _tpSite.UseVisualStyleBackColor = true;
            // 
            // _panelSite
            // 
            _panelSite.Controls.Add(_glSiteRestrictions);
            _panelSite.Controls.Add(_glSiteInformation);
            _panelSite.Controls.Add(_glStartupOptions);
            _panelSite.Location = new Point(2, 2);
            _panelSite.Name = "_panelSite";
            _panelSite.Size = new Size(515, 323);
            _panelSite.TabIndex = 2;
            // 
            // _glSiteRestrictions
            // 
            _glSiteRestrictions.Controls.Add(_txtElevationMask);
            _glSiteRestrictions.Controls.Add(_lblElevationMask);
            _glSiteRestrictions.Controls.Add(_lblMinimumSatellites);
            _glSiteRestrictions.Controls.Add(_txtMinimumSatellites);
            _glSiteRestrictions.Location = new Point(4, 189);
            _glSiteRestrictions.Name = "_glSiteRestrictions";
            _glSiteRestrictions.Size = new Size(505, 88);
            _glSiteRestrictions.TabIndex = 17;
            _glSiteRestrictions.TabStop = false;
            _glSiteRestrictions.Text = "Site Restrictions";
            // 
            // _txtElevationMask
            // 
            _txtElevationMask.Location = new Point(139, 47);
            _txtElevationMask.MaxLength = 9;
            _txtElevationMask.Name = "_txtElevationMask";
            _txtElevationMask.Size = new Size(85, 20);
            _txtElevationMask.TabIndex = 14;
            _txtElevationMask.Tag = "elevCutoff";
            _txtElevationMask.Validating += new CancelEventHandler(_txtElevationMask_Validating);
            // 
            // _lblElevationMask
            // 
            _lblElevationMask.Location = new Point(22, 50);
            _lblElevationMask.Name = "_lblElevationMask";
            _lblElevationMask.Size = new Size(110, 16);
            _lblElevationMask.TabIndex = 13;
            _lblElevationMask.Text = "Elevation mask:";
            _lblElevationMask.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblMinimumSatellites
            // 
            _lblMinimumSatellites.Location = new Point(0, 25);
            _lblMinimumSatellites.Name = "_lblMinimumSatellites";
            _lblMinimumSatellites.Size = new Size(132, 16);
            _lblMinimumSatellites.TabIndex = 11;
            _lblMinimumSatellites.Text = "Minimum satellites:";
            _lblMinimumSatellites.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtMinimumSatellites
            // 
            _txtMinimumSatellites.Location = new Point(139, 22);
            _txtMinimumSatellites.MaxLength = 2;
            _txtMinimumSatellites.Name = "_txtMinimumSatellites";
            _txtMinimumSatellites.Size = new Size(85, 20);
            _txtMinimumSatellites.TabIndex = 12;
            _txtMinimumSatellites.Tag = "satLimit";
            _txtMinimumSatellites.Validating += new CancelEventHandler(_txtMinimumSatellites_Validating);
            // 
            // _glSiteInformation
            // 
            _glSiteInformation.Controls.Add(_cbIncludeSiteInfo);
            _glSiteInformation.Controls.Add(_panelSiteInfo);
            _glSiteInformation.Location = new Point(4, 55);
            _glSiteInformation.Name = "_glSiteInformation";
            _glSiteInformation.Size = new Size(508, 128);
            _glSiteInformation.TabIndex = 1;
            _glSiteInformation.TabStop = false;
            _glSiteInformation.Text = "Site Information";
            // 
            // _cbIncludeSiteInfo
            // 
            _cbIncludeSiteInfo.AutoSize = true;
            _cbIncludeSiteInfo.Location = new Point(9, 21);
            _cbIncludeSiteInfo.Name = "_cbIncludeSiteInfo";
            _cbIncludeSiteInfo.Size = new Size(137, 17);
            _cbIncludeSiteInfo.TabIndex = 1;
            _cbIncludeSiteInfo.Tag = "includeSiteInfo";
            _cbIncludeSiteInfo.Text = "Include Site Information";
            _cbIncludeSiteInfo.UseVisualStyleBackColor = true;
            _cbIncludeSiteInfo.CheckedChanged += new EventHandler(_cbGroupIncludeSiteInfo_CheckedChanged);
            // 
            // _panelSiteInfo
            // 
            _panelSiteInfo.Controls.Add(_cmbAntennaModel);
            _panelSiteInfo.Controls.Add(_lblSiteNumber);
            _panelSiteInfo.Controls.Add(_lblSiteName);
            _panelSiteInfo.Controls.Add(_txtSiteName);
            _panelSiteInfo.Controls.Add(_txtAntennaNumber);
            _panelSiteInfo.Controls.Add(_lblAntennaNumber);
            _panelSiteInfo.Controls.Add(_txtSiteNumber);
            _panelSiteInfo.Controls.Add(_lblAntennaHeight);
            _panelSiteInfo.Controls.Add(_txtAntennaHeight);
            _panelSiteInfo.Controls.Add(_lblAntennaModel);
            _panelSiteInfo.Location = new Point(9, 44);
            _panelSiteInfo.Name = "_panelSiteInfo";
            _panelSiteInfo.Size = new Size(466, 78);
            _panelSiteInfo.TabIndex = 15;
            // 
            // _cmbAntennaModel
            // 
            _cmbAntennaModel.FormattingEnabled = true;
            _cmbAntennaModel.Items.AddRange(new object[] {
                "ANT001",
                "ANT002",
                "ANT003"});
            _cmbAntennaModel.Location = new Point(337, 52);
            _cmbAntennaModel.MaxLength = 16;
            _cmbAntennaModel.Name = "_cmbAntennaModel";
            _cmbAntennaModel.Size = new Size(96, 21);
            _cmbAntennaModel.TabIndex = 15;
            _cmbAntennaModel.Tag = "antModel";
            _cmbAntennaModel.Validating += new CancelEventHandler(_cmbAntennaModel_Validating);
            // 
            // _lblSiteNumber
            // 
            _lblSiteNumber.Location = new Point(3, 32);
            _lblSiteNumber.Name = "_lblSiteNumber";
            _lblSiteNumber.Size = new Size(110, 16);
            _lblSiteNumber.TabIndex = 9;
            _lblSiteNumber.Text = "Site number:";
            _lblSiteNumber.TextAlign = ContentAlignment.TopRight;
            // 
            // _lblSiteName
            // 
            _lblSiteName.Location = new Point(3, 6);
            _lblSiteName.Name = "_lblSiteName";
            _lblSiteName.Size = new Size(110, 16);
            _lblSiteName.TabIndex = 7;
            _lblSiteName.Text = "Site name:";
            _lblSiteName.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtSiteName
            // 
            _txtSiteName.Location = new Point(120, 3);
            _txtSiteName.MaxLength = 32;
            _txtSiteName.Name = "_txtSiteName";
            _txtSiteName.Size = new Size(95, 20);
            _txtSiteName.TabIndex = 8;
            _txtSiteName.Tag = "siteName";
            // 
            // _txtAntennaNumber
            // 
            _txtAntennaNumber.Location = new Point(338, 3);
            _txtAntennaNumber.MaxLength = 16;
            _txtAntennaNumber.Name = "_txtAntennaNumber";
            _txtAntennaNumber.Size = new Size(95, 20);
            _txtAntennaNumber.TabIndex = 12;
            _txtAntennaNumber.Tag = "antNumber";
            // 
            // _lblAntennaNumber
            // 
            _lblAntennaNumber.Location = new Point(221, 6);
            _lblAntennaNumber.Name = "_lblAntennaNumber";
            _lblAntennaNumber.Size = new Size(110, 16);
            _lblAntennaNumber.TabIndex = 11;
            _lblAntennaNumber.Text = "Antenna number:";
            _lblAntennaNumber.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtSiteNumber
            // 
            _txtSiteNumber.Location = new Point(120, 29);
            _txtSiteNumber.MaxLength = 8;
            _txtSiteNumber.Name = "_txtSiteNumber";
            _txtSiteNumber.Size = new Size(95, 20);
            _txtSiteNumber.TabIndex = 10;
            _txtSiteNumber.Tag = "siteNumber";
            // 
            // _lblAntennaHeight
            // 
            _lblAntennaHeight.Location = new Point(221, 32);
            _lblAntennaHeight.Name = "_lblAntennaHeight";
            _lblAntennaHeight.Size = new Size(110, 16);
            _lblAntennaHeight.TabIndex = 13;
            _lblAntennaHeight.Text = "Antenna height:";
            _lblAntennaHeight.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtAntennaHeight
            // 
            _txtAntennaHeight.Location = new Point(338, 28);
            _txtAntennaHeight.MaxLength = 9;
            _txtAntennaHeight.Name = "_txtAntennaHeight";
            _txtAntennaHeight.Size = new Size(95, 20);
            _txtAntennaHeight.TabIndex = 14;
            _txtAntennaHeight.Tag = "antHeight";
            _txtAntennaHeight.Validating += new CancelEventHandler(_txtAntennaHeight_Validating);
            // 
            // _lblAntennaModel
            // 
            _lblAntennaModel.Location = new Point(221, 57);
            _lblAntennaModel.Name = "_lblAntennaModel";
            _lblAntennaModel.Size = new Size(110, 16);
            _lblAntennaModel.TabIndex = 15;
            _lblAntennaModel.Text = "Antenna model:";
            _lblAntennaModel.TextAlign = ContentAlignment.TopRight;
            // 
            // _glStartupOptions
            // 
            _glStartupOptions.Controls.Add(_cbAutoLogSite);
            _glStartupOptions.Location = new Point(4, 4);
            _glStartupOptions.Name = "_glStartupOptions";
            _glStartupOptions.Size = new Size(508, 45);
            _glStartupOptions.TabIndex = 0;
            _glStartupOptions.TabStop = false;
            _glStartupOptions.Text = "Startup Options";
            // 
            // _cbAutoLogSite
            // 
            _cbAutoLogSite.AutoSize = true;
            _cbAutoLogSite.Location = new Point(6, 19);
            _cbAutoLogSite.Name = "_cbAutoLogSite";
            _cbAutoLogSite.Size = new Size(174, 17);
            _cbAutoLogSite.TabIndex = 0;
            _cbAutoLogSite.Tag = "survey";
            _cbAutoLogSite.Text = "Automatically log site on startup";
            _cbAutoLogSite.UseVisualStyleBackColor = true;
            // 
            // _tpInterface
            // 
            _tpInterface.Controls.Add(_panelInterface);
            _tpInterface.Location = new Point(4, 22);
            _tpInterface.Name = "_tpInterface";
            _tpInterface.Padding = new Padding(3);
            _tpInterface.Size = new Size(519, 326);
            _tpInterface.TabIndex = 3;
            _tpInterface.Text = "Interface";
            _tpInterface.UseVisualStyleBackColor = true;
            // 
            // _panelInterface
            // 
            _panelInterface.Controls.Add(_glDGPSSettings);
            _panelInterface.Controls.Add(_glInterfaceSettings);
            _panelInterface.Location = new Point(2, 2);
            _panelInterface.Name = "_panelInterface";
            _panelInterface.Size = new Size(515, 323);
            _panelInterface.TabIndex = 3;
            // 
            // _glDGPSSettings
            // 
            _glDGPSSettings.Controls.Add(_lblDGPSTxId);
            _glDGPSSettings.Controls.Add(_txtDGPSTxId);
            _glDGPSSettings.Location = new Point(4, 194);
            _glDGPSSettings.Name = "_glDGPSSettings";
            _glDGPSSettings.Size = new Size(508, 60);
            _glDGPSSettings.TabIndex = 1;
            _glDGPSSettings.TabStop = false;
            _glDGPSSettings.Text = "DGPS Settings";
            // 
            // _lblDGPSTxId
            // 
            _lblDGPSTxId.Location = new Point(0, 29);
            _lblDGPSTxId.Name = "_lblDGPSTxId";
            _lblDGPSTxId.Size = new Size(127, 16);
            _lblDGPSTxId.TabIndex = 13;
            _lblDGPSTxId.Text = "DGPS TX ID:";
            _lblDGPSTxId.TextAlign = ContentAlignment.TopRight;
            // 
            // _txtDGPSTxId
            // 
            _txtDGPSTxId.Location = new Point(133, 25);
            _txtDGPSTxId.MaxLength = 4;
            _txtDGPSTxId.Name = "_txtDGPSTxId";
            _txtDGPSTxId.Size = new Size(97, 20);
            _txtDGPSTxId.TabIndex = 14;
            _txtDGPSTxId.Tag = "dgpsTxID";
            _txtDGPSTxId.Validating += new CancelEventHandler(_txtDGPSTxId_Validating);
            // 
            // _glInterfaceSettings
            // 
            _glInterfaceSettings.Controls.Add(_btnInterfacesRemoveAll);
            _glInterfaceSettings.Controls.Add(_dgvInterfaces);
            _glInterfaceSettings.Controls.Add(_btnInterfacesAddDefaults);
            _glInterfaceSettings.Location = new Point(4, 4);
            _glInterfaceSettings.Name = "_glInterfaceSettings";
            _glInterfaceSettings.Size = new Size(508, 184);
            _glInterfaceSettings.TabIndex = 0;
            _glInterfaceSettings.TabStop = false;
            _glInterfaceSettings.Text = "Interface Settings";
            // 
            // _btnInterfacesRemoveAll
            // 
            _btnInterfacesRemoveAll.Location = new Point(318, 155);
            _btnInterfacesRemoveAll.Name = "_btnInterfacesRemoveAll";
            _btnInterfacesRemoveAll.Size = new Size(110, 23);
            _btnInterfacesRemoveAll.TabIndex = 9;
            _btnInterfacesRemoveAll.Tag = "_btnInterfacesRemoveAll";
            _btnInterfacesRemoveAll.Text = "Remove All";
            _btnInterfacesRemoveAll.UseVisualStyleBackColor = true;
            _btnInterfacesRemoveAll.Click += new EventHandler(_btnInterfacesRemoveAll_Click);
            // 
            // _dgvInterfaces
            // 
            _dgvInterfaces.AllowUserToAddRows = false;
            _dgvInterfaces.AllowUserToDeleteRows = false;
            _dgvInterfaces.AllowUserToResizeRows = false;
            _dgvInterfaces.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dgvInterfaces.BorderStyle = BorderStyle.Fixed3D;
            _dgvInterfaces.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgvInterfaces.Columns.AddRange(new DataGridViewColumn[] {
                interfaceName,
                interfaceTransmitter,
                interfaceReceiver});
            _dgvInterfaces.EditMode = DataGridViewEditMode.EditOnEnter;
            _dgvInterfaces.Location = new Point(80, 19);
            _dgvInterfaces.MultiSelect = false;
            _dgvInterfaces.Name = "_dgvInterfaces";
            _dgvInterfaces.RowHeadersVisible = false;
            _dgvInterfaces.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvInterfaces.Size = new Size(348, 130);
            _dgvInterfaces.TabIndex = 7;
            _dgvInterfaces.CellEndEdit += new DataGridViewCellEventHandler(_dgvInterfaces_CellEndEdit);
            _dgvInterfaces.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(_dgvInterfaces_EditingControlShowing);
            _dgvInterfaces.CurrentCellChanged += new EventHandler(_dgvInterfaces_CurrentCellChanged);
            _dgvInterfaces.DataError += new DataGridViewDataErrorEventHandler(_dgvInterfaces_DataError);
            // 
            // interfaceName
            // 
            interfaceName.DataPropertyName = "name";
            interfaceNameCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            interfaceName.DefaultCellStyle = interfaceNameCellStyle;
            interfaceName.HeaderText = "Interface";
            interfaceName.MinimumWidth = 110;
            interfaceName.Name = "interfaceName";
            interfaceName.ReadOnly = true;
            // 
            // interfaceTransmitter
            // 
            interfaceTransmitter.DataPropertyName = "transmitter";
            interfaceTransmitter.DisplayStyleForCurrentCellOnly = true;
            interfaceTransmitter.HeaderText = "Transmitter";
            interfaceTransmitter.Items.AddRange(new object[] {
                "NONE",
                "WELTEREX",
                "RTCM",
                "RTCA",
                "CMR",
                "IMU",
                "RTCMNOCR",
                "CDGPS",
                "TCOM1",
                "TCOM2",
                "TCOM3",
                "TAUX",
                "RTCMV3",
                "WELTEREXBINARY",
                "GENERIC"});
            interfaceTransmitter.MinimumWidth = 110;
            interfaceTransmitter.Name = "interfaceTransmitter";
            interfaceTransmitter.Resizable = DataGridViewTriState.True;
            interfaceTransmitter.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // interfaceReceiver
            // 
            interfaceReceiver.DataPropertyName = "receiver";
            interfaceReceiver.DisplayStyleForCurrentCellOnly = true;
            interfaceReceiver.HeaderText = "Receiver";
            interfaceReceiver.Items.AddRange(new object[] {
                "NONE",
                "WELTEREX",
                "RTCM",
                "RTCA",
                "CMR",
                "IMU",
                "RTCMNOCR",
                "CDGPS",
                "TCOM1",
                "TCOM2",
                "TCOM3",
                "TAUX",
                "RTCMV3",
                "WELTEREXBINARY",
                "GENERIC"});
            interfaceReceiver.MinimumWidth = 110;
            interfaceReceiver.Name = "interfaceReceiver";
            // 
            // _btnInterfacesAddDefaults
            // 
            _btnInterfacesAddDefaults.Location = new Point(202, 155);
            _btnInterfacesAddDefaults.Name = "_btnInterfacesAddDefaults";
            _btnInterfacesAddDefaults.Size = new Size(110, 23);
            _btnInterfacesAddDefaults.TabIndex = 8;
            _btnInterfacesAddDefaults.Tag = "_btnInterfacesAddDefaults";
            _btnInterfacesAddDefaults.Text = "Add Defaults";
            _btnInterfacesAddDefaults.UseVisualStyleBackColor = true;
            _btnInterfacesAddDefaults.Click += new EventHandler(_btnInterfacesAddDefaults_Click);
            // 
            // _tpComPorts
            // 
            _tpComPorts.Controls.Add(_panelComPorts);
            _tpComPorts.Location = new Point(4, 22);
            _tpComPorts.Name = "_tpComPorts";
            _tpComPorts.Padding = new Padding(3);
            _tpComPorts.Size = new Size(519, 326);
            _tpComPorts.TabIndex = 4;
            _tpComPorts.Text = "COM Ports";
            _tpComPorts.UseVisualStyleBackColor = true;
            // 
            // _panelComPorts
            // 
            _panelComPorts.Controls.Add(_glPortSettings);
            _panelComPorts.Location = new Point(2, 2);
            _panelComPorts.Name = "_panelComPorts";
            _panelComPorts.Size = new Size(512, 323);
            _panelComPorts.TabIndex = 4;
            // 
            // _glPortSettings
            // 
            _glPortSettings.Controls.Add(_btnPortsRemoveAll);
            _glPortSettings.Controls.Add(_btnPortsAddDefaults);
            _glPortSettings.Controls.Add(_dgvPorts);
            _glPortSettings.Location = new Point(4, 4);
            _glPortSettings.Name = "_glPortSettings";
            _glPortSettings.Size = new Size(505, 314);
            _glPortSettings.TabIndex = 0;
            _glPortSettings.TabStop = false;
            _glPortSettings.Text = "Port Settings";
            // 
            // _btnPortsRemoveAll
            // 
            _btnPortsRemoveAll.Location = new Point(396, 167);
            _btnPortsRemoveAll.Name = "_btnPortsRemoveAll";
            _btnPortsRemoveAll.Size = new Size(109, 23);
            _btnPortsRemoveAll.TabIndex = 22;
            _btnPortsRemoveAll.Tag = "_btnPortsRemoveAll";
            _btnPortsRemoveAll.Text = "Remove All";
            _btnPortsRemoveAll.UseVisualStyleBackColor = true;
            _btnPortsRemoveAll.Click += new EventHandler(_btnPortsRemoveAll_Click);
            // 
            // _btnPortsAddDefaults
            // 
            _btnPortsAddDefaults.Location = new Point(281, 167);
            _btnPortsAddDefaults.Name = "_btnPortsAddDefaults";
            _btnPortsAddDefaults.Size = new Size(109, 23);
            _btnPortsAddDefaults.TabIndex = 21;
            _btnPortsAddDefaults.Tag = "_btnPortsAddDefaults";
            _btnPortsAddDefaults.Text = "Add Defaults";
            _btnPortsAddDefaults.UseVisualStyleBackColor = true;
            _btnPortsAddDefaults.Click += new EventHandler(_btnPortsAddDefaults_Click);
            // 
            // _dgvPorts
            // 
            _dgvPorts.AllowUserToAddRows = false;
            _dgvPorts.AllowUserToDeleteRows = false;
            _dgvPorts.AllowUserToResizeRows = false;
            _dgvPorts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dgvPorts.BorderStyle = BorderStyle.Fixed3D;
            _dgvPorts.ColumnHeadersHeight = 30;
            _dgvPorts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgvPorts.Columns.AddRange(new DataGridViewColumn[] {
                portName,
                portPowered,
                portSpeed,
                portParity,
                portDataBits,
                portStopBits,
                portHandshake,
                portEcho,
                portBreak});
            _dgvPorts.EditMode = DataGridViewEditMode.EditOnEnter;
            _dgvPorts.Location = new Point(0, 19);
            _dgvPorts.MultiSelect = false;
            _dgvPorts.Name = "_dgvPorts";
            _dgvPorts.RowHeadersVisible = false;
            _dgvPorts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvPorts.Size = new Size(505, 142);
            _dgvPorts.TabIndex = 20;
            _dgvPorts.DataError += new DataGridViewDataErrorEventHandler(_dgvPorts_DataError);
            // 
            // portName
            // 
            portNameCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            portName.DefaultCellStyle = portNameCellStyle;
            portName.FillWeight = 82.21158F;
            portName.HeaderText = "Port";
            portName.Name = "portName";
            portName.ReadOnly = true;
            // 
            // portPowered
            // 
            portPowered.DisplayStyleForCurrentCellOnly = true;
            portPowered.FillWeight = 173.7574F;
            portPowered.HeaderText = "Powered";
            portPowered.Items.AddRange(new object[] {
                "DEFAULT",
                "ON",
                "OFF"});
            portPowered.Name = "portPowered";
            portPowered.Resizable = DataGridViewTriState.True;
            // 
            // portSpeed
            // 
            portSpeed.DataPropertyName = "speed";
            portSpeed.DisplayStyleForCurrentCellOnly = true;
            portSpeed.FillWeight = 150.7614F;
            portSpeed.HeaderText = "Speed";
            portSpeed.Items.AddRange(new object[] {
                "DEFAULT",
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
            portSpeed.Name = "portSpeed";
            portSpeed.Resizable = DataGridViewTriState.True;
            // 
            // portParity
            // 
            portParity.DataPropertyName = "parity";
            portParity.DisplayStyleForCurrentCellOnly = true;
            portParity.FillWeight = 82.21158F;
            portParity.HeaderText = "Parity";
            portParity.Items.AddRange(new object[] {
                "NONE",
                "EVEN",
                "ODD"});
            portParity.Name = "portParity";
            // 
            // portDataBits
            // 
            portDataBits.DataPropertyName = "dataBits";
            portDataBits.DisplayStyleForCurrentCellOnly = true;
            portDataBits.FillWeight = 82.21158F;
            portDataBits.HeaderText = "Data Bits";
            portDataBits.Items.AddRange(new object[] {
                "7",
                "8"});
            portDataBits.Name = "portDataBits";
            // 
            // portStopBits
            // 
            portStopBits.DataPropertyName = "stopBits";
            portStopBits.DisplayStyleForCurrentCellOnly = true;
            portStopBits.FillWeight = 82.21158F;
            portStopBits.HeaderText = "Stop Bits";
            portStopBits.Items.AddRange(new object[] {
                "1",
                "2"});
            portStopBits.Name = "portStopBits";
            // 
            // portHandshake
            // 
            portHandshake.DataPropertyName = "handshake";
            portHandshake.DisplayStyleForCurrentCellOnly = true;
            portHandshake.FillWeight = 82.21158F;
            portHandshake.HeaderText = "Handshake";
            portHandshake.Items.AddRange(new object[] {
                "NONE",
                "XON/XOFF",
                "CTS/RTS"});
            portHandshake.Name = "portHandshake";
            // 
            // portEcho
            // 
            portEcho.DataPropertyName = "echo";
            portEcho.DisplayStyleForCurrentCellOnly = true;
            portEcho.FillWeight = 82.21158F;
            portEcho.HeaderText = "Echo";
            portEcho.Items.AddRange(new object[] {
                "OFF",
                "ON"});
            portEcho.Name = "portEcho";
            // 
            // portBreak
            // 
            portBreak.DataPropertyName = "break";
            portBreak.DisplayStyleForCurrentCellOnly = true;
            portBreak.FillWeight = 82.21158F;
            portBreak.HeaderText = "Break";
            portBreak.Items.AddRange(new object[] {
                "OFF",
                "ON"});
            portBreak.Name = "portBreak";
            // 
            // SingleGroupControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tcGroups);
            Name = "SingleGroupControl";
            Size = new Size(557, 376);
            _tcGroups.ResumeLayout(false);
            _tpLogs.ResumeLayout(false);
            _panelLogs.ResumeLayout(false);
            _panelLogDetails.ResumeLayout(false);
            ((ISupportInitialize)_dgvLogs).EndInit();
            _tpPosition.ResumeLayout(false);
            _panelPosition.ResumeLayout(false);
            _glPositionInformation.ResumeLayout(false);
            _glPositionInformation.PerformLayout();
            _panelFixedAveragePos.ResumeLayout(false);
            _panelFixedAveragePos.PerformLayout();
            _panelFixedKnownPos.ResumeLayout(false);
            _panelFixedKnownPos.PerformLayout();
            _tpSite.ResumeLayout(false);
            _panelSite.ResumeLayout(false);
            _glSiteRestrictions.ResumeLayout(false);
            _glSiteRestrictions.PerformLayout();
            _glSiteInformation.ResumeLayout(false);
            _glSiteInformation.PerformLayout();
            _panelSiteInfo.ResumeLayout(false);
            _panelSiteInfo.PerformLayout();
            _glStartupOptions.ResumeLayout(false);
            _glStartupOptions.PerformLayout();
            _tpInterface.ResumeLayout(false);
            _panelInterface.ResumeLayout(false);
            _glDGPSSettings.ResumeLayout(false);
            _glDGPSSettings.PerformLayout();
            _glInterfaceSettings.ResumeLayout(false);
            ((ISupportInitialize)_dgvInterfaces).EndInit();
            _tpComPorts.ResumeLayout(false);
            _panelComPorts.ResumeLayout(false);
            _glPortSettings.ResumeLayout(false);
            ((ISupportInitialize)_dgvPorts).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
