/*
 * Reads raw punch records for the StartDate–EndDate range, joined with member and device names,
 * for a log listing. The caller sets the date range, optional EmployeeIDs and the verify-mode
 * flags, then calls GetRawLogReportDatas. That method turns the flags into a VerifyMode filter and
 * returns the query result ordered by punch time, without further shaping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ElvaRio.Core;
using ElvaRio.NepaliDate;

namespace Attendance.Reports.ReportClasses
{
    public class CRawLogReport
    {


        string _employeeIDs;
        DateTime _startDate;
        DateTime _endDate;
        /// <summary>
        /// Selection flags read by GetRawLogReportDatas; when IsAll is true the others are ignored
        /// and no VerifyMode filter is added.
        /// </summary>
        bool _isAll, _isByFinger, _isByCard, _isByPassword, _isByEmulation;

        public string EmployeeIDs
        {
            get
            {
                return _employeeIDs;
            }
            set
            {
                _employeeIDs = value;
            }
        }
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }
        public bool IsAll
        {
            get
            {
                return _isAll;
            }
            set
            {
                _isAll = value;
            }
        }

        public bool IsByFinger
        {
            get
            {
                return _isByFinger;
            }
            set
            {
                _isByFinger = value;
            }
        }
        public bool IsByCard
        {
            get
            {
                return _isByCard;
            }
            set
            {
                _isByCard = value;
            }
        }
        public bool IsByPassword
        {
            get
            {
                return _isByPassword;
            }
            set
            {
                _isByPassword = value;
            }
        }
        public bool IsByEmulation
        {
            get
            {
                return _isByEmulation;
            }
            set
            {
                _isByEmulation = value;
            }
        }

        public ListView _SelectEmpid = new ListView();

        /// <summary>
        /// Keeps only tokens that parse as a long after trimming spaces and quotes; quoted tokens
        /// keep their quotes, so " 3,'15',x" becomes "3,'15'". Null yields an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (ids == null)
                return string.Empty;

            List<string> safeIds = new List<string>();
            foreach (string part in ids.Split(','))
            {
                string token = part.Trim();
                long id;
                if (long.TryParse(token.Trim('\''), out id))
                {
                    if (token.StartsWith("'"))
                        safeIds.Add("'" + id.ToString() + "'");
                    else
                        safeIds.Add(id.ToString());
                }
            }
            return string.Join(",", safeIds);
        }


        public DataTable GetRawLogReportDatas()
        {


            StringBuilder modeSb = new StringBuilder();
            modeSb.Length = 0;
            if (IsAll)
            {
                modeSb.Append("0,1,2,3,4,10");
            }
            else
            {
                // Each chosen mode adds a leading comma and the first comma is then removed, so
                // finger plus password gives ",1,3" and then "1,3".
                if (IsByFinger)
                    modeSb.Append(",1");
                if (IsByCard)
                    modeSb.Append(",2");
                if (IsByPassword)
                    modeSb.Append(",3");
                if (IsByEmulation)
                    modeSb.Append(",4");
                if (modeSb.Length > 0)
                    modeSb.Remove(0, 1);
            }


            StringBuilder sqlRead = new StringBuilder();

            sqlRead.Length = 0;
            sqlRead.Length = 0;
            // Without an employee filter, punches with no matching member or device still appear
            // with empty names, since both joins are LEFT joins; Source is always an empty string,
            // and only the date part of StartDate and EndDate is used.
            sqlRead.AppendFormat(
                @" 
                 select e.member_id, L.ID, e.member_name as member_name, l.EnrollNo,
                e.designation,  l.EnrollTime, l.EnrollDate, l.EnrollDate_bs,
                '' as Source,
            dd.name as device_name, l.isAdjust, l.Remarks, l.InoutMode
            from (( tblAttendanceLog as l
                 Left join member e on l.EnrollNo = e.EnrollNo )
                left join Device dd on dd.deviceId = l.deviceId )
         WHERE 1 = 1 
             AND l.EnrollDate BETWEEN #"+ Convert.ToDateTime(StartDate).ToString("yyyy-MM-dd") + "# AND #"+ Convert.ToDateTime(EndDate).ToString("yyyy-MM-dd") + "# ");

            if (EmployeeIDs != null)
            {
                if (EmployeeIDs.Trim().Length > 0)
                {
                    // A trimmed value of exactly one character, such as "7", uses equality; a
                    // longer list or a quoted id uses IN.
                    if(EmployeeIDs.Trim().Length ==1)
                        sqlRead.AppendFormat(" AND e.member_id = {0} ", ToIdList(EmployeeIDs));
                    else
                        sqlRead.AppendFormat(" AND e.member_id IN ({0})",  ToIdList(EmployeeIDs));
                }
            }
            
            if (!IsAll)
                sqlRead.AppendFormat(" and l.VerifyMode IN ({0})", modeSb.ToString());



            sqlRead.Append(
                @"  order by  l.EnrollTime Asc ");

            var dt = Globals.Connection.ExecuteDataTable(sqlRead.ToString());
            return dt;
            

        }




    }
}
