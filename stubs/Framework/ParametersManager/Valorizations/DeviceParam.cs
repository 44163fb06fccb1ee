// Stand-in for the maker's DTM framework (parameter model): a drive parameter as a print or an
// I/O scanner table names it: its code, its description and its logical (Modbus) address.
namespace ParametersManager.Valorizations
{
    public class DeviceParam
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string LogicalAddress { get; set; }
    }
}
