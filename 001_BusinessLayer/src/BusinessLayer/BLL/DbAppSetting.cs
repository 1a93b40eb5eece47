/*
 * Holds application-wide settings in static members, loads them from the organization setup and
 * fiscal year tables, and provides helpers that bind employees and fiscal years to combo boxes and
 * read role rights. DbAppSetting.loadData fills the static settings. FiscalYearLoader later reads
 * DbAppSetting.Current_fiscal_year to preselect a year, so loadData must run first for that
 * selection to work. UserSecurityRights answers permission checks from role_rights joined to
 * role_master and rights, and lets built-in administrator names skip the database. Every query is
 * built as text, and each string value placed in a WHERE clause has its single quotes doubled.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElvaRio.Common;
using ElvaRio.WinForms.Views;
using ElvaRio.Date;

namespace BusinessLayer.BLL
{
    /// <summary>
    /// Every member is static, so one set of values is shared by the whole process and a change
    /// made by any caller is seen by all.
    /// </summary>
    public class DbAppSetting
    {
        /// <summary>
        /// One builder is reused for each query in loadData, and each use first resets Length to 0;
        /// without that reset the next SQL would be appended to the previous text.
        /// </summary>
        private static StringBuilder _sb = new StringBuilder();
        /// <summary>
        /// Holds the organization setup rows from the latest loadData call. MultiComboLoadEmployee
        /// declares its own local _sb and _dt, so binding employees leaves these untouched.
        /// </summary>
        private static DataTable _dt = new DataTable();
        /// <summary>
        /// loadData sets this to the fiscal year name from the organization setup join.
        /// Current_fiscal_year is different: a row marked is_current = 'Y' can override it.
        /// </summary>
        public static string Current_FiscalYear { get; set; }
        public static bool IsAuto_logon { get; set; } = false;
        public static bool DateFormat_english { get; set; } = false;
        public static bool Device_Auto_Connect { get; set; } = false;
        public static bool Real_Time_Events { get; set; } = false;
        public static double OT_MINUTES { get; set; } = 0;
        public static double IN_GRACE_TIME { get; set; } = 0;
        public static double OUT_GRACE_TIME { get; set; } = 0;
        /// <summary>
        /// Number of days per salary period, 30 until a caller changes it; loadData never assigns
        /// it.
        /// </summary>
        public static double salary_days { get; set; } = 30;
        public static bool Raw_Ot_Diret_Show_Verify { get; set; } = false;
        /// <summary>
        /// Stays null until loadData finds a fiscal year row whose Name equals the setup's year
        /// name; the private _currentFiscalYear then holds the same object.
        /// </summary>
        public static FiscalYear CurrentFiscalYear { get; set; } = null;
        private static int current_fiscal_id = 0;
        private static string org_name = string.Empty;
        private static string _organization_id = "";
        private static string current_fiscal_year = string.Empty;
        private static FiscalYear _currentFiscalYear = null;
        private static string city = string.Empty;
        private static string address = string.Empty;
        private static string registration_no = string.Empty;
        private static string phone = string.Empty;
        private static string reg_key = string.Empty;
        private static string software_last_used_date = string.Empty;
        private static string reg_date = string.Empty;
        /// <summary>
        /// Stored in the setup table as Base64 text. loadData turns it back into plain text with
        /// globalFunctioinCollection.Decode, which gives an empty string if the stored value is not
        /// valid Base64.
        /// </summary>
        public static string Process_KEY = "";
        private static string person_photo_path = string.Empty;
        public static string ex_weekend { get; set; }
        public static DateTime? ex_time_from { get; set; } = null;
        public static DateTime? ex_time_to { get; set; } = null;
        public static DateTime? Default_time_from { get; set; } = null;
        public static DateTime? Default_time_to { get; set; } = null;

        public static bool Salary_sheet_calculation_work_hour { get; set; } = false;

        private static string _PAN_NO = string.Empty;
        public static string PAN_NO
        {
            get { return _PAN_NO; }
            set { _PAN_NO = value; }
        }
        public static string Organization_id
        {
            get { return _organization_id; }
            set { _organization_id = value; }
        }
        public static int Current_fiscal_id
        {
            get { return current_fiscal_id; }
            set { current_fiscal_id = value; }
        }
        public static string Org_name
        {
            get { return org_name; }
            set { org_name = value; }
        }
        public static string Current_fiscal_year
        {
            get { return current_fiscal_year; }
            set { current_fiscal_year = value; }
        }
        public static string Address
        {
            get { return address; }
            set { address = value; }
        }
        public static string City
        {
            get { return city; }
            set { city = value; }
        }
        public static string Registration_no
        {
            get { return registration_no; }
            set { registration_no = value; }
        }
        public static string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        public static string Reg_key
        {
            get { return reg_key; }
            set { reg_key = value; }
        }
        public static string Software_last_used_date
        {
            get { return software_last_used_date; }
            set { software_last_used_date = value; }
        }
        public static string Reg_date
        {
            get { return reg_date; }
            set { reg_date = value; }
        }
        public static string Person_photo_path
        {
            get { return person_photo_path; }
            set { person_photo_path = value; }
        }
        /// <summary>
        /// Reads the first organization setup row and fills the static settings from it; later rows
        /// are ignored, and an empty result changes nothing. Any exception is written to the error
        /// log and swallowed, so settings assigned before the failure keep their new values and the
        /// rest keep their old ones.
        /// </summary>
        public static void loadData()
        {
            try
            {
                _sb.Length = 0;
                _sb.AppendLine(" SELECT *, acc_fiscal_year.name as Current_FiscalYear FROM acc_organization_setup  ");
                _sb.AppendLine(" LEFT JOIN acc_fiscal_year   ON acc_organization_setup.Fiscalid = acc_fiscal_year.fiscal_id ");
                _dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(_sb.ToString());
                if (_dt != null && _dt.Rows.Count > 0)
                {
                    // Only the text Y, after trimming and ignoring case, turns auto logon on; N,
                    // blank or any other value turns it off.
                    if (_dt.Rows[0]["Auto_Logon"].ToString().Trim().ToUpper() == "Y")
                        IsAuto_logon = true;
                    else
                        IsAuto_logon = false;

                    DateFormat_english = Conversion.ToBoolean(_dt.Rows[0], "DateFormat");
                    Device_Auto_Connect = Conversion.ToBoolean(_dt.Rows[0], "Device_Auto_Connect");
                    Real_Time_Events = Conversion.ToBoolean(_dt.Rows[0], "Real_Time_Events");
                    person_photo_path = Conversion.ToString(_dt.Rows[0], "person_photo_path");
                    // First reading of the current fiscal year, taken from the setup's Fiscalid
                    // and the joined fiscal year name.
                    current_fiscal_id = Conversion.ToInt32(_dt.Rows[0], "fiscalId");
                    current_fiscal_year = Conversion.ToString(_dt.Rows[0], "Current_FiscalYear");

                    // A fiscal year row with is_current = 'Y' overrides the id and name just read.
                    // If several rows are flagged, the first one returned wins; if none is, the
                    // setup's values stay.
                    _sb.Length = 0;
                    _sb.AppendFormat(" select * from acc_fiscal_year Where is_current ='{0}' ", "Y");
                    DataTable dt1 = ElvaRio.Core.Globals.Connection.ExecuteDataTable(_sb.ToString());
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        current_fiscal_id = Conversion.ToInt32(dt1.Rows[0], "FISCAL_ID");
                        current_fiscal_year = Conversion.ToString(dt1.Rows[0], "name");

                    }



                    // Everything below, including organization name, address and process key, is
                    // loaded only when the setup row joins to a named fiscal year; otherwise those
                    // settings keep their earlier values.
                    if (_dt.Rows[0]["Current_FiscalYear"].ToString().Trim().Length > 0)
                    {
                        _sb.Length = 0;
                        _sb.AppendLine(" SELECT fiscal_id, Name as FiscalYear, date_from_np, date_to_np  FROM acc_fiscal_year ");
                        // Looks the year up by the setup's year name, not by the is_current row,
                        // so CurrentFiscalYear can name a different year from Current_fiscal_year
                        // when the two tables disagree.
                        _sb.AppendFormat("\n\t WHERE Name = '{0}'", _dt.Rows[0]["Current_FiscalYear"].ToString().Trim().Replace("'", "''"));
                        DataTable dt = null;
                        dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(_sb.ToString());
                        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                        {
                            // fiscal_id is parsed with Convert.ToInt32, so a non-numeric value
                            // throws, lands in the catch block and skips every organization field
                            // assigned below.
                            CurrentFiscalYear = new FiscalYear(dt.Rows[0]["date_from_np"].ToString(), dt.Rows[0]["date_to_np"].ToString(), Convert.ToInt32(dt.Rows[0]["fiscal_id"].ToString()), dt.Rows[0]["FiscalYear"].ToString());
                            _currentFiscalYear = CurrentFiscalYear;
                        }
                        Current_FiscalYear = Conversion.ToString(_dt.Rows[0], "Current_FiscalYear");
                        Organization_id = Conversion.ToString(_dt.Rows[0], "Organization_id");
                        org_name = Conversion.ToString(_dt.Rows[0], "organization_name");
                        address = Conversion.ToString(_dt.Rows[0], "address");
                        registration_no = Conversion.ToString(_dt.Rows[0], "org_registration_no");
                        phone = Conversion.ToString(_dt.Rows[0], "phone_no");
                        reg_key = Conversion.ToString(_dt.Rows[0], "org_registration_key");
                        PAN_NO = Conversion.ToString(_dt.Rows[0], "PAN_NO");
                        Process_KEY = Conversion.ToString(_dt.Rows[0], "process_key");
                        // A blank key is left as it is; only non-blank text goes through Decode.
                        if (Process_KEY.Trim().Length > 0)
                            Process_KEY = globalFunctioinCollection.Decode(Process_KEY);
                    }
                }
            }
            catch (Exception ex)
            {
                ElvaRio.Common.Log.LogTrace.WriteErrorLog("DbAppSetting", "loadData", ex.ToString());
            }
        }

        /// <summary>
        /// Binds active employees (Status = 1) to the given multi-column combo, showing
        /// Employee_Name and using employeeId as the value. The query runs on each call, so calling
        /// it again refreshes the list.
        /// </summary>
        public static void MultiComboLoadEmployee(ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName)
        {
            StringBuilder _sb = new StringBuilder();
            var _dt = new DataTable();

            _sb.Length = 0;
            _sb.AppendLine(" SELECT employeeId, Employee_Name, Designation FROM Employee Where Status = 1 ");
            _dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(_sb.ToString());
            cboEmpName.DataSource = _dt;
            cboEmpName.DisplayMember = "Employee_Name";
            cboEmpName.ValueMember = "employeeId";
            cboEmpName.RightAlignGrid = false;
            cboEmpName.MaxListControlWidth = 400;
            cboEmpName.DataGrid.Width = 480;
            cboEmpName.ColumnHeadersVisible = true;
            // Indexes 1 to 3 are paired with headers naming the three selected columns in query
            // order: id, name, designation.
            cboEmpName.ColumnWidth[1] = 80;
            cboEmpName.ColumnWidth[2] = 140;
            cboEmpName.ColumnWidth[3] = 130;
            cboEmpName.ColumnHeader[1] = "Employee Id";
            cboEmpName.ColumnHeader[2] = "Employee Name";
            cboEmpName.ColumnHeader[3] = "Designation";
        }




    }


    /// <summary>
    /// Static permission lookups keyed by role name and rights code.
    /// </summary>
    public static class UserSecurityRights
    {
        /// <summary>
        /// Always returns true. The answer is in the ref flags, which start false and stay false
        /// when no row matches. role_name and rights_name must not be null.
        /// </summary>
        public static bool GetUserSecurity(string role_name, string rights_name, ref bool isControl, ref bool isView, ref bool isNew, ref bool isEdit, ref bool isDelete)
        {
            isControl = false;
            isView = false;
            isNew = false;
            isEdit = false;
            isDelete = false;

            // The role names ADMIN, SUPER ADMIN and ADMINISTRATOR, compared after upper-casing and
            // trimming, grant every right without a database call; for example ' admin ' matches.
            if ((role_name.ToUpper().Trim().Equals("ADMIN")) || (role_name.ToUpper().Trim().Equals("SUPER ADMIN")) || (role_name.ToUpper().Trim().Equals("ADMINISTRATOR")))
            {
                isControl = true;
                isView = true;
                isNew = true;
                isEdit = true;
                isDelete = true;
                return true;
            }
            else
            {
                // where 1=1 lets each optional filter below be added with AND. A blank role or
                // rights name drops its filter, so when both are blank the first row of the whole
                // join decides.
                string query = string.Format(" \r\nselect  r.rights_name, rm.role_name, \r\n\t\trr.*\r\n from (( role_rights rr \r\n left join role_master rm on rm.role_id = rr.role_id )\r\n left join rights r on r.rights_id = rr.rights_id )\r\n where 1=1\r\n");
                if (role_name.Trim().Length > 0)
                    query += string.Format("\n AND rm.role_name = '{0}' ", role_name.Replace("'", "''"));
                if (rights_name.Trim().Length > 0)
                    query += string.Format("\n AND r.rights_code = '{0}' ", rights_name.Replace("'", "''"));
                DataTable dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the first matching row is read; if a role has several rows for one
                    // code, the others are ignored.
                    isControl = Conversion.ToBoolean(dt.Rows[0]["isControl"].ToString());
                    isView = Conversion.ToBoolean(dt.Rows[0]["isView"].ToString());
                    isNew = Conversion.ToBoolean(dt.Rows[0]["isNew"].ToString());
                    isEdit = Conversion.ToBoolean(dt.Rows[0]["isEdit"].ToString());
                    isDelete = Conversion.ToBoolean(dt.Rows[0]["isDelete"].ToString());
                }

                return true;
            }
        }
        /// <summary>
        /// Returns the one right chosen by right_field for a role and rights code, or false when no
        /// row matches. Unlike GetUserSecurity it has no built-in administrator shortcut, so
        /// administrator roles get only what their rows grant.
        /// </summary>
        public static bool GetUserRightState(string role_name, string rights_name, string right_field)
        {
            bool isView = false;
            bool isNew = false;
            bool isEdit = false;
            bool isDelete = false;
            bool condition = false;
            // right_field is matched, ignoring case, against isview, isnew, isedit and isdelete,
            // and the chosen column is aliased fld. A null, blank or any other value selects an
            // empty text column as fld instead.
            string sFld = ",'' as fld";
            if (right_field != null && right_field.Trim().Length > 0)
            {
                if (right_field.ToLower() == "isview")
                    sFld = ",isview as fld";
                else if (right_field.ToLower() == "isnew")
                    sFld = ",isNew as fld";
                else if (right_field.ToLower() == "isedit")
                    sFld = ",isEdit as fld";
                else if (right_field.ToLower() == "isdelete")
                    sFld = ",isDelete as fld";
            }
            string query = string.Format(" \r\nselect  r.rights_name, rm.role_name, \r\n\t\trr.* " + sFld + "\r\n from (( role_rights rr \r\n left join role_master rm on rm.role_id = rr.role_id )\r\n left join rights r on r.rights_id = rr.rights_id )\r\n where 1=1\r\n");

            if (role_name.Trim().Length > 0)
                query += string.Format("\n AND rm.role_name = '{0}' ", role_name.Replace("'", "''"));
            if (rights_name.Trim().Length > 0)
                query += string.Format("\n AND r.rights_code = '{0}' ", rights_name.Replace("'", "''"));
            DataTable dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Reads the aliased column. For example, right_field 'IsEdit' selects isEdit as
                // fld, so the first row's isEdit value is returned.
                return Conversion.ToBoolean(dt.Rows[0]["fld"].ToString());
            }
            return false;
        }

    }
    /// <summary>
    /// Fills a WinForms ComboBox with FiscalYear objects and preselects the year that matches
    /// DbAppSetting.Current_fiscal_year.
    /// </summary>
    public class FiscalYearLoader
    {
        private ComboBox _cbo = null;
        public FiscalYearLoader(ComboBox cbo)
        {
            _cbo = cbo;
        }

        /// <summary>
        /// Replacing the combo here makes the next LoadData fill the new one.
        /// </summary>
        public ComboBox Cbo
        {
            get { return _cbo; }
            set { _cbo = value; }
        }



        /// <summary>
        /// Clears and refills the combo on each call, newest name first, and returns true once the
        /// rows are added. Run DbAppSetting.loadData beforehand; otherwise Current_fiscal_year has
        /// not been read from the database and the preselection compares against its initial value.
        /// </summary>
        public bool LoadData()
        {
            // DropDownList limits the combo to the loaded items, and typing jumps to a matching
            // item from the item list.
            _cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbo.AutoCompleteSource = AutoCompleteSource.ListItems;
            _cbo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            bool result = false;
            StringBuilder query = new StringBuilder();
            query.AppendLine(" SELECT fiscal_id, Name as FiscalYear, date_from_np, date_to_np  FROM acc_fiscal_year WITH (NOLOCK) ");
            query.AppendLine("WHERE 1 = 1 ");
            // The upper bound is built as text from DateConvertor.MaxAllowedNepaliYear plus a
            // fixed month and day, so fiscal years ending after that point are left out.
            query.AppendFormat("\n\t AND date_to_np <= '{0}/04/01'", ElvaRio.NepaliDate.DateConvertor.MaxAllowedNepaliYear);
            query.Append("\n ORDER BY Name Desc");
            DataTable dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(query.ToString());
            _cbo.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // Columns are read by position: 2 and 3 are date_from_np and date_to_np, and 0 is
                // fiscal_id; the FiscalYear name at position 1 is not passed to this constructor.
                FiscalYear fy = new FiscalYear(dr[2].ToString(), dr[3].ToString(), Convert.ToInt32(dr[0].ToString()));
                _cbo.Items.Add(fy);
                // Compares each item's ToString with the stored year name. When several items
                // match, the last one stays selected; when none does, the selection stays at -1
                // from Items.Clear.
                if (DbAppSetting.Current_fiscal_year == fy.ToString())
                    _cbo.SelectedIndex = _cbo.Items.Count - 1;
            }
            result = true;
            return result;
        }


        /// <summary>
        /// Convenience wrapper that builds a loader for cbo and fills it once.
        /// </summary>
        public static bool LoadData(ComboBox cbo)
        {
            FiscalYearLoader loader = new FiscalYearLoader(cbo);
            return loader.LoadData();
        }

        /// <summary>
        /// Returns the selected FiscalYear, or null when nothing is selected; throws if the
        /// selected item is of any other type.
        /// </summary>
        private static FiscalYear GetSelectedFiscalYear(ComboBox cbo)
        {
            if (cbo.SelectedIndex < 0)
            {
                return null;
            }
            else if (cbo.SelectedItem == null)
                return null;
            else if (cbo.SelectedItem is FiscalYear)
            {
                return (FiscalYear)cbo.SelectedItem;
            }
            else
            {
                throw new Exception("Invalid class object type. The combo item must be an object of the class FiscalYear.");
            }

        }

    }
}
