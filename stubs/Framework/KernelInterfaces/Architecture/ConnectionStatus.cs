// Stand-in for the maker's DTM framework: the DTM's connection state with its drive, as the
// connect and disconnect services set it in the Environment model (ConnexionStatus).
namespace KernelInterfaces.Architecture
{
    public enum ConnectionStatus : uint
    {
        disconnected = 0,
        connecting = 1,
        connected = 2,
        disconnecting = 3,
    }
}
