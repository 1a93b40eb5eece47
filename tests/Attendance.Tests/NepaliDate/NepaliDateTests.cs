/*
 * Checks Nepali (BS) date handling: conversion in both directions between BS text and DateTime
 * through DateConvertor, the month-length table and its year range, month arithmetic, ordering and
 * text form of BsDate, fiscal-year naming, and NepaliDatePicker with its Form2 pop-up. The picker
 * tests drive real WinForms. PickOnForm2 starts a timer before the picker's button opens the modal
 * Form2, and the timer's ticks act on that form from inside its modal loop. Invoke reaches
 * protected Control handlers by reflection to fake double-clicks and validation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElvaRio.Date;
using ElvaRio.NepaliDate;
using Xunit;
using BsDate = ElvaRio.NepaliDate.NepaliDate;

namespace Attendance.Tests.NepaliDate
{
    public class NepaliDateTests
    {
        /// <summary>
        /// Each row pairs a BS date with the AD day it falls on. The rows sit on year and month
        /// boundaries (the first and last day of a year, and a 32-day month followed by the next
        /// month's first day) and at both ends of the table, 2000/01/01 and 2090/12/30.
        /// </summary>
        [Theory]
        [InlineData("2000/01/01", "1943-04-14")]
        [InlineData("2000/12/31", "1944-04-12")]
        [InlineData("2001/01/01", "1944-04-13")]
        [InlineData("2045/06/30", "1988-10-16")]
        [InlineData("2045/07/01", "1988-10-17")]
        [InlineData("2079/12/30", "2023-04-13")]
        [InlineData("2080/01/01", "2023-04-14")]
        [InlineData("2080/02/32", "2023-06-15")]
        [InlineData("2080/03/01", "2023-06-16")]
        [InlineData("2081/01/01", "2024-04-13")]
        [InlineData("2082/09/01", "2025-12-16")]
        [InlineData("2090/12/30", "2034-04-13")]
        public void Converts_BS_to_AD_and_back(string bs, string ad)
        {
            // The ISO text parses to midnight, which is what GetEnglishDate must return exactly.
            DateTime date = DateTime.Parse(ad);
            Assert.Equal(date, DateConvertor.GetEnglishDate(bs));
            // The 15 added hours check that only the calendar day counts: 1943-04-14 15:00 must
            // still give 2000/01/01. The reverse conversion must also print zero-padded to equal
            // the input text.
            Assert.Equal(bs, DateConvertor.GetNepaliDate(date.AddHours(15)).ToString());
        }

        [Fact]
        public void Days_in_a_month_come_from_the_table_and_sum_to_the_year()
        {
            // 2080/02 has 32 days, which agrees with the theory rows where 2080/02/32 is followed
            // by 2080/03/01.
            Assert.Equal(32, DateConvertor.GetDaysInNepaliMoth(2080, 2));
            Assert.Equal(29, DateConvertor.GetDaysInNepaliMoth(2080, 9));
            Assert.Equal(31, DateConvertor.GetDaysInNepaliMoth(2081, 12));
            // The twelve month lengths of 2081 must add up to the AD days between 2081/01/01 and
            // 2082/01/01. This ties the month table to the conversion.
            int days = Enumerable.Range(1, 12).Sum(m => DateConvertor.GetDaysInNepaliMoth(2081, m));
            Assert.Equal((DateConvertor.GetEnglishDate("2082/01/01") - DateConvertor.GetEnglishDate("2081/01/01")).Days, days);
            // 2090 is also the year of the last theory row, 2090/12/30.
            Assert.Equal(2090, DateConvertor.MaxAllowedNepaliYear);
        }

        [Fact]
        public void AddMonths_keeps_the_day_clamped_to_the_month()
        {
            // The day is capped at the target month's length. 2080/04/32 plus one month lands in
            // month 05, which has 31 days, so the day becomes 31.
            Assert.Equal("2080/05/31", new BsDate("2080/04/32").AddMonths(1).ToString());
            // Seven months on from 2080/02 is 2080/09, whose 29 days (asserted above) cap day 32
            // to 29.
            Assert.Equal("2080/09/29", new BsDate("2080/02/32").AddMonths(7).ToString());
            // Month 12 plus one rolls over to month 01 of the next year.
            Assert.Equal("2081/01/15", new BsDate("2080/12/15").AddMonths(1).ToString());
            // Going back one month from 2081/01 rolls to 2080/12, whose 30 days cap day 31.
            Assert.Equal("2080/12/30", new BsDate("2081/01/31").AddMonths(-1).ToString());
        }

        [Fact]
        public void CompareTo_orders_by_year_then_month_then_day()
        {
            // Year decides before month, and month decides before day: 02/01 is later than 01/32.
            Assert.True(new BsDate("2079/12/30").CompareTo(new BsDate("2080/01/01")) < 0);
            Assert.True(new BsDate("2080/02/01").CompareTo(new BsDate("2080/01/32")) > 0);
            Assert.True(new BsDate("2080/01/09").CompareTo(new BsDate("2080/01/10")) < 0);
            // Unpadded and padded text compare equal, so the comparison is on parsed numbers, not
            // on strings.
            Assert.Equal(0, new BsDate("2080/1/5").CompareTo(new BsDate("2080/01/05")));
        }

        [Fact]
        public void ToString_is_zero_padded_as_the_SQL_text_columns_hold_it()
        {
            // The parameterless constructor leaves the fields to be set one by one, and ToString
            // pads them.
            BsDate date = new BsDate();
            date.Day = 5;
            date.Month = 1;
            date.Year = 2080;
            Assert.Equal("2080/01/05", date.ToString());
            // Surrounding spaces are trimmed and single-digit parts padded.
            Assert.Equal("2074/06/26", new BsDate(" 2074/6/26 ").ToString());
        }

        [Fact]
        public void Malformed_dates_and_years_outside_the_table_throw()
        {
            // A wrong separator, a non-numeric part or empty text fail parsing with
            // FormatException.
            Assert.Throws<FormatException>(() => DateConvertor.GetEnglishDate("2080-01-01"));
            Assert.Throws<FormatException>(() => DateConvertor.GetEnglishDate("2080/ab/01"));
            Assert.Throws<FormatException>(() => new BsDate(""));
            // Out-of-range values throw ArgumentOutOfRangeException instead: month 13, day 30 of
            // 2080/09 (which has 29 days), years before 2000 or after 2090, DateTime's default
            // 0001-01-01, 2034-04-14 (the day after 2090/12/30), and a month added past 2090/12.
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetEnglishDate("2080/13/01"));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetEnglishDate("2080/09/30"));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetEnglishDate("1999/12/30"));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetDaysInNepaliMoth(2091, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetNepaliDate(default(DateTime)));
            Assert.Throws<ArgumentOutOfRangeException>(() => DateConvertor.GetNepaliDate(new DateTime(2034, 4, 14)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new BsDate("2090/12/01").AddMonths(1));
        }

        [Fact]
        public void FiscalYear_names_itself_from_its_dates_when_given_no_name()
        {
            // A fiscal year inside one BS year is named by that year. One that spans two years
            // takes the first year and the last two digits of the second. An explicit name is used
            // as given.
            Assert.Equal("2080", new FiscalYear("2080/01/01", "2080/12/30", 1).ToString());
            Assert.Equal("2080/81", new FiscalYear("2080/04/01", "2081/03/31", 2).ToString());
            Assert.Equal("FY 80", new FiscalYear("2080/04/01", "2081/03/31", 2, "FY 80").ToString());
        }

        [Fact]
        public void Picker_takes_the_day_picked_on_Form2_by_click_or_double_click()
        {
            NepaliDatePicker picker = new NepaliDatePicker();
            // The picker's only Button opens Form2. The first pick starts on 2080/02, moves one
            // month with ">", clicks day 15 and confirms with "Return With Selection".
            picker.Value = new BsDate("2080/02/10");
            Button open = picker.Controls.OfType<Button>().Single();
            Assert.Equal("2080/03/15", PickOnForm2(open, "15", form => form.Controls.OfType<Button>().Single(b => b.Text == "Return With Selection").PerformClick(), ">"));
            Assert.False(picker.IsEmpty_Date);
            Assert.Equal("2080/03/15", picker.Value.ToString());
            // Marking the picker empty clears its text box. The next Form2 then opens on today's
            // month, so double-clicking day 1 alone confirms today's "yyyy/MM/" prefix (the first
            // eight characters) followed by 01.
            picker.IsEmpty_Date = true;
            Assert.Equal("", picker.Controls.OfType<TextBox>().Single().Text);
            string today = BsDate.Today.ToString();
            Assert.Equal(today.Substring(0, 8) + "01", PickOnForm2(open, "1", form => Invoke(DayButton(form, "1"), "OnDoubleClick", EventArgs.Empty), null));
            Assert.Equal(today.Substring(0, 8) + "01", picker.Value.ToString());
        }

        [Fact]
        public void Picker_takes_a_typed_date_and_puts_back_one_outside_the_table()
        {
            NepaliDatePicker picker = new NepaliDatePicker();
            TextBox box = picker.Controls.OfType<TextBox>().Single();
            // The unpadded text is validated as a user leaving the box would, and the picker
            // stores the padded date.
            box.Text = "2081/4/32";
            Invoke(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("2081/04/32", picker.Value.ToString());
            // 2081/09/30 is not a day in the table, so validation puts the last accepted text back
            // in the box.
            box.Text = "2081/09/30";
            Invoke(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("2081/04/32", box.Text);
        }

        // Clicks the picker's button; while Form2 is up, optionally moves on a month, clicks the day
        // and confirms. Returns the calendar's SelectedDay once confirmed.
        private static string PickOnForm2(Button open, string day, Action<Form2> confirm, string navigate)
        {
            string picked = null;
            Exception error = null;
            int ticks = 0;
            // This is the WinForms Timer. open.PerformClick does not return until Form2 closes,
            // but Form2's modal loop still dispatches this thread's timer messages, so the ticks
            // run while the dialog is up.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Ticks before Form2 is shown, or after it has gone, find no visible form and do
                // nothing.
                Form2 form = Application.OpenForms.OfType<Form2>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                // ticks counts only ticks that saw a visible Form2, so the pick runs once, on the
                // first of them.
                if (ticks++ > 0)
                {
                    // Still open two seconds after the pick: give up so the test fails, not hangs.
                    if (ticks > 20)
                        form.Close();
                    return;
                }
                try
                {
                    if (navigate != null)
                        form.nepaliCalendar1.Controls.OfType<Button>().Single(b => b.Text == navigate).PerformClick();
                    DayButton(form, day).PerformClick();
                    confirm(form);
                    // The result is read while Form2 is still reachable. If confirm did not set
                    // isDoubleClick, the text "not confirmed" makes the caller's assertion fail.
                    picked = form.nepaliCalendar1.isDoubleClick ? form.nepaliCalendar1.SelectedDay : "not confirmed";
                }
                catch (Exception ex)
                {
                    // An exception inside the tick would be lost in the message loop. It is kept,
                    // Form2 is closed to end the modal loop, and it is rethrown once PerformClick
                    // returns.
                    error = ex;
                    form.Close();
                }
            };
            // The timer must be running before the click, because the click blocks until Form2
            // closes.
            timer.Start();
            open.PerformClick();
            timer.Stop();
            timer.Dispose();
            if (error != null)
                throw error;
            return picked;
        }

        private static Button DayButton(Form2 form, string day)
        {
            // Only visible buttons count. Single throws when no visible button, or more than one,
            // shows that day.
            return form.nepaliCalendar1.Controls.OfType<Button>().Single(b => b.Visible && b.Text == day);
        }

        private static void Invoke(Control control, string method, EventArgs e)
        {
            // OnDoubleClick and OnValidating are protected on Control, so they are fetched with
            // NonPublic | Instance. Invoking them raises the same events a user action would.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
