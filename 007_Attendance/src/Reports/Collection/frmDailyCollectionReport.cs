/*
 * Lists the renewal detail rows for the picked date range in a grid and adds a bold total row
 * below them. Print and Export both work from that grid, so the total row goes out with the data.
 * The constructor fixes the column order, and btnShow_Click depends on it: the total row writes
 * into columns 1, 4 and 8 by number. Adding or moving a column therefore means changing those
 * indexes too.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Reports.Collection
{
    /// <summary>
    /// The renewal fees collected day by day over a date range: one row per renewed category
    /// (member_renew_details of the renewals dated in the range), then their count and total.
    /// </summary>
    public partial class frmDailyCollectionReport : FormBase
    {
        /// <summary>
        /// Set once in the constructor; each Show click gives it a new table.
        /// </summary>
        private ListPresenter _Present = null;

        public frmDailyCollectionReport()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.AddColumn(new GridColumn("Date", 90, "renew_date_ad", DataTypes.Date));
            _Present.AddColumn(new GridColumn("Date (B.S.)", 90, "renew_date_bs"));
            _Present.AddColumn(new GridColumn("Enroll No.", 70, "EnrollNo", DataTypes.Int));
            _Present.AddColumn(new GridColumn("Member Name", 180, "member_name"));
            _Present.AddColumn(new GridColumn("Category", 120, "category_name"));
            _Present.AddColumn(new GridColumn("Valid From", 90, "date_from_ad", DataTypes.Date));
            _Present.AddColumn(new GridColumn("Valid To", 90, "date_to_ad", DataTypes.Date));
            // Amount is the eighth column, the one the total row writes its sum into.
            _Present.AddColumn(new GridColumn("Amount", 100, "Amount", DataTypes.Number));
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Access needs each extra join nested in parentheses. The inner join keeps only
            // details that belong to a renewal. The left joins keep a detail even when its member
            // or category row is gone, leaving those name columns blank. Both bounds are the
            // picked days at midnight, and BETWEEN includes them.
            using (IDataReader reader = Globals.Connection.Connection.ExecuteReader(@"
                SELECT r.renew_date_ad, r.renew_date_bs, m.EnrollNo, m.member_name, g.category_name, c.date_from_ad, c.date_to_ad, c.Amount
                FROM (( member_renew_details c
                    INNER JOIN member_renew r ON c.member_renew_id = r.ID )
                    LEFT JOIN member m ON c.member_id = m.member_id )
                    LEFT JOIN gyam_category g ON c.category_id = g.Id
                WHERE r.renew_date_ad BETWEEN @from AND @to
                ORDER BY r.renew_date_ad, m.EnrollNo ", new { from = dtFrom.Value.Date, to = dtTo.Value.Date }))
                dt.Load(reader);
            _Present.FormDataTable = dt;
            _Present.LoadData(dt);

            // The total row is added after LoadData, as one more grid row below the data. Example:
            // two renewals of 500 and 750 give "2 Renewals" and 1250.00.
            grid1.Rows = grid1.Rows + 1;
            int total = grid1.Rows - 1;
            grid1.Cell(total, 1).Text = "Total";
            grid1.Cell(total, 4).Text = dt.Rows.Count + " Renewals";
            grid1.Cell(total, 8).Text = dt.Rows.Cast<DataRow>().Sum(r => Conversion.ToDecimal(r["Amount"].ToString())).ToString("0.00");
            grid1.Range(total, 1, total, grid1.Cols - 1).FontBold = true;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Printer p = new Printer(grid1);
            p.Landscape = false;
            p.TitleSetting(this.Text, "From " + dtFrom.Value.ToString("yyyy-MM-dd") + " To " + dtTo.Value.ToString("yyyy-MM-dd"), new Font("Courier New", 14, FontStyle.Regular));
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
