using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Attendance.Reports.forms
{
    public class frmInOutSummaryReport : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public static System.Windows.Forms.ListView EmpSelected = new System.Windows.Forms.ListView();
        ElvaRio.NepaliDate.NepaliDatePicker nepaliDate1;
        ElvaRio.NepaliDate.NepaliDatePicker nepaliDate2;
        Panel panel1;
        Label label4;
        CheckBox ChkDetailsLog;
        Label label5;
        GroupBox groupBox1;
        private Label label1;
        private Label label6;
        private TextBox textBox1;
        private TextBox textBox2;
        private FlexCell.Grid grid1;
        private Label label21;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npFrom;
        private ElvaRio.WinForms.Views.CrudeNepaliDatePicker npTo;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtFrom;
        private ElvaRio.WinForms.Views.CrudeDateTimePicker dtTo;
        private CheckBox checkBox1;
        private Label lblDefault;
        private ElvaRio.WinForms.Views.CrudeMultiColumnCombo cboEmpName;
        private ElvaRio.WinForms.Views.CrudeProgressBar avidProgressBar1;
        private ElvaRio.CommonControls.RoundRectButton btnShow;
        public Panel grpList;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MnuPrintPreview;
        private ToolStripMenuItem MnuPrint;
        private ToolStripMenuItem MnuExport;
        private ToolStripMenuItem MnuExit;
        private CheckBox chkGroup;
        private NumericUpDown txtMaxCols;
        private Panel panel3;
        private ElvaRio.WinForms.Views.CrudeComboBox cboDepartment;
        private Label lbldep;
        private Attendance.Reports.ReportClasses.CInOutSummaryReport clsReport = new Attendance.Reports.ReportClasses.CInOutSummaryReport();
        private AutoCompleteStringCollection nameCollection = new AutoCompleteStringCollection();
        private DataTable dtAll = new DataTable();
        public bool new_report_format = false;
        public bool _multi_report = false;
        private System.Text.StringBuilder Sql = new System.Text.StringBuilder();

        public frmInOutSummaryReport(bool _new_report_format = false, bool multi_report = false)
        {
            InitializeComponent();
            new_report_format = _new_report_format;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;

            WindowState = FormWindowState.Normal;
            _multi_report = multi_report;
        }

        private void btnPreviewReport_Click(object sender, System.EventArgs e)
        {
            DisplayReport(false);

        }
        private void btnPrintDirectlyReport_Click(object sender, System.EventArgs e)
        {
            DisplayReport(true);
        }
        private void DisplayReport(bool PrintDirectly)
        {
            BLL.Printer p = new BLL.Printer(grid1);
            if (new_report_format) p.Landscape = false;
            else p.Landscape = true;
            p.TitleSetting(this.Text, "", new Font("Courier New", 14, FontStyle.Regular));
            p.Print();
        }
        private void btnExportToExcelReport_Click(object sender, System.EventArgs e)
        {

        }

        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            LoadDataInGrid();
        }

        private void LoadDataInGrid()
        {
            if (avidProgressBar1.Visible) return;

            clsReport.StartDate = dtFrom.Value;
            clsReport.EndDate = dtTo.Value;
            clsReport.Employees = cboEmpName.SelectedKey.ToString();
            DataTable dtLog = new DataTable();
            DataTable dtEmployee;
            if (new_report_format)
            {
                string dep_id = "";
                if (cboDepartment.SelectedIndex > 0) dep_id = (cboDepartment.SelectedItem as ElvaRio.Core.Models.ComboItem).Key;
                if (_multi_report) dtEmployee = clsReport.Multi_GetReportDataTable_IN_OUT_MOde(ChkDetailsLog.Checked, dep_id);
                else dtEmployee = clsReport.GetReportDataTable_IN_OUT_MOde(ChkDetailsLog.Checked, dep_id);
            }
            else dtEmployee = clsReport.GetReportDataTable(ChkDetailsLog.Checked, ref dtLog);

            if (dtEmployee.Rows.Count < 1)
            {
                GridSetting();
                ElvaRio.WinForms.Views.MsgBox.Show("No Record Found.", MessageBoxButtons.OK);
            }
            else
            {
                dtAll = dtEmployee;

                var dtr = dtEmployee.Select();
                if (new_report_format) new_load_data(dtr);
                else
                {
                    if (ChkDetailsLog.Checked) Details_DataInFlexGrid(dtEmployee, dtLog);
                    else
                        ResetDataInFlexGrid(dtr);
                }
            }

        }
        private void ResetDataInFlexGrid(DataRow[] dtr)
        {
            GridSetting();
            if (dtr.Length != 0)
            {
                grid1.Rows = dtr.Length + 1;


                int i = 1;
                avidProgressBar1.Max = dtr.Length + 1;
                avidProgressBar1.Start();
                foreach (DataRow dtRow in dtr)
                {
                    Application.DoEvents();
                    avidProgressBar1.Increment();
                    if (avidProgressBar1.Close)
                    {
                        avidProgressBar1.Stop();
                        grid1.Rows = i + 1;
                        break;
                    }
                    if (i > grid1.Rows) return;

                    grid1.Cell(i, 0).Text = dtRow["member_id"].ToString();
                    grid1.Cell(i, 2).Text = dtRow["EmpName"].ToString();
                    grid1.Cell(i, 1).Text = dtRow["EmployeeCompanyId"].ToString();
                    if (BLL.DbAppSetting.DateFormat_english)
                        grid1.Cell(i, 4).Text = Convert.ToDateTime(dtRow["DutyDay"].ToString()).ToString("dd-MM-yyyy");
                    else
                        grid1.Cell(i, 4).Text = dtRow["EnrollDate_bs"].ToString();

                    grid1.Cell(i, 3).Text = dtRow["Designation"].ToString();
                    grid1.Cell(i, 5).Text = dtRow["InTime"].ToString();
                    grid1.Cell(i, 6).Text = dtRow["OutTime"].ToString();
                    i++;
                }
                textBox1.Text = BLL.GlobalResources.GetHoursFormat(clsReport.totalIntime.ToString());
                textBox2.Text = BLL.GlobalResources.GetHoursFormat(clsReport.totalOutTime.ToString());


            }

            if (avidProgressBar1.Visible) avidProgressBar1.Stop();
        }

        private void new_load_data(DataRow[] dtr)
        {
            GridSetting();
            int inc = 1;
            int serial_enroll = 0;
            double total = 0;
            if (dtr.Length != 0)
            {
                grid1.Rows = dtr.Length + 1;


                int i = 1;
                avidProgressBar1.Max = dtr.Length + 1;
                avidProgressBar1.Start();
                foreach (DataRow dtRow in dtr)
                {
                    Application.DoEvents();
                    avidProgressBar1.Increment();
                    if (avidProgressBar1.Close)
                    {
                        avidProgressBar1.Stop();
                        grid1.Rows = i + 1;
                        break;
                    }
                    if (chkGroup.Checked)
                    {

                        if (i > 1)
                        {
                            if (grid1.Cell(i - 1, 1).Text.Trim().Length > 0)
                            {
                                if (grid1.Cell(i - 1, 1).Text.Trim().Length > 0)
                                {
                                    if (!grid1.Cell(i - 1, 1).Text.ToUpper().Trim().Equals(dtRow["enrollno"].ToString().ToUpper().Trim()))
                                    {

                                        grid1.Rows += 2;
                                        grid1.Cell(i, 4).Text = " Total";
                                        grid1.Cell(i, 7).Text = BLL.GlobalResources.GetHoursFormat(total.ToString());
                                        grid1.Cell(i, 7).Alignment = FlexCell.AlignmentEnum.RightCenter;
                                        grid1.Cell(i, 7).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        grid1.Cell(i, 4).Alignment = FlexCell.AlignmentEnum.RightCenter;
                                        grid1.Cell(i, 4).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        total = 0;
                                        i += 1;
                                        grid1.Range(i, 1, i, grid1.Cols - 1).Merge();
                                        grid1.Range(i, 1, i, grid1.Cols - 1).set_Borders(FlexCell.EdgeEnum.Bottom, FlexCell.LineStyleEnum.Double);

                                        i += 1;
                                        setRemarks(i, (dtRow["name"].ToString() + " (" + dtRow["post"].ToString() + ")" + "->" + dtRow["enrollno"].ToString()), true);

                                        grid1.Rows += 1;
                                        grid1.Range(i, 0, i, grid1.Cols - 1).Merge();
                                        grid1.Range(i, 1, i, grid1.Cols - 1).BackColor = Color.Gainsboro;
                                        grid1.Range(i, 1, i, grid1.Cols - 1).Alignment = FlexCell.AlignmentEnum.CenterCenter;
                                        grid1.Range(i, 1, i, grid1.Cols - 1).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        inc = 1;
                                        i++;
                                        serial_enroll = i;

                                    }
                                }
                            }
                        }
                        else if (i == 1)
                        {
                            serial_enroll = 2;
                            setRemarks(i, (dtRow["name"].ToString() + " (" + dtRow["post"].ToString() + ")" + "->" + dtRow["enrollno"].ToString()), true);

                            grid1.Rows += 1;
                            grid1.Range(i, 0, i, grid1.Cols - 1).Merge();
                            grid1.Range(i, 1, i, grid1.Cols - 1).BackColor = Color.Gainsboro;
                            grid1.Range(i, 1, i, grid1.Cols - 1).Alignment = FlexCell.AlignmentEnum.CenterCenter;
                            grid1.Range(i, 1, i, grid1.Cols - 1).Font = new Font(Font.Name, 10, FontStyle.Bold);

                            i++;

                        }
                    }
                    if (chkGroup.Checked)
                    {
                        grid1.Cell(i, 0).Text = inc.ToString();
                        inc += 1;
                    }
                    if (i > grid1.Rows) return;
                    grid1.Cell(i, 2).Text = dtRow["name"].ToString();
                    grid1.Cell(i, 1).Text = dtRow["EnrollNo"].ToString();
                    if (dtRow["EnrollDay"].ToString().Trim().Length > 0)
                    {
                        if (BLL.DbAppSetting.DateFormat_english)
                            grid1.Cell(i, 4).Text = Convert.ToDateTime(dtRow["EnrollDay"].ToString()).ToString("dd-MMM-yyyy");
                        else
                            grid1.Cell(i, 4).Text = ElvaRio.NepaliDate.DateConvertor.GetNepaliDate(Convert.ToDateTime(dtRow["EnrollDay"].ToString())).ToString();
                        grid1.Cell(i, 3).Text = Convert.ToDateTime(dtRow["EnrollDay"].ToString()).ToString("ddd");
                    }

                    grid1.Cell(i, 3).WrapText = true;


                    if (dtRow["SignIn"].ToString().Trim().Length > 0) grid1.Cell(i, 5).Text = Convert.ToDateTime(dtRow["SignIn"].ToString()).ToString("hh:mm:ss tt");
                    if (dtRow["SignOut"].ToString().Trim().Length > 0) grid1.Cell(i, 6).Text = Convert.ToDateTime(dtRow["SignOut"].ToString()).ToString("hh:mm:ss tt");
                    grid1.Cell(i, 7).Text = BLL.GlobalResources.GetHoursFormat(dtRow["duration"].ToString());
                    grid1.Cell(i, 7).Alignment = FlexCell.AlignmentEnum.RightCenter;

                    total += ElvaRio.Common.Conversion.ToDouble(dtRow["duration"].ToString());


                    i++;
                }
                if (chkGroup.Checked)
                {
                    if (serial_enroll > 0)
                    {
                        if (i > 0)
                        {
                            grid1.Rows += 1;
                            grid1.Cell(i, 4).Text = " Total";
                            grid1.Cell(i, 4).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, 4).Font = new Font(Font.Name, 10, FontStyle.Bold);
                            grid1.Cell(i, 7).Text = BLL.GlobalResources.GetHoursFormat(total.ToString());
                            grid1.Cell(i, 7).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, 7).Font = new Font(Font.Name, 10, FontStyle.Bold);
                        }
                    }
                }




            }



            if (avidProgressBar1.Visible) avidProgressBar1.Stop();
        }
        private void Details_DataInFlexGrid(DataTable Employee, DataTable rsLog)
        {
            GridSetting();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            if (Employee.Rows.Count > 0)
            {
                if (chkGroup.Checked)
                {
                    grid1.Column(1).Visible = false;
                    grid1.Column(2).Visible = false;
                    grid1.DisplayRowNumber = false;
                }
                else
                {
                    grid1.DisplayRowNumber = true;
                    grid1.Column(1).Visible = true;
                    grid1.Column(2).Visible = true;
                }
                grid1.Rows = Employee.Rows.Count + 1;
                int i = 1;
                avidProgressBar1.Max = Employee.Rows.Count + 1;
                avidProgressBar1.Start();
                int nCol = 4;

                int serial_enroll = 0;
                int inc = 1;
                decimal intime_total = 0;
                decimal outtime_total = 0;
                foreach (DataRow dtRow in Employee.Rows)
                {
                    Application.DoEvents();
                    avidProgressBar1.Increment();
                    if (avidProgressBar1.Close)
                    {
                        avidProgressBar1.Stop();
                        grid1.Rows = i + 1;
                        break;
                    }
                    if (i > grid1.Rows) return;
                    grid1.Cell(i, grid1.Cols - 1).Text = dtRow["member_id"].ToString();
                    if (chkGroup.Checked)
                    {
                        if (i > 1)
                        {
                            if (grid1.Cell(i - 1, grid1.Cols - 1).Text.Trim().Length > 0)
                            {
                                if (grid1.Cell(i - 1, grid1.Cols - 1).Text.Trim().Length > 0)
                                {
                                    if (!grid1.Cell(i - 1, grid1.Cols - 1).Text.ToUpper().Trim().Equals(dtRow["member_id"].ToString().ToUpper().Trim()))
                                    {

                                        grid1.Rows += 2;
                                        grid1.Cell(i, 3).Text = " Total";
                                        grid1.Cell(i, grid1.Cols - 4).Text = BLL.GlobalResources.GetHoursFormat(intime_total.ToString());
                                        grid1.Cell(i, grid1.Cols - 3).Text = BLL.GlobalResources.GetHoursFormat(outtime_total.ToString());
                                        grid1.Cell(i, grid1.Cols - 4).Alignment = FlexCell.AlignmentEnum.RightCenter;
                                        grid1.Cell(i, grid1.Cols - 4).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        grid1.Cell(i, grid1.Cols - 3).Alignment = FlexCell.AlignmentEnum.RightCenter;
                                        grid1.Cell(i, grid1.Cols - 3).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        grid1.Cell(i, 3).Alignment = FlexCell.AlignmentEnum.RightCenter;
                                        grid1.Cell(i, 3).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        intime_total = 0;
                                        outtime_total = 0;
                                        i += 1;
                                        grid1.Range(i, 2, i, grid1.Cols - 1).Merge();
                                        grid1.Range(i, 2, i, grid1.Cols - 1).set_Borders(FlexCell.EdgeEnum.Bottom, FlexCell.LineStyleEnum.Double);

                                        i += 1;
                                        if (serial_enroll > 0)
                                        {
                                            grid1.Range(serial_enroll, 1, i - 1, 1).Merge();
                                            grid1.Range(serial_enroll, 1, i - 1, 1).Alignment = FlexCell.AlignmentEnum.CenterGeneral;
                                        }
                                        setRemarks(i, (dtRow["EmpName"].ToString() + " (" + dtRow["Designation"].ToString() + ")"), true);

                                        grid1.Rows += 1;
                                        grid1.Range(i, 0, i, grid1.Cols - 1).Merge();
                                        grid1.Range(i, 1, i, grid1.Cols - 1).BackColor = Color.Gainsboro;
                                        grid1.Range(i, 1, i, grid1.Cols - 1).Alignment = FlexCell.AlignmentEnum.CenterCenter;
                                        grid1.Range(i, 1, i, grid1.Cols - 1).Font = new Font(Font.Name, 10, FontStyle.Bold);
                                        inc = 1;
                                        i++;
                                        serial_enroll = i;
                                    }
                                }
                            }
                        }
                        else if (i == 1)
                        {
                            serial_enroll = 2;
                            setRemarks(i, (dtRow["EmpName"].ToString() + " (" + dtRow["Designation"].ToString() + ")"), true);

                            grid1.Rows += 1;
                            grid1.Range(i, 0, i, grid1.Cols - 1).Merge();
                            grid1.Range(i, 1, i, grid1.Cols - 1).BackColor = Color.Gainsboro;
                            grid1.Range(i, 1, i, grid1.Cols - 1).Alignment = FlexCell.AlignmentEnum.CenterCenter;
                            grid1.Range(i, 1, i, grid1.Cols - 1).Font = new Font(Font.Name, 10, FontStyle.Bold);
                            i++;
                        }
                    }
                    if (chkGroup.Checked)
                    {
                        grid1.Cell(i, 0).Text = inc.ToString();
                        inc += 1;
                    }
                    grid1.Cell(i, grid1.Cols - 1).Text = dtRow["member_id"].ToString();
                    grid1.Cell(i, 1).Text = dtRow["EmpName"].ToString();
                    grid1.Cell(i, 2).Text = dtRow["Designation"].ToString();
                    intime_total += ElvaRio.Common.Conversion.ToDecimal(dtRow["Intime_Total"].ToString());
                    outtime_total += ElvaRio.Common.Conversion.ToDecimal(dtRow["Outtime_Total"].ToString());
                    if (BLL.DbAppSetting.DateFormat_english)
                        grid1.Cell(i, 3).Text = Convert.ToDateTime(dtRow["DutyDay"].ToString()).ToString("dd/MMM/yyyy");
                    else
                        grid1.Cell(i, 3).Text = dtRow["EnrollDate_bs"].ToString();


                    DataRow[] findRow = null;
                    findRow = rsLog.Select($" member_id = {dtRow["member_id"].ToString()} and EnrollDate = '{(Convert.ToDateTime(dtRow["DutyDay"].ToString()).ToString("yyyy-MM-dd"))}' ");
                    nCol = 4;
                    if (findRow.Length != 0)
                    {
                        try
                        {
                            for (int j = 0; j < findRow.Length; j++)
                            {
                                if (findRow[j]["EnrollTime"].ToString().Trim().Length > 0)
                                {
                                    try
                                    {
                                        if (nCol < grid1.Cols)
                                        {
                                            grid1.Cell(i, nCol).Text = (Convert.ToDateTime(findRow[j]["EnrollTime"].ToString()).ToString("hh:mm:ss tt"));
                                            grid1.Cell(i, nCol).Font = new Font("Arial", 9, FontStyle.Regular);
                                            grid1.Cell(i, nCol).ForeColor = Color.Blue;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                nCol += 1;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    sql.Length = 0;
                    sql.AppendFormat(" SELECT HolidayName FROM Holiday Where Date_ad = #{0}# ", Convert.ToDateTime(dtRow["DutyDay"].ToString()).ToString("yyyy-MM-dd"));
                    DataTable dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(sql.ToString());
                    if (dt.Rows.Count > 0)
                        grid1.Cell(i, grid1.Cols - 2).Text = dt.Rows[0]["HolidayName"].ToString();

                    grid1.Cell(i, grid1.Cols - 4).Text = dtRow["InTime"].ToString();
                    grid1.Cell(i, grid1.Cols - 3).Text = dtRow["OutTime"].ToString();
                    i++;

                }
                if (chkGroup.Checked)
                {
                    if (serial_enroll > 0)
                    {
                        if (i > 0)
                        {
                            grid1.Rows += 1;
                            grid1.Cell(i, 3).Text = " Total";
                            grid1.Cell(i, 2).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, 2).Font = new Font(Font.Name, 10, FontStyle.Bold);
                            grid1.Cell(i, grid1.Cols - 4).Text = BLL.GlobalResources.GetHoursFormat(intime_total.ToString());
                            grid1.Cell(i, grid1.Cols - 4).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, grid1.Cols - 4).Font = new Font(Font.Name, 10, FontStyle.Bold);
                            grid1.Cell(i, grid1.Cols - 3).Text = BLL.GlobalResources.GetHoursFormat(outtime_total.ToString());
                            grid1.Cell(i, grid1.Cols - 3).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, grid1.Cols - 3).Font = new Font(Font.Name, 10, FontStyle.Bold);
                            grid1.Cell(i, 3).Alignment = FlexCell.AlignmentEnum.RightCenter;
                            grid1.Cell(i, 3).Font = new Font(Font.Name, 10, FontStyle.Bold);
                        }
                    }
                }
                if (grid1.Cols > 9) grid1.Cell(0, 9).BackColor = System.Drawing.Color.Teal;
                if (grid1.Cols > 8) grid1.Cell(0, 8).BackColor = System.Drawing.Color.Blue;
                grid1.Cell(0, 7).BackColor = System.Drawing.Color.Blue;
                grid1.Cell(0, 6).BackColor = System.Drawing.Color.Blue;
                grid1.Cell(0, 5).BackColor = System.Drawing.Color.Blue;
                grid1.Cell(0, 4).BackColor = System.Drawing.Color.Teal;

                textBox1.Text = BLL.GlobalResources.GetHoursFormat(clsReport.totalIntime.ToString());
                textBox2.Text = BLL.GlobalResources.GetHoursFormat(clsReport.totalOutTime.ToString());
            }
            if (avidProgressBar1.Visible) avidProgressBar1.Stop();
        }
        private void setRemarks(int sn, string Remarks, bool isFirst)
        {
            int cust_cols = 4;
            if (isFirst) cust_cols = 1;
            for (int m = cust_cols; m < grid1.Cols; m++)
            {
                grid1.Cell(sn, m).Text = Remarks;
            }

            grid1.Range(sn, cust_cols, sn, grid1.Cols - 1).Merge();
            grid1.Range(sn, cust_cols, sn, grid1.Cols - 1).Alignment = FlexCell.AlignmentEnum.CenterCenter;

        }
        public void PrepareAutoComplete()
        {
        }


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
        private void frmInOutSummaryReport_Load(object sender, System.EventArgs e)
        {
            var dtDateConversion = new BLL.DateConversion();
            dtDateConversion.FxIsEnglishDateVisable(dtFrom, npFrom);
            var dtDateConversion1 = new BLL.DateConversion();
            dtDateConversion1.FxIsEnglishDateVisable(dtTo, npTo);
            GetAllEmployee();
            PrepareAutoComplete();


            GridSetting();

            DataTable dt = new DataTable();
            Sql.Length = 0;
            Sql.AppendLine(" SELECT member_id, EnrollNo, member_name & '[' & EnrollNo & ']' as member_name, Designation FROM member Where Status = true Order by  EnrollNo ");
            dt = ElvaRio.Core.Globals.Connection.ExecuteDataTable(Sql.ToString());

            cboEmpName.DataSource = dt;
            cboEmpName.DisplayMember = "member_Name";
            cboEmpName.ValueMember = "member_id";
            cboEmpName.RightAlignGrid = false;

            cboEmpName.MaxListControlWidth = 400;
            cboEmpName.DataGrid.Width = 480;
            cboEmpName.ColumnHeadersVisible = true;
            cboEmpName.ColumnWidth[1] = 120;
            cboEmpName.ColumnWidth[2] = 120;
            cboEmpName.ColumnWidth[3] = 140;
            cboEmpName.ColumnWidth[4] = 130;
            cboEmpName.ColumnHeader[1] = "Member Id";
            cboEmpName.ColumnHeader[2] = "Enroll No.";
            cboEmpName.ColumnHeader[3] = "Member Name";
            cboEmpName.ColumnHeader[4] = "Designation";

            if (new_report_format)
            {
                this.txtMaxCols.Visible = false;
                this.lblDefault.Visible = false;
                panel3.Visible = false;
                ChkDetailsLog.Visible = false;
                if (!_multi_report) chkGroup.Visible = false;
                lbldep.Visible = true;
                cboDepartment.Visible = true;
            }




        }


        private void GridSetting()
        {
            grid1.Row(0).Height = Convert.ToInt16(40);
            grid1.ExtendLastCol = true;
            grid1.Cols = 2;

            if (new_report_format)
            {
                textBox1.Visible = false;
                textBox2.Visible = false;
                label1.Visible = false;
                label6.Visible = false;
                grid1.DisplayRowNumber = false;
                if (!chkGroup.Checked)
                {
                    grid1.DisplayRowNumber = true;
                    grid1.Rows = 1;
                    grid1.Cols = 9;
                    grid1.Cell(0, 0).Text = "S.No.";
                    grid1.Cell(0, 0).WrapText = true;
                    grid1.Column(0).Width = Convert.ToInt16(55);
                    grid1.Cell(0, 1).Text = "Enroll No.";
                    grid1.Cell(0, 1).WrapText = true;
                    grid1.Column(1).Width = Convert.ToInt16(60);
                    grid1.Cell(0, 2).Text = "Member Name";
                    grid1.Cell(0, 2).WrapText = true;
                    grid1.Column(2).Width = Convert.ToInt16(150);
                    grid1.Cell(0, 3).Text = "Day";
                    grid1.Column(3).Width = Convert.ToInt16(40);
                    grid1.Cell(0, 4).Text = "Date";
                    grid1.Column(4).Width = Convert.ToInt16(140);
                    grid1.Cell(0, 5).Text = "In Time";
                    grid1.Column(5).Width = Convert.ToInt16(180);
                    grid1.Cell(0, 6).Text = "Out Time";
                    grid1.Column(6).Width = Convert.ToInt16(180);
                    grid1.Cell(0, 7).Text = "Total Hour";
                    grid1.Column(7).Width = Convert.ToInt16(120);
                    grid1.Cell(0, 8).Text = "Remarks";
                    grid1.Column(8).Width = Convert.ToInt16(100);
                }
                else
                {
                    grid1.Rows = 1;
                    grid1.Cols = 9;

                    grid1.Cell(0, 0).Text = "S.No.";
                    grid1.Cell(0, 0).WrapText = true;
                    grid1.Column(0).Width = Convert.ToInt16(55);

                    grid1.Cell(0, 1).Text = "Enroll No.";
                    grid1.Cell(0, 1).WrapText = true;
                    grid1.Column(1).Width = 0;

                    grid1.Cell(0, 2).Text = "Member Name";
                    grid1.Cell(0, 2).WrapText = true;
                    grid1.Column(2).Width = 0;
                    grid1.Cell(0, 3).Text = "Day";
                    grid1.Column(3).Width = Convert.ToInt16(40);

                    grid1.Cell(0, 4).Text = "Date";
                    grid1.Column(4).Width = Convert.ToInt16(140);
                    grid1.Cell(0, 5).Text = "In Time";
                    grid1.Column(5).Width = Convert.ToInt16(180);
                    grid1.Cell(0, 6).Text = "Out Time";
                    grid1.Column(6).Width = Convert.ToInt16(180);
                    grid1.Cell(0, 7).Text = "Total Hour";
                    grid1.Column(7).Width = Convert.ToInt16(120);
                    grid1.Cell(0, 8).Text = "Remarks";
                    grid1.Column(8).Width = Convert.ToInt16(100);
                }
                grid1.ExtendLastCol = false;

            }
            else
            {
                if (ChkDetailsLog.Checked)
                {
                    textBox1.Visible = false;
                    textBox2.Visible = false;
                    label1.Visible = false;
                    label6.Visible = false;
                    grid1.Rows = 1;
                    grid1.Cols = 8 + (int)txtMaxCols.Value;
                    grid1.Cell(0, 0).Text = "S.No.";
                    grid1.Column(0).Width = Convert.ToInt16(55);
                    grid1.Cell(0, 1).Text = "Member Name";
                    grid1.Column(1).Width = Convert.ToInt16(150);
                    grid1.Cell(0, 2).Text = "Designation";
                    grid1.Column(2).Width = Convert.ToInt16(130);
                    grid1.Cell(0, 3).Text = "Date";
                    grid1.Column(3).Width = Convert.ToInt16(100);

                    int nCol = 4;
                    int itemInOut = 1;
                    for (int i = 1; i <= txtMaxCols.Value; i++)
                    {
                        if (itemInOut == 1)
                            grid1.Cell(0, nCol).Text = "In Time" + i.ToString();
                        else
                        {
                            grid1.Cell(0, nCol).Text = "Out Time" + i.ToString();
                            itemInOut = 0;
                        }
                        grid1.Column(nCol).Width = Convert.ToInt16(77);
                        grid1.Cell(0, nCol).BackColor = System.Drawing.Color.Teal;
                        grid1.Cell(0, nCol).WrapText = true;
                        nCol += 1;
                        itemInOut = itemInOut + 1;
                    }
                    grid1.Cell(0, nCol).Text = "Total In Time";
                    grid1.Column(nCol).Width = Convert.ToInt16(70);
                    grid1.Cell(0, nCol).WrapText = true;

                    nCol += 1;
                    grid1.Cell(0, nCol).Text = "Total Out Time";
                    grid1.Column(nCol).Width = Convert.ToInt16(70);
                    grid1.Cell(0, nCol).WrapText = true;

                    nCol += 1;
                    grid1.Cell(0, nCol).Text = "Remarks";
                    grid1.Column(nCol).Width = Convert.ToInt16(100);
                    grid1.Cell(0, nCol).WrapText = true;

                    nCol += 1;
                    grid1.Cell(0, nCol).Text = "Member_Id";
                    grid1.Column(nCol).Visible = false;
                }
                else
                {
                    textBox1.Visible = true;
                    textBox2.Visible = true;
                    label1.Visible = true;
                    label6.Visible = true;
                    grid1.Rows = 1;
                    grid1.Cols = 7;
                    grid1.Cell(0, 0).Text = "S.No.";
                    grid1.Cell(0, 0).WrapText = true;
                    grid1.Column(0).Width = Convert.ToInt16(55);
                    grid1.Cell(0, 1).Text = "Member Id.";
                    grid1.Column(1).Width = Convert.ToInt16(60);
                    grid1.Cell(0, 2).Text = "Member Name";
                    grid1.Column(2).Width = Convert.ToInt16(150);
                    grid1.Cell(0, 3).Text = "Designation";
                    grid1.Column(3).Width = Convert.ToInt16(130);
                    grid1.Cell(0, 4).Text = "Date";
                    grid1.Column(4).Width = Convert.ToInt16(100);
                    grid1.Cell(0, 5).Text = "In Time";
                    grid1.Column(5).Width = Convert.ToInt16(90);
                    grid1.Cell(0, 6).Text = "Out Time";
                    grid1.Column(6).Width = Convert.ToInt16(80);
                }
            }
        }
        private void GetAllEmployee()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (ListViewItem lv in EmpSelected.Items)
            {
                sb.Append("," + lv.Name);
            }
            try
            {
                sb.Remove(0, 1);
                clsReport.Employees = sb.ToString();
            }
            catch { }

        }
        private void grid1_DoubleClick(object Sender, System.EventArgs e)
        {
        }
        private void MnuPrintPreview_Click(object sender, EventArgs e)
        {
            DisplayReport(false);
        }

        private void MnuPrint_Click(object sender, EventArgs e)
        {

            DisplayReport(true);
        }

        private void MnuExport_Click(object sender, EventArgs e)
        {
            grid1.ExportToExcel("", true, true);

        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSearchs_ButtonClicked(object sender, EventArgs e)
        {
            LoadDataInGrid();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GetAllEmployee();
            PrepareAutoComplete();
        }

        private void ChkDetailsLog_CheckedChanged(object sender, EventArgs e)
        {
            GridSetting();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                dtFrom.Visible = false;
                dtTo.Visible = false;

                npFrom.Visible = true;
                npTo.Visible = true;
            }
            else
            {
                dtFrom.Visible = true;
                dtTo.Visible = true;

                npFrom.Visible = false;
                npTo.Visible = false;
            }
        }

        private void frmInOutSummaryReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
        private void ShowMenuReport(bool printDirectly)
        {
            grid1.ReportTitles.Clear();
            grid1.PageSetup.TopMargin = 0.2f;
            grid1.PageSetup.BlackAndWhite = true;
            System.Drawing.Font f = new System.Drawing.Font(Font.Name, 12, System.Drawing.FontStyle.Bold);


            grid1.ReportTitles.Add(new FlexCell.ReportTitle(string.Empty, f, HorizontalAlignment.Center, Color.Black));
            grid1.ReportTitles.Add(new FlexCell.ReportTitle(BLL.DbAppSetting.Org_name, f, HorizontalAlignment.Center, Color.Black));
            grid1.ReportTitles.Add(new FlexCell.ReportTitle(BLL.DbAppSetting.Address, f, HorizontalAlignment.Center, Color.Black));
            grid1.ReportTitles.Add(new FlexCell.ReportTitle(this.Text, f, HorizontalAlignment.Center, Color.Black));
            grid1.ReportTitles.Add(new FlexCell.ReportTitle("", this.Font, HorizontalAlignment.Center, Color.Black));

            grid1.PageSetup.CenterHorizontally = true;
            grid1.PageSetup.BottomMargin = 0.2f;
            if (!printDirectly)
            {
                grid1.PageSetup.Landscape = true;
                grid1.PageSetup.PrintGridLines = true;
                grid1.PageSetup.PrintFixedRow = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.LeftMargin = 0.5f;
                grid1.PageSetup.RightMargin = 0.5f;

                grid1.PrintPreview();
            }
            else
            {
                grid1.PageSetup.Landscape = true;
                grid1.PageSetup.PrintGridLines = true;
                grid1.PageSetup.PrintFixedRow = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.LeftMargin = 0.5f;
                grid1.PageSetup.RightMargin = 0.5f;

                grid1.Print();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElvaRio.NepaliDate.NepaliDate nepaliDate1_Value = new ElvaRio.NepaliDate.NepaliDate();
            ElvaRio.NepaliDate.NepaliDate nepaliDate2_Value = new ElvaRio.NepaliDate.NepaliDate();
            ElvaRio.NepaliDate.NepaliDate npFrom_Value = new ElvaRio.NepaliDate.NepaliDate();
            ElvaRio.NepaliDate.NepaliDate npTo_Value = new ElvaRio.NepaliDate.NepaliDate();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInOutSummaryReport));
            this.nepaliDate1 = new ElvaRio.NepaliDate.NepaliDatePicker();
            this.nepaliDate2 = new ElvaRio.NepaliDate.NepaliDatePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.npFrom = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.npTo = new ElvaRio.WinForms.Views.CrudeNepaliDatePicker();
            this.dtFrom = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.dtTo = new ElvaRio.WinForms.Views.CrudeDateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.ChkDetailsLog = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboDepartment = new ElvaRio.WinForms.Views.CrudeComboBox();
            this.lbldep = new System.Windows.Forms.Label();
            this.txtMaxCols = new System.Windows.Forms.NumericUpDown();
            this.btnShow = new ElvaRio.CommonControls.RoundRectButton();
            this.lblDefault = new System.Windows.Forms.Label();
            this.cboEmpName = new ElvaRio.WinForms.Views.CrudeMultiColumnCombo();
            this.chkGroup = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.grid1 = new FlexCell.Grid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.avidProgressBar1 = new ElvaRio.WinForms.Views.CrudeProgressBar();
            this.grpList = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxCols)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.grpList.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // nepaliDate1
            // 
            this.nepaliDate1.IsEmpty_Date = false;
            this.nepaliDate1.Location = new System.Drawing.Point(0, 0);
            this.nepaliDate1.Margin = new System.Windows.Forms.Padding(4);
            this.nepaliDate1.Name = "nepaliDate1";
            this.nepaliDate1.Size = new System.Drawing.Size(89, 22);
            this.nepaliDate1.TabIndex = 0;
            nepaliDate1_Value.Day = 12;
            nepaliDate1_Value.Month = 11;
            nepaliDate1_Value.Year = 2065;
            this.nepaliDate1.Value = nepaliDate1_Value;
            // 
            // nepaliDate2
            // 
            this.nepaliDate2.IsEmpty_Date = false;
            this.nepaliDate2.Location = new System.Drawing.Point(0, 0);
            this.nepaliDate2.Margin = new System.Windows.Forms.Padding(4);
            this.nepaliDate2.Name = "nepaliDate2";
            this.nepaliDate2.Size = new System.Drawing.Size(89, 22);
            this.nepaliDate2.TabIndex = 0;
            nepaliDate2_Value.Day = 12;
            nepaliDate2_Value.Month = 11;
            nepaliDate2_Value.Year = 2065;
            this.nepaliDate2.Value = nepaliDate2_Value;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.npFrom);
            this.panel1.Controls.Add(this.npTo);
            this.panel1.Controls.Add(this.dtFrom);
            this.panel1.Controls.Add(this.dtTo);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(123, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(498, 38);
            this.panel1.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(6, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(58, 25);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "A.D/B.S";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(238, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(62, 16);
            this.label21.TabIndex = 3;
            this.label21.Text = "End Date";
            // 
            // npFrom
            // 
            this.npFrom.BackColor = System.Drawing.Color.White;
            this.npFrom.CrudeValue = "2068/12/22";
            this.npFrom.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.npFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.npFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.npFrom.EnableFocusEffect = true;
            this.npFrom.Font = new System.Drawing.Font("Shangrila Numeric", 14F);
            this.npFrom.IsEmpty_Date = false;
            this.npFrom.Location = new System.Drawing.Point(84, 3);
            this.npFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npFrom.Name = "npFrom";
            this.npFrom.Size = new System.Drawing.Size(143, 26);
            this.npFrom.TabIndex = 2;
            npFrom_Value.Day = 22;
            npFrom_Value.Month = 12;
            npFrom_Value.Year = 2068;
            this.npFrom.Value = npFrom_Value;
            this.npFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // npTo
            // 
            this.npTo.BackColor = System.Drawing.Color.White;
            this.npTo.CrudeValue = "2068/12/22";
            this.npTo.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.npTo.DefaultForeColor = System.Drawing.Color.Black;
            this.npTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.npTo.EnableFocusEffect = true;
            this.npTo.Font = new System.Drawing.Font("Shangrila Numeric", 14F);
            this.npTo.IsEmpty_Date = false;
            this.npTo.Location = new System.Drawing.Point(327, 3);
            this.npTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.npTo.Name = "npTo";
            this.npTo.Size = new System.Drawing.Size(135, 26);
            this.npTo.TabIndex = 5;
            npTo_Value.Day = 22;
            npTo_Value.Month = 12;
            npTo_Value.Year = 2068;
            this.npTo.Value = npTo_Value;
            this.npTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // dtFrom
            // 
            this.dtFrom.CrudeValue = new System.DateTime(2012, 4, 4, 11, 2, 26, 0);
            this.dtFrom.CustomFormat = "dd/MMM/yyyy";
            this.dtFrom.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtFrom.DefaultForeColor = System.Drawing.Color.Black;
            this.dtFrom.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtFrom.EnableFocusEffect = true;
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(85, 4);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(143, 22);
            this.dtFrom.TabIndex = 1;
            this.dtFrom.Value = new System.DateTime(2012, 4, 4, 11, 2, 26, 0);
            this.dtFrom.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // dtTo
            // 
            this.dtTo.Checked = false;
            this.dtTo.CrudeValue = new System.DateTime(2012, 4, 4, 11, 4, 38, 0);
            this.dtTo.CustomFormat = "dd/MMM/yyyy";
            this.dtTo.DefaultBackColor = System.Drawing.Color.Gainsboro;
            this.dtTo.DefaultForeColor = System.Drawing.Color.Black;
            this.dtTo.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.dtTo.EnableFocusEffect = true;
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(328, 4);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(132, 22);
            this.dtTo.TabIndex = 4;
            this.dtTo.Value = new System.DateTime(2012, 4, 4, 11, 4, 38, 0);
            this.dtTo.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "Date Selection";
            // 
            // ChkDetailsLog
            // 
            this.ChkDetailsLog.AutoSize = true;
            this.ChkDetailsLog.Checked = true;
            this.ChkDetailsLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkDetailsLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkDetailsLog.Location = new System.Drawing.Point(539, 20);
            this.ChkDetailsLog.Name = "ChkDetailsLog";
            this.ChkDetailsLog.Size = new System.Drawing.Size(130, 18);
            this.ChkDetailsLog.TabIndex = 2;
            this.ChkDetailsLog.Text = "Display Details Logs";
            this.ChkDetailsLog.UseVisualStyleBackColor = true;
            this.ChkDetailsLog.CheckedChanged += new System.EventHandler(this.ChkDetailsLog_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Member Name";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cboDepartment);
            this.groupBox1.Controls.Add(this.lbldep);
            this.groupBox1.Controls.Add(this.txtMaxCols);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.lblDefault);
            this.groupBox1.Controls.Add(this.cboEmpName);
            this.groupBox1.Controls.Add(this.chkGroup);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.ChkDetailsLog);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1208, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cboDepartment
            // 
            this.cboDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDepartment.CrudeValue = null;
            this.cboDepartment.DefaultBackColor = System.Drawing.Color.YellowGreen;
            this.cboDepartment.DefaultForeColor = System.Drawing.Color.Black;
            this.cboDepartment.DefaultStyle = System.Drawing.FontStyle.Regular;
            this.cboDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepartment.EnableFocusEffect = true;
            this.cboDepartment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDepartment.FormattingEnabled = true;
            this.cboDepartment.Location = new System.Drawing.Point(726, 61);
            this.cboDepartment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.Size = new System.Drawing.Size(178, 22);
            this.cboDepartment.TabIndex = 6;
            this.cboDepartment.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            this.cboDepartment.Visible = false;
            // 
            // lbldep
            // 
            this.lbldep.AutoSize = true;
            this.lbldep.BackColor = System.Drawing.Color.Transparent;
            this.lbldep.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldep.ForeColor = System.Drawing.Color.Black;
            this.lbldep.Location = new System.Drawing.Point(627, 64);
            this.lbldep.Name = "lbldep";
            this.lbldep.Size = new System.Drawing.Size(72, 15);
            this.lbldep.TabIndex = 6;
            this.lbldep.Text = "Department";
            this.lbldep.Visible = false;
            // 
            // txtMaxCols
            // 
            this.txtMaxCols.Location = new System.Drawing.Point(993, 18);
            this.txtMaxCols.Name = "txtMaxCols";
            this.txtMaxCols.Size = new System.Drawing.Size(65, 22);
            this.txtMaxCols.TabIndex = 7;
            this.txtMaxCols.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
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
            this.btnShow.Location = new System.Drawing.Point(920, 59);
            this.btnShow.Margin = new System.Windows.Forms.Padding(0);
            this.btnShow.Name = "btnShow";
            this.btnShow.PressedValue = -35;
            this.btnShow.ShowFocusRect = true;
            this.btnShow.Size = new System.Drawing.Size(82, 30);
            this.btnShow.TabIndex = 7;
            this.btnShow.TransparentKey = System.Drawing.Color.Empty;
            this.btnShow.UseColorAdjustment = true;
            this.btnShow.UseForeColorHover = false;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.WidthEllipse = 0;
            this.btnShow.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = true;
            this.lblDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDefault.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(855, 20);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(103, 16);
            this.lblDefault.TabIndex = 3;
            this.lblDefault.Text = "Default Columns";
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
            this.cboEmpName.Location = new System.Drawing.Point(122, 18);
            this.cboEmpName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.cboEmpName.MaxListControlWidth = 257;
            this.cboEmpName.Name = "cboEmpName";
            this.cboEmpName.RightAlignGrid = false;
            this.cboEmpName.SelectedIndex = -1;
            this.cboEmpName.SelectedItem = null;
            this.cboEmpName.selectedKeyItem = null;
            this.cboEmpName.Size = new System.Drawing.Size(407, 22);
            this.cboEmpName.TabIndex = 1;
            this.cboEmpName.ValueMember = "";
            this.cboEmpName.ValueResetType = ElvaRio.WinForms.Views.ValueResetTypes.None;
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.BackColor = System.Drawing.Color.Transparent;
            this.chkGroup.Checked = true;
            this.chkGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup.Location = new System.Drawing.Point(705, 18);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(135, 18);
            this.chkGroup.TabIndex = 3;
            this.chkGroup.Text = "Member Grouping";
            this.chkGroup.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(293, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 31;
            this.label1.Text = "Total In Time ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(488, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 14);
            this.label6.TabIndex = 31;
            this.label6.Text = "Total Out Time ";
            // 
            // textBox1
            // 
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBox1.Location = new System.Drawing.Point(387, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(96, 20);
            this.textBox1.TabIndex = 32;
            // 
            // textBox2
            // 
            this.textBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBox2.Location = new System.Drawing.Point(585, 3);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(99, 20);
            this.textBox2.TabIndex = 32;
            // 
            // grid1
            // 
            this.grid1.AllowUserResizing = FlexCell.ResizeEnum.Columns;
            this.grid1.AllowUserSort = true;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.ContextMenuStrip = this.contextMenuStrip1;
            this.grid1.DefaultFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.DefaultRowHeight = ((short)(25));
            this.grid1.DisplayRowNumber = true;
            this.grid1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grid1.Location = new System.Drawing.Point(3, 104);
            this.grid1.LockButton = true;
            this.grid1.MultiSelect = false;
            this.grid1.Name = "grid1";
            this.grid1.SelectionMode = FlexCell.SelectionModeEnum.Row;
            this.grid1.Size = new System.Drawing.Size(1208, 526);
            this.grid1.TabIndex = 1;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.DoubleClick += new FlexCell.Grid.DoubleClickEventHandler(this.grid1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuPrintPreview,
            this.MnuPrint,
            this.MnuExport,
            this.MnuExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(177, 156);
            // 
            // MnuPrintPreview
            // 
            this.MnuPrintPreview.Name = "MnuPrintPreview";
            this.MnuPrintPreview.Size = new System.Drawing.Size(176, 38);
            this.MnuPrintPreview.Text = "Print Preview";
            this.MnuPrintPreview.Click += new System.EventHandler(this.MnuPrintPreview_Click);
            // 
            // MnuPrint
            // 
            this.MnuPrint.Image = global::Attendance.Properties.Resources.print;
            this.MnuPrint.Name = "MnuPrint";
            this.MnuPrint.Size = new System.Drawing.Size(176, 38);
            this.MnuPrint.Text = "Print";
            this.MnuPrint.Click += new System.EventHandler(this.MnuPrint_Click);
            // 
            // MnuExport
            // 
            this.MnuExport.Image = global::Attendance.Properties.Resources.ExcelIcon;
            this.MnuExport.Name = "MnuExport";
            this.MnuExport.Size = new System.Drawing.Size(176, 38);
            this.MnuExport.Text = "Export to Excel";
            this.MnuExport.Click += new System.EventHandler(this.MnuExport_Click);
            // 
            // MnuExit
            // 
            this.MnuExit.Image = global::Attendance.Properties.Resources.Close_Red;
            this.MnuExit.Name = "MnuExit";
            this.MnuExit.Size = new System.Drawing.Size(176, 38);
            this.MnuExit.Text = "Exit";
            this.MnuExit.Visible = false;
            this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // avidProgressBar1
            // 
            this.avidProgressBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.avidProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.avidProgressBar1.IncrementBy = 1;
            this.avidProgressBar1.Location = new System.Drawing.Point(232, 214);
            this.avidProgressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.avidProgressBar1.Max = 100;
            this.avidProgressBar1.MaximumSize = new System.Drawing.Size(800, 140);
            this.avidProgressBar1.MinimumSize = new System.Drawing.Size(326, 131);
            this.avidProgressBar1.Name = "avidProgressBar1";
            this.avidProgressBar1.Size = new System.Drawing.Size(440, 138);
            this.avidProgressBar1.SubTaskFormat = "{0} out of {1} data display success !!!...";
            this.avidProgressBar1.TabIndex = 35;
            this.avidProgressBar1.Value = 0D;
            this.avidProgressBar1.Visible = false;
            // 
            // grpList
            // 
            this.grpList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.grpList.Controls.Add(this.panel3);
            this.grpList.Controls.Add(this.avidProgressBar1);
            this.grpList.Controls.Add(this.groupBox1);
            this.grpList.Controls.Add(this.grid1);
            this.grpList.Location = new System.Drawing.Point(9, 10);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(1217, 669);
            this.grpList.TabIndex = 36;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(10, 633);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(716, 32);
            this.panel3.TabIndex = 36;
            // 
            // frmInOutSummaryReport
            // 
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1231, 691);
            this.Controls.Add(this.grpList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInOutSummaryReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InOut Summary Report";
            this.Load += new System.EventHandler(this.frmInOutSummaryReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInOutSummaryReport_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxCols)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpList.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
