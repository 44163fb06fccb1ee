namespace ValteLix.Common
{
    /// <summary>
    /// Communication service ids and drive addresses the system services use.
    /// </summary>
    internal static class Constants
    {
        /// <summary>Communication service writing non-consecutive parameters.</summary>
        internal const string WriteParamsNonCons = "WriteParamsNonCons";

        /// <summary>Modbus address of the drive's "back to factory settings" command parameter (FCS).</summary>
        internal const ushort CY1_E_BPAR_BACK_TO_FACTORY = 8001;

        /// <summary>Bit of the back-to-factory parameter that selects the factory settings.</summary>
        internal const uint CY1_BPAR_BACK_TO_FACTORY_BIT_FACTORY_SETTING_SELECTED = 0x0001;

        /// <summary>Time the drive takes to reboot after its factory settings are restored, in ms.</summary>
        internal const int Nera_BOOT_DURATION = 5000;
    }
}
