/*
 * Enters or edits one row of the member table through an EntryPresenter that binds each control to
 * a column, together with the member's category set kept in a grid. The constructor fills the
 * combos, binds the columns and shows every category checked at its catalog fee. When the
 * presenter finishes loading a record, the grid is reloaded from employee_category for that key.
 * Before an insert or update, the hidden date of each date pair is derived from the shown one.
 * Saving writes the member, then replaces its category rows, then opens frmDeviceSync for the
 * member's key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core.Models;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// Enters or edits one member, with the categories the member pays for (employee_category).
    /// A saved member is sent to the terminals through frmDeviceSync.
    /// </summary>
    public partial class frmEmployeeNew : FormBase
    {
        /// <summary>
        /// Built in the constructor before AddControls binds the columns; the key, the query type
        /// and the save all go through it.
        /// </summary>
        public EntryPresenter _Entry = null;

        public frmEmployeeNew()
        {
            InitializeComponent();
            ComboBoxLoader CmbLoad = new ComboBoxLoader();
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("education_id", "education_name", "education", cboEducation, false));
            CmbLoad.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("ID", "remarks", "tbl_Group", cboGroup, false));
            CmbLoad.LoadData();
            // Gender is stored as the same text that is shown.
            cboGender.Items.Add(new ComboItem("Male", "Male", DataTypes.None));
            cboGender.Items.Add(new ComboItem("Female", "Female", DataTypes.None));
            cboGender.Items.Add(new ComboItem("Other", "Other", DataTypes.None));
            // Terminal privileges: 0 a normal user, 14 an administrator.
            cboPrivilege.Items.Add(new ComboItem("0", "User", DataTypes.Int));
            cboPrivilege.Items.Add(new ComboItem("14", "Administrator", DataTypes.Int));
            // The strings "True" and "False" are stored as a Boolean status.
            cboStatus.Items.Add(new ComboItem("True", "Active", DataTypes.Boolean));
            cboStatus.Items.Add(new ComboItem("False", "Inactive", DataTypes.Boolean));
            // A new member is active (the terminals get active members only).
            cboStatus.SelectedIndex = 0;

            new DateConversion().FxIsEnglishDateVisable(dtJoinDate, npJoinDate);
            new DateConversion().FxIsEnglishDateVisable(dtBirthDate, npBirthDate);

            // The handlers are attached before any record is loaded, so the first completed Select
            // already reloads the categories.
            _Entry = new EntryPresenter(this, null);
            _Entry.PresenterTaskStarted += _Entry_PresenterTaskStarted;
            _Entry.PresenterTaskCompleted += _Entry_PresenterTaskCompleted;
            AddControls();
            // With no key, every category starts checked. A record loaded later replaces this list
            // through _Entry_PresenterTaskCompleted.
            LoadCategories(null);
        }

        private void AddControls()
        {
            // Clearing first keeps the columns from being added twice if this runs again.
            _Entry.SelectedColumns.Clear();
            _Entry.AddTable(new Table("member", true));
            // The key comes from the database identity; after an insert, cmdSave reads it back
            // from AutoNumber.
            _Entry.AddColumn(new ControlColumn("member_id", DataTypes.Int, txtMemberId, ColumnKeyTypes.PK, NewIDSources.Identity));
            // The last two arguments give the label used for this column; the enroll number must
            // be unique and is typed by the user.
            _Entry.AddColumn(new ControlColumn("EnrollNo", DataTypes.Int, txtEnrollNo, ColumnKeyTypes.Unique, NewIDSources.UserInput, "Enroll No.", ""));
            _Entry.AddColumn(new ControlColumn("member_name", DataTypes.Text, txtMemberName, ColumnKeyTypes.Required, NewIDSources.UserInput, "Member Name", ""));
            _Entry.AddColumn(new ControlColumn("Gender", DataTypes.Text, cboGender));
            _Entry.AddColumn(new ControlColumn("join_date_ad", DataTypes.Date, dtJoinDate));
            _Entry.AddColumn(new ControlColumn("join_date_bs", DataTypes.NepaliDate, npJoinDate));
            _Entry.AddColumn(new ControlColumn("birth_date_ad", DataTypes.Date, dtBirthDate));
            _Entry.AddColumn(new ControlColumn("birth_date_bs", DataTypes.NepaliDate, npBirthDate));
            _Entry.AddColumn(new ControlColumn("education_id", DataTypes.Int, cboEducation));
            _Entry.AddColumn(new ControlColumn("designation", DataTypes.Text, txtDesignation));
            _Entry.AddColumn(new ControlColumn("home_address", DataTypes.Text, txtHomeAddress));
            _Entry.AddColumn(new ControlColumn("home_contact_no", DataTypes.Text, txtHomeContactNo));
            _Entry.AddColumn(new ControlColumn("mobile_no", DataTypes.Text, txtMobileNo));
            _Entry.AddColumn(new ControlColumn("email", DataTypes.Text, txtEmail));
            _Entry.AddColumn(new ControlColumn("office_name", DataTypes.Text, txtOfficeName));
            _Entry.AddColumn(new ControlColumn("office_address", DataTypes.Text, txtOfficeAddress));
            _Entry.AddColumn(new ControlColumn("office_contact_no", DataTypes.Text, txtOfficeContactNo));
            _Entry.AddColumn(new ControlColumn("cardno", DataTypes.Text, txtCardNo));
            _Entry.AddColumn(new ControlColumn("pwd", DataTypes.Text, txtPassword));
            _Entry.AddColumn(new ControlColumn("Privilege_id", DataTypes.Int, cboPrivilege));
            _Entry.AddColumn(new ControlColumn("time_zone_group_id", DataTypes.Int, cboGroup));
            _Entry.AddColumn(new ControlColumn("status", DataTypes.Boolean, cboStatus));
            _Entry.AddColumn(new ControlColumn("photo_path", DataTypes.Text, txtPhotoPath));
        }

        /// <summary>
        /// Lists every category; a new member has them all, with their fees (as the member import
        /// gives them), an edited one those stored in employee_category.
        /// </summary>
        private void LoadCategories(int? member_id)
        {
            // Example: if the member has stored rows for categories 2 and 5, only those two are
            // checked; with no key, the filter is null and all categories are checked.
            LoadCategories(Grid, member_id.HasValue
                ? Select(" select * from employee_category where member_id = @member_id ", new { member_id = member_id.Value })
                : null);
        }

        /// <summary>
        /// Fills a category grid (colID, colCategory, colSelect, colAmount) with every category at
        /// its fee; with rsfilter (category_id, Amount rows) only those are checked, at their
        /// amounts, else all are.
        /// </summary>
        internal static void LoadCategories(DataGridView Grid, DataTable rsfilter)
        {
            // Ordering by Id keeps the grid rows in category id order.
            DataTable rs = GlobalResources.Connection.ExecuteDataTable(" select * from gyam_category order by Id ");
            Grid.Rows.Clear();
            // When the query returns no table, the grid stays cleared and empty.
            if (rs == null)
                return;
            foreach (DataRow row in rs.Rows)
            {
                int i = Grid.Rows.Add();
                Grid.Rows[i].Cells["colID"].Value = row["Id"].ToString();
                Grid.Rows[i].Cells["colCategory"].Value = row["category_name"].ToString();
                // With a filter, each row starts unchecked and is checked only by a matching
                // stored row below.
                Grid.Rows[i].Cells["colSelect"].Value = rsfilter == null;
                Grid.Rows[i].Cells["colAmount"].Value = Conversion.ToDecimal(row["fee_amount"].ToString());
                if (rsfilter == null)
                    continue;
                // The id is put straight into a DataTable filter expression, which compares it
                // with the numeric category_id.
                DataRow[] rscheck = rsfilter.Select("category_id = " + row["Id"]);
                if (rscheck.Length > 0)
                {
                    Grid.Rows[i].Cells["colSelect"].Value = true;
                    // Example: if a category's fee is 500 and the member's stored Amount is 400,
                    // the row shows checked at 400.
                    Grid.Rows[i].Cells["colAmount"].Value = Conversion.ToDecimal(rscheck[0]["Amount"].ToString());
                }
            }
        }

        /// <summary>Runs a select whose values are parameters.</summary>
        internal static DataTable Select(string sql, object param)
        {
            DataTable dt = new DataTable();
            // Both using blocks dispose the reader, then the connection, once the table is loaded.
            using (IDbConnection con = GlobalResources.Connection.Connection)
            using (IDataReader reader = con.ExecuteReader(sql, param))
                dt.Load(reader);
            return dt;
        }

        private void frmEmployeeNew_Load(object sender, EventArgs e)
        {
            // The toolbar opens this form for update with no member chosen: it enters a new one.
            if (PrimaryKeyValue == 0)
                _Entry.QueryType = QueryTypes.Insert;
        }

        void _Entry_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            // Only one date of each pair is shown (DateConversion); the other follows it.
            if (e.QueryType == QueryTypes.Insert || e.QueryType == QueryTypes.Update)
            {
                SyncDate(dtJoinDate, npJoinDate);
                SyncDate(dtBirthDate, npBirthDate);
            }
        }

        internal static void SyncDate(CrudeDateTimePicker ad, CrudeNepaliDatePicker bs)
        {
            // This setting picks which picker is the source: the English date gives the Nepali
            // one, or the other way round.
            if (DbAppSetting.DateFormat_english)
                bs.CrudeValue = DateConvertor.GetNepaliDate(ad.Value.Date).ToString();
            else
                ad.Value = DateConvertor.GetEnglishDate(bs.Value.ToString());
        }

        void _Entry_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            // A Select completes when a record is loaded into the controls, so PrimaryKeyValue is
            // that member's key.
            if (e.QueryType == QueryTypes.Select)
                LoadCategories(_Entry.PrimaryKeyValue);
        }

        /// <summary>
        /// Saves the member, then its categories, then sends it to every terminal.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The terminals know a member by the enroll number: it can not be blank.
            if (txtEnrollNo.Text.Trim().Length == 0)
            {
                MsgBox.Show("Enroll No. can not be blank", MessageBoxButtons.OK);
                txtEnrollNo.Focus();
                return;
            }
            // If the save fails, nothing else runs: categories and terminals are left as they
            // were.
            if (!_Entry.Save(false))
                return;
            // A new member's key is the identity just made; the list reads it from the form.
            if (_Entry.QueryType == QueryTypes.Insert)
                _Entry.PrimaryKeyValue = _Entry.AutoNumber;

            using (IDbConnection con = GlobalResources.Connection.Connection)
            {
                // The old set is deleted and the checked rows are inserted again. Unchecked rows
                // drop their category, and a grid with none checked leaves the member with no
                // categories.
                con.Execute(" DELETE FROM employee_category Where member_id = @member_id ", new { member_id = _Entry.PrimaryKeyValue });
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (!Conversion.ToBoolean(row.Cells["colSelect"].Value))
                        continue;
                    // The amount comes from the grid, so a fee edited there is stored for this
                    // member only.
                    con.Execute(" Insert into employee_category (member_id, category_id, Amount) values (@member_id, @category_id, @Amount) ", new
                    {
                        member_id = _Entry.PrimaryKeyValue,
                        category_id = Conversion.ToInt32(row.Cells["colID"].Value.ToString()),
                        Amount = Conversion.ToDecimal(Convert.ToString(row.Cells["colAmount"].Value))
                    });
                }
            }

            // The key goes to the sync dialog as a string. Because the dialog is modal, the form
            // reports OK only after it closes.
            frmDeviceSync sync = new frmDeviceSync(_Entry.PrimaryKeyValue.ToString(), true);
            sync.ShowDialog(this);
            DialogResult = DialogResult.OK;
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFD = new OpenFileDialog();
            oFD.Filter = "Image Files (*.jpg,*.png,*.bmp)|*.jpg;*.jpeg;*.png;*.bmp";
            // Only the chosen file's path is kept; it is saved to photo_path with the member.
            if (oFD.ShowDialog() == DialogResult.OK)
                txtPhotoPath.Text = oFD.FileName;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any changes to the controls or categories are discarded.
            Close();
        }
    }
}
