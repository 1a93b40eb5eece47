/*
 * Edits access-control groups in a grid and writes them back to tbl_Group. On load, the form fills
 * lookup tables for group ids, time zones and verify styles, binds them to the combo columns, and
 * then copies the stored groups into grid rows. Add and Delete change only the grid. Save
 * validates the rows, then deletes every tbl_Group row and inserts one row per grid row that has a
 * description, building each INSERT as text in the shared Sql builder. The grid therefore decides
 * which groups exist after a save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Attendance.Properties;
using ElvaRio.Core;
using Dapper;

namespace Attendance.DoorManager
{
    public class frmGroups : _AMSFormBase
    {
        private GroupBox groupBox1;
        private Button btnCancel;
        private Label label1;
        public DataGridView dataGridView1;
        public Button btnOk;
        public Button btnAddrow;
        private DataGridViewComboBoxColumn colGroupID;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewComboBoxColumn colTime1;
        private DataGridViewComboBoxColumn colTime2;
        private DataGridViewComboBoxColumn colTime3;
        private DataGridViewComboBoxColumn colVerifyStyle;
        private DataGridViewLinkColumn colDelete;
        public Button btnSave;

        /// <summary>
        /// One builder is shared by every method that runs SQL. Each of them sets Length to 0
        /// before appending, so that no earlier statement is left in front of the new one.
        /// </summary>
        private System.Text.StringBuilder Sql = new System.Text.StringBuilder();
        /// <summary>
        /// Columns added by name alone hold strings. Every combo value here is therefore text, such
        /// as "1", which is why the code sets or compares these cells as strings.
        /// </summary>
        private DataTable Group = new DataTable();
        private DataTable VerifyStyle = new DataTable();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The lookup tables get their columns here, and their rows in the Load handler. The form
        /// width follows the primary screen: 100 pixels less than the working area.
        /// </summary>
        public frmGroups()
        {
            InitializeComponent();
            Group.Columns.Add("Group");
            VerifyStyle.Columns.Add("id");
            VerifyStyle.Columns.Add("name");
            this.Width = Screen.PrimaryScreen.WorkingArea.Width - 100;
        }

        /// <summary>
        /// Order matters here. Each combo column gets its DataSource before Load_Data puts values
        /// in the cells, and getAuto_Width runs last because it reads those DataSources. Group is
        /// cleared first, so loading again does not double the ids "1" to "20".
        /// </summary>
        private void frmGroups_Load(object sender, EventArgs e)
        {
            Group.Rows.Clear();
            for (int i = 1; i <= 20; i++)
            {
                Group.Rows.Add(new object[] { i.ToString() });
            }

            comboLoad(colTime1);
            comboLoad(colTime2);
            comboLoad(colTime3);

            colGroupID.ValueMember = "Group";
            colGroupID.DisplayMember = "Group";
            colGroupID.DataSource = Group;

            VerifyStyle.Rows.Add(new object[] { 1, "FP/PW/RF" });
            VerifyStyle.Rows.Add(new object[] { 2, "FP" });
            VerifyStyle.Rows.Add(new object[] { 3, "PIN" });
            VerifyStyle.Rows.Add(new object[] { 4, "PW" });
            VerifyStyle.Rows.Add(new object[] { 5, "RF" });
            VerifyStyle.Rows.Add(new object[] { 6, "FP/PW" });
            VerifyStyle.Rows.Add(new object[] { 7, "FP/RF" });
            VerifyStyle.Rows.Add(new object[] { 8, "PW/RF" });
            VerifyStyle.Rows.Add(new object[] { 9, "PIN&FP" });
            VerifyStyle.Rows.Add(new object[] { 10, "FP&PW" });
            VerifyStyle.Rows.Add(new object[] { 11, "FP&RF" });
            VerifyStyle.Rows.Add(new object[] { 12, "PW&RF" });
            VerifyStyle.Rows.Add(new object[] { 13, "FP&PW&RF" });
            VerifyStyle.Rows.Add(new object[] { 14, "PIN&FP&PW" });
            VerifyStyle.Rows.Add(new object[] { 15, "FP&RF/PIN" });

            colVerifyStyle.ValueMember = "id";
            colVerifyStyle.DisplayMember = "name";
            colVerifyStyle.DataSource = VerifyStyle;
            ComboCell.Use(dataGridView1);

            Load_Data();
            
            getAuto_Width(colTime1);
            getAuto_Width(colTime2);
            getAuto_Width(colTime3);
        }

        private void getAuto_Width(DataGridViewComboBoxColumn c)
        {
            // Sets the column width to the widest item text, measured in the column's inherited
            // font (Mono leaves it unset: the grid's font then). The items are the rows of the
            // column's DataSource (its Items list stays empty).
            c.Width = ((DataTable)c.DataSource).Rows.Cast<DataRow>().Select(x => x[c.DisplayMember].ToString()).Max(x => TextRenderer.MeasureText(x, c.InheritedStyle.Font ?? c.DataGridView.Font).Width);
        }

        /// <summary>
        /// Copies each tbl_Group row into a grid row by index. The grid is cleared only when the
        /// query returns rows, so an empty table leaves the grid as it is.
        /// </summary>
        private void Load_Data()
        {
            Sql.Length = 0; 
            Sql.AppendLine(" SELECT * FROM tbl_Group  ");

            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (dt.Rows.Count > 0)
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Rows.Add(dt.Rows.Count);
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    dataGridView1.Rows[index].Cells["colGroupID"].Value = dt.Rows[index]["id"];
                    dataGridView1.Rows[index].Cells["colDescription"].Value = dt.Rows[index]["remarks"].ToString();
                    dataGridView1.Rows[index].Cells["colTime1"].Value = dt.Rows[index]["Timezone1_Id"];
                    dataGridView1.Rows[index].Cells["colTime2"].Value = dt.Rows[index]["Timezone2_Id"];
                    dataGridView1.Rows[index].Cells["colTime3"].Value = dt.Rows[index]["Timezone3_Id"];
                    // A stored VerifyStyle_id of 0 leaves the cell empty. Save_Data writes an
                    // empty verify style back as 0, so such a row keeps its value of 0.
                    if (dt.Rows[index]["VerifyStyle_id"].ToString() != "0")
                    {
                        dataGridView1.Rows[index].Cells["colVerifyStyle"].Value = dt.Rows[index]["VerifyStyle_id"].ToString();
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save_Data();
        }

        /// <summary>
        /// Returns true as soon as any row has no group id, and false for an empty grid. Save_Data
        /// stops on true.
        /// </summary>
        private bool isChecke()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["colGroupID"].Value == null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Works like isChecke, but checks only the first time zone column. A row whose blank entry
        /// (-1) is selected passes, because its value is not null.
        /// </summary>
        private bool isCheckeTimeZone()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["colTime1"].Value == null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Validation runs before the connection is opened, so a warning leaves the database
        /// untouched. The DELETE runs outside the try block, and only a failing INSERT reaches the
        /// catch, which closes the connection and returns without calling Commit.
        /// </summary>
        private void Save_Data()
        {
            if (isChecke())
            {
                MessageBox.Show("Please fill at list one  Group id.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (isCheckeTimeZone())
            {
                MessageBox.Show("Please fill at list one  Time zone.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The delete and the inserts run in one transaction, so a failed insert keeps the old
            // groups.
            IDbConnection con = Globals.Connection.Connection;
            con.Open();
            IDbTransaction tran = con.BeginTransaction();
            Sql.Length = 0;
            Sql.AppendLine(" DELETE FROM tbl_Group ");

            int val = con.Execute(Sql.ToString(), null, tran);

            // Holds the row count of the last INSERT only. Each successful insert overwrites it.
            int Temp = -1;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows without a non-blank description are not inserted, so such rows no longer
                // exist in tbl_Group.
                if (dataGridView1.Rows[i].Cells["colGroupID"].Value == null)
                    continue;
                if (dataGridView1.Rows[i].Cells["colDescription"].Value == null)
                    continue;
                if (dataGridView1.Rows[i].Cells["colDescription"].Value.ToString().Trim().Length == 0)
                    continue;
                try
                {
                    Sql.Length = 0;
                    Sql.AppendLine(" INSERT INTO tbl_Group  ");
                    Sql.AppendLine(" (ID, remarks, Timezone1_Id, Timezone2_Id, Timezone3_Id, VerifyStyle_id, validholiday_id) ");
                    Sql.AppendLine(" SELECT ");
                    // The group id goes into the statement unquoted, as the cell's text.
                    Sql.AppendFormat("\n {0} ", dataGridView1.Rows[i].Cells["colGroupID"].Value.ToString());
                    if (dataGridView1.Rows[i].Cells["colDescription"].Value == null)
                        Sql.AppendLine("\n, NULL ");
                    else
                        Sql.AppendFormat("\n, '{0}' ", dataGridView1.Rows[i].Cells["colDescription"].Value.ToString().Replace("'","''"));

                    // Each time zone column gives NULL when its cell is null or blank, and its
                    // text otherwise. Picking the blank combo entry stores -1: the value -1
                    // becomes the text "-1", which is not blank, so -1 is inserted.
                    if (dataGridView1.Rows[i].Cells["colTime1"].Value == null)
                        Sql.AppendLine("\n, NULL ");
                    else
                        Sql.AppendFormat("\n, {0} ", (dataGridView1.Rows[i].Cells["colTime1"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["colTime1"].Value.ToString() : "NULL"));

                    if (dataGridView1.Rows[i].Cells["colTime2"].Value == null)
                        Sql.AppendLine("\n, NULL ");
                    else
                        Sql.AppendFormat("\n, {0} ", (dataGridView1.Rows[i].Cells["colTime2"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["colTime2"].Value.ToString() : "NULL"));

                    if (dataGridView1.Rows[i].Cells["colTime3"].Value == null)
                        Sql.AppendLine("\n, NULL ");
                    else
                        Sql.AppendFormat("\n, {0} ", (dataGridView1.Rows[i].Cells["colTime3"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["colTime3"].Value.ToString() : "NULL"));

                    // A null or empty verify style is written as 0, which Load_Data then shows as
                    // an empty cell.
                    if (dataGridView1.Rows[i].Cells["colVerifyStyle"].Value == null || dataGridView1.Rows[i].Cells["colVerifyStyle"].Value.ToString().Length == 0)
                        Sql.AppendLine("\n, 0 ");
                    else
                        Sql.AppendFormat("\n, {0} ", (dataGridView1.Rows[i].Cells["colVerifyStyle"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["colVerifyStyle"].Value.ToString() : "0"));

                    // validholiday_id is always written as 0.
                    Sql.AppendLine("\n, 0 ");

                    Temp = con.Execute(Sql.ToString(), null, tran);
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Save fail !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ;
                }
            }
            tran.Commit();
            con.Close();
            // Temp is still -1 when no row was inserted. In that case the form stays open,
            // although tbl_Group has been emptied.
            if (Temp > 0)
            {
                MessageBox.Show("Save successfully !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show("No Record Found!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// The first SELECT adds one row with id -1 and empty text, giving a blank choice above the
        /// tbl_timezone rows. Each call runs the query again and gives its column its own
        /// DataTable.
        /// </summary>
        private void comboLoad(DataGridViewComboBoxColumn cbo)
        {
            Sql.Length = 0;
            Sql.AppendLine(" \r\nSELECT distinct -1 as id, '' as fld from tbl_timezone\r\nUnion all\r\nSELECT id, remarks as fld FROM tbl_timezone  ");

            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
            cbo.ValueMember = "Id";
            cbo.DisplayMember = "fld";
            cbo.DataSource = dt;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog, for example when a cell value is not among its combo column's items.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        
        /// <summary>
        /// Sets DialogResult only when the grid has rows. For a form shown with ShowDialog, this
        /// also closes it. With no rows, the click does nothing.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Deletes only the grid row, after a Yes answer. The group leaves tbl_Group only when Save
        /// runs, because Save rewrites the table from the grid. A row with no group id cannot be
        /// deleted here.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Equals("COLDELETE"))
            {
                if (dataGridView1.Rows[e.RowIndex].Cells["colGroupID"].Value == null)
                    return;

                DialogResult result;
                result = MessageBox.Show("Do you want to delete ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.No)
                    return;

                dataGridView1.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void btnAddrow_Click(object sender, EventArgs e)
        {
            // i becomes the index of the first row with no group id. If every row has one, i
            // equals Rows.Count, which is the index of the row that Rows.Add appends.
            int i = 0;
            // The new id follows the highest id in the grid, so it never repeats one.
            int id = dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["colGroupID"].Value)).DefaultIfEmpty().Max();
            if (dataGridView1.Rows.Count > 0)
            {
                for (i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["colGroupID"].Value == null)
                    {
                        break;
                    }
                }
            }

            dataGridView1.Rows.Add();
            // If an earlier row had no group id, that row gets the header, id and verify style,
            // and the appended row stays empty.
            dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();

            dataGridView1.Rows[i].Cells["colGroupID"].Value = id + 1;
            dataGridView1.Rows[i].Cells["colVerifyStyle"].Value = "1";//Fing + Password + RF
        }

        /// <summary>
        /// Disposes the designer's components container, if there is one, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. AllowUserToAddRows is false, so new rows come only from Load_Data
        /// and btnAddrow. EditOnEnter opens the editor as soon as a cell is entered. label1 is
        /// created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.colGroupID = new DataGridViewComboBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.colTime1 = new DataGridViewComboBoxColumn();
            this.colTime2 = new DataGridViewComboBoxColumn();
            this.colTime3 = new DataGridViewComboBoxColumn();
            this.colVerifyStyle = new DataGridViewComboBoxColumn();
            this.colDelete = new DataGridViewLinkColumn();
            this.btnAddrow = new Button();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnOk = new Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            this._closeButton.FlatAppearance.BorderSize = 0;
            this._closeButton.Location = new Point(1202, 4);
            this._closeButton.Size = new Size(22, 23);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.FlatAppearance.BorderSize = 0;
            this._minimizeButton.Location = new Point(1162, 0);
            this._minimizeButton.Size = new Size(42, 32);
            // 
            // _maximizeButton
            // 
            this._maximizeButton.FlatAppearance.BorderSize = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.btnAddrow);
            this.groupBox1.Location = new Point(10, 45);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(1205, 439);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Group Create";
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(14, 406);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(712, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Attention:When setting time zone of group, time zone 1 can not be 0, other wise time zone of this";
            this.label1.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = Color.FromArgb(239, 241, 244);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 10F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 45;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colGroupID,
            this.colDescription,
            this.colTime1,
            this.colTime2,
            this.colTime3,
            this.colVerifyStyle,
            this.colDelete});
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new Point(4, 69);
            this.dataGridView1.Margin = new Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new Size(1194, 323);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // colGroupID
            // 
            this.colGroupID.HeaderText = "Group ID";
            this.colGroupID.MinimumWidth = 6;
            this.colGroupID.Name = "colGroupID";
            this.colGroupID.Resizable = DataGridViewTriState.True;
            this.colGroupID.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colGroupID.Width = 80;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colDescription.HeaderText = "Description";
            this.colDescription.MaxInputLength = 100;
            this.colDescription.MinimumWidth = 6;
            this.colDescription.Name = "colDescription";
            this.colDescription.ToolTipText = "Group Description Input";
            this.colDescription.Width = 222;
            // 
            // colTime1
            // 
            this.colTime1.HeaderText = "Timezone-1";
            this.colTime1.MinimumWidth = 6;
            this.colTime1.Name = "colTime1";
            this.colTime1.Width = 120;
            // 
            // colTime2
            // 
            this.colTime2.HeaderText = "Timezone-2";
            this.colTime2.MinimumWidth = 6;
            this.colTime2.Name = "colTime2";
            this.colTime2.Width = 120;
            // 
            // colTime3
            // 
            this.colTime3.HeaderText = "Timezone-3";
            this.colTime3.MinimumWidth = 6;
            this.colTime3.Name = "colTime3";
            this.colTime3.Width = 120;
            // 
            // colVerifyStyle
            // 
            this.colVerifyStyle.HeaderText = "Verify Style";
            this.colVerifyStyle.MinimumWidth = 6;
            this.colVerifyStyle.Name = "colVerifyStyle";
            this.colVerifyStyle.Resizable = DataGridViewTriState.True;
            this.colVerifyStyle.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colVerifyStyle.Width = 115;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "Action";
            this.colDelete.MinimumWidth = 6;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Text = "Delete";
            this.colDelete.ToolTipText = "Delete";
            this.colDelete.UseColumnTextForLinkValue = true;
            this.colDelete.Width = 80;
            // 
            // btnAddrow
            // 
            this.btnAddrow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAddrow.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddrow.Image = Resources.Add;
            this.btnAddrow.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddrow.Location = new Point(117, 21);
            this.btnAddrow.Margin = new Padding(4);
            this.btnAddrow.Name = "btnAddrow";
            this.btnAddrow.Size = new Size(176, 40);
            this.btnAddrow.TabIndex = 6;
            this.btnAddrow.Text = "Add New Row";
            this.btnAddrow.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddrow.UseVisualStyleBackColor = true;
            this.btnAddrow.Click += new EventHandler(this.btnAddrow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnCancel.Image = Resources._1277811316_logout;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(918, 493);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(129, 40);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSave.Image = Resources.Save_icon;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(780, 493);
            this.btnSave.Margin = new Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(129, 40);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOk.Image = Resources.ok_icon;
            this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOk.Location = new Point(642, 493);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(129, 40);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmGroups
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.ClientSize = new Size(1228, 547);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.IsFormLoaded = true;
            this.Margin = new Padding(4);
            this.Name = "frmGroups";
            this.Text = "Group Create & Assign Timezone";
            this.TitleBarSize = new SizeF(275.8737F, 32F);
            this.TitleColor = Color.White;
            this.TitleFont = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TitleForeColor = Color.White;
            this.Load += new EventHandler(this.frmGroups_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this._minimizeButton, 0);
            this.Controls.SetChildIndex(this._closeButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
