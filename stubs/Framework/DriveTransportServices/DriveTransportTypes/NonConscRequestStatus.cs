// Stand-in for the maker's DTM framework: the status of one entry of a non-consecutive
// parameter read, under the names some code gives it (the same values as eReadWriteParam).
namespace DriveTransportServices.DriveTransportTypes
{
    public static class NonConscRequestStatus
    {
        public const eReadWriteParam NonConscStatus_Read_Success = eReadWriteParam.Success;
    }
}
