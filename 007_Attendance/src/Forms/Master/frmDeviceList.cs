/*
 * Lists devices from the Device table, left-joined to gyam_category on category_id = Id so each
 * row shows its category name, and sends New, Edit and Delete through a ListPresenter. The
 * presenter gets frmDeviceNew as its editor through BeforeOpeningChildForm, and the grid is filled
 * when the form loads.
 */
using System;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;

namespace Attendance.Forms.Master
{
    /// <summary>
    /// The devices (terminals) with their category: list with add, edit and delete.
    /// </summary>
    public partial class frmDeviceList : FormBase
    {
        private ListPresenter _Present = null;

        public frmDeviceList()
        {
            InitializeComponent();
            _Present = new ListPresenter(this, grid1);
            _Present.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_BeforeOpeningChildForm);
            AddColumns();
            // After the presenter's own Load handler, which sets up the grid columns.
            this.Load += new EventHandler(frmDeviceList_Load);
        }

        private void _Present_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            // A new frmDeviceNew for each New or Edit, so nothing is kept from an earlier record.
            e.ChildForm = new frmDeviceNew();
        }

        private void AddColumns()
        {
            _Present.SelectedColumns.Clear();
            Table td = new Table("Device", "u", true);
            // Alias cc is the one the Category column names below.
            Table tc = new Table("gyam_category", "cc", false);
            _Present.AddTable(td);
            // The left join keeps devices whose category_id matches no category row; their
            // Category cell stays empty.
            _Present.AddJoin(new JoinClause(td, "category_id", JoinType.Left, tc, "Id", ""));
            // A zero-width key column on deviceId.
            _Present.AddColumn(new GridColumn("id", 0, "deviceId", DataTypes.Int, true, true, true));
            _Present.AddColumn(new GridColumn("Device Name", 140, "u.name", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("IPAddress", 105, "ipAddress", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Port", 50, "Port", DataTypes.String, true));
            // The Comm Key header shows the ModelNo column.
            _Present.AddColumn(new GridColumn("Comm Key", 70, "ModelNo", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Category", 140, "cc.category_name", DataTypes.String, true));
            _Present.AddColumn(new GridColumn("Device Type", 160, "Device_type", DataTypes.String, true));
            // No order-by clause is added, so rows come in whatever order the database returns
            // them.
            _Present.AddColumn(new GridColumn("Device No.", 90, "sn_No", DataTypes.String, true));
        }

        private void frmDeviceList_Load(object sender, EventArgs e)
        {
            _Present.LoadData();
        }

        private void NewToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.OpenChildForm(QueryTypes.New);
        }

        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            // Edit passes QueryTypes.Edit; which row gets edited is left to the presenter.
            _Present.OpenChildForm(QueryTypes.Edit);
        }

        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            _Present.Delete();
        }

        private void CloseToolStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
