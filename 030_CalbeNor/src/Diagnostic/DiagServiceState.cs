namespace CalbeNor.Diagnostic
{
    /// <summary>
    /// Service states, with explicit values starting at zero for Stopped.
    /// </summary>
    public enum DiagServiceState
    {
        Stopped = 0,
        Started = 1,
        Paused = 2
    }
}
