// Stand-in for the maker's DTM framework: a handler the parameters manager brick's handler manager hands out.

namespace CommonDtmInterfaces
{
    public interface IHandler
    {
        void InitializeHandler();
    }
}
