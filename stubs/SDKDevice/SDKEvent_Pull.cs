// Stands in for the device SDK's SDKDevice namespace: its event-code enum SDKEvent_Pull, the only
// type 010_Utils takes from it (MessageManagement lists each member's number and name). The real
// list of codes is not known here, so it holds a few codes of its own; no device is reached.
namespace SDKDevice
{
    public enum SDKEvent_Pull
    {
        Pull_VerifyFailed = 0,
        Pull_NormalOpen = 1,
        Pull_DoorAlarm = 4,
        Pull_RemoteOpen = 8,
    }
}
