// Stand-in for the maker's DTM framework (diagnostics file decoder): decodes a drive's diagnostics file by its
// layout into { model key -> value }: Byte -> byte, UInt16/UInt32 -> big-endian (the drive's byte order),
// IPAddress -> "a.b.c.d", MACAddress -> "AA-BB-CC-DD-EE-FF", String -> ASCII up to the first NUL. A field beyond
// the end of the file is left out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CommonDiagnosticsFileDecoder
{
    public class FileDecoder
    {
        public FileDecoder(IFileTemplate fileTemplate, byte[] fileData)
        {
            FileTemplate = fileTemplate;
            FileData = fileData;
        }

        protected IFileTemplate FileTemplate { get; }

        protected byte[] FileData { get; }

        public virtual Dictionary<string, object> DecodeFileData()
        {
            var result = new Dictionary<string, object>();
            if (FileTemplate == null || FileData == null)
            {
                return result;
            }
            foreach (var field in FileTemplate.Fields)
            {
                var value = DecodeField(field);
                if (value != null)
                {
                    result[field.Key] = value;
                }
            }
            return result;
        }

        protected object DecodeField(FileTemplateField field)
        {
            byte[] bytes;
            switch (field.Type)
            {
                case "Byte":
                    return Take(field.Offset, 1, out bytes) ? (object)bytes[0] : null;
                case "UInt16":
                    return Take(field.Offset, 2, out bytes) ? (object)(ushort)((bytes[0] << 8) | bytes[1]) : null;
                case "UInt32":
                    return Take(field.Offset, 4, out bytes) ? (object)(uint)((bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]) : null;
                case "IPAddress":
                    return Take(field.Offset, 4, out bytes) ? string.Join(".", bytes.Select(b => b.ToString())) : null;
                case "MACAddress":
                    return Take(field.Offset, 6, out bytes) ? BitConverter.ToString(bytes) : null;
                case "String":
                    return Take(field.Offset, field.Length, out bytes) ? Encoding.ASCII.GetString(bytes).Split('\0')[0] : null;
                default:
                    return null;
            }
        }

        private bool Take(int offset, int length, out byte[] bytes)
        {
            bytes = null;
            if (offset < 0 || length <= 0 || offset + length > FileData.Length)
            {
                return false;
            }
            bytes = FileData.Skip(offset).Take(length).ToArray();
            return true;
        }
    }
}
