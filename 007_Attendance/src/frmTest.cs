using System;
using System.Windows.Forms;
using Attendance.BLL;

namespace Attendance
{
    /// <summary>
    /// The "device list" menu's window: the devices as the main window's grid reads them, to look at only.
    /// </summary>
    public partial class frmTest : Form
    {
        public frmTest()
        {
            InitializeComponent();
        }

        private void frmTest_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = GlobalResources.Connection.ExecuteDataTable(
                "SELECT deviceId, name, ipAddress, Port, ModelNo, Device_type, status, sn_No FROM Device ORDER BY deviceId");
        }
    }
}
