/*
 * Collects an output port and a log file name for starting a data log group. The constructor
 * localizes the texts, fills in the group name as the file name and selects the first port. Start
 * builds an upper-case name of at most eight characters plus ".PDC". If the caller's list of
 * existing files contains that name, Start warns and keeps the dialog open. Port and Filename
 * return the values set by the last Start click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// dialog for starting data log groups.
    /// </summary>
    public class StartGroupForm : Form
    {
        #region member variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _btnStartGroupCancel;
        private System.Windows.Forms.Button _btnStartGroupStart;
        private System.Windows.Forms.Label _lblStartGroupTitle;
        private System.Windows.Forms.Label _lblStartGroupBlurb;
        private System.Windows.Forms.Label _lblStartGroupPort;
        private System.Windows.Forms.Label _lblStartGroupLogFilename;
        private System.Windows.Forms.ComboBox _cmbStartGroupPort;
        private System.Windows.Forms.TextBox _txtStartGroupFilename;

        private DLExplorerForm _mainForm;
        /// <summary>
        /// Stays empty, and _filename stays null, unless Start is clicked.
        /// </summary>
        private string _port = "";
        private string _filename;
        /// <summary>
        /// Replaced by the caller's list in the constructor.
        /// </summary>
        private List<string> _existingFiles = new List<string>();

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
        /// required method for designer support - do not modify the
        /// contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartGroupForm));
            this._btnStartGroupCancel = new System.Windows.Forms.Button();
            this._btnStartGroupStart = new System.Windows.Forms.Button();
            this._lblStartGroupTitle = new System.Windows.Forms.Label();
            this._lblStartGroupBlurb = new System.Windows.Forms.Label();
            this._lblStartGroupPort = new System.Windows.Forms.Label();
            this._lblStartGroupLogFilename = new System.Windows.Forms.Label();
            this._cmbStartGroupPort = new System.Windows.Forms.ComboBox();
            this._txtStartGroupFilename = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _btnStartGroupCancel
            // 
            this._btnStartGroupCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnStartGroupCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnStartGroupCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartGroupCancel.ForeColor = System.Drawing.Color.White;
            this._btnStartGroupCancel.Location = new System.Drawing.Point(216, 211);
            this._btnStartGroupCancel.Name = "_btnStartGroupCancel";
            this._btnStartGroupCancel.Size = new System.Drawing.Size(75, 23);
            this._btnStartGroupCancel.TabIndex = 73;
            this._btnStartGroupCancel.Text = "Cancel";
            this._btnStartGroupCancel.UseVisualStyleBackColor = false;
            // 
            // _btnStartGroupStart
            // 
            this._btnStartGroupStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnStartGroupStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnStartGroupStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStartGroupStart.ForeColor = System.Drawing.Color.White;
            this._btnStartGroupStart.Location = new System.Drawing.Point(135, 211);
            this._btnStartGroupStart.Name = "_btnStartGroupStart";
            this._btnStartGroupStart.Size = new System.Drawing.Size(75, 23);
            this._btnStartGroupStart.TabIndex = 74;
            this._btnStartGroupStart.Text = "Start";
            this._btnStartGroupStart.UseVisualStyleBackColor = false;
            this._btnStartGroupStart.Click += new System.EventHandler(this._btnStartGroupStart_Click);
            // 
            // _lblStartGroupTitle
            // 
            this._lblStartGroupTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupTitle.ForeColor = System.Drawing.Color.Beige;
            this._lblStartGroupTitle.Location = new System.Drawing.Point(2, 9);
            this._lblStartGroupTitle.Name = "_lblStartGroupTitle";
            this._lblStartGroupTitle.Size = new System.Drawing.Size(289, 16);
            this._lblStartGroupTitle.TabIndex = 75;
            this._lblStartGroupTitle.Text = "Starting Groups";
            this._lblStartGroupTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblStartGroupBlurb
            // 
            this._lblStartGroupBlurb.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupBlurb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupBlurb.ForeColor = System.Drawing.Color.White;
            this._lblStartGroupBlurb.Location = new System.Drawing.Point(12, 34);
            this._lblStartGroupBlurb.Name = "_lblStartGroupBlurb";
            this._lblStartGroupBlurb.Size = new System.Drawing.Size(274, 90);
            this._lblStartGroupBlurb.TabIndex = 76;
            this._lblStartGroupBlurb.Text = resources.GetString("_lblStartGroupBlurb.Text");
            this._lblStartGroupBlurb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblStartGroupPort
            // 
            this._lblStartGroupPort.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupPort.ForeColor = System.Drawing.Color.White;
            this._lblStartGroupPort.Location = new System.Drawing.Point(12, 141);
            this._lblStartGroupPort.Name = "_lblStartGroupPort";
            this._lblStartGroupPort.Size = new System.Drawing.Size(114, 16);
            this._lblStartGroupPort.TabIndex = 77;
            this._lblStartGroupPort.Text = "Default Port:";
            this._lblStartGroupPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _lblStartGroupLogFilename
            // 
            this._lblStartGroupLogFilename.BackColor = System.Drawing.Color.Transparent;
            this._lblStartGroupLogFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStartGroupLogFilename.ForeColor = System.Drawing.Color.White;
            this._lblStartGroupLogFilename.Location = new System.Drawing.Point(12, 170);
            this._lblStartGroupLogFilename.Name = "_lblStartGroupLogFilename";
            this._lblStartGroupLogFilename.Size = new System.Drawing.Size(114, 35);
            this._lblStartGroupLogFilename.TabIndex = 78;
            this._lblStartGroupLogFilename.Text = "Log Filename:";
            this._lblStartGroupLogFilename.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cmbStartGroupPort
            // 
            this._cmbStartGroupPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._cmbStartGroupPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbStartGroupPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cmbStartGroupPort.ForeColor = System.Drawing.Color.White;
            this._cmbStartGroupPort.FormattingEnabled = true;
            this._cmbStartGroupPort.Items.AddRange(new object[] {
            "THISPORT",
            "FILE",
            "COM1",
            "COM2",
            "COM3",
            "AUX",
            "USB1",
            "USB2",
            "USB3"});
            this._cmbStartGroupPort.Location = new System.Drawing.Point(135, 138);
            this._cmbStartGroupPort.Name = "_cmbStartGroupPort";
            this._cmbStartGroupPort.Size = new System.Drawing.Size(121, 21);
            this._cmbStartGroupPort.TabIndex = 79;
            // 
            // _txtStartGroupFilename
            // 
            this._txtStartGroupFilename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._txtStartGroupFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtStartGroupFilename.ForeColor = System.Drawing.Color.White;
            this._txtStartGroupFilename.Location = new System.Drawing.Point(135, 168);
            this._txtStartGroupFilename.Name = "_txtStartGroupFilename";
            this._txtStartGroupFilename.Size = new System.Drawing.Size(121, 20);
            this._txtStartGroupFilename.TabIndex = 80;
            this._txtStartGroupFilename.WordWrap = false;
            // 
            // StartGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.DLFileInfo_background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(298, 246);
            this.Controls.Add(this._txtStartGroupFilename);
            this.Controls.Add(this._cmbStartGroupPort);
            this.Controls.Add(this._lblStartGroupLogFilename);
            this.Controls.Add(this._lblStartGroupPort);
            this.Controls.Add(this._lblStartGroupBlurb);
            this.Controls.Add(this._lblStartGroupTitle);
            this.Controls.Add(this._btnStartGroupStart);
            this.Controls.Add(this._btnStartGroupCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartGroupForm";
            this.Opacity = 0.95;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region properties
        /// <summary>
        /// property to get data log port value
        /// </summary>
        public string Port
        {
            get
            {
                return _port;
            }
        }

        /// <summary>
        /// property to get group file name value.
        /// </summary>
        public string Filename
        {
            get
            {
                return _filename;
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// constructor - register the main form object and iitalize the
        /// dialog
        /// </summary>
        public StartGroupForm(DLExplorerForm mainForm, string groupName, List<string> existingFiles)
        {
            InitializeComponent();

            _mainForm = mainForm;
            _existingFiles = existingFiles;

            _lblStartGroupTitle.Text = _mainForm.Language.GetString(_lblStartGroupTitle.Name);
            _lblStartGroupBlurb.Text = _mainForm.Language.GetString(_lblStartGroupBlurb.Name);
            _lblStartGroupPort.Text = _mainForm.Language.GetString(_lblStartGroupPort.Name);
            _lblStartGroupLogFilename.Text = _mainForm.Language.GetString(_lblStartGroupLogFilename.Name);
            _btnStartGroupStart.Text = _mainForm.Language.GetString(_btnStartGroupStart.Name);
            _btnStartGroupCancel.Text = _mainForm.Language.GetString(_btnStartGroupCancel.Name);

            _txtStartGroupFilename.Text = groupName;
            // Selects "THISPORT"; with the DropDownList style, Text must match an existing item.
            _cmbStartGroupPort.Text = _cmbStartGroupPort.Items[0].ToString();
        }

        /// <summary>
        /// set the data values from the dialog
        /// </summary>
        private void _btnStartGroupStart_Click(object sender, EventArgs e)
        {
            _port = _cmbStartGroupPort.Text;
            _filename = _txtStartGroupFilename.Text;

            // The name is cut to eight characters before it is upper-cased and given its
            // extension, e.g. "engineLog1" becomes "ENGINELO.PDC".
            if (_filename.Length > 8)
                _filename = _filename.Substring(0, 8);
            _filename = _filename.ToUpper();
            _filename += ".PDC";

            // List.Contains compares exactly and is case-sensitive, so an existing name is found
            // only if it is stored upper-case with ".PDC".
            if (_existingFiles.Contains(_filename))
            {
                // The Start button's DialogResult is OK, which would close the form; resetting it
                // to None keeps the dialog open for another name.
                DialogResult = DialogResult.None;

                string title = _mainForm.Language.GetString("MB_GroupLogFileExists_Title");
                string message = _mainForm.Language.GetString("MB_GroupLogFileExists_Message");
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // DialogResult is still OK from the button, so the caller sees OK.
                Close();
            }
        }
        #endregion
        #endregion
    }
}
