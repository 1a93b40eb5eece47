/*
 * Shows members in a grid that a search panel filters, and lets the user add, edit, delete, print,
 * export and import them from a spreadsheet. The constructor fills the education and category
 * lists, hooks presenter events, then declares the tables, join, columns, filters and sort that
 * the presenter turns into its query; WhereClauseCreated adds the category, status and discount
 * filters. Rights flags read once in the constructor gate the New, Edit and Delete actions. Every
 * database method reuses the shared Sql buffer and clears it to length 0 before each statement, so
 * these calls must not run interleaved. Import reads each worksheet into a DataTable and sends
 * every row to InsertEmployee, which resolves the education id through Get_education_ID and adds
 * category rows.
 */
using BusinessLayer;
using BusinessLayer.BLL;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Attendance.BLL;
using ElvaRio.Common;
using ElvaRio.NepaliDate;
using System.Data;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;

namespace Attendance.Forms.Employee
{
    public class frmEmployeeList : Form
    {
        /// <summary>
        /// Builds and runs the list query against grid1. It is created in the constructor before
        /// AddColumns, which registers everything on it.
        /// </summary>
        private ListPresenter _Present = null;
        /// <summary>
        /// Filled by ref from the role's rights in the constructor. They start false, so an action
        /// stays denied unless the lookup sets its flag.
        /// </summary>
        private bool isControl = false, isView = false, isNew = false, isEdit = false, isDelete = false;
        /// <summary>
        /// One buffer shared by the delete, insert and education lookup code. Each statement resets
        /// Length to 0 first, so text from the previous statement never leaks in.
        /// </summary>
        private StringBuilder Sql = new StringBuilder();
        public frmEmployeeList()
        {
            InitializeComponent();
            // Loads the education and category combo boxes from their tables using key and display
            // column pairs. The category list feeds the custom filter in
            // _Present_WhereClauseCreated.
            ComboBoxLoader CmbLoad = new ComboBoxLoader();
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("education_id", "education_name", "education", cboEducation, false));
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("id", "category_name", "gyam_category", cboCategory, false));
            CmbLoad.LoadData();
           
            // Events are subscribed here, before AddColumns and before any LoadData, so the first
            // query already passes through these handlers.
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += _Present_BeforeOpeningChildForm;
            _Present.QueryCreated += _Present_QueryCreated;
            _Present.WhereClauseCreated += _Present_WhereClauseCreated;
            AddColumns();
            // Row 0 is the header row, so this sets the header height and leaves the data rows at
            // the grid's default.
            grid1.Row(0).Height = 75;

            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;

            // Reads the five rights for the member_management area under the current role into the
            // flags above.
            BusinessLayer.BLL.UserSecurityRights.GetUserSecurity(Attendance.BLL.GlobalResources.Role_Name, "member_management", ref isControl, ref isView, ref isNew, ref isEdit, ref isDelete);
        }

        /// <summary>
        /// Adds filters that the presenter's own WhereClause list can't express, and only for
        /// Normal queries. A clause of two characters or fewer counts as empty, so no leading "and"
        /// is written. Example: with a name filter already present, choosing category 3 appends "
        /// and exists (...category_id = 3)". With nothing else set, the exists block starts the
        /// clause. In each combo, index 0 means no filter.
        /// </summary>
        private void _Present_WhereClauseCreated(object sender, ElvaRio.Core.Models.ClauseCreatedEventArgs e)
        {
            if (e.QueryType == ElvaRio.Core.Models.QueryTypes.Normal)
            {
                if (cboCategory.SelectedIndex > 0)
                {
                    if (e.QueryClause.Length > 2)
                    {
                        // An exists subquery keeps one grid row per member even when several
                        // employee_category rows match, which a plain join would duplicate.
                        e.QueryClause.AppendFormat(" and  exists \r\n" +
                            "( select 1 from employee_category cg where cg.member_id = e.member_id \r\n" +
                            "and cg.category_id = " + ((ComboItem)cboCategory.SelectedItem).Key + " ) ");
                    }
                    else
                    {
                        e.QueryClause.AppendFormat("  exists \r\n" +
                            "( select 1 from employee_category cg where cg.member_id = e.member_id \r\n" +
                            "and cg.category_id = " + ((ComboItem)cboCategory.SelectedItem).Key + " ) ");
                    }
                }
                // The status key is the text "true" or "false" that the Load handler set, and it
                // is written into the SQL unquoted.
                if (cboStatus.SelectedIndex > 0)
                {
                    if (e.QueryClause.Length > 2)
                        e.QueryClause.AppendFormat(" and e.status = {0} ", ((ComboItem)cboStatus.SelectedItem).Key);
                    else
                        e.QueryClause.AppendFormat(" e.status = {0}  ", ((ComboItem)cboStatus.SelectedItem).Key);
                }
                if (cboDiscount.SelectedIndex > 0)
                {
                    if (e.QueryClause.Length > 2)
                        e.QueryClause.AppendFormat(" and e.discount = {0} ", ((ComboItem)cboDiscount.SelectedItem).Key);
                    else
                        e.QueryClause.AppendFormat(" e.discount = {0}  ", ((ComboItem)cboDiscount.SelectedItem).Key);
                }
            }
        }

        private void _Present_QueryCreated(object sender, QueryCreatedEventArgs e)
        {
        }

        /// <summary>
        /// Checks the right that matches the mode before the child form is assigned. On denial it
        /// returns early and leaves e.ChildForm unset. Modes other than Edit and New skip both
        /// checks.
        /// </summary>
        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            if (e.FormMode == QueryTypes.Edit)
            {
                if (!isEdit)
                {
                    MsgBox.Show("You do not have Edit rights", MessageBoxButtons.OK);
                    return;
                }
            }
            else if (e.FormMode == QueryTypes.New)
            {
                if (!isNew)
                {
                    MsgBox.Show("You do not have New rights", MessageBoxButtons.OK);
                    return;
                }
            }
            e.ChildForm = new frmEmployeeNew();
        }

        /// <summary>
        /// Declares the query shape. Member is the main table with alias e, and education is left
        /// joined as dp so members without an education still appear. The first grid column must
        /// stay the tick box and the second the member id, because the delete and select-all
        /// handlers read columns 1 and 2 by index.
        /// </summary>
        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("member", "e", true);
            Table tJ = new Table("education", "dp", false);
            _Present.AddTable(td);
            _Present.AddJoin(new JoinClause(td, "education_id", JoinType.LeftJoin, tJ, "education_id ", ""));

            // Grid column 1 is a Boolean tick column. btnShow_Click unlocks it, and the delete
            // loop reads it to find the chosen rows.
            _Present.AddColumn(new GridColumn("Select", 65, "e.Privilege_id", DataTypes.Boolean, true));

            // Grid column 2 is 0 pixels wide, so it is hidden. It holds e.member_id, which the
            // delete loop converts to an int to build its statements.
            _Present.AddColumn(new GridColumn("Member ID.", 0, "e.member_id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Enroll No.", 65, "EnrollNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Member Name", 160, "member_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Gender", 60, "Gender", DataTypes.None, true));
            // The date column is selected from join_date_ad but shown under the alias join_date;
            // birth_date below works the same way.
            GridColumn gcjoin_date = new GridColumn("Join Date", 111, "join_date_ad", DataTypes.DateTimeAD, true);
            gcjoin_date.ColumnAlias = "join_date";
            _Present.AddColumn(gcjoin_date);
            GridColumn gcPrivilege_id = new GridColumn("Privilege", 125, "Privilege_id", DataTypes.None, true);
            gcPrivilege_id.ColumnAlias = "Privilege";
            _Present.AddColumn(gcPrivilege_id);
            _Present.AddColumn(new GridColumn("Card No.", 70, "CardNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Password", 70, "pwd", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Enabled", 60, "Enabled", DataTypes.Boolean, true));
            _Present.AddColumn(new GridColumn("Home Address", 111, "home_address", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Home Contact No", 111, "home_contact_no", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Mobile No.", 111, "mobile_no", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Email", 111, "email", DataTypes.None, true));
            GridColumn birth_date = new GridColumn("Birth Date", 111, "birth_date_ad", DataTypes.DateTimeAD, true);
            birth_date.ColumnAlias = "birth_date";
            _Present.AddColumn(birth_date);
            _Present.AddColumn(new GridColumn("Education Name", 144, "dp.education_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Job Title", 110, "designation", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Office Name", 122, "office_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Office Address", 122, "office_address", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Office Contact no", 122, "office_contact_no", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Status", 45, "status", DataTypes.Boolean, true));

            // Each filter is bound to a search control, so the presenter reads that control's
            // value when it builds the clause. The text fields use Like and the numeric ones use
            // Equals.
            _Present.AddWhere(new WhereClause("e.education_id", DataTypes.Int, ComparisionTypes.Equals, cboEducation));
            _Present.AddWhere(new WhereClause("e.member_name", DataTypes.None, ComparisionTypes.Like, txtMemberName));
            _Present.AddWhere(new WhereClause("e.designation", DataTypes.None, ComparisionTypes.Like, txtDesignation));
            _Present.AddWhere(new WhereClause("e.Gender", DataTypes.None, ComparisionTypes.Like, cboGender));
            _Present.AddWhere(new WhereClause("e.EnrollNo", DataTypes.Int, ComparisionTypes.Equals, txtEnrollNo));
            _Present.AddWhere(new WhereClause("e.mobile_no", DataTypes.None, ComparisionTypes.Like, txtMobileNo));



            _Present.AddOrderBy(new OrderByClause("e.EnrollNo", SortTypes.Ascending, td));
        }

        /// <summary>
        /// Opens the child form in New mode only when the user has the New right, then reloads so
        /// the new record shows up.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            if (!isNew)
            {
                MsgBox.Show("You do not have New rights", MessageBoxButtons.OK);
                return;
            }
            _Present.OpenChildForm(QueryTypes.New);
            _Present.LoadData();
        }

        /// <summary>
        /// Opens the child form in Edit mode when the user has the Edit right, then reloads the
        /// grid.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            if (!isEdit)
            {
                MsgBox.Show("You do not have Edit rights", MessageBoxButtons.OK);
                return;
            }
            _Present.OpenChildForm(QueryTypes.Edit);
            _Present.LoadData();
        }

        /// <summary>
        /// Deletes every ticked member together with its dependent rows. The first pass only checks
        /// that at least one row is ticked, and a confirmation comes before anything is removed.
        /// </summary>
        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            if (!isDelete)
            {
                MsgBox.Show("You do not have Edit rights", MessageBoxButtons.OK);
                return;
            }
            bool isSelected = false;
            DialogResult res;
            // Starts at row 1 because row 0 is the header. Rows with a null id cell are skipped as
            // empty grid rows.
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 2).Text == null)
                {
                    continue;
                }
                if (Conversion.ToBoolean(grid1.Cell(i, 1).Text))
                {
                    isSelected = true;
                    break;
                }

            }

            if (!isSelected)
            {
                MessageBox.Show("Please select rows(s) to delete", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            res = MessageBox.Show("Do you want to delete selected Member records ?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (res == DialogResult.No)
                return;
            // Collects failures across all rows, so one bad row doesn't stop the others and one
            // warning covers all of them.
            bool isFailed = false;
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 2).Text == null)
                {
                    continue;
                }
                try
                {
                    if (Conversion.ToBoolean(grid1.Cell(i, 1).Text))
                    {
                        // A non-numeric id cell throws here, and the catch below marks the row as
                        // failed.
                        Int32 iId = Convert.ToInt32(grid1.Cell(i, 2).Text);
                        // Dependent tables are cleared first and the member row last, so no child
                        // rows point at a member already gone. A negative row count marks a
                        // failure, while 0 affected rows does not.
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM member_renew_category Where member_id = {0} ", iId);
                        Int32 r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM member_renew_details Where member_id = {0} ", iId);
                        r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM member_renew Where member_id = {0} ", iId);
                        r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM employee_category Where member_id = {0} ", iId);
                        r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM tblDeviceEnrollUsers Where member_id = {0} ", iId);
                        r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                        Sql.Length = 0;
                        Sql.AppendFormat(" DELETE FROM member Where member_id = {0} ", iId);
                        r = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        if (r < 0) isFailed = true;
                    }
                }
                catch (Exception ex) { isFailed = true; }
            }
            if (isFailed)
                MessageBox.Show("Some selected Member data could not be deleted.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Selected Member All the Data Delete successfully !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloads the grid so deleted members disappear and the tick state resets to the
            // stored values.
            _Present.LoadData();
        }

        /// <summary>
        /// Reloads the grid with the current filters, then unlocks column 1 so its tick boxes can
        /// be edited for delete.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            _Present.LoadData();
            grid1.SelectionMode = FlexCell.SelectionModeEnum.SelectByRow;
            grid1.Column(1).Locked = false;
        }

        /// <summary>
        /// Prints the grid in landscape with the form caption as the title.
        /// </summary>
        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            Printer tmpPrinter = new Printer(grid1);
            tmpPrinter.Landscape = true;
            tmpPrinter.TitleSetting(this.Text, "", new Font("Courier New", 14, FontStyle.Regular));
            tmpPrinter.Print();
        }

        /// <summary>
        /// Exports the grid's contents as they are currently displayed.
        /// </summary>
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            ExcelExport exp = new ExcelExport(grid1, "", "");
            exp.Export();
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs after the constructor. A blank first item is added to each combo so that index 0
        /// means no filter in _Present_WhereClauseCreated. The keys "true" and "false" in the
        /// status and discount combos are written straight into SQL.
        /// </summary>
        private void frmEmployeeList_Load(object sender, EventArgs e)
        {
            cboGender.Items.Add(new ComboItem("", "", DataTypes.None));
            cboGender.Items.Add(new ComboItem("Male", "Male", DataTypes.None));
            cboGender.Items.Add(new ComboItem("Female", "Female", DataTypes.None));
            cboGender.Items.Add(new ComboItem("Other", "Other", DataTypes.None));
            cboGender.SelectedIndex = 0;

            cboStatus.Items.Add(new ComboItem("", "", DataTypes.Boolean));
            cboStatus.Items.Add(new ComboItem("true", "Active", DataTypes.Boolean));
            cboStatus.Items.Add(new ComboItem("false", "Inactive", DataTypes.Boolean));
            cboStatus.SelectedIndex = 0;

            cboDiscount.Items.Add(new ComboItem("", "", DataTypes.Boolean));
            cboDiscount.Items.Add(new ComboItem("true", "Active", DataTypes.Boolean));
            cboDiscount.Items.Add(new ComboItem("false", "Inactive", DataTypes.Boolean));
            cboDiscount.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true without inserting when the EnrollNo already exists, so callers can't tell a
        /// duplicate from a new insert. Otherwise it resolves the education id, inserts the member,
        /// finds its id, and adds one employee_category row for each category.
        /// </summary>
        public bool InsertEmployee(EmployeeModels data)
        {
            Sql.Length = 0;
            // Single quotes are doubled so a value such as O'Neil stays inside the SQL literal. A
            // null EnrollNo throws here.
            Sql.AppendFormat(" SELECT  1 FROM member Where EnrollNo = '{0}' ", data.EnrollNo.Replace("'", "''"));
            object result = ElvaRio.Core.Globals.Connection.ExecuteScalar(Sql.ToString());
            if (result != null && result.ToString().Length > 0)
                return true;
            // Finds or creates the education id. An empty result is turned into null before
            // formatting.
            string education_name = Get_education_ID(data.education_name);
            if (education_name.Trim().Length == 0)
                education_name = null;
            Sql.Length = 0;
            // Placeholders 4, 8, 14 and 22 are unquoted. The two dates become either NULL or
            // 'yyyy-MM-dd', for example '2020-01-31', and the Booleans enabled and status are
            // written as True or False.
            Sql.AppendFormat(string.Format(@" INSERT INTO member 
    ( EnrollNo, member_Name, Gender, join_date_bs, join_date_ad, Privilege_id,cardno,pwd, Enabled, 
  home_address, home_contact_no, mobile_no, email, birth_date_bs, birth_date_ad, education_id,designation,
office_name, office_address, office_contact_no,  time_zone_group_id, time_zone_user_type_id, status )
values( 
 '{0}',
'{1}', 
'{2}', 
'{3}', 
{4},
 '{5}',
'{6}',
'{7}',
{8},
'{9}',
'{10}',
'{11}',
'{12}',
'{13}', 
{14},
'{15}', 
'{16}',
'{17}',
'{18}',
'{19}', 
'{20}',
'{21}', 
{22}) "
                           , data.EnrollNo.Replace("'", "''")
                           , data.member_Name.Replace("'", "''")
                           , data.Gender
                           , data.join_date_bs
                           , data.join_date_ad == null ? "NULL" : "'" + data.join_date_ad.Value.ToString("yyyy-MM-dd") + "'"
                           , data.Privilege_id
                           , data.cardno.Replace("'", "''")
                           , data.pwd.Replace("'", "''")
                           , data.enabled
                           , data.home_address.Replace("'", "''")
                           , data.home_contact_no.Replace("'", "''")
                           , data.mobile_no.Replace("'", "''")
                           , data.email.Replace("'", "''")
                           , data.birth_date_bs
                           , data.birth_date_ad == null ? "NULL" : "'" + data.birth_date_ad.Value.ToString("yyyy-MM-dd") + "'"
                           , education_name
                           , data.designation.Replace("'", "''")
                           , data.office_name.Replace("'", "''")
                           , data.office_address.Replace("'", "''")
                           , data.office_contact_no.Replace("'", "''")
                           , data.time_zone_group_id
                           , data.time_zone_user_type_id
                           , data.status));
            // A count above 0 means the member row went in. Any other count returns false and
            // skips the category step.
            int res = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
            if (res > 0)
            {
                Sql.Length = 0;
                // The new member's id is taken as the highest member_id right after the insert.
                Sql.AppendFormat(" SELECT MAX(member_id) as id from member ");
                object obj_member_id = ElvaRio.Core.Globals.Connection.ExecuteScalar(Sql.ToString());
                if (obj_member_id != null)
                {
                    Sql.Length = 0;
                    // Every row in gyam_category gets an employee_category row for this member,
                    // with the amount taken from its fee_Amount.
                    Sql.AppendFormat(" SELECT * FROM gyam_category ");
                    DataTable dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each category insert has its own try block, so a failing category is
                        // skipped and the rest still get inserted.
                        try
                        {
                            if (dt.Rows[i]["id"] == null)
                                continue;
                            Sql.Length = 0;
                            Sql.AppendFormat(string.Format(@"
                            Insert into employee_category (member_id, category_id, Amount )
                            select {0}, {1}
                            , {2}
                            ", obj_member_id, dt.Rows[i]["id"].ToString(), Conversion.ToDecimal(dt.Rows[i]["fee_Amount"].ToString())));
                            res = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        }
                        catch { }
                    }
                }
                // Returns true once the member row exists, whether or not the category inserts
                // worked.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the education id as text for a name, creating the name when it is missing. If
        /// the first select finds nothing, it inserts the name and selects again. It returns an
        /// empty string only if that second read also finds nothing.
        /// </summary>
        public string Get_education_ID(string education_name)
        {
            Sql.Length = 0;
            Sql.AppendFormat(" select  education_id from education Where education_name = '{0}' ", education_name.Replace("'", "''"));
            object result = ElvaRio.Core.Globals.Connection.ExecuteScalar(Sql.ToString());
            if (result != null && result.ToString().Length > 0)
                return result.ToString();
            else
            {
                Sql.Length = 0;
                Sql.AppendFormat(" Insert into education (education_name) values ( '" + education_name.Replace("'", "''") + "' ) ");
                int res = ElvaRio.Core.Globals.Connection.ExecuteNonQuery(Sql.ToString());
                Sql.Length = 0;
                Sql.AppendFormat(" select  education_id from education Where education_name = '{0}' ", education_name.Replace("'", "''"));
                result = ElvaRio.Core.Globals.Connection.ExecuteScalar(Sql.ToString());
                if (result != null && result.ToString().Length > 0)
                    return result.ToString();
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Flattens row 1 of a 2-D array indexed from 1. Because values.Length counts every
        /// element, the loop assumes a single row: a 1×3 array yields the items at (1,1), (1,2) and
        /// (1,3). Null cells become "".
        /// </summary>
        public string[] ConvertToStringArray(System.Array values)
        {

            // create a new string array
            string[] theArray = new string[values.Length];

            // loop through the 2-D System.Array and populate the 1-D String Array
            int j = 0;
            for (int i = 1; i <= values.Length; i++)
            {
                if (values.GetValue(1, i) == null)
                {
                    theArray[j++] = "";
                }
                else
                {
                    theArray[j++] = values.GetValue(1, i).ToString();
                }
            }

            return theArray;
        }

        /// <summary>
        /// Shared KeyDown handler for the search fields: pressing Enter reloads the grid, just as
        /// btnShow does.
        /// </summary>
        private void txtEmpName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                _Present.LoadData();
        }

        /// <summary>
        /// Sets the tick cell to "1" or "0" on every row that has an id, so empty grid rows stay
        /// unticked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 2).Text == null)
                {
                    continue;
                }
                grid1.Cell(i, 1).Text = checkBox1.Checked ? "1" : "0";
            }
        }

        /// <summary>
        /// Imports members from a chosen workbook. Row 1 of each sheet gives the column names and
        /// each later row becomes one member. Every failure, including a missing expected header,
        /// ends in the single "Please Import Proper Excel file" warning.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = "Exc Files (*.xls,*.xlsx)|*.xls;*.xlsx;";
                oFD.FilterIndex = 1;
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    Microsoft.Office.Interop.Excel.Workbook xlBook = (Microsoft.Office.Interop.Excel.Workbook)KillObject.GetObject(oFD.FileName);
                    System.Data.DataTable dt = new System.Data.DataTable();
                    
                    foreach (Microsoft.Office.Interop.Excel.Worksheet xlSheet in xlBook.Worksheets)
                    {
                        dt = new DataTable();
                        // A header cell left blank becomes a column named "column" plus its
                        // position, for example column3, so every column still gets a unique name.
                        for (int i = 1; i <= xlSheet.UsedRange.Columns.Count; i++)
                        {
                            string colName = "column" + i.ToString();
                            if (xlSheet.Cells[1, i] != null && xlSheet.Cells[1, i].Value2 != null)
                                colName = xlSheet.Cells.get_Item(1, i).Value2.ToString();
                            dt.Columns.Add(colName, typeof(string));
                        }
                        // Sheet row 2 is the first data row, so sheet row i goes to table row i -
                        // 2. Cells left empty stay DBNull.
                        for (int i = 2; i <= xlSheet.UsedRange.Rows.Count; i++)
                        {
                            DataRow dr0 = dt.NewRow();
                            dt.Rows.Add(dr0);
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                if (xlSheet.Cells[i, j + 1] != null && xlSheet.Cells[i, j + 1].Value2 != null)
                                    dt.Rows[i - 2][j] = xlSheet.Cells.get_Item(i, j + 1).Value2.ToString();
                            }
                        }
                        if (dt.Rows.Count > 0)
                        {
                            crudeProgressBar1.MoveTo(0);
                            crudeProgressBar1.Max = dt.Rows.Count;
                            crudeProgressBar1.IncrementBy = 1;
                            crudeProgressBar1.Visible = true;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                EmployeeModels data = new EmployeeModels();
                                // Column lookups need the exact header text, such as "Enroll No".
                                // A missing header throws, and the outer catch handles it. Empty
                                // cells are DBNull, not null, so these checks pass and ToString
                                // gives "".
                                if (dt.Rows[j]["Privilege"] != null)
                                    data.Privilege_id = Conversion.ToInteger(dt.Rows[j]["Privilege"]);
                                if (dt.Rows[j]["Enroll No"] != null)
                                    data.EnrollNo = dt.Rows[j]["Enroll No"].ToString();
                                if (dt.Rows[j]["Member Name"] != null)
                                    data.member_Name = dt.Rows[j]["Member Name"].ToString();
                                if (dt.Rows[j]["Gender"] != null)
                                    data.Gender = dt.Rows[j]["Gender"].ToString().Replace("'", "''");
                                // JoinDate holds a BS date as text. It is converted to an AD date,
                                // and empty text gives a null AD date.
                                if (dt.Rows[j]["JoinDate"] != null)
                                {
                                    data.join_date_bs = dt.Rows[j]["JoinDate"].ToString().Replace("'", "''");
                                    data.join_date_ad = data.join_date_bs.Length == 0 ? (DateTime?)null : DateConvertor.GetEnglishDate(data.join_date_bs);
                                }

                                if (dt.Rows[j]["Card No"] != null)
                                    data.cardno = dt.Rows[j]["Card No"].ToString();
                                if (dt.Rows[j]["Password"] != null)
                                    data.pwd = dt.Rows[j]["Password"].ToString();
                                if (dt.Rows[j]["Enabled"] != null)
                                    data.enabled = Conversion.ToBoolean(dt.Rows[j]["Enabled"]);
                                if (dt.Rows[j]["HomeAddress"] != null)
                                    data.home_address = dt.Rows[j]["HomeAddress"].ToString();
                                if (dt.Rows[j]["Home Contact No"] != null)
                                    data.home_contact_no = dt.Rows[j]["Home Contact No"].ToString();
                                if (dt.Rows[j]["Mobile No"] != null)
                                    data.mobile_no = dt.Rows[j]["Mobile No"].ToString();
                                if (dt.Rows[j]["Email"] != null)
                                    data.email = dt.Rows[j]["Email"].ToString();
                                if (dt.Rows[j]["Birth Date"] != null)
                                {
                                    data.birth_date_bs = dt.Rows[j]["Birth Date"].ToString().Replace("'", "''");
                                    data.birth_date_ad = data.birth_date_bs.Length == 0 ? (DateTime?)null : DateConvertor.GetEnglishDate(data.birth_date_bs);
                                }
                                if (dt.Rows[j]["Education Name"] != null)
                                    data.education_name = dt.Rows[j]["Education Name"].ToString();
                                if (dt.Rows[j]["Job Title"] != null)
                                    data.designation = dt.Rows[j]["Job Title"].ToString();
                                if (dt.Rows[j]["Office Name"] != null)
                                    data.office_name = dt.Rows[j]["Office Name"].ToString();
                                if (dt.Rows[j]["Office Address"] != null)
                                    data.office_address = dt.Rows[j]["Office Address"].ToString();
                                if (dt.Rows[j]["Office Contact No"] != null)
                                    data.office_contact_no = dt.Rows[j]["Office Contact No"].ToString();


                                // Imported members always get time zone group 0, user type 0 and
                                // active status, whatever the sheet holds.
                                data.time_zone_group_id = 0;
                                data.time_zone_user_type_id = 0;
                                data.status = true;

                                // inser inot Employee
                                InsertEmployee(data);
                                crudeProgressBar1.PerformStep("Data save successfully");
                            }
                            crudeProgressBar1.Visible = false;

                            // Hands the workbook to KillObject.QuitExcel once this sheet's rows
                            // are inserted, then shows the completion message.
                            KillObject.QuitExcel(xlBook);
                            System.Windows.Forms.MessageBox.Show("Member details import done, Please check in Member Names.", "Excel Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Please Import Proper Excel file.", "Excel Info.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// Builds the controls and wires their events. Edit calls saveToolStripButton_Click, Delete
        /// calls cutToolStripButton_Click, Export calls openToolStripButton_Click, Import calls
        /// toolStripButton1_Click and Exit calls pasteToolStripButton_Click. txtDesignation is
        /// hidden but still feeds a filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeList));
            this.pnlfrm = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.gbpToolBar = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteToolStripButto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.txtDesignation = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtEnrollNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboDiscount = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboStatus = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboGender = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMemberName = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.cboCategory = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboEducation = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnShow = new ElvaRio.CommonControls.RoundRectButton();
            this.grid1 = new FlexCell.Grid();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.crudeProgressBar1 = new ElvaRio.WinForms.Views.CrudeProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMobileNo = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.pnlfrm.SuspendLayout();
            this.gbpToolBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlfrm
            // 
            this.pnlfrm.Controls.Add(this.crudeProgressBar1);
            this.pnlfrm.Controls.Add(this.checkBox1);
            this.pnlfrm.Controls.Add(this.gbpToolBar);
            this.pnlfrm.Controls.Add(this.groupBox1);
            this.pnlfrm.Controls.Add(this.grid1);
            this.pnlfrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlfrm.Location = new System.Drawing.Point(0, 0);
            this.pnlfrm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlfrm.Name = "pnlfrm";
            this.pnlfrm.Size = new System.Drawing.Size(1008, 501);
            this.pnlfrm.TabIndex = 23;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(75, 158);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(165, 20);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Select/Deselect ALL";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // gbpToolBar
            // 
            this.gbpToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbpToolBar.BackColor = System.Drawing.Color.Transparent;
            this.gbpToolBar.Controls.Add(this.toolStrip1);
            this.gbpToolBar.Controls.Add(this.txtDesignation);
            this.gbpToolBar.Controls.Add(this.label1);
            this.gbpToolBar.Location = new System.Drawing.Point(3, 5);
            this.gbpToolBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbpToolBar.Name = "gbpToolBar";
            this.gbpToolBar.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbpToolBar.Size = new System.Drawing.Size(994, 71);
            this.gbpToolBar.TabIndex = 16;
            this.gbpToolBar.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripButton,
            this.EditToolStripButton,
            this.DeleteToolStripButto,
            this.toolStripSeparator2,
            this.printToolStripButton,
            this.openToolStripButton,
            this.toolStripSeparator,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.pasteToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(7, 13);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(995, 50);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NewToolStripButton
            // 
            this.NewToolStripButton.AutoSize = false;
            this.NewToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.NewToolStripButton.Image = global::Attendance.Properties.Resources.NewRecord;
            this.NewToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewToolStripButton.Name = "NewToolStripButton";
            this.NewToolStripButton.Size = new System.Drawing.Size(50, 58);
            this.NewToolStripButton.Text = "&New";
            this.NewToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.NewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // EditToolStripButton
            // 
            this.EditToolStripButton.AutoSize = false;
            this.EditToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.EditToolStripButton.Image = global::Attendance.Properties.Resources.EditRecord;
            this.EditToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EditToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditToolStripButton.Name = "EditToolStripButton";
            this.EditToolStripButton.Size = new System.Drawing.Size(50, 58);
            this.EditToolStripButton.Text = "Edit";
            this.EditToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // DeleteToolStripButto
            // 
            this.DeleteToolStripButto.AutoSize = false;
            this.DeleteToolStripButto.ForeColor = System.Drawing.Color.Black;
            this.DeleteToolStripButto.Image = global::Attendance.Properties.Resources.DeleteRecord;
            this.DeleteToolStripButto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DeleteToolStripButto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteToolStripButto.Name = "DeleteToolStripButto";
            this.DeleteToolStripButto.Size = new System.Drawing.Size(50, 58);
            this.DeleteToolStripButto.Text = "Delete";
            this.DeleteToolStripButto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteToolStripButto.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.AutoSize = false;
            this.printToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.printToolStripButton.Image = global::Attendance.Properties.Resources.PrintDocument;
            this.printToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(50, 58);
            this.printToolStripButton.Text = "&Print";
            this.printToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.AutoSize = false;
            this.openToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(50, 58);
            this.openToolStripButton.Text = "Export";
            this.openToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.toolStripButton1.ForeColor = System.Drawing.Color.White;
            this.toolStripButton1.Image = global::Attendance.Properties.Resources.database_down_icon;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(95, 47);
            this.toolStripButton1.Text = "Import Member";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.AutoSize = false;
            this.pasteToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.pasteToolStripButton.Image = global::Attendance.Properties.Resources.ExitApplication;
            this.pasteToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(50, 58);
            this.pasteToolStripButton.Text = "Exit";
            this.pasteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // txtDesignation
            // 
            this.txtDesignation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignation.CrudeValue = "";
            this.txtDesignation.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.txtDesignation.DefaultForeColor = System.Drawing.Color.Black;
            this.txtDesignation.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtDesignation.EnableFocusEffect = true;
            this.txtDesignation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesignation.Location = new System.Drawing.Point(474, 37);
            this.txtDesignation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(151, 26);
            this.txtDesignation.TabIndex = 140;
            this.txtDesignation.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.txtDesignation.Visible = false;
            this.txtDesignation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(376, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 18);
            this.label1.TabIndex = 139;
            this.label1.Text = "Job Title";
            this.label1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txtMobileNo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtEnrollNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboDiscount);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cboStatus);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cboGender);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtMemberName);
            this.groupBox1.Controls.Add(this.cboCategory);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboEducation);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 70);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(994, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtEnrollNo
            // 
            this.txtEnrollNo.BackColor = System.Drawing.Color.White;
            this.txtEnrollNo.CrudeValue = "";
            this.txtEnrollNo.DefaultBackColor = System.Drawing.Color.SandyBrown;
            this.txtEnrollNo.DefaultForeColor = System.Drawing.Color.Black;
            this.txtEnrollNo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtEnrollNo.EnableFocusEffect = true;
            this.txtEnrollNo.ForeColor = System.Drawing.Color.Black;
            this.txtEnrollNo.Location = new System.Drawing.Point(558, 52);
            this.txtEnrollNo.MaxLength = 500;
            this.txtEnrollNo.Name = "txtEnrollNo";
            this.txtEnrollNo.Size = new System.Drawing.Size(91, 25);
            this.txtEnrollNo.TabIndex = 13;
            this.txtEnrollNo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.txtEnrollNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(478, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "Enroll No.";
            // 
            // cboDiscount
            // 
            this.cboDiscount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDiscount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDiscount.CrudeValue = null;
            this.cboDiscount.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboDiscount.DefaultForeColor = System.Drawing.Color.Black;
            this.cboDiscount.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDiscount.EnableFocusEffect = true;
            this.cboDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDiscount.FormattingEnabled = true;
            this.cboDiscount.Location = new System.Drawing.Point(800, 18);
            this.cboDiscount.Name = "cboDiscount";
            this.cboDiscount.Size = new System.Drawing.Size(126, 25);
            this.cboDiscount.TabIndex = 7;
            this.cboDiscount.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SelectFirst;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(730, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 18);
            this.label8.TabIndex = 6;
            this.label8.Text = "Discount";
            // 
            // cboStatus
            // 
            this.cboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStatus.CrudeValue = null;
            this.cboStatus.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboStatus.DefaultForeColor = System.Drawing.Color.Black;
            this.cboStatus.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.EnableFocusEffect = true;
            this.cboStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(594, 18);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(126, 25);
            this.cboStatus.TabIndex = 5;
            this.cboStatus.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SelectFirst;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(538, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "Status";
            // 
            // cboGender
            // 
            this.cboGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGender.CrudeValue = null;
            this.cboGender.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboGender.DefaultForeColor = System.Drawing.Color.Black;
            this.cboGender.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGender.EnableFocusEffect = true;
            this.cboGender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboGender.FormattingEnabled = true;
            this.cboGender.Location = new System.Drawing.Point(379, 52);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(95, 25);
            this.cboGender.TabIndex = 11;
            this.cboGender.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SelectFirst;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(291, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 18);
            this.label7.TabIndex = 10;
            this.label7.Text = "Gender";
            // 
            // txtMemberName
            // 
            this.txtMemberName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMemberName.CrudeValue = "";
            this.txtMemberName.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.txtMemberName.DefaultForeColor = System.Drawing.Color.Black;
            this.txtMemberName.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtMemberName.EnableFocusEffect = true;
            this.txtMemberName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMemberName.Location = new System.Drawing.Point(88, 17);
            this.txtMemberName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.Size = new System.Drawing.Size(198, 26);
            this.txtMemberName.TabIndex = 1;
            this.txtMemberName.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.txtMemberName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // cboCategory
            // 
            this.cboCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCategory.CrudeValue = null;
            this.cboCategory.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboCategory.DefaultForeColor = System.Drawing.Color.Black;
            this.cboCategory.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.EnableFocusEffect = true;
            this.cboCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(88, 52);
            this.cboCategory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(198, 25);
            this.cboCategory.TabIndex = 9;
            this.cboCategory.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.cboCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(10, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Category";
            // 
            // cboEducation
            // 
            this.cboEducation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEducation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEducation.CrudeValue = null;
            this.cboEducation.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboEducation.DefaultForeColor = System.Drawing.Color.Black;
            this.cboEducation.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboEducation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEducation.EnableFocusEffect = true;
            this.cboEducation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboEducation.FormattingEnabled = true;
            this.cboEducation.Location = new System.Drawing.Point(379, 18);
            this.cboEducation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboEducation.Name = "cboEducation";
            this.cboEducation.Size = new System.Drawing.Size(150, 25);
            this.cboEducation.TabIndex = 3;
            this.cboEducation.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.cboEducation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(295, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Education";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Member";
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.Transparent;
            this.btnShow.BackgroundImage = global::Attendance.Properties.Resources.show;
            this.btnShow.ButtonDisabledImage = global::Attendance.Properties.Resources.show;
            this.btnShow.ButtonFocusImage = null;
            this.btnShow.ButtonHoverImage = global::Attendance.Properties.Resources.show_Click;
            this.btnShow.ButtonPressedImage = global::Attendance.Properties.Resources.show_Click;
            this.btnShow.DashLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.btnShow.DashLineWidth = 1;
            this.btnShow.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.FocusedValue = 20;
            this.btnShow.Font = new System.Drawing.Font("Mangal", 11.25F);
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.btnShow.HeightEllipse = 0;
            this.btnShow.HoverValue = 30;
            this.btnShow.Location = new System.Drawing.Point(921, 53);
            this.btnShow.Margin = new System.Windows.Forms.Padding(0);
            this.btnShow.Name = "btnShow";
            this.btnShow.PressedValue = -35;
            this.btnShow.ShowFocusRect = true;
            this.btnShow.Size = new System.Drawing.Size(70, 24);
            this.btnShow.TabIndex = 16;
            this.btnShow.TransparentKey = System.Drawing.Color.Empty;
            this.btnShow.UseColorAdjustment = true;
            this.btnShow.UseForeColorHover = false;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.WidthEllipse = 0;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // grid1
            // 
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.DefaultFont = new System.Drawing.Font("Mangal", 9.75F);
            this.grid1.DefaultRowHeight = ((short)(22));
            this.grid1.Font = new System.Drawing.Font("Mangal", 9.75F);
            this.grid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grid1.Location = new System.Drawing.Point(3, 180);
            this.grid1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 10;
            this.grid1.Size = new System.Drawing.Size(998, 309);
            this.grid1.TabIndex = 2;
            this.grid1.TabStop = false;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // crudeProgressBar1
            // 
            this.crudeProgressBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.crudeProgressBar1.BackColor = System.Drawing.Color.SeaGreen;
            this.crudeProgressBar1.IncrementBy = 1;
            this.crudeProgressBar1.Location = new System.Drawing.Point(242, 235);
            this.crudeProgressBar1.Max = 100;
            this.crudeProgressBar1.MaximumSize = new System.Drawing.Size(800, 131);
            this.crudeProgressBar1.MinimumSize = new System.Drawing.Size(326, 131);
            this.crudeProgressBar1.Name = "crudeProgressBar1";
            this.crudeProgressBar1.Size = new System.Drawing.Size(494, 131);
            this.crudeProgressBar1.SubTaskFormat = "{0} out of {1} data loaded successfully.";
            this.crudeProgressBar1.TabIndex = 3;
            this.crudeProgressBar1.Value = 0D;
            this.crudeProgressBar1.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(653, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 21);
            this.label9.TabIndex = 14;
            this.label9.Text = "Mobile No.";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.BackColor = System.Drawing.Color.White;
            this.txtMobileNo.CrudeValue = "";
            this.txtMobileNo.DefaultBackColor = System.Drawing.Color.SandyBrown;
            this.txtMobileNo.DefaultForeColor = System.Drawing.Color.Black;
            this.txtMobileNo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtMobileNo.EnableFocusEffect = true;
            this.txtMobileNo.ForeColor = System.Drawing.Color.Black;
            this.txtMobileNo.Location = new System.Drawing.Point(738, 51);
            this.txtMobileNo.MaxLength = 500;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(177, 25);
            this.txtMobileNo.TabIndex = 15;
            this.txtMobileNo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            this.txtMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpName_KeyDown);
            // 
            // frmEmployeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 501);
            this.Controls.Add(this.pnlfrm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmployeeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member List";
            this.Load += new System.EventHandler(this.frmEmployeeList_Load);
            this.pnlfrm.ResumeLayout(false);
            this.pnlfrm.PerformLayout();
            this.gbpToolBar.ResumeLayout(false);
            this.gbpToolBar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel pnlfrm;
        private System.Windows.Forms.GroupBox gbpToolBar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewToolStripButton;
        private System.Windows.Forms.ToolStripButton EditToolStripButton;
        private System.Windows.Forms.ToolStripButton DeleteToolStripButto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMemberName;
        private ElvaRio.CommonControls.RoundRectButton btnShow;
        /// <summary>
        /// Column 1 holds the tick box and column 2 the hidden member id. Both are read by index in
        /// the delete and select-all handlers.
        /// </summary>
        private FlexCell.Grid grid1;
        private ElvaRio.WinForms.Views.CrudeTextBox txtDesignation;
        private ElvaRio.WinForms.Views.CrudeComboBox cboEducation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ElvaRio.WinForms.Views.CrudeComboBox cboCategory;
        private System.Windows.Forms.Label label4;
        private ElvaRio.WinForms.Views.CrudeComboBox cboGender;
        private System.Windows.Forms.Label label7;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEnrollNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox1;
        private ElvaRio.WinForms.Views.CrudeComboBox cboStatus;
        private System.Windows.Forms.Label label6;
        private ElvaRio.WinForms.Views.CrudeComboBox cboDiscount;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Shown only while an import runs. Its maximum is set to the sheet's row count and it
        /// steps once per member.
        /// </summary>
        private ElvaRio.WinForms.Views.CrudeProgressBar crudeProgressBar1;
        private ElvaRio.WinForms.Views.CrudeTextBox txtMobileNo;
        private System.Windows.Forms.Label label9;
    }
}
