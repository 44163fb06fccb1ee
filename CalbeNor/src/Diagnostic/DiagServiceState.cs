namespace CalbeNor.Diagnostic
{
    /// <summary>
    /// Service states, with explicit values starting at zero for Stopped.
    /// </summary>
    public enum DiagServiceState
    {
        Stopped = 0,
        Started = 1,
        Paused = 2,
        // Not running yet: the same meaning as Stopped, so the default state starts the service.
        NotStarted = Stopped
    }
}
