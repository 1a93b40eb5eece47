namespace Attendance.Reports.forms
{
    partial class frmAttendanceJustMentNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ElvaRio.NepaliDate.NepaliDate nepaliDate1 = new ElvaRio.NepaliDate.NepaliDate();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttendanceJustMentNew));
            ElvaRio.NepaliDate.NepaliDate nepaliDate2 = new ElvaRio.NepaliDate.NepaliDate();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.npTo = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.cboEmpName = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.txtRemarks = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.chkAdjust = new System.Windows.Forms.CheckBox();
            this.npFrom = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmpID = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.txtAdjust = new ElvaRio.WinForms.Views.CrudeTextBox();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.dtTime = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtEnrollTime = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.cmdCancel = new ElvaRio.CommonControls.RoundRectButton();
            this.cmdSave = new ElvaRio.CommonControls.RoundRectButton();
            this.btnAdjustAllStaff = new System.Windows.Forms.Button();
            this.chkInMode = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            this._closeButton.FlatAppearance.BorderSize = 0;
            this._closeButton.Location = new System.Drawing.Point(512, 3);
            this._closeButton.Size = new System.Drawing.Size(25, 25);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.FlatAppearance.BorderSize = 0;
            this._minimizeButton.Location = new System.Drawing.Point(472, 3);
            this._minimizeButton.Size = new System.Drawing.Size(25, 25);
            // 
            // _maximizeButton
            // 
            this._maximizeButton.FlatAppearance.BorderSize = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.npTo);
            this.groupBox1.Controls.Add(this.cboEmpName);
            this.groupBox1.Controls.Add(this.txtRemarks);
            this.groupBox1.Controls.Add(this.chkAdjust);
            this.groupBox1.Controls.Add(this.npFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtEmpID);
            this.groupBox1.Controls.Add(this.txtAdjust);
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Controls.Add(this.dtTime);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(19, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(501, 235);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // npTo
            // 
            this.npTo.BackColor = System.Drawing.Color.White;
            this.npTo.CrudeValue = "2068/12/22";
            this.npTo.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.npTo.DefaultForeColor = System.Drawing.Color.Black;
            this.npTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.npTo.EnableFocusEffect = true;
            this.npTo.Font = new System.Drawing.Font("Shangrila Numeric", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.npTo.IsEmpty_Date = false;
            this.npTo.Location = new System.Drawing.Point(313, 61);
            this.npTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npTo.Name = "npTo";
            this.npTo.Size = new System.Drawing.Size(131, 23);
            this.npTo.TabIndex = 7;
            nepaliDate1.Day = 22;
            nepaliDate1.Month = 12;
            nepaliDate1.Year = 2068;
            this.npTo.Value = nepaliDate1;
            this.npTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SystemDateTime;
            // 
            // cboEmpName
            // 
            this.cboEmpName.BackColor = System.Drawing.Color.White;
            this.cboEmpName.ColumnHeader = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("cboEmpName.ColumnHeader")));
            this.cboEmpName.ColumnHeadersVisible = true;
            this.cboEmpName.ColumnWidth = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cboEmpName.ColumnWidth")));
            this.cboEmpName.CrudeValue = "";
            this.cboEmpName.DataSource = null;
            this.cboEmpName.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.cboEmpName.DefaultForeColor = System.Drawing.Color.Black;
            this.cboEmpName.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboEmpName.DisplayMember = "";
            this.cboEmpName.EnableFocusEffect = true;
            this.cboEmpName.English_Display_Col = 0;
            this.cboEmpName.errorselectedKeyItem = null;
            this.cboEmpName.FontName = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("cboEmpName.FontName")));
            this.cboEmpName.GridHeight = 184;
            this.cboEmpName.GridHeightInRows = 8;
            this.cboEmpName.GridWidth = 257;
            this.cboEmpName.IsNepali_Font_Grid_Cell = false;
            this.cboEmpName.IsShangrila = false;
            this.cboEmpName.Items = ((System.Collections.Generic.List<object>)(resources.GetObject("cboEmpName.Items")));
            this.cboEmpName.Location = new System.Drawing.Point(151, 23);
            this.cboEmpName.Margin = new System.Windows.Forms.Padding(3, 13, 3, 13);
            this.cboEmpName.MaxListControlWidth = 257;
            this.cboEmpName.Name = "cboEmpName";
            this.cboEmpName.RightAlignGrid = true;
            this.cboEmpName.SelectedIndex = -1;
            this.cboEmpName.SelectedItem = null;
            this.cboEmpName.selectedKeyItem = null;
            this.cboEmpName.Size = new System.Drawing.Size(296, 23);
            this.cboEmpName.TabIndex = 1;
            this.cboEmpName.ValueMember = "";
            this.cboEmpName.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SystemDateTime;
            // 
            // txtRemarks
            // 
            this.txtRemarks.CrudeValue = "";
            this.txtRemarks.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.txtRemarks.DefaultForeColor = System.Drawing.Color.Black;
            this.txtRemarks.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtRemarks.EnableFocusEffect = true;
            this.txtRemarks.Location = new System.Drawing.Point(150, 144);
            this.txtRemarks.MaxLength = 255;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(297, 77);
            this.txtRemarks.TabIndex = 16;
            this.txtRemarks.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.EmptyString;
            // 
            // chkAdjust
            // 
            this.chkAdjust.AutoSize = true;
            this.chkAdjust.BackColor = System.Drawing.Color.Red;
            this.chkAdjust.Checked = true;
            this.chkAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdjust.Enabled = false;
            this.chkAdjust.Font = new System.Drawing.Font("Arial", 12F);
            this.chkAdjust.ForeColor = System.Drawing.Color.White;
            this.chkAdjust.Location = new System.Drawing.Point(279, 113);
            this.chkAdjust.Name = "chkAdjust";
            this.chkAdjust.Size = new System.Drawing.Size(170, 22);
            this.chkAdjust.TabIndex = 14;
            this.chkAdjust.Text = "Adjusted Attendance";
            this.chkAdjust.UseVisualStyleBackColor = false;
            this.chkAdjust.CheckedChanged += new System.EventHandler(this.chkAdjust_CheckedChanged);
            // 
            // npFrom
            // 
            this.npFrom.BackColor = System.Drawing.Color.White;
            this.npFrom.CrudeValue = "2068/12/22";
            this.npFrom.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.npFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.npFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.npFrom.EnableFocusEffect = true;
            this.npFrom.Font = new System.Drawing.Font("Shangrila Numeric", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.npFrom.IsEmpty_Date = false;
            this.npFrom.Location = new System.Drawing.Point(150, 61);
            this.npFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npFrom.Name = "npFrom";
            this.npFrom.Size = new System.Drawing.Size(95, 23);
            this.npFrom.TabIndex = 4;
            nepaliDate2.Day = 22;
            nepaliDate2.Month = 12;
            nepaliDate2.Year = 2068;
            this.npFrom.Value = nepaliDate2;
            this.npFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SystemDateTime;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "ID";
            this.label2.Visible = false;
            // 
            // txtEmpID
            // 
            this.txtEmpID.CrudeValue = "";
            this.txtEmpID.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.txtEmpID.DefaultForeColor = System.Drawing.Color.Black;
            this.txtEmpID.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtEmpID.Enabled = false;
            this.txtEmpID.EnableFocusEffect = true;
            this.txtEmpID.Location = new System.Drawing.Point(53, 113);
            this.txtEmpID.Name = "txtEmpID";
            this.txtEmpID.ReadOnly = true;
            this.txtEmpID.Size = new System.Drawing.Size(41, 23);
            this.txtEmpID.TabIndex = 11;
            this.txtEmpID.TabStop = false;
            this.txtEmpID.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.EmptyString;
            this.txtEmpID.Visible = false;
            // 
            // txtAdjust
            // 
            this.txtAdjust.CrudeValue = "1";
            this.txtAdjust.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.txtAdjust.DefaultForeColor = System.Drawing.Color.Black;
            this.txtAdjust.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.txtAdjust.Enabled = false;
            this.txtAdjust.EnableFocusEffect = true;
            this.txtAdjust.Location = new System.Drawing.Point(8, 113);
            this.txtAdjust.Name = "txtAdjust";
            this.txtAdjust.ReadOnly = true;
            this.txtAdjust.Size = new System.Drawing.Size(39, 23);
            this.txtAdjust.TabIndex = 10;
            this.txtAdjust.TabStop = false;
            this.txtAdjust.Text = "1";
            this.txtAdjust.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.EmptyString;
            this.txtAdjust.Visible = false;
            // 
            // dtTo
            // 
            this.dtTo.CrudeValue = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtTo.CustomFormat = "yyyy/MMM/dd";
            this.dtTo.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtTo.DefaultForeColor = System.Drawing.Color.Black;
            this.dtTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtTo.EnableFocusEffect = true;
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(313, 61);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(134, 23);
            this.dtTo.TabIndex = 8;
            this.dtTo.Value = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SystemDateTime;
            // 
            // dtTime
            // 
            this.dtTime.CrudeValue = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtTime.CustomFormat = "HH:mm:ss";
            this.dtTime.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtTime.DefaultForeColor = System.Drawing.Color.Black;
            this.dtTime.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtTime.EnableFocusEffect = true;
            this.dtTime.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTime.Location = new System.Drawing.Point(150, 106);
            this.dtTime.Name = "dtTime";
            this.dtTime.ShowUpDown = true;
            this.dtTime.Size = new System.Drawing.Size(120, 29);
            this.dtTime.TabIndex = 13;
            this.dtTime.Value = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtTime.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.EmptyString;
            // 
            // dtFrom
            // 
            this.dtFrom.CrudeValue = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtFrom.CustomFormat = "yyyy/MMM/dd";
            this.dtFrom.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.dtFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtFrom.EnableFocusEffect = true;
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(150, 61);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(120, 23);
            this.dtFrom.TabIndex = 5;
            this.dtFrom.Value = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.SystemDateTime;
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(8, 60);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(58, 25);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "A.D/B.S";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(111, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Location = new System.Drawing.Point(287, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "To";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            this.label5.Location = new System.Drawing.Point(56, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Remarks";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            this.label4.Location = new System.Drawing.Point(74, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Date From";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(25, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Member Name";
            // 
            // dtEnrollTime
            // 
            this.dtEnrollTime.CrudeValue = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtEnrollTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEnrollTime.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtEnrollTime.DefaultForeColor = System.Drawing.Color.Black;
            this.dtEnrollTime.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtEnrollTime.EnableFocusEffect = true;
            this.dtEnrollTime.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.dtEnrollTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnrollTime.Location = new System.Drawing.Point(309, 296);
            this.dtEnrollTime.Name = "dtEnrollTime";
            this.dtEnrollTime.ShowUpDown = true;
            this.dtEnrollTime.Size = new System.Drawing.Size(211, 29);
            this.dtEnrollTime.TabIndex = 17;
            this.dtEnrollTime.Value = new System.DateTime(2017, 7, 25, 10, 21, 16, 0);
            this.dtEnrollTime.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.EmptyString;
            this.dtEnrollTime.Visible = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.BackgroundImage = global::Attendance.Properties.Resources.cancel_Click;
            this.cmdCancel.ButtonDisabledImage = global::Attendance.Properties.Resources.cancel_dis;
            this.cmdCancel.ButtonFocusImage = global::Attendance.Properties.Resources.cancel_Hover;
            this.cmdCancel.ButtonHoverImage = global::Attendance.Properties.Resources.cancel_Hover;
            this.cmdCancel.ButtonPressedImage = global::Attendance.Properties.Resources.cancel_Click;
            this.cmdCancel.DashLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.cmdCancel.DashLineWidth = 1;
            this.cmdCancel.DisableForeColor = System.Drawing.Color.DimGray;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.FocusedValue = 20;
            this.cmdCancel.Font = new System.Drawing.Font("Mangal", 11.25F);
            this.cmdCancel.ForeColor = System.Drawing.Color.White;
            this.cmdCancel.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.HeightEllipse = 0;
            this.cmdCancel.HoverValue = 30;
            this.cmdCancel.Location = new System.Drawing.Point(441, 339);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.PressedValue = -35;
            this.cmdCancel.ShowFocusRect = true;
            this.cmdCancel.Size = new System.Drawing.Size(64, 28);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.TransparentKey = System.Drawing.Color.Empty;
            this.cmdCancel.UseColorAdjustment = true;
            this.cmdCancel.UseForeColorHover = false;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.WidthEllipse = 0;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.Transparent;
            this.cmdSave.BackgroundImage = global::Attendance.Properties.Resources.save_Click;
            this.cmdSave.ButtonDisabledImage = global::Attendance.Properties.Resources.save_dis;
            this.cmdSave.ButtonFocusImage = global::Attendance.Properties.Resources.save;
            this.cmdSave.ButtonHoverImage = global::Attendance.Properties.Resources.save_Hover;
            this.cmdSave.ButtonPressedImage = global::Attendance.Properties.Resources.save_Click;
            this.cmdSave.DashLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.cmdSave.DashLineWidth = 1;
            this.cmdSave.DisableForeColor = System.Drawing.Color.DimGray;
            this.cmdSave.FlatAppearance.BorderSize = 0;
            this.cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSave.FocusedValue = 20;
            this.cmdSave.Font = new System.Drawing.Font("Mangal", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSave.ForeColor = System.Drawing.Color.White;
            this.cmdSave.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.cmdSave.HeightEllipse = 0;
            this.cmdSave.HoverValue = 30;
            this.cmdSave.Location = new System.Drawing.Point(360, 339);
            this.cmdSave.Margin = new System.Windows.Forms.Padding(0);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.PressedValue = -35;
            this.cmdSave.ShowFocusRect = true;
            this.cmdSave.Size = new System.Drawing.Size(68, 28);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.TransparentKey = System.Drawing.Color.Empty;
            this.cmdSave.UseColorAdjustment = true;
            this.cmdSave.UseForeColorHover = false;
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.WidthEllipse = 0;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // btnAdjustAllStaff
            // 
            this.btnAdjustAllStaff.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnAdjustAllStaff.Image = global::Attendance.Properties.Resources.connectImage;
            this.btnAdjustAllStaff.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdjustAllStaff.Location = new System.Drawing.Point(96, 331);
            this.btnAdjustAllStaff.Name = "btnAdjustAllStaff";
            this.btnAdjustAllStaff.Size = new System.Drawing.Size(248, 41);
            this.btnAdjustAllStaff.TabIndex = 1;
            this.btnAdjustAllStaff.Text = "Attendance Adjustment All Staff";
            this.btnAdjustAllStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdjustAllStaff.UseVisualStyleBackColor = false;
            this.btnAdjustAllStaff.Visible = false;
            this.btnAdjustAllStaff.Click += new System.EventHandler(this.btnAdjustAllStaff_Click);
            // 
            // chkInMode
            // 
            this.chkInMode.AutoSize = true;
            this.chkInMode.BackColor = System.Drawing.Color.Red;
            this.chkInMode.Checked = true;
            this.chkInMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInMode.Font = new System.Drawing.Font("Arial", 12F);
            this.chkInMode.ForeColor = System.Drawing.Color.White;
            this.chkInMode.Location = new System.Drawing.Point(199, 293);
            this.chkInMode.Name = "chkInMode";
            this.chkInMode.Size = new System.Drawing.Size(95, 22);
            this.chkInMode.TabIndex = 17;
            this.chkInMode.Text = "In Mode ?";
            this.chkInMode.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DarkRed;
            this.label7.Location = new System.Drawing.Point(23, 296);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 16);
            this.label7.TabIndex = 17;
            this.label7.Text = "Attendance InoutMode ?";
            // 
            // frmAttendanceJustMentNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(541, 400);
            this.Controls.Add(this.btnAdjustAllStaff);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.chkInMode);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtEnrollTime);
            this.Controls.Add(this.label7);
            this.IsFormLoaded = true;
            this.Name = "frmAttendanceJustMentNew";
            this.Text = "Attendance Adjustment";
            this.TitleBarSize = new System.Drawing.SizeF(175.7239F, 32F);
            this.TitleFontAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.Load += new System.EventHandler(this.frmAttendanceJustMentNew_Load);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.dtEnrollTime, 0);
            this.Controls.SetChildIndex(this._minimizeButton, 0);
            this.Controls.SetChildIndex(this._closeButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cmdSave, 0);
            this.Controls.SetChildIndex(this.chkInMode, 0);
            this.Controls.SetChildIndex(this.cmdCancel, 0);
            this.Controls.SetChildIndex(this.btnAdjustAllStaff, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTime;
        private ElvaRio.WinForms.Views.CrudeTextBox txtEmpID;
        private System.Windows.Forms.Label label2;
        private ElvaRio.CommonControls.RoundRectButton cmdCancel;
        private ElvaRio.CommonControls.RoundRectButton cmdSave;
        private System.Windows.Forms.CheckBox chkAdjust;
        private ElvaRio.WinForms.Views.CrudeTextBox txtAdjust;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtEnrollTime;
        private ElvaRio.WinForms.Views.CrudeTextBox txtRemarks;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnAdjustAllStaff;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private System.Windows.Forms.Label label6;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName;
        private ElvaRio.WinForms.Presenters.EntryPresenter _Entry = null;
        private System.Windows.Forms.CheckBox chkInMode;
        private System.Windows.Forms.Label label7;
    }
}
