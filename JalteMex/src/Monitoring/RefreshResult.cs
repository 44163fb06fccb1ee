namespace NeraDeviceServicesV1.Common
{
    /// <summary>
    /// Result of one refresh step of an update group. Done and Success both name a successful
    /// refresh and share the value 0.
    /// </summary>
    public enum RefreshResult
    {
        Success = 0,
        Done = Success,
        TimeOut = 1,
        NeedReConnect = 2
    }
}
