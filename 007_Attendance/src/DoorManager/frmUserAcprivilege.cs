using System;
using System.Data;
using System.Windows.Forms;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core;

namespace Attendance.DoorManager
{
    /// <summary>
    /// Puts the active members into door groups: the member's time_zone_group_id, which
    /// CDevice.SetUserGroup sends to the terminal, and its tbl_Ac_privilege row.
    /// </summary>
    public partial class frmUserAcprivilege : _AMSFormBase
    {
        public frmUserAcprivilege()
        {
            InitializeComponent();
        }

        private void frmUserAcprivilege_Load(object sender, EventArgs e)
        {
            // The first, empty choice takes the member out of every group.
            DataTable groups = Globals.Connection.ExecuteDataTable(" SELECT ID, remarks FROM tbl_Group ORDER BY ID ");
            groups.Rows.InsertAt(groups.NewRow(), 0);
            colGroup.ValueMember = "ID";
            colGroup.DisplayMember = "remarks";
            colGroup.DataSource = groups;
            ComboCell.Use(dataGridView1);
            foreach (DataRow row in Globals.Connection.ExecuteDataTable(" SELECT member_id, EnrollNo, member_name, time_zone_group_id FROM member WHERE status = True ORDER BY EnrollNo ").Rows)
                dataGridView1.Rows.Add(row["member_id"], row["EnrollNo"], row["member_name"], row["time_zone_group_id"]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (IDbConnection con = Globals.Connection.Connection)
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    int id = Conversion.ToInt32(row.Cells[0].Value.ToString());
                    int? group = Id(row.Cells[3].Value);
                    con.Execute(" UPDATE member SET time_zone_group_id = @group WHERE member_id = @id ", new { group, id });
                    con.Execute(" DELETE FROM tbl_Ac_privilege WHERE member_id = @id ", new { id });
                    if (group != null)
                        con.Execute(" INSERT INTO tbl_Ac_privilege (member_id, Group_ID) VALUES (@id, @group) ", new { id, group });
                }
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

        /// <summary>A stored group that is no longer in the list stays empty instead of raising an error box.</summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
