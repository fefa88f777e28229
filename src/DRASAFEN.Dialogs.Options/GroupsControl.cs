/*
 * Master–detail editor for the options' group list. A grid on the left shows one row per group
 * name, and a SingleGroupControl on the right shows the group at _position. Add, remove and
 * duplicate follow the same order: they first validate any pending name edit, then call SaveData
 * to write grid names and detail fields back into _groups, then change the list, rebuild it with
 * UpdateData, and finally move the current cell. While the grid is rebuilt, _ignoreSelectionChange
 * is set, so SelectionChanged does not save the detail into the wrong group. SaveData pairs grid
 * row i with group i, so row order must follow list order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DRASAFEN.Schemas;

namespace DRASAFEN.Dialogs.Options
{
    public partial class GroupsControl : UserControl
    {
        private DRASAFENForm _mainForm;
        private SingleGroupControl _groupControl;
        /// <summary>
        /// -1 means no group is selected; it is passed to the detail control as is.
        /// </summary>
        private int _position = -1;
        /// <summary>
        /// Set only around SaveData/list change/UpdateData, so that selection events raised by
        /// clearing and refilling the grid are ignored.
        /// </summary>
        private bool _ignoreSelectionChange = false;
        
        /// <summary>
        /// The same list object as the form's Options.Groups, so edits here are saved when the form
        /// saves its options.
        /// </summary>
        private XmlGroups _groups;
    
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
    
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView _dgvGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn config;
        private System.Windows.Forms.Panel _panelSingleGroup;
        private System.Windows.Forms.ToolStrip _toolStripGroup;
        private System.Windows.Forms.ToolStripButton _btnAddGroup;
        private System.Windows.Forms.ToolStripButton _btnRemoveGroup;
        private System.Windows.Forms.ToolStripButton _btnDuplicateGroup;
    
    
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._dgvGroups = new System.Windows.Forms.DataGridView();
            this.config = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._panelSingleGroup = new System.Windows.Forms.Panel();
            this._toolStripGroup = new System.Windows.Forms.ToolStrip();
            this._btnAddGroup = new System.Windows.Forms.ToolStripButton();
            this._btnRemoveGroup = new System.Windows.Forms.ToolStripButton();
            this._btnDuplicateGroup = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this._dgvGroups)).BeginInit();
            this._toolStripGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dgvGroups
            // 
            this._dgvGroups.AllowUserToAddRows = false;
            this._dgvGroups.AllowUserToDeleteRows = false;
            this._dgvGroups.AllowUserToResizeColumns = false;
            this._dgvGroups.AllowUserToResizeRows = false;
            this._dgvGroups.BackgroundColor = System.Drawing.Color.White;
            this._dgvGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dgvGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgvGroups.ColumnHeadersVisible = false;
            this._dgvGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.config});
            this._dgvGroups.GridColor = System.Drawing.Color.White;
            this._dgvGroups.Location = new System.Drawing.Point(6, 25);
            this._dgvGroups.MultiSelect = false;
            this._dgvGroups.Name = "_dgvGroups";
            this._dgvGroups.RowHeadersVisible = false;
            this._dgvGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvGroups.Size = new System.Drawing.Size(92, 296);
            this._dgvGroups.TabIndex = 13;
            this._dgvGroups.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dgvGroups_CellValidating);
            this._dgvGroups.SelectionChanged += new System.EventHandler(this._dgvGroups_SelectionChanged);
            // 
            // config
            // 
            this.config.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.config.DataPropertyName = "name";
            this.config.HeaderText = "Name";
            this.config.Name = "config";
            // 
            // _panelSingleGroup
            // 
            this._panelSingleGroup.Location = new System.Drawing.Point(104, 3);
            this._panelSingleGroup.Name = "_panelSingleGroup";
            this._panelSingleGroup.Size = new System.Drawing.Size(531, 363);
            this._panelSingleGroup.TabIndex = 17;
            // 
            // _toolStripGroup
            // 
            this._toolStripGroup.AutoSize = false;
            this._toolStripGroup.CanOverflow = false;
            this._toolStripGroup.Dock = System.Windows.Forms.DockStyle.None;
            this._toolStripGroup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAddGroup,
            this._btnRemoveGroup,
            this._btnDuplicateGroup});
            this._toolStripGroup.Location = new System.Drawing.Point(6, 3);
            this._toolStripGroup.Name = "_toolStripGroup";
            this._toolStripGroup.Size = new System.Drawing.Size(92, 22);
            this._toolStripGroup.TabIndex = 22;
            // 
            // _btnAddGroup
            // 
            this._btnAddGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAddGroup.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetAddItem;
            this._btnAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnAddGroup.Name = "_btnAddGroup";
            this._btnAddGroup.Size = new System.Drawing.Size(23, 19);
            this._btnAddGroup.Text = "Add";
            this._btnAddGroup.Click += new System.EventHandler(this._btnAddGroup_Click);
            // 
            // _btnRemoveGroup
            // 
            this._btnRemoveGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnRemoveGroup.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetRemoveItem;
            this._btnRemoveGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnRemoveGroup.Name = "_btnRemoveGroup";
            this._btnRemoveGroup.Size = new System.Drawing.Size(23, 19);
            this._btnRemoveGroup.Text = "Remove";
            this._btnRemoveGroup.Click += new System.EventHandler(this._btnRemoveGroup_Click);
            // 
            // _btnDuplicateGroup
            // 
            this._btnDuplicateGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDuplicateGroup.Image = global::DRASAFEN.Dialogs.Options.Properties.Resources.toolsetDuplicateItem;
            this._btnDuplicateGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnDuplicateGroup.Name = "_btnDuplicateGroup";
            this._btnDuplicateGroup.Size = new System.Drawing.Size(23, 19);
            this._btnDuplicateGroup.Text = "Duplicate";
            this._btnDuplicateGroup.Click += new System.EventHandler(this._btnDuplicateGroup_Click);
            // 
            // GroupsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolStripGroup);
            this.Controls.Add(this._panelSingleGroup);
            this.Controls.Add(this._dgvGroups);
            this.Name = "GroupsControl";
            this.Size = new System.Drawing.Size(635, 370);
            ((System.ComponentModel.ISupportInitialize)(this._dgvGroups)).EndInit();
            this._toolStripGroup.ResumeLayout(false);
            this._toolStripGroup.PerformLayout();
            this.ResumeLayout(false);
    
        }
    
        #endregion
    
    
        public GroupsControl(DRASAFENForm mainForm, bool isAdvMode)
        {
            InitializeComponent();
            
            _mainForm = mainForm;
            _groups = _mainForm.Options.Groups;

            // Starts with position -1, so the detail shows no group until a row is selected.
            _groupControl = new SingleGroupControl(mainForm, _groups, _position, true, isAdvMode);
            _panelSingleGroup.Controls.Add(_groupControl);
            
            UpdateData();
        }


        public void UpdateUI()
        {
            _btnAddGroup.Text = _mainForm.Language.GetString(_btnAddGroup.Name);
            _btnRemoveGroup.Text = _mainForm.Language.GetString(_btnRemoveGroup.Name);
            _btnDuplicateGroup.Text = _mainForm.Language.GetString(_btnDuplicateGroup.Name);
            
            _groupControl.UpdateUI();
        }
        
        
        /// <summary>
        /// Rebuilds the grid from _groups and reloads the detail for _position. A row is added only
        /// for a group that has "name", and SaveData relies on one row per group in the same order.
        /// </summary>
        private void UpdateData()
        {
            // With no groups, remove, duplicate and the detail panel are disabled; add stays
            // enabled.
            _SetAllControlState(_groups.Count > 0);
            
            _dgvGroups.Rows.Clear();
            
            foreach (XmlObject group in _groups)
            {
                if (group.Exists("name"))
                {
                    _dgvGroups.Rows.Add(group.Get("name"));
                }
            }

            _groupControl.SetGroupPosition(_position);
            _groupControl.UpdateData();
        }
        
        
        /// <summary>
        /// Copies each row's cell text into the "name" of the group at the same index, then lets
        /// the detail control save its own fields.
        /// </summary>
        public void SaveData()
        {
            int index = 0;
            foreach(XmlObject group in _groups)
            {
                string value = (string)_dgvGroups.Rows[index].Cells[0].Value;
                group.Set("name", value);
                index++;
            }
            
            _groupControl.SaveData();
        }
        
        
        /// <summary>
        /// Making the first row whose text equals targetItem current raises SelectionChanged, which
        /// loads that group. If no row matches, the selection is left unchanged.
        /// </summary>
        public void SetTarget(string targetItem)
        {
            foreach(DataGridViewRow row in _dgvGroups.Rows)
            {
                if (Convert.ToString(row.Cells[0].Value) == targetItem)
                {
                    _dgvGroups.CurrentCell = row.Cells[0];
                    return;
                }
            }
        }
        
        
        private void _SetAllControlState(bool state)
        {
            _btnRemoveGroup.Enabled = state;
            _btnDuplicateGroup.Enabled = state;
            
            _panelSingleGroup.Enabled = state;
        }
        

        /// <summary>
        /// Refuses to add while the row being edited holds a rejected name. Otherwise the new
        /// group's row becomes current and opens for editing, so the user can type its name at
        /// once.
        /// </summary>
        private void _btnAddGroup_Click(object sender, EventArgs e)
        {
            if (_dgvGroups.CurrentCell != null)
            {
                bool nameValidated = _ValidateGroupName(_dgvGroups.CurrentCell.RowIndex);
                
                if (nameValidated == false)
                {
                    return;
                }
            }
            
            _ignoreSelectionChange = true;
            SaveData();
            // _position becomes whatever index AddItem returns, and the row at that index is
            // selected below.
            _position = _groups.AddItem();
            UpdateData();
            _ignoreSelectionChange = false;
            
            // Needed because UpdateData computed the state before the grid was filled, and the
            // list may have been empty before the add.
            _SetAllControlState(true);

            _dgvGroups.CurrentCell = _dgvGroups.Rows[_position].Cells[0]; // Invoke: _dgvGroups_SelectionChanged
            _dgvGroups.BeginEdit(true);
            // Sets the position again after the selection handler has run, so the detail stays on
            // the new group.
            _groupControl.SetGroupPosition(_position);
        }
        

        /// <summary>
        /// Asks for confirmation first; answering No leaves both the list and the grid untouched.
        /// </summary>
        private void _btnRemoveGroup_Click(object sender, EventArgs e)
        {
            if (_dgvGroups.CurrentCell != null)
            {
                bool nameValidated = _ValidateGroupName(_dgvGroups.CurrentCell.RowIndex);

                if (nameValidated == false)
                {
                    return;
                }
            }

            string title = _mainForm.Language.GetString("MB_RemoveGroup_Title");
            string message = _mainForm.Language.GetString("MB_RemoveGroup_Message");
            DialogResult dialogResult = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
            {
                return;
            }

            _ignoreSelectionChange = true;
            SaveData();
            // RemoveItem supplies the position to show next. A negative value means no group is
            // left to select, and UpdateData has then already disabled the controls.
            _position = _groups.RemoveItem(_position);
            UpdateData();
            _ignoreSelectionChange = false;

            if (_position >= 0)
            {
                _dgvGroups.CurrentCell = _dgvGroups.Rows[_position].Cells[0]; // Invoke: _dgvGroups_SelectionChanged
            }
        }


        /// <summary>
        /// Saves pending edits, copies the group at _position, then selects the copy and opens its
        /// name for editing.
        /// </summary>
        private void _btnDuplicateGroup_Click(object sender, EventArgs e)
        {
            if (_dgvGroups.CurrentCell != null)
            {
                bool nameValidated = _ValidateGroupName(_dgvGroups.CurrentCell.RowIndex);

                if (nameValidated == false)
                {
                    return;
                }
            }

            _ignoreSelectionChange = true;
            SaveData();
            _position = _groups.DuplicateItem(_position);
            UpdateData();
            _ignoreSelectionChange = false;

            _dgvGroups.CurrentCell = _dgvGroups.Rows[_position].Cells[0]; // Invoke: _dgvGroups_SelectionChanged
            _dgvGroups.BeginEdit(true);
        }


        /// <summary>
        /// The check reverts a rejected name through CancelEdit; the event is cancelled too, since
        /// Mono's grid commits the edited text after this handler whatever CancelEdit did.
        /// </summary>
        private void _dgvGroups_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e != null)
            {
                // Cancelling keeps the focus in the cell, so the user cannot leave it with a
                // rejected name.
                e.Cancel = !_ValidateGroupName(e.RowIndex);
            }
        }


        /// <summary>
        /// Checks a name only when the current cell is in edit mode and its edited text differs
        /// from the stored value; otherwise it returns true. The duplicate check runs before the
        /// format check. Either failure shows a message, reverts the edit and returns false, so
        /// callers abort their action.
        /// </summary>
        private bool _ValidateGroupName(int rowIndex)
        {
            if (_dgvGroups.IsCurrentCellInEditMode == true)
            {
                string oldValue = Convert.ToString(_dgvGroups.CurrentCell.Value);
                string newValue = Convert.ToString(_dgvGroups.CurrentCell.EditedFormattedValue);

                if (oldValue != newValue)
                {
                    // The row index is passed with the new text so the list can check it against
                    // the other groups.
                    bool alreadyTaken = _groups.IsNameAlreadyTaken(rowIndex, newValue);
                    if (alreadyTaken == true)
                    {
                        string title = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Title");
                        string message = _mainForm.Language.GetString("MB_GroupAlreadyTaken_Message");
                        MessageBox.Show(message, title);
                        _dgvGroups.CancelEdit();
                        return false;
                    }

                    bool valid = _groups.IsNameValid(newValue);
                    if (valid == false)
                    {
                        string title = _mainForm.Language.GetString("MB_GroupNotValid_Title");
                        string message = _mainForm.Language.GetString("MB_GroupNotValid_Message");
                        MessageBox.Show(message, title);
                        _dgvGroups.CancelEdit();
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Saves the detail into the group at the old _position before changing it. In the other
        /// order, the shown fields would be written into the newly selected group.
        /// </summary>
        private void _dgvGroups_SelectionChanged(object sender, EventArgs e)
        {
            if (_ignoreSelectionChange == false)
            {
                _groupControl.SaveData();
                
                if (_dgvGroups.SelectedRows.Count > 0)
                {
                    _position = _dgvGroups.SelectedRows[0].Index;
                }
                else
                {
                    // With no selected row, the detail control gets -1 and shows no group.
                    _position = -1;
                }
                _groupControl.SetGroupPosition(_position);
                _groupControl.UpdateData();
            }
        }
        
        
        public string GetCurrentHelpTopic()
        {
            return _groupControl.GetCurrentHelpTopic();
        }
    }
}
