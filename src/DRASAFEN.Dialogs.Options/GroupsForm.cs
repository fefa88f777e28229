using System;
using System.Windows.Forms;

using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// "Logging Group Setup": edits the local groups of options.xml, which OK saves.
    /// </summary>
    public partial class GroupsForm : DRASAFENForm
    {
        private GroupsControl _groupsControl;
        private string _group;


        /// <summary>
        /// group, when not empty, is the group selected at start.
        /// </summary>
        public GroupsForm(
            string group,
            string serialPorts,
            bool isAdvMode)
        {
            InitializeComponent();

            _options = new DRASAFENOptions();

            _language = new LanguageManager(this, "DRASAFEN.Dialogs.Options.localization", System.Reflection.Assembly.GetExecutingAssembly());
            // This runs UpdateUI before _groupsControl exists, which is why UpdateUI checks it for
            // null.
            SetCulture();

            _groupsControl = new GroupsControl(this, isAdvMode);
            _groupsControl.UpdateUI();
            _panelGroups.Controls.Add(_groupsControl);

            _group = group;
        }


        /// <summary>
        /// The group is selected here, not in the constructor: under Mono the grid goes back to its
        /// first row while the form is being shown.
        /// </summary>
        private void GroupsForm_Load(object sender, EventArgs e)
        {
            if (_group != "")
            {
                _groupsControl.SetTarget(_group);
            }
        }


        public override void UpdateUI()
        {
            this.Text = _language.GetString(this.Name);
            _btnOK.Text = _language.GetString(_btnOK.Name);
            _btnCancel.Text = _language.GetString(_btnCancel.Name);

            if (_groupsControl != null)
            {
                _groupsControl.UpdateUI();
            }
        }


        /// <summary>
        /// The designer sets DialogResult.OK on this button, so the form closes after the groups
        /// are saved to options.xml.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            _groupsControl.SaveData();
            _options.Save();
        }


        private void GroupsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                string helpTopic = "";
                if (_groupsControl != null)
                {
                    helpTopic = _groupsControl.GetCurrentHelpTopic();
                }
                // An empty topic and the group logs tab both map to the dialog-level help topic.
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
