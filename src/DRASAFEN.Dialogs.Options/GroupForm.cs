/*
 * Modal dialog that edits one group of a list. The constructor loads options, sets up
 * localization, and places a SingleGroupControl for the group at groupPosition in the panel. OK
 * writes that control's data back, and F1 sends a help request for the control's current topic.
 */
using System;
using System.Windows.Forms;

using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    public partial class GroupForm : DRASAFENForm
    {
        private SingleGroupControl _groupControl;
        private bool _isAdvancedMode;


        public GroupForm(
            XmlItemList groups,
            int groupPosition,
            bool canRawPvt,
            bool isAdvMode)
        {
            InitializeComponent();

            _isAdvancedMode = isAdvMode;

            _options = new DRASAFENOptions();

            _language = new LanguageManager(this, "DRASAFEN.Dialogs.Options.localization", System.Reflection.Assembly.GetExecutingAssembly());
            // SetCulture already triggers UpdateUI here, while _groupControl is still null; that
            // is why UpdateUI checks it.
            SetCulture();

            _groupControl = new SingleGroupControl(this, groups, groupPosition, canRawPvt, _isAdvancedMode);
            _groupControl.UpdateUI();
            _panelSingleGroup.Controls.Add(_groupControl);
        }


        public override void UpdateUI()
        {
            this.Text = _language.GetString(this.Name);
            _btnOK.Text = _language.GetString(_btnOK.Name);
            _btnCancel.Text = _language.GetString(_btnCancel.Name);

            if (_groupControl != null)
            {
                _groupControl.UpdateUI();
            }
        }


        private void _btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the dialog closes after this save.
            _groupControl.SaveData();
        }


        private void GroupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                string helpTopic = "";
                if (_groupControl != null)
                {
                    helpTopic = _groupControl.GetCurrentHelpTopic();
                }
                // An empty topic or the logs tab both fall back to the help topic for the whole
                // dialog.
                if ( (helpTopic.Length == 0) || (helpTopic == "GROUP_LOGS_TAB" ) )
                {
                    helpTopic = "EDIT_DL_GROUPS_DIALOG";
                }

                HelpCommand helpCommand = new HelpCommand("DRASAFEN");
                helpCommand.Operation.Command.Params.AddItem("value", helpTopic);
                helpCommand.Send();
            }
        }
    }
}
