/// <summary>
/// Builds the byte layout of a configuration frame for two variants, Basic and Advanced. Each
/// variant has a block of 34-byte section headers followed by the sections' data, packed back to
/// back. The constructor chains each offset from the one before it, so headers sit 34 bytes apart
/// and each data block starts where the previous one ends. The first data index equals the end of
/// the last header. The DataSize constants give each block's width, and sections use these offsets
/// with copies whose length is their Data buffer. The Basic layout has fewer sections than the
/// Advanced one and adds no RSTP, EIPQos, LLDP or assembly sections, so the same section lands at
/// different offsets in the two layouts.
/// </summary>
public class EtherNetConfConstants
{
    /// <summary>
    /// Header offsets are computed once in the constructor; the protected setters let a derived
    /// class shift them afterwards.
    /// </summary>
    public ushort ProtocolOption_Advanced_HeaderIndex { get; protected set; }
    public ushort SwitchControl_Advanced_HeaderIndex { get; protected set; }
    public ushort MasterIP_Advanced_HeaderIndex { get; protected set; }
    public ushort RSTP_Advanced_HeaderIndex { get; protected set; }
    public ushort StormProtection_Advanced_HeaderIndex { get; protected set; }
    public ushort EIPQos_Advanced_HeaderIndex { get; protected set; }
    public ushort DNS_Advanced_HeaderIndex { get; protected set; }
    public ushort SNTP_Advanced_HeaderIndex { get; protected set; }
    public ushort InternetProtocol_Advanced_HeaderIndex { get; protected set; }
    public ushort DeviceControl_Advanced_HeaderIndex { get; protected set; }
    public ushort DeviceName_Advanced_HeaderIndex { get; protected set; }
    public ushort IPAM_Advanced_HeaderIndex { get; protected set; }
    public ushort TCPUDP_Advanced_HeaderIndex { get; protected set; }
    public ushort FDR_Advanced_HeaderIndex { get; protected set; }
    public ushort SNMP_Advanced_HeaderIndex { get; protected set; }
    public ushort HoldupTime_Advanced_HeaderIndex { get; protected set; }
    public ushort IPWhiteList_Advanced_HeaderIndex { get; protected set; }
    public ushort Assembly104105_Advanced_HeaderIndex { get; protected set; }
    public ushort Assembly100101_Advanced_HeaderIndex { get; protected set; }
    public ushort IoScanParam_Advanced_HeaderIndex { get; protected set; }
    public ushort LLDP_Advanced_HeaderIndex { get; protected set; }
    public ushort ACL_Advanced_HeaderIndex { get; protected set; }
    public ushort Assembly106107_Advanced_HeaderIndex { get; protected set; }
    public ushort Security_Advanced_HeaderIndex { get; protected set; }

    /// <summary>
    /// Stride between consecutive headers in both layouts, and the HeaderSize that EtherNetSection
    /// uses.
    /// </summary>
    public const ushort HeaderSize = 34;
    public ushort ProtocolOption_Advanced_DataIndex { get; protected set; }
    /// <summary>
    /// Data sizes are compile-time widths; adding one to its block's start gives the next block's
    /// start.
    /// </summary>
    public const int ProtocolOption_Advanced_DataSize = 2;
    public ushort SwitchControl_Advanced_DataIndex { get; protected set; }
    public const int SwitchControl_Advanced_DataSize = 14;
    public ushort MasterIP_Advanced_DataIndex { get; protected set; }
    public const int MasterIP_Advanced_DataSize = 20;
    public ushort RSTP_Advanced_DataIndex { get; protected set; }
    public const int RSTP_Advanced_DataSize = 30;
    public ushort StormProtection_Advanced_DataIndex { get; protected set; }
    public const int StormProtection_Advanced_DataSize = 2;
    public ushort EIPQos_Advanced_DataIndex { get; protected set; }
    public const int EIPQos_Advanced_DataSize = 24;
    public ushort DNS_Advanced_DataIndex { get; protected set; }
    public const int DNS_Advanced_DataSize = 82;
    public ushort SNTP_Advanced_DataIndex { get; protected set; }
    public const int SNTP_Advanced_DataSize = 144;
    public ushort InternetProtocol_Advanced_DataIndex { get; protected set; }
    public const int InternetProtocol_Advanced_DataSize = 182;
    public ushort DeviceControl_Advanced_DataIndex { get; protected set; }
    public const int DeviceControl_Advanced_DataSize = 2;
    public ushort DeviceName_Advanced_DataIndex { get; protected set; }
    /// <summary>
    /// Equal to the 64-byte buffer DeviceName encodes and decodes.
    /// </summary>
    public const int DeviceName_Advanced_DataSize = 64;
    public ushort IPAM_Advanced_DataIndex { get; protected set; }
    public const int IPAM_Advanced_DataSize = 66;
    public ushort TCPUDP_Advanced_DataIndex { get; protected set; }
    public const int TCPUDP_Advanced_DataSize = 34;
    public ushort FDR_Advanced_DataIndex { get; protected set; }
    public const int FDR_Advanced_DataSize = 132;
    public ushort SNMP_Advanced_DataIndex { get; protected set; }
    public const int SNMP_Advanced_DataSize = 326;
    public ushort HoldupTime_Advanced_DataIndex { get; protected set; }
    public const int HoldupTime_Advanced_DataSize = 2;
    public ushort IPWhiteList_Advanced_DataIndex { get; protected set; }
    public const int IPWhiteList_Advanced_DataSize = 422;
    public ushort Assembly104105_Advanced_DataIndex { get; protected set; }
    public const int Assembly104105_Advanced_DataSize = 96;
    public ushort Assembly100101_Advanced_DataIndex { get; protected set; }
    public const int Assembly100101_Advanced_DataSize = 130;
    public ushort IoScanParam_Advanced_DataIndex { get; protected set; }
    public const int IoScanParam_Advanced_DataSize = 130;
    public ushort LLDP_Advanced_DataIndex { get; protected set; }
    public const int LLDP_Advanced_DataSize = 24;
    public ushort ACL_Advanced_DataIndex { get; protected set; }
    public const int ACL_Advanced_DataSize = 130;
    public ushort Assembly106107_Advanced_DataIndex { get; protected set; }
    public const int Assembly106107_Advanced_DataSize = 96;
    public ushort Security_Advanced_DataIndex { get; protected set; }
    public const int Security_Advanced_DataSize = 20;
    public ushort ProtocolOption_Basic_HeaderIndex { get; protected set; }
    public ushort SwitchControl_Basic_HeaderIndex { get; protected set; }
    public ushort MasterIP_Basic_HeaderIndex { get; protected set; }
    public ushort StormProtection_Basic_HeaderIndex { get; protected set; }
    public ushort DNS_Basic_HeaderIndex { get; protected set; }
    public ushort SNTP_Basic_HeaderIndex { get; protected set; }
    public ushort InternetProtocol_Basic_HeaderIndex { get; protected set; }
    public ushort DeviceControl_Basic_HeaderIndex { get; protected set; }
    public ushort DeviceName_Basic_HeaderIndex { get; protected set; }
    public ushort IPAM_Basic_HeaderIndex { get; protected set; }
    public ushort TCPUDP_Basic_HeaderIndex { get; protected set; }
    public ushort FDR_Basic_HeaderIndex { get; protected set; }
    public ushort SNMP_Basic_HeaderIndex { get; protected set; }
    public ushort HoldupTime_Basic_HeaderIndex { get; protected set; }
    public ushort IPWhiteList_Basic_HeaderIndex { get; protected set; }
    public ushort IoScanParam_Basic_HeaderIndex { get; protected set; }
    public ushort ACL_Basic_HeaderIndex { get; protected set; }
    public ushort Security_Basic_HeaderIndex { get; protected set; }

    public ushort ProtocolOption_Basic_DataIndex { get; protected set; }
    public const int ProtocolOption_Basic_DataSize = 2;
    public ushort SwitchControl_Basic_DataIndex { get; protected set; }
    public const int SwitchControl_Basic_DataSize = 12;
    public ushort SNMP_Basic_DataIndex { get; protected set; }
    public const int SNMP_Basic_DataSize = 326;
    public ushort MasterIP_Basic_DataIndex { get; protected set; }
    public const int MasterIP_Basic_DataSize = 20;
    public ushort StormProtection_Basic_DataIndex { get; protected set; }
    public const int StormProtection_Basic_DataSize = 2;
    public ushort DNS_Basic_DataIndex { get; protected set; }
    public const int DNS_Basic_DataSize = 82;
    public ushort SNTP_Basic_DataIndex { get; protected set; }
    public const int SNTP_Basic_DataSize = 144;
    public ushort InternetProtocol_Basic_DataIndex { get; protected set; }
    public const int InternetProtocol_Basic_DataSize = 182;
    public ushort DeviceControl_Basic_DataIndex { get; protected set; }
    public const int DeviceControl_Basic_DataSize = 2;
    public ushort DeviceName_Basic_DataIndex { get; protected set; }
    public const int DeviceName_Basic_DataSize = 64;
    public ushort IPAM_Basic_DataIndex { get; protected set; }
    public const int IPAM_Basic_DataSize = 66;
    public ushort TCPUDP_Basic_DataIndex { get; protected set; }
    public const int TCPUDP_Basic_DataSize = 34;
    public ushort FDR_Basic_DataIndex { get; protected set; }
    public const int FDR_Basic_DataSize = 132;
    public ushort HoldupTime_Basic_DataIndex { get; protected set; }
    public const int HoldupTime_Basic_DataSize = 2;
    public ushort IPWhiteList_Basic_DataIndex { get; protected set; }
    public const int IPWhiteList_Basic_DataSize = 422;
    public ushort IoScanParam_Basic_DataIndex { get; protected set; }
    public const int IoScanParam_Basic_DataSize = 130;
    public ushort ACL_Basic_DataIndex { get; protected set; }
    public const int ACL_Basic_DataSize = 130;
    public ushort Security_Basic_DataIndex { get; protected set; }
    public const int Security_Basic_DataSize = 20;

    /// <summary>
    /// Each assignment reads the property set on the line before it, so reordering lines would read
    /// a not-yet-set value of 0 and shift everything after it.
    /// </summary>
    public EtherNetConfConstants()
    {
        //Basic
        ProtocolOption_Basic_HeaderIndex = 0;
        // The cast is needed because adding ushort values yields int; the results here stay far
        // below 65535, so nothing wraps.
        SwitchControl_Basic_HeaderIndex = (ushort)(ProtocolOption_Basic_HeaderIndex + HeaderSize);
        MasterIP_Basic_HeaderIndex = (ushort)(SwitchControl_Basic_HeaderIndex + HeaderSize);
        StormProtection_Basic_HeaderIndex = (ushort)(MasterIP_Basic_HeaderIndex + HeaderSize);
        DNS_Basic_HeaderIndex = (ushort)(StormProtection_Basic_HeaderIndex + HeaderSize);
        SNTP_Basic_HeaderIndex = (ushort)(DNS_Basic_HeaderIndex + HeaderSize);
        InternetProtocol_Basic_HeaderIndex = (ushort)(SNTP_Basic_HeaderIndex + HeaderSize);
        DeviceControl_Basic_HeaderIndex = (ushort)(InternetProtocol_Basic_HeaderIndex + HeaderSize);
        // Worked through, the Basic headers run 0, 34, 68, and so on; DeviceName's header is the
        // ninth, at 8 × 34 = 272.
        DeviceName_Basic_HeaderIndex = (ushort)(DeviceControl_Basic_HeaderIndex + HeaderSize);
        IPAM_Basic_HeaderIndex = (ushort)(DeviceName_Basic_HeaderIndex + HeaderSize);
        TCPUDP_Basic_HeaderIndex = (ushort)(IPAM_Basic_HeaderIndex + HeaderSize);
        FDR_Basic_HeaderIndex = (ushort)(TCPUDP_Basic_HeaderIndex + HeaderSize);
        SNMP_Basic_HeaderIndex = (ushort)(FDR_Basic_HeaderIndex + HeaderSize);
        HoldupTime_Basic_HeaderIndex = (ushort)(SNMP_Basic_HeaderIndex + HeaderSize);
        IPWhiteList_Basic_HeaderIndex = (ushort)(HoldupTime_Basic_HeaderIndex + HeaderSize);
        // IoScanParam closes the Basic header block at 510, so that block spans 16 × 34 = 544
        // bytes.
        IoScanParam_Basic_HeaderIndex = (ushort)(IPWhiteList_Basic_HeaderIndex + HeaderSize);

        // The Basic data area starts right after the last header, at 510 + 34 = 544.
        ProtocolOption_Basic_DataIndex = (ushort)(IoScanParam_Basic_HeaderIndex + HeaderSize);
        // ProtocolOption has the same 2-byte size in both layouts, so SwitchControl's data starts
        // at 546.
        SwitchControl_Basic_DataIndex = (ushort)(ProtocolOption_Basic_DataIndex + ProtocolOption_Advanced_DataSize);
        // SwitchControl is 12 bytes wide in Basic but 14 in Advanced; here MasterIP starts at 546
        // + 12 = 558.
        MasterIP_Basic_DataIndex = (ushort)(SwitchControl_Basic_DataIndex + SwitchControl_Basic_DataSize);
        StormProtection_Basic_DataIndex = (ushort)(MasterIP_Basic_DataIndex + MasterIP_Basic_DataSize);
        DNS_Basic_DataIndex = (ushort)(StormProtection_Basic_DataIndex + StormProtection_Basic_DataSize);
        SNTP_Basic_DataIndex = (ushort)(DNS_Basic_DataIndex + DNS_Basic_DataSize);
        InternetProtocol_Basic_DataIndex = (ushort)(SNTP_Basic_DataIndex + SNTP_Basic_DataSize);
        DeviceControl_Basic_DataIndex = (ushort)(InternetProtocol_Basic_DataIndex + InternetProtocol_Basic_DataSize);
        // Tracing the sizes 20, 2, 82, 144, 182 and 2 from 558 gives DeviceControl 988 and
        // DeviceName 990.
        DeviceName_Basic_DataIndex = (ushort)(DeviceControl_Basic_DataIndex + DeviceControl_Basic_DataSize);
        IPAM_Basic_DataIndex = (ushort)(DeviceName_Basic_DataIndex + DeviceName_Basic_DataSize);
        TCPUDP_Basic_DataIndex = (ushort)(IPAM_Basic_DataIndex + IPAM_Basic_DataSize);
        FDR_Basic_DataIndex = (ushort)(TCPUDP_Basic_DataIndex + TCPUDP_Basic_DataSize);
        SNMP_Basic_DataIndex = (ushort)(FDR_Basic_DataIndex + FDR_Basic_DataSize);
        HoldupTime_Basic_DataIndex = (ushort)(SNMP_Basic_DataIndex + SNMP_Basic_DataSize);
        IPWhiteList_Basic_DataIndex = (ushort)(HoldupTime_Basic_DataIndex + HoldupTime_Basic_DataSize);
        // IoScanParam's Basic data starts at 2036 and its 130 bytes end the Basic area at 2166.
        IoScanParam_Basic_DataIndex = (ushort)(IPWhiteList_Basic_DataIndex + IPWhiteList_Basic_DataSize);

        //Advanced
        ProtocolOption_Advanced_HeaderIndex = 56;
        // Advanced headers start at offset 56, and each following one is 34 bytes later.
        SwitchControl_Advanced_HeaderIndex = (ushort)(ProtocolOption_Advanced_HeaderIndex + HeaderSize);
        MasterIP_Advanced_HeaderIndex = (ushort)(SwitchControl_Advanced_HeaderIndex + HeaderSize);
        // RSTP exists only in the Advanced layout, so every Advanced header after it is one stride
        // further along than its Basic counterpart.
        RSTP_Advanced_HeaderIndex = (ushort)(MasterIP_Advanced_HeaderIndex + HeaderSize);
        StormProtection_Advanced_HeaderIndex = (ushort)(RSTP_Advanced_HeaderIndex + HeaderSize);
        EIPQos_Advanced_HeaderIndex = (ushort)(StormProtection_Advanced_HeaderIndex + HeaderSize);
        DNS_Advanced_HeaderIndex = (ushort)(EIPQos_Advanced_HeaderIndex + HeaderSize);
        SNTP_Advanced_HeaderIndex = (ushort)(DNS_Advanced_HeaderIndex + HeaderSize);
        InternetProtocol_Advanced_HeaderIndex = (ushort)(SNTP_Advanced_HeaderIndex + HeaderSize);
        DeviceControl_Advanced_HeaderIndex = (ushort)(InternetProtocol_Advanced_HeaderIndex + HeaderSize);
        // DeviceName's Advanced header lands at 56 + 10 × 34 = 396.
        DeviceName_Advanced_HeaderIndex = (ushort)(DeviceControl_Advanced_HeaderIndex + HeaderSize);
        IPAM_Advanced_HeaderIndex = (ushort)(DeviceName_Advanced_HeaderIndex + HeaderSize);
        // LLDP sits between IPAM and TCPUDP, in both the header chain and the data chain.
        LLDP_Advanced_HeaderIndex = (ushort)(IPAM_Advanced_HeaderIndex + HeaderSize);
        TCPUDP_Advanced_HeaderIndex = (ushort)(LLDP_Advanced_HeaderIndex + HeaderSize);
        FDR_Advanced_HeaderIndex = (ushort)(TCPUDP_Advanced_HeaderIndex + HeaderSize);
        SNMP_Advanced_HeaderIndex = (ushort)(FDR_Advanced_HeaderIndex + HeaderSize);
        HoldupTime_Advanced_HeaderIndex = (ushort)(SNMP_Advanced_HeaderIndex + HeaderSize);
        IPWhiteList_Advanced_HeaderIndex = (ushort)(HoldupTime_Advanced_HeaderIndex + HeaderSize);
        Assembly104105_Advanced_HeaderIndex = (ushort)(IPWhiteList_Advanced_HeaderIndex + HeaderSize);
        Assembly100101_Advanced_HeaderIndex = (ushort)(Assembly104105_Advanced_HeaderIndex + HeaderSize);
        IoScanParam_Advanced_HeaderIndex = (ushort)(Assembly100101_Advanced_HeaderIndex + HeaderSize);
        ACL_Advanced_HeaderIndex = (ushort)(IoScanParam_Advanced_HeaderIndex + HeaderSize);
        Assembly106107_Advanced_HeaderIndex = (ushort)(ACL_Advanced_HeaderIndex + HeaderSize);
        // Security is the 24th Advanced header, at 56 + 23 × 34 = 838.
        Security_Advanced_HeaderIndex = (ushort)(Assembly106107_Advanced_HeaderIndex + HeaderSize);

        // The Advanced data area therefore starts at 838 + 34 = 872.
        ProtocolOption_Advanced_DataIndex = (ushort)(Security_Advanced_HeaderIndex + HeaderSize);
        // Inserting a section means adding it to both chains at the same position; later headers
        // then move by 34, and later data blocks move by its size.
        SwitchControl_Advanced_DataIndex = (ushort)(ProtocolOption_Advanced_DataIndex + ProtocolOption_Advanced_DataSize);
        MasterIP_Advanced_DataIndex = (ushort)(SwitchControl_Advanced_DataIndex + SwitchControl_Advanced_DataSize);
        RSTP_Advanced_DataIndex = (ushort)(MasterIP_Advanced_DataIndex + MasterIP_Advanced_DataSize);
        StormProtection_Advanced_DataIndex = (ushort)(RSTP_Advanced_DataIndex + RSTP_Advanced_DataSize);
        EIPQos_Advanced_DataIndex = (ushort)(StormProtection_Advanced_DataIndex + StormProtection_Advanced_DataSize);
        DNS_Advanced_DataIndex = (ushort)(EIPQos_Advanced_DataIndex + EIPQos_Advanced_DataSize);
        SNTP_Advanced_DataIndex = (ushort)(DNS_Advanced_DataIndex + DNS_Advanced_DataSize);
        InternetProtocol_Advanced_DataIndex = (ushort)(SNTP_Advanced_DataIndex + SNTP_Advanced_DataSize);
        DeviceControl_Advanced_DataIndex = (ushort)(InternetProtocol_Advanced_DataIndex + InternetProtocol_Advanced_DataSize);
        // Following the sizes from 872 gives DeviceControl 1372 and DeviceName 1374 in the
        // Advanced layout.
        DeviceName_Advanced_DataIndex = (ushort)(DeviceControl_Advanced_DataIndex + DeviceControl_Advanced_DataSize);
        IPAM_Advanced_DataIndex = (ushort)(DeviceName_Advanced_DataIndex + DeviceName_Advanced_DataSize);
        // With IPAM at 1438 and 66 bytes wide, LLDP's data starts at 1504.
        LLDP_Advanced_DataIndex = (ushort)(IPAM_Advanced_DataIndex + IPAM_Advanced_DataSize);
        TCPUDP_Advanced_DataIndex = (ushort)(LLDP_Advanced_DataIndex + LLDP_Advanced_DataSize);
        FDR_Advanced_DataIndex = (ushort)(TCPUDP_Advanced_DataIndex + TCPUDP_Advanced_DataSize);
        SNMP_Advanced_DataIndex = (ushort)(FDR_Advanced_DataIndex + FDR_Advanced_DataSize);
        HoldupTime_Advanced_DataIndex = (ushort)(SNMP_Advanced_DataIndex + SNMP_Advanced_DataSize);
        IPWhiteList_Advanced_DataIndex = (ushort)(HoldupTime_Advanced_DataIndex + HoldupTime_Advanced_DataSize);
        Assembly104105_Advanced_DataIndex = (ushort)(IPWhiteList_Advanced_DataIndex + IPWhiteList_Advanced_DataSize);
        Assembly100101_Advanced_DataIndex = (ushort)(Assembly104105_Advanced_DataIndex + Assembly104105_Advanced_DataSize);
        IoScanParam_Advanced_DataIndex = (ushort)(Assembly100101_Advanced_DataIndex + Assembly100101_Advanced_DataSize);
        ACL_Advanced_DataIndex = (ushort)(IoScanParam_Advanced_DataIndex + IoScanParam_Advanced_DataSize);
        Assembly106107_Advanced_DataIndex = (ushort)(ACL_Advanced_DataIndex + ACL_Advanced_DataSize);
        // Security's data starts at 2930 + 96 = 3026, so the Advanced area ends at 3046.
        Security_Advanced_DataIndex = (ushort)(Assembly106107_Advanced_DataIndex + Assembly106107_Advanced_DataSize);

    }
}
