/*
 * Main options dialog with a preferences tab and a configurations tab, each filled by a section
 * control that reads and writes the form's shared DRASAFENOptions. The constructor arguments
 * choose the starting tab and, on the configurations tab, either create a configuration or select
 * one by name. OK makes both sections write into _options, then saves and closes; Cancel closes
 * without saving. F1 picks a help topic from the selected tab and sends it as a help command.
 */
using System;
using System.Windows.Forms;

using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    public partial class OptionsForm : DRASAFENForm
    {
        PreferencesControl _preferencesSection;
        ConfigurationsControl _configurationsSection;
        string[]   _portList;
        public string[] PortList
        {
            get { return _portList; }
        }
        

        public OptionsForm(
            string mainTab,
            string subTab,
            string targetItem,
            string portList)
        {
            InitializeComponent();

            // Split keeps empty entries; for example, "COM1;" gives two entries, "COM1" and "".
            _portList = portList.Split(';');

            _options = new DRASAFENOptions();

            _language = new LanguageManager(this, "DRASAFEN.Dialogs.Options.localization", System.Reflection.Assembly.GetExecutingAssembly());
            // UpdateUI runs here before the sections exist, hence its null checks.
            SetCulture();

            _preferencesSection = new PreferencesControl(this, subTab);
            _preferencesSection.UpdateUI();
            _tpPreferences.Controls.Add(_preferencesSection);

            _configurationsSection = new ConfigurationsControl(this);
            _configurationsSection.UpdateUI();
            _tpConfigurations.Controls.Add(_configurationsSection);

            // mainTab must equal a TabPage name such as "_tpConfigurations". An empty or unknown
            // value leaves the first tab selected and ignores targetItem.
            if (_isValidMainTab(mainTab) == true)
            {
                _tcMain.SelectTab(mainTab);
                if (_tpConfigurations.Name == mainTab)
                {
                    if (targetItem != "")
                    {
                        // "createConfig" asks for a new configuration; any other non-empty value
                        // selects an existing one by name.
                        if ("createConfig" == targetItem)
                        {
                            _configurationsSection.AddConfig();
                        }
                        else
                        {
                            _configurationsSection.SetTarget(targetItem);
                        }
                    }
                }
            }
        }


        public override void UpdateUI()
        {
            this.Text = _language.GetString(this.Name);
            _tpPreferences.Text = _language.GetString(_tpPreferences.Name);
            _tpConfigurations.Text = _language.GetString(_tpConfigurations.Name);
            _btnOK.Text = _language.GetString(_btnOK.Name);
            _btnCancel.Text = _language.GetString(_btnCancel.Name);

            if (_preferencesSection != null)
            {
                _preferencesSection.UpdateUI();
            }
            if (_configurationsSection != null)
            {
                _configurationsSection.UpdateUI();
            }
        }


        private bool _isValidMainTab(string tabName)
        {
            foreach (TabPage page in _tcMain.TabPages)
            {
                if (page.Name == tabName)
                {
                    return true;
                }
            }
            return false;
        }


        private void _btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both sections must write into _options before Save, or their edits are lost.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            _preferencesSection.SaveData();
            _configurationsSection.SaveData();
            _options.Save();
            Close();
        }


        private void OptionsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                string helpTopic = "";
                if (_tcMain != null)
                {
                    // The configurations tab has one fixed topic. On the preferences tab, the
                    // section supplies a topic for its current sub-tab.
                    if (_tcMain.SelectedTab.Name == "_tpConfigurations")
                    {
                        helpTopic = "OPTION_DIALOG_CONFIGURATIONS";
                    }
                    else if (_preferencesSection != null)
                    {
                        helpTopic = _preferencesSection.GetHelpTopic();
                    }
                }
                if (helpTopic.Length == 0)
                {
                    helpTopic = "OPTION_DIALOG_MAIN";
                }
                // The general sub-tab shares the topic of the preferences page as a whole.
                if (helpTopic == "PREFERENCES_GENERAL_TAB")
                {
                    helpTopic = "OPTION_DIALOG_PREFERENCES";
                }
                
                HelpCommand helpCommand = new HelpCommand("DRASAFEN");
                helpCommand.Operation.Command.Params.AddItem("value", helpTopic);
                helpCommand.Send();
            }
        }
    }
}
