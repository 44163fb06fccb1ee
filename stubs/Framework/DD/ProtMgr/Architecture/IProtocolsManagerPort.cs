// Stand-in for the maker's DTM framework: a device's port to its communication protocols.
namespace DD.ProtMgr.Architecture
{
    public interface IProtocolsManagerPort
    {
    }
}
