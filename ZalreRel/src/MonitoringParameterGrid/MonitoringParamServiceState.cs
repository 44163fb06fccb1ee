/*
 * Names the three run states of the monitoring parameter service.
 */
namespace ZalreRel.MonitoringParameterGrid
{
    public enum MonitoringParamServiceState
    {
        /// <summary>
        /// Zero value, so a default-initialized state reads as Stopped.
        /// </summary>
        Stopped = 0,
        Started = 1,
        Paused = 2
    }
}
