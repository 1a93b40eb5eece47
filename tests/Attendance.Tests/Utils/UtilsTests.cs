/*
 * Covers shared UI helpers: LanguageHelper writing and applying per-form language files,
 * FormWithControlBox's title panel and control-box items, the ShowMsgInfos and MessageManagement
 * text tables, Persian date text in CalendarTrans and DateTimePickerX2, and ControlBoxItem
 * selection. FrmDemo is a small FormWithControlBox with a button, a label and a picker, whose
 * texts are written out and then translated. UseLanguageFile sets LanguageHelper's static language
 * and loads the file. Later LoadLanguage and Reload calls read what it left, so tests that use it
 * depend on which file it wrote last.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LorriNo;
using UserControls;
using Utils;
using Xunit;

namespace Attendance.Tests.Utils
{
    public class UtilsTests
    {
        /// <summary>
        /// Each control is named because the language file records and applies texts by control
        /// name.
        /// </summary>
        class FrmDemo : FormWithControlBox
        {
            public Button btnOk = new Button { Name = "btnOk", Text = "OK" };
            public UserControls.LabelX lblDay = new UserControls.LabelX { Name = "lblDay", Text = "Day" };
            public DateTimePickerX2 dtpDay = new DateTimePickerX2 { Name = "dtpDay" };
            public FrmDemo()
            {
                Name = "FrmDemo";
                Text = "Demo";
                Controls.AddRange(new Control[] { btnOk, lblDay, dtpDay });
            }
        }

        // Writes (or, with null, removes) the language file LanguageHelper.Load reads, and loads it.
        static string UseLanguageFile(string xml)
        {
            // This is the file Load reads: Languages/language_en-US.xml under the application base
            // directory.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "language_en-US.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // File.Delete does not throw when the file is already missing.
            if (xml == null) File.Delete(file); else File.WriteAllText(file, xml);
            // The language is set before Load so Load opens the en-US file.
            LanguageHelper.Lang = "en-US";
            LanguageHelper.Load();
            return file;
        }

        [Fact]
        public void LanguageHelper_writes_a_forms_language_file_and_translates_the_form_from_the_edited_file()
        {
            string readFile = UseLanguageFile(null);
            Assert.True(File.Exists(readFile)); // Load wrote a starter file
            // Save writes beside the running executable (the same folder as Load's in the program).
            string savedDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Languages");
            // The folder is removed afterwards only if this test created it.
            bool madeDir = !Directory.Exists(savedDir);
            string saved = Path.Combine(savedDir, "language_en-US.xml");
            string xml;
            try
            {
                Directory.CreateDirectory(savedDir);
                LanguageHelper.SaveXML = true;
                using (var form = new FrmDemo())
                    form.LoadLanguage();
                // The file is read inside try, before finally deletes it.
                xml = File.ReadAllText(saved);
            }
            finally
            {
                // Resetting the flag stops later LoadLanguage calls in other tests from writing
                // files.
                LanguageHelper.SaveXML = false;
                File.Delete(saved);
                if (madeDir) Directory.Delete(savedDir);
            }
            // Besides the form and its own controls, the file lists cbiClose, the close item
            // FormWithControlBox adds, with its built-in caption.
            Assert.Contains("<Name>FrmDemo</Name>", xml);
            Assert.Contains("<Control name=\"FrmDemo\" text=\"Demo\" />", xml);
            Assert.Contains("<Control name=\"btnOk\" text=\"OK\" />", xml);
            Assert.Contains("<Control name=\"lblDay\" text=\"Day\" />", xml);
            Assert.Contains("<Control name=\"cbiClose\" text=\"关闭\" />", xml);

            // The captured file is edited in four texts and loaded as the file Load reads.
            UseLanguageFile(xml.Replace("text=\"OK\"", "text=\"Accept\"").Replace("text=\"Day\"", "text=\"Date\"")
                .Replace("text=\"Demo\"", "text=\"Visit\"").Replace("text=\"关闭\"", "text=\"Close\""));
            using (var form = new FrmDemo())
            {
                form.LoadLanguage();
                Assert.Equal("Accept", form.btnOk.Text);
                Assert.Equal("Date", form.lblDay.Text);
                Assert.Equal("Visit", form.Text);
                // The close item's new text shows in its Caption.
                Assert.Equal("Close", ((ControlBoxItem)form.Controls.Find("cbiClose", true)[0]).Caption);
                // The picker is switched to the calendar of the global setting (Persian by default).
                Assert.Equal(CalendarType.Type_IR, form.dtpDay.CalendarMode);
            }
        }

        [Fact]
        public void FormWithControlBox_maximizes_and_restores_from_its_item_and_titles_with_Text()
        {
            using (var form = new FrmDemo())
            {
                form.Show();
                // The item is looked up by its name as given, searching nested controls.
                var maxRestore = (ControlBoxItem)form.Controls.Find("cbiMax_Restor", true)[0];
                maxRestore.PerformClick();
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                // The maximized size is the primary screen's working area, not its full bounds.
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Size, form.Size);
                maxRestore.PerformClick();
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                form.Text = "Renamed";
                // The title panel is found among direct children only, and its Caption follows the
                // form's Text.
                Assert.Equal("Renamed", ((TitlePanel)form.Controls.Find("pnlTitle", false)[0]).Caption);
                ((ControlBoxItem)form.Controls.Find("cbiClose", true)[0]).PerformClick();
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void Message_tables_take_texts_from_the_language_file_and_defaults_otherwise()
        {
            // The inline file has one message, one VerifyType entry and one AntiType entry nested
            // under Type 2. Both tables are reloaded so they read it.
            UseLanguageFile("<?xml version=\"1.0\" encoding=\"utf-8\"?><Resource>"
                + "<ShowMsgInfos><Add name=\"SDownloadFailed\" value=\"Nothing came down\" /></ShowMsgInfos>"
                + "<VerifyType><Add name=\"1\" value=\"Finger\" /></VerifyType>"
                + "<AntiType><Type Name=\"2\"><Add name=\"1\" value=\"Door 1 against door 2\" /></Type></AntiType></Resource>");
            ShowMsgInfos.Reload();
            MessageManagement.Reload();

            // A text from the file wins. A key missing from the file gets the built-in default. A
            // key missing everywhere gets the caller's default, or else the key itself.
            Assert.Equal("Nothing came down", ShowMsgInfos.GetInfo("SDownloadFailed"));
            Assert.Equal("Update Failed!", ShowMsgInfos.GetInfo("SUpdateFailed"));
            Assert.Equal("Not in the table", ShowMsgInfos.GetInfo("NoSuchMessage", "Not in the table"));
            Assert.Equal("NoOtherMessage", ShowMsgInfos.GetInfo("NoOtherMessage"));

            // VerifyType 1 comes from the file. The other lookups show the fallbacks: 2 gives
            // "VerifyType2", 999 gives "Unknown Info VerifyType 999", and a null key gives an
            // empty string.
            Assert.Equal("Finger", MessageManagement.GetInfo("VerifyType", 1));
            Assert.Equal("VerifyType2", MessageManagement.GetInfo("VerifyType", 2));
            // AntiType is looked up by the Type's Name, then by the entry's name.
            Assert.Equal("Door 1 against door 2", MessageManagement.GetInfo("AntiType", "2", "1"));
            Assert.Equal("Unknown Info VerifyType 999", MessageManagement.GetInfo("VerifyType", 999));
            Assert.Equal("", MessageManagement.GetInfo("VerifyType", (string)null));
        }

        [Fact]
        public void DateTimePickerX2_shows_and_reads_back_a_Persian_date()
        {
            var when = new DateTime(2024, 3, 20, 10, 30, 0);
            // 2024-03-20 is 1403-01-01 in the Persian calendar, and the English form keeps the
            // time to the minute.
            Assert.Equal("1403-01-01", CalendarTrans.GetDateStr(CalendarType.Type_IR, when));
            Assert.Equal("2024-03-20 10:30", CalendarTrans.GetDateTimeStr(CalendarType.Type_EN, when));
            // Month 13 does not parse.
            Assert.False(CalendarTrans.ParseDate(CalendarType.Type_IR, "1403-13-01", out _));
            using (var picker = new DateTimePickerX2 { CalendarMode = CalendarType.Type_IR })
            {
                picker.Value = when;
                // In the default format the text shows date and time, and Value reads back
                // exactly.
                Assert.Equal("1403-01-01 10:30", picker.Text);
                Assert.Equal(when, picker.Value);
                // With Short format the time is dropped, so Value reads back only the date.
                picker.Format = DateTimePickerFormat.Short;
                picker.Value = when;
                Assert.Equal(when.Date, picker.Value);
            }
        }

        [Fact]
        public void ControlBoxItem_raises_SelectionChanged_when_clicked_into_selection()
        {
            using (var form = new Form())
            {
                var item = new ControlBoxItem();
                form.Controls.Add(item);
                int raised = 0;
                item.SelectionChanged += (s, e) => raised++;
                // The first click selects the item and raises the event. The second click leaves
                // it selected and raises nothing.
                item.PerformClick();
                item.PerformClick();
                Assert.True(item.IsSelected);
                Assert.Equal(1, raised);

                var fixedItem = new ControlBoxItem { CanBeSelected = false };
                // The same counter is used, so a count still at 1 means the unselectable item
                // raised nothing and stayed unselected.
                fixedItem.SelectionChanged += (s, e) => raised++;
                fixedItem.PerformClick();
                Assert.False(fixedItem.IsSelected);
                Assert.Equal(1, raised);
            }
        }
    }
}
