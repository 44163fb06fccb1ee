/*
 * Keeps one device name in step across the drive, the PAN0 to PAN7 words of the DeviceParameters
 * RAM configuration, and an environment DeviceName attribute. UpdateDeviceNameToModel reads raw
 * bytes with the protocols manager's ReadObjects action, splits them into eight words for the PAN
 * parameters, decodes them as ASCII for DeviceName, and raises OnParameterChanged when either
 * write reports a change. Initialize subscribes to DeviceName, so every later change, including
 * those this class makes, is copied into the SNMP SystemName parameter, and into the SNMPAdvanced
 * one when O1CT reads "ADV". Most entry points catch all exceptions and fall back to a default
 * result.
 */
using ParametersManager.Architecture;
using System;
using System.Collections.Generic;
using System.Text;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using System.Globalization;
using ParametersManager.Valorizations.Parameters;
using ArchitectureLayer.Architecture;
using DriveTransportServices.DriveTransportTypes;
using DD.ProtMgr.Architecture;

namespace ValteLix.ServiceHelper
{
    public class DeviceNameDataHandler
    {
        #region Private variables

        private readonly SystemDeviceBrick _systemDeviceBrickInstance;
        private readonly IProtocolsManagerPort _protocolsManager;
        private ParametersManagerBrick _pmBrick;
        private IAttribute _deviceName;
        /// <summary>
        /// Resolved once in Initialize; when it is null, the ?. comparison yields null, which never
        /// equals DownloadOperation, so the drive read goes ahead.
        /// </summary>
        private IAttribute _currentOperationAttribute = null;
        private ParametersManagerBrick ParametersManagerBrick
        {
            get
            {
                if (_pmBrick == null)
                {
                    // A null lookup is not cached, so the lookup is retried on the next access
                    // until the element exists.
                    _pmBrick = _systemDeviceBrickInstance?.Kernel?.ElementsProvider?.GetElement(_systemDeviceBrickInstance?.Kernel?.DomainId + ParameterModelPath) as ParametersManagerBrick;
                }
                return _pmBrick;
            }
        }

        /// <summary>
        /// A const is needed because it serves as an optional parameter default, which must be a
        /// compile-time constant; string.Empty is not.
        /// </summary>
        private const String string_Empty = "";
        private const string DeviceNameAtbPath = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        /// <summary>
        /// Same text as ServicesConstants.DeviceModuleElementId; it is prefixed with the kernel
        /// DomainId to form the element path.
        /// </summary>
        private const string ParameterModelPath = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        #endregion

        #region Public methods

        /// <summary>
        /// Reads device name attribute from drive and updates to XDAEnv model and also <see cref="_deviceName"/> attribute value.
        /// </summary>
        public bool UpdateDeviceNameToModel()
        {
            // Starts true, so skipping during a download, an empty read, or a caught exception all
            // report success; only a read whose two writes both report no change returns false.
            bool isSuccess = true;
            try
            {
                //the major functions ReadObject never work at pending state, so its safe.
                if (!string.Equals(_currentOperationAttribute?.AsString(), ServicesConstants.DownloadOperation))
                {
                    //1. Read from drive 
                    ReadObjectResult deviceNameReadObject = ReadDeviceNameFromDrive();

                    // An empty or null payload, which includes the default result returned after a
                    // failed read, ends here with success and no model writes.
                    if (deviceNameReadObject.value == null || deviceNameReadObject.value.Length == 0)
                    {
                        return isSuccess;
                    }
                    //2. Parse Read value and Update to model and set "DeviceName" attribute value
                    bool isUpdatedToModel = UpdateDeviceToPanParameters(deviceNameReadObject);
                    string deviceName = Encoding.ASCII.GetString(deviceNameReadObject.value);
                    //3. Update to env model "DeviceName" attibute
                    if (UpdateDeviceNameToEnvModel(deviceName) || isUpdatedToModel)
                    {
                        // To Fire Event 
                        _systemDeviceBrickInstance?.Kernel?.ServicesManager.NotifyEvent("OnParameterChanged", "<OnParameterChanged/>");
                    }
                    else
                    {
                        // Reached when the drive returned data but neither the PAN words nor
                        // DeviceName reported a change.
                        isSuccess = false;
                    }
                }
            }
            catch (Exception)
            {

            }
            return isSuccess;
        }


        #endregion

        #region Constructor
        public DeviceNameDataHandler(SystemDeviceBrick systemDeviceBrick)
        {
            _systemDeviceBrickInstance = systemDeviceBrick;
            // Captured once; a null system brick leaves it null, and the drive read then returns a
            // default result.
            _protocolsManager = _systemDeviceBrickInstance?.ProtocolsManager;
            // Runs last because it reads _systemDeviceBrickInstance.
            Initialize();
        }

        #endregion

        #region Private methods
        #region update to model
        private bool UpdateDeviceToPanParameters(ReadObjectResult deviceNameResult)
        {
            bool isUpdated = false;
            // Before the topology is initialized no PAN word is written and false is returned.
            if (_systemDeviceBrickInstance.IsTopologyInitialized)
            {
                //1. Convert read response to parameter id and value pairs
                ushort[] deviceNameValues = new ushort[8];

                // Fixed at 16 bytes for eight words; a shorter payload leaves the remaining bytes
                // zero.
                byte[] deviceNameByteValues = new byte[16];

                // deviceNameResult.length must not exceed 16 or the length of value, otherwise
                // Array.Copy throws and the caller's catch ends the update.
                Array.Copy(deviceNameResult.value, deviceNameByteValues, deviceNameResult.length);

                int arrayIndex = 0;

                for (int count = 0; count < 8; count++)
                {
                    byte[] tempByteArray = new byte[2];
                    // Fills index 1 before index 0, so the first byte of each pair becomes the
                    // high byte: bytes 0x41, 0x42 give {0x42, 0x41}, which ToUInt16 on a
                    // little-endian machine reads as 0x4142. This is the layout GetUintToString in
                    // ActionRequestHandler decodes.
                    for (int lIndex = 1; lIndex >= 0; lIndex--)
                    {
                        tempByteArray[lIndex] = deviceNameByteValues[arrayIndex];
                        arrayIndex++;
                    }

                    UInt16 panValue = BitConverter.ToUInt16(tempByteArray, 0);

                    deviceNameValues[count] = panValue;

                    bool updated = UpdatePanIdToModel($"PAN{count.ToString(CultureInfo.InvariantCulture)}", panValue);
                    // The non-short-circuit |= ensures all eight words are written; any single
                    // change makes the result true.
                    isUpdated |= updated;
                }

            }
            return isUpdated;
        }

        /// <summary>
        /// Updates single pan id to model
        /// </summary>
        /// <param name="paramId">Parameter Id like PAN0,PAN1...</param>
        /// <param name="paramValue">PAN Value to update</param>
        private bool UpdatePanIdToModel(string paramId, ushort paramValue)
        {
            // The configuration is looked up again for each of the eight words; null makes this
            // word report no change.
            IConfiguration ramConfiguration = GetRamConfiguration();

            bool isValueUpdated = false;
            IParameter deviceNameParameter = ramConfiguration?.GetParameter(paramId);

            //Update Pan Id to Device Parameters configuration Model
            if (deviceNameParameter?.GetAttribute("Value") != null)
            {
                isValueUpdated = deviceNameParameter.GetAttribute("Value").ChangeFrom(this, paramValue);
            }            
            return isValueUpdated;
        }

        private IConfiguration GetRamConfiguration()
        {
            string ParameterModelElementPath = _systemDeviceBrickInstance.Kernel.DomainId + ParameterModelPath;

            // Returns null when the parameter model element is not registered under this domain.
            if (!_systemDeviceBrickInstance.Kernel.ElementsProvider.ContainsElement(ParameterModelElementPath))
                return null;

            return _systemDeviceBrickInstance.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ParameterModelElementPath)?.GetModel("DeviceParameters").GetConfiguration(ServicesConstants.RamConfiguration);
        }

        #endregion

        #region Update to Env model
        /// <summary>
        /// An empty argument means "rebuild the name from the PAN words", so an empty name can
        /// never be stored through this method. Returns true only when the attribute exists,
        /// differs from the new name, and ChangeFrom reports a change.
        /// </summary>
        public bool UpdateDeviceNameToEnvModel(string deviceName = string_Empty)
        {
            try
            {
                if (deviceName == string_Empty)
                {
                    deviceName = GetDeviceNameFromModel();
                }
                // Skipping an equal value avoids a redundant change and the SystemName update that
                // the ValueChanged handler would make.
                if (this._deviceName != null && !string.Equals(this._deviceName.AsString(), deviceName))
                {
                    return this._deviceName.ChangeFrom(this, deviceName);
                }
            }
            catch (Exception)
            {

            }
            return false;
        }



        /// <summary>
        /// Reverses the packing in UpdateDeviceToPanParameters; a missing PAN parameter throws
        /// inside the loop, and the catch returns an empty string.
        /// </summary>
        private string GetDeviceNameFromModel()
        {
            try
            {
                List<byte> listResult = new List<byte>();

                IConfiguration ramConfiguration = GetRamConfiguration();

                if (ramConfiguration == null)
                    return string_Empty;
                //Non-essential items to be read from model and store only string value
                for (int count = 0; count < 8; count++)
                {
                    string panId = $"PAN{count.ToString()}";

                    byte[] panValue = (ramConfiguration.GetParameter(panId).GetAttribute("Value") as IAttribute).AsBytes();
                    // Reverses the bytes AsBytes returns for each word before appending them in
                    // PAN order.
                    Array.Reverse(panValue);
                    listResult.AddRange(panValue);
                }

                // Trim removes only leading and trailing NUL characters: the bytes "AB" followed
                // by fourteen zeros give "AB", while interior zeros remain.
                return Encoding.ASCII.GetString(listResult.ToArray()).Trim(new char[] { '\0' });
            }
            catch (Exception)
            {

            }
            return string.Empty;
        }

        #endregion

        #region Read from DEV
        private ReadObjectResult ReadDeviceNameFromDrive()
        {
            ReadObjectResult readObjectResult = new ReadObjectResult();
            try
            {
                // The single ushort value is passed unchanged as the transport parameter of the
                // ReadObjects action.
                object[] TransportParameters = new object[] { (ushort)6 };

                object[] result = _protocolsManager?.ExecuteCommunicationService(ServicesConstants.ReadObjectsActionId, TransportParameters);
                // Accepts only a two-element result of a bool and a ReadObjectResult array; the
                // bool itself is not inspected, and any other shape returns the default result.
                if (result != null && result.Length == 2 && result[0] is bool && result[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] arrayResult = (ReadObjectResult[])result[1];
                    if (arrayResult != null && arrayResult.Length == 1)
                    {
                        // Only a single-entry array is used; zero or several entries fall back to
                        // the default result.
                        readObjectResult = arrayResult[0];
                    }
                }
            }
            catch (Exception)
            {

            }
            return readObjectResult;
        }
        #endregion
        private void Initialize()
        {
            // Both attributes come from the extra data parameters manager, not from the parameter
            // model.
            _currentOperationAttribute = _systemDeviceBrickInstance?.extraDataParametersManager?.GetElement(ServicesConstants.CurrentDtmOperation) as IAttribute;

            _deviceName = _systemDeviceBrickInstance?.extraDataParametersManager?.GetElement(DeviceNameAtbPath) as IAttribute;


            if (_deviceName != null)
            {
                // Every later DeviceName change, whatever its source, flows through
                // UpdateSystemName.
                _deviceName.ValueChanged += new IAttributeValueChangedHandler(_deviceName_ValueChanged);
                // Pushes the current name once at startup, so SystemName matches before any change
                // event fires.
                UpdateSystemName(_deviceName.AsString());
            }
        }


        private void _deviceName_ValueChanged(object sender, IAttribute attribute)
        {
            UpdateSystemName(attribute?.AsString());
        }
        private void UpdateSystemName(String deviceName)
        {
            // The standard SNMP SystemName is always written when it exists; the advanced one only
            // when O1CT in the RAM configuration reads exactly "ADV".
            IAttribute pmAttribute = ParametersManagerBrick?.GetElement("MDL#DeviceParameters|CFG#SNMP|PRM#SystemName|ATB#Value") as IAttribute;
            pmAttribute?.ChangeFrom(this, deviceName);

            IExtendedAttribute lO1ct = GetRamConfiguration()?.GetParameter("O1CT")?.GetAttribute("Value");
            if (lO1ct != null && lO1ct.AsString().Equals("ADV"))
            {
                pmAttribute = ParametersManagerBrick?.GetElement("MDL#DeviceParameters|CFG#SNMPAdvanced|PRM#SystemName|ATB#Value") as IAttribute;
                pmAttribute?.ChangeFrom(this, deviceName);
            }
        }
        #endregion
    }
}
