using MimeRa.PumpProtection;

namespace MimeRa.PumpOutletPressure
{
    /// <summary>
    /// Outlet pressure (high/low) protection page of the pump protection home page (panel id
    /// "PumpPressure"); the home page tells it apart by its type to update its shield.
    /// </summary>
    public class PumpPressure : SketchViewPump
    {
    }
}
