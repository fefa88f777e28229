/*
 * Lists the log files on the current device in a grid and lets the user download, delete, rename,
 * inspect and format them, with a local download folder chosen for each device. Each device
 * operation builds a command object, subscribes a handler to its RaiseCommandEvent and calls Send.
 * Each reply handler re-posts itself to the UI thread with BeginInvoke when needed, detaches from
 * the command, and then updates the grid or calls RefreshContent. RefreshContent disables the
 * command buttons and starts the main form's progress, and the file-list reply (or the debug-log
 * info reply that follows it) re-enables them and stops it. The fields _files and _openedFiles
 * hold the last list reply and are read by the button-state, open-file and rename checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;
using DRASAFEN.Dialogs.DLExplorer.Properties;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.DLExplorer
{
	public partial class LogsControl : UserControl
	{
        /// <summary>
        /// Matches the signature of the command reply handlers, so each handler can pass itself to
        /// BeginInvoke and run again on the UI thread.
        /// </summary>
        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);

        /// <summary>
        /// Source of the localized strings, the current device name, the device-type test and the
        /// progress indicator used throughout.
        /// </summary>
        private DLExplorerForm _mainForm;
        /// <summary>
        /// Items of the last file-list reply. Grid rows are added in the same order, so
        /// _ShowFileInformation can index this list by row index.
        /// </summary>
        private XmlItemList _files;
        /// <summary>
        /// Holds the download folder for each device name, written by RefreshContent,
        /// _btnLogFolderBrowse_Click and _txtLogsLocalFolder_Validating.
        /// </summary>
        private Dictionary<String, String> _targetPathList;
        /// <summary>
        /// Names of the files that the last list reply marked isOpen. It is rebuilt on each list
        /// reply and read by the button-state logic, the rename checks and IsLoggingInProcess.
        /// </summary>
        private List<String> _openedFiles;
        /// <summary>
        /// Holds the full file name saved when a rename edit starts, because the cell shows the
        /// name without its extension during the edit. _dgvFiles_CellEndEdit writes it back.
        /// </summary>
        private String m_originalFileName;
        /// <summary>
        /// Appended to the edited base name so the duplicate and open checks compare against full
        /// names as listed; for example, "TEST1" becomes "TEST1.PDC".
        /// </summary>
        private readonly String fileExtension = ".PDC";

		/// <summary>
		/// InitializeComponent must run first so the controls exist; the main form is kept for all
		/// later device and language calls.
		/// </summary>
		public LogsControl(DLExplorerForm mainForm)
		{
			InitializeComponent();

			_mainForm = mainForm;
            _targetPathList = new Dictionary<string, string>();
            _openedFiles = new List<string>();
		}

        /// <summary>
        /// Reapplies localized text, looked up by each control's Name, and hides the File Details
        /// and Rename buttons when the current device is SPANSE. Call it again after a language or
        /// device change so that texts and visibility follow.
        /// </summary>
        public void UpdateUI()
		{
			_lblLogs.Text = _mainForm.Language.GetString(_lblLogs.Name);
			_lblLocalFolder.Text = _mainForm.Language.GetString(_lblLocalFolder.Name);

            // Column headers are keyed by position, so the image column gets "_dgvFilesCol0" and
            // the hidden raw-size column gets "_dgvFilesCol5". Reordering the designer columns
            // changes which string each header receives.
            for (Int32 i = 0; i < _dgvFiles.Columns.Count; i++)
            {
                _dgvFiles.Columns[i].HeaderText = _mainForm.Language.GetString("_dgvFilesCol" + i);
            }

            _btnLogsFileInfo.Text = _mainForm.Language.GetString(_btnLogsFileInfo.Name);
            _btnLogsFileInfo.Visible = !_mainForm.IsCurrentDeviceSPANSE();

			_btnLogsDelete.Text = _mainForm.Language.GetString(_btnLogsDelete.Name);
			_btnLogsDeleteAll.Text = _mainForm.Language.GetString(_btnLogsDeleteAll.Name);

            _btnLogsRename.Text = _mainForm.Language.GetString(_btnLogsRename.Name);
            _btnLogsRename.Visible = !_mainForm.IsCurrentDeviceSPANSE();

			_btnLogsDownload.Text = _mainForm.Language.GetString(_btnLogsDownload.Name);
            _btnLogFolderBrowse.Text = _mainForm.Language.GetString(_btnLogFolderBrowse.Name);
			_btnLogsRefresh.Text = _mainForm.Language.GetString(_btnLogsRefresh.Name);
		}

        /// <summary>
        /// Every file-changing button and Download start disabled; they stay that way until a list
        /// reply arrives and _CheckModifyEnabled sets them.
        /// </summary>
        private void _LogsControl_Load(Object sender, EventArgs e)
		{
			_btnLogsDownload.Enabled = false;
			_SetControlsState(false);
		}

        /// <summary>
        /// Toggles the four file-management buttons together; Download, Refresh and Format are left
        /// alone.
        /// </summary>
        private void _SetControlsState(bool state)
        {
            _btnLogsFileInfo.Enabled = state;
			_btnLogsDelete.Enabled = state;
			_btnLogsDeleteAll.Enabled = state;
			_btnLogsRename.Enabled = state;
        }

        /// <summary>
        /// Called with false while a device command is pending and with true after its reply. On
        /// true with a selected row, the per-device rules in _CheckModifyEnabled decide; otherwise
        /// every file button stays off and only Refresh comes back. Format is not touched here.
        /// </summary>
        private void _CommandButtonsState(bool state)
        {
            _btnLogsRefresh.Enabled = state;
            if (state && _dgvFiles.SelectedRows.Count > 0)
            {
				_CheckModifyEnabled();
			}
            else
            {
                _btnLogsDownload.Enabled = false;
                _btnLogsDeleteAll.Enabled = false;
                _btnLogsDelete.Enabled = false;
				_btnLogsRename.Enabled = false;
				_btnLogsFileInfo.Enabled = false;
            }
        }

		/// <summary>
		/// Derives button enablement from the device type, the open-file list and the selection. On
		/// SPANSE units, Delete, Delete All, Download and Format are allowed only while no file is
		/// open. Rename is not set here, since UpdateUI hides it for those units.
		/// </summary>
		private void _CheckModifyEnabled()
		{
			_btnLogsFileInfo.Enabled = true;

			if (_mainForm.IsCurrentDeviceSPANSE())
			{
				Boolean noFilesOpen = (_openedFiles.Count == 0);
				_btnLogsDeleteAll.Enabled = noFilesOpen;
				_btnLogsDelete.Enabled = noFilesOpen;
				_btnLogsDownload.Enabled = noFilesOpen;
                _btnSDCardFormat.Enabled = noFilesOpen;
			}
			else
			{
                // Format is guarded when clicked (IsWritingToCFCard) on these units.
                _btnSDCardFormat.Enabled = true;
                // In xPAK, we can download/delete only if the files are not
                // opened (being logged)
				if(_openedFiles.Count != 0 || _dgvFiles.Rows.Count == 0)
				{
					// Disable everything
					_btnLogsDeleteAll.Enabled = false;
					_btnLogsDelete.Enabled = false;
					_btnLogsDownload.Enabled = false;
                    _btnLogsRename.Enabled = false;

                    // Example: with LOG2.PDC open and LOG1.PDC selected, Delete, Download and
                    // Rename come back on while Delete All stays off. Selecting LOG2.PDC leaves
                    // all four off.
                    if (_dgvFiles.SelectedRows.Count != 0 && 
                        !_openedFiles.Contains(Convert.ToString(_dgvFiles.SelectedRows[0].Cells["name"].Value)))
                    {
                        // That one is not opened
                        _btnLogsDelete.Enabled = true;
                        _btnLogsDownload.Enabled = true;
                        _btnLogsRename.Enabled = true;
                    }
				}
				else
				{
					// Nothing is open and there is at least one row, so every file action is
					// allowed.
					_btnLogsDeleteAll.Enabled = true;
					_btnLogsDelete.Enabled = true;
					_btnLogsDownload.Enabled = true;
                    _btnLogsRename.Enabled = true;
				}
			}

		}

        /// <summary>
        /// Reloads the grid for the current device and fills the local-folder box. Buttons are
        /// disabled and progress is started here; both are restored only when
        /// _OnGetDLFileListMessage, or _OnGetDLFileInfoMessage after it, handles the reply.
        /// </summary>
        public void RefreshContent()
        {
            _mainForm.StartProgress();
            _CommandButtonsState(false);


            // Clear lists and start polling
            _dgvFiles.Rows.Clear();

            // The reply arrives through _OnGetDLFileListMessage, which may run on another thread
            // and re-post itself to the UI thread.
            String currentDevice = _mainForm.GetCurrentDevice();
            GetDLFileListCommand getListCommand = new GetDLFileListCommand(currentDevice);
            getListCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnGetDLFileListMessage);
            getListCommand.Send();

            // A non-empty path saved for this device wins. Otherwise the default is the user's
            // Personal folder plus the device name (device "DEV1" gives "<Personal>\DEV1"),
            // created if missing. If creating it throws, the Personal folder itself is used.
            // Either way the result is saved for the device, so the next refresh reuses it.
            if (_targetPathList.ContainsKey(currentDevice) &&
                _targetPathList[currentDevice].Length > 0)
            {
                _txtLogsLocalFolder.Text = _targetPathList[currentDevice];
            }
            else
            {
                _txtLogsLocalFolder.Text =
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal) + '\\' + currentDevice;
                try
                {
                    if (!Directory.Exists(_txtLogsLocalFolder.Text))
                    {
                        Directory.CreateDirectory(_txtLogsLocalFolder.Text);
                    }
                }
                catch (Exception)
                {
                    _txtLogsLocalFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                _targetPathList[currentDevice] = _txtLogsLocalFolder.Text;
            }
        }

        /// <summary>
        /// Fills the grid from a file-list reply. Off the UI thread it only queues itself with
        /// BeginInvoke and returns. On the UI thread it replaces _files, rebuilds the rows and
        /// _openedFiles, and then sets the button states.
        /// </summary>
        private void _OnGetDLFileListMessage(object sender, CommandEventArgs args)
        {
            if (_dgvFiles.InvokeRequired)
            {
                OnMessageDelegate outDelegate = new OnMessageDelegate(_OnGetDLFileListMessage);
                // BeginInvoke queues the call with the same sender and args and returns at once,
                // so the calling thread does not wait for the grid update.
                this.BeginInvoke(outDelegate, new object[]
                {
                    sender, args
                });
            }
            else
            {
                _files = args.Operation.Message.Files;
                _dgvFiles.Rows.Clear();

                // Update UI
                if (_files.Count > 0)
                {
                    _SetControlsState(true);
                }

                Boolean debugLog = false;
                // Rebuilt from this reply only, so a file closed on the device stops counting as
                // open after the next refresh.
                _openedFiles.Clear();

                foreach (XmlObject file in _files)
                {
                    String fileName = file.Get("filename");

                    String type = "Log";
                    // The name test is case-insensitive, so "DebugLog.bin" is also typed "Debug"
                    // and triggers the size request below.
                    if (fileName.ToLower() == "debuglog.bin")
                    {
                        debugLog = true;
                        type = "Debug";
                    }

                    // The same value is read twice: as a number for the short display size, and as
                    // the raw string kept in the hidden NumSize column, which the download passes
                    // on unchanged.
                    Double sizeBytes = file.GetDouble("sizeBytes");
                    String realBytes = file.Get("sizeBytes");

                    Int32 dateLastChange = file.GetInt32("dateLastChange");
                    Int32 timeLastChange = file.GetInt32("timeLastChange");

                    Boolean isOpen = file.GetBoolean("isOpen");
                    Image isOpenImage = isOpen ?
                        Resources.log_locked : Resources.log_unlocked;

                    // Last update
                    String lastUpdate = "";
                    // A value of -1 in either the date or the time, or in the size below, leaves
                    // that cell blank.
                    if (dateLastChange != -1 && timeLastChange != -1)
                    {
                        lastUpdate = DLFileUtils.DateTimeToLocal(dateLastChange,
                                timeLastChange);
                    }

                    String fmtSizeShort = "";
                    if (sizeBytes != -1)
                    {
                        fmtSizeShort = DLFileUtils.BytesToShortSize(sizeBytes);
                    }

					// The cell order must follow the designer columns: open image, name, short
					// size, type, date, raw size.
					_dgvFiles.Rows.Add(isOpenImage, fileName, fmtSizeShort, type, 
                                       lastUpdate, realBytes);

					if(isOpen)
					{
						_openedFiles.Add(fileName);
					}
                }

				// Runs after all rows are added, so the empty-grid and open-file tests see the
				// full list.
				_CheckModifyEnabled();
				((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDLFileListMessage;

                // When a debug log is listed, its size cell is corrected by a
                // GetDLFileInfoCommand. In that case buttons and progress are restored in
                // _OnGetDLFileInfoMessage instead of here.
                if (debugLog)
                {
                    // Do the request and present in control
                    String currentDevice = _mainForm.GetCurrentDevice();
                    GetDLFileInfoCommand fileInfoCommand = new GetDLFileInfoCommand(currentDevice);
                    fileInfoCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(
                        _OnGetDLFileInfoMessage);
                    fileInfoCommand.Operation.Command.Params.AddItem("value", "debuglog.bin");
                    fileInfoCommand.Send();
                }
                else
                {
                    _CommandButtonsState(true);
                    _mainForm.StopProgress();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, creates the local folder, and passes each selected file's name
        /// and raw byte string to a LogsTransferProgress window shown modeless over the main form.
        /// Files that the last list marks open are skipped, with a single warning however many
        /// there are. If every selected file is skipped, no window opens.
        /// </summary>
        private void _btnLogsDownload_Click(Object sender, EventArgs e)
		{
			Int32 totalSelected = _dgvFiles.SelectedRows.Count;
            if (totalSelected > 0)
            {
                String header = _mainForm.Language.GetString("MB_DownloadDLFile_Title");
                String message = _mainForm.Language.GetString("MB_DownloadDLFile_Message");
                DialogResult result = MessageBox.Show(message, header,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    return;
                }

                String localFolder = _txtLogsLocalFolder.Text;
                Directory.CreateDirectory(localFolder);

                List<KeyValuePair<String, String>> sizeBytesInformation =
                    new List<KeyValuePair<String, String>>();

                Boolean alreadyMessaged = false;
                foreach (DataGridViewRow row in _dgvFiles.SelectedRows)
                {
                    KeyValuePair<String, String> pairedInfo =
                        new KeyValuePair<String, String>((String)row.Cells["name"].Value,
                                                         (String)row.Cells["NumSize"].Value);

                    if (_IsFileOpen(pairedInfo.Key))
                    {
                        if (!alreadyMessaged)
                        {
                            alreadyMessaged = true;
                            header = _mainForm.Language.GetString("MB_DownloadFileIsOpen_Title");
                            message = _mainForm.Language.GetString("MB_DownloadFileIsOpen_Message");
                            MessageBox.Show(message, header, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        }
                        continue;
                    }

                    sizeBytesInformation.Add(pairedInfo);
                }

                if(sizeBytesInformation.Count > 0)
                {
                    // Show transfer
                    LogsTransferProgress transferProgress = new LogsTransferProgress(_mainForm,
                        localFolder, sizeBytesInformation);
                    transferProgress.Location = _mainForm.Location;
                    transferProgress.Show(_mainForm);
                }
            }
		}

        /// <summary>
        /// Looks up the name in the last list reply and returns its isOpen flag. A name not found
        /// in that reply counts as not open, and the comparison is exact and case-sensitive.
        /// </summary>
        private Boolean _IsFileOpen(String filename)
        {
            foreach (XmlObject file in _files)
            {
                String fileName = file.Get("filename");
                if (fileName == filename)
                {
                    return file.GetBoolean("isOpen");
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the selected files in one DeleteDLFilesCommand and skips open files with a
        /// single warning. Buttons are disabled before sending; the reply handler refreshes the
        /// list, which re-enables them.
        /// </summary>
        private void _btnLogsDelete_Click(Object sender, EventArgs e)
		{
			Int32 totalSelected = _dgvFiles.SelectedRows.Count;

            if (totalSelected > 0)
            {
                String header = _mainForm.Language.GetString("MB_DeleteDLFile_Title");
                String message = _mainForm.Language.GetString("MB_DeleteDLFile_Message");
                DialogResult result = MessageBox.Show(message, header,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    return;
                }

                _CommandButtonsState(false);

                String device = _mainForm.GetCurrentDevice();

                // Send message
                DeleteDLFilesCommand deleteFileCommand =
                    new DeleteDLFilesCommand(device);
                deleteFileCommand.RaiseCommandEvent +=
                    new EventHandler<CommandEventArgs>(_OnDeleteDLFilesMessage);

                Boolean alreadyMessaged = false;
                foreach (DataGridViewRow row in _dgvFiles.SelectedRows)
                {
                    String filename = (String)row.Cells["name"].Value;
                    if (_IsFileOpen(filename))
                    {
                        if (!alreadyMessaged)
                        {
                            alreadyMessaged = true;
                            header = _mainForm.Language.GetString("MB_DeleteFileIsOpen_Title");
                            message = _mainForm.Language.GetString("MB_DeleteFileIsOpen_Message");
                            MessageBox.Show(message, header, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        }
                        continue;
                    }
                    // Each file that is not open becomes one unnamed parameter of the same
                    // command.
                    deleteFileCommand.Operation.Command.Params.AddItem(filename);

                }

                deleteFileCommand.Send();
            }
        }

        /// <summary>
        /// Works like the single delete, but over every grid row regardless of selection, after its
        /// own confirmation.
        /// </summary>
        private void _btnLogsDeleteAll_Click(Object sender, EventArgs e)
		{
			String header = _mainForm.Language.GetString("MB_DeleteAllDLFiles_Title");
			String message = _mainForm.Language.GetString("MB_DeleteAllDLFiles_Message");
			DialogResult result = MessageBox.Show(message, header,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.No)
			{
				return;
			}

            _CommandButtonsState(false);

            String device = _mainForm.GetCurrentDevice();

            // Send message
            DeleteDLFilesCommand deleteFileCommand = new DeleteDLFilesCommand(device);
            deleteFileCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnDeleteDLFilesMessage);

            Boolean alreadyMessaged = false;
            foreach (DataGridViewRow row in _dgvFiles.Rows)
            {
                // Add all
                String filename = (String)row.Cells["name"].Value;

                if (_IsFileOpen(filename))
                {
                    if (!alreadyMessaged)
                    {
                        alreadyMessaged = true;
                        header = _mainForm.Language.GetString("MB_DeleteFileIsOpen_Title");
                        message = _mainForm.Language.GetString("MB_DeleteFileIsOpen_Message");
                        MessageBox.Show(message, header, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                    }
                    continue;
                }
                deleteFileCommand.Operation.Command.Params.AddItem(filename);
            }

            deleteFileCommand.Send();

		}

        /// <summary>
        /// Reply to either delete path. On the UI thread it reloads the list and detaches from the
        /// command.
        /// </summary>
        private void _OnDeleteDLFilesMessage(object sender, CommandEventArgs args)
        {
            if (_btnLogsDelete.InvokeRequired)
            {
                OnMessageDelegate threadedDelegate = new OnMessageDelegate(_OnDeleteDLFilesMessage);
                BeginInvoke(threadedDelegate, new object[] { sender, args });
            }
            else
            {
                RefreshContent();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnDeleteDLFilesMessage;
            }
        }

        private void _btnLogsRefresh_Click(object sender, EventArgs e)
        {
            RefreshContent();
        }

        private void _dgvFiles_SelectionChanged(object sender, EventArgs e)
        {
            _CheckModifyEnabled();
        }

        /// <summary>
        /// Opens at the current folder text, or at the Desktop when the box is empty. A chosen
        /// folder replaces the text and is stored for the current device; Cancel leaves both
        /// unchanged.
        /// </summary>
        private void _btnLogFolderBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (_txtLogsLocalFolder.Text.Length > 0)
            {
                folderDialog.SelectedPath = _txtLogsLocalFolder.Text;
            }
            else
            {
                folderDialog.SelectedPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.Desktop);
            }

            DialogResult result = folderDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                 _txtLogsLocalFolder.Text = folderDialog.SelectedPath;
                 _targetPathList[_mainForm.GetCurrentDevice()] = _txtLogsLocalFolder.Text;
            }
        }


        private void _dgvFiles_DoubleClick(object sender, EventArgs e)
        {
            _ShowFileInformation();
        }

        /// <summary>
        /// Starts an in-place edit of the Name column (index 1) only when exactly one row is
        /// selected; _dgvFiles_CellBeginEdit may still cancel it.
        /// </summary>
        private void _btnRename_Click(object sender, EventArgs e)
        {
            if (_dgvFiles.SelectedRows.Count == 1)
            {
                // Setting CurrentCell first makes BeginEdit act on the Name cell of the selected
                // row; passing true selects all of its text.
                _dgvFiles.CurrentCell = _dgvFiles.SelectedRows[0].Cells[1];
                _dgvFiles.BeginEdit(true);
            }
        }

        /// <summary>
        /// Sends the old and new names as named parameters. The reply handler reloads the list, so
        /// the grid then shows the device's result.
        /// </summary>
        private void _RenameDLFile(String oldName, String newName)
        {
            String device = _mainForm.GetCurrentDevice();

            RenameDLFileCommand renameFileCommand = new RenameDLFileCommand(device);
            renameFileCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(_OnRenameDLFileMessage);
            renameFileCommand.Operation.Command.Params.AddItem("oldName", oldName);
            renameFileCommand.Operation.Command.Params.AddItem("newName", newName);
            renameFileCommand.Send();
        }

        /// <summary>
        /// Reply to a rename. On the UI thread it reloads the list and detaches from the command.
        /// </summary>
        private void _OnRenameDLFileMessage(object sender, CommandEventArgs args)
        {
            if (_btnLogsRename.InvokeRequired)
            {
                OnMessageDelegate threadedDelegate = new OnMessageDelegate(_OnRenameDLFileMessage);
                BeginInvoke(threadedDelegate, new object[] { sender, args });
            }
            else
            {
                RefreshContent();
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnRenameDLFileMessage;
            }
        }

        private void _btnLogsFileInfo_Click(object sender, EventArgs e)
        {
            _ShowFileInformation();
        }

        /// <summary>
        /// Shows the detail dialog modally when exactly one row is selected, and does nothing on
        /// SPANSE units. The row index is used directly as an index into _files, which lines up
        /// because rows are added in reply order.
        /// </summary>
        private void _ShowFileInformation()
        {
            if (_dgvFiles.SelectedRows.Count != 1 || _mainForm.IsCurrentDeviceSPANSE() )
            {
                return;
            }

            Int32 index = _dgvFiles.SelectedRows[0].Index;
            String filename = _files[index].Get("filename");

            DLFileInfoForm infoForm = new DLFileInfoForm(_mainForm, filename);
            infoForm.ShowDialog(_mainForm);
            infoForm.Dispose();
        }

        /// <summary>
        /// Return false on invalid file name.
        /// </summary>
        private Boolean _IsFileNameValid(String fileName)
        {
            // Accepts only base names of at most 8 letters or digits, in either case. "Log01"
            // passes, "LOG_01" fails on the underscore, and "LOGFILE01" fails on length. An empty
            // name passes, since the loop never runs.
            if (fileName.Length > 8) //up to 8 characters without extension
                return false;

            String lower = fileName.ToLower();

            foreach (char c in lower)
            {
                if ((c < 'a' || c > 'z') && //a to z
                    (c < '0' || c > '9'))   //0 to 9
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Case-insensitive match of the full name against the Name column of every row. During an
        /// edit, the row being edited shows only its base name, so it does not match its own full
        /// name.
        /// </summary>
        private bool _IsFileNameAlreadyTaken(String fileName)
        {
            foreach (DataGridViewRow row in _dgvFiles.Rows)
            {
                if (row.Cells[1].Value.ToString().ToLower() == fileName.ToLower())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Performs the rename when a Name edit is committed. The cell still holds the base name
        /// set by _dgvFiles_CellBeginEdit, while EditedFormattedValue holds the typed text; an
        /// unchanged name sends nothing. A changed name must be unused (checked with ".PDC"
        /// appended), pass _IsFileNameValid and not be open, or the edit is cancelled after a
        /// message. Example: "LOG001.PDC" edited to "TEST1" checks "TEST1.PDC", then sends oldName
        /// "LOG001" and newName "TEST1".
        /// </summary>
        private void _dgvFiles_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_dgvFiles.IsCurrentCellInEditMode)
            {
                String fileName = Convert.ToString(_dgvFiles.CurrentCell.Value);

                //
                // Cannot change opened files.
                //
                if (_openedFiles.Contains(fileName))
                {
                    _dgvFiles.CancelEdit();
                    return;
                }

                //
                // Do not send command if there was no change.
                //
                String newFileName = Convert.ToString(_dgvFiles.CurrentCell.EditedFormattedValue);
                if(fileName != newFileName)
                {
                    //
                    // New file name can not exists on the list already.
                    //
                    String newFileNameWithExt = newFileName + fileExtension;
                    Boolean fileNameAlreadyTaken = _IsFileNameAlreadyTaken(newFileNameWithExt);
                    if(fileNameAlreadyTaken)
                    {
                        String _header = _mainForm.Language.GetString("MB_FileNameAlreadyTaken_Title");
                        String _body = _mainForm.Language.GetString("MB_FileNameAlreadyTaken_Message");
                        MessageBox.Show(_body, _header);
                        _dgvFiles.CancelEdit();
                        return;
                    }

                    //
                    // Validate new file name
                    //
                    Boolean fileNameValid = _IsFileNameValid(newFileName);
                    if (!fileNameValid)
                    {
                        String _header = _mainForm.Language.GetString("MB_FileNameNotValid_Title");
                        String _body = _mainForm.Language.GetString("MB_FileNameNotValid_Message");
                        MessageBox.Show(_body, _header);
                        _dgvFiles.CancelEdit();
                        return;
                    }

                    //
                    // If the file exists and is open
                    //
                    Boolean fileOpen = _IsFileOpen(newFileNameWithExt);
                    if (fileOpen)
                    {
                        String _header = _mainForm.Language.GetString("MB_RenameFileIsOpen_Title");
                        String _body = _mainForm.Language.GetString("MB_RenameFileIsOpen_Message");
                        MessageBox.Show(_body, _header, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _dgvFiles.CancelEdit();
                        return;
                    }

                    //
                    // Send the new file name
                    //
                    _RenameDLFile(fileName, newFileName);
                }
                //
                // The grid ends the edit itself when this handler returns; an EndEdit here
                // raised this handler again, renaming over and over.
                //
            }
        }

        /// <summary>
        /// Refuses edits on the debug log, on SPANSE units and on open files. Otherwise it saves
        /// the full name and shows only its base name, so "LOG001.PDC" becomes "LOG001" and the
        /// user edits without the extension.
        /// </summary>
        private void _dgvFiles_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            String fileName = _dgvFiles.Rows[e.RowIndex].Cells[1].Value.ToString();
            //
            // Do not allow on debugLog.bin or SPAN unit.
            //
            if (fileName == "debuglog.bin" || _mainForm.IsCurrentDeviceSPANSE())
            {
                e.Cancel = true;
                return;
            }
            //
            // Cannot change opened files.
            //
            if (_openedFiles.Contains(fileName))
            {
                e.Cancel = true;
                return;
            }

            m_originalFileName = fileName;
            _dgvFiles.Rows[e.RowIndex].Cells[1].Value = Path.GetFileNameWithoutExtension(fileName);
        }

        /// <summary>
        /// Puts the saved full name back whatever the outcome. After a successful rename, the new
        /// name appears only once the refresh triggered by the reply reloads the grid.
        /// </summary>
        private void _dgvFiles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _dgvFiles.Rows[e.RowIndex].Cells[1].Value = m_originalFileName;
        }

        /// <summary>
        /// Creates the typed folder if needed; if that throws, it shows an error and falls back to
        /// the Personal folder. The result is stored for the current device in either case. The
        /// validation is never cancelled, so focus is free to leave.
        /// </summary>
        private void _txtLogsLocalFolder_Validating(object sender, CancelEventArgs e)
        {
            String currentDevice = _mainForm.GetCurrentDevice();

            try
            {
                String dir = _txtLogsLocalFolder.Text;

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception)
            {
                String _header = _mainForm.Language.GetString("MB_InvalidLocalFolder_Title");
                String _body = _mainForm.Language.GetString("MB_InvalidLocalFolder_Message");
                MessageBox.Show(_body, _header, MessageBoxButtons.OK, MessageBoxIcon.Error);

                _txtLogsLocalFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            _targetPathList[currentDevice] = _txtLogsLocalFolder.Text;
        }

        /// <summary>
        /// Reply to the debug-log info request. It writes the log's short size into the
        /// "debuglog.bin" row, then restores the buttons and stops the progress started by
        /// RefreshContent.
        /// </summary>
        private void _OnGetDLFileInfoMessage(object sender, CommandEventArgs args)
        {
            if (_dgvFiles.InvokeRequired)
            {
                OnMessageDelegate outDelegate = new OnMessageDelegate(_OnGetDLFileInfoMessage);
                this.BeginInvoke(outDelegate, new object[]
                {
                    sender, args
                });
            }
            else
            {
                XmlObject fileInfo = args.Operation.Message.FileInfo;

                String fileName = fileInfo.Get("filename");
                // The size is read as Int32 here, while the list reply reads it as Double.
                Int32 sizeBytes = fileInfo.GetInt32("sizeBytes");

                String realSize = DLFileUtils.BytesToShortSize(sizeBytes);
                // Only the first row whose name is exactly "debuglog.bin" is updated; the match is
                // case-sensitive.
                foreach (DataGridViewRow row in _dgvFiles.Rows)
                {
                    if ("debuglog.bin" == Convert.ToString(row.Cells["name"].Value))
                    {
                        row.Cells["size"].Value = realSize;
                        break;
                    }
                }

                ((OutboundCommand)sender).RaiseCommandEvent -= _OnGetDLFileInfoMessage;
                _CommandButtonsState(true);
                _mainForm.StopProgress();
            }
        }

        /// <summary>
        /// On non-SPANSE units, formatting is refused while the main form reports a card write in
        /// progress. Otherwise, after confirmation, those units get a CF format command and SPANSE
        /// units get an SD format command. Buttons stay disabled until the matching reply handler
        /// runs.
        /// </summary>
        private void _btnSDCardFormat_Click(object sender, EventArgs e)
        {
            if (_mainForm.IsWritingToCFCard() && !_mainForm.IsCurrentDeviceSPANSE())
            {
                MessageBox.Show(_mainForm.Language.GetString("MB_CFCardFormatWriteBusy_Message"),
                    _mainForm.Language.GetString("MB_CFCardFormatWriteBusy_Title"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!_mainForm.IsCurrentDeviceSPANSE())
            {
                if (MessageBox.Show(_mainForm.Language.GetString("_lblCFCardFormatBlurb"),
                    _mainForm.Language.GetString("MB_CFCardFormat_Title"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                    DialogResult.Yes)
                {
                    _CommandButtonsState(false);
                    DoCFCardFormatCommand ccfCommand =
                        new DoCFCardFormatCommand(_mainForm.GetCurrentDevice());
                    ccfCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(
                        _OnDoCFCardFormatMessage);
                    ccfCommand.Send();
                }
            }
            else
            {
                if (MessageBox.Show(_mainForm.Language.GetString("_lblCFCardFormatBlurbSD"),
                    _mainForm.Language.GetString("MB_SDCardFormat_Title"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                    DialogResult.Yes)
                {
                    _CommandButtonsState(false);
                    DoSDCardFormatCommand sdFormatCommand =
                        new DoSDCardFormatCommand(_mainForm.GetCurrentDevice());
                    sdFormatCommand.RaiseCommandEvent += new EventHandler<CommandEventArgs>(
                        _OnDoSDCardFormatMessage);
                    sdFormatCommand.Send();
                }
            }
        }


        /// <summary>
        /// Reply to the SD format. It reports completion, detaches, restores the buttons and
        /// reloads the list, which disables them again until the new list arrives.
        /// </summary>
        private void _OnDoSDCardFormatMessage(object sender, CommandEventArgs args)
        {
            if (_btnSDCardFormat.InvokeRequired)
            {
                OnMessageDelegate threadedDelegate = new OnMessageDelegate(_OnDoSDCardFormatMessage);
                BeginInvoke(threadedDelegate, new object[] { sender, args });
            }
            else
            {
                MessageBox.Show(_mainForm.Language.GetString("MB_CFCardFormatDone_Message"),
                        _mainForm.Language.GetString("MB_SDCardFormatDone_Title"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnDoSDCardFormatMessage;
                _CommandButtonsState(true);
                RefreshContent();
            }
        }


        /// <summary>
        /// Returns true only for SPANSE units with at least one file that the last list reply
        /// marked open; other units always give false.
        /// </summary>
        public Boolean IsLoggingInProcess()
        {
            if (!_mainForm.IsCurrentDeviceSPANSE())
            {
                return false;
            }

            // If we have SD card opened for logging, return true
            return (_openedFiles.Count == 0) ? false : true;
        }

        /// <summary>
        /// CF counterpart of _OnDoSDCardFormatMessage, using the CF title.
        /// </summary>
        private void _OnDoCFCardFormatMessage(object sender, CommandEventArgs args)
        {
            if (_btnSDCardFormat.InvokeRequired)
            {
                OnMessageDelegate threadedDelegate = new OnMessageDelegate(_OnDoCFCardFormatMessage);
                BeginInvoke(threadedDelegate, new object[] { sender, args });
            }
            else
            {
                MessageBox.Show(_mainForm.Language.GetString("MB_CFCardFormatDone_Message"),
                        _mainForm.Language.GetString("MB_CFCardFormatDone_Title"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnDoCFCardFormatMessage;
                _CommandButtonsState(true);
                RefreshContent();
            }
        }
	}
}
