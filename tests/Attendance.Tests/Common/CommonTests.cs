/*
 * Checks the shared helpers: the lenient Conversion functions for raw values and DataRow columns,
 * the error log writer, and the INI-backed settings for keys and the chosen language. Each test
 * builds its own input and asserts on what comes back. Settings files go under the temp folder,
 * and the log is read from the application base directory.
 */
using System;
using System.Data;
using System.IO;
using ElvaRio.Common;
using ElvaRio.Common.Log;
using ElvaRio.Language;
using Xunit;

namespace Attendance.Tests.Common
{
    public class CommonTests
    {
        [Fact]
        public void Conversion_is_lenient_with_bad_input()
        {
            // Null, DBNull and text that is not a number all fall back to zero or false instead of
            // throwing. Because "1,234" is expected to read as 1234, a group separator in the text
            // must be tolerated.
            Assert.Equal(0, Conversion.ToInt32((string)null));
            Assert.Equal(0, Conversion.ToInt32(DBNull.Value));
            Assert.Equal(0, Conversion.ToInt32("abc"));
            Assert.Equal(1234, Conversion.ToInt32("1,234"));
            Assert.Equal(0m, Conversion.ToDecimal(""));
            Assert.Equal(12.5m, Conversion.ToDecimal("12.5"));
            Assert.Equal(0d, Conversion.ToDouble("x"));
            Assert.False(Conversion.ToBoolean((object)DBNull.Value));
            Assert.False(Conversion.ToBoolean("maybe"));
        }

        [Fact]
        public void Conversion_reads_booleans_as_grids_and_Access_write_them()
        {
            // "True", "1" and "-1" all count as true, so both grid text and Access's -1 for a set
            // Yes/No field are accepted.
            Assert.True(Conversion.ToBoolean("True"));
            Assert.True(Conversion.ToBoolean("1"));
            Assert.True(Conversion.ToBoolean("-1"));
            Assert.False(Conversion.ToBoolean("False"));
            Assert.False(Conversion.ToBoolean("0"));
            Assert.True(Conversion.ToBoolean((object)true));
        }

        [Fact]
        public void Conversion_reads_DataRow_columns_and_missing_ones()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("active", typeof(bool));
            // The name cell is DBNull, which ToString(row, ...) turns into an empty string, the
            // same result it gives for a column the table does not have.
            table.Rows.Add(7, DBNull.Value, true);
            DataRow row = table.Rows[0];
            Assert.Equal(7, Conversion.ToInt32(row, "id"));
            Assert.Equal("", Conversion.ToString(row, "name"));
            Assert.True(Conversion.ToBoolean(row, "active"));
            Assert.Equal("", Conversion.ToString(row, "missing"));
        }

        [Fact]
        public void LogTrace_appends_a_line_to_the_error_log()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // A fresh GUID makes the marker unique, so a match can only come from this call even
            // though the log file is appended to and keeps older lines.
            string marker = Guid.NewGuid().ToString();
            LogTrace.WriteErrorLog("Cls", "Method", marker);
            // The expected entry is the class and method joined by a dot, then a colon, a space
            // and the message.
            Assert.Contains("Cls.Method: " + marker, File.ReadAllText(file));
        }

        [Fact]
        public void INISetting_round_trip_and_missing_key()
        {
            // GetTempFileName creates an empty file, and this first instance is never loaded, so
            // the saved file holds only the one key set here.
            string file = Path.GetTempFileName();
            INISetting ini = new INISetting(file);
            ini["Languages", "en"] = "language/EN.ini";
            ini.Save();
            INISetting again = new INISetting(file);
            again.Load();
            Assert.Equal("language/EN.ini", again["Languages", "en"]);
            // A missing key in an existing section and a wholly missing section both read back as
            // an empty string rather than null or an exception.
            Assert.Equal("", again["Languages", "fr"]);
            Assert.Equal("", again["Nothing", "fr"]);
        }

        [Fact]
        public void LangSetting_saves_and_reloads_a_language_choice()
        {
            // The file sits in a folder that does not exist yet, so the class must cope with a
            // missing file on Load and create the folder before writing.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Lang.Setting");
            LangSetting setting = new LangSetting(file);
            setting.Load();
            // With no file to read, Load leaves the default choice of zh-cn.
            Assert.Equal("zh-cn", setting.SelectLanguage);
            setting.SelectLanguage = "en";
            setting.Sava();

            LangSetting reloaded = new LangSetting(file);
            reloaded.Load();
            Assert.Equal("en", reloaded.SelectLanguage);
            // The language-to-file lookup still answers for zh-cn after the choice changed to en.
            Assert.Equal("language/ZH_CN.ini", reloaded.GetLanguageFileName("zh-cn"));
        }
    }
}
