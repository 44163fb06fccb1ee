/*
 * Writes parameter values to the device through its protocols manager, either immediately or
 * through an AysncWriter queue. DoExecute writes synchronously while the queue is empty; otherwise
 * it queues the new request behind the pending ones so writes stay in order. A synchronous write
 * reverts each rejected parameter to its persisted value and hands the rejected ones to the async
 * writer for retry. The writer later calls back into WriteParameters once CanWriteParameterToDrive
 * allows it. While active, the writer shows a progress message and watches the connection status,
 * flushing or reporting queued writes when that status becomes DISCONNECTING.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using ArchitectureLayer;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using JalteMex.Properties;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Configurations;
using CommonDtmShared;
using DeviceConfigurationCountersImpl = CommonDtmShared.DeviceConfigurationCountersImpl;
using KernelInterfaces.Architecture;

namespace JalteMex.Write
{
    [DefaultService(true)]
    public class NeraWriteParamInDriveV1 : SynchronousService 
    {
        private const string SERVICE_ID = "WriteSynchronizedParameter";
        /// <summary>
        /// Address of an extra command entry, with value 2, appended to every non-empty write
        /// batch.
        /// </summary>
        private const UInt16 CMI_PARM_ADD = 0x2138;

        private const string WarningAttributePath =
            "MDL#Environment|CFG#DTMStatusBar|PRM#WarningMessage_Area|ATB#label.Text";

        private const string connectedAttributePath =
            "MDL#Environment|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value";

        /// <summary>
        /// Connection status value that makes ConnexionStatus_ValueChanged flush or report the
        /// queued writes.
        /// </summary>
        private const string Disconnecting = "DISCONNECTING";

        private IAttribute warningMsgAttribute;
        private IAttribute ConnexionStatus;
        private readonly IDeviceBrick device;
        private readonly IDeviceBrick systemDevice;
        private const string MB_ADDRESS_ATTRIBUTE = "mbAddress";
        private IAysncWriter<Object[], List<IParameter>> asyncWriter;

        public NeraWriteParamInDriveV1(IDeviceBrick associatedDevice) : base(SERVICE_ID, associatedDevice)
        {
            device = associatedDevice; 
            systemDevice = GetSystemDevice(device);

            // Without a system device both attributes stay null, and the warning and status
            // callbacks then do nothing.
            if (systemDevice != null)
            {
                warningMsgAttribute =
                    systemDevice.ExtraDataParametersManager.GetAttribute(
                        WarningAttributePath);
                ConnexionStatus = systemDevice.ExtraDataParametersManager.GetAttribute(connectedAttributePath);
            }

            // The writer gets WriteParameters as its write callback and CanWriteParameterToDrive
            // as its gate. UpdateDtmWarningMessage serves as its status-bar callback, and
            // ConnectionStatusValueChanged subscribes or unsubscribes the status handler.
            if (asyncWriter == null)
                asyncWriter = new AysncWriter<Object[], List<IParameter>>(WriteParameters, 
                    CanWriteParameterToDrive,UpdateDtmWarningMessage, ConnectionStatusValueChanged);
        }

        /// <summary>
        /// Climbs ParentDevice links to the root device. The argument must not be null, because its
        /// ParentDevice is read first.
        /// </summary>
        private static IDeviceBrick GetSystemDevice(IDeviceBrick devices)
        {
            var systemDevice = devices;
            while (systemDevice.ParentDevice != null)
            {
                systemDevice = systemDevice.ParentDevice;
            }
            return systemDevice;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            object[] returnArgs = null;
            // An empty queue means no earlier write is waiting, so this request goes out now;
            // otherwise it is queued so it cannot overtake queued writes.
            if (asyncWriter.PendingWriteMessageCount == 0)
            {
                returnArgs = WriteParametersToDrive(arguments);
            }
            else
            {
                var paramsToWrite = GetParametersToWrite(arguments);
                returnArgs = asyncWriter.WriteParametersToDrive(paramsToWrite);
            }
            return returnArgs;

        }


        /// <summary>
        /// Returns {success, failed parameters}. Both entries stay null when the device is not
        /// synchronized, when no argument is a parameter, a parameter list or an attribute with an
        /// owning parameter, or when an exception is thrown.
        /// </summary>
        private object[] WriteParametersToDrive(object[] arguments)
        {
            bool retVal = true;
            object[] functionReturnArgs = new object[2];
            List<IParameter> parametersFailedToWrite = new List<IParameter>();
            try
            {
                // A missing attribute or system device throws here, and the catch then returns the
                // two-null array.
                var isParameterSynchronized = systemDevice.ExtraDataParametersManager.GetAttribute(
                    "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value") as EnumAttribute<uint>;
                if (isParameterSynchronized.AsString() == "YES")
                {
                    for (int i = 0; i < arguments.Length; i++)
                    {
                        if (arguments[i] is IParameter)
                        {
                            // Each argument is written as its own batch. retVal accumulates across
                            // arguments, so one failed argument makes the final result false, and
                            // the shared list collects rejects from all of them.
                            retVal &= WriteParameters(new List<IParameter> {arguments[i] as IParameter},
                                parametersFailedToWrite);
                            functionReturnArgs[0] = retVal;
                            functionReturnArgs[1] = parametersFailedToWrite;
                        }
                        else if (arguments[i] is List<IParameter>)
                        {
                            retVal &= WriteParameters(arguments[i] as List<IParameter>, parametersFailedToWrite);
                            functionReturnArgs[0] = retVal;
                            functionReturnArgs[1] = parametersFailedToWrite;
                        }
                        else if (arguments[i] is IAttribute)
                        {
                            var attribute = arguments[i] as IAttribute;
                            if (attribute != null)
                            {
                                // An attribute is written through the nearest IParameter among
                                // itself and its parents.
                                var parameter = GetParameter(attribute);
                                if (parameter != null)
                                {
                                    retVal &= WriteParameters(new List<IParameter> {parameter},
                                        parametersFailedToWrite);
                                    functionReturnArgs[0] = retVal;
                                    functionReturnArgs[1] = parametersFailedToWrite;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return functionReturnArgs;
        }

        /// <summary>
        /// Flattens the same three argument kinds into one list for queueing. Anything else, and
        /// any attribute with no owning parameter, is skipped.
        /// </summary>
        private List<IParameter> GetParametersToWrite(object[] arguments)
        {
            List<IParameter> paramsToWrite = new List<IParameter>();
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i] is IParameter)
                {
                    IParameter parameter = arguments[i] as IParameter;
                    if (parameter != null)
                        paramsToWrite.Add(parameter);
                }
                else if (arguments[i] is List<IParameter>)
                {
                    var parameters = arguments[i] as List<IParameter>;
                    if (parameters != null)
                        paramsToWrite.AddRange(parameters);
                }
                else if (arguments[i] is IAttribute)
                {
                    IAttribute attribute = arguments[i] as IAttribute;
                    if (attribute != null)
                    {
                        var parameter = GetParameter(attribute);
                        if (parameter != null)
                            paramsToWrite.Add(parameter);
                    }
                }
            }
            return paramsToWrite;
        }

        /// <summary>
        /// Allows writes only when the protocol is not in timeout and a ReadParamsNonCons read of
        /// address 3206 returns {true, results} whose first value has bit 0 clear. For example, a
        /// value of 6 allows writing and 7 does not. Any failed or malformed read returns false, so
        /// the async writer keeps waiting.
        /// </summary>
        private bool CanWriteParameterToDrive()
        {
            bool ret = false;
            if ((systemDevice != null) && (systemDevice.ProtocolsManager != null) &&
                !systemDevice.ProtocolsManager.IsInTimeout())
            {
                object[] readArgs =
                    systemDevice.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons",
                        new object[] {(ushort) 3206});
                if ((readArgs != null) && (readArgs.Length == 2) && (readArgs[0] is bool) && (bool) readArgs[0])
                {
                    ReadParamResult[] readParamResults = (ReadParamResult[]) readArgs[1];
                    if (readParamResults != null && readParamResults.Length > 0)
                    {
                        if ((readParamResults[0].value & 1u) == 0u)
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        private void UpdateDtmWarningMessage(bool isWriteMessage)
        {
            if (warningMsgAttribute !=
                null)
            {
                // Resources.WriteProgress is shown while the writer is active and cleared when it
                // is deactivated.
                var writeMessage = isWriteMessage ? Resources.WriteProgress : string.Empty;
                warningMsgAttribute.ChangeFrom(this,writeMessage);
            }
        }

        /// <summary>
        /// The writer calls this with true on activation and false on deactivation, so the status
        /// handler is attached only while the writer is active.
        /// </summary>
        private void ConnectionStatusValueChanged(bool subscribeEvent)
        {
            if (ConnexionStatus != null)
            {
                if (subscribeEvent)
                {
                    ConnexionStatus.ValueChanged += ConnexionStatus_ValueChanged;
                }
                else
                {
                    ConnexionStatus.ValueChanged -= ConnexionStatus_ValueChanged;
                }
            }
        }

        private void ConnexionStatus_ValueChanged(object sender, IAttribute attribute)
        {
            // Only DISCONNECTING with queued writes matters. Without a protocol timeout the queue
            // is flushed synchronously for up to 3.5 s; otherwise the queued parameters are
            // dropped and their Ids reported as an error.
            if ((asyncWriter.PendingWriteMessageCount > 0) &&
                attribute.AsString().Equals(Disconnecting))
            {
                if (!device.ProtocolsManager.IsInTimeout())
                {
                    asyncWriter.WritePendingParameters();
                }
                else
                {
                    var pendingMessages = asyncWriter.GetPendingMessages();
                    asyncWriter.Close();
                    NotifyError(pendingMessages);
                }
            }
        }


        /// <summary>
        /// Starts at the attribute itself, so an attribute that is also an IParameter returns
        /// itself; returns null when no ancestor is a parameter.
        /// </summary>
        private IParameter GetParameter(IAttribute attr)
        {
            IParameter domParameter = null;
            for (IElement id = attr; id != null; id = id.Parent)
                if ((domParameter = id as IParameter) != null)
                    break;

            return domParameter;
        }

        public bool SaveToEEPROM()
        {
            return true;
        }

        #region private methods (legacy)

        /// <summary>
        /// Builds one batch keyed by each parameter's mbAddress, sends it with WriteParamsNonCons,
        /// and maps per-entry results back to parameters. Returns false when the protocol is in
        /// timeout or no parameter qualifies for the batch.
        /// </summary>
        private bool WriteParameters(List<IParameter> parameters, List<IParameter> parametersFailedToWrite)
        {
            bool retVal = false;
            Dictionary<ushort, IParameter> indexToParameterDictionary = new Dictionary<ushort, IParameter>();
            List<ushort> indexesWriten = new List<ushort>();
            // Failures are added to the caller's list. Only the entries added by this call are
            // queued for retry.
            int failedCountBefore = parametersFailedToWrite.Count;
            if (!device.ProtocolsManager.IsInTimeout())
            {
                Dictionary<UInt16, WriteParamArgs> writeDictionary = new Dictionary<UInt16, WriteParamArgs>();
                foreach (var parameter in parameters)
                {
                    // Ids containing P followed by 0 or 1 and two more digits, such as P105, are
                    // skipped. The pattern is not anchored, so the match may be anywhere in the
                    // Id. P205 does not match and is written.
                    Regex regex = new Regex(@"[P][0-1][0-9][0-9]");
                    if (!regex.IsMatch(parameter.Id))
                    {
                        var mbAddressAttribute = parameter.GetAttribute(MB_ADDRESS_ATTRIBUTE) as UInt16Attribute;
                        if (mbAddressAttribute != null)
                        {
                            var dictionaryKeyIndex = mbAddressAttribute.Value;
                            // Address 0 is treated as no address, and the parameter is skipped.
                            if (dictionaryKeyIndex != 0)
                            {
                                var attributeValue = parameter.GetAttribute("Value");
                                if (attributeValue != null)
                                {
                                    var subIndexValueToWrite = attributeValue.AsObject();
                                    if (subIndexValueToWrite != null)
                                    {
                                        uint subIndexValue = 0;
                                        if (ValueFromAttribute(subIndexValueToWrite, attributeValue, out subIndexValue))
                                        {
                                            // 16-bit attribute kinds are sent as et16, 32-bit
                                            // kinds as et32, and all others as etEnumerate.
                                            eType type = eType.etEnumerate;
                                            if (attributeValue != null && (attributeValue is UInt16Attribute ||
                                                                           attributeValue is Int16Attribute ||
                                                                           attributeValue is RegisterUInt16Attribute ||
                                                                           attributeValue is Int16MixedAttribute ||
                                                                           attributeValue is UInt16MixedAttribute))
                                            {
                                                type = eType.et16;
                                            }
                                            else if (attributeValue != null && (attributeValue is UInt32Attribute ||
                                                                                attributeValue is Int32Attribute ||
                                                                                attributeValue is RegisterUInt32Attribute ||
                                                                                attributeValue is Int32MixedAttribute ||
                                                                                attributeValue is UInt32MixedAttribute))
                                            {
                                                type = eType.et32;
                                            }

                                            // If two parameters share an address, the first one's
                                            // value and mapping are kept, but the address is still
                                            // added to indexesWriten for each of them.
                                            if (!writeDictionary.ContainsKey(dictionaryKeyIndex))
                                            {
                                                writeDictionary.Add(dictionaryKeyIndex, new WriteParamArgs
                                                {
                                                    type = type,
                                                    value = subIndexValue
                                                });
                                            }

                                            if (!indexToParameterDictionary.ContainsKey(dictionaryKeyIndex))
                                            {
                                                indexToParameterDictionary.Add(
                                                    dictionaryKeyIndex, parameter);
                                            }
                                            indexesWriten.Add(dictionaryKeyIndex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (writeDictionary.Count > 0)
                {
                    var cmiWriteArgs = new WriteParamArgs()
                    {
                        type = eType.etCmd,
                        value = 2u,
                    };
                    // The command entry is added after the parameter entries, and only when at
                    // least one parameter qualified.
                    writeDictionary.Add(CMI_PARM_ADD, cmiWriteArgs);
                    object[] writeArgs =
                        device.ProtocolsManager.ExecuteCommunicationService("WriteParamsNonCons", new object[] {writeDictionary});
                    StringBuilder paramFailedData = new StringBuilder();

                    if ((writeArgs != null) && (writeArgs.Length == 2) && (writeArgs[0] is bool) &&
                        (writeArgs[1] is eReadWriteParam[]))
                    {
                        eReadWriteParam[] results = (eReadWriteParam[]) writeArgs[1];
                        retVal = (bool) writeArgs[0];
                        // The i-th result is paired with the i-th address in indexesWriten, and
                        // the loop stops at the shorter of the two lists.
                        for (int index = 0; (index < results.Length) && (index < indexesWriten.Count); index++)
                        {
                            bool rVal = (results[index] == eReadWriteParam.rw_ok);
                            retVal &= rVal;
                            if (!rVal)
                            {
                                IParameter failParam = null;
                                if (indexToParameterDictionary.TryGetValue(indexesWriten[index], out failParam))
                                {
                                    paramFailedData.Append(failParam.Id + ", ");
                                    parametersFailedToWrite.Add(failParam);
                                    var failedParamAttr = failParam.GetAttribute(
                                        "Value") as
                                        IExtendedAttribute;
                                    if (failedParamAttr != null)
                                    {
                                        // The rejected parameter's Value is set back to its
                                        // persisted value.
                                        failedParamAttr.ChangeFrom(this, failedParamAttr.PersistedValueAsObject(),
                                            true);
                                    }
                                }
                            }
                        }

                        // New failures go to the async writer and the method returns early,
                        // skipping the configuration counter update and the error notification.
                        // For example, with 2 entries already in the caller's list and 1 new
                        // failure, GetRange(2, 1) queues just that one.
                        if (parametersFailedToWrite.Count > failedCountBefore)
                        {
                            asyncWriter.WriteParametersToDrive(parametersFailedToWrite.GetRange(failedCountBefore,
                                parametersFailedToWrite.Count - failedCountBefore));
                            return retVal;
                        }
                        // Counters are updated only when the write call succeeded and every
                        // examined result was rw_ok.
                        if (retVal)
                        {
                            DeviceConfigurationCountersImpl.DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(
                                device,
                                DeviceConfigurationCountersImpl.DeviceConfigStateCounterUtility.StateOperation.Write);
                        }
                    }

                    // An error is reported only in online mode, when the write failed without a
                    // protocol timeout. This includes a reply that is not a {bool,
                    // eReadWriteParam[]} pair.
                    if ((systemDevice != null) && (systemDevice.Kernel != null) &&
                        (device != null) &&

                        !retVal && !device.ProtocolsManager.IsInTimeout())
                    {
                        if (((systemDevice!=null) && (systemDevice.Kernel.DtmMode == DtmMode.online)))
                        {
                            if (!paramFailedData.Equals(string.Empty))
                            {
                                paramFailedData.Append(paramFailedData.ToString().Trim());
                                paramFailedData.Append(paramFailedData.ToString().TrimEnd(','));
                            }

                            kernel.ServicesManager.NotifyError(ErrorLevel.Error,
                                Resources.COULD_NOT_WRITE_PARAMETER + " " + paramFailedData +
                                " " + Resources.TO_DEVICE);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Concatenates the Ids from all lists and trims the trailing separator. For lists [A, B]
        /// and [C], the text builds as "A, B, C, ", Trim gives "A, B, C," and TrimEnd(',') gives
        /// "A, B, C". Nothing is reported for null, empty, or parameter-less input.
        /// </summary>
        private void NotifyError(List<List<IParameter>> paramsFailedToWrite)
        {
            string paramFailedData = string.Empty;
            if (paramsFailedToWrite == null || paramsFailedToWrite.Count == 0)
                return;

            paramFailedData = paramsFailedToWrite.Aggregate(paramFailedData, (current1, paramList) =>
                paramList.Aggregate(current1, (current, iParam) => current + (iParam.Id + ", ")));
            if (!paramFailedData.Equals(string.Empty))
            {
                paramFailedData = paramFailedData.Trim();
                paramFailedData = paramFailedData.TrimEnd(',');
            }
            if (!string.IsNullOrEmpty(paramFailedData))
                kernel.ServicesManager.NotifyError(ErrorLevel.Error,
                    Resources.COULD_NOT_WRITE_PARAMETER + " " + paramFailedData +
                    " " + Resources.TO_DEVICE);
        }

        /// <summary>
        /// Converts the attribute's value to the raw unsigned value sent to the device. Signed
        /// 16-bit values are reinterpreted through ushort, so -1 becomes 65535, and signed 32-bit
        /// values through uint, so -1 becomes 4294967295. Other kinds are parsed from their text,
        /// so "12" gives 12, while negative or non-numeric text returns false and leaves the
        /// parameter out of the batch.
        /// </summary>
        private bool ValueFromAttribute(Object persistedValue, IAttribute attribute, out uint writeValue)
        {
            bool ret = false;
            if (attribute is Int16Attribute)
            {
                writeValue = (ushort) (short) persistedValue;
                ret = true;
            }
            else if (attribute is Int32Attribute)
            {
                writeValue = (uint) (int) persistedValue;
                ret = true;
            }
            else if (attribute is Int16MixedAttribute)
            {
                writeValue = (ushort) (short) persistedValue;
                ret = true;
            }
            else if (attribute is Int32MixedAttribute)
            {
                writeValue = (uint) (int) persistedValue;
                ret = true;
            }
            else
            {
                ret = uint.TryParse(persistedValue.ToString(), out writeValue);
            }

            return ret;
        }

        #endregion private methods
    }

}
