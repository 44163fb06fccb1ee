// Stand-in for the maker's DTM framework (device access structures): a variable of a scope record: the
// logical (Modbus) address of the drive parameter recorded.
namespace PMDeviceAccessMS.AccessStructures
{
    public class ScopeVariableConfiguration
    {
        public ushort LogicalAdress { get; set; }
    }
}
