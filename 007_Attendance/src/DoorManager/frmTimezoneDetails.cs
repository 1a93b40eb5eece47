using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;

namespace Attendance.DoorManager
{
    /// <summary>
    /// The door time zones (tbl_timezone): new and edit open frmTimezoneNew, and the list is
    /// read again when it closes.
    /// </summary>
    public partial class frmTimezoneDetails : _AMSFormBase
    {
        private ListPresenter _Present = null;

        public frmTimezoneDetails()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.AddTable(new Table("tbl_timezone", "t", true));
            _Present.AddColumn(new GridColumn("ID", 45, "id", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Description", 160, "remarks"));
            string[] days = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
            for (int i = 0; i < 14; i++)
                _Present.AddColumn(new GridColumn(days[i / 2] + (i % 2 == 0 ? " From" : " To"), 60, "dt" + (i + 1), DataTypes.Time));
            _Present.AddOrderBy(new OrderByClause("t.id", SortTypes.Ascending, null));
        }

        private void frmTimezoneDetails_Shown(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            new frmTimezoneNew().ShowDialog(this);
            _Present.LoadData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!_Present.IsRowSelected())
                return;
            frmTimezoneNew frm = new frmTimezoneNew();
            frm._Edit_Id = grid1.Cell(grid1.ActiveCell.Row, 1).IntegerValue;
            frm.ShowDialog(this);
            _Present.LoadData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            _Present.Delete();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
