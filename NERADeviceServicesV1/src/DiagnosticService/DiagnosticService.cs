/*
 * Loop service that on each step sends a "DIAGNOSTICS" physical request over a Modbus TCP
 * connection it opens itself. It decodes the hex response into IP address, subnet, gateway, MAC
 * address, Ethernet frame counters and Modbus message counters, and writes each as a string into
 * the device model's "DiagBasicNetworkData" configuration. BeforeRun marks a connection as needed,
 * DoOneStep connects lazily and retries on every step until Connect succeeds, and AfterRun
 * disconnects. All requests go through the parent (system) device's protocols manager, and each
 * step runs under a lock. A valid response also sets the environment DiagnosticDataRefreshed
 * attribute to true.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using DD.ProtMgr.Architecture;
using System.Globalization;

namespace NERADeviceServicesV1.DiagnosticService
{
    public class DiagnosticService : AsynchronousServiceLoop
    {
        #region [Constants]

        private const string ServiceId = "DiagnosticService";

        //Diag Groups
        private const string diagDataRefereshed = "MDL#Environment|CFG#AdditionnalStates|CFG#DiagnosticData|ATB#DiagnosticDataRefreshed";
        /// <summary>
        /// Appended to kernel.DomainId to form the path of the environment parameters manager.
        /// </summary>
        private const string EnvironmentPm = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string LastSelectedDiagGrp = "MDL#Environment|CFG#AdditionnalStates|CFG#DiagnosticData|ATB#LastDiagnosticDataGrpSelected";
        #endregion

        #region[Vars]

        private ParametersManager.Valorizations.Attributes.IAttribute _diagDataRefereshedAtb;
        private ParametersManager.Valorizations.Attributes.IAttribute _lastSelectedDiagGrpAtb;
        private readonly IParametersManagerPort _devicePm;
        private IGroup _paramGrpToMonitor;
        private const string GroupPath = "MDL#DeviceParameters|GRP#";

        #endregion

        #region[Propertties]

        /// <summary>
        /// Re-resolved on every get from the group name in LastSelectedDiagGrpAtb, so it follows
        /// the latest selection; a failed lookup stores null.
        /// </summary>
        internal IGroup ParamGrpToMonitor
        {
            get
            {
                if (_devicePm != null && LastSelectedDiagGrpAtb != null)
                    _paramGrpToMonitor = _devicePm.GetElement(GroupPath + LastSelectedDiagGrpAtb?.AsString()) as IGroup;
                return _paramGrpToMonitor;
            }

            set
            {
                _paramGrpToMonitor = value;
            }
        }

        internal IAttribute LastSelectedDiagGrpAtb
        {
            get
            {
                // Looked up afresh on every get; without a kernel or domain id the last cached
                // value is returned.
                if (kernel != null && kernel.DomainId != null)
                {
                    ParametersManagerBrick envParametersManager = kernel.ElementsProvider.GetElement(kernel.DomainId + EnvironmentPm) as ParametersManager.Architecture.ParametersManagerBrick;
                    if (envParametersManager != null)
                    {
                        _lastSelectedDiagGrpAtb = envParametersManager.GetElement(LastSelectedDiagGrp) as IAttribute;
                    }
                }
                return _lastSelectedDiagGrpAtb;
            }
            set
            {
                _lastSelectedDiagGrpAtb = value;
            }
        }

       

        internal IAttribute DiagDataRefereshed
        {
            get
            {
                // Resolved only until found once; after that the cached attribute is reused.
                if (_diagDataRefereshedAtb == null && kernel!=null && kernel.DomainId != null)
                {
                    ParametersManagerBrick environmentParamManager = kernel.ElementsProvider.GetElement(kernel.DomainId + EnvironmentPm) as ParametersManager.Architecture.ParametersManagerBrick;
                    if (environmentParamManager != null)
                    {
                        _diagDataRefereshedAtb = environmentParamManager.GetElement(diagDataRefereshed) as IAttribute;
                    }
                }
                return _diagDataRefereshedAtb;
            }
            set
            {
                _diagDataRefereshedAtb = value;
            }

        }

        #endregion

        /// <summary>
        /// _needConnection is set by BeforeRun and cleared once Connect succeeds; _mutex serialises
        /// whole steps.
        /// </summary>
        private bool _needConnection;
        private readonly object _mutex;
        private bool _needDisconnection;
        private readonly IProtocolsManagerPort _protocolsManager;

        #region[Protocol Instance]

        
        private IDeviceBrick _deviceBrick;
        IDeviceBrick systemDevice;
        private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const int ModbusTcpConnectionDataIpAddressIndex = 0;
        private const int ModbusTcpConnectionDataTcpPortIndex = 1;
        private const string ModbusTcpId = "59629a41-285f-11db-a98b-0800200c9a66";
        /// <summary>
        /// TimeOut is passed to the connect, request and disconnect calls; UnitId is sent only when
        /// connecting.
        /// </summary>
        private const int TimeOut = 30000;
        private const int UnitId = 251;
        private const int mbAddress = 200;
        private string _connectionId;
        #endregion
        public DiagnosticService(IDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            _deviceBrick = serviceOwner;
            _devicePm = serviceOwner.ParametersManager;
            _protocolsManager = this._deviceBrick.ProtocolsManager;
            _mutex = new object();
            systemDevice = serviceOwner.ParentDevice;
            // Steps are spaced by a wait time of 2000 set through the base loop.
            ChangeWaitTime(2000);
        }

        protected override void DoOneStep()
        {
            lock (_mutex)
            {
                // A failed connect leaves _needConnection true so the next step retries, and no
                // request is sent until the connect succeeds.
                if (_needConnection)
                    _needConnection = !Connect();
                if (!_needConnection && !this.systemDevice.ProtocolsManager.IsInTimeout())
                {
                    // A response is accepted only when it echoes the same connection id, reports
                    // the function as "22" (0x16 in decimal) and carries a hex string in slot 2.
                    object[] data = systemDevice.ProtocolsManager.ExecutePhysicalRequest("DIAGNOSTICS", new Object[] { _connectionId, 0x16, "00010101C8", TimeOut });
                    if (data != null && (string)data[0] == _connectionId && data[1].ToString() == "22" && (string)data[2] != null)
                    {
                        DiagDataRefereshed?.ChangeFrom(this, true);

                        DecodeDiagResAndUpdateModel((string)data[2]);
                    }
                }
            }
        }

        private void DecodeDiagResAndUpdateModel(string responseString)
        {
            Dictionary<string, string> DecodedDiagData = new Dictionary<string, string>();
            // Hex characters are converted two at a time, and the first 7 bytes are header, so
            // data[0] is response byte 7.
            byte[] response = GetBytes(responseString);
            // Skip the response header
            byte[] data = new byte[response.Length - 7];
            Array.Copy(response, 7, data, 0, data.Length);

            // Decode Ip address 
            string ipAdd = string.Format("{0}.{1}.{2}.{3}", data[10], data[11], data[12], data[13]);
            DecodedDiagData.Add("DiagIpAddress", ipAdd);
            UpdateModel("DiagIpAddress", ipAdd);

            // Decode SubnetMask
            string subnet = string.Format("{0}.{1}.{2}.{3}", data[14], data[15], data[16], data[17]);
            DecodedDiagData.Add("DiagSubnet", subnet);
            UpdateModel("DiagSubnet", subnet);

            // Decode Gateway 
            string gateway = string.Format("{0}.{1}.{2}.{3}", data[18], data[19], data[20], data[21]);
            DecodedDiagData.Add("DiagGateway", gateway);
            UpdateModel("DiagGateway", gateway);

            //Decode MAC address
            string MacAdd = GetMacAddress(data, 22, 6);
            // The six bytes at data[22..27] become hyphenated hex such as "00-80-F4-01-02-03".
            DecodedDiagData.Add("DiagMacAddress", MacAdd);
            UpdateModel("DiagMacAddress", MacAdd);

            // Counters arrive most significant byte first, so the bytes are reversed for
            // BitConverter on a little-endian machine, e.g. data[34..37] = 00 00 01 2C reads as
            // 300.
            string EtherRecOk = BitConverter.ToUInt32(new byte[] { data[37], data[36], data[35], data[34] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("DiagEtherRecOk", EtherRecOk);
            UpdateModel("DiagEtherRecOk", EtherRecOk);

            string EtherTransOk = BitConverter.ToUInt32(new byte[] { data[41], data[40], data[39], data[38] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("DiagEtherTransOk", EtherTransOk);
            UpdateModel("DiagEtherTransOk", EtherTransOk);

            // The open client connection count is a 16-bit value at data[42..43], decoded the same
            // way.
            string OpenClientCon = BitConverter.ToUInt16(new byte[] { data[43], data[42] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("OpenClientCon", OpenClientCon);
            UpdateModel("OpenClientCon", OpenClientCon);

            string MbErrMsgSent = BitConverter.ToUInt32(new byte[] { data[47], data[46], data[45], data[44] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("MbErrMsgSent", MbErrMsgSent);
            UpdateModel("MbErrMsgSent", MbErrMsgSent);

            string MbMsgSent = BitConverter.ToUInt32(new byte[] { data[51], data[50], data[49], data[48] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("MbMsgSent", MbMsgSent);
            UpdateModel("MbMsgSent", MbMsgSent);

            string MbMsgReceived = BitConverter.ToUInt32(new byte[] { data[55], data[54], data[53], data[52] }, 0).ToString(CultureInfo.InvariantCulture);
            DecodedDiagData.Add("MbMsgReceived", MbMsgReceived);
            UpdateModel("MbMsgReceived", MbMsgReceived);
            foreach (string keys in DecodedDiagData.Keys)
            {
            }
        }

        /// <summary>
        /// Copies len bytes from startPos and formats them as hyphenated hex, returning an empty
        /// string when the source is too short.
        /// </summary>
        private string GetMacAddress(byte[] sourceBytes, ushort startPos, int len)
        {
            string str = string.Empty;
            if (sourceBytes.Length >= (startPos + len))
            {
                byte[] bytes = new byte[len];
                Array.Copy(sourceBytes, startPos, bytes, 0, len);
                str = BitConverter.ToString(bytes);
            }
            return str;
        }
        private void UpdateModel(string paramName, string paramValue)
        {
            // The configuration is fetched again for each value, and a parameter name not found in
            // it is skipped without error.
            IConfiguration parameterCfgGrp = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetConfiguration("DiagBasicNetworkData");
            if (parameterCfgGrp != null)
            {
                IParameter p;
                if ((p = parameterCfgGrp.GetParameter(paramName)) != null)
                {
                    p.GetAttribute("Value").ChangeFromString(this, paramValue);
                }
            }
        }

        /// <summary>
        /// Halves the length with integer division, so a trailing odd character is ignored, e.g.
        /// "A1B" gives { 0xA1 }. Null input gives an empty array, and a non-hex pair makes
        /// byte.Parse throw.
        /// </summary>
        public static byte[] GetBytes(string hexString)
        {
            var bytes = new byte[0];

            if (hexString != null)
            {
                // get the number of bytes to convert
                bytes = new byte[hexString.Length / 2];

                string hexStr;
                int k = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    hexStr = new string(new char[] { hexString[k], hexString[k + 1] });
                    bytes[i] = HexToByte(hexStr);
                    k = k + 2;
                }
            }

            return bytes;
        }

        private static byte HexToByte(string hex)
        {
            // Accepts one or two characters, in upper or lower case.
            if (hex.Length > 2 || hex.Length <= 0)
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            return byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            // Runs on every stop, so the next run's BeforeRun always starts from a fresh
            // connection.
            Disconnect();
            if (_needDisconnection)
                _needDisconnection = false;
            return new object[0];
        }

        public override bool BeforeRun(params object[] arguments)
        {
            _needConnection = true;
            return true;
        }

        private bool Connect()
        {
            bool needConnectionSuccess = false;
            object[] connectParameters = null;

            // Proceeds only when the system device has a protocols manager with an active protocol
            // and that manager is not in timeout.
            if (systemDevice != null && systemDevice.ProtocolsManager!=null && this.systemDevice.ProtocolsManager.GetActiveProtocol() != null)
            {
                if (!systemDevice.ProtocolsManager.IsInTimeout())
                {
                    string ipAddress = null;
                    ushort tcpPort = 502;
                    // A connection is opened only when the working physical protocol is
                    // ModbusTcpId. The IP address and port come from slots 0 and 1 of the user
                    // connection info and replace the default port 502; for any other protocol
                    // Connect returns false and the step retries.
                    if (this.systemDevice.ProtocolsManager.GetWorkingPhysicalProtocol() == ModbusTcpId)
                    {
                        var connectionData = systemDevice.ProtocolsManager.GetUserConnectionInfoAsObjects();
                        ipAddress = (string)connectionData[ModbusTcpConnectionDataIpAddressIndex];
                        tcpPort = (ushort)connectionData[ModbusTcpConnectionDataTcpPortIndex];
                        connectParameters = systemDevice.ProtocolsManager.Connect(true, new object[] { ipAddress, tcpPort, UnitId, TimeOut });
                        if (connectParameters != null && connectParameters.Length != 0)
                        {
                            // Slot 0 of the connect result is kept as the id for requests and for
                            // Disconnect.
                            _connectionId = (string)connectParameters[0];
                            needConnectionSuccess = true;
                        }
                    }
                }
            }
            return needConnectionSuccess;
        }

        private void Disconnect()
        {
            // Nothing is sent when no connection id is held, and clearing the id afterwards makes
            // a second call a no-op.
            if (systemDevice.ProtocolsManager.GetActiveProtocol() != null)
            {
                if (_connectionId != null)
                {
                    systemDevice.ProtocolsManager.Disconnect(true, new object[] { _connectionId, TimeOut });
                    _connectionId = null;
                }
            }
        }

    }
}
