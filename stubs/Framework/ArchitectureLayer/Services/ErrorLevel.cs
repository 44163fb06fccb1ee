// Stand-in for the maker's DTM framework: how serious a notified error is.
namespace ArchitectureLayer.Services
{
    public enum ErrorLevel
    {
        Information = 0,
        Msg = 1,
        Warning = 2,
        WARNING = Warning,
        Error = 3,
        ERROR = Error,
        BLOCKING = 4,
    }
}
