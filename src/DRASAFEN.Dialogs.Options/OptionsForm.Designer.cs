namespace DRASAFEN.Dialogs.Options
{
    partial class OptionsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tcMain = new System.Windows.Forms.TabControl();
            this._tpPreferences = new System.Windows.Forms.TabPage();
            this._tpConfigurations = new System.Windows.Forms.TabPage();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tcMain
            // 
            this._tcMain.Controls.Add(this._tpPreferences);
            this._tcMain.Controls.Add(this._tpConfigurations);
            this._tcMain.Location = new System.Drawing.Point(12, 12);
            this._tcMain.Name = "_tcMain";
            this._tcMain.SelectedIndex = 0;
            this._tcMain.Size = new System.Drawing.Size(646, 399);
            this._tcMain.TabIndex = 0;
            // 
            // _tpPreferences
            // 
            this._tpPreferences.Location = new System.Drawing.Point(4, 22);
            this._tpPreferences.Name = "_tpPreferences";
            this._tpPreferences.Padding = new System.Windows.Forms.Padding(3);
            this._tpPreferences.Size = new System.Drawing.Size(638, 373);
            this._tpPreferences.TabIndex = 0;
            this._tpPreferences.Text = "Preferences";
            this._tpPreferences.UseVisualStyleBackColor = true;
            // 
            // _tpConfigurations
            // 
            this._tpConfigurations.Location = new System.Drawing.Point(4, 22);
            this._tpConfigurations.Name = "_tpConfigurations";
            this._tpConfigurations.Padding = new System.Windows.Forms.Padding(3);
            this._tpConfigurations.Size = new System.Drawing.Size(638, 373);
            this._tpConfigurations.TabIndex = 1;
            this._tpConfigurations.Text = "Configurations";
            this._tpConfigurations.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Location = new System.Drawing.Point(502, 417);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 1;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(583, 417);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 446);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
            this._tcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl _tcMain;
        private System.Windows.Forms.TabPage _tpPreferences;
        private System.Windows.Forms.TabPage _tpConfigurations;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;

    }
}
