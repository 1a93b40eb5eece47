/*
 * Composite date/time editor that holds two editors and shows one of them. Type_EN uses a standard
 * DateTimePicker; Type_IR uses a panel holding a masked text box and its own check box, whose text
 * is written and parsed by Utils.CalendarTrans for CalendarType.Type_IR. calendarMode decides
 * which editor is visible and which one the getters read. Value, Format, Checked and ShowCheckBox
 * write to both editors, so switching mode keeps the state. Type_IR limits live in the
 * minDate/maxDate fields, while Type_EN limits are the picker's own. ValueChanged is raised again
 * from either inner editor, with that editor as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    public partial class DateTimePickerX2 : UserControlX
    {
        public DateTimePickerX2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Text formats for Type_IR; each must stay in step with the matching mask below, digit for
        /// digit, or written text will not fit the mask.
        /// </summary>
        private string dateTimeFormatShort_IR = "yyyy-MM-dd";
        private string maskDateShort_IR = "0000-00-00";
        private string timeFormat_IR = "HH:mm";
        private string maskTime_IR = "00:00";
        /// <summary>
        /// Tracks Format for the masked editor; the getters use it to choose the parser and the
        /// setters use it to choose the text layout.
        /// </summary>
        private DateTimePickerFormat format_IR = DateTimePickerFormat.Long;
        /// <summary>
        /// Long and Custom both use date plus time, e.g. "yyyy-MM-dd HH:mm" with mask "0000-00-00
        /// 00:00".
        /// </summary>
        private string dateTimeFormat_IR => dateTimeFormatShort_IR + " " + timeFormat_IR;
        private string maskDate_IR => maskDateShort_IR + " " + maskTime_IR;
        private bool showCheckBox = false;
        /// <summary>
        /// Runs on Load after the designer has set properties, so visibility and width follow the
        /// final CalendarMode.
        /// </summary>
        private void DateTimePickerX_Load(object sender, EventArgs e)
        {
            SwichCalendar();
            // Reading Value and writing it back sends the current value through the setter, which
            // formats it into the mask text for format_IR and clamps the picker to its bounds.
            Value = Value;
        }
        private void SwichCalendar()
        {
            switch (calendarMode)
            {
                case CalendarType.Type_IR:
                    dateTimePickerIR.Visible = true;
                    dateTimePickerEN.Visible = false;
                    // In a mask, ':' is a culture time-separator placeholder. Fixing en-US keeps
                    // it as ':', matching the "HH:mm" text the Value setter writes. Both branches
                    // set it.
                    dateTimePickerIR_Mask.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                    // Stretches the visible editor to the control's right edge, leaving 2 pixels;
                    // for example Width 103 and Left 0 gives 101.
                    dateTimePickerIR.Width = this.Width - dateTimePickerIR.Left - 2;
                    break;
                case CalendarType.Type_EN:
                default:
                    dateTimePickerIR.Visible = false;
                    dateTimePickerEN.Visible = true;
                    dateTimePickerIR_Mask.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                    dateTimePickerEN.Width = this.Width - dateTimePickerEN.Left - 2;
                    break;
            }
        }
        private CalendarType calendarMode = CalendarType.Type_EN;
        public CalendarType CalendarMode
        {
            get
            {
                return calendarMode;
            }
            set
            {
                // Setting the mode swaps visibility at once; no value is copied, because both
                // editors are already kept in sync by the setters.
                calendarMode = value;
                SwichCalendar();
            }
        }
        private DateTime minDate = DateTime.MinValue;
        private DateTime maxDate = DateTime.MaxValue;
        public DateTime MaxDate
        {
            get
            {
                // In design mode fixed extremes are returned, and the setter ignores writes, so
                // designer-set limits never reach the fields or the picker.
                if (IsDesignMode() == true) return DateTime.MaxValue;
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        return maxDate;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.MaxDate;
                }
            }
            set
            {
                // Check if Design Mode
                if (IsDesignMode() == true) return;
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // Type_IR: a maximum below minDate is raised to minDate, so maxDate stays
                        // at or above minDate. The current value is then pulled down to the new
                        // maximum. Only this branch changes maxDate, which the Value setter also
                        // uses when clamping the mask text.
                        if (value < minDate) value = minDate;
                        maxDate = value;
                        if (Value > maxDate) Value = maxDate;
                        break;
                    case CalendarType.Type_EN:
                    default:
                        // DateTimePicker.MaxDate cannot exceed 9998-12-31, and assigning beyond it
                        // throws, so larger values are capped first.
                        if (value > new DateTime(9998, 12, 31)) value = new DateTime(9998, 12, 31);
                        dateTimePickerEN.MaxDate = value;
                        break;
                }
            }
        }
        public DateTime MinDate
        {
            get
            {
                if (IsDesignMode() == true) return DateTime.MinValue;
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        return minDate;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.MinDate;
                }
            }
            set
            {
                // Check if Design Mode
                if (IsDesignMode() == true) return;
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // Mirrors the MaxDate case: a minimum above maxDate is lowered to it, then
                        // the current value is raised to the new minimum.
                        if (value > maxDate) value = maxDate;
                        minDate = value;
                        if (Value < minDate) Value = minDate;
                        break;
                    case CalendarType.Type_EN:
                    default:
                        // Type_EN passes the minimum straight to the picker; the minDate field
                        // stays unchanged.
                        dateTimePickerEN.MinDate = value;
                        break;
                }
            }
        }
        public DateTime Value
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // The initial value only matters for parsers that leave it in place; the
                        // out calls below overwrite it.
                        DateTime dtt = DateTime.Now;
                        switch (format_IR)
                        {
                            case DateTimePickerFormat.Short:
                                // Type_IR Short text carries no time, so the result depends on the
                                // date string alone.
                                Utils.CalendarTrans.ParseDate(CalendarType.Type_IR, dateTimePickerIR_Mask.Text, out dtt);
                                break;
                            case DateTimePickerFormat.Time:
                                // Time text has no date, so the result carries today's date; text
                                // that is not a full time gives the current time.
                                if (!DateTime.TryParse(dateTimePickerIR_Mask.Text, out dtt)) dtt = DateTime.Now;
                                break;
                            case DateTimePickerFormat.Long:
                            case DateTimePickerFormat.Custom:
                            default:
                                // Long, Custom and any other format parse the full date-and-time
                                // text laid out by maskDate_IR.
                                Utils.CalendarTrans.ParseDateTime(CalendarType.Type_IR, dateTimePickerIR_Mask.Text, out dtt);
                                break;
                        }
                        return dtt;
                    case CalendarType.Type_EN:
                        return dateTimePickerEN.Value;
                    default:
                        return dateTimePickerEN.Value;
                }
            }
            set
            {
                // The raw value is kept because the two editors are clamped against different
                // bounds. For example, with maxDate = 2020-01-01 and value 2025-06-01, the mask
                // shows 2020-01-01, while the picker gets 2025-06-01 if its own MaxDate allows it.
                DateTime dt = value;
                if (value > maxDate) value = maxDate;
                if (value < minDate) value = minDate;
                // Both editors are written whatever calendarMode is, so a later mode switch shows
                // the same value.
                switch (format_IR)
                {
                    case DateTimePickerFormat.Long:
                        dateTimePickerIR_Mask.Text = Utils.CalendarTrans.GetDateTimeStr(CalendarType.Type_IR, value);
                        break;
                    case DateTimePickerFormat.Short:
                        dateTimePickerIR_Mask.Text = Utils.CalendarTrans.GetDateStr(CalendarType.Type_IR, value);
                        break;
                    case DateTimePickerFormat.Time:
                        dateTimePickerIR_Mask.Text = value.ToString(timeFormat_IR);
                        break;
                    case DateTimePickerFormat.Custom:
                        dateTimePickerIR_Mask.Text = Utils.CalendarTrans.GetDateTimeStr(CalendarType.Type_IR, value);
                        break;
                    // An unknown format leaves the mask text as it was.
                    default:
                        break;
                }
                // Restores the unclamped value before clamping it to the picker's own range, so
                // assigning the picker cannot go out of its range.
                value = dt;
                if (value > dateTimePickerEN.MaxDate) value = dateTimePickerEN.MaxDate;
                if (value < dateTimePickerEN.MinDate) value = dateTimePickerEN.MinDate;
                dateTimePickerEN.Value = value;
            }
        }
        public override string Text
        {
            get
            {
                //- Check if Design Mode
                if (IsDesignMode() == true) return DateTime.Now.ToString();
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        return dateTimePickerIR_Mask.Text;
                    case CalendarType.Type_EN:
                        return dateTimePickerEN.Text;
                    default:
                        return dateTimePickerEN.Text;
                }
            }
            set
            {
                //- Check if Design Mode
                if (IsDesignMode() == true) return;
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        DateTime dtt = DateTime.Now;
                        switch (format_IR)
                        {
                            case DateTimePickerFormat.Short:
                                Utils.CalendarTrans.ParseDate(CalendarType.Type_IR, value, out dtt);
                                break;
                            case DateTimePickerFormat.Time:
                                // Text that does not parse as a time is ignored, and nothing
                                // changes.
                                if (!DateTime.TryParse(value, out dtt)) return;
                                break;
                            case DateTimePickerFormat.Long:
                            case DateTimePickerFormat.Custom:
                            default:
                                Utils.CalendarTrans.ParseDateTime(CalendarType.Type_IR, value, out dtt);
                                break;
                        }
                        //- Check max and min dates
                        if (dtt > maxDate) dtt = maxDate;
                        if (dtt < minDate) dtt = minDate;
                        //-
                        Value = dtt;
                        break;
                    case CalendarType.Type_EN:
                        // Type_EN hands the string to the picker, which parses it itself.
                        dateTimePickerEN.Text = value;
                        break;
                    default:
                        dateTimePickerEN.Text = value;
                        break;
                }
            }
        }
        public bool ShowCheckBox
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // Type_IR reports the stored flag, because the inner check box stays in
                        // the panel even when it is hidden.
                        return showCheckBox;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.ShowCheckBox;
                }
            }
            set
            {
                showCheckBox = value;
                if (showCheckBox == true)
                {
                    // While the check box is shown, the mask is editable only when it is checked.
                    // The mask is placed after it: 1 + 16 + 3 = 20 from the left, and 103 - 20 - 1
                    // = 82 wide, matching the designer's layout.
                    dateTimePickerIR_Mask.Enabled = dateTimePickerIR_Check.Checked;
                    dateTimePickerIR_Check.Visible = true;
                    dateTimePickerIR_Mask.Left = dateTimePickerIR_Check.Left + dateTimePickerIR_Check.Width + 3;
                    dateTimePickerIR_Mask.Width = this.Width - dateTimePickerIR_Mask.Left - 1;
                }
                else
                {
                    dateTimePickerIR_Mask.Enabled = true;
                    dateTimePickerIR_Check.Visible = false;
                    // Without the check box the mask starts at the check box's left edge (1) and
                    // stays enabled, so a hidden unchecked box cannot lock it.
                    dateTimePickerIR_Mask.Left = dateTimePickerIR_Check.Left;
                    dateTimePickerIR_Mask.Width = this.Width - dateTimePickerIR_Mask.Left - 1;
                }
                dateTimePickerEN.ShowCheckBox = value;
            }
        }
        public bool Checked
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        return dateTimePickerIR_Check.Checked;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.Checked;
                }
            }
            set
            {
                // Both editors get the state, so a mode switch keeps it.
                dateTimePickerIR_Check.Checked = value;
                dateTimePickerEN.Checked = value;
            }
        }
        public string CustomFormat
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // Type_IR formats are fixed by format_IR; for example Short gives
                        // "yyyy-MM-dd". The setter below never changes them.
                        switch (format_IR)
                        {
                            case DateTimePickerFormat.Custom:
                                return dateTimeFormat_IR;
                            case DateTimePickerFormat.Long:
                                return dateTimeFormat_IR;
                            case DateTimePickerFormat.Short:
                                return dateTimeFormatShort_IR;
                            case DateTimePickerFormat.Time:
                                return timeFormat_IR;
                            default:
                                return dateTimeFormat_IR;
                        }
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.CustomFormat;
                }
            }
            set
            {
                // Only the picker takes a custom format.
                dateTimePickerEN.CustomFormat = value;
            }
        }
        private void SwichFormat()
        {
            // Picks the mask that fits the text the Value setter writes for each format: Short
            // 0000-00-00, Time 00:00, otherwise date plus time.
            switch (format_IR)
            {
                case DateTimePickerFormat.Custom:
                    dateTimePickerIR_Mask.Mask = maskDate_IR;
                    break;
                case DateTimePickerFormat.Long:
                default:
                    dateTimePickerIR_Mask.Mask = maskDate_IR;
                    break;
                case DateTimePickerFormat.Short:
                    dateTimePickerIR_Mask.Mask = maskDateShort_IR;
                    break;
                case DateTimePickerFormat.Time:
                    dateTimePickerIR_Mask.Mask = maskTime_IR;
                    break;
            }
        }
        public DateTimePickerFormat Format
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        return format_IR;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.Format;
                }
            }
            set
            {
                // Updates the Type_IR format and its mask before the picker. The mask text is not
                // rewritten here; the next Value write formats it for the new mask.
                format_IR = value;
                SwichFormat();
                dateTimePickerEN.Format = value;
            }
        }
        public bool ShowUpDown
        {
            get
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        // The masked editor has no up-down mode, so Type_IR always reports false
                        // and ignores writes.
                        return false;
                    case CalendarType.Type_EN:
                    default:
                        return dateTimePickerEN.ShowUpDown;
                }
            }
            set
            {
                switch (calendarMode)
                {
                    case CalendarType.Type_IR:
                        break;
                    case CalendarType.Type_EN:
                    default:
                        dateTimePickerEN.ShowUpDown = value;
                        break;
                }
            }
        }
        /// <summary>
        /// Only the getter is overridden, so assignments still reach the base setter; the
        /// attributes put AutoSize in the property grid and in designer-generated code.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
        }
        /// <summary>
        /// Only the getter is overridden, so MinimumSize is still set through the base.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
        }
        public override Size MaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
            set
            {
                // An empty size is ignored, so the current maximum stays in place. Each dimension
                // is raised to at least MinimumSize; for example a minimum of 103x21 and a request
                // of 90x30 gives 103x30.
                if (value.IsEmpty)
                    return;
                if (value.Width < MinimumSize.Width)
                    value.Width = MinimumSize.Width;
                if (value.Height < MinimumSize.Height)
                    value.Height = MinimumSize.Height;
                base.MaximumSize = value;
            }
        }
        /// <summary>
        /// Raised from the picker's ValueChanged and from every text change in the mask, including
        /// keystrokes and Value writes. A single Value write can therefore raise it from both
        /// editors.
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// Splits a date into year, month and day of System.Globalization.PersianCalendar.
        /// </summary>
        private void ChristianToHejri(DateTime date, out int aYear, out int aMonth, out int aDay)
        {
            var Hejri = new System.Globalization.PersianCalendar();
            aYear = Hejri.GetYear(date);
            aMonth = Hejri.GetMonth(date);
            aDay = Hejri.GetDayOfMonth(date);
        }
        private bool IsDesignMode()
        {
            // Any one of three checks is enough: a designer host service, LicenseManager
            // design-time usage, or a host process named devenv.
            if (this.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) != null
                || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime
                || System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLowerInvariant() == "devenv")
                return true;
            else
                return false;
        }
        private void dateTimePickerIR_Check_CheckedChanged(object sender, EventArgs e)
        {
            // The check box enables or disables the mask only while ShowCheckBox is on.
            if (showCheckBox == true) dateTimePickerIR_Mask.Enabled = dateTimePickerIR_Check.Checked;
        }
        private void dateTimePickerEN_ValueChanged(object sender, EventArgs e)
        {
            // Passes on the inner control as sender, not this control.
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }
        private void dateTimePickerIR_Mask_TextChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }
        private void dateTimePickerIR_Mask_Leave(object sender, EventArgs e)
        {
            // When focus leaves non-blank text in Type_IR mode, the text goes through the Text
            // setter: it is parsed, clamped, rewritten in the canonical layout and copied to the
            // picker.
            if (!string.IsNullOrWhiteSpace(dateTimePickerIR_Mask.Text))
            {
                if (calendarMode == CalendarType.Type_IR)
                    this.Text = dateTimePickerIR_Mask.Text;
            }
        }
    }
}
