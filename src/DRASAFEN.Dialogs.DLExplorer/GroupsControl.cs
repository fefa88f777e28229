/*
 * Shows two lists of groups side by side and moves groups between them: local groups kept in user
 * options (list box) and groups held by the current device (grid), which is read and changed
 * through outbound commands. Each device operation subscribes a reply handler to RaiseCommandEvent
 * and calls Send. The handler re-posts itself onto the UI thread when needed, unsubscribes, and
 * usually calls _RefreshDLGroups. That refresh chains a groups query into an active-group query
 * that rebuilds the grid rows and status icons. State shared across handlers is _dlGroups (grid
 * rows follow its order), _localGroups (list box order) and _strActiveGroup, and button enabling
 * is recomputed from them by _CommandButtonsState, _CheckUploadEnabled and _CheckModifyEnabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.Dialogs.DLExplorer.Properties;

namespace DRASAFEN.Dialogs.DLExplorer
{
    public class GroupsControl : UserControl
    {
        /// <summary>
        /// Matches the reply handlers' signature so each handler can hand itself to BeginInvoke and
        /// run again on the UI thread.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);

        /// <summary>
        /// Supplies language strings, the current device name, the progress indicator, culture and
        /// the local group view.
        /// </summary>
        private DLExplorerForm _mainForm;
        /// <summary>
        /// Same order as _lbLocalGroups, so a list box index picks the matching group.
        /// </summary>
        private XmlGroups _localGroups;
        /// <summary>
        /// Device groups from the last GetDLGroups reply. It is null until that first reply, which
        /// is why the checks test for null. Grid row i is built from item i, so a row index is used
        /// directly as an index here.
        /// </summary>
        private XmlGroups _dlGroups;
        /// <summary>
        /// Classifies log names as PVT, RAW or INS for the rate check on upload and the log limit
        /// on start.
        /// </summary>
        private LogRules _logRules;
        /// <summary>
        /// Name of the device's active group, or "" when none is active or the reported name
        /// matched no grid row. While set, the modify buttons are restricted.
        /// </summary>
        private string _strActiveGroup = "";
        /// <summary>
        /// Passed to GroupForm when a device group is edited.
        /// </summary>
        private bool _isAdvancedMode;
             

        public GroupsControl(DLExplorerForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;

            // A fresh options object is read here only to prune a group with an empty name before
            // anything is shown.
            DRASAFENOptions userOptions = new DRASAFENOptions();
            if (userOptions.Groups.Count > 0)
            {
                for (int kk = 0; kk < userOptions.Groups.Count; kk++ )    // Remove empty groups
                {
                    if (userOptions.Groups[kk].Get("name") == "")
                    {
                        // Removing shifts later items down, so the loop stops after the first
                        // removal and saves. A second empty-named group stays until the next
                        // construction.
                        userOptions.Groups.RemoveAt(kk);
                        userOptions.Save();
                        break;
                    }
                }

            }
            _logRules = new LogRules();
            // Must run before HasRawPvt or _OnGetLogListMessage ask _logRules to classify log
            // names.
            _logRules.InitLoglist();
        }

        public void UpdateUI( )
        {
            // Each control's text is looked up with the control's Name as the key, so renaming a
            // control changes the string it receives; _lblGroups is not translated here.
            _lblGroupManagement.Text = _mainForm.Language.GetString(_lblGroupManagement.Name);
            _lblDRASAFENGroups.Text = _mainForm.Language.GetString(_lblDRASAFENGroups.Name);
            _lblDLGroups.Text = _mainForm.Language.GetString(_lblDLGroups.Name);
            _btnGroupManage.Text = _mainForm.Language.GetString(_btnGroupManage.Name);
            _btnGroupUpload.Text = _mainForm.Language.GetString(_btnGroupUpload.Name);
            _btnGroupDownload.Text = _mainForm.Language.GetString(_btnGroupDownload.Name);
            _btnGroupDelete.Text = _mainForm.Language.GetString(_btnGroupDelete.Name);
            _btnGroupDeleteAll.Text = _mainForm.Language.GetString(_btnGroupDeleteAll.Name);
            _btnGroupRefresh.Text = _mainForm.Language.GetString(_btnGroupRefresh.Name);
            _btnGroupEdit.Text = _mainForm.Language.GetString(_btnGroupEdit.Name);

            _btnGroupStart.Text = _mainForm.Language.GetString(_btnGroupStart.Name);
            _btnGroupStop.Text = _mainForm.Language.GetString(_btnGroupStop.Name);

            _btnGroupRename.Text = _mainForm.Language.GetString(_btnGroupRename.Name);
            _btnGroupFactoryReset.Text = _mainForm.Language.GetString(_btnGroupFactoryReset.Name);
        }


          private void _GroupsControl_Load(object sender, EventArgs e)
          {
              // Device-side controls start disabled because _dlGroups is still null until the
              // first reply.
              _SetDLControlsState(false);
          }

        public void RefreshContent()
        {
            // The local list fills synchronously; the device list fills later through the reply
            // chain.
            RefreshLocalGroups();
            _RefreshDLGroups();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _RefreshDLGroups()
        {
            // Progress started here ends in _OnGetDLActiveGroupMessage, the second step of this
            // chain. Buttons stay off until the first reply re-enables them.
            _mainForm.StartProgress();
            _CommandButtonsState(false);

            string deviceName = _mainForm.GetCurrentDevice();
            GetDLGroupsCommand getDLGroupsCommand = new GetDLGroupsCommand(deviceName);
            getDLGroupsCommand.RaiseCommandEvent += _OnGetDLGroupsMessage;
            getDLGroupsCommand.Send();
        }

        public void RefreshLocalGroups()
        {
            // Options are re-read on each call, so groups saved by a download show up immediately.
            _mainForm.SetCulture();
            _mainForm.UpdateUI();
            DRASAFENOptions userOptions = new DRASAFENOptions();
            // _localGroups keeps the same order as the list box, so a selected list index selects
            // the matching group on upload.
            _localGroups = userOptions.Groups;
            _lbLocalGroups.Items.Clear();

            if (userOptions.Groups.Count > 0)
            {
                foreach (XmlGroup group in userOptions.Groups)
                {
                    _lbLocalGroups.Items.Add(group.Get("name"));
                }
                // Selecting the first item raises SelectedIndexChanged, which re-checks the upload
                // button.
                _lbLocalGroups.SelectedIndex = 0;
            }
            _CommandButtonsState(true);
        }

        /// <summary>
        /// Start and Stop are only switched off here, never on; enabling them is decided from the
        /// active-group reply.
        /// </summary>
        private void _SetDLControlsState(bool state)
        {
            _dgvDLGroups.Enabled = state;
            _btnGroupDelete.Enabled = state;
            _btnGroupDeleteAll.Enabled = state;
            _btnGroupDownload.Enabled = state;
            _btnGroupEdit.Enabled = state;
            if (!state)
            {
                _btnGroupStart.Enabled = state;
                _btnGroupStop.Enabled = state;
            }

        }

        /// <summary>
        /// False disables every command button while a request is pending. True enables refresh and
        /// factory reset, and enables the device controls only when _dlGroups has items. The upload
        /// and modify checks then decide. _CheckModifyEnabled runs last and can undo what
        /// _SetDLControlsState set. Example: three device groups with the selected one active
        /// enables Delete first, then turns it off again.
        /// </summary>
        private void _CommandButtonsState(bool state)
        {
            _btnGroupRefresh.Enabled = state;
            _btnGroupFactoryReset.Enabled = state;

            if (_dlGroups != null && _dlGroups.Count > 0 && state != false)
            {
                _SetDLControlsState(true);
            }
            else
            {
                _SetDLControlsState(false);
            }

            if (state)
            {
                _CheckUploadEnabled();
                _CheckModifyEnabled();
            }
            else
            {
                // Upload is not covered by _SetDLControlsState, so it is switched off here.
                _btnGroupUpload.Enabled = false;
                _btnGroupDelete.Enabled = false;
                _btnGroupDeleteAll.Enabled = false;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////

        private void _OnGetDLGroupsMessage(Object sender, CommandEventArgs args)
        {
            // The reply may arrive on another thread. In that case the else branch queues this
            // same method on the UI thread with the same arguments and returns at once.
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // Rows are added in list order with the stopped icon. The active-group reply then
                // corrects the icons.
                _dlGroups = args.Operation.Message.Groups;
                _dgvDLGroups.Rows.Clear();
                if (_dlGroups.Count > 0)
                {
                    foreach (XmlGroup dlGroup in _dlGroups)
                    {
                        string groupName = dlGroup.Get("name");
                        _dgvDLGroups.Rows.Add(Resources.group_stopped, groupName);
                    }
                }
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDLGroupsMessage;
                // Buttons come back before the second query, while progress keeps running until
                // that query answers.
                _CommandButtonsState(true);

                string deviceName = _mainForm.GetCurrentDevice();
                GetDLActiveGroupCommand getDLActiveGroupCommand = new GetDLActiveGroupCommand(deviceName);
                getDLActiveGroupCommand.RaiseCommandEvent += _OnGetDLActiveGroupMessage;
                getDLActiveGroupCommand.Send();
            }
            else
            {
                OnMessageDelegate onMessage = _OnGetDLGroupsMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }


        private void _OnGetDLActiveGroupMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // The first param's value is taken as the active group name; with no params it
                // stays "", meaning none.
                XmlParams xmlParams = args.Operation.Message.Params;
                string activeGroup = "";
                if (xmlParams.Count > 0)
                {
                    activeGroup = xmlParams[0].Get("value");
                }
                // Exactly one of Start and Stop is enabled when the device has groups; with an
                // empty list both stay off.
                _btnGroupStart.Enabled = (activeGroup == "") && (_dlGroups.Count > 0);
                _btnGroupStop.Enabled = (activeGroup != "") && (_dlGroups.Count > 0);

                // Update DL row's status image
                _strActiveGroup = "";
                // _strActiveGroup is set only if a row carries the reported name. A name that
                // matches no row leaves it "".
                foreach (DataGridViewRow row in _dgvDLGroups.Rows)
                {
                    if (Convert.ToString(row.Cells["groupName"].Value) == activeGroup)
                    {
                        row.Cells["groupStatus"].Value = Resources.group_started;
                        _strActiveGroup = activeGroup;
                    }
                    else
                    {
                        row.Cells["groupStatus"].Value = Resources.group_stopped;
                    }
                }
                // Modify buttons depend on the active group just found, so they are recomputed
                // after the loop.
                _CheckModifyEnabled();

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDLActiveGroupMessage;

                // Ends the progress begun in _RefreshDLGroups.
                _mainForm.StopProgress(); 
            }
            else
            {
                OnMessageDelegate onMessage = _OnGetDLActiveGroupMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _btnGroupUpload_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_UploadGroup_Title");
            string message = _mainForm.Language.GetString("MB_UploadGroup_Message");
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only No returns; with YesNo buttons the other result is Yes.
            if (result == DialogResult.No)
            {
                return;
            }

            // Upload can only be clicked while _CheckUploadEnabled allows it, which needs
            // _dlGroups to be non-null, so the GetNewName call below has a list to check.
            if (_lbLocalGroups.SelectedIndices.Count > 0)
            {
                _CommandButtonsState(false);

                string deviceName = _mainForm.GetCurrentDevice();
                AddDLGroupsCommand addDLGroupCommand = new AddDLGroupsCommand(deviceName);
                addDLGroupCommand.RaiseCommandEvent += _OnAddDLGroupsMessage;
                // Selected local groups are collected into the outgoing command's own group list
                // and sent together in one request.
                XmlGroups xmlGroups = addDLGroupCommand.Operation.Command.Groups;
                foreach(int index in _lbLocalGroups.SelectedIndices)
                {
                    // List box indices match _localGroups order, as set up in RefreshLocalGroups.
                    XmlGroup localGroup = (XmlGroup) _localGroups[index];
                    // Check DL Group for RAWPVT
                    if (!_mainForm.IsCurrentDeviceRawPvt() && HasRawPvt(localGroup))
                    {
                        title = _mainForm.Language.GetString("MB_UploadGroupError_Title");
                        message = localGroup.Get("name") + ": " + _mainForm.Language.GetString("MB_UploadGroupError_Message");
                        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Nothing is sent, so the buttons switched off above come back.
                        _CommandButtonsState(true);
                        return;
                    }

                    // Prevent same names
                    string newName = _dlGroups.GetNewName(localGroup.Get("name"));

                    int xmlGroupIndex = xmlGroups.AddItem(localGroup);
                    xmlGroups[xmlGroupIndex].Set("name", newName);
                }
                // The reply goes to _OnAddDLGroupsMessage, which refreshes the device list.
                addDLGroupCommand.Send();
            }
        }

        private bool HasRawPvt( XmlGroup group )
        {
            foreach(XmlObject log in group.Logs)
            {
                if (_logRules._IsPVTLog(log.Get("name")) && 
                    log.Get("trigger") == "ONTIME" && Convert.ToDouble(log.Get("period")) <= 0.02)
                    return true;
                if (_logRules._IsRAWLog(log.Get("name")) &&
                    log.Get("trigger") == "ONTIME" && Convert.ToDouble(log.Get("period")) <= 0.02)
                    return true;
            }
            return false;
        }

        private void _OnAddDLGroupsMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // The refresh re-queries groups and the active group, so the new rows appear with
                // their status.
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnAddDLGroupsMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnAddDLGroupsMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _btnGroupDownload_Click(object sender, EventArgs e)
        {
            // Copies selected device groups into the local options by grid row index, which equals
            // the _dlGroups index.
            string title = _mainForm.Language.GetString("MB_DownloadGroup_Title");
            string message = _mainForm.Language.GetString("MB_DownloadGroup_Message");
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            // Update options
            if (_dgvDLGroups.SelectedRows.Count > 0)    
            {
                DRASAFENOptions userOptions = new DRASAFENOptions();
                // With MultiSelect off on the grid, this loop handles at most one row.
                foreach(DataGridViewRow row in _dgvDLGroups.SelectedRows)
                {
                   XmlGroup group = (XmlGroup) _dlGroups[row.Index];
                   userOptions.Groups.AddItem(group);
                }
                userOptions.Save();
            }
            // Runs even when nothing was selected, reloading the local list from options.
            RefreshLocalGroups();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _btnGroupDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens, not even the prompt, when no row is selected.
            int numSelectedRows = _dgvDLGroups.SelectedRows.Count;
            if (numSelectedRows > 0 )
            {
                string title = _mainForm.Language.GetString("MB_DeleteGroup_Title");
                string message = _mainForm.Language.GetString("MB_DeleteGroup_Message");
                DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                _CommandButtonsState(false);

                string deviceName = _mainForm.GetCurrentDevice();
                DeleteDLGroupsCommand deleteDLGroupCommand = new DeleteDLGroupsCommand(deviceName);
                deleteDLGroupCommand.RaiseCommandEvent += _OnDeleteDLGroupsMessage;
                foreach (DataGridViewRow row in _dgvDLGroups.SelectedRows)
                {
                    // The device is told which groups to delete by the names shown in the grid
                    // cells.
                    deleteDLGroupCommand.Operation.Command.Params.AddItem((string)row.Cells["groupName"].Value);
                }
                deleteDLGroupCommand.Send();
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        private void _btnGroupDeleteAll_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_DeleteAllGroup_Title");
            string message = _mainForm.Language.GetString("MB_DeleteAllGroup_Message");
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            _CommandButtonsState(false);
            string deviceName = _mainForm.GetCurrentDevice();
            // Clears every group on the device; its reply shares the delete handler.
            ClearDLGroupsCommand clearDLGroupsCommand = new ClearDLGroupsCommand(deviceName);
            clearDLGroupsCommand.RaiseCommandEvent += _OnDeleteDLGroupsMessage;
            clearDLGroupsCommand.Send();
        }

        private void _OnDeleteDLGroupsMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // Both single delete and delete all end here with a full refresh.
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnDeleteDLGroupsMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnDeleteDLGroupsMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void _lbLocalGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            _CheckUploadEnabled();
        }

        private void _CheckUploadEnabled()
        {
            // Upload needs a selection, a fetched device list, and at most 9 groups in total.
            // Example: 7 on the device plus 2 selected gives 9, so it is enabled; 3 selected gives
            // 10, so it is disabled.
            int selectedItemsCount = _lbLocalGroups.SelectedIndices.Count;
            if (selectedItemsCount > 0 && _dlGroups != null && selectedItemsCount + _dlGroups.Count <= 9)
            {
                _btnGroupUpload.Enabled = true;
            }
            else
            {
                _btnGroupUpload.Enabled = false;
            }
        }

        private void _CheckModifyEnabled()
        {
            // With no active group and at least one row, all five modify buttons are on. Otherwise
            // they go off, and Delete, Edit and Rename come back only when the selected row is not
            // the active group. Example: "A" active with "B" selected enables those three, while
            // Factory Reset and Delete All stay off.
            if ( _strActiveGroup == "" && _dgvDLGroups.Rows.Count > 0 )
            {
                _btnGroupFactoryReset.Enabled = true;
                _btnGroupDeleteAll.Enabled = true;
                _btnGroupDelete.Enabled = true;
                _btnGroupEdit.Enabled = true;
                _btnGroupRename.Enabled = true;
            }
            else
            {
                _btnGroupFactoryReset.Enabled = false;
                _btnGroupDeleteAll.Enabled = false;
                _btnGroupDelete.Enabled = false;
                _btnGroupEdit.Enabled = false;
                _btnGroupRename.Enabled = false;
                if (_dgvDLGroups.SelectedRows.Count > 0 && 
                    _strActiveGroup != Convert.ToString(_dgvDLGroups.SelectedRows[0].Cells["groupName"].Value))
                {
                    _btnGroupDelete.Enabled = true;
                    _btnGroupEdit.Enabled = true;
                    _btnGroupRename.Enabled = true;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        private void _btnGroupRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        private  void _btnGroupManage_Click(object sender, EventArgs e)
        {
            // Buttons stay off until something calls _CommandButtonsState(true), such as
            // RefreshLocalGroups.
            _CommandButtonsState(false);
            _mainForm.ViewCurrentLocalGroup();
        }

        private void _lbLocalGroups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _mainForm.ViewCurrentLocalGroup();
        }

        private void _OnModifyDLGroupMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnModifyDLGroupMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnModifyDLGroupMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        private void _OnActivateDLGroupMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // Blocks the UI thread for 200 ms before re-querying; both start and stop replies
                // come here.
                System.Threading.Thread.Sleep(200);
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnActivateDLGroupMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnActivateDLGroupMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        private void _dgvDLGroups_MouseClick(object sender, MouseEventArgs e)
        {
            // The validating handler reads its arguments only to cancel a refused name, so a click
            // with null ones commits a pending rename.
            _dgvDLGroups_CellValidating(null, null);
        }

        /// <summary>
        /// A refused name cancels the event too: Mono's grid commits the edited text after this
        /// handler whatever CancelEdit did.
        /// </summary>
        private void _dgvDLGroups_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Acts only while a cell is in edit mode, so a grid click outside an edit does nothing
            // here.
            if (_dgvDLGroups.IsCurrentCellInEditMode)
            {
                string oldValue = Convert.ToString(_dgvDLGroups.CurrentCell.Value);
                // The active group's name cannot be changed; the edit is discarded without a
                // message.
                if (oldValue == _strActiveGroup)
                {
                    _dgvDLGroups.CancelEdit();
                    return;
                }
                // EditedFormattedValue holds the typed text, while Value still holds the name
                // before the edit.
                string currentValue = Convert.ToString(_dgvDLGroups.CurrentCell.EditedFormattedValue);
                int index = _dgvDLGroups.CurrentCell.RowIndex;
                // An unchanged name sends nothing.
                if (oldValue != currentValue)
                {
                    bool valid = _dlGroups.IsNameValid(currentValue);
                    if (!valid)
                    {
                        string title = _mainForm.Language.GetString("MB_GroupNotValid_Title");
                        string message = _mainForm.Language.GetString("MB_GroupNotValid_Message");
                        MessageBox.Show(message, title);
                        if (e != null)
                        {
                            e.Cancel = true;
                        }
                        _dgvDLGroups.CancelEdit();
                        return;
                    }
                    // The row index is passed along with the candidate name to the duplicate
                    // check.
                    bool isNameTaken = _dlGroups.IsNameAlreadyTaken(index, currentValue);
                    if (isNameTaken)
                    {
                        string title = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Title");
                        string message = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Message");
                        MessageBox.Show(message, title);
                        if (e != null)
                        {
                            e.Cancel = true;
                        }
                        _dgvDLGroups.CancelEdit();
                        return;
                    }
                    // An accepted name is applied by deleting the group on the device and
                    // re-adding it under the new name.
                    _DeleteAddGroup(index, currentValue);
                }
            }
        }

        private void _OnRenameDLGroupMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                // Answers the add step of _DeleteAddGroup, so the grid is rebuilt after a rename
                // or edit.
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnRenameDLGroupMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnRenameDLGroupMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Also called by the Edit button with null arguments, which this method never reads.
        /// </summary>
        private void _dgvDLGroups_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_dgvDLGroups.SelectedRows.Count != 1 )
                return;
            if (_dgvDLGroups.SelectedRows.Count > 0 && 
                _strActiveGroup == Convert.ToString(_dgvDLGroups.SelectedRows[0].Cells["groupName"].Value))
            {
                string title = _mainForm.Language.GetString("MB_StopActiveGroup_Title");
                string message = _mainForm.Language.GetString("MB_StopActiveGroup_Message");
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row index selects the matching _dlGroups entry, because rows were added in list
            // order.
            int index = _dgvDLGroups.SelectedRows[0].Index;
            GroupForm groupForm = new GroupForm(_dlGroups, index, _mainForm.IsCurrentDeviceRawPvt(), _isAdvancedMode);
            DialogResult result = groupForm.ShowDialog(_mainForm);
            if (result == DialogResult.OK)
            {
                // An empty name tells _DeleteAddGroup to keep the entry's name and re-send the
                // entry as it now stands.
                _DeleteAddGroup(index, "");
            }
        }

        /// <summary>
        /// Deletes the group on the device without waiting for a reply, pauses 100 ms on the
        /// calling thread, then re-adds the _dlGroups entry. Only the add's reply is handled, and
        /// that triggers the refresh.
        /// </summary>
        private void _DeleteAddGroup( int oldIndex, string newName)
        {
            string deviceName = _mainForm.GetCurrentDevice();
            // Read before the rename below, because the delete must name the group as the device
            // knows it.
            string oldName = _dlGroups[oldIndex].Get("name");
            DeleteDLGroupsCommand deleteDLGroupsCommand = new DeleteDLGroupsCommand(deviceName);
            deleteDLGroupsCommand.Operation.Command.Params.AddItem(oldName);
            deleteDLGroupsCommand.Send();
            System.Threading.Thread.Sleep(100);

            // Rename manually if necessary
            if (newName != "")
            {
                // Changes the in-memory entry before the device has confirmed anything.
                _dlGroups[oldIndex].Set("name", newName);
            }

            // Upload altered group
            AddDLGroupsCommand addDLGroupsCommand = new AddDLGroupsCommand(deviceName);
            addDLGroupsCommand.RaiseCommandEvent += _OnRenameDLGroupMessage;
            XmlGroups xmlGroups = addDLGroupsCommand.Operation.Command.Groups;
            xmlGroups.AddItem((XmlGroup)_dlGroups[oldIndex]);
            addDLGroupsCommand.Send();
        }

        private void _btnGroupsFactoryReset_Click(object sender, EventArgs e)
        {
            string title = _mainForm.Language.GetString("MB_GroupFactoryReset_Title");
            string message = _mainForm.Language.GetString("MB_GroupFactoryReset_Message");
            DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            // Buttons return when the refresh triggered by the reset reply completes.
            _CommandButtonsState(false);

            string deviceName = _mainForm.GetCurrentDevice();
            ResetDLGroupsCommand resetDLGroupsCommand = new ResetDLGroupsCommand(deviceName);
            resetDLGroupsCommand.RaiseCommandEvent += _OnResetDLGroupMessage;
            resetDLGroupsCommand.Send();
        }

        private void _OnResetDLGroupMessage(Object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                _RefreshDLGroups();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnResetDLGroupMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnResetDLGroupMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        private void _btnGroupEdit_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path; that handler ignores its arguments.
            _dgvDLGroups_CellDoubleClick(null, null);
        }

       private void _btnGroupStart_Click(object sender, EventArgs e)
        {
            // Get DRASAFEN Status
            string deviceName = _mainForm.GetCurrentDevice();
            // First of four steps: status, log list, file list, then activate. Each step is sent
            // from the previous step's reply handler.
            GetDRASAFENStatusCommand getDRASAFENStatusCommand = new GetDRASAFENStatusCommand(deviceName);
            getDRASAFENStatusCommand.RaiseCommandEvent += _OnGetDRASAFENStatusMessage;
            getDRASAFENStatusCommand.Send();
        }

        private void _OnGetDRASAFENStatusMessage(object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                XmlParams xmlParams = args.Operation.Message.Params;
                string loggingWindowStatus = "";
                // When several params carry this name, the last one wins.
                foreach (XmlObject xmlParam in xmlParams)
                {
                    if (xmlParam.Get("name") == "loggingWindowStatus")
                    {
                        loggingWindowStatus = xmlParam.Get("value");
                    }
                }

                // A recording session blocks the start, and the chain stops here with just a
                // message.
                if (loggingWindowStatus.ToUpper() == "RECORDING")
                {
                    string title = _mainForm.Language.GetString("MB_DRASAFENIsLogging_Title");
                    string message = _mainForm.Language.GetString("MB_DRASAFENIsLogging_Message");
                    MessageBox.Show(message, title);
                }
                else
                {
                    _mainForm.StartProgress();
                    string deviceName = _mainForm.GetCurrentDevice();
                    GetLogListCommand getLogListCommand = new GetLogListCommand(deviceName);
                    getLogListCommand.RaiseCommandEvent += _OnGetLogListMessage;
                    getLogListCommand.Send();
                }
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDRASAFENStatusMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnGetDRASAFENStatusMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        private void _OnGetLogListMessage(object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                XmlItemList drasafenLogList = args.Operation.Message.LogList;
                // The combined log limit is 30, or 15 once an INS log is found in the device list
                // (entries from index 1 on) or in the selected group.
                int maxLogs = 30;
                if (drasafenLogList.Count > 0)
                {
                    for (int kk = 1; kk < drasafenLogList.Count; kk++)
                    {
                        if (_logRules._IsINSLog(drasafenLogList[kk].Get("name")))
                        {
                            maxLogs = 15;
                        }
                    }
                }
                // Counts the logs of the group in the selected row; a row must be selected here.
                XmlGroup xmlGroup = (XmlGroup) _dlGroups[_dgvDLGroups.SelectedRows[0].Index];
                int numLogs = 0;
                foreach (XmlObject dlLog in xmlGroup.Logs)
                {
                    numLogs++;
                    if (_logRules._IsINSLog(dlLog.Get("name")))
                    {
                        maxLogs = 15;
                    }
                }

                // The limit is reached at equality. Example: 20 device logs plus 10 group logs
                // makes 30, so it is refused; plus 9 makes 29, so it proceeds. With an INS log, 10
                // plus 5 is refused.
                if (drasafenLogList.Count + numLogs >= maxLogs)
                {
                    // Progress is stopped on refusal; on success it keeps running until the file
                    // list reply stops it.
                    _mainForm.StopProgress();
                    string title = _mainForm.Language.GetString("MB_RequestTooManyLogs_Title");
                    string message = _mainForm.Language.GetString("MB_RequestTooManyLogs_Message");
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string deviceName = _mainForm.GetCurrentDevice();
                    GetDLFileListCommand getDLFileListCommand = new GetDLFileListCommand(deviceName);
                    getDLFileListCommand.RaiseCommandEvent += _OnGetDLFileListMessage;
                    getDLFileListCommand.Send();
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetLogListMessage;
            }
            else
            {
                OnMessageDelegate onMessage = _OnGetLogListMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }

        private void _OnGetDLFileListMessage(object sender, CommandEventArgs args)
        {
            if (_dgvDLGroups.InvokeRequired == false)
            {
                List<string> filenames = new List<string>();
                foreach (XmlObject dlFile in args.Operation.Message.Files)
                {
                    filenames.Add(dlFile.Get("filename"));
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDLFileListMessage;
                _mainForm.StopProgress();

                DialogResult result = DialogResult.OK;
                string port = "";
                string filename = "";
                // The second selected cell is read as the group name of the selected row.
                string groupToStart = Convert.ToString(_dgvDLGroups.SelectedCells[1].Value);
                // The dialog appears only when a log needs a port or file choice. Cancel there
                // ends the start; otherwise result stays OK.
                if (GroupHasNoPortsOrFile(groupToStart))
                {
                    StartGroupForm groupForm = new StartGroupForm(_mainForm, groupToStart, filenames);
                    result = groupForm.ShowDialog();
                    port = groupForm.Port;
                    filename = groupForm.Filename;
                }
                if (result != DialogResult.Cancel)
                {
                    // Start saving data
                    string deviceName = _mainForm.GetCurrentDevice();
                    ActivateDLGroupCommand activateDLGroupCommand = new ActivateDLGroupCommand(deviceName);
                    activateDLGroupCommand.RaiseCommandEvent += _OnActivateDLGroupMessage;
                    activateDLGroupCommand.Operation.Command.Params.AddItem("groupName", groupToStart);
                    // Port and filename are added only when chosen, so a plain group sends just
                    // groupName.
                    if (port != "")
                    {
                        activateDLGroupCommand.Operation.Command.Params.AddItem("port", port);
                    }
                    if (filename != "")
                    {
                        activateDLGroupCommand.Operation.Command.Params.AddItem("filename", filename);
                    }
                    activateDLGroupCommand.Send();
                }
            }
            else
            {
                OnMessageDelegate onMessage = _OnGetDLFileListMessage;
                this.BeginInvoke(onMessage, new object[] { sender, args });
            }
        }
        
        private void _btnGroupStop_Click(object sender, EventArgs e)
        {
            // Stop saving data
            string deviceName = _mainForm.GetCurrentDevice();
            ActivateDLGroupCommand activateDLGroupCommand = new ActivateDLGroupCommand(deviceName);
            activateDLGroupCommand.RaiseCommandEvent += _OnActivateDLGroupMessage;
            // An empty group name is what this command sends to stop; its reply goes to the same
            // handler as start.
            activateDLGroupCommand.Operation.Command.Params.AddItem("groupName", "");
            activateDLGroupCommand.Send();
        }

        // Group has no ports or FILE
        private bool GroupHasNoPortsOrFile(string groupName)
        {
            // A name not found returns false, so no dialog is shown.
            foreach( XmlGroup dlGroup in _dlGroups)
            {
                if (dlGroup.Get("name") == groupName)
                {
                    foreach( XmlObject log in dlGroup.Logs )
                    {
                        if( log.Get("port") == "NO_PORTS" || log.Get("port") == "FILE")
                            return true;
                    }
                }
            }
            return false;
        }

        private void _btnGroupRename_Click(object sender, EventArgs e)
        {
            if (_dgvDLGroups.SelectedRows.Count != 1)
                return;

            // The edit is committed or rejected in _dgvDLGroups_CellValidating.
            _dgvDLGroups.CurrentCell = _dgvDLGroups.SelectedRows[0].Cells["groupName"];
            // Rows need a full single-row selection; the edit then runs through CellValidating.
            _dgvDLGroups.BeginEdit(true);
        }

 
        ////////////////////////////////////////////////////////////////////////////////////////
        public string GetSelectedGroup()
        {
            // Returns the text of the selected list item, or "" when nothing is selected.
            if (_lbLocalGroups.SelectedItem != null)
            {
                return _lbLocalGroups.SelectedItem.ToString();
            }
            return "";
        }

        private void _dgvDLGroups_SelectionChanged(object sender, EventArgs e)
        {
            _CheckModifyEnabled();
        }

        public bool IsGroupRunning()
        {
            // Reflects the last active-group reply; a reported name that matched no row also reads
            // as not running.
            return (_strActiveGroup != ""); 
        }

        public void SetAdvancedMode( bool isOn)
        {
            _isAdvancedMode = isOn;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names set here are the language keys used in UpdateUI, and the column names
        /// "groupStatus" and "groupName" are the cell keys used throughout.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblGroups = new System.Windows.Forms.Label();
            this._lblGroupManagement = new System.Windows.Forms.Label();
            this._lbLocalGroups = new System.Windows.Forms.ListBox();
            this._btnGroupUpload = new System.Windows.Forms.Button();
            this._btnGroupDelete = new System.Windows.Forms.Button();
            this._btnGroupDeleteAll = new System.Windows.Forms.Button();
            this._btnGroupRefresh = new System.Windows.Forms.Button();
            this._lblDRASAFENGroups = new System.Windows.Forms.Label();
            this._lblDLGroups = new System.Windows.Forms.Label();
            this._btnGroupDownload = new System.Windows.Forms.Button();
            this._btnGroupManage = new System.Windows.Forms.Button();
            this._dgvDLGroups = new System.Windows.Forms.DataGridView();
            this.groupStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._btnGroupFactoryReset = new System.Windows.Forms.Button();
            this._btnGroupEdit = new System.Windows.Forms.Button();
            this._btnGroupStart = new System.Windows.Forms.Button();
            this._btnGroupStop = new System.Windows.Forms.Button();
            this._btnGroupRename = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._dgvDLGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblGroups
            // 
            this._lblGroups.AutoSize = true;
            this._lblGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblGroups.ForeColor = System.Drawing.Color.LightGray;
            this._lblGroups.Location = new System.Drawing.Point(237, 0);
            this._lblGroups.Name = "_lblGroups";
            this._lblGroups.Size = new System.Drawing.Size(58, 16);
            this._lblGroups.TabIndex = 39;
            this._lblGroups.Text = "Groups";
            this._lblGroups.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblGroupManagement
            // 
            this._lblGroupManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblGroupManagement.ForeColor = System.Drawing.Color.Beige;
            this._lblGroupManagement.Location = new System.Drawing.Point(6, 0);
            this._lblGroupManagement.Name = "_lblGroupManagement";
            this._lblGroupManagement.Size = new System.Drawing.Size(591, 16);
            this._lblGroupManagement.TabIndex = 40;
            this._lblGroupManagement.Text = "Group Management";
            this._lblGroupManagement.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lbLocalGroups
            // 
            this._lbLocalGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._lbLocalGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lbLocalGroups.ForeColor = System.Drawing.Color.White;
            this._lbLocalGroups.FormattingEnabled = true;
            this._lbLocalGroups.Location = new System.Drawing.Point(46, 41);
            this._lbLocalGroups.Name = "_lbLocalGroups";
            this._lbLocalGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lbLocalGroups.Size = new System.Drawing.Size(130, 184);
            this._lbLocalGroups.TabIndex = 41;
            this._lbLocalGroups.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lbLocalGroups_MouseDoubleClick);
            this._lbLocalGroups.SelectedIndexChanged += new System.EventHandler(this._lbLocalGroups_SelectedIndexChanged);
            // 
            // _btnGroupUpload
            // 
            this._btnGroupUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupUpload.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this._btnGroupUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupUpload.ForeColor = System.Drawing.Color.White;
            this._btnGroupUpload.Location = new System.Drawing.Point(202, 99);
            this._btnGroupUpload.Name = "_btnGroupUpload";
            this._btnGroupUpload.Size = new System.Drawing.Size(103, 23);
            this._btnGroupUpload.TabIndex = 43;
            this._btnGroupUpload.Text = ">> Upload >>";
            this._btnGroupUpload.UseVisualStyleBackColor = false;
            this._btnGroupUpload.Click += new System.EventHandler(this._btnGroupUpload_Click);
            // 
            // _btnGroupDelete
            // 
            this._btnGroupDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDelete.ForeColor = System.Drawing.Color.White;
            this._btnGroupDelete.Location = new System.Drawing.Point(469, 41);
            this._btnGroupDelete.Name = "_btnGroupDelete";
            this._btnGroupDelete.Size = new System.Drawing.Size(91, 23);
            this._btnGroupDelete.TabIndex = 45;
            this._btnGroupDelete.Text = "Delete";
            this._btnGroupDelete.UseVisualStyleBackColor = false;
            this._btnGroupDelete.Click += new System.EventHandler(this._btnGroupDelete_Click);
            // 
            // _btnGroupDeleteAll
            // 
            this._btnGroupDeleteAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDeleteAll.ForeColor = System.Drawing.Color.White;
            this._btnGroupDeleteAll.Location = new System.Drawing.Point(469, 70);
            this._btnGroupDeleteAll.Name = "_btnGroupDeleteAll";
            this._btnGroupDeleteAll.Size = new System.Drawing.Size(91, 23);
            this._btnGroupDeleteAll.TabIndex = 46;
            this._btnGroupDeleteAll.Text = "Delete All";
            this._btnGroupDeleteAll.UseVisualStyleBackColor = false;
            this._btnGroupDeleteAll.Click += new System.EventHandler(this._btnGroupDeleteAll_Click);
            // 
            // _btnGroupRefresh
            // 
            this._btnGroupRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupRefresh.ForeColor = System.Drawing.Color.White;
            this._btnGroupRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnGroupRefresh.Name = "_btnGroupRefresh";
            this._btnGroupRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnGroupRefresh.TabIndex = 48;
            this._btnGroupRefresh.Text = "Refresh";
            this._btnGroupRefresh.UseVisualStyleBackColor = false;
            this._btnGroupRefresh.Click += new System.EventHandler(this._btnGroupRefresh_Click);
            // 
            // _lblDRASAFENGroups
            // 
            this._lblDRASAFENGroups.BackColor = System.Drawing.Color.Transparent;
            this._lblDRASAFENGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDRASAFENGroups.ForeColor = System.Drawing.Color.Beige;
            this._lblDRASAFENGroups.Location = new System.Drawing.Point(43, 25);
            this._lblDRASAFENGroups.Name = "_lblDRASAFENGroups";
            // 16 pixels high, not 13: under Mono a label shorter than its font's line draws no text.
            this._lblDRASAFENGroups.Size = new System.Drawing.Size(133, 16);
            this._lblDRASAFENGroups.TabIndex = 49;
            this._lblDRASAFENGroups.Text = "DRASAFEN Groups";
            // 
            // _lblDLGroups
            // 
            this._lblDLGroups.BackColor = System.Drawing.Color.Transparent;
            this._lblDLGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDLGroups.ForeColor = System.Drawing.Color.Beige;
            this._lblDLGroups.Location = new System.Drawing.Point(330, 25);
            this._lblDLGroups.Name = "_lblDLGroups";
            // 16 pixels high, not 13: under Mono a label shorter than its font's line draws no text.
            this._lblDLGroups.Size = new System.Drawing.Size(133, 16);
            this._lblDLGroups.TabIndex = 50;
            this._lblDLGroups.Text = "DL Groups";
            // 
            // _btnGroupDownload
            // 
            this._btnGroupDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupDownload.ForeColor = System.Drawing.Color.White;
            this._btnGroupDownload.Location = new System.Drawing.Point(202, 128);
            this._btnGroupDownload.Name = "_btnGroupDownload";
            this._btnGroupDownload.Size = new System.Drawing.Size(103, 23);
            this._btnGroupDownload.TabIndex = 54;
            this._btnGroupDownload.Text = "<< Download <<";
            this._btnGroupDownload.UseVisualStyleBackColor = false;
            this._btnGroupDownload.Click += new System.EventHandler(this._btnGroupDownload_Click);
            // 
            // _btnGroupManage
            // 
            this._btnGroupManage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupManage.ForeColor = System.Drawing.Color.White;
            this._btnGroupManage.Location = new System.Drawing.Point(46, 231);
            this._btnGroupManage.Name = "_btnGroupManage";
            this._btnGroupManage.Size = new System.Drawing.Size(130, 23);
            this._btnGroupManage.TabIndex = 55;
            this._btnGroupManage.Text = "Manage ...";
            this._btnGroupManage.UseVisualStyleBackColor = false;
            this._btnGroupManage.Click += new System.EventHandler(this._btnGroupManage_Click);
            // 
            // _dgvDLGroups
            // 
            this._dgvDLGroups.AllowUserToAddRows = false;
            this._dgvDLGroups.AllowUserToDeleteRows = false;
            this._dgvDLGroups.AllowUserToResizeColumns = false;
            this._dgvDLGroups.AllowUserToResizeRows = false;
            this._dgvDLGroups.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvDLGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvDLGroups.ColumnHeadersVisible = false;
            this._dgvDLGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupStatus,
            this.groupName});
            this._dgvDLGroups.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvDLGroups.Location = new System.Drawing.Point(333, 41);
            this._dgvDLGroups.MultiSelect = false;
            this._dgvDLGroups.Name = "_dgvDLGroups";
            this._dgvDLGroups.RowHeadersVisible = false;
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dgvDLGroups.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            // 20 pixels high, not 13: under Mono a shorter row draws no text.
            this._dgvDLGroups.RowTemplate.Height = 20;
            this._dgvDLGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvDLGroups.Size = new System.Drawing.Size(130, 184);
            this._dgvDLGroups.TabIndex = 56;
            this._dgvDLGroups.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvDLGroups_CellDoubleClick);
            this._dgvDLGroups.MouseClick += new System.Windows.Forms.MouseEventHandler(this._dgvDLGroups_MouseClick);
            this._dgvDLGroups.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvDLGroups_CellValidating);
            this._dgvDLGroups.SelectionChanged += new System.EventHandler(this._dgvDLGroups_SelectionChanged);
            // 
            // groupStatus
            // 
            this.groupStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.groupStatus.HeaderText = "";
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.ReadOnly = true;
            this.groupStatus.Width = 5;
            // 
            // groupName
            // 
            this.groupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.groupName.DataPropertyName = "name";
            this.groupName.HeaderText = "Name";
            this.groupName.Name = "groupName";
            this.groupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _btnGroupFactoryReset
            // 
            this._btnGroupFactoryReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupFactoryReset.ForeColor = System.Drawing.Color.White;
            this._btnGroupFactoryReset.Location = new System.Drawing.Point(333, 231);
            this._btnGroupFactoryReset.Name = "_btnGroupFactoryReset";
            this._btnGroupFactoryReset.Size = new System.Drawing.Size(130, 23);
            this._btnGroupFactoryReset.TabIndex = 57;
            this._btnGroupFactoryReset.Text = "Factory Reset";
            this._btnGroupFactoryReset.UseVisualStyleBackColor = false;
            this._btnGroupFactoryReset.Click += new System.EventHandler(this._btnGroupsFactoryReset_Click);
            // 
            // _btnGroupEdit
            // 
            this._btnGroupEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupEdit.ForeColor = System.Drawing.Color.White;
            this._btnGroupEdit.Location = new System.Drawing.Point(469, 99);
            this._btnGroupEdit.Name = "_btnGroupEdit";
            this._btnGroupEdit.Size = new System.Drawing.Size(91, 23);
            this._btnGroupEdit.TabIndex = 58;
            this._btnGroupEdit.Text = "Edit...";
            this._btnGroupEdit.UseVisualStyleBackColor = false;
            this._btnGroupEdit.Click += new System.EventHandler(this._btnGroupEdit_Click);
            // 
            // _btnGroupStart
            // 
            this._btnGroupStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupStart.ForeColor = System.Drawing.Color.White;
            this._btnGroupStart.Location = new System.Drawing.Point(469, 173);
            this._btnGroupStart.Name = "_btnGroupStart";
            this._btnGroupStart.Size = new System.Drawing.Size(91, 23);
            this._btnGroupStart.TabIndex = 59;
            this._btnGroupStart.Text = "Start";
            this._btnGroupStart.UseVisualStyleBackColor = false;
            this._btnGroupStart.Click += new System.EventHandler(this._btnGroupStart_Click);
            // 
            // _btnGroupStop
            // 
            this._btnGroupStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupStop.ForeColor = System.Drawing.Color.White;
            this._btnGroupStop.Location = new System.Drawing.Point(469, 202);
            this._btnGroupStop.Name = "_btnGroupStop";
            this._btnGroupStop.Size = new System.Drawing.Size(91, 23);
            this._btnGroupStop.TabIndex = 60;
            this._btnGroupStop.Text = "Stop";
            this._btnGroupStop.UseVisualStyleBackColor = false;
            this._btnGroupStop.Click += new System.EventHandler(this._btnGroupStop_Click);
            // 
            // _btnGroupRename
            // 
            this._btnGroupRename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnGroupRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnGroupRename.ForeColor = System.Drawing.Color.White;
            this._btnGroupRename.Location = new System.Drawing.Point(469, 128);
            this._btnGroupRename.Name = "_btnGroupRename";
            this._btnGroupRename.Size = new System.Drawing.Size(91, 23);
            this._btnGroupRename.TabIndex = 65;
            this._btnGroupRename.Text = "Rename";
            this._btnGroupRename.UseVisualStyleBackColor = false;
            this._btnGroupRename.Click += new System.EventHandler(this._btnGroupRename_Click);
            // 
            // GroupsControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this.BackgroundImage = Resources.groups_background;
            this.Controls.Add(this._btnGroupRename);
            this.Controls.Add(this._btnGroupStop);
            this.Controls.Add(this._btnGroupStart);
            this.Controls.Add(this._btnGroupEdit);
            this.Controls.Add(this._btnGroupFactoryReset);
            this.Controls.Add(this._dgvDLGroups);
            this.Controls.Add(this._btnGroupManage);
            this.Controls.Add(this._btnGroupDownload);
            this.Controls.Add(this._lblDLGroups);
            this.Controls.Add(this._lblDRASAFENGroups);
            this.Controls.Add(this._btnGroupRefresh);
            this.Controls.Add(this._btnGroupDeleteAll);
            this.Controls.Add(this._btnGroupDelete);
            this.Controls.Add(this._btnGroupUpload);
            this.Controls.Add(this._lbLocalGroups);
            this.Controls.Add(this._lblGroupManagement);
            this.Name = "GroupsControl";
            this.Size = new System.Drawing.Size(600, 302);
            this.Load += new System.EventHandler(this._GroupsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvDLGroups)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _lblGroups;
        private System.Windows.Forms.Label _lblGroupManagement;
        /// <summary>
        /// Allows several selected items; uploads send every selected index.
        /// </summary>
        private System.Windows.Forms.ListBox _lbLocalGroups;
        private System.Windows.Forms.Button _btnGroupUpload;
        private System.Windows.Forms.Button _btnGroupDelete;
        private System.Windows.Forms.Button _btnGroupDeleteAll;
        private System.Windows.Forms.Button _btnGroupRefresh;
        private System.Windows.Forms.Label _lblDRASAFENGroups;
        private System.Windows.Forms.Label _lblDLGroups;
        private System.Windows.Forms.Button _btnGroupDownload;
        private System.Windows.Forms.Button _btnGroupManage;
        /// <summary>
        /// Single-row selection; rows mirror _dlGroups by index.
        /// </summary>
        private System.Windows.Forms.DataGridView _dgvDLGroups;
        private System.Windows.Forms.Button _btnGroupFactoryReset;
        private System.Windows.Forms.Button _btnGroupEdit;
        private System.Windows.Forms.Button _btnGroupStart;
        private System.Windows.Forms.Button _btnGroupStop;
        private System.Windows.Forms.DataGridViewImageColumn groupStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupName;
        private System.Windows.Forms.Button _btnGroupRename;
    }
}
