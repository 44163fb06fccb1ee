/*
 * Computes the byte offset of each section header and data block in the configuration layout, once
 * for the Basic section set and once for the Advanced set. Headers are packed first, 34 bytes
 * apart, and data blocks follow in the same section order. Each offset is the previous one plus
 * that section's size, so the assignments must keep this order. Inserting, removing or resizing a
 * section shifts everything after it. The Basic* section classes read their HeaderIndex and
 * DataIndex from these properties.
 */
namespace EthetNet
{
    public class EtherNetConfConstantsV2 : EtherNetConfConstants
    {
        public EtherNetConfConstantsV2()
        {
            ProtocolOption_Basic_HeaderIndex = 0;
            // The casts are needed because ushort plus int yields int; the 17 Basic headers run
            // SwitchControl 34, MasterIP 68, up to ACL at 544.
            SwitchControl_Basic_HeaderIndex = (ushort)(ProtocolOption_Basic_HeaderIndex + 34);
            MasterIP_Basic_HeaderIndex = (ushort)(SwitchControl_Basic_HeaderIndex + 34);
            StormProtection_Basic_HeaderIndex = (ushort)(MasterIP_Basic_HeaderIndex + 34);
            DNS_Basic_HeaderIndex = (ushort)(StormProtection_Basic_HeaderIndex + 34);
            SNTP_Basic_HeaderIndex = (ushort)(DNS_Basic_HeaderIndex + 34);
            InternetProtocol_Basic_HeaderIndex = (ushort)(SNTP_Basic_HeaderIndex + 34);
            DeviceControl_Basic_HeaderIndex = (ushort)(InternetProtocol_Basic_HeaderIndex + 34);
            DeviceName_Basic_HeaderIndex = (ushort)(DeviceControl_Basic_HeaderIndex + 34);
            IPAM_Basic_HeaderIndex = (ushort)(DeviceName_Basic_HeaderIndex + 34);
            TCPUDP_Basic_HeaderIndex = (ushort)(IPAM_Basic_HeaderIndex + 34);
            FDR_Basic_HeaderIndex = (ushort)(TCPUDP_Basic_HeaderIndex + 34);
            SNMP_Basic_HeaderIndex = (ushort)(FDR_Basic_HeaderIndex + 34);
            HoldupTime_Basic_HeaderIndex = (ushort)(SNMP_Basic_HeaderIndex + 34);
            IPWhiteList_Basic_HeaderIndex = (ushort)(HoldupTime_Basic_HeaderIndex + 34);
            IoScanParam_Basic_HeaderIndex = (ushort)(IPWhiteList_Basic_HeaderIndex + 34);
            ACL_Basic_HeaderIndex = (ushort)(IoScanParam_Basic_HeaderIndex + 34);
            // The first data block follows the last header: 544 + 34 = 578.
            ProtocolOption_Basic_DataIndex = (ushort)(ACL_Basic_HeaderIndex + 34);
            // From here each step is the previous section's data size, e.g. ProtocolOption's 2
            // bytes put SwitchControl data at 580.
            SwitchControl_Basic_DataIndex = (ushort)(ProtocolOption_Basic_DataIndex + 2);
            // SwitchControl takes 12 bytes here against 14 in the Advanced set; MasterIP data
            // lands at 592.
            MasterIP_Basic_DataIndex = (ushort)(SwitchControl_Basic_DataIndex + 12);
            StormProtection_Basic_DataIndex = (ushort)(MasterIP_Basic_DataIndex + 20);
            DNS_Basic_DataIndex = (ushort)(StormProtection_Basic_DataIndex + 2);
            SNTP_Basic_DataIndex = (ushort)(DNS_Basic_DataIndex + 82);
            InternetProtocol_Basic_DataIndex = (ushort)(SNTP_Basic_DataIndex + 144);
            DeviceControl_Basic_DataIndex = (ushort)(InternetProtocol_Basic_DataIndex + 182);
            DeviceName_Basic_DataIndex = (ushort)(DeviceControl_Basic_DataIndex + 2);
            IPAM_Basic_DataIndex = (ushort)(DeviceName_Basic_DataIndex + 64);
            TCPUDP_Basic_DataIndex = (ushort)(IPAM_Basic_DataIndex + 66);
            FDR_Basic_DataIndex = (ushort)(TCPUDP_Basic_DataIndex + 34);
            SNMP_Basic_DataIndex = (ushort)(FDR_Basic_DataIndex + 132);
            HoldupTime_Basic_DataIndex = (ushort)(SNMP_Basic_DataIndex + 326);
            IPWhiteList_Basic_DataIndex = (ushort)(HoldupTime_Basic_DataIndex + 2);
            IoScanParam_Basic_DataIndex = (ushort)(IPWhiteList_Basic_DataIndex + 422);
            // ACL data starts at 2200, and BasicACL's 130 bytes end the Basic data at 2330; the
            // largest value in this class, 3026, stays well inside ushort, so no cast wraps.
            ACL_Basic_DataIndex = (ushort)(IoScanParam_Basic_DataIndex + 130);
            #region PPG Advanced

            // Advanced headers start at 56, not after the Basic data, so the two offset sets
            // overlap numerically rather than being packed one after the other.
            ProtocolOption_Advanced_HeaderIndex = 56;
            SwitchControl_Advanced_HeaderIndex = (ushort)(ProtocolOption_Advanced_HeaderIndex + 34);
            MasterIP_Advanced_HeaderIndex = (ushort)(SwitchControl_Advanced_HeaderIndex + 34);
            // RSTP, EIPQos, LLDP, the three Assembly sections and Security appear only in the
            // Advanced set, giving 24 headers.
            RSTP_Advanced_HeaderIndex = (ushort)(MasterIP_Advanced_HeaderIndex + 34);
            StormProtection_Advanced_HeaderIndex = (ushort)(RSTP_Advanced_HeaderIndex + 34);
            EIPQos_Advanced_HeaderIndex = (ushort)(StormProtection_Advanced_HeaderIndex + 34);
            DNS_Advanced_HeaderIndex = (ushort)(EIPQos_Advanced_HeaderIndex + 34);
            SNTP_Advanced_HeaderIndex = (ushort)(DNS_Advanced_HeaderIndex + 34);
            InternetProtocol_Advanced_HeaderIndex = (ushort)(SNTP_Advanced_HeaderIndex + 34);
            DeviceControl_Advanced_HeaderIndex = (ushort)(InternetProtocol_Advanced_HeaderIndex + 34);
            DeviceName_Advanced_HeaderIndex = (ushort)(DeviceControl_Advanced_HeaderIndex + 34);
            IPAM_Advanced_HeaderIndex = (ushort)(DeviceName_Advanced_HeaderIndex + 34);
            LLDP_Advanced_HeaderIndex = (ushort)(IPAM_Advanced_HeaderIndex + 34);
            TCPUDP_Advanced_HeaderIndex = (ushort)(LLDP_Advanced_HeaderIndex + 34);
            FDR_Advanced_HeaderIndex = (ushort)(TCPUDP_Advanced_HeaderIndex + 34);
            SNMP_Advanced_HeaderIndex = (ushort)(FDR_Advanced_HeaderIndex + 34);
            HoldupTime_Advanced_HeaderIndex = (ushort)(SNMP_Advanced_HeaderIndex + 34);
            IPWhiteList_Advanced_HeaderIndex = (ushort)(HoldupTime_Advanced_HeaderIndex + 34);
            Assembly104105_Advanced_HeaderIndex = (ushort)(IPWhiteList_Advanced_HeaderIndex + 34);
            Assembly100101_Advanced_HeaderIndex = (ushort)(Assembly104105_Advanced_HeaderIndex + 34);
            IoScanParam_Advanced_HeaderIndex = (ushort)(Assembly100101_Advanced_HeaderIndex + 34);
            ACL_Advanced_HeaderIndex = (ushort)(IoScanParam_Advanced_HeaderIndex + 34);
            Assembly106107_Advanced_HeaderIndex = (ushort)(ACL_Advanced_HeaderIndex + 34);
            // Last of the 24 headers: 56 + 23 × 34 = 838.
            Security_Advanced_HeaderIndex = (ushort)(Assembly106107_Advanced_HeaderIndex + 34);

            // Advanced data begins right after the headers, at 838 + 34 = 872.
            ProtocolOption_Advanced_DataIndex = (ushort)(Security_Advanced_HeaderIndex + 34);
            SwitchControl_Advanced_DataIndex = (ushort)(ProtocolOption_Advanced_DataIndex + 2);
            MasterIP_Advanced_DataIndex = (ushort)(SwitchControl_Advanced_DataIndex + 14);
            RSTP_Advanced_DataIndex = (ushort)(MasterIP_Advanced_DataIndex + 20);
            StormProtection_Advanced_DataIndex = (ushort)(RSTP_Advanced_DataIndex + 30);
            EIPQos_Advanced_DataIndex = (ushort)(StormProtection_Advanced_DataIndex + 2);
            // From DNS onward, the sections shared with the Basic set keep their Basic data sizes;
            // DNS data starts at 964.
            DNS_Advanced_DataIndex = (ushort)(EIPQos_Advanced_DataIndex + 24);
            SNTP_Advanced_DataIndex = (ushort)(DNS_Advanced_DataIndex + 82);
            InternetProtocol_Advanced_DataIndex = (ushort)(SNTP_Advanced_DataIndex + 144);
            DeviceControl_Advanced_DataIndex = (ushort)(InternetProtocol_Advanced_DataIndex + 182);
            DeviceName_Advanced_DataIndex = (ushort)(DeviceControl_Advanced_DataIndex + 2);
            IPAM_Advanced_DataIndex = (ushort)(DeviceName_Advanced_DataIndex + 64);
            LLDP_Advanced_DataIndex = (ushort)(IPAM_Advanced_DataIndex + 66);
            TCPUDP_Advanced_DataIndex = (ushort)(LLDP_Advanced_DataIndex + 24);
            FDR_Advanced_DataIndex = (ushort)(TCPUDP_Advanced_DataIndex + 34);
            SNMP_Advanced_DataIndex = (ushort)(FDR_Advanced_DataIndex + 132);
            HoldupTime_Advanced_DataIndex = (ushort)(SNMP_Advanced_DataIndex + 326);
            IPWhiteList_Advanced_DataIndex = (ushort)(HoldupTime_Advanced_DataIndex + 2);
            Assembly104105_Advanced_DataIndex = (ushort)(IPWhiteList_Advanced_DataIndex + 422);
            // Assembly104105 data is 96 bytes: 2444 + 96 = 2540.
            Assembly100101_Advanced_DataIndex = (ushort)(Assembly104105_Advanced_DataIndex + 96);
            IoScanParam_Advanced_DataIndex = (ushort)(Assembly100101_Advanced_DataIndex + 130);
            ACL_Advanced_DataIndex = (ushort)(IoScanParam_Advanced_DataIndex + 130);
            Assembly106107_Advanced_DataIndex = (ushort)(ACL_Advanced_DataIndex + 130);
            Security_Advanced_DataIndex = (ushort)(Assembly106107_Advanced_DataIndex + 96);

            #endregion
        }
    }
}
