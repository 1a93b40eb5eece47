/*
 * Builds the daily attendance report for a date range. It loads active members, their punch logs
 * and their leaves for the range, then for each employee and each day works out duty hours, in and
 * out times, and worked, late, early and overtime minutes, and gives the day a status of Absent,
 * Present, Weekend, Holiday or Leave. Holidays, duty time history, leave types, allowances and
 * weekends are read once in the constructor and filtered in memory for each day. Calculate first
 * deletes the existing report rows for the range, then writes the new rows as batched INSERT ...
 * SELECT ... UNION ALL statements, and when a month end date is given it also rewrites the
 * employee allowance report.
 */
using Attendance.Reports;
using BusinessLayer.BLL;
using BusinessLayer.Model;
using ElvaRio.Core;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Views;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BusinessLayer
{
    public class CalculationAttendance
    {
        /// <summary>
        /// Every query helper and Calculate's per-row step share this builder, and each one clears
        /// it with Length = 0 before use. Calling a helper while a statement is half built here
        /// would wipe that statement.
        /// </summary>
        StringBuilder Sql = new StringBuilder();
        EmployeeAllowanceReportModel EmpAllow_report = new EmployeeAllowanceReportModel();
        IEnumerable<visit_type> visit_Type_List;
        IEnumerable<LeaveModel> LeaveMst_List;
        IEnumerable<EmployeeAllowanceModel> Allowance_List;

        /// <summary>
        /// Weekend rows for all employees, filtered per employee in Calculate, where Weekend_name
        /// is matched against the day's full weekday name.
        /// </summary>
        IEnumerable<WeekendModel> Weekend_List;
        IEnumerable<HolidayModel> holiday_List;
        /// <summary>
        /// getDutyTimeHistory returns these rows newest join date first, and Calculate relies on
        /// that order to pick the assignment in force on a given day.
        /// </summary>
        IEnumerable<Duty_Time_History> DutyTimeHistory;

        public CalculationAttendance()
        {
           
            // The holiday, duty time, leave, allowance and weekend lists are loaded once, so rows
            // added later are not seen by this instance.
            holiday_List = getHoliday(null, null);
            DutyTimeHistory = getDutyTimeHistory();
            LeaveMst_List = getLeaveMaster();
            Allowance_List = getEmployeeAllowance();
            Weekend_List = Globals.Connection.Connection.Query<WeekendModel>(" SELECT * FROM Weekend ");
            
            DbAppSetting.loadData();
        }

        /// <summary>
        /// Returns the LeaveName of the first leave type with this id, or an empty string when none
        /// matches. Only active types are loaded, so a leave that points at an inactive type still
        /// gives a report row, with a blank name.
        /// </summary>
        private string GetLeave_Name(int leave_id)
        {
            IEnumerable<LeaveModel> list = LeaveMst_List.Where(s => s.id == leave_id);
            foreach (var item in list)
            {
                return item.LeaveName;

            }
            return string.Empty;
        }
        private string Get_visit_Name(int office_visit_type_id)
        {
            IEnumerable<visit_type> list = visit_Type_List.Where(s => s.id == office_visit_type_id);
            foreach (var item in list)
            {
                return item.type_name;

            }
            return string.Empty;
        }
        /// <summary>
        /// Same lookup as GetLeave_Name but returns the Symbol; the empty string fallback matters
        /// because Calculate calls Replace on the result when it builds SQL.
        /// </summary>
        private string GetLeave_symbol(int leave_id)
        {
            IEnumerable<LeaveModel> list = LeaveMst_List.Where(s => s.id == leave_id);
            foreach (var item in list)
            {
                return item.Symbol;

            }
            return string.Empty;
        }

        /// <summary>
        /// Returns active members; the 1=1 lets the optional EnrollNo clause begin with and.
        /// EnrollNo must not be null because Trim is called on it, and an empty or blank value
        /// returns every active member.
        /// </summary>
        private IEnumerable<EmployeeModels> getEmployee(string EnrollNo)
        {
            Sql.Length = 0;
            Sql.AppendFormat(" SELECT *  FROM member e Where 1=1 and status=true ");
            if (EnrollNo.Trim().Length > 0)
                Sql.Append(@"
 and EnrollNo = @EnrollNo ");

            return Globals.Connection.Connection.Query<EmployeeModels>(Sql.ToString(), new { EnrollNo });
        }
        /// <summary>
        /// Loads allowance rows for all employees at once; Calculate picks each employee's rows by
        /// employeeId.
        /// </summary>
        private IEnumerable<EmployeeAllowanceModel> getEmployeeAllowance()
        {
            Sql.Length = 0;
            Sql.AppendFormat($" SELECT *  FROM EmployeeAllowance e Where 1=1  ");

            return Globals.Connection.Connection.Query<EmployeeAllowanceModel>(Sql.ToString());
        }
        /// <summary>
        /// Before reading, this rewrites empty exc_day values in duty_history to NULL in the table
        /// itself, so building an instance changes stored data. On any failure the message is shown
        /// and null is returned.
        /// </summary>
        private IEnumerable<Duty_Time_History> getDutyTimeHistory()
        {
            try
            {
                Sql.Length = 0;
                Sql.AppendFormat($" update duty_history set exc_day=null where NULLIF(exc_day,'') = '' ");
                Globals.Connection.ExecuteNonQuery(Sql.ToString());


                // Sorting by joindate_ad descending puts the most recent assignment first, and the
                // first-match loop in Calculate takes that row as the one in force.
                Sql.Length = 0;
                Sql.AppendFormat($@" select id, employeeId, 
                    start_time as start_time,
                    end_time as end_time, 
                    joindate_bs, joindate_ad,
                  exc_start_time, 
                  exc_end_time,
                  NULLIF(exc_day,'') as exc_day  
                from duty_history 
where 1=1  order by joindate_ad desc ");

                return Globals.Connection.Connection.Query<Duty_Time_History>(Sql.ToString());
            }
            catch(Exception ex) { MessageBox.Show(ex.Message); }
            return null;
        }
        private IEnumerable<LeaveModel> getLeaveMaster()
        {
            Sql.Length = 0;
            Sql.AppendFormat($" SELECT *  FROM Leave e Where 1=1 and Active=1 ");
            return Globals.Connection.Connection.Query<LeaveModel>(Sql.ToString());
        }

        private IEnumerable<visit_type> get_visit_type()
        {
            return null;
        }
        /// <summary>
        /// Selects punches whose EnrollDate lies between the two dates, with both ends included as
        /// yyyy-MM-dd strings, optionally for one EnrollNo, which must not be null. The ORDER BY
        /// EnrollTime lets Calculate take the first and last punch of a day as the in and out
        /// times.
        /// </summary>
        private IEnumerable<AttendanceLog> getAttLog(DateTime from, DateTime to, string EnrollNo)
        {
            Sql.Length = 0;
            Sql.AppendFormat(" SELECT *  FROM tblAttendanceLog L" +
                    @"
                    Where 1=1 
                    AND L.EnrollDate >= '" + from.ToString("yyyy-MM-dd") + "' AND L.EnrollDate<='" + to.ToString("yyyy-MM-dd") + "' ");

            if (EnrollNo.Trim().Length > 0)
                Sql.Append(@"
 and EnrollNo = @EnrollNo ");


            Sql.AppendFormat($" ORDER BY EnrollTime");
            return Globals.Connection.Connection.Query<AttendanceLog>(Sql.ToString(), new { EnrollNo });
        }
        /// <summary>
        /// Both date arguments are ignored, and every holiday of the current fiscal year is
        /// returned. dep_id is selected as an empty string rather than read from the table.
        /// </summary>
        private IEnumerable<HolidayModel> getHoliday(DateTime? from, DateTime? to)
        {
            Sql.Length = 0;
            Sql.AppendFormat($@" SELECT id, HolidayName,FiscalYearID,
Date_bs, Gender, 
'' as dep_id,  
Date_ad, Status, is_deleted, updated_datetime
FROM Holiday Where 1=1 and FiscalYearID = '{DbAppSetting.Current_fiscal_id}' ");
            return Globals.Connection.Connection.Query<HolidayModel>(Sql.ToString());
        }
        /// <summary>
        /// Returns only leaves that lie wholly inside the range, with date_from_ad on or after from
        /// and date_to_ad on or before to. A leave that starts before from or ends after to is not
        /// loaded, so its days inside the range are not marked Leave.
        /// </summary>
        private IEnumerable<EmployeeLeaveModel> getleave(DateTime from, DateTime to)
        {
            Sql.Length = 0;
            Sql.AppendFormat(" SELECT * FROM EmployeeLeave " +
                @"wHERE date_from_ad>= '" + from.ToString("yyyy-MM-dd") + "' AND  date_to_ad <= '" + to.ToString("yyyy-MM-dd") + "' ");

            return Globals.Connection.Connection.Query<EmployeeLeaveModel>(Sql.ToString());
        }
        /// <summary>
        /// Regenerates AttendanceReport rows for every day from from to to: for one employee when
        /// EnrollNo is given, or for all active members when it is empty. A non-null
        /// month_last_date also causes EmployeeAllowanceReport to be rewritten, and proBar may be
        /// null. The method shows the elapsed time and returns true when it finishes; an exception
        /// that escapes the per-step handlers goes to the caller.
        /// </summary>
        public bool Calculate(string monthname, DateTime from, DateTime to, CrudeProgressBar proBar, string EnrollNo, DateTime? month_last_date)
        {
            DateTime StartCalTime = DateTime.Now;
            DateTime sDay = from.Date;
            DateTime EndDay = to.Date;
            StringBuilder sqlInsert = new StringBuilder();
            StringBuilder sqlValue = new StringBuilder();
            DateTime dutyIn, dutyOut;
            // Add data
            IEnumerable<AttendanceLog> att_List = getAttLog(from, to, EnrollNo);
            // The logs, leaves and employees are read once per call for the whole range and then
            // filtered in memory by employee and by day.
            IEnumerable<EmployeeLeaveModel> leave_List = getleave(from, to);
            IEnumerable<EmployeeModels> emp_list = getEmployee(EnrollNo);
            AttendanceReportModel model = new AttendanceReportModel();

            List<AttendanceReportModel> item = new List<AttendanceReportModel>();
            TimeSpan ts;
            ts = EndDay - sDay;
            if (proBar != null)
            {
                // The bar is advanced once per employee, before that employee's days are built.
                proBar.Max = emp_list.Count();
                proBar.Max += 1;

                proBar.Start();
            }
            // These checks only show a warning, and the calculation still goes on with the null
            // list.
            if (leave_List == null)
            {
                MessageBox.Show("Leave list Null");
            }
            if (holiday_List == null)
            {
                MessageBox.Show("Holiday list Null");
            }
            if (att_List == null)
            {
                MessageBox.Show("att list Null");
            }
            if (Weekend_List == null)
            {
                MessageBox.Show("weekend list Null");
            }
            // Delet unwanted Attendance Rows
            string empId = "";

            // When one EnrollNo is asked for, its employeeId is looked up in Employee so that the
            // deletes below can be narrowed to that employee. If no row matches, empId stays empty
            // and the deletes cover every employee's rows in the range.
            if (EnrollNo != null && EnrollNo.ToString().Trim().Length > 0)
            {

                Sql.Length = 0;
                Sql.Append(" select employeeId from Employee Where EnrollNo = @EnrollNo ");
                DataTable dt2 = new DataTable();
                using (IDataReader reader = Globals.Connection.Connection.ExecuteReader(Sql.ToString(), new { EnrollNo }))
                    dt2.Load(reader);
                if (dt2.Rows.Count > 0)
                    empId = dt2.Rows[0]["employeeId"].ToString();
            }
            // Existing report rows for the whole range are removed first, so running the same
            // range again replaces its rows instead of adding copies.
            Sql.Length = 0;
            Sql.AppendFormat($@" 
                        DELETE FROM AttendanceReport wHERE 1 =1 and duty_day_ad >= '{sDay.ToString("yyyy-MM-dd")}' and duty_day_ad<='{EndDay.ToString("yyyy-MM-dd")}' ");

            if (empId.Trim().Length > 0)
                Sql.AppendFormat($@"
 and employeeId = '{empId}' ");

            int result = Globals.Connection.ExecuteNonQuery(Sql.ToString());

            // Allowance report rows of the current fiscal year from from through month_last_date
            // are cleared here; new rows are inserted for each employee after that employee's days
            // are built.
            if (month_last_date != null)
            {
                Sql.Length = 0;
                Sql.AppendFormat($@"
            delete from EmployeeAllowanceReport Where FiscalYearID = '{ DbAppSetting.Current_fiscal_id }'
                    and DateFrom >= '{from.ToString("yyyy-MM-dd")}' and DateTo<='{((DateTime)month_last_date).ToString("yyyy-MM-dd")}' ");


                if (empId.Trim().Length > 0)
                    Sql.AppendFormat($@"
 and employeeId = '{empId}' ");
                result = Globals.Connection.ExecuteNonQuery(Sql.ToString());
            }
            
            // The column list is written once and reused for every batch. Each day's values are
            // added to sqlValue as a SELECT in exactly this column order, so adding or moving a
            // column means changing both places.
            sqlInsert.Length = 0;
            sqlInsert.AppendFormat($@" INSERT INTO AttendanceReport (
                employeeId, FiscalYearID, duty_day_ad, duty_day_bs, 
                inTime, outTime, 
                Duty_inTime, Duty_outTime, Status, 
                Remarks, holiday_ID, Holiday_Name, 
                Leave_ID, Leave_Name, Leave_Symbol,
                office_visit_type_id, office_visit_type_name, office_visit_remarks,
                Weekend_ID, Weekend_Name, 
                WorkedHours_minutes, duty_Hours_minutes, early_in_minutes, 
                early_out_minutes, late_in_minutes,
                late_out_minutes, rawot_minutes, DayName )");

            try
            {

            foreach (EmployeeModels emp in emp_list)
            {
                // Both dates are reset for each employee because the day loop below moves sDay
                // forward.
                sDay = from.Date;
                EndDay = to.Date;
                if (proBar != null)
                    proBar.Increment();
                // Close is checked after Increment, so a cancel takes effect between employees.
                // Rows already built stay in sqlValue and are still written by the final flush
                // after the loop.
                if (proBar != null && proBar.Close)
                {
                    proBar.Stop();
                    break;
                }

                while (sDay <= EndDay)
                {
                    model = new AttendanceReportModel();
                    model.FiscalYearID = DbAppSetting.Current_fiscal_id;
                    model.employeeId = emp.employeeId;
                    model.duty_day_ad = sDay.Date;

                    // duty_day_bs stores the converted Nepali calendar date as text.
                    model.duty_day_bs = DateConvertor.GetNepaliDate(sDay.Date).ToString();
                    // The employee's own start and end times are the default duty times, used when
                    // no duty history row applies.
                    model.Duty_inTime = emp.start_time;
                    model.Duty_outTime = emp.end_time;

                    //using duty time history ...
                    var joins = DutyTimeHistory.Where(s => s.employeeId == emp.employeeId && s.joindate_ad.Value.Date <= model.duty_day_ad.Date);
                    foreach (var join in joins)
                    {
                        // An exception day overrides the times when exc_day equals this day's
                        // weekday name (trimmed, case-insensitive, in the current culture's names)
                        // and exc_start_time is set. For example, a row with exc_day Friday and
                        // times 10:00 to 14:00 gives those times on Fridays and the row's normal
                        // times on other days.
                        if (join.exc_day != null && join.exc_day.Trim().Length > 0 &&
                       sDay.Date.ToString("dddd").ToUpper().Trim() == join.exc_day.ToUpper().Trim()
                       && join.exc_start_time != null)
                        {
                            model.Duty_inTime = join.exc_start_time;
                            model.Duty_outTime = join.exc_end_time;

                            break;
                        }
                        model.Duty_inTime = join.start_time;
                        model.Duty_outTime = join.end_time;
                        break;
                    }




                    // Absent is the starting status. The blocks below overwrite it in the order
                    // Present, Weekend, Holiday, Leave, so a leave day that also falls on a
                    // weekend ends as Leave.
                    model.Status = "Absent";
                    // DayName holds the weekday name in the current culture, the same text that
                    // the weekend and exception-day checks compare against.
                    model.DayName = sDay.Date.ToString("dddd");
                    try
                    {
                        // Duty times carry only a clock value, so they are written as hh:mm tt and
                        // joined to the day's date to give full timestamps that can be compared
                        // with punches. If either duty time is null, .Value throws and both times
                        // fall back to 10:00 AM and 05:00 PM; the same happens if the joined text
                        // does not parse in the current culture.
                        dutyIn = Convert.ToDateTime(sDay.ToShortDateString() + " " + model.Duty_inTime.Value.ToString("hh:mm tt"));
                        dutyOut = Convert.ToDateTime(sDay.ToShortDateString() + " " + model.Duty_outTime.Value.ToString("hh:mm tt"));
                    }
                    catch
                    {
                        dutyIn = Convert.ToDateTime(sDay.ToShortDateString() + " " + "10:00 AM");
                        dutyOut = Convert.ToDateTime(sDay.ToShortDateString() + " " + "05:00 PM");
                    }

                    try
                    {

                        // Duty minutes are out minus in, truncated: 09:30 to 17:00 gives 450.
                        ts = dutyOut - dutyIn;
                        model.duty_Hours_minutes = Math.Truncate(ts.TotalMinutes);
                    }
                    catch { }

                    // att_List is ordered by EnrollTime, so the first and last entries are the
                    // day's earliest and latest punches.
                    IEnumerable<AttendanceLog> logs_list = att_List.Where(s => s.EnrollNo == emp.EnrollNo && s.EnrollDate.Date == (sDay.Date));

                    AttendanceLog firstRecord = logs_list.FirstOrDefault();
                    AttendanceLog lastRecord = logs_list.LastOrDefault();
                    try
                    {
                        // A single punch, or several punches with the same time, leaves lastRecord
                        // null. The day then gets an in time but no out time, no worked minutes
                        // and no late or early out figures.
                        if (firstRecord != null && lastRecord != null && firstRecord.EnrollTime == lastRecord.EnrollTime)
                            lastRecord = null;

                        if (firstRecord != null)
                        {
                            model.inTime = firstRecord.EnrollTime;
                            if (firstRecord.Remarks != null && firstRecord.Remarks.Trim().Length > 0)
                                model.Remarks = firstRecord.Remarks;
                        }
                        if (lastRecord != null)
                        {
                            model.outTime = lastRecord.EnrollTime;
                            if (lastRecord.Remarks != null && lastRecord.Remarks.Trim().Length > 0)
                                model.Remarks = lastRecord.Remarks;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("int time oute set null ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    try
                    {
                        // Worked minutes are last punch minus first punch, truncated: punches at
                        // 09:12 and 17:45 give 513. Punches in between are not used.
                        if (firstRecord != null && lastRecord != null && firstRecord.EnrollTime != null && lastRecord.EnrollTime != null)
                        {

                            ts = lastRecord.EnrollTime - firstRecord.EnrollTime; //out-in

                            model.WorkedHours_minutes = Math.Truncate(ts.TotalMinutes);
                        }
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("In/out Time " + ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // This check needs emp.start_time even when dutyIn came from duty history; the
                    // comparison itself uses dutyIn.
                    if (firstRecord != null && firstRecord.EnrollTime != null && emp.start_time != null)
                    {
                        try
                        {
                            if (firstRecord.EnrollTime > dutyIn) //late  current_in - duty_in
                            {
                                ts = firstRecord.EnrollTime - dutyIn;
                                model.late_in_minutes = Math.Truncate(ts.TotalMinutes);

                                // Grace removes lateness only when the lateness is within it,
                                // otherwise the whole figure stays. With 10 minutes of grace and
                                // duty at 09:30, a 09:38 punch counts 0 late minutes but a 09:45
                                // punch counts 15; early in has no grace.
                                if (DbAppSetting.IN_GRACE_TIME > 0 && model.late_in_minutes > 0)
                                {
                                    if (model.late_in_minutes <= (double)DbAppSetting.IN_GRACE_TIME)
                                        model.late_in_minutes = 0;
                                }
                            }
                            else if (firstRecord.EnrollTime < dutyIn)
                            {
                                ts = dutyIn - firstRecord.EnrollTime;
                                model.early_in_minutes = Math.Truncate(ts.TotalMinutes);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Early in early out...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    //Check late or early payroll from  Duty out and
                    if (lastRecord != null && lastRecord.EnrollTime != null && emp.end_time != null)
                    {
                        try
                        {
                            if (lastRecord.EnrollTime > dutyOut)
                            {

                                ts = lastRecord.EnrollTime - dutyOut;
                                model.late_out_minutes = Math.Truncate(ts.TotalMinutes);
                            }
                            else if (lastRecord.EnrollTime < dutyOut) // early out
                            {
                                ts = dutyOut - lastRecord.EnrollTime;
                                model.early_out_minutes = Math.Truncate(ts.TotalMinutes);

                               
                                    // Early out uses OUT_GRACE_TIME in the same way: with 5
                                    // minutes of grace and duty ending at 17:00, leaving at 16:57
                                    // counts 0 but leaving at 16:50 counts 10. Late out has no
                                    // grace.
                                    if (DbAppSetting.OUT_GRACE_TIME > 0 && model.early_out_minutes > 0)
                                    {

                                        if (model.early_out_minutes <= (double)DbAppSetting.OUT_GRACE_TIME)
                                            model.early_out_minutes = 0;
                                    }
                                
                            }

                        }
                        catch
                        {
                            MessageBox.Show("early out late out ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }




                    // Any punch makes the day Present; the weekend, holiday and leave blocks that
                    // follow may still replace this.
                    if (model.inTime != null || model.outTime != null)
                        model.Status = "Present";

                    #region WeekendLogic...
                    try
                    {
                        // If the employee has any weekend row with a changed_date_ad, only rows
                        // changed on or before this day are used and the loop stops after the
                        // first one, so that single row decides. Otherwise every weekend row of
                        // the employee is checked, and any matching weekday name marks the day.
                        var WeekendWithChangedDate = Weekend_List.Where(s => s.employeeId == emp.employeeId && s.changed_date_ad != null);
                        if (WeekendWithChangedDate.Count() > 0)
                        {
                            var weedends = Weekend_List.Where(s => s.employeeId == emp.employeeId && s.changed_date_ad.Value.Date <= model.duty_day_ad.Date);

                            foreach (WeekendModel weedend in weedends)
                            {
                                if (weedend.Weekend_name.ToUpper() == sDay.ToString("dddd").ToUpper())
                                {
                                    model.Status = "Weekend";
                                    // Weekend_ID is the DayOfWeek number, with Sunday as 0, which
                                    // is why the SQL step keeps 0 as a valid id.
                                    model.Weekend_ID = (int)sDay.DayOfWeek;
                                    model.Weekend_Name = weedend.Weekend_name;

                                }
                                break;
                            }
                        }
                        else
                        {
                            var weedends = Weekend_List.Where(s => s.employeeId == emp.employeeId);
                            foreach (WeekendModel weedend in weedends)
                            {
                                if (weedend.Weekend_name.ToUpper() == sDay.ToString("dddd").ToUpper())
                                {
                                    model.Status = "Weekend";
                                    model.Weekend_ID = (int)sDay.DayOfWeek;
                                    model.Weekend_Name = weedend.Weekend_name;

                                }
                            }

                        }

                    }
                    catch
                    {
                        MessageBox.Show("Weekend cala error ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #endregion

                    #region Holiday Area ...

                    try
                    {
                        // Holidays are checked only when no weekend name was set for the day, so a
                        // holiday that falls on a weekend stays Weekend. Holidays are matched by
                        // Date_ad alone.
                        if (model.Weekend_Name.Trim().Length == 0)
                        {
                            IEnumerable<HolidayModel> holidays = holiday_List.Where(s => s.Date_ad.Date == sDay.Date);
                            bool IsHoliday = false;
                            foreach (HolidayModel holiday in holidays)
                            {
                                // A holiday with a department applies when the department matches
                                // and its Gender is ALL or the employee's gender; any other
                                // holiday needs only the gender test. getHoliday selects dep_id as
                                // an empty string, so its rows take the second path.
                                if (holiday.dep_id != null && holiday.dep_id.ToString().Length > 0)
                                {
                                    if (holiday.Gender.ToUpper().Trim() == "ALL" && holiday.dep_id.ToString() == emp.DepartmentID.ToString())
                                        IsHoliday = true;
                                    else
                                        if (holiday.Gender.ToUpper().Trim() == emp.Gender.ToUpper().Trim()
                                        && holiday.dep_id.ToString() == emp.DepartmentID.ToString())
                                        IsHoliday = true;

                                }
                                else
                                {
                                    if (holiday.Gender.ToUpper().Trim() == "ALL") IsHoliday = true;
                                    else
                                  if (holiday.Gender.ToUpper().Trim() == emp.Gender.ToUpper().Trim()) IsHoliday = true;
                                }


                                // IsHoliday starts false for the day and is not cleared inside the
                                // loop. Once one holiday matches, each later holiday of the same
                                // date also writes its id and name, so the last one listed is
                                // kept.
                                if (IsHoliday)
                                {
                                    model.Status = "Holiday";
                                    model.holiday_ID = holiday.id;
                                    model.Holiday_Name = holiday.HolidayName;
                                    model.Remarks = holiday.HolidayName;
                                }
                            }

                        }
                    }
                    catch
                    {
                        MessageBox.Show("Holiday cala error ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #endregion

                    #region Leave Area ...

                    try
                    {

                        // Leave overrides every earlier status. The first leave of this employee
                        // whose date range includes the day is used, and Remarks become the leave
                        // type name, a hyphen and the leave's own remarks.
                        EmployeeLeaveModel leave = leave_List.FirstOrDefault(s => s.employeeId == emp.employeeId &&
                        new DateRange(s.date_from_ad, s.date_to_ad).Includes(sDay));
                        if (leave != null)
                        {
                            model.Status = "Leave";
                            model.Leave_ID = leave.leaveId;
                            model.Leave_Name = GetLeave_Name(leave.leaveId);
                            model.Leave_Symbol = GetLeave_symbol(leave.leaveId);
                            model.Remarks = model.Leave_Name + "-" + leave.remarks;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Leave cala error ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #endregion

                    #region  Office Visit Area
                    try
                    {
                        Office_visit_model visit = null;

                        if (visit != null)
                        {
                            model.Status = "office_visit";
                            model.office_visit_type_id = visit.office_visit_type;
                            model.office_visit_type_name = Get_visit_Name(visit.office_visit_type);
                            model.office_visit_remarks = visit.remarks;
                            model.office_visit_location = visit.location;

                            model.Remarks = visit.location;

                        }
                    }
                    catch
                    {
                        MessageBox.Show("employee Office Visit type", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    #endregion


                    // Duty minutes are set to 0 for non-working statuses before overtime is worked
                    // out, so any time punched on such a day counts fully toward overtime.
                    if (model.Status.Trim().ToLower() == "office_visit" || model.Status.Trim().ToLower() == "leave"
                       || model.Status.Trim().ToLower() == "holiday" || model.Status.Trim().ToLower() == "weekend")
                        model.duty_Hours_minutes = 0;

                    item.Add(model);
                    Sql.Length = 0;
                    #region GenerateSQl
                    try
                    {
                        // Overtime is worked minus duty minutes only when that excess is strictly
                        // greater than OT_MINUTES, otherwise it is 0. With duty 450 and worked 513
                        // the excess is 63, so OT_MINUTES of 30 gives 63 and 90 gives 0. On a
                        // weekend with 300 worked minutes and duty 0, all 300 count.
                        if (model.WorkedHours_minutes > model.duty_Hours_minutes)
                        {
                            if (model.WorkedHours_minutes - model.duty_Hours_minutes > DbAppSetting.OT_MINUTES)
                                model.rawot_minutes = model.WorkedHours_minutes - model.duty_Hours_minutes;
                            else
                                model.rawot_minutes = 0;
                        }
                        // Each day becomes one SELECT of literal values in the same order as the
                        // INSERT column list, with null times and ids written as NULL.
                        Sql.AppendFormat($@" SELECT {model.employeeId}, {DbAppSetting.Current_fiscal_id}, '{model.duty_day_ad.ToString("yyyy-MM-dd")}', '{model.duty_day_bs}' ");

                        if (model.inTime != null)
                            Sql.AppendFormat($@"	,'{model.inTime.Value.ToString("HH:mm:ss")}' ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        if (model.outTime != null)
                            Sql.AppendFormat($@"	,'{model.outTime.Value.ToString("HH:mm:ss")}' ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        if (model.Duty_inTime != null)
                            Sql.AppendFormat($@"	,'{model.Duty_inTime.Value.ToString("HH:mm:ss")}' ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        if (model.Duty_outTime != null)
                            Sql.AppendFormat($@"	,'{model.Duty_outTime.Value.ToString("HH:mm:ss")}' ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        // Text values are wrapped in quotes with any single quote doubled, so a
                        // value like O'Neil stays inside one SQL literal.
                        Sql.Append($@"	,'{model.Status}'
	,'{model.Remarks.Replace("'", "''")}' ");


                        // Holiday, leave and visit ids of 0 or less are written as NULL.
                        if (model.holiday_ID != null && model.holiday_ID > 0)
                            Sql.AppendFormat($@"	,{model.holiday_ID} ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        Sql.Append($@"	,'{model.Holiday_Name.Replace("'", "''")}' ");

                        if (model.Leave_ID != null && model.Leave_ID > 0)
                            Sql.AppendFormat($@"	,{model.Leave_ID} ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        Sql.Append($@"	,'{model.Leave_Name.Replace("'", "''")}'");
                        Sql.Append($@"	,'{model.Leave_Symbol.Replace("'", "''")}' ");

                        if (model.office_visit_type_id != null && model.office_visit_type_id > 0)
                            Sql.AppendFormat($@"	,{model.office_visit_type_id} ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        Sql.Append($@"	,'{model.office_visit_type_name.Replace("'", "''")}' ");
                        Sql.Append($@"	,'{model.office_visit_remarks.Replace("'", "''")}' ");




                        // Unlike the other ids, 0 is kept here because it is Sunday's DayOfWeek
                        // value; only negative values become NULL.
                        if (model.Weekend_ID != null && model.Weekend_ID >= 0)
                            Sql.AppendFormat($@"	,{model.Weekend_ID} ");
                        else
                            Sql.AppendFormat($@"	,NULL ");

                        Sql.Append($@"	,'{model.Weekend_Name.Replace("'", "''")}' 
	,{model.WorkedHours_minutes} 
	,{model.duty_Hours_minutes} 
	,{model.early_in_minutes} 
	,{model.early_out_minutes} 
	,{model.late_in_minutes} 
	,{model.late_out_minutes} 
	,{model.rawot_minutes} 
	,'{model.DayName.Replace("'", "''")}' ");
                        // Each fragment ends with a newline and UNION ALL, ten characters in all,
                        // which the flush cuts from the last fragment with Substring(0, Length -
                        // 10).
                        sqlValue.AppendFormat("{0}\nUNION ALL", Sql.ToString());
                    }
                    catch
                    {
                        MessageBox.Show("SQL Generate cala error ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    #endregion

                    // item counts the days built since the last flush, across employees. For 20
                    // employees over 30 days, the 600 rows go out as one batch of 490 here and the
                    // other 110 after the loop.
                    if (item.Count >= 490)
                    {
                        result = Globals.Connection.ExecuteNonQuery(sqlInsert.ToString() + "\n" + sqlValue.ToString().Substring(0, sqlValue.Length - 10));
                        item = new List<AttendanceReportModel>();
                        sqlValue.Length = 0;
                    }

                    sDay = sDay.AddDays(1);

                    // Keeps the form responsive while the long loop runs.
                    Application.DoEvents();
                }

                //Allowances
                if (month_last_date != null)
                {
                    #region Allowances
                    try
                    {
                        // model still holds the last day built for this employee, so
                        // model.employeeId is the current employee as long as the range has at
                        // least one day.
                        var emp_allowances = Allowance_List.Where(s => s.employeeId == model.employeeId);
                        foreach (var allowance in emp_allowances)
                        {
                            EmpAllow_report = new EmployeeAllowanceReportModel();
                            EmpAllow_report.employeeId = allowance.employeeId;
                            EmpAllow_report.FiscalYearID = DbAppSetting.Current_fiscal_id;
                            EmpAllow_report.DateFrom = from.Date;
                            EmpAllow_report.DateTo = to.Date;
                            EmpAllow_report.AllowanceID = allowance.AllowanceID;
                            EmpAllow_report.AllowanceAmount = allowance.Amount;
                            Sql.Length = 0;
                            // One row is written per allowance, covering from to to. The delete
                            // above used month_last_date as its upper bound, so a rerun clears
                            // these rows when to is on or before month_last_date.
                            Sql.AppendFormat($@"
                            INSERT INTO EmployeeAllowanceReport (employeeId, FiscalYearID, DateFrom, DateTo, AllowanceID, AllowanceAmount )
                            Values( {model.employeeId}, 
                            '{DbAppSetting.Current_fiscal_id}',
                            '{from.ToString("yyyy-MM-dd")}',  '{to.ToString("yyyy-MM-dd")}',
                            {allowance.AllowanceID}, {allowance.Amount} ) ");
                            result = Globals.Connection.ExecuteNonQuery(Sql.ToString());
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Allowance cala error ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    #endregion
                }

            }


            }
              catch (Exception ex)
            {
                throw ex;
            }
            if (proBar != null)
                proBar.Stop();

            #region After over all thise operation
            string str = sqlValue.ToString();

            // Writes the rows built since the last batch of 490.
            if (item.Count > 0)
            {
                result = Globals.Connection.ExecuteNonQuery(sqlInsert.ToString() + "\n" + sqlValue.ToString().Substring(0, sqlValue.Length - 10));
                item = new List<AttendanceReportModel>();
                sqlValue.Length = 0;
            }

            // The elapsed time covers loading, deleting and inserting for all employees.
            TimeSpan EplasedTime = DateTime.Now - StartCalTime;
            MessageBox.Show(monthname+" Month Attendance Generate successfully! Time Duration :: " + EplasedTime.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
            #endregion
        }

     
    }
}
