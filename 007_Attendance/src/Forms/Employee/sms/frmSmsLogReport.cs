/*
 * Shows the member_sms_log entries as a report, left-joined to member by member_id to add each
 * member's enroll number and name. The constructor gives grid1 to a ListPresenter and registers
 * the tables, columns, filters and sort order once. Rows are fetched only when Show is pressed,
 * and print and export work from whatever the grid then holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Attendance.BLL;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee.sms
{
    /// <summary>
    /// The messages sent to members (member_sms_log): reminders, e-mails and custom SMS.
    /// </summary>
    public partial class frmSmsLogReport : FormBase
    {
        private ListPresenter _Present = null;

        public frmSmsLogReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because grid1 is only created there.
            _Present = new ListPresenter(this, grid1);
            AddColumns();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table tl = new Table("member_sms_log", "l", true);
            _Present.AddTable(tl);
            // Later columns use the l and m aliases set here. A log row with no matching member
            // still shows, with blank member fields.
            _Present.AddJoin(new JoinClause(tl, "member_id", JoinType.LeftJoin, new Table("member", "m", false), "member_id", ""));
            _Present.AddColumn(new GridColumn("ID", 0, "l.ID", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Date", 90, "l.date_bs", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Date AD", 90, "l.date_ad", DataTypes.Date, true));
            _Present.AddColumn(new GridColumn("Enroll No.", 65, "m.EnrollNo", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Member Name", 160, "m.member_name", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Mobile No.", 100, "l.mobile_no", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Message", 330, "l.sms_message", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Type", 60, "l.message_type", DataTypes.None, true));
            _Present.AddColumn(new GridColumn("Days", 45, "l.days", DataTypes.Int, true));

            // Takes its range from the dtFrom and dtTo pickers and is tied to chkDate.
            WhereClause byDate = new WhereClause("l.date_ad", DataTypes.Date, ComparisionTypes.BETWEEN, dtFrom, dtTo, chkDate);
            // The dates filter only while the Date box is checked.
            byDate.Comparision = ComparisionTypes.CheckBox_Between;
            _Present.AddWhere(byDate);
            // The name and mobile filters take their text from the two boxes and compare it with
            // Like.
            _Present.AddWhere(new WhereClause("m.member_name", DataTypes.None, ComparisionTypes.Like, txtMemberName));
            _Present.AddWhere(new WhereClause("l.mobile_no", DataTypes.None, ComparisionTypes.Like, txtMobileNo));
            // Sorts by l.ID descending, so the highest IDs come first.
            _Present.AddOrderBy(new OrderByClause("l.ID", SortTypes.Desc, tl));
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // This is the only place the form loads rows; nothing is fetched when it opens.
            _Present.LoadData();
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            Printer tmpPrinter = new Printer(grid1);
            // Landscape suits the wide grid, whose column widths add up to 940.
            tmpPrinter.Landscape = true;
            tmpPrinter.TitleSetting(this.Text, "", new Font("Courier New", 14, FontStyle.Regular));
            tmpPrinter.Print();
        }

        private void exportToolStripButton_Click(object sender, EventArgs e)
        {
            new ExcelExport(grid1, this.Text, "").Export();
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
