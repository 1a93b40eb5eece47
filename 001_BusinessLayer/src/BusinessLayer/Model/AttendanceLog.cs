using System;

namespace BusinessLayer.Model
{
    /// <summary>
    /// One tblAttendanceLog row. DeviceId and EnrollNo are int columns, read as text.
    /// </summary>
    public class AttendanceLog
    {
        public string DeviceId { get; set; }
        public string EnrollNo { get; set; }
        public DateTime EnrollTime { get; set; }
        public DateTime EnrollDate { get; set; }
        public int VerifyMode { get; set; }
        public int InoutMode { get; set; }
        public string Remarks { get; set; }
    }
}
