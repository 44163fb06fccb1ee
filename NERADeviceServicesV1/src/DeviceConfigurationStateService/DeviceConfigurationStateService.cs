/*
 * Polls the device for a block of configuration counters and a configuration signature, then
 * compares them with the counters and signature stored in the device model's
 * "DeviceConfigStatePrm" parameter. From that comparison it sets the environment dataset state
 * attribute (true when out of sync) and writes "SYNC" or "NOSYNC" to the DtmSynchronized
 * attribute. The IsEthSignatureDifferent flag, which EthernetConfigSignatureService writes at the
 * same path, also feeds into the decision. The constructor resolves both attributes from the
 * parent brick, and BeforeRun resolves the configurations each step needs, so it must run before
 * DoOneStep. Each loop step runs CheckDeviceConfigState once.
 */
using System;
using ArchitectureLayer.Services;
using DriveTransportServices.DriveTransportTypes;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using DD.SysDev.Architecture;
using CommonParameterTemplates;
using CommonDtmShared;

namespace NERADeviceServicesV1.DeviceConfigurationStateService
{
    public class DeviceConfigurationStateService : AsynchronousServiceLoop
    {
        #region [Constant]

        private const string ServiceID = "DeviceConfigurationStateService";
        protected const string DtmSynchronized = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value";
        protected const string IsEthSignatureDifferentPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEthSignatureDifferent";
        protected const string Synchronized = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string DeviceStateManagementConfiguration = "DeviceConfigStateManagement";
        #endregion

        #region[Parameters]

        /// <summary>
        /// Name of the parameter in the environment DeviceStates configuration whose "value"
        /// attribute is set true when out of sync and false when in sync.
        /// </summary>
        protected const string DEVICE_DATASET_CONFIG_STATE = "DeviceDataSetConfigurationState";
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        #endregion

        #region[Variables]

        private readonly IDeviceBrick _systemDevice;
        IDeviceBrick parentDeviceBrick;
        private const string DEVICE_STATES_CONFIG = "MDL#Environment|CFG#DeviceStates";
        private IParametersManagerPort devicePm;
        private readonly IModel deviceModel;
        private ParametersManagerBrick _environmentPm;
        private IAttribute dtmSynchonized;
        private IConfiguration deviceStatesConfig;
        private IConfiguration deviceStateConfiguration;
        private const string ReadObjectsActionID = "ReadObjects";
        private IAttribute isEthSignatureDifferentAttribute;
        #endregion

        #region[Constructor]

        public DeviceConfigurationStateService(IDeviceBrick serviceOwner) : base(ServiceID, serviceOwner)
        {
            this._systemDevice = serviceOwner;
            this.parentDeviceBrick = this._systemDevice.ParentDevice;
            this.devicePm = this._systemDevice.ParametersManager;
            if (this.devicePm != null)
            {
                this.deviceModel = this.devicePm.GetModel("DeviceParameters");
            }
            // Both attributes come from the parent device's extra-data parameters manager, not
            // from this brick, and are resolved only once, here.
            dtmSynchonized = this.parentDeviceBrick.ExtraDataParametersManager.GetElement(DtmSynchronized) as IAttribute;
            isEthSignatureDifferentAttribute = this.parentDeviceBrick.ExtraDataParametersManager.GetElement(IsEthSignatureDifferentPath) as IAttribute;

        }

        #endregion

        #region[Virtual Methods Overridden]

        public override bool BeforeRun(params object[] arguments)
        {
            // These lookups depend on deviceModel, which the constructor sets only when the brick
            // has a parameters manager.
            this._environmentPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
            this.deviceStateConfiguration = deviceModel.GetConfiguration(DeviceStateManagementConfiguration);
            deviceStatesConfig = this._environmentPm.GetElement(DEVICE_STATES_CONFIG) as IConfiguration;
            return true;
        }

        protected override void DoOneStep()
        {
            CheckDeviceConfigState();
        }

        private void CheckDeviceConfigState()
        {
            object[] returnedDatas = null;
            // Two object identifiers are read in one ReadObjects call; readResults[0] is used as
            // the counter block and readResults[1] as the signature.
            object[] dataRequested = new object[] { (ushort)2465, (ushort)2466 };
            // While the protocols manager reports a timeout no read is made, returnedDatas stays
            // null, and the step changes nothing.
            if (this._systemDevice.ProtocolsManager != null && !this._systemDevice.ProtocolsManager.IsInTimeout())
            {
                returnedDatas = this._systemDevice.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, dataRequested);
            }
            // Slot 0 of the communication result is the success flag and slot 1 the array of read
            // results.
            if ((returnedDatas != null) && (returnedDatas.Length != 0) && (bool)returnedDatas[0])
            {
                ReadObjectResult[] readResults = (ReadObjectResult[])returnedDatas[1];

                if (readResults != null)
                {
                    var ConfigCounterValues = readResults[0].value;

                    DeviceConfigStateParameters deviceConfigStateParameters = this.deviceStateConfiguration?.GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
                    // At least 9 counter bytes are required, although only the first 6 are decoded
                    // below.
                    if (this.deviceStateConfiguration != null && deviceConfigStateParameters != null && ConfigCounterValues != null && ConfigCounterValues.Length >= 9)
                    {
                        byte[] resetValues = new byte[6];

                        Array.Copy(ConfigCounterValues, 0, resetValues, 0, 6);
                        // The 6 counter bytes pass through SwapAlternateBytes, and the reset,
                        // loaded and saved counters are then the ushorts at offsets 0, 2 and 4 of
                        // the result.
                        resetValues = CommonDtmShared.DriveFunctionsUtility.SwapAlternateBytes(resetValues);
                        ushort driveConfigResetCounter = BitConverter.ToUInt16(resetValues, 0);
                        ushort driveConfigLoadedCounter = BitConverter.ToUInt16(resetValues, 2);
                        ushort driveConfigSavedCounter = BitConverter.ToUInt16(resetValues, 4);
                        IAttribute datasetSyncAttribute = this.deviceStatesConfig.GetParameter(DEVICE_DATASET_CONFIG_STATE).GetAttribute("value");
                        // The signature becomes upper-case hex pairs joined by hyphens, e.g. bytes
                        // {0x1A, 0x2B} give "1A-2B"; the stored ConfigSignature is compared in
                        // this same form.
                        string configSignature = BitConverter.ToString(readResults[1].value);

                        if (deviceConfigStateParameters != null)
                        {
                            // First branch: the drive reports default counters (reset 0, loaded 1,
                            // saved 0) while the stored ones are not at default, and a signature
                            // has already been stored.
                            if (IsDriveCounterAtDefaultValue(resetValues, deviceConfigStateParameters) && deviceConfigStateParameters.ConfigSignature != null)
                            {
                                // Sync is kept only when the signatures match or the stored
                                // counters are the 0/1/0 default, and the Ethernet flag is false.
                                // In that case the drive's signature is stored and the early
                                // return skips the NOSYNC write below.
                                if (configSignature.Equals(deviceConfigStateParameters.ConfigSignature) || this.IsProjectAtDriveDefault(deviceConfigStateParameters))
                                {
                                    if (!isEthSignatureDifferentAttribute.AsBoolean())
                                    {
                                        datasetSyncAttribute.ChangeFrom(this, false);
                                        dtmSynchonized.ChangeFromString(this, "SYNC");
                                        deviceConfigStateParameters.SetAttributeValue("ConfigSignature", configSignature);
                                        return;
                                    }
                                }
                                // Reached when either condition above fails.
                                datasetSyncAttribute.ChangeFrom(this, true);
                                dtmSynchonized.ChangeFromString(this, "NOSYNC");
                            }
                            else if (!string.IsNullOrEmpty(deviceConfigStateParameters.ConfigSignature) && deviceConfigStateParameters.ConfigSignature.Equals(configSignature) && !isEthSignatureDifferentAttribute.AsBoolean())
                            {
                                // Second branch: the signatures match and the Ethernet flag is
                                // false, so the state is SYNC whatever the counters are. Only a
                                // higher saved counter is copied, e.g. stored 3 and drive 5 stores
                                // "5", while drive 2 leaves 3.
                                if (driveConfigSavedCounter > deviceConfigStateParameters.ConfigSavedCounter)
                                {
                                    deviceConfigStateParameters.SetAttributeValue("ConfigSavedCounter", driveConfigSavedCounter.ToString());
                                }
                                datasetSyncAttribute.ChangeFrom(this, false);
                                dtmSynchonized.ChangeFromString(this, "SYNC");
                            }
                            else
                            {
                                // Third branch: the signatures differ or none is stored. Any
                                // difference in the reset, loaded or saved counter, or a set
                                // Ethernet flag, gives NOSYNC.
                                bool checkMismatchConfig = false;
                                if (driveConfigResetCounter != deviceConfigStateParameters.ConfigResetCounter)
                                {
                                    checkMismatchConfig = true;
                                }
                                else if (driveConfigLoadedCounter != deviceConfigStateParameters.ConfigLoadedCounter)
                                {
                                    checkMismatchConfig = true;
                                }
                                else if (driveConfigSavedCounter != deviceConfigStateParameters.ConfigSavedCounter)
                                {
                                    checkMismatchConfig = true;
                                }

                                if (checkMismatchConfig || isEthSignatureDifferentAttribute.AsBoolean())
                                {
                                    datasetSyncAttribute.ChangeFrom(this, true);
                                    dtmSynchonized.ChangeFromString(this, "NOSYNC");
                                }
                                else
                                {
                                    // All three counters match, so the state is SYNC, and the
                                    // drive's signature is adopted as the stored one unless it is
                                    // empty.
                                    datasetSyncAttribute.ChangeFrom(this, false);
                                    dtmSynchonized.ChangeFromString(this, "SYNC");
                                    if (!string.IsNullOrEmpty(configSignature))
                                    {
                                        deviceConfigStateParameters.SetAttributeValue("ConfigSignature", configSignature);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when the stored counters are exactly reset 0, loaded 1, saved 0.
        /// </summary>
        bool IsProjectAtDriveDefault(DeviceConfigStateParameters deviceConfigStateParameters)
        {
            return ((deviceConfigStateParameters.ConfigSavedCounter == 0) && (deviceConfigStateParameters.ConfigLoadedCounter == 1) && (deviceConfigStateParameters.ConfigResetCounter == 0));
        }

        /// <summary>
        /// True only when the stored counters are not already at default, at least one stored
        /// counter is greater than or equal to the drive's, and the drive is exactly 0/1/0. E.g.
        /// stored 2/5/4 with drive 0/1/0 gives true, and drive 3/4/5 gives false.
        /// </summary>
        bool IsDriveCounterAtDefaultValue(byte[] ConfigCounterValues, DeviceConfigStateParameters param)
        {
            //already drive at default     
            if (param.AreCountersAtDefaultValue())
                return false;

            // The array passed in is the already swapped copy, so these offsets decode the same
            // values as in CheckDeviceConfigState.
            ushort driveConfigResetCounter = BitConverter.ToUInt16(ConfigCounterValues, 0);
            ushort driveConfigLoadedCounter = BitConverter.ToUInt16(ConfigCounterValues, 2);
            ushort driveConfigSavedCounter = BitConverter.ToUInt16(ConfigCounterValues, 4);

            if ((param.ConfigResetCounter >= driveConfigResetCounter) || (param.ConfigLoadedCounter >= driveConfigLoadedCounter) || (param.ConfigSavedCounter >= driveConfigSavedCounter))
            {
                if ((driveConfigResetCounter == 0) && (driveConfigLoadedCounter == 1) && (driveConfigSavedCounter == 0))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns no data when the loop ends.
        /// </summary>
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            return new object[0];
        }

        #endregion
        #region[Functions-Methods]

        #endregion
    }
}
