namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Sensor diagram of the level control settings: level switches.</summary>
    public class SwitchSensorSettings : DiagramPicture
    {
        public SwitchSensorSettings() : base(Properties.Resources.SwitchLevelSensor)
        {
        }
    }
}
