// Stand-in for the maker's DTM framework: one parameter value read from the drive
// (ReadParamsNonCons answers { bool, ReadParamResult[] }).
namespace DriveTransportServices.DriveTransportTypes
{
    public struct ReadParamResult
    {
        public ushort address;

        public uint value;

        public eReadWriteParam result;
    }
}
