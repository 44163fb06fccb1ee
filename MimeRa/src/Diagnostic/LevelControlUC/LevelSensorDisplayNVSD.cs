namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Tank level display for the analog level sensor (multi-drive level control display).</summary>
    public class LevelSensorDisplayNVSD : TankLevelDisplay
    {
        public LevelSensorDisplayNVSD(decimal level) : base(level, Properties.Resources.SensorAnalogDisplay)
        {
        }
    }
}
