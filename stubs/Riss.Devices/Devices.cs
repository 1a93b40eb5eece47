// Stand-in for the Riss.Devices terminal SDK, with only the members frmCyreTiaDevice uses. Nothing
// creates that form, so this terminal kind is not simulated: a connection never opens and every
// property call fails. The two helpers do their plain work.
using System;
using System.Collections.Generic;

namespace Riss.Devices
{
    public enum ConnectionModel { TCP_IP }

    public enum CommunicationType { Network }

    public enum DeviceProperty { AttRecords, EnRegMode, PowerMngr, Enrolls }

    public enum UserProperty { Enroll, UserInfo, UserEnroll }

    public enum UserEnrollCommand { AllEnroll }

    public class Device
    {
        public int DN { get; set; }
        public string Model { get; set; }
        public string Password { get; set; }
        public int ConnectionModel { get; set; }
        public string IpAddress { get; set; }
        public int IpPort { get; set; }
        public CommunicationType CommunicationType { get; set; }
    }

    public class Record
    {
        public ulong DIN { get; set; }
        public DateTime Clock { get; set; }
        public int Verify { get; set; }
        public int Action { get; set; }
    }

    public class Enroll
    {
        public ulong DIN { get; set; }
        public int EnrollType { get; set; }
        public byte[] Fingerprint { get; set; }
        public string Password { get; set; }
    }

    public class User
    {
        public ulong DIN { get; set; }
        public string UserName { get; set; }
        public int Privilege { get; set; }
        public bool Enable { get; set; }
        public List<Enroll> Enrolls { get; } = new List<Enroll>();
    }

    public class DeviceConnection
    {
        public static DeviceConnection CreateConnection(ref Device device)
        {
            return new DeviceConnection();
        }

        // Above 0 when open; this stand-in has no terminal to open.
        public int Open()
        {
            return -1;
        }

        public void Close()
        {
        }

        public bool GetProperty(DeviceProperty property, object extraProperty, ref Device device, ref object extraData)
        {
            return false;
        }

        public bool GetProperty(UserProperty property, object extraProperty, ref User user, ref object extraData)
        {
            return false;
        }

        public bool SetProperty(DeviceProperty property, object extraProperty, Device device, object extraData)
        {
            return false;
        }

        public bool SetProperty(UserProperty property, object extraProperty, User user, object extraData)
        {
            return false;
        }
    }

    public static class Zd2911Utils
    {
        // 1 when the bit at `index` of `value` is set, else 0.
        public static int BitCheck(int value, int index)
        {
            return (value >> index) & 1;
        }
    }

    public static class ConvertObject
    {
        public static string ConvertByteToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
