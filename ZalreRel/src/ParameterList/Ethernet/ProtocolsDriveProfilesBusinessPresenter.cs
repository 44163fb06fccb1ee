/*
 * Binds a UI panel to the Ethernet I/O scanning and profile attributes of a drive's parameter
 * model, and reports their state to the panel as events. InitializePresenter resolves the device
 * and environment parameter bricks from the kernel, looks the profile attributes up by
 * pipe-separated paths, caches them in fields and attaches ValueChanged handlers. Most handlers
 * recompute two flags on their value attribute: ModifiedFS, whether the displayed value differs
 * from the parameter's FactoryValue, and ModifiedCV, the attribute's own Modified state. They then
 * push EventInfo messages tagged with panelId. TreatCurrentRequest answers GetInfo queries, writes
 * SetInfo values into the cached attributes and runs confirmed preset actions, while
 * ReleasePresenter detaches handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GUIDeviceLibrary.SketchView;
using System.Diagnostics;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using CommonDtmShared.Ethernet;
using GUIManager.Common;
using CommonDtmShared;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Services;
using ParametersManager.Valorizations;
using DD.SysDev;
using DD.SysDev.Architecture;
using ParametersManager.Descriptors.DataTypes.Enums;
using GUIManager.Architecture;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;

using ParametersManager.Valorizations.Model;
using ArchitectureLayer.Services;

using NeraParametersManager;
using NeraSketchViewCommon;


namespace ZalreRel.ParameterList.Ethernet
{
    /// <summary>
    /// Ethernet protocol profiles business presenter.
    /// </summary>
    partial class ProtocolsDriveProfilesBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Drive module attribute path
        /// </summary>
        private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Extra data attribute path
        /// </summary>
        private const string ExtraDataPath = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Drive Protocol attribute path
        /// </summary>
        private const string DriveProtocolPath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#DriveProtocol" + "|" + "ATB#Value";
        /// <summary>
        /// ModbusTCP I/O SCaner profile attribute path
        /// </summary>
        private const string ModbusTCPIOProfilePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#ModbusTCPIOAdvanceProfile" + "|" + "ATB#Value";
        /// <summary>
        /// Ethernet profile attribute path
        /// </summary>
        private const string EthernetProfilePath = "MDL#DeviceParameters" + "|" + "CFG#RAM" + "|" + "PRM#CIO2" + "|" + "ATB#Value";
        /// <summary>
        /// Input priority attribute path
        /// </summary>
        private const string InputPriorityPath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#InputPriority" + "|" + "ATB#Value";
        /// <summary>
        /// Output priority attribute path
        /// </summary>
        private const string OutputPriorityPath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#OutputPriority" + "|" + "ATB#Value";
        /// <summary>
        /// Holdup time attribute path
        /// </summary>
        private const string HoldupTimePath = "MDL#DeviceParameters" + "|" + "CFG#RAM" + "|" + "PRM#TOUT" + "|" + "ATB#Value";
        /// <summary>
        /// Connection type attribute path
        /// </summary>
        private const string ConnectionTypePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#ConnectionType" + "|" + "ATB#Value";
        /// <summary>
        /// FDT Type and Version
        /// </summary>
        private const string FdtToolIdentificationPath = "MDL#Environment"
                                            + "|" + "CFG#States"
                                            + "|" + "CFG#ApplicativeStates"
                                            + "|" + "PRM#FdtToolIdentification"
                                            + "|" + "ATB#Name";
        /// <summary>
        /// Process Parameter Modified,  which tell you if a parameter have been modified or not
        /// </summary>
        private const string ProcessParameterModifiedAttributePath =
                                       "MDL#Environment" + "|"
                                     + "CFG#States" + "|"
                                     + "CFG#ApplicativeStates" + "|"
                                     + "ATB#ProcessParameterModified";

        /// <summary>
        /// RPI value atribute path
        /// </summary>
        private const string RPITOValueAttributePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#IOScanning_RPI" + "|" + "ATB#Value";

        /// <summary>
        /// RPI value atribute path
        /// </summary>
        private const string RPITOValueAttributePath2 = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#IOScanning_RPI2" + "|" + "ATB#Value";

        /// <summary>
        /// Input size attribute path
        /// </summary>
        private const string InputSizeValueAttributePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#AdvanceIoScanParameter" + "|" + "ATB#InputSize";
        /// <summary>
        /// Output size attribute path
        /// </summary>
        private const string OutputSizeValueAttributePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#AdvanceIoScanParameter" + "|" + "ATB#OutputSize"; 

        /// <summary>
        /// Current comm protocol attribute path
        /// </summary>
        private const string CURRENT_COMM_PROTOCOL = "MDL#Environment"
                                            + "|" + "CFG#States"
                                            + "|" + "CFG#ApplicativeStates"
                                            + "|" + "ATB#CurrentCommProtocol";

        /// <summary>
        /// Fall Back Mode attribute path
        /// </summary>
        private const string FallbackModeParameterValuePath = "MDL#DeviceParameters" + "|" + "CFG#RAM" + "|" + "PRM#CLL" + "|" + "ATB#Value";

        /// <summary>
        /// Name of the flag property that the value handlers set to whether the attribute's current
        /// value differs from its parameter's FactoryValue; RegisterModifyProperty subscribes to it
        /// so flag changes reach the panel as ModifiedPropertyChanged events.
        /// </summary>
        private const string MODIFIED_FS_ATTR = "ModifiedFS";

        /// <summary>
        /// Name of the flag property that the value handlers set to the attribute's own Modified
        /// state; changes to it reach the panel as ModifiedCvPropertyChanged events through the
        /// subscription made in RegisterModifyProperty.
        /// </summary>
        private const string MODIFIED_CV_ATTR = "ModifiedCV";

        /// <summary>
        /// Input mode atribute path
        /// </summary>
        private const string InputModeValueAttributePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#InputMode" + "|" + "ATB#Value";
        /// <summary>
        /// Output mode atribute path
        /// </summary>
        private const string OutputModeValueAttributePath = "MDL#DeviceParameters" + "|" + "CFG#IOScanningConfiguration" + "|" + "PRM#OutputMode" + "|" + "ATB#Value";

        /// <summary>
        /// InfoId that GetInfoIdValue answers itself with kernel.IsControlInterfacePlus instead of
        /// passing it to the base presenter.
        /// </summary>
        private const string CONTROL_PARAMETERS_STATUS = "CONTROL_PARAMETERS_STATUS";

        /// <summary>
        /// Current comm protocol attribute
        /// </summary>
        private IAttribute currentCommProtocolAttribute;


        /// <summary>
        /// Device Parameter Model Manager Repository
        /// </summary>
        private ParametersManagerBrick devicePm;

        /// <summary>
        /// Extra data Parameter Model Manager Repository
        /// </summary>
        private ParametersManagerBrick envPm;

        /// <summary>
        /// Repository containing the model
        /// </summary>
        private NeraParametersManagerBrick neraParametersManagerBrick;

        /// <summary>
        /// Modbus TCP profile attribute
        /// </summary>
        private IExtendedAttribute modbusTcpioProfileAttribute;

        /// <summary>
        /// Ethernet profile attribute
        /// </summary>
        private IExtendedAttribute ethernetProfileAttribute;

        /// <summary>
        /// ProcessParameterModified Attribute
        /// </summary>
        private IAttribute processParameterModifiedAttribute;

        /// <summary>
        /// GUI manager brick
        /// </summary>
        private GUIManagerBrick guiManager;

        /// <summary>
        /// FDT Tool identification attribute
        /// </summary>
        private IAttribute fdtToolIdentificationAttribute;

        /// <summary>
        /// Input size attribute
        /// </summary>
        private IAttribute inputSizeValueAttribute;

        /// <summary>
        /// Output size attribute
        /// </summary>
        private IAttribute outputSizeValueAttribute;

        /// <summary>
        /// Input mode attribute
        /// </summary>
        private IExtendedAttribute inputModeValueAttribute;

        /// <summary>
        /// Output mode attribute
        /// </summary>
        private IExtendedAttribute outputModeValueAttribute;

        /// <summary>
        /// RPI Value attribute
        /// </summary>
        private IExtendedAttribute rpiValueAttribute;
        /// <summary>
        /// RPI Value attribute2
        /// </summary>
        private IExtendedAttribute rpi2ValueAttribute;

        /// <summary>
        /// Parent parameter of the input size attribute, set in ReadAndRegisterProfileAttribute.
        /// GetProfileInfo reads the InputSize, OutputSize, InputType, OutputType, InputTrigger and
        /// OutputTrigger attributes directly from it, and returns an empty list whenever it is
        /// null.
        /// </summary>
        private IParameter ioScannerParameter;

        /// <summary>
        /// Drive protocol value, read into the first slot of GetProfileInfo and written by the
        /// SelectedProtocol request. It is left out of the RegisterModifyProperty loop, so its flag
        /// properties are never forwarded to the panel.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IExtendedAttribute driveProtocolAttribute;

        /// <summary>
        /// Fallback mode attribute
        /// </summary>
        private IExtendedAttribute fallbackModeValueAttribute;

        /// <summary>
        /// Input priority attribute
        /// </summary>
        private IExtendedAttribute inputPriorityValueAttribute;

        /// <summary>
        /// Output priority attribute
        /// </summary>
        private IExtendedAttribute outputPriorityValueAttribute;

        /// <summary>
        /// Connection type attribute
        /// </summary>
        private IExtendedAttribute connectionTypeValueAttribute;

        /// <summary>
        /// Holdup time attribute
        /// </summary>
        private IExtendedAttribute holdupTimeValueAttribute;

        // Cached preset parameters

        private IAttribute attrCHCF;

        /// <summary>
        /// attrCHCF, this field and the ones below hold the Value attributes of seven RAM
        /// parameters. ReadPreSettingParameters reads them once, and only the preset actions in
        /// TreatCurrentRequest write them. They stay null when the device model or its RAM
        /// configuration is missing.
        /// </summary>
        private IAttribute attrCD1;

        private IAttribute attrFR1;

        /// <summary>
        /// attrCCS and attrRFC receive the same two values in opposite order, depending on which
        /// preset action id was requested.
        /// </summary>
        private IAttribute attrCCS;

        private IAttribute attrRFC;

        /// <summary>
        /// attrCD2 and attrFR2 are written only by preset actions other than
        /// PreSetParametersEAEdPACProfile.
        /// </summary>
        private IAttribute attrCD2;

        private IAttribute attrFR2;

        /// <summary>
        /// Current device brick.
        /// </summary>
        private IDeviceBrick deviceBrick;

        /// <summary>
        /// ModifiedFS properties already subscribed to ModifiedPropertyValueChanged.
        /// RegisterModifyProperty checks this list to avoid a second subscription, and
        /// ReleasePresenter walks it to detach them. It is created in InitializePresenter before
        /// any registration takes place.
        /// </summary>
        private List<IAttribute> modifiedAttributes;

        /// <summary>
        /// Same bookkeeping for the ModifiedCV properties and their ModifiedCvPropertyValueChanged
        /// subscriptions.
        /// </summary>
        private List<IAttribute> modifiedCvAttributes;


        /// <summary>
        /// Resolves the bricks and attributes the panel works on and subscribes their handlers. It
        /// returns false when the device module brick is not a NeraParametersManagerBrick, but it
        /// still runs the base initialization. The two flag lists must exist before
        /// ReadAndRegisterProfileAttribute runs, because RegisterModifyProperty adds to them.
        /// </summary>
        public override bool InitializePresenter(string id)
        {

            // Debug.WriteLine is conditional on the DEBUG symbol, so this trace is absent from
            // builds compiled without it.
            System.Diagnostics.Debug.WriteLine("ProtocolsDriveProfilesBusinessPresenter.InitializePresenter");

            bool treatmentOk = true;

            // panelId is stored first because every response and EventInfo built later carries it,
            // and handlers can fire as soon as they are attached below.
            panelId = id;

            // The device brick is later passed as the service owner to WriteSynchronizedParameters
            // when a preset runs in offline mode.
            this.deviceBrick =
                kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.DD.Device");

            // Element ids are the kernel's DomainId followed by a fixed suffix; this brick holds
            // the device parameter model that all profile attributes are read from.
            ParametersManagerBrick pmRepository = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DeviceModuleElementId);

            // The environment brick supplies the ProcessParameterModified, CurrentCommProtocol and
            // FdtToolIdentification attributes. When it is missing, the code that uses those
            // attributes is skipped through null checks.
            envPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + ExtraDataPath);

            if (envPm != null)
            {
                // Set to "true" by the Ethernet profile handler; stays null when envPm is missing.
                processParameterModifiedAttribute = envPm.parameterManagerPort.GetAttribute(ProcessParameterModifiedAttributePath);
            }

            // devicePm and neraParametersManagerBrick are set only when this cast succeeds.
            // Otherwise both stay null: ReadAndRegisterProfileAttribute returns at once,
            // ReadPreSettingParameters does nothing, and every attribute field stays null.
            neraParametersManagerBrick = pmRepository as NeraParametersManagerBrick;

            if (neraParametersManagerBrick != null)
            {
                devicePm = pmRepository;

            }
            else
            {
                treatmentOk = false;
            }


            // Only the first GUIManagerBrick returned is kept; it is used to find the Modbus panel
            // when GetAssembleSize is requested.
            guiManager = this.kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];


            modifiedAttributes = new List<IAttribute>();
            modifiedCvAttributes = new List<IAttribute>();

            // Profile attributes are read and subscribed before the preset attributes are cached.
            // Both steps rely on the bricks resolved above, and neither depends on the other.
            ReadAndRegisterProfileAttribute();
            ReadPreSettingParameters();

            // The non-short-circuit & evaluates base.InitializePresenter even when treatmentOk is
            // already false, so the base presenter is initialized in every case.
            return treatmentOk & base.InitializePresenter(panelId);

        }

        /// <summary>
        /// Answers CONTROL_PARAMETERS_STATUS locally and hands any other non-empty id to the base
        /// presenter. For a null or empty id it returns a GetInfoRsp that carries only the id, with
        /// no Value set.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            GetInfoRsp getInfoResponse = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            if (!string.IsNullOrEmpty(infoId))
            {
                if (infoId == CONTROL_PARAMETERS_STATUS)
                {
                    getInfoResponse.Value = kernel.IsControlInterfacePlus;
                }
                else
                {
                    return base.GetInfoIdValue(infoId);
                }
            }

            return getInfoResponse;
        }


        /// <summary>
        /// Reads the profile, protocol and I/O scanning attributes of the device model, subscribes
        /// their handlers and the modified-flag properties of the value attributes.
        /// </summary>
        private void ReadAndRegisterProfileAttribute()
        {
            // Without the Nera brick there is no port to resolve paths on. Every attribute field
            // then stays null, and the request branches and ReleasePresenter take their null
            // paths.
            if (neraParametersManagerBrick == null)
            {
                return;
            }

            // Each path is made of MDL, CFG, PRM and ATB segments joined by '|' and is resolved by
            // the port. The as IExtendedAttribute cast yields null when the attribute is absent or
            // is not an extended attribute, and the null checks below then skip it.
            var port = neraParametersManagerBrick.parameterManagerPort;
            driveProtocolAttribute = port.GetAttribute(DriveProtocolPath) as IExtendedAttribute;
            modbusTcpioProfileAttribute = port.GetAttribute(ModbusTCPIOProfilePath) as IExtendedAttribute;
            ethernetProfileAttribute = port.GetAttribute(EthernetProfilePath) as IExtendedAttribute;
            inputPriorityValueAttribute = port.GetAttribute(InputPriorityPath) as IExtendedAttribute;
            outputPriorityValueAttribute = port.GetAttribute(OutputPriorityPath) as IExtendedAttribute;
            holdupTimeValueAttribute = port.GetAttribute(HoldupTimePath) as IExtendedAttribute;
            connectionTypeValueAttribute = port.GetAttribute(ConnectionTypePath) as IExtendedAttribute;
            rpiValueAttribute = port.GetAttribute(RPITOValueAttributePath) as IExtendedAttribute;
            rpi2ValueAttribute = port.GetAttribute(RPITOValueAttributePath2) as IExtendedAttribute;
            // The two size attributes are kept as plain IAttribute. Their handlers only forward
            // the value, and the attributes are not registered for modified flags.
            inputSizeValueAttribute = port.GetAttribute(InputSizeValueAttributePath);
            outputSizeValueAttribute = port.GetAttribute(OutputSizeValueAttributePath);
            fallbackModeValueAttribute = port.GetAttribute(FallbackModeParameterValuePath) as IExtendedAttribute;
            inputModeValueAttribute = port.GetAttribute(InputModeValueAttributePath) as IExtendedAttribute;
            outputModeValueAttribute = port.GetAttribute(OutputModeValueAttributePath) as IExtendedAttribute;
            // ioScannerParameter is not looked up by path; it is whatever parameter owns the input
            // size attribute. It is null when that attribute is missing or its parent is not an
            // IParameter.
            ioScannerParameter = inputSizeValueAttribute?.Parent as IParameter;
            // This attribute is read from the environment model, not the device model, so it can
            // be present even when the device brick could not be used.
            currentCommProtocolAttribute = envPm?.parameterManagerPort.GetAttribute(CURRENT_COMM_PROTOCOL);

            // Each non-null attribute gets one ValueChanged handler here. Current values are not
            // pushed at this point; the panel reads them through GetProfileInfo.
            if (driveProtocolAttribute != null) driveProtocolAttribute.ValueChanged += DriveProtocolAttribute_ValueChanged;
            if (modbusTcpioProfileAttribute != null) modbusTcpioProfileAttribute.ValueChanged += ModbusTCPIOProfileAttribute_ValueChanged;
            if (ethernetProfileAttribute != null) ethernetProfileAttribute.ValueChanged += EthernetProfileAttribute_ValueChanged;
            if (inputPriorityValueAttribute != null) inputPriorityValueAttribute.ValueChanged += inputPriorityValueAttribute_ValueChanged;
            if (outputPriorityValueAttribute != null) outputPriorityValueAttribute.ValueChanged += outputPriorityValueAttribute_ValueChanged;
            if (holdupTimeValueAttribute != null) holdupTimeValueAttribute.ValueChanged += holdupTimeValueAttribute_ValueChanged;
            if (connectionTypeValueAttribute != null) connectionTypeValueAttribute.ValueChanged += connectionTypeValueAttribute_ValueChanged;
            if (rpiValueAttribute != null) rpiValueAttribute.ValueChanged += RPIValueAttribute_ValueChanged;
            if (rpi2ValueAttribute != null) rpi2ValueAttribute.ValueChanged += RPI2ValueAttribute_ValueChanged;
            if (inputSizeValueAttribute != null) inputSizeValueAttribute.ValueChanged += InputSizeValueAttribute_ValueChanged;
            if (outputSizeValueAttribute != null) outputSizeValueAttribute.ValueChanged += OutputSizeValueAttribute_ValueChanged;
            if (fallbackModeValueAttribute != null) fallbackModeValueAttribute.ValueChanged += fallbackModeValueAttribute_ValueChanged;
            if (inputModeValueAttribute != null) inputModeValueAttribute.ValueChanged += InputModeValueAttribute_ValueChanged;
            if (outputModeValueAttribute != null) outputModeValueAttribute.ValueChanged += OutputModeValueAttribute_ValueChanged;
            if (currentCommProtocolAttribute != null) currentCommProtocolAttribute.ValueChanged += CurrentComProtocol_ValueChanged;

            // Eleven value attributes have their ModifiedFS and ModifiedCV properties forwarded to
            // the panel. The drive protocol and the two size attributes are not in this array, so
            // they produce no ModifiedPropertyChanged events.
            foreach (IExtendedAttribute valueAttribute in new[] { modbusTcpioProfileAttribute, ethernetProfileAttribute, inputPriorityValueAttribute,
                outputPriorityValueAttribute, holdupTimeValueAttribute, connectionTypeValueAttribute, rpiValueAttribute, rpi2ValueAttribute,
                fallbackModeValueAttribute, inputModeValueAttribute, outputModeValueAttribute })
            {
                // The array is built from fields that may be null, so attributes that were not
                // found are skipped here.
                if (valueAttribute != null)
                {
                    RegisterModifyProperty(valueAttribute);
                }
            }
        }

        /// <summary>
        /// Caches the Value attributes of CHCF, CD1, FR1, CCS, RFC, CD2 and FR2 from the RAM
        /// configuration of the DeviceParameters model, for use by the preset actions. Nothing is
        /// read when devicePm, the model or the configuration is missing, and those fields then
        /// stay null.
        /// </summary>
        private void ReadPreSettingParameters()
        {
            if (devicePm != null)
            {
                IModel devicePmModel = devicePm.GetModel("DeviceParameters");

                if (devicePmModel != null)
                {
                    IConfiguration configuration = devicePmModel.GetConfiguration("RAM");

                    if (configuration != null)
                    {
                        this.attrCHCF = configuration.GetParameter("CHCF").GetAttribute("Value");
                        this.attrCD1 = configuration.GetParameter("CD1").GetAttribute("Value");
                        this.attrFR1 = configuration.GetParameter("FR1").GetAttribute("Value");
                        this.attrCCS = configuration.GetParameter("CCS").GetAttribute("Value");
                        this.attrRFC = configuration.GetParameter("RFC").GetAttribute("Value");
                        this.attrCD2 = configuration.GetParameter("CD2").GetAttribute("Value");
                        this.attrFR2 = configuration.GetParameter("FR2").GetAttribute("Value");
                    }
                }
            }
        }


        /// <summary>
        /// Detaches handlers from the cached value attributes and from every flag property recorded
        /// by RegisterModifyProperty, then releases the base presenter.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (outputSizeValueAttribute != null)
            {
                outputSizeValueAttribute.ValueChanged -= OutputSizeValueAttribute_ValueChanged;
            }
            if (inputSizeValueAttribute != null)
            {
                inputSizeValueAttribute.ValueChanged -= InputSizeValueAttribute_ValueChanged;
            }
            if (outputModeValueAttribute != null)
            {
                outputModeValueAttribute.ValueChanged -= OutputModeValueAttribute_ValueChanged;
            }
            if (inputModeValueAttribute != null)
            {
                inputModeValueAttribute.ValueChanged -= InputModeValueAttribute_ValueChanged;
            }
            if (rpiValueAttribute != null)
            {
                rpiValueAttribute.ValueChanged -= RPIValueAttribute_ValueChanged;
            }
            if (rpi2ValueAttribute != null)
            {
                rpi2ValueAttribute.ValueChanged -= RPI2ValueAttribute_ValueChanged;
            }
            if (driveProtocolAttribute != null)
            {
                driveProtocolAttribute.ValueChanged -= DriveProtocolAttribute_ValueChanged; 
            }
            if (modbusTcpioProfileAttribute != null)
            {
                modbusTcpioProfileAttribute.ValueChanged -= ModbusTCPIOProfileAttribute_ValueChanged;
            }
            if (ethernetProfileAttribute != null)
            {
                ethernetProfileAttribute.ValueChanged -= EthernetProfileAttribute_ValueChanged;
            }
            if (fallbackModeValueAttribute != null)
            {
                fallbackModeValueAttribute.ValueChanged -= fallbackModeValueAttribute_ValueChanged;
            }
            if (holdupTimeValueAttribute != null)
            {
                holdupTimeValueAttribute.ValueChanged -= holdupTimeValueAttribute_ValueChanged;
            }

            // The two lists hold exactly the flag properties subscribed during initialization, so
            // walking them detaches the flag forwarding without looking the properties up again.
            foreach (IAttribute attribute in modifiedAttributes)
            {
                attribute.ValueChanged -= ModifiedPropertyValueChanged;
            }

            foreach (IAttribute attribute in modifiedCvAttributes)
            {
                attribute.ValueChanged -= ModifiedCvPropertyValueChanged;
            }


            return base.ReleasePresenter();
        }


        /// <summary>
        /// Recomputes the connection type's flags without sending an event of its own. Changes to
        /// ModifiedFS and ModifiedCV reach the panel through the forwarding handlers attached by
        /// RegisterModifyProperty.
        /// </summary>
        private void connectionTypeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            IParameter paramConnectionType = connectionTypeValueAttribute.Parent as IParameter;

            bool hasChanged = false;

            if (paramConnectionType != null)
            {
                IAttribute attrFactoryValue = paramConnectionType.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    // The factory value is compared by displayed text. If FactoryValue shows "A"
                    // and the current value shows "B", hasChanged becomes true; with equal text,
                    // or an empty current text, it stays false.
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, connectionTypeValueAttribute.AsDisplayedValue());
                }
            }

            // Both GetProperty results are used without null checks, so the two flag properties
            // must exist on this attribute.
            var attrModifiedFS = connectionTypeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var attrModifiedCV = connectionTypeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            attrModifiedFS.ChangeFrom(this, hasChanged, true);

            // ModifiedCV mirrors the attribute's Modified state and does not depend on the factory
            // comparison.
            attrModifiedCV.ChangeFrom(this, connectionTypeValueAttribute.Modified, true); 

        }

        /// <summary>
        /// Reports a holdup time change. The displayed value is mapped to a number through the
        /// parameters-manager service, both flags are recomputed, and a HoldupTimeChange event
        /// carries the number and the flags. GetProfileInfo repeats the same conversion.
        /// </summary>
        private void holdupTimeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();

            string displayedValue = holdupTimeValueAttribute.AsDisplayedValue();

            // GET_DICT_IND_OF_SPECIFIC_VALUE is asked for the entry that matches the displayed
            // text; only the first element of the result is used.
            object[] result = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices",
                (PMServicesType)ParameterManagerServicesId.ServicesId.GET_DICT_IND_OF_SPECIFIC_VALUE, holdupTimeValueAttribute, displayedValue);

            // When the service returns nothing usable, profileInfo.Value keeps its default and the
            // event is still sent.
            if (result != null && result.Length > 0 && result[0] != null)
            {
                string withoutUnit = Utilities.GetValueWithoutUnit(result[0].ToString());
                // Parsing with the invariant culture reads "1.5" as 1.5 whatever the UI culture.
                // If the text is not a number once the unit is removed, Convert.ToDecimal throws a
                // FormatException, and the handler ends before any flag is set.
                profileInfo.Value = Convert.ToDecimal(withoutUnit, System.Globalization.CultureInfo.InvariantCulture);
            }

            var modified = holdupTimeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var modifiedCv = holdupTimeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            IParameter paramInputPriority = holdupTimeValueAttribute.Parent as IParameter;

            bool hasChanged = false;

            if (paramInputPriority != null)
            {
                IAttribute attrFactoryValue = paramInputPriority.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, holdupTimeValueAttribute.AsDisplayedValue());
                }
            }

            // The flags are set first and then read back with AsBoolean, so the event carries the
            // values the properties hold after the update.
            modified.ChangeFrom(this, hasChanged, true);

            modifiedCv.ChangeFrom(this, holdupTimeValueAttribute.Modified, true);

            profileInfo.Modified = modified.AsBoolean();
            profileInfo.ModifiedCv = modifiedCv.AsBoolean();

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "HoldupTimeChange",
                Value = profileInfo
            };

            // HoldupTimeChange carries a ProtocolProfileInfo whose Value is a decimal, unlike the
            // string Value of the priority, mode and profile events.
            this.NotifyHMIEventOccured(eventInfo);

        }

        /// <summary>
        /// Reports an output priority change as an OutputPriorityChange event that carries the raw
        /// value string and both flags.
        /// </summary>
        private void outputPriorityValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
            {
                Value = attribute.AsString()
            };

            var modified = outputPriorityValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var modifiedCv = outputPriorityValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            IParameter paramOutputPriority = outputPriorityValueAttribute.Parent as IParameter;

            bool hasChanged = false;
            if (paramOutputPriority != null)
            {
                IAttribute attrFactoryValue = paramOutputPriority.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    // Here the raw AsString text is compared with the factory attribute's
                    // displayed text. The holdup, RPI, connection type, fallback and profile
                    // handlers pass AsDisplayedValue instead.
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, outputPriorityValueAttribute.AsString());
                }
            }

            modified.ChangeFrom(this, hasChanged, true);

            modifiedCv.ChangeFrom(this, outputPriorityValueAttribute.Modified, true);

            profileInfo.Modified = modified.AsBoolean();
            profileInfo.ModifiedCv = modifiedCv.AsBoolean();

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "OutputPriorityChange",
                Value = profileInfo

            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Follows the same steps as the output priority handler, applied to the input priority
        /// attribute and sent as InputPriorityChange.
        /// </summary>
        private void inputPriorityValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
            {
                Value = attribute.AsString()
            };

            var modified = inputPriorityValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var modifiedCV = inputPriorityValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            IParameter paramInputPriority = inputPriorityValueAttribute.Parent as IParameter;

            bool hasChanged = false;

            if (paramInputPriority != null)
            {
                IAttribute attrFactoryValue = paramInputPriority.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, inputPriorityValueAttribute.AsString());
                }
            }

            modified.ChangeFrom(this, hasChanged, true);

            modifiedCV.ChangeFrom(this, inputPriorityValueAttribute.Modified, true);

            profileInfo.Modified = modified.AsBoolean();
            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "InputPriorityChange",
                Value = profileInfo

            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Returns the displayed labels of the fallback mode enumeration, or an empty list when the
        /// attribute is missing or its data type is not EnumType&lt;short&gt;. If
        /// GetDisplayedValues returns something that is not an IList&lt;string&gt;, the as cast
        /// makes the result null.
        /// </summary>
        private IList<string> GetFallbackModeList()
        {
            IList<string> fallbackList = new List<string>();

            if (fallbackModeValueAttribute != null)
            {
                EnumType<short> fallcbackMode = fallbackModeValueAttribute.DataType as EnumType<short>;

                if (fallcbackMode != null)
                {
                    fallbackList = fallcbackMode.GetDisplayedValues() as IList<string>;
                }
            }

            return fallbackList;
        }

        /// <summary>
        /// Reports a fallback mode change using the displayed label rather than the stored code.
        /// The panel therefore gets the same kind of text that the SelectedFallbackMode request
        /// later maps back to a code.
        /// </summary>
        private void fallbackModeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            IParameter paramFallback = fallbackModeValueAttribute.Parent as IParameter;

            EnumType<short> fallcbackMode = fallbackModeValueAttribute.DataType as EnumType<short>;

            string value = string.Empty;
            if (fallcbackMode != null)
            {
                // GetDisplayedValue maps the stored value string to its label. Value stays an
                // empty string when the data type is not EnumType<short>.
                value = fallcbackMode.GetDisplayedValue(fallbackModeValueAttribute.AsString());
            }

            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
            {
                Value = value,

            };

            bool hasChanged = false;

            if (paramFallback != null)
            {
                IAttribute attrFactoryValue = paramFallback.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, fallbackModeValueAttribute.AsDisplayedValue());
                }
            }

            var attrModified = fallbackModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var attrModifiedCV = fallbackModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            attrModified.ChangeFrom(this, hasChanged, true);

            attrModifiedCV.ChangeFrom(this, fallbackModeValueAttribute.Modified, true);

            // Unlike the priority and RPI handlers, this handler takes the event flags from the
            // local results instead of reading them back from the properties.
            profileInfo.Modified = hasChanged;

            profileInfo.ModifiedCv = fallbackModeValueAttribute.Modified;

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "FallbackModeChange",
                Value = profileInfo

            };

            this.NotifyHMIEventOccured(eventInfo);

        }

        /// <summary>
        /// Forwards the new output size as a plain string. Size attributes carry no flags here, so
        /// nothing else is updated.
        /// </summary>
        private void OutputSizeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "OutputSizeValueChange",
                Value = attribute.AsString()
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Input size counterpart of the handler above, sent as InputSizeValueChange.
        /// </summary>
        private void InputSizeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "InputSizeValueChange",
                Value = attribute.AsString()
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Recomputes the output mode flags and sends an OutputModeValueChange event. The whole
        /// body sits inside the parent check, so an attribute without an IParameter parent gets
        /// neither flags nor an event; the priority handlers still send an event in that case.
        /// </summary>
        private void OutputModeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            IParameter paramOutputMode = outputModeValueAttribute.Parent as IParameter;

            if (paramOutputMode != null)
            {


                IAttribute attrFactoryValue = paramOutputMode.GetAttribute("FactoryValue");
                var attrModified = outputModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                var attrModifiedCV = outputModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                bool hasChanged = false;

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, outputModeValueAttribute.AsString());
                }

                attrModified.ChangeFrom(this, hasChanged, true);

                attrModifiedCV.ChangeFrom(this, outputModeValueAttribute.Modified, true);

                // This payload also sets Id to the event id, which the other profile events leave
                // unset.
                var profileInfo = new ProtocolProfileInfo()
                {
                    Modified = hasChanged,
                    ModifiedCv = outputModeValueAttribute.Modified,
                    Id = "OutputModeValueChange",
                    Value = attribute.AsString()
                };

                EventInfo eventInfo = new EventInfo(panelId)
                {
                    InfoId = "OutputModeValueChange",
                    Value = profileInfo

                };

                this.NotifyHMIEventOccured(eventInfo);
            }
        }

        /// <summary>
        /// Input mode counterpart of the output mode handler, with the same parent requirement and
        /// an InputModeValueChange event.
        /// </summary>
        private void InputModeValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            IParameter paramInputMode = inputModeValueAttribute.Parent as IParameter;

            if (paramInputMode != null)
            {
                var attrModified = inputModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                var attrModifiedCV = inputModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);


                bool hasChanged = false;

                IAttribute attrFactoryValue = paramInputMode.GetAttribute("FactoryValue");
                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, inputModeValueAttribute.AsString());
                }

                attrModified.ChangeFrom(this, hasChanged, true);

                attrModifiedCV.ChangeFrom(this, inputModeValueAttribute.Modified, true);

                var profileInfo = new ProtocolProfileInfo()
                {
                    Modified = hasChanged,
                    ModifiedCv = inputModeValueAttribute.Modified,
                    Id = "InputModeValueChange",
                    Value = attribute.AsString()
                };

                EventInfo eventInfo = new EventInfo(panelId)
                {
                    InfoId = "InputModeValueChange",
                    Value = profileInfo

                };

                this.NotifyHMIEventOccured(eventInfo);
            }

        }

        /// <summary>
        /// Reports an RPI change. Value is the raw string, ModifiedFS compares the displayed text
        /// with FactoryValue, and both flags are read back from the properties for the
        /// RPIValueChange event.
        /// </summary>
        private void RPIValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
            {
                Value = attribute.AsString()
            };

            var attrModified = rpiValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var attrModifiedCV = rpiValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            IParameter paramRPI = rpiValueAttribute.Parent as IParameter;

            bool hasChanged = false;

            if (paramRPI != null)
            {
                IAttribute attrFactoryValue = paramRPI.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, rpiValueAttribute.AsDisplayedValue());
                }
            }

            attrModified.ChangeFrom(this, hasChanged, true);

            attrModifiedCV.ChangeFrom(this, rpiValueAttribute.Modified, true);

            profileInfo.Modified = attrModified.AsBoolean();

            profileInfo.ModifiedCv = attrModifiedCV.AsBoolean();

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "RPIValueChange",
                Value = profileInfo
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Same steps for the second RPI attribute, sent under its own id, RPI2ValueChange, so the
        /// two stay distinct on the panel side.
        /// </summary>
        private void RPI2ValueAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
            {
                Value = attribute.AsString()
            };

            var attrModified = rpi2ValueAttribute.GetProperty(MODIFIED_FS_ATTR);
            var attrModifiedCV = rpi2ValueAttribute.GetProperty(MODIFIED_CV_ATTR);

            IParameter paramRPI = rpi2ValueAttribute.Parent as IParameter;

            bool hasChanged = false;

            if (paramRPI != null)
            {
                IAttribute attrFactoryValue = paramRPI.GetAttribute("FactoryValue");

                if (attrFactoryValue != null)
                {
                    hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, rpi2ValueAttribute.AsDisplayedValue());
                }
            }

            attrModified.ChangeFrom(this, hasChanged, true);

            attrModifiedCV.ChangeFrom(this, rpi2ValueAttribute.Modified, true);

            profileInfo.Modified = attrModified.AsBoolean();

            profileInfo.ModifiedCv = attrModifiedCV.AsBoolean();

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "RPI2ValueChange",
                Value = profileInfo
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Reports an Ethernet profile change and also sets the environment's
        /// ProcessParameterModified attribute to "true". Nothing happens when the attribute or its
        /// string value is null.
        /// </summary>
        private void EthernetProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null && attribute.AsString() != null)
            {
                // The process-modified flag is set only when the device model and the environment
                // attribute are both available.
                if (devicePm != null && devicePm.GetModel("DeviceParameters") != null && processParameterModifiedAttribute != null)
                {
                    processParameterModifiedAttribute.ChangeFrom(this, "true", true);
                }

                IParameter paramEthernetProfile = ethernetProfileAttribute.Parent as IParameter;

                ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                profileInfo.Value = attribute.AsString();

                var attrModifiedFS = ethernetProfileAttribute.GetProperty(MODIFIED_FS_ATTR);
                var attrModifedCV = ethernetProfileAttribute.GetProperty(MODIFIED_CV_ATTR);

                bool hasChanged = false;

                if (paramEthernetProfile != null)
                {
                    IAttribute attrFactoryValue = paramEthernetProfile.GetAttribute("FactoryValue");

                    if (attrFactoryValue != null)
                    {
                        hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, ethernetProfileAttribute.AsDisplayedValue());
                    }

                }

                attrModifedCV.ChangeFrom(this, ethernetProfileAttribute.Modified, true);

                attrModifiedFS.ChangeFrom(this, hasChanged, true);

                profileInfo.Modified = attrModifiedFS.AsBoolean();

                // ModifiedCv in the event is taken straight from the attribute's Modified state,
                // while Modified is read back from the ModifiedFS property.
                profileInfo.ModifiedCv = ethernetProfileAttribute.Modified;

                EventInfo eventInfo = new EventInfo(panelId)
                {
                    InfoId = "EthernetProfileChange",
                    Value = profileInfo
                };

                this.NotifyHMIEventOccured(eventInfo);
            }
        }


        private void DriveProtocolAttribute_ValueChanged(object sender, IAttribute attribute)
        {        
        }

        /// <summary>
        /// Forwards the environment's current communication protocol as a plain string in a
        /// CurrentComChange event.
        /// </summary>
        private void CurrentComProtocol_ValueChanged(object sender, IAttribute attribute)
        {
            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "CurrentComChange",
                Value = attribute.AsString()
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        private void NotifyToFDTOnParameterChanged()
        {
        }

        /// <summary>
        /// Reports a Modbus TCP I/O profile change with the raw value, the recomputed flags and a
        /// ModbusProfileChange event. A null attribute or a null string value sends nothing.
        /// </summary>
        private void ModbusTCPIOProfileAttribute_ValueChanged(object sender, IAttribute attribute)
        {
            if (attribute != null && attribute.AsString() != null)
            {
                ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                {
                    Value = attribute.AsString()
                };

                var attrModifiedFS = modbusTcpioProfileAttribute.GetProperty(MODIFIED_FS_ATTR);

                var attModifiedCV = modbusTcpioProfileAttribute.GetProperty(MODIFIED_CV_ATTR);

                IParameter paramModbusProfile = modbusTcpioProfileAttribute.Parent as IParameter;

                bool hasChanged = false;

                if (paramModbusProfile != null)
                {
                    IAttribute attrFactoryValue = paramModbusProfile.GetAttribute("FactoryValue");

                    if (attrFactoryValue != null)
                    {
                        hasChanged = this.IsDifferentFromFactoryValue(attrFactoryValue, modbusTcpioProfileAttribute.AsDisplayedValue());
                    }

                }

                attrModifiedFS.ChangeFrom(this, hasChanged, true);

                attModifiedCV.ChangeFrom(this, modbusTcpioProfileAttribute.Modified, true);

                profileInfo.Modified = attrModifiedFS.AsBoolean();

                profileInfo.ModifiedCv = attModifiedCV.AsBoolean();

                EventInfo eventInfo = new EventInfo(panelId)
                {
                    InfoId = "ModbusProfileChange",
                    Value = profileInfo
                };

                this.NotifyHMIEventOccured(eventInfo);

            }

        }

        /// <summary>
        /// Dispatches panel requests by message type, then by InfoId or ActionId. A GetInfo or
        /// SetInfo request whose id matches nothing, or whose branch conditions fail, passes the
        /// remaining type checks and ends in the base presenter.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Check the respective request type. 
            GetInfoRqst getInfoRequest = request as GetInfoRqst;

            if (getInfoRequest != null)
            {
                // IsUnity reads the tool identification attribute again on every request and
                // answers whether its name contains a fixed substring, using culture-sensitive
                // IndexOf. If the attribute cannot be found, no answer is given here and the
                // request goes on to the later checks.
                if ("IsUnity".Equals(getInfoRequest.InfoId))
                {
                    if (envPm != null)
                    {
                        fdtToolIdentificationAttribute = envPm.parameterManagerPort.GetAttribute(FdtToolIdentificationPath);
                    }

                    if (fdtToolIdentificationAttribute != null)
                    {
                        if (fdtToolIdentificationAttribute.AsString().IndexOf("Unity") > -1)
                        {
                            // These responses set no InfoId, unlike the response built by
                            // GetInfoIdValue.
                            return new GetInfoRsp(panelId)
                            {
                                Value = true
                            };
                        }
                        else
                        {
                            return new GetInfoRsp(panelId)
                            {
                                Value = false
                            };
                        }
                    }
                }
                // Builds a positional list of 18 entries: drive protocol, Ethernet profile, Modbus
                // profile, connection type, RPI, input size, output size, input type, output type,
                // input mode, output mode, input priority, output priority, input trigger, output
                // trigger, fallback mode, holdup time and RPI2. Each branch adds exactly one entry
                // whether or not its attribute exists, so positions stay fixed. If
                // ioScannerParameter is null, the list is returned empty.
                if ("GetProfileInfo".Equals(getInfoRequest.InfoId))
                {
                    List<object> profileInformation = new List<object>();

                    if (ioScannerParameter != null)
                    {
                        if (driveProtocolAttribute != null)
                        {
                            profileInformation.Add(driveProtocolAttribute.AsString());
                        }
                        else
                        {
                            // A missing attribute puts an empty string or a default
                            // ProtocolProfileInfo at its position, which keeps the indexes of all
                            // later entries unchanged.
                            profileInformation.Add(string.Empty);
                        }
                        if (ethernetProfileAttribute != null)
                        {
                            ProtocolProfileInfo info = new ProtocolProfileInfo()
                            {
                                Value = ethernetProfileAttribute.AsString()
                            };

                            var modifiedFS = ethernetProfileAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = ethernetProfileAttribute.GetProperty(MODIFIED_CV_ATTR);

                            info.Modified = modifiedFS.AsBoolean();
                            info.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(info);
                        }
                        else
                        {

                            ProtocolProfileInfo info = new ProtocolProfileInfo();

                            profileInformation.Add(info);
                        }

                        if (modbusTcpioProfileAttribute != null)
                        {
                            ProtocolProfileInfo info = new ProtocolProfileInfo();

                            info.Value = modbusTcpioProfileAttribute.AsString();

                            var modifiedFS = modbusTcpioProfileAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = modbusTcpioProfileAttribute.GetProperty(MODIFIED_CV_ATTR);

                            info.Modified = modifiedFS.AsBoolean();

                            info.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(info);
                        }
                        else
                        {
                            ProtocolProfileInfo info = new ProtocolProfileInfo();

                            profileInformation.Add(info);
                        }

                        if (connectionTypeValueAttribute != null)
                        {
                            profileInformation.Add(connectionTypeValueAttribute.AsString());
                        }
                        else
                        {
                            profileInformation.Add(string.Empty);
                        }

                        if (rpiValueAttribute != null)
                        {

                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = rpiValueAttribute.AsString()
                            };

                            var modifedFS = rpiValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = rpiValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            // With no RPI attribute, this slot holds the integer 10 as Value
                            // rather than a string as in the present case.
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = 10
                            };
                            profileInformation.Add(profileInfo);
                        }

                        // These four entries are raw strings read from attributes of the I/O
                        // scanning parameter itself and carry no flags.
                        profileInformation.Add(ioScannerParameter.GetAttribute("InputSize").AsString());
                        profileInformation.Add(ioScannerParameter.GetAttribute("OutputSize").AsString());
                        profileInformation.Add(ioScannerParameter.GetAttribute("InputType").AsString());
                        profileInformation.Add(ioScannerParameter.GetAttribute("OutputType").AsString());

                        if (inputModeValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = inputModeValueAttribute.AsString()
                            };

                            var modifiedFS = inputModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = inputModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifiedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        if (outputModeValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = outputModeValueAttribute.AsString()
                            };

                            var modifedFS = outputModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = outputModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        if (inputPriorityValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = inputPriorityValueAttribute.AsString()
                            };

                            var modifieFS = inputPriorityValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = inputPriorityValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifieFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        if (outputPriorityValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = outputPriorityValueAttribute.AsString()
                            };

                            var modifiedFS = outputPriorityValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = outputPriorityValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifiedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        profileInformation.Add(ioScannerParameter.GetAttribute("InputTrigger").AsString());
                        profileInformation.Add(ioScannerParameter.GetAttribute("OutputTrigger").AsString());

                        if (fallbackModeValueAttribute != null)
                        {

                            // The fallback entry carries the displayed label, the same value the
                            // fallback handler sends.
                            EnumType<short> dataType = fallbackModeValueAttribute.DataType as EnumType<short>;

                            string displayedValue = string.Empty;

                            if (dataType != null)
                            {
                                displayedValue = dataType.GetDisplayedValue(fallbackModeValueAttribute.AsString());
                            }

                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = displayedValue
                            };

                            var modifiedFS = fallbackModeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = fallbackModeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifiedFS.AsBoolean();
                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        if (holdupTimeValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();

                            string displayedValue = holdupTimeValueAttribute.AsDisplayedValue();

                            // Uses the same service lookup and invariant-culture decimal
                            // conversion as the holdup handler, so this slot's Value is a decimal
                            // or left at its default.
                            object[] result = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices",
                                (PMServicesType)ParameterManagerServicesId.ServicesId.GET_DICT_IND_OF_SPECIFIC_VALUE, holdupTimeValueAttribute, displayedValue);

                            if (result != null && result.Length > 0 && result[0] != null)
                            {
                                string withoutUnit = Utilities.GetValueWithoutUnit(result[0].ToString());
                                profileInfo.Value = Convert.ToDecimal(withoutUnit, System.Globalization.CultureInfo.InvariantCulture);
                            }


                            var modifiedFS = holdupTimeValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = holdupTimeValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifiedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo();
                            profileInformation.Add(profileInfo);
                        }

                        if (rpi2ValueAttribute != null)
                        {
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = rpi2ValueAttribute.AsString()
                            };

                            var modifiedFS = rpi2ValueAttribute.GetProperty(MODIFIED_FS_ATTR);
                            var modifiedCV = rpi2ValueAttribute.GetProperty(MODIFIED_CV_ATTR);

                            profileInfo.Modified = modifiedFS.AsBoolean();

                            profileInfo.ModifiedCv = modifiedCV.AsBoolean();

                            profileInformation.Add(profileInfo);
                        }
                        else
                        {
                            // RPI2 gets the same integer default as RPI when its attribute is
                            // missing.
                            ProtocolProfileInfo profileInfo = new ProtocolProfileInfo()
                            {
                                Value = 10
                            };
                            profileInformation.Add(profileInfo);
                        }
                    }

                    return new GetInfoRsp(panelId)
                    {
                        Value = profileInformation
                    };
                }

                // GetAssembleSize asks the presenter of the ModbusTcpIpPanelAdv panel for its
                // profile sizes. If the GUI manager, the panel or a presenter of the expected type
                // is missing, the request falls through to the later checks and finally to the
                // base presenter.
                if ("GetAssembleSize".Equals(getInfoRequest.InfoId) && guiManager != null)
                {
                    PanelData modbusPanel = guiManager.GetPanelData("ModbusTcpIpPanelAdv");

                    if (modbusPanel != null)
                    {
                        NeraModbusTCPIPAdvBusinessPresenter presenter = modbusPanel.Presenter as NeraModbusTCPIPAdvBusinessPresenter;

                        if (presenter != null)
                        {
                            int[] assembleSize = presenter.GetProfileSize();

                            return new GetInfoRsp(panelId)
                            {
                                Value = assembleSize
                            };
                        }

                    }

                }

                // This id is answered here only when the environment attribute exists; otherwise
                // it falls through.
                if ("CurrentCommProtocol".Equals(getInfoRequest.InfoId) && currentCommProtocolAttribute != null)
                {
                    return new GetInfoRsp(panelId)
                    {
                        Value = currentCommProtocolAttribute.AsString()
                    };
                }

                // The id is matched with its spelling as it stands. The response value comes from
                // GetFallbackModeList and can be an empty list.
                if ("GetFallbackLables".Equals(getInfoRequest.InfoId))
                {
                    return new GetInfoRsp(panelId)
                    {
                        Value = GetFallbackModeList()
                    };
                }

                // SEPStatus returns whatever GetSinglEntryPointStatus produces.
                if (getInfoRequest.InfoId.Equals("SEPStatus"))
                {
                    return new GetInfoRsp(panelId)
                    {
                        Value = GetSinglEntryPointStatus()
                    };
                }

            }

            // SetInfo requests write the request's Value into the cached attributes with this
            // presenter as the change source; any ValueChanged handler the write raises reports
            // the result back to the panel.
            SetInfoRqst setInfoRequest = request as SetInfoRqst;

            if (setInfoRequest != null)
            {
                // SelectedModbusProfile answers Success even when the attribute is absent. The
                // Ethernet profile, connection type, RPI and mode setters below do the same.
                if ("SelectedModbusProfile".Equals(setInfoRequest.InfoId))
                {
                    if (modbusTcpioProfileAttribute != null)
                    {
                        // ChangeFromString receives the value's ToString text, while the other
                        // setters pass the raw Value object.
                        modbusTcpioProfileAttribute.ChangeFromString(this, setInfoRequest.Value.ToString(), false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedEthernetProfile".Equals(setInfoRequest.InfoId))
                {
                    if (ethernetProfileAttribute != null)
                    {
                        ethernetProfileAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                // SelectedProtocol, SelectedInputPriority and SelectedOutputPriority match only
                // when their attribute exists; otherwise the request reaches the base presenter.
                // SelectedProtocol is the only write here that uses the two-argument ChangeFrom.
                if ("SelectedProtocol".Equals(setInfoRequest.InfoId) && driveProtocolAttribute != null)
                {
                    driveProtocolAttribute.ChangeFrom(this, setInfoRequest.Value);

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedConnectionType".Equals(setInfoRequest.InfoId))
                {
                    if (connectionTypeValueAttribute != null)
                    {
                        connectionTypeValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedInputPriority".Equals(setInfoRequest.InfoId) && inputPriorityValueAttribute != null)
                {
                    inputPriorityValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedOutputPriority".Equals(setInfoRequest.InfoId) && outputPriorityValueAttribute != null)
                {
                    outputPriorityValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                // The request carries a displayed label, which is turned into a code and then into
                // that code's value string before it is written. Success is returned only on this
                // path; a missing attribute, or a data type other than EnumType<short>, sends the
                // request on to the base presenter.
                if ("SelectedFallbackMode".Equals(setInfoRequest.InfoId))
                {
                    if (fallbackModeValueAttribute != null)
                    {
                        EnumType<short> dataType = fallbackModeValueAttribute.DataType as EnumType<short>;

                        if (dataType != null)
                        {
                            string code = dataType.GetCodeFromDisplayedValue(setInfoRequest.Value.ToString());
                            fallbackModeValueAttribute.ChangeFrom(this, dataType.GetValueByCode(code).AsString(),false);
                            return new SetInfoRsp(panelId)
                            {
                                Success = true
                            };
                        }
                    }

                }

                // The request carries a number. The service turns it into the attribute's
                // displayed text, which is then written as a displayed string. If the service
                // gives no result, an empty display string is written.
                if ("SelectedHoldupTime".Equals(setInfoRequest.InfoId))
                {
                    if (holdupTimeValueAttribute != null)
                    {
                        // Convert.ToDecimal on an object uses the current culture when the value
                        // is a string, whereas the number passed to the service is formatted with
                        // the invariant culture.
                        decimal value = Convert.ToDecimal(setInfoRequest.Value);

                        string displayedString = string.Empty;

                        object[] result = this.kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices",
                        (PMServicesType)ParameterManagerServicesId.ServicesId.GET_ATTRIBUTE_DISPLAY_VALUE_OF_SPECIFIC_VALUE, holdupTimeValueAttribute, value.ToString(System.Globalization.CultureInfo.InvariantCulture));

                        if (result != null && result.Length > 0 && result[0] != null)
                        {
                           displayedString = result[0].ToString();
                        }


                        holdupTimeValueAttribute.ChangeFromDisplayedString(this, displayedString, false);

                        return new SetInfoRsp(panelId)
                        {
                            Success = true
                        };
                    }
                }

                // ChangeRPI and ChangeRPI2 write the value as given and answer Success whether or
                // not the attribute exists.
                if ("ChangeRPI".Equals(setInfoRequest.InfoId))
                {
                    if (rpiValueAttribute != null)
                    {
                        rpiValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("ChangeRPI2".Equals(setInfoRequest.InfoId))
                {
                    if (rpi2ValueAttribute != null)
                    {
                        rpi2ValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedInputMode".Equals(setInfoRequest.InfoId))
                {
                    if (inputModeValueAttribute != null)
                    {
                        inputModeValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }

                if ("SelectedOutputMode".Equals(setInfoRequest.InfoId))
                {
                    if (outputModeValueAttribute != null)
                    {
                        outputModeValueAttribute.ChangeFrom(this, setInfoRequest.Value, false);
                    }

                    return new SetInfoRsp(panelId)
                    {
                        Success = true
                    };
                }


            }

            // Preset actions ask for confirmation in a yes/no dialog whose text is the request's
            // Arguments. Preset values are written only when Yes is chosen, and only then is
            // Result set to true; any other answer returns the response with Result at its
            // default.
            PerformActionRqst performActionRequest = request as PerformActionRqst;
            if (performActionRequest != null)
            {
                PerformActionRspExt presetResponse = new PerformActionRspExt(panelId);

                DD.FM.MsgConf messageConfig = new DD.FM.MsgConf()
                {
                    buttonsList = DD.FM.MsgStyle.YesNoVlButton,
                    iconType = DD.FM.MsgIco.InformationIcon,
                    title = "ATV6xx"
                };

                List<string> list = new List<string>();

                var presentCulture = this.kernel.ServicesManager.GetUICulture();

                if (presentCulture != null)
                {
                    // Properties.Resource.Culture is static, so this sets the culture for every
                    // later resource lookup in the assembly, not only for this dialog.
                    Properties.Resource.Culture = presentCulture;
                }

                // The explicit cast throws InvalidCastException when Arguments is not a string; a
                // null Arguments is added as a null entry.
                list.Add((string)performActionRequest.Arguments);

                // The dialog is shown through the device brick's FunctionManager, so SystemDevice
                // must be a DeviceBrick; the cast throws otherwise.
                if (((DD.SysDev.Architecture.DeviceBrick)this.SystemDevice).FunctionManager.DisplayMessageDialogBox(messageConfig, list) == DD.FM.MsgBt.YesBt)
                {
                    // PreSetParametersEAEdPACProfile writes three of the cached attributes. Every
                    // other action id goes to the else branch, which writes all seven.
                    if (performActionRequest.ActionId.Equals("PreSetParametersEAEdPACProfile"))
                    {
                        attrFR1.ChangeFrom(this, "00169");
                        attrCHCF.ChangeFrom(this, "00001");
                        attrCD1.ChangeFrom(this, "00030");

                        // In offline mode, the changed attributes are also passed to
                        // WriteSynchronizedParameters with deviceBrick as the service owner.
                        // Online, only the ChangeFrom calls above are made.
                        if (this.kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.offline)
                        {
                            List<IAttribute> attributes = new List<IAttribute>() { attrFR1, attrCHCF, attrCD1 };

                            kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)deviceBrick, attributes);
                        }

                    }
                    else
                    {
                        attrCHCF.ChangeFrom(this, "00001");
                        attrCHCF.ChangeFrom(this, "00002");
                        attrCD1.ChangeFrom(this, "00030");
                        attrFR1.ChangeFrom(this, "00169");

                        // Only PreSetParametersDfbProfile gets the first CCS/RFC order; any other
                        // id that reaches this branch gets the swapped pair.
                        if (performActionRequest.ActionId.Equals("PreSetParametersDfbProfile"))
                        {
                            attrCCS.ChangeFrom(this, "00221");
                            attrRFC.ChangeFrom(this, "00220");
                        }
                        else
                        {
                            attrCCS.ChangeFrom(this, "00220");
                            attrRFC.ChangeFrom(this, "00221");
                        }

                        attrCD2.ChangeFrom(this, "00001");
                        attrFR2.ChangeFrom(this, "00001");

                        if (this.kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.offline)
                        {
                            // The offline write lists all seven attributes in the order in which
                            // they were changed above.
                            List<IAttribute> attributes = new List<IAttribute>() { attrCHCF, attrCD1, attrFR1, attrCCS, attrRFC, attrCD2, attrFR2 };
                            kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)deviceBrick, attributes);
                        }
                    }

                    // Result is set after the writes and the optional offline synchronization have
                    // completed.
                    presetResponse.Result = true;

                }

                return presetResponse;

            }

            // Any other request type, and any GetInfo or SetInfo request not answered above, is
            // handled by the base presenter.
            return base.TreatCurrentRequest(request);
        }


        /// <summary>
        /// Builds the single entry point status from the kernel, or returns false when there is no
        /// kernel.
        /// </summary>
        private object GetSinglEntryPointStatus()
        {
            if (kernel != null)
            {
                var sepStatus = new SingleEntryPointInformation(kernel);
                return sepStatus.DisplaySingleEntryPointInformation();
            }

            return false;
        }


        /// <summary>
        /// Forwards a ModifiedFS flag change to the panel as ModifiedPropertyChanged. The event
        /// carries three strings: the id of the flag's grandparent, the new flag value as a string,
        /// and the id of its parent.
        /// </summary>
        private void ModifiedPropertyValueChanged(object sender, IAttribute attribute)
        {
            string elementId = attribute.Parent.Parent.Id;

            string displayedValue = attribute.AsString();

            List<string> values = new List<string>() { elementId, displayedValue, attribute.Parent.Id };

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "ModifiedPropertyChanged",
                Value = values
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// ModifiedCV counterpart of the handler above, sent as ModifiedCvPropertyChanged with the
        /// same three-string layout.
        /// </summary>
        private void ModifiedCvPropertyValueChanged(object sender, IAttribute attribute)
        {
            string elementId = attribute.Parent.Parent.Id;
            string displayedValue = attribute.AsString();

            List<string> values = new List<string>() { elementId, displayedValue, attribute.Parent.Id };

            EventInfo eventInfo = new EventInfo(panelId)
            {
                InfoId = "ModifiedCvPropertyChanged",
                Value = values
            };

            this.NotifyHMIEventOccured(eventInfo);
        }

        /// <summary>
        /// Compares the factory attribute's displayed text with the given text using exact,
        /// case-sensitive string equality. A null attribute, or a null or empty text, counts as
        /// unchanged. Example: factory "50" against "50" gives false, against "60" gives true, and
        /// against "" gives false.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            bool isDifferentFromFactoryValue = false;

            if (attribute != null && !string.IsNullOrEmpty(value))
            {
                isDifferentFromFactoryValue = !(attribute.AsDisplayedValue() == value);
            }

            return isDifferentFromFactoryValue;
        }

        /// <summary>
        /// Subscribes the forwarding handlers to the ModifiedFS and ModifiedCV properties of one
        /// value attribute and records them in the two lists. A property that is missing, or
        /// already in its list, is skipped, so calling this twice for the same attribute adds no
        /// second subscription.
        /// </summary>
        private void RegisterModifyProperty(IExtendedAttribute valueAttribute)
        {
            var modifiedAttribute = valueAttribute.GetProperty(MODIFIED_FS_ATTR);

            if (modifiedAttribute != null && !modifiedAttributes.Contains(modifiedAttribute))
            {
                modifiedAttribute.ValueChanged += ModifiedPropertyValueChanged;
                modifiedAttributes.Add(modifiedAttribute);
            }

            var modifiedCvAttribute = valueAttribute.GetProperty(MODIFIED_CV_ATTR);

            if (modifiedCvAttribute != null && !modifiedCvAttributes.Contains(modifiedCvAttribute))
            {
                modifiedCvAttribute.ValueChanged += ModifiedCvPropertyValueChanged;
                modifiedCvAttributes.Add(modifiedCvAttribute);
            }
        }
    }
}
