/*
 * Routes a parameters manager's value conversions, range checks and apply or cancel handling
 * through a device parameters-manager port. The port is looked up lazily in the kernel and looked
 * up again once it is released. Displayed text gains a unit label when shown and loses it when
 * converted back. OnApplyActionRequest relies on the snapshot and process-parameter flag set in
 * OnBeforeApplyActionRequest. Between the two, it refuses changes while the drive runs, applies
 * Ethernet, Profinet and security parameters, downloads Ethernet configuration files and updates
 * configuration counters, and OnAfterApplyActionRequest then raises a parameter-changed event.
 * Cancel, change notifications and the modified-parameters summary reuse the cached port, model,
 * environment attributes and that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using ArchitectureLayer.Services;
using CommonDtmShared.DeviceConfigurationCountersImpl;
using CommonParametersManager;
using CommonParameterTemplates;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using KernelInterfaces;
using ValteLix.Properties;
using ParametersManager.Architecture;
using ParametersManager.Descriptors;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using Tools.CyberSecurity;
using ArchitectureLayer.SecureCommunication;
using ParametersManager;
using ValteLix.ServiceHelper;
using GUIManager;
using KernelInterfaces.Techno;
using FMP.FileTransfert;
using System.Collections;
using ParametersManager.Valorizations;
using System.Windows.Forms;

namespace ValteLix.Common
{
    /// <summary>
    /// Service for managing dependence between parameters/attributes in manager page.
    /// </summary>
    public class DrarovoParametersManagerServices : ParametersManagerServices
    {
        #region privateconsts
     
        /// <summary>
        /// WaitForEPromReadyStatus service 
        /// </summary>
        private const string WaitForEPromReadyStatusService = "WaitForEPromReadyStatus";

        /// <summary>
        /// Absolute element path of the device brick, without the kernel domain prefix. It is used
        /// to reach the WaitForEPromReadyStatus service during apply and to resolve DtmDeviceBrick.
        /// DeviceBrickPath below is the domain-relative form, which DownloadEthernetFile prefixes
        /// with kernel.DomainId.
        /// </summary>
        private const string DrarovoDeviceBrickPath = "DRAROVO#DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Backing field of DrarovoPMPort. It stays null until the kernel exposes the device
        /// parameter model, and it is replaced once the cached port reports Released.
        /// </summary>
        private IDtmParametersManagerPort _mPs3PmPort;
        /// <summary>
        /// The owner passed to the constructor, cast to a system device brick; null when the owner
        /// is of another type. It supplies the function manager for dialogs, the extra-data and
        /// parameters managers for environment attributes, and the protocols manager for file
        /// downloads.
        /// </summary>
        DD.SysDev.Architecture.DeviceBrick systemDeviceBrick;
        /// <summary>
        /// Created on first use by the ActionRequestHandler property and reused afterwards.
        /// </summary>
        private ActionRequestHandler _actionRequestHandler;


        /// <summary>
        /// Attribute indicating the process parameter modification status
        /// </summary>
        private IAttribute processParameterModAttr;

        /// <summary>
        /// The "ModifiedFS" property path
        /// </summary>
        private const string PropertyModifiedfs = "ModifiedFS";

        /// <summary>
        /// The "ModifiedCV" property path
        /// </summary>
        private const string PropertyModifiedcv = "ModifiedCV";

        /// <summary>
        /// The "ModifiedEx" property path
        /// </summary>
        private const string PropertyModifiedex = "ModifiedEx";

        /// <summary>
        /// The "ProcessParameterModifiedAttributePath" property path
        /// </summary>
        private const string ProcessParameterModifiedAttributePath =
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ProcessParameterModified";

        /// <summary>
        /// Read together with DCINJECTION_RUNNING and AUTOTUNE_RUNNING by IsDriveInRunMode from the
        /// extra-data model. The drive counts as running when any one of the three values is true.
        /// </summary>
        private const string MOTOR_RUNNING =
            "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value";

        private const string DCINJECTION_RUNNING =
            "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#CurrentInjection|ATB#value";

        private const string AUTOTUNE_RUNNING =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#AutotuneStates|PRM#Running|ATB#value";

        /// <summary>
        /// Downgraded Communication Status Attribute Path
        /// </summary>
        private const string DOWNGRADEDCOMPATH =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";

        /// <summary>
        /// Firmware version path
        /// </summary>
        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
        /// <summary>
        /// Option-board name paths read by IsCommunicationBoardUsed. Both attributes must exist and
        /// hold text before any board is reported.
        /// </summary>
        private const string ATT_PATH_OB1_NAME = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name";
        private const string ATT_PATH_OB2_NAME = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|ATB#NERAOB2_Name";
        /// <summary>
        /// Firmware versions after which a successful Ethernet file download leaves the device
        /// configuration counters untouched. OnApplyActionRequest passes needsCounterUpdate as true
        /// only when the read firmware version is absent from this list, including when it could
        /// not be read and stayed empty.
        /// </summary>
        private List<string> firmwareList = new List<string>() { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX" };

        /// <summary>
        /// Variable frequency generator
        /// </summary>
        private const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";

        /// <summary>
        /// Downgraded Mode Attribute Path
        /// </summary>
        private const string DOWNGRADEDMODEPATH =
            "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

        /// <summary>
        /// ESM ConfigOption
        /// </summary>
        private const string _DRIVE_SUPR_CMPT_MODE = "DRIVE_SUP";

        /// <summary>
        /// ESN ConfigOption
        /// </summary>
        private const string _DRIVE_LESS_CMPT_MODE = "DRIVE_LESS";
        /// <summary>
        /// Compared with the inherited dtmMode. In this mode ModifiedPS follows the factory-value
        /// comparison, list-parameter changes go through ManageBlockedMode, and the ModifiedCV
        /// clean-up after apply or cancel is skipped.
        /// </summary>
        private const string DIRECT_MODE = "DIRECT_MODE";

        /// <summary>
        /// The Device DBK path
        /// </summary>
        private const string DeviceBrickPath = "#DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// The device parameter model path relative to the domain
        /// </summary>
        private const string DeviceParameterModelPath = "#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// The device parameter model path
        /// </summary>
        private const string DrarovoDeviceParameterModelPath = "DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// The system device extra data model path
        /// </summary>
        private const string DrarovoExtraDataModelPath = "DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// The device name attribute path
        /// </summary>
        private const string DeviceNameAttributePath = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";

        /// <summary>
        /// The device parameter model id
        /// </summary>
        private const string DeviceParameterModelId = "DeviceParameters";

        /// <summary>
        /// The EFW1 attribute path
        /// </summary>
        private const string EFW1AttributePath =
            "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_EFW1";

        /// <summary>
        /// Overwritten on every IsDriveInRunMode call with the attributes found then; the values
        /// are not reused between calls.
        /// </summary>
        private IAttribute motorRunning;
        private IAttribute dcInjection;
        private IAttribute autotuneRunning;
        /// <summary>
        /// Looked up lazily from the DeviceConfigStateManagement configuration and shared by
        /// ResetDeviceConfigurationCounter and DownloadEthernetFile; once found it is kept for
        /// later calls.
        /// </summary>
        private DeviceConfigStateParameters configStateParameter;
        /// <summary>
        /// Backing field of DeviceParameterModel, filled from the port on first successful access.
        /// </summary>
        private IModel deviceParameterModel;

        #endregion

        #region privatemembers

        /// <summary>
        /// Backing field of DtmDeviceBrick.
        /// </summary>
        private DeviceBrick dtmDeviceBrick;

        /// <summary>
        /// The process parameters have changed
        /// </summary>
        private bool processParametersHaveChanged;

        /// <summary>
        /// Snapshot of the modified attributes taken in OnBeforeApplyActionRequest.
        /// OnApplyActionRequest compares it with the list left after applying to clear ModifiedCV
        /// flags, so the before step must run first or the comparison uses a stale or null list.
        /// </summary>
        private List<IAttribute> listofModifiedAttributesBeforeAction;

        /// <summary>
        /// Payload sent with the OnParameterChanged kernel event by NotifyToFDTOnParameterChanged.
        /// </summary>
        private const string ON_PARAMETER_CHANGED_ROOT = "<OnParameterChanged/>";

        #endregion

        #region object

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceOwner">The service owner.</param>
        public DrarovoParametersManagerServices(IServiceOwner serviceOwner)
            : base(serviceOwner)
        {
            // The as-cast leaves systemDeviceBrick null, instead of throwing, when the owner is
            // another kind of service owner.
            systemDeviceBrick = serviceOwner as DD.SysDev.Architecture.DeviceBrick;

        }
        #endregion


        #region privateproperties

        /// <summary>
        /// Creates the handler from systemDeviceBrick on first access; later accesses return the
        /// same instance.
        /// </summary>
        private ActionRequestHandler ActionRequestHandler
        {
            get
            {
                if (_actionRequestHandler == null)
                {
                    _actionRequestHandler = new ActionRequestHandler(systemDeviceBrick);
                }
                return _actionRequestHandler;
            }
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Gets the Raw value of the attribute depending of the technology.
        /// </summary>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <param name="deviceParameter">Device Parameter which has attribute.</param>
        /// <returns>Raw Value of attribute</returns>
        protected override string GetRawValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            // Returns null when no device port is available; otherwise the port alone decides the
            // raw value.
            string value = null;
            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.GetRawValueOfAttribute(deviceParameter, attributeId);
            }
            return value;
        }

        /// <summary>
        /// Gets the display mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <returns>Display mode value</returns>
        protected override string GetDisplayModeValueOfAttribute(IAttribute relatedAttribute)
        {
            // The base display value is kept only when no port is available. With a port, the port
            // turns it from real to displayed form, and value-type attributes may then receive a
            // unit.
            string value = base.GetDisplayModeValueOfAttribute(relatedAttribute);

            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, value);

                // Only these value-type attribute ids get a unit suffix; labels, limits and other
                // attributes are returned as transformed.
                if (relatedAttribute.Id == "Value"
                    || relatedAttribute.Id == "DisplayedValue"
                    || relatedAttribute.Id == "DisplayedFactoryValue"
                    || relatedAttribute.Id == "DisplayedMinValue"
                    || relatedAttribute.Id == "DisplayedMaxValue"
                    || relatedAttribute.Id == "Conf0Value"
                    || relatedAttribute.Id == "DisplayedConf0Value")
                {
                    // Example: a Value of "50" on a parameter whose UnitLabel is "Hz" becomes "50
                    // Hz". A mixed attribute currently holding non-integer text keeps no unit, and
                    // an empty or null UnitLabel adds nothing.
                    if (CheckIfUnitIsApplicableForTheValue(relatedAttribute))
                    {
                        DeviceParameter deviceParameter = relatedAttribute.Parent as DeviceParameter;
                        if (deviceParameter != null && !string.IsNullOrEmpty(deviceParameter.UnitLabel))
                        {
                            value = String.Concat(value, " ", deviceParameter.UnitLabel);
                        }
                    }

                }
            }

            return value;
        }
        /// <summary>
        /// Decides whether a unit may follow the value. Non-mixed attributes, and null, always
        /// qualify, because the type test fails for them. A mixed attribute qualifies only when its
        /// current string parses as a long. Example: "-12" gives true, while "1.5" or a text label
        /// gives false, because long.TryParse rejects decimal points and letters.
        /// </summary>
        private bool CheckIfUnitIsApplicableForTheValue(IAttribute valueAttribute)
        {
            var returnResult = true;
            if (valueAttribute is AbstractMixedAttribute)
            {
                long convertResult;
                returnResult = long.TryParse(valueAttribute.AsString(), out convertResult);
            }

            return returnResult;
        }
        /// <summary>
        /// Gets the display mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <param name="deviceParameter">Device Parameter which has attribute.</param>
        /// <returns>Display mode value</returns>
        protected override string GetDisplayModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            // Reads the attribute value straight from the parameter, with no port transformation
            // and no unit; null when the parameter is null.
            string value = null;

            if (deviceParameter != null)
            {
                value = deviceParameter.GetAttributeValue(attributeId);
            }
            return value;
        }

        /// <summary>
        /// Gets the edit mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <returns>Edit mode value</returns>
        protected override string GetEditModeValueOfAttribute(IAttribute relatedAttribute)
        {
            // Same real-to-displayed transform as the display path, but no unit is appended to
            // edit-mode text.
            string value = base.GetEditModeValueOfAttribute(relatedAttribute);

            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, value);
            }

            return value;
        }

        /// <summary>
        /// Gets the edit mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <param name="deviceParameter">Device Parameter which has attribute.</param>
        /// <returns>Edit Mode Value</returns>
        protected override string GetEditModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            // Delegates entirely to the port; null when the port is missing.
            string value = null;
            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.GetEditModeValueOfAttribute(deviceParameter, attributeId);
            }
            return value;
        }

        /// <summary>
        /// Gets the edit mode incremented value.
        /// If the device has a tehcno specific way to compute edit mode incremented value then this function must be overrided.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="oldEditModeValue">The edit mode value.</param>
        /// <returns>Edit mode incremented value if available, otherwise null</returns>
        protected override string GetEditModeIncrementedValue(IAttribute relatedAttribute, string oldEditModeValue)
        {
            // The result defaults to the unchanged displayed value. It is returned as is when the
            // port is missing or cannot convert the displayed text to a real value.
            string result = oldEditModeValue;
            if (DrarovoPMPort != null)
            {
                // The base steps real values, so the displayed text is converted to real first and
                // the stepped result is converted back. When the base yields null, the unstepped
                // real value is kept, so the displayed value comes back unchanged.
                string realValue = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, oldEditModeValue);
                if (realValue != null)
                {
                    //To calculate the increased value, the given real value should be in the same 
                    //displayed format of the Value Attribute as the range of the Value attribute 
                    //is in its displayed format.
                    if (relatedAttribute.Id == "Conf0Value")
                    {
                        ICustomParameter customParameter = relatedAttribute.Parent as ICustomParameter;
                        if (customParameter != null)
                        {
                            IExtendedAttribute valueAttribute = customParameter.GetAttribute("Value");
                            if (valueAttribute != null)
                            {
                                // If the parent is not a custom parameter or has no Value
                                // attribute, no step is made and result still holds the old
                                // displayed text when it reaches the transform below.
                                result = base.GetEditModeIncrementedValue(valueAttribute, realValue) ?? realValue;
                            }
                        }

                        result = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, result);
                    }
                    else
                    {
                        result = base.GetEditModeIncrementedValue(relatedAttribute, realValue) ?? realValue;

                        //Transform Real Value To Displayed value with incremented Real Value
                        result = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the edit mode decremented value.
        /// If the device has a tehcno specific way to compute edit mode decremented value then this function must be overrided.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="oldEditModeValue">The edit mode value.</param>
        /// <returns>Edit mode decremented value if available, otherwise null</returns>
        protected override string GetEditModeDecrementedValue(IAttribute relatedAttribute, string oldEditModeValue)
        {
            // Mirrors GetEditModeIncrementedValue with the base decrement: displayed to real, step
            // down, then back to displayed, keeping the unstepped value when the base returns
            // null.
            string result = oldEditModeValue;
            if (DrarovoPMPort != null)
            {
                string realValue = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, oldEditModeValue);
                if (realValue != null)
                {
                    //To calculate the decreased value, the given real value should be in the same 
                    //displayed format of the Value Attribute as the range of the Value attribute 
                    //is in its displayed format.
                    if (relatedAttribute.Id == "Conf0Value")
                    {
                        ICustomParameter customParameter = relatedAttribute.Parent as ICustomParameter;
                        if (customParameter != null)
                        {
                            IExtendedAttribute valueAttribute = customParameter.GetAttribute("Value");
                            if (valueAttribute != null)
                            {
                                result = base.GetEditModeDecrementedValue(valueAttribute, realValue) ?? realValue;
                            }
                        }
                        result = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, result);
                    }
                    else
                    {
                        result = base.GetEditModeDecrementedValue(relatedAttribute, realValue) ?? realValue;

                        //Transform Real Value To Displayed value with decremented Real Value
                        result = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Determines whether [is value in range of attribute] [the specified related attribute].
        /// </summary>
        /// <param name="relatedAttribute">The related attribute.</param>
        /// <param name="editModeValueToCheck">The edit mode value.</param>
        /// <returns>
        ///   <c>true</c> if [is value in range of attribute] [the specified related attribute]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsValueInRangeOfAttribute(IAttribute relatedAttribute, string editModeValueToCheck)
        {
            // Returns false whenever the port is missing or the displayed text cannot be
            // converted, so unconvertible input counts as out of range.
            bool result = false;
            if (DrarovoPMPort != null)
            {
                editModeValueToCheck = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, editModeValueToCheck);
                if (editModeValueToCheck != null)
                {
                    result = base.IsValueInRangeOfAttribute(relatedAttribute, editModeValueToCheck);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the value of attribute depending of the technology.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="relatedAttribute">The related attribute.</param>
        /// <param name="newEditModeValue">The new edit mode value.</param>
        /// <returns>
        /// true or false
        /// </returns>
        protected override bool WriteEditModeValueToAttribute(object sender, IAttribute relatedAttribute, string newEditModeValue)
        {
            // Returns false without writing when the port is missing or conversion to a real value
            // fails.
            bool returnValue = false;
            if (DrarovoPMPort != null)
            {
                newEditModeValue = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, newEditModeValue);
                if (newEditModeValue != null)
                {
                    // Conf0Value is checked against the range of the sibling Value attribute, not
                    // its own. A parent that is not a custom parameter leaves returnValue false,
                    // so nothing is written.
                    if (relatedAttribute.Id == "Conf0Value")
                    {
                        ICustomParameter customParameter = relatedAttribute.Parent as ICustomParameter;
                        if (customParameter != null)
                        {
                            IExtendedAttribute valueAttribute = customParameter.GetAttribute("Value");
                            returnValue = base.IsValueInRangeOfAttribute(valueAttribute, newEditModeValue);
                        }
                        // After the base write, DisplayedConf0Value is rebuilt. Enumerable
                        // attributes use their displayed label, with a unit only for mixed
                        // attributes holding an integer. Other attributes use the port-transformed
                        // text plus a non-empty unit when applicable. Example: Conf0Value "30"
                        // with UnitLabel "s" shows "30 s". Otherwise DisplayedConf0Value keeps its
                        // previous text. returnValue now carries the base write result.
                        if (returnValue)
                        {
                            returnValue = base.WriteEditModeValueToAttribute(sender, relatedAttribute, newEditModeValue);
                            string displayedValue = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, newEditModeValue);
                            var isApplicable = CheckIfUnitIsApplicableForTheValue(relatedAttribute);
                            DeviceParameter deviceParameter = relatedAttribute.Parent as DeviceParameter;
                            if (relatedAttribute is IEnumerableAttribute && deviceParameter != null)
                            {
                                var valueString = relatedAttribute.AsDisplayedValue();
                                if (relatedAttribute is AbstractMixedAttribute)
                                {
                                    if (isApplicable)
                                    {
                                        valueString = String.Concat(valueString, " ", deviceParameter.UnitLabel);
                                    }
                                }
                                deviceParameter.DisplayedConf0Value = valueString;
                            }
                            else if (deviceParameter != null && (isApplicable && !string.IsNullOrEmpty(deviceParameter.UnitLabel)))
                            {
                                deviceParameter.DisplayedConf0Value = String.Concat(displayedValue, " ", deviceParameter.UnitLabel);
                            }
                        }
                    }
                    else
                    {
                        // Other attributes are written by the base with the converted real value;
                        // this method adds no range check of its own for them.
                        returnValue = base.WriteEditModeValueToAttribute(sender, relatedAttribute, newEditModeValue);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the display mode value from raw value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="rawValue">The raw value.</param>
        /// <returns>Display Mode Value</returns>
        protected override string GetDisplayModeValueFromRawValue(IAttribute relatedAttribute, string rawValue)
        {
            // The base result survives only when no port is available; with a port the value is
            // rebuilt from rawValue below.
            string value = base.GetDisplayModeValueFromRawValue(relatedAttribute, rawValue);
            IAttribute attribute = null;
            // Enumerable attributes turn a raw code into its label through a temporary attribute
            // of the same data type. It is seeded with the current value and given the type's
            // range, so the real attribute is not changed.
            if (relatedAttribute is IEnumerableAttribute)
            {
                DataType dataType = relatedAttribute.DataType as DataType;
                if (dataType != null)
                {
                    attribute = (IAttribute)dataType.InstantiateAttribute("temp", false, relatedAttribute.AsString());
                    attribute.UpdateRange(dataType.GetRange());

                    double parseResult;
                    // Numeric raw text is applied as a code with ChangeFrom; any other text is
                    // applied as a displayed label.
                    bool isnumber = Double.TryParse(rawValue, out parseResult);
                 
                    try
                    {
                        if (isnumber && relatedAttribute is AbstractMixedAttribute)
                        {
                            attribute.ChangeFrom(this, rawValue);
                        }
                        else if(isnumber)
                        {
                            attribute.ChangeFrom(this, rawValue);

                        }
                        else
                        {
                            attribute.ChangeFromDisplayedString(this, rawValue);

                        }
                    }
                    catch (Exception)
                    {
                        // Exception will be thrown if the ID defined in enumertionList < 0 or empty or >255
                    }
                    // If the change threw, the temporary attribute still holds the seeded current
                    // value, so that value's displayed label replaces rawValue instead of the
                    // requested one.
                    rawValue = attribute.AsDisplayedValue();
                }
            
            }

            // For non-enumerable attributes, attribute is still null here and the unit check
            // treats null as applicable, so such values get the unit whenever the parameter
            // defines a non-empty one.
            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, rawValue);

                if (CheckIfUnitIsApplicableForTheValue(attribute))
                {
                    DeviceParameter deviceParameter = relatedAttribute.Parent as DeviceParameter;
                    if (deviceParameter != null && !string.IsNullOrEmpty(deviceParameter.UnitLabel))
                    {
                        value = String.Concat(value, " ", deviceParameter.UnitLabel);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Gets the edit mode value from raw value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="rawValue">The raw value.</param>
        /// <returns>Display Mode Value</returns>
        protected override string GetEditModeValueFromRawValue(IAttribute relatedAttribute, string rawValue)
        {
            // With a port, the port result replaces the base result; no unit is added.
            string value = base.GetEditModeValueFromRawValue(relatedAttribute, rawValue);

            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.TransformRealValueToDisplayedValue(relatedAttribute, rawValue);
            }
            return value;
        }

        /// <summary>
        /// Gets the raw value from display mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="displayModeValue">The display mode value.</param>
        /// <returns>Raw Value</returns>
        protected override string GetRawValueFromDisplayModeValue(IAttribute relatedAttribute, string displayModeValue)
        {
            // Returns null when the port is missing or the parent is not a DeviceParameter.
            string editModeValue = displayModeValue;
            string result = null;

            if (DrarovoPMPort != null)
            {
                DeviceParameter deviceParameter = relatedAttribute.Parent as DeviceParameter;

                if (deviceParameter != null)
                {
                    if (!string.IsNullOrEmpty(deviceParameter.UnitLabel))
                    {
                        // Removes every occurrence of the unit label but does not trim, so "50 Hz"
                        // reaches the port as "50 " with its trailing space. The overload taking a
                        // custom parameter trims.
                        editModeValue = displayModeValue.Replace(deviceParameter.UnitLabel, string.Empty);
                    }
                    result = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, editModeValue);
                }
            }

            return result;
        }
        /// <summary>
        /// Custom-parameter form: strips the unit, trims surrounding spaces so "50 Hz" becomes
        /// "50", then asks the port for the real value. Returns null when the parameter is not a
        /// DeviceParameter or the port is missing.
        /// </summary>
        protected override string GetRawValueFromDisplayModeValue(ParametersManager.Valorizations.Parameters.ICustomParameter customParameter, string attributeId, string displayModeValue)
        {
            string result = null;
            DeviceParameter deviceParameter = customParameter as DeviceParameter;

            if (deviceParameter != null)
            {
                //Remove the leftover unit before proceeding.
                if (!string.IsNullOrEmpty(deviceParameter.UnitLabel))
                {
                    displayModeValue = displayModeValue.Replace(deviceParameter.UnitLabel, string.Empty);
                }
                displayModeValue = displayModeValue.Trim();
                if (DrarovoPMPort != null)
                {
                    result = DrarovoPMPort.TransformDisplayedValueToRealValue(deviceParameter, attributeId, displayModeValue);
                }
            }

            return result;
        }
        /// <summary>
        /// Passes the edit text to the port unchanged, without stripping a unit; null when the port
        /// is missing.
        /// </summary>
        protected override string GetRawValueFromEditModeValue(ICustomParameter deviceParameter, string attributeId, string editModeValue)
        {
            string result = null;

            if (DrarovoPMPort != null)
            {
                result = DrarovoPMPort.TransformDisplayedValueToRealValue(deviceParameter, attributeId, editModeValue);
            }

            return result;
        }

        /// <summary>
        /// Gets the raw value from edit mode value of the attribute depending of the technology.
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <param name="editModeValue">Edit mode value.</param>
        /// <returns>Raw Value</returns>
        protected override string GetRawValueFromEditModeValue(IAttribute relatedAttribute, string editModeValue)
        {
            // With a port, the port conversion overrides the base result.
            string value = base.GetRawValueFromEditModeValue(relatedAttribute, editModeValue);

            if (DrarovoPMPort != null)
            {
                value = DrarovoPMPort.TransformDisplayedValueToRealValue(relatedAttribute, editModeValue);
            }
            return value;
        }
        /// <summary>
        /// Gets the percentage mode value of the attribute. 
        /// </summary>
        /// <param name="relatedAttribute">The attribute.</param>
        /// <returns>Percentage mode value of range attribute</returns>
        protected override string GetPercentageModeValueOfAttribute(IAttribute relatedAttribute)
        {
            // Asks the port for the parent parameter's percentage value. Returns null when the
            // attribute or the port is missing. The parent is passed as null when it is not a
            // custom parameter.
            string percentageValue = null;
            if (relatedAttribute != null)
            {
                percentageValue = DrarovoPMPort?.GetPercentageModeValueOfAttribute(relatedAttribute.Parent as ICustomParameter, relatedAttribute.Id);
            }
            return percentageValue;
        }

        /// <summary>
        /// Gets the percentage mode value of the attribute of a device parameter. 
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="attributeId">The attribute identifier.</param>
        /// <returns>Percentage mode value of range attribute</returns>
        protected override string GetPercentageModeValueOfAttribute(ICustomParameter parameter, string attributeId)
        {
            // Null when the port is missing.
            string percentageValue = null;
            if (DrarovoPMPort != null)
            {
                percentageValue = DrarovoPMPort.GetPercentageModeValueOfAttribute(parameter, attributeId);
            }
            return percentageValue;
        }
        /// <summary>
        /// Runs before the apply. It resets the process-parameter flag and snapshots the modified
        /// attributes. The ProcessParameterModified environment attribute becomes true when any
        /// modified parameter counts as a process parameter, and false otherwise.
        /// </summary>
        protected override bool OnBeforeApplyActionRequest()
        {
            processParametersHaveChanged = false;
            listofModifiedAttributesBeforeAction = GetListOfModifiedParameters();
            foreach (IAttribute attribute in listofModifiedAttributesBeforeAction)
            {
                if (attribute.Parent != null && attribute.Parent.Id != null)
                {
                    string modifiedparam = attribute.Parent.Id;
                    // The id pattern depends on the option board. With a communication board, any
                    // id containing P1 followed by two digits matches, such as "P105"; without
                    // one, P0 followed by two digits, such as "P012". IsMatch is unanchored, so
                    // the pattern may appear anywhere in the id.
                    Regex rg;
                    if (IsCommunicationBoardUsed())
                    {
                        rg = new Regex(@"[P][1][0-9][0-9]");
                    }
                    else
                    {
                        rg = new Regex(@"[P][0][0-9][0-9]");
                    }
                    // Besides the pattern, the named I/O scanning parameters and any parameter
                    // whose own parent is IOScanningConfiguration count as process parameters.
                    if ((rg.IsMatch(modifiedparam))
                        || (modifiedparam.Equals("IOSA"))
                        || modifiedparam.Equals("CIO2")
                        || (modifiedparam.Equals("IoScanParameter"))
                        || (modifiedparam.Equals("AdvanceIoScanParameter"))
                        || (attribute.Parent.Parent.Id.Equals("IOScanningConfiguration"))
                        )
                    {
                        // The first match ends the scan. If the environment attribute is missing,
                        // the loop goes on but the flag stays false.
                        if (ProcessParameterModAttr != null)
                        {
                            ProcessParameterModAttr?.ChangeFrom(this, "true");
                            processParametersHaveChanged = true;
                            break;
                        }
                    }

                }
            }


            // Without a process-parameter match, the environment attribute is set to false, so a
            // true left by an earlier apply does not linger.
            if (!processParametersHaveChanged)
            {
                ProcessParameterModAttr?.ChangeFrom(this, "false");
            }

            bool returnValue;
            // With nothing modified, the base pre-apply step is skipped and the apply is allowed
            // to proceed.
            if (listofModifiedAttributesBeforeAction.Count > 0)
            {
                returnValue = base.OnBeforeApplyActionRequest();
            }
            else
            {
                returnValue = true;
            }
            return returnValue;

        }

        /// <summary>
        /// Refuses the apply only while the drive is running and the pending changes include a
        /// parameter path from the Ethernet basic or advanced list, or a parameter the port calls
        /// mutable; it then shows a warning and returns false. It returns true when the drive is
        /// stopped, nothing relevant changed, or no function manager exists to show the warning.
        /// </summary>
        private bool IsApplyActionAllowed()
        {
            bool result = true;
            if (IsDriveInRunMode())
            {
                bool checkIsRequired = false;
                List<IAttribute> listofParametersToBeDownloaded = GetListOfModifiedParameters();
                foreach (IAttribute edi in listofParametersToBeDownloaded)
                {
                    if (DrarovoPMPort?.GetEthernetBasicList != null && DrarovoPMPort.GetEthernetBasicList.Contains(edi.Parent.Path))
                    {
                        checkIsRequired = true;
                        break;
                    }
                    if (DrarovoPMPort?.GetEthernetAdvanceList != null && DrarovoPMPort.GetEthernetAdvanceList.Contains(edi.Parent.Path))
                    {
                        checkIsRequired = true;
                        break;
                    }
                    if (DrarovoPMPort?.IsMutableParameter(edi) == true)
                    {
                        checkIsRequired = true;
                        break;
                    }
                }
                if (systemDeviceBrick != null && systemDeviceBrick.functionManager != null && checkIsRequired)
                {
                    // The resource culture is switched to the kernel's UI culture before the
                    // strings are read, so the dialog text uses the running language.
                    var runningCulture = ((ArchitectureLayer.Services.Service)this).kernel?.ServicesManager.GetUICulture();
                    if (runningCulture != null)
                    {
                        Properties.Resources.Culture = runningCulture;
                    }
                    var msgconf = new MsgConf(MsgIco.Warning, MsgStyle.OkOnly, MsgBt.RightAlign, Properties.Resources.LBL_APPLY_ACTION);
                    var actionMessages = new List<string> { Properties.Resources.Message_ModificationNotAllowed };
                    systemDeviceBrick.functionManager.DisplayMessageDialogBox(msgconf, actionMessages);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// For Downloading changes made in all the downloadable parameters.
        ///   This function manage the communication between DTM and Master & Drarovo Device Brick to apply several writing operation (Apply action )
        /// </summary>
        protected override bool OnApplyActionRequest()
        {
            // Returns false and changes nothing when IsApplyActionAllowed refuses the apply.
            bool returnValue = false;
            if (IsApplyActionAllowed())
            {
                // normalCard and applicationCard start true and turn false once a parameter from
                // the Ethernet basic or advanced list is applied. Later, false means that board's
                // configuration file is downloaded when online, or the configuration counter is
                // reset when offline.
                bool normalCard = true;
                bool applicationCard = true;
                List<IAttribute> listofModifiedParameters = GetListOfModifiedParameters();

                List<ICustomParameter> customParameters = GetListOfModifiedCustomParameters();

                bool isUpdateRequired = false;
                // Each modified attribute is tested against every list on its own, so one
                // attribute can be applied by more than one branch. Each applied attribute copies
                // its Modified flag into its ModifiedCV property.
                foreach (IAttribute attribute in listofModifiedParameters)
                {
                    // The device name is rebuilt from the PAN parameters only once per apply, for
                    // the first parameter id containing PAN, however many changed. A SystemName
                    // change passes its own string to the handler instead.
                    if (attribute != null && !isUpdateRequired && attribute.Parent.Id.Contains("PAN"))
                    {
                        UpdateDeviceNameToEnvModel();
                        isUpdateRequired = true;
                    }
                    if (attribute != null && attribute.Parent.Id.Contains("SystemName"))
                    {
                        string deviceName = attribute.AsString();
                        ActionRequestHandler.UpdateDeviceNameToEnvModel(deviceName);
                    }


                    if (attribute != null && DrarovoPMPort.GetEthernetBasicList != null && DrarovoPMPort.GetEthernetBasicList.Contains(attribute.Parent.Path))
                    {
                        normalCard = false;
                        attribute.ApplyChanges();
                        if (attribute is IExtendedAttribute)
                        {
                            IAttribute valueModifiedProperty;
                            if ((valueModifiedProperty = ((IExtendedAttribute)attribute).GetProperty(PropertyModifiedcv)) != null)
                            {
                                valueModifiedProperty.ChangeFrom(this, attribute.Modified);
                            }
                        }
                    }
                    // Advanced-list parameters are applied here only when a communication board is
                    // detected; without one they are left to the base apply.
                    if (IsCommunicationBoardUsed() && attribute != null && DrarovoPMPort.GetEthernetAdvanceList != null && DrarovoPMPort.GetEthernetAdvanceList.Contains(attribute.Parent.Path))
                    {
                        applicationCard = false;
                        attribute.ApplyChanges();
                        if (attribute is IExtendedAttribute)
                        {
                            IAttribute valueModifiedProperty;
                            if ((valueModifiedProperty = ((IExtendedAttribute)attribute).GetProperty(PropertyModifiedcv)) != null)
                            {
                                valueModifiedProperty.ChangeFrom(this, attribute.Modified);
                            }
                        }
                    }
                    // Profinet and Ethernet device parameters are matched by parameter id, while
                    // the two Ethernet board lists above match by parameter path.
                    if (attribute != null && DrarovoPMPort?.GetProfinetParametersList != null && DrarovoPMPort.GetProfinetParametersList.Contains(attribute.Parent.Id))
                    {
                        attribute.ApplyChanges();
                        if (attribute is IExtendedAttribute)
                        {
                            IAttribute valueModifiedProperty;
                            if ((valueModifiedProperty = ((IExtendedAttribute)attribute).GetProperty(PropertyModifiedcv)) != null)
                            {
                                valueModifiedProperty.ChangeFrom(this, attribute.Modified);
                            }
                        }
                    }
                    // For these parameters ModifiedPS is also set. In direct mode it is true when
                    // the new displayed value differs from the FactoryValue attribute's displayed
                    // value; in other modes it is cleared.
                    if (DrarovoPMPort.GetEthernetDeviceParametersBasicList != null && DrarovoPMPort.GetEthernetDeviceParametersBasicList.Contains(attribute?.Parent.Id))
                    {
                        attribute?.ApplyChanges();
                        if (attribute is IExtendedAttribute)
                        {
                            IAttribute valueModifiedProperty;
                            if ((valueModifiedProperty = ((IExtendedAttribute)attribute).GetProperty(PropertyModifiedcv)) != null)
                            {
                                valueModifiedProperty.ChangeFrom(this, attribute.Modified);
                            }
                        }
                        var parameter = attribute?.Parent as IParameter;
                        if (parameter != null)
                        {
                            var modifiedPSAttribute = parameter.GetAttribute("ModifiedPS");
                            if (modifiedPSAttribute != null)
                            {
                                if (dtmMode == DIRECT_MODE)
                                {
                                    var factoryValueAttribute = parameter.GetAttribute("FactoryValue");
                                    if (factoryValueAttribute != null)
                                    {
                                        var isdifferent = IsDifferentFromFactoryValue(factoryValueAttribute, attribute.AsDisplayedValue());
                                        modifiedPSAttribute.ChangeFrom(this, isdifferent);
                                    }
                                }
                                else
                                {
                                    modifiedPSAttribute.ChangeFrom(this, false);
                                }
                            }
                        }

                    }
                }


                // The base applies the remaining changes. Security policy parameters are then
                // handled by ManageSecurityParameterUpdate, using the custom-parameter list taken
                // before the base call.
                returnValue = base.OnApplyActionRequest();
                ManageSecurityParameterUpdate(customParameters);

                object[] readFileRetResult = null;
                bool result = false;



                // Configuration holding the Ethernet file names and remote paths; without it no
                // file is downloaded, even when board parameters changed.
                IConfiguration EtherNetRelatedConfiguration = DeviceParameterModel?.GetConfiguration("EtherNetFileRelatedParameters");

                // When the firmware attribute is missing, the empty version is not in
                // firmwareList, so counters are updated after a download.
                string firmware_version = "";
                var firmwareAttr = systemDeviceBrick?.ParametersManager.GetAttribute(FirmwareVersionPath);

                if (firmwareAttr != null)
                {
                    firmware_version = firmwareAttr.AsString();
                }
                // Basic board file download needs a changed basic-list parameter, an online
                // connection and the configuration. The device must first report readiness through
                // WaitForEPromReadyStatus, whose first returned element is parsed as a boolean. A
                // missing brick or service, an empty result, or unparsable text all count as not
                // ready and show the apply-failed dialog.
                if (normalCard == false && IsOnline() && EtherNetRelatedConfiguration != null)
                {
                    var deviceBrick = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<DeviceBrick>(DrarovoDeviceBrickPath);
                    readFileRetResult = null;
                    result = false;
                    if (deviceBrick != null && deviceBrick.SynchronousServiceExists(WaitForEPromReadyStatusService))
                    {
                        readFileRetResult = deviceBrick.ExecuteSynchronousDeviceService(WaitForEPromReadyStatusService, null);
                    }


                    if (readFileRetResult != null && readFileRetResult.Length > 0)
                    {
                        bool.TryParse(readFileRetResult[0].ToString(), out result);
                    }

                    if (result)
                    {
                        string remoteEtherNetFilePath = null;
                        string fileName = null;
                        IParameter parameter = EtherNetRelatedConfiguration.GetParameter("BASIC_BOARD_EncoderFile_Name");
                        if (parameter != null)
                        {
                            fileName = parameter.GetAttribute("Value").AsString();
                        }

                        parameter = EtherNetRelatedConfiguration.GetParameter("BASIC_BOARD_File_Path");
                        if (parameter != null)
                        {
                            remoteEtherNetFilePath = parameter.GetAttribute("Value").AsString();
                        }
                        IAttribute variableFreqAttribute = (systemDeviceBrick?.ParametersManager?.GetAttribute(VGPPath));
                        // In downgraded communication, the configured path and file name are
                        // replaced according to the VGP attribute's text. "0", "1", "2" or "3",
                        // and any other value, each select a fixed remote path and embedded file
                        // name.
                        if (variableFreqAttribute != null && DowngradedCom())
                        {
                            if (variableFreqAttribute.AsString().Equals("0"))
                            {
                                remoteEtherNetFilePath = "/EthernetEmb.cfg";
                                fileName = "EthernetEmb";
                            }
                            else if (variableFreqAttribute.AsString().Equals("1"))
                            {
                                remoteEtherNetFilePath = "/Conf/1/BAS/IPCL/Config.eth";
                                fileName = "EthernetEmbV2";
                            }
                            else if (variableFreqAttribute.AsString().Equals("2")
                                || variableFreqAttribute.AsString().Equals("3"))
                            {
                                remoteEtherNetFilePath = "/Conf/1/BAS/IPCL/Config.eth";
                                fileName = "EthernetEmbV3";
                            }
                            else
                            {
                                remoteEtherNetFilePath = "/Conf/1/BAS/IPCL/Config.eth";
                                fileName = "EthernetEmbV4";
                            }
                        }
                        // The file content comes from the device parameter model by file name with
                        // version "V1". The remote path is prefixed with "Proc:/Mod", and the
                        // download is marked embedded so the embedded Ethernet signature is
                        // updated.
                        byte[] readFileBuffer = DeviceParameterModel.GetFileContent(fileName, "V1", "");
                        if (remoteEtherNetFilePath != null)
                        {
                            DownloadEthernetFile(readFileBuffer, "Proc:/Mod" + remoteEtherNetFilePath, true, !firmwareList.Contains(firmware_version));
                        }
                    }
                    else
                    {
                        systemDeviceBrick.functionManager.DisplayMessageDialogBox(new MsgConf(MsgIco.Error, MsgStyle.OkOnly, MsgBt.RightAlign,
                        Properties.Resources.APPLY_FAILED_HEADER), new List<string> { Properties.Resources.APPLY_FAILED_TEXT });
                    }
                    readFileRetResult = null;
                    result = false;

                }
                // Advanced board file download runs only with a communication board, a changed
                // advanced-list parameter and an online connection. It uses the same readiness
                // check and failure dialog as the basic board.
                if (IsCommunicationBoardUsed() && applicationCard == false && IsOnline())
                {
                    if (EtherNetRelatedConfiguration != null)
                    {
                        var deviceBrick = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<DeviceBrick>(DrarovoDeviceBrickPath);
                        readFileRetResult = null;
                        result = false;
                        if (deviceBrick != null && deviceBrick.SynchronousServiceExists(WaitForEPromReadyStatusService))
                        {
                            readFileRetResult = deviceBrick.ExecuteSynchronousDeviceService(WaitForEPromReadyStatusService, null);
                        }


                        if (readFileRetResult != null && readFileRetResult.Length > 0)
                        {
                            bool.TryParse(readFileRetResult[0].ToString(), out result);
                        }

                        if (result)
                        {
                            string remoteEtherNetFilePath = null;
                            string fileName = null;

                            IParameter parameter = EtherNetRelatedConfiguration.GetParameter("ADV_BOARD_EncoderFile_Name");
                            if (parameter != null)
                            {
                                fileName = parameter.GetAttribute("Value").AsString();
                            }

                            byte[] readFileBuffer = deviceParameterModel.GetFileContent(fileName, "V1", "");
                            // An EFW1 attribute value of "9" selects the dPAC path parameter and,
                            // in downgraded DRIVE_SUP mode, a different fixed path. Any other
                            // value, including a missing attribute, uses the standard ones.
                            string drive_efw1 = (systemDeviceBrick.ParametersManager.GetElement(EFW1AttributePath) as IAttribute)?.AsString();
                            if (drive_efw1 == "9")
                            {
                                parameter = EtherNetRelatedConfiguration.GetParameter("ADV_BOARD_dPAC_File_Path");
                            }
                            else
                            {
                                parameter = EtherNetRelatedConfiguration.GetParameter("ADV_BOARD_File_Path");
                            }
                            if (parameter != null)
                            {
                                remoteEtherNetFilePath = parameter.GetAttribute("Value").AsString();
                            }
                            // In downgraded communication, DRIVE_LESS mode always uses
                            // "/ComOption.cfg". A mode matching neither case, including an empty
                            // or null mode, keeps the configured path.
                            if (DowngradedCom())
                            {
                                switch (DowngradedMode())
                                {
                                    case _DRIVE_LESS_CMPT_MODE:
                                        remoteEtherNetFilePath = "/ComOption.cfg";
                                        break;

                                    case _DRIVE_SUPR_CMPT_MODE:
                                        if (drive_efw1 == "9")
                                        {
                                            remoteEtherNetFilePath = "/Conf/A/ADV/UAP0/Config.eth";
                                        }
                                        else
                                        {
                                            remoteEtherNetFilePath = "/Conf/A/ADV/IPCL/Config.eth";
                                        }
                                        break;
                                }
                            }
                            if (remoteEtherNetFilePath != null)
                            {
                                // Downloaded as a non-embedded file, so the option Ethernet
                                // signature is updated instead of the embedded one.
                                DownloadEthernetFile(readFileBuffer, "Proc:/Mod" + remoteEtherNetFilePath, false, !firmwareList.Contains(firmware_version));
                            }
                        }
                        else
                        {
                            systemDeviceBrick.functionManager.DisplayMessageDialogBox(new MsgConf(MsgIco.Error, MsgStyle.OkOnly, MsgBt.RightAlign,
                        Properties.Resources.APPLY_FAILED_HEADER), new List<string> { Properties.Resources.APPLY_FAILED_TEXT });
                        }
                    }
                    readFileRetResult = null;
                    result = false;

                }

                // Offline no file is downloaded. Any basic or advanced board change instead resets
                // the configuration state parameter, subject to the checks in
                // ResetDeviceConfigurationCounter.
                if (!IsOnline())
                {
                    if (!applicationCard || !normalCard)
                    {
                        ResetDeviceConfigurationCounter();
                    }

                }

                // Outside direct mode, ModifiedCV and ModifiedEx of the snapshot's Value
                // attributes are updated, but only if nothing remains modified after the apply.
                List<IAttribute> listofParametersAfterAction = GetListOfModifiedParameters();
                if (dtmMode != DIRECT_MODE)
                {
                    UpdateModifiedCvPropertyOfAttribute(listofParametersAfterAction, listofModifiedAttributesBeforeAction);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Passes a name straight to the action request handler's environment-model update.
        /// </summary>
        private void UpdateDeviceName(string name)
        {
            ActionRequestHandler?.UpdateDeviceNameToEnvModel(name);
        }
        /// <summary>
        /// Handle Security parameters
        /// </summary>
        private void ManageSecurityParameterUpdate(List<ICustomParameter> customParameters)
        {

            // Each modified CALSecurityPolicyParameters in the port's security list is mapped to a
            // slot by id: SecurityPolicyPrm to the embedded Ethernet port, and
            // SecurityPolicyPrmOption or SecurityPolicyPrmDpac to the advanced port. Online, its
            // policies are sent to the device, and it is applied on success or collected as
            // failed. Offline it is applied locally whatever its slot.
            List<ICustomParameter> appliedParameters = new List<ICustomParameter>();
            List<ICustomParameter> failedParameters = new List<ICustomParameter>();
            foreach (var customParameter in customParameters)
            {
                if (DrarovoPMPort?.GetSecurityParams != null && DrarovoPMPort.GetSecurityParams.Contains(customParameter.Id))
                {
                    var calParameter = (customParameter as CALSecurityPolicyParameters);

                    if (calParameter != null)
                    {
                        SlotId slotId = 0;
                        if (calParameter.Id == "SecurityPolicyPrm")
                        {
                            slotId = SlotId.EmbeddedEthernetPort;
                        }
                        else if (calParameter.Id == "SecurityPolicyPrmOption" || calParameter.Id == "SecurityPolicyPrmDpac")
                        {
                            slotId = SlotId.AdvancedPort;
                        }

                        if (IsOnline())
                        {
                            // Online with an unmapped id the slot stays 0, so the parameter is
                            // neither applied nor cancelled and remains modified.
                            if (slotId != 0)
                            {
                                if (SetChannelAndUserPolicy(slotId, calParameter))
                                {
                                    calParameter.ApplyAttributeChanges();
                                    appliedParameters.Add(customParameter);
                                }
                                else
                                {
                                    failedParameters.Add(customParameter);
                                }

                            }
                        }
                        else
                        {
                            calParameter.ApplyAttributeChanges();
                            appliedParameters.Add(customParameter);
                        }
                    }
                }
            }

            // Applied parameters are removed from the modified list; failed ones have their
            // modifications cancelled.
            if (appliedParameters.Count > 0)
            {
                RemoveAppliedParametersFromModifiedList(appliedParameters);
            }

            if (failedParameters.Count > 0)
            {
                CancelCustomParametersModification(failedParameters);
            }
        }

        /// <summary>
        /// Sets the channel and user policies
        /// </summary>
        /// <param name="slotId">Slot Id of the port</param>
        /// <param name="calParameter">Security policy</param>
        private bool SetChannelAndUserPolicy(SlotId slotId, CALSecurityPolicyParameters calParameter)
        {
            // Returns false unless SecureConnectManagerService is registered and accepts the
            // channel policy for the slot. A service result counts as success only when its first
            // element is a boolean true.
            bool returnValue = false;
            if (calParameter != null && this.kernel.ServicesManager.SynchronousServiceRegistered("SecureConnectManagerService"))
            {
                var securityEnabled = calParameter.SecurityEnabled;
                var result = this.kernel.ServicesManager.ExecuteInternalService("SecureConnectManagerService", "SetSecureChannelPolicy", securityEnabled, slotId);
                if (result != null && result.Length > 0 && result[0] is bool && (bool)result[0])
                {
                    CredentialRules rules = new CredentialRules
                    {
                        MinimumLength = calParameter.MinimumLength,
                        PasswordHistory = calParameter.PasswordHistory,
                        SpecialCharacter = calParameter.SpecialCharacter,
                        NumericCharacters = calParameter.NumericCharacters,
                        AlphaCharacters = calParameter.AlphaCharacters,
                        PolicyMode = calParameter.PolicyMode
                    };

                    // Credential rules are sent only when security is enabled and a policy
                    // attribute changed, and the result is that call's boolean. Otherwise the
                    // pending edits of the six rule attributes are discarded and the call
                    // succeeds, so only the enable flag is applied.
                    if (securityEnabled && calParameter.HasPolicyModified())
                    {
                        var policyResult = this.kernel.ServicesManager.ExecuteInternalService("SecureConnectManagerService", "SetSecureUserPolicy", rules, slotId);
                        returnValue = policyResult != null && policyResult.Length > 0 && policyResult[0] is bool && (bool)policyResult[0];
                    }
                    else
                    {
                        calParameter.CancelAttributeChanges("PolicyMode");
                        calParameter.CancelAttributeChanges("PasswordHistory");
                        calParameter.CancelAttributeChanges("SpecialCharacter");
                        calParameter.CancelAttributeChanges("NumericCharacters");
                        calParameter.CancelAttributeChanges("AlphaCharacters");
                        calParameter.CancelAttributeChanges("MinimumLength");
                        returnValue = true;

                    }
                }
            }
            return returnValue;

        }

        /// <summary>
        /// Resets the configuration state parameter to its defaults only when a port exists, the
        /// owner is a device brick with a protocols manager, no protocol is active and the port
        /// reports the project as not saved; in any other case nothing happens.
        /// </summary>
        private void ResetDeviceConfigurationCounter()
        {
            var deviceBrick = this.owner as IDeviceBrick;

            if (DrarovoPMPort != null)
            {
                if (deviceBrick?.ProtocolsManager != null)
                {
                    if ((deviceBrick.ProtocolsManager?.GetActiveProtocol() == null) && !DrarovoPMPort.IsSavedProject())
                    {
                        if (configStateParameter == null && DeviceParameterModel != null)
                        {
                            string configurationId = "DeviceConfigStateManagement";
                            configStateParameter = DeviceParameterModel?.GetConfiguration(configurationId)?.
                                GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
                        }
                        configStateParameter?.ResetToDefaultValue();
                    }
                }
            }
        }

        /// <summary>
        /// False when the brick or the downgraded-communication attribute is missing; otherwise the
        /// attribute's boolean value.
        /// </summary>
        private bool DowngradedCom()
        {
            bool returnValue = false;
            if (systemDeviceBrick != null)
            {
                var downgraded = systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
                if (downgraded != null)
                {
                    returnValue = downgraded.AsBoolean();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns an empty string when the brick is null, but null when the attribute is missing.
        /// Neither matches a case of the switch in OnApplyActionRequest.
        /// </summary>
        private string DowngradedMode()
        {
            string returnValue = string.Empty;
            if (systemDeviceBrick != null)
            {
                returnValue = (systemDeviceBrick.ExtraDataParametersManager.GetElement(DOWNGRADEDMODEPATH) as IAttribute)?.AsString();
            }

            return returnValue;
        }

        /// <summary>
        /// Download ethernet file to device
        /// </summary>
        /// <param name="bufferToDownload">Encoded Serialized string of the eth file</param>
        /// <param name="filePath">Path of in device where we need to save the ethernet file</param>
        /// <param name="isEmbedded">True if embedded file, false if Optional</param>
        /// <param name="needsCounterUpdate">True if the device configuration counters must be updated</param>
        private void DownloadEthernetFile(byte[] bufferToDownload, string filePath, bool isEmbedded, bool needsCounterUpdate)
        {
            // Writes the buffer to filePath through the protocols manager's DownloadFile service,
            // opening the file in "w" mode. Success needs at least two returned elements, with the
            // first parsing as true. Any other result, including null, shows the
            // TransferInterruptionDangerScreen dialog. Nothing happens when the brick or the
            // protocols manager is missing.
            bool fileTransferSucceeded = false;
            string message = null;
            FileTransferArgs sendFileInfo = new FileTransferArgs
            {
                FileOpenMode = "w",
                FilePath = filePath,
                OperationAborted = false,
                DataToTransfer = bufferToDownload
            };

            if (systemDeviceBrick != null && systemDeviceBrick.ProtocolsManager != null)
            {
                object[] returnResult = systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService("DownloadFile", sendFileInfo);
                if (returnResult != null && returnResult.Length > 1)
                {
                    // On failure the second element is read as the message text.
                    bool.TryParse(returnResult[0].ToString(), out fileTransferSucceeded);

                    if (!fileTransferSucceeded)
                    {
                        message = returnResult[1] as string;
                    }
                }
                if (fileTransferSucceeded)
                {
                    // Same lazy lookup of the configuration state parameter as in
                    // ResetDeviceConfigurationCounter; the found parameter is kept for both
                    // methods.
                    if (configStateParameter == null && DeviceParameterModel != null)
                    {
                        string configurationId = "DeviceConfigStateManagement";
                        configStateParameter = DeviceParameterModel.GetConfiguration(configurationId).
                            GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
                    }
                    // The signature is the MD5 of the sent bytes in BitConverter form, uppercase
                    // hex pairs joined by hyphens such as "0A-1B-...". It is stored as the
                    // embedded or the option Ethernet signature. Counters are then updated on the
                    // domain-prefixed device brick when needsCounterUpdate is true.
                    if (configStateParameter != null)
                    {
                        // Calculate MD5 hash of the file.
                        string md5 = BitConverter.ToString(MD5.Create().ComputeHash(bufferToDownload));
                        // Update the ethernet file signature if embedded file.
                        if (isEmbedded)
                        {
                            DeviceConfigStateCounterUtility.UpdateEthernetSignature(configStateParameter, md5, DeviceConfigStateCounterUtility.StateOperation.DOWNLOAD);
                        }
                        else
                        // Update the ethernet file signature if other file.
                        {
                            DeviceConfigStateCounterUtility.UpdateOptionEthernetSignature(configStateParameter, md5, DeviceConfigStateCounterUtility.StateOperation.DOWNLOAD);
                        }

                        // Update the counter if the firmware version belongs to compatibility list.
                        if (needsCounterUpdate)
                        {
                            var deviceBrick = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + DeviceBrickPath);
                            DeviceConfigStateCounterUtility.UpdateDeviceConfigCounters(deviceBrick, DeviceConfigStateCounterUtility.StateOperation.UPDATE);
                        }

                    }
                }
                else
                {
                    DisplayModalDialogBox("TransferInterruptionDangerScreen", false, null);
                }
            }
        }
        /// <summary>
        /// Compares the displayed strings exactly. A null attribute or an empty value gives false.
        /// Example: factory "0" and new "0" are equal, while "0.0" counts as different.
        /// </summary>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            var isDifferent = false;
            if (attribute != null && !string.IsNullOrEmpty(value))
            {
                isDifferent = attribute.AsDisplayedValue() != value;
            }
            return isDifferent;
        }

        /// <summary>
        /// Online only when the synchronisation-mode attribute's text is exactly "YES", case
        /// included; a missing attribute means offline.
        /// </summary>
        private bool IsOnline()
        {
            bool isOnLine = false;
            if (synchroModeAttr != null)
            {
                if (synchroModeAttr.AsString() == "YES")
                {
                    isOnLine = true;
                }
            }
            return isOnLine;
        }
        /// <summary>
        /// Reads the three state attributes from the extra-data model on every call. All three must
        /// exist, and any one true marks the drive as running; a missing attribute makes it report
        /// not running.
        /// </summary>
        private bool IsDriveInRunMode()
        {
            bool isDriveInRunMode = false;
            var drarovoEnvModelPm = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<ParametersManagerBrick>
                (DrarovoExtraDataModelPath).parameterManagerPort;
            if (drarovoEnvModelPm != null)
            {
                motorRunning = drarovoEnvModelPm.GetAttribute(MOTOR_RUNNING);
                dcInjection = drarovoEnvModelPm.GetAttribute(DCINJECTION_RUNNING);
                autotuneRunning = drarovoEnvModelPm.GetAttribute(AUTOTUNE_RUNNING);
                if (motorRunning != null && dcInjection != null && autotuneRunning != null)
                {
                    isDriveInRunMode = motorRunning.AsBoolean() || dcInjection.AsBoolean() || autotuneRunning.AsBoolean();
                }
            }
            return isDriveInRunMode;
        }
        /// <summary>
        /// Shows a panel through the first FunctionsManagerBrick, with or without a border, and
        /// returns the first result element cast to int. Returns 0 when no such brick exists.
        /// </summary>
        public int DisplayModalDialogBox(string panelId, bool showBorder, params object[] userData)
        {
            int modalDialogBackResult = 0;
            IList<FunctionsManagerBrick> functionsManagerBrickBricks = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElements<FunctionsManagerBrick>();
            if (functionsManagerBrickBricks.Count > 0)
            {
                FunctionsManagerBrick functionsManagerBrick = functionsManagerBrickBricks[0];
                modalDialogBackResult = (int)(showBorder
                    ? functionsManagerBrick.DisplayComplexDialogBox(panelId, userData)[0]
                    : functionsManagerBrick.DisplayComplexDialogBoxNoBorder(panelId, userData)[0]);
            }

            return modalDialogBackResult;
        }
        /// <summary>
        /// An attribute is persistable only in a persistent configuration. With no
        /// PersistentParameterAttributes list every attribute qualifies; otherwise its id must be
        /// listed, compared case-sensitively. A null configuration gives false.
        /// </summary>
        private bool IsPersistable(IAttribute relatedAttribute, IConfiguration configuration)
        {
            bool result = false;
            if (configuration != null && configuration.IsPersistent)
            {
                if (configuration.PersistentParameterAttributes != null)
                {
                    foreach (string id in configuration.PersistentParameterAttributes)
                    {
                        if (id.Equals(relatedAttribute.Id))
                        {
                            result = true;
                            break;
                        }
                    }
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// For a security policy parameter with a persistable attribute, the blocked mode is
        /// updated from whether the parameter still has any modified attribute. A delayed
        /// notification is recorded when the changed attribute reads as unmodified while
        /// notifications are delayed. The base handler then runs for every parameter, and the value
        /// is copied to linked parameters.
        /// </summary>
        protected override void OnAttributeValueChanged(ICustomParameter customParameter, string attributeId)
        {
            if (customParameter != null)
            {
                if (DrarovoPMPort?.GetSecurityParams != null && DrarovoPMPort.GetSecurityParams.Contains(customParameter.Id))
                {
                    var calParameter = (customParameter as CALSecurityPolicyParameters);
                    if (calParameter != null)
                    {
                        bool isValueModified = calParameter.IsAttributeModified(attributeId);
                        if (IsPersistable(attributeId, customParameter.Parent as IConfiguration))
                        {
                            if (isValueModified == false && DelayNotificationsToContainer)
                            {
                                valueChangedWhenNotificationDelayed = true;
                            }
                            ManageBlockedMode(customParameter, attributeId, calParameter.HasModifiedAttributes());
                        }
                    }
                }


            }
            base.OnAttributeValueChanged(customParameter, attributeId);

            UpdateLinkedParameters(customParameter, attributeId);
        }
        /// <summary>
        /// In direct mode, an attribute whose parameter is in an Ethernet, pump, Profinet or
        /// Ethernet device list takes the persistence and blocked-mode path. Otherwise a Value
        /// change on a process parameter, matched with the same P0 or P1 pattern as before apply,
        /// sets ProcessParameterModified at once. The base handler always runs last.
        /// </summary>
        protected override void OnAttributeValueChanged(object sender, IAttribute relatedAttribute, bool persistedValueChanged)
        {
            if (dtmMode == DIRECT_MODE
                && (DrarovoPMPort != null)
                && ((DrarovoPMPort.GetEthernetAdvanceList != null && DrarovoPMPort.GetEthernetAdvanceList.Contains(relatedAttribute?.Parent.Path))
                    || (DrarovoPMPort.GetEthernetBasicList != null && DrarovoPMPort.GetEthernetBasicList.Contains(relatedAttribute?.Parent.Path))
                    || (DrarovoPMPort.GetPumpProtectionList != null && DrarovoPMPort.GetPumpProtectionList.Contains(relatedAttribute?.Parent.Id))
                    || (DrarovoPMPort.GetPumpFunctionsList != null && DrarovoPMPort.GetPumpFunctionsList.Contains(relatedAttribute?.Parent.Id))
                    || (DrarovoPMPort.GetProfinetParametersList != null && DrarovoPMPort.GetProfinetParametersList.Contains(relatedAttribute?.Parent.Id))
                    || (DrarovoPMPort.GetEthernetDeviceParametersBasicList != null && DrarovoPMPort.GetEthernetDeviceParametersBasicList.Contains(relatedAttribute?.Parent.Id))))

            {
                if (relatedAttribute != null)
                {
                    IParameter parameter = relatedAttribute.Parent as IParameter;
                    IConfiguration configuration;
                    // A persisted parameter's configuration is its own parent; otherwise the
                    // attribute's parent itself is tried as the configuration.
                    if (parameter != null && parameter.Persisted)
                    {
                        //Either one is Transient means attribute may belong to transient and hybrid 
                        configuration = parameter.Parent as IConfiguration;
                    }
                    else
                    {
                        configuration = relatedAttribute.Parent as IConfiguration;
                    }

                    if (IsPersistable(relatedAttribute, configuration))
                    {
                        // A persisted-value change while notifications are delayed only records
                        // that one happened; a non-persisted change updates the blocked mode.
                        if (persistedValueChanged && DelayNotificationsToContainer)
                        {
                            valueChangedWhenNotificationDelayed = true;
                        }
                        if (!persistedValueChanged)
                        {
                            ManageBlockedMode(relatedAttribute);
                        }
                    }
                }
            }
            else
            {
                if (relatedAttribute != null)
                {
                    string parentid = relatedAttribute.Parent.Id;
                    Regex rg;
                    if (IsCommunicationBoardUsed())
                    {
                        rg = new Regex(@"[P][1][0-9][0-9]");
                    }
                    else
                    {
                        rg = new Regex(@"[P][0][0-9][0-9]");
                    }
                    if (rg.IsMatch(parentid)
                        && ProcessParameterModAttr != null && relatedAttribute.Id == "Value")
                    {
                        ProcessParameterModAttr?.ChangeFrom(this, "true");
                    }
                }
            }


            base.OnAttributeValueChanged(sender, relatedAttribute, persistedValueChanged);
        }

        /// <summary>
        /// Reports a communication board when both option-board names are readable and either name
        /// starts with the "EtherNet/IP - ModbusTCP" prefix. The second listed prefix is checked
        /// only against the first board's name.
        /// </summary>
        private bool IsCommunicationBoardUsed()
        {
            bool result = false;
            if (systemDeviceBrick != null)
            {
                IAttribute ob1Attribute = systemDeviceBrick.ParametersManager.GetAttribute(ATT_PATH_OB1_NAME);
                IAttribute ob2Attribute = systemDeviceBrick.ParametersManager.GetAttribute(ATT_PATH_OB2_NAME);
                if (ob1Attribute != null && ob2Attribute != null)
                {
                    string optionBoardAvailableType1 = ob1Attribute.AsString();
                    string optionBoardAvailableType2 = ob2Attribute.AsString();

                    if (optionBoardAvailableType1 != null && optionBoardAvailableType2 != null)
                    {
                        if (optionBoardAvailableType1.StartsWith("EtherNet/IP - ModbusTCP")
                            || optionBoardAvailableType2.StartsWith("EtherNet/IP - ModbusTCP")
                            || optionBoardAvailableType1.StartsWith("ATV dPAC (VW3A3530D)"))
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// After a process-parameter apply, motor, I/O scanning and advanced I/O scanning changes
        /// are added to the base change type by bitwise OR.
        /// </summary>
        protected override TypeOfDatasetChange GetTypeOfDatasetChange()
        {
            var result = base.GetTypeOfDatasetChange();
            if (processParametersHaveChanged)
            {
                result = result | TypeOfDatasetChange.MotorParameters | TypeOfDatasetChange.IOScanning | TypeOfDatasetChange.IOScanningAdvanceConfig;
            }
            return result;
        }

        /// <summary>
        /// When process parameters changed, ProcessParameterModified is set true both before and
        /// after the base post-apply step, and OnParameterChanged is raised afterwards; otherwise
        /// only the base runs.
        /// </summary>
        protected override bool OnAfterApplyActionRequest()
        {
            if (processParametersHaveChanged && ProcessParameterModAttr != null)
            {
                ProcessParameterModAttr?.ChangeFrom(this, "true");
            }
            bool returnValue = base.OnAfterApplyActionRequest();
            if (processParametersHaveChanged && ProcessParameterModAttr != null)
            {
                ProcessParameterModAttr?.ChangeFrom(this, "true");
                NotifyToFDTOnParameterChanged();
            }
            return returnValue;
        }
        /// <summary>
        /// The model maps each target parameter to pairs of attribute id and source parameter. When
        /// the changed parameter and attribute match a pair, the target receives the same
        /// attribute's value. Every matching target in the map is updated, and targets that are not
        /// DeviceParameter are skipped.
        /// </summary>
        private void UpdateLinkedParameters(ICustomParameter customParameter, string attributeId)
        {
            Dictionary<Parameter, Dictionary<string, Parameter>> linkedParameterMap = DeviceParameterModel?.GetLinkedParametersWithCustomAttribute();
            if (linkedParameterMap != null)
            {
                foreach (KeyValuePair<Parameter, Dictionary<string, Parameter>> pair in linkedParameterMap)
                {
                    foreach (KeyValuePair<string, Parameter> attributeAndParameter in pair.Value)
                    {
                        string lAttributeId = attributeAndParameter.Key;
                        Parameter lParameter = attributeAndParameter.Value;
                        if (customParameter != null && attributeId != null && customParameter.Id.Equals(lParameter.Id) && attributeId.Equals(lAttributeId))
                        {
                            DeviceParameter deviceParameter = pair.Key as DeviceParameter;
                            if (deviceParameter != null)
                            {
                                deviceParameter.SetAttributeValue(attributeId, customParameter.GetAttributeValue(attributeId));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when nothing is left modified after the operation. For each Value attribute of
        /// the earlier list, ModifiedCV is cleared and ModifiedEx is recomputed as ModifiedFS or
        /// ModifiedCV. Because ModifiedCV was just cleared, ModifiedEx ends up equal to ModifiedFS;
        /// for example, ModifiedFS true gives ModifiedEx true.
        /// </summary>
        private void UpdateModifiedCvPropertyOfAttribute(List<IAttribute> listofParametersAfterAction, List<IAttribute> listofParametersBeforeAction)
        {
            if (listofParametersAfterAction != null && listofParametersAfterAction.Count == 0)
            {
                if (listofParametersBeforeAction != null)
                {
                    foreach (IAttribute attribute in listofParametersBeforeAction)
                    {
                        if (attribute != null && attribute.Id.Equals("Value"))
                        {
                            IExtendedAttribute extenedAttribute = attribute as IExtendedAttribute;
                            if (extenedAttribute != null)
                            {
                                IAttribute modifiedCVAttr = extenedAttribute.GetProperty(PropertyModifiedcv);
                                if (modifiedCVAttr != null)
                                {
                                    modifiedCVAttr.ChangeFrom(this, false);
                                }
                                if (modifiedCVAttr != null)
                                {
                                    IAttribute modifiedFSAttr;
                                    if ((modifiedFSAttr = extenedAttribute.GetProperty(PropertyModifiedfs)) != null)
                                    {
                                        IAttribute modifiedExAttr;
                                        if ((modifiedExAttr = extenedAttribute.GetProperty(PropertyModifiedex)) != null)
                                        {
                                            modifiedExAttr.ChangeFrom(this, modifiedFSAttr.AsBoolean() || modifiedCVAttr.AsBoolean());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Code to be performed before Cancelling the Action Request.
        /// </summary>
        /// <returns></returns>
        protected override bool OnCancelActionRequest()
        {
            // FDT notification is switched off while the cancel runs and the ModifiedCV flags and
            // device name are refreshed, then switched back on before returning.
            systemDeviceBrick.NotifyFDTEnabled = false;
            List<IAttribute> listOfParamsBeforeCancel = GetListOfModifiedParameters();
            bool returnValue = base.OnCancelActionRequest();
            List<IAttribute> listOfParamsAfterCancel = GetListOfModifiedParameters();
            if (dtmMode != DIRECT_MODE)
            {
                UpdateModifiedCvPropertyOfAttribute(listOfParamsAfterCancel, listOfParamsBeforeCancel);
            }
            // The device name is read again from the PAN parameters, since the cancel may have
            // restored their earlier values.
            UpdateDeviceNameToEnvModel();
            systemDeviceBrick.NotifyFDTEnabled = true;
            return returnValue;
        }

        /// <summary>
        /// Gets the modified attributes of modified parameters.
        /// Returns a object array with boolean flag as the first element. 
        /// If the attributes are unable to fetch, boolean flag would return false.
        /// Otherwise, boolean flag would return true and second element would return
        /// an array of modified parameters information.
        /// </summary>
        /// <returns></returns>
        public override object[] GetListOfModifiedParametersInfo()
        {

            // Modified attributes with these ids are left out of the summary.
            List<string> exceptionList = new List<string>();
            exceptionList.Add("CustomProfile");
            exceptionList.Add("100/101AssemblyProfile");
            exceptionList.Add("InputSize");
            exceptionList.Add("OutputSize");

            // Returns { true, list } when the modified list is available and { false, empty list }
            // when it is null. Entries are added only when a port exists, because the persisted
            // value needs its transform.
            List<IAttribute> listOfModifiedAttributes = GetListOfModifiedParameters();
            List<ModifiedParametersInfo> filteredModifiedAttributes = new List<ModifiedParametersInfo>();
            if (listOfModifiedAttributes != null)
            {
                foreach (IAttribute attribute in listOfModifiedAttributes)
                {
                    if (!exceptionList.Contains(attribute.Id))
                    {
                        // DeviceParameter entries use the Mnemo as code, the parameter's
                        // DisplayedValue as current value, and its UnitLabel after the persisted
                        // value. Other Parameter entries use the parameter id, the attribute's
                        // displayed value and the UnitLabel attribute. Attributes whose parent is
                        // neither are skipped.
                        if (attribute.Parent is DeviceParameter)
                        {
                            DeviceParameter deviceParameter = attribute.Parent as DeviceParameter;
                            if (deviceParameter != null)
                            {
                                ModifiedParametersInfo modifiedAttributeInfo = new ModifiedParametersInfo();

                                // Get Mnemo & Long lable of the attribute to display in the properties pane
                                IExtendedAttribute attrMnemo = deviceParameter.GetAttribute("Mnemo");
                                IExtendedAttribute attrLabel = deviceParameter.GetAttribute("LongLabel");
                                if (attrMnemo != null)
                                {
                                    modifiedAttributeInfo.Code = attrMnemo.AsString();
                                }
                                if (attrLabel != null)
                                {
                                    modifiedAttributeInfo.LongLabel = attrLabel.AsString();
                                }
                                modifiedAttributeInfo.CurrentValue = deviceParameter.DisplayedValue;

                                // Get persisted value of the attribute to display in properties pane
                                if (DrarovoPMPort != null)
                                {
                                    string persistedValue = DrarovoPMPort.TransformRealValueToDisplayedValue(attribute, attribute.PersistedValueAsDisplayedValue());
                                    // A null or empty unit label still leaves a trailing space, as
                                    // in "5 ".
                                    modifiedAttributeInfo.PersistedValue = persistedValue + " " + deviceParameter.UnitLabel;
                                    filteredModifiedAttributes.Add(modifiedAttributeInfo);
                                }
                            }
                        }
                        else
                        {
                            var param = attribute.Parent as Parameter;
                            if (param != null)
                            {
                                ModifiedParametersInfo modifiedParameters = new ModifiedParametersInfo();
                                IExtendedAttribute attrLabel = param.GetAttribute("LongLabel");
                                modifiedParameters.Code = param.Id;
                                if (attrLabel != null)
                                {
                                    modifiedParameters.LongLabel = attrLabel.AsString();
                                }
                                modifiedParameters.CurrentValue = attribute.AsDisplayedValue();

                                // Get persisted value of the attribute to display in properties pane
                                if (DrarovoPMPort != null)
                                {
                                    string persistedValue = DrarovoPMPort.TransformRealValueToDisplayedValue(attribute, attribute.PersistedValueAsDisplayedValue());
                                    string unitLabel = string.Empty;
                                    IExtendedAttribute unitAttribute = param.GetAttribute("UnitLabel");
                                    if (unitAttribute != null)
                                    {
                                        unitLabel = unitAttribute.AsString();
                                    }
                                    modifiedParameters.PersistedValue = persistedValue + " " + unitLabel;
                                    filteredModifiedAttributes.Add(modifiedParameters);
                                }
                            }

                        }
                    }
                }
                return new object[] { true, filteredModifiedAttributes };
            }
            return new object[] { false, filteredModifiedAttributes };
        }

        /// <summary>
        /// Rebuilds the device name from the eight Value attributes PAN0 to PAN7 of the RAM
        /// configuration and writes it to the DeviceName environment attribute. A missing model or
        /// attribute leaves that slot 0, which adds no character.
        /// </summary>
        private void UpdateDeviceNameToEnvModel()
        {
            ushort[] nameBufferArray = new ushort[8];
            for (int i = 0; i < 8; i++)
            {
                if (((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.ContainsElement(kernel.DomainId + DeviceParameterModelPath))
                {
                    ParametersManagerBrick brick = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<
                        ParametersManagerBrick>(DrarovoDeviceParameterModelPath);
                    if (brick != null)
                    {
                        IAttribute IAttributeAssemblyObj = brick.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#PAN" + i.ToString() + "|ATB#Value")
                            as IAttribute;
                        if (IAttributeAssemblyObj != null)
                        {
                            // AsObject is unboxed straight to ushort, so the attribute must hold a
                            // boxed ushort for this cast to succeed.
                            nameBufferArray[i] = (ushort)IAttributeAssemblyObj.AsObject();
                        }
                    }
                }
            }

            string deviceName = GetUintToString(nameBufferArray);
            IParametersManagerPort parametersManagerPort = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.
                GetElement<ParametersManagerBrick>(DrarovoExtraDataModelPath).parameterManagerPort;
            if (parametersManagerPort != null)
            {
                IAttribute deviceNameAttribute = parametersManagerPort.GetAttribute(DeviceNameAttributePath);
                if (deviceNameAttribute != null)
                {
                    deviceNameAttribute.ChangeFrom(this, deviceName);
                }
            }
        }


        /// <summary>
        /// This function takes the values of Panel 0 to Panel 7 in Device Parameter and converts them into ASCII and returns the Name of the Device.
        /// </summary>
        /// <param name="nameArray">Panel 0 to Panel 7.</param>
        /// <returns>Returns the Name of the Device.</returns>
        private string GetUintToString(ushort[] nameArray)
        {
            // Each 16-bit word gives its high byte first, then its low byte, skipping zero bytes,
            // and the result is decoded as ASCII. Example on a little-endian machine: 0x4142
            // yields bytes 0x42, 0x41, added as 0x41 then 0x42, giving "AB"; 0x4100 gives "A"
            // alone. A zero byte is dropped rather than ending the name.
            List<byte> byteArray = new List<byte>();
            for (int j = 0; j < nameArray.Length; j++)
            {
                var temp = BitConverter.GetBytes((short)nameArray[j]);
                if (temp != null)
                {
                    if (temp[1] != 0)
                    {
                        byteArray.Add(temp[1]);
                    }
                    if (temp[0] != 0)
                    {
                        byteArray.Add(temp[0]);
                    }
                }
            }

            return System.Text.Encoding.ASCII.GetString(byteArray.ToArray());

        }
        /// <summary>
        /// Raises the kernel OnParameterChanged event after a process-parameter apply.
        /// </summary>
        private void NotifyToFDTOnParameterChanged()
        {
            ((ArchitectureLayer.Services.Service)this).kernel.ServicesManager.NotifyEvent("OnParameterChanged", ON_PARAMETER_CHANGED_ROOT);
        }

        /// <summary>
        /// Lists each failed attribute's parameter as "Id : LongLabel", or just the Id when there
        /// is no label, one per line, under the apply-status error text. The dialog appears for any
        /// non-null list, even an empty one, whenever a function manager exists.
        /// </summary>
        protected override void ShowErrorMessageWhenParametersWritingToTheDeviceFailed(List<IAttribute> failedAttributes)
        {
            string failedsParameters = null;
            if (failedAttributes != null)
            {
                foreach (IAttribute attribute in failedAttributes)
                {
                    IParameter parameter = attribute.Parent as IParameter;
                    if (parameter != null)
                    {
                        IExtendedAttribute attrLabel = parameter.GetAttribute("LongLabel");
                        string longLabel = null;
                        if (attrLabel != null)
                        {
                            longLabel = attrLabel.AsString();
                        }
                        if (!string.IsNullOrEmpty(longLabel))
                        {
                            failedsParameters += parameter.Id + " : " + longLabel + Environment.NewLine;
                        }
                        else
                        {
                            failedsParameters += parameter.Id + Environment.NewLine;
                        }
                    }
                }
            }
            if (failedAttributes != null)
            {
                if (systemDeviceBrick != null && systemDeviceBrick.functionManager != null)
                {
                    var runningCulture = ((ArchitectureLayer.Services.Service)this).kernel.ServicesManager.GetUICulture();
                    if (runningCulture != null)
                    {
                        Properties.Resources.Culture = runningCulture;
                    }
                    var actionmsgconf = new MsgConf(MsgIco.Warning, MsgStyle.OkOnly, MsgBt.RightAlign, Properties.Resources.LBL_APPLY_ACTION_STATUS);
                    var actionMessages = new List<string> { Properties.Resources.APPLY_ACT_STS_ERROR + Environment.NewLine + Environment.NewLine + failedsParameters };
                    systemDeviceBrick.functionManager.DisplayMessageDialogBox(actionmsgconf, actionMessages);
                }
            }

        }
        /// <summary>
        /// Resolves the device port lazily, and again after the cached one is released. It is
        /// fetched only when the kernel and element provider exist and the domain-prefixed
        /// parameter model element is present; otherwise the cached value, possibly null or
        /// released, is returned. A port of another type gives null.
        /// </summary>
        private CommonParametersManager.IDtmParametersManagerPort DrarovoPMPort
        {
            get
            {
                if ((_mPs3PmPort == null && ((ArchitectureLayer.Services.Service)this).kernel != null) || (_mPs3PmPort != null && _mPs3PmPort.Released))
                {
                    if (((ArchitectureLayer.Services.Service)this).kernel != null && ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider != null && ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.ContainsElement(kernel.DomainId + DeviceParameterModelPath))
                    {
                        _mPs3PmPort = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider?.GetElement<
                            ParametersManagerBrick>(DrarovoDeviceParameterModelPath).parameterManagerPort as CommonParametersManager.IDtmParametersManagerPort;
                    }
                }
                return _mPs3PmPort;
            }
        }


        /// <summary>
        /// Gets the device parameter model.
        /// </summary>
        /// <value>
        /// The device parameter model.
        /// </value>
        private IModel DeviceParameterModel
        {
            // Fetches the DeviceParameters model from the port once; while the port or the model
            // is missing, it retries on each access.
            get
            {
                if (deviceParameterModel == null && DrarovoPMPort != null)
                {
                    deviceParameterModel = DrarovoPMPort?.GetModel(DeviceParameterModelId);
                }
                return deviceParameterModel;
            }
        }

        /// <summary>
        /// Get and Set the ProcessParameterModAttr
        /// </summary>
        private IAttribute ProcessParameterModAttr
        {
            // Looked up on each access until found, then kept; null while the extra-data manager
            // lacks the attribute.
            get
            {
                if (processParameterModAttr == null)
                {
                    processParameterModAttr =
                        systemDeviceBrick.
                        ExtraDataParametersManager?.GetAttribute(ProcessParameterModifiedAttributePath);
                }
                return processParameterModAttr;
            }
        }
        private DeviceBrick DtmDeviceBrick
        {
            // Resolved once from the fixed device brick path, then cached.
            get
            {
                if (dtmDeviceBrick == null)
                {
                    dtmDeviceBrick = ((ArchitectureLayer.Services.Service)this).kernel.ElementsProvider.GetElement<DeviceBrick>
                        (DrarovoDeviceBrickPath);
                }
                return dtmDeviceBrick;
            }
        }

        #endregion

        #region privatehelpers

        /// <summary>
        /// Returns the code matching a displayed label for an enumerable attribute, or an empty
        /// string for any other attribute.
        /// </summary>
        private string GetEnumIdForDisplayValue(IAttribute valueAttribute, string newDisplayValue)
        {
            var newSelectedValue = string.Empty;
            var selectedPickListValue = valueAttribute as IEnumerableAttribute;
            if (selectedPickListValue != null)
            {
                newSelectedValue = selectedPickListValue.GetCodeValueFromDisplayedValue(newDisplayValue);
            }
            return newSelectedValue;
        }

        /// <summary>
        /// Single-expression form of CheckIfUnitIsApplicableForTheValue: true for non-mixed
        /// attributes, otherwise only when the value parses as a long.
        /// </summary>
        private bool CheckForUnitApplicability(IAttribute valueAttribute)
        {
            long convertResult;
            return !(valueAttribute is AbstractMixedAttribute) || long.TryParse(valueAttribute.AsString(), out convertResult);

        }
        #endregion
    }

}
