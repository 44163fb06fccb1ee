// Stand-in for the maker's DTM framework (diagnostics file decoder): the decoder of the FDR client's
// diagnostics file, for the device it belongs to; the file decodes by its layout as any diagnostics file.
using DD.SysDev.Architecture;

namespace CommonDiagnosticsFileDecoder
{
    public class FdrFileDecoder : FileDecoder
    {
        public FdrFileDecoder(IFileTemplate fileTemplate, byte[] fileData, IDeviceBrick deviceBrick)
            : base(fileTemplate, fileData)
        {
            DeviceBrick = deviceBrick;
        }

        public IDeviceBrick DeviceBrick { get; }
    }
}
