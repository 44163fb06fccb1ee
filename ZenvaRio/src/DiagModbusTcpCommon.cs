/*
 * Defines fixed string keys for Modbus TCP and Ethernet diagnostic items, such as network
 * addresses and message and connection counts; each value is the constant's name with its first
 * letter lowercased.
 */
using System;

namespace ZenvaRio
{
    public class DiagModbusTcpCommon
    {
        /// <summary>
        /// These are const fields, so their values are compiled into any assembly that uses them,
        /// and changing one needs those assemblies rebuilt.
        /// </summary>
        public const String Ipaddress = "ipaddress";
        public const String Subnetmask = "subnetmask";
        public const String Gateway = "gateway";
        public const String Macaddress = "macaddress";
        public const String EtherRecOk = "etherRecOk";
        public const String EtherTransOk = "etherTransOk";
        public const String OpenClientCon = "openClientCon";
        public const String MbErrMsgSent = "mbErrMsgSent";
        public const String MbMsgSent = "mbMsgSent";
        public const String MbMsgReceived = "mbMsgReceived";                
    }    
}
