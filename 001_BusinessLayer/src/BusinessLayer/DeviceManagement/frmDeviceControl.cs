/*
 * Declares a plain holder for one enrolled member's details, and a class whose constructor runs
 * InitializeComponent, which only creates a resource manager for its own type.
 */
using System.Windows.Forms;
using BusinessLayer.BLL;
using ElvaRio.WinForms.Views;

namespace BusinessLayer.DeviceManagement
{
    /// <summary>
    /// Fields are public and hold text except VerifyMethod; RemainingDays keeps its count as the
    /// string "0" by default, and join_date_ad alone starts null.
    /// </summary>
    public class load_member_info
    {
        public int VerifyMethod = 0;
        public string member_Name = "";
        public string member_id = "";
        public string EnrollNo = "";
        public string mobile_no = "";
        public string enRolldateTime = "";
        public string photo_path = "";
        public string join_date_bs = "";
        public string join_date_ad = null;
        public string address = "";
        public string Access = "";
        public string ExpireDate = "";
        public string RemainingDays = "0";
    }

    public class frmDeviceControl
    {
        private System.ComponentModel.IContainer components = null;

        public frmDeviceControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceControl));
        }
    }


}
