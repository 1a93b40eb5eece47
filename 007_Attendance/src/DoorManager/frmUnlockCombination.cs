using System;
using System.Data;
using System.Windows.Forms;
using Dapper;
using ElvaRio.Common;
using ElvaRio.Core;

namespace Attendance.DoorManager
{
    /// <summary>
    /// The unlock combinations (tbl_Unlock_combination): up to five door groups whose members
    /// must verify together. Saving replaces the table with the grid's rows.
    /// </summary>
    public partial class frmUnlockCombination : _AMSFormBase
    {
        public frmUnlockCombination()
        {
            InitializeComponent();
        }

        private void frmUnlockCombination_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= 10; i++)
                colID.Items.Add(i);
            // The first, empty choice leaves a group slot unused.
            DataTable groups = Globals.Connection.ExecuteDataTable(" SELECT ID, remarks FROM tbl_Group ORDER BY ID ");
            groups.Rows.InsertAt(groups.NewRow(), 0);
            foreach (DataGridViewComboBoxColumn column in new[] { colGroup1, colGroup2, colGroup3, colGroup4, colGroup5 })
            {
                column.ValueMember = "ID";
                column.DisplayMember = "remarks";
                column.DataSource = groups;
            }
            ComboCell.Use(dataGridView1);
            foreach (DataRow row in Globals.Connection.ExecuteDataTable(" SELECT * FROM tbl_Unlock_combination ORDER BY ID ").Rows)
                dataGridView1.Rows.Add(row["ID"], row["remarks"], row["Group_Id1"], row["Group_Id2"], row["Group_Id3"], row["Group_Id4"], row["Group_Id5"]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Globals.Connection.ExecuteNonQuery(" DELETE FROM tbl_Unlock_combination ");
            using (IDbConnection con = Globals.Connection.Connection)
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.IsNewRow || row.Cells[0].Value == null)
                        continue;
                    con.Execute(@" INSERT INTO tbl_Unlock_combination (ID, remarks, Group_Id1, Group_Id2, Group_Id3, Group_Id4, Group_Id5)
                        VALUES (@id, @remarks, @group1, @group2, @group3, @group4, @group5) ",
                        new
                        {
                            id = Conversion.ToInt32(row.Cells[0].Value.ToString()), remarks = Convert.ToString(row.Cells[1].Value),
                            group1 = Id(row.Cells[2].Value), group2 = Id(row.Cells[3].Value), group3 = Id(row.Cells[4].Value),
                            group4 = Id(row.Cells[5].Value), group5 = Id(row.Cells[6].Value)
                        });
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
