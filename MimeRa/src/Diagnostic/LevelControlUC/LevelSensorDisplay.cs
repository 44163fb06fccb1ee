namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Tank level display for the analog level sensor (level control display).</summary>
    public class LevelSensorDisplay : TankLevelDisplay
    {
        public LevelSensorDisplay(decimal level) : base(level, Properties.Resources.SensorAnalogDisplay)
        {
        }
    }
}
