namespace Attendance
{
    /// <summary>
    /// What an expiry-reminder pass (FrmMain.smsAutoSend) sends, SMS or e-mail, and whether it runs
    /// on its own at the start (no prompts, nothing sent twice a day) or from the menu.
    /// </summary>
    public class sms_email_type
    {
        public message_type Message_type { get; set; }
        public bool is_Auto_Message { get; set; }
    }
}
