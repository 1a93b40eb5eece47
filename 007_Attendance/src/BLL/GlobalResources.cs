/*
 * Holds process-wide state shared by the attendance code: config connection strings, the database
 * connection, the logged-in user's ID, names, group and role, the administrator flag, the current
 * fiscal year, the photo path and the server-time helper. Every member is static, so a value set
 * at login or start-up is seen by all later readers. The static constructor reads the config and
 * opens an OleDb connection the first time any member is touched. GetHoursFormat turns a count of
 * minutes into an "hh:mm" string.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Configuration;
using ElvaRio.WinForms.Views;
using ElvaRio.Data;
using Attendance.BLL;
using ElvaRio.WinForms;
using ElvaRio.Common;

namespace Attendance.BLL
{
    public static class GlobalResources
    {
        #region Variables
        private static string _connectionString = string.Empty;
        private static string _connectionString_MsAccess = string.Empty;
        
        private static int _loginUserID;
        public static string _LoginUserName = string.Empty;
        private static string _UserFullName;

        private static string _photopath = string.Empty;
        public static string User_Group { get; set; }

        private static string _currentFiscalYear = string.Empty;
        private static DateTime _serverDate;
        /// <summary>
        /// Must be assigned through the GetServerDateTime property before ServerDateTime or
        /// ServerNepaliDate is read, because both dereference it.
        /// </summary>
        private static GetServerDateTime _getServerDateTime;

        private static bool _isAdministrator = false;

        public static string Role_Name { get; set; }

        private static DbAppSetting _dbAppSetting;

        public static bool IsAdministrator
        {
            get { return _isAdministrator; }
            set { _isAdministrator = value; }
        }

        public static GetServerDateTime GetServerDateTime
        {
            get { return GlobalResources._getServerDateTime; }
            set { GlobalResources._getServerDateTime = value; }
        }

        public static DateTime ServerDateTime
        {
            // Returns the value stored by the helper's last GetDateTime call; reading this
            // property does not query the server.
            get { return _getServerDateTime.ServerDateTime; }
        }

        public static DateTime ServerDate
        {
            // Stored apart from the helper's value; nothing here keeps the two in step.
            get { return _serverDate; }
            set { _serverDate = value; }
        }

        public static ElvaRio.NepaliDate.NepaliDate ServerNepaliDate
        {
            get { return _getServerDateTime.NepaliDate; }
        }

        public static DbAppSetting DbAppSetting
        {
            get { return _dbAppSetting; }
            set { _dbAppSetting = value; }
        }
        #endregion
        #region properties


        public static string CurrentFiscalYear
        {
            get { return _currentFiscalYear; }
            set { _currentFiscalYear = value; }
        }

        /// <value>The photopath.</value>
        public static string Photopath
        {
            get { return _photopath; }
            set { _photopath = value; }
        }


        /// <summary>
        /// Gets the MS-SQL Database server connection.
        /// </summary>
        /// <value>The connection.</value>

        public static DBConnectionBase Connection
        {
            // Delegates to ElvaRio.WinForms.Globals.Connection. Setting it here also changes the
            // connection used by code that reads Globals directly.
            get { return ElvaRio.WinForms.Globals.Connection; }
            set { ElvaRio.WinForms.Globals.Connection = value; }

        }

        /// <summary>
        /// Gets the MS Access Database connection.
        /// </summary>
        public static string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
        public static string ConnectionString_MsAccess
        {
            get { return _connectionString_MsAccess; }
            set { _connectionString_MsAccess = value; }
        }


        /// <summary>
        /// Gets or sets the login user ID.
        /// </summary>
        /// <value>The login user ID.</value>
        public static int LoginUserID
        {
            get { return _loginUserID; }
            set { _loginUserID = value; }
        }

        /// <summary>
        /// Gets or sets the user full name.
        /// </summary>
        /// <value>The name of the user full.</value>
        public static string UserFullName
        {
            get { return _UserFullName; }
            set { _UserFullName = value; }
        }

        /// <summary>
        /// Gets or sets the login user name.
        /// </summary>
        public static string LoginUserName
        {
            get { return _LoginUserName; }
            set { _LoginUserName = value; }
        }
        #endregion
        #region Static Constructors
        static GlobalResources()
        {
            // Retrieve the connection string from the config file.
            _connectionString = ConfigurationManager.ConnectionStrings["msAccess_db"].ConnectionString;
            // Both connection strings come from the same msAccess_db entry. If that entry or the
            // PhotoPath setting is missing, the lookup yields null and dereferencing it throws
            // here, so the type fails to initialise for every later use.
            _connectionString_MsAccess = ConfigurationManager.ConnectionStrings["msAccess_db"].ConnectionString;
            _photopath = ConfigurationManager.AppSettings["PhotoPath"].ToString();

            sqlConmsaccess = new OleDbConnection(_connectionString_MsAccess);
            // An open failure is shown in a message box instead of being thrown, so the class
            // still initialises, with the connection left closed.
            try
            {
                sqlConmsaccess.Open();
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, MessageBoxButtons.OK);
            }
        }

        #endregion
        private static OleDbConnection sqlConmsaccess = null;

        /// <summary>
        /// Same as the overload below, with the hour and minute outputs discarded.
        /// </summary>
        public static string GetHoursFormat(string mins)
        {
            double Hours = 0;
            double Return_Minutes = 0;
            return GetHoursFormat(mins, ref Hours, ref Return_Minutes);

        }

        public static string GetHoursFormat(string mins, ref double Hours, ref double Return_Minutes)
        {
            // Values below 1 that have no minus sign, such as "0" or "0.5", are returned unchanged
            // instead of being formatted.
            if (ElvaRio.Common.Conversion.ToDecimal(mins) < 1)
            {
                if (!mins.Contains("-")) return mins;
            }

            string time;

            // Example: "135" gives 135 / 60 = 2.25, truncated to 2 and written "02"; 135 % 60 =
            // 15, so the result is "02:15" with Hours 2 and Return_Minutes 15. Hours of 100 or
            // more keep all their digits, so "6000" gives "100:00".
            decimal hours = (ElvaRio.Common.Conversion.ToDecimal(mins) / 60);
            hours = decimal.Truncate(hours);
            time = hours.ToString("00");
            // With negative input, both parts keep the sign: "-75" gives -1 hours and -15 minutes,
            // written "-01:-15".
            decimal minutes = ElvaRio.Common.Conversion.ToDecimal(mins) % 60;
            minutes = decimal.Truncate(minutes);
            Hours = Convert.ToDouble(hours.ToString());
            Return_Minutes = Convert.ToDouble(minutes.ToString());
            return time + ":" + minutes.ToString("00");
        }

    }
}
