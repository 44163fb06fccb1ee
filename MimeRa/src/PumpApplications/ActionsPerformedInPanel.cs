namespace MimeRa.PumpApplications
{
    /// <summary>Ids of the actions the pump application panels ask of their business presenter.</summary>
    internal static class ActionsPerformedInPanel
    {
        /// <summary>Opens the dialog whose panel id is given as argument.</summary>
        public const string ShowDialog = "ShowDialog";
    }
}
