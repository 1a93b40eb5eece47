/*
 * Lays out a fixed grid of day buttons under a month label and four navigation buttons, then
 * redraws it through ShowMonth whenever the shown month or the selection changes. _year and _month
 * hold the shown month. Every cell's date is built from them as text and compared with
 * _selectedDay and today's date to colour it. DateConvertor supplies the weekday of day 1 and the
 * month's length, so only BS years in its table can be shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.NepaliDate
{
    /// <summary>
    /// Shows one Bikram Sambat month as a grid of days (Sunday first), with buttons for the
    /// previous and next month (&lt; &gt;) and year (&lt;&lt; &gt;&gt;). A click selects a day
    /// (SelectedDay, "yyyy/MM/dd"); a double click also confirms it: isDoubleClick is set and a
    /// dialog that hosts the calendar closes with OK.
    /// </summary>
    public class NepaliCalendar : UserControl
    {
        /// <summary>
        /// Indexed by month - 1.
        /// </summary>
        private static readonly string[] MonthNames = { "Baisakh", "Jestha", "Asar", "Shrawan", "Bhadra", "Aswin", "Kartik", "Mangsir", "Poush", "Magh", "Falgun", "Chaitra" };
        private static readonly string[] DayNames = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

        /// <summary>
        /// Set by day_DoubleClick, so a host can tell a confirmed pick from a single click.
        /// </summary>
        public bool isDoubleClick;

        private string _selectedDay = "";
        private int _year, _month;
        private readonly Label lblMonth = new Label();
        /// <summary>
        /// Six rows of seven: a month starting on Saturday with 32 days needs 6 + 32 = 38 cells.
        /// </summary>
        private readonly DayButton[] _days = new DayButton[42];

        public NepaliCalendar()
        {
            // The offsets are in months, so << and >> move a year; the x positions leave 64 to 216
            // for the month label.
            this.AddNavigation("<<", -12, 0);
            this.AddNavigation("<", -1, 32);
            this.AddNavigation(">", 1, 216);
            this.AddNavigation(">>", 12, 248);
            this.lblMonth.Bounds = new Rectangle(64, 0, 152, 26);
            this.lblMonth.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMonth.Font = new Font(this.Font, FontStyle.Bold);
            this.Controls.Add(this.lblMonth);
            // The first seven passes also add the weekday header above column i.
            for (int i = 0; i < 42; i++)
            {
                if (i < 7)
                {
                    Label name = new Label();
                    name.Bounds = new Rectangle(i * 40, 28, 40, 18);
                    name.Text = DayNames[i];
                    name.TextAlign = ContentAlignment.MiddleCenter;
                    this.Controls.Add(name);
                }
                DayButton day = new DayButton();
                // Column i % 7, row i / 7: i = 9 sits at x 80, y 82.
                day.Bounds = new Rectangle(i % 7 * 40, 48 + i / 7 * 34, 40, 34);
                day.FlatStyle = FlatStyle.Flat;
                day.FlatAppearance.BorderColor = Color.Gainsboro;
                day.Click += new EventHandler(this.day_Click);
                day.DoubleClick += new EventHandler(this.day_DoubleClick);
                this.Controls.Add(day);
                this._days[i] = day;
            }
            this.Size = new Size(282, 272);
            NepaliDate today = NepaliDate.Today;
            this.ShowMonth(today.Year, today.Month);
        }

        /// <summary>The picked day as "yyyy/MM/dd", or "" when none is picked. Setting a date shows its month.</summary>
        public string SelectedDay
        {
            get { return _selectedDay; }
            set
            {
                _selectedDay = value ?? "";
                // An empty selection redraws the shown month only to clear the highlight.
                if (_selectedDay.Trim().Length == 0)
                {
                    this.ShowMonth(_year, _month);
                    return;
                }
                // Text that is not yyyy/MM/dd throws FormatException here, after _selectedDay is
                // already stored.
                NepaliDate date = new NepaliDate(_selectedDay);
                this.ShowMonth(date.Year, date.Month);
            }
        }

        private void AddNavigation(string text, int months, int x)
        {
            Button button = new Button();
            button.Bounds = new Rectangle(x, 0, 32, 26);
            button.Text = text;
            button.FlatStyle = FlatStyle.Flat;
            button.Click += delegate
            {
                // Counts months from year 0 so a move can cross a year: BS 2080 month 12 plus 1
                // gives 24972, which is year 2081, month 1. A move beyond the table is ignored.
                int total = _year * 12 + _month - 1 + months;
                if (total / 12 >= DateConvertor.FirstYear && total / 12 <= DateConvertor.MaxAllowedNepaliYear)
                    this.ShowMonth(total / 12, total % 12 + 1);
            };
            this.Controls.Add(button);
        }

        private void ShowMonth(int year, int month)
        {
            // Sunday is 0, matching DayNames, so this is the column of day 1.
            int first = (int)DateConvertor.GetEnglishDate(string.Format("{0}/{1:00}/01", year, month)).DayOfWeek;
            int length = DateConvertor.GetDaysInNepaliMoth(year, month);
            _year = year;
            _month = month;
            this.lblMonth.Text = MonthNames[month - 1] + " " + year;
            string today = NepaliDate.Today.ToString();
            for (int i = 0; i < 42; i++)
            {
                // With day 1 on Wednesday (first = 3), cell 3 shows 1 and cells 0–2 get 0 or less.
                int day = i - first + 1;
                string date = string.Format("{0}/{1:00}/{2:00}", year, month, day);
                DayButton button = this._days[i];
                // Cells before day 1 or after the month's last day are hidden.
                button.Visible = day >= 1 && day <= length;
                button.Text = day.ToString();
                button.BackColor = date == _selectedDay ? Color.SteelBlue : Color.White;
                // The selection wins over today, today over the Saturday column (i % 7 == 6),
                // which is red.
                button.ForeColor = date == _selectedDay ? Color.White : date == today ? Color.Blue : i % 7 == 6 ? Color.Red : Color.Black;
            }
        }

        private void day_Click(object sender, EventArgs e)
        {
            // The day comes from the clicked button's own text.
            this.SelectedDay = string.Format("{0}/{1:00}/{2:00}", _year, _month, int.Parse(((Button)sender).Text));
        }

        private void day_DoubleClick(object sender, EventArgs e)
        {
            // Selects the day first, so SelectedDay is set before the hosting dialog closes.
            this.day_Click(sender, e);
            this.isDoubleClick = true;
            Form form = this.FindForm();
            // Only a modal form, such as one opened by ShowDialog, is closed by setting
            // DialogResult.
            if (form != null && form.Modal)
                form.DialogResult = DialogResult.OK;
        }

        /// <summary>A day cell: a button that also raises DoubleClick.</summary>
        private class DayButton : Button
        {
            public DayButton()
            {
                // Button turns off StandardDoubleClick by default; turning it on lets the cell
                // raise DoubleClick.
                this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            }
        }
    }
}
