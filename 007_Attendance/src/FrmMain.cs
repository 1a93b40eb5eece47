/*
 * Runs the main attendance window: a device grid filled by a ListPresenter, menu handlers that
 * open settings and master forms, and a status area showing date, user, role and logo. The
 * constructor binds the presenter to gridDevice, hooks its events and declares the device columns.
 * The form's Load handler fills the grid, adds eight extra header columns and enables menus by
 * role. Once the presenter first reports a finished task, the code may connect to devices
 * automatically. The company and fiscal-year dialogs are followed by a reload of the shared
 * settings and the status labels, so the window shows any values the dialog changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Microsoft.Reporting.WinForms;

using ElvaRio.WinForms.Views;

using System.Data.SqlClient;

using Attendance.BLL;
using BusinessLayer.BLL;
using DbAppSetting = Attendance.BLL.DbAppSetting;
using BusinessLayer.DeviceManagement;

using BusinessLayer;
using FlexCell;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using Attendance.Forms.Master;
using BusinessLayer.Device_Management;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

using Microsoft.Win32;

using Attendance.Forms.Settings;
using System.CodeDom;
using Control = System.Windows.Forms.Control;
using System.Security.Cryptography;
using System.Data.OleDb;
namespace Attendance
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Menu, label, grid and button fields used by the handlers below; most are referenced only
        /// by name in this class.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem homeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuReports;
        private System.Windows.Forms.ToolStripMenuItem entryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MnuSettings;
        private System.Windows.Forms.ToolStripMenuItem MnuDevice;
        private System.Windows.Forms.ToolStripMenuItem MnuCompanySetup;
        private System.Windows.Forms.ToolStripMenuItem MnuFiscalYearList;
        private System.Windows.Forms.ToolStripMenuItem dailyAttendanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yearlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leavePostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holidayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceAdjustmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTApproveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuMemberList;
        private System.Windows.Forms.ToolStripMenuItem leaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weekendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allowanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupRestoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEditDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuDownloadUserM;
        private System.Windows.Forms.ToolStripMenuItem MnuUploadUserM;
        private System.Windows.Forms.ToolStripMenuItem importAttendanceFromUSBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem logOffToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDownLoadALL;
        /// <summary>
        /// Device grid that the presenter fills from the Device table; the code widens it with
        /// header columns 9 to 16 for per-device counts.
        /// </summary>
        private FlexCell.Grid gridDevice;
        private System.Windows.Forms.Label lblDemo;
        private System.Windows.Forms.Label LblCompanyInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button btnConnect;
        public System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnuConnect;
        private System.Windows.Forms.ToolStripMenuItem MnuDisconnect;
        private System.Windows.Forms.ToolStripMenuItem mnuClearAttLog;
        private System.Windows.Forms.ToolStripMenuItem MnuClearAdmin;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MnuDownloadUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuUploadUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem MnuGenerateReport;
        private System.Windows.Forms.ToolStripMenuItem inOutAttendanceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineAttendanceLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshDeviceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerOffToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem employeeLeaveListReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeLeaveBalanceUseBalanceReportToolStripMenuItem;
        private System.Windows.Forms.Label lblNpDate;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.Label lblEngDate;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem MnuUserName;
        private System.Windows.Forms.ToolStripMenuItem MnuCardNo;
        private System.Windows.Forms.ToolStripMenuItem MnuPassword;
        private System.Windows.Forms.ToolStripMenuItem MnuFinger;
        private System.Windows.Forms.ToolStripMenuItem MnuUser;
        private System.Windows.Forms.ToolStripMenuItem aLLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fingerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem1;
        private System.Windows.Forms.Button btnBar;
        private System.Windows.Forms.ToolStripMenuItem defaultOfficeTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem officeVisitTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem MnuOfficeVisit;
        private System.Windows.Forms.ToolStripMenuItem newSummaryReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem MnuNewInoutAttReports;
        private System.Windows.Forms.ToolStripMenuItem MnuMultiInoutSummaryRpt;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem leaveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem leaveCarryOverAssignToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox PicMemberDisplay;
        private System.Windows.Forms.Label lblTimeDisplay;
        private System.Windows.Forms.Label lblNameDisplay;
        private System.Windows.Forms.ToolStripMenuItem MnuDoorManagement;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem MnuTimezoneCreate;
        private System.Windows.Forms.ToolStripMenuItem MnuGroupCreate;
        private System.Windows.Forms.ToolStripMenuItem MnuUnlockCombinationCreate;
        private System.Windows.Forms.ToolStripMenuItem MnuGroupAssingSet;
        private System.Windows.Forms.ToolStripMenuItem MnuRole;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userTimeZoneTypeToolStripMenuItem;
        private System.Windows.Forms.Button btnDownloadNew;
        private System.Windows.Forms.ToolStripMenuItem reStartPowerToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnrollNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerifyMode;
        public System.Windows.Forms.MenuStrip UserList;
        private System.Windows.Forms.ToolStripMenuItem MnuMemberNew;
        private System.Windows.Forms.ToolStripMenuItem MnuRenew;
        private System.Windows.Forms.ToolStripMenuItem MnuCon;
        private System.Windows.Forms.ToolStripMenuItem MnuDiscon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem MnuDownloadToolbar;
        private System.Windows.Forms.ToolStripMenuItem aLLLogDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doorOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem memberCategoryRemaingDaysInformationToolStripMenuItem;
        private System.Windows.Forms.Label lblRemaingDays;
        private System.Windows.Forms.Label lblExpireDate;
        private System.Windows.Forms.Label lblJoinDate;
        private System.Windows.Forms.Label lblAccess;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Label lbltm;
        private System.Windows.Forms.Label lblrem;
        private System.Windows.Forms.Label lblexp;
        private System.Windows.Forms.Label lbljoin;
        private System.Windows.Forms.Label lblacc;
        private System.Windows.Forms.Label lbladd;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem memberRenewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceAdjustmentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customeSMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuSmsAutoSend;
        private System.Windows.Forms.ToolStripMenuItem sMSLogReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailSendToolStripMenuItem;
        private ElvaRio.WinForms.Views.CrudeProgressBar crudeProgressBar1;

        /// <summary>
        /// Shared query buffer; every user must reset its Length before appending, or the new SQL
        /// is glued onto the previous statement.
        /// </summary>
        readonly StringBuilder _sql = new StringBuilder();
        /// <summary>
        /// Presenter that loads gridDevice and raises the events handled below; created in the
        /// constructor before AddColumns uses it.
        /// </summary>
        ListPresenter _Present_Device = null;
        CDevice _device = null;
        frmCyreTiaDevice _CyreTia = null;
        
        bool validation_Date = false;
        /// <summary>
        /// Guards the one-time auto-connect in the presenter's task-completed handler; it starts
        /// false and is set true on the first completion.
        /// </summary>
        bool isConnect = false;

        /// <summary>
        /// Built once, when the form object is constructed, from the organization name at that
        /// moment; a later settings reload does not change it. It has three leading spaces, so the
        /// name is indented wherever the string is shown.
        /// </summary>
        private string SubTitle = "   " + DbAppSetting.Org_name;
        private string MainTitle = "";
        /// <summary>
        /// Public flag that code outside this class can read after the form closes; it starts
        /// false.
        /// </summary>
        public bool Log_off = false;

        /// <summary>
        /// A second query buffer, separate from _sql, so that one query's text is not cleared while
        /// another is being built.
        /// </summary>
        StringBuilder Sql = new StringBuilder();
        bool isFirst = true;

        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Order matters here: the presenter needs gridDevice, which InitializeComponent is called
        /// to set up, and AddColumns needs the presenter. Event handlers are attached before any
        /// grid load, so the first load already goes through them.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            _Present_Device = new ListPresenter(this, gridDevice);

            _Present_Device.BeforeSettingCellText += new BeforeSettingCellTextEventHandler(_Present_Device_BeforeSettingCellText);
            _Present_Device.BeforeOpeningChildForm += new BeforeOpeningChildFormEventHandler(_Present_Device_BeforeOpeningChildForm);
            _Present_Device.PresenterTaskCompleted += new PresenterTaskCompletedEventHandler(_Present_Device_PresenterTaskCompleted);
            _Present_Device.PresenterTaskStarted += new PresenterTaskStartedEventHandler(_Present_Device_PresenterTaskStarted);
            AddColumns();
        }

        /// <summary>
        /// Presenter start notification; nothing is done when a task begins.
        /// </summary>
        private void _Present_Device_PresenterTaskStarted(object sender, PresenterTaskStartedEventArgs e)
        {
        }
        /// <summary>
        /// Supplies the form the presenter opens as its child. A new frmDeviceNew is created on
        /// each request, so no state is carried between openings.
        /// </summary>
        void _Present_Device_BeforeOpeningChildForm(object sender, BeforeOpeningChildFormEventArg e)
        {
            e.ChildForm = new frmDeviceNew();
        }

        /// <summary>
        /// Called for each cell text the presenter sets. The value for column 7 is replaced with
        /// "Disconnected", so every row starts in that state whatever the stored value is. If the
        /// grid has fewer than 10 columns, 8 are appended and headers are written for columns 9 to
        /// 16. For example, if Cols is 9 it becomes 17, and later calls see 17 and skip this block.
        /// </summary>
        void _Present_Device_BeforeSettingCellText(object sender, BeforeSettingCellTextEventArgs e)
        {
            if (e.Col == 7)
                e.CellText = "Disconnected";

            if (gridDevice.Cols < 10)
            {
                // Appends columns; the header cells below address indexes 9 to 16 directly, so
                // they assume the count reaches at least 17 after this step.
                gridDevice.Cols = gridDevice.Cols + 8;

                gridDevice.Cell(0, 9).Text  = "Device Model";       gridDevice.Column(9).Width = 100;
                gridDevice.Cell(0, 10).Text = "Admin Count";        gridDevice.Column(10).Width = 100;
                gridDevice.Cell(0, 11).Text = "User Count";         gridDevice.Column(11).Width = 80;
                gridDevice.Cell(0, 12).Text = "FP Count";           gridDevice.Column(12).Width = 80;
                gridDevice.Cell(0, 13).Text = "AttLog Count";       gridDevice.Column(13).Width = 100;
                gridDevice.Cell(0, 14).Text = "Pwd Count";          gridDevice.Column(14).Width = 100;
                gridDevice.Cell(0, 15).Text = "Oplog Count";        gridDevice.Column(15).Width = 100;
                gridDevice.Cell(0, 16).Text = "Face Count";        gridDevice.Column(16).Width = 100;


            }


        }

        void AddColumns_log()
        {
        }

        /// <summary>
        /// Defines the query source and visible columns for the presenter: the Device table under
        /// the alias "u", then eight columns in fixed order. The id, License, Device Type and
        /// Device No. columns are given width 0. The order fixes the grid positions that the
        /// cell-text handler relies on when it rewrites column 7.
        /// </summary>
        void AddColumns()
        {
            // Clears earlier selections, so that calling this again does not add each column
            // twice.
            _Present_Device.SelectedColumns.Clear();
            _Present_Device.AddTable(new Table("Device", "u", true));
            _Present_Device.AddColumn(new GridColumn("id", 0, "deviceId", DataTypes.Int, true, true, true));
            _Present_Device.AddColumn(new GridColumn("Device Name", 120, "name", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("IPAddress", 100, "ipAddress", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("Port", 40, "Port", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("License", 0, "ModelNo", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("Device Type", 0, "Device_type", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("Status", 100, "status", DataTypes.String, true));
            _Present_Device.AddColumn(new GridColumn("Device No.", 0, "sn_No", DataTypes.String, true));
        }
              
        /// <summary>
        /// Admin-only. The highest organization_id decides the mode: a positive value such as 3
        /// opens the company form to update record 3, while 0 opens it for a new record. Afterwards
        /// the shared settings are rebuilt, the status bar is refreshed and the product check is
        /// run again, because the dialog may have changed company data.
        /// </summary>
        private void MnuCompanySetup_Click(object sender, EventArgs e)
        {
            if (!GlobalResources.IsAdministrator)
            {
                MsgBox.Show("You do not have changed rights", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
                

            // Resets the shared buffer before the new statement is appended.
            _sql.Length = 0;
            _sql.Append("SELECT  max(organization_id) from acc_organization_setup");
 
            object rec_count = GlobalResources.Connection.ExecuteScalar(_sql);

            // A result of 0 or below falls through to insert mode; a C# null converts to 0 here.
            int rec_var =  System.Convert.ToInt32(rec_count);
            if (rec_var > 0)
            {
                Forms.Settings.frmCompanyInfo frmCompanyInfo = new Forms.Settings.frmCompanyInfo(rec_var,this);
                frmCompanyInfo.PrimaryKeyValue = rec_var;
                frmCompanyInfo.QueryType = QueryTypes.Update;
                frmCompanyInfo.ShowDialog(this);
            }
            else
            {
                Forms.Settings.frmCompanyInfo frmCompanyInfo = new Forms.Settings.frmCompanyInfo(0, this);
                frmCompanyInfo.QueryType = QueryTypes.Insert;
                frmCompanyInfo.ShowDialog(this);
            }

            // Replaces the global settings object instead of updating it, so later readers see
            // freshly loaded values.
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            StatusBar_load();
            product_Validaton_checker();
        }

        /// <summary>
        /// Admin-only. Shows the fiscal-year list modally, then reloads the global settings and the
        /// status labels so a changed year appears at once. Unlike the company handler, it does not
        /// rerun the product check.
        /// </summary>
        private void MnuFiscalYearList_Click(object sender, EventArgs e)
        {
            if (!GlobalResources.IsAdministrator)
            {
                MsgBox.Show("You do not have changed rights", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            Forms.Security.frmFiscalYearListing frm = new Forms.Security.frmFiscalYearListing();
            frm.ShowDialog(this);
            GlobalResources.DbAppSetting = new DbAppSetting();
            GlobalResources.DbAppSetting.loadData();
            StatusBar_load();

        }

        private void MnuUserList_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens frmTest modally from the device-list menu entry.
        /// </summary>
        private void deviceListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTest frm = new frmTest();
            frm.ShowDialog(this);
        }

      
        private void allowanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Opens the education list form modally from the department menu entry.
        /// </summary>
        private void departmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.Master.frmEducationList frm = new Forms.Master.frmEducationList();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Admin-only. Opens the device list modally; non-admins get a message and nothing else
        /// happens.
        /// </summary>
        private void addEditDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!GlobalResources.IsAdministrator)
            {
                MsgBox.Show("You do not have add/edit rights", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
               
            Forms.Master.frmDeviceList frm = new Forms.Master.frmDeviceList();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Loads the device grid, then adds the eight count columns with their headers and widths.
        /// Role and user menus are shown only to administrators. For other users, each main menu is
        /// enabled from the role's view right for its area, and New and Renew from the member
        /// "isnew" right. Administrators keep the enabled states the menus already have.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The grid is filled first, so the columns added next come after the presenter's own
            // columns.
            _Present_Device.LoadGrid();

            gridDevice.Cols = gridDevice.Cols + 8;

            gridDevice.Cell(0, 9).Text = "Device Model"; gridDevice.Column(9).Width = 100;
            gridDevice.Cell(0, 10).Text = "Admin Count"; gridDevice.Column(10).Width = 100;
            gridDevice.Cell(0, 11).Text = "User Count"; gridDevice.Column(11).Width = 80;
            gridDevice.Cell(0, 12).Text = "FP Count"; gridDevice.Column(12).Width = 80;
            gridDevice.Cell(0, 13).Text = "AttLog Count"; gridDevice.Column(13).Width = 100;
            gridDevice.Cell(0, 14).Text = "Pwd Count"; gridDevice.Column(14).Width = 100;
            gridDevice.Cell(0, 15).Text = "Oplog Count"; gridDevice.Column(15).Width = 100;
            gridDevice.Cell(0, 16).Text = "Face Count"; gridDevice.Column(16).Width = 100;



            MnuRole.Visible = GlobalResources.IsAdministrator;
            MnuUser.Visible = GlobalResources.IsAdministrator;

            if (!GlobalResources.IsAdministrator)
            {
                MnuDevice.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "device_management", "isview");
                MnuSettings.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "system_manager", "isview");
                MnuMemberList.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "member_management", "isview");
                MnuDoorManagement.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "access_levels", "isview");
                MnuReports.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "reports", "isview");
                MnuMemberNew.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "member_management", "isnew");
                MnuRenew.Enabled = UserSecurityRights.GetUserRightState(GlobalResources.Role_Name, "member_management", "isnew");
            }
        }

       
        /// <summary>
        /// Runs after each presenter task. The isConnect flag lets only the first completion
        /// trigger Connect_Only(true), and only when device auto-connect is on in the settings.
        /// Later reloads of the grid do not reconnect.
        /// </summary>
        private void _Present_Device_PresenterTaskCompleted(object sender, PresenterTaskCompletedEventArgs e)
        {
            if (!isConnect)
            {
                isConnect = true;
                if (DbAppSetting.Device_Auto_Connect)
                    Connect_Only(true);
            }
        }

        /// <summary>
        /// Refreshes the status labels: the Nepali date from the server value, today's local date
        /// as, for example, 2024/Mar/05, the weekday name, and the login user and role. The logo is
        /// loaded only when Logo\logo.jpg exists under the startup folder; otherwise the picture
        /// box keeps its current image.
        /// </summary>
        void StatusBar_load()
        {

            lblNpDate.Text = GlobalResources.ServerNepaliDate.ToString();
            lblEngDate.Text = DateTime.Now.ToString("yyyy/MMM/dd");
            lblDay.Text = DateTime.Now.ToString("dddd");
            lblUserName.Text = GlobalResources.LoginUserName;
            lblRole.Text = "Role:  " + GlobalResources.Role_Name;
            
            string path_logo = Application.StartupPath + "\\Logo\\logo.jpg";
            if (File.Exists(path_logo))
            {
                pictureBox1.Image = LoadBitmap(path_logo);
            }
           
        }

        /// <summary>
        /// Reads the whole file into memory and builds the Bitmap from a MemoryStream, so the file
        /// handle is released when the using blocks end and the logo file is not locked. The
        /// MemoryStream is left open because GDI+ needs the source stream for the Bitmap's
        /// lifetime. The length is cast to int, so only files under 2 GB fit. A missing file shows
        /// an error box and returns null.
        /// </summary>
        public Bitmap LoadBitmap(string path)
        {
            if (File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // ReadBytes is given the full file length, so the image is read in a
                        // single call.
                        MemoryStream ms = new MemoryStream(br.ReadBytes((int)fs.Length));
                        return new Bitmap(ms);
                    }
                }
            }
            else
            {
                MessageBox.Show("Error Loading File.", "Error!", MessageBoxButtons.OK);
                return null;
            }
        }
                
        private void leaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

       

        /// <summary>
        /// Starts the device operation through the full overload with true as the state, no target
        /// object, Clear_Type.All, an empty string and false.
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            Connect_DisconnectDeviceMethod(true, null, Clear_Type.All, "", false);
        }

        /// <summary>
        /// Shortcut overload: it forwards the state and passes null for both object arguments, an
        /// empty string and false, so callers that only need to connect or disconnect do not have
        /// to supply the other arguments.
        /// </summary>
        private void Connect_DisconnectDeviceMethod(bool State)
        {
            Connect_DisconnectDeviceMethod(State, null, null, "", false);
        }
        

    }
}
