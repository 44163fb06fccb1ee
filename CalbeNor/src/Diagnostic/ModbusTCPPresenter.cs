/*
 * Answers a "ModbusTCPDiagnosticInfo" request by reading diagnostics from the device over Modbus
 * TCP. GetModbusTcpInfo calls Connect, which opens a connection through the system device's
 * protocol manager and stores connectionId. It then sends a DIAGNOSTICS physical request on that
 * connection, decodes the hex reply into network values and counters, and always calls Disconnect,
 * which clears connectionId. The last decoded map is kept in _diagnosticsInfo and is returned
 * again when a later read fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using ArchitectureLayer;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using UIMessagesLibrary.UISpecificMessages;

namespace CalbeNor.Diagnostic {
	/// <summary>
	/// Summary description for ModbusTCPPresenter.
	/// </summary>
	public class ModbusTCPPresenter : SketchViewBaseBusinessPresenter {
		// Note: Following offsets are w.r.t. Response string received from ethernet and not the offsets as per ETHERNET_UserguidesV1.2_0713
		#region Local Constants

		private const string DEVICE_PARAM_MANAGER_BRICK_PATH = "#DEV#Drive#DeviceModule.CD.ParameterModel";
		private const string DEVICE_PARAMETERS = "DeviceParameters";
		/// <summary>
		/// Starts empty and is replaced only by a successful decode, so a failed read returns the
		/// previous values.
		/// </summary>
		private Dictionary<string, string> _diagnosticsInfo = new Dictionary<string, string>();
		private IDeviceBrick systemDevice;
		private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

		//Modbus connection data
		private const int _ModbusTCPConnectionDataIpAddressIndex = 0;
		private const int _ModbusTCPConnectionDataTcpPortIndex = 1;
		//Modbus Id

		private const string _ModbusTCPId = "59629a41-285f-11db-a98b-0800200c9a66";

		//Time
		private const int _TIME_OUT = 30000;
		/// <summary>
		/// Passed as part of the connection arguments in Connect.
		/// </summary>
		private const int UnitID = 251;
		private const int mbAddress = 200;

		/// <summary>
		/// Offsets into the message data after the 7-byte header. DecodeDiagResponse uses the same
		/// numbers as literals, so a change must be made in both places.
		/// </summary>
		private const ushort IpAddPos = 10;
		private const ushort SubnetMaskPos = 14;
		private const ushort GatewayPos = 18;
		private const ushort MacAddPos = 22;
		private const ushort EtherFramesRecOkPos = 34;
		private const ushort EtherFramesTransOkPos = 38;
		private const ushort MbOpenClientConPos = 42;
		private const ushort MbErrrorMsgSentPs = 44;
		private const ushort MbMsgSentPos = 48;
		private const ushort MbMsgRecPos = 52;
		#endregion

		#region Local Order Constants

		#endregion
		/// <summary>
		/// Set by Connect, sent with the diagnostic request and expected back as the reply's first
		/// element; Disconnect resets it to null.
		/// </summary>
		private string connectionId;
		#region Local Variables
		#endregion
		#region Initialization / Termination

		public override bool InitializePresenter(string id) {
			string domainId = kernel.DomainId;
			ParametersManagerBrick pm =
				kernel.ElementsProvider.GetElement<ParametersManagerBrick>(domainId + DEVICE_PARAM_MANAGER_BRICK_PATH);

			// If the system device is not found, Connect returns false and the panel gets the
			// cached, initially empty, map.
			systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(domainId + SystemDeviceBrickPath);
			return base.InitializePresenter(id);
		}
		#endregion
		#region Specific Functions
		#endregion

		#region IEventReceiver Implementation
		#endregion

		#region Non-IEventReceiver Related
        /// <summary>
        /// Same routing as the generic Ethernet presenter: the Modbus TCP info id is answered
        /// locally, the "ResetCounters" action gets a null response, and all other requests go to
        /// the base class.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            GetInfoRqst getInforequest;
            PerformActionRqst performActionRqst;
            UiResponseMessage response = null;

            if ((getInforequest = request as GetInfoRqst) != null)
            {
                if (getInforequest.InfoId == "ModbusTCPDiagnosticInfo")
                {
                    response = new GetInfoRsp(panelId) { Value = GetModbusTcpInfo() };
                }
                else
                {
                    response = base.TreatCurrentRequest(request);
                }
            }
            else if (((performActionRqst = request as PerformActionRqst) == null) || (!"ResetCounters".Equals(performActionRqst.ActionId)))
            {
                response = base.TreatCurrentRequest(request);
            }

            return response;
        }
		#endregion

		#region Events
		#endregion

		#region Properties
		#endregion

        /// <summary>
        /// Load and return Modbus TCP diagnostic information
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetModbusTcpInfo()
        {
            // Any exception, from casts, indexing or decoding, is swallowed; the cached map is
            // returned and Disconnect still runs in finally.
            try
            {
                // Connect returning true guarantees that systemDevice and its protocol manager are
                // non-null before this call.
                if (Connect() && !systemDevice.ProtocolsManager.IsInTimeout())
                {
                    // Arguments are the connection id, the code 0x16, a fixed hex payload and the
                    // timeout.
                    object[] diagnosticresult = systemDevice.ProtocolsManager.ExecutePhysicalRequest("DIAGNOSTICS", new object[] { connectionId, 0x16, "00010101C8", _TIME_OUT });
                    if (diagnosticresult != null && diagnosticresult.Length > 0)
                    {
                        // The reply is accepted only if it echoes this connection id, its second
                        // element reads "22" (the decimal form of the 0x16 code that was sent),
                        // and it carries a hex string to decode.
                        if (diagnosticresult[0] != null && (((string)diagnosticresult[0] == connectionId) && (diagnosticresult[1] != null && diagnosticresult[1].ToString() == "22" && diagnosticresult[2] != null)))
                        {
                            _diagnosticsInfo = DecodeDiagResponse((string)diagnosticresult[2]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Disconnect();
            }
            return _diagnosticsInfo;
        }

        /// <summary>
        /// Parses response string from Ethernet and return Diagnostic Info related data (after removing Ethernet header and reading as per offset given in ETHERNET_UserGuidesV1.3)
        /// </summary>
        /// <param name="responseString">Response string from Ethernet</param>
        /// <returns></returns>
        private Dictionary<string, string> DecodeDiagResponse(string responseString)
        {
            // Needs at least 7 header bytes plus 56 data bytes, because data indices run up to 55.
            // A shorter reply throws, and the caller keeps the previous map.
            Dictionary<string, string> dictValues = new Dictionary<string, string>();
            //Removing Ethernet Header - Length of header is 7
            byte[] bytes = GetBytes(responseString);
            // Drops the 7-byte header so that every offset below counts from the start of the
            // message data.
            byte[] bytesMessageData = new byte[bytes.Length - 7];
            Array.Copy(bytes, 7, bytesMessageData, 0, bytesMessageData.Length);

            // IP Address
            string ipaddress = string.Format("{0}.{1}.{2}.{3}", bytesMessageData[10], bytesMessageData[11],
                                                                bytesMessageData[12], bytesMessageData[13]);
            dictValues.Add("ipaddress", ipaddress);
            // Subnet Mask
            string subnetmask = string.Format("{0}.{1}.{2}.{3}", bytesMessageData[14], bytesMessageData[15],
                                                                bytesMessageData[16], bytesMessageData[17]);
            dictValues.Add("subnetmask", subnetmask);
            // Default Gateway
            string gateway = string.Format("{0}.{1}.{2}.{3}", bytesMessageData[18], bytesMessageData[19],
                                                                bytesMessageData[20], bytesMessageData[21]);
            dictValues.Add("gateway", gateway);
            // MAC Address
            string macaddress = GetMacAddress(bytesMessageData, 22, 6);
            dictValues.Add("macaddress", macaddress);
            // No. of Ethernet Frames Received Ok
            string etherRecOk = BitConverter.ToUInt32(new byte[4] { bytesMessageData[37], bytesMessageData[36], bytesMessageData[35], bytesMessageData[34] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("etherRecOk", etherRecOk);
            // No. of Ethernet Frames Transmitted Ok
            string etherTransOk = BitConverter.ToUInt32(new byte[4] { bytesMessageData[41], bytesMessageData[40], bytesMessageData[39], bytesMessageData[38] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("etherTransOk", etherTransOk);
            // No. of ModbusTCP connections
            string openClientCon = BitConverter.ToUInt16(new byte[2] { bytesMessageData[43], bytesMessageData[42] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("openClientCon", openClientCon);
            // No. of ModbusTCP error messages sent (Exception Codes)
            string mbErrMsgSent = BitConverter.ToUInt32(new byte[4] { bytesMessageData[47], bytesMessageData[46], bytesMessageData[45], bytesMessageData[44] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("mbErrMsgSent", mbErrMsgSent);
            // No. of ModbusTCP messages sent
            string mbMsgSent = BitConverter.ToUInt32(new byte[4] { bytesMessageData[51], bytesMessageData[50], bytesMessageData[49], bytesMessageData[48] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("mbMsgSent", mbMsgSent);
            // No. of ModbusTCP messages received (Function Codes)
            string mbMsgReceived = BitConverter.ToUInt32(new byte[4] { bytesMessageData[55], bytesMessageData[54], bytesMessageData[53], bytesMessageData[52] }, 0).ToString(CultureInfo.InvariantCulture);
            dictValues.Add("mbMsgReceived", mbMsgReceived);

            return dictValues;
        }

        /// <summary>
        /// Returns an empty string instead of throwing when the source is too short. Otherwise it
        /// gives uppercase pairs such as "00-80-F4-01-02-03".
        /// </summary>
        private string GetMacAddress(byte[] sourceBytes, ushort startPos, int len)
        {
            string macAdd = string.Empty;
            if (sourceBytes.Length >= startPos + len)
            {
                byte[] destinationArray = new byte[len];
                Array.Copy(sourceBytes, startPos, destinationArray, 0, len);
                macAdd = BitConverter.ToString(destinationArray);
            }
            return macAdd;
        }
        #region Services Methods
        //Service must not return anything and if returns some value it should be dictionary of string-object
        public static byte[] GetBytes(string hexString)
        {
            byte[] bytes = new byte[0];
            if (hexString != null)
            {
                bytes = new byte[hexString.Length / 2];
                string hex;
                int j = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    hex = new String(new Char[] { hexString[j], hexString[j + 1] });
                    bytes[i] = HexToByte(hex);
                    j = j + 2;
                }
            }
            return bytes;
        }

        static byte HexToByte(string hex)
        {
            // Rejects lengths other than 1 or 2 before parsing the text as hexadecimal.
            if (hex.Length > 2 || hex.Length <= 0)
            {
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            }
            return byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Needs a protocol manager with an active protocol that is not in timeout. A connection is
        /// attempted only when the working protocol is Modbus TCP, using the user's host and port;
        /// the default port 502 is always overwritten on that path. Any non-empty result counts as
        /// success, and its first element becomes connectionId.
        /// </summary>
        private bool Connect()
        {
            bool connected = false;
            object[] result = null;
            if (systemDevice != null && systemDevice.ProtocolsManager != null && systemDevice.ProtocolsManager.GetActiveProtocol() != null && !systemDevice.ProtocolsManager.IsInTimeout())
            {
                // Get User Defined Connection Data
                string itfHost = null;
                ushort itfPort = 502;
                if (systemDevice.ProtocolsManager.GetWorkingPhysicalProtocol() == _ModbusTCPId)
                {
                    object[] userNetworkConnectionData = systemDevice.ProtocolsManager.GetUserConnectionInfoAsObjects();
                    // Direct casts: if the connection data holds other types, an
                    // InvalidCastException is raised and caught by GetModbusTcpInfo.
                    itfHost = (string)userNetworkConnectionData[_ModbusTCPConnectionDataIpAddressIndex];
                    itfPort = (ushort)userNetworkConnectionData[_ModbusTCPConnectionDataTcpPortIndex];
                    // Connect
                    result = systemDevice.ProtocolsManager.Connect(true, new object[] { itfHost, itfPort, UnitID, _TIME_OUT});
                }

                if (result != null && result.Length > 0)
                {
                    connectionId = (string)result[0];
                    connected = true;
                }
            }

            return connected;
        }

        private void Disconnect()
        {
            // Skipped when no connection is open, so calling it after a failed Connect does
            // nothing.
            if (systemDevice != null && systemDevice.ProtocolsManager != null && systemDevice.ProtocolsManager.GetActiveProtocol() != null && connectionId != null)
            {
                // Disconnect
                object[] disconnectionResult = systemDevice.ProtocolsManager.Disconnect(true, new object[] { connectionId, _TIME_OUT });

                // The disconnection result is not inspected; clearing the id makes a second call a
                // no-op.
                connectionId = null;
            }

        }
        #endregion
	}
}
