using System.Drawing;
using System.Windows.Forms;

namespace Attendance.DoorManager
{
    partial class frmTimezoneNew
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dt14 = new System.Windows.Forms.DateTimePicker();
            this.dt13 = new System.Windows.Forms.DateTimePicker();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.dt12 = new System.Windows.Forms.DateTimePicker();
            this.dt11 = new System.Windows.Forms.DateTimePicker();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dt6 = new System.Windows.Forms.DateTimePicker();
            this.dt5 = new System.Windows.Forms.DateTimePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dt10 = new System.Windows.Forms.DateTimePicker();
            this.dt9 = new System.Windows.Forms.DateTimePicker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dt4 = new System.Windows.Forms.DateTimePicker();
            this.dt3 = new System.Windows.Forms.DateTimePicker();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dt8 = new System.Windows.Forms.DateTimePicker();
            this.dt7 = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dt2 = new System.Windows.Forms.DateTimePicker();
            this.dt1 = new System.Windows.Forms.DateTimePicker();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTimeZoneId = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            this._closeButton.FlatAppearance.BorderSize = 0;
            this._closeButton.Location = new System.Drawing.Point(771, 6);
            this._closeButton.Size = new System.Drawing.Size(17, 19);
            // 
            // _minimizeButton
            // 
            this._minimizeButton.FlatAppearance.BorderSize = 0;
            this._minimizeButton.Location = new System.Drawing.Point(731, 2);
            this._minimizeButton.Size = new System.Drawing.Size(33, 27);
            // 
            // _maximizeButton
            // 
            this._maximizeButton.FlatAppearance.BorderSize = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboTimeZoneId);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(763, 179);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dt14);
            this.groupBox8.Controls.Add(this.dt13);
            this.groupBox8.Location = new System.Drawing.Point(653, 91);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(98, 86);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Saturday";
            // 
            // dt14
            // 
            this.dt14.CustomFormat = "HH:mm";
            this.dt14.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt14.Location = new System.Drawing.Point(19, 53);
            this.dt14.Name = "dt14";
            this.dt14.ShowUpDown = true;
            this.dt14.Size = new System.Drawing.Size(62, 23);
            this.dt14.TabIndex = 1;
            // 
            // dt13
            // 
            this.dt13.CustomFormat = "HH:mm";
            this.dt13.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt13.Location = new System.Drawing.Point(16, 21);
            this.dt13.Name = "dt13";
            this.dt13.ShowUpDown = true;
            this.dt13.Size = new System.Drawing.Size(62, 23);
            this.dt13.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.dt12);
            this.groupBox7.Controls.Add(this.dt11);
            this.groupBox7.Location = new System.Drawing.Point(548, 91);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(98, 86);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Friday";
            // 
            // dt12
            // 
            this.dt12.CustomFormat = "HH:mm";
            this.dt12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt12.Location = new System.Drawing.Point(19, 53);
            this.dt12.Name = "dt12";
            this.dt12.ShowUpDown = true;
            this.dt12.Size = new System.Drawing.Size(62, 23);
            this.dt12.TabIndex = 1;
            // 
            // dt11
            // 
            this.dt11.CustomFormat = "HH:mm";
            this.dt11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt11.Location = new System.Drawing.Point(16, 21);
            this.dt11.Name = "dt11";
            this.dt11.ShowUpDown = true;
            this.dt11.Size = new System.Drawing.Size(62, 23);
            this.dt11.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dt6);
            this.groupBox4.Controls.Add(this.dt5);
            this.groupBox4.Location = new System.Drawing.Point(229, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(98, 86);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tuesday";
            // 
            // dt6
            // 
            this.dt6.CustomFormat = "HH:mm";
            this.dt6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt6.Location = new System.Drawing.Point(19, 53);
            this.dt6.Name = "dt6";
            this.dt6.ShowUpDown = true;
            this.dt6.Size = new System.Drawing.Size(62, 23);
            this.dt6.TabIndex = 1;
            // 
            // dt5
            // 
            this.dt5.CustomFormat = "HH:mm";
            this.dt5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt5.Location = new System.Drawing.Point(16, 21);
            this.dt5.Name = "dt5";
            this.dt5.ShowUpDown = true;
            this.dt5.Size = new System.Drawing.Size(62, 23);
            this.dt5.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dt10);
            this.groupBox6.Controls.Add(this.dt9);
            this.groupBox6.Location = new System.Drawing.Point(443, 91);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(98, 86);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Thursday";
            // 
            // dt10
            // 
            this.dt10.CustomFormat = "HH:mm";
            this.dt10.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt10.Location = new System.Drawing.Point(19, 53);
            this.dt10.Name = "dt10";
            this.dt10.ShowUpDown = true;
            this.dt10.Size = new System.Drawing.Size(62, 23);
            this.dt10.TabIndex = 1;
            // 
            // dt9
            // 
            this.dt9.CustomFormat = "HH:mm";
            this.dt9.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt9.Location = new System.Drawing.Point(16, 21);
            this.dt9.Name = "dt9";
            this.dt9.ShowUpDown = true;
            this.dt9.Size = new System.Drawing.Size(62, 23);
            this.dt9.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dt4);
            this.groupBox3.Controls.Add(this.dt3);
            this.groupBox3.Location = new System.Drawing.Point(124, 91);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(98, 86);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Monday";
            // 
            // dt4
            // 
            this.dt4.CustomFormat = "HH:mm";
            this.dt4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt4.Location = new System.Drawing.Point(19, 53);
            this.dt4.Name = "dt4";
            this.dt4.ShowUpDown = true;
            this.dt4.Size = new System.Drawing.Size(62, 23);
            this.dt4.TabIndex = 1;
            // 
            // dt3
            // 
            this.dt3.CustomFormat = "HH:mm";
            this.dt3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt3.Location = new System.Drawing.Point(16, 21);
            this.dt3.Name = "dt3";
            this.dt3.ShowUpDown = true;
            this.dt3.Size = new System.Drawing.Size(62, 23);
            this.dt3.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dt8);
            this.groupBox5.Controls.Add(this.dt7);
            this.groupBox5.Location = new System.Drawing.Point(338, 91);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(98, 86);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Wednesday";
            // 
            // dt8
            // 
            this.dt8.CustomFormat = "HH:mm";
            this.dt8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt8.Location = new System.Drawing.Point(19, 53);
            this.dt8.Name = "dt8";
            this.dt8.ShowUpDown = true;
            this.dt8.Size = new System.Drawing.Size(62, 23);
            this.dt8.TabIndex = 1;
            // 
            // dt7
            // 
            this.dt7.CustomFormat = "HH:mm";
            this.dt7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt7.Location = new System.Drawing.Point(16, 21);
            this.dt7.Name = "dt7";
            this.dt7.ShowUpDown = true;
            this.dt7.Size = new System.Drawing.Size(62, 23);
            this.dt7.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dt2);
            this.groupBox2.Controls.Add(this.dt1);
            this.groupBox2.Location = new System.Drawing.Point(19, 91);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(98, 86);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sunday";
            // 
            // dt2
            // 
            this.dt2.CustomFormat = "HH:mm";
            this.dt2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt2.Location = new System.Drawing.Point(19, 53);
            this.dt2.Name = "dt2";
            this.dt2.ShowUpDown = true;
            this.dt2.Size = new System.Drawing.Size(62, 23);
            this.dt2.TabIndex = 1;
            // 
            // dt1
            // 
            this.dt1.CustomFormat = "HH:mm";
            this.dt1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt1.Location = new System.Drawing.Point(16, 21);
            this.dt1.Name = "dt1";
            this.dt1.ShowUpDown = true;
            this.dt1.Size = new System.Drawing.Size(62, 23);
            this.dt1.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(176, 58);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(366, 23);
            this.txtDescription.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Timezone Description";
            // 
            // cboTimeZoneId
            // 
            this.cboTimeZoneId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTimeZoneId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTimeZoneId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeZoneId.FormattingEnabled = true;
            this.cboTimeZoneId.Location = new System.Drawing.Point(176, 21);
            this.cboTimeZoneId.Name = "cboTimeZoneId";
            this.cboTimeZoneId.Size = new System.Drawing.Size(104, 24);
            this.cboTimeZoneId.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Timezone ID.";
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::Attendance.Properties.Resources.cancel1;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(666, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 38);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Attendance.Properties.Resources.Save_icon;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(551, 212);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 38);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmTimezoneNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(792, 266);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.IsFormLoaded = true;
            this.Name = "frmTimezoneNew";
            this.Text = "Time Zone New";
            this.TitleBarSize = new System.Drawing.SizeF(107.2837F, 32F);
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleForeColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.frmTimezoneNew_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this._minimizeButton, 0);
            this.Controls.SetChildIndex(this._closeButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox groupBox1;
        private TextBox txtDescription;
        private Label label2;
        private Label label1;
        private Button btnCancel;
        private Button btnSave;
        private GroupBox groupBox2;
        private DateTimePicker dt2;
        private DateTimePicker dt1;
        private GroupBox groupBox8;
        private DateTimePicker dt14;
        private DateTimePicker dt13;
        private GroupBox groupBox7;
        private DateTimePicker dt12;
        private DateTimePicker dt11;
        private GroupBox groupBox4;
        private DateTimePicker dt6;
        private DateTimePicker dt5;
        private GroupBox groupBox6;
        private DateTimePicker dt10;
        private DateTimePicker dt9;
        private GroupBox groupBox3;
        private DateTimePicker dt4;
        private DateTimePicker dt3;
        private GroupBox groupBox5;
        private DateTimePicker dt8;
        private DateTimePicker dt7;
    }
}
