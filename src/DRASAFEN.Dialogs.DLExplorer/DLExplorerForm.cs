/*
 * A tool window lists devices returned by a named-pipe device query and shows one of five content
 * panels inside a shared target panel, chosen with the icon buttons along the top. A refresh
 * starts when the form loads, when Refresh is clicked and when an inbound refresh command arrives.
 * The reply handler rebuilds the device list on the UI thread and selects the first entry, and
 * that selection opens the ports settings panel. Panels are created on first use and then kept;
 * _ShowPart hides every created panel except the requested one and recomputes button states and
 * images. A counter shared by the progress methods keeps one spinning overlay open across nested
 * operations, and closing the window only hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DRASAFEN.Schemas;
using DRASAFEN.NamedPipes;
using DRASAFEN.Dialogs.Options;

namespace DRASAFEN.Dialogs.DLExplorer
{
	/// <summary>
	/// Summary description for DLExplorerForm
    /// </summary>
	public class DLExplorerForm : DRASAFENForm
    {
        #region Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _lblDevices;
        private System.Windows.Forms.Panel _targetPanel;
        private System.Windows.Forms.Button _btnPortsSettings;
        private System.Windows.Forms.Button _btnCFCard;
        private System.Windows.Forms.Button _btnFlightRecorder;
        private System.Windows.Forms.Button _btnGroups;
        private System.Windows.Forms.Button _btnLogs;
        private System.Windows.Forms.Button _btnDevicesRefresh;

        /// <summary>
        /// Owner-drawn list whose items are added in the same order as the entries of _devices, so
        /// SelectedIndex indexes both; the two must be rebuilt together.
        /// </summary>
        private DeviceListControl _lstDevices;

        /// <summary>
        /// Latest device reply; null until the first reply arrives, and an empty list keeps every
        /// panel button disabled.
        /// </summary>
        private XmlInfo _devices;

        /// <summary>
        /// Each panel field stays null until its property is first read; many methods check the
        /// field rather than the property so that asking about a panel does not create it.
        /// </summary>
        private PortsSettingsControl _portsSettingsPart;
        private CFCardControl _cfCardPart;
        private FlightRecorderControl _flightRecorderPart;
        private GroupsControl _groupsPart;
        private LogsControl _logsPart;

        /// <summary>
        /// Overlay shown while operations run; null whenever none is open.
        /// </summary>
        private SpinningProgressForm _progress = null;
        /// <summary>
        /// Number of StartProgress calls not yet matched by StopProgress; the overlay closes only
        /// when this returns to zero.
        /// </summary>
        private int iCountSpinning = 0;

		/// <summary>
		/// Passed to every GroupsForm opened from _OnGetPortsMessage.
		/// </summary>
		private bool _isAdvancedMode = false;

        #endregion
	    
        #region Basic Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                // components holds designer-created components; only it is disposed here, and the
                // child controls are released through base.Dispose.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLExplorerForm));
            this._lblDevices = new System.Windows.Forms.Label();
            this._targetPanel = new System.Windows.Forms.Panel();
            this._btnPortsSettings = new System.Windows.Forms.Button();
            this._btnCFCard = new System.Windows.Forms.Button();
            this._btnFlightRecorder = new System.Windows.Forms.Button();
            this._btnGroups = new System.Windows.Forms.Button();
            this._btnLogs = new System.Windows.Forms.Button();
            this._btnDevicesRefresh = new System.Windows.Forms.Button();
            this._lstDevices = new DeviceListControl();
            this.SuspendLayout();
            // 
            // _lblDevices
            // 
            this._lblDevices.AutoSize = true;
            this._lblDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._lblDevices.ForeColor = System.Drawing.Color.LightGray;
            this._lblDevices.Location = new System.Drawing.Point(16, 12);
            this._lblDevices.Name = "_lblDevices";
            this._lblDevices.Size = new System.Drawing.Size(69, 16);
            this._lblDevices.TabIndex = 1;
            this._lblDevices.Text = "Devices:";
            // 
            // _targetPanel
            // 
            this._targetPanel.BackColor = System.Drawing.Color.Transparent;
            this._targetPanel.Location = new System.Drawing.Point(173, 88);
            this._targetPanel.Name = "_targetPanel";
            this._targetPanel.Size = new System.Drawing.Size(600, 302);
            this._targetPanel.TabIndex = 3;
            // 
            // _btnPortsSettings
            // 
            this._btnPortsSettings.BackColor = System.Drawing.Color.Transparent;
            this._btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_normal;
            this._btnPortsSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._btnPortsSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnPortsSettings.FlatAppearance.BorderSize = 0;
            this._btnPortsSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this._btnPortsSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnPortsSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnPortsSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnPortsSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._btnPortsSettings.ForeColor = System.Drawing.Color.DimGray;
            this._btnPortsSettings.Location = new System.Drawing.Point(202, 12);
            this._btnPortsSettings.Name = "_btnPortsSettings";
            this._btnPortsSettings.Size = new System.Drawing.Size(70, 70);
            this._btnPortsSettings.TabIndex = 4;
            this._btnPortsSettings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._btnPortsSettings.UseVisualStyleBackColor = false;
            this._btnPortsSettings.MouseLeave += new System.EventHandler(this._btnPortsSettings_MouseLeave);
            this._btnPortsSettings.Click += new System.EventHandler(this._btnPortsSettings_Click);
            this._btnPortsSettings.MouseEnter += new System.EventHandler(this._btnPortsSettings_MouseEnter);
            // 
            // _btnCFCard
            // 
            this._btnCFCard.BackColor = System.Drawing.Color.Transparent;
            this._btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_normal;
            this._btnCFCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._btnCFCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCFCard.FlatAppearance.BorderSize = 0;
            this._btnCFCard.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this._btnCFCard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnCFCard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnCFCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCFCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._btnCFCard.ForeColor = System.Drawing.Color.DimGray;
            this._btnCFCard.Location = new System.Drawing.Point(318, 12);
            this._btnCFCard.Name = "_btnCFCard";
            this._btnCFCard.Size = new System.Drawing.Size(70, 70);
            this._btnCFCard.TabIndex = 5;
            this._btnCFCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._btnCFCard.UseVisualStyleBackColor = false;
            this._btnCFCard.MouseLeave += new System.EventHandler(this._btnCFCard_MouseLeave);
            this._btnCFCard.Click += new System.EventHandler(this._btnCFCard_Click);
            this._btnCFCard.MouseEnter += new System.EventHandler(this._btnCFCard_MouseEnter);
            // 
            // _btnFlightRecorder
            // 
            this._btnFlightRecorder.BackColor = System.Drawing.Color.Transparent;
            this._btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_normal;
            this._btnFlightRecorder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._btnFlightRecorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnFlightRecorder.FlatAppearance.BorderSize = 0;
            this._btnFlightRecorder.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this._btnFlightRecorder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnFlightRecorder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnFlightRecorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFlightRecorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._btnFlightRecorder.ForeColor = System.Drawing.Color.DimGray;
            this._btnFlightRecorder.Location = new System.Drawing.Point(556, 12);
            this._btnFlightRecorder.Name = "_btnFlightRecorder";
            this._btnFlightRecorder.Size = new System.Drawing.Size(70, 70);
            this._btnFlightRecorder.TabIndex = 6;
            this._btnFlightRecorder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._btnFlightRecorder.UseVisualStyleBackColor = false;
            this._btnFlightRecorder.MouseLeave += new System.EventHandler(this._btnFlightRecorder_MouseLeave);
            this._btnFlightRecorder.Click += new System.EventHandler(this._btnFlightRecorder_Click);
            this._btnFlightRecorder.MouseEnter += new System.EventHandler(this._btnFlightRecorder_MouseEnter);
            // 
            // _btnGroups
            // 
            this._btnGroups.BackColor = System.Drawing.Color.Transparent;
            this._btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_normal;
            this._btnGroups.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._btnGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnGroups.FlatAppearance.BorderSize = 0;
            this._btnGroups.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this._btnGroups.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnGroups.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._btnGroups.ForeColor = System.Drawing.Color.DimGray;
            this._btnGroups.Location = new System.Drawing.Point(676, 12);
            this._btnGroups.Name = "_btnGroups";
            this._btnGroups.Size = new System.Drawing.Size(70, 70);
            this._btnGroups.TabIndex = 7;
            this._btnGroups.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._btnGroups.UseVisualStyleBackColor = false;
            this._btnGroups.MouseLeave += new System.EventHandler(this._btnGroups_MouseLeave);
            this._btnGroups.Click += new System.EventHandler(this._btnGroups_Click);
            this._btnGroups.MouseEnter += new System.EventHandler(this._btnGroups_MouseEnter);
            // 
            // _btnLogs
            // 
            this._btnLogs.BackColor = System.Drawing.Color.Transparent;
            this._btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_normal;
            this._btnLogs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._btnLogs.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnLogs.FlatAppearance.BorderSize = 0;
            this._btnLogs.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this._btnLogs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnLogs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._btnLogs.ForeColor = System.Drawing.Color.DimGray;
            this._btnLogs.Location = new System.Drawing.Point(437, 12);
            this._btnLogs.Name = "_btnLogs";
            this._btnLogs.Size = new System.Drawing.Size(70, 70);
            this._btnLogs.TabIndex = 8;
            this._btnLogs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._btnLogs.UseVisualStyleBackColor = false;
            this._btnLogs.MouseLeave += new System.EventHandler(this._btnLogs_MouseLeave);
            this._btnLogs.Click += new System.EventHandler(this._btnLogs_Click);
            this._btnLogs.MouseEnter += new System.EventHandler(this._btnLogs_MouseEnter);
            // 
            // _btnDevicesRefresh
            // 
            this._btnDevicesRefresh.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this._btnDevicesRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnDevicesRefresh.ForeColor = System.Drawing.Color.White;
            this._btnDevicesRefresh.Location = new System.Drawing.Point(29, 367);
            this._btnDevicesRefresh.Name = "_btnDevicesRefresh";
            this._btnDevicesRefresh.Size = new System.Drawing.Size(116, 23);
            this._btnDevicesRefresh.TabIndex = 42;
            this._btnDevicesRefresh.Text = "Refresh";
            this._btnDevicesRefresh.UseVisualStyleBackColor = false;
            this._btnDevicesRefresh.Click += new System.EventHandler(this._btnDevicesRefresh_Click);
            // 
            // _lstDevices
            // 
            this._lstDevices.BackColor = System.Drawing.Color.FromArgb(49, 73, 116);
            this._lstDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._lstDevices.ForeColor = System.Drawing.Color.White;
            this._lstDevices.FormattingEnabled = true;
            this._lstDevices.ItemHeight = 95;
            this._lstDevices.Location = new System.Drawing.Point(19, 39);
            this._lstDevices.Name = "_lstDevices";
            this._lstDevices.Size = new System.Drawing.Size(135, 310);
            this._lstDevices.TabIndex = 0;
            this._lstDevices.SelectedIndexChanged += new System.EventHandler(this._lstDevices_SelectedIndexChanged);
            // 
            // DLExplorerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(46, 96, 181);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(784, 409);
            this.Controls.Add(this._lstDevices);
            this.Controls.Add(this._btnDevicesRefresh);
            this.Controls.Add(this._btnLogs);
            this.Controls.Add(this._btnGroups);
            this.Controls.Add(this._btnFlightRecorder);
            this.Controls.Add(this._btnCFCard);
            this.Controls.Add(this._btnPortsSettings);
            this.Controls.Add(this._targetPanel);
            this.Controls.Add(this._lblDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLExplorerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DL Explorer";
            this.Load += new System.EventHandler(this._DLExplorerForm_Load);
            this.VisibleChanged += new System.EventHandler(this.DLExplorerForm_VisibleChanged);
            this.Move += new System.EventHandler(this.DLExplorerForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._DLExplorerForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DLExplorerForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Builds the controls, loads localized strings and subscribes to inbound refresh commands;
        /// the buttons start disabled because no device list exists yet.
        /// </summary>
        public DLExplorerForm()
        {
            InitializeComponent();
			
			// _language must be assigned before UpdateUI runs, because UpdateUI reads every string
			// through it.
			_language = new LanguageManager(this, "DRASAFEN.Dialogs.DLExplorer.localization", Assembly.GetExecutingAssembly());
            SetCulture();

            RefreshCommand refresh = new RefreshCommand();
            // _OnRefreshCommand may be raised off the UI thread, which the handler allows for by
            // re-posting itself.
            refresh.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnRefreshCommand);

            DetachCommand detach = new DetachCommand();

            // With no selection yet, the category check inside SetButtonsState returns false, so
            // all five buttons get their disabled images.
            SetButtonsState(false);
        }

        #region Spinning Methods
        /// <summary>
        /// Opens the overlay on the first of several nested calls and counts every call, so each
        /// call needs its own StopProgress. While the form is hidden or has no devices nothing
        /// happens and the count is not raised, so a later StopProgress finds no overlay and does
        /// nothing.
        /// </summary>
        public void StartProgress()
        {
            if (!Visible 
                || _devices == null || _devices.Count == 0)
            {
                return;
            }
    
            if (iCountSpinning == 0)
            {
                // The overlay is owned by this form and placed at its location;
                // DLExplorerForm_Move keeps it there.
                _progress = new SpinningProgressForm(this);
                _progress.Location = this.Location;
                _progress.Show(this);
            }
            iCountSpinning++;
        }
        /// <summary>
        /// Passes the message to the open overlay; with no overlay the call does nothing.
        /// </summary>
        public void TimeoutProgress(string message)
        {
            if (_progress != null)
            {
                _progress.Timeout(message);
            }
        }
        /// <summary>
        /// Lowers the count without closing the overlay and clamps it at zero, so a count of 0
        /// stays 0 after extra calls.
        /// </summary>
        public void DecreaseSpinningCounter()
        {
            iCountSpinning--;
            if (0 > iCountSpinning)
            {
                iCountSpinning = 0;
            }
        }
        /// <summary>
        /// Resets the count without closing the overlay. In the next StopProgress the count drops
        /// to -1, is clamped back to 0, and the overlay is closed.
        /// </summary>
        public void ZeroSpinningCounter()
        {
            iCountSpinning = 0;
        }
        /// <summary>
        /// For example, two StartProgress calls give a count of 2; the first StopProgress leaves 1
        /// with the overlay open, and the second reaches 0 and closes it. With no overlay open the
        /// count is left unchanged.
        /// </summary>
        public void StopProgress()
        {
            if(_progress != null)
            {
                DecreaseSpinningCounter();
                if(iCountSpinning == 0)
                {
                    // Close, Dispose and clearing the field in that order let the next
                    // StartProgress create a fresh overlay.
                    _progress.Close();
                    _progress.Dispose();
                    _progress = null;
                }
            }
        }
        #endregion
        #region Named Pipes Message Routing
        /// <summary>
        /// Signature used to re-post pipe callbacks onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
        private void _OnRefreshCommand(object sender, CommandEventArgs args)
        {
            if(InvokeRequired)
            {
                // BeginInvoke queues the same handler with the same arguments on the UI thread and
                // returns without waiting for it.
                BeginInvoke(new OnMessageDelegate(_OnRefreshCommand), new object[] { sender, args });
            }
            else
            {
                InboundCommand command = (InboundCommand)sender;
                // The reply goes out before any UI work, so the sender is answered without waiting
                // for the refresh to finish.
                command.Send("OK"); // Necessary
            
                // Same order as in the constructor: culture, then strings, then a new device
                // query.
                SetCulture();
                UpdateUI();
                RefreshContent();
            }
        }
        #endregion
        /// <summary>
        /// Uses each control's Name as its string key, then forwards to every panel that already
        /// exists; a panel created later gets its strings from _ShowPart the first time it is
        /// shown.
        /// </summary>
        public override void UpdateUI()
        {
            this.Text = _language.GetString(this.Name);
            _lblDevices.Text = _language.GetString(_lblDevices.Name);
            _btnDevicesRefresh.Text = _language.GetString(_btnDevicesRefresh.Name);

            if(_portsSettingsPart != null)
            {
                _portsSettingsPart.UpdateUI();
            }
            if (_cfCardPart != null)
            {
                _cfCardPart.UpdateUI();
            }
            if (_flightRecorderPart != null)
            {
                _flightRecorderPart.UpdateUI();
            }
            if (_groupsPart != null)
            {
                _groupsPart.UpdateUI();
            }
            if (_logsPart != null)
            {
                _logsPart.UpdateUI();
            }
        }
        /// <summary>
        /// These controls are not like radio buttons
        /// they just carry the state of a single selection
        /// so we make this a bit more semantic here
        /// to disable them all at once while the content
        /// is being refreshed
        /// </summary>
        /// <param name="state"></param>
        private void _CommandButtonsState(bool state)
        {
            // The five panel buttons are not touched here; SetButtonsState handles them.
            _btnDevicesRefresh.Enabled = state;
        }
        /// <summary>
        /// Disables Refresh and sends a device query; the reply arrives in _OnGetDevicesMessage,
        /// which re-enables Refresh. A new command and a new subscription are made on every call.
        /// </summary>
        public void RefreshContent()
        {
            _CommandButtonsState(false);

            GetDevicesCommand command = new GetDevicesCommand("DRASAFEN");
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(this._OnGetDevicesMessage);
            command.Operation.Command.Params.AddItem("config");
            command.Send();
        }
        /// <summary>
        /// Gives the selected device's label, or an empty string when there is no list or no
        /// selection; FormClosing sends this to HideDLCommand.
        /// </summary>
        public string GetCurrentDevice()
        {
            if (_devices == null || _lstDevices.SelectedIndex < 0)
            {
                return "";
            }
            return _devices[_lstDevices.SelectedIndex].Get("label");
        }
        public bool IsCurrentDeviceRawPvt()
        {
            if (_devices == null || _lstDevices.SelectedIndex < 0)
            {
                return true; // just in case
            }
            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            // FormatException on other text.
            return System.Convert.ToBoolean(_devices[_lstDevices.SelectedIndex].Get("rawpvt"));
        }
        public bool IsCurrentDeviceSPANSE()
        {
            if (_devices == null || _lstDevices.SelectedIndex < 0)
            {
                return false; // just in case
            }
            // An exact, case-sensitive match; "Spanse" would not count.
            return _devices[_lstDevices.SelectedIndex].Get("category").Equals("spanse");
        }
        private void _DLExplorerForm_Load(object sender, System.EventArgs e)
        {
            // The first device query starts here; the form has no devices until its reply arrives.
            RefreshContent();
        }
        /// <summary>
        /// Replaces the device list, rebuilds the list box, hides every panel and, when there are
        /// devices, selects the first one. Selecting index 0 raises SelectedIndexChanged, which
        /// opens the ports settings panel if the form is visible. With no devices the panels stay
        /// hidden and the buttons stay disabled.
        /// </summary>
        private void _OnGetDevicesMessage(object sender, CommandEventArgs args)
        {
            if (_lstDevices.InvokeRequired)
            {
                BeginInvoke(new OnMessageDelegate(_OnGetDevicesMessage), new object[] { sender, args });
            }
            else
            {
                // Assigned before the items are rebuilt so that selection handlers raised by the
                // rebuild read the new list.
                _devices = args.Operation.Message.Info;

                _lstDevices.Items.Clear();
                // Hides the created panels and recomputes the buttons against the new device
                // count.
                _ShowPart(null);

                if(_devices.Count > 0)
                {
                    foreach (XmlObject device in _devices)
                    {
                        string label = device.Get("label");
                        string category = device.Get("category");
                        bool isRawPvt = Convert.ToBoolean(device.Get("rawpvt"));
                        System.Drawing.Image image = null;
                        // The icon depends on the category: "config" and "spanse" each have their
                        // own image, and any other category, including a missing one, gets the
                        // third image.
                        if (category == "config")
                        {
                            image = DRASAFEN.Dialogs.DLExplorer.Properties.Resources.dl_device_drasafen;
                        }
                        else if (category == "spanse")
                        {
                            image = DRASAFEN.Dialogs.DLExplorer.Properties.Resources.spanse_device_drasafen;
                        }
                        else 
                        {
                            image = DRASAFEN.Dialogs.DLExplorer.Properties.Resources.dl_device_scan;
                        }

                        DeviceListItem item = new DeviceListItem(label, image);
                        _lstDevices.Items.Add(item);
                    }  
                    _lstDevices.SelectedIndex = 0;
                }

                OutboundCommand outboundCommand = (OutboundCommand)sender;
                // Removes this handler from the command it was attached to, so the same command
                // object does not call it again.
                outboundCommand.RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetDevicesMessage);

                // Refresh becomes available again only after the list has been rebuilt.
                _CommandButtonsState(true);
            }
        }
        /// <summary>
        /// When state is true, each button shows its pressed image if its panel is the visible one
        /// and its normal image otherwise. For a "spanse" device, flight recorder and groups are
        /// disabled and show their disabled image unless their panel is the one visible. When state
        /// is false, all five are disabled.
        /// </summary>
        private void SetButtonsState(bool state)
        {
            _btnPortsSettings.Enabled = state;
            _btnCFCard.Enabled = state;

            // Not available for SPAN-SE
            _btnFlightRecorder.Enabled = IsCurrentDeviceSPANSE() ? false : state;
            _btnGroups.Enabled = IsCurrentDeviceSPANSE() ? false : state;
            
            _btnLogs.Enabled = state;

            if (state)
            {
                if (_portsSettingsPart != null && _portsSettingsPart.Visible)
                {
                    _btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_pressed;
                }
                else
                {
                    _btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_normal;
                }

                if (_cfCardPart != null && _cfCardPart.Visible)
                {
                    _btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_pressed;
                }
                else
                {
                    _btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_normal;
                }

                if (_flightRecorderPart != null && _flightRecorderPart.Visible)
                {
                    _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_pressed;
                }
                else if (!IsCurrentDeviceSPANSE())
                {
                    _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_normal;
                }
                else
                {
                    _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_disabled;
                }

                if (_groupsPart != null && _groupsPart.Visible)
                {
                    _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_pressed;
                }
                else if (!IsCurrentDeviceSPANSE())
                {
                    _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_normal;
                }
                else
                {
                    _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_disabled;
                }

                if (_logsPart != null && _logsPart.Visible)
                {
                    _btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_pressed;
                }
                else
                {
                    _btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_normal;
                }
            }
            else
            {
                // Every button gets its disabled image here, even the one whose panel is still
                // visible.
                _btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_disabled;
                _btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_disabled;
                _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_disabled;
                _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_disabled;
                _btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_disabled;
            }
        }
        /// <summary>
        /// Created hidden and docked to fill _targetPanel on the first read; later reads return the
        /// same instance. Panels only become visible through _ShowPart.
        /// </summary>
        private PortsSettingsControl PortsSettingsPart
        {
            get
            {
                if (_portsSettingsPart == null)
                {
                    _portsSettingsPart = new PortsSettingsControl(this);
                    _portsSettingsPart.Visible = false;
                    _targetPanel.Controls.Add(_portsSettingsPart);
                    _portsSettingsPart.Dock = DockStyle.Fill;
                }
                return _portsSettingsPart;
            }
        }
        private CFCardControl CFCardPart
        {
            get
            {
                if (_cfCardPart == null)
                {
                    _cfCardPart = new CFCardControl(this);
                    _cfCardPart.Visible = false;
                    _targetPanel.Controls.Add(_cfCardPart);
                    _cfCardPart.Dock = DockStyle.Fill;
                }
                return _cfCardPart;
            }
        }
        private FlightRecorderControl FlightRecorderPart
        {
            get
            {
                if (_flightRecorderPart == null)
                {
                    _flightRecorderPart = new FlightRecorderControl(this);
                    _flightRecorderPart.Visible = false;
                    _targetPanel.Controls.Add(_flightRecorderPart);
                    _flightRecorderPart.Dock = DockStyle.Fill;
                    // Windows are forced for the panel and all its children because this panel is
                    // refreshed while hidden.
                    _CreateHandles(_flightRecorderPart);
                }
                return _flightRecorderPart;
            }
        }
        private GroupsControl GroupsPart
        {
            get
            {
                if (_groupsPart == null)
                {
                    _groupsPart = new GroupsControl(this);
                    _groupsPart.Visible = false;
                    _targetPanel.Controls.Add(_groupsPart);
                    _groupsPart.Dock = DockStyle.Fill;
                    _CreateHandles(_groupsPart);
                }
                return _groupsPart;
            }
        }
        /// <summary>
        /// The flight recorder and groups panels are refreshed while hidden. Under Mono the
        /// children of a hidden panel get no window, and their InvokeRequired is then false on the
        /// pipe thread, so their windows are made here.
        /// </summary>
        private static void _CreateHandles(Control control)
        {
            // Reading Handle creates the window if it does not exist yet; the value itself is not
            // used. The recursion goes as deep as the controls are nested.
            IntPtr handle = control.Handle;
            foreach (Control child in control.Controls)
            {
                _CreateHandles(child);
            }
        }
        private LogsControl LogsPart
        {
            get
            {
                if (_logsPart == null)
                {
                    _logsPart = new LogsControl(this);
                    _logsPart.Visible = false;
                    _targetPanel.Controls.Add(_logsPart);
                    _logsPart.Dock = DockStyle.Fill;
                }
                return _logsPart;
            }
        }
        /// <summary>
        /// Only panels that already exist are touched, so passing null hides them all without
        /// creating any. Callers pass a property, which creates the panel before this runs, so it
        /// is found and matched. The matching panel gets its strings, becomes visible and then
        /// refreshes, in that order. The buttons are recomputed last so the pressed image follows
        /// the newly visible panel.
        /// </summary>
        private void _ShowPart(object part)
        {
            if (_portsSettingsPart != null)
            {
                if (part != null && part.Equals(_portsSettingsPart))
                {
                    PortsSettingsPart.UpdateUI();
                    PortsSettingsPart.Visible = true;
                    PortsSettingsPart.RefreshContent();
                } 
                else
                {
                    PortsSettingsPart.Visible = false;
                }
            }
            if (_cfCardPart != null)
            {
                if (part != null && part.Equals(_cfCardPart))
                {
                    CFCardPart.UpdateUI();
                    CFCardPart.Visible = true;
                    CFCardPart.RefreshContent();
                } 
                else
                {
                    CFCardPart.Visible = false;
                }
            }
            if (_flightRecorderPart != null)
            {
                if (part != null && part.Equals(_flightRecorderPart))
                {
                    FlightRecorderPart.UpdateUI();
                    FlightRecorderPart.Visible = true;
                    FlightRecorderPart.RefreshContent();
                } 
                else
                {
                    FlightRecorderPart.Visible = false;
                }
            }
            if (_groupsPart != null)
            {
                if (part != null && part.Equals(_groupsPart))
                {
                    GroupsPart.UpdateUI();
                    GroupsPart.Visible = true;
                    GroupsPart.RefreshContent();
                } 
                else
                {
                    GroupsPart.Visible = false;
                }
            }
            if (_logsPart != null)
            {
                if (part != null && part.Equals(_logsPart))
                {
                    LogsPart.UpdateUI();
                    LogsPart.Visible = true;
                    LogsPart.RefreshContent();
                } 
                else
                {
                    LogsPart.Visible = false;
                }
            }
            // The buttons are enabled only while a non-empty device list is held.
            SetButtonsState(_devices != null && _devices.Count > 0);
        }
        /// <summary>
        /// Runs on every selection and each time the form becomes visible. While the form is hidden
        /// it does nothing, and with no devices it hides the panels. Otherwise it goes back to the
        /// ports settings panel for the new device. For devices outside the "spanse" category it
        /// also refreshes the hidden flight recorder and groups panels, creating them if needed.
        /// </summary>
        private void _lstDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            if (_devices == null || _devices.Count == 0)
            {
                _ShowPart(null);
                return;
            }

            _btnFlightRecorder.Enabled = !IsCurrentDeviceSPANSE();
            _btnGroups.Enabled = !IsCurrentDeviceSPANSE();
            
            _ShowPart(PortsSettingsPart);
            
            if (!IsCurrentDeviceSPANSE())
            {
                FlightRecorderPart.RefreshContent();
                GroupsPart.RefreshContent();
            }
        }
		/// <summary>
		/// Cancelling the close keeps the form and its panels alive for the next show. The hide
		/// command carries the selected device label, or an empty string when nothing is selected.
		/// </summary>
		private void _DLExplorerForm_FormClosing(object sender, FormClosingEventArgs args)
		{
			args.Cancel = true;
			Hide();
            string strDevice = GetCurrentDevice();
			HideDLCommand hideDLCommand = new HideDLCommand(strDevice);
			hideDLCommand.Send();
		}
        private void _btnDevicesRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshContent();
        }
        /// <summary>
        /// A click on the button of the panel already shown does nothing, so that panel is not
        /// refreshed again.
        /// </summary>
        private void _btnPortsSettings_Click(object sender, System.EventArgs e)
        {
            if (!(_portsSettingsPart != null && _portsSettingsPart.Visible))
            {
                _ShowPart(PortsSettingsPart);
            }
        }
        /// <summary>
        /// The focused image appears only when this panel is not the visible one, so the button of
        /// the shown panel keeps its pressed image on hover.
        /// </summary>
        private void _btnPortsSettings_MouseEnter(object sender, System.EventArgs e)
        {
            if (!(_portsSettingsPart != null && _portsSettingsPart.Visible))
            {
                _btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_focused;
            }
        }
        private void _btnPortsSettings_MouseLeave(object sender, System.EventArgs e)
        {
            if (!(_portsSettingsPart != null && _portsSettingsPart.Visible))
            {
                _btnPortsSettings.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.comport_normal;
            }
        }
        /// <summary>
        /// Same pattern as the ports settings button: a click opens the panel only when it is not
        /// already shown.
        /// </summary>
        private void _btnCFCard_Click(object sender, System.EventArgs e)
        {
            if (!(_cfCardPart != null && _cfCardPart.Visible))
            {
                _ShowPart(CFCardPart);
            }
        }
        private void _btnCFCard_MouseEnter(object sender, System.EventArgs e)
        {
            if (!(_cfCardPart != null && _cfCardPart.Visible))
            {
                _btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_focused;
            }
        }
        private void _btnCFCard_MouseLeave(object sender, System.EventArgs e)
        {
            if (!(_cfCardPart != null && _cfCardPart.Visible))
            {
                _btnCFCard.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.status_normal;
            }
        }
        /// <summary>
        /// For a "spanse" device this button is disabled, so no click reaches this handler.
        /// </summary>
        private void _btnFlightRecorder_Click(object sender, System.EventArgs e)
        {
            if (!(_flightRecorderPart != null && _flightRecorderPart.Visible))
            {
                _ShowPart(FlightRecorderPart);
            }
        }
        private void _btnFlightRecorder_MouseEnter(object sender, System.EventArgs e)
        {
            if (!(_flightRecorderPart != null && _flightRecorderPart.Visible))
            {
                _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_focused;
            }
        }
        private void _btnFlightRecorder_MouseLeave(object sender, System.EventArgs e)
        {
            if (!(_flightRecorderPart != null && _flightRecorderPart.Visible))
            {
                _btnFlightRecorder.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flight_normal;
            }
        }
        /// <summary>
        /// Same pattern, opening the groups panel when it is not already shown.
        /// </summary>
        private void _btnGroups_Click(object sender, System.EventArgs e)
        {
            if (!(_groupsPart != null && _groupsPart.Visible))
            {
                _ShowPart(GroupsPart);
            }
        }
        private void _btnGroups_MouseEnter(object sender, System.EventArgs e)
        {
            if (!(_groupsPart != null && _groupsPart.Visible))
            {
                _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_focused;
            }
        }
        private void _btnGroups_MouseLeave(object sender, System.EventArgs e)
        {
            if (!(_groupsPart != null && _groupsPart.Visible))
            {
                _btnGroups.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.groups_normal;
            }
        }
        /// <summary>
        /// Same pattern, opening the logs panel when it is not already shown.
        /// </summary>
        private void _btnLogs_Click(object sender, System.EventArgs e)
        {
            if (!(_logsPart != null && _logsPart.Visible))
            {
                _ShowPart(LogsPart);
            }
        }
        private void _btnLogs_MouseEnter(object sender, System.EventArgs e)
        {
            if (!(_logsPart != null && _logsPart.Visible))
            {
                _btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_focused;
            }
        }
        private void _btnLogs_MouseLeave(object sender, System.EventArgs e)
        {
            if (!(_logsPart != null && _logsPart.Visible))
            {
                _btnLogs.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.logs_normal;
            }
        }

        private void _btnEditDLGroups_Click(object sender, EventArgs e)
        {
            ViewCurrentLocalGroup();
        }
        /// <summary>
        /// Only asks for the port list here; the group editor opens when the reply arrives in
        /// _OnGetPortsMessage.
        /// </summary>
        public void ViewCurrentLocalGroup()
        {
            GetPortsCommand command = new GetPortsCommand("DRASAFEN");
            command.RaiseCommandEvent += new EventHandler<CommandEventArgs>(this._OnGetPortsMessage);
            command.Send();
        }
        /// <summary>
        /// Takes the ports from the "value" of the first reply parameter and preselects the group
        /// chosen in the groups panel, or an empty string when that panel does not exist. It then
        /// shows GroupsForm modally; after the dialog closes, a visible groups panel reloads its
        /// local groups so the edits appear.
        /// </summary>
        private void _OnGetPortsMessage(object sender, CommandEventArgs args)
        {
            if (_lstDevices.InvokeRequired)
            {
                BeginInvoke(new OnMessageDelegate(_OnGetPortsMessage), new object[] { sender, args });
            }
            else
            {
                string serialPorts = args.Operation.Message.Params[0].Get("value");
                
                string strGroup = "";
                if (_groupsPart != null)
                {
                    strGroup = _groupsPart.GetSelectedGroup();
                }
                
                GroupsForm groupsForm = new GroupsForm(strGroup, serialPorts, _isAdvancedMode);
                groupsForm.ShowDialog();

                if (_groupsPart != null && _groupsPart.Visible)
                {
                    _groupsPart.RefreshLocalGroups();
                }

                OutboundCommand outboundCommand = (OutboundCommand)sender;
                // The subscription is removed only after the dialog closes.
                outboundCommand.RaiseCommandEvent -= new EventHandler<CommandEventArgs>(_OnGetPortsMessage);
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches this handler even while a child control has
        /// focus. The help topic names the first visible panel in the order checked, or the main
        /// topic when no panel is visible.
        /// </summary>
        private void DLExplorerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.F1)
            {
                HelpCommand helpCommand = new HelpCommand("DRASAFEN");
                if (_portsSettingsPart != null
                    && _portsSettingsPart.Visible)
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_PORTS_TAB");
                }
                else if (_cfCardPart != null
                    && _cfCardPart.Visible)
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_CFCARD_TAB");
                }
                else if (_flightRecorderPart != null
                    && _flightRecorderPart.Visible)
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_FLIGHT_RECORDER_TAB");
                }
                else if (_groupsPart != null
                    && _groupsPart.Visible)
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_GROUPS_TAB");
                }
                else if (_logsPart != null
                    && _logsPart.Visible)
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_LOGS_TAB");
                }
                else
                {
                    helpCommand.Operation.Command.Params.AddItem("value", "DL_EXPLORER_MAIN_TAB");
                }
                helpCommand.Send();
            }

        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Reading the three properties creates any of these panels that do not exist yet. The ||
        /// stops at the first true, so for example a running flight recorder skips the other two
        /// checks.
        /// </summary>
        public bool IsWritingToCFCard()
        {
            return FlightRecorderPart.IsRunning()
                    || GroupsPart.IsGroupRunning()
                    || LogsPart.IsLoggingInProcess();
        }
        /// <summary>
        /// Settings on DLExplorerForm must be
        /// pre-set to "Advanced Mode" if the parent form 
        /// is in advanced mode when this window is needed 
        /// the first time. It's one time thing but a must.
        /// </summary>
        public void SetAdvancedMode(bool isOn)
        {
            // Forwarded to the groups panel only if it already exists; a groups panel created
            // later gets no value from this method.
            _isAdvancedMode = isOn;
            if (_groupsPart != null)
            {
                _groupsPart.SetAdvancedMode(isOn);
            }
         
        }

        /// <summary>
        /// When the form is shown, it is centred over the parent window, and then the selection
        /// handler runs again so the current device's ports panel is displayed.
        /// </summary>
        private void DLExplorerForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (_parentPtr!= IntPtr.Zero)
                {
                    WINDOWPLACEMENT placement = new WINDOWPLACEMENT();
                    GetWindowPlacement(_parentPtr, out placement);
                    // In Win32 a showCmd of 1 is SW_SHOWNORMAL. Integer division is used, and each
                    // coordinate is clamped at 0. For example, a Right of 1280, a form width of
                    // 800 and a Left of 100 give 640 - 400 - 50 = 190.
                    if (placement.showCmd == 1)
                    {
                        this.Location = new Point(Math.Max(0, placement.normalPosition.Right / 2 - this.Width / 2 - placement.normalPosition.Left / 2), Math.Max(0, placement.normalPosition.Bottom / 2 - this.Height / 2 - placement.normalPosition.Top / 2));
                    }
                    else
                    {
                        // For any other show state, the form is centred in the working area of the
                        // first screen that contains the parent's normal top-left corner; if no
                        // screen contains it, the location is left unchanged. For example, a
                        // working area at 0,0 of 1920 by 1040 and a form of 800 by 430 give 960 -
                        // 400 = 560 and 520 - 215 = 305.
                        Screen[] screens = Screen.AllScreens;
                        int lastIndex = screens.GetUpperBound(0);
                        for (int i = 0; i <= lastIndex; i++)
                        {
                            Rectangle rect = screens[i].WorkingArea;
                            if (rect.Contains(new Point(placement.normalPosition.Left, placement.normalPosition.Top)))
                            {
                                this.Location = new Point(rect.X + rect.Width / 2 - this.Width / 2, rect.Y + rect.Height / 2 - this.Height / 2);
                                break;
                            }
                        }
                    }
                }
                // Runs after the positioning, and at this point Visible is true, so the handler
                // does not return early.
                _lstDevices_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Keeps the progress overlay over the form while the form is dragged.
        /// </summary>
        private void DLExplorerForm_Move(object sender, EventArgs e)
        {
            if (_progress != null)
            {
                _progress.Location = this.Location;
            }
        }
        #endregion
    }

}
