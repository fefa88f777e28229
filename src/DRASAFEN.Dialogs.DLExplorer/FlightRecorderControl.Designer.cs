namespace DRASAFEN.Dialogs.DLExplorer
{
    partial class FlightRecorderControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._lblFlightRecStatus = new System.Windows.Forms.Label();
            this._btnFlightRecRefresh = new System.Windows.Forms.Button();
            this._txtFlightRecCurrentStatus = new System.Windows.Forms.TextBox();
            this._lblFlightRecReportingOptions = new System.Windows.Forms.Label();
            this._cbFlightRecReportHW = new System.Windows.Forms.CheckBox();
            this._cbFlightRecReportTracking = new System.Windows.Forms.CheckBox();
            this._btnFlightRecStop = new System.Windows.Forms.Button();
            this._btnFlightRecStart = new System.Windows.Forms.Button();
            this._lblFlightRecTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lblFlightRecStatus
            // 
            this._lblFlightRecStatus.BackColor = System.Drawing.Color.Transparent;
            this._lblFlightRecStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFlightRecStatus.ForeColor = System.Drawing.Color.Beige;
            this._lblFlightRecStatus.Location = new System.Drawing.Point(121, 69);
            this._lblFlightRecStatus.Name = "_lblFlightRecStatus";
            this._lblFlightRecStatus.Size = new System.Drawing.Size(144, 16);
            this._lblFlightRecStatus.TabIndex = 39;
            this._lblFlightRecStatus.Text = "Current Status:";
            this._lblFlightRecStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _btnFlightRecRefresh
            // 
            this._btnFlightRecRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnFlightRecRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFlightRecRefresh.ForeColor = System.Drawing.Color.White;
            this._btnFlightRecRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnFlightRecRefresh.Name = "_btnFlightRecRefresh";
            this._btnFlightRecRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnFlightRecRefresh.TabIndex = 48;
            this._btnFlightRecRefresh.Text = "Refresh";
            this._btnFlightRecRefresh.UseVisualStyleBackColor = false;
            this._btnFlightRecRefresh.Click += new System.EventHandler(this._btnFlightRecRefresh_Click);
            // 
            // _txtFlightRecCurrentStatus
            // 
            this._txtFlightRecCurrentStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(106)))), ((int)(((byte)(141)))));
            this._txtFlightRecCurrentStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtFlightRecCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtFlightRecCurrentStatus.ForeColor = System.Drawing.Color.White;
            this._txtFlightRecCurrentStatus.Location = new System.Drawing.Point(280, 69);
            this._txtFlightRecCurrentStatus.Name = "_txtFlightRecCurrentStatus";
            this._txtFlightRecCurrentStatus.ReadOnly = true;
            this._txtFlightRecCurrentStatus.Size = new System.Drawing.Size(135, 13);
            this._txtFlightRecCurrentStatus.TabIndex = 58;
            this._txtFlightRecCurrentStatus.Text = "?";
            this._txtFlightRecCurrentStatus.WordWrap = false;
            // 
            // _lblFlightRecReportingOptions
            // 
            this._lblFlightRecReportingOptions.BackColor = System.Drawing.Color.Transparent;
            this._lblFlightRecReportingOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFlightRecReportingOptions.ForeColor = System.Drawing.Color.Beige;
            this._lblFlightRecReportingOptions.Location = new System.Drawing.Point(138, 155);
            this._lblFlightRecReportingOptions.Name = "_lblFlightRecReportingOptions";
            this._lblFlightRecReportingOptions.Size = new System.Drawing.Size(127, 16);
            this._lblFlightRecReportingOptions.TabIndex = 60;
            this._lblFlightRecReportingOptions.Text = "Reporting Options:";
            this._lblFlightRecReportingOptions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbFlightRecReportHW
            // 
            this._cbFlightRecReportHW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(106)))), ((int)(((byte)(141)))));
            this._cbFlightRecReportHW.FlatAppearance.BorderSize = 0;
            this._cbFlightRecReportHW.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._cbFlightRecReportHW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbFlightRecReportHW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbFlightRecReportHW.ForeColor = System.Drawing.Color.White;
            this._cbFlightRecReportHW.Location = new System.Drawing.Point(280, 152);
            this._cbFlightRecReportHW.Name = "_cbFlightRecReportHW";
            this._cbFlightRecReportHW.Size = new System.Drawing.Size(157, 19);
            this._cbFlightRecReportHW.TabIndex = 61;
            this._cbFlightRecReportHW.Text = "Hardware report";
            this._cbFlightRecReportHW.UseVisualStyleBackColor = false;
            this._cbFlightRecReportHW.CheckedChanged += new System.EventHandler(this._CheckBoxesCheckChange);
            // 
            // _cbFlightRecReportTracking
            // 
            this._cbFlightRecReportTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(106)))), ((int)(((byte)(141)))));
            this._cbFlightRecReportTracking.FlatAppearance.BorderSize = 0;
            this._cbFlightRecReportTracking.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._cbFlightRecReportTracking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cbFlightRecReportTracking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbFlightRecReportTracking.ForeColor = System.Drawing.Color.White;
            this._cbFlightRecReportTracking.Location = new System.Drawing.Point(280, 177);
            this._cbFlightRecReportTracking.Name = "_cbFlightRecReportTracking";
            this._cbFlightRecReportTracking.Size = new System.Drawing.Size(157, 17);
            this._cbFlightRecReportTracking.TabIndex = 62;
            this._cbFlightRecReportTracking.Text = "Tracking report";
            this._cbFlightRecReportTracking.UseVisualStyleBackColor = false;
            this._cbFlightRecReportTracking.CheckedChanged += new System.EventHandler(this._CheckBoxesCheckChange);
            // 
            // _btnFlightRecStop
            // 
            this._btnFlightRecStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnFlightRecStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFlightRecStop.ForeColor = System.Drawing.Color.White;
            this._btnFlightRecStop.Location = new System.Drawing.Point(361, 100);
            this._btnFlightRecStop.Name = "_btnFlightRecStop";
            this._btnFlightRecStop.Size = new System.Drawing.Size(75, 23);
            this._btnFlightRecStop.TabIndex = 65;
            this._btnFlightRecStop.Text = "Stop";
            this._btnFlightRecStop.UseVisualStyleBackColor = false;
            this._btnFlightRecStop.Click += new System.EventHandler(this._btnFlightRecorderStop_Click);
            // 
            // _btnFlightRecStart
            // 
            this._btnFlightRecStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnFlightRecStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnFlightRecStart.ForeColor = System.Drawing.Color.White;
            this._btnFlightRecStart.Location = new System.Drawing.Point(280, 100);
            this._btnFlightRecStart.Name = "_btnFlightRecStart";
            this._btnFlightRecStart.Size = new System.Drawing.Size(75, 23);
            this._btnFlightRecStart.TabIndex = 64;
            this._btnFlightRecStart.Text = "Start";
            this._btnFlightRecStart.UseVisualStyleBackColor = false;
            this._btnFlightRecStart.Click += new System.EventHandler(this._btnFlightRecorderStart_Click);
            // 
            // _lblFlightRecTitle
            // 
            this._lblFlightRecTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblFlightRecTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFlightRecTitle.ForeColor = System.Drawing.Color.Beige;
            this._lblFlightRecTitle.Location = new System.Drawing.Point(110, 23);
            this._lblFlightRecTitle.Name = "_lblFlightRecTitle";
            this._lblFlightRecTitle.Size = new System.Drawing.Size(387, 16);
            this._lblFlightRecTitle.TabIndex = 66;
            this._lblFlightRecTitle.Text = "Flight Recorder";
            this._lblFlightRecTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FlightRecorderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this.BackgroundImage = global::DRASAFEN.Dialogs.DLExplorer.Properties.Resources.flightRec_background;
            this.Controls.Add(this._lblFlightRecTitle);
            this.Controls.Add(this._btnFlightRecStop);
            this.Controls.Add(this._btnFlightRecStart);
            this.Controls.Add(this._cbFlightRecReportTracking);
            this.Controls.Add(this._cbFlightRecReportHW);
            this.Controls.Add(this._lblFlightRecReportingOptions);
            this.Controls.Add(this._txtFlightRecCurrentStatus);
            this.Controls.Add(this._btnFlightRecRefresh);
            this.Controls.Add(this._lblFlightRecStatus);
            this.Name = "FlightRecorderControl";
            this.Size = new System.Drawing.Size(600, 302);
            this.Load += new System.EventHandler(this._FlightRecorderControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _lblFlightRecStatus;
        private System.Windows.Forms.Button _btnFlightRecRefresh;
        private System.Windows.Forms.TextBox _txtFlightRecCurrentStatus;
        private System.Windows.Forms.Label _lblFlightRecReportingOptions;
        private System.Windows.Forms.CheckBox _cbFlightRecReportHW;
        private System.Windows.Forms.CheckBox _cbFlightRecReportTracking;
        private System.Windows.Forms.Button _btnFlightRecStop;
        private System.Windows.Forms.Button _btnFlightRecStart;
        private System.Windows.Forms.Label _lblFlightRecTitle;
    }
}
