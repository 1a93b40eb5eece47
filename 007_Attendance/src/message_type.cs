/*
 * Lists four message kinds: SMS and email, each plain or custom.
 */
namespace Attendance
{
    public enum message_type
    {
        sms,
        email,
        sms_custom,
        email_custom
    }
}
