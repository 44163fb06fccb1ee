// Stand-in for the maker's DTM framework: how the start of an internal service went.
namespace ArchitectureLayer.Services
{
    public enum ServiceResult
    {
        /// <summary>The service could not be started (unknown, or its BeforeRun refused).</summary>
        Failed,

        /// <summary>The service was started and runs in its own thread.</summary>
        StartAsynchronous,
    }
}
