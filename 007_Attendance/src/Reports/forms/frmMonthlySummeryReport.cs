/*
 * Builds a monthly collection report in a FlexCell grid from member_renew records. The month range
 * comes either from Gregorian date pickers or from NepaliDate year and month combos, depending on
 * DbAppSetting.DateFormat_english. The Show button runs one of two builders: load_old_Data writes
 * one row per month with a total and one column per category, and load_NEw_Data writes one row per
 * member inside each month block plus a per-month sum column. Both rebuild the header through
 * their grid-settings method, fill each cell with a getTotal query narrowed by the same filter
 * controls, and end with a Total row. The context menu prints or exports whatever the grid holds.
 */
using Attendance.BLL;
using Attendance.Properties;

using ElvaRio.Common;
using ElvaRio.Core;
using ElvaRio.Core.Models;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;

using FlexCell;

using Microsoft.Reporting.WinForms;

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Attendance.Reports.forms
{
    public partial class frmMonthlySummeryReport : Form
    {
        ListPresenter _Present = null;
        /// <summary>
        /// Shared by every query and by the print subtitle. Each user sets Length to 0 first and
        /// executes its text before calling anything else that reuses it, because getTotal clears
        /// it on entry.
        /// </summary>
        private StringBuilder Sql = new StringBuilder();
        public string ReportPath { get; set; }

        DateTime Date_from = new DateTime();
        DateTime Date_to = new DateTime();
        bool is_New_report = false;
        /// <summary>
        /// Shows exactly one of the two range panels, both hidden in the designer, so the user sees
        /// the inputs that the load routines read for the current date setting.
        /// </summary>
        public frmMonthlySummeryReport(bool _is_New_report = false)
        {
            InitializeComponent();
            if (DbAppSetting.DateFormat_english)
                pnlEnglish.Visible = true;
            else
                pnlNepaliYear.Visible = true;
        }

        /// <summary>
        /// Fills the filter combos and draws the summary header before any report is requested.
        /// FlexGrid_settings runs before the ComboBoxLoader call below fills cboCategory.
        /// </summary>
        private void frmMonthlySummeryReport_Load(object sender, EventArgs e)
        {
            DbAppSetting.MultiComboLoadEmployee(cboEmpName);
            LoadMonths();
            FlexGrid_settings();

            ComboBoxLoader c = new ComboBoxLoader();
            c.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("id", "category_name", "gyam_category", cboCategory, false));
            c.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("id", "remarks", "tbl_Group", cboTimezoneGroup, false));
            c.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("Userid", "UserName", "UserName", DataTypes.Number, "UserMaster", false, cboUserAddBy));
            c.LoadData();
            // The blank first item makes index 0 mean no gender filter: its Text is empty, and
            // both the member query and getTotal skip the gender clause on empty text.
            cboGender.Items.Add(new ComboItem("", "", DataTypes.String));
            cboGender.Items.Add(new ComboItem("Male", "Male", DataTypes.String));
            cboGender.Items.Add(new ComboItem("Female", "Female", DataTypes.String));
            cboGender.Items.Add(new ComboItem("Other", "Other", DataTypes.String));
            cboGender.SelectedIndex = 0;
        }
        /// <summary>
        /// Sets both range inputs to the current month. With the NepaliDate setting it also fills
        /// both year combos from 2077 up to the current NepaliDate year and selects that year;
        /// otherwise it sets both pickers to now.
        /// </summary>
        private void LoadMonths()
        {
            BALCommon.get_Months(cboMonthFrom);
            BALCommon.get_Months(cboMonthTo);
            DateTime englishdate = DateTime.Now;
            int month1 = englishdate.Month;

            if (!DbAppSetting.DateFormat_english)
            {
                // With the NepaliDate setting, the month to preselect comes from the NepaliDate
                // conversion of today, not from the Gregorian month.
                month1 = DateConvertor.GetNepaliDate(englishdate).Month;
                for (int i = 2077; i <= NepaliDate.Today.Year; i++)
                {
                    cboYearFrom.Items.Add(i.ToString());
                    cboYearTo.Items.Add(i.ToString());
                }
                cboYearFrom.Text = NepaliDate.Today.Year.ToString();
                cboYearTo.Text = NepaliDate.Today.Year.ToString();
            }
            else
            {
                dtFrom.Value = DateTime.Now;
                dtTo.Value = DateTime.Now;
            }

            // Both month combos get the same month, so the default range covers a single month.
            cboMonthFrom.SelectedValue = month1.ToString();
            cboMonthTo.SelectedValue = month1.ToString();
        }

        /// <summary>
        /// The Show Detail Report box picks the per-member layout; unchecked gives one row per
        /// month.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (chkeShowNewReport.Checked)

                load_NEw_Data();
            else
                load_old_Data();
        }
        /// <summary>
        /// Builds the per-member layout. Each month in the range gets a block of one row per
        /// matching active member, holding category amounts and that member's total. The last
        /// column, on the block's first row, holds the sum of all category amounts for the month. A
        /// Total row goes at the bottom.
        /// </summary>
        void load_NEw_Data()
        {

            FlexGrid_settingsNew();
            DateTime stDate = new DateTime();
            DateTime enDate = new DateTime();
            // These categories must match the header columns FlexGrid_settingsNew just made. Both
            // use the same query and the same cboCategory filter, so category k lands in column 3
            // + k.
            Sql.Length = 0;
            Sql.AppendFormat(" select * from gyam_category where 1=1 ");
            if (cboCategory.SelectedIndex > 0)
                Sql.AppendFormat(" and id = {0} ", SqlId(((ComboItem)cboCategory.SelectedItem).Key));
            Sql.AppendLine(" order by id ");
            DataTable cat_head = Globals.Connection.ExecuteDataTable(Sql.ToString());
            Sql.Length = 0;
            // Only members with status true, narrowed by member, gender, category membership and
            // time zone group; the collection-by filter is applied only inside getTotal. Ordering
            // by EnrollNo fixes the row order inside every month block.
            Sql.AppendLine(" SELECT * FROM member as e  ");
            Sql.AppendLine(" WHERE 1 = 1 and e.status=true  ");
            if (cboEmpName.SelectedKey.ToString().Length > 0)
                Sql.AppendFormat("\n and E.member_id = {0} ", SqlId(cboEmpName.SelectedKey));
            if (cboGender.Text.Trim().Length > 0)
                Sql.AppendFormat("\n and E.Gender = '{0}' ", SqlText(cboGender.Text.Trim()));

            if (cboCategory.SelectedIndex > 0)
            {
                Sql.AppendFormat($" and  exists " +
                    $"( select 1 from employee_category cg where cg.member_id = e.member_id " +
                    $"and cg.category_id = { SqlId(((ComboItem)cboCategory.SelectedItem).Key) } ) ");
            }

            if (cboTimezoneGroup.SelectedIndex > 0)
                Sql.AppendFormat($" and e.time_zone_group_id = { SqlId(((ComboItem)cboTimezoneGroup.SelectedItem).Key) } ");
            Sql.AppendLine(" ORDER BY  e.EnrollNo ");
            // dt fixes the member list for every month, so each block has exactly dt.Rows.Count
            // rows.
            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());

            int row = 1;
            int row1 = 1;
            int col = 3;
            if (DbAppSetting.DateFormat_english)
            {
                stDate = dtFrom.Value;
                enDate = dtTo.Value;

                // Whole months between the pickers. For example, Nov 2023 to Feb 2024 gives 1*12 +
                // (2 - 11) = 3, so four months. A negative value skips the loop and leaves only
                // the Total row.
                int mon = ((enDate.Year - stDate.Year) * 12+ (enDate.Month - stDate.Month));
                if (mon >= 0)
                {
                    // Reserves one row per month; each month block then adds dt.Rows.Count more
                    // rows.
                    grid1.Rows = grid1.Rows + (mon + 1);
                    crudeProgressBar1.Max = mon + 1;
                    crudeProgressBar1.Start();
                    // Compares year*12+month, so the day shown in the pickers does not matter and
                    // the To month is included.
                    while (stDate.Year * 12 + stDate.Month <= enDate.Year * 12 + enDate.Month)
                    {
                        // Increment and DoEvents keep the bar moving and let the user close it. A
                        // closed bar ends the loop early and keeps the months already written.
                        // Exceptions from these calls are ignored.
                        try
                        {
                            crudeProgressBar1.Increment();
                            Application.DoEvents();
                            if (crudeProgressBar1.Close)
                            {
                                crudeProgressBar1.Stop();
                                break;
                            }
                        }
                        catch
                        {
                        }

                        // First and last day of the current month, from its year and month only.
                        DateTime stdate = new DateTime(stDate.Year, stDate.Month, 1);
                        DateTime endate = new DateTime(stDate.Year, stDate.Month, DateTime.DaysInMonth(stDate.Year, stDate.Month));
                        // Grows the grid by one block. With 2 months and 3 members, Rows goes 1 +
                        // 2 = 3, then 6, then 9. Member rows 1 to 6 are filled, and the Total
                        // lands in row 8.
                        grid1.Rows = grid1.Rows + dt.Rows.Count;

                        if (row >= grid1.Rows)
                            grid1.Rows = grid1.Rows + 1;

                        // The month label is written on the block's first row and merged down over
                        // its member rows. For row 1, the end row dt.Rows.Count equals row + count
                        // - 1.
                        grid1.Cell(row, 1).Text = stDate.ToString("MMM-yyyy");
                        if (row == 1)
                            grid1.Range(row, 1, dt.Rows.Count, 1).Merge();
                        else
                            grid1.Range(row, 1, (row + dt.Rows.Count) - 1, 1).Merge();

                        // retTotal1 collects every category amount of every member in this month
                        // and ends up in the last column.
                        decimal retTotal1 = 0.0M;
                        decimal toatal = 0.0M;
                        foreach (DataRow dr in dt.Rows)
                        {
                            col = 3;
                            toatal = 0.0M;
                            grid1.Cell(row, 2).Text = dr["member_name"].ToString() + " [" + dr["enrollno"].ToString() + "]";
                            if (cat_head != null && cat_head.Rows.Count > 0)
                            {
                                foreach (DataRow d in cat_head.Rows)
                                {
                                    // One query per member and category, so a month costs members
                                    // × (categories + 1) queries.
                                    toatal = getTotal(d["id"].ToString(), stdate, endate, dr["member_id"].ToString());
                                    grid1.Cell(row, col).Text = toatal.ToString("0.00");
                                    grid1.Cell(row, col).Alignment = AlignmentEnum.GeneralNumber;
                                    col++;
                                    retTotal1 += toatal;
                                }
                            }

                            // Total with no category filter, written in the column right after the
                            // categories.
                            decimal total = getTotal("", stdate, endate, dr["member_id"].ToString());

                            grid1.Cell(row, col).Text = total.ToString("0.00");
                            grid1.Cell(row, col).Alignment = AlignmentEnum.GeneralNumber;

                            // Member rows with a zero total are hidden unless Show Zero Value is
                            // ticked. They stay in the grid and are still read by the Total loop.
                            if (Conversion.ToDecimal(grid1.Cell(row, col).Text) == 0 && !ChkShowZeroValue.Checked)
                                grid1.Row(row).Visible = false;
                            row++;
                        }
                        // The month sum goes on the block's first row and is merged down over the
                        // block. After the member loop that row is row - dt.Rows.Count and the
                        // block ends at row - 1; for the first month the range is 1 to
                        // dt.Rows.Count.
                        if (row1 == 1)
                        {
                            grid1.Cell(row1, grid1.Cols - 1).Text = retTotal1.ToString("0.00");
                            grid1.Cell(row1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                            grid1.Range(row1, grid1.Cols - 1, dt.Rows.Count, grid1.Cols - 1).Merge();
                        }
                        else
                        {
                            grid1.Cell(row - dt.Rows.Count, grid1.Cols - 1).Text = retTotal1.ToString("0.00");
                            grid1.Cell(row - dt.Rows.Count, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                            grid1.Range(row - dt.Rows.Count, grid1.Cols - 1, row - 1, grid1.Cols - 1).Merge();
                        }
                        stDate = stDate.AddMonths(1);
                        row1++;
                    }
                }
                if (row >= grid1.Rows)
                    grid1.Rows = grid1.Rows + 1;
                // The Total row has nothing written in column 2. The loop below therefore skips it
                // as empty, along with any reserved row left blank.
                grid1.Cell(grid1.Rows - 1, 1).Text = "Total";
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, 2).Merge();
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).FontBold = true;
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                col = 3;
                // Adds column by column into the last row, reading only rows with a non-empty name
                // in column 2. With categories it adds each category column, then Total
                // Collection, then the last column. The last column's value is written only on
                // each month's first row, so each month sum is added once.
                for (int r = 1; r < grid1.Rows; r++)
                {

                    if (grid1.Cell(r, 2).Text == null)
                        continue;
                    if (grid1.Cell(r, 2).Text.Length == 0)
                        continue;
                    if (grid1.Cell(r, 2).Text.Trim().ToLower() == "total")
                        continue;
                    if (cat_head != null && cat_head.Rows.Count > 0)
                    {
                        col = 3;
                        foreach (DataRow d in cat_head.Rows)
                        {
                            grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                            grid1.Cell(grid1.Rows - 1, col).Alignment = AlignmentEnum.GeneralNumber;
                            col++;
                        }
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                        col++;
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                    }

                    else
                    {
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                        col++;
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                    }


                }
            }
            else
            {
                // Builds NepaliDate strings as year/MM/dd. The start is day 01 of the From month,
                // and the end is the last day of the To month from GetDaysInNepaliMoth. For
                // example, From year 2080 and month 4 gives 2080/04/01.
                string str_v = cboYearFrom.Text.Trim() + "/" + Conversion.ToInt32(cboMonthFrom.SelectedValue.ToString()).ToString("00") + "/01";
                string end_v = cboYearTo.Text.Trim() + "/" + Conversion.ToInt32(cboMonthTo.SelectedValue.ToString()).ToString("00") + "/" + DateConvertor.GetDaysInNepaliMoth(Conversion.ToInt32(cboYearTo.Text.Trim()), Conversion.ToInt32(cboMonthTo.SelectedValue.ToString())).ToString();

                NepaliDate st = new NepaliDate(str_v);
                NepaliDate en = new NepaliDate(end_v);
                stDate = DateConvertor.GetEnglishDate(str_v);
                enDate = DateConvertor.GetEnglishDate(end_v);
                // Month span from the NepaliDate parts, with the same formula as the Gregorian
                // branch.
                int mon = ((en.Year - st.Year) * 12 + (en.Month - st.Month));
                if (mon >= 0)
                {
                    grid1.Rows = grid1.Rows + (mon + 1);
                    crudeProgressBar1.Visible = true;
                    // Only this branch makes the bar visible, and it gives it one step more than
                    // the month count.
                    crudeProgressBar1.Max = mon + 2;
                    crudeProgressBar1.Start();
                    // st starts on day 01 and en is the last day of the To month, so st stays
                    // below en through the final month.
                    while (st.CompareTo(en) < 0)
                    {
                        try
                        {
                            crudeProgressBar1.Increment();
                            Application.DoEvents();
                            if (crudeProgressBar1.Close)
                            {
                                crudeProgressBar1.Stop();
                                break;
                            }
                        }
                        catch
                        {
                        }
                        string strdate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/01";
                        string edate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/" + DateConvertor.GetDaysInNepaliMoth(st.Year, st.Month).ToString();
                        // If a conversion throws, that date keeps its default value and the month
                        // row is still written with whatever getTotal returns for that range.
                        DateTime stdate = new DateTime();
                        DateTime endate = new DateTime();
                        try
                        {
                            stdate = DateConvertor.GetEnglishDate(strdate);
                            endate = DateConvertor.GetEnglishDate(edate);
                        }
                        catch
                        {

                        }
                        grid1.Rows = grid1.Rows + dt.Rows.Count;
                        if (row >= grid1.Rows)
                            grid1.Rows = grid1.Rows + 1;
                        // The label is the NepaliDate year plus the getNpMonth name; year 2080
                        // month 1 gives 2080-Baishakh.
                        grid1.Cell(row, 1).Text = st.Year.ToString() + "-" + getNpMonth(st.Month);
                        if (row == 1)
                        {
                            grid1.Range(row, 1, dt.Rows.Count, 1).Merge();
                        }
                        else
                        {
                            grid1.Range(row, 1, (row + dt.Rows.Count) - 1, 1).Merge();
                        }
                        decimal retTotal1 = 0.0M;
                        decimal toatal = 0.0M;
                        foreach (DataRow dr in dt.Rows)
                        {
                            // An extra DoEvents per member keeps the window responsive inside the
                            // per-member query loop.
                            Application.DoEvents();
                            col = 3;
                            toatal = 0.0M;
                            grid1.Cell(row, 2).Text = dr["member_name"].ToString() + " [" + dr["enrollno"].ToString() + "]";
                            if (cat_head != null && cat_head.Rows.Count > 0)
                            {
                                foreach (DataRow d in cat_head.Rows)
                                {
                                    toatal = getTotal(d["id"].ToString(), stdate, endate, dr["member_id"].ToString());
                                    grid1.Cell(row, col).Text = toatal.ToString("0.00");
                                    grid1.Cell(row, col).Alignment = AlignmentEnum.GeneralNumber;
                                    col++;
                                    retTotal1 += toatal;
                                }
                            }

                            decimal total = getTotal("", stdate, endate, dr["member_id"].ToString());

                            grid1.Cell(row, col).Text = total.ToString("0.00");
                            grid1.Cell(row, col).Alignment = AlignmentEnum.GeneralNumber;

                            if (Conversion.ToDecimal(grid1.Cell(row, col).Text) == 0 && !ChkShowZeroValue.Checked)
                                grid1.Row(row).Visible = false;
                            row++;
                        }
                        try
                        {
                            if (row1 == 1)
                            {
                                grid1.Cell(row1, grid1.Cols - 1).Text = retTotal1.ToString("0.00");
                                grid1.Cell(row1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                                grid1.Range(row1, grid1.Cols - 1, dt.Rows.Count, grid1.Cols - 1).Merge();
                            }
                            else
                            {
                                grid1.Cell(row - dt.Rows.Count, grid1.Cols - 1).Text = retTotal1.ToString("0.00");
                                grid1.Cell(row - dt.Rows.Count, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                                grid1.Range(row - dt.Rows.Count, grid1.Cols - 1, row - 1, grid1.Cols - 1).Merge();
                            }
                            // st is rebuilt at day 01 of its month before AddMonths(1), so the
                            // next pass starts on the first day of the following month.
                            strdate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/01";
                            st = new NepaliDate(strdate);
                        }
                        catch
                        {

                        }

                        st = st.AddMonths(1);
                        row1++;
                    }
                }
                if (row1 >= grid1.Rows)
                    grid1.Rows = grid1.Rows + 1;
                grid1.Cell(grid1.Rows - 1, 1).Text = "Total";
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, 2).Merge();
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).FontBold = true;
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                col = 3;
                // Same column-by-column sum as in the Gregorian branch.
                for (int r = 1; r < grid1.Rows; r++)
                {
                    if (grid1.Cell(r, 2).Text == null)
                        continue;
                    if (grid1.Cell(r, 2).Text.Length == 0)
                        continue;
                    if (grid1.Cell(r, 2).Text.Trim().ToLower() == "total")
                        continue;
                    if (cat_head != null && cat_head.Rows.Count > 0)
                    {
                        col = 3;
                        foreach (DataRow d in cat_head.Rows)
                        {
                            grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                            grid1.Cell(grid1.Rows - 1, col).Alignment = AlignmentEnum.GeneralNumber;
                            col++;
                        }
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                        col++;
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                    }

                    else
                    {
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                        col++;
                        grid1.Cell(grid1.Rows - 1, col).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col).Text) + Conversion.ToDecimal(grid1.Cell(r, col).Text)).ToString();
                    }


                }
            }

            // Stop is called only if the bar is visible at this point.
            if (crudeProgressBar1.Visible)
                crudeProgressBar1.Stop();
        }
        /// <summary>
        /// Builds the summary layout: one row per month, with the overall total in column 2 and one
        /// column per category from column 3. A Total row follows that adds up each column.
        /// </summary>
        void load_old_Data()

        {
            FlexGrid_settings();
            DateTime stDate = new DateTime();
            DateTime enDate = new DateTime();
            Sql.Length = 0;
            Sql.AppendFormat(" select * from gyam_category where 1=1 ");
            if (cboCategory.SelectedIndex > 0)
                Sql.AppendFormat(" and id = {0} ", SqlId(((ComboItem)cboCategory.SelectedItem).Key));
            Sql.AppendLine(" order by id ");
            // Read in the same order and with the same filter as FlexGrid_settings, so the k-th
            // category row maps to column 3 + k.
            DataTable cat_head = Globals.Connection.ExecuteDataTable(Sql.ToString());

            if (DbAppSetting.DateFormat_english)
            {
                stDate = dtFrom.Value;
                enDate = dtTo.Value;

                int mon = ((enDate.Year - stDate.Year) * 12+ (enDate.Month - stDate.Month));

                if (mon >= 0)
                {
                    // After FlexGrid_settings only the header row exists, so months fill rows 1 to
                    // mon + 1. For example, three months use rows 1 to 3, and the Total row added
                    // later becomes row 4.
                    grid1.Rows = grid1.Rows + (mon + 1);

                    crudeProgressBar1.Max = mon + 1;
                    crudeProgressBar1.Start();
                    int r1 = 1;
                    while (stDate.Year * 12 + stDate.Month <= enDate.Year * 12 + enDate.Month)
                    {
                        try
                        {
                            crudeProgressBar1.Increment();
                            Application.DoEvents();
                            if (crudeProgressBar1.Close)
                            {
                                crudeProgressBar1.Stop();
                                break;
                            }
                        }
                        catch
                        {
                        }
                        // The query range is the whole calendar month, whatever day the pickers
                        // show.
                        DateTime stdate = new DateTime(stDate.Year, stDate.Month, 1);
                        DateTime endate = new DateTime(stDate.Year, stDate.Month, DateTime.DaysInMonth(stDate.Year, stDate.Month));
                        grid1.Cell(r1, 1).Text = stDate.ToString("MMM-yyyy");
                        // Column 2 uses no category filter, so it covers every category even when
                        // cboCategory narrows the category columns to one.
                        grid1.Cell(r1, 2).Text = getTotal("", stdate, endate).ToString("0.00");
                        grid1.Cell(r1, 2).Alignment = AlignmentEnum.GeneralNumber;
                        if (cat_head != null && cat_head.Rows.Count > 0)
                        {
                            int col1 = 3;
                            foreach (DataRow d in cat_head.Rows)
                            {
                                grid1.Cell(r1, col1).Text = getTotal(d["id"].ToString(), stdate, endate).ToString("0.00");
                                grid1.Cell(r1, col1).Alignment = AlignmentEnum.GeneralNumber;
                                col1++;
                            }
                        }

                        // A month with a zero total is hidden unless Show Zero Value is ticked;
                        // its values are still added into the Total row.
                        if (Conversion.ToDecimal(grid1.Cell(r1, 2).Text) == 0 && !ChkShowZeroValue.Checked)
                            grid1.Row(r1).Visible = false;

                        stDate = stDate.AddMonths(1);
                        r1++;
                    }
                }
                // Adds the Total row as a new last row.
                grid1.Rows = grid1.Rows + 1;
                grid1.Cell(grid1.Rows - 1, 1).Text = "Total";
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).FontBold = true;
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;

                // Reads every row whose month label in column 1 is non-empty and not "total". This
                // leaves out the Total row itself and any reserved row left without a label.
                for (int r = 1; r < grid1.Rows; r++)
                {

                    if (grid1.Cell(r, 1).Text == null)
                        continue;
                    if (grid1.Cell(r, 1).Text.Length == 0)
                        continue;
                    if (grid1.Cell(r, 1).Text.Trim().ToLower() == "total")
                        continue;
                    grid1.Cell(grid1.Rows - 1, 2).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, 2).Text) + Conversion.ToDecimal(grid1.Cell(r, 2).Text)).ToString();
                    if (cat_head != null && cat_head.Rows.Count > 0)
                    {
                        int col1 = 3;
                        foreach (DataRow d in cat_head.Rows)
                        {
                            grid1.Cell(grid1.Rows - 1, col1).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col1).Text) + Conversion.ToDecimal(grid1.Cell(r, col1).Text)).ToString();
                            grid1.Cell(grid1.Rows - 1, col1).Alignment = AlignmentEnum.GeneralNumber;
                            col1++;
                        }
                    }
                }
            }
            else
            {


                string str_v = cboYearFrom.Text.Trim() + "/" + Conversion.ToInt32(cboMonthFrom.SelectedValue.ToString()).ToString("00") + "/01";
                string end_v = cboYearTo.Text.Trim() + "/" + Conversion.ToInt32(cboMonthTo.SelectedValue.ToString()).ToString("00") + "/" + DateConvertor.GetDaysInNepaliMoth(Conversion.ToInt32(cboYearTo.Text.Trim()), Conversion.ToInt32(cboMonthTo.SelectedValue.ToString())).ToString();

                // st and en drive the loop. stDate and enDate are converted here, but each pass
                // computes its own month range.
                NepaliDate st = new NepaliDate(str_v);
                NepaliDate en = new NepaliDate(end_v);
                stDate = DateConvertor.GetEnglishDate(str_v);
                enDate = DateConvertor.GetEnglishDate(end_v);
                int mon = ((en.Year - st.Year) * 12+ (en.Month - st.Month));

                if (mon >= 0)
                {
                    grid1.Rows = grid1.Rows + (mon + 1);
                    crudeProgressBar1.Max = mon + 1;
                    crudeProgressBar1.Start();
                    int r1 = 1;
                    // Runs while st is before the last day of the To month.
                    while (st.CompareTo(en) < 0)
                    {
                        try
                        {
                            crudeProgressBar1.Increment();
                            Application.DoEvents();
                            if (crudeProgressBar1.Close)
                            {
                                crudeProgressBar1.Stop();
                                break;
                            }
                        }
                        catch
                        {
                        }
                        // Each month's range runs from its day 01 to its last day from
                        // GetDaysInNepaliMoth, converted to Gregorian for the query.
                        string strdate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/01";
                        string edate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/" + DateConvertor.GetDaysInNepaliMoth(st.Year, st.Month).ToString();
                        DateTime stdate = new DateTime();
                        DateTime endate = new DateTime();
                        try
                        {
                            stdate = DateConvertor.GetEnglishDate(strdate);
                            endate = DateConvertor.GetEnglishDate(edate);
                        }
                        catch { }
                        // Adds a row when a month needs one beyond those reserved.
                        if (r1 >= grid1.Rows)
                            grid1.Rows = grid1.Rows + 1;
                        grid1.Cell(r1, 1).Text = st.Year.ToString() + "-" + getNpMonth(st.Month);
                        grid1.Cell(r1, 2).Text = getTotal("", stdate, endate).ToString("0.00");
                        grid1.Cell(r1, 2).Alignment = AlignmentEnum.GeneralNumber;

                        if (cat_head != null && cat_head.Rows.Count > 0)
                        {
                            int col1 = 3;
                            foreach (DataRow d in cat_head.Rows)
                            {
                                grid1.Cell(r1, col1).Text = getTotal(d["id"].ToString(), stdate, endate).ToString("0.00");
                                grid1.Cell(r1, col1).Alignment = AlignmentEnum.GeneralNumber;
                                col1++;
                            }
                        }

                        if (Conversion.ToDecimal(grid1.Cell(r1, 2).Text) == 0 && !ChkShowZeroValue.Checked)
                            grid1.Row(r1).Visible = false;
                        try
                        {
                            // st moves to day 10 of its month before AddMonths(1), so the next
                            // comparison uses day 10 of the following month. For the To month that
                            // is still before en's last day, so the To month is included.
                            strdate = st.Year.ToString() + "/" + st.Month.ToString("00") + "/10";
                            st = new NepaliDate(strdate);
                        }
                        catch
                        {

                        }
                        st = st.AddMonths(1);
                        r1++;
                    }
                }
                grid1.Rows = grid1.Rows + 1;
                grid1.Cell(grid1.Rows - 1, 1).Text = "Total";
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).FontBold = true;
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, grid1.Cols - 1).Alignment = AlignmentEnum.GeneralNumber;
                for (int r = 1; r < grid1.Rows; r++)
                {
                    if (grid1.Cell(r, 1).Text == null)
                        continue;
                    if (grid1.Cell(r, 1).Text.Length == 0)
                        continue;
                    if (grid1.Cell(r, 1).Text.Trim().ToLower() == "total")
                        continue;
                    grid1.Cell(grid1.Rows - 1, 2).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, 2).Text) + Conversion.ToDecimal(grid1.Cell(r, 2).Text)).ToString();
                    if (cat_head != null && cat_head.Rows.Count > 0)
                    {
                        int col1 = 3;
                        foreach (DataRow d in cat_head.Rows)
                        {
                            grid1.Cell(grid1.Rows - 1, col1).Text = (Conversion.ToDecimal(grid1.Cell(grid1.Rows - 1, col1).Text) + Conversion.ToDecimal(grid1.Cell(r, col1).Text)).ToString();
                            grid1.Cell(grid1.Rows - 1, col1).Alignment = AlignmentEnum.GeneralNumber;
                            col1++;
                        }
                    }

                }
            }
            if (crudeProgressBar1.Visible)
                crudeProgressBar1.Stop();
        }

        /// <summary>
        /// Returns the summed renewal detail amount for renew_date_ad between stDate and enDate
        /// inclusive, both taken at midnight. Filters apply by category when category_id is given,
        /// by member_id when given and otherwise by the selected member, and by the gender,
        /// collection-by and time zone group combos. The # date delimiters and parenthesised joins
        /// are Access SQL syntax, and the dates are written MM/dd/yyyy with the invariant culture
        /// to fit that literal.
        /// </summary>
        public decimal getTotal(string category_id, DateTime stDate, DateTime enDate, string member_id = "")
        {
            Sql.Length = 0;

            Sql.AppendFormat(@" 
SELECT 
	sum(rg.amount) as amount
FROM ( (
member_renew c
 left join member m on c.member_id  = m.member_id )
	 LEFT JOIN member_renew_details rg ON rg.member_renew_id = c.id )
  where 1=1 
and c.renew_date_ad between #{0}# and #{1}#
", stDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), enDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            // A null or blank category_id adds no category clause; callers pass "" this way to get
            // the all-category total.
            if (category_id != null && category_id.Trim().Length > 0)
                Sql.AppendFormat(" and rg.category_id = " + SqlId(category_id) + " ");

            // member_id must not be null, because Trim is called on it directly. A passed member
            // wins over the member combo.
            if (member_id.Trim().Length > 0)
                Sql.AppendFormat(" and c.member_id = " + SqlId(member_id) + " ");
            else
            {
                // With no member passed, the member combo's selection still applies, so the
                // summary rows follow a chosen member.
                if (cboEmpName.SelectedKey.ToString().Length > 0)
                    Sql.AppendFormat(string.Format(" and c.member_id = {0} ", SqlId(cboEmpName.SelectedKey)));
            }
            if (cboGender.Text.Trim().Length > 0)
                Sql.AppendFormat(" and m.Gender = '" + SqlText(cboGender.Text.Trim()) + "' ");
            // The collection-by and time zone filters apply only when an item past index 0 is
            // selected.
            if (cboUserAddBy.SelectedIndex > 0)
                Sql.AppendFormat(" and c.add_user_id = " + SqlId(((ComboItem)cboUserAddBy.SelectedItem).Key) + " ");

            if (cboTimezoneGroup.SelectedIndex > 0)
                Sql.AppendFormat(" and m.time_zone_group_id = " + SqlId(((ComboItem)cboTimezoneGroup.SelectedItem).Key) + " ");
            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
            // An aggregate query returns one row, so 0 comes back here only when the table is null
            // or empty.
            if (dt != null && dt.Rows.Count > 0)
                return Conversion.ToDecimal(dt.Rows[0]["amount"].ToString());
            return 0;
        }

        /// <summary>
        /// Converts a key to an int so that only a number is written into the SQL text; a null key
        /// is converted from an empty string.
        /// </summary>
        private static int SqlId(object key)
        {
            return Conversion.ToInt32(key == null ? "" : key.ToString());
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal; null becomes empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the grid to its header and lays out the per-member columns: S.No., Month, Name,
        /// one per category from column 3, then Total Collection and Collection Month. With four
        /// categories, Cols ends at 3 + 4 + 1 + 1 = 9, so Collection Month is column 8, the
        /// grid1.Cols - 1 that load_NEw_Data writes.
        /// </summary>
        private void FlexGrid_settingsNew()
        {
            grid1.AllowUserSort = true;
            // Rows = 1 drops every earlier report row and keeps only the header.
            grid1.Rows = 1;
            grid1.Cols = 3;
            grid1.Row(0).Height = 35;
            grid1.Cell(0, 0).Text = "S.No.";
            grid1.Column(0).Width = 44;
            grid1.Cell(0, 1).Text = "Month";
            grid1.Column(1).Width = 120;
            grid1.Cell(0, 2).Text = "Name";
            grid1.Column(2).Width = 120;
            int col = 3;
            Sql.Length = 0;
            Sql.AppendFormat(" select * from gyam_category where 1=1 ");
            if (cboCategory.SelectedIndex > 0)
                Sql.AppendFormat(" and id = {0} ", SqlId(((ComboItem)cboCategory.SelectedItem).Key));
            Sql.AppendLine(" order by id ");
            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                grid1.Cols = grid1.Cols + dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    grid1.Cell(0, col).Text = dr["category_name"].ToString();
                    grid1.Cell(0, col).WrapText = true;
                    grid1.Cell(0, col).Alignment = AlignmentEnum.Center;
                    col++;
                }
            }
            grid1.Cols = grid1.Cols + 1;
            grid1.Cell(0, col).Text = "Total Collection";
            grid1.Column(col).Width = 130;
            col++;
            grid1.Cols = grid1.Cols + 1;
            grid1.Cell(0, col).Text = "Collection Month";
            grid1.Column(col).Width = 130;
            grid1.ExtendLastCol = false;
        }
        /// <summary>
        /// Resets the grid to its header and lays out the summary columns: S.No., Month, Total
        /// Collection in column 2, then one column per category from column 3 in id order. These
        /// match the column indexes load_old_Data writes.
        /// </summary>
        private void FlexGrid_settings()
        {
            grid1.AllowUserSort = true;
            grid1.Rows = 1;
            grid1.Cols = 3;
            grid1.Row(0).Height = 35;
            grid1.Cell(0, 0).Text = "S.No.";
            grid1.Column(0).Width = 44;
            grid1.Cell(0, 1).Text = "Month";
            grid1.Column(1).Width = 120;
            grid1.Cell(0, 2).Text = "Total Collection";
            grid1.Column(2).Width = 130;
            Sql.Length = 0;
            Sql.AppendFormat(" select * from gyam_category where 1=1 ");
            if (cboCategory.SelectedIndex > 0)
                Sql.AppendFormat(" and id = {0} ", SqlId(((ComboItem)cboCategory.SelectedItem).Key));
            Sql.AppendLine(" order by id ");
            DataTable dt = Globals.Connection.ExecuteDataTable(Sql.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                int col = 3;
                grid1.Cols = grid1.Cols + dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    grid1.Cell(0, col).Text = dr["category_name"].ToString();
                    grid1.Cell(0, col).WrapText = true;
                    grid1.Cell(0, col).Alignment = AlignmentEnum.Center;
                    col++;
                }
            }
            grid1.ExtendLastCol = false;
        }

        private void cboMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0, 1 and 3 show the grid and index 2 shows the report viewer. Index 3 also brings
        /// the grid to the front, and any other index, such as -1, hides both.
        /// </summary>
        private void cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            reportViewer1.Visible = false;
            grid1.Visible = false;
            if (cboReportType.SelectedIndex == 1)
            {
                grid1.Visible = true;
            }
            else if (cboReportType.SelectedIndex == 0)
            {
                grid1.Visible = true;
            }
            else if (cboReportType.SelectedIndex == 2)
            {
                reportViewer1.Visible = true;
            }
            else if (cboReportType.SelectedIndex == 3)
            {
                grid1.BringToFront();
                grid1.Visible = true;
                reportViewer1.Visible = false;
            }

        }

        /// <summary>
        /// Prints the grid in portrait only when report type index 0 is selected. The subtitle is
        /// built in the shared Sql builder from the current fiscal year and the From month text
        /// only.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Printer p = new Printer(grid1);
            if (cboReportType.SelectedIndex == 0)
                p.Landscape = false;
            else
                p.Landscape = true;
            Sql.Length = 0;
            Sql.AppendFormat("Attendance Year : {0}", DbAppSetting.Current_fiscal_year);
            Sql.AppendFormat("  Month : {0}", cboMonthFrom.Text);
            p.TitleSetting(this.Text, Sql.ToString(), new Font("Courier New", 14F, FontStyle.Regular));
            p.Print();
        }

        /// <summary>
        /// Exports the grid as it stands, with the form title as heading.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcelExport ex = new ExcelExport(grid1, this.Text, "");
            ex.Export();
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMonth_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form whichever control has focus.
        /// </summary>
        private void frmMonthlySummeryReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Maps a month number from 1 to 12 to its np_name entry; any other number returns an empty
        /// string. The value column is untyped, so the numbers are stored as strings and a filter
        /// such as value='3' matches them.
        /// </summary>
        public string getNpMonth(int month)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            dt.Columns.Add("eng_name");
            dt.Columns.Add("np_name");
            dt.Rows.Add(1, "January", "Baishakh");
            dt.Rows.Add(2, "February", "Jestha");
            dt.Rows.Add(3, "March", "Ashadh");
            dt.Rows.Add(4, "April", "Shrawan");
            dt.Rows.Add(5, "May", "Bhadra");
            dt.Rows.Add(6, "June", "Aswin");
            dt.Rows.Add(7, "July", "Kartik");
            dt.Rows.Add(8, "August", "Mangsir");
            dt.Rows.Add(9, "September", "Poush");
            dt.Rows.Add(10, "October", "Magh");
            dt.Rows.Add(11, "November", "Falgun");
            dt.Rows.Add(12, "December", "Chaitra");
            DataRow[] r = dt.Select(string.Format("value='{0}'", month));
            if (r != null && r.Length > 0)
                return r[0]["np_name"].ToString();
            return "";
        }
    }
}
