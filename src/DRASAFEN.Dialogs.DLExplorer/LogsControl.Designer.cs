namespace DRASAFEN.Dialogs.DLExplorer
{
    partial class LogsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogsControl));
            this._btnLogsRefresh = new System.Windows.Forms.Button();
            this._btnLogsDelete = new System.Windows.Forms.Button();
            this._btnLogsDeleteAll = new System.Windows.Forms.Button();
            this._btnLogsDownload = new System.Windows.Forms.Button();
            this._txtLogsLocalFolder = new System.Windows.Forms.TextBox();
            this._dgvFiles = new System.Windows.Forms.DataGridView();
            this._lblLogs = new System.Windows.Forms.Label();
            this._lblLocalFolder = new System.Windows.Forms.Label();
            this._btnLogFolderBrowse = new System.Windows.Forms.Button();
            this._btnLogsFileInfo = new System.Windows.Forms.Button();
            this._btnLogsRename = new System.Windows.Forms.Button();
            this._btnSDCardFormat = new System.Windows.Forms.Button();
            this.open = new System.Windows.Forms.DataGridViewImageColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dgvFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnLogsRefresh
            // 
            this._btnLogsRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsRefresh.ForeColor = System.Drawing.Color.White;
            this._btnLogsRefresh.Location = new System.Drawing.Point(522, 276);
            this._btnLogsRefresh.Name = "_btnLogsRefresh";
            this._btnLogsRefresh.Size = new System.Drawing.Size(75, 23);
            this._btnLogsRefresh.TabIndex = 52;
            this._btnLogsRefresh.Text = "Refresh";
            this._btnLogsRefresh.UseVisualStyleBackColor = false;
            this._btnLogsRefresh.Click += new System.EventHandler(this._btnLogsRefresh_Click);
            // 
            // _btnLogsDelete
            // 
            this._btnLogsDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsDelete.ForeColor = System.Drawing.Color.White;
            this._btnLogsDelete.Location = new System.Drawing.Point(450, 26);
            this._btnLogsDelete.Name = "_btnLogsDelete";
            this._btnLogsDelete.Size = new System.Drawing.Size(127, 23);
            this._btnLogsDelete.TabIndex = 53;
            this._btnLogsDelete.Text = "Delete";
            this._btnLogsDelete.UseVisualStyleBackColor = false;
            this._btnLogsDelete.Click += new System.EventHandler(this._btnLogsDelete_Click);
            // 
            // _btnLogsDeleteAll
            // 
            this._btnLogsDeleteAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsDeleteAll.ForeColor = System.Drawing.Color.White;
            this._btnLogsDeleteAll.Location = new System.Drawing.Point(450, 55);
            this._btnLogsDeleteAll.Name = "_btnLogsDeleteAll";
            this._btnLogsDeleteAll.Size = new System.Drawing.Size(127, 23);
            this._btnLogsDeleteAll.TabIndex = 54;
            this._btnLogsDeleteAll.Text = "Delete All";
            this._btnLogsDeleteAll.UseVisualStyleBackColor = false;
            this._btnLogsDeleteAll.Click += new System.EventHandler(this._btnLogsDeleteAll_Click);
            // 
            // _btnLogsDownload
            // 
            this._btnLogsDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsDownload.ForeColor = System.Drawing.Color.White;
            this._btnLogsDownload.Location = new System.Drawing.Point(450, 165);
            this._btnLogsDownload.Name = "_btnLogsDownload";
            this._btnLogsDownload.Size = new System.Drawing.Size(127, 23);
            this._btnLogsDownload.TabIndex = 55;
            this._btnLogsDownload.Text = "Download >>";
            this._btnLogsDownload.UseVisualStyleBackColor = false;
            this._btnLogsDownload.Click += new System.EventHandler(this._btnLogsDownload_Click);
            // 
            // _txtLogsLocalFolder
            // 
            this._txtLogsLocalFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._txtLogsLocalFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtLogsLocalFolder.ForeColor = System.Drawing.Color.White;
            this._txtLogsLocalFolder.Location = new System.Drawing.Point(22, 236);
            this._txtLogsLocalFolder.Name = "_txtLogsLocalFolder";
            this._txtLogsLocalFolder.Size = new System.Drawing.Size(422, 20);
            this._txtLogsLocalFolder.TabIndex = 57;
            this._txtLogsLocalFolder.WordWrap = false;
            this._txtLogsLocalFolder.Validating += new System.ComponentModel.CancelEventHandler(this._txtLogsLocalFolder_Validating);
            // 
            // _dgvFiles
            // 
            this._dgvFiles.AllowUserToAddRows = false;
            this._dgvFiles.AllowUserToDeleteRows = false;
            this._dgvFiles.AllowUserToOrderColumns = true;
            this._dgvFiles.AllowUserToResizeRows = false;
            this._dgvFiles.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.open,
            this.name,
            this.size,
            this.type,
            this.dateModified,
            this.NumSize});
            this._dgvFiles.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this._dgvFiles.Location = new System.Drawing.Point(22, 26);
            this._dgvFiles.Name = "_dgvFiles";
            this._dgvFiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgvFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._dgvFiles.RowHeadersVisible = false;
            this._dgvFiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._dgvFiles.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._dgvFiles.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._dgvFiles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this._dgvFiles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgvFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvFiles.ShowEditingIcon = false;
            this._dgvFiles.Size = new System.Drawing.Size(422, 162);
            this._dgvFiles.TabIndex = 58;
            this._dgvFiles.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._dgvFiles_CellBeginEdit);
            this._dgvFiles.DoubleClick += new System.EventHandler(this._dgvFiles_DoubleClick);
            this._dgvFiles.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvFiles_CellValidating);
            this._dgvFiles.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgvFiles_CellEndEdit);
            this._dgvFiles.SelectionChanged += new System.EventHandler(this._dgvFiles_SelectionChanged);
            // 
            // _lblLogs
            // 
            this._lblLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblLogs.ForeColor = System.Drawing.Color.Beige;
            this._lblLogs.Location = new System.Drawing.Point(3, 0);
            this._lblLogs.Name = "_lblLogs";
            this._lblLogs.Size = new System.Drawing.Size(594, 16);
            this._lblLogs.TabIndex = 39;
            this._lblLogs.Text = "Logs Transfer";
            this._lblLogs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _lblLocalFolder
            // 
            this._lblLocalFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblLocalFolder.ForeColor = System.Drawing.Color.Beige;
            this._lblLocalFolder.Location = new System.Drawing.Point(6, 204);
            this._lblLocalFolder.Name = "_lblLocalFolder";
            this._lblLocalFolder.Size = new System.Drawing.Size(591, 16);
            this._lblLocalFolder.TabIndex = 61;
            this._lblLocalFolder.Text = "Local Folder";
            this._lblLocalFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _btnLogFolderBrowse
            // 
            this._btnLogFolderBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogFolderBrowse.ForeColor = System.Drawing.Color.White;
            this._btnLogFolderBrowse.Location = new System.Drawing.Point(450, 233);
            this._btnLogFolderBrowse.Name = "_btnLogFolderBrowse";
            this._btnLogFolderBrowse.Size = new System.Drawing.Size(127, 23);
            this._btnLogFolderBrowse.TabIndex = 62;
            this._btnLogFolderBrowse.Text = "Browse...";
            this._btnLogFolderBrowse.UseVisualStyleBackColor = false;
            this._btnLogFolderBrowse.Click += new System.EventHandler(this._btnLogFolderBrowse_Click);
            // 
            // _btnLogsFileInfo
            // 
            this._btnLogsFileInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsFileInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsFileInfo.ForeColor = System.Drawing.Color.White;
            this._btnLogsFileInfo.Location = new System.Drawing.Point(450, 136);
            this._btnLogsFileInfo.Name = "_btnLogsFileInfo";
            this._btnLogsFileInfo.Size = new System.Drawing.Size(127, 23);
            this._btnLogsFileInfo.TabIndex = 63;
            this._btnLogsFileInfo.Text = "File Details...";
            this._btnLogsFileInfo.UseVisualStyleBackColor = false;
            this._btnLogsFileInfo.Click += new System.EventHandler(this._btnLogsFileInfo_Click);
            // 
            // _btnLogsRename
            // 
            this._btnLogsRename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnLogsRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnLogsRename.ForeColor = System.Drawing.Color.White;
            this._btnLogsRename.Location = new System.Drawing.Point(450, 107);
            this._btnLogsRename.Name = "_btnLogsRename";
            this._btnLogsRename.Size = new System.Drawing.Size(127, 23);
            this._btnLogsRename.TabIndex = 64;
            this._btnLogsRename.Text = "Rename";
            this._btnLogsRename.UseVisualStyleBackColor = false;
            this._btnLogsRename.Click += new System.EventHandler(this._btnRename_Click);
            // 
            // _btnSDCardFormat
            // 
            this._btnSDCardFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(96)))), ((int)(((byte)(181)))));
            this._btnSDCardFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSDCardFormat.ForeColor = System.Drawing.Color.White;
            this._btnSDCardFormat.Location = new System.Drawing.Point(403, 276);
            this._btnSDCardFormat.Name = "_btnSDCardFormat";
            this._btnSDCardFormat.Size = new System.Drawing.Size(113, 23);
            this._btnSDCardFormat.TabIndex = 65;
            this._btnSDCardFormat.Text = "Format...";
            this._btnSDCardFormat.UseVisualStyleBackColor = false;
            this._btnSDCardFormat.Click += new System.EventHandler(this._btnSDCardFormat_Click);
            // 
            // open
            // 
            this.open.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.open.Frozen = true;
            this.open.HeaderText = "";
            this.open.MinimumWidth = 10;
            this.open.Name = "open";
            this.open.ReadOnly = true;
            this.open.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.open.Width = 10;
            // 
            // name
            // 
            this.name.DataPropertyName = "filename";
            this.name.Frozen = true;
            this.name.HeaderText = "Name";
            this.name.MaxInputLength = 12;
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // size
            // 
            this.size.DataPropertyName = "fmtSizeShort";
            this.size.HeaderText = "Size";
            this.size.MinimumWidth = 75;
            this.size.Name = "size";
            this.size.ReadOnly = true;
            this.size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.size.Width = 75;
            // 
            // type
            // 
            this.type.DataPropertyName = "fmtType";
            this.type.HeaderText = "Type";
            this.type.MinimumWidth = 75;
            this.type.Name = "type";
            this.type.ReadOnly = true;
            this.type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.type.Width = 75;
            // 
            // dateModified
            // 
            this.dateModified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dateModified.DataPropertyName = "fmtDateModified";
            this.dateModified.HeaderText = "Date Modified";
            this.dateModified.Name = "dateModified";
            this.dateModified.ReadOnly = true;
            this.dateModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NumSize
            // 
            this.NumSize.HeaderText = "!!!";
            this.NumSize.Name = "NumSize";
            this.NumSize.ReadOnly = true;
            this.NumSize.Visible = false;
            // 
            // LogsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(73)))), ((int)(((byte)(116)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._btnSDCardFormat);
            this.Controls.Add(this._btnLogsRename);
            this.Controls.Add(this._btnLogsFileInfo);
            this.Controls.Add(this._btnLogFolderBrowse);
            this.Controls.Add(this._lblLocalFolder);
            this.Controls.Add(this._dgvFiles);
            this.Controls.Add(this._txtLogsLocalFolder);
            this.Controls.Add(this._btnLogsDownload);
            this.Controls.Add(this._btnLogsDeleteAll);
            this.Controls.Add(this._btnLogsDelete);
            this.Controls.Add(this._btnLogsRefresh);
            this.Controls.Add(this._lblLogs);
            this.Name = "LogsControl";
            this.Size = new System.Drawing.Size(600, 302);
            this.Load += new System.EventHandler(this._LogsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dgvFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button _btnLogsRefresh;
        private System.Windows.Forms.Button _btnLogsDelete;
        private System.Windows.Forms.Button _btnLogsDeleteAll;
        private System.Windows.Forms.Button _btnLogsDownload;
        private System.Windows.Forms.TextBox _txtLogsLocalFolder;
        private System.Windows.Forms.DataGridView _dgvFiles;
        private System.Windows.Forms.Label _lblLogs;
        private System.Windows.Forms.Label _lblLocalFolder;
        private System.Windows.Forms.Button _btnLogFolderBrowse;
        private System.Windows.Forms.Button _btnLogsFileInfo;
        private System.Windows.Forms.Button _btnLogsRename;
        private System.Windows.Forms.Button _btnSDCardFormat;
        private System.Windows.Forms.DataGridViewImageColumn open;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumSize;
    }
}
