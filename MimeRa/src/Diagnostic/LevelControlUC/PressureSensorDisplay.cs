namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Tank level display for the pressure sensor (level control display).</summary>
    public class PressureSensorDisplay : TankLevelDisplay
    {
        public PressureSensorDisplay(decimal level) : base(level, Properties.Resources.SensorPressureDisplay)
        {
        }
    }
}
