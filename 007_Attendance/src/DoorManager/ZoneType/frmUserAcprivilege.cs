using System;
using System.Data;
using System.Windows.Forms;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core;

namespace Attendance.DoorManager.ZoneType
{
    /// <summary>
    /// Each active member's time zone type: the group's time zones, or up to three of the
    /// member's own. CDevice.SetUserTimeZone sends them to the terminal.
    /// </summary>
    public partial class frmUserAcprivilege : _AMSFormBase
    {
        public frmUserAcprivilege()
        {
            InitializeComponent();
        }

        private void frmUserAcprivilege_Load(object sender, EventArgs e)
        {
            DataTable types = new DataTable();
            types.Columns.Add("id", typeof(int));
            types.Columns.Add("name");
            types.Rows.Add(1, "Group Time Zone");
            types.Rows.Add(2, "User Time Zone");
            colUserType.ValueMember = "id";
            colUserType.DisplayMember = "name";
            colUserType.DataSource = types;
            // The first, empty choice leaves a time zone slot unused.
            DataTable zones = Globals.Connection.ExecuteDataTable(" SELECT id, remarks FROM tbl_timezone ORDER BY id ");
            zones.Rows.InsertAt(zones.NewRow(), 0);
            foreach (DataGridViewComboBoxColumn column in new[] { colZone1, colZone2, colZone3 })
            {
                column.ValueMember = "id";
                column.DisplayMember = "remarks";
                column.DataSource = zones;
            }
            ComboCell.Use(dataGridView1);
            foreach (DataRow row in Globals.Connection.ExecuteDataTable(@" SELECT member_id, EnrollNo, member_name, time_zone_user_type_id,
                    time_zone_user_id, time_zone_user_id_one, time_zone_user_id_two FROM member WHERE status = True ORDER BY EnrollNo ").Rows)
                dataGridView1.Rows.Add(row.ItemArray);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (IDbConnection con = Globals.Connection.Connection)
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    con.Execute(@" UPDATE member SET time_zone_user_type_id = @type, time_zone_user_id = @zone1,
                        time_zone_user_id_one = @zone2, time_zone_user_id_two = @zone3 WHERE member_id = @id ",
                        new
                        {
                            type = Id(row.Cells[3].Value), zone1 = Id(row.Cells[4].Value), zone2 = Id(row.Cells[5].Value),
                            zone3 = Id(row.Cells[6].Value), id = Conversion.ToInt32(row.Cells[0].Value.ToString())
                        });
            MessageBox.Show("Save successfully !", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private static int? Id(object value)
        {
            if (value == null || value is DBNull)
                return null;
            return Conversion.ToInt32(value.ToString());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>A stored time zone that is no longer in the list stays empty instead of raising an error box.</summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
