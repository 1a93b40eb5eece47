/*
 * Exercises the ElvaRio WinForms list, entry and editable-list presenters, the combo loader and
 * the message box against a database under a fresh temp folder. Each test instance creates that
 * folder, stores an OLE DB connection, structure and language resource in the static Globals, and
 * seeds a member table. It then runs its body through OnUi, so every control is created on the one
 * STA thread that StartUiThread starts for the class. Blocking dialogs are driven by WhileShown,
 * which polls open forms from a UI timer while the call runs, and Answer builds on it to press a
 * message-box button and return its text.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ElvaRio.Core.Models;
using ElvaRio.Data.OleDb;
using ElvaRio.Language;
using ElvaRio.WinForms;
using ElvaRio.WinForms.Models;
using ElvaRio.WinForms.Presenters;
using ElvaRio.WinForms.Views;
using FlexCell;
using Xunit;

namespace Attendance.Tests.WinForms
{
    /// <summary>
    /// ElvaRio.WinForms's presenters, controls and message box on the Access stand-in. Every test
    /// runs on one UI thread (the message box is one shared form); modal dialogs are answered by a
    /// timer on that thread.
    /// </summary>
    public class WinFormsTests : IDisposable
    {
        /// <summary>
        /// Static, so the UI thread and its invoker are created once and shared by every test; OnUi
        /// marshals each test body onto it with Invoke.
        /// </summary>
        static readonly Control Ui = StartUiThread();
        /// <summary>
        /// The "N" format gives a GUID without dashes, so each test instance gets its own folder,
        /// and Dispose can remove it recursively.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "attendance-winforms-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance per test, so this reruns each time and replaces the static
        /// Globals left by the previous test. The tests rely on Ram, Sita and Hari getting member
        /// ids 1, 2 and 3 in a freshly created member table.
        /// </summary>
        public WinFormsTests()
        {
            Directory.CreateDirectory(_dir);
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(_dir, "myDB.mdb");
            Globals.Connection = new OleDbDBConnection(connectionString);
            Globals.DbStrcuture = new OleDbStructure(new OleDbKeywords(), connectionString);
            string language = Path.Combine(_dir, "EN.ini");
            // The Error entries carry {0} and {1} placeholders; the unique-key test expects its
            // message to begin with this template filled as "EnrollNo 101". The Common button
            // captions are what the Message.ini case of the message-box test reads back.
            File.WriteAllText(language, "[Common]\nconfirm_add_more=Add more?\nbutton_ok=OK\nbutton_yes=Yes\nbutton_no=No\nbutton_cancel=Cancel\n[Error]\n" +
                "invalid_not_unique={0} {1} is already there\nno_row_selected_for_edit=No row\ndata_save_fail=Not saved\n" +
                "sql_generation_failed=No SQL\ninvalid_data_type=Invalid type {0}\n");
            Globals.LangResource = new LangResource(language);
            // Load runs right after construction and before any presenter or message box is built,
            // since those read their texts through Globals.LangResource.
            Globals.LangResource.Load();
            // member_id is AUTOINCREMENT, so the inserts below leave it out, and status takes its
            // default of 1 when it is not given.
            Sql(@"CREATE TABLE member ( member_id AUTOINCREMENT PRIMARY KEY NOT NULL, member_name varchar(100),
                EnrollNo int, join_date_ad date, status Bit DEFAULT 1 )");
            // Jet SQL writes date literals between # signs; the insert order fixes the ids that
            // later asserts use.
            Sql("INSERT INTO member (member_name, EnrollNo, join_date_ad) VALUES ('Ram', 101, #2024-01-05#)");
            Sql("INSERT INTO member (member_name, EnrollNo, join_date_ad) VALUES ('Sita', 102, #2024-02-06#)");
            Sql("INSERT INTO member (member_name, EnrollNo, join_date_ad) VALUES ('Hari', 103, #2024-03-07#)");
        }

        public void Dispose()
        {
            // The recursive delete also removes EN.ini, any Message.ini and the database file
            // under the folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The ManualResetEvent blocks the caller until the control exists, because Invoke needs a
        /// created handle to know which thread to marshal to. IsBackground lets the test process
        /// end without stopping the message loop.
        /// </summary>
        static Control StartUiThread()
        {
            Control invoker = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                // CreateControl makes the handle now, on this thread, which ties the control and
                // every later Invoke to this thread.
                invoker.CreateControl();
                ready.Set();
                // Application.Run with no form keeps pumping messages for good; the timers and
                // dialogs the tests depend on need this loop.
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return invoker;
        }

        /// <summary>
        /// The test runs synchronously on the UI thread; any exception is caught there and rethrown
        /// on the calling thread through ExceptionDispatchInfo, which keeps its original stack
        /// trace.
        /// </summary>
        internal static void OnUi(Action test)
        {
            Exception error = null;
            Ui.Invoke((MethodInvoker)delegate
            {
                // A message box nobody answers is closed after ten seconds and fails the test.
                string unanswered = null;
                // Its first Tick comes after ten seconds, longer than the roughly five seconds
                // WhileShown waits, so it mainly catches message boxes raised outside WhileShown.
                System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 10000 };
                guard.Tick += delegate
                {
                    // ToArray takes a snapshot, because closing a form removes it from
                    // Application.OpenForms while the loop is still running.
                    foreach (frmMessageBox box in Application.OpenForms.OfType<frmMessageBox>().Where(f => f.Visible).ToArray())
                    {
                        unanswered = box.lblMessage.Text;
                        box.Close();
                    }
                };
                guard.Start();
                try { test(); }
                catch (Exception ex) { error = ex; }
                finally { guard.Dispose(); }
                // Any exception from the test becomes the inner exception, so the report shows the
                // unanswered text together with the failure that closing the box caused.
                if (unanswered != null)
                    error = new Exception("Unanswered message: " + unanswered, error);
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery; the constructor and table-creating
        /// tests ignore it.
        /// </summary>
        static int Sql(string sql)
        {
            return Globals.Connection.ExecuteNonQuery(sql);
        }

        static DataTable Select(string sql)
        {
            return Globals.Connection.ExecuteDataTable(sql);
        }

        /// <summary>
        /// Runs action; while it runs, offers each shown form to answer until one is answered.
        /// A dialog still up after five seconds is closed, so the test fails instead of hanging.
        /// </summary>
        internal static void WhileShown(Action action, Func<Form, bool> answer)
        {
            // Once answered is true, no further form is offered to answer, even within the same
            // tick.
            bool answered = false;
            int ticks = 0;
            // The 50 ms interval combines with the tick limit below to give the five-second
            // cutoff.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Snapshot, since answering or closing a form changes Application.OpenForms during
                // the loop.
                Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                foreach (Form form in forms)
                    if (!answered && form.Visible && answer(form))
                        answered = true;
                // ticks counts only unanswered ticks: the 101st, at about 101 × 50 ms ≈ 5 s,
                // closes every modal form, and each later tick does the same again.
                if (!answered && ++ticks > 100)
                    foreach (Form form in forms)
                        if (form.Modal)
                            form.Close();
            };
            timer.Start();
            // action usually blocks inside ShowDialog; the modal loop still pumps messages on this
            // thread, so the timer's Tick keeps firing.
            try { action(); }
            finally { timer.Dispose(); }
            // Checked after the timer is disposed, so a dialog that was closed by the timeout and
            // never answered fails the test here.
            Assert.True(answered, "the dialog was not answered");
        }

        /// <summary>Presses a button of the message box and gives back its message.</summary>
        internal static string Answer(Action action, Func<frmMessageBox, Button> button)
        {
            string message = null;
            WhileShown(action, form =>
            {
                frmMessageBox box = form as frmMessageBox;
                if (box == null)
                    return false;
                // The text is read before the click, because clicking closes the box.
                message = box.lblMessage.Text;
                button(box).PerformClick();
                return true;
            });
            return message;
        }

        /// <summary>The grid with its keyboard, as the user moves the active cell.</summary>
        class KeyGrid : Grid
        {
            /// <summary>
            /// OnKeyDown is protected, so this subclass exposes it to move the active cell the way
            /// arrow keys would.
            /// </summary>
            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        }

        /// <summary>
        /// Builds a form holding a grid, and a presenter chosen by the factory so tests can use a
        /// ListPresenter or an EditableListPresenter. The presenter reads member aliased e, has a
        /// hidden ID column, any extra columns, and a Like filter on member_name taken from Name.
        /// </summary>
        class MemberList
        {
            public FormBase Form = new FormBase { Text = "Members", ClientSize = new System.Drawing.Size(520, 300) };
            public KeyGrid Grid = new KeyGrid { Location = new System.Drawing.Point(10, 40), Size = new System.Drawing.Size(500, 250) };
            /// <summary>
            /// Name is never added to the form; only the where clause reads its Text.
            /// </summary>
            public CrudeTextBox Name = new CrudeTextBox();
            public ListPresenter Presenter;

            public MemberList(Func<FormBase, KeyGrid, ListPresenter> presenter, params GridColumn[] columns)
            {
                Form.Controls.Add(Grid);
                Presenter = presenter(Form, Grid);
                Presenter.AddTable(new Table("member", "e", true));
                // The ID column comes first with width 0; the tests find it at grid column 1 and
                // assert it is hidden, with the extra columns from index 2 on.
                Presenter.AddColumn(new GridColumn("ID", 0, "e.member_id", DataTypes.Int, true, true, true));
                foreach (GridColumn column in columns)
                    Presenter.AddColumn(column);
                Presenter.AddWhere(new WhereClause("e.member_name", DataTypes.None, ComparisionTypes.Like, Name));
            }
        }

        /// <summary>
        /// Binds four controls to member columns: member_id filled by identity, member_name
        /// required, EnrollNo unique, join_date_ad plain.
        /// </summary>
        class MemberEntry
        {
            public FormBase Form = new FormBase { Text = "Member" };
            public CrudeTextBox Id = new CrudeTextBox(), Name = new CrudeTextBox(), EnrollNo = new CrudeTextBox();
            public CrudeDateTimePicker Joined = new CrudeDateTimePicker();
            public EntryPresenter Presenter;

            public MemberEntry()
            {
                Form.Controls.AddRange(new Control[] { Id, Name, EnrollNo, Joined });
                Presenter = new EntryPresenter(Form, null);
                Presenter.AddTable(new Table("member", true));
                Presenter.AddColumn(new ControlColumn("member_id", DataTypes.Int, Id, ColumnKeyTypes.PK, NewIDSources.Identity));
                Presenter.AddColumn(new ControlColumn("member_name", DataTypes.Text, Name, ColumnKeyTypes.Required, NewIDSources.UserInput));
                Presenter.AddColumn(new ControlColumn("EnrollNo", DataTypes.Int, EnrollNo, ColumnKeyTypes.Unique));
                Presenter.AddColumn(new ControlColumn("join_date_ad", DataTypes.Date, Joined));
            }
        }

        [Fact]
        public void List_loads_the_table_into_the_grid_rewrites_cells_and_filters()
        {
            OnUi(() =>
            {
                MemberList list = new MemberList((f, g) => new ListPresenter(f, g),
                    new GridColumn("Member Name", 120, "member_name"), new GridColumn("Enroll No.", 80, "EnrollNo", DataTypes.Int),
                    new GridColumn("Join Date", 100, "join_date_ad", DataTypes.Date));
                // Col 3 is the Enroll No. column, so only its cells get the prefix, as in "No.
                // 101".
                list.Presenter.BeforeSettingCellText += (s, e) => { if (e.Col == 3) e.CellText = "No. " + e.CellText; };
                QueryTypes? completed = null;
                list.Presenter.PresenterTaskCompleted += (s, e) => completed = e.QueryType;
                list.Form.Show();
                Assert.True(list.Presenter.LoadData());

                Assert.Equal(QueryTypes.Select, completed);
                // Three added columns plus ID plus column 0 make 5; four rows are the header plus
                // the three members.
                Assert.Equal(5, list.Grid.Cols);
                Assert.Equal(4, list.Grid.Rows);
                Assert.Equal("Member Name", list.Grid.Cell(0, 2).Text);
                Assert.False(list.Grid.Column(1).Visible);
                Assert.Equal(new[] { "Ram", "No. 101", "2024-01-05" },
                    new[] { list.Grid.Cell(1, 2).Text, list.Grid.Cell(1, 3).Text, list.Grid.Cell(1, 4).Text });

                // The Like filter on "it" matches only Sita, which leaves the header and one row.
                list.Name.Text = "it";
                list.Presenter.LoadData();
                Assert.Equal(2, list.Grid.Rows);
                Assert.Equal("Sita", list.Grid.Cell(1, 2).Text);
                list.Form.Close();
            });
        }

        [Fact]
        public void Editing_from_the_list_opens_the_child_on_the_active_record_and_refreshes_its_row()
        {
            OnUi(() =>
            {
                MemberList list = new MemberList((f, g) => new ListPresenter(f, g), new GridColumn("Member Name", 120, "member_name"));
                list.Form.Show();
                list.Presenter.LoadData();
                // Down moves the active cell from the first data row to Sita's row, so the edit
                // and delete tests act on member_id 2.
                list.Grid.Press(Keys.Down);
                MemberEntry child = new MemberEntry();
                // The presenter opens whatever form this handler supplies, which ties the list to
                // the MemberEntry built just above.
                list.Presenter.BeforeOpeningChildForm += (s, e) => e.ChildForm = child.Form;
                string loaded = null;
                // The child loads its record when first activated.
                WhileShown(() => list.Presenter.OpenChildForm(QueryTypes.Edit), form =>
                {
                    // Returning false until the name is filled keeps polling until the child has
                    // loaded its record.
                    if (form != child.Form || child.Name.Text.Length == 0)
                        return false;
                    loaded = (child.Form.QueryType == QueryTypes.Update) + " " + child.Form.PrimaryKeyValue + " " + child.Name.Text + " " + child.EnrollNo.Text;
                    child.Name.Text = "Sita Devi";
                    child.Presenter.Save(true, false);
                    return true;
                });

                // The child reports QueryType Update and key 2 for an Edit opened on Sita.
                Assert.Equal("True 2 Sita 102", loaded);
                // Grid row 2 is Sita's, refreshed after the child saves.
                Assert.Equal("Sita Devi", list.Grid.Cell(2, 2).Text);
                Assert.Equal("Sita Devi", Select("SELECT member_name FROM member WHERE member_id = 2").Rows[0][0]);

                // Ctrl+S saves and asks whether to add more; Yes clears the child for a new record.
                WhileShown(() => list.Presenter.OpenChildForm(QueryTypes.Edit), form =>
                {
                    if (form != child.Form || child.Name.Text != "Sita Devi")
                        return false;
                    child.Name.Text = "Sita Rani";
                    // OnKeyDown is protected on Control, so reflection calls it on the child form
                    // with Ctrl+S; Answer presses Yes on the add-more question that follows the
                    // save.
                    Answer(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(child.Form, new object[] { new KeyEventArgs(Keys.Control | Keys.S) }), box => box.btnYes);
                    child.Name.Text = "Gita";
                    child.EnrollNo.Text = "104";
                    child.Presenter.Save(true, false);
                    // As the program's entry forms do, the saved record's key is handed back.
                    child.Presenter.PrimaryKeyValue = child.Presenter.AutoNumber;
                    return true;
                });
                // Gita, saved after Yes cleared the child, is listed in the first row above the
                // three earlier members, and Sita's row shows the Ctrl+S save.
                Assert.Equal("Gita|Ram|Sita Rani|Hari", string.Join("|", Enumerable.Range(1, list.Grid.Rows - 1).Select(r => list.Grid.Cell(r, 2).Text)));
                list.Form.Close();
            });
        }

        [Fact]
        public void Entry_inserts_from_its_controls_refuses_a_taken_unique_key_and_a_missing_required_field_then_updates()
        {
            OnUi(() =>
            {
                MemberEntry entry = new MemberEntry();
                entry.Name.Text = "Gita";
                entry.EnrollNo.Text = "104";
                entry.Joined.Value = new DateTime(2024, 4, 8);
                Assert.True(entry.Presenter.Save(false, false));
                // After the three seeded rows, the identity gives the new record id 4.
                int id = entry.Presenter.AutoNumber;
                Assert.Equal(4, id);
                DataRow row = Select("SELECT * FROM member WHERE member_id = 4").Rows[0];
                Assert.Equal("Gita 104 2024-04-08", row["member_name"] + " " + row["EnrollNo"] + " " + Convert.ToDateTime(row["join_date_ad"]).ToString("yyyy-MM-dd"));

                entry.EnrollNo.Text = "101";
                bool saved = true;
                // The duplicate 101 clashes with Ram; the text is the invalid_not_unique template
                // with EnrollNo and 101, then " 101".
                Assert.Equal("EnrollNo 101 is already there 101", Answer(() => saved = entry.Presenter.Save(false, false), box => box.btnOk));
                Assert.False(saved);
                entry.EnrollNo.Text = "105";
                entry.Name.Text = "";
                // With an empty name, the message is the column name followed by a space.
                Assert.Equal("member_name ", Answer(() => saved = entry.Presenter.Save(false, false), box => box.btnOk));
                Assert.False(saved);
                // Still four rows, so neither refused save wrote anything.
                Assert.Equal(4, Select("SELECT * FROM member").Rows.Count);

                // Setting the key and the Edit query type turns the next Save into an update of
                // row 4 instead of a new insert.
                entry.Presenter.PrimaryKeyValue = id;
                entry.Presenter.QueryType = QueryTypes.Edit;
                entry.Name.Text = "Gita Rai";
                Assert.True(entry.Presenter.Save(false, false));
                Assert.Equal("Gita Rai 105", Select("SELECT member_name & ' ' & EnrollNo FROM member WHERE member_id = 4").Rows[0][0]);
                Assert.Equal(4, Select("SELECT * FROM member").Rows.Count);
            });
        }

        [Fact]
        public void Entry_saves_the_key_chosen_in_a_multi_column_combo_under_the_next_id_and_loads_it_back()
        {
            // Created on the test thread before OnUi, which works because the connection lives in
            // Globals and is not tied to the UI thread.
            Sql("CREATE TABLE tblAttendanceLog ( ID AUTOINCREMENT PRIMARY KEY NOT NULL, EnrollNo int, Remarks VARCHAR(255) )");
            OnUi(() =>
            {
                FormBase form = new FormBase();
                CrudeTextBox id = new CrudeTextBox(), remarks = new CrudeTextBox();
                CrudeMultiColumnCombo member = new CrudeMultiColumnCombo();
                form.Controls.AddRange(new Control[] { id, member, remarks });
                // Each display text joins name and number, e.g. Sita [102], while EnrollNo stays
                // the value member.
                member.DataSource = Select("SELECT EnrollNo, member_name & ' [' & EnrollNo & ']' as member_name FROM member");
                member.DisplayMember = "member_name";
                member.ValueMember = "EnrollNo";
                EntryPresenter entry = new EntryPresenter(form, null);
                entry.AddTable(new Table("tblAttendanceLog", true));
                entry.AddColumn(new ControlColumn("ID", DataTypes.Number, id, ColumnKeyTypes.Primary, NewIDSources.IDTable));
                entry.AddColumn(new ControlColumn("EnrollNo", DataTypes.String, member, ColumnKeyTypes.Foreign));
                entry.AddColumn(new ControlColumn("Remarks", DataTypes.String, remarks));
                // Index 1 is the second row of the member query, Sita with 102, which the assert
                // below reads back.
                member.SelectedIndex = 1;
                remarks.Text = "late";
                Assert.True(entry.Save(false, false));
                // With NewIDSources.IDTable, the first log row gets ID 1.
                Assert.Equal(1, entry.AutoNumber);
                Assert.Equal("102 late", Select("SELECT EnrollNo & ' ' & Remarks FROM tblAttendanceLog WHERE ID = 1").Rows[0][0]);

                // Clearing the selection first shows that LoadData itself restores the combo from
                // the stored EnrollNo.
                member.SelectedIndex = -1;
                entry.PrimaryKeyValue = 1;
                Assert.True(entry.LoadData());
                Assert.Equal("Sita [102]", member.Text);
                Assert.Equal("102", member.SelectedKey.ToString());
            });
        }

        [Fact]
        public void Delete_asks_then_deletes_the_active_row_from_table_and_grid()
        {
            OnUi(() =>
            {
                MemberList list = new MemberList((f, g) => new ListPresenter(f, g), new GridColumn("Member Name", 120, "member_name"));
                list.Form.Show();
                list.Presenter.LoadData();
                // Down selects Sita, and Yes confirms, so member_id 2 is deleted.
                list.Grid.Press(Keys.Down);
                bool deleted = false;
                Answer(() => deleted = list.Presenter.Delete(), box => box.btnYes);

                Assert.True(deleted);
                Assert.Equal(0, Select("SELECT * FROM member WHERE member_id = 2").Rows.Count);
                // The header and two members remain, and Hari moves up into row 2.
                Assert.Equal(3, list.Grid.Rows);
                Assert.Equal("Hari", list.Grid.Cell(2, 2).Text);
                list.Form.Close();
            });
        }

        [Fact]
        public void Editable_list_writes_the_editor_value_into_the_cell_it_leaves()
        {
            OnUi(() =>
            {
                CrudeTextBox editor = new CrudeTextBox();
                MemberList list = new MemberList((f, g) => new EditableListPresenter(f, g),
                    new GridColumn("Enroll No.", 80, "EnrollNo", DataTypes.Int), new GridColumn("Member Name", 120, "member_name", DataTypes.String, editor));
                list.Form.Show();
                list.Presenter.LoadData();

                // Two Right presses reach column 3, Member Name, whose GridColumn carries the
                // editor, so the editor appears holding Ram.
                list.Grid.Press(Keys.Right);
                list.Grid.Press(Keys.Right);
                Assert.True(editor.Visible);
                Assert.Equal("Ram", editor.Text);
                editor.Text = "Ram Bahadur";
                // Leaving the cell hides the editor and writes its text into the cell it left.
                list.Grid.Press(Keys.Left);
                Assert.False(editor.Visible);
                Assert.Equal("Ram Bahadur", list.Grid.Cell(1, 3).Text);
                list.Form.Close();
            });
        }

        /// <summary>
        /// District and ward are created before OnUi; ward depends on district through district_id.
        /// </summary>
        [Fact]
        public void Combo_loader_fills_a_combo_and_a_dependent_combo_follows_its_selection()
        {
            Sql("CREATE TABLE district ( id AUTOINCREMENT PRIMARY KEY NOT NULL, name varchar(50) )");
            Sql("CREATE TABLE ward ( id AUTOINCREMENT PRIMARY KEY NOT NULL, district_id int, ward_name varchar(50) )");
            Sql("INSERT INTO district (name) VALUES ('Kaski')");
            Sql("INSERT INTO district (name) VALUES ('Lalitpur')");
            Sql("INSERT INTO ward (district_id, ward_name) VALUES (1, 'Ward 1')");
            Sql("INSERT INTO ward (district_id, ward_name) VALUES (2, 'Ward 2')");
            Sql("INSERT INTO ward (district_id, ward_name) VALUES (2, 'Ward 3')");
            OnUi(() =>
            {
                CrudeComboBox district = new CrudeComboBox(), ward = new CrudeComboBox();
                ComboBoxLoader loader = new ComboBoxLoader();
                loader.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("id", "name", "district", district, false));
                loader.ComboLoadinfoItems.Add(new ComboBoxLoadInfo("id", "ward_name", "", DataTypes.Number, "ward", true, "", "district_id", ward, district));
                Assert.True(loader.LoadData());
                // The district combo starts with an empty item before Kaski and Lalitpur, and the
                // ward stays empty until a district is chosen.
                Assert.Equal(new object[] { "", "Kaski", "Lalitpur" }, Texts(district));
                Assert.Empty(ward.Items);

                // Setting CrudeValue to 2 selects Lalitpur, which reloads the ward combo with its
                // two wards.
                district.CrudeValue = "2";
                Assert.Equal("Lalitpur", district.Text);
                Assert.Equal(new object[] { "Ward 2", "Ward 3" }, Texts(ward));
                // Index 1 is Kaski, since index 0 holds the empty item; the ward reloads to Ward 1
                // and CrudeValue reads back "1".
                district.SelectedIndex = 1;
                Assert.Equal(new object[] { "Ward 1" }, Texts(ward));
                Assert.Equal("1", district.CrudeValue);
            });
        }

        /// <summary>
        /// Items become strings so Assert.Equal can compare them with an object array element by
        /// element.
        /// </summary>
        static object[] Texts(ComboBox combo)
        {
            object[] texts = new object[combo.Items.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = combo.Items[i].ToString();
            return texts;
        }

        [Fact]
        public void Message_box_shows_the_message_and_returns_the_button_pressed()
        {
            OnUi(() =>
            {
                DialogResult result = DialogResult.None;
                // Answer returns the label text while the result variable gets the DialogResult of
                // the pressed button.
                Assert.Equal("Save changes?", Answer(() => result = MsgBox.Show("Save changes?", MessageBoxButtons.YesNoCancel), box => box.btnNo));
                Assert.Equal(DialogResult.No, result);
                Answer(() => result = MsgBox.Show("Title", "Done", MessageBoxButtons.OK), box => box.btnOk);
                Assert.Equal(DialogResult.OK, result);

                // With a Message.ini in the working folder, each button takes its own caption from the language file.
                string folder = Directory.GetCurrentDirectory(), captions = null;
                File.WriteAllText(Path.Combine(_dir, "Message.ini"), "");
                // The current directory is process-wide, so the finally puts it back even when the
                // assertion inside fails.
                Directory.SetCurrentDirectory(_dir);
                try { Answer(() => MsgBox.Show("Save changes?", MessageBoxButtons.YesNoCancel), box => { captions = string.Join("|", box.btnYes.Text, box.btnNo.Text, box.cmdCancel.Text); return box.btnNo; }); }
                finally { Directory.SetCurrentDirectory(folder); }
                // The captions match the button_yes, button_no and button_cancel entries of
                // EN.ini.
                Assert.Equal("Yes|No|Cancel", captions);
            });
        }
    }
}
