// Stand-in for the maker's DTM framework: one value to write to a drive parameter
// (WriteParamsNonCons takes a dictionary of them by address).
namespace DriveTransportServices.DriveTransportTypes
{
    public class WriteParamArgs
    {
        public eType type;

        public object value;
    }
}
