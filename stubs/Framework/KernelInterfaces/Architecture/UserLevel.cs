// Stand-in for the maker's DTM framework: the user's access level in the frame.
namespace KernelInterfaces.Architecture
{
    public enum UserLevel
    {
        Operator = 0,
        Maintenance = 1,
        Planning = 2,
        Administrator = 3,
    }
}
