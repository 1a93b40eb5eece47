namespace Attendance.Reports.forms
{
    partial class frmMonthlySummeryReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlySummeryReport));
            this.grid1 = new FlexCell.Grid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkShowZeroValue = new System.Windows.Forms.CheckBox();
            this.chkeShowNewReport = new System.Windows.Forms.CheckBox();
            this.cboTimezoneGroup = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cboUserAddBy = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.cboGender = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboCategory = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlEnglish = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.btnShow = new ElvaRio.CommonControls.RoundRectButton();
            this.cboEmpName = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.label19 = new System.Windows.Forms.Label();
            this.pnlNepaliYear = new System.Windows.Forms.Panel();
            this.cboYearTo = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.cboYearFrom = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.cboMonthTo = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboMonthFrom = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboReportType = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.crudeProgressBar1 = new ElvaRio.WinForms.Views.CrudeProgressBar();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlEnglish.SuspendLayout();
            this.pnlNepaliYear.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AllowUserResizing = FlexCell.ResizeEnum.Both;
            this.grid1.AllowUserSort = true;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.ContextMenuStrip = this.contextMenuStrip1;
            this.grid1.DefaultFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.DefaultRowHeight = ((short)(25));
            this.grid1.DisplayRowNumber = true;
            this.grid1.ExtendLastCol = true;
            this.grid1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grid1.Location = new System.Drawing.Point(19, 136);
            this.grid1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grid1.MultiSelect = false;
            this.grid1.Name = "grid1";
            this.grid1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.grid1.Size = new System.Drawing.Size(944, 401);
            this.grid1.TabIndex = 1;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 56);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::Attendance.Properties.Resources.PrintDocument;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(112, 26);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::Attendance.Properties.Resources.ExcelIcon;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(112, 26);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ChkShowZeroValue);
            this.groupBox1.Controls.Add(this.chkeShowNewReport);
            this.groupBox1.Controls.Add(this.cboTimezoneGroup);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cboUserAddBy);
            this.groupBox1.Controls.Add(this.cboGender);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cboCategory);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.pnlEnglish);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.cboEmpName);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.pnlNepaliYear);
            this.groupBox1.Location = new System.Drawing.Point(18, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(949, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ChkShowZeroValue
            // 
            this.ChkShowZeroValue.AutoSize = true;
            this.ChkShowZeroValue.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkShowZeroValue.ForeColor = System.Drawing.Color.DarkBlue;
            this.ChkShowZeroValue.Location = new System.Drawing.Point(594, 97);
            this.ChkShowZeroValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ChkShowZeroValue.Name = "ChkShowZeroValue";
            this.ChkShowZeroValue.Size = new System.Drawing.Size(145, 20);
            this.ChkShowZeroValue.TabIndex = 10;
            this.ChkShowZeroValue.Text = "Show Zero Value ?";
            this.ChkShowZeroValue.UseVisualStyleBackColor = true;
            // 
            // chkeShowNewReport
            // 
            this.chkeShowNewReport.AutoSize = true;
            this.chkeShowNewReport.Font = new System.Drawing.Font("Arial", 10F);
            this.chkeShowNewReport.ForeColor = System.Drawing.Color.Crimson;
            this.chkeShowNewReport.Location = new System.Drawing.Point(436, 97);
            this.chkeShowNewReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkeShowNewReport.Name = "chkeShowNewReport";
            this.chkeShowNewReport.Size = new System.Drawing.Size(148, 20);
            this.chkeShowNewReport.TabIndex = 9;
            this.chkeShowNewReport.Text = "Show Detail Report";
            this.chkeShowNewReport.UseVisualStyleBackColor = true;
            // 
            // cboTimezoneGroup
            // 
            this.cboTimezoneGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTimezoneGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTimezoneGroup.BackColor = System.Drawing.Color.White;
            this.cboTimezoneGroup.CrudeValue = null;
            this.cboTimezoneGroup.DefaultBackColor = System.Drawing.SystemColors.Window;
            this.cboTimezoneGroup.DefaultForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTimezoneGroup.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboTimezoneGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimezoneGroup.EnableFocusEffect = true;
            this.cboTimezoneGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTimezoneGroup.ForeColor = System.Drawing.Color.Black;
            this.cboTimezoneGroup.FormattingEnabled = true;
            this.cboTimezoneGroup.Location = new System.Drawing.Point(118, 94);
            this.cboTimezoneGroup.Margin = new System.Windows.Forms.Padding(4);
            this.cboTimezoneGroup.Name = "cboTimezoneGroup";
            this.cboTimezoneGroup.Size = new System.Drawing.Size(296, 21);
            this.cboTimezoneGroup.TabIndex = 8;
            this.cboTimezoneGroup.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Font = new System.Drawing.Font("Arial", 10F);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(2, 97);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(118, 16);
            this.label17.TabIndex = 153;
            this.label17.Text = "Time Zone Group";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 10F);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(559, 66);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 16);
            this.label14.TabIndex = 150;
            this.label14.Text = "Collection By";
            // 
            // cboUserAddBy
            // 
            this.cboUserAddBy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUserAddBy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUserAddBy.CrudeValue = null;
            this.cboUserAddBy.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboUserAddBy.DefaultForeColor = System.Drawing.Color.Black;
            this.cboUserAddBy.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboUserAddBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserAddBy.EnableFocusEffect = true;
            this.cboUserAddBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboUserAddBy.FormattingEnabled = true;
            this.cboUserAddBy.Location = new System.Drawing.Point(657, 64);
            this.cboUserAddBy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboUserAddBy.Name = "cboUserAddBy";
            this.cboUserAddBy.Size = new System.Drawing.Size(132, 21);
            this.cboUserAddBy.TabIndex = 7;
            this.cboUserAddBy.TabStop = false;
            this.cboUserAddBy.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // cboGender
            // 
            this.cboGender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGender.CrudeValue = null;
            this.cboGender.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboGender.DefaultForeColor = System.Drawing.Color.Black;
            this.cboGender.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGender.EnableFocusEffect = true;
            this.cboGender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboGender.FormattingEnabled = true;
            this.cboGender.Location = new System.Drawing.Point(759, 24);
            this.cboGender.Name = "cboGender";
            this.cboGender.Size = new System.Drawing.Size(151, 21);
            this.cboGender.TabIndex = 149;
            this.cboGender.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.Default;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 10F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(693, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 148;
            this.label9.Text = "Gender";
            // 
            // cboCategory
            // 
            this.cboCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCategory.CrudeValue = null;
            this.cboCategory.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboCategory.DefaultForeColor = System.Drawing.Color.Black;
            this.cboCategory.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.EnableFocusEffect = true;
            this.cboCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(414, 65);
            this.cboCategory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(136, 21);
            this.cboCategory.TabIndex = 6;
            this.cboCategory.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(352, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 16);
            this.label3.TabIndex = 46;
            this.label3.Text = "Category";
            // 
            // pnlEnglish
            // 
            this.pnlEnglish.Controls.Add(this.label8);
            this.pnlEnglish.Controls.Add(this.label7);
            this.pnlEnglish.Controls.Add(this.dtTo);
            this.pnlEnglish.Controls.Add(this.dtFrom);
            this.pnlEnglish.Location = new System.Drawing.Point(8, 19);
            this.pnlEnglish.Name = "pnlEnglish";
            this.pnlEnglish.Size = new System.Drawing.Size(408, 30);
            this.pnlEnglish.TabIndex = 11;
            this.pnlEnglish.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 10F);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(216, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 16);
            this.label8.TabIndex = 1;
            this.label8.Text = "Month To";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 10F);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "Month From";
            // 
            // dtTo
            // 
            this.dtTo.Checked = false;
            this.dtTo.CrudeValue = new System.DateTime(2021, 4, 16, 18, 55, 10, 0);
            this.dtTo.CustomFormat = "MMM/yyyy";
            this.dtTo.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtTo.DefaultForeColor = System.Drawing.Color.Black;
            this.dtTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtTo.EnableFocusEffect = true;
            this.dtTo.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(298, 3);
            this.dtTo.Name = "dtTo";
            this.dtTo.ShowUpDown = true;
            this.dtTo.Size = new System.Drawing.Size(101, 23);
            this.dtTo.TabIndex = 0;
            this.dtTo.Value = new System.DateTime(2021, 4, 16, 18, 55, 10, 0);
            this.dtTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // dtFrom
            // 
            this.dtFrom.CrudeValue = new System.DateTime(2021, 4, 16, 18, 54, 58, 0);
            this.dtFrom.CustomFormat = "MMM/yyyy";
            this.dtFrom.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.dtFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtFrom.EnableFocusEffect = true;
            this.dtFrom.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(110, 3);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.ShowUpDown = true;
            this.dtFrom.Size = new System.Drawing.Size(101, 23);
            this.dtFrom.TabIndex = 0;
            this.dtFrom.Value = new System.DateTime(2021, 4, 16, 18, 54, 58, 0);
            this.dtFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.Transparent;
            this.btnShow.BackgroundImage = global::Attendance.Properties.Resources.show;
            this.btnShow.ButtonDisabledImage = global::Attendance.Properties.Resources.show;
            this.btnShow.ButtonFocusImage = null;
            this.btnShow.ButtonHoverImage = global::Attendance.Properties.Resources.show_Click;
            this.btnShow.ButtonPressedImage = global::Attendance.Properties.Resources.show_Click;
            this.btnShow.DashLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(145)))), ((int)(((byte)(175)))));
            this.btnShow.DashLineWidth = 1;
            this.btnShow.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.FocusedValue = 20;
            this.btnShow.Font = new System.Drawing.Font("Mangal", 11.25F);
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.ForeColorHover = System.Drawing.SystemColors.ControlText;
            this.btnShow.HeightEllipse = 0;
            this.btnShow.HoverValue = 30;
            this.btnShow.Location = new System.Drawing.Point(826, 56);
            this.btnShow.Margin = new System.Windows.Forms.Padding(0);
            this.btnShow.Name = "btnShow";
            this.btnShow.PressedValue = -35;
            this.btnShow.ShowFocusRect = true;
            this.btnShow.Size = new System.Drawing.Size(84, 29);
            this.btnShow.TabIndex = 11;
            this.btnShow.TransparentKey = System.Drawing.Color.Empty;
            this.btnShow.UseColorAdjustment = true;
            this.btnShow.UseForeColorHover = false;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.WidthEllipse = 0;
            this.btnShow.Click += new System.EventHandler(this.button1_Click);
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
            this.cboEmpName.Location = new System.Drawing.Point(118, 65);
            this.cboEmpName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.cboEmpName.MaxListControlWidth = 257;
            this.cboEmpName.Name = "cboEmpName";
            this.cboEmpName.RightAlignGrid = false;
            this.cboEmpName.SelectedIndex = -1;
            this.cboEmpName.SelectedItem = null;
            this.cboEmpName.selectedKeyItem = null;
            this.cboEmpName.Size = new System.Drawing.Size(229, 20);
            this.cboEmpName.TabIndex = 5;
            this.cboEmpName.ValueMember = "";
            this.cboEmpName.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Arial", 10F);
            this.label19.Location = new System.Drawing.Point(21, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 16);
            this.label19.TabIndex = 4;
            this.label19.Text = "Member Name";
            // 
            // pnlNepaliYear
            // 
            this.pnlNepaliYear.Controls.Add(this.cboYearTo);
            this.pnlNepaliYear.Controls.Add(this.cboYearFrom);
            this.pnlNepaliYear.Controls.Add(this.cboMonthTo);
            this.pnlNepaliYear.Controls.Add(this.label6);
            this.pnlNepaliYear.Controls.Add(this.cboMonthFrom);
            this.pnlNepaliYear.Controls.Add(this.label5);
            this.pnlNepaliYear.Controls.Add(this.label1);
            this.pnlNepaliYear.Controls.Add(this.label4);
            this.pnlNepaliYear.Location = new System.Drawing.Point(7, 18);
            this.pnlNepaliYear.Name = "pnlNepaliYear";
            this.pnlNepaliYear.Size = new System.Drawing.Size(678, 38);
            this.pnlNepaliYear.TabIndex = 45;
            this.pnlNepaliYear.Visible = false;
            // 
            // cboYearTo
            // 
            this.cboYearTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboYearTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboYearTo.CrudeValue = null;
            this.cboYearTo.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboYearTo.DefaultForeColor = System.Drawing.Color.Black;
            this.cboYearTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboYearTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYearTo.EnableFocusEffect = true;
            this.cboYearTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboYearTo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboYearTo.FormattingEnabled = true;
            this.cboYearTo.Location = new System.Drawing.Point(431, 7);
            this.cboYearTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboYearTo.Name = "cboYearTo";
            this.cboYearTo.Size = new System.Drawing.Size(72, 27);
            this.cboYearTo.TabIndex = 1;
            this.cboYearTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboYearTo.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // cboYearFrom
            // 
            this.cboYearFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboYearFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboYearFrom.CrudeValue = null;
            this.cboYearFrom.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboYearFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.cboYearFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboYearFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYearFrom.EnableFocusEffect = true;
            this.cboYearFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboYearFrom.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboYearFrom.FormattingEnabled = true;
            this.cboYearFrom.Location = new System.Drawing.Point(92, 7);
            this.cboYearFrom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboYearFrom.Name = "cboYearFrom";
            this.cboYearFrom.Size = new System.Drawing.Size(73, 27);
            this.cboYearFrom.TabIndex = 1;
            this.cboYearFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboYearFrom.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // cboMonthTo
            // 
            this.cboMonthTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMonthTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMonthTo.CrudeValue = null;
            this.cboMonthTo.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboMonthTo.DefaultForeColor = System.Drawing.Color.Black;
            this.cboMonthTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboMonthTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthTo.EnableFocusEffect = true;
            this.cboMonthTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboMonthTo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMonthTo.FormattingEnabled = true;
            this.cboMonthTo.Location = new System.Drawing.Point(587, 7);
            this.cboMonthTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboMonthTo.Name = "cboMonthTo";
            this.cboMonthTo.Size = new System.Drawing.Size(88, 27);
            this.cboMonthTo.TabIndex = 3;
            this.cboMonthTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboMonthTo.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(505, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "Month To";
            // 
            // cboMonthFrom
            // 
            this.cboMonthFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMonthFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMonthFrom.CrudeValue = null;
            this.cboMonthFrom.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboMonthFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.cboMonthFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboMonthFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthFrom.EnableFocusEffect = true;
            this.cboMonthFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboMonthFrom.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMonthFrom.FormattingEnabled = true;
            this.cboMonthFrom.Location = new System.Drawing.Point(268, 7);
            this.cboMonthFrom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboMonthFrom.Name = "cboMonthFrom";
            this.cboMonthFrom.Size = new System.Drawing.Size(88, 27);
            this.cboMonthFrom.TabIndex = 3;
            this.cboMonthFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboMonthFrom.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(360, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Year To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(170, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Month From";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(3, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Year From";
            // 
            // cboReportType
            // 
            this.cboReportType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboReportType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReportType.CrudeValue = null;
            this.cboReportType.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboReportType.DefaultForeColor = System.Drawing.Color.Black;
            this.cboReportType.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportType.EnableFocusEffect = true;
            this.cboReportType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboReportType.FormattingEnabled = true;
            this.cboReportType.Location = new System.Drawing.Point(823, 96);
            this.cboReportType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.Size = new System.Drawing.Size(41, 21);
            this.cboReportType.TabIndex = 9;
            this.cboReportType.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboReportType.Visible = false;
            this.cboReportType.SelectedIndexChanged += new System.EventHandler(this.cboReportType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(762, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Report";
            this.label2.Visible = false;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer1.Location = new System.Drawing.Point(18, 145);
            this.reportViewer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(946, 390);
            this.reportViewer1.TabIndex = 2;
            // 
            // crudeProgressBar1
            // 
            this.crudeProgressBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.crudeProgressBar1.BackColor = System.Drawing.Color.SeaGreen;
            this.crudeProgressBar1.IncrementBy = 1;
            this.crudeProgressBar1.Location = new System.Drawing.Point(209, 215);
            this.crudeProgressBar1.Max = 100;
            this.crudeProgressBar1.MaximumSize = new System.Drawing.Size(800, 131);
            this.crudeProgressBar1.MinimumSize = new System.Drawing.Size(326, 131);
            this.crudeProgressBar1.Name = "crudeProgressBar1";
            this.crudeProgressBar1.Size = new System.Drawing.Size(451, 131);
            this.crudeProgressBar1.SubTaskFormat = "{0} out of {1} data loaded successfully.";
            this.crudeProgressBar1.TabIndex = 10;
            this.crudeProgressBar1.Value = 0D;
            this.crudeProgressBar1.Visible = false;
            // 
            // frmMonthlySummeryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 546);
            this.Controls.Add(this.crudeProgressBar1);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cboReportType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmMonthlySummeryReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monthly Collection Report";
            this.Load += new System.EventHandler(this.frmMonthlySummeryReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMonthlySummeryReport_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlEnglish.ResumeLayout(false);
            this.pnlEnglish.PerformLayout();
            this.pnlNepaliYear.ResumeLayout(false);
            this.pnlNepaliYear.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private FlexCell.Grid grid1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName;
        private System.Windows.Forms.Label label19;
        private ElvaRio.WinForms.Views.CrudeComboBox cboMonthFrom;
        private System.Windows.Forms.Label label1;
        private ElvaRio.WinForms.Views.CrudeComboBox cboReportType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private ElvaRio.CommonControls.RoundRectButton btnShow;
        private ElvaRio.WinForms.Views.CrudeComboBox cboYearFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlNepaliYear;
        private ElvaRio.WinForms.Views.CrudeComboBox cboYearTo;
        private ElvaRio.WinForms.Views.CrudeComboBox cboMonthTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlEnglish;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private ElvaRio.WinForms.Views.CrudeComboBox cboCategory;
        private System.Windows.Forms.Label label3;
        private ElvaRio.WinForms.Views.CrudeComboBox cboGender;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private ElvaRio.WinForms.Views.CrudeComboBox cboUserAddBy;
        private ElvaRio.WinForms.Views.CrudeComboBox cboTimezoneGroup;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkeShowNewReport;
        private System.Windows.Forms.CheckBox ChkShowZeroValue;
        private ElvaRio.WinForms.Views.CrudeProgressBar crudeProgressBar1;
    }
}
