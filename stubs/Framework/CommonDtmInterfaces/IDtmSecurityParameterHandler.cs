// Stand-in for the maker's DTM framework: the drive's security parameters.

namespace CommonDtmInterfaces
{
    public interface IDtmSecurityParameterHandler
    {
    }
}
