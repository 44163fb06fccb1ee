/*
 * Copies drive identity details and two option-card values into the maintenance report
 * configuration, and keeps them current. The constructor stores the kernel. Initialize finds the
 * two parameter managers and the drive identification parameter. ReadAutoFillParameters then loads
 * the device parameter model and copies each source attribute into a report parameter. Each copy
 * also subscribes OnAttributeValueChanged, which repeats the copy when a source changes.
 * UnbindEventHandlers removes those subscriptions, so the expected order is constructor,
 * Initialize, ReadAutoFillParameters and finally UnbindEventHandlers.
 */
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace ZalreRel.Services.DriveReports
{
    /// <summary>
    /// Object class to process reading of autofill parameters for Maintenance report from the drive.
    /// </summary>
    public class MntReportReadParams
    {
        /// <summary>
        /// handler of the object is referenced to the dictionary of all valorized parameters for an auto-fill.
        /// </summary>
        private Dictionary<string, string> reportAutoFillParams;

        /// <summary>
        /// Resolved by Initialize and used only to look up the drive identification parameter.
        /// </summary>
        private IParametersManagerPort parametersManager_topology;
        /// <summary>
        /// Resolved by Initialize; ReadAutoFillParameters reads the "DeviceParameters" model from
        /// it.
        /// </summary>
        private IParametersManagerPort parametersManager;
        private IKernel kernel;
        /// <summary>
        /// Null until ReadAutoFillParameters runs, yet UpdateMntReportConfigValue and
        /// OnAttributeValueChanged read it without a check, so both need that call to have happened
        /// first.
        /// </summary>
        private IModel deviceParameterModel;

        #region private identifiers

        /// <summary>
        /// Kernel element path of the parameter manager that holds the topology model.
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        private const string DEVICE_PARAMETER_MODEL_PATH = "NERA#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// Path within the topology manager to the current drive's identification parameter, whose
        /// attributes supply the reference, serial number and firmware version.
        /// </summary>
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification";

        #endregion

        #region ATTRIBUTES

        /// <summary>
        /// Attribute ids on the identification parameter; OnAttributeValueChanged also matches them
        /// as switch cases, so they must equal the attribute Id values exactly, spaces included.
        /// </summary>
        private const string DRIVE_REFERENCE_ATB = "Drive_Reference";

        private const string DRIVE_SERIAL_ATB = "Drive_Product serial number";

        private const string DRIVE_FIRMWARE_VERSION_ATB = "Drive_Firmware Version";

        #endregion

        #region Params

        /// <summary>
        /// Source of the three identity attributes; it stays null if the topology lookup fails, and
        /// ReadAutoFillParameters then copies nothing.
        /// </summary>
        private IParameter driveIdentificationParam;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MntReportReadParams"/> class.
        /// </summary>
        public MntReportReadParams(IKernel kernel)
        {
            this.reportAutoFillParams = new Dictionary<string, string>();
            this.kernel = kernel;
        }

        /// <summary>
        /// Fills the three lookup fields and always returns true, even when the drive
        /// identification parameter is not found.
        /// </summary>
        public bool Initialize()
        {
            this.parametersManager_topology = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(TOPOLOGY_PROVIDER_PATH).parameterManagerPort;
            this.parametersManager = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(DEVICE_PARAMETER_MODEL_PATH).parameterManagerPort;
            // The "as" cast leaves the field null when the element found is not an IParameter.
            this.driveIdentificationParam = this.parametersManager_topology.GetElement(PATH_CURRENT_DRIVE_IDENTIFICATION) as IParameter;

            return true;
        }

        /// <summary>
        /// Updates the mnt configuration.
        /// </summary>
        /// <param name="sourceAttribute">The source attribute.</param>
        /// <param name="paramIdToUpdate">The parameter identifier to update.</param>
        private void UpdateMntReportConfigValue(IAttribute sourceAttribute, string paramIdToUpdate)
        {
            // Looked up again on each call, so a configuration missing from the model skips the
            // update without raising an error.
            IConfiguration mntReportConfig = this.deviceParameterModel.GetConfiguration("MaintenanceReportCfg");

            if (sourceAttribute != null && mntReportConfig != null)
            {
                // Removing before adding keeps one subscription per attribute, since
                // ReadAutoFillParameters and the handler both call this method for the same
                // attributes.
                sourceAttribute.ValueChanged -= this.OnAttributeValueChanged;
                sourceAttribute.ValueChanged += this.OnAttributeValueChanged;

                IParameter paramToUpdate = mntReportConfig.GetParameter(paramIdToUpdate);
                if (paramToUpdate != null)
                {
                    // The displayed text of the source is written to both the "Value" and the
                    // "FactoryValue" attributes of the target parameter; either write is skipped
                    // when that attribute is absent.
                    IAttribute valueToUpdate = paramToUpdate.GetAttribute("Value");
                    if (valueToUpdate != null)
                    {
                        valueToUpdate.ChangeFrom(this, sourceAttribute.AsDisplayedValue(), true);
                    }

                    IAttribute factoryValueToUpdate = paramToUpdate.GetAttribute("FactoryValue");
                    if (factoryValueToUpdate != null)
                    {
                        factoryValueToUpdate.ChangeFrom(this, sourceAttribute.AsDisplayedValue(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the autofill parameters for report generation.
        /// </summary>
        public void ReadAutoFillParameters()
        {
            // Sets the model field that the update method and the event handler rely on.
            this.deviceParameterModel = this.parametersManager.GetModel("DeviceParameters");

            IConfiguration mntReportConfig = this.deviceParameterModel.GetConfiguration("MaintenanceReportCfg");
            IConfiguration ramConfig = this.deviceParameterModel.GetConfiguration("RAM");

            // All three lookups must succeed, otherwise no value is copied and no handler is
            // attached.
            if (this.driveIdentificationParam != null && mntReportConfig != null && ramConfig != null)
            {
                IAttribute refAttr = this.driveIdentificationParam.GetAttribute(DRIVE_REFERENCE_ATB);
                if (refAttr != null)
                {
                    this.UpdateMntReportConfigValue(refAttr, "InverterType");
                }

                IAttribute driveSrNoAttr = this.driveIdentificationParam.GetAttribute(DRIVE_SERIAL_ATB);
                if (driveSrNoAttr != null)
                {
                    this.UpdateMntReportConfigValue(driveSrNoAttr, "VsdIdNumber");
                }

                IAttribute firmWareAttr = this.driveIdentificationParam.GetAttribute(DRIVE_FIRMWARE_VERSION_ATB);
                if (firmWareAttr != null)
                {
                    this.UpdateMntReportConfigValue(firmWareAttr, "CurSwVer");
                }

                // Values of the "O1CT" and "O2CT" parameters in the "RAM" configuration; the cast
                // yields null when an attribute is not an IExtendedAttribute, and that option is
                // then skipped.
                IExtendedAttribute o1ctVal = ramConfig.GetParameter("O1CT").GetAttribute("Value") as IExtendedAttribute;
                IExtendedAttribute o2ctVal = ramConfig.GetParameter("O2CT").GetAttribute("Value") as IExtendedAttribute;

                if (o1ctVal != null)
                {
                    this.UpdateMntReportConfigValue(o1ctVal, "OptionHwInstalled1");
                }

                if (o2ctVal != null)
                {
                    this.UpdateMntReportConfigValue(o2ctVal, "OptionHwInstalled2");
                }
            }
        }

        /// <summary>
        /// Occurs when an attribute value changes.
        /// </summary>
        private void OnAttributeValueChanged(object sender, IAttribute attribute)
        {
            // Identity attributes arrive under their own ids, while RAM attributes arrive under
            // the id "Value", so the code dispatches on both forms.
            string attributeId = attribute.Id;

            // If report generation configuration is not present in the model, return
            if (this.deviceParameterModel.GetConfiguration("MaintenanceReportCfg") == null)
            {
                return;
            }

            // Check the attribute name to update auto-fill parameters accordingly
            switch (attributeId)
            {
                // For example, a firmware change arrives with id "Drive_Firmware Version", matches
                // here, and writes the new displayed text to "CurSwVer"; the call also
                // re-subscribes the attribute, leaving one handler in place.
                case MntReportReadParams.DRIVE_REFERENCE_ATB:
                    this.UpdateMntReportConfigValue(attribute, "InverterType");
                    break;
                case MntReportReadParams.DRIVE_FIRMWARE_VERSION_ATB:
                    this.UpdateMntReportConfigValue(attribute, "CurSwVer");
                    break;
                case MntReportReadParams.DRIVE_SERIAL_ATB:
                    this.UpdateMntReportConfigValue(attribute, "VsdIdNumber");
                    break;
            }

            // The identity ids differ from "Value", so only the RAM attributes reach this block.
            if (attribute.Id == "Value")
            {
                // The parameter that owns the attribute tells the options apart: "O1CT" maps to
                // "OptionHwInstalled1" and "O2CT" maps to "OptionHwInstalled2".
                attributeId = attribute.Parent.Id;

                IConfiguration ramConfig = this.deviceParameterModel.GetConfiguration("RAM");

                switch (attributeId)
                {
                    case "O1CT":
                        // The value is read again from the model rather than taken from the event
                        // argument, and the copy then uses that fresh attribute.
                        IExtendedAttribute o1ctVal = ramConfig.GetParameter("O1CT").GetAttribute("Value") as IExtendedAttribute;
                        if (o1ctVal != null)
                        {
                            this.UpdateMntReportConfigValue(o1ctVal, "OptionHwInstalled1");
                        }

                        break;
                    case "O2CT":
                        IExtendedAttribute o2ctVal = ramConfig.GetParameter("O2CT").GetAttribute("Value") as IExtendedAttribute;
                        if (o2ctVal != null)
                        {
                            this.UpdateMntReportConfigValue(o2ctVal, "OptionHwInstalled2");
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Unbinds the event handlers.
        /// </summary>
        public void UnbindEventHandlers()
        {
            // Uses the field set by Initialize, so Initialize must have run before this method is
            // called.
            IAttribute refAttr = this.driveIdentificationParam.GetAttribute(DRIVE_REFERENCE_ATB);
            if (refAttr != null)
            {
                refAttr.ValueChanged -= this.OnAttributeValueChanged;
            }

            IAttribute driveSrNoAttr = this.driveIdentificationParam.GetAttribute(DRIVE_SERIAL_ATB);
            if (driveSrNoAttr != null)
            {
                driveSrNoAttr.ValueChanged -= this.OnAttributeValueChanged;
            }

            IAttribute firmWareAttr = this.driveIdentificationParam.GetAttribute(DRIVE_FIRMWARE_VERSION_ATB);
            if (firmWareAttr != null)
            {
                firmWareAttr.ValueChanged -= this.OnAttributeValueChanged;
            }

            // The RAM attributes are unsubscribed only when ReadAutoFillParameters has loaded the
            // model, because they were subscribed only through that method.
            if (this.deviceParameterModel != null)
            {
                IExtendedAttribute o1ctVal = this.deviceParameterModel.GetConfiguration("RAM").GetParameter("O1CT").GetAttribute("Value") as IExtendedAttribute;
                if (o1ctVal != null)
                {
                    ((IAttribute)o1ctVal).ValueChanged -= this.OnAttributeValueChanged;
                }

                IExtendedAttribute o2ctVal = this.deviceParameterModel.GetConfiguration("RAM").GetParameter("O2CT").GetAttribute("Value") as IExtendedAttribute;
                if (o2ctVal != null)
                {
                    ((IAttribute)o2ctVal).ValueChanged -= this.OnAttributeValueChanged;
                }
            }
        }
    }
}
