using MimeRa.PumpProtection;

namespace MimeRa.ThermalMonitoring
{
    /// <summary>
    /// Thermal monitoring page of the pump protection home page (panel id "ThermalMonitoringUC");
    /// the home page tells it apart by its type to update its shield.
    /// </summary>
    public class ThermalMonitoringUC : SketchViewPump
    {
    }
}
