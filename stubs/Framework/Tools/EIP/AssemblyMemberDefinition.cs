// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): one member of an EtherNet/IP assembly: its id, the parameter's
// code and label, its data type ("int", "unsigned", "bitString"), size and position in bits.
namespace Tools.EIP
{
    public class AssemblyMemberDefinition
    {
        public AssemblyMemberDefinition(string id, string code, string label, string dataType, int bitLength, int bitPosition, int size)
        {
            Id = id;
            Code = code;
            Label = label;
            DataType = dataType;
            BitLength = bitLength;
            BitPosition = bitPosition;
            Size = size;
        }

        public string Id { get; }

        public string Code { get; }

        public string Label { get; }

        public string DataType { get; }

        public int BitLength { get; }

        public int BitPosition { get; }

        public int Size { get; }
    }
}
