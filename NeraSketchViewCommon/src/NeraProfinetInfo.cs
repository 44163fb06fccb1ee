using System;

namespace NeraSketchViewCommon
{
    /// <summary>
    /// NeraProfinetInfo - Common info written from UI,
    ///                   common info read from Model
    /// </summary>
    public class NeraProfinetInfo
    {
        /// <summary>
        /// Message key that asks for the Profinet option board data.
        /// </summary>
        public const string GetNeraProfinetObInfo = "GetNeraProfinetObInfo";
        /// <summary>
        /// These address keys name whole addresses. The per-byte codes are in
        /// ProfinetIPAddressCodes.
        /// </summary>
        public const string IpCardAddress = "IPCardAddress";
        public const string IpMaskAddress = "IPMaskAddress";
        public const string IpGateWayAddress = "IPGateWayAddress";
        public const string MacAddress = "MACAddress";

        /* Profinet Codes for PAo General Configuration Tab*/
        public const string DEVICE_NAME_ID = "PAN";// Device Name of module with the network
        /// <summary>
        /// Short device parameter codes. They must match the codes the drive uses exactly.
        /// </summary>
        public const string IparTime = "IPAT";// IParameter Load Time ? When IParameter load is done 
        public const string EnableWebService = "EWE";// Enable Web Service
        public const string EnableIparService = "IPAV";// Enable iParameter
        public const string EnableAutoSaveService = "IPAS";// Enable Auto Save
        public const string EnableLocalOrServiceConfig = "ICFG";// Enable Local or Service Configuration

        /* PAo iParameter Management Tab */
        public const string EnableIparFaultMngMent = "IPAF";// Enable iParameter's Fault Management

        /* Profinet Codes for PAo Options */
        public const string IpMode = "IPM";// IP Mode 0 : To configure 0, static IP address 1, DHCP,2 DCP
        /// <summary>
        /// The status is a code whose meaning comes from the device, not a text for display.
        /// </summary>
        public const string IparStatus = "IPAE";// IParameter status. iParameter is up to date , other values are
        // iParameter management added, deactivated , importing, corrupted, importing error, exporting, writing error, reading error, updating

        public const string IparErrCode = "IPAD";// iParameter error code
        public const string PpoProfile = "PRFL";// Ppo Profile
        public const string EthernetErrCode = "ERR";

        // MAC address
        public const string MacAddress1 = "MAC1";
        /// <summary>
        /// The MAC address is split over three parameter codes.
        /// </summary>
        public const string MacAddress2 = "MAC2";
        public const string MacAddress3 = "MAC3";

        /// <summary>
        /// Each IPv4 address is stored as four parameters, one per octet, in order 1 to 4.
        /// </summary>
        public class ProfinetIPAddressCodes
        {
            public const string IPCardAddress1 = "IPC1";
            public const string IPCardAddress2 = "IPC2";
            public const string IPCardAddress3 = "IPC3";
            public const string IPCardAddress4 = "IPC4";
            public const string IPMaskAddress1 = "IPM1";
            public const string IPMaskAddress2 = "IPM2";
            public const string IPMaskAddress3 = "IPM3";
            public const string IPMaskAddress4 = "IPM4";
            public const string IPGateWayAddress1 = "IPG1";
            public const string IPGateWayAddress2 = "IPG2";
            public const string IPGateWayAddress3 = "IPG3";
            public const string IPGateWayAddress4 = "IPG4";
        }

        /// <summary>
        /// Holds the state of one panel field. modifiedCount counts edits, and currentValue keeps
        /// the device value for comparison.
        /// </summary>
        [Serializable]
        public class ProfinetOBPanelData
        {
            public string uiControl;
            public object uiValue;
            public bool modifiedValue;
            public bool isDirectMode;
            public int modifiedCount;
            public string currentValue; 
        }
    }
}
