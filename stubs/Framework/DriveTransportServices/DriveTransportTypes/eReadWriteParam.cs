// Stand-in for the maker's DTM framework: the drive's answer for one parameter read or write.
// Every spelling the code uses; spellings with the same meaning share a value.
namespace DriveTransportServices.DriveTransportTypes
{
    public enum eReadWriteParam
    {
        Success = 0,
        OK = Success,
        RWP_OK = Success,
        RW_OK = Success,
        rw_ok = Success,
        ReadSuccess = Success,
        UnknownAddress = 1,
        ValueOutOfRange = 2,
        AccessDenied = 3,
        CommunicationError = 4,
    }
}
