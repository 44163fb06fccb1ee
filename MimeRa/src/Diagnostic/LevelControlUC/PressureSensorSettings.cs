namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Sensor diagram of the level control settings: pressure sensor.</summary>
    public class PressureSensorSettings : DiagramPicture
    {
        public PressureSensorSettings() : base(Properties.Resources.AnalogPressureSensor)
        {
        }
    }
}
