namespace MimeRa.PumpApplications
{
    /// <summary>Codes of the booster staging condition (BSDC) enumeration.</summary>
    internal static class BsdcEnumLabels
    {
        /// <summary>Staging on the speed.</summary>
        public const string SPD = "SPD";

        /// <summary>Staging on the feedback (pressure).</summary>
        public const string FBK = "FBK";

        /// <summary>Staging on the speed and the flow.</summary>
        public const string SPFL = "SPFL";

        /// <summary>Staging on the feedback and the flow.</summary>
        public const string FBFL = "FBFL";

        /// <summary>Energy optimized staging.</summary>
        public const string OPT = "OPT";
    }
}
