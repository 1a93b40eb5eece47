/*
 * Declares structs and enums laid out for exchange with native device code: fixed-length arrays
 * marshal inline, and enum values are the numeric codes passed across.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Each array marshals as 24 bytes inline, 72 bytes in all; a shorter managed array fails to
/// marshal, so allocate exactly SizeConst elements.
/// </summary>
internal struct BELLINFO
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] mValid;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] mHour;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
    public byte[] mMinute;
}

internal struct GROUPMATCHINFO
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
    public short[] GroupMatch;
}

internal struct GROUPPASSINFO
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] GroupPassID;
}

/// <summary>
/// Seven 4-byte PASSTIME entries marshal inline, 28 bytes in all.
/// </summary>
internal struct PASSCTRLTIME
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public PASSTIME[] PassCtrlTime;
}

internal struct PASSTIME
{
    public byte StartHour;
    public byte StartMinute;
    public byte EndHour;
    public byte EndMinute;
}

internal struct TIME_SLOT
{
    public byte StartHour;
    public byte StartMinute;
    public byte EndHour;
    public byte EndMinute;
}

internal struct USERPASSINFO
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public byte[] UserPassID;
}

public enum enumBackupNumberType
{
    BACKUP_FP_0 = 0,
    BACKUP_FP_1 = 1,
    BACKUP_FP_2 = 2,
    BACKUP_FP_3 = 3,
    BACKUP_FP_4 = 4,
    BACKUP_FP_5 = 5,
    BACKUP_FP_6 = 6,
    BACKUP_FP_7 = 7,
    BACKUP_FP_8 = 8,
    BACKUP_FP_9 = 9,
    BACKUP_PSW = 10,
    BACKUP_CARD = 11,
    BACKUP_FACE = 12,
    /// <summary>
    /// Codes 13 to 19 have no name, so casting them gives unnamed values.
    /// </summary>
    BACKUP_VEIN_0 = 20,
}

public enum enumBaudrate
{
    /// <summary>
    /// Values are codes, not rates: (int)enumBaudrate.BPS_9600 is 3.
    /// </summary>
    BPS_9600 = 3,
    BPS_19200 = 4,
    BPS_38400 = 5,
    BPS_57600 = 6,
    BPS_115200 = 7,
}

public enum enumDoorStatus
{
    DOOR_CONROLRESET = 0,
    DOOR_OPEND = 1,
    DOOR_CLOSED = 2,
    DOOR_COMMNAD = 3,
}

public enum enumErrorCode
{
    /// <summary>
    /// Success is 1, 0 means unsupported, and failures are negative; -13 has no name.
    /// </summary>
    RUN_SUCCESS = 1,
    RUNERR_NOSUPPORT = 0,
    RUNERR_UNKNOWNERROR = -1,
    RUNERR_NO_OPEN_COMM = -2,
    RUNERR_WRITE_FAIL = -3,
    RUNERR_READ_FAIL = -4,
    RUNERR_INVALID_PARAM = -5,
    RUNERR_NON_CARRYOUT = -6,
    RUNERR_DATAARRAY_END = -7,
    RUNERR_DATAARRAY_NONE = -8,
    RUNERR_MEMORY = -9,
    RUNERR_MIS_PASSWORD = -10,
    RUNERR_MEMORYOVER = -11,
    RUNERR_DATADOUBLE = -12,
    RUNERR_MANAGEROVER = -14,
    RUNERR_FPDATAVERSION = -15,
}
