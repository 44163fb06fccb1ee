/*
 * Holds string keys for network diagnostic values: IP address, subnet mask, gateway, MAC address,
 * Ethernet frame counters, open client connections and Modbus message counters.
 */
namespace CalbeNor.Diagnostic {
	public class DiagCmn {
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
	}
}
