/*
 * Holds the names of the network diagnostic parameters in the "DiagBasicNetworkData" configuration
 * and the byte offsets of their values in the diagnostics response. DiagnosticService uses the
 * same names and offsets, written as literals.
 */
namespace NERADeviceServicesV1.DiagnosticService
{
    public class DiagCmn
    {
        #region [Parameter names]

        /// <summary>
        /// Each name must match a parameter in that configuration, because an update to an unknown
        /// name is silently skipped.
        /// </summary>
        public const string Ipaddress = "DiagIpAddress";
        public const string Subnetmask = "DiagSubnet";
        public const string Gateway = "DiagGateway";
        public const string Macaddress = "DiagMacAddress";
        public const string EtherRecOk = "DiagEtherRecOk";
        public const string EtherTransOk = "DiagEtherTransOk";
        public const string OpenClientCon = "OpenClientCon";
        public const string MbErrMsgSent = "MbErrMsgSent";
        public const string MbMsgSent = "MbMsgSent";
        public const string MbMsgReceived = "MbMsgReceived";
        #endregion

        #region [Positions in response]

        /// <summary>
        /// Offsets count from the start of the data that follows the 7-byte response header skipped
        /// by DiagnosticService.
        /// </summary>
        public const ushort IpAddPos = 10;
        public const ushort SubnetMaskPos = 14;
        public const ushort GatewayPos = 18;
        public const ushort MacAddPos = 22;
        public const ushort EtherFramesRecOkPos = 34;
        public const ushort EtherFramesTransOkPos = 38;
        public const ushort MbOpenClientConPos = 42;
        public const ushort MbErrrorMsgSentPs = 44;
        public const ushort MbMsgSentPos = 48;
        public const ushort MbMsgRecPos = 52;
        public const ushort IpModePos = 77;
        #endregion
    }
}
