namespace DRASAFEN.Dialogs.Options {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class localization {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal localization() {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DRASAFEN.Dialogs.Options.localization", typeof(localization).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Config.
        /// </summary>
        internal static string _btnAddConfig {
            get {
                return ResourceManager.GetString("_btnAddConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Group.
        /// </summary>
        internal static string _btnAddGroup {
            get {
                return ResourceManager.GetString("_btnAddGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string _btnAddLog {
            get {
                return ResourceManager.GetString("_btnAddLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ...
        /// </summary>
        internal static string _btnBrowseLogFile {
            get {
                return ResourceManager.GetString("_btnBrowseLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ....
        /// </summary>
        internal static string _btnBrowsePlaybackFile {
            get {
                return ResourceManager.GetString("_btnBrowsePlaybackFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Cancel.
        /// </summary>
        internal static string _btnCancel {
            get {
                return ResourceManager.GetString("_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DRASAFEN Configuration copied to the clipboard.
        /// </summary>
        internal static string _btnCopyClipboard {
            get {
                return ResourceManager.GetString("_btnCopyClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Config.
        /// </summary>
        internal static string _btnDuplicateConfig {
            get {
                return ResourceManager.GetString("_btnDuplicateConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Group.
        /// </summary>
        internal static string _btnDuplicateGroup {
            get {
                return ResourceManager.GetString("_btnDuplicateGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string _btnOK {
            get {
                return ResourceManager.GetString("_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use these ports on startup.
        /// </summary>
        internal static string _btnPortsAddDefaults {
            get {
                return ResourceManager.GetString("_btnPortsAddDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not use any ports.
        /// </summary>
        internal static string _btnPortsRemoveAll {
            get {
                return ResourceManager.GetString("_btnPortsRemoveAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Config.
        /// </summary>
        internal static string _btnRemoveConfig {
            get {
                return ResourceManager.GetString("_btnRemoveConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Group.
        /// </summary>
        internal static string _btnRemoveGroup {
            get {
                return ResourceManager.GetString("_btnRemoveGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        internal static string _btnRemoveLog {
            get {
                return ResourceManager.GetString("_btnRemoveLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load workspace at startup.
        /// </summary>
        internal static string _cbAutoLoadWorkspace {
            get {
                return ResourceManager.GetString("_cbAutoLoadWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Site Information.
        /// </summary>
        internal static string _cbAutoLogSite {
            get {
                return ResourceManager.GetString("_cbAutoLogSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable workspace auto-saving.
        /// </summary>
        internal static string _cbAutoSaveWorkspace {
            get {
                return ResourceManager.GetString("_cbAutoSaveWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Configuration Toolbar.
        /// </summary>
        internal static string _cbConfigToolbar {
            get {
                return ResourceManager.GetString("_cbConfigToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Device Toolbar.
        /// </summary>
        internal static string _cbDeviceToolbar {
            get {
                return ResourceManager.GetString("_cbDeviceToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include current site information in group file.
        /// </summary>
        internal static string _cbGroupIncludeSiteInfo {
            get {
                return ResourceManager.GetString("_cbGroupIncludeSiteInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Hardware Handshaking.
        /// </summary>
        internal static string _cbHardwareHandshaking {
            get {
                return ResourceManager.GetString("_cbHardwareHandshaking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Site Information.
        /// </summary>
        internal static string _cbIncludeSiteInfo {
            get {
                return ResourceManager.GetString("_cbIncludeSiteInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop logging at maximum size.
        /// </summary>
        internal static string _cbLoggingMaxFileSizeState {
            get {
                return ResourceManager.GetString("_cbLoggingMaxFileSizeState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically start logging when the receiver connects.
        /// </summary>
        internal static string _cbLoggingStartState {
            get {
                return ResourceManager.GetString("_cbLoggingStartState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically stop logging when a stop command is received.
        /// </summary>
        internal static string _cbLoggingStopState {
            get {
                return ResourceManager.GetString("_cbLoggingStopState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loop File Playback.
        /// </summary>
        internal static string _cbLoopPlayback {
            get {
                return ResourceManager.GetString("_cbLoopPlayback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passively monitor activity on this logging interface. No messages will be sent. This option is always enabled for a playback file..
        /// </summary>
        internal static string _cbPassive {
            get {
                return ResourceManager.GetString("_cbPassive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prevent DorraRel data rate from changing. Log files can contain extra data in this mode..
        /// </summary>
        internal static string _cbReadOnly {
            get {
                return ResourceManager.GetString("_cbReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update log file definitions.
        /// </summary>
        internal static string _cbUpdateLogDefinitions {
            get {
                return ResourceManager.GetString("_cbUpdateLogDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Velocity Noise Filtering.
        /// </summary>
        internal static string _cbVelocityNoiseFilteringState {
            get {
                return ResourceManager.GetString("_cbVelocityNoiseFilteringState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Window Toolbar.
        /// </summary>
        internal static string _cbWindowToolbar {
            get {
                return ResourceManager.GetString("_cbWindowToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable OpenGL hardware acceleration.
        /// </summary>
        internal static string _chUseOpenGL {
            get {
                return ResourceManager.GetString("_chUseOpenGL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use DorraRel streaming commands.
        /// </summary>
        internal static string _cmbDeviceTypeItem0 {
            get {
                return ResourceManager.GetString("_cmbDeviceTypeItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically detect receiver interface type.
        /// </summary>
        internal static string _cmbDeviceTypeItem1 {
            get {
                return ResourceManager.GetString("_cmbDeviceTypeItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use PVT and Raw Data streaming commands.
        /// </summary>
        internal static string _cmbDeviceTypeItem2 {
            get {
                return ResourceManager.GetString("_cmbDeviceTypeItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Client.
        /// </summary>
        internal static string _cmbIPProtocol0 {
            get {
                return ResourceManager.GetString("_cmbIPProtocol0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Server.
        /// </summary>
        internal static string _cmbIPProtocol1 {
            get {
                return ResourceManager.GetString("_cmbIPProtocol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use this client connection.
        /// </summary>
        internal static string _cmbIPProtocolTypeItem0 {
            get {
                return ResourceManager.GetString("_cmbIPProtocolTypeItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use any client connection.
        /// </summary>
        internal static string _cmbIPProtocolTypeItem1 {
            get {
                return ResourceManager.GetString("_cmbIPProtocolTypeItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        internal static string _cmbLanguageItem0 {
            get {
                return ResourceManager.GetString("_cmbLanguageItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Español (beta).
        /// </summary>
        internal static string _cmbLanguageItem1 {
            get {
                return ResourceManager.GetString("_cmbLanguageItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Português (beta).
        /// </summary>
        internal static string _cmbLanguageItem2 {
            get {
                return ResourceManager.GetString("_cmbLanguageItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feet.
        /// </summary>
        internal static string _cmbUnitsDistanceItem0 {
            get {
                return ResourceManager.GetString("_cmbUnitsDistanceItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meters.
        /// </summary>
        internal static string _cmbUnitsDistanceItem1 {
            get {
                return ResourceManager.GetString("_cmbUnitsDistanceItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically Switch the System of Units.
        /// </summary>
        internal static string _cmbUnitsDistanceItem2 {
            get {
                return ResourceManager.GetString("_cmbUnitsDistanceItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ellipsoid Height.
        /// </summary>
        internal static string _cmbUnitsHeightItem0 {
            get {
                return ResourceManager.GetString("_cmbUnitsHeightItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSL Height.
        /// </summary>
        internal static string _cmbUnitsHeightItem1 {
            get {
                return ResourceManager.GetString("_cmbUnitsHeightItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal and vertical.
        /// </summary>
        internal static string _cmbUnitsManualZUPTItem0 {
            get {
                return ResourceManager.GetString("_cmbUnitsManualZUPTItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal only.
        /// </summary>
        internal static string _cmbUnitsManualZUPTItem1 {
            get {
                return ResourceManager.GetString("_cmbUnitsManualZUPTItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display lat/long degrees.
        /// </summary>
        internal static string _cmbUnitsPositionItem0 {
            get {
                return ResourceManager.GetString("_cmbUnitsPositionItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show lat/long as UTM / UPS.
        /// </summary>
        internal static string _cmbUnitsPositionItem1 {
            get {
                return ResourceManager.GetString("_cmbUnitsPositionItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meters per second.
        /// </summary>
        internal static string _cmbUnitsVelocityItem0 {
            get {
                return ResourceManager.GetString("_cmbUnitsVelocityItem0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles per hour.
        /// </summary>
        internal static string _cmbUnitsVelocityItem1 {
            get {
                return ResourceManager.GetString("_cmbUnitsVelocityItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string _dgvInterfacesCol0 {
            get {
                return ResourceManager.GetString("_dgvInterfacesCol0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud.
        /// </summary>
        internal static string _dgvInterfacesCol1 {
            get {
                return ResourceManager.GetString("_dgvInterfacesCol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout.
        /// </summary>
        internal static string _dgvInterfacesCol2 {
            get {
                return ResourceManager.GetString("_dgvInterfacesCol2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string _dgvLogsCol0 {
            get {
                return ResourceManager.GetString("_dgvLogsCol0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period.
        /// </summary>
        internal static string _dgvLogsCol1 {
            get {
                return ResourceManager.GetString("_dgvLogsCol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        internal static string _dgvLogsCol2 {
            get {
                return ResourceManager.GetString("_dgvLogsCol2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger.
        /// </summary>
        internal static string _dgvLogsCol3 {
            get {
                return ResourceManager.GetString("_dgvLogsCol3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string _dgvLogsCol4 {
            get {
                return ResourceManager.GetString("_dgvLogsCol4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        internal static string _dgvLogsCol5 {
            get {
                return ResourceManager.GetString("_dgvLogsCol5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string _dgvPortsCol0 {
            get {
                return ResourceManager.GetString("_dgvPortsCol0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud.
        /// </summary>
        internal static string _dgvPortsCol1 {
            get {
                return ResourceManager.GetString("_dgvPortsCol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout.
        /// </summary>
        internal static string _dgvPortsCol2 {
            get {
                return ResourceManager.GetString("_dgvPortsCol2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol3 {
            get {
                return ResourceManager.GetString("_dgvPortsCol3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol4 {
            get {
                return ResourceManager.GetString("_dgvPortsCol4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol5 {
            get {
                return ResourceManager.GetString("_dgvPortsCol5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol6 {
            get {
                return ResourceManager.GetString("_dgvPortsCol6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol7 {
            get {
                return ResourceManager.GetString("_dgvPortsCol7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        internal static string _dgvPortsCol8 {
            get {
                return ResourceManager.GetString("_dgvPortsCol8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string _glDeviceType {
            get {
                return ResourceManager.GetString("_glDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGPS Settings.
        /// </summary>
        internal static string _glDGPSSettings {
            get {
                return ResourceManager.GetString("_glDGPSSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Settings.
        /// </summary>
        internal static string _glFileSettings {
            get {
                return ResourceManager.GetString("_glFileSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interface Settings.
        /// </summary>
        internal static string _glInterfaceSettings {
            get {
                return ResourceManager.GetString("_glInterfaceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string _glLanguage {
            get {
                return ResourceManager.GetString("_glLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log File.
        /// </summary>
        internal static string _glLogFile {
            get {
                return ResourceManager.GetString("_glLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum file size.
        /// </summary>
        internal static string _glMaximumFileSize {
            get {
                return ResourceManager.GetString("_glMaximumFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Settings.
        /// </summary>
        internal static string _glNetworkSettings {
            get {
                return ResourceManager.GetString("_glNetworkSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Ports.
        /// </summary>
        internal static string _glPortSettings {
            get {
                return ResourceManager.GetString("_glPortSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string _glPositionInformation {
            get {
                return ResourceManager.GetString("_glPositionInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Settings.
        /// </summary>
        internal static string _glSerialSettings {
            get {
                return ResourceManager.GetString("_glSerialSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        internal static string _glShow {
            get {
                return ResourceManager.GetString("_glShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Info.
        /// </summary>
        internal static string _glSiteInformation {
            get {
                return ResourceManager.GetString("_glSiteInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restrictions.
        /// </summary>
        internal static string _glSiteRestrictions {
            get {
                return ResourceManager.GetString("_glSiteRestrictions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Windowing.
        /// </summary>
        internal static string _glTimeWindowing {
            get {
                return ResourceManager.GetString("_glTimeWindowing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Units.
        /// </summary>
        internal static string _glUnits {
            get {
                return ResourceManager.GetString("_glUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity and Acceleration Noise Filtering.
        /// </summary>
        internal static string _glVelocityNoiseFiltering {
            get {
                return ResourceManager.GetString("_glVelocityNoiseFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Workspace.
        /// </summary>
        internal static string _glWorkspace {
            get {
                return ResourceManager.GetString("_glWorkspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antenna Height:.
        /// </summary>
        internal static string _lblAntennaHeight {
            get {
                return ResourceManager.GetString("_lblAntennaHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antenna Model:.
        /// </summary>
        internal static string _lblAntennaModel {
            get {
                return ResourceManager.GetString("_lblAntennaModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antenna Number:.
        /// </summary>
        internal static string _lblAntennaNumber {
            get {
                return ResourceManager.GetString("_lblAntennaNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baud Rate.
        /// </summary>
        internal static string _lblBaudRate {
            get {
                return ResourceManager.GetString("_lblBaudRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current language:.
        /// </summary>
        internal static string _lblCurrentLanguage {
            get {
                return ResourceManager.GetString("_lblCurrentLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGPS Tx ID:.
        /// </summary>
        internal static string _lblDGPSTxId {
            get {
                return ResourceManager.GetString("_lblDGPSTxId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevation Mask:.
        /// </summary>
        internal static string _lblElevationMask {
            get {
                return ResourceManager.GetString("_lblElevationMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File:.
        /// </summary>
        internal static string _lblFile {
            get {
                return ResourceManager.GetString("_lblFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups in the selected file: .
        /// </summary>
        internal static string _lblGroups {
            get {
                return ResourceManager.GetString("_lblGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address:.
        /// </summary>
        internal static string _lblIPAddress {
            get {
                return ResourceManager.GetString("_lblIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Port:.
        /// </summary>
        internal static string _lblIPPort {
            get {
                return ResourceManager.GetString("_lblIPPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol:.
        /// </summary>
        internal static string _lblIPProtocol {
            get {
                return ResourceManager.GetString("_lblIPProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category:.
        /// </summary>
        internal static string _lblLogCategory {
            get {
                return ResourceManager.GetString("_lblLogCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name:.
        /// </summary>
        internal static string _lblLogFile {
            get {
                return ResourceManager.GetString("_lblLogFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format Type:.
        /// </summary>
        internal static string _lblLogFormat {
            get {
                return ResourceManager.GetString("_lblLogFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Name:.
        /// </summary>
        internal static string _lblLogName {
            get {
                return ResourceManager.GetString("_lblLogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset (sec):.
        /// </summary>
        internal static string _lblLogOffset {
            get {
                return ResourceManager.GetString("_lblLogOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period (sec):.
        /// </summary>
        internal static string _lblLogPeriod {
            get {
                return ResourceManager.GetString("_lblLogPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port:.
        /// </summary>
        internal static string _lblLogPort {
            get {
                return ResourceManager.GetString("_lblLogPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger:.
        /// </summary>
        internal static string _lblLogTrigger {
            get {
                return ResourceManager.GetString("_lblLogTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (KB).
        /// </summary>
        internal static string _lblMaximumFileSizeKB {
            get {
                return ResourceManager.GetString("_lblMaximumFileSizeKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Message Spacing (0 = off):.
        /// </summary>
        internal static string _lblMaxMessageSpacing {
            get {
                return ResourceManager.GetString("_lblMaxMessageSpacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Seconds).
        /// </summary>
        internal static string _lblMaxMessageSpacingSeconds {
            get {
                return ResourceManager.GetString("_lblMaxMessageSpacingSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Satellites:.
        /// </summary>
        internal static string _lblMinimumSatellites {
            get {
                return ResourceManager.GetString("_lblMinimumSatellites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL hardware acceleration is currently disabled..
        /// </summary>
        internal static string _lblOpenGLDiagnostic {
            get {
                return ResourceManager.GetString("_lblOpenGLDiagnostic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The application receives OpenGL hardware acceleration. It improves graphics performance, particularly on the Site, Position, and Velocity Windows..
        /// </summary>
        internal static string _lblOpenGLNotice {
            get {
                return ResourceManager.GetString("_lblOpenGLNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC Port:.
        /// </summary>
        internal static string _lblPCPort {
            get {
                return ResourceManager.GetString("_lblPCPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Speed:.
        /// </summary>
        internal static string _lblPlaybackSpeed {
            get {
                return ResourceManager.GetString("_lblPlaybackSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % (0=Infinity).
        /// </summary>
        internal static string _lblPlaybackSpeedPercentage {
            get {
                return ResourceManager.GetString("_lblPlaybackSpeedPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height (meters):.
        /// </summary>
        internal static string _lblPositionHeightMeters {
            get {
                return ResourceManager.GetString("_lblPositionHeightMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal (UPS Zone):.
        /// </summary>
        internal static string _lblPositionHorizontal {
            get {
                return ResourceManager.GetString("_lblPositionHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal (UTM coordinates):.
        /// </summary>
        internal static string _lblPositionHorizontalMeters {
            get {
                return ResourceManager.GetString("_lblPositionHorizontalMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitude:.
        /// </summary>
        internal static string _lblPositionLatitude {
            get {
                return ResourceManager.GetString("_lblPositionLatitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitude (degrees):.
        /// </summary>
        internal static string _lblPositionLatitudeDegrees {
            get {
                return ResourceManager.GetString("_lblPositionLatitudeDegrees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude:.
        /// </summary>
        internal static string _lblPositionLongitude {
            get {
                return ResourceManager.GetString("_lblPositionLongitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude (degrees):.
        /// </summary>
        internal static string _lblPositionLongitudeDegrees {
            get {
                return ResourceManager.GetString("_lblPositionLongitudeDegrees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MSL Height (meters):.
        /// </summary>
        internal static string _lblPositionMSLHeight {
            get {
                return ResourceManager.GetString("_lblPositionMSLHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time:.
        /// </summary>
        internal static string _lblPositionTime {
            get {
                return ResourceManager.GetString("_lblPositionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time (minutes):.
        /// </summary>
        internal static string _lblPositionTimeMinutes {
            get {
                return ResourceManager.GetString("_lblPositionTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical (UTM coordinates):.
        /// </summary>
        internal static string _lblPositionVertical {
            get {
                return ResourceManager.GetString("_lblPositionVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical (UPS Down/Up):.
        /// </summary>
        internal static string _lblPositionVerticalMeters {
            get {
                return ResourceManager.GetString("_lblPositionVerticalMeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        internal static string _lblSiteName {
            get {
                return ResourceManager.GetString("_lblSiteName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number:.
        /// </summary>
        internal static string _lblSiteNumber {
            get {
                return ResourceManager.GetString("_lblSiteNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type:.
        /// </summary>
        internal static string _lblType {
            get {
                return ResourceManager.GetString("_lblType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance:.
        /// </summary>
        internal static string _lblUnitsDistance {
            get {
                return ResourceManager.GetString("_lblUnitsDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height:.
        /// </summary>
        internal static string _lblUnitsHeight {
            get {
                return ResourceManager.GetString("_lblUnitsHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ManualZUPT:.
        /// </summary>
        internal static string _lblUnitsManualZUPT {
            get {
                return ResourceManager.GetString("_lblUnitsManualZUPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position:.
        /// </summary>
        internal static string _lblUnitsPosition {
            get {
                return ResourceManager.GetString("_lblUnitsPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity:.
        /// </summary>
        internal static string _lblUnitsVelocity {
            get {
                return ResourceManager.GetString("_lblUnitsVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Constant (ms):.
        /// </summary>
        internal static string _lblVelocityNoiseFilteringMS {
            get {
                return ResourceManager.GetString("_lblVelocityNoiseFilteringMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity and acceleration measurements are noise filtered..
        /// </summary>
        internal static string _lblVelocityValuesNote {
            get {
                return ResourceManager.GetString("_lblVelocityValuesNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed average position.
        /// </summary>
        internal static string _rbFixedAveragePosition {
            get {
                return ResourceManager.GetString("_rbFixedAveragePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed known position.
        /// </summary>
        internal static string _rbFixedKnownPosition {
            get {
                return ResourceManager.GetString("_rbFixedKnownPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No position information.
        /// </summary>
        internal static string _rbNoPositionInfo {
            get {
                return ResourceManager.GetString("_rbNoPositionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Port.
        /// </summary>
        internal static string _tpComPorts {
            get {
                return ResourceManager.GetString("_tpComPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Config.
        /// </summary>
        internal static string _tpConfigurations {
            get {
                return ResourceManager.GetString("_tpConfigurations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  General.
        /// </summary>
        internal static string _tpGeneral {
            get {
                return ResourceManager.GetString("_tpGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Graphics.
        /// </summary>
        internal static string _tpGraphics {
            get {
                return ResourceManager.GetString("_tpGraphics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Interface.
        /// </summary>
        internal static string _tpInterface {
            get {
                return ResourceManager.GetString("_tpInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Logging.
        /// </summary>
        internal static string _tpLogging {
            get {
                return ResourceManager.GetString("_tpLogging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Log.
        /// </summary>
        internal static string _tpLogs {
            get {
                return ResourceManager.GetString("_tpLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Position.
        /// </summary>
        internal static string _tpPosition {
            get {
                return ResourceManager.GetString("_tpPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Preferences.
        /// </summary>
        internal static string _tpPreferences {
            get {
                return ResourceManager.GetString("_tpPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Site.
        /// </summary>
        internal static string _tpSite {
            get {
                return ResourceManager.GetString("_tpSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Units.
        /// </summary>
        internal static string _tpUnits {
            get {
                return ResourceManager.GetString("_tpUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Windowing.
        /// </summary>
        internal static string _tpVelocityWindow {
            get {
                return ResourceManager.GetString("_tpVelocityWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No COM Port (Serial Port) has been defined in the Hardware Settings\rThis configuration will not be able to connect to any hardware..
        /// </summary>
        internal static string Exc_NoComPort_Message {
            get {
                return ResourceManager.GetString("Exc_NoComPort_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL Extensions: $$.
        /// </summary>
        internal static string GLExtensions {
            get {
                return ResourceManager.GetString("GLExtensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL OS pixel format: $$.
        /// </summary>
        internal static string GLOSPixelFormat {
            get {
                return ResourceManager.GetString("GLOSPixelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL pixel format count: $$.
        /// </summary>
        internal static string GLPixelFormatCount {
            get {
                return ResourceManager.GetString("GLPixelFormatCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL renderer: $$.
        /// </summary>
        internal static string GLRenderer {
            get {
                return ResourceManager.GetString("GLRenderer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL software pixel format: $$.
        /// </summary>
        internal static string GLSoftwarePixelFormat {
            get {
                return ResourceManager.GetString("GLSoftwarePixelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL vendor: $$.
        /// </summary>
        internal static string GLVendor {
            get {
                return ResourceManager.GetString("GLVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL version: $$.
        /// </summary>
        internal static string GLVersion {
            get {
                return ResourceManager.GetString("GLVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Group.
        /// </summary>
        internal static string GroupForm {
            get {
                return ResourceManager.GetString("GroupForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging Group Setup.
        /// </summary>
        internal static string GroupsForm {
            get {
                return ResourceManager.GetString("GroupsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration name is already taken..
        /// </summary>
        internal static string MB_ConfigurationAlreadyTaken_Message {
            get {
                return ResourceManager.GetString("MB_ConfigurationAlreadyTaken_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration name is already taken.
        /// </summary>
        internal static string MB_ConfigurationAlreadyTaken_Title {
            get {
                return ResourceManager.GetString("MB_ConfigurationAlreadyTaken_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configurations must include a name..
        /// </summary>
        internal static string MB_ConfigurationNotValid_Message {
            get {
                return ResourceManager.GetString("MB_ConfigurationNotValid_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration name invalid.
        /// </summary>
        internal static string MB_ConfigurationNotValid_Title {
            get {
                return ResourceManager.GetString("MB_ConfigurationNotValid_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port {0} has already been selected. At least this one serial port must be deselected to proceed..
        /// </summary>
        internal static string MB_DoubleEntry_Message {
            get {
                return ResourceManager.GetString("MB_DoubleEntry_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Port Selection.
        /// </summary>
        internal static string MB_DoubleEntry_Title {
            get {
                return ResourceManager.GetString("MB_DoubleEntry_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The End Time is greater then the Start Time..
        /// </summary>
        internal static string MB_EndTimeGreaterThanStartTime_Message {
            get {
                return ResourceManager.GetString("MB_EndTimeGreaterThanStartTime_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End time incorrect.
        /// </summary>
        internal static string MB_EndTimeGreaterThanStartTime_Title {
            get {
                return ResourceManager.GetString("MB_EndTimeGreaterThanStartTime_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The End Time is in the future. The End Time needs to be in the past..
        /// </summary>
        internal static string MB_EndTimeInFuture_Message {
            get {
                return ResourceManager.GetString("MB_EndTimeInFuture_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End time incorrect.
        /// </summary>
        internal static string MB_EndTimeInFuture_Title {
            get {
                return ResourceManager.GetString("MB_EndTimeInFuture_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File names must have a .gps extension..
        /// </summary>
        internal static string MB_FileMustHaveGPSExt_Message {
            get {
                return ResourceManager.GetString("MB_FileMustHaveGPSExt_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid File Name.
        /// </summary>
        internal static string MB_FileMustHaveGPSExt_Title {
            get {
                return ResourceManager.GetString("MB_FileMustHaveGPSExt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Logging Interface does not support fractional period settings {0} sec at selected baud rate {1} bits/second..
        /// </summary>
        internal static string MB_FractionalPeriods_Message {
            get {
                return ResourceManager.GetString("MB_FractionalPeriods_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fractional period sample recording.
        /// </summary>
        internal static string MB_FractionalPeriods_Title {
            get {
                return ResourceManager.GetString("MB_FractionalPeriods_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name is already taken..
        /// </summary>
        internal static string MB_GroupAlreadyTaken_Message {
            get {
                return ResourceManager.GetString("MB_GroupAlreadyTaken_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name is already taken.
        /// </summary>
        internal static string MB_GroupAlreadyTaken_Title {
            get {
                return ResourceManager.GetString("MB_GroupAlreadyTaken_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups must include a name..
        /// </summary>
        internal static string MB_GroupNotValid_Message {
            get {
                return ResourceManager.GetString("MB_GroupNotValid_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name invalid.
        /// </summary>
        internal static string MB_GroupNotValid_Title {
            get {
                return ResourceManager.GetString("MB_GroupNotValid_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antenna model name must be 20 or less characters in length..
        /// </summary>
        internal static string MB_InvalidANTMODEL_Message {
            get {
                return ResourceManager.GetString("MB_InvalidANTMODEL_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Antenna Model input.
        /// </summary>
        internal static string MB_InvalidANTMODEL_Title {
            get {
                return ResourceManager.GetString("MB_InvalidANTMODEL_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CMR Reference ID must be between 0 and 31..
        /// </summary>
        internal static string MB_InvalidCMRID_Message {
            get {
                return ResourceManager.GetString("MB_InvalidCMRID_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid CRMID Input.
        /// </summary>
        internal static string MB_InvalidCMRID_Title {
            get {
                return ResourceManager.GetString("MB_InvalidCMRID_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message file prefix contains invalid characters..
        /// </summary>
        internal static string MB_InvalidFileName_Message {
            get {
                return ResourceManager.GetString("MB_InvalidFileName_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid File Name.
        /// </summary>
        internal static string MB_InvalidFileName_Title {
            get {
                return ResourceManager.GetString("MB_InvalidFileName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTCA Reference ID must be between 0 and 31..
        /// </summary>
        internal static string MB_InvalidRTCAID_Message {
            get {
                return ResourceManager.GetString("MB_InvalidRTCAID_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid RTCAID Input.
        /// </summary>
        internal static string MB_InvalidRTCAID_Title {
            get {
                return ResourceManager.GetString("MB_InvalidRTCAID_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTCM Type ID must be between 1000 and 2047..
        /// </summary>
        internal static string MB_InvalidRTCMID_Message {
            get {
                return ResourceManager.GetString("MB_InvalidRTCMID_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid RTCMID Input.
        /// </summary>
        internal static string MB_InvalidRTCMID_Title {
            get {
                return ResourceManager.GetString("MB_InvalidRTCMID_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value entered was invalid..
        /// </summary>
        internal static string MB_InvalidValue_Message {
            get {
                return ResourceManager.GetString("MB_InvalidValue_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Input Value.
        /// </summary>
        internal static string MB_InvalidValue_Title {
            get {
                return ResourceManager.GetString("MB_InvalidValue_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid value and try again..
        /// </summary>
        internal static string MB_InvalidValue2ndpart_Msg {
            get {
                return ResourceManager.GetString("MB_InvalidValue2ndpart_Msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Logging Interface supports a maximum of 8 active log definitions..
        /// </summary>
        internal static string MB_MaxLogsAllowed_Message {
            get {
                return ResourceManager.GetString("MB_MaxLogsAllowed_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum log definitions reached.
        /// </summary>
        internal static string MB_MaxLogsAllowed_Title {
            get {
                return ResourceManager.GetString("MB_MaxLogsAllowed_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Logging Interface supports a maximum of 8 active log definitions..
        /// </summary>
        internal static string MB_MaxLogsAllowedOnChange_Message {
            get {
                return ResourceManager.GetString("MB_MaxLogsAllowedOnChange_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum log definitions updated.
        /// </summary>
        internal static string MB_MaxLogsAllowedOnChange_Title {
            get {
                return ResourceManager.GetString("MB_MaxLogsAllowedOnChange_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Logging Interface supports a maximum size of 4 Gbytes..
        /// </summary>
        internal static string MB_MaxSizeBlank_Message {
            get {
                return ResourceManager.GetString("MB_MaxSizeBlank_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum log file size exceeded.
        /// </summary>
        internal static string MB_MaxSizeBlank_Title {
            get {
                return ResourceManager.GetString("MB_MaxSizeBlank_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset must be less then Period..
        /// </summary>
        internal static string MB_OffsetLower_Message {
            get {
                return ResourceManager.GetString("MB_OffsetLower_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid input value.
        /// </summary>
        internal static string MB_OffsetLower_Title {
            get {
                return ResourceManager.GetString("MB_OffsetLower_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGPS Streaming Messages requires a single active base station. A base station tracking table entry is required..
        /// </summary>
        internal static string MB_OneBaseStation_Message {
            get {
                return ResourceManager.GetString("MB_OneBaseStation_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base Station Required.
        /// </summary>
        internal static string MB_OneBaseStation_Title {
            get {
                return ResourceManager.GetString("MB_OneBaseStation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one log per interface may receive data at ten Hertz or higher. Log file {0} includes ten Hertz or higher data..
        /// </summary>
        internal static string MB_OneHighSpeedLog_Message {
            get {
                return ResourceManager.GetString("MB_OneHighSpeedLog_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High rate data log count exceeded.
        /// </summary>
        internal static string MB_OneHighSpeedLog_Title {
            get {
                return ResourceManager.GetString("MB_OneHighSpeedLog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The log file period {0} is not supported at the selected baud rate {1}..
        /// </summary>
        internal static string MB_PeriodsUnsupported_Message {
            get {
                return ResourceManager.GetString("MB_PeriodsUnsupported_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Sample Period unsupported.
        /// </summary>
        internal static string MB_PeriodsUnsupported_Title {
            get {
                return ResourceManager.GetString("MB_PeriodsUnsupported_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply the default ports settings.  This will reset any modification to preset ports list..
        /// </summary>
        internal static string MB_PortsAddDefaults_Message {
            get {
                return ResourceManager.GetString("MB_PortsAddDefaults_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Default Ports.
        /// </summary>
        internal static string MB_PortsAddDefaults_Title {
            get {
                return ResourceManager.GetString("MB_PortsAddDefaults_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all the ports?  This will override the default ports settings..
        /// </summary>
        internal static string MB_PortsRemoveAll_Message {
            get {
                return ResourceManager.GetString("MB_PortsRemoveAll_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove default ports.
        /// </summary>
        internal static string MB_PortsRemoveAll_Title {
            get {
                return ResourceManager.GetString("MB_PortsRemoveAll_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling PVT and Raw streaming commands for this data rate requires engineering grade firmware revision 6.20 later. Further, this data rate requires communication interface baud rates of at least 230400 bits per second..
        /// </summary>
        internal static string MB_PvtRawBinaryRate_Message {
            get {
                return ResourceManager.GetString("MB_PvtRawBinaryRate_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable High Rate PVT Streaming Commands.
        /// </summary>
        internal static string MB_PvtRawBinaryRate_Title {
            get {
                return ResourceManager.GetString("MB_PvtRawBinaryRate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable PVT Streaming Commands.
        /// </summary>
        internal static string MB_PvtRawRate_Title {
            get {
                return ResourceManager.GetString("MB_PvtRawRate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling PVT and Raw streaming commands for this data rate requires engineering grade firmware revision 6.12 or later. Further, this data rate requires communication interface baud rates of at least 115200 bits per second..
        /// </summary>
        internal static string MB_PvtRawRate20Hz_Message {
            get {
                return ResourceManager.GetString("MB_PvtRawRate20Hz_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling PVT and Raw streaming commands for this data rate requires engineering grade firmware revision 6.15 or later. Further, this data rate requires communication interface baud rates of at least 230400 bits per second..
        /// </summary>
        internal static string MB_PvtRawRate50Hz_Message {
            get {
                return ResourceManager.GetString("MB_PvtRawRate50Hz_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling PVT and Raw streaming commands may cause the receiver GPS calculation engine to lose lock. It is recommended for Real Time Kinematic, including Differential GPS, and barometric aiding. For other applications consider disabling the GPS engine or reducing the velocity and/or raw data rates. The effect of GPS receiver lock loss is that velocity and position measurements will be sustained, but not updated until more satellites are acquired..
        /// </summary>
        internal static string MB_PvtRawThrottleBack_Message {
            get {
                return ResourceManager.GetString("MB_PvtRawThrottleBack_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling PVT commands may cause lost GPS lock.
        /// </summary>
        internal static string MB_PvtRawThrottleBack_Title {
            get {
                return ResourceManager.GetString("MB_PvtRawThrottleBack_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High rate PVT and Raw log rates are disabled and the maximum PVT rate has been reduced to five Hertz..
        /// </summary>
        internal static string MB_ReduceTo5Hz_Message {
            get {
                return ResourceManager.GetString("MB_ReduceTo5Hz_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sample rate reduction warning.
        /// </summary>
        internal static string MB_ReduceTo5Hz_Title {
            get {
                return ResourceManager.GetString("MB_ReduceTo5Hz_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure the configuration should be deleted?.
        /// </summary>
        internal static string MB_RemoveConfiguration_Message {
            get {
                return ResourceManager.GetString("MB_RemoveConfiguration_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Configuration.
        /// </summary>
        internal static string MB_RemoveConfiguration_Title {
            get {
                return ResourceManager.GetString("MB_RemoveConfiguration_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure the group should be deleted?.
        /// </summary>
        internal static string MB_RemoveGroup_Message {
            get {
                return ResourceManager.GetString("MB_RemoveGroup_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Group.
        /// </summary>
        internal static string MB_RemoveGroup_Title {
            get {
                return ResourceManager.GetString("MB_RemoveGroup_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure the log file should be deleted?.
        /// </summary>
        internal static string MB_RemoveLog_Message {
            get {
                return ResourceManager.GetString("MB_RemoveLog_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Log.
        /// </summary>
        internal static string MB_RemoveLog_Title {
            get {
                return ResourceManager.GetString("MB_RemoveLog_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OpenGL represents a standard interface used by a variety of engineering applications that offer three dimensional graphics presentations, such as a live moving display of a receiver position. In some cases the maker of a graphics accelerator for your computer will offer plug-in software to improve OpenGL performance. Some Systems, though, include no hardware or software that can improve them.
        ///Use of OpenGL is optional. Users may want to test OpenGL performance them by switching it on and off, recording the frame update rate (once per second displays at the bottom of the screen), and sticking with the fastest option. Another option is to try larger Position and Velocity Window sizes.
        ///Switching OpenGL on and off requires a restart of the application..
        /// </summary>
        internal static string MB_UseHWAccel_Message {
            get {
                return ResourceManager.GetString("MB_UseHWAccel_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change OpenGL.
        /// </summary>
        internal static string MB_UseHWAccel_Title {
            get {
                return ResourceManager.GetString("MB_UseHWAccel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DRASAFEN Options.
        /// </summary>
        internal static string OptionsForm {
            get {
                return ResourceManager.GetString("OptionsForm", resourceCulture);
            }
        }
    }
}
