namespace MimeRa.PumpApplications
{
    /// <summary>Parameter codes of the flow sensor assignment controls.</summary>
    internal static class FS1ASketchviewUserControlParameterIDs
    {
        /// <summary>Flow sensor 1 assignment.</summary>
        public const string FS1A = "FS1A";
    }
}
