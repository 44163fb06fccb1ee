// Stand-in for the maker's DTM framework: the drive's answer for one object read or write.
// Every spelling the code uses; spellings with the same meaning share a value.
namespace DriveTransportServices.DriveTransportTypes
{
    public enum eReadWriteObj
    {
        Success = 0,
        OK = Success,
        RWOBJ_OK = Success,
        f_impError_success = Success,
        UnknownObject = 1,
        AccessDenied = 2,
        CommunicationError = 3,
    }
}
