// Stand-in for the frame's connection setting (data/Connection.xml): which protocol reaches the
// drive, and the address and port of the simulated drive's Modbus TCP listener.
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Drive
{
    public class ConnectionSettings
    {
        public string ProtocolId { get; set; }

        public string PhysicalProtocolId { get; set; }

        public string IpAddress { get; set; }

        public ushort TcpPort { get; set; }

        /// <summary>The drive's description (parameters, objects, files, password), in the data folder.</summary>
        public string DriveFile { get; set; }

        public static ConnectionSettings Load(string path)
        {
            var root = XDocument.Load(path).Root;
            var modbus = root.Element("ModbusTcp");
            return new ConnectionSettings
            {
                ProtocolId = (string)root.Attribute("protocol"),
                PhysicalProtocolId = (string)root.Attribute("physicalProtocol"),
                IpAddress = (string)modbus?.Attribute("ip"),
                TcpPort = ushort.Parse((string)modbus?.Attribute("port") ?? "0", CultureInfo.InvariantCulture),
                DriveFile = Path.Combine(Path.GetDirectoryName(path), (string)root.Attribute("drive") ?? "Drive.xml"),
            };
        }
    }
}
