namespace Attendance
{
    partial class FrmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.UserList = new System.Windows.Forms.MenuStrip();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.homeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.logOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memberRenewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leavePostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuOfficeVisit = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveCarryOverAssignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceAdjustmentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oTApproveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.departmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holidayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weekendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officeVisitTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.allowanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.customeSMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSmsAutoSend = new System.Windows.Forms.ToolStripMenuItem();
            this.emailSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.addEditDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshDeviceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuDownloadUserM = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUploadUserM = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUserName = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCardNo = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFinger = new System.Windows.Forms.ToolStripMenuItem();
            this.aLLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.aLLLogDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAttendanceFromUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.reStartPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDoorManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTimezoneCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuGroupCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUnlockCombinationCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuGroupAssingSet = new System.Windows.Forms.ToolStripMenuItem();
            this.userTimeZoneTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.doorOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newSummaryReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.memberCategoryRemaingDaysInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeLeaveListReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.inOutAttendanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuNewInoutAttReports = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMultiInoutSummaryRpt = new System.Windows.Forms.ToolStripMenuItem();
            this.machineAttendanceLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuGenerateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.sMSLogReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCompanySetup = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFiscalYearList = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultOfficeTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRole = new System.Windows.Forms.ToolStripMenuItem();
            this.backupRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCon = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDiscon = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDownloadToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMemberList = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuMemberNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRenew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClearAttLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuClearAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuDownloadUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.nameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LblCompanyInfo = new System.Windows.Forms.Label();
            this.lblDemo = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDownLoadALL = new System.Windows.Forms.Button();
            this.btnDownloadNew = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBar = new System.Windows.Forms.Button();
            this.gridDevice = new FlexCell.Grid();
            this.crudeProgressBar1 = new ElvaRio.WinForms.Views.CrudeProgressBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.colEnrollNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVerifyMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.PicMemberDisplay = new System.Windows.Forms.PictureBox();
            this.lblNameDisplay = new System.Windows.Forms.Label();
            this.lblname = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lbladd = new System.Windows.Forms.Label();
            this.lblAccess = new System.Windows.Forms.Label();
            this.lblacc = new System.Windows.Forms.Label();
            this.lblJoinDate = new System.Windows.Forms.Label();
            this.lbljoin = new System.Windows.Forms.Label();
            this.lblExpireDate = new System.Windows.Forms.Label();
            this.lblexp = new System.Windows.Forms.Label();
            this.lblRemaingDays = new System.Windows.Forms.Label();
            this.lblrem = new System.Windows.Forms.Label();
            this.lblTimeDisplay = new System.Windows.Forms.Label();
            this.lbltm = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNpDate = new System.Windows.Forms.Label();
            this.lblEngDate = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.UserList.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicMemberDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homeToolStripMenuItem,
            this.entryToolStripMenuItem,
            this.MnuDevice,
            this.MnuDoorManagement,
            this.MnuReports,
            this.MnuSettings});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // homeToolStripMenuItem
            // 
            this.homeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePasswordToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.logOffToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.homeToolStripMenuItem.Name = "homeToolStripMenuItem";
            this.homeToolStripMenuItem.Text = "&Home";
            this.homeToolStripMenuItem.Click += new System.EventHandler(this.homeToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem1
            // 
            this.changePasswordToolStripMenuItem1.Name = "changePasswordToolStripMenuItem1";
            this.changePasswordToolStripMenuItem1.Text = "Change Password";
            this.changePasswordToolStripMenuItem1.Click += new System.EventHandler(this.changePasswordToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // logOffToolStripMenuItem
            // 
            this.logOffToolStripMenuItem.Name = "logOffToolStripMenuItem";
            this.logOffToolStripMenuItem.Text = "Log Off";
            this.logOffToolStripMenuItem.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // entryToolStripMenuItem
            // 
            this.entryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.memberRenewToolStripMenuItem,
            this.leavePostingToolStripMenuItem,
            this.MnuOfficeVisit,
            this.leaveCarryOverAssignToolStripMenuItem,
            this.attendanceAdjustmentToolStripMenuItem1,
            this.oTApproveToolStripMenuItem,
            this.toolStripMenuItem9,
            this.departmentToolStripMenuItem,
            this.holidayToolStripMenuItem,
            this.weekendToolStripMenuItem,
            this.officeVisitTypeToolStripMenuItem,
            this.toolStripMenuItem10,
            this.allowanceToolStripMenuItem,
            this.leaveToolStripMenuItem,
            this.salaryToolStripMenuItem,
            this.entryToolStripMenuItem1,
            this.toolStripMenuItem14,
            this.customeSMSToolStripMenuItem,
            this.MnuSmsAutoSend,
            this.emailSendToolStripMenuItem});
            this.entryToolStripMenuItem.Name = "entryToolStripMenuItem";
            this.entryToolStripMenuItem.Text = "&Entry";
            // 
            // memberRenewToolStripMenuItem
            // 
            this.memberRenewToolStripMenuItem.Name = "memberRenewToolStripMenuItem";
            this.memberRenewToolStripMenuItem.Text = "Member Renew";
            this.memberRenewToolStripMenuItem.Click += new System.EventHandler(this.memberRenewToolStripMenuItem_Click);
            // 
            // leavePostingToolStripMenuItem
            // 
            this.leavePostingToolStripMenuItem.Name = "leavePostingToolStripMenuItem";
            this.leavePostingToolStripMenuItem.Text = "Renew List";
            this.leavePostingToolStripMenuItem.Click += new System.EventHandler(this.leavePostingToolStripMenuItem_Click);
            // 
            // MnuOfficeVisit
            // 
            this.MnuOfficeVisit.Name = "MnuOfficeVisit";
            this.MnuOfficeVisit.Text = "Office Visit";
            this.MnuOfficeVisit.Click += new System.EventHandler(this.MnuOfficeVisit_Click);
            // 
            // leaveCarryOverAssignToolStripMenuItem
            // 
            this.leaveCarryOverAssignToolStripMenuItem.Name = "leaveCarryOverAssignToolStripMenuItem";
            this.leaveCarryOverAssignToolStripMenuItem.Text = "Leave Carry Over Assign";
            this.leaveCarryOverAssignToolStripMenuItem.Click += new System.EventHandler(this.leaveCarryOverAssignToolStripMenuItem_Click);
            // 
            // attendanceAdjustmentToolStripMenuItem1
            // 
            this.attendanceAdjustmentToolStripMenuItem1.Name = "attendanceAdjustmentToolStripMenuItem1";
            this.attendanceAdjustmentToolStripMenuItem1.Text = "Attendance Adjustment";
            this.attendanceAdjustmentToolStripMenuItem1.Click += new System.EventHandler(this.attendanceAdjustmentToolStripMenuItem1_Click);
            // 
            // oTApproveToolStripMenuItem
            // 
            this.oTApproveToolStripMenuItem.Name = "oTApproveToolStripMenuItem";
            this.oTApproveToolStripMenuItem.Text = "OT Approve";
            this.oTApproveToolStripMenuItem.Click += new System.EventHandler(this.oTApproveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // departmentToolStripMenuItem
            // 
            this.departmentToolStripMenuItem.Name = "departmentToolStripMenuItem";
            this.departmentToolStripMenuItem.Text = "Education List";
            this.departmentToolStripMenuItem.Click += new System.EventHandler(this.departmentToolStripMenuItem_Click);
            // 
            // holidayToolStripMenuItem
            // 
            this.holidayToolStripMenuItem.Name = "holidayToolStripMenuItem";
            this.holidayToolStripMenuItem.Text = "Holiday List";
            this.holidayToolStripMenuItem.Click += new System.EventHandler(this.holidayToolStripMenuItem_Click);
            // 
            // weekendToolStripMenuItem
            // 
            this.weekendToolStripMenuItem.Name = "weekendToolStripMenuItem";
            this.weekendToolStripMenuItem.Text = "Member Category List";
            this.weekendToolStripMenuItem.Click += new System.EventHandler(this.weekendToolStripMenuItem_Click);
            // 
            // officeVisitTypeToolStripMenuItem
            // 
            this.officeVisitTypeToolStripMenuItem.Name = "officeVisitTypeToolStripMenuItem";
            this.officeVisitTypeToolStripMenuItem.Text = "Office Visit Type";
            this.officeVisitTypeToolStripMenuItem.Click += new System.EventHandler(this.officeVisitTypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // allowanceToolStripMenuItem
            // 
            this.allowanceToolStripMenuItem.Name = "allowanceToolStripMenuItem";
            this.allowanceToolStripMenuItem.Text = "Allowance";
            this.allowanceToolStripMenuItem.Click += new System.EventHandler(this.allowanceToolStripMenuItem_Click);
            // 
            // leaveToolStripMenuItem
            // 
            this.leaveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leaveToolStripMenuItem1,
            this.leaveTransferToolStripMenuItem});
            this.leaveToolStripMenuItem.Name = "leaveToolStripMenuItem";
            this.leaveToolStripMenuItem.Text = "Leave";
            this.leaveToolStripMenuItem.Click += new System.EventHandler(this.leaveToolStripMenuItem_Click);
            // 
            // leaveToolStripMenuItem1
            // 
            this.leaveToolStripMenuItem1.Name = "leaveToolStripMenuItem1";
            this.leaveToolStripMenuItem1.Text = "Leave Entry";
            this.leaveToolStripMenuItem1.Click += new System.EventHandler(this.leaveToolStripMenuItem1_Click);
            // 
            // leaveTransferToolStripMenuItem
            // 
            this.leaveTransferToolStripMenuItem.Name = "leaveTransferToolStripMenuItem";
            this.leaveTransferToolStripMenuItem.Text = "Leave Transfer";
            this.leaveTransferToolStripMenuItem.Click += new System.EventHandler(this.leaveTransferToolStripMenuItem_Click);
            // 
            // salaryToolStripMenuItem
            // 
            this.salaryToolStripMenuItem.Name = "salaryToolStripMenuItem";
            this.salaryToolStripMenuItem.Text = "Salary";
            this.salaryToolStripMenuItem.Click += new System.EventHandler(this.salaryToolStripMenuItem_Click);
            // 
            // entryToolStripMenuItem1
            // 
            this.entryToolStripMenuItem1.Name = "entryToolStripMenuItem1";
            this.entryToolStripMenuItem1.Text = "Other Entry";
            this.entryToolStripMenuItem1.Click += new System.EventHandler(this.entryToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            // 
            // customeSMSToolStripMenuItem
            // 
            this.customeSMSToolStripMenuItem.Name = "customeSMSToolStripMenuItem";
            this.customeSMSToolStripMenuItem.Text = "Custom SMS";
            this.customeSMSToolStripMenuItem.Click += new System.EventHandler(this.customeSMSToolStripMenuItem_Click);
            // 
            // MnuSmsAutoSend
            // 
            this.MnuSmsAutoSend.Name = "MnuSmsAutoSend";
            this.MnuSmsAutoSend.Text = "Send Expiry SMS";
            this.MnuSmsAutoSend.Click += new System.EventHandler(this.MnuSmsAutoSend_Click);
            // 
            // emailSendToolStripMenuItem
            // 
            this.emailSendToolStripMenuItem.Name = "emailSendToolStripMenuItem";
            this.emailSendToolStripMenuItem.Text = "Send Expiry Email";
            this.emailSendToolStripMenuItem.Click += new System.EventHandler(this.emailSendToolStripMenuItem_Click);
            // 
            // MnuDevice
            // 
            this.MnuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addEditDeviceToolStripMenuItem,
            this.refreshDeviceListToolStripMenuItem,
            this.deviceListToolStripMenuItem,
            this.toolStripMenuItem4,
            this.MnuDownloadUserM,
            this.MnuUploadUserM,
            this.toolStripMenuItem5,
            this.aLLLogDownloadToolStripMenuItem,
            this.importAttendanceFromUSBToolStripMenuItem,
            this.toolStripMenuItem6,
            this.reStartPowerToolStripMenuItem,
            this.powerOffToolStripMenuItem});
            this.MnuDevice.Name = "MnuDevice";
            this.MnuDevice.Text = "&Device";
            // 
            // addEditDeviceToolStripMenuItem
            // 
            this.addEditDeviceToolStripMenuItem.Name = "addEditDeviceToolStripMenuItem";
            this.addEditDeviceToolStripMenuItem.Text = "Add / Edit Device";
            this.addEditDeviceToolStripMenuItem.Click += new System.EventHandler(this.addEditDeviceToolStripMenuItem_Click);
            // 
            // refreshDeviceListToolStripMenuItem
            // 
            this.refreshDeviceListToolStripMenuItem.Name = "refreshDeviceListToolStripMenuItem";
            this.refreshDeviceListToolStripMenuItem.Text = "Refresh Device List";
            this.refreshDeviceListToolStripMenuItem.Click += new System.EventHandler(this.refreshDeviceListToolStripMenuItem_Click);
            // 
            // deviceListToolStripMenuItem
            // 
            this.deviceListToolStripMenuItem.Name = "deviceListToolStripMenuItem";
            this.deviceListToolStripMenuItem.Text = "Device List";
            this.deviceListToolStripMenuItem.Click += new System.EventHandler(this.deviceListToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // MnuDownloadUserM
            // 
            this.MnuDownloadUserM.Name = "MnuDownloadUserM";
            this.MnuDownloadUserM.Text = "Download All Users";
            this.MnuDownloadUserM.Click += new System.EventHandler(this.downloadUserToolStripMenuItem_Click);
            // 
            // MnuUploadUserM
            // 
            this.MnuUploadUserM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuUserName,
            this.MnuCardNo,
            this.MnuPassword,
            this.MnuFinger,
            this.aLLToolStripMenuItem});
            this.MnuUploadUserM.Name = "MnuUploadUserM";
            this.MnuUploadUserM.Text = "Upload Users";
            this.MnuUploadUserM.Click += new System.EventHandler(this.uploadUserToolStripMenuItem_Click);
            // 
            // MnuUserName
            // 
            this.MnuUserName.Name = "MnuUserName";
            this.MnuUserName.Text = "By Name";
            this.MnuUserName.Click += new System.EventHandler(this.MnuUserName_Click);
            // 
            // MnuCardNo
            // 
            this.MnuCardNo.Name = "MnuCardNo";
            this.MnuCardNo.Text = "By Card No";
            this.MnuCardNo.Click += new System.EventHandler(this.MnuCardNo_Click);
            // 
            // MnuPassword
            // 
            this.MnuPassword.Name = "MnuPassword";
            this.MnuPassword.Text = "By Password";
            this.MnuPassword.Click += new System.EventHandler(this.MnuPassword_Click);
            // 
            // MnuFinger
            // 
            this.MnuFinger.Name = "MnuFinger";
            this.MnuFinger.Text = "By Finger";
            this.MnuFinger.Click += new System.EventHandler(this.MnuFinger_Click);
            // 
            // aLLToolStripMenuItem
            // 
            this.aLLToolStripMenuItem.Name = "aLLToolStripMenuItem";
            this.aLLToolStripMenuItem.Text = "ALL";
            this.aLLToolStripMenuItem.Click += new System.EventHandler(this.aLLToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // aLLLogDownloadToolStripMenuItem
            // 
            this.aLLLogDownloadToolStripMenuItem.Name = "aLLLogDownloadToolStripMenuItem";
            this.aLLLogDownloadToolStripMenuItem.Text = "All Log Download";
            this.aLLLogDownloadToolStripMenuItem.Click += new System.EventHandler(this.aLLLogDownloadToolStripMenuItem_Click);
            // 
            // importAttendanceFromUSBToolStripMenuItem
            // 
            this.importAttendanceFromUSBToolStripMenuItem.Name = "importAttendanceFromUSBToolStripMenuItem";
            this.importAttendanceFromUSBToolStripMenuItem.Text = "Import Attendance From USB";
            this.importAttendanceFromUSBToolStripMenuItem.Click += new System.EventHandler(this.importAttendanceFromUSBToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // reStartPowerToolStripMenuItem
            // 
            this.reStartPowerToolStripMenuItem.Name = "reStartPowerToolStripMenuItem";
            this.reStartPowerToolStripMenuItem.Text = "Restart Device";
            this.reStartPowerToolStripMenuItem.Click += new System.EventHandler(this.reStartPowerToolStripMenuItem_Click);
            // 
            // powerOffToolStripMenuItem
            // 
            this.powerOffToolStripMenuItem.Name = "powerOffToolStripMenuItem";
            this.powerOffToolStripMenuItem.Text = "Power Off";
            this.powerOffToolStripMenuItem.Click += new System.EventHandler(this.powerOffToolStripMenuItem_Click);
            // 
            // MnuDoorManagement
            // 
            this.MnuDoorManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuTimezoneCreate,
            this.MnuGroupCreate,
            this.MnuUnlockCombinationCreate,
            this.MnuGroupAssingSet,
            this.userTimeZoneTypeToolStripMenuItem,
            this.toolStripMenuItem7,
            this.doorOpenToolStripMenuItem});
            this.MnuDoorManagement.Name = "MnuDoorManagement";
            this.MnuDoorManagement.Text = "Door &Management";
            // 
            // MnuTimezoneCreate
            // 
            this.MnuTimezoneCreate.Name = "MnuTimezoneCreate";
            this.MnuTimezoneCreate.Text = "Time Zone";
            this.MnuTimezoneCreate.Click += new System.EventHandler(this.MnuTimezoneCreate_Click);
            // 
            // MnuGroupCreate
            // 
            this.MnuGroupCreate.Name = "MnuGroupCreate";
            this.MnuGroupCreate.Text = "Group";
            this.MnuGroupCreate.Click += new System.EventHandler(this.MnuGroupCreate_Click);
            // 
            // MnuUnlockCombinationCreate
            // 
            this.MnuUnlockCombinationCreate.Name = "MnuUnlockCombinationCreate";
            this.MnuUnlockCombinationCreate.Text = "Unlock Combination";
            this.MnuUnlockCombinationCreate.Click += new System.EventHandler(this.MnuUnlockCombinationCreate_Click);
            // 
            // MnuGroupAssingSet
            // 
            this.MnuGroupAssingSet.Name = "MnuGroupAssingSet";
            this.MnuGroupAssingSet.Text = "User Group Assign";
            this.MnuGroupAssingSet.Click += new System.EventHandler(this.MnuGroupAssingSet_Click);
            // 
            // userTimeZoneTypeToolStripMenuItem
            // 
            this.userTimeZoneTypeToolStripMenuItem.Name = "userTimeZoneTypeToolStripMenuItem";
            this.userTimeZoneTypeToolStripMenuItem.Text = "User Time Zone Type";
            this.userTimeZoneTypeToolStripMenuItem.Click += new System.EventHandler(this.userTimeZoneTypeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // doorOpenToolStripMenuItem
            // 
            this.doorOpenToolStripMenuItem.Name = "doorOpenToolStripMenuItem";
            this.doorOpenToolStripMenuItem.Text = "Door Open";
            this.doorOpenToolStripMenuItem.Click += new System.EventHandler(this.doorOpenToolStripMenuItem_Click);
            // 
            // MnuReports
            // 
            this.MnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyAttendanceToolStripMenuItem,
            this.monthlyReportToolStripMenuItem,
            this.newSummaryReportsToolStripMenuItem,
            this.yearlyReportToolStripMenuItem,
            this.memberCategoryRemaingDaysInformationToolStripMenuItem,
            this.employeeLeaveListReportToolStripMenuItem,
            this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem,
            this.toolStripMenuItem8,
            this.inOutAttendanceReportToolStripMenuItem,
            this.MnuNewInoutAttReports,
            this.MnuMultiInoutSummaryRpt,
            this.machineAttendanceLogToolStripMenuItem,
            this.attendanceAdjustmentToolStripMenuItem,
            this.toolStripMenuItem11,
            this.MnuGenerateReport,
            this.toolStripMenuItem12,
            this.sMSLogReportToolStripMenuItem});
            this.MnuReports.Name = "MnuReports";
            this.MnuReports.Text = "&Reports";
            // 
            // dailyAttendanceToolStripMenuItem
            // 
            this.dailyAttendanceToolStripMenuItem.Name = "dailyAttendanceToolStripMenuItem";
            this.dailyAttendanceToolStripMenuItem.Text = "Daily Collection Report";
            this.dailyAttendanceToolStripMenuItem.Click += new System.EventHandler(this.dailyAttendanceToolStripMenuItem_Click);
            // 
            // monthlyReportToolStripMenuItem
            // 
            this.monthlyReportToolStripMenuItem.Name = "monthlyReportToolStripMenuItem";
            this.monthlyReportToolStripMenuItem.Text = "Monthly Collection Report";
            this.monthlyReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportToolStripMenuItem_Click);
            // 
            // newSummaryReportsToolStripMenuItem
            // 
            this.newSummaryReportsToolStripMenuItem.Name = "newSummaryReportsToolStripMenuItem";
            this.newSummaryReportsToolStripMenuItem.Text = "New Summary Reports";
            this.newSummaryReportsToolStripMenuItem.Click += new System.EventHandler(this.newSummaryReportsToolStripMenuItem_Click);
            // 
            // yearlyReportToolStripMenuItem
            // 
            this.yearlyReportToolStripMenuItem.Name = "yearlyReportToolStripMenuItem";
            this.yearlyReportToolStripMenuItem.Text = "Yearly Report";
            this.yearlyReportToolStripMenuItem.Click += new System.EventHandler(this.yearlyReportToolStripMenuItem_Click);
            // 
            // memberCategoryRemaingDaysInformationToolStripMenuItem
            // 
            this.memberCategoryRemaingDaysInformationToolStripMenuItem.Name = "memberCategoryRemaingDaysInformationToolStripMenuItem";
            this.memberCategoryRemaingDaysInformationToolStripMenuItem.Text = "Member Category Remaining Days Information";
            this.memberCategoryRemaingDaysInformationToolStripMenuItem.Click += new System.EventHandler(this.memberCategoryRemaingDaysInformationToolStripMenuItem_Click);
            // 
            // employeeLeaveListReportToolStripMenuItem
            // 
            this.employeeLeaveListReportToolStripMenuItem.Name = "employeeLeaveListReportToolStripMenuItem";
            this.employeeLeaveListReportToolStripMenuItem.Text = "Member Renew Report";
            this.employeeLeaveListReportToolStripMenuItem.Click += new System.EventHandler(this.employeeLeaveListReportToolStripMenuItem_Click);
            // 
            // employeeLeaveBalanceUseBalanceReportToolStripMenuItem
            // 
            this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem.Name = "employeeLeaveBalanceUseBalanceReportToolStripMenuItem";
            this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem.Text = "Leave Balance / Used Balance Report";
            this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem.Click += new System.EventHandler(this.employeeLeaveBalanceUseBalanceReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // inOutAttendanceReportToolStripMenuItem
            // 
            this.inOutAttendanceReportToolStripMenuItem.Name = "inOutAttendanceReportToolStripMenuItem";
            this.inOutAttendanceReportToolStripMenuItem.Text = "In Out Attendance Report";
            this.inOutAttendanceReportToolStripMenuItem.Click += new System.EventHandler(this.inOutAttendanceReportToolStripMenuItem_Click);
            // 
            // MnuNewInoutAttReports
            // 
            this.MnuNewInoutAttReports.Name = "MnuNewInoutAttReports";
            this.MnuNewInoutAttReports.Text = "New In Out Attendance Report";
            this.MnuNewInoutAttReports.Click += new System.EventHandler(this.MnuNewInoutAttReports_Click);
            // 
            // MnuMultiInoutSummaryRpt
            // 
            this.MnuMultiInoutSummaryRpt.Name = "MnuMultiInoutSummaryRpt";
            this.MnuMultiInoutSummaryRpt.Text = "Multi In Out Summary Report";
            this.MnuMultiInoutSummaryRpt.Click += new System.EventHandler(this.MnuMultiInoutSummaryRpt_Click);
            // 
            // machineAttendanceLogToolStripMenuItem
            // 
            this.machineAttendanceLogToolStripMenuItem.Name = "machineAttendanceLogToolStripMenuItem";
            this.machineAttendanceLogToolStripMenuItem.Text = "Machine Attendance Log";
            this.machineAttendanceLogToolStripMenuItem.Click += new System.EventHandler(this.machineAttendanceLogToolStripMenuItem_Click);
            // 
            // attendanceAdjustmentToolStripMenuItem
            // 
            this.attendanceAdjustmentToolStripMenuItem.Name = "attendanceAdjustmentToolStripMenuItem";
            this.attendanceAdjustmentToolStripMenuItem.Text = "Attendance Adjustment";
            this.attendanceAdjustmentToolStripMenuItem.Click += new System.EventHandler(this.attendanceAdjustmentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // 
            // MnuGenerateReport
            // 
            this.MnuGenerateReport.Name = "MnuGenerateReport";
            this.MnuGenerateReport.Text = "Generate Report";
            this.MnuGenerateReport.Click += new System.EventHandler(this.MnuGenerateReport_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            // 
            // sMSLogReportToolStripMenuItem
            // 
            this.sMSLogReportToolStripMenuItem.Name = "sMSLogReportToolStripMenuItem";
            this.sMSLogReportToolStripMenuItem.Text = "SMS Log Report";
            this.sMSLogReportToolStripMenuItem.Click += new System.EventHandler(this.sMSLogReportToolStripMenuItem_Click);
            // 
            // MnuSettings
            // 
            this.MnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuCompanySetup,
            this.MnuFiscalYearList,
            this.defaultOfficeTimeToolStripMenuItem,
            this.MnuUser,
            this.MnuRole,
            this.backupRestoreToolStripMenuItem});
            this.MnuSettings.Name = "MnuSettings";
            this.MnuSettings.Text = "&Settings";
            // 
            // MnuCompanySetup
            // 
            this.MnuCompanySetup.Name = "MnuCompanySetup";
            this.MnuCompanySetup.Text = "Company Setup";
            this.MnuCompanySetup.Click += new System.EventHandler(this.MnuCompanySetup_Click);
            // 
            // MnuFiscalYearList
            // 
            this.MnuFiscalYearList.Name = "MnuFiscalYearList";
            this.MnuFiscalYearList.Text = "Fiscal Year List";
            this.MnuFiscalYearList.Click += new System.EventHandler(this.MnuFiscalYearList_Click);
            // 
            // defaultOfficeTimeToolStripMenuItem
            // 
            this.defaultOfficeTimeToolStripMenuItem.Name = "defaultOfficeTimeToolStripMenuItem";
            this.defaultOfficeTimeToolStripMenuItem.Text = "Default Office Time";
            this.defaultOfficeTimeToolStripMenuItem.Click += new System.EventHandler(this.defaultOfficeTimeToolStripMenuItem_Click);
            // 
            // MnuUser
            // 
            this.MnuUser.Name = "MnuUser";
            this.MnuUser.Text = "User List";
            this.MnuUser.Click += new System.EventHandler(this.userListToolStripMenuItem_Click);
            // 
            // MnuRole
            // 
            this.MnuRole.Name = "MnuRole";
            this.MnuRole.Text = "Role";
            this.MnuRole.Click += new System.EventHandler(this.MnuRole_Click);
            // 
            // backupRestoreToolStripMenuItem
            // 
            this.backupRestoreToolStripMenuItem.Name = "backupRestoreToolStripMenuItem";
            this.backupRestoreToolStripMenuItem.Text = "Backup / Restore";
            this.backupRestoreToolStripMenuItem.Click += new System.EventHandler(this.backupRestoreToolStripMenuItem_Click);
            // 
            // UserList
            // 
            this.UserList.BackColor = System.Drawing.Color.AliceBlue;
            this.UserList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuCon,
            this.MnuDiscon,
            this.MnuDownloadToolbar,
            this.MnuMemberList,
            this.MnuMemberNew,
            this.MnuRenew,
            this.toolStripMenuItem13,
            this.toolStripMenuItem36,
            this.toolStripMenuItem35,
            this.toolStripMenuItem37});
            this.UserList.Location = new System.Drawing.Point(0, 24);
            this.UserList.Name = "UserList";
            this.UserList.Size = new System.Drawing.Size(1100, 24);
            this.UserList.TabIndex = 1;
            this.UserList.Text = "UserList";
            // 
            // MnuCon
            // 
            this.MnuCon.Name = "MnuCon";
            this.MnuCon.Text = "Connect";
            this.MnuCon.Click += new System.EventHandler(this.MnuCon_Click);
            // 
            // MnuDiscon
            // 
            this.MnuDiscon.Name = "MnuDiscon";
            this.MnuDiscon.Text = "Disconnect";
            this.MnuDiscon.Click += new System.EventHandler(this.MnuDiscon_Click);
            // 
            // MnuDownloadToolbar
            // 
            this.MnuDownloadToolbar.Name = "MnuDownloadToolbar";
            this.MnuDownloadToolbar.Text = "Download Logs";
            this.MnuDownloadToolbar.Click += new System.EventHandler(this.MnuDownloadToolbar_Click);
            // 
            // MnuMemberList
            // 
            this.MnuMemberList.Name = "MnuMemberList";
            this.MnuMemberList.Text = "Member List";
            this.MnuMemberList.Click += new System.EventHandler(this.employeeToolStripMenuItem_Click);
            // 
            // MnuMemberNew
            // 
            this.MnuMemberNew.Name = "MnuMemberNew";
            this.MnuMemberNew.Text = "New Member";
            this.MnuMemberNew.Click += new System.EventHandler(this.MnuEmployeeList_Click);
            // 
            // MnuRenew
            // 
            this.MnuRenew.Name = "MnuRenew";
            this.MnuRenew.Text = "Renew";
            this.MnuRenew.Click += new System.EventHandler(this.MnuPayRoll_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "Member Search";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Text = "Change Password";
            this.toolStripMenuItem36.Click += new System.EventHandler(this.toolStripMenuItem36_Click);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Text = "Log Off";
            this.toolStripMenuItem35.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Text = "Exit";
            this.toolStripMenuItem37.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuConnect,
            this.MnuDisconnect,
            this.toolStripMenuItem2,
            this.mnuClearAttLog,
            this.MnuClearAdmin,
            this.toolStripMenuItem3,
            this.MnuDownloadUsers,
            this.mnuUploadUsers});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(190, 148);
            // 
            // MnuConnect
            // 
            this.MnuConnect.Name = "MnuConnect";
            this.MnuConnect.Text = "Connect";
            this.MnuConnect.Click += new System.EventHandler(this.MnuConnect_Click);
            // 
            // MnuDisconnect
            // 
            this.MnuDisconnect.Name = "MnuDisconnect";
            this.MnuDisconnect.Text = "Disconnect";
            this.MnuDisconnect.Click += new System.EventHandler(this.MnuDisconnect_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // mnuClearAttLog
            // 
            this.mnuClearAttLog.Name = "mnuClearAttLog";
            this.mnuClearAttLog.Text = "Clear Attendance Log";
            this.mnuClearAttLog.Click += new System.EventHandler(this.mnuClearAttLog_Click);
            // 
            // MnuClearAdmin
            // 
            this.MnuClearAdmin.Name = "MnuClearAdmin";
            this.MnuClearAdmin.Text = "Clear Administrator";
            this.MnuClearAdmin.Click += new System.EventHandler(this.MnuClearAdmin_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // MnuDownloadUsers
            // 
            this.MnuDownloadUsers.Name = "MnuDownloadUsers";
            this.MnuDownloadUsers.Text = "Download Users";
            this.MnuDownloadUsers.Click += new System.EventHandler(this.MnuDownloadUsers_Click);
            // 
            // mnuUploadUsers
            // 
            this.mnuUploadUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameToolStripMenuItem,
            this.cardToolStripMenuItem,
            this.passwordToolStripMenuItem,
            this.fingerToolStripMenuItem,
            this.allToolStripMenuItem1});
            this.mnuUploadUsers.Name = "mnuUploadUsers";
            this.mnuUploadUsers.Text = "Upload Users";
            this.mnuUploadUsers.Click += new System.EventHandler(this.mnuUploadUsers_Click);
            // 
            // nameToolStripMenuItem
            // 
            this.nameToolStripMenuItem.Name = "nameToolStripMenuItem";
            this.nameToolStripMenuItem.Text = "By Name";
            this.nameToolStripMenuItem.Click += new System.EventHandler(this.nameToolStripMenuItem_Click);
            // 
            // cardToolStripMenuItem
            // 
            this.cardToolStripMenuItem.Name = "cardToolStripMenuItem";
            this.cardToolStripMenuItem.Text = "By Card No";
            this.cardToolStripMenuItem.Click += new System.EventHandler(this.cardToolStripMenuItem_Click);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Text = "By Password";
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            // 
            // fingerToolStripMenuItem
            // 
            this.fingerToolStripMenuItem.Name = "fingerToolStripMenuItem";
            this.fingerToolStripMenuItem.Text = "By Finger";
            this.fingerToolStripMenuItem.Click += new System.EventHandler(this.fingerToolStripMenuItem_Click);
            // 
            // allToolStripMenuItem1
            // 
            this.allToolStripMenuItem1.Name = "allToolStripMenuItem1";
            this.allToolStripMenuItem1.Text = "All";
            this.allToolStripMenuItem1.Click += new System.EventHandler(this.allToolStripMenuItem1_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearLogToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 26);
            // 
            // clearLogToolStripMenuItem
            // 
            this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            this.clearLogToolStripMenuItem.Text = "Clear Log";
            this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // LblCompanyInfo
            // 
            this.LblCompanyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblCompanyInfo.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.LblCompanyInfo.Location = new System.Drawing.Point(136, 52);
            this.LblCompanyInfo.Name = "LblCompanyInfo";
            this.LblCompanyInfo.Size = new System.Drawing.Size(640, 52);
            this.LblCompanyInfo.TabIndex = 3;
            this.LblCompanyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDemo
            // 
            this.lblDemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDemo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDemo.ForeColor = System.Drawing.Color.Red;
            this.lblDemo.Location = new System.Drawing.Point(780, 52);
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Size = new System.Drawing.Size(312, 52);
            this.lblDemo.TabIndex = 4;
            this.lblDemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 110);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(830, 564);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.crudeProgressBar1);
            this.tabPage1.Controls.Add(this.gridDevice);
            this.tabPage1.Controls.Add(this.btnBar);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.btnDownloadNew);
            this.tabPage1.Controls.Add(this.btnDownLoadALL);
            this.tabPage1.Controls.Add(this.btnConnect);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(822, 538);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device List";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(6, 6);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 28);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDownLoadALL
            // 
            this.btnDownLoadALL.Location = new System.Drawing.Point(112, 6);
            this.btnDownLoadALL.Name = "btnDownLoadALL";
            this.btnDownLoadALL.Size = new System.Drawing.Size(110, 28);
            this.btnDownLoadALL.TabIndex = 1;
            this.btnDownLoadALL.Text = "Download All";
            this.btnDownLoadALL.UseVisualStyleBackColor = true;
            this.btnDownLoadALL.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // btnDownloadNew
            // 
            this.btnDownloadNew.Location = new System.Drawing.Point(228, 6);
            this.btnDownloadNew.Name = "btnDownloadNew";
            this.btnDownloadNew.Size = new System.Drawing.Size(130, 28);
            this.btnDownloadNew.TabIndex = 2;
            this.btnDownloadNew.Text = "Download New Logs";
            this.btnDownloadNew.UseVisualStyleBackColor = true;
            this.btnDownloadNew.Click += new System.EventHandler(this.btnDownloadNew_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(364, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "Member Filter";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnBar
            // 
            this.btnBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBar.BackColor = System.Drawing.Color.LightYellow;
            this.btnBar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBar.Location = new System.Drawing.Point(600, 6);
            this.btnBar.Name = "btnBar";
            this.btnBar.Size = new System.Drawing.Size(216, 28);
            this.btnBar.TabIndex = 4;
            this.btnBar.TabStop = false;
            this.btnBar.Text = "Loading, please wait...";
            this.btnBar.UseVisualStyleBackColor = false;
            this.btnBar.Visible = false;
            // 
            // gridDevice
            // 
            this.gridDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDevice.ContextMenuStrip = this.contextMenuStrip1;
            this.gridDevice.Location = new System.Drawing.Point(6, 40);
            this.gridDevice.Name = "gridDevice";
            this.gridDevice.Size = new System.Drawing.Size(810, 492);
            this.gridDevice.TabIndex = 5;
            this.gridDevice.Load += new System.EventHandler(this.gridDevice_Load);
            // 
            // crudeProgressBar1
            // 
            this.crudeProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crudeProgressBar1.Location = new System.Drawing.Point(185, 200);
            this.crudeProgressBar1.Name = "crudeProgressBar1";
            this.crudeProgressBar1.Size = new System.Drawing.Size(451, 131);
            this.crudeProgressBar1.TabIndex = 6;
            this.crudeProgressBar1.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView3);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(822, 538);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Real Time Attendance";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnrollNumber,
            this.colName,
            this.colTime,
            this.colVerifyMode});
            this.dataGridView3.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.Location = new System.Drawing.Point(3, 27);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new System.Drawing.Size(816, 508);
            this.dataGridView3.TabIndex = 1;
            // 
            // colEnrollNumber
            // 
            this.colEnrollNumber.FillWeight = 60F;
            this.colEnrollNumber.HeaderText = "Enroll No";
            this.colEnrollNumber.Name = "colEnrollNumber";
            this.colEnrollNumber.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.FillWeight = 140F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            // 
            // colVerifyMode
            // 
            this.colVerifyMode.HeaderText = "Verify Mode";
            this.colVerifyMode.Name = "colVerifyMode";
            this.colVerifyMode.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(816, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "Recent Check-Ins";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lbltm);
            this.panel2.Controls.Add(this.lblTimeDisplay);
            this.panel2.Controls.Add(this.lblrem);
            this.panel2.Controls.Add(this.lblRemaingDays);
            this.panel2.Controls.Add(this.lblexp);
            this.panel2.Controls.Add(this.lblExpireDate);
            this.panel2.Controls.Add(this.lbljoin);
            this.panel2.Controls.Add(this.lblJoinDate);
            this.panel2.Controls.Add(this.lblacc);
            this.panel2.Controls.Add(this.lblAccess);
            this.panel2.Controls.Add(this.lbladd);
            this.panel2.Controls.Add(this.lblAddress);
            this.panel2.Controls.Add(this.lblname);
            this.panel2.Controls.Add(this.lblNameDisplay);
            this.panel2.Controls.Add(this.PicMemberDisplay);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(838, 110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 564);
            this.panel2.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.SteelBlue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 26);
            this.label2.TabIndex = 0;
            this.label2.Text = "Member Check-In";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PicMemberDisplay
            // 
            this.PicMemberDisplay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PicMemberDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicMemberDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicMemberDisplay.Location = new System.Drawing.Point(53, 34);
            this.PicMemberDisplay.Name = "PicMemberDisplay";
            this.PicMemberDisplay.Size = new System.Drawing.Size(150, 170);
            this.PicMemberDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicMemberDisplay.TabIndex = 1;
            this.PicMemberDisplay.TabStop = false;
            // 
            // lblNameDisplay
            // 
            this.lblNameDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNameDisplay.Location = new System.Drawing.Point(4, 214);
            this.lblNameDisplay.Name = "lblNameDisplay";
            this.lblNameDisplay.Size = new System.Drawing.Size(110, 22);
            this.lblNameDisplay.TabIndex = 2;
            this.lblNameDisplay.Text = "Name :";
            this.lblNameDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblname
            // 
            this.lblname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblname.Location = new System.Drawing.Point(116, 214);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(136, 22);
            this.lblname.TabIndex = 3;
            this.lblname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAddress.Location = new System.Drawing.Point(4, 240);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(110, 22);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address :";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbladd
            // 
            this.lbladd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbladd.Location = new System.Drawing.Point(116, 240);
            this.lbladd.Name = "lbladd";
            this.lbladd.Size = new System.Drawing.Size(136, 22);
            this.lbladd.TabIndex = 5;
            this.lbladd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAccess
            // 
            this.lblAccess.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAccess.Location = new System.Drawing.Point(4, 266);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(110, 22);
            this.lblAccess.TabIndex = 6;
            this.lblAccess.Text = "Access :";
            this.lblAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblacc
            // 
            this.lblacc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblacc.Location = new System.Drawing.Point(116, 266);
            this.lblacc.Name = "lblacc";
            this.lblacc.Size = new System.Drawing.Size(136, 22);
            this.lblacc.TabIndex = 7;
            this.lblacc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJoinDate
            // 
            this.lblJoinDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblJoinDate.Location = new System.Drawing.Point(4, 292);
            this.lblJoinDate.Name = "lblJoinDate";
            this.lblJoinDate.Size = new System.Drawing.Size(110, 22);
            this.lblJoinDate.TabIndex = 8;
            this.lblJoinDate.Text = "Join Date :";
            this.lblJoinDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbljoin
            // 
            this.lbljoin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbljoin.Location = new System.Drawing.Point(116, 292);
            this.lbljoin.Name = "lbljoin";
            this.lbljoin.Size = new System.Drawing.Size(136, 22);
            this.lbljoin.TabIndex = 9;
            this.lbljoin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblExpireDate.Location = new System.Drawing.Point(4, 318);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(110, 22);
            this.lblExpireDate.TabIndex = 10;
            this.lblExpireDate.Text = "Expire Date :";
            this.lblExpireDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblexp
            // 
            this.lblexp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblexp.Location = new System.Drawing.Point(116, 318);
            this.lblexp.Name = "lblexp";
            this.lblexp.Size = new System.Drawing.Size(136, 22);
            this.lblexp.TabIndex = 11;
            this.lblexp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemaingDays
            // 
            this.lblRemaingDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRemaingDays.Location = new System.Drawing.Point(4, 344);
            this.lblRemaingDays.Name = "lblRemaingDays";
            this.lblRemaingDays.Size = new System.Drawing.Size(110, 22);
            this.lblRemaingDays.TabIndex = 12;
            this.lblRemaingDays.Text = "Remaining Days :";
            this.lblRemaingDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblrem
            // 
            this.lblrem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblrem.Location = new System.Drawing.Point(116, 344);
            this.lblrem.Name = "lblrem";
            this.lblrem.Size = new System.Drawing.Size(136, 22);
            this.lblrem.TabIndex = 13;
            this.lblrem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeDisplay
            // 
            this.lblTimeDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTimeDisplay.Location = new System.Drawing.Point(4, 370);
            this.lblTimeDisplay.Name = "lblTimeDisplay";
            this.lblTimeDisplay.Size = new System.Drawing.Size(110, 22);
            this.lblTimeDisplay.TabIndex = 14;
            this.lblTimeDisplay.Text = "Time :";
            this.lblTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbltm
            // 
            this.lbltm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbltm.Location = new System.Drawing.Point(116, 370);
            this.lbltm.Name = "lbltm";
            this.lbltm.Size = new System.Drawing.Size(136, 22);
            this.lbltm.TabIndex = 15;
            this.lbltm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(6, 680);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Today :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNpDate
            // 
            this.lblNpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNpDate.Location = new System.Drawing.Point(58, 680);
            this.lblNpDate.Name = "lblNpDate";
            this.lblNpDate.Size = new System.Drawing.Size(90, 18);
            this.lblNpDate.TabIndex = 9;
            this.lblNpDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEngDate
            // 
            this.lblEngDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEngDate.Location = new System.Drawing.Point(150, 680);
            this.lblEngDate.Name = "lblEngDate";
            this.lblEngDate.Size = new System.Drawing.Size(90, 18);
            this.lblEngDate.TabIndex = 10;
            this.lblEngDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDay
            // 
            this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDay.Location = new System.Drawing.Point(242, 680);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(80, 18);
            this.lblDay.TabIndex = 11;
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(340, 680);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 18);
            this.label1.TabIndex = 12;
            this.label1.Text = "User :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUserName.Location = new System.Drawing.Point(388, 680);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(130, 18);
            this.lblUserName.TabIndex = 13;
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRole
            // 
            this.lblRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRole.Location = new System.Drawing.Point(520, 680);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(200, 18);
            this.lblRole.TabIndex = 14;
            this.lblRole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblEngDate);
            this.Controls.Add(this.lblNpDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblDemo);
            this.Controls.Add(this.LblCompanyInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.UserList);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            // Shown as well: under Mono without a window manager a form is never Activated.
            this.Shown += new System.EventHandler(this.FrmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.UserList.ResumeLayout(false);
            this.UserList.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicMemberDisplay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem deviceListToolStripMenuItem;
    }
}
