/*
 * Drives a panel for a drive's FDR settings. It answers UI get, set and action requests, maps them
 * onto parameters of an FDR configuration in the drive's parameter model, and pushes HMI events
 * back when those parameters or device states change. InitializePresenter must run first: it
 * resolves the system device, the parameter models and the attributes that every later call reads,
 * and LoadConfiguration picks the configuration from the option board names. TreatCurrentRequest
 * routes GetInfo requests to GetInfoIdValue, SetInfo requests to UpdateEnumParamValues and the
 * TransferConfiguration action to LaunchFDRAction. That action connects over the working physical
 * protocol, writes one register and polls another until a status bit appears. Value handlers
 * attached while building GetFdrInfo share the _controls dictionary and are detached in
 * ReleasePresenter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CommonDtmShared.Ethernet;
using CommonDtmShared.PleaseWaitDialogBox;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes.Enum;


namespace ZalreRel.FDR
{
    /// <summary>
    /// Holds per-panel state only. Fields set in InitializePresenter are read by every request and
    /// handler, so no request should be treated before initialization has run.
    /// </summary>
    internal class FDRBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        #region members

        /// <summary>
        /// Latest displayed or boolean value per FDR parameter id, for example "SynchroMode". Only
        /// the value-changed handlers fill it, and every value event sends the whole dictionary,
        /// not just the changed entry.
        /// </summary>
        private readonly Dictionary<string, object> _controls;
        /// <summary>
        /// Parameter manager of the drive module. It is the source of the DeviceParameters model,
        /// which holds both the RAM parameter IM00 and the FDR configurations.
        /// </summary>
        private ParametersManagerBrick _devicePm;
        /// <summary>
        /// Configuration chosen by LoadConfiguration, basic or advance. Every Get...FromModel and
        /// Update...ToModel method reads parameters from it, and the Update methods return false
        /// while it is null.
        /// </summary>
        private IConfiguration _fdrStateConfiguration;
        /// <summary>
        /// Element ids like this one are appended to kernel.DomainId to locate the element in the
        /// kernel's elements provider.
        /// </summary>
        private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Environment attribute whose string value YES is one of the conditions, with a
        /// non-timed-out link on the _ModbusTCPId protocol, for enabling the FDR action.
        /// </summary>
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        /// <summary>
        /// Set once from the kernel's DTM mode. In direct mode the model changes pass false as an
        /// extra argument to ChangeFrom and ChangeFromDisplayedString.
        /// </summary>
        private bool _isDirectMode;
        private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Id returned by the protocol manager's Connect. It is held only between Connect and
        /// Disconnect inside LaunchFDRAction and is sent with every physical request in between; it
        /// is null when no connection is open.
        /// </summary>
        private string connectionId;
        /// <summary>
        /// Last value attribute touched by a Get...FromModel call. Each call overwrites it, so it
        /// does not identify one parameter outside that call.
        /// </summary>
        private IAttribute _valueAttrib;
        /// <summary>
        /// One entry per Get...FromModel subscription. A repeated call adds the same attribute
        /// again together with another handler, and ReleasePresenter's matching repeated removal
        /// detaches each of those handlers.
        /// </summary>
        private readonly List<IAttribute> _subscribedValueAttribs = new List<IAttribute>();
        private const string DeviceParametersModel = "DeviceParameters";
        private IAttribute _synchronizedAttribute;
        private IAttribute _optionBoard1NameAttr;
        private IAttribute _optionBoard2NameAttr;
        private const string ValueAttribute = "Value";
        private const string SynchronizedAttributeEnumYes = "YES";
        private IAttribute _dhcpAttributeValue;
        private DeviceBrick systemDevice;
        /// <summary>
        /// Identifier compared with the working physical protocol. Connect, IsOnlineTCP and
        /// SynchronizedAttributeValueChanged treat the link as usable only when the two match.
        /// </summary>
        private const string _ModbusTCPId = "59629a41-285f-11db-a98b-0800200c9a66";
        private const int _ModbusTCPConnectionDataIpAddressIndex = 0;
        private const int _ModbusTCPConnectionDataTcpPortIndex = 1;
        private const int _ModbusTCPConnectionDataSlaveAddressIndex = 2;
        /// <summary>
        /// Unit id passed to Connect. The next two values are the register written to start the
        /// action and the register polled (three words) for its status.
        /// </summary>
        private const int UnitID = 251;
        private const int mbAddress = 503;
        private const int readMbAddress = 490;
        private const string MODBUS_READ_PARAMETERS_SERVICE = "READ_PARAMETER";
        /// <summary>
        /// Timeout in milliseconds sent with every protocol request. The polling below runs for a
        /// budget of about 120000 ms with 1000 ms sleeps between checks, so a device that never
        /// reports completion holds the caller for roughly two minutes.
        /// </summary>
        private const int _TIME_OUT = 30000;
        private const int WaitTimeForFdrAcionCompletion = 120000;
        private const int WaitTimeBetweenFdrActionCompletionChecks = 1000;
        /// <summary>
        /// Environment attribute for the motor running state. It is read as a boolean both by the
        /// change handler and by the IsMotorRunning info request.
        /// </summary>
        protected IAttribute MotorRunningAttribute;
        /// <summary>
        /// ModifiedFS and ModifiedCV property attributes that already have a handler. The Contains
        /// checks in the Get...FromModel methods use these lists to subscribe each property only
        /// once.
        /// </summary>
        private List<IAttribute> modifiedFsAttribList;
        private List<IAttribute> modifiedCvAttribList;
        public const string ExtraDataPath = "SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string MotorRunningParamPath = "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value";
        #endregion

        #region Public Events

        /// <summary>
        /// Raised when IM00 changes. The control is enabled only when the new string equals exactly
        /// "DHCP" (ordinal, case-sensitive), and a null attribute disables it. This is the same
        /// rule IsEnabled applies, so the pushed and the pulled states agree.
        /// </summary>
        private void DhcpAttributeValueValueChanged(object sender, IAttribute attribute)
        {
            bool enabled = false;
            if (attribute != null)
            {
                enabled = (attribute.AsString() == "DHCP");
            }

            //Send the event of FDR button enable change
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "EnableFdrControl", enabled));
        }

        /// <summary>
        /// Pull version used by GetInfoIdValue for EnableFdrControl. It returns false when IM00
        /// could not be resolved during initialization.
        /// </summary>
        private bool IsEnabled()
        {
            //Check the status of FDR button
            bool enabled = false;
            if (_dhcpAttributeValue != null)
            {
                enabled = (_dhcpAttributeValue.AsString() == "DHCP");
            }
            return enabled;
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Finds the system device, the drive's parameter model, the embedded port's IP mode (IM00: the FDR
        /// control is enabled in DHCP), the Environment states (synchronized, motor running) and the option
        /// boards, which choose the FDR configuration (LoadConfiguration); follows the first three.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + SystemDeviceBrickPath);
            _devicePm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);
            // Direct mode is fixed for the presenter's lifetime. Later mode changes in the kernel
            // are not picked up.
            _isDirectMode = kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Direct;
            modifiedFsAttribList = new List<IAttribute>();
            modifiedCvAttribList = new List<IAttribute>();
            // Any missing link in this null-conditional chain (model, RAM configuration, IM00 or
            // its Value attribute) leaves the field null. That keeps the FDR control disabled and
            // skips its subscription below.
            _dhcpAttributeValue = _devicePm?.GetModel(DeviceParametersModel)?.GetConfiguration("RAM")?.GetParameter("IM00")?.GetAttribute(ValueAttribute);
            var environment = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            // Both Environment attributes stay null when the extra-data module is missing.
            // IsOnlineTCP then reports false.
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            MotorRunningAttribute = environment?.GetAttribute(MotorRunningParamPath);
            var topology = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + SystemModuleElementId);
            // Option board names from the system topology. LoadConfiguration reads them to choose
            // between the basic and the advance FDR configuration.
            _optionBoard1NameAttr = topology?.GetAttribute("MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name");
            _optionBoard2NameAttr = topology?.GetAttribute("MDL#Topology|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name");
            // Runs after _devicePm and both option board attributes are assigned, because it reads
            // all three.
            LoadConfiguration();
            // Handlers are attached only to attributes that were found. Each one raises an HMI
            // event carrying a freshly computed flag.
            if (_dhcpAttributeValue != null)
            {
                _dhcpAttributeValue.ValueChanged += DhcpAttributeValueValueChanged;
            }
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (MotorRunningAttribute != null)
            {
                MotorRunningAttribute.ValueChanged += MotorRunningStateChanged;
            }
            // The base class result becomes the result of initialization. The result of
            // LoadConfiguration is not part of it.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Removes the handlers that the Get...FromModel methods attached to the Modified
        /// properties and value attributes.
        /// </summary>
        public override bool ReleasePresenter()
        {
            //Unsubscribe all the attributewith value changed callbacks
            if (modifiedFsAttribList != null)
            {
                foreach (IAttribute modifiedAttrib in modifiedFsAttribList)
                {
                    modifiedAttrib.ValueChanged -= ModifiedOnValueChanged;
                }
            }
            if (modifiedCvAttribList != null)
            {
                foreach (IAttribute modifiedAttrib in modifiedCvAttribList)
                {
                    modifiedAttrib.ValueChanged -= ModifiedCvOnValueChanged;
                }
            }
            // Each entry is stripped of all three value handlers because the list does not record
            // which one was attached. For a standard event, removing a handler that was never
            // added has no effect.
            foreach (IAttribute subscribedAttrib in _subscribedValueAttribs)
            {
                subscribedAttrib.ValueChanged -= CbControlValueChanged;
                subscribedAttrib.ValueChanged -= NumericValueChanged;
                subscribedAttrib.ValueChanged -= EnumValueChanged;
            }
            // Clearing the list keeps a later release from removing the same handlers again.
            _subscribedValueAttribs.Clear();

            return (base.ReleasePresenter());
        }

        /// <summary>
        /// The three type checks run in turn, and a later match would overwrite rsp. Requests of
        /// any other type, and null requests, return null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {

            UiResponseMessage rsp = null;
            if (request != null)
            {
                GetInfoRqst info;
                if ((info = request as GetInfoRqst) != null)
                {
                    // InfoIds relative to the control panel
                    if (info.InfoId != null && info.InfoId != "IsPS3FDT")
                    {
                        rsp = GetInfoIdValue(info.InfoId);
                    }
                    else if ((info.InfoId != null) && (info.InfoId == "IsPS3FDT"))
                    {
                        rsp = base.GetInfoIdValue(info.InfoId);
                    }
                }
            }
            if (request != null)
            {
                SetInfoRqst infoSet;

                // SetInfo management

                if ((infoSet = request as SetInfoRqst) != null) // FDR parameter is set
                {
                    //Set for mentioned FDR parameter into PM
                    rsp = GetSetInfoIdValue(infoSet);
                }
            }

            if (request != null)
            {
                PerformActionRqst act;
                if ((act = request as PerformActionRqst) != null)
                {
                    // Action results come from PerformAction. Arguments are passed through
                    // untouched, to be parsed later in LaunchFDRAction.
                    rsp = PerformAction(act.ActionId, act.Arguments);
                }
            }
            return rsp;
        }

        /// <summary>
        /// Turns a SetInfo request into a model write. A missing or empty id returns null, and an
        /// id outside the six known names still gets a SetInfoRsp, but without Success set here.
        /// </summary>
        private UiResponseMessage GetSetInfoIdValue(SetInfoRqst setInfoRqst)
        {
            if (String.IsNullOrEmpty(setInfoRqst.InfoId))
            {
                return null;
            }
            SetInfoRsp ret = new SetInfoRsp(panelId)
            {
                InfoId = setInfoRqst.InfoId
            };

            // Corresponds to a set of one parameter
            switch (setInfoRqst.InfoId)
            {
                case "EnableFDR":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "EnableFDR");
                    break;
                case "SynchroMode":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "SynchroMode");
                    break;

                case "SynchroDirection":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "SynchroDirection");
                    break;

                case "TransferConfiguration":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "TransferConfiguration");
                    break;

                case "AutomaticSynchroCycle":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "AutomaticSynchroCycle");
                    break;
                case "FaultBreakDown":
                    ret.Success = UpdateEnumParamValues(setInfoRqst.Value, "FaultBreakDown");
                    break;
            }
            return ret;
        }

        private UiResponseMessage PerformAction(string actionId, object arguments)
        {
            // Success starts at false, so any action id other than TransferConfiguration answers
            // with a failure response.
            PerformActionRspExt ret = new PerformActionRspExt(panelId)
            {
                ActionId = actionId,
                Success = false
            };

            if (String.Equals(actionId, "TransferConfiguration"))
            {
                ret.Success = LaunchFDRAction(arguments);
            }

            return ret;
        }

        /// <summary>
        /// True only when Synchronized is YES, the system device exists, its protocol manager
        /// reports no timeout, and the working physical protocol is _ModbusTCPId. This is the same
        /// test the Synchronized change handler pushes as EnableFDRAction.
        /// </summary>
        private bool IsOnlineTCP()
        {
            bool enabled = false;
            if (_synchronizedAttribute != null && _synchronizedAttribute.AsString() == SynchronizedAttributeEnumYes && systemDevice != null
                && !systemDevice.ProtocolsManager.IsInTimeout() && systemDevice.ProtocolsManager.GetWorkingPhysicalProtocol() == _ModbusTCPId)
            {
                enabled = true;
            }
            return enabled;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Recomputes the action-enable flag when Synchronized changes. The protocol state is
        /// sampled only at that moment, so a protocol change alone does not trigger this event.
        /// </summary>
        private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute)
        {
            bool enabled = false;
            if (attribute != null && attribute.AsString() == SynchronizedAttributeEnumYes && systemDevice != null
                && !systemDevice.ProtocolsManager.IsInTimeout() && systemDevice.ProtocolsManager.GetWorkingPhysicalProtocol() == _ModbusTCPId)
            {
                enabled = true;
            }

            //Send the event of FDR button enable change
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "EnableFDRAction", enabled));
        }

        /// <summary>
        /// Reads the stored attribute rather than the handler argument and pushes the boolean under
        /// IsMotorRunning.
        /// </summary>
        private void MotorRunningStateChanged(object sender, IAttribute attribute)
        {
            bool isMotorRunning = MotorRunningAttribute.AsBoolean();
            //Send the event of motor running state change
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "IsMotorRunning", (isMotorRunning)));
        }

        /// <summary>
        /// LaunchFDRAction
        /// </summary>
        /// <param name="arguments"></param>
        /// <returns></returns>
        private bool LaunchFDRAction(object arguments)
        {
            bool isSuccess = false;
            // Created before the try block so that finally can close it, even though it is shown
            // only once the checks below pass.
            PleaseDialogBoxManager dlg = new PleaseDialogBoxManager(systemDevice);
            try
            {
                ushort value;

                // Connect runs first and sets connectionId, so the finally block still disconnects
                // when parsing fails afterwards. For example, "5" parses to 5, while "-1" or
                // "70000" fails TryParse and no request is sent.
                if (Connect() && ushort.TryParse(arguments.ToString(), out value) && !systemDevice.ProtocolsManager.IsInTimeout())
                {
                    if (dlg != null)
                    {
                        dlg.LaunchWaitDialogBox();
                    }
                        
                    // The value travels as a one-element list of strings. For example, the
                    // argument 5 is sent as ["5"] to register mbAddress.
                    List<string> valueList = new List<string>();
                    valueList.Add(value.ToString());
                    object[] returnValues = systemDevice.ProtocolsManager.ExecutePhysicalRequest("WRITE_MULTIPLE_PARAMETERS", new object[] { connectionId, mbAddress, valueList, _TIME_OUT });
                    // The write counts as accepted only when the first returned element echoes the
                    // connection id. Any other reply skips polling and the method returns false.
                    if((returnValues != null) && ((string)returnValues[0] == connectionId))
                    {
                        //check if FDR action has been completed or not
                        isSuccess = CheckFdrActionCompletion();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Disconnect();
                if (dlg != null)
                    dlg.CloseWaitDialogBox();
            }
            return isSuccess;
        }

        /// <summary>
        /// Polls register readMbAddress (count 3) about once per second. It stops when bit 3 of the
        /// first digit is set (true), when bit 1 of the fourth digit is set, when the time budget
        /// runs out, or at once on a protocol timeout or a reply that is not exactly two elements.
        /// Only the first of these cases yields true.
        /// </summary>
        private bool CheckFdrActionCompletion()
        {
            bool isFdrActionComplete = false;
            int delay = WaitTimeForFdrAcionCompletion;
            // Elapsed time is a difference of TickCount values. In C#'s default unchecked
            // arithmetic this stays correct even across the counter's wrap-around.
            int startTime = Environment.TickCount;
            do
            {

                if(systemDevice.ProtocolsManager.IsInTimeout())
                {
                    break;
                }
                object[] returnValues = systemDevice.ProtocolsManager.ExecutePhysicalRequest(MODBUS_READ_PARAMETERS_SERVICE, new object[] { connectionId, readMbAddress, 3, _TIME_OUT });
                // The reply is expected as two elements, and only the second, the data text, is
                // decoded below.
                if(returnValues == null || returnValues.Length != 2)
                {
                    break;
                }
                // Each character of the data text is parsed as one hexadecimal digit (0-F) into
                // messageBytes at that character's position. A non-hex character leaves 0 in its
                // slot but still advances the index.
                string returndata = returnValues[1].ToString();
                // Room for twelve digits. The index counts characters, not bytes, so each slot
                // holds a value from 0 to 15.
                uint[] messageBytes = new uint[12];
                int messageBytesIndex = 0;
                foreach (char ch in returndata)
                {
                    uint byteValue;
                    if (uint.TryParse(ch.ToString(CultureInfo.InvariantCulture), NumberStyles.HexNumber, null, out byteValue))
                    {
                        messageBytes[messageBytesIndex] = byteValue;
                        
                    }
                    messageBytesIndex++;
                }

                // Completion flag is bit 3 of the first digit. For example, text starting "8..."
                // gives 8>>3&1 = 1, so the action is complete; "7..." gives 0, so polling
                // continues.
                if (((messageBytes[0] >> 3) & 0x1) != 0x1)
                {
                    isFdrActionComplete = false;
                }
                else
                {
                    isFdrActionComplete = true;
                }

                if (isFdrActionComplete)
                {
                    break;
                }
                bool isValidFdrAction = false;
                // Bit 1 of the fourth digit. For example, a fourth character '2' gives 2>>1&1 = 1,
                // which makes the method return at once with the completion flag, false at this
                // point.
                if (((messageBytes[3] >> 1) & 0x1) != 0x1)
                {
                    isValidFdrAction = false;
                }
                else
                {
                    isValidFdrAction = true;
                }
                if(isValidFdrAction)
                {
                    return isFdrActionComplete;
                }
                // Remaining budget in milliseconds, computed before the sleep. For example, after
                // 119500 ms it is 500, so one more sleep and check follow; once more than 120000
                // ms have elapsed it turns negative and the loop ends.
                delay = WaitTimeForFdrAcionCompletion - (Environment.TickCount - startTime);
                Thread.Sleep(WaitTimeBetweenFdrActionCompletionChecks);
            } while (delay >= 0);
            return isFdrActionComplete;
        }

        /// <summary>
        /// Connect
        /// </summary>
        /// <returns></returns>
        private bool Connect()
        {
            bool isSuccess = false;
            if (systemDevice != null && systemDevice.ProtocolsManager != null && systemDevice.ProtocolsManager.GetActiveProtocol() != null && !systemDevice.ProtocolsManager.IsInTimeout())
            {
                string ipAddr = null;
                // Defaults that are overwritten from the user connection info. They are used only
                // inside the protocol branch below.
                ushort tcpPort = 502;
                if (systemDevice.ProtocolsManager.GetWorkingPhysicalProtocol() == _ModbusTCPId)
                {
                    // User connection info is read by position: element 0 is taken as the IP
                    // string and element 1 as a boxed ushort port. A different boxed type throws
                    // InvalidCastException, which LaunchFDRAction's catch turns into false.
                    object[] connectionValues = systemDevice.ProtocolsManager.GetUserConnectionInfoAsObjects();
                    ipAddr = (string)connectionValues[0];
                    tcpPort = (ushort)connectionValues[1];
                    object[] returnValues = systemDevice.ProtocolsManager.Connect(true, new object[] { ipAddr, tcpPort, UnitID, _TIME_OUT });

                    if (returnValues != null && returnValues.Length != 0)
                    {
                        connectionId = (string)returnValues[0];
                        isSuccess = true;
                    }
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        private void Disconnect()
        {
            if (systemDevice.ProtocolsManager.GetActiveProtocol() != null && connectionId != null)
            {
                systemDevice.ProtocolsManager.Disconnect(true, new object[] { connectionId, _TIME_OUT });
                connectionId = null;
            }
        }

        /// <summary>
        /// Updates specified ua parameter
        /// </summary>
        /// <param name="enumerableParameterId"></param>
        /// <param name="paramValueToUpdate"></param>
        /// <returns></returns>
        protected bool UpdateEnumeratorParamValueToModel(string enumerableParameterId, string paramValueToUpdate)
        {
            bool updated = false;
            
            if (_fdrStateConfiguration != null)
            {
                IParameter parameter = _fdrStateConfiguration.GetParameter(enumerableParameterId);
                if (parameter != null)
                {
                    // The enumerable check decides between matching displayed text and a plain
                    // conversion. The same string can therefore be read differently depending on
                    // the attribute's kind.
                    if (parameter.GetAttribute(ValueAttribute) is IEnumerableAttribute)
                    {
                        if (_isDirectMode)
                        {
                            updated = ((IAttribute)(parameter.GetAttribute(ValueAttribute))).ChangeFromDisplayedString(this, paramValueToUpdate, false);
                        }
                        else
                        {
                            updated = ((IAttribute)(parameter.GetAttribute(ValueAttribute))).ChangeFromDisplayedString(this, paramValueToUpdate);
                        }
                    }
                    else
                    {
                        var attribute = parameter.GetAttribute(ValueAttribute);
                        if (attribute != null)
                        {
                            if (_isDirectMode)
                            {
                                updated = attribute.ChangeFrom(this, paramValueToUpdate, false);
                            }
                            else
                            {
                                updated = attribute.ChangeFrom(this, paramValueToUpdate);
                            }
                        }
                    }
                }
            }
            return updated;
            
        }

        /// <summary>
        /// Updates specified UA parameter
        /// </summary>
        /// <param name="enumerableParameterId"></param>
        /// <param name="paramValueToUpdate"></param>
        /// <returns></returns>
        protected bool UpdateCbParamValueToModel(string enumerableParameterId, bool paramValueToUpdate)
        {
            bool updated = false;
           
            if (_fdrStateConfiguration != null)
            {
                IParameter parameter = _fdrStateConfiguration.GetParameter(enumerableParameterId);
                if (parameter != null)
                {
                    var attribute = parameter.GetAttribute(ValueAttribute);
                    if (attribute != null)
                    {
                        if (_isDirectMode)
                        {
                            updated = attribute.ChangeFrom(this, paramValueToUpdate, false);
                        }
                        else
                        {
                            updated = attribute.ChangeFrom(this, paramValueToUpdate);
                        }
                    }
                }
            }
            return updated;
            
        }

        /// <summary>
        /// A non-empty string takes the enumerator path; any other value is turned into text and
        /// must parse as a boolean. For example, the bool true becomes "True", parses to true and
        /// goes to UpdateCbParamValueToModel; an empty string fails TryParse and returns false
        /// without touching the model.
        /// </summary>
        private bool UpdateEnumParamValues(object value, string parameterId)
        {
            string enumValue = value as string;
            bool updated;
            if (!string.IsNullOrEmpty(enumValue))
            {
                updated = UpdateEnumeratorParamValueToModel(parameterId, enumValue);
            }
            else
            {
                bool cbparamvalue;
                // The && short-circuits, so the model is written only when the text parsed as a
                // boolean.
                updated = bool.TryParse(value.ToString(), out cbparamvalue) && UpdateCbParamValueToModel(parameterId, cbparamvalue);
            }
            return updated;
        }

        /// <summary>
        /// Method to get UI information.
        /// </summary>
        /// <param name="infoId"></param>
        /// <returns></returns>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            
            if (String.IsNullOrEmpty(infoId))
            {
                return null;
            }
            GetInfoRsp value = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            switch (infoId)
            {
                case "GetFdrInfo": value.Value = GetFdrInfo(); break;  //Get the information about FDR parameters.
                case "EnableFdrControl": value.Value = IsEnabled();break;
                case "EnableFDRAction": value.Value = IsOnlineTCP();break;
                case "IsMotorRunning": value.Value = MotorRunningAttribute.AsBoolean();break;
            }

            return value;

        }
        #endregion

        /// <summary>
        /// Creating the dictionary here means the value handlers never find it null, even before
        /// the first GetFdrInfo call.
        /// </summary>
        public FDRBusinessPresenter()
        {
            _controls = new Dictionary<string, object>();
        }

        /// <summary>
        /// Builds the FDRData for an enumerable parameter: its possible displayed values, current
        /// displayed value, the ModifiedFS property value and the attribute's own Modified flag. It
        /// also subscribes EnumValueChanged and the two Modified handlers. Null is returned when
        /// the parameter or Value attribute is missing, or when the attribute is not enumerable.
        /// </summary>
        private FDRData GetControlValueFromModel(string parameterId)
        {
            FDRData FDRModel = null;
            // Needs the configuration loaded by LoadConfiguration; the lookup is made directly on
            // _fdrStateConfiguration.
            IParameter configurationParameter = _fdrStateConfiguration.GetParameter(parameterId);
            if (configurationParameter != null)
            {
                var attribute = configurationParameter.GetAttribute(ValueAttribute);
                if (attribute != null)
                {
                    IEnumerableAttribute value = attribute as IEnumerableAttribute;
                    // _valueAttrib is overwritten by every Get...FromModel call, so each
                    // subscribed attribute is also recorded for ReleasePresenter to detach.
                    _valueAttrib = value as IAttribute;
                    if (value != null && _valueAttrib != null)
                    {
                        _valueAttrib.ValueChanged += EnumValueChanged;
                        _subscribedValueAttribs.Add(_valueAttrib);

                        // The as cast leaves uiValue null when the possible values come back in a
                        // collection that is not a List<string>.
                        List<string> uiValue = (value.GetPossibleDisplayedValues()) as List<string>;
                        
                        string currentValue = _valueAttrib.AsDisplayedValue();
                        
                        var modifiedFsAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedFS");
                        var modifiedCvAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedCV");
                        // Contains keeps each Modified property subscribed once across repeated
                        // GetFdrInfo calls. The value attribute above, by contrast, gains another
                        // EnumValueChanged handler on every call.
                        if (!modifiedFsAttribList.Contains(modifiedFsAttrib))
                        {
                            modifiedFsAttrib.ValueChanged += ModifiedOnValueChanged;
                            modifiedFsAttribList.Add(modifiedFsAttrib);
                        }
                        if (!modifiedCvAttribList.Contains(modifiedCvAttrib))
                        {
                            modifiedCvAttrib.ValueChanged += ModifiedCvOnValueChanged;
                            modifiedCvAttribList.Add(modifiedCvAttrib);
                        }
                        // modifiedValue comes from the ModifiedFS property, while modifiedValueCv
                        // comes from the attribute's Modified flag rather than from the ModifiedCV
                        // property.
                        bool modifiedValue = modifiedFsAttrib.AsBoolean();

                        bool modifiedValueCv = _valueAttrib.Modified;

                        FDRModel = new FDRData
                        {
                            isDirectMode = _isDirectMode,
                            modifiedValue = modifiedValue,
                            modifiedValueCv = modifiedValueCv,
                            uiControl = (parameterId),
                            uiValue = uiValue,
                            currentValue = currentValue
                        };
                    }
                }
            }

            return FDRModel;
        }

        /// <summary>
        /// Maps a parameter id to the UI control of the same name. An id outside the six leaves
        /// uiControl at its default, while the flag and the mode are still filled in.
        /// </summary>
        private ModifiedValueControlInfo GetModifiedEventNotificationInfo(string paramId, bool modifiedFsAttribValue)
        {
            ModifiedValueControlInfo modifiedValueControlInfo = new ModifiedValueControlInfo();
            switch (paramId)
            {
                case "EnableFDR":
                    modifiedValueControlInfo.uiControl = "EnableFDR";
                    break;
                case "SynchroMode":
                    modifiedValueControlInfo.uiControl = "SynchroMode";
                    break;
                case "SynchroDirection":
                    modifiedValueControlInfo.uiControl = "SynchroDirection";
                    break;
                case "TransferConfiguration":
                    modifiedValueControlInfo.uiControl = "TransferConfiguration";
                    break;
                case "AutomaticSynchroCycle":
                    modifiedValueControlInfo.uiControl = "AutomaticSynchroCycle";
                    break;
                case "FaultBreakDown":
                    modifiedValueControlInfo.uiControl = "FaultBreakDown";
                    break;
            }
            modifiedValueControlInfo.modifiedValue = modifiedFsAttribValue;
            modifiedValueControlInfo.isDirectMode = _isDirectMode;
            return modifiedValueControlInfo;
        }

        /// <summary>
        /// The changed attribute is a ModifiedFS property, and its id source is two parents up,
        /// which is the parameter when the property sits under the parameter's Value attribute. The
        /// new flag is pushed under ModifiedFSValueChange.
        /// </summary>
        private void ModifiedOnValueChanged(object sender, IAttribute attribute)
        {
            string paramId = ((IElement)attribute).Parent.Parent.Id;
            bool modifiedFsAttribValue = attribute.AsBoolean();
            
            ModifiedValueControlInfo modifiedValueControlInfo = GetModifiedEventNotificationInfo(paramId, modifiedFsAttribValue);
            
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "ModifiedFSValueChange", modifiedValueControlInfo));
            
        }

        /// <summary>
        /// Same lookup as the ModifiedFS handler, but for ModifiedCV, pushed under
        /// ModifiedCVValueChange.
        /// </summary>
        private void ModifiedCvOnValueChanged(object sender, IAttribute attribute)
        {
            string paramId = ((IElement)attribute).Parent.Parent.Id;
            bool modifiedCvAttribValue = attribute.AsBoolean();

            ModifiedValueControlInfo modifiedValueControlInfo = GetModifiedEventNotificationInfo(paramId, modifiedCvAttribValue);
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "ModifiedCVValueChange", modifiedValueControlInfo));
            
        }

        /// <summary>
        /// The parent parameter's id picks the _controls key, while the event is named by the
        /// attribute's own id. UpdateParameterValueProperty runs before the value event, so a
        /// resulting ModifiedFS or ModifiedCV change can be notified first.
        /// </summary>
        private void EnumValueChanged(object sender, IAttribute attribute)
        {
            string paramId = ((IElement)attribute).Id;
            string paramValue = attribute.AsDisplayedValue();
            switch (((IElement)attribute).Parent.Id)
            {
                case "EnableFDR":
                    _controls["EnableFDR"] = paramValue;
                    break;
                case "SynchroMode":
                    _controls["SynchroMode"] = paramValue;
                    break;
                case "SynchroDirection":
                    _controls["SynchroDirection"] = paramValue;
                    break;
                case "TransferConfiguration":
                    _controls["TransferConfiguration"] = paramValue;
                    break;
                case "AutomaticSynchroCycle":
                    _controls["AutomaticSynchroCycle"] = paramValue;
                    break;
                case "FaultBreakDown":
                    _controls["FaultBreakDown"] = paramValue;
                    break;
            }
            UpdateParameterValueProperty(((IElement)attribute).Parent as IParameter, paramValue);
            NotifyHMIEventOccured(new HMIEventMessage(panelId, paramId, _controls));
        }

        /// <summary>
        /// Is the value changed from factory value
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            bool differentFromFactory = false;

            if ((attribute != null) && !string.IsNullOrEmpty(value))
            {
                if(attribute.AsDisplayedValue() != value)
                {
                    differentFromFactory = true;
                }
            }

            return (differentFromFactory);
        }
        
        /// <summary>
        /// Updates the Parameter's bool properties for ModifiedFS and ModifiedCV
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="changedValue"></param>
        public void UpdateParameterValueProperty(IParameter parameter, string changedValue)
        {
            IAttribute paramValueModifiedFSProperty = null;
            IAttribute paramValueModifiedCVProperty = null;
            IExtendedAttribute valueAttribute = null;
            bool isValueDifferentFromFactory = false;
            //Update parameter properties
            if (parameter != null)
            {
                valueAttribute = parameter.GetAttribute(ValueAttribute);
                if (valueAttribute != null)
                {
                    paramValueModifiedFSProperty = valueAttribute.GetProperty("ModifiedFS");
                    paramValueModifiedCVProperty = valueAttribute.GetProperty("ModifiedCV");
                }

                var factoryValueAttribute = parameter.GetAttribute("FactoryValue");
                if (factoryValueAttribute != null)
                {
                    isValueDifferentFromFactory = IsDifferentFromFactoryValue(factoryValueAttribute, changedValue);
                }
            }
            
            if (paramValueModifiedCVProperty != null)
            {
                // Non-null here implies valueAttribute was found, because both properties come
                // from it.
                paramValueModifiedCVProperty.ChangeFrom(this, valueAttribute.Modified, true);
            }

            if (paramValueModifiedFSProperty != null)
            {
                paramValueModifiedFSProperty.ChangeFrom(this, isValueDifferentFromFactory, true);
            }

        }

        /// <summary>
        /// Handles boolean parameters, keyed in _controls by the parent parameter id. The factory
        /// comparison uses bool.ToString, "True" or "False", so it matches only a factory value
        /// displayed in exactly that form.
        /// </summary>
        private void CbControlValueChanged(object sender, IAttribute attribute)
        {
            string paramId = ((IElement)attribute).Id;
            bool paramValue = attribute.AsBoolean();
            _controls[((IElement)attribute).Parent.Id] = paramValue;
            
            UpdateParameterValueProperty(((IElement)attribute).Parent as IParameter, paramValue.ToString());
            NotifyHMIEventOccured(new HMIEventMessage(panelId, paramId, _controls));
        }

        /// <summary>
        /// Always stores the value under AutomaticSynchroCycle, the only parameter GetFdrInfo reads
        /// through the numeric path.
        /// </summary>
        private void NumericValueChanged(object sender, IAttribute attribute)
        {
            string paramId = ((IElement)attribute).Id;
            string paramValue = attribute.AsDisplayedValue();
            
            UpdateParameterValueProperty(((IElement)attribute).Parent as IParameter, paramValue);
            _controls["AutomaticSynchroCycle"] = paramValue;
            NotifyHMIEventOccured(new HMIEventMessage(panelId, paramId, _controls));
        }

        /// <summary>
        /// Numeric version of the readers. It sets only the current displayed value and the two
        /// modified flags, leaving uiControl and uiValue unset.
        /// </summary>
        private FDRData GetNumericControlValueFromModel(string parameterId)
        {
            FDRData FDRModel = null;
            IParameter configurationParameter = _fdrStateConfiguration.GetParameter(parameterId);
            if (configurationParameter != null)
            {
                _valueAttrib = configurationParameter.GetAttribute(ValueAttribute);
                if(_valueAttrib != null)
                {
                    _valueAttrib.ValueChanged += NumericValueChanged;
                    _subscribedValueAttribs.Add(_valueAttrib);
                    string currentValue = _valueAttrib.AsDisplayedValue();
                    var modifiedFsAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedFS");
                    var modifiedCvAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedCV");
                    if (!modifiedFsAttribList.Contains(modifiedFsAttrib))
                    {
                        modifiedFsAttrib.ValueChanged += ModifiedOnValueChanged;
                        modifiedFsAttribList.Add(modifiedFsAttrib);
                    }
                    if(!modifiedCvAttribList.Contains(modifiedCvAttrib))
                    {
                        modifiedCvAttrib.ValueChanged += ModifiedCvOnValueChanged;
                        modifiedCvAttribList.Add(modifiedCvAttrib);
                    }
                    bool modifiedValue = modifiedFsAttrib.AsBoolean();
                    
                    bool modifiedValueCv = _valueAttrib.Modified;
                    FDRModel = new FDRData
                    {
                        isDirectMode = _isDirectMode,
                        modifiedValue = modifiedValue,
                        modifiedValueCv = modifiedValueCv,
                        currentValue = (currentValue)
                    };
                }
            }
            return FDRModel;
        }

        /// <summary>
        /// Boolean version of the readers. It fills currentBoolValue instead of currentValue, and
        /// it attaches CbControlValueChanged.
        /// </summary>
        private FDRData GetCbControlValueFromModel(string parameterId)
        {
            FDRData FDRModel = null;
            IParameter configurationParameter = _fdrStateConfiguration.GetParameter(parameterId);
            if (configurationParameter != null)
            {
                _valueAttrib = configurationParameter.GetAttribute(ValueAttribute);
                if(_valueAttrib != null)
                {
                    _valueAttrib.ValueChanged += CbControlValueChanged;
                    _subscribedValueAttribs.Add(_valueAttrib);

                    bool currentValue = _valueAttrib.AsBoolean();

                    var modifiedFsAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedFS");
                    var modifiedCvAttrib = (IAttribute)(configurationParameter.GetAttribute(ValueAttribute)).GetProperty("ModifiedCV");
                    if (!modifiedFsAttribList.Contains(modifiedFsAttrib))
                    {
                        modifiedFsAttrib.ValueChanged += ModifiedOnValueChanged;
                        modifiedFsAttribList.Add(modifiedFsAttrib);
                    }
                    if (!modifiedCvAttribList.Contains(modifiedCvAttrib))
                    {
                        modifiedCvAttrib.ValueChanged += ModifiedCvOnValueChanged;
                        modifiedCvAttribList.Add(modifiedCvAttrib);
                    }

                    bool modifiedValue = modifiedFsAttrib.AsBoolean();
                    
                    bool modifiedValueCv = _valueAttrib.Modified;
                    
                    FDRModel = new FDRData
                    {
                        isDirectMode = _isDirectMode,
                        modifiedValue = modifiedValue,
                        modifiedValueCv = modifiedValueCv,
                        currentBoolValue = currentValue
                    };
                }
            }
            return FDRModel;
        }

        /// <summary>
        /// Get the values of FDR parameters
        /// </summary>
        /// <returns></returns>
        private List<GetInfoRsp> GetFdrInfo()
        {
            return new List<GetInfoRsp>()
            {
                new GetInfoRsp(panelId)
                {
                    InfoId = "EnableFDR",
                    Value = GetControlValueFromModel("EnableFDR")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "SynchroMode",
                    Value = GetCbControlValueFromModel("SynchroMode")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "SynchroDirection",
                    Value = GetControlValueFromModel("SynchroDirection")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "TransferConfiguration",
                    Value = GetControlValueFromModel("TransferConfiguration")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "AutomaticSynchroCycle",
                    Value = GetNumericControlValueFromModel("AutomaticSynchroCycle")
                },
                new GetInfoRsp(panelId)
                {
                    InfoId = "FaultBreakDown",
                    Value = GetCbControlValueFromModel("FaultBreakDown")
                }
            };
        }


        /// <summary>
        /// LoadConfiguration
        /// </summary>
        /// <returns></returns>
        private bool LoadConfiguration()
        {
            if (_devicePm != null)
            {
                string configurationId = "BasicFDRConfiguration";
                
                if ((_optionBoard1NameAttr != null && _optionBoard1NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP")) || (_optionBoard2NameAttr != null && _optionBoard2NameAttr.AsString().StartsWith("EtherNet/IP - ModbusTCP")))
                {
                    configurationId = "AdvanceFDRConfiguration";
                }

                // The model lookup is made directly on _devicePm, which the check above guarantees
                // is non-null. Only the configuration result is tested afterwards.
                _fdrStateConfiguration = _devicePm.GetModel(DeviceParametersModel).GetConfiguration(configurationId);

                if (_fdrStateConfiguration != null)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
