/*
 * Downloads the picked log files from one device one at a time, with a bar weighted by file size.
 * The constructor saves the device and sums the known sizes; Load sends the first
 * DownloadDLFileCommand, and each reply handler adds that file's size, moves _current on and sends
 * the next request, so only one request is ever out. When _current passes the end of the list the
 * window closes; Cancel unhooks the pending command and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The download window: asks the main program for the files one after another, moves the bar
    /// by each file's size as its reply comes, and closes when all are done.
    /// </summary>
    public class LogsTransferProgress : Form
    {
        private DLExplorerForm _mainForm;
        /// <summary>
        /// The device whose list the files were picked from, kept from the start: the window is
        /// modeless and another device may be chosen while it runs.
        /// </summary>
        private string _device;
        private string _localFolder;
        /// <summary>
        /// File names with their size in bytes, as text.
        /// </summary>
        private List<KeyValuePair<string, string>> _files;
        /// <summary>
        /// Index of the file whose reply is awaited; it moves on only in the reply handler, so it
        /// also tells which size to add when a reply comes.
        /// </summary>
        private int _current = 0;
        /// <summary>
        /// Fixed in the constructor as the sum of the known sizes; it is the full scale of the bar.
        /// </summary>
        private long _totalBytes = 0;
        private long _doneBytes = 0;
        /// <summary>
        /// The last command sent, kept only so that Cancel can unhook its reply handler.
        /// </summary>
        private DownloadDLFileCommand _pending = null;

        private System.Windows.Forms.Label _lblTransferProgress;
        private System.Windows.Forms.Label _lblTransferFile;
        private System.Windows.Forms.Label _lblTransferFrom;
        private System.Windows.Forms.Label _lblTransferTo;
        private System.Windows.Forms.ProgressBar _pbTransferProgress;
        private System.Windows.Forms.Button _btnCancelDownload;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this._lblTransferProgress = new System.Windows.Forms.Label();
            this._lblTransferFile = new System.Windows.Forms.Label();
            this._lblTransferFrom = new System.Windows.Forms.Label();
            this._lblTransferTo = new System.Windows.Forms.Label();
            this._pbTransferProgress = new System.Windows.Forms.ProgressBar();
            this._btnCancelDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblTransferProgress
            // 
            this._lblTransferProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTransferProgress.Location = new System.Drawing.Point(12, 9);
            this._lblTransferProgress.Name = "_lblTransferProgress";
            this._lblTransferProgress.Size = new System.Drawing.Size(360, 18);
            this._lblTransferProgress.TabIndex = 0;
            this._lblTransferProgress.Text = "Transfer Progress";
            // 
            // _lblTransferFile
            // 
            this._lblTransferFile.Location = new System.Drawing.Point(12, 36);
            this._lblTransferFile.Name = "_lblTransferFile";
            this._lblTransferFile.Size = new System.Drawing.Size(360, 16);
            this._lblTransferFile.TabIndex = 1;
            this._lblTransferFile.Text = "Transfer File:";
            // 
            // _lblTransferFrom
            // 
            this._lblTransferFrom.Location = new System.Drawing.Point(12, 56);
            this._lblTransferFrom.Name = "_lblTransferFrom";
            this._lblTransferFrom.Size = new System.Drawing.Size(360, 16);
            this._lblTransferFrom.TabIndex = 2;
            this._lblTransferFrom.Text = "Transfer From:";
            // 
            // _lblTransferTo
            // 
            this._lblTransferTo.Location = new System.Drawing.Point(12, 76);
            this._lblTransferTo.Name = "_lblTransferTo";
            this._lblTransferTo.Size = new System.Drawing.Size(360, 16);
            this._lblTransferTo.TabIndex = 3;
            this._lblTransferTo.Text = "Transfer To:";
            // 
            // _pbTransferProgress
            // 
            this._pbTransferProgress.Location = new System.Drawing.Point(12, 100);
            this._pbTransferProgress.Maximum = 100;
            this._pbTransferProgress.Name = "_pbTransferProgress";
            this._pbTransferProgress.Size = new System.Drawing.Size(360, 20);
            this._pbTransferProgress.TabIndex = 4;
            // 
            // _btnCancelDownload
            // 
            this._btnCancelDownload.Location = new System.Drawing.Point(252, 130);
            this._btnCancelDownload.Name = "_btnCancelDownload";
            this._btnCancelDownload.Size = new System.Drawing.Size(120, 23);
            this._btnCancelDownload.TabIndex = 5;
            this._btnCancelDownload.Text = "Cancel Download";
            this._btnCancelDownload.UseVisualStyleBackColor = true;
            this._btnCancelDownload.Click += new System.EventHandler(this._btnCancelDownload_Click);
            // 
            // LogsTransferProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 163);
            this.ControlBox = false;
            this.Controls.Add(this._btnCancelDownload);
            this.Controls.Add(this._pbTransferProgress);
            this.Controls.Add(this._lblTransferTo);
            this.Controls.Add(this._lblTransferFrom);
            this.Controls.Add(this._lblTransferFile);
            this.Controls.Add(this._lblTransferProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LogsTransferProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.LogsTransferProgress_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public LogsTransferProgress(DLExplorerForm mainForm, string localFolder, List<KeyValuePair<string, string>> files)
        {
            InitializeComponent();

            _mainForm = mainForm;
            _device = _mainForm.GetCurrentDevice();
            _localFolder = localFolder;
            _files = files;
            // Sizes are summed once, with unknown ones as 0, so the bar's full scale covers only
            // files with a known size.
            foreach (KeyValuePair<string, string> file in _files)
            {
                _totalBytes += _FileBytes(file);
            }

            // Texts are looked up by each control's Name; the title and the heading use the same
            // string.
            this.Text = _mainForm.Language.GetString(_lblTransferProgress.Name);
            _lblTransferProgress.Text = _mainForm.Language.GetString(_lblTransferProgress.Name);
            _lblTransferFrom.Text = _mainForm.Language.GetString(_lblTransferFrom.Name) + " " + _device;
            _lblTransferTo.Text = _mainForm.Language.GetString(_lblTransferTo.Name) + " " + _localFolder;
            _btnCancelDownload.Text = _mainForm.Language.GetString(_btnCancelDownload.Name);
        }

        /// <summary>
        /// The first file is asked for once the window handle exists, so that its reply is sure to
        /// be re-posted to the UI thread (as DLFileInfoForm does).
        /// </summary>
        private void LogsTransferProgress_Load(object sender, EventArgs e)
        {
            _RequestNextFile();
        }

        /// <summary>
        /// An unknown size (-1 or no number) moves the bar by nothing.
        /// </summary>
        private static long _FileBytes(KeyValuePair<string, string> file)
        {
            long bytes;
            if (!long.TryParse(file.Value, out bytes) || bytes < 0)
            {
                return 0;
            }
            return bytes;
        }

        private void _RequestNextFile()
        {
            // With an empty list the call from Load closes the window before any request is sent.
            if (_current >= _files.Count)
            {
                Close();
                return;
            }
            string filename = _files[_current].Key;
            _lblTransferFile.Text = _mainForm.Language.GetString(_lblTransferFile.Name) + " " + filename;

            // Every file gets its own command, aimed at the device saved in the constructor rather
            // than the one now chosen.
            _pending = new DownloadDLFileCommand(_device);
            _pending.RaiseCommandEvent += _OnDownloadDLFileMessage;
            _pending.Operation.Command.Params.AddItem("filename", filename);
            _pending.Operation.Command.Params.AddItem("localFolder", _localFolder);
            _pending.Send();
        }

        private delegate void OnMessageDelegate(object sender, CommandEventArgs args);
        private void _OnDownloadDLFileMessage(object sender, CommandEventArgs args)
        {
            if (InvokeRequired)
            {
                // The reply may come on another thread; it is re-posted to the UI thread with the
                // same sender and args.
                BeginInvoke(new OnMessageDelegate(_OnDownloadDLFileMessage), new object[] { sender, args });
            }
            else
            {
                ((OutboundCommand)sender).RaiseCommandEvent -= _OnDownloadDLFileMessage;

                // Example: sizes "1000" and "3000" give a total of 4000; the first reply sets the
                // bar to 1000*100/4000 = 25, the second to 100. Multiplying before dividing keeps
                // the fraction, and the same sizes make up the total, so the value stays within
                // 0..Maximum.
                _doneBytes += _FileBytes(_files[_current]);
                // A zero total (no known sizes) skips the division, and the bar stays at 0.
                if (_totalBytes > 0)
                {
                    _pbTransferProgress.Value = (int)(_doneBytes * _pbTransferProgress.Maximum / _totalBytes);
                }
                _current++;
                // The next request is sent from inside this reply, which is what chains the files.
                _RequestNextFile();
            }
        }

        /// <summary>
        /// No further file is asked for; the reply of the one asked is no longer awaited.
        /// </summary>
        private void _btnCancelDownload_Click(object sender, EventArgs e)
        {
            if (_pending != null)
            {
                // _pending is null only if no request has been sent yet.
                _pending.RaiseCommandEvent -= _OnDownloadDLFileMessage;
            }
            Close();
        }
    }
}
