namespace NeraDeviceServicesV1.DeviceConversion
{
    /// <summary>
    /// Attribute ids, configuration slots and parameter codes the drive's parameter conversion reads and writes.
    /// </summary>
    internal class DeviceParameterConstants
    {
        /// <summary>The value attribute of a parameter; also the key of the default configuration's scaled list.</summary>
        public const string Value = "Value";
        /// <summary>Names of the source configurations in the failure lists (default, first extra, second extra); Value1 and
        /// Value2 are also the keys of the extra configurations' scaled lists, as the summary report reads them.</summary>
        public const string Value0 = "Value0";
        public const string Value1 = "Value1";
        public const string Value2 = "Value2";
        /// <summary>The drive's configuration slots, attributes of its RAM parameters (and the keys of the summary lists).</summary>
        public const string CusConf0Value = "CusConf0Value";
        public const string CusConf1Value = "CusConf1Value";
        public const string CusConf2Value = "CusConf2Value";
        public const string CusConf3Value = "CusConf3Value";
        /// <summary>The ATV61's ramp increment: the ramps' values depend on it, so it is converted first.</summary>
        public const string Inr = "INR";
        public const string LongLabel = "LongLabel";
        public const string DisplayedFactoryValue = "DisplayedFactoryValue";
        public const string DisplayedMaxValue = "DisplayedMaxValue";
        public const string DisplayedMinValue = "DisplayedMinValue";
        public const string MBAddress = "mbAddress";
        /// <summary>The identification parameter of the source's topology (configuration "Drive_Current").</summary>
        public const string DRIVE_IDENTIFICATION = "Drive_Identification";
    }
}
