/*
 * Reacts to attribute changes in the device model and keeps derived values in step: the display
 * strings of monitored parameters, the FDR status text, the drive protocol, SNTP and SNMP server
 * addresses, custom-configuration copies and preset values. Change handlers such as
 * monitoredValue_ValueChanged find the parameter's configuration in dicoGpByConfId to get a
 * struct_GP, whose mnemonic map and interpreter turn a raw attribute into a displayed string.
 * Several helpers read and write state attributes through systExtraPMPort by path strings.
 * UpdateFdrStatus stores the FDR attributes in fields and subscribes to their changes, so
 * UpdateFdrStatusMessage rebuilds the status text. RetrieveExtendedValue and GetUintToString turn
 * drive identification attributes and word arrays into typed values and text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ArchitectureLayer.Services;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmShared;
using CommonParameterTemplates;
using DD.SysDev.Architecture;
using NeraInterpreter;
using NeraParametersManager.Properties;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace NeraParametersManager
{
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        #region Methods
        /// <summary>
        /// Function called when one of the parameters handled by this brick is modified.
        /// </summary>
        /// <param name="sender">Object that modified the attribute value.</param>
        /// <param name="attribute">Attribute which has been modified</param>
        private void monitoredValue_ValueChanged(object sender, IAttribute attribute)
        {
            //If the event is due to an update (Build or LoadFromFolder) while the device model is loading, discard the event
            if (!this.bModelIsLoading && systemDevice != null && systemDevice.IsTopologyInitialized && !systemDevice.IsLoadingTranslations)
            {
                // Runs only when the model is not loading, the system device exists, its topology
                // is initialized and translations are not loading; otherwise the change is
                // dropped. The attribute's parent must be a parameter whose parent is a
                // configuration, or nothing happens.
                IParameter parameter = attribute.Parent as IParameter;
                if (parameter != null)
                {
                    IConfiguration paramConf = parameter.Parent as IConfiguration;
                    if (paramConf != null)
                    {
                        string configId = paramConf.Id;
                        // Attributes of the monitoring-settings configuration skip the GP lookup
                        // and are formatted by UpdateSpecialParameterDisplayValue instead.
                        if (configId == "SettingMonitoringParametersConf")
                        {
                            UpdateSpecialParameterDisplayValue(attribute);
                        }
                        else
                        {
                            // Configuration ids map to a struct_GP that holds the interpreter and
                            // the attribute-to-mnemonic map used below; only attributes present in
                            // that map get their display refreshed.
                            struct_GP gp = dicoGpByConfId[configId];
                            if (gp != null)
                            {
                                if (gp.dicoParamMnemoByAttValue.ContainsKey(attribute))
                                {
                                    DeviceParameter neraParameter = parameter as DeviceParameter;
                                    if (neraParameter != null)
                                    {
                                        // Enumerated attributes already carry a display text, so
                                        // that text is used directly with the unit appended, and
                                        // the interpreter is not consulted.
                                        if (attribute is IEnumerableAttribute)
                                        {
                                            neraParameter.DisplayedValue = attribute.AsDisplayedValue()
                                                                           + " " + neraParameter.UnitLabel;
                                            return;
                                        }
                                        INeraInterpreter ps3Interpreter = gp.ps3Interpreter;
                                        string mnemo = gp.dicoParamMnemoByAttValue[attribute];
                                        // Other attributes are read as a long for their mnemonic
                                        // and the interpreter formats that number; e.g. an
                                        // interpreter text of "12.5" with UnitLabel "A" gives
                                        // "12.5 A". An empty unit label still leaves a trailing
                                        // space.
                                        long value = GetParameterValue(mnemo, attribute, ps3Interpreter);
                                        string displayedValue = ps3Interpreter.GetParameterDisplayedValue(mnemo, value);
                                        neraParameter.DisplayedValue = displayedValue + " " + neraParameter.UnitLabel;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the GP registered for a configuration after normalising the name through
        /// GetGpNameForConfig, or null when no GP is registered under the resulting name.
        /// </summary>
        private struct_GP GetGpForConfig(string confName)
        {
            confName = GetGpNameForConfig(confName);
            if (dicoGpByConfId.ContainsKey(confName))
            {
                return dicoGpByConfId[confName];
            }

            return null;
        }

        /// <summary>
        /// Maps any configuration id listed in _DEVICE_CONFIG to that list's first entry, so all of
        /// them resolve to one shared GP key; other ids come back unchanged. For example, with a
        /// list of two ids the second returns the first, and an unlisted id returns itself.
        /// </summary>
        public string GetGpNameForConfig(string config)
        {
            string configName = config;
            if (_DEVICE_CONFIG.Contains(config))
            {
                configName = _DEVICE_CONFIG[0];
            }
            return configName;
        }
        /// <summary>
        /// Sets the option card calibration-support state attribute back to true; does nothing when
        /// the extra port or the attribute cannot be found.
        /// </summary>
        private void ResetOptionCardCalSupportsValue()
        {
            var isCalOptionCardSupportsCalAttribute =
            systExtraPMPort?.GetAttribute(
                "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#CalAttributes|ATB#IsCalOptionCardSupportsCal");
            if (isCalOptionCardSupportsCalAttribute == null)
            {
                return;
            }
            isCalOptionCardSupportsCalAttribute.ChangeFrom(this, true, true);
        }

        /// <summary>
        /// Copies the communication protocol reported in the applicative states into the
        /// DriveProtocol parameter of the IO scanning configuration, writing both its value and its
        /// factory value.
        /// </summary>
        private void UpdateCurrentProtocol()
        {
            var driveProtocol =
                deviceModel.GetConfiguration("IOScanningConfiguration")
                    .GetParameter("DriveProtocol").GetAttribute("Value");

            var driveProtocolfactoryvalue =
                deviceModel.GetConfiguration("IOScanningConfiguration")
                    .GetParameter("DriveProtocol").GetAttribute(AttributeFactoryvalue);

            if (systExtraPMPort != null)
            {
                IAttribute currentProtocolRes =
                    systExtraPMPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentCommProtocol");

                // All three attributes are needed; if any one is missing, the parameter is left
                // untouched.
                if (currentProtocolRes != null && driveProtocol != null && driveProtocolfactoryvalue != null)
                {
                    var protocols = currentProtocolRes.AsString();
                    // The id comparison ignores case. A protocol that matches neither
                    // MODBUS_TCP_ID nor ETHERNET_IP_ID leaves DriveProtocol and its factory value
                    // as they were.
                    if (protocols.Equals(MODBUS_TCP_ID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        driveProtocol.ChangeFromString(this, "Modbus", true);
                        driveProtocolfactoryvalue.ChangeFrom(this, "Modbus", true);
                    }
                    else if (protocols.Equals(ETHERNET_IP_ID, StringComparison.InvariantCultureIgnoreCase))
                    {
                        driveProtocol.ChangeFromString(this, "EthernetIP", true);
                        driveProtocolfactoryvalue.ChangeFrom(this, "EthernetIP", true);
                    }
                }
            }
        }

        /// <summary>
        /// Updating The Parameter in all configuation.
        /// </summary>
        /// <param name="parameter"></param>
        private void UpdatePrameterInAllConfiguration(IParameter parameter)
        {
            // Acts only while a topology modification is in progress: the parameter's current
            // Value is copied into each custom configuration slot whose flag is set on the device
            // brick.
            if (this.modifyTopologyInProgress)
            {
                DriveFunctionsUtility dfu = new DriveFunctionsUtility();
                // The three flags are read offline from the device brick before the parameter is
                // checked, so they are read even when the parameter is null.
                bool isCustomConfig1Checked = dfu.ReadDeviceStateParamOffline(this.neraDeviceBrick, "CusConf1Value");
                bool isCustomConfig2Checked = dfu.ReadDeviceStateParamOffline(this.neraDeviceBrick, "CusConf2Value");
                bool isCustomConfig3Checked = dfu.ReadDeviceStateParamOffline(this.neraDeviceBrick, "CusConf3Value");

                if (parameter != null)
                {
                    // The target is the parameter with the same id in the RAM configuration, not
                    // the passed parameter itself. If it is absent, lacks a Value attribute or its
                    // owner is not a BaseDeviceParameter, nothing is written.
                    var param = this.ramConfiguration?.GetParameter(parameter.Id);
                    IExtendedAttribute configAttribute = param?.GetAttribute("Value");
                    string value = parameter.GetAttribute("Value")?.AsString();
                    if (configAttribute != null)
                    {
                        BaseDeviceParameter neraParameter = configAttribute.Parent as BaseDeviceParameter;
                        if (neraParameter != null)
                        {
                            // The flags are independent, so one value may land in one, two or all
                            // three CusConf attributes; e.g. with flags 1 and 3 set, CusConf1Value
                            // and CusConf3Value both receive it and CusConf2Value is left alone.
                            if (isCustomConfig1Checked)
                            {
                                neraParameter.SetAttributeValue("CusConf1Value", value, true);
                            }

                            if (isCustomConfig2Checked)
                            {
                                neraParameter.SetAttributeValue("CusConf2Value", value, true);
                            }

                            if (isCustomConfig3Checked)
                            {
                                neraParameter.SetAttributeValue("CusConf3Value", value, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the display fields of a device parameter onto the parameter with the given id in
        /// the special configuration, so both show the same mnemonic, limits, values and unit.
        /// Missing inputs, a missing target or a target that is not a DeviceParameter make this a
        /// no-op.
        /// </summary>
        private void UpdateDisplayAttributesOfSpecialParameters(string parameterId, DeviceParameter deviceParameter)
        {
            if (deviceParameter != null && specialConfiguration != null)
            {
                var parameter = specialConfiguration.GetParameter(parameterId);
                if (parameter != null)
                {
                    var specialParamater = parameter as DeviceParameter;
                    if (specialParamater != null)
                    {
                        specialParamater.Mnemo = deviceParameter.Mnemo;
                        specialParamater.DisplayedMinValue = deviceParameter.DisplayedMinValue;
                        specialParamater.DisplayedMaxValue = deviceParameter.DisplayedMaxValue;
                        specialParamater.DisplayedValue = deviceParameter.DisplayedValue;
                        specialParamater.DisplayedFactoryValue = deviceParameter.DisplayedFactoryValue;
                        specialParamater.DisplayedUserFactoryValue = deviceParameter.DisplayedUserFactoryValue;
                        specialParamater.UnitLabel = deviceParameter.UnitLabel;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the text parses as a number under invariant-culture rules; mnemonics
        /// listed in isEnumTypeWithNumericDisplay always yield false, even for numeric text.
        /// </summary>
        private bool IsNumeric(string valueToTest, string sMnemo)
        {
            bool numeric = false;
            if (!this.isEnumTypeWithNumericDisplay.Contains(sMnemo))
            {
                double number;
                // NumberStyles.Number allows a sign, a decimal point, thousands separators and
                // surrounding spaces but no exponent, so "-1,234.5" counts as numeric while "1e3"
                // does not.
                numeric = double.TryParse(valueToTest, System.Globalization.NumberStyles.Number, CultureInfo.InvariantCulture,
                    out number);
            }

            return numeric;
        }

        bool RetrieveExtendedValue(out ushort ncvValue, out ushort vcalValue,
            out ushort SPNValue, out ushort SFE1Value, out ushort SFE2Value, out ushort SFE3Value,
            out ushort SFE4Value, out ushort PWVUValue, out ushort C1CTValue,
            out string ProductNameValue, out ushort sizeValue, out ushort occtValue,
            out ushort pwtValue, out string FirmwareVersion)
        {
            bool isSuccess = true;
            // Every output starts from a preset default, and any attribute that is absent leaves
            // its output at that default.
            ncvValue = 6;
            vcalValue = 4;
            sizeValue = 255;
            SPNValue = 0;
            SFE1Value = 0;
            SFE2Value = 0;
            SFE3Value = 0;
            SFE4Value = 0;
            PWVUValue = 63;
            C1CTValue = 65;
            occtValue = 0;
            ProductNameValue = "NERA";
            FirmwareVersion = "1.1IEXX";
            pwtValue = 4;

            try
            {
                string valueString = null;
                // Each identification attribute is looked up by name. A missing attribute keeps
                // its default and does not count as a failure; a null driveIdentParam raises an
                // exception that the catch below rethrows.
                IAttribute SerialNumberChar1 = this.driveIdentParam.GetAttribute("Drive_NCV");
                if (SerialNumberChar1 != null)
                {
                    valueString = SerialNumberChar1.AsString();
                    // The &= keeps a failure once one is seen, so the result is true only if every
                    // attribute found parsed as a ushort. A failed TryParse also sets its output
                    // to 0, replacing the default, so callers must check the return value before
                    // trusting the numbers.
                    isSuccess &= ushort.TryParse(valueString, out ncvValue);
                }

                IAttribute SerialNumberChar2 = this.driveIdentParam.GetAttribute("Drive_VCAL");
                if (SerialNumberChar2 != null)
                {
                    valueString = SerialNumberChar2.AsString();
                    isSuccess &= ushort.TryParse(valueString, out vcalValue);
                }

                IAttribute Size = this.driveIdentParam.GetAttribute("Drive_SIZE");
                if (Size != null)
                {
                    valueString = Size.AsString();
                    isSuccess &= ushort.TryParse(valueString, out sizeValue);
                    // SizeParamValue is updated whenever the size attribute exists, including with
                    // 0 after a failed parse.
                    this.SizeParamValue = sizeValue;
                }

                IAttribute Family = this.driveIdentParam.GetAttribute("Drive_Family");
                if (Family != null)
                {
                    valueString = Family.AsString();
                    // The family text selects the pwt and occt pair, and matching is
                    // case-sensitive. An unrecognised family keeps the defaults of 4 and 0, the
                    // same pair that Standard and IP21LHD assign.
                    switch (valueString)
                    {
                        case "Standard":
                            pwtValue = 4;
                            occtValue = 0;
                            break;
                        case "IP21LHD":
                            pwtValue = 4;
                            occtValue = 0;
                            break;
                        case "MCECompact":
                            pwtValue = 6;
                            occtValue = 1;
                            break;
                        case "MCELHD":
                            pwtValue = 9;
                            occtValue = 1;
                            break;
                        case "FSP":
                            pwtValue = 15;
                            occtValue = 2;
                            break;
                        case "APMStandard":
                            pwtValue = 25;
                            occtValue = 0;
                            break;
                        case "APMLowHarmonic":
                            pwtValue = 26;
                            occtValue = 0;
                            break;
                        // APMLSTD is a constant, so this case matches whatever text that constant
                        // holds.
                        case APMLSTD:
                            pwtValue = 31;
                            occtValue = 1;
                            break;
                    }
                }

                IAttribute VGP = this.driveIdentParam.GetAttribute("Drive_VGP");
                if (VGP != null)
                {
                    valueString = VGP.AsString();
                    // The VGP text goes into FirmwareVersion as it is, without parsing, and does
                    // not affect the return value.
                    FirmwareVersion = valueString;
                }

                IAttribute SerialNumberChar5 = this.driveIdentParam.GetAttribute("Drive_SFE1");
                if (SerialNumberChar5 != null)
                {
                    valueString = SerialNumberChar5.AsString();
                    isSuccess &= ushort.TryParse(valueString, out SFE1Value);
                }

                IAttribute C1CTVal = this.driveIdentParam.GetAttribute("Drive_C1CT");
                if (C1CTVal != null)
                {
                    valueString = C1CTVal.AsString();
                    isSuccess &= ushort.TryParse(valueString, out C1CTValue);
                }
            }
            catch (Exception ex)
            {
                // Any exception from attribute access reaches the caller as a new Exception that
                // carries only the original message.
                throw new Exception(ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// Converts an array of 16-bit words into ASCII text, two characters per word with the high
        /// byte first, and drops zero bytes so that padding vanishes.
        /// </summary>
        private string GetUintToString(ushort[] nameArray)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < nameArray.Length; i++)
            {
                // On a little-endian machine BitConverter puts the low byte at index 0, which is
                // why index 1 is taken first. For example, the word 0x4142 yields bytes 0x42 and
                // 0x41, so "A" is appended and then "B"; a word of 0x4100 contributes only "A".
                byte[] value = BitConverter.GetBytes((short)nameArray[i]);
                if (value != null)
                {
                    if (value[1] != 0)
                    {
                        bytes.Add(value[1]);
                    }
                    if (value[0] != 0)
                    {
                        bytes.Add(value[0]);
                    }
                }
            }

            // Bytes above 0x7F are not valid ASCII and decode as '?'.
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

        private void ServiceSparepartManagement_ValueChanged(object sender, IAttribute attribute)
        {
            // Any change of the watched spare-part management attribute refreshes the tabs and
            // functions tied to it; the changed value itself is not inspected.
            this.UpdateTabsAndFunctionsForSparepartManagement();
        }

        /// <summary>
        /// Handle when on update of cal access manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="attribute"></param>
        private void OnAccessManageValueChanged(object sender, IAttribute attribute)
        {
            // Each change of the access-management attribute re-evaluates whether the calibration
            // password can be changed; the new value is not read here.
            this.EnableDisableCALChangePassword();
        }

        /// <summary>
        /// Updating the Parameter in Sntp and SntpAdvanced related Configuration
        /// </summary>
        private void UpdateSntpParameter()
        {
            // Fills the primary and secondary SNTP server address attributes from their four octet
            // parameters, for both the SNTP and SNTPAdvanced configurations; a configuration that
            // is absent is skipped.
            if (deviceModel != null)
            {
                var sntpConfig = this.deviceModel.GetConfiguration("SNTP");
                var sntpadvancedConfig = this.deviceModel.GetConfiguration("SNTPAdvanced");
                if (sntpConfig != null)
                {
                    string serverIp1 = sntpConfig.GetParameter("PrimaryServerIP1").GetAttribute("Value").AsString();
                    string serverIp2 = sntpConfig.GetParameter("PrimaryServerIP2").GetAttribute("Value").AsString();
                    string serverIp3 = sntpConfig.GetParameter("PrimaryServerIP3").GetAttribute("Value").AsString();
                    string serverIp4 = sntpConfig.GetParameter("PrimaryServerIP4").GetAttribute("Value").AsString();

                    IExtendedAttribute primaryServerAttribute = sntpConfig.GetParameter("SntpPrimaryServer").GetAttribute("Value");
                    if (primaryServerAttribute != null)
                    {
                        string currentPrimaryServer = primaryServerAttribute.AsString();
                        string newIpAddress = string.Format("{0}.{1}.{2}.{3}", serverIp1, serverIp2, serverIp3, serverIp4);
                        if (!"0.0.0.0".Equals(newIpAddress) &&
                            string.IsNullOrEmpty(currentPrimaryServer))
                        {
                            primaryServerAttribute.ChangeFrom(this, newIpAddress, true);
                        }
                    }


                    string serverIp11 = sntpConfig.GetParameter("SecondaryServerIP1").GetAttribute("Value").AsString();
                    string serverIp21 = sntpConfig.GetParameter("SecondaryServerIP2").GetAttribute("Value").AsString();
                    string serverIp31 = sntpConfig.GetParameter("SecondaryServerIP3").GetAttribute("Value").AsString();
                    string serverIp41 = sntpConfig.GetParameter("SecondaryServerIP4").GetAttribute("Value").AsString();

                    IExtendedAttribute secondaryAttribute = sntpConfig.GetParameter("SntpSecondaryServer").GetAttribute("Value");
                    if (secondaryAttribute != null)
                    {
                        string currentSecondaryServer = secondaryAttribute.AsString();
                        string newIpAddress1 = string.Format("{0}.{1}.{2}.{3}", serverIp11, serverIp21, serverIp31, serverIp41);
                        if (!"0.0.0.0".Equals(newIpAddress1) &&
                            string.IsNullOrEmpty(currentSecondaryServer))
                        {
                            secondaryAttribute.ChangeFrom(this, newIpAddress1, true);
                        }
                    }
                }

                // The advanced configuration is handled independently, so one configuration may be
                // filled while the other stays empty.
                if (sntpadvancedConfig != null)
                {
                    string serverIps1 = sntpadvancedConfig.GetParameter("PrimaryServerIP1").GetAttribute("Value").AsString();
                    string serverIps2 = sntpadvancedConfig.GetParameter("PrimaryServerIP2").GetAttribute("Value").AsString();
                    string serverIps3 = sntpadvancedConfig.GetParameter("PrimaryServerIP3").GetAttribute("Value").AsString();
                    string serverIps4 = sntpadvancedConfig.GetParameter("PrimaryServerIP4").GetAttribute("Value").AsString();

                    IExtendedAttribute primaryServerAttribute = sntpadvancedConfig.GetParameter("SntpPrimaryServer").GetAttribute("Value");
                    if (primaryServerAttribute != null)
                    {
                        string currentPrimaryServer = primaryServerAttribute.AsString();
                        string newIpAddress = string.Format("{0}.{1}.{2}.{3}", serverIps1, serverIps2, serverIps3, serverIps4);
                        if (!"0.0.0.0".Equals(newIpAddress) &&
                            string.IsNullOrEmpty(currentPrimaryServer))
                        {
                            primaryServerAttribute.ChangeFrom(this, newIpAddress, true);
                        }
                    }

                    string serverIp12 = sntpadvancedConfig.GetParameter("SecondaryServerIP1").GetAttribute("Value").AsString();
                    string serverIp22 = sntpadvancedConfig.GetParameter("SecondaryServerIP2").GetAttribute("Value").AsString();
                    string serverIp32 = sntpadvancedConfig.GetParameter("SecondaryServerIP3").GetAttribute("Value").AsString();
                    string serverIp42 = sntpadvancedConfig.GetParameter("SecondaryServerIP4").GetAttribute("Value").AsString();

                    IExtendedAttribute secondaryAttribute = sntpadvancedConfig.GetParameter("SntpSecondaryServer").GetAttribute("Value");
                    if (secondaryAttribute != null)
                    {
                        string currentSecondaryServer = secondaryAttribute.AsString();
                        string newIpAddress1 = string.Format("{0}.{1}.{2}.{3}", serverIp12, serverIp22, serverIp32, serverIp42);
                        if (!"0.0.0.0".Equals(newIpAddress1) &&
                            string.IsNullOrEmpty(currentSecondaryServer))
                        {
                            secondaryAttribute.ChangeFrom(this, newIpAddress1, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the SNMP manager 1 and manager 2 address attributes from their four octet
        /// parameters, for both the SNMP and SNMPAdvanced configurations. The rule is the same as
        /// for the SNTP servers: write only into an empty attribute and never with 0.0.0.0.
        /// </summary>
        private void UpdateSnmpParameter()
        {
            if (deviceModel != null)
            {
                var snmpConfig = this.deviceModel.GetConfiguration("SNMP");
                var snmpadvancedConfig = this.deviceModel.GetConfiguration("SNMPAdvanced");

                if (snmpConfig != null)
                {
                    string serverIp1 = snmpConfig.GetParameter("Manager1IPAddress1").GetAttribute("Value").AsString();
                    string serverIp2 = snmpConfig.GetParameter("Manager1IPAddress2").GetAttribute("Value").AsString();
                    string serverIp3 = snmpConfig.GetParameter("Manager1IPAddress3").GetAttribute("Value").AsString();
                    string serverIp4 = snmpConfig.GetParameter("Manager1IPAddress4").GetAttribute("Value").AsString();

                    IExtendedAttribute managerAttribute = snmpConfig.GetParameter("SnmpManager1").GetAttribute("Value");
                    if (managerAttribute != null)
                    {
                        string currentManagerIp = managerAttribute.AsString();
                        string newIpAddress = string.Format("{0}.{1}.{2}.{3}", serverIp1, serverIp2, serverIp3, serverIp4);
                        if (!"0.0.0.0".Equals(newIpAddress) &&
                            string.IsNullOrEmpty(currentManagerIp))
                        {
                            managerAttribute.ChangeFrom(this, newIpAddress, true);
                        }
                    }


                    string serverIp11 = snmpConfig.GetParameter("Manager2IPAddress1").GetAttribute("Value").AsString();
                    string serverIp21 = snmpConfig.GetParameter("Manager2IPAddress2").GetAttribute("Value").AsString();
                    string serverIp31 = snmpConfig.GetParameter("Manager2IPAddress3").GetAttribute("Value").AsString();
                    string serverIp41 = snmpConfig.GetParameter("Manager2IPAddress4").GetAttribute("Value").AsString();

                    IExtendedAttribute manager2Attribute = snmpConfig.GetParameter("SnmpManager2").GetAttribute("Value");
                    if (manager2Attribute != null)
                    {
                        string currentManagerIp1 = manager2Attribute.AsString();
                        string newIpAddress1 = string.Format("{0}.{1}.{2}.{3}", serverIp11, serverIp21, serverIp31, serverIp41);
                        if (!"0.0.0.0".Equals(newIpAddress1) &&
                            string.IsNullOrEmpty(currentManagerIp1))
                        {
                            manager2Attribute.ChangeFrom(this, newIpAddress1, true);
                        }
                    }
                }

                // The advanced configuration is processed separately from the basic one, so either
                // can be filled alone depending on its own current values.
                if (snmpadvancedConfig != null)
                {
                    string serverIps1 = snmpadvancedConfig.GetParameter("Manager1IPAddress1").GetAttribute("Value").AsString();
                    string serverIps2 = snmpadvancedConfig.GetParameter("Manager1IPAddress2").GetAttribute("Value").AsString();
                    string serverIps3 = snmpadvancedConfig.GetParameter("Manager1IPAddress3").GetAttribute("Value").AsString();
                    string serverIps4 = snmpadvancedConfig.GetParameter("Manager1IPAddress4").GetAttribute("Value").AsString();

                    IExtendedAttribute managerAttribute = snmpadvancedConfig.GetParameter("SnmpManager1").GetAttribute("Value");
                    if (managerAttribute != null)
                    {
                        string currentManagerIP = managerAttribute.AsString();
                        string newIpAddress = string.Format("{0}.{1}.{2}.{3}", serverIps1, serverIps2, serverIps3, serverIps4);
                        if (!"0.0.0.0".Equals(newIpAddress) &&
                            string.IsNullOrEmpty(currentManagerIP))
                        {
                            managerAttribute.ChangeFrom(this, newIpAddress, true);
                        }
                    }

                    string serverIp12 = snmpadvancedConfig.GetParameter("Manager2IPAddress1").GetAttribute("Value").AsString();
                    string serverIp22 = snmpadvancedConfig.GetParameter("Manager2IPAddress2").GetAttribute("Value").AsString();
                    string serverIp32 = snmpadvancedConfig.GetParameter("Manager2IPAddress3").GetAttribute("Value").AsString();
                    string serverIp42 = snmpadvancedConfig.GetParameter("Manager2IPAddress4").GetAttribute("Value").AsString();

                    IExtendedAttribute managerAttribute1 = snmpadvancedConfig.GetParameter("SnmpManager2").GetAttribute("Value");
                    if (managerAttribute1 != null)
                    {
                        string currentmanagerIp1 = managerAttribute1.AsString();
                        string newIpAddress1 = string.Format("{0}.{1}.{2}.{3}", serverIp12, serverIp22, serverIp32, serverIp42);
                        if (!"0.0.0.0".Equals(newIpAddress1) &&
                            string.IsNullOrEmpty(currentmanagerIp1))
                        {
                            managerAttribute1.ChangeFrom(this, newIpAddress1, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns two applicative state flags to their neutral state: AllowModification to true
        /// and ProcessParameterModified to false. Each flag is written only when it currently
        /// differs, and is skipped when its path does not resolve.
        /// </summary>
        private void ResetAnyPesistedAttributes()
        {
            IAttribute allowModification = systExtraPMPort.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification");
            if (allowModification != null && !allowModification.AsBoolean())
            {
                allowModification.ChangeFrom(this, true, true);
            }
            IAttribute procParamModified =
                systExtraPMPort.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#ProcessParameterModified");
            if (procParamModified != null && procParamModified.AsBoolean())
            {
                procParamModified.ChangeFrom(this, false, true);
            }
        }

        /// <summary>
        /// Update The FdrStatus After Fds0,Fdr0,Fds1,Fdr1
        /// </summary>
        private void UpdateFdrStatus()
        {
            // The status attribute and the four FDS/FDR value attributes are kept in fields so
            // that the change handlers and UpdateFdrStatusMessage can use them later.
            this.fdrStatusAttribute = this.systExtraPMPort.GetAttribute("MDL#Environment|CFG#ApplicativeStates|ATB#FdrStatus");
            var fds0Parameter = this.deviceModel.GetConfiguration(_ramConfigurationId).GetParameter("FDS0");
            var fdr0Parameter = this.deviceModel.GetConfiguration(_ramConfigurationId).GetParameter("FDR0");
            // A pair is wired only when both of its parameters and the status attribute exist.
            // FDS0 and FDR0 share one handler, as do FDS1 and FDR1, and each handler rebuilds the
            // whole message.
            if (fds0Parameter != null && fdrStatusAttribute != null && fdr0Parameter != null)
            {
                this.fds0ValueAttribute = fds0Parameter.GetAttribute("Value");
                this.fdr0ValueAttribute = fdr0Parameter.GetAttribute("Value");
                if (this.fds0ValueAttribute != null)
                {
                    this.fds0ValueAttribute.ValueChanged += this.Fds0ValueAttributeOnValueChanged;
                }

                if (this.fdr0ValueAttribute != null)
                {
                    this.fdr0ValueAttribute.ValueChanged += this.Fds0ValueAttributeOnValueChanged;
                }
            }

            var fds1Parameter = this.deviceModel.GetConfiguration(_ramConfigurationId).GetParameter("FDS1");
            var fdr1Parameter = this.deviceModel.GetConfiguration(_ramConfigurationId).GetParameter("FDR1");
            if (fds1Parameter != null && fdrStatusAttribute != null && fdr1Parameter != null)
            {
                this.fds1ValueAttribute = fds1Parameter.GetAttribute("Value");
                this.fdr1ValueAttribute = fdr1Parameter.GetAttribute("Value");
                if (this.fds1ValueAttribute != null)
                {
                    this.fds1ValueAttribute.ValueChanged += this.Fds1ValueAttributeOnValueChanged;
                }

                if (this.fdr1ValueAttribute != null)
                {
                    this.fdr1ValueAttribute.ValueChanged += this.Fds1ValueAttributeOnValueChanged;
                }
            }

            // Builds the message once at the start, so the status text is current before any value
            // changes.
            this.UpdateFdrStatusMessage();
        }

        /// <summary>
        /// Fires for changes of either FDS0 or FDR0; the sender and the attribute are ignored and
        /// the full message is rebuilt.
        /// </summary>
        private void Fds0ValueAttributeOnValueChanged(object sender, IAttribute attribute)
        {
            this.UpdateFdrStatusMessage();
        }

        /// <summary>
        /// Fires for changes of either FDS1 or FDR1 and, like the FDS0 handler, simply rebuilds the
        /// whole message.
        /// </summary>
        private void Fds1ValueAttributeOnValueChanged(object sender, IAttribute attribute)
        {
            this.UpdateFdrStatusMessage();
        }

        /// <summary>
        /// Rebuilds the FDR status text. Offline, the text is cleared. Online, it combines an
        /// embedded part from FDS0/FDR0 and an option part from FDS1/FDR1, depending on the
        /// interface type and on whether O1CT selects advanced mode.
        /// </summary>
        private void UpdateFdrStatusMessage()
        {
            if (IsOnline)
            {
                bool isAdvanced = false;
                if (this.ramConfiguration != null)
                {
                    var o1ctParameter = this.ramConfiguration.GetParameter("O1CT");
                    if (o1ctParameter != null)
                    {
                        var o1ctValueAttribute = o1ctParameter.GetAttribute("Value");
                        // The comparison is ordinal and case-sensitive, so only the exact text
                        // "ADV" turns on advanced mode.
                        if (o1ctValueAttribute != null &&
                            string.Compare(o1ctValueAttribute.AsString(), "ADV", StringComparison.Ordinal) ==
                            0)
                        {
                            isAdvanced = true;
                        }
                    }
                }

                if (this.fdrStatusAttribute != null)
                {
                    string embeddedMessage = string.Empty;
                    string optionMessage = string.Empty;
                    // The embedded part is shown when the control interface is not the plus type,
                    // or when it is the plus type but O1CT is not advanced. With the plus type in
                    // advanced mode, only the option part remains. Both branches format the same
                    // text.
                    if (!kernel.IsControlInterfacePlus && fds0ValueAttribute != null && fdr0ValueAttribute != null)
                    {
                        embeddedMessage = string.Format(Resources.FDR_STATUS_EMBEDDED2,
                            fds0ValueAttribute.AsDisplayedValue(), fdr0ValueAttribute.AsDisplayedValue());
                    }
                    else if (kernel.IsControlInterfacePlus && !isAdvanced && fds0ValueAttribute != null &&
                             fdr0ValueAttribute != null)
                    {
                        embeddedMessage = string.Format(Resources.FDR_STATUS_EMBEDDED2,
                            fds0ValueAttribute.AsDisplayedValue(), fdr0ValueAttribute.AsDisplayedValue());
                    }

                    // The option part depends only on advanced mode and on FDS1/FDR1 having been
                    // wired by UpdateFdrStatus.
                    if (isAdvanced && fds1ValueAttribute != null && fdr1ValueAttribute != null)
                    {
                        optionMessage = string.Format(Resources.FDR_STATUS_OPTION2,
                            fds1ValueAttribute.AsDisplayedValue(), fdr1ValueAttribute.AsDisplayedValue());
                    }

                    // Without an embedded part, the option part is written alone and may be empty;
                    // otherwise both parts go through FDR_STATUS, with an empty option part when
                    // not advanced. For example, a non-plus interface in advanced mode gets both
                    // parts, and a plus interface in advanced mode gets only the option part.
                    if (string.IsNullOrEmpty(embeddedMessage))
                    {
                        this.fdrStatusAttribute.ChangeFrom(this, optionMessage);
                    }
                    else
                    {
                        var message = string.Format(Resources.FDR_STATUS, embeddedMessage, optionMessage);
                        this.fdrStatusAttribute.ChangeFrom(this, message);
                    }
                }
            }
            else
            {
                // Offline, the status is blanked; the null-conditional covers the case where
                // UpdateFdrStatus never found the attribute.
                fdrStatusAttribute?.ChangeFrom(this, string.Empty);
            }
        }

        /// <summary>
        /// Update the Preset FCS Parameter Value
        /// </summary>
        private void UpdatePresetParameterFCSValue()
        {
            // For each parameter of the preset group, sets its interpreter value to the preset
            // value or, if there is none, to its current value. The collected mnemonics are then
            // sent to UpdateParameters for ActiveGP.
            if (deviceModel != null)
            {
                IGroup presetGroup = deviceModel.GetGroup(PresetGroupName);
                if (presetGroup != null)
                {
                    List<string> changedParams = new List<string>();
                    foreach (IParameter parameter in presetGroup.GetParameters())
                    {
                        if (parameter != null)
                        {
                            IConfiguration paramConfig = parameter.Parent as IConfiguration;
                            IExtendedAttribute monitoredAttribute = parameter.GetAttribute("Value");
                            if (paramConfig != null && monitoredAttribute != null)
                            {
                                string configId = paramConfig.Id;
                                // The GP is found by the parameter's configuration id, and only
                                // attributes in that GP's mnemonic map are processed.
                                struct_GP gp = dicoGpByConfId[configId];
                                if (gp.dicoParamMnemoByAttValue.ContainsKey(monitoredAttribute))
                                {
                                    INeraInterpreter ps3Interpreter = gp.ps3Interpreter;
                                    string mnemo = gp.dicoParamMnemoByAttValue[monitoredAttribute];
                                    // A mnemonic unknown to the interpreter ends the whole method
                                    // at once. Later parameters are not visited and
                                    // UpdateParameters is not called, although values already set
                                    // on earlier interpreters stay set.
                                    if (!ps3Interpreter.ParameterMnemos.Contains(mnemo))
                                    {
                                        return;
                                    }
                                    long value = 0;
                                    // A mnemonic with no entry in the preset table keeps its
                                    // current value.
                                    if (presetParamValuePair == null || !presetParamValuePair.TryGetValue(mnemo, out value))
                                        value = ps3Interpreter.GetParameterCurrentValue(mnemo);

                                    // Every mapped mnemonic is added to the list even when its
                                    // value does not change, so UpdateParameters receives all of
                                    // them.
                                    ps3Interpreter.SetParameterCurrentValue(mnemo, value);
                                    changedParams.Add(mnemo);
                                }
                            }
                        }
                    }
                    // The update is sent once after the loop with the full list, tied to ActiveGP
                    // rather than to each parameter's own GP.
                    UpdateParameters(this, changedParams, ActiveGP);
                }
            }
        }

        #endregion
    }
}
