using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core.Models;
using ElvaRio.NepaliDate;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Employee
{
    /// <summary>
    /// Renews a member for a period (member_renew) in the categories checked, at their amounts
    /// (member_renew_category, and member_renew_details with the period); the renewal's amount
    /// is their total. The member's new validity is then sent to the terminals.
    /// </summary>
    public partial class frmEmployeeRenewNew : FormBase
    {
        public EntryPresenter _Entry = null;

        /// <summary>
        /// A new renewal starts for member_id when one is given ("" for none). officeVisit, as the
        /// renewal list's flag, changes nothing.
        /// </summary>
        public frmEmployeeRenewNew(bool officeVisit, string member_id)
        {
            InitializeComponent();
            DbAppSetting.MultiComboLoadEmployee(cboMember);
            new DateConversion().FxIsEnglishDateVisable(dtRenewDate, npRenewDate);
            new DateConversion().FxIsEnglishDateVisable(dtFrom, npFrom);
            new DateConversion().FxIsEnglishDateVisable(dtTo, npTo);

            _Entry = new EntryPresenter(this, null);
            _Entry.PresenterTaskStarted += _Entry_PresenterTaskStarted;
            _Entry.PresenterTaskCompleted += _Entry_PresenterTaskCompleted;
            AddControls();
            cboMember.CrudeValue = member_id;
            cboMember_Leave(this, EventArgs.Empty);
        }

        private void AddControls()
        {
            _Entry.SelectedColumns.Clear();
            _Entry.AddTable(new Table("member_renew", true));
            _Entry.AddColumn(new ControlColumn("ID", DataTypes.Int, txtId, ColumnKeyTypes.PK, NewIDSources.Identity));
            _Entry.AddColumn(new ControlColumn("member_id", DataTypes.Int, cboMember, ColumnKeyTypes.Required, NewIDSources.UserInput, "Member", ""));
            _Entry.AddColumn(new ControlColumn("renew_date_ad", DataTypes.Date, dtRenewDate));
            _Entry.AddColumn(new ControlColumn("renew_date_bs", DataTypes.NepaliDate, npRenewDate));
            _Entry.AddColumn(new ControlColumn("date_from_ad", DataTypes.Date, dtFrom));
            _Entry.AddColumn(new ControlColumn("date_from_bs", DataTypes.NepaliDate, npFrom));
            _Entry.AddColumn(new ControlColumn("days", DataTypes.Number, txtDays, ColumnKeyTypes.Required, NewIDSources.UserInput, "Days", ""));
            _Entry.AddColumn(new ControlColumn("date_to_ad", DataTypes.Date, dtTo));
            _Entry.AddColumn(new ControlColumn("date_to_bs", DataTypes.NepaliDate, npTo));
            _Entry.AddColumn(new ControlColumn("amount", DataTypes.Number, txtAmount));
            _Entry.AddColumn(new ControlColumn("remarks", DataTypes.Text, txtRemarks));
        }

        private void frmEmployeeRenewNew_Load(object sender, EventArgs e)
        {
            // The toolbar opens this form for update with no renewal chosen: it enters a new one.
            if (PrimaryKeyValue == 0)
                _Entry.QueryType = QueryTypes.Insert;
        }

        /// <summary>A new renewal starts with the categories the member has, at the member's amounts.</summary>
        private void cboMember_Leave(object sender, EventArgs e)
        {
            if (_Entry.QueryType == QueryTypes.Insert)
                frmEmployeeNew.LoadCategories(Grid, frmEmployeeNew.Select(" select * from employee_category where member_id = @member_id ",
                    new { member_id = Conversion.ToInt32(cboMember.SelectedKey.ToString()) }));
        }

        /// <summary>The period ends the given days after it starts: from 2024-01-01 for 30 days to 2024-01-31.</summary>
        private void txtDays_TextChanged(object sender, EventArgs e)
        {
            dtTo.Value = dtFrom.Value.Date.AddDays(Conversion.ToInt32(txtDays.Text));
            npTo.CrudeValue = DateConvertor.GetNepaliDate(dtTo.Value).ToString();
        }

        void _Entry_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
            if (e.QueryType != QueryTypes.Insert && e.QueryType != QueryTypes.Update)
                return;
            // Only one date of each pair is shown (DateConversion); the other follows it.
            frmEmployeeNew.SyncDate(dtRenewDate, npRenewDate);
            frmEmployeeNew.SyncDate(dtFrom, npFrom);
            txtDays_TextChanged(sender, e);
            decimal total = 0;
            foreach (DataGridViewRow row in Grid.Rows)
                if (Conversion.ToBoolean(row.Cells["colSelect"].Value))
                    total += Conversion.ToDecimal(Convert.ToString(row.Cells["colAmount"].Value));
            txtAmount.Text = total.ToString();
        }

        void _Entry_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            if (e.QueryType == QueryTypes.Select)
                frmEmployeeNew.LoadCategories(Grid, frmEmployeeNew.Select(" select * from member_renew_category where member_renew_id = @id ",
                    new { id = _Entry.PrimaryKeyValue }));
        }

        /// <summary>
        /// Saves the renewal, stamps who made or changed it, writes its category rows again, then
        /// sends the member's validity to every terminal (frmDeviceSync's renew mode).
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The period is kept per category: a renewal without one would renew nothing.
            if (!Grid.Rows.Cast<DataGridViewRow>().Any(r => Conversion.ToBoolean(r.Cells["colSelect"].Value)))
            {
                MsgBox.Show("Please select the category(s) to renew", MessageBoxButtons.OK);
                return;
            }
            if (!_Entry.Save(false))
                return;
            bool isNew = _Entry.QueryType == QueryTypes.Insert;
            if (isNew)
                _Entry.PrimaryKeyValue = _Entry.AutoNumber;
            var renew = new
            {
                id = _Entry.PrimaryKeyValue,
                member_id = Conversion.ToInt32(cboMember.SelectedKey.ToString()),
                user = GlobalResources.LoginUserID,
                today = DateTime.Today,
                fiscal = DbAppSetting.Current_fiscal_id,
                days = Conversion.ToDecimal(txtDays.Text),
                from_bs = npFrom.CrudeValue,
                to_bs = npTo.CrudeValue,
                from_ad = dtFrom.Value.Date,
                to_ad = dtTo.Value.Date
            };
            using (IDbConnection con = GlobalResources.Connection.Connection)
            {
                con.Execute(isNew
                    ? " UPDATE member_renew SET FiscalYearID = @fiscal, add_user_id = @user, add_date = @today WHERE ID = @id "
                    : " UPDATE member_renew SET edit_user_id = @user, edit_date = @today WHERE ID = @id ", renew);
                con.Execute(" DELETE FROM member_renew_category WHERE member_renew_id = @id ", renew);
                con.Execute(" DELETE FROM member_renew_details WHERE member_renew_id = @id ", renew);
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (!Conversion.ToBoolean(row.Cells["colSelect"].Value))
                        continue;
                    DynamicParameters p = new DynamicParameters(renew);
                    p.Add("category_id", Conversion.ToInt32(row.Cells["colID"].Value.ToString()));
                    p.Add("amount", Conversion.ToDecimal(Convert.ToString(row.Cells["colAmount"].Value)));
                    con.Execute(" INSERT INTO member_renew_category (member_renew_id, member_id, category_id, Amount) VALUES (@id, @member_id, @category_id, @amount) ", p);
                    con.Execute(@" INSERT INTO member_renew_details (member_renew_id, member_id, category_id, Amount, days, date_from_bs, date_to_bs, date_from_ad, date_to_ad)
                        VALUES (@id, @member_id, @category_id, @amount, @days, @from_bs, @to_bs, @from_ad, @to_ad) ", p);
                }
            }

            frmDeviceSync sync = new frmDeviceSync(renew.member_id.ToString(), true, true);
            sync.ShowDialog(this);
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
