// Stand-in for the frame's connection to the drive: created by the frame inside the system device
// and the drive device (a <Brick> in data/Dtm.xml), it reads the connection setting
// (data/Connection.xml), starts the simulated drive it names with its Modbus TCP listener, and
// gives the devices the protocols manager port that reaches it.
using System.IO;
using System.Net.Sockets;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace Drive
{
    public class DriveConnectionBrick : ArchitectureElement
    {
        public const string SettingFile = "Connection.xml";

        public DriveConnectionBrick(DeviceBrick owner, string id)
            : base(id, owner.Kernel)
        {
            // Declared in the system device and again in its drive device: the drive device
            // shares the port its system device already has.
            if (owner.ParentDevice is DeviceBrick parent && parent.ProtocolsManager is DriveProtocolsManager shared)
            {
                ProtocolsManager = shared;
                Drive = shared.Drive;
                owner.ProtocolsManager = shared;
                return;
            }
            var settings = ConnectionSettings.Load(Path.Combine(owner.Kernel.FilesManager.DataFolderAbsolutePath, SettingFile));
            Drive = SimulatedDrive.Load(settings.DriveFile);
            if (!string.IsNullOrEmpty(settings.IpAddress))
            {
                try
                {
                    Listener = new ModbusTcpListener(Drive, settings.IpAddress, settings.TcpPort);
                    Listener.Start();
                    settings.TcpPort = (ushort)Listener.Port;
                }
                catch (SocketException exception)
                {
                    Listener = null;
                    owner.Kernel.ServicesManager?.NotifyError(ErrorLevel.Warning, "Drive Modbus TCP listener: " + exception.Message);
                }
            }
            ProtocolsManager = new DriveProtocolsManager(Drive, settings);
            owner.ProtocolsManager = ProtocolsManager;
        }

        public SimulatedDrive Drive { get; }

        public DriveProtocolsManager ProtocolsManager { get; }

        public ModbusTcpListener Listener { get; }
    }
}
