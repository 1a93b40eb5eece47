namespace Attendance
{
    /// <summary>
    /// What an expiry-reminder pass sends (SMS or e-mail) and whether it runs on its own, with no
    /// prompts.
    /// </summary>
    public class sms_email_type
    {
        public message_type Message_type { get; set; }
        public bool is_Auto_Message { get; set; }
    }
}
