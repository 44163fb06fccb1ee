// Stand-in for the maker's DTM framework (EtherNet/IP configuration tools): the transport class of a CIP I/O connection.
namespace Tools.EIP
{
    public enum ClassType
    {
        Class0 = 0,
        Class1 = 1,
        Class3 = 3
    }
}
