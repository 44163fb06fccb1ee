// Stand-in for the maker's protocols manager, as the frame's connection setting chooses it: the
// drive's communication services passed to the simulated drive in process, and physical Modbus
// TCP connections (Connect(true, ...)) opened to the address the setting names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading;
using CommonDtmShared.Protection;
using DD.ProtMgr.Architecture;
using DriveTransportServices.DriveTransportTypes;
using FMP.FileTransfert;

namespace Drive
{
    public class DriveProtocolsManager : IProtocolsManagerPort
    {
        /// <summary>Id of the Modbus TCP physical protocol.</summary>
        public const string ModbusTcpProtocolId = "59629a41-285f-11db-a98b-0800200c9a66";

        private readonly object protocolLock = new object();
        private readonly Dictionary<string, ModbusTcpClient> connections = new Dictionary<string, ModbusTcpClient>();
        private int nextConnection;

        public DriveProtocolsManager(SimulatedDrive drive, ConnectionSettings settings)
        {
            Drive = drive;
            Settings = settings;
        }

        public SimulatedDrive Drive { get; }

        public ConnectionSettings Settings { get; }

        /// <summary>The link to the drive is open (Connect ... Disconnect).</summary>
        public bool IsConnected { get; private set; }

        public bool FrameSizeReduced { get; private set; }

        public object[] ExecuteCommunicationService(string serviceId, params object[] arguments)
        {
            if (GetActiveProtocol() == null || IsInTimeout())
            {
                return null;
            }
            arguments = arguments ?? new object[0];
            switch (serviceId)
            {
                case "ReadParamsNonCons":
                {
                    var ok = Drive.ReadParameters(Addresses(arguments), out var results);
                    return new object[] { ok, results };
                }
                case "WriteParamsNonCons":
                {
                    var values = arguments.OfType<IDictionary>().FirstOrDefault();
                    if (values == null)
                    {
                        return new object[] { false, new eReadWriteParam[0] };
                    }
                    var writes = new List<KeyValuePair<ushort, WriteParamArgs>>();
                    foreach (DictionaryEntry entry in values)
                    {
                        writes.Add(new KeyValuePair<ushort, WriteParamArgs>(Convert.ToUInt16(entry.Key), entry.Value as WriteParamArgs));
                    }
                    var ok = Drive.WriteParameters(writes, out var results);
                    return new object[] { ok, results };
                }
                case "ReadObjects":
                {
                    var results = Addresses(arguments).Select(Drive.ReadObject).ToArray();
                    return new object[] { results.All(r => r.result == eReadWriteObj.Success), results };
                }
                case "WriteObjects":
                {
                    var id = Addresses(arguments.Take(1)).FirstOrDefault();
                    var value = arguments.OfType<byte[]>().FirstOrDefault();
                    return new object[] { value != null && Drive.WriteObject(id, value) };
                }
                case "WriteCmdAndTarget":
                    Drive.WriteCommand(Convert.ToBoolean(arguments[0]), Convert.ToBoolean(arguments[1]),
                        Convert.ToBoolean(arguments[2]), Convert.ToInt16(arguments[3]));
                    return new object[] { true };
                case "GetCommandStatus":
                    return new object[] { IsConnected };
                case "LockDevice":
                    return new object[] { Drive.TakeCommand() };
                case "UnlockDevice":
                    return new object[] { Drive.ReleaseCommand() };
                case "DeviceVisualLocalization":
                    return new object[] { Drive.ToggleLocalization() };
                case "OpenSession":
                    return new object[] { Drive.OpenSession() };
                case "CloseSession":
                    return new object[] { Drive.CloseSession() };
                case "GetSessionInfo":
                    // { answered, this tool supervises the drive (the network is not open) }
                    return new object[] { true, true };
                case "LockUnlock":
                {
                    var password = arguments.Length > 0 ? arguments[0] : null;
                    var text = password is SecureString secure ? ProtectionUtilities.ToNormalString(secure) : password as string;
                    return new object[] { Drive.LockUnlock(text) };
                }
                case "UploadFile":
                {
                    var args = arguments.OfType<FileTransferArgs>().FirstOrDefault();
                    if (args == null)
                    {
                        return new object[] { false, null, "No file named" };
                    }
                    var ok = Drive.UploadFile(args.FilePath, out var data, out var message);
                    args.NumberOfByteTransferred = (uint)(data?.Length ?? 0);
                    return new object[] { ok, data, message };
                }
                case "DownloadFile":
                {
                    var args = arguments.OfType<FileTransferArgs>().FirstOrDefault();
                    if (args == null)
                    {
                        return new object[] { false, "No file named" };
                    }
                    var ok = Drive.DownloadFile(args.FilePath, args.DataToTransfer, out var message);
                    args.NumberOfByteTransferred = ok ? (uint)(args.DataToTransfer?.Length ?? 0) : 0;
                    return new object[] { ok, message };
                }
                case "DeleteFile":
                {
                    var args = arguments.OfType<FileTransferArgs>().FirstOrDefault();
                    var path = args?.FilePath ?? arguments.OfType<string>().FirstOrDefault();
                    return new object[] { Drive.DeleteFile(path) };
                }
                case "DeletePresetConfig":
                    return new object[] { Drive.DeletePresetConfig() };
                default:
                    return null;
            }
        }

        /// <summary>The addresses (or object ids) of a request: ushort values, or lists of them.</summary>
        private static IEnumerable<ushort> Addresses(IEnumerable<object> arguments)
        {
            foreach (var argument in arguments)
            {
                if (argument is IEnumerable list && !(argument is string))
                {
                    foreach (var item in list)
                    {
                        yield return unchecked((ushort)Convert.ToInt32(item));
                    }
                }
                else if (argument != null)
                {
                    yield return unchecked((ushort)Convert.ToInt32(argument));
                }
            }
        }

        public bool IsInTimeout()
        {
            return !Drive.Reachable;
        }

        public bool IsPrepareToReleaseCommunicationInProgress()
        {
            return false;
        }

        public bool Connect()
        {
            IsConnected = GetActiveProtocol() != null && !IsInTimeout();
            return IsConnected;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public object[] Connect(bool physical, object[] arguments)
        {
            if (arguments == null || arguments.Length < 2 || IsInTimeout())
            {
                return null;
            }
            var client = new ModbusTcpClient((string)arguments[0], Convert.ToInt32(arguments[1]),
                arguments.Length > 2 ? Convert.ToByte(arguments[2]) : (byte)1,
                arguments.Length > 3 ? Convert.ToInt32(arguments[3]) : 3000);
            if (!client.Open())
            {
                return null;
            }
            var id = "Modbus#" + Interlocked.Increment(ref nextConnection);
            lock (connections)
            {
                connections[id] = client;
            }
            return new object[] { id };
        }

        public object[] Disconnect(bool physical, object[] arguments)
        {
            var id = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            ModbusTcpClient client;
            lock (connections)
            {
                if (id == null || !connections.TryGetValue(id, out client))
                {
                    return new object[] { false };
                }
                connections.Remove(id);
            }
            client.Dispose();
            return new object[] { true };
        }

        public object[] ExecutePhysicalRequest(string requestId, object[] arguments)
        {
            var id = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            ModbusTcpClient client;
            lock (connections)
            {
                if (id == null || !connections.TryGetValue(id, out client))
                {
                    return null;
                }
            }
            return client.Execute(id, requestId, arguments);
        }

        public string GetActiveProtocol()
        {
            return Settings.ProtocolId;
        }

        public string GetWorkingPhysicalProtocol()
        {
            return Settings.PhysicalProtocolId;
        }

        public object[] GetUserConnectionInfoAsObjects()
        {
            return new object[] { Settings.IpAddress, Settings.TcpPort };
        }

        public bool SetUserConnectionInfo(string connectionInfo)
        {
            return false;
        }

        public bool LockProtocol()
        {
            return Monitor.TryEnter(protocolLock, 10000);
        }

        public void ReleaseProtocolLock()
        {
            if (Monitor.IsEntered(protocolLock))
            {
                Monitor.Exit(protocolLock);
            }
        }

        public void SetCommunicationFrameSizeReduced(bool reduced)
        {
            FrameSizeReduced = reduced;
        }
    }
}
