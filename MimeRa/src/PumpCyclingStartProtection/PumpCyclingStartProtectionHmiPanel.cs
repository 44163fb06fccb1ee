using MimeRa.PumpProtection;

namespace MimeRa.PumpCyclingStartProtection
{
    /// <summary>
    /// Pump cycling start protection page of the pump protection home page (panel id
    /// "V0_MenuPumpCyclingStartProtectionPanel"); the home page tells it apart by its type to
    /// update its shield.
    /// </summary>
    public class PumpCyclingStartProtectionHmiPanel : SketchViewPump
    {
    }
}
