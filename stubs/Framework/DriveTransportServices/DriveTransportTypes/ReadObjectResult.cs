// Stand-in for the maker's DTM framework: one object read from the drive
// (ReadObjects answers { bool, ReadObjectResult[] }).
namespace DriveTransportServices.DriveTransportTypes
{
    public class ReadObjectResult
    {
        public ushort id;

        public byte[] value;

        public int length;

        public eReadWriteObj result;
    }
}
