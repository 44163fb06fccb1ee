// Stand-in for the drive: its configuration package (User:/Drive/Conf/ConfPackage.cfg), a zip of
// Conf.pck and the package's side files. Conf.pck is a run of records: one length byte N, N bytes of
// ASCII file name, a 4-byte big-endian data length L, L bytes of file data. Each configuration file
// is: 0x00 0x01, object id, payload size + 2 and item count (big-endian words), the payload (the
// parameters' values in the file's order, big-endian, 2 or 4 bytes each), then the CRC-32 of the
// whole file (CheckCRC.CRC32) in its last 4 bytes. The drive builds the package from its parameters
// when it is read, and takes the parameters' values from a package written to it; it keeps every other file of a
// package written to it (Conf.pck records it holds no parameters of, side files) and gives them back in its package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DriveTransportServices.DriveTransportTypes;
using Ionic.Zip;

namespace Drive
{
    public class ConfigurationPackage
    {
        public const string PackagePath = "User:/Drive/Conf/ConfPackage.cfg";

        private const int HeaderLength = 8;

        /// <summary>The configuration files: name in Conf.pck, object id, parameters (mnemonics) in order.</summary>
        private readonly List<Tuple<string, ushort, string[]>> layouts = new List<Tuple<string, ushort, string[]>>();

        /// <summary>The package's other files (compatibility, presets), stored as they are.</summary>
        private readonly Dictionary<string, byte[]> sideFiles = new Dictionary<string, byte[]>();

        /// <summary>The Conf.pck files written to the drive that hold none of its parameters, kept as they are, by name.</summary>
        private readonly Dictionary<string, byte[]> keptFiles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public static ConfigurationPackage Load(XElement root)
        {
            var package = new ConfigurationPackage();
            var xml = root?.Element("ConfPackage");
            if (xml == null)
            {
                return package;
            }
            foreach (var file in xml.Elements("ConfFile"))
            {
                package.layouts.Add(Tuple.Create(
                    (string)file.Attribute("name"),
                    (ushort)(int)file.Attribute("objectId"),
                    ((string)file.Attribute("parameters") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            }
            foreach (var file in xml.Elements("SideFile"))
            {
                package.sideFiles[(string)file.Attribute("name")] = Encoding.ASCII.GetBytes(file.Value);
            }
            return package;
        }

        public bool IsPackage(string path)
        {
            return string.Equals((path ?? string.Empty).Replace('\\', '/'), PackagePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Whether a configuration file of the package holds the parameter (a configuration parameter).</summary>
        public bool Holds(string mnemonic)
        {
            return layouts.Any(l => l.Item3.Contains(mnemonic, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The configuration's signature: the CRC-32 of the CRCs of its configuration files as the drive builds them
        /// (over whole files, each ending in its own CRC, a CRC-32 would not change with their content).</summary>
        public byte[] Signature(Func<string, DriveParameter> parameter)
        {
            return CheckCRC.CRC32.ComputeCRC(layouts.SelectMany(l => CheckCRC.CRC32.ComputeCRC(EncodeFile(l.Item2, l.Item3.Select(parameter).ToArray()))).Concat(new byte[4]).ToArray());
        }

        /// <summary>The package zip, built from the drive's current values.</summary>
        public byte[] Build(Func<string, DriveParameter> parameter)
        {
            var pck = new MemoryStream();
            foreach (var layout in layouts)
            {
                WriteRecord(pck, "/" + layout.Item1, EncodeFile(layout.Item2, layout.Item3.Select(parameter).ToArray()));
            }
            foreach (var kept in keptFiles)
            {
                WriteRecord(pck, "/" + kept.Key, kept.Value);
            }
            using (var zip = new ZipFile())
            using (var output = new MemoryStream())
            {
                zip.AddEntry("Conf/Conf.pck", pck.ToArray());
                foreach (var side in sideFiles)
                {
                    zip.AddEntry("Conf/" + side.Key, side.Value);
                }
                zip.Save(output);
                return output.ToArray();
            }
        }

        /// <summary>
        /// Takes the values of every configuration file the drive knows from a package written to it.
        /// A file whose size or CRC is wrong refuses the whole package, and nothing is changed.
        /// </summary>
        public bool Apply(byte[] data, Func<string, DriveParameter> parameter, out string message)
        {
            message = null;
            byte[] pck = null;
            var side = new Dictionary<string, byte[]>();
            var kept = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (var zip = ZipFile.Read(new MemoryStream(data)))
                {
                    foreach (var entry in zip.Entries.Where(e => !e.IsDirectory))
                    {
                        var content = new MemoryStream();
                        entry.Extract(content);
                        if (entry.FileName.EndsWith("Conf.pck", StringComparison.OrdinalIgnoreCase))
                        {
                            pck = content.ToArray();
                        }
                        else
                        {
                            side[entry.FileName.StartsWith("Conf/", StringComparison.OrdinalIgnoreCase) ? entry.FileName.Substring(5) : entry.FileName] = content.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                message = "Invalid configuration package: " + ex.Message;
                return false;
            }
            if (pck == null)
            {
                message = "Invalid configuration package: no Conf.pck";
                return false;
            }
            var changes = new List<KeyValuePair<DriveParameter, uint>>();
            int i = 0;
            while (i < pck.Length)
            {
                int nameLength = pck[i++];
                if (i + nameLength + 4 > pck.Length)
                {
                    message = "Invalid configuration package: truncated record";
                    return false;
                }
                string name = Encoding.ASCII.GetString(pck, i, nameLength).Trim('\0').TrimStart('/');
                i += nameLength;
                int length = (pck[i] << 24) | (pck[i + 1] << 16) | (pck[i + 2] << 8) | pck[i + 3];
                i += 4;
                if (length < 0 || length > pck.Length - i)
                {
                    message = "Invalid configuration package: file " + name + " is truncated";
                    return false;
                }
                var file = new byte[length];
                Array.Copy(pck, i, file, 0, length);
                i += length;
                var layout = layouts.FirstOrDefault(l => string.Equals(l.Item1, name, StringComparison.OrdinalIgnoreCase));
                if (layout != null && !DecodeFile(file, layout.Item3.Select(parameter).ToArray(), changes))
                {
                    message = "Invalid configuration file " + name;
                    return false;
                }
                if (layout == null)
                {
                    kept[name] = file;
                }
            }
            foreach (var change in changes)
            {
                change.Key.Value = change.Value;
            }
            foreach (var file in kept)
            {
                keptFiles[file.Key] = file.Value;
            }
            foreach (var file in side)
            {
                sideFiles[file.Key] = file.Value;
            }
            return true;
        }

        private static void WriteRecord(Stream pck, string name, byte[] data)
        {
            var nameBytes = Encoding.ASCII.GetBytes(name);
            pck.WriteByte((byte)nameBytes.Length);
            pck.Write(nameBytes, 0, nameBytes.Length);
            pck.Write(BigEndian((uint)data.Length, 4), 0, 4);
            pck.Write(data, 0, data.Length);
        }

        private static byte[] EncodeFile(ushort objectId, DriveParameter[] parameters)
        {
            var payload = new MemoryStream();
            foreach (var parameter in parameters)
            {
                int width = Width(parameter);
                payload.Write(BigEndian(parameter?.Value ?? 0, width), 0, width);
            }
            var file = new byte[HeaderLength + payload.Length + 4];
            file[1] = 1;
            Array.Copy(BigEndian(objectId, 2), 0, file, 2, 2);
            Array.Copy(BigEndian((uint)(payload.Length + 2), 2), 0, file, 4, 2);
            Array.Copy(BigEndian((uint)parameters.Length, 2), 0, file, 6, 2);
            Array.Copy(payload.ToArray(), 0, file, HeaderLength, payload.Length);
            Array.Copy(CheckCRC.CRC32.ComputeCRC(file), 0, file, file.Length - 4, 4);
            return file;
        }

        private static bool DecodeFile(byte[] file, DriveParameter[] parameters, List<KeyValuePair<DriveParameter, uint>> changes)
        {
            int size = parameters.Sum(Width);
            if (file.Length != HeaderLength + size + 4 || !CheckCRC.CRC32.ComputeCRC(file).SequenceEqual(file.Skip(file.Length - 4)))
            {
                return false;
            }
            int index = HeaderLength;
            foreach (var parameter in parameters)
            {
                int width = Width(parameter);
                uint value = 0;
                for (int b = 0; b < width; b++)
                {
                    value = (value << 8) | file[index + b];
                }
                index += width;
                if (parameter != null && !parameter.ReadOnly)
                {
                    changes.Add(new KeyValuePair<DriveParameter, uint>(parameter, value));
                }
            }
            return true;
        }

        private static int Width(DriveParameter parameter)
        {
            return parameter != null && parameter.Type == eType.DWord ? 4 : 2;
        }

        private static byte[] BigEndian(uint value, int width)
        {
            var bytes = new byte[width];
            for (int b = width - 1; b >= 0; b--)
            {
                bytes[b] = (byte)value;
                value >>= 8;
            }
            return bytes;
        }
    }
}
