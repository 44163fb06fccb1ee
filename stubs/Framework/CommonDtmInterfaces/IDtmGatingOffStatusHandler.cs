// Stand-in for the maker's DTM framework: the gating-off status of the drive's parameters.

namespace CommonDtmInterfaces
{
    public interface IDtmGatingOffStatusHandler
    {
    }
}
