/*
 * Extends the V2 offsets with a 56-byte file header placed before the Basic sections and shifts
 * every Basic header and data offset up by 56. The base constructor runs first and fills all
 * values, then this constructor overwrites them, so both chains are recomputed here in full. The
 * Advanced chain repeats V2's numbers exactly. The header values match the Basic layout: 17
 * sections and a total length of 2386 bytes, where the ACL data block ends.
 */
namespace EthetNet
{
    public class EtherNetConfConstantsV3 : EtherNetConfConstantsV2
    {
        public ushort FileHader_HeaderIndex { get; protected set; }
        /// <summary>
        /// Byte size of the file header; the first Basic header starts right after it.
        /// </summary>
        public int FileHeader_DataSize { get; protected set; }
        public ushort FileHeader_DataIndex { get; protected set; }

        public ushort FileHeader_Version { get; protected set; }
        public ushort FileHeader_Length { get; protected set; }
        /// <summary>
        /// Holds 17, the number of Basic headers chained below; it is a literal and must be kept in
        /// step by hand.
        /// </summary>
        public ushort FileHeader_NumberOfSection { get; protected set; }

        public EtherNetConfConstantsV3()
        {
            FileHader_HeaderIndex = 0;
            FileHeader_DataSize = 56;
            FileHeader_DataIndex = 0;

            FileHeader_Version = 16;
            // 2386 = ACL_Basic_DataIndex 2256 plus the 130-byte ACL block; it is not computed, so
            // resizing or adding a Basic section requires editing it.
            FileHeader_Length = 2386;
            FileHeader_NumberOfSection = 17;
            // 56 equals FileHeader_DataSize, so the Basic headers follow the file header; the
            // literal is not tied to that property, so both must change together.
            ProtocolOption_Basic_HeaderIndex = 56;
            // Headers stay 34 bytes apart: SwitchControl at 90, MasterIP at 124, up to ACL at 600.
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
            // The first Basic data block is at 600 + 34 = 634, which is 56 above V2's 578.
            ProtocolOption_Basic_DataIndex = (ushort)(ACL_Basic_HeaderIndex + 34);
            SwitchControl_Basic_DataIndex = (ushort)(ProtocolOption_Basic_DataIndex + 2);
            // Data sizes are the same as in V2, so each Basic data offset is V2's plus 56; for
            // example, MasterIP data is at 648.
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
            // ACL data at 2200 + 56 = 2256.
            ACL_Basic_DataIndex = (ushort)(IoScanParam_Basic_DataIndex + 130);
            #region PPG Advanced

            // Advanced headers still start at 56, as in V2, so here they begin where the Basic
            // headers begin instead of after a shift for the file header.
            ProtocolOption_Advanced_HeaderIndex = 56;
            SwitchControl_Advanced_HeaderIndex = (ushort)(ProtocolOption_Advanced_HeaderIndex + 34);
            MasterIP_Advanced_HeaderIndex = (ushort)(SwitchControl_Advanced_HeaderIndex + 34);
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
            Security_Advanced_HeaderIndex = (ushort)(Assembly106107_Advanced_HeaderIndex + 34);

            // Advanced data still begins at 872, after 24 headers of 34 bytes.
            ProtocolOption_Advanced_DataIndex = (ushort)(Security_Advanced_HeaderIndex + 34);
            SwitchControl_Advanced_DataIndex = (ushort)(ProtocolOption_Advanced_DataIndex + 2);
            MasterIP_Advanced_DataIndex = (ushort)(SwitchControl_Advanced_DataIndex + 14);
            RSTP_Advanced_DataIndex = (ushort)(MasterIP_Advanced_DataIndex + 20);
            StormProtection_Advanced_DataIndex = (ushort)(RSTP_Advanced_DataIndex + 30);
            EIPQos_Advanced_DataIndex = (ushort)(StormProtection_Advanced_DataIndex + 2);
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
            Assembly100101_Advanced_DataIndex = (ushort)(Assembly104105_Advanced_DataIndex + 96);
            IoScanParam_Advanced_DataIndex = (ushort)(Assembly100101_Advanced_DataIndex + 130);
            ACL_Advanced_DataIndex = (ushort)(IoScanParam_Advanced_DataIndex + 130);
            Assembly106107_Advanced_DataIndex = (ushort)(ACL_Advanced_DataIndex + 130);
            // The final Advanced offset is 3026, the same as in V2; the file header's 17 sections
            // and 2386 bytes describe the Basic set, not this one.
            Security_Advanced_DataIndex = (ushort)(Assembly106107_Advanced_DataIndex + 96);

            #endregion
        }
    }
}
