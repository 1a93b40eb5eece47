/*
 * Edits one role: its name in role_master and its View/New/Edit/Delete flags for each right in
 * role_rights. An EntryPresenter handles the role_master record, bound to the hidden id box and
 * the name box. The form reads and writes role_rights with its own SQL around that record. On
 * construction the grid lists every row of rights with no flag set; after the presenter fetches a
 * record in edit mode, the grid is rebuilt with that role's saved flags. On save, role_master is
 * written first so the role id is known, then that role's role_rights rows are deleted and
 * re-inserted from the grid.
 */
using ElvaRio.Core;
using ElvaRio.WinForms.Presenters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Attendance.Forms.Security
{
    public class frmRoleNew : _AMSFormBase
    {
        private ElvaRio.CommonControls.RoundRectButton cmdCancel;
        private ElvaRio.CommonControls.RoundRectButton cmdSave;
        private System.Windows.Forms.GroupBox groupBox1;
        public ElvaRio.WinForms.Views.CrudeTextBox txtRoleName;
        private System.Windows.Forms.Label label2;
        private ElvaRio.WinForms.Views.CrudeTextBox txtid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Hidden column holding rights_id as text: AddControls fills it from rights, and
        /// cmdSave_Click writes it into each role_rights insert.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRights;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colView;
        /// <summary>
        /// Unlike the other three flag columns, AddControls leaves this cell null unless the saved
        /// flag is true, and cmdSave_Click does not default it to false, so every read of it checks
        /// for null first.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colNew;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEdit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDelete;

        /// <summary>
        /// Loads and saves the role_master record; its QueryType, PrimaryKeyValue and
        /// SaveCompleated decide how this form handles role_rights.
        /// </summary>
        EntryPresenter _Entry = null;
        /// <summary>
        /// Shared buffer for the role_rights statements; each use sets Length to 0 before building
        /// the next statement.
        /// </summary>
        StringBuilder Sql = new StringBuilder();
        private System.ComponentModel.IContainer components = null;

        public frmRoleNew()
        {
            InitializeComponent();
            _Entry = new EntryPresenter(this, null);
            _Entry.PresenterTaskCompleted += _Entry_PresenterTaskCompleted;
            _Entry.QueryCreated += _Entry_QueryCreated;

            // Must come after the presenter is created, since AddControls registers the table and
            // columns on _Entry.
            AddControls(null, null);
        }

        private void _Entry_QueryCreated(object sender, ElvaRio.Core.Models.QueryCreatedEventArgs e)
        {
          

        }

        /// <summary>
        /// In edit mode, once a record has been fetched (and not after a save), that role's rights
        /// are read and the grid is rebuilt with them; if the role has no role_rights rows, the
        /// grid keeps its current contents.
        /// </summary>
        private void _Entry_PresenterTaskCompleted( object sender , ElvaRio.WinForms.Presenters.PresenterTaskCompletedEventArgs e )
		{
            if (_Entry.QueryType != ElvaRio.Core.Models.QueryTypes.Edit)
            {
                // After a non-edit save that keeps the form open for another record, the grid is
                // emptied (cmdSave_Click still reads the rights from it after any other save).
                if (_Entry.SaveCompleated && _Entry.Add_More_Record == DialogResult.Yes)
                {
                    Grid.Rows.Clear();
                }
            }
            else
            {
                if(_Entry.SaveCompleated) return;

                if(e.QueryType == ElvaRio.Core.Models.QueryTypes.Fetch)
                {
                    Sql.Length = 0;
                    // PrimaryKeyValue is the fetched role's id, e.g. role 4 gives "select * from
                    // role_rights where role_id = 4".
                    Sql.AppendFormat(" select * from role_rights where role_id = {0} ", _Entry.PrimaryKeyValue);

                    DataTable rsfilter = Globals.Connection.ExecuteDataTable(Sql.ToString());
                    if (rsfilter != null && rsfilter.Rows.Count > 0)
                    {
                        AddControls(_Entry.PrimaryKeyValue, rsfilter);
                    }
                }
            }
		}

        /// <summary>
        /// Rebuilds the grid from the whole rights table, one row per right, and numbers the row
        /// headers from 1. When rsfilter has rows, each right is looked up in it by role_id = ID
        /// and that rights_id, and its true flags are checked. It ends by clearing the presenter's
        /// selected columns and registering role_master, with role_id as the identity primary key
        /// from txtid and role_name from txtRoleName.
        /// </summary>
        private void AddControls(int? ID, DataTable rsfilter )
        {

            string query = " select * from rights";

            DataTable rs = Globals.Connection.ExecuteDataTable(query);
            Grid.Rows.Clear();
            if (rs != null && rs.Rows.Count > 0)
            {
                // Adds all rows at once so the loop can fill them by index i.
                Grid.Rows.Add(rs.Rows.Count);
                int i = 0;
                foreach (DataRow txtrs in rs.Rows)
                {
                    Grid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    Grid.Rows[i].Cells["colID"].Value = txtrs["rights_id"].ToString();                    
                    Grid.Rows[i].Cells["colRights"].Value = txtrs["rights_name"].ToString();
                    Grid.Rows[i].Cells["colView"].Value = false;
                    Grid.Rows[i].Cells["colEdit"].Value = false;
                    Grid.Rows[i].Cells["colDelete"].Value = false;

                    if (rsfilter != null && rsfilter.Rows.Count > 0)
                    {
                        // E.g. ID 4 and rights_id 7 select rows with role_id = 4 and rights_id =
                        // 7; only the first match is read.
                        DataRow[] rscheck = rsfilter.Select(string.Format(" role_id = {0} and rights_id = {1}", ID, txtrs["rights_id"]));

                        if (rscheck != null && rscheck.Length > 0)
                        {
                            if (ElvaRio.Common.Conversion.ToBoolean(rscheck[0]["isView"].ToString()))
                                Grid.Rows[i].Cells["colView"].Value = true;

                            if (ElvaRio.Common.Conversion.ToBoolean(rscheck[0]["isNew"].ToString()))
                                Grid.Rows[i].Cells["colNew"].Value = true;

                            if (ElvaRio.Common.Conversion.ToBoolean(rscheck[0]["isEdit"].ToString()))
                                Grid.Rows[i].Cells["colEdit"].Value = true;

                            if (ElvaRio.Common.Conversion.ToBoolean(rscheck[0]["isDelete"].ToString()))
                                Grid.Rows[i].Cells["colDelete"].Value = true;

                        }  
                    }

                    i++;
                }

            }

            _Entry.SelectedColumns.Clear();
            _Entry.AddTable(new ElvaRio.Core.Models.Table("role_master", true));
            _Entry.AddColumn(new ElvaRio.WinForms.Models.ControlColumn("role_id", ElvaRio.Core.Models.DataTypes.Int, this.txtid, ElvaRio.Core.Models.ColumnKeyTypes.PK, ElvaRio.Core.Models.NewIDSources.Identity));
            _Entry.AddColumn(new ElvaRio.WinForms.Models.ControlColumn("role_name", ElvaRio.Core.Models.DataTypes.Text, this.txtRoleName, ElvaRio.Core.Models.ColumnKeyTypes.None, ElvaRio.Core.Models.NewIDSources.UserInput));

        }

        private void frmRoleNew_Load( object sender , EventArgs e )
		{

        }

        private void cmdCancel_Click( object sender , EventArgs e )
		{
            this.Close();
        }

        /// <summary>
        /// Saves the role, then replaces its role_rights rows with the grid's current flags; if the
        /// presenter's save fails, role_rights is left untouched.
        /// </summary>
        private void cmdSave_Click( object sender , EventArgs e )
		{
			if( _Entry.Save() )
			{
                // For a new role, the identity assigned by the insert comes from AutoNumber, so
                // the rights below are written under the new id.
                if (_Entry.QueryType == ElvaRio.Core.Models.QueryTypes.Add)
                    _Entry.PrimaryKeyValue = _Entry.AutoNumber;

                Sql.Length = 0;
                // Deleting first means a right left unchecked in the grid keeps no row from an
                // earlier save.
                Sql.AppendFormat(string.Format(" delete from role_rights where role_id ={0} ", _Entry.PrimaryKeyValue));
                int isdel = Globals.Connection.ExecuteNonQuery(Sql.ToString());

                for (int i = 0; i < Grid.Rows.Count; i++)
                {
                    // Checkboxes the user never touched may hold null; defaulting them to false
                    // lets the ToString calls below run.
                    if (Grid.Rows[i].Cells["colView"].Value == null)
                        Grid.Rows[i].Cells["colView"].Value = false;
                    if (Grid.Rows[i].Cells["colEdit"].Value == null)
                        Grid.Rows[i].Cells["colEdit"].Value = false;
                    if (Grid.Rows[i].Cells["colDelete"].Value == null)
                        Grid.Rows[i].Cells["colDelete"].Value = false;

                    if ((Grid.Rows[i].Cells["colView"].Value == null) && (Grid.Rows[i].Cells["colEdit"].Value == null )
                        && (Grid.Rows[i].Cells["colDelete"].Value == null ))
                        continue;

                    // Only rights with at least one flag set get a row.
                    if (ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colView"].Value.ToString()) ||
                        (Grid.Rows[i].Cells["colNew"].Value != null &&
                         ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colNew"].Value.ToString())) ||
                        ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colEdit"].Value.ToString()) ||
                        ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colDelete"].Value.ToString()))
                    {
                        Sql.Length = 0;
                        // Builds the insert from literal values, e.g. role 4, right 7 with View
                        // and Delete checked gives "select 4, 7 , 1 , 0 , 0 , 1 "; the four
                        // appended values follow the order isView, isNew, isEdit, isDelete.
                        Sql.AppendFormat(string.Format(
                            @"
                            Insert into role_rights (role_id, rights_id, isView, isNew, isEdit, isDelete )
                            select {0}, {1} ", _Entry.PrimaryKeyValue, Grid.Rows[i].Cells["colID"].Value.ToString()));


                        if (Grid.Rows[i].Cells["colView"].Value != null &&
                            ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colView"].Value.ToString()))
                            Sql.AppendFormat(", 1 ");
                        else
                            Sql.AppendFormat(", 0 ");
                        if (Grid.Rows[i].Cells["colNew"].Value != null &&
                            ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colNew"].Value.ToString()))
                            Sql.AppendFormat(", 1 ");
                        else
                            Sql.AppendFormat(", 0 ");
                        if (Grid.Rows[i].Cells["colEdit"].Value != null &&
                            ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colEdit"].Value.ToString()))
                            Sql.AppendFormat(", 1 ");
                        else
                            Sql.AppendFormat(", 0 ");
                        if (Grid.Rows[i].Cells["colDelete"].Value != null &&
                            ElvaRio.Common.Conversion.ToBoolean(Grid.Rows[i].Cells["colDelete"].Value.ToString()))
                            Sql.AppendFormat(", 1 ");
                        else
                            Sql.AppendFormat(", 0 ");

                        int isins = Globals.Connection.ExecuteNonQuery(Sql.ToString());
                    }
                }
            }
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid column names set here are the string keys that AddControls and cmdSave_Click
        /// use in Cells[...], so renaming a column means changing those lookups too. txtid is
        /// hidden and read-only and only carries role_id for the presenter.
        /// </summary>
        private void InitializeComponent()
        {
            cmdCancel = new ElvaRio.CommonControls.RoundRectButton();
            cmdSave = new ElvaRio.CommonControls.RoundRectButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            txtRoleName = new ElvaRio.WinForms.Views.CrudeTextBox();
            label2 = new System.Windows.Forms.Label();
            txtid = new ElvaRio.WinForms.Views.CrudeTextBox();
            label1 = new System.Windows.Forms.Label();
            Grid = new System.Windows.Forms.DataGridView();
            label3 = new System.Windows.Forms.Label();
            colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colView = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colNew = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colEdit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).BeginInit();
            SuspendLayout();
            // 
            // _closeButton
            // 
            _closeButton.FlatAppearance.BorderSize = 0;
            _closeButton.Location = new System.Drawing.Point(851, 8);
            // 
            // _minimizeButton
            // 
            _minimizeButton.FlatAppearance.BorderSize = 0;
            _minimizeButton.Location = new System.Drawing.Point(811, 4);
            _minimizeButton.Size = new System.Drawing.Size(28, 23);
            // 
            // _maximizeButton
            // 
            _maximizeButton.FlatAppearance.BorderSize = 0;
            // 
            // cmdCancel
            // 
            cmdCancel.BackColor = System.Drawing.Color.Transparent;
            cmdCancel.BackgroundImage = Attendance.Properties.Resources.cancel_Click;
            cmdCancel.ButtonDisabledImage = Attendance.Properties.Resources.cancel_dis;
            cmdCancel.ButtonFocusImage = Attendance.Properties.Resources.cancel_Hover;
            cmdCancel.ButtonHoverImage = Attendance.Properties.Resources.cancel_Hover;
            cmdCancel.ButtonPressedImage = Attendance.Properties.Resources.cancel_Click;
            cmdCancel.DashLineColor = System.Drawing.Color.FromArgb(43, 145, 175);
            cmdCancel.DashLineWidth = 1;
            cmdCancel.DisableForeColor = System.Drawing.Color.DimGray;
            cmdCancel.FlatAppearance.BorderSize = 0;
            cmdCancel.FlatStyle = FlatStyle.Flat;
            cmdCancel.FocusedValue = 20;
            cmdCancel.Font = new System.Drawing.Font("Mangal", 11.25F);
            cmdCancel.ForeColor = System.Drawing.Color.White;
            cmdCancel.ForeColorHover = System.Drawing.SystemColors.ControlText;
            cmdCancel.HeightEllipse = 0;
            cmdCancel.HoverValue = 30;
            cmdCancel.Location = new System.Drawing.Point(768, 381);
            cmdCancel.Margin = new System.Windows.Forms.Padding(0);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.PressedValue = -35;
            cmdCancel.ShowFocusRect = true;
            cmdCancel.Size = new System.Drawing.Size(82, 33);
            cmdCancel.TabIndex = 5;
            cmdCancel.TransparentKey = System.Drawing.Color.Empty;
            cmdCancel.UseColorAdjustment = true;
            cmdCancel.UseForeColorHover = false;
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.WidthEllipse = 0;
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdSave
            // 
            cmdSave.BackColor = System.Drawing.Color.Transparent;
            cmdSave.BackgroundImage = Attendance.Properties.Resources.save_Click;
            cmdSave.ButtonDisabledImage = Attendance.Properties.Resources.save_dis;
            cmdSave.ButtonFocusImage = Attendance.Properties.Resources.save;
            cmdSave.ButtonHoverImage = Attendance.Properties.Resources.save_Hover;
            cmdSave.ButtonPressedImage = Attendance.Properties.Resources.save_Click;
            cmdSave.DashLineColor = System.Drawing.Color.FromArgb(43, 145, 175);
            cmdSave.DashLineWidth = 1;
            cmdSave.DisableForeColor = System.Drawing.Color.DimGray;
            cmdSave.FlatAppearance.BorderSize = 0;
            cmdSave.FlatStyle = FlatStyle.Flat;
            cmdSave.FocusedValue = 20;
            cmdSave.Font = new System.Drawing.Font("Mangal", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdSave.ForeColor = System.Drawing.Color.White;
            cmdSave.ForeColorHover = System.Drawing.SystemColors.ControlText;
            cmdSave.HeightEllipse = 0;
            cmdSave.HoverValue = 30;
            cmdSave.Location = new System.Drawing.Point(664, 381);
            cmdSave.Margin = new System.Windows.Forms.Padding(0);
            cmdSave.Name = "cmdSave";
            cmdSave.PressedValue = -35;
            cmdSave.ShowFocusRect = true;
            cmdSave.Size = new System.Drawing.Size(87, 33);
            cmdSave.TabIndex = 4;
            cmdSave.TransparentKey = System.Drawing.Color.Empty;
            cmdSave.UseColorAdjustment = true;
            cmdSave.UseForeColorHover = false;
            cmdSave.UseVisualStyleBackColor = true;
            cmdSave.WidthEllipse = 0;
            cmdSave.Click += cmdSave_Click;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(txtRoleName);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtid);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(13, 40);
            groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBox1.Size = new System.Drawing.Size(735, 61);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // txtRoleName
            // 
            txtRoleName.CrudeValue = "";
            txtRoleName.DefaultBackColor = System.Drawing.Color.YellowGreen;
            txtRoleName.DefaultForeColor = System.Drawing.Color.Black;
            txtRoleName.DefaultStyle = System.Drawing.FontStyle.Regular;
            txtRoleName.EnableFocusEffect = true;
            txtRoleName.Location = new System.Drawing.Point(176, 13);
            txtRoleName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtRoleName.MaxLength = 200;
            txtRoleName.Name = "txtRoleName";
            txtRoleName.Size = new System.Drawing.Size(458, 27);
            txtRoleName.TabIndex = 1;
            txtRoleName.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.ClearText;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.DarkRed;
            label2.Location = new System.Drawing.Point(10, 17);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(88, 19);
            label2.TabIndex = 2;
            label2.Text = "Role Name";
            // 
            // txtid
            // 
            txtid.CrudeValue = "";
            txtid.DefaultBackColor = System.Drawing.Color.YellowGreen;
            txtid.DefaultForeColor = System.Drawing.Color.Black;
            txtid.DefaultStyle = System.Drawing.FontStyle.Regular;
            txtid.EnableFocusEffect = true;
            txtid.Location = new System.Drawing.Point(652, 17);
            txtid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtid.Name = "txtid";
            txtid.ReadOnly = true;
            txtid.Size = new System.Drawing.Size(43, 27);
            txtid.TabIndex = 0;
            txtid.TabStop = false;
            txtid.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.ClearText;
            txtid.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(669, 25);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(26, 19);
            label1.TabIndex = 0;
            label1.Text = "ID";
            label1.Visible = false;
            // 
            // Grid
            // 
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToOrderColumns = true;
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.Columns.AddRange(new DataGridViewColumn[] { colID, colRights, colView, colNew, colEdit, colDelete });
            Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            Grid.Location = new System.Drawing.Point(16, 128);
            Grid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Grid.Name = "Grid";
            Grid.RowHeadersWidth = 50;
            Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Grid.Size = new System.Drawing.Size(837, 242);
            Grid.StandardTab = true;
            Grid.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.Blue;
            label3.Location = new System.Drawing.Point(21, 106);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(96, 19);
            label3.TabIndex = 2;
            label3.Text = "Permission";
            // 
            // colID
            // 
            colID.HeaderText = "Id";
            colID.MinimumWidth = 6;
            colID.Name = "colID";
            colID.ReadOnly = true;
            colID.Visible = false;
            colID.Width = 40;
            // 
            // colRights
            // 
            colRights.HeaderText = "Rights";
            colRights.MinimumWidth = 6;
            colRights.Name = "colRights";
            colRights.ReadOnly = true;
            colRights.Width = 300;
            // 
            // colView
            // 
            colView.HeaderText = "View";
            colView.MinimumWidth = 6;
            colView.Name = "colView";
            colView.ToolTipText = "View";
            colView.Width = 60;
            // 
            // colNew
            // 
            colNew.HeaderText = "New";
            colNew.MinimumWidth = 6;
            colNew.Name = "colNew";
            colNew.Resizable = DataGridViewTriState.True;
            colNew.SortMode = DataGridViewColumnSortMode.Automatic;
            colNew.Width = 60;
            // 
            // colEdit
            // 
            colEdit.HeaderText = "Edit";
            colEdit.MinimumWidth = 6;
            colEdit.Name = "colEdit";
            colEdit.ToolTipText = "Edit";
            colEdit.Width = 60;
            // 
            // colDelete
            // 
            colDelete.HeaderText = "Delete";
            colDelete.MinimumWidth = 6;
            colDelete.Name = "colDelete";
            colDelete.ToolTipText = "Delete";
            colDelete.Width = 60;
            // 
            // frmRoleNew
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightGray;
            ClientSize = new System.Drawing.Size(870, 430);
            Controls.Add(Grid);
            Controls.Add(label3);
            Controls.Add(cmdCancel);
            Controls.Add(cmdSave);
            Controls.Add(groupBox1);
            IsFormLoaded = true;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "frmRoleNew";
            Text = "Role New";
            TitleBarSize = new System.Drawing.SizeF(95.95376F, 32F);
            Load += frmRoleNew_Load;
            Controls.SetChildIndex(_minimizeButton, 0);
            Controls.SetChildIndex(_closeButton, 0);
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(cmdSave, 0);
            Controls.SetChildIndex(cmdCancel, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(Grid, 0);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Grid).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
