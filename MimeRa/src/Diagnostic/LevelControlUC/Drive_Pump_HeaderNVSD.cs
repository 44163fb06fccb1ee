namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// Row captions beside the drive pump views of the multi-drive level control display, with the
    /// application state row.
    /// </summary>
    public class Drive_Pump_HeaderNVSD : Drive_Pump_Header
    {
        public Drive_Pump_HeaderNVSD() : base(new[] { "Drive status", "Reference", "Actual speed", "Pump flow", "Pump speed", "Number of starts", "Operating time", "Application state" })
        {
        }
    }
}
