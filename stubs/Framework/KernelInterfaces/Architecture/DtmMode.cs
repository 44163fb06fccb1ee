// Stand-in for the maker's DTM framework: the mode the frame runs the DTM in.
namespace KernelInterfaces.Architecture
{
    public enum DtmMode
    {
        Offline = 0,
        offline = Offline,
        OfflineMode = Offline,
        Project = Offline,
        EngineeringMode = Offline,
        Online = 1,
        online = Online,
        ConnectedMode = Online,
        Direct = 2,
        DirectWired = Direct,
        Fdt = 3,
    }
}
