namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Sensor diagram of the level control settings: analog level sensor.</summary>
    public class LevelSensorSettings : DiagramPicture
    {
        public LevelSensorSettings() : base(Properties.Resources.AnalogLevelSensor)
        {
        }
    }
}
