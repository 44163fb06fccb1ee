// Stand-in for the maker's DTM framework: told when an asynchronous service it started ends.
namespace ArchitectureLayer.Services
{
    public interface IAsynchronousServiceLauncher
    {
        void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result);
    }
}
