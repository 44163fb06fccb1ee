// Stand-in for the maker's DTM framework (diagnostics file decoder): one field of a drive's diagnostics file
// as its layout (data folder, *FileStructure.xml) describes it: the model key it gives, its byte offset, type
// (Byte, UInt16, UInt32, IPAddress, MACAddress, String) and, for a string, its length.
namespace CommonDiagnosticsFileDecoder
{
    public class FileTemplateField
    {
        public string Key { get; set; }

        public int Offset { get; set; }

        public string Type { get; set; }

        public int Length { get; set; }
    }
}
