using System;

/// <summary>
/// Enum for Iterating Data Base Machines Array 
/// </summary>
public enum enumMachinePrivilege : int
{
    /// <summary>
    /// Iterate Connected Machine only
    /// </summary>
    MP_NONE,
    /// <summary>
    /// Iterate All Machines
    /// </summary>
    MP_ALL
}
/// <summary>
/// MachineProtocolType
/// </summary>
public enum enumProtocolType : int
{
    /// <summary>
    /// TCP/IP
    /// </summary>
    PROTOCOL_TCPIP,
    /// <summary>
    /// UDP
    /// </summary>
    PROTOCOL_UDP,
    /// <summary>
    /// for Module
    /// </summary>
    PROTOCOL_GPRS
}
