/*
 * Sets the offsets and sizes of the V4 configuration file image on top of the V3 constants: the
 * file header fields, then a basic and an advanced layout. In each layout, a run of 0x22-byte
 * section headers starts at 0x38, right after the 0x38-byte file header, and the data blocks
 * follow the last header. Each index is the previous one plus the previous block's size, so the
 * assignments must stay in this order, and inserting a section shifts every later offset.
 */
namespace EthetNet
{
    public class EtherNetConfConstantsV4 : EtherNetConfConstantsV3
    {
        public EtherNetConfConstantsV4()
        {
            // The file header covers 0..0x37. FileHeader_DataSize and the first section header
            // index are both 0x38, so they meet with no gap.
            FileHader_HeaderIndex = 0x0000;
            FileHeader_DataSize = 0x038;
            FileHeader_DataIndex = 0x0000;
            FileHeader_Version = 0x0012;
            FileHeader_Length = 0x0988;
            // 0x12 = 18, the number of section headers in the basic chain below.
            FileHeader_NumberOfSection = 0x0012;

            ProtocolOption_Basic_HeaderIndex = 0x038;
            // Sums are computed as int and cast back to ushort. ProtocolOption at 0x38 (56) puts
            // SwitchControl at 0x5A (90), and each later header is 34 bytes further on.
            SwitchControl_Basic_HeaderIndex = (ushort)(ProtocolOption_Basic_HeaderIndex + 0x022);
            MasterIP_Basic_HeaderIndex = (ushort)(SwitchControl_Basic_HeaderIndex + 0x022);
            StormProtection_Basic_HeaderIndex = (ushort)(MasterIP_Basic_HeaderIndex + 0x22);
            DNS_Basic_HeaderIndex = (ushort)(StormProtection_Basic_HeaderIndex + 0x022);
            SNTP_Basic_HeaderIndex = (ushort)(DNS_Basic_HeaderIndex + 0x22);
            InternetProtocol_Basic_HeaderIndex = (ushort)(SNTP_Basic_HeaderIndex + 0x22);
            DeviceControl_Basic_HeaderIndex = (ushort)(InternetProtocol_Basic_HeaderIndex + 0x022);
            DeviceName_Basic_HeaderIndex = (ushort)(DeviceControl_Basic_HeaderIndex + 0x022);
            IPAM_Basic_HeaderIndex = (ushort)(DeviceName_Basic_HeaderIndex + 0x022);
            TCPUDP_Basic_HeaderIndex = (ushort)(IPAM_Basic_HeaderIndex + 0x022);
            FDR_Basic_HeaderIndex = (ushort)(TCPUDP_Basic_HeaderIndex + 0x022);
            SNMP_Basic_HeaderIndex = (ushort)(FDR_Basic_HeaderIndex + 0x022);
            HoldupTime_Basic_HeaderIndex = (ushort)(SNMP_Basic_HeaderIndex + 0x022);
            IPWhiteList_Basic_HeaderIndex = (ushort)(HoldupTime_Basic_HeaderIndex + 0x022);
            IoScanParam_Basic_HeaderIndex = (ushort)(IPWhiteList_Basic_HeaderIndex + 0x022);
            ACL_Basic_HeaderIndex = (ushort)(IoScanParam_Basic_HeaderIndex + 0x022);
            // The eighteenth header: 0x38 + 17 * 0x22 = 0x27A (634).
            Security_Basic_HeaderIndex = (ushort)(ACL_Basic_HeaderIndex + 0x022);

            // Data starts after the last header: 0x27A + 0x22 = 0x29C (668).
            ProtocolOption_Basic_DataIndex = (ushort)(Security_Basic_HeaderIndex + 0x022);
            // ProtocolOption data is 2 bytes, so SwitchControl data lands at 0x29E.
            SwitchControl_Basic_DataIndex = (ushort)(ProtocolOption_Basic_DataIndex + 0X2);
            // Each step is the size of the preceding block. SwitchControl is 12 (0xC), TCPUDP 34
            // (0x22), FDR 132 (0x84), IoScanParam and ACL 130 (0x82), matching the buffers of
            // BasicSwitchControl, TCPUDP, BasicFDRV2 and ACL.
            MasterIP_Basic_DataIndex = (ushort)(SwitchControl_Basic_DataIndex + 0xC);
            StormProtection_Basic_DataIndex = (ushort)(MasterIP_Basic_DataIndex + 0x14);
            DNS_Basic_DataIndex = (ushort)(StormProtection_Basic_DataIndex + 0x2);
            SNTP_Basic_DataIndex = (ushort)(DNS_Basic_DataIndex + 0x52);
            InternetProtocol_Basic_DataIndex = (ushort)(SNTP_Basic_DataIndex + 0x90);
            DeviceControl_Basic_DataIndex = (ushort)(InternetProtocol_Basic_DataIndex + 0xB6);
            DeviceName_Basic_DataIndex = (ushort)(DeviceControl_Basic_DataIndex + 0X2);
            IPAM_Basic_DataIndex = (ushort)(DeviceName_Basic_DataIndex + 0X40);
            TCPUDP_Basic_DataIndex = (ushort)(IPAM_Basic_DataIndex + 0x42);
            FDR_Basic_DataIndex = (ushort)(TCPUDP_Basic_DataIndex + 0x22);
            SNMP_Basic_DataIndex = (ushort)(FDR_Basic_DataIndex + 0x84);
            HoldupTime_Basic_DataIndex = (ushort)(SNMP_Basic_DataIndex + 0x146);
            IPWhiteList_Basic_DataIndex = (ushort)(HoldupTime_Basic_DataIndex + 0x2);
            IoScanParam_Basic_DataIndex = (ushort)(IPWhiteList_Basic_DataIndex + 0x1A6);
            ACL_Basic_DataIndex = (ushort)(IoScanParam_Basic_DataIndex + 0X82);
            // Tracing the chain gives 0x974 (2420), 20 bytes short of FileHeader_Length 0x988
            // (2440).
            Security_Basic_DataIndex = (ushort)(ACL_Basic_DataIndex + 0X82);


            // The advanced chain restarts at the same 0x38, so the two layouts overlap and
            // describe alternative images. Its 24 headers end with Security at 0x38 + 23 * 0x22 =
            // 0x346 (838).
            ProtocolOption_Advanced_HeaderIndex = 0x038;
            SwitchControl_Advanced_HeaderIndex = (ushort)(ProtocolOption_Advanced_HeaderIndex + 0x022);
            MasterIP_Advanced_HeaderIndex = (ushort)(SwitchControl_Advanced_HeaderIndex + 0x022);
            RSTP_Advanced_HeaderIndex = (ushort)(MasterIP_Advanced_HeaderIndex + 0x22);
            StormProtection_Advanced_HeaderIndex = (ushort)(RSTP_Advanced_HeaderIndex + 0x022);
            EIPQos_Advanced_HeaderIndex = (ushort)(StormProtection_Advanced_HeaderIndex + 0x022);
            DNS_Advanced_HeaderIndex = (ushort)(EIPQos_Advanced_HeaderIndex + 0x22);
            SNTP_Advanced_HeaderIndex = (ushort)(DNS_Advanced_HeaderIndex + 0x22);
            InternetProtocol_Advanced_HeaderIndex = (ushort)(SNTP_Advanced_HeaderIndex + 0x022);
            DeviceControl_Advanced_HeaderIndex = (ushort)(InternetProtocol_Advanced_HeaderIndex + 0x022);
            DeviceName_Advanced_HeaderIndex = (ushort)(DeviceControl_Advanced_HeaderIndex + 0x022);
            IPAM_Advanced_HeaderIndex = (ushort)(DeviceName_Advanced_HeaderIndex + 0x022);
            LLDP_Advanced_HeaderIndex = (ushort)(IPAM_Advanced_HeaderIndex + 0x22);
            TCPUDP_Advanced_HeaderIndex = (ushort)(LLDP_Advanced_HeaderIndex + 0x022);
            FDR_Advanced_HeaderIndex = (ushort)(TCPUDP_Advanced_HeaderIndex + 0x022);
            SNMP_Advanced_HeaderIndex = (ushort)(FDR_Advanced_HeaderIndex + 0x022);
            HoldupTime_Advanced_HeaderIndex = (ushort)(SNMP_Advanced_HeaderIndex + 0x022);
            IPWhiteList_Advanced_HeaderIndex = (ushort)(HoldupTime_Advanced_HeaderIndex + 0x022);
            Assembly104105_Advanced_HeaderIndex = (ushort)(IPWhiteList_Advanced_HeaderIndex + 0x022);
            Assembly100101_Advanced_HeaderIndex = (ushort)(Assembly104105_Advanced_HeaderIndex + 0x022);
            IoScanParam_Advanced_HeaderIndex = (ushort)(Assembly100101_Advanced_HeaderIndex + 0x022);
            ACL_Advanced_HeaderIndex = (ushort)(IoScanParam_Advanced_HeaderIndex + 0x022);
            Assembly106107_Advanced_HeaderIndex = (ushort)(ACL_Advanced_HeaderIndex + 0x022);
            Security_Advanced_HeaderIndex = (ushort)(Assembly106107_Advanced_HeaderIndex + 0x022);


            // Advanced data starts at 0x346 + 0x22 = 0x368 (872).
            ProtocolOption_Advanced_DataIndex = (ushort)(Security_Advanced_HeaderIndex + 0x022);
            SwitchControl_Advanced_DataIndex = (ushort)(ProtocolOption_Advanced_DataIndex + 0X2);
            // SwitchControl data is 14 bytes (0xE) here, 2 more than in the basic layout.
            MasterIP_Advanced_DataIndex = (ushort)(SwitchControl_Advanced_DataIndex + 0xE);
            RSTP_Advanced_DataIndex = (ushort)(MasterIP_Advanced_DataIndex + 0x14);
            StormProtection_Advanced_DataIndex = (ushort)(RSTP_Advanced_DataIndex + 0x1E);
            EIPQos_Advanced_DataIndex = (ushort)(StormProtection_Advanced_DataIndex + 0x2);
            DNS_Advanced_DataIndex = (ushort)(EIPQos_Advanced_DataIndex + 0x18);
            SNTP_Advanced_DataIndex = (ushort)(DNS_Advanced_DataIndex + 0x52);
            InternetProtocol_Advanced_DataIndex = (ushort)(SNTP_Advanced_DataIndex + 0x90);
            DeviceControl_Advanced_DataIndex = (ushort)(InternetProtocol_Advanced_DataIndex + 0xB6);
            DeviceName_Advanced_DataIndex = (ushort)(DeviceControl_Advanced_DataIndex + 0X2);
            IPAM_Advanced_DataIndex = (ushort)(DeviceName_Advanced_DataIndex + 0X40);
            LLDP_Advanced_DataIndex = (ushort)(IPAM_Advanced_DataIndex + 0X42);
            TCPUDP_Advanced_DataIndex = (ushort)(LLDP_Advanced_DataIndex + 0x18);
            FDR_Advanced_DataIndex = (ushort)(TCPUDP_Advanced_DataIndex + 0x22);
            SNMP_Advanced_DataIndex = (ushort)(FDR_Advanced_DataIndex + 0x84);
            HoldupTime_Advanced_DataIndex = (ushort)(SNMP_Advanced_DataIndex + 0x146);
            IPWhiteList_Advanced_DataIndex = (ushort)(HoldupTime_Advanced_DataIndex + 0x2);
            Assembly104105_Advanced_DataIndex = (ushort)(IPWhiteList_Advanced_DataIndex + 0x1A6);
            Assembly100101_Advanced_DataIndex = (ushort)(Assembly104105_Advanced_DataIndex + 0x60);
            IoScanParam_Advanced_DataIndex = (ushort)(Assembly100101_Advanced_DataIndex + 0X82);
            ACL_Advanced_DataIndex = (ushort)(IoScanParam_Advanced_DataIndex + 0X82);
            // The advanced ACL block is 0x82 (130) bytes, the size AdvancedACL allocates.
            Assembly106107_Advanced_DataIndex = (ushort)(ACL_Advanced_DataIndex + 0X82);
            Security_Advanced_DataIndex = (ushort)(Assembly106107_Advanced_DataIndex + 0x60);
        }
    }
}
