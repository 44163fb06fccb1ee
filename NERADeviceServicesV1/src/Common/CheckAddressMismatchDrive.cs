/*
 * Checks whether the address the communication layer uses for a drive matches the address held in
 * the drive's own parameters, and lets the user settle any difference. DoExecute takes a
 * SystemDeviceBrick from its first argument, stores it and its protocols manager in fields, and
 * returns the boolean from CheckComSettings as its single output value. CheckComSettings picks the
 * Modbus RTU slave address or the Modbus TCP IP address by the working protocol, and on a mismatch
 * shows a dialog whose device names come from GetDeviceName. Choosing "DTM" rewrites the
 * connection info with the drive's address, raises a parameter-changed event and records the
 * address through UpdateAddressInfoToFdt; an empty choice makes the result false.
 */
using System;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using System.Globalization;
using DD.ProtMgr.Architecture;
using Tools.Xml;
using System.Xml;
using System.Text;

namespace NERADeviceServicesV1.src.Common
{
    /// <summary>
    /// The service keeps per-call state in fields that DoExecute overwrites on every call, so the
    /// private methods see whatever the most recent arguments supplied.
    /// </summary>
    [DefaultService(true)]
    public class CheckAddressMismatchDrive : SynchronousService, IAsynchronousServiceLauncher
    {
        #region ServiceId
        /// <summary>
        /// ServiceId
        /// </summary>
        private const string ServiceId = "CheckAddressMismatchDrive";
        #endregion

        #region Fields

        /// <summary>
        /// Set only by DoExecute; CheckComSettings, GetDeviceName and UpdateAddressInfoToFdt all
        /// read it, so they depend on DoExecute having run first.
        /// </summary>
        private SystemDeviceBrick _systemDevice = null;
        /// <summary>
        /// Taken from _systemDevice on each DoExecute; while it is null, CheckComSettings skips
        /// every check and returns true.
        /// </summary>
        private IProtocolsManagerPort _protocolsManager = null;

        /// <summary>
        /// Device brick associated to the Drive DTM
        /// </summary>
        private readonly IDeviceBrick _deviceBrick = null;

        /// <summary>
        /// Content of the parameter changed notification
        /// </summary>
        private const string OnParameterChangedRoot = "<OnParameterChanged/>";
        
        #endregion

        #region Constructor/destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceOwner">service owner</param>
        public CheckAddressMismatchDrive(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            // The "as" cast yields null when the owner is not a DeviceBrick; CheckComSettings then
            // cannot reach the parameter configuration and returns false.
            _deviceBrick = serviceOwner as DeviceBrick;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Executes the specified arguments.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <returns>
        /// output arguments
        /// </returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Starts as true and is returned unchanged when the first argument is null.
            object[] outputArgs = { true };

            //SystemDeviceBrick
            if (arguments[0] != null)
            {
                // The direct cast requires arguments[0] to be a SystemDeviceBrick.
                _systemDevice = (SystemDeviceBrick)arguments[0];

                if (_systemDevice != null)
                {
                    _protocolsManager = _systemDevice.protocolsManager;

                    // Overwrites the default true with the outcome of the address comparison and
                    // any dialog choice.
                    bool checkResult = CheckComSettings();

                    outputArgs[0] = checkResult;
                }
            }
            

            return outputArgs;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns false when the drive's "RAM" configuration cannot be reached or when the user
        /// answers the mismatch dialog with an empty choice; every other path, including unknown
        /// protocols and matching addresses, returns true.
        /// </summary>
        private bool CheckComSettings()
        {
            bool rCompatibleSettings = true;

            if (_protocolsManager != null)
            {
                // active protocol
                string activeProtocol = _protocolsManager.GetWorkingPhysicalProtocol().ToUpper(CultureInfo.InvariantCulture);

                // current configuration
                object[] connectionParams = _protocolsManager.GetUserConnectionInfoAsObjects();

                // physical parameters
                var paramsManager = _deviceBrick?.ParametersManager;

                //Gets the serial link parameters manager               
                ParametersManager.Valorizations.Configurations.IConfiguration serialLinkCfg = paramsManager?.GetModel("DeviceParameters")?.GetConfiguration("RAM");
                // Reached when _deviceBrick is null, or when its parameters manager lacks the
                // "DeviceParameters" model or its "RAM" configuration.
                if(serialLinkCfg == null) return false;

                // The protocol id is upper-cased with the invariant culture so it matches the
                // upper-case case labels; any other protocol matches no case and leaves the result
                // true.
                switch (activeProtocol)
                {
                    // Modbus RTU
                    case "59629A40-285F-11DB-A98B-0800200C9A66":
                        // add
                        ushort add = (ushort)serialLinkCfg?.GetParameter("ADD")?.GetAttribute("Value").AsObject();

                        // The comparison needs exactly two connection values, a byte address
                        // followed by an int; any other shape skips the check entirely.
                        if (connectionParams.Length == 2 && connectionParams[0] is byte && connectionParams[1] is int)
                        {
                            ushort address = Convert.ToUInt16(connectionParams[0]);
                            // A mismatch needs a nonzero drive address, a communication address
                            // other than 248, and the two to differ. Example: add 5 and address 7
                            // open the dialog; add 0, or address 248, skip it.
                            if (add != 0 && address != 248 && add != address)
                            {
                                // COM address mismatches DTM address

                                // get device name
                                string comDeviceName;
                                string dtmDeviceName;
                                // Both names fall back to empty strings when they cannot be read.
                                GetDeviceName(out comDeviceName, out dtmDeviceName);

                                var addressMismatchInfo = new CommonDtmShared.Common.AddressMismatchInfo
                                {
                                    ComAddress = address.ToString(),
                                    DtmAddress = add.ToString(),

                                    ComDeviceName = comDeviceName,
                                    DtmDeviceName = dtmDeviceName
                                };

                                // Defaults to "COM" when the dialog returns null, an empty array
                                // or a non-string first element, which keeps the current
                                // communication setting and a true result. Any string other than
                                // "DTM", "COM" or "" likewise matches no case and changes nothing.
                                string msgButtonChoice = "COM";
                                object[] buttonResult = _systemDevice.functionManager.DisplayComplexDialogBox("AddressMismatchWarningDialog", new object[] { addressMismatchInfo });
                                if (buttonResult != null && buttonResult.Length != 0 && buttonResult[0] is string)
                                {
                                    msgButtonChoice = buttonResult[0] as string;
                                }
                                

                                switch (msgButtonChoice)
                                {
                                    // Update DTM address from device
                                    case "DTM":
                                        // Builds an "MBAddress" element carrying the lower-case
                                        // protocol id and the drive address, for example
                                        // address="5", as the new user connection info.
                                        StringBuilder info = new StringBuilder();
                                        XmlWriter xwInfo = Writing.CreateXmlWriter(true, true, info);
                                        Writing.StartBuffer(xwInfo, "MBAddress");
                                        xwInfo.WriteAttributeString("protocolId", "59629a40-285f-11db-a98b-0800200c9a66");
                                        xwInfo.WriteAttributeString("address", add.ToString());
                                        Writing.CloseBuffer(xwInfo);

                                        string strDataUpdate = info.ToString();

                                        // The event is raised only if the protocols manager
                                        // accepts the new info, but the address is recorded by
                                        // UpdateAddressInfoToFdt either way.
                                        if (_protocolsManager.SetUserConnectionInfo(strDataUpdate))
                                        {
                                            this.kernel.ServicesManager.NotifyEvent("OnParameterChanged", OnParameterChangedRoot);
                                        }
                                        
                                        //Update the DTM scan information of device drive
                                        UpdateAddressInfoToFdt(add.ToString());
                                        
                                        break;
                                    case "COM":
                                        break;
                                    // Don't take any more actions
                                    case "":
                                        // An empty choice is the only answer that makes the whole
                                        // check report false.
                                        rCompatibleSettings = false;
                                        break;
                                }
                                
                            }
                            
                        }

                        break;

                    // Modbus TCP
                    case "59629A41-285F-11DB-A98B-0800200C9A66":
                       // IPAddress
                        string ipAddress =
                            $"{serialLinkCfg?.GetParameter("IC01")?.GetAttribute("Value")?.AsObject()}" +
                            $".{serialLinkCfg?.GetParameter("IC02")?.GetAttribute("Value")?.AsObject()}" +
                            $".{serialLinkCfg?.GetParameter("IC03")?.GetAttribute("Value")?.AsObject()}" +
                            $".{serialLinkCfg?.GetParameter("IC04")?.GetAttribute("Value")?.AsObject()}";

                        // The comparison needs exactly three connection values with a string
                        // first; only that first value, the IP address, is compared.
                        if (connectionParams.Length == 3 && connectionParams[0] is string)
                        {
                            string ipAddressEthernetROM = connectionParams[0].ToString();
                            
                            if ("0.0.0.0".Equals(ipAddress) == false 
                                && String.Equals(ipAddress, ipAddressEthernetROM, StringComparison.InvariantCultureIgnoreCase) == false)
                            {
                                // COM IP address mismatches DTM IP address

                                // get device name
                                GetDeviceName(out string comDeviceName, out string dtmDeviceName);

                                var addressMismatchInfo = new CommonDtmShared.Common.AddressMismatchInfo
                                {
                                    ComAddress = ipAddressEthernetROM,
                                    DtmAddress = ipAddress,

                                    ComDeviceName = comDeviceName,
                                    DtmDeviceName = dtmDeviceName
                                };

                                // Same fallback as the RTU case: no usable dialog answer keeps the
                                // communication setting and a true result.
                                string msgButtonChoice = "COM";
                                object[] buttonResult = _systemDevice.functionManager.DisplayComplexDialogBox("AddressMismatchWarningDialog", new object[] { addressMismatchInfo });
                                if (buttonResult != null && buttonResult.Length != 0 && buttonResult[0] is string)
                                {
                                    msgButtonChoice = buttonResult[0] as string;
                                }

                                switch (msgButtonChoice)
                                {
                                    // Update DTM address from device
                                    case "DTM":
                                        // Writes the drive's IP address together with a fixed TCP
                                        // port 502 and unit id 248 as the new connection info.
                                        StringBuilder info = new StringBuilder();
                                        XmlWriter xwInfo = Writing.CreateXmlWriter(true, true, info);
                                        Writing.StartBuffer(xwInfo, "MBAddress");
                                        xwInfo.WriteAttributeString("protocolId", "59629a41-285f-11db-a98b-0800200c9a66");
                                        xwInfo.WriteAttributeString("ipaddress", ipAddress);
                                        xwInfo.WriteAttributeString("tcpport", "502");
                                        xwInfo.WriteAttributeString("unitid", "248");
                                        Writing.CloseBuffer(xwInfo);

                                        string strDataUpdate = info.ToString();

                                        // As in the RTU case, only a successful update raises the
                                        // event, while the IP address is recorded regardless.
                                        if (_protocolsManager.SetUserConnectionInfo(strDataUpdate))
                                        {
                                            this.kernel.ServicesManager.NotifyEvent("OnParameterChanged", OnParameterChangedRoot);
                                        }
                                        
                                        //Update the IP address information of device drive
                                        UpdateAddressInfoToFdt(ipAddress);
                                        break;
                                    case "COM":
                                        break;
                                    // Don't take any more actions
                                    case "":
                                        // An empty choice makes the check return false.
                                        rCompatibleSettings = false;
                                        break;
                                }
                            }
                        }
                        break;
                }
            }

            return rCompatibleSettings;
        }

        /// <summary>
        /// Both outputs start as empty strings, so callers always receive non-null values; each one
        /// stays empty when _systemDevice is null or its attribute is missing. The drive reference
        /// comes from the topology parameters and the other name from the scan information in the
        /// extra data parameters.
        /// </summary>
        private void GetDeviceName(out string comDeviceName, out string dtmDeviceName)
        {
            comDeviceName = string.Empty;
            dtmDeviceName = string.Empty;

            // Get internal drive label
            if (_systemDevice != null)
            {
                ParametersManager.Valorizations.Attributes.IAttribute dtmDevLabelAtt = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference");
                if (dtmDevLabelAtt != null)
                {
                    dtmDeviceName = dtmDevLabelAtt.AsString();
                }
                
                ParametersManager.Valorizations.Attributes.IAttribute comDevLabelAtt = _systemDevice.extraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DtmScanInfo");
                if (comDevLabelAtt != null)
                {
                    comDeviceName = comDevLabelAtt.AsString();
                }
            }
        }

        /// <summary>
        /// Stores the given address in the AddressUsedByDTM attribute of the extra data parameters;
        /// nothing happens when _systemDevice is null or that attribute is missing.
        /// </summary>
        private void UpdateAddressInfoToFdt(string dtmAddress)
        {
            if (_systemDevice != null)
            {
                //Update Address used by DTM
                var dtmAddressUsedAtr = _systemDevice.extraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AddressUsedByDTM");
                if (dtmAddressUsedAtr != null)
                {
                    // Clearing the value first means the second ChangeFrom always moves the
                    // attribute from an empty string to the new address.
                    dtmAddressUsedAtr.ChangeFrom(this, string.Empty);
                    dtmAddressUsedAtr.ChangeFrom(this, dtmAddress, true);
                }
            }
        }
        #endregion

        #region IAsynchronousServiceLauncher Membres

        /// <summary>
        /// Notifies the asynchronous service execution finished.
        /// </summary>
        /// <param name="serviceId">The service id.</param>
        /// <param name="serviceOwner">The service owner.</param>
        /// <param name="result">The result.</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, Object[] result)
        {
            
        }

        #endregion

    }
}
