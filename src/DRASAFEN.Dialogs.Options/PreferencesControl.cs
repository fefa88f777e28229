/*
 * Edits the stored "language" preference through a drop-down whose item index is the index into
 * _languages. UpdateData selects the stored value's index, SaveData writes back the string at the
 * selected index, and UpdateUI swaps in localized item texts while keeping the index. The
 * constructor adds the items in _languages order before UpdateData, which this mapping needs.
 */
using System;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// The Preferences tab of the Options dialog: the language preference on its General page.
    /// </summary>
    public class PreferencesControl : UserControl
    {
        /// <summary>
        /// The stored "language" values, in the order of the combo items.
        /// </summary>
        private static readonly string[] _languages = { "english", "spanish", "portuguese" };

        private OptionsForm _mainForm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl _tcPreferences;
        private System.Windows.Forms.TabPage _tpGeneral;
        private GroupLine _glLanguage;
        private System.Windows.Forms.Label _lblCurrentLanguage;
        private System.Windows.Forms.ComboBox _cmbLanguage;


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
            this._tcPreferences = new System.Windows.Forms.TabControl();
            this._tpGeneral = new System.Windows.Forms.TabPage();
            this._glLanguage = new GroupLine();
            this._lblCurrentLanguage = new System.Windows.Forms.Label();
            this._cmbLanguage = new System.Windows.Forms.ComboBox();
            this._tcPreferences.SuspendLayout();
            this._tpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tcPreferences
            // 
            this._tcPreferences.Controls.Add(this._tpGeneral);
            this._tcPreferences.Location = new System.Drawing.Point(3, 3);
            this._tcPreferences.Name = "_tcPreferences";
            this._tcPreferences.SelectedIndex = 0;
            this._tcPreferences.Size = new System.Drawing.Size(626, 361);
            this._tcPreferences.TabIndex = 0;
            // 
            // _tpGeneral
            // 
            this._tpGeneral.Controls.Add(this._cmbLanguage);
            this._tpGeneral.Controls.Add(this._lblCurrentLanguage);
            this._tpGeneral.Controls.Add(this._glLanguage);
            this._tpGeneral.Location = new System.Drawing.Point(4, 22);
            this._tpGeneral.Name = "_tpGeneral";
            this._tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this._tpGeneral.Size = new System.Drawing.Size(618, 335);
            this._tpGeneral.TabIndex = 0;
            this._tpGeneral.Text = "General";
            this._tpGeneral.UseVisualStyleBackColor = true;
            // 
            // _glLanguage
            // 
            this._glLanguage.Location = new System.Drawing.Point(6, 6);
            this._glLanguage.Name = "_glLanguage";
            this._glLanguage.Size = new System.Drawing.Size(606, 20);
            this._glLanguage.TabIndex = 0;
            this._glLanguage.TabStop = false;
            this._glLanguage.Text = "Language";
            // 
            // _lblCurrentLanguage
            // 
            this._lblCurrentLanguage.AutoSize = true;
            this._lblCurrentLanguage.Location = new System.Drawing.Point(15, 35);
            this._lblCurrentLanguage.Name = "_lblCurrentLanguage";
            this._lblCurrentLanguage.Size = new System.Drawing.Size(95, 13);
            this._lblCurrentLanguage.TabIndex = 1;
            this._lblCurrentLanguage.Text = "Current language:";
            // 
            // _cmbLanguage
            // 
            this._cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbLanguage.FormattingEnabled = true;
            this._cmbLanguage.Location = new System.Drawing.Point(140, 32);
            this._cmbLanguage.Name = "_cmbLanguage";
            this._cmbLanguage.Size = new System.Drawing.Size(160, 21);
            this._cmbLanguage.TabIndex = 2;
            // 
            // PreferencesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tcPreferences);
            this.Name = "PreferencesControl";
            this.Size = new System.Drawing.Size(632, 367);
            this._tcPreferences.ResumeLayout(false);
            this._tpGeneral.ResumeLayout(false);
            this._tpGeneral.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// subTab selects the inner page of that Name; any other value leaves the first page.
        /// </summary>
        public PreferencesControl(OptionsForm mainForm, string subTab)
        {
            InitializeComponent();

            _mainForm = mainForm;

            // The items are added first, so that each combo index equals its _languages index
            // before UpdateData selects one.
            foreach (string language in _languages)
            {
                _cmbLanguage.Items.Add(language);
            }
            // Pages are looked up by Name, so subTab must be such as "_tpGeneral", not the page's
            // shown text.
            if (_tcPreferences.TabPages.ContainsKey(subTab))
            {
                _tcPreferences.SelectTab(subTab);
            }
            UpdateData();
        }


        public void UpdateUI()
        {
            _tpGeneral.Text = _mainForm.Language.GetString(_tpGeneral.Name);
            _glLanguage.Text = _mainForm.Language.GetString(_glLanguage.Name);
            _lblCurrentLanguage.Text = _mainForm.Language.GetString(_lblCurrentLanguage.Name);
            // The items are the texts of _cmbLanguageItem0..2; the selection stays on its index.
            int selected = _cmbLanguage.SelectedIndex;
            // Item i is renamed from the key "_cmbLanguageItem" + i; e.g. item 1 takes the text of
            // "_cmbLanguageItem1".
            for (int i = 0; i < _cmbLanguage.Items.Count; i++)
            {
                _cmbLanguage.Items[i] = _mainForm.Language.GetString(_cmbLanguage.Name + "Item" + i);
            }
            // The index read before the loop is set again after it, so -1 stays unselected.
            _cmbLanguage.SelectedIndex = selected;
        }


        /// <summary>
        /// A stored language that matches no item leaves the combo unselected.
        /// </summary>
        private void UpdateData()
        {
            string language = _mainForm.Options.Preferences.Get("language");
            // IndexOf gives -1 for an unknown or null value, which clears the selection; e.g.
            // "spanish" selects index 1.
            _cmbLanguage.SelectedIndex = Array.IndexOf(_languages, language);
        }


        /// <summary>
        /// With no selection the stored value is kept.
        /// </summary>
        public void SaveData()
        {
            if (_cmbLanguage.SelectedIndex >= 0)
            {
                // E.g. index 2 stores "portuguese", whatever the item's shown text is.
                _mainForm.Options.Preferences.Set("language", _languages[_cmbLanguage.SelectedIndex]);
            }
        }


        public string GetHelpTopic()
        {
            // General is the only page, so any other selection gives an empty topic.
            if (_tcPreferences.SelectedTab == _tpGeneral)
            {
                return "PREFERENCES_GENERAL_TAB";
            }
            return "";
        }
    }
}
