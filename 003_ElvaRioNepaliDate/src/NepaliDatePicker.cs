using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaRio.NepaliDate
{
    /// <summary>
    /// A box that shows a Bikram Sambat date ("yyyy/MM/dd") and a button that opens Form2 to
    /// pick a day. A date may also be typed; text that is no BS date in the table is put back.
    /// IsEmpty_Date shows an empty box; picking or typing a date clears it. ValueChanged is raised
    /// whenever the box is shown again (a date set, picked or typed, or the box emptied).
    /// </summary>
    public class NepaliDatePicker : UserControl
    {
        private readonly TextBox txtDate = new TextBox();
        private readonly Button btnPick = new Button();
        private NepaliDate _value = new NepaliDate();
        private bool _isEmpty;

        public event EventHandler ValueChanged;

        public NepaliDatePicker()
        {
            this.txtDate.Dock = DockStyle.Fill;
            this.txtDate.Validating += new CancelEventHandler(this.txtDate_Validating);
            this.btnPick.Dock = DockStyle.Right;
            this.btnPick.Width = 20;
            this.btnPick.Text = "...";
            this.btnPick.Click += new EventHandler(this.btnPick_Click);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.btnPick);
            this.Size = new Size(89, 22);
            this.ShowValue();
        }

        public NepaliDate Value
        {
            get { return _value; }
            set
            {
                _value = value;
                this.ShowValue();
            }
        }

        public bool IsEmpty_Date
        {
            get { return _isEmpty; }
            set
            {
                _isEmpty = value;
                this.ShowValue();
            }
        }

        private void ShowValue()
        {
            this.txtDate.Text = _isEmpty || _value == null ? "" : _value.ToString();
            if (this.ValueChanged != null)
                this.ValueChanged(this, EventArgs.Empty);
        }

        private void txtDate_Validating(object sender, CancelEventArgs e)
        {
            string text = this.txtDate.Text.Trim();
            if (text.Length == 0)
                _isEmpty = true;
            else
            {
                try
                {
                    DateConvertor.GetEnglishDate(text);
                    _value = new NepaliDate(text);
                    _isEmpty = false;
                }
                catch (Exception)
                {
                }
            }
            this.ShowValue();
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            using (Form2 form = new Form2())
            {
                form.nepaliCalendar1.SelectedDay = (_isEmpty || _value == null ? NepaliDate.Today : _value).ToString();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _value = new NepaliDate(form.nepaliCalendar1.SelectedDay);
                    _isEmpty = false;
                    this.ShowValue();
                }
            }
        }
    }
}
