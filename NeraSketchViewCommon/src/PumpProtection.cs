/*
 * String constants for pump-protection panels. Unlike the message constants elsewhere, their
 * values differ from the identifiers (AntiJamPanel is "V0_MenuAntiJamPanel"), so search by value
 * when tracing uses.
 */
namespace NeraSketchViewCommon
{
    public class PumpProtection
    {
        public const string InletProectionPanel = "InletPressureProtectionPanel";
        public const string AntiJamPanel = "V0_MenuAntiJamPanel";
        public const string CyclingStartProtection = "V0_MenuPumpCyclingStartProtectionPanel";
        public const string ThermalMonitoring = "ThermalMonitoringUC";
        public const string PumpOutletPressureMonitoring = "PumpPressure";
        public const string PupmHighFlowMonitoring = "PumpHighFlow";
        public const string DryRunning = "DryRunningUC";
        public const string NoFlow = "NoFlowUC";
    }
}
