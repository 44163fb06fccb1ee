/*
 * Provides a FileEncoder whose overrides return fixed results: encoding gives an empty array, the
 * write check always returns true, and writing does nothing.
 */
using ParametersManager.Valorizations.Files;

namespace PrmFileEncoder
{
    public class TelsaVan : FileEncoder
    {
        private byte[] encodedData;
        
        public override byte[] EncodeContent(IFileContent fileToEncode)
        {
            return new byte[0];
        }

        public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            return true;
        }

        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData)
        {
        }
    }
}
