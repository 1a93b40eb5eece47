/*
 * Tests the master-data list forms for the education, holiday, category and device tables, plus
 * their entry forms, against a fresh database. Each test gets its own database, built by
 * DeviceTests.NewDatabase in a unique temp directory and deleted in Dispose. All form work runs
 * inside OnUi. A list's first data row is read back through Row as a pipe-joined string and
 * compared both with the expected text and with direct queries through GlobalResources.Connection.
 * Adds and edits go through Entry, which presses a toolbar button, lets the test fill the modal
 * form that opens, then saves and confirms.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Attendance.BLL;
using Attendance.Forms.Master;
using Attendance.Tests.Device;
using ElvaRio.Core.Models;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using FlexCell;
using Xunit;
using static Attendance.Tests.WinForms.WinFormsTests;

namespace Attendance.Tests.Master
{
    /// <summary>
    /// The department, holiday, category and device lists with their entry forms, and the device
    /// views, on the program's database. They run on the WinForms tests' UI thread, so their
    /// collection's name sorts after every class that shows forms on the runner's thread.
    /// </summary>
    [Collection("UI thread")]
    public class MasterTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own directory and
        /// database.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-master-" + Guid.NewGuid().ToString("N"));

        public MasterTests()
        {
            Directory.CreateDirectory(_dir);
            // The directory has to exist before the database is built inside it.
            DeviceTests.NewDatabase(_dir);
        }

        public void Dispose()
        {
            // The recursive delete removes the database along with the directory.
            Directory.Delete(_dir, true);
        }

        static DataTable Select(string sql)
        {
            return GlobalResources.Connection.ExecuteDataTable(sql);
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches every nested control and takes the first match. A missing name fails with
            // an index error; a wrong type fails with a cast error.
            return (T)form.Controls.Find(name, true)[0];
        }

        static string Row(Form list, int row)
        {
            Grid grid = Find<Grid>(list, "grid1");
            // Range(2, Cols - 2) covers columns 2 through Cols - 1, so columns 0 and 1 are left
            // out. With 5 columns this joins columns 2, 3 and 4. An empty cell leaves two pipes
            // side by side, as in the device rows.
            return string.Join("|", Enumerable.Range(2, grid.Cols - 2).Select(c => grid.Cell(row, c).Text));
        }

        /// <summary>
        /// Presses a list's tool button; in the entry form it opens, once fill takes it (false while
        /// the record is still loading), saves and says yes to the question.
        /// </summary>
        static void Entry(Form list, string button, Func<Form, bool> fill)
        {
            WhileShown(() => Find<ToolStrip>(list, "toolStrip1").Items[button].PerformClick(), form =>
            {
                // The Modal test skips the list form itself. Excluding message boxes keeps a
                // confirmation from being mistaken for the entry form, and a false from fill keeps
                // the wait going until the form is ready.
                if (!form.Modal || form is frmMessageBox || !fill(form))
                    return false;
                Answer(() => Find<Button>(form, "cmdSave").PerformClick(), box => box.btnYes);
                return true;
            });
        }

        /// <summary>The grid with its keyboard, as the user moves the active cell.</summary>
        class KeyGrid : Grid
        {
            /// <summary>
            /// OnKeyDown is protected, so the subclass exposes it to move the active cell as the
            /// Down arrow would.
            /// </summary>
            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        }

        [Fact]
        public void Lists_show_the_rows_of_their_tables()
        {
            // Seeds one education row and one holiday. The category and device lists check rows
            // the fresh database already holds, since this test inserts none for them.
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO education (education_name) VALUES ('Accounts')");
            GlobalResources.Connection.ExecuteNonQuery("INSERT INTO Holiday (HolidayName, FiscalYearID, Date_bs, Date_ad, Gender) VALUES ('Dashain', 1, '2081/06/26', #2024-10-12#, 'ALL')");
            // The holiday list shows the fiscal year's name, so the expected row is built from
            // whatever name row 1 has.
            string fiscalYear = Select("SELECT name FROM acc_fiscal_year WHERE FISCAL_ID = 1").Rows[0][0].ToString();
            OnUi(() =>
            {
                foreach (var list in new Tuple<Form, string>[] {
                    Tuple.Create<Form, string>(new frmEducationList(), "Accounts"),
                    Tuple.Create<Form, string>(new frmHolidayList(), "Dashain|2024-10-12|2081/06/26|" + fiscalYear + "|ALL"),
                    Tuple.Create<Form, string>(new frmCategoryList(), "Fitness|0"),
                    Tuple.Create<Form, string>(new frmDeviceList(), "Attendance|127.0.0.1|4370|||ZK ATTENDANCE DEVICE|") })
                {
                    list.Item1.Show();
                    // Two rows means the header row plus exactly one data row.
                    Assert.Equal(2, Find<Grid>(list.Item1, "grid1").Rows);
                    Assert.Equal(list.Item2, Row(list.Item1, 1));
                    list.Item1.Close();
                }
            });
        }

        [Fact]
        public void Departments_are_added_edited_and_deleted_in_the_table_and_the_list()
        {
            OnUi(() =>
            {
                frmEducationList list = new frmEducationList();
                list.Show();
                // The new entry form opens blank, so the name can be typed at once.
                Entry(list, "NewToolStripButton", form =>
                {
                    Find<CrudeTextBox>(form, "txtEducationName").Text = "Accounts";
                    return true;
                });
                Assert.Equal("Accounts", Select("SELECT education_name FROM education").Rows[0][0]);
                Assert.Equal("Accounts", Row(list, 1));

                Entry(list, "EditToolStripButton", form =>
                {
                    CrudeTextBox name = Find<CrudeTextBox>(form, "txtEducationName");
                    // The edit form loads its record after it appears; returning false until the
                    // old name is shown stops the new one being overwritten.
                    if (name.Text != "Accounts")
                        return false;
                    name.Text = "Finance";
                    return true;
                });
                Assert.Equal("Finance", Select("SELECT education_name FROM education").Rows[0][0]);
                Assert.Equal("Finance", Row(list, 1));

                // Deletes the list's active row, the only one. One remaining grid row is just the
                // header.
                Answer(() => Find<ToolStrip>(list, "toolStrip1").Items["DeleteToolStripButton"].PerformClick(), box => box.btnYes);
                Assert.Equal(0, Select("SELECT * FROM education").Rows.Count);
                Assert.Equal(1, Find<Grid>(list, "grid1").Rows);
                list.Close();
            });
        }

        [Fact]
        public void A_holiday_is_saved_with_the_BS_date_of_its_AD_date_its_fiscal_year_and_gender()
        {
            OnUi(() =>
            {
                frmHolidayList list = new frmHolidayList();
                list.Show();
                Entry(list, "NewToolStripButton", form =>
                {
                    Find<CrudeTextBox>(form, "txtHolidayName").Text = "Tihar";
                    // Only the AD date is set. The BS date 2081/07/16 checked below is worked out
                    // from 1 Nov 2024 by the form, and index 0 of the fiscal-year combo gives
                    // FiscalYearID 1.
                    Find<CrudeDateTimePicker>(form, "dtDate").Value = new DateTime(2024, 11, 1);
                    Find<CrudeComboBox>(form, "cboFiscalYear").SelectedIndex = 0;
                    Find<CrudeComboBox>(form, "cboGender").CrudeValue = "Female";
                    return true;
                });
                DataRow row = Select("SELECT * FROM Holiday").Rows[0];
                Assert.Equal("Tihar 2024-11-01 2081/07/16 1 Female", string.Join(" ", row["HolidayName"],
                    Convert.ToDateTime(row["Date_ad"]).ToString("yyyy-MM-dd"), row["Date_bs"], row["FiscalYearID"], row["Gender"]));
                // StartsWith leaves out the fiscal-year name and gender columns that follow.
                Assert.StartsWith("Tihar|2024-11-01|2081/07/16|", Row(list, 1));
                list.Close();
            });
        }

        [Fact]
        public void A_category_fee_edited_reaches_the_table_and_the_list()
        {
            OnUi(() =>
            {
                frmCategoryList list = new frmCategoryList();
                list.Show();
                Entry(list, "EditToolStripButton", form =>
                {
                    CrudeTextBox fee = Find<CrudeTextBox>(form, "txtFee");
                    // Waits until category 1, Fitness, has loaded before changing its fee.
                    if (Find<CrudeTextBox>(form, "txtCategoryName").Text != "Fitness")
                        return false;
                    fee.Text = "1500";
                    return true;
                });
                // The fee is compared as a double, so the column's numeric type doesn't matter.
                Assert.Equal(1500.0, Convert.ToDouble(Select("SELECT fee_amount FROM gyam_category WHERE Id = 1").Rows[0][0]));
                Assert.Equal("Fitness|1500", Row(list, 1));
                list.Close();
            });
        }

        /// <summary>
        /// The device entry refuses a missing name or address, as the entry presenter checks required
        /// columns; the saved device is in the main window's device grid (its AddColumns query and
        /// columns, through a ListPresenter), which opens it in frmDeviceNew for editing.
        /// </summary>
        [Fact]
        public void A_device_needs_name_and_address_and_once_saved_at_127_0_0_1_is_in_the_main_device_grid()
        {
            OnUi(() =>
            {
                frmDeviceList list = new frmDeviceList();
                list.Show();
                Entry(list, "NewToolStripButton", form =>
                {
                    Button save = Find<Button>(form, "cmdSave");
                    // Saving with nothing typed shows the first missing required column, "name "
                    // with its trailing space; its text is what Answer returns. After the name is
                    // given, ipAddress is the next one refused.
                    Assert.Equal("name ", Answer(() => save.PerformClick(), box => box.btnOk));
                    Find<CrudeTextBox>(form, "txtName").Text = "Gate";
                    Assert.Equal("ipAddress ", Answer(() => save.PerformClick(), box => box.btnOk));
                    // Only the database's existing device is there, so the refused saves wrote
                    // nothing.
                    Assert.Equal(1, Select("SELECT * FROM Device").Rows.Count);
                    Find<CrudeTextBox>(form, "txtIPAddress").Text = "127.0.0.1";
                    Find<CrudeTextBox>(form, "txtLicense").Text = "5";
                    Find<CrudeTextBox>(form, "txtDeviceNo").Text = "7";
                    // Category 1 is what appears as Fitness in the list row below. The port is
                    // left alone and shows as its default, 4370.
                    Find<CrudeComboBox>(form, "cboCategory").CrudeValue = "1";
                    return true;
                });
                // A new record goes to the top of the list.
                Assert.Equal("Gate|127.0.0.1|4370|5|Fitness|ZK ATTENDANCE DEVICE|7", Row(list, 1));

                FormBase main = new FormBase();
                // A hand-built main window: a grid driven by a ListPresenter over the Device
                // table, with columns matching the main window's device grid. Width-0 columns are
                // hidden but still filled.
                KeyGrid gridDevice = new KeyGrid { Location = new System.Drawing.Point(0, 40), Size = new System.Drawing.Size(600, 200) };
                main.Controls.Add(gridDevice);
                ListPresenter devices = new ListPresenter(main, gridDevice);
                // Without this handler the presenter would have no form to open for a row.
                devices.BeforeOpeningChildForm += (s, e) => e.ChildForm = new frmDeviceNew();
                devices.AddTable(new Table("Device", "u", true));
                devices.AddColumn(new GridColumn("id", 0, "deviceId", DataTypes.Int, true, true, true));
                devices.AddColumn(new GridColumn("Device Name", 120, "name", DataTypes.String, true));
                devices.AddColumn(new GridColumn("IPAddress", 100, "ipAddress", DataTypes.String, true));
                devices.AddColumn(new GridColumn("Port", 40, "Port", DataTypes.String, true));
                devices.AddColumn(new GridColumn("License", 0, "ModelNo", DataTypes.String, true));
                devices.AddColumn(new GridColumn("Device Type", 0, "Device_type", DataTypes.String, true));
                devices.AddColumn(new GridColumn("Status", 100, "status", DataTypes.String, true));
                devices.AddColumn(new GridColumn("Device No.", 0, "sn_No", DataTypes.String, true));
                main.Show();
                devices.LoadData();
                // What Connect_DisconnectDeviceMethod reads: serial, IP, device number (the port), comm key, type.
                int gate = Enumerable.Range(1, gridDevice.Rows - 1).Single(r => gridDevice.Cell(r, 2).Text == "Gate");
                // The port is parsed as an int, so a value such as "4370.0" would fail instead of
                // passing as text.
                Assert.Equal("127.0.0.1 4370 5 ZK ATTENDANCE DEVICE", string.Join(" ", gridDevice.Cell(gate, 3).Text,
                    int.Parse(gridDevice.Cell(gate, 4).Text), gridDevice.Cell(gate, 5).Text, gridDevice.Cell(gate, 6).Text));
                Assert.Equal(Select("SELECT deviceId FROM Device WHERE name = 'Gate'").Rows[0][0].ToString(), gridDevice.Cell(gate, 1).Text);

                // Opened from the main grid's row, the entry loads the device and saves it in place.
                while (gridDevice.ActiveCell.Row < gate)
                    gridDevice.Press(Keys.Down);
                WhileShown(() => devices.OpenChildForm(QueryTypes.Edit), form =>
                {
                    // Waits for frmDeviceNew to have loaded the device's name before changing it.
                    if (!(form is frmDeviceNew) || Find<CrudeTextBox>(form, "txtName").Text.Length == 0)
                        return false;
                    Find<CrudeTextBox>(form, "txtPort").Text = "4371";
                    Answer(() => Find<Button>(form, "cmdSave").PerformClick(), box => box.btnYes);
                    return true;
                });
                Assert.Equal(4371, Convert.ToInt32(Select("SELECT Port FROM Device WHERE name = 'Gate'").Rows[0][0]));
                // The same grid row shows the new port, so the edit was written back in place.
                Assert.Equal("4371", gridDevice.Cell(gate, 4).Text);
                main.Close();

                // Deleting the list's active row (the new device, on top) removes that device only.
                Answer(() => Find<ToolStrip>(list, "toolStrip1").Items["DeleteToolStripButton"].PerformClick(), box => box.btnYes);
                // Single proves exactly one device remains, the database's original one.
                Assert.Equal("Attendance", Select("SELECT name FROM Device").Rows.Cast<DataRow>().Single()[0]);
                // The list's first row is now the original device.
                Assert.Equal("Attendance", Find<Grid>(list, "grid1").Cell(1, 2).Text);
                list.Close();
            });
        }

        [Fact]
        public void The_device_list_menu_window_shows_the_devices_read_only()
        {
            OnUi(() =>
            {
                frmTest frm = new frmTest();
                frm.Show();
                DataGridView grid = Find<DataGridView>(frm, "dataGridView1");
                // The window is checked to be read-only and to hold only the single device of the
                // fresh database.
                Assert.True(grid.ReadOnly);
                Assert.Equal("Attendance 127.0.0.1 4370", string.Join(" ", grid.Rows[0].Cells["name"].Value, grid.Rows[0].Cells["ipAddress"].Value, grid.Rows[0].Cells["Port"].Value));
                Assert.Equal(1, grid.Rows.Count);
                frm.Close();
            });
        }
    }
}
