/*
 * Builds a snapshot of membership expiry per member and category for active members. It takes no
 * date input, because the remaining days are counted from the clock when the query runs. The grid
 * gets one row per group and a bold total row added after loading. Column 2 of that row carries
 * both counts, so it depends on the constructor's column order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.Common;
using ElvaRio.Core;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Reports.Expire
{
    /// <summary>
    /// The days each active member has left in each category: the last valid-to date of the
    /// member's renewals of it, soonest first, then how many there are and how many have expired.
    /// </summary>
    public partial class frmDailyCollectionReport : FormBase
    {
        private ListPresenter _Present = null;

        public frmDailyCollectionReport()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.AddColumn(new GridColumn("Enroll No.", 70, "EnrollNo", DataTypes.Int));
            _Present.AddColumn(new GridColumn("Member Name", 180, "member_name"));
            _Present.AddColumn(new GridColumn("Mobile No.", 110, "mobile_no"));
            _Present.AddColumn(new GridColumn("Category", 120, "category_name"));
            _Present.AddColumn(new GridColumn("Expiry Date", 90, "date_to_ad", DataTypes.Date));
            _Present.AddColumn(new GridColumn("Expiry Date (B.S.)", 100, "date_to_bs"));
            // days comes from the query as whole days from now to the expiry; a negative value
            // means the membership has expired.
            _Present.AddColumn(new GridColumn("Remaining Days", 90, "days", DataTypes.Int));
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Grouping by category name makes MAX pick each member's latest expiry in that
            // category, so older renewals don't show. DateDiff counts day boundaries: an expiry
            // dated today gives 0, and one dated yesterday gives -1. Only members whose status is
            // True are listed.
            DataTable dt = Globals.Connection.ExecuteDataTable(@"
                SELECT m.EnrollNo, m.member_name, m.mobile_no, g.category_name, MAX(c.date_to_ad) AS date_to_ad, MAX(c.date_to_bs) AS date_to_bs,
                    DateDiff('d', Now(), MAX(c.date_to_ad)) AS days
                FROM ( member_renew_details c
                    INNER JOIN member m ON c.member_id = m.member_id )
                    LEFT JOIN gyam_category g ON c.category_id = g.Id
                WHERE m.status = True
                GROUP BY m.EnrollNo, m.member_name, m.mobile_no, g.category_name
                ORDER BY MAX(c.date_to_ad) ");
            _Present.FormDataTable = dt;
            _Present.LoadData(dt);

            grid1.Rows = grid1.Rows + 1;
            int total = grid1.Rows - 1;
            grid1.Cell(total, 1).Text = "Total";
            // Only negative days count as expired, so a membership ending today doesn't. Example:
            // days of 5, -2 and 0 give "3 Member Categories, 1 Expired".
            grid1.Cell(total, 2).Text = dt.Rows.Count + " Member Categories, " + dt.Rows.Cast<DataRow>().Count(r => Conversion.ToInt32(r["days"].ToString()) < 0) + " Expired";
            grid1.Range(total, 1, total, grid1.Cols - 1).FontBold = true;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Printer p = new Printer(grid1);
            p.Landscape = false;
            // The subtitle carries today's date because the remaining days are relative to when
            // the query ran.
            p.TitleSetting(this.Text, "As on " + DateTime.Today.ToString("yyyy-MM-dd"), new Font("Courier New", 14, FontStyle.Regular));
            p.Print();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            new ExcelExport(grid1, this.Text, "").Export();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
