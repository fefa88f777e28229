/*
 * Shows a storage card's status entries, grouped by category, in a grid inside a user control
 * hosted by the explorer's main form. RefreshContent sends an SD or a CF status command, depending
 * on the current device, and disables the command buttons while a progress indicator runs. The
 * reply handler runs on the UI thread. It stores the returned entries in _status, fills the combo
 * box with the distinct translated categories and selects the first one, which fills the grid
 * through the selection-changed handler. The copy button writes every stored entry, untranslated,
 * to the clipboard as tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// user control for showing cf card status.
    /// </summary>
    public class CFCardControl : UserControl
    {
        #region member variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _lblCFCardStatus;
        private System.Windows.Forms.ComboBox _cmbStatusCategory;
        private System.Windows.Forms.Button _btnCFCardRefresh;
        private System.Windows.Forms.Button _btnCFCardCopyToClipboard;
        private System.Windows.Forms.DataGridView _dgvCFCardStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn information;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;

        private DLExplorerForm _mainForm;
        /// <summary>
        /// Entries from the latest status reply, shared by the category, grid and clipboard
        /// handlers; null until the first reply arrives.
        /// </summary>
        private Schemas.XmlInfo _status;

        /// <summary>
        /// Matches the command event signature so a reply raised off the UI thread can be posted
        /// again through BeginInvoke.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);

        #endregion

        #region methods

        #region private methods

        protected override void Dispose(bool disposing)
        {
            // Dispose of any component objects
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Call the default dispose method
            base.Dispose(disposing);
        }

        /// <summary>
        /// required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._lblCFCardStatus = new System.Windows.Forms.Label();
            this._cmbStatusCategory = new System.Windows.Forms.ComboBox();
            this._btnCFCardRefresh = new System.Windows.Forms.Button();
            this._btnCFCardCopyToClipboard = new System.Windows.Forms.Button();
            this._dgvCFCardStatus = new System.Windows.Forms.DataGridView();
            this.information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dgvCFCardStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblCFCardStatus
            // 
            this._lblCFCardStatus.BackColor = System.Drawing.Color.Transparent;
            this._lblCFCardStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCFCardStatus.ForeColor = System.Drawing.Color.Beige;
            this._lblCFCardStatus.Location = new System.Drawing.Point(3, 0);
            this._lblCFCardStatus.Name = "_lblCFCardStatus";
            this._lblCFCardStatus.Size = new System.Drawing.Size(594, 16);
            this._lblCFCardStatus.TabIndex = 38;
            this._lblCFCardStatus.Text = "CF Card Status";
            this._lblCFCardStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _cmbStatusCategory
            // 
            this._cmbStatusCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._cmbStatusCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbStatusCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cmbStatusCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cmbStatusCategory.ForeColor = System.Drawing.Color.White;
            this._cmbStatusCategory.FormattingEnabled = true;
            this._cmbStatusCategory.Location = new System.Drawing.Point(35, 36);
            this._cmbStatusCategory.Name = "_cmbStatusCategory";
            this._cmbStatusCategory.Size = new System.Drawing.Size(149, 21);
            this._cmbStatusCategory.TabIndex = 40;
            this._cmbStatusCategory.SelectedIndexChanged += new System.EventHandler(this._cmbStatusCategory_SelectedIndexChanged);
            // 
            // _btnCFCardRefresh
            // 
            this._btnCFCardRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnCFCardRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCFCardRefresh.ForeColor = System.Drawing.Color.White;
            this._btnCFCardRefresh.Location = new System.Drawing.Point(190, 36);
            this._btnCFCardRefresh.Name = "_btnCFCardRefresh";
            this._btnCFCardRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnCFCardRefresh.TabIndex = 41;
            this._btnCFCardRefresh.Text = "Refresh";
            this._btnCFCardRefresh.UseVisualStyleBackColor = false;
            this._btnCFCardRefresh.Click += new System.EventHandler(this._btnCFCardRefresh_Click);
            // 
            // _btnCFCardCopyToClipboard
            // 
            this._btnCFCardCopyToClipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnCFCardCopyToClipboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCFCardCopyToClipboard.ForeColor = System.Drawing.Color.White;
            this._btnCFCardCopyToClipboard.Location = new System.Drawing.Point(384, 36);
            this._btnCFCardCopyToClipboard.Name = "_btnCFCardCopyToClipboard";
            this._btnCFCardCopyToClipboard.Size = new System.Drawing.Size(181, 23);
            this._btnCFCardCopyToClipboard.TabIndex = 42;
            this._btnCFCardCopyToClipboard.Text = "Copy to clipboard";
            this._btnCFCardCopyToClipboard.UseVisualStyleBackColor = false;
            this._btnCFCardCopyToClipboard.Click += new System.EventHandler(this._btnCFCardCopyToClipboard_Click);
            // 
            // _dgvCFCardStatus
            // 
            this._dgvCFCardStatus.AllowUserToAddRows = false;
            this._dgvCFCardStatus.AllowUserToDeleteRows = false;
            this._dgvCFCardStatus.AllowUserToOrderColumns = true;
            this._dgvCFCardStatus.AllowUserToResizeColumns = false;
            this._dgvCFCardStatus.AllowUserToResizeRows = false;
            this._dgvCFCardStatus.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvCFCardStatus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCFCardStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvCFCardStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvCFCardStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.information,
            this.status});
            this._dgvCFCardStatus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this._dgvCFCardStatus.Location = new System.Drawing.Point(35, 65);
            this._dgvCFCardStatus.MultiSelect = false;
            this._dgvCFCardStatus.Name = "_dgvCFCardStatus";
            this._dgvCFCardStatus.ReadOnly = true;
            this._dgvCFCardStatus.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvCFCardStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._dgvCFCardStatus.RowHeadersVisible = false;
            this._dgvCFCardStatus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dgvCFCardStatus.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this._dgvCFCardStatus.RowTemplate.ReadOnly = true;
            this._dgvCFCardStatus.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvCFCardStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._dgvCFCardStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvCFCardStatus.ShowEditingIcon = false;
            this._dgvCFCardStatus.Size = new System.Drawing.Size(530, 215);
            this._dgvCFCardStatus.TabIndex = 43;
            // 
            // information
            // 
            this.information.HeaderText = "Information";
            this.information.Name = "information";
            this.information.ReadOnly = true;
            this.information.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.information.Width = 300;
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.status.Width = 400;
            // 
            // CFCardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.cfCard_background;
            this.Controls.Add(this._dgvCFCardStatus);
            this.Controls.Add(this._btnCFCardCopyToClipboard);
            this.Controls.Add(this._btnCFCardRefresh);
            this.Controls.Add(this._cmbStatusCategory);
            this.Controls.Add(this._lblCFCardStatus);
            this.Name = "CFCardControl";
            this.Size = new System.Drawing.Size(600, 302);
            this.Load += new System.EventHandler(this._CFCardControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvCFCardStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region public methods
        /// <summary>
        /// register main form opbject and initalise the dialog
        /// </summary>
        public CFCardControl(DLExplorerForm mainForm)
        {
            InitializeComponent();

            _mainForm = mainForm;
        }

        /// <summary>
        /// localize the text of the dialog elements
        /// </summary>
        public void UpdateUI()
        {
            // Each text is looked up in the language table by the control's Name, so renaming a
            // control changes its translation key.
            _lblCFCardStatus.Text = _mainForm.Language.GetString(_lblCFCardStatus.Name);
            _btnCFCardRefresh.Text = _mainForm.Language.GetString(_btnCFCardRefresh.Name);
            _btnCFCardCopyToClipboard.Text = _mainForm.Language.GetString(_btnCFCardCopyToClipboard.Name);

            // Header keys are built from the column position, e.g. the second column uses
            // "_dgvCFCardStatusCol1".
            for (int index = 0; index < _dgvCFCardStatus.Columns.Count; index++)
                _dgvCFCardStatus.Columns[index].HeaderText = _mainForm.Language.GetString("_dgvCFCardStatusCol" + index);
        }

        /// <summary>
        /// load control and disable controls an the same tab
        /// </summary>
        private void _CFCardControl_Load(object sender, EventArgs e)
        {
            // The category list, the copy button and the grid stay disabled until a reply with at
            // least one entry enables them.
            _SetControlsState(false);
        }

        public void RefreshContent()
        {
            // Only the reply handlers stop the progress indicator and re-enable the buttons.
            _mainForm.StartProgress();
            _CommandButtonsState(false);
            _cmbStatusCategory.Items.Clear();

            string device = _mainForm.GetCurrentDevice();

            // SPANSE devices are asked for SD card status and all others for CF card status; both
            // replies are handled the same way.
            if (_mainForm.IsCurrentDeviceSPANSE())
            {
                GetSDCardStatusCommand sdCardstatus = new GetSDCardStatusCommand( device );
                // The handler is attached before Send so that it is already in place when the
                // reply is raised; the handler detaches itself.
                sdCardstatus.RaiseCommandEvent += _OnGetSDCardStatusMessage;
                sdCardstatus.Send();
            }
            else
            {
                GetCFCardStatusCommand cfCardstatus = new GetCFCardStatusCommand( device );
                cfCardstatus.RaiseCommandEvent += _OnGetCFCardStatusMessage;
                cfCardstatus.Send();
            }
        }

        /// <summary>
        /// The refresh button is not touched here, so it stays usable while the rest of the control
        /// is disabled.
        /// </summary>
        private void _SetControlsState(bool state)
        {
            _cmbStatusCategory.Enabled = state;
            _btnCFCardCopyToClipboard.Enabled = state;
            _dgvCFCardStatus.Enabled = state;
        }

        private void _CommandButtonsState(bool state)
        {
            _btnCFCardCopyToClipboard.Enabled = state;
            _btnCFCardRefresh.Enabled = state;
        }

        /// <summary>
        /// refresh the status list of cf card congiguration
        /// </summary>
        private void _OnGetCFCardStatusMessage(object sender, CommandEventArgs args)
        {
            // The reply may arrive on a worker thread; BeginInvoke queues this same handler with
            // the same arguments on the UI thread and returns at once.
            if ( _cmbStatusCategory.InvokeRequired )
            {
                OnMessageDelegate onmsgdg = new OnMessageDelegate(_OnGetCFCardStatusMessage);
                BeginInvoke(onmsgdg, new object[] { sender, args });
            }
            else
            {
                _status = args.Operation.Message.Info;

                // On an empty reply the combo box stays empty and the controls keep their previous
                // enabled state.
                if (_status.Count > 0)
                {
                    _SetControlsState(true);

                    foreach (Schemas.XmlObject item in _status)
                    {
                        string category = item.Get("category");
                        string categoryEntry = _mainForm.Language.GetString(category);

                        // The duplicate check compares translated text, so two category keys with
                        // the same translation share one entry; entries keep the order in which
                        // they were first seen.
                        if (!_cmbStatusCategory.Items.Contains(categoryEntry))
                            _cmbStatusCategory.Items.Add(categoryEntry);
                    }

                    // Setting index 0 raises SelectedIndexChanged, which fills the grid for the
                    // first category.
                    _cmbStatusCategory.SelectedIndex = 0;
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetCFCardStatusMessage;
                // The buttons and the progress indicator are restored whatever the reply
                // contained.
                _CommandButtonsState(true);
                _mainForm.StopProgress();
            }
        }

        /// <summary>
        /// refresh the status list of sd card congiguration
        /// </summary>
        private void _OnGetSDCardStatusMessage(object sender, CommandEventArgs args)
        {
            // Same steps as the CF handler, detaching itself from the SD command.
            if ( _cmbStatusCategory.InvokeRequired )
            {
                OnMessageDelegate onmsgdg = new OnMessageDelegate(_OnGetSDCardStatusMessage);
                BeginInvoke(onmsgdg, new object[] { sender, args });
            }
            else
            {
                _status = args.Operation.Message.Info;

                if (_status.Count > 0)
                {
                    _SetControlsState(true);

                    foreach (Schemas.XmlObject item in _status)
                    {
                        string category = item.Get("category");
                        string categoryEntry = _mainForm.Language.GetString(category);

                        if (!_cmbStatusCategory.Items.Contains(categoryEntry))
                            _cmbStatusCategory.Items.Add(categoryEntry);
                    }

                    _cmbStatusCategory.SelectedIndex = 0;
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetSDCardStatusMessage;
                _CommandButtonsState(true);
                _mainForm.StopProgress();
            }
        }

        /// <summary>
        /// update datagridview depending on the selected category
        /// </summary>
        private void _cmbStatusCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid from all stored entries, keeping only those whose translated
            // category equals the combo box text.
            _dgvCFCardStatus.Rows.Clear();

            foreach (Schemas.XmlObject item in _status)
            {
                string category = item.Get("category");
                category = _mainForm.Language.GetString(category);

                string label = item.Get("label");

                // A label ending in one of the three CFSTAT_FC_LBL keys keeps its prefix, and only
                // the key part is translated, e.g. "2 CFSTAT_FC_LBL1" becomes "2 " plus that key's
                // translation; any other label is translated as a whole.
                if (label.EndsWith("CFSTAT_FC_LBL1"))
                    label = label.Replace("CFSTAT_FC_LBL1", _mainForm.Language.GetString("CFSTAT_FC_LBL1"));
                else if (label.EndsWith("CFSTAT_FC_LBL2"))
                    label = label.Replace("CFSTAT_FC_LBL2", _mainForm.Language.GetString("CFSTAT_FC_LBL2"));
                else if (label.EndsWith("CFSTAT_FC_LBL3"))
                    label = label.Replace("CFSTAT_FC_LBL3", _mainForm.Language.GetString("CFSTAT_FC_LBL3"));
                else
                    label = _mainForm.Language.GetString(label);

                string value = item.Get("value");
                // Only values containing a CFSTAT_ or SDSTAT_ key are translated; other values are
                // shown as received.
                if (value.Contains("CFSTAT_") || value.Contains("SDSTAT_"))
                    value = _mainForm.Language.GetString(value);

                if (_cmbStatusCategory.Text == category)
                    _dgvCFCardStatus.Rows.Add(label, value);
            }
        }

        private void _btnCFCardRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        private void _btnCFCardCopyToClipboard_Click(object sender, EventArgs e)
        {
            string listContent = "";
            string currentCategory = "";

            if (_status == null)
                return;

            // Entries are written in reply order and are not grouped first.
            foreach (Schemas.XmlObject item in _status)
            {
                string category = item.Get("category");
                string label = item.Get("label");
                string value = item.Get("value");

                // A header line is written whenever the category differs from the previous
                // entry's, so categories A, A, B, A give the headers A, B, A.
                if (category != currentCategory)
                {
                    listContent += category + Environment.NewLine;
                    currentCategory = category;
                }

                // Each entry becomes a line of tab, label, tab, value, using the raw keys from the
                // reply.
                listContent += '\t' + label;
                listContent += '\t' + value;
                listContent += Environment.NewLine;
            }

            // Clipboard.SetText throws on an empty string, so an empty result is skipped.
            if (listContent.Length > 0)
                Clipboard.SetText(listContent);
        }
        #endregion
        #endregion
    }
}
