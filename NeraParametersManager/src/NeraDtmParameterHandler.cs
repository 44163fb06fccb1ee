/*
 * Builds, once per configuration name, an interpreter-backed parameter set and copies its values,
 * ranges, labels and display texts into the parameter manager's device parameters. The constructor
 * takes ports, configuration, brick and interpreter from the handler manager, then
 * InitializeMembers reads the drive identification, data-set state and motor status attributes
 * into the brick. InstantiateGp runs the build only when the configuration asks for it:
 * InstanciateConfigurationGp gathers identification values, initializes the interpreter's PAM with
 * them, resets it to factory settings, fills the parameters the interpreter knows through
 * InitializeParametersRuntimeState, pushes PWT and registers the result. The results are kept on
 * the brick rather than in this handler.
 */
namespace NeraParametersManager
{
    using CommonDtmComponent;
    using CommonDtmComponent.CommonDtmParameterManager;
    using CommonDtmInterfaces;
    using CommonDtmInterfaces.CommonInterfaces;
    using CommonDtmInterfaces.ParameterManagerInterfaces;
    using CommonParameterTemplates;
    using CommonParametersManager;
    using DD.SysDev.Architecture;
    using NeraInterpreter;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Attributes.Enum;
    using ParametersManager.Valorizations.Attributes.Mixed;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Parameters;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    public class NeraDtmParameterHandler : DtmParameterHandler
    {
        /// <summary>
        /// Configuration attribute whose text must equal "True" for InstantiateGp to build
        /// anything.
        /// </summary>
        private const string AttributeConfneedgpinstance = "NeedGpInstance";
        /// <summary>
        /// Configuration of the device model whose parameters are gathered as units, keyed by Id.
        /// </summary>
        private const string ConfUnitId = "UNITS";
        private const string DataSetStateAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DeviceConfigurationStatus|ATB#DataSetState.Value";
        private const string DevicePMModelId = "DeviceParameters";
        private const string DEVICE_STATES_CONFIG = "DeviceStates";
        private const string ENVIRONEMENT_MODEL_ID = "Environment";
        private const string MOTOR_RUNNING = "MotorRunning";
        private const string CURRENT_INJECTION = "CurrentInjection";
        /// <summary>
        /// The parameter set under construction; InitializeParametersRuntimeState reads its
        /// interpreter, so that method works only after InstanciateConfigurationGp has filled this
        /// field.
        /// </summary>
        private NeraParametersManagerBrick.struct_GP gp;
        /// <summary>
        /// Set only when the drive identification, data-set state and device model were all found.
        /// </summary>
        private bool bMembersInitialized;
        private readonly IBaseHandlerManagerV2 _baseHandlerManager;
        private readonly IConfiguration currentConfiguration;
        private const string _parameterVisibilityLinkedConfigId = "ParameterVisibility";
        /// <summary>
        /// Replaced in InstantiateGp by the monitoring handler's list; this field is what
        /// SetMonitoredParameters and the range checks in InitializeParametersRuntimeState read.
        /// </summary>
        private List<string> neraMonitoredParameters = new List<string>();
        private readonly NeraParametersManagerBrick neraPmBrick;
        private readonly IDtmInterpreter neraInterpreter;
        private INeraInterpreter neraInterpreterObject;
        private IParametersManagerPort systExtraPMPort;
        private IParametersManagerPort systDevicePMPort;
        private ISystemDevice systemDevice;
        private IModel deviceModel;
        /// <summary>
        /// Starts at 0xff like the size default in RetrieveExtendedValue and takes the parsed
        /// Drive_SIZE, or 0 when that text does not parse.
        /// </summary>
        private ushort SizeParamValue = 0xff;

        /// <summary>
        /// The manager is cast to IBaseHandlerManagerV2 and used at once, so a manager without that
        /// interface makes the next line throw NullReferenceException. Reading DtmInterpreter
        /// builds the interpreter in the manager if needed. InitializeMembers runs last because it
        /// needs the ports and the brick set above.
        /// </summary>
        public NeraDtmParameterHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            this._baseHandlerManager = baseHandlerManager as IBaseHandlerManagerV2;
            this.systemDevice = this._baseHandlerManager.GetSystemDevice();
            this.systExtraPMPort = this._baseHandlerManager.GetExtraDataParameterManagerPort();
            this.systDevicePMPort = this._baseHandlerManager.GetSystemDeviceParameterManagerPort();
            this.currentConfiguration = this._baseHandlerManager.GetCurrentConfiguration();
            this.neraPmBrick = this._baseHandlerManager.GetParametersManagerBrick() as NeraParametersManagerBrick;
            this.neraInterpreter = this._baseHandlerManager.DtmInterpreter;
            this.neraInterpreterObject = this._baseHandlerManager.DtmInterpreter as INeraInterpreter;
            this.InitializeMembers();
        }

        /// <summary>
        /// Exposes the brick's own dictionary instance, so changes made through it reach the brick.
        /// </summary>
        public Dictionary<string, NeraParametersManagerBrick.struct_GP> DicoGpByConfId => this.neraPmBrick.dicoGpByConfId;

        /// <summary>
        /// Returns true both when a GP already exists for the name, doing nothing, and when a new
        /// one is built; false only when InitializePam fails, in which case nothing is registered
        /// and a later call tries again. Exceptions from the steps inside are not caught.
        /// </summary>
        public bool InstanciateConfigurationGp(string gpConfigName, List<string> m_monitoredParameters, string ps3PamDllPath)
        {
            bool retValue = true;
            if (!this.neraPmBrick.dicoGpByConfId.ContainsKey(gpConfigName))
            {
                // Full product check is on unless FullProductCheck.txt beside this assembly holds
                // exactly one line of the form key:value. bool.TryParse yields false when it
                // fails, so "FullProductCheck:false" and also "FullProductCheck:yes" turn it off,
                // while "FullProductCheck:true", a three-part line or a two-line file leave it on.
                bool bFullProductCheck = true;
                string capiPath = Assembly.GetExecutingAssembly().Location;
                // Cutting at the last separator keeps the assembly's folder, so folder/file.dll
                // gives folder.
                int capiIndex = capiPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                string configFileName = System.IO.Path.Combine(capiPath.Substring(0, capiIndex), "FullProductCheck.txt");
                if (File.Exists(configFileName))
                {
                    string[] lines = File.ReadAllLines(configFileName);
                    if ((lines != null) && (lines.Length == 1))
                    {
                        lines = lines[0].Split(':');
                        if ((lines != null) && (lines.Length == 2))
                        {
                            bool.TryParse(lines[1], out bFullProductCheck);
                        }
                    }
                }

                // A new GP is built for each new name; the field keeps the latest one.
                this.gp = new NeraParametersManagerBrick.struct_GP();
                this.gp.ps3Interpreter = this._baseHandlerManager.DtmInterpreter as INeraInterpreter;
                this.gp.ps3Interpreter.SetMonitoredParameters(neraMonitoredParameters);

                ushort ncvValue;
                ushort vcalValue;
                ushort sizeValue;
                ushort SPNValue;
                ushort SFE1Value;
                ushort SFE2Value;
                ushort SFE3Value;
                ushort SFE4Value;
                ushort PWVUValue;
                ushort C1CTValue;
                string ProductNameValue;
                ushort occtValue;
                string FirmwareVersion = "";
                ushort pwtValue;

                // Each out value arrives parsed from the drive identification, 0 after a failed
                // parse, or at the default set in RetrieveExtendedValue.
                this.RetrieveExtendedValue(out ncvValue, out vcalValue, out SPNValue, out SFE1Value, out SFE2Value, out SFE3Value, out SFE4Value, out PWVUValue, out C1CTValue, out ProductNameValue, out sizeValue, out occtValue, out pwtValue, out FirmwareVersion);

                ushort o1ct = this.neraPmBrick.GetIdentificationParameter("Drive_O1CT");
                ushort o1cg = this.neraPmBrick.GetIdentificationParameter("Drive_O1CG");
                ushort o2ct = this.neraPmBrick.GetIdentificationParameter("Drive_O2CT");
                ushort o2cg = this.neraPmBrick.GetIdentificationParameter("Drive_O2CG");
                ushort OCOT = 0;
                // PWVU and the product name from RetrieveExtendedValue are overridden here by
                // fixed values before they reach the PAM.
                PWVUValue = 0xC000;

                ProductNameValue = "ATV630";
                ushort occg = 0x4154;
                ushort prsc = 0x5636;
                ushort sdf1 = 0x3330;
                ushort wcal = this.neraPmBrick.GetIdentificationParameter("Drive_WCAL");

                // Full Product Check
                if (bFullProductCheck)
                {
                    // With the check on, PWVU is sent as 0 instead of 0xC000.
                    PWVUValue = 0;
                }

                // The wrapper DLL path is handed over before InitializePam, which receives only
                // the PAM path and the value array.
                this.neraInterpreterObject.WrapperDllPath(this.neraPmBrick.wrapperDllPath);
                // InitializePam takes its 23 values by position, so reordering or inserting one
                // shifts every later slot.
                if (this.gp.ps3Interpreter.InitializePam(ps3PamDllPath, new object[] { ncvValue, vcalValue, SPNValue, SFE1Value, SFE2Value, SFE3Value, SFE4Value, PWVUValue, C1CTValue, ProductNameValue, occg, prsc, sdf1, o1ct, o1cg, o2ct, o2cg, OCOT, sizeValue, occtValue, pwtValue, FirmwareVersion, wcal }))
                {
                    // The reset runs before any values are read, so everything copied below is
                    // read after it.
                    this.gp.ps3Interpreter.ResetToFactorySettings();
                    this.gp.dicoParamMnemoByAttValue = new Dictionary<IAttribute, string>();
                    this.gp.dicoParamByMnemo = new Dictionary<string, IParameter>();

                    // Unit parameters are gathered by Id before the parameters are filled, because
                    // InitializeParametersRuntimeState finds unit labels here; an Id already
                    // present keeps its first parameter.
                    if (deviceModel != null)
                    {
                        var deviceParametersConfig = deviceModel.GetConfiguration(ConfUnitId);
                        if (deviceParametersConfig != null)
                        {
                            foreach (IParameter param in deviceParametersConfig.GetParameters())
                            {
                                if (!neraPmBrick.dicoUnitParameterById.ContainsKey(param.Id))
                                {
                                    neraPmBrick.dicoUnitParameterById.Add(param.Id, param);
                                }
                            }
                        }
                    }

                    // Both passes check each id against ParameterMnemos, so they run only when the
                    // interpreter has that list.
                    if (this.gp.ps3Interpreter.ParameterMnemos != null)
                    {
                        var currentConfigParameters = this.currentConfiguration.GetParameters();
                        InitializeParametersRuntimeState(currentConfigParameters);
                        // The visibility-linked configuration is filled after the current one; a
                        // parameter in both is written twice, the second pass last.
                        InitializeFromLinkedParamConfiguration();
                    }

                    var driveFamily = neraPmBrick.driveIdentParam.GetAttribute("Drive_Family");
                    if (driveFamily != null)
                    {
                        string driveFamilyStringValue = driveFamily.AsString();

                        // Family values are applied again here, over what RetrieveExtendedValue
                        // chose; an unknown family leaves PWT unchanged.
                        SetFamilyValues(driveFamilyStringValue, ref pwtValue, ref occtValue);
                    }

                    // PWT is written to the interpreter and then to the configuration's PWT Value
                    // attribute, which is skipped when either is missing.
                    this.gp.ps3Interpreter.SetParameterCurrentValue("PWT", pwtValue);

                    var pwtParam = this.currentConfiguration.GetParameter("PWT");

                    var pwtAttr = pwtParam?.GetAttribute("Value");
                    if (pwtAttr != null)
                    {
                        pwtAttr.ChangeFrom(this, pwtValue, true);
                    }

                    // Registering happens only on success, and the name was checked absent at the
                    // start.
                    this.neraPmBrick.dicoGpByConfId.Add(gpConfigName, this.gp);
                }
                else
                {
                    retValue = false;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Fills parameters from the ParameterVisibility configuration of the DeviceParameters
        /// model; any exception, including one thrown part way through the parameter loop, is
        /// swallowed and leaves the parameters already done as they are.
        /// </summary>
        internal void InitializeFromLinkedParamConfiguration()
        {
            try
            {
                var deviceParameters = this._baseHandlerManager.GetParametersManagerBrick()?.GetModel(DevicePMModelId);
                var parametersConfig = deviceParameters?.GetConfiguration(_parameterVisibilityLinkedConfigId);
                if (parametersConfig != null)
                {
                    var listOfParameters = parametersConfig.GetParameters();
                    InitializeParametersRuntimeState(listOfParameters);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For each parameter the interpreter knows, copies value, display texts, unit, range,
        /// labels and gating-off flag from the interpreter into the device parameter, then
        /// registers it for visibility handling. A null or empty list does nothing.
        /// </summary>
        private void InitializeParametersRuntimeState(IList<IParameter> listOfParameters)
        {
            // MGID still gets its value, labels and gating flag but skips range and min/max
            // updates.
            List<string> exludedParametersTab = new List<string> { "MGID" };

            if (listOfParameters != null && listOfParameters.Count > 0)
            {
                foreach (var param in listOfParameters)
                {
                    var devicePara = param as DeviceParameter;
                    string id = param?.Id;

                    // A parameter with linked attributes is looked up by its Mnemo attribute
                    // value, falling back to its Id when that value is null.
                    if (devicePara != null && devicePara.HasLinkedAttributes())
                    {
                        var mnemoValue = devicePara.GetAttributeValue("Mnemo");
                        id = mnemoValue != null ? mnemoValue.ToString() : param.Id;
                    }
                    if (this.gp.ps3Interpreter.ParameterMnemos.Contains(id))
                    {
                        var dtmParam = this.neraInterpreter.GetParameterInfo(id);
                        if (dtmParam != null)
                        {
                            var value = param.GetAttribute("Value");
                            // Only a DeviceParameter with a Value attribute gets the full update;
                            // any other parameter with a Value gets just the current value at the
                            // end.
                            if ((devicePara != null) && (value != null))
                            {
                                devicePara.Mnemo = dtmParam.Mnemo;
                                string unitId = this.gp.ps3Interpreter.GetParameterUnitId(id);

                                // When the interpreter's unit id has no entry, UnitLabel keeps
                                // whatever it held before.
                                if ((this.neraPmBrick.dicoUnitParameterById != null) && this.neraPmBrick.dicoUnitParameterById.ContainsKey(unitId))
                                {
                                    IParameter unit = this.neraPmBrick.dicoUnitParameterById[unitId];
                                    if (unit != null)
                                    {
                                        var shortLabelUnitAttr = unit.GetAttribute("ShortLabel");
                                        if (shortLabelUnitAttr != null)
                                        {
                                            devicePara.UnitLabel = shortLabelUnitAttr.AsString();
                                        }
                                    }
                                }

                                string unitLabel = devicePara.UnitLabel;
                                string curVal = this.gp.ps3Interpreter.GetParameterDisplayedCurrentValue(id);
                                string defVal = this.gp.ps3Interpreter.GetParameterDisplayedDefaultValue(id);
                                if (curVal != null)
                                {
                                    // TrimEnd drops the space left by an empty unit, so "50" with
                                    // no unit shows "50" rather than "50 ".
                                    devicePara.DisplayedValue = curVal + " " + unitLabel;
                                    devicePara.DisplayedValue = devicePara.DisplayedValue.TrimEnd();
                                }
                                // The value is set before the enumeration branch, which looks up
                                // the label from value.AsString().
                                value.ChangeFrom(this, dtmParam.CurrentValue, true);
                                if (value is IEnumerableAttribute)
                                {
                                    IEnumerableAttribute attr = value as IEnumerableAttribute;

                                    // A mixed attribute whose current code has no label shows
                                    // numbers with the unit, for both current and factory texts.
                                    if (value is AbstractMixedAttribute && attr.GetDisplayedValueFromCode(value.AsString()) == null)
                                    {
                                        devicePara.DisplayedValue = curVal + " " + unitLabel;
                                        devicePara.DisplayedValue = devicePara.DisplayedValue.TrimEnd();
                                        devicePara.DisplayedFactoryValue = defVal + " " + unitLabel;
                                        devicePara.DisplayedFactoryValue = devicePara.DisplayedFactoryValue.TrimEnd();
                                    }
                                    else
                                    {
                                        // For enumerations and labelled mixed values the current
                                        // text is the label, which can be null for a plain
                                        // enumeration whose code has none.
                                        devicePara.DisplayedValue = attr.GetDisplayedValueFromCode(value.AsString());
                                        // The factory display text is the label of the default
                                        // value's code; a mixed default without one shows its number.
                                        devicePara.DisplayedFactoryValue = attr.GetDisplayedValueFromCode(attr.GetCodeFromValue(dtmParam.DefaultValue))
                                            ?? (defVal + " " + unitLabel).TrimEnd();
                                    }
                                }
                                else
                                {
                                    // Non-enumerable values keep the DisplayedValue built from
                                    // curVal above and get a numeric factory text.
                                    devicePara.DisplayedFactoryValue = defVal + " " + unitLabel;
                                    devicePara.DisplayedFactoryValue = devicePara.DisplayedFactoryValue.TrimEnd();
                                }
                                DtmParameter.EnumType type = this.gp.ps3Interpreter.GetParameterType(id);

                                if (!exludedParametersTab.Contains(id))
                                {
                                    // Monitored numbers and mixed values get no range update
                                    // unless they are also monitored settings or IO parameters;
                                    // enumerations and thresholds always get one, and other types
                                    // get none.
                                    switch (type)
                                    {
                                        case DtmParameter.EnumType.number:
                                            if ((!this.neraMonitoredParameters.Contains(id)) || this.neraPmBrick.MonitoredSettingsParamList.Contains(id) || this.neraPmBrick.ioParameters.Contains(id))
                                            {
                                                this.neraPmBrick.UpdateSimpleParameterAttributeRange(this, id, param, this._baseHandlerManager.DtmInterpreter as INeraInterpreter);
                                            }
                                            break;

                                        case DtmParameter.EnumType.enumeration:
                                        case DtmParameter.EnumType.threshold:
                                            this.neraPmBrick.UpdateEnumParameterAttributeRange(this, id, param, this.gp.ps3Interpreter);
                                            break;

                                        case DtmParameter.EnumType.mixed:
                                            if ((!this.neraMonitoredParameters.Contains(id)) || this.neraPmBrick.MonitoredSettingsParamList.Contains(id) || this.neraPmBrick.ioParameters.Contains(id))
                                            {
                                                this.neraPmBrick.UpdateMixedParameterAttributeRange(this, id, param, this.gp.ps3Interpreter);
                                            }
                                            break;
                                    }

                                    // Min and max texts are replaced only when the interpreter
                                    // returns non-empty text, so an empty answer keeps the
                                    // previous ones.
                                    string disMin = this.gp.ps3Interpreter.GetParameterDisplayedMinValue(id);
                                    if (!string.IsNullOrEmpty(disMin))
                                    {
                                        devicePara.DisplayedMinValue = disMin + " " + unitLabel;
                                        devicePara.DisplayedMinValue = devicePara.DisplayedMinValue.TrimEnd();
                                    }

                                    string disMax = this.gp.ps3Interpreter.GetParameterDisplayedMaxValue(id);
                                    if (!string.IsNullOrEmpty(disMax))
                                    {
                                        devicePara.DisplayedMaxValue = disMax + " " + unitLabel;
                                        devicePara.DisplayedMaxValue = devicePara.DisplayedMaxValue.TrimEnd();
                                    }
                                }

                                string shortlabel = Properties.Resources.ResourceManager.GetString(id + "_ShortLabel");
                                string longlabel = Properties.Resources.ResourceManager.GetString(id + "_LongLabel");
                                // GetString returns null for a missing resource, so a missing or
                                // empty label keeps the existing one.
                                if (!string.IsNullOrEmpty(shortlabel)) //to ensure that short label is getting updated
                                    devicePara.ShortLabel = shortlabel;
                                if (!string.IsNullOrEmpty(longlabel)) //to ensure that long label is updated
                                    devicePara.LongLabel = longlabel;
                                
                                // No MutableValue attribute clears the gating-off flag; the text
                                // "GatingOff" sets it; any other text leaves the flag as it was.
                                var dms = devicePara.GetAttribute("MutableValue");
                                if (dms == null)
                                    devicePara.GatingOffStatus = false;
                                else
                                {
                                    string mutableAttr = dms.AsString();
                                    if (!string.IsNullOrEmpty(mutableAttr) && mutableAttr == "GatingOff")
                                        devicePara.GatingOffStatus = true;
                                }
                                // Visibility setup runs last, after every displayed field and flag
                                // above is set.
                                this._baseHandlerManager.DtmParameterVisibilityHandler.InitializeParameterForVisibilityMgmt(devicePara);
                            }
                            else if (value != null)
                            {
                                value.ChangeFrom(this, dtmParam.CurrentValue, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without building anything unless the configuration's NeedGpInstance
        /// attribute reads exactly "True"; the == comparison is case-sensitive, so "true" does not
        /// count. The monitored list is refreshed on every call, even when no build follows.
        /// </summary>
        public override bool InstantiateGp(string ps3PamDllPath)
        {
            bool retValue = false;

            // First check if Gp is to be instantiated
            var attr = this.currentConfiguration.GetAttribute(AttributeConfneedgpinstance);
            neraMonitoredParameters = _baseHandlerManager.DtmMonitoringParameterHandler.GetMonitoredParameters();

            if ((attr != null) && (attr.AsString() == bool.TrueString))
            {
                // The GP name comes from the brick for this configuration's Id, so configurations
                // that map to one name share a GP.
                string gpName = this.neraPmBrick.GetGpNameForConfig(this.currentConfiguration.Id);
                retValue = this.InstanciateConfigurationGp(gpName, neraMonitoredParameters, ps3PamDllPath);
            }
            return retValue;
        }

        /// <summary>
        /// Passes the monitoring handler's monitored-settings list to the interpreter; the range
        /// checks in InitializeParametersRuntimeState read the brick's MonitoredSettingsParamList
        /// instead.
        /// </summary>
        public override void InitializeParameters()
        {
            _baseHandlerManager.DtmInterpreter.SetMonitoredSettingsParameters(_baseHandlerManager.DtmMonitoringParameterHandler.ListOfMonitoredSettingsParameters);
        }

        /// <summary>
        /// Fills every out value with a default first, then overrides from each drive
        /// identification attribute that exists. ushort.TryParse writes 0 on failure, so a
        /// Drive_NCV of "abc" gives ncvValue 0 rather than 6 and a false result. An exception stops
        /// later fields but keeps those already set, and the result reflects only the parses done
        /// before it.
        /// </summary>
        private bool RetrieveExtendedValue(out ushort ncvValue, out ushort vcalValue, out ushort SPNValue, out ushort SFE1Value, out ushort SFE2Value, out ushort SFE3Value, out ushort SFE4Value, out ushort PWVUValue, out ushort C1CTValue, out string ProductNameValue, out ushort sizeValue, out ushort occtValue, out ushort pwtValue, out string FirmwareVersion)
        {
            bool success = true;
            ncvValue = 6;
            vcalValue = 4;
            sizeValue = 0xff;
            SPNValue = 0;
            SFE1Value = 0;
            SFE2Value = 0;
            SFE3Value = 0;
            SFE4Value = 0;
            PWVUValue = 0x3F;
            C1CTValue = 65;
            occtValue = 0;
            ProductNameValue = "NERA";
            FirmwareVersion = "1.1IEXX";
            pwtValue = 4;
            try
            {
                string valueStr = null;
                var driveNcv = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_NCV") : null;
                if (driveNcv != null)
                {
                    valueStr = driveNcv.AsString();
                    success &= ushort.TryParse(valueStr, out ncvValue);
                }

                var driveVcal = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_VCAL") : null;
                if (driveVcal != null)
                {
                    valueStr = driveVcal.AsString();
                    success &= ushort.TryParse(valueStr, out vcalValue);
                }

                var driveSize = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_SIZE") : null;
                if (driveSize != null)
                {
                    valueStr = driveSize.AsString();
                    success &= ushort.TryParse(valueStr, out sizeValue);
                    // SizeParamValue follows the parsed size, 0 included when parsing fails.
                    SizeParamValue = sizeValue;
                }

                var driveFamily = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_Family") : null;
                if (driveFamily != null)
                {
                    valueStr = driveFamily.AsString();
                    // Family sets PWT and OCCT; an unknown family leaves their defaults 4 and 0.
                    SetFamilyValues(valueStr, ref pwtValue, ref occtValue);
                }

                var driveVGP = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_VGP") : null;
                if (driveVGP != null)
                {
                    valueStr = driveVGP.AsString();
                    // The firmware version is taken as text without parsing, so it does not affect
                    // the result.
                    FirmwareVersion = valueStr;
                }

                var driveSFE1 = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_SFE1") : null;
                if (driveSFE1 != null)
                {
                    valueStr = driveSFE1.AsString();
                    success &= ushort.TryParse(valueStr, out SFE1Value);
                }

                var driveC1ct = (this.neraPmBrick.driveIdentParam != null) ? this.neraPmBrick.driveIdentParam.GetAttribute("Drive_C1CT") : null;
                if (driveC1ct != null)
                {
                    valueStr = driveC1ct.AsString();
                    success &= ushort.TryParse(valueStr, out C1CTValue);
                }
            }
            catch (Exception)
            {
            }

            return success;
        }

        /// <summary>
        /// Maps a drive family name to PWT and OCCT, e.g. "FSP" gives 15 and 2. A name that matches
        /// no case, null included, leaves both values as the caller passed them.
        /// </summary>
        private void SetFamilyValues(string family, ref ushort pwtValue, ref ushort occtValue)
        {
            switch (family)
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
                case "APMLStandard":
                    pwtValue = 31;
                    occtValue = 1;
                    break;
            }
        }

        /// <summary>
        /// No-op override; the base method does not run.
        /// </summary>
        public override void ResetAnyPersistedAttributes()
        {
        }

        /// <summary>
        /// No-op that does not call the base method.
        /// </summary>
        public override void ResetReadOnlyPropertyOfParameters()
        {
        }

        /// <summary>
        /// Runs only when not already done and when the system device and both ports exist. The
        /// flag is set only if the drive identification, data-set state and device model were all
        /// found, yet the environment attributes are read either way.
        /// </summary>
        private void InitializeMembers()
        {
            if (!this.bMembersInitialized)
            {
                if (!((this.systemDevice == null) || (this.systExtraPMPort == null) || (this.systDevicePMPort == null)))
                {
                    // Retrieve the drive configuration
                    IModel topologyModel = this.systDevicePMPort.GetModel("Topology");
                    if (topologyModel != null)
                    {
                        IConfiguration system_New = topologyModel.GetConfiguration("System_New");
                        IConfiguration system_Current = topologyModel.GetConfiguration("System_Current");
                        if (system_New != null)
                        {
                            IConfiguration drive_New = system_New.GetSubConfiguration("Drive_New");
                            if (drive_New != null)
                            {
                                // The drive identification comes from the new system's drive
                                // configuration; when either level is missing, the brick keeps its
                                // previous value.
                                this.neraPmBrick.driveIdentParam = drive_New.GetParameter("Drive_Identification");
                            }
                        }

                        this.neraPmBrick.dataSetState = this.systExtraPMPort.GetAttribute(DataSetStateAttributePath) as UInt16EnumAttribute;
                        // deviceModel must be set before InstanciateConfigurationGp, which skips
                        // the unit gathering when it is null.
                        deviceModel = _baseHandlerManager.GetParametersManagerBrick().GetModel(DevicePMModelId);

                        if ((this.neraPmBrick.driveIdentParam != null) && (this.neraPmBrick.dataSetState != null) && (deviceModel != null))
                            this.bMembersInitialized = true;
                        IModel environmentModel = this.systExtraPMPort.GetModel(ENVIRONEMENT_MODEL_ID);
                        if (environmentModel != null)
                        {
                            // Motor-running and current-injection attributes go on the brick; both
                            // are read from the DeviceStates configuration, reusing one local
                            // variable.
                            IConfiguration deviceStatusConf = environmentModel.GetConfiguration(DEVICE_STATES_CONFIG);
                            IParameter motorRunStatus = deviceStatusConf.GetParameter(MOTOR_RUNNING);
                            this.neraPmBrick.motorRunStatusAttribute = motorRunStatus.GetAttribute("value");
                            motorRunStatus = deviceStatusConf.GetParameter(CURRENT_INJECTION);
                            this.neraPmBrick.currentInjectionStatusAttribute = motorRunStatus.GetAttribute("value");
                        }
                    }
                }
            }
        }
    }
}
