/*
 * Builds attendance report tables from punch records. Each public report method first queries
 * active members and their punches for the StartDate–EndDate range. It then walks every member and
 * every day to produce one output row per member-day, or a single total row for the summary. Set
 * Employees, StartDate and EndDate before calling; ToIdList reduces Employees to numeric tokens
 * before it goes into SQL. The pairing methods turn time-ordered punches into in and out minutes
 * and keep running totals. The IN_OUT methods match sign-ins to sign-outs by InoutMode into
 * CustomAttLog, holding pending sign-ins in a log object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using ElvaRio.Core;
using ElvaRio.NepaliDate;
using Attendance.BLL;

namespace Attendance.Reports.ReportClasses
{
    public class CInOutSummaryReport
    {
        public double TOutTime
        {
            get
            {
                return tOutTime;
            }
            set { tOutTime = value; }
        }

        public double TIntime
        {
            get
            {
                return tIntime;
            }
            set { tIntime = value; }
        }

        /// <summary>
        /// Per-day accumulators behind TIntime and TOutTime, in minutes, reset to 0 at the start of
        /// every day iteration in the pairing methods.
        /// </summary>
        private double tIntime = 0.0;
        private double tOutTime = 0.0;
        /// <summary>
        /// Running totals in minutes over every member and day of the latest call, reset at the
        /// start of each report method; for example two days of 420 and 300 in-minutes leave
        /// totalIntime at 720.
        /// </summary>
        public double totalIntime = 0.0;
        public double totalOutTime = 0.0;

        DateTime _startDate;
        DateTime _endDate;


        public CInOutSummaryReport()
        { }
        /// <summary>
        /// The getter drops the time of day by formatting to the current culture's short date and
        /// parsing it back, so a value set to 5 March 14:30 reads as 5 March 00:00 and the day
        /// loops step over whole days.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return Convert.ToDateTime(_startDate.ToShortDateString());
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
                return Convert.ToDateTime(_endDate.ToShortDateString());
            }
            set
            {
                _endDate = value;
            }
        }

        /// <summary>
        /// Comma-separated member ids, optionally single-quoted; null or blank text means the
        /// queries get no member filter at all.
        /// </summary>
        string _employees;
        public string Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                _employees = value;
            }
        }

        /// <summary>
        /// Rebuilds the id list, keeping only tokens that parse as a long after trimming spaces and
        /// single quotes; a token that began with a quote gets quotes back. For example " 12, '7',
        /// abc" becomes "12,'7'" and "007" becomes "7". Null gives an empty string, as does a list
        /// where every token is dropped.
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

        /// <summary>
        /// Produces one row per active member per day, with in and out minutes derived by pairing
        /// that day's punches in time order. When isDetails is true rsLog receives the raw punch
        /// table; otherwise the caller's rsLog is left as it was.
        /// </summary>
        public DataTable GetReportDataTable(bool isDetails, ref DataTable rsLog)
        {
            // Reset here so the totals describe this call only and do not add onto an earlier
            // report.
            totalIntime = 0.0;totalOutTime = 0.0;
            DataTable tblData = BuildTable();
            DataTable tblEmployees = new DataTable();
            DataTable tblAttendanceLog = new DataTable();

            DataRow[] dataRows;
            StringBuilder sqlQuery = new StringBuilder();

            sqlQuery.Length = 0;
            // Active members only, ordered by enrollno; DepartmentName is selected as an empty
            // string so the row copy below always finds that column.
            sqlQuery.AppendFormat(
            @"	
                SELECT e.*, '' as DepartmentName from member e
Where 1 = 1 and e.status = true ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n AND e.member_id in ({0})", ToIdList(Employees));

            sqlQuery.AppendFormat(" ORDER BY e.enrollno ");
            tblEmployees = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            /// attendance by employee by date

            sqlQuery.Length = 0; 

            // Punches are joined to members by EnrollNo, and the is-not-null test drops punches
            // whose EnrollNo matches no member.
            sqlQuery.AppendFormat(
@" 
                SELECT 
                e.member_id as member_id, 
AL.EnrollNo as EnrollNo, 
Al.EnrollDate_bs as EnrollDate_bs, 
Al.EnrollDate as EnrollDate,  
AL.EnrollTime as EnrollTime ,e.*
             FROM  ( tblAttendanceLog AS AL
                LEFT JOIN member e ON AL.EnrollNo = e.EnrollNo  )
                where 1 = 1  and e.member_id is not null ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n and e.member_id in ({0}) ", ToIdList(Employees));

            // Dates go in as #yyyy-MM-dd# literals on EnrollDate, and the ORDER BY on EnrollTime
            // supplies the time order that the pairing loop depends on.
            sqlQuery.AppendFormat("\n and AL.EnrollDate BETWEEN #{0}# AND #{1}# ", StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"));
            sqlQuery.Append("\n ORDER BY AL.EnrollTime ASC");


            tblAttendanceLog = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            if (isDetails)
                rsLog = tblAttendanceLog;

            StringBuilder filterExpression = new StringBuilder();
            String varDay = string.Empty;
            DateTime PreviousTime = new DateTime();
            DateTime CurrentTime = new DateTime();
            TimeSpan WorkHours;



            // Every member gets a row for every day in the range even with no punches; such rows
            // keep InTime and OutTime empty.
            foreach (DataRow empRow in tblEmployees.Rows)
            {

                for (DateTime LoopDate = StartDate; LoopDate <= EndDate; LoopDate = LoopDate.AddDays(1))
                {
                    varDay = string.Empty;
                    TIntime = 0.0;
                    TOutTime = 0.0;

                    varDay = LoopDate.ToShortDateString();

                    DataRow newRow = tblData.NewRow();
                    newRow["member_id"] = empRow["member_id"].ToString();
                    // Shown as the member name followed by the enroll number in square brackets.
                    newRow["EmpName"] = empRow["member_Name"].ToString()+"["+ empRow["enrollno"].ToString()+"]";
                    newRow["EmployeeCompanyId"] = empRow["member_id"].ToString();
                    newRow["Designation"] = empRow["Designation"].ToString();
                    newRow["DepartmentName"] = empRow["DepartmentName"].ToString();
                    newRow["EnrollDate_bs"] = DateConvertor.GetNepaliDate(LoopDate);
                    newRow["DutyDay"] = LoopDate.ToShortDateString();



                    filterExpression.Length = 0;

                    // Picks this member's punches whose EnrollTime lies within the loop day,
                    // midnight to 23:59:59, using strings built from the current culture's short
                    // date.
                    filterExpression.AppendFormat(@"member_id='{0}' AND ", empRow["member_id"].ToString());

                    filterExpression.AppendFormat(@"EnrollTime >= '{0}' AND EnrollTime <= '{1}'",
                        (varDay + " 12:00:00 AM"), (varDay + " 11:59:59 PM"));

                    dataRows =
                        tblAttendanceLog.Select(filterExpression.ToString());

                    int totalRows = 0;
                    totalRows = dataRows.Length;

                    // Punches alternate in and out: at an odd index the gap since the previous
                    // punch counts as in-time, at an even index as out-time, and the first punch
                    // only sets the start. For 09:00, 12:00, 13:00, 17:00 this gives in 180 + 240
                    // = 420 minutes and out 60 minutes. A gap under two minutes is not added but
                    // still uses its index, so later punches keep their parity.
                    for (int i = 0; i < totalRows; i++)
                    {
                        CurrentTime = Convert.ToDateTime(dataRows[i]["EnrollTime"]);

                        if (i != 0)
                        {
                            switch (i % 2)
                            {
                                case 1:
                                    WorkHours = CurrentTime - PreviousTime;
                                    if (WorkHours.TotalMinutes >= 2)
                                    {
                                        TIntime += WorkHours.TotalMinutes;
                                        totalIntime += WorkHours.TotalMinutes;
                                        // InTime shows the rounded running day total through
                                        // GetHoursFormat, while the total column keeps the
                                        // unrounded minutes; the lower-case name still reaches
                                        // InTime_Total because DataRow lookup ignores case when
                                        // only one column matches.
                                        newRow["InTime"] = GlobalResources.GetHoursFormat(Math.Round(TIntime, 0).ToString());
                                        newRow["InTime_total"] = TIntime.ToString();
                                    }
                                    PreviousTime = CurrentTime;

                                    break;

                                case 0:
                                    WorkHours = CurrentTime - PreviousTime;
                                    if (WorkHours.TotalMinutes >= 2)
                                    {
                                        TOutTime += WorkHours.TotalMinutes;
                                        totalOutTime += WorkHours.TotalMinutes;
                                        newRow["OutTime"] = GlobalResources.GetHoursFormat(Math.Round(TOutTime, 0).ToString(""));
                                        newRow["OutTime_total"] = TOutTime.ToString();
                                    }
                                    else
                                    {
                                        // For a short out-gap both out columns of this row are set
                                        // to 0 and PreviousTime moves on; continue skips the
                                        // end-of-loop assignment, which would store the same
                                        // value.
                                        newRow["OutTime"] = 0;
                                        newRow["OutTime_total"] = 0;
                                        PreviousTime = CurrentTime;
                                        continue;
                                    }
                                    break;
                            }
                        }
                        // Reached for the first punch and after each counted gap, so every gap is
                        // measured from the punch just before it.
                        PreviousTime = CurrentTime;
                    }
                    tblData.Rows.Add(newRow);
                }


            }

            return tblData;


        }


        /// <summary>
        /// Produces a single row for the whole range: each day's punches of all listed employees
        /// are filtered together and paired as one time-ordered sequence, and the row holds the
        /// grand totals. This method reads the Employee table and EmployeeId column, unlike the
        /// member and member_id used elsewhere in this class.
        /// </summary>
        public DataTable Get_Summary_ReportDataTable()
        {
            totalIntime = 0.0; totalOutTime = 0.0;
            DataTable tblData = BuildTable();
            DataTable tblEmployees = new DataTable();
            DataTable tblAttendanceLog = new DataTable();

            DataRow[] dataRows;
            StringBuilder sqlQuery = new StringBuilder();
            /// attendance by employee by date

            sqlQuery.Length = 0;
            sqlQuery.AppendFormat(
                @" 
                SELECT 
                e.EmployeeId, AL.EnrollNo, Al.EnrollDate_bs, Al.EnrollDate,  AL.EnrollTime ,e.*
             FROM  tblAttendanceLog AS AL
                LEFT JOIN Employee e ON AL.EnrollNo = e.EnrollNo  
                where 1 = 1  and e.EmployeeId is not null ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n and e.EmployeeId in ({0}) ", ToIdList(Employees));

            sqlQuery.AppendFormat("\n and AL.EnrollDate BETWEEN #{0}# AND #{1}# ", StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"));
            sqlQuery.Append("\n ORDER BY AL.EnrollTime ASC");


            tblAttendanceLog = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            StringBuilder filterExpression = new StringBuilder();
            // Computed once and reused in every day filter; when it is empty the filter uses only
            // the day's time window.
            string employeeIds = ToIdList(Employees);
            String varDay = string.Empty;
            DateTime PreviousTime = new DateTime();
            DateTime CurrentTime = new DateTime();
            TimeSpan WorkHours;

            // The single output row carries StartDate's dates as its labels.
            DataRow newRow = tblData.NewRow();
            newRow["EnrollDate_bs"] = DateConvertor.GetNepaliDate(StartDate);
            newRow["DutyDay"] = StartDate.ToShortDateString();

            for (DateTime LoopDate = StartDate; LoopDate <= EndDate; LoopDate = LoopDate.AddDays(1))
            {
                varDay = string.Empty;
                TIntime = 0.0;
                TOutTime = 0.0;

                varDay = LoopDate.ToShortDateString();

                filterExpression.Length = 0;

                if (employeeIds.Length > 0)
                    filterExpression.AppendFormat(@"EmployeeId IN ({0}) AND ", employeeIds);

                filterExpression.AppendFormat(@"EnrollTime >= '{0}' AND EnrollTime <= '{1}'",
                    (varDay + " 12:00:00 AM"), (varDay + " 11:59:59 PM"));

                dataRows =
                    tblAttendanceLog.Select(filterExpression.ToString());

                int totalRows = 0;
                totalRows = dataRows.Length;
                // Same odd and even pairing as GetReportDataTable, but only the grand totals feed
                // the row; TIntime and TOutTime are reset each day and never written to it.
                for (int i = 0; i < totalRows; i++)
                {

                    CurrentTime = Convert.ToDateTime(dataRows[i]["EnrollTime"]);

                    if (i != 0)
                    {
                        switch (i % 2)
                        {
                            case 1:
                                WorkHours = CurrentTime - PreviousTime;
                                if (WorkHours.TotalMinutes >= 2)
                                {
                                    TIntime += WorkHours.TotalMinutes;
                                    totalIntime += WorkHours.TotalMinutes;
                                }
                                PreviousTime = CurrentTime;

                                break;

                            case 0:
                                WorkHours = CurrentTime - PreviousTime;
                                if (WorkHours.TotalMinutes >= 2)
                                {
                                    TOutTime += WorkHours.TotalMinutes;
                                    totalOutTime += WorkHours.TotalMinutes;
                                }
                                else
                                {
                                    PreviousTime = CurrentTime;
                                    continue;
                                }
                                break;
                        }
                    }
                    PreviousTime = CurrentTime;
                }

            }

            // Totals are rounded to whole minutes before formatting; for example 419.6 in-minutes
            // becomes 420.
            newRow["InTime"] = GlobalResources.GetHoursFormat(Math.Round(totalIntime, 0).ToString());
            newRow["OutTime"] = GlobalResources.GetHoursFormat(Math.Round(totalOutTime, 0).ToString(""));
            tblData.Rows.Add(newRow);
            return tblData;


        }

        /// <summary>
        /// Column layout used by GetReportDataTable and the summary; every column is added by name
        /// only, so values are stored as strings, including the 0 written for short out-gaps.
        /// </summary>
        private DataTable BuildTable()
        {
            DataTable tblLookupDetails = new DataTable();
            tblLookupDetails.Columns.Add("member_id");
            tblLookupDetails.Columns.Add("EmpName");
            tblLookupDetails.Columns.Add("Designation");
            tblLookupDetails.Columns.Add("DepartmentName");
            tblLookupDetails.Columns.Add("EnrollDate_bs");
            tblLookupDetails.Columns.Add("DutyDay");
            tblLookupDetails.Columns.Add("InTime");
            tblLookupDetails.Columns.Add("OutTime");

            tblLookupDetails.Columns.Add("EmployeeCompanyId");
            tblLookupDetails.Columns.Add("InTime_Total");
            tblLookupDetails.Columns.Add("OutTime_Total");
            return tblLookupDetails;
        }


        /// <summary>
        /// Produces one CustomAttLog row per member per day from device in/out marks: InoutMode 0
        /// punches are sign-ins and InoutMode 1 punches are sign-outs. A row holds the first usable
        /// sign-in, the first unrecorded sign-out of the day and the minutes between them.
        /// </summary>
        public DataTable GetReportDataTable_IN_OUT_MOde(bool isDetails, string dep_id)
        {
            totalIntime = 0d;
            totalOutTime = 0d;
            // A new table replaces CustomAttLog on every call and the same table is returned, so
            // the property and the return value agree afterwards.
            CustomAttLog = new DataTable();
            CustomAttLog.Columns.Add("name");
            CustomAttLog.Columns.Add("post");
            CustomAttLog.Columns.Add("dep");
            CustomAttLog.Columns.Add("EnrollNo");
            CustomAttLog.Columns.Add("EnrollDay");
            CustomAttLog.Columns.Add("SignIn");
            CustomAttLog.Columns.Add("SignOut");
            CustomAttLog.Columns.Add("duration");
            CustomAttLog.Columns.Add("Remarks");

            DataTable tblData = BuildTable();
            DataTable tblEmployees = new DataTable();
            DataTable tblAttendanceLog = new DataTable();

            DataRow[] dataRows = null;
            StringBuilder sqlQuery = new StringBuilder();

            sqlQuery.Length = 0;
            sqlQuery.AppendFormat(
            @"	
                SELECT e.*, '' as DepartmentName from member e
             
              Where 1 = 1 and e.status = true ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n AND e.member_id in ({0})", ToIdList(Employees));

            sqlQuery.AppendFormat(" order by e.EnrollNo ");
            tblEmployees = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            /// attendance by employee by date

            sqlQuery.Length = 0;

            sqlQuery.AppendFormat(
@" 
  SELECT 
  e.member_id, AL.EnrollNo as EnrollNo, 
Al.EnrollDate_bs as EnrollDate_bs, 
Al.EnrollDate as EnrollDate,  
AL.EnrollTime as EnrollTime ,
AL.VerifyMode as VerifyMode,  
AL.InoutMode  as InoutMode 
,e.*
FROM tblAttendanceLog AS AL
    LEFT JOIN member e ON AL.EnrollNo = e.EnrollNo  
    where 1 = 1  and e.member_Id is not null ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n and e.member_Id in ({0}) ", ToIdList(Employees));

            sqlQuery.AppendFormat("\n and AL.EnrollDate BETWEEN #{0}# AND #{1}# ", StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"));
            sqlQuery.Append("\n ORDER BY e.member_Id, AL.EnrollNo, AL.EnrollTime ASC");


            tblAttendanceLog = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            StringBuilder filterExpression = new StringBuilder();
            DateTime RangeFrom, RangeTill;
            RangeFrom = StartDate.Date;
            RangeTill = EndDate.Date;


            DataRow dt = null;

            Dictionary<int, log> mydata = new Dictionary<int, log>();
            log singData = new log();
            // singData is recreated per member and after each recorded sign-out, so a sign-in with
            // no sign-out on its day stays pending into later days of the same member; meanwhile
            // further sign-ins are not written and the next sign-out is measured from that pending
            // one.
            foreach (DataRow row in tblEmployees.Rows)
            {
                mydata = new Dictionary<int, log>();
                singData = new log();
                // for loop to fecth each dates


                RangeFrom = StartDate.Date;
                RangeTill = EndDate.Date;

                for (; RangeFrom.Date <= RangeTill.Date; RangeFrom = RangeFrom.AddDays(1))
                {
                    dt = CustomAttLog.NewRow();
                    dt["name"] = row["member_Name"].ToString() + "[" + row["enrollno"].ToString() + "]";
                    dt["post"] = row["Designation"].ToString();
                    dt["dep"] = row["DepartmentName"].ToString();
                    dt["EnrollNo"] = row["EnrollNo"].ToString();
                    dt["EnrollDay"] = RangeFrom.ToString("MM/dd/yyyy");

                    DateTime _tempSingIn = new DateTime();
                    DateTime singOut = new DateTime();
                    DataRow[] cards = null;

                    // Selects this member's sign-ins and sign-outs for the loop day by EnrollNo
                    // and an MM/dd/yyyy EnrollDate string, each sorted by EnrollTime.
                    DataRow[] singInData = tblAttendanceLog.Select("InoutMode=0 and EnrollNo = " + row["EnrollNo"].ToString() + " and EnrollDate = '" + RangeFrom.ToString("MM/dd/yyyy") + "'", "EnrollTime Asc");
                    DataRow[] singOutData = tblAttendanceLog.Select("InoutMode=1 and EnrollNo = " + row["EnrollNo"].ToString() + " and EnrollDate = '" + RangeFrom.ToString("MM/dd/yyyy") + "' ", "EnrollTime Asc");

                    #region Sing In
                    for (int i = 0; i < singInData.Length; i++)
                    {
                        try
                        {
                            // If EnrollTime does not convert to a date, the punch falls back to
                            // the EnrollDate value.
                            _tempSingIn = Convert.ToDateTime(singInData[i]["EnrollTime"].ToString());
                        }
                        catch
                        {
                            _tempSingIn = Convert.ToDateTime(singInData[i]["EnrollDate"].ToString());
                        }
                        // A sign-in already written as SignIn on an earlier row of this member is
                        // skipped, and a new one is stored only while no sign-in is pending.
                        cards = CustomAttLog.Select(string.Format("SignIn='" + _tempSingIn.ToString("MM/dd/yyyy hh:mm:ss tt") + "' and EnrollNo ='" + row["EnrollNo"].ToString() + "' "));
                        if (cards != null)
                            if (cards.Length == 0)
                            {
                                if (singData.singIn == null)
                                {
                                    dt["SignIn"] = _tempSingIn.ToString("MM/dd/yyyy hh:mm:ss tt");
                                    singData.singIn = _tempSingIn;
                                }

                            }
                    }
                    #endregion
                    #region Sing Out
                    for (int i = 0; i < singOutData.Length; i++)
                    {
                        try
                        {
                            singOut = Convert.ToDateTime(singOutData[i]["EnrollTime"].ToString());
                        }
                        catch
                        {
                            singOut = Convert.ToDateTime(singOutData[i]["EnrollDate"].ToString());
                        }
                        cards = CustomAttLog.Select(string.Format("SignOut='" + singOut.ToString("MM/dd/yyyy hh:mm:ss tt") + "' and EnrollNo ='" + row["EnrollNo"].ToString() + "' "));
                        if (cards != null)
                            if (cards.Length == 0)
                            {
                                dt["SignOut"] = singOut.ToString("MM/dd/yyyy hh:mm:ss tt");
                                TimeSpan spend = new TimeSpan();
                                // With no pending sign-in the duration stays at zero minutes;
                                // otherwise it is sign-out minus pending sign-in, for example
                                // 09:00 to 17:30 gives 510.
                                if (singData != null && singData.singIn.HasValue)
                                    spend = singOut - singData.singIn.Value;

                                dt["duration"] = spend.TotalMinutes;

                                singData = new log();
                                // Only the first unrecorded sign-out of the day is used, and
                                // clearing the pending state lets the next pair start fresh.
                                break;

                            }
                    }
                    #endregion
                    // The row is added for every day, so days without punches still appear with
                    // empty times.
                    if (dt != null) CustomAttLog.Rows.Add(dt);
                }
            }


            return CustomAttLog;


        }
        /// <summary>
        /// Holds the table built by the most recent IN_OUT call; before any call it is an empty
        /// table with no columns.
        /// </summary>
        private System.Data.DataTable _CustomAttLog = new DataTable();
        public DataTable CustomAttLog
        {
            get { return _CustomAttLog; }
            set { _CustomAttLog = value; }
        }
        /// <summary>
        /// Works like GetReportDataTable_IN_OUT_MOde, but splits a day into several rows when more
        /// than one sign-in is seen. Extra sign-ins go to SignIn1, and after a sign-out is matched
        /// the day is processed again to pair the remaining punches. The dep column is always blank
        /// here.
        /// </summary>
        public DataTable Multi_GetReportDataTable_IN_OUT_MOde(bool isDetails, string dep_id)
        {
            totalIntime = 0d;
            totalOutTime = 0d;
            CustomAttLog = new DataTable();
            CustomAttLog.Columns.Add("name");
            CustomAttLog.Columns.Add("post");
            CustomAttLog.Columns.Add("dep");
            CustomAttLog.Columns.Add("EnrollNo");
            CustomAttLog.Columns.Add("EnrollDay");
            CustomAttLog.Columns.Add("SignIn");
            CustomAttLog.Columns.Add("SignOut");
            CustomAttLog.Columns.Add("duration");
            CustomAttLog.Columns.Add("Remarks");
            CustomAttLog.Columns.Add("SignIn1");
            CustomAttLog.Columns.Add("SignOut1");
            CustomAttLog.Columns.Add("duration1");

            DataTable tblData = BuildTable();
            DataTable tblEmployees = new DataTable();
            DataTable tblAttendanceLog = new DataTable();

            DataRow[] dataRows = null;
            StringBuilder sqlQuery = new StringBuilder();

            sqlQuery.Length = 0;
            sqlQuery.AppendFormat(
            @"	SELECT e.*, '' as DepartmentName from member e
              Where 1 = 1 and e.status = true ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n AND e.member_id in ({0})", ToIdList(Employees));

            sqlQuery.AppendFormat(" ORDER BY  e.EnrollNo  ");
            tblEmployees = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            /// attendance by employee by date

            sqlQuery.Length = 0;

            sqlQuery.AppendFormat(
@" SELECT 
  e.member_id as member_id, 
AL.EnrollNo as EnrollNo, 
Al.EnrollDate_bs as EnrollDate_bs, 
Al.EnrollDate as EnrollDate,  
AL.EnrollTime as EnrollTime,
AL.VerifyMode as VerifyMode,  
AL.InoutMode as InoutMode,
e.*
FROM ( tblAttendanceLog AS AL
    LEFT JOIN member e ON AL.EnrollNo = e.EnrollNo  )
    where 1 = 1  and e.member_id is not null ");


            if (Employees != null)
                if (Employees.Trim().Length > 0)
                    sqlQuery.AppendFormat("\n and e.member_id in ({0}) ", ToIdList(Employees));

            sqlQuery.AppendFormat("\n and AL.EnrollDate BETWEEN #{0}# AND #{1}# ", StartDate.ToString("yyyy-MM-dd"), EndDate.ToString("yyyy-MM-dd"));
            sqlQuery.Append("\n ORDER BY e.member_id, AL.EnrollNo, AL.EnrollTime ASC");


            tblAttendanceLog = Globals.Connection.ExecuteDataTable(sqlQuery.ToString());

            StringBuilder filterExpression = new StringBuilder();
            DateTime RangeFrom, RangeTill;
            RangeFrom = StartDate.Date;
            RangeTill = EndDate.Date;


            DataRow dt = null;

            Dictionary<int, log> mydata = new Dictionary<int, log>();
            log singData = new log();
            foreach (DataRow row in tblEmployees.Rows)
            {
                mydata = new Dictionary<int, log>();
                singData = new log();
                // for loop to fecth each dates


                RangeFrom = StartDate.Date;
                RangeTill = EndDate.Date;

                for (; RangeFrom.Date <= RangeTill.Date; RangeFrom = RangeFrom.AddDays(1))
                {
                    // Each pass builds one row. With sign-ins 09:00, 13:00 and sign-outs 12:00,
                    // 17:00, pass one writes SignIn 09:00, SignIn1 13:00, SignOut 12:00 and
                    // duration 180, adds the row and repeats. Pass two skips 09:00 and 12:00 as
                    // already recorded, writes SignIn 13:00, SignOut 17:00 and duration 240, then
                    // ends.
                    bool repeatDay;
                    do
                    {
                        repeatDay = false;
                        dt = CustomAttLog.NewRow();
                        dt["name"] = row["member_Name"].ToString() + "[" + row["enrollno"].ToString() + "]";
                        dt["post"] = row["Designation"].ToString();
                        dt["dep"] = "";
                        dt["EnrollNo"] = row["EnrollNo"].ToString();
                        dt["EnrollDay"] = RangeFrom.ToString("MM/dd/yyyy");

                        DateTime _tempSingIn = new DateTime();
                        DateTime singOut = new DateTime();
                        DataRow[] cards = null;

                        DataRow[] singInData = tblAttendanceLog.Select("InoutMode=0 and EnrollNo = " + row["EnrollNo"].ToString() + " and EnrollDate = '" + RangeFrom.ToString("MM/dd/yyyy") + "'", "EnrollTime Asc");
                        DataRow[] singOutData = tblAttendanceLog.Select("InoutMode=1 and EnrollNo = " + row["EnrollNo"].ToString() + " and EnrollDate = '" + RangeFrom.ToString("MM/dd/yyyy") + "' ", "EnrollTime Asc");

                        #region Sing In
                        for (int i = 0; i < singInData.Length; i++)
                        {
                            try
                            {
                                _tempSingIn = Convert.ToDateTime(singInData[i]["EnrollTime"].ToString());
                            }
                            catch
                            {
                                _tempSingIn = Convert.ToDateTime(singInData[i]["EnrollDate"].ToString());
                            }
                            string _filter = string.Format("SignIn='" + _tempSingIn.ToString("MM/dd/yyyy hh:mm:ss tt") + "' and EnrollNo='" + row["EnrollNo"].ToString() + "' ");
                            cards = CustomAttLog.Select(_filter);
                            if (cards != null)
                                if (cards.Length == 0)
                                {
                                    // The first sign-in fills SignIn; every later one not yet in a
                                    // SignIn column overwrites SignIn1, so SignIn1 ends with the
                                    // last of them.
                                    if (singData.singIn == null)
                                    {
                                        dt["SignIn"] = _tempSingIn.ToString("MM/dd/yyyy hh:mm:ss tt");
                                        singData.singIn = _tempSingIn;
                                    }
                                    else
                                    {
                                        dt["SignIn1"] = _tempSingIn.ToString("MM/dd/yyyy hh:mm:ss tt");
                                        singData.singIn_1 = _tempSingIn;
                                    }


                                }
                        }
                        #endregion
                        #region Sing Out
                        for (int i = 0; i < singOutData.Length; i++)
                        {
                            try
                            {
                                singOut = Convert.ToDateTime(singOutData[i]["EnrollTime"].ToString());
                            }
                            catch
                            {
                                singOut = Convert.ToDateTime(singOutData[i]["EnrollDate"].ToString());
                            }
                            string _filter = string.Format("SignOut='" + singOut.ToString("MM/dd/yyyy hh:mm:ss tt") + "' and EnrollNo='" + row["EnrollNo"].ToString() + "' ");
                            cards = CustomAttLog.Select(_filter);
                            if (cards != null)
                                if (cards.Length == 0)
                                {
                                    dt["SignOut"] = singOut.ToString("MM/dd/yyyy hh:mm:ss tt");
                                    TimeSpan spend = new TimeSpan();
                                    if (singData != null && singData.singIn != null)
                                        spend = singOut - singData.singIn.Value;

                                    dt["duration"] = spend.TotalMinutes;
                                    // A second sign-in means more pairs may remain, so the row is
                                    // added here and the day repeats; each repeat follows a newly
                                    // recorded sign-out, so the passes for a day are bounded by
                                    // its sign-out count.
                                    if (singData.singIn_1 != null)
                                    {
                                        singData.singIn = null;
                                        singData.singOut = null;
                                        singData.singIn_1 = null;
                                        if (dt != null) CustomAttLog.Rows.Add(dt);
                                        repeatDay = true;
                                        break;
                                    }
                                    else
                                    {
                                        singData = new log();
                                        break;
                                    }


                                }
                        }
                        #endregion
                        // continue jumps to the while test, which is true, so the row already
                        // added above is not added a second time.
                        if (repeatDay)
                            continue;

                        if (dt != null)
                        {

                            CustomAttLog.Rows.Add(dt);
                        }
                    }
                    while (repeatDay);


                }
            }


            return CustomAttLog;


        }



    }
    /// <summary>
    /// Pending punch state for one member while the IN_OUT methods walk the days; singIn holds the
    /// open sign-in and singIn_1 a further sign-in seen before its sign-out.
    /// </summary>
    public class log
    {
        public DateTime? singIn { get; set; }
        public DateTime? singOut { get; set; }

        public DateTime? singIn_1 { get; set; }
        public DateTime? singOut_1 { get; set; }

    }
}
