/*
 * Holds summary figures as public strings that default to "0", plus a private helper that runs a
 * query and keeps its first row's Balance.
 */
using System;
using System.Data;
using System.Text;

namespace Attendance.BLL
{
    internal class SummaryRepor
    {
        /// <summary>
        /// Holds DateTime's minimum value until assigned.
        /// </summary>
        public DateTime _Cdate = new DateTime();
        public string _CdateString = string.Empty;
        public string _cashInHand = "0";
        public string _cashInBank = "0";
        public string _cashInVault = "0";
        public string _newMembers = "0";
        public string _newMembersOrg = "0";
        public string _deAttendanceitAC = "0";
        public string _loanAC = "0";
        public string _loanCollection = "0";
        public string _instalmentCollection = "0";
        public string _deAttendanceitCollection = "0";
        public string _withdrawCollcetion = "0";
        public string _depMToday = "0";
        public string _depMThisweek = "0";
        public string _depMBC = "0";
        public string _LoanMToday = "0";
        public string _LoanMThisweek = "0";
        public string _LoanMBC = "0";
        private string _returnValue = "0";

        /// <summary>
        /// Stores the first row's Balance column in _returnValue, or "0" when the query returns no
        /// rows. The SQL has to yield a column named Balance, and a DBNull balance becomes an empty
        /// string.
        /// </summary>
        private void LoadValues(string sql)
        {
            var sqlStr = new StringBuilder();

            var result = new DataTable();
            result = GlobalResources.Connection.ExecuteDataTable(sql);
            if (result.Rows.Count > 0)
            {
                _returnValue = result.Rows[0]["Balance"].ToString();
            }
            else
            {
                _returnValue = "0";
            }
        }
    }
}
