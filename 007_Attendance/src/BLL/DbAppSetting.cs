/*
 * Holds application-wide settings as static members and fills them from the organization setup
 * table. loadData reads the first row of acc_organization_setup, left-joined to its fiscal year.
 * It copies the logon, backup, date-format, device, notification, organization, supplier and SMS
 * fields into the statics. It then settles the current fiscal year, preferring an acc_fiscal_year
 * row flagged is_current over the one the setup row links to. It finishes by calling loadData on
 * the DbAppSetting in BusinessLayer.BLL. Two static helpers bind the member table to a
 * multi-column combo, one keyed by member_id and one by EnrollNo.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using ElvaRio.CommonControls;
using ElvaRio.Common.Log;
using ElvaRio.Date;
using ElvaRio.WinForms.Views;
using ElvaRio.Common;


namespace Attendance.BLL
{
    /// <summary>
    /// Every setting lives in a static member, so loadData, though an instance method, refreshes
    /// one shared set of values that every caller reads, whichever instance ran it.
    /// </summary>
    public class DbAppSetting
    {
        public static string PRODUCT_APP_NAME = "MELROTOR_SOLUTION";
        /// <summary>
        /// Shared query buffer and result table for loadData; the buffer is reset to length 0
        /// before each query so earlier SQL text is never appended to.
        /// </summary>
        static StringBuilder _sb = new StringBuilder();
        static DataTable _dt = new DataTable();

        #region "App Settings"
        /// <summary>
        /// loadData sets this true only when Auto_Logon reads Y after trimming and upper-casing, so
        /// " y " gives true while "N", empty or any other text gives false.
        /// </summary>
        public static bool IsAuto_logon { set; get; } = false;
        public static bool is_AutoBackup { get; set; }
        public static bool DateFormat_english { get; set; } = false;
        public static bool Device_Auto_Connect { get; set; } = false;
        public static bool Real_Time_Events { get; set; } = false;
        /// <summary>
        /// These three values and salary_days keep their initial values, because loadData does not
        /// assign them; a caller has to set them.
        /// </summary>
        public static double OT_MINUTES { get; set; } = 0;
        public static double IN_GRACE_TIME { get; set; } = 0;
        public static double OUT_GRACE_TIME { get; set; } = 0;
        public static double salary_days { get; set; } = 30;
        public static bool Raw_Ot_Diret_Show_Verify { get; set; } = false;
        /// <summary>
        /// After loadData this holds the decoded process_key column; a blank column is stored as
        /// read, without decoding.
        /// </summary>
        public static string Process_KEY = "";

        /// <summary>
        /// loadData first takes this from the setup row's fiscalId, then overwrites it with the id
        /// of the is_current fiscal year when such a row exists.
        /// </summary>
        static int current_fiscal_id = 0;
        
        public static bool Salary_sheet_calculation_work_hour { get; set; } = false;
        
        static string org_name = string.Empty;
        public static string mailing_address { get; set; } = "";
        static string _organization_id = "";
        static string current_fiscal_year = string.Empty;
        public static string Backup_location { get; set; }

        /// <summary>
        /// Stays null until one of the two fiscal-year lookups in loadData finds a row; after a
        /// failed lookup it keeps whatever an earlier call left.
        /// </summary>
        static FiscalYear _currentFiscalYear = null;
        static string city = string.Empty;
        static string address = string.Empty;
        static string registration_no = string.Empty;
        static string phone = string.Empty;
        static string reg_key = string.Empty;
        static string software_last_used_date = string.Empty;
        static string reg_date = string.Empty;
        static string person_photo_path = string.Empty;
        static string _PAN_NO = string.Empty;


        public static string PAN_NO
        {
            get
            {
                return _PAN_NO;
            }
            set
            {
                _PAN_NO = value;
            }
        }

        public static FiscalYear CurrentFiscalYear
        {
            get
            {
                return _currentFiscalYear;
            }
            set
            {
                _currentFiscalYear = value;
            }
        }
        public static string Organization_id
        {
            get
            {
                return _organization_id;
            }
            set
            {
                _organization_id = value;
            }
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
        /// Read from the same column as Registration_no, so after loadData both return the same
        /// text; org_registration_key likewise mirrors Reg_key.
        /// </summary>
        public static string org_registration_no { get; set; }

        public static string org_registration_key { get; set; }
        public static string software_operator { get; set; }

        public static string supplier_name { get; set; }
        public static string supplier_address { get; set; }
        public static string supplier_email { get; set; }
        public static string supplier_phone { get; set; }
        public static string supplier_officer { get; set; }
        /// <summary>
        /// loadData does not assign these weekend and time-window values, so they stay null until a
        /// caller sets them.
        /// </summary>
        public static string ex_weekend { get; set; }
        public static DateTime? ex_time_from { get;set; }
        public static DateTime? ex_time_to { get; set; }
        public static DateTime? Default_time_from { get; set; }
        public static DateTime? Default_time_to { get; set; }
        #endregion


        #region "SMS Config"

        /// <summary>
        /// Filled by loadData from setup columns of the same names; sms_message_format and
        /// expire_sms_notify are read alongside the email settings.
        /// </summary>
        public static string sms_url { get; set; }
        public static string sms_token_key { get; set; }
        public static string sms_client_code { get; set; }
        public static string sms_days_parms { get; set; }
        public static bool expire_sms_notify { get; set; }
        public static string sms_message_format { get; set; }
        #endregion

        #region "Email Config"

        /// <summary>
        /// Loaded from the setup column named expire_email, not expire_email_notify.
        /// </summary>
        public static bool expire_email_notify { get; set; }


        public static string email_message_format { get; set; }

        #endregion

        /// <summary>
        /// Loads the first setup row into the statics. Exceptions are logged and not rethrown, so a
        /// failure leaves the earlier values in place, and the business-layer load at the end still
        /// runs.
        /// </summary>
        public void loadData()
        {
            try
            {
                _sb.Length = 0;
                // SELECT * keeps every setup column, and the LEFT JOIN keeps the setup row even
                // when Fiscalid matches no fiscal year; in that case Current_FiscalYear comes back
                // as DBNull.
                _sb.AppendFormat(" SELECT *, acc_fiscal_year.name as Current_FiscalYear \r\n                    FROM acc_organization_setup  \r\n                 LEFT JOIN acc_fiscal_year ON acc_organization_setup.Fiscalid = acc_fiscal_year.fiscal_id ");
                _dt = GlobalResources.Connection.ExecuteDataTable(_sb);
                // Only row 0 is read; any further setup rows are ignored.
                if (_dt != null && _dt.Rows.Count > 0)
                {
                    if (_dt.Rows[0]["Auto_Logon"].ToString().Trim().ToUpper() == "Y")
                        IsAuto_logon = true;
                    else
                        IsAuto_logon = false;

                    is_AutoBackup = Conversion.ToBoolean(_dt.Rows[0], "is_AutoBackup");
                    Backup_location = Conversion.ToString(_dt.Rows[0], "Backup_location");

                    expire_email_notify = Conversion.ToBoolean(_dt.Rows[0], "expire_email");
                    email_message_format = Conversion.ToString(_dt.Rows[0], "email_message_format");
                    
                    
                    expire_sms_notify = Conversion.ToBoolean(_dt.Rows[0], "expire_sms_notify");
                    sms_message_format = Conversion.ToString(_dt.Rows[0], "sms_message_format");

                    // The DateFormat column is stored as DateFormat_english.
                    DateFormat_english = Conversion.ToBoolean(_dt.Rows[0], "DateFormat");
                    Device_Auto_Connect = Conversion.ToBoolean(_dt.Rows[0], "Device_Auto_Connect");
                    Real_Time_Events = Conversion.ToBoolean(_dt.Rows[0], "Real_Time_Events");
                    person_photo_path = Conversion.ToString(_dt.Rows[0], "person_photo_path");
                    #region "Fiscal Year"
                    current_fiscal_id = Conversion.ToInt32(_dt.Rows[0], "fiscalId");
                    current_fiscal_year = Conversion.ToString(_dt.Rows[0], "Current_FiscalYear");
                    // The is_current flag wins over the setup link: if any fiscal-year row has
                    // is_current = 'Y', its id and name replace the values just read, and the
                    // first returned row is used when several are flagged.
                    _sb.Length = 0;
                    _sb.AppendFormat(" select * from acc_fiscal_year Where is_current ='Y' ");
                    DataTable _dtact = GlobalResources.Connection.ExecuteDataTable(_sb);
                    if (_dtact != null && _dtact.Rows.Count > 0)
                    {
                        current_fiscal_id = Conversion.ToInt32(_dtact.Rows[0], "FISCAL_ID");
                        current_fiscal_year = Conversion.ToString(_dtact.Rows[0], "name");
                        // The FiscalYear object is built from the Nepali-date bounds date_from_np
                        // and date_to_np, the id and the name of that row.
                        _currentFiscalYear = new ElvaRio.Date.FiscalYear(_dtact.Rows[0]["date_from_np"].ToString(), _dtact.Rows[0]["date_to_np"].ToString(),
                                               Convert.ToInt32(_dtact.Rows[0]["fiscal_id"].ToString()), _dtact.Rows[0]["name"].ToString());
                        GlobalResources.CurrentFiscalYear = _dtact.Rows[0]["name"].ToString();
                    }
                    else if(_dt.Rows[0]["Current_FiscalYear"].ToString().Trim().Length > 0)
                    {
                        _sb.Length = 0;
                        _sb.AppendLine(" SELECT fiscal_id, Name as FiscalYear, date_from_np, date_to_np  FROM acc_fiscal_year ");
                        // The name is inlined as a literal with single quotes doubled, so a name
                        // such as 80'81 becomes 80''81 in the SQL.
                        _sb.AppendFormat( "\n\t WHERE Name = '{0}'",_dt.Rows[0]["Current_FiscalYear"].ToString().Trim().Replace("'", "''"));
                        DataTable _dtFys = null;
                        // This lookup runs through ElvaRio.Core.Globals.Connection rather than
                        // GlobalResources.Connection.
                        _dtFys = ElvaRio.Core.Globals.Connection.ExecuteDataTable(_sb.ToString());
                        if (_dtFys != null &&_dtFys.Rows != null && _dtFys.Rows.Count > 0)
                            _currentFiscalYear = new ElvaRio.Date.FiscalYear(_dtFys.Rows[0]["date_from_np"].ToString(),
                                                                             _dtFys.Rows[0]["date_to_np"].ToString(),
                                                                             Convert.ToInt32(_dtFys.Rows[0]["fiscal_id"].ToString()),
                                                                             _dtFys.Rows[0]["FiscalYear"].ToString());
                        // GlobalResources.CurrentFiscalYear gets the setup name even when the
                        // lookup found no row; _currentFiscalYear is then left as it was.
                        GlobalResources.CurrentFiscalYear = Conversion.ToString(_dt.Rows[0], "Current_FiscalYear");
                    }

                    #endregion
                    #region "Org Setup"
                    Organization_id = Conversion.ToString(_dt.Rows[0], "Organization_id");
                    org_name = Conversion.ToString(_dt.Rows[0], "organization_name");
                    mailing_address = Conversion.ToString(_dt.Rows[0], "mailing_address");
                    address = Conversion.ToString(_dt.Rows[0], "address");
                    // registration_no and reg_key are filled from the same columns as
                    // org_registration_no and org_registration_key below.
                    registration_no = Conversion.ToString(_dt.Rows[0], "org_registration_no");
                    phone = Conversion.ToString(_dt.Rows[0], "phone_no");
                    reg_key= Conversion.ToString(_dt.Rows[0], "org_registration_key");
                    PAN_NO = Conversion.ToString(_dt.Rows[0], "PAN_NO");
                    org_registration_no = Conversion.ToString(_dt.Rows[0], "org_registration_no");
                    org_registration_key = Conversion.ToString(_dt.Rows[0], "org_registration_key");
                    software_operator = Conversion.ToString(_dt.Rows[0], "software_operator");
                    supplier_name = Conversion.ToString(_dt.Rows[0], "supplier_name");
                    supplier_address = Conversion.ToString(_dt.Rows[0], "supplier_address");
                    supplier_email = Conversion.ToString(_dt.Rows[0], "supplier_email");
                    supplier_phone = Conversion.ToString(_dt.Rows[0], "supplier_phone");
                    supplier_officer = Conversion.ToString(_dt.Rows[0], "supplier_officer");
                    Process_KEY = Conversion.ToString(_dt.Rows[0], "process_key");
                    // Decode runs only on a non-blank key, so whitespace-only values are stored
                    // undecoded.
                    if (Process_KEY.Trim().Length > 0)
                        Process_KEY = globalFunctioinCollection.Decode(Process_KEY);
                    #endregion

                    #region "SMS Config"
                    sms_url= Conversion.ToString(_dt.Rows[0], "sms_url");
                    sms_token_key = Conversion.ToString(_dt.Rows[0], "sms_token_key");
                    sms_client_code = Conversion.ToString(_dt.Rows[0], "sms_client_code");
                    sms_days_parms = Conversion.ToString(_dt.Rows[0], "sms_days_parms");
                    #endregion
                }
                else
                {
                    // Reached when the setup query returns null or no rows; the statics keep their
                    // previous values and only a fixed message is logged.
                    LogTrace.WriteErrorLog(GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    "No photo found ");
                }
            }
            catch (Exception error)
            {
                LogTrace.WriteErrorLog(GetType().Name, MethodBase.GetCurrentMethod().Name, error.ToString());
            }
            // Sits after the try/catch, so it runs on success, on an empty result and after a
            // logged exception.
            BusinessLayer.BLL.DbAppSetting.loadData();
        }
        /// <summary>
        /// Binds active members (Status = true) ordered by EnrollNo, with &amp; joining the display
        /// text, so a member Ram with EnrollNo 12 shows as "Ram [12]" while member_id is the
        /// selected value.
        /// </summary>
        public static void MultiComboLoadEmployee(CrudeMultiColumnCombo cboEmpName)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            sb.Length = 0;
            sb.AppendLine(" SELECT member_id, EnrollNo, member_name & ' [' & EnrollNo & ']' as member_name, designation from member Where 1=1 and Status = true  Order by EnrollNo ");
            dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(sb.ToString());
            cboEmpName.DataSource = dt;

            cboEmpName.DisplayMember = "member_name";
            cboEmpName.ValueMember = "member_id";
            cboEmpName.RightAlignGrid = false;
            cboEmpName.MaxListControlWidth = 400;
            cboEmpName.DataGrid.Width = 480;
            cboEmpName.ColumnHeadersVisible = true;
            // Width and header indexes start at 1 and follow the query's column order: member_id
            // and designation get width 0, so only Enroll No. and the combined name are visible.
            cboEmpName.ColumnWidth[1] = 0;
            cboEmpName.ColumnWidth[2] = 111;
            cboEmpName.ColumnWidth[3] = 250;
            cboEmpName.ColumnWidth[4] = 0;
            cboEmpName.ColumnHeader[1] = "Member Id";
            cboEmpName.ColumnHeader[2] = "Enroll No.";
            cboEmpName.ColumnHeader[3] = "Member Name";
            cboEmpName.ColumnHeader[4] = "Designation";
        }
        /// <summary>
        /// Same combo layout, but with every member regardless of Status, no ORDER BY, and EnrollNo
        /// as the selected value.
        /// </summary>
        public static void MultiComboLoadEmployee_Enroll(CrudeMultiColumnCombo cboEmpName)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            sb.Length = 0;
            sb.AppendLine(" SELECT EnrollNo, member_name & ' [' & EnrollNo & ']' as member_name, designation from member   ");
            dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(sb.ToString());
            cboEmpName.DataSource = dt;

            cboEmpName.DisplayMember = "member_name";
            cboEmpName.ValueMember = "EnrollNo";
            cboEmpName.RightAlignGrid = false;
            cboEmpName.MaxListControlWidth = 400;
            cboEmpName.DataGrid.Width = 480;
            cboEmpName.ColumnHeadersVisible = true;
            // Indexes shift down by one because member_id is not selected; designation is again
            // hidden with width 0.
            cboEmpName.ColumnWidth[1] = 111;
            cboEmpName.ColumnWidth[2] = 250;
            cboEmpName.ColumnWidth[3] = 0;
            cboEmpName.ColumnHeader[1] = "Enroll No.";
            cboEmpName.ColumnHeader[2] = "Member Name";
            cboEmpName.ColumnHeader[3] = "Designation";
        }
    }
}
