/*
 * Reads device values through the device's communication services and writes them into the
 * parameter model, and assembles network settings from either stored project parameters or live
 * device objects. The two upload methods send a list of register addresses through the
 * ReadParamsNonCons service and expect a two-item reply of a success flag and per-address results.
 * They pair each result with a parameter by position. The Ethernet helpers build an EthernetInfo
 * for the embedded port or the option port, holding a name, IP mode, address, mask and gateway.
 * Device requests are skipped when ProtocolsManager is absent or in timeout.
 */
namespace JalteMex.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using ParametersManager.Descriptors.DataTypes;
    using ParametersManager.Services;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Parameters;

    using DD.SysDev.Architecture;

    using DriveTransportServices.DriveTransportTypes;

    public class ReadParamsUtility
    {
        private const string ReadParamsNonConsService = "ReadParamsNonCons";
        /// <summary>
        /// Positions in the ReadParamsNonCons reply: slot 0 holds the bool status and slot 1 the
        /// ReadParamResult array; a valid reply has exactly two slots.
        /// </summary>
        private const ushort StatusIndex = 0;
        private const ushort ResultIndex = 1;
        private const ushort ReadNonConscParamsResLength = 2;

        /// <summary>
        /// Returns true whenever the read service was called, whether or not its reply was usable;
        /// false means the model, the group or a live link was missing. Parameters of the named
        /// group get their Value attribute updated or, in the OnlineCompare use case, get
        /// comparison attributes set instead.
        /// </summary>
        public bool PostUpload(IDeviceBrick deviceBrick, string groupToUpdate, string currentUsecase)
        {
            bool postUploadExecuted = false;
            IList<IParameter> parameters = null;
            // If the DeviceParameters model is missing, parameters stays null and the method
            // returns false without sending any request.
            IModel deviceModel = deviceBrick.ParametersManager.GetModel("DeviceParameters");
            if (deviceModel != null)
            {
                ParametersManager.Valorizations.Groups.IGroup monitoringParamsGroup = deviceModel.GetGroup(groupToUpdate);

                if (monitoringParamsGroup == null)
                {
                    return false;
                }

                parameters = monitoringParamsGroup.GetParameters();
            }

            if (parameters != null)
            {
                int count = parameters.Count;
                object[] addresses = new object[count];
                object[] result = null;
                int increment = 0;
                // One address slot per parameter keeps array positions aligned with the parameter
                // list; a null parameter or one without a UInt16 mbAddress leaves its slot null
                // but still advances the index.
                foreach (IParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        var mbAddress = parameter.GetAttribute("mbAddress") as UInt16Attribute;
                        if (mbAddress != null)
                        {
                            addresses[increment] = mbAddress.Value;
                        }
                    }

                    increment++;
                }

                // No request is sent while the link is in timeout, so result stays null and no
                // values change.
                if (deviceBrick.ProtocolsManager != null && (deviceBrick.ProtocolsManager.IsInTimeout() == false))
                {
                    result = deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, addresses);
                    postUploadExecuted = true;
                }

                if (result != null && result.Length == ReadNonConscParamsResLength && result[StatusIndex] is bool && (bool)result[StatusIndex])
                {
                    ReadParamResult[] monitoringParams = (ReadParamResult[])result[ResultIndex];
                    if (monitoringParams != null)
                    {
                        for (int paramIdx = 0; paramIdx < monitoringParams.Length; paramIdx++)
                        {
                            // Results are applied only when there is exactly one per requested
                            // parameter, since paramIdx pairs each result with
                            // parameters[paramIdx].
                            if (monitoringParams.Length != count)
                            {
                                break;
                            }

                            var attribute = parameters[paramIdx].GetAttribute("Value");
                            // Entries whose read did not succeed are skipped, leaving that
                            // parameter's value unchanged.
                            if (monitoringParams[paramIdx].result == NonConscRequestStatus.NonConscStatus_Read_Success)
                            {
                                var value = monitoringParams[paramIdx].value;

                                if ("OnlineCompare".Equals(currentUsecase))
                                {
                                    // Compares the model's current value, as text, with the read
                                    // value formatted in the invariant culture; e.g. 150 against
                                    // 150 counts as equal.
                                    bool areEqual = attribute.AsObject().ToString().Equals(value.ToString(CultureInfo.InvariantCulture));

                                    IAttribute compareValueAttribute = attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;
                                    IAttribute isDifferentAttribute = attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;
                                    // Equal values clear IsDifferentFromValue. Otherwise the
                                    // GetDisplayedValue internal service turns the read value into
                                    // display text, which is stored in CompareValue, and
                                    // IsDifferentFromValue is set. The model Value itself does not
                                    // change in this use case.
                                    if (areEqual && isDifferentAttribute != null)
                                    {
                                        isDifferentAttribute.ChangeFrom(this, false, true);
                                    }
                                    else if (compareValueAttribute != null && isDifferentAttribute != null)
                                    {
                                        object[] serviceResult = deviceBrick.Kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", new object[] { PMServicesType.GetDisplayedValue, attribute, value.ToString() });
                                        // If the service returns null, neither compare attribute
                                        // is changed.
                                        if (serviceResult != null)
                                        {
                                            string displayedValue = serviceResult[0] as string;
                                            compareValueAttribute.ChangeFrom(this, displayedValue, true);
                                            isDifferentAttribute.ChangeFrom(this, true, true);
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside OnlineCompare, the read value replaces the model
                                    // value, with the device brick passed as the change source.
                                    attribute.ChangeFrom(deviceBrick, value, true);
                                }
                            }
                        }
                    }
                }
            }

            return postUploadExecuted;
        }

        /// <summary>
        /// Reads three fixed addresses, paired by position with PWIC, PWRC and BAFC, and passes
        /// each successful value to UpdateValueAttribute; returns true once the request has been
        /// sent.
        /// </summary>
        public bool UploadBrickParameters(IDeviceBrick deviceBrick)
        {
            bool postUploadExecuted = false;
            object[] addresses = { (ushort)39400, (ushort)39401, (ushort)39500 };
            List<string> monitoredParameters = new List<string> { "PWIC", "PWRC", "BAFC" };

            if (deviceBrick.ProtocolsManager != null && (deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                object[] result = null;

                result = deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, addresses);
                postUploadExecuted = true;
                if (result != null && result.Length == ReadNonConscParamsResLength && result[StatusIndex] is bool && (bool)result[StatusIndex])
                {
                    ReadParamResult[] monitoringParams = (ReadParamResult[])result[ResultIndex];
                    if (monitoringParams != null)
                    {
                        for (int paramIdx = 0; paramIdx < monitoringParams.Length; paramIdx++)
                        {
                            // The reply must hold one result per monitored id; otherwise nothing
                            // is updated.
                            if (monitoringParams.Length != monitoredParameters.Count)
                            {
                                break;
                            }

                            if (monitoringParams[paramIdx].result == NonConscRequestStatus.NonConscStatus_Read_Success)
                            {
                                var value = monitoringParams[paramIdx].value;
                                var deviceModel = deviceBrick.ParametersManager.GetModel("DeviceParameters");
                                UpdateValueAttribute(deviceModel, monitoredParameters[paramIdx], value);
                            }
                        }
                    }
                }
            }

            return postUploadExecuted;
        }

        /// <summary>
        /// Counts the set bits of value and, for PWRC, writes that count to the RAM Value only when
        /// it exceeds the current one. Example: 0x000B is 1011 in binary with three bits set, so a
        /// stored 2 becomes 3 while a stored 4 stays.
        /// </summary>
        private void UpdateValueAttribute(IModel deviceModel, string parameterId, uint value)
        {
            // The binary text is padded to at least 16 digits, and every '1' in it is counted, so
            // bits above the sixteenth count too.
            char[] status = Convert.ToString(value, 2).PadLeft(16, '0').ToCharArray();
            Array.Reverse(status);

            const char STO_IS_ENABLED = '1';

            int enableCount = status.Count(t => t == STO_IS_ENABLED);

            if (deviceModel != null && deviceModel.GetConfiguration("RAM") != null)
            {
                IParameter parameter = deviceModel.GetConfiguration("RAM").GetParameter(parameterId);
                if (parameter != null)
                {
                    var valueAttribute = parameter.GetAttribute("Value");
                    if (parameterId.Equals("PWRC"))
                    {
                        ushort currentValue = 0;
                        // A displayed value that does not parse as ushort leaves currentValue at
                        // 0, so any nonzero count is written.
                        ushort.TryParse(valueAttribute.AsDisplayedValue(), out currentValue);
                        if (enableCount > currentValue)
                        {
                            valueAttribute.ChangeFrom(this, enableCount, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds embedded-port settings from stored project parameters. IM00 gives the mode, and
        /// IC01-IC04, IM01-IM04 and IG01-IG04 give the four parts of the address, mask and gateway,
        /// each joined with dots. Each listed parameter must exist in the configuration.
        /// </summary>
        public static CommonDtmShared.Ethernet.EthernetInfo GetEmbeddedEthernetInfoFromProject(ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration)
        {
            CommonDtmShared.Ethernet.EthernetInfo embeddedNetData = new CommonDtmShared.Ethernet.EthernetInfo();
            embeddedNetData.DeviceName = GetDeviceNameFromProject(ramConfiguration);
            var ipModeAttribute = ramConfiguration.GetParameter("IM00").GetAttribute("Value");
            // The boxed value must be a short for this unboxing cast to succeed.
            embeddedNetData.IPMode = (short)ipModeAttribute.AsObject();
            embeddedNetData.IPModeLabel = ipModeAttribute.AsDisplayedValue();
            string ipOne = ramConfiguration.GetParameter("IC01").GetAttribute("Value").AsString();
            string ipTwo = ramConfiguration.GetParameter("IC02").GetAttribute("Value").AsString();
            string ipThree = ramConfiguration.GetParameter("IC03").GetAttribute("Value").AsString();
            string ipFour = ramConfiguration.GetParameter("IC04").GetAttribute("Value").AsString();
            embeddedNetData.IPAddess = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);
            ipOne = ramConfiguration.GetParameter("IM01").GetAttribute("Value").AsString();
            ipTwo = ramConfiguration.GetParameter("IM02").GetAttribute("Value").AsString();
            ipThree = ramConfiguration.GetParameter("IM03").GetAttribute("Value").AsString();
            ipFour = ramConfiguration.GetParameter("IM04").GetAttribute("Value").AsString();
            embeddedNetData.SubnetMask = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);
            ipOne = ramConfiguration.GetParameter("IG01").GetAttribute("Value").AsString();
            ipTwo = ramConfiguration.GetParameter("IG02").GetAttribute("Value").AsString();
            ipThree = ramConfiguration.GetParameter("IG03").GetAttribute("Value").AsString();
            ipFour = ramConfiguration.GetParameter("IG04").GetAttribute("Value").AsString();
            embeddedNetData.Gateway = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);

            return embeddedNetData;
        }

        /// <summary>
        /// Same layout as the embedded variant, but reads the option port's IM10, IC11-IC14,
        /// IM11-IM14 and IG11-IG14.
        /// </summary>
        public static CommonDtmShared.Ethernet.EthernetInfo GetOptionEthernetInfoFromProject(ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration)
        {
            CommonDtmShared.Ethernet.EthernetInfo optionNetData = new CommonDtmShared.Ethernet.EthernetInfo();
            optionNetData.DeviceName = GetDeviceNameFromProject(ramConfiguration);
            var ipModeAttribute = ramConfiguration.GetParameter("IM10").GetAttribute("Value");
            optionNetData.IPMode = (short)ipModeAttribute.AsObject();
            optionNetData.IPModeLabel = ipModeAttribute.AsDisplayedValue();
            string ipOne = ramConfiguration.GetParameter("IC11").GetAttribute("Value").AsString();
            string ipTwo = ramConfiguration.GetParameter("IC12").GetAttribute("Value").AsString();
            string ipThree = ramConfiguration.GetParameter("IC13").GetAttribute("Value").AsString();
            string ipFour = ramConfiguration.GetParameter("IC14").GetAttribute("Value").AsString();
            optionNetData.IPAddess = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);
            ipOne = ramConfiguration.GetParameter("IM11").GetAttribute("Value").AsString();
            ipTwo = ramConfiguration.GetParameter("IM12").GetAttribute("Value").AsString();
            ipThree = ramConfiguration.GetParameter("IM13").GetAttribute("Value").AsString();
            ipFour = ramConfiguration.GetParameter("IM14").GetAttribute("Value").AsString();
            optionNetData.SubnetMask = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);
            ipOne = ramConfiguration.GetParameter("IG11").GetAttribute("Value").AsString();
            ipTwo = ramConfiguration.GetParameter("IG12").GetAttribute("Value").AsString();
            ipThree = ramConfiguration.GetParameter("IG13").GetAttribute("Value").AsString();
            ipFour = ramConfiguration.GetParameter("IG14").GetAttribute("Value").AsString();
            optionNetData.Gateway = string.Format("{0}.{1}.{2}.{3}", ipOne, ipTwo, ipThree, ipFour);

            return optionNetData;
        }

        /// <summary>
        /// Asks the device for object 0x0301 through ReadObjects. When the request cannot be made
        /// or the reply does not fit, only DeviceName is filled and the other fields keep the
        /// values of a new EthernetInfo.
        /// </summary>
        public static CommonDtmShared.Ethernet.EthernetInfo GetEmbeddedEthernetInfoFromDevice(IDeviceBrick deviceBrick, ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration)
        {
            CommonDtmShared.Ethernet.EthernetInfo embeddedNetData = new CommonDtmShared.Ethernet.EthernetInfo();
            embeddedNetData.DeviceName = GetDeviceNameFromDevice(deviceBrick);
            if (deviceBrick.ProtocolsManager != null && (deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                object[] arguments = { (ushort)0x0301 };
                object[] results = deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadObjects", arguments);
                // The status slot is checked for type only, so the fields are filled whenever
                // exactly one object with at least 13 bytes comes back.
                if (results != null && results.Length == 2 && results[0] is bool &&
                    results[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] objectInfo = (ReadObjectResult[])results[1];

                    // 13 bytes cover the layout read below: byte 0 is the mode, bytes 1-4 the
                    // address, 5-8 the mask and 9-12 the gateway.
                    if (objectInfo != null && objectInfo.Length == 1 && objectInfo[0].value != null && objectInfo[0].value.Length >= 13)
                    {
                        embeddedNetData.IPMode = objectInfo[0].value[0];
                        // The mode byte becomes display text through the data type of the
                        // project's IM00 parameter.
                        embeddedNetData.IPModeLabel = GetIPMode(objectInfo[0].value[0], ramConfiguration.GetParameter("IM00").GetAttribute("Value"));
                        embeddedNetData.IPAddess = GetIp(objectInfo[0].value, 1);
                        embeddedNetData.SubnetMask = GetIp(objectInfo[0].value, 5);
                        embeddedNetData.Gateway = GetIp(objectInfo[0].value, 9);
                    }
                }
            }

            return embeddedNetData;
        }

        /// <summary>
        /// Same as the embedded variant, but reads object 0x0302 and labels the mode through IM10.
        /// </summary>
        public static CommonDtmShared.Ethernet.EthernetInfo GetOptionEthernetInfoFromDevice(IDeviceBrick deviceBrick, ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration)
        {
            CommonDtmShared.Ethernet.EthernetInfo optionNetData = new CommonDtmShared.Ethernet.EthernetInfo();
            optionNetData.DeviceName = GetDeviceNameFromDevice(deviceBrick);
            if (deviceBrick.ProtocolsManager != null && (deviceBrick.ProtocolsManager.IsInTimeout() == false))
            {
                object[] arguments = { (ushort)0x0302 };
                object[] results = deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadObjects", arguments);
                if (results != null && results.Length == 2 && results[0] is bool &&
                    results[1] is ReadObjectResult[])
                {
                    ReadObjectResult[] objectInfo = (ReadObjectResult[])results[1];

                    if (objectInfo != null && objectInfo.Length == 1 && objectInfo[0].value != null && objectInfo[0].value.Length >= 13)
                    {
                        optionNetData.IPMode = objectInfo[0].value[0];
                        optionNetData.IPModeLabel = GetIPMode(objectInfo[0].value[0], ramConfiguration.GetParameter("IM10").GetAttribute("Value"));
                        optionNetData.IPAddess = GetIp(objectInfo[0].value, 1);
                        optionNetData.SubnetMask = GetIp(objectInfo[0].value, 5);
                        optionNetData.Gateway = GetIp(objectInfo[0].value, 9);
                    }
                }
            }

            return optionNetData;
        }

        private static string GetIp(byte[] data, int ipAddressIndex)
        {
            ushort ipOne = data[ipAddressIndex + 0];
            ushort ipTwo = data[ipAddressIndex + 1];
            ushort ipThree = data[ipAddressIndex + 2];
            ushort ipFour = data[ipAddressIndex + 3];
            return ipOne + "." + ipTwo + "." + ipThree + "." + ipFour;
        }

        /// <summary>
        /// Returns the IPMODE_FIXED resource text unless the attribute has a DataType. In that case
        /// a temporary attribute of that type, given the type's range, is set to the byte, and its
        /// display text is returned.
        /// </summary>
        private static string GetIPMode(byte data, IAttribute relatedAttribute)
        {
            string ipMode = Properties.Resources.IPMODE_FIXED;
            if (relatedAttribute != null)
            {
                DataType dataType = relatedAttribute.DataType as DataType;
                if (dataType != null)
                {
                    var attribute = dataType.InstantiateAttribute("temp", false, relatedAttribute.AsString());  ///Creating blank attribute with related stuffs of attribute
                    attribute.UpdateRange(dataType.GetRange());
                    attribute.ChangeFrom(null, data, true);
                    ipMode = attribute.AsDisplayedValue();
                }
            }

            return ipMode;
        }

        /// <summary>
        /// Joins the bytes of PAN0 to PAN7, reversing each parameter's bytes first, then decodes
        /// them as ASCII and trims NUL padding from both ends; e.g. a parameter holding bytes
        /// 'B','A' contributes "AB".
        /// </summary>
        private static string GetDeviceNameFromProject(ParametersManager.Valorizations.Configurations.IConfiguration ramConfiguration)
        {
            List<byte> deviceNameHexData = new List<byte>();
            for (int i = 0; i < 8; i++)
            {
                string parameterId = "PAN" + i;
                byte[] data = ramConfiguration.GetParameter(parameterId).GetAttribute("Value").AsBytes();
                Array.Reverse(data);
                deviceNameHexData.AddRange(data);
            }

            return System.Text.Encoding.ASCII.GetString(deviceNameHexData.ToArray()).Trim('\0');
        }

        /// <summary>
        /// Reads object 0x0006 and decodes every returned byte as ASCII, with no NUL trimming as in
        /// the project variant; returns empty when the reply has any other shape.
        /// </summary>
        private static string GetDeviceNameFromDevice(IDeviceBrick deviceBrick)
        {
            string deviceName = string.Empty;
            object[] arguments = { (ushort)0x0006 };               // Device Name
            // When the link is unavailable or in timeout no request is issued and the name stays
            // empty.
            if (deviceBrick.ProtocolsManager == null || deviceBrick.ProtocolsManager.IsInTimeout())
            {
                return deviceName;
            }

            object[] results = deviceBrick.ProtocolsManager.ExecuteCommunicationService("ReadObjects", arguments);
            if (results != null && results.Length == 2 && results[0] is bool &&
                results[1] is ReadObjectResult[])
            {
                ReadObjectResult[] objectInfo = (ReadObjectResult[])results[1];

                if (objectInfo != null && objectInfo.Length == 1 && objectInfo[0].value != null)
                {
                    deviceName = System.Text.Encoding.ASCII.GetString(objectInfo[0].value);
                }
            }

            return deviceName;
        }
    }
}
