/*
 * Reads drive identification values from the kernel's system device and turns them into the
 * characteristics and card-structure data that the export uses. The constructor resolves the
 * system device once and caches three identification parameters plus the device-name attribute.
 * Every later read goes through one of three lookup helpers that return an empty string when a
 * parameter or attribute is missing. GetCharacteristics and GetStructure only read from those
 * cached objects, so a reader built while the system device was absent yields empty strings
 * instead of throwing.
 */
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using NeraDtmKernelPresenters.Helpers;
using NeraDtmKernelPresenters.Properties;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;

namespace NeraDtmKernelPresenters.Helpers
{
    public class ReadTopology
    { 
        private IKernel _kernel;
        const string TOPOLOGY_PROVIDER_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel|";
        /// <summary>
        /// Parameter-manager paths of the identification parameters for the drive and its two
        /// option boards, resolved once in the constructor.
        /// </summary>
        const string PATH_CURRENT_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|";
        const string PATH_CURRENT_OB1_IDENTIFICATION = "MDL#Topology|CFG#Drive_Current|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|";
        const string PATH_CURRENT_OB2_IDENTIFICATION = "MDL#Topology|CFG#Drive_Current|CFG#NERAOB2_Current|PRM#NERAOB2_Identification|";
        /// <summary>
        /// Appended to kernel.DomainId to form the full element id of the system device brick.
        /// </summary>
        const string SYSTEM_DEVICE_PATH = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";
        /// <summary>
        /// Looked up in the extra-data parameters manager rather than the main one, which is why it
        /// is cached as its own attribute.
        /// </summary>
        const string DEVICE_NAME_PATH = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        /// <summary>
        /// Attribute names read from the drive identification parameter through GetAttributeValue.
        /// </summary>
        const string REFERENCE_PATH = "Drive_Reference";
        const string HWTYPE_PATH = "Drive_HardwareType";
        const string SUPPLY_VOLTAGE_PATH = "Drive_Supply Voltage";
        const string NOMINAL_POWER_PATH = "Drive_Nominal Power";
        const string NOMINAL_CURRENT_PATH = "Drive_Nominal Current";
        /// <summary>
        /// These four are read from the matching option board parameter, not the drive one.
        /// </summary>
        const string OB1_REFERENCE_PATH = "NERAOB1_Reference";
        const string OB2_REFERENCE_PATH = "NERAOB2_Reference";
        const string OB1_NAME_PATH = "NERAOB1_Name";
        const string OB2_NAME_PATH = "NERAOB2_Name";



        /// Module Structure
        const string ATTRIBUTE_DRIVE_SERIAL_NUMBER = "Drive_Product serial number";
        const string ATTRIBUTE_DRIVE_FIELDBUS = "Drive_Fieldbus";
        const string ATTRIBUTE_DRIVE_FIELDBUS_ADDRESS = "Drive_FieldbusAddress";
        const string FIRMWARE_VERSION_PATH = "Drive_Firmware Version";

        /// <summary>
        /// Internal card 1 feeds the control board row and card 2 the power board row.
        /// </summary>
        const string ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER = "Drive_Internal Card 1 Info.SerialNumber";
        const string ATTRIBUTE_CONTROL_BOARD_VERSION = "Drive_Internal Card 1 Info.Version";

        const string ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER = "Drive_Internal Card 2 Info.SerialNumber";
        const string ATTRIBUTE_POWER_BOARD_VERSION = "Drive_Internal Card 2 Info.Version";

        const string ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS = "Drive_Embedded Card Fieldbus";
        const string ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS_ADDRESS = "Drive_Embedded Card Fieldbus Address";

        /// <summary>
        /// Although they describe option boards, these fieldbus entries are attributes of the drive
        /// identification parameter, not of the option board parameters.
        /// </summary>
        const string ATTRIBUTE_OB1_FIELDBUS_ADDRESS = "Drive_Option Board 1 Fieldbus Address";
        const string ATTRIBUTE_OB1_FIELDBUS = "Drive_Option Board 1 Fieldbus";

        const string ATTRIBUTE_OB2_FIELDBUS_ADDRESS = "Drive_Option Board 2 Fieldbus Address";
        const string ATTRIBUTE_OB2_FIELDBUS = "Drive_Option Board 2 Fieldbus";

        public NeraTopologyInformation topologyInformation;

        /// <summary>
        /// Each stays null if the system device or its path is not found; the lookup helpers treat
        /// null as an empty value.
        /// </summary>
        private IParameter identificationParamter = null;
        private IParameter identificationOB1Paramter = null;
        private IParameter identificationOB2Paramter = null;
        private IAttribute deviceNameAttr = null;

        #region Public Methods

        /// <summary>
        /// Resolves the system device brick and caches the lookups; a missing brick is tolerated
        /// and leaves all four fields null.
        /// </summary>
        public ReadTopology(IKernel kernel)
        {
            _kernel = kernel;
            // The as-cast turns any result that is not a SystemDeviceBrick into null, which the
            // check below absorbs.
            SystemDeviceBrick systemDevice = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + SYSTEM_DEVICE_PATH) as SystemDeviceBrick;
            if (systemDevice != null)
            {
                identificationParamter = systemDevice.ParametersManager.GetElement(PATH_CURRENT_DRIVE_IDENTIFICATION) as IParameter;
                identificationOB1Paramter = systemDevice.ParametersManager.GetElement(PATH_CURRENT_OB1_IDENTIFICATION) as IParameter;
                identificationOB2Paramter = systemDevice.ParametersManager.GetElement(PATH_CURRENT_OB2_IDENTIFICATION) as IParameter;
                // The device name lives in the extra-data manager, a separate store from the
                // identification parameters.
                deviceNameAttr = systemDevice.extraDataParametersManager.GetElement(DEVICE_NAME_PATH) as IAttribute;
            }
        }

        /// <summary>
        /// Gets Reference 
        /// </summary>
        /// <returns></returns>
        public string GetReference()
        {
            // Empty string when the drive parameter or the attribute is missing; the presenter
            // then suggests no file name.
            return GetAttributeValue(REFERENCE_PATH);
        }

        public TopologyPanel.SelectedReferenceData GetCharacteristics()
        {
            // Each field comes from the drive parameter. DeviceName is assigned only when its
            // attribute was found and is otherwise left unassigned.
            TopologyPanel.SelectedReferenceData data = new TopologyPanel.SelectedReferenceData();
            data.Reference = GetAttributeValue(REFERENCE_PATH);
            data.HardwareType = GetAttributeValue(HWTYPE_PATH);
            data.Voltage = GetAttributeValue(SUPPLY_VOLTAGE_PATH);
            data.Power = GetAttributeValue(NOMINAL_POWER_PATH);
            data.Current = GetAttributeValue(NOMINAL_CURRENT_PATH);

            if (deviceNameAttr != null)
            {
                data.DeviceName = deviceNameAttr.AsString();
            }

            return data;
        }

        public List<DeviceStructure> GetStructure()
        {
            // Always builds six rows in a fixed order: drive, control board, power board, embedded
            // communication, option board 1, option board 2. The exporters write them in this
            // order.
            List<DeviceStructure> deviceStructures = new List<DeviceStructure>();

            var device = new DeviceStructure();
            device.Card = Resources.DEVICE;
            device.Reference = GetAttributeValue(REFERENCE_PATH);
            device.SerialNumber = GetAttributeValue(ATTRIBUTE_DRIVE_SERIAL_NUMBER);
            device.FieldBus = GetAttributeValue(ATTRIBUTE_DRIVE_FIELDBUS);
            device.Address = GetAttributeValue(ATTRIBUTE_DRIVE_FIELDBUS_ADDRESS);
            device.Version = GetAttributeValue(FIRMWARE_VERSION_PATH); ;
            deviceStructures.Add(device);

            var controlBoard = new DeviceStructure();
            controlBoard.Card = Resources.CONTROL_BOARD;
            // Columns that do not apply to a card are set to empty strings rather than left null,
            // so every row carries six values.
            controlBoard.Reference = "";
            controlBoard.SerialNumber = GetAttributeValue(ATTRIBUTE_CONTROL_BOARD_SERIAL_NUMBER);
            controlBoard.FieldBus = "";
            controlBoard.Address = "";
            controlBoard.Version = GetAttributeValue(ATTRIBUTE_CONTROL_BOARD_VERSION);
            deviceStructures.Add(controlBoard);

            var powerBoard = new DeviceStructure();
            powerBoard.Card = Resources.POWER_BOARD;
            powerBoard.Reference = "";
            powerBoard.SerialNumber = GetAttributeValue(ATTRIBUTE_POWER_BOARD_SERIAL_NUMBER);
            powerBoard.FieldBus = "";
            powerBoard.Address = "";
            powerBoard.Version = GetAttributeValue(ATTRIBUTE_POWER_BOARD_VERSION);
            deviceStructures.Add(powerBoard);

            var embeddedComm = new DeviceStructure();
            embeddedComm.Card = Resources.EMBEDDED_COMM_BOARD;
            embeddedComm.Reference = "";
            embeddedComm.SerialNumber = "";
            embeddedComm.FieldBus = GetAttributeValue(ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS);
            embeddedComm.Address = GetAttributeValue(ATTRIBUTE_DRIVE_EMBEDDED_COMM_FIELDBUS_ADDRESS);
            embeddedComm.Version = "";
            deviceStructures.Add(embeddedComm);

            var OB1 = new DeviceStructure();
            // Label and reference come from the option board's own parameter. With no board
            // present, these read back empty, but the row is still added.
            OB1.Card = GetAttributeOB1Value(OB1_NAME_PATH);
            OB1.Reference = GetAttributeOB1Value(OB1_REFERENCE_PATH);
            OB1.SerialNumber = "";
            // Fieldbus and address for the option board come from the drive parameter, not the
            // board's.
            OB1.FieldBus = GetAttributeValue(ATTRIBUTE_OB1_FIELDBUS);
            OB1.Address = GetAttributeValue(ATTRIBUTE_OB1_FIELDBUS_ADDRESS);
            OB1.Version = "";
            deviceStructures.Add(OB1);

            var OB2 = new DeviceStructure();
            OB2.Card = GetAttributeOB2Value(OB2_NAME_PATH);
            OB2.Reference = GetAttributeOB2Value(OB2_REFERENCE_PATH);
            OB2.SerialNumber = "";
            OB2.FieldBus = GetAttributeValue(ATTRIBUTE_OB2_FIELDBUS);
            OB2.Address = GetAttributeValue(ATTRIBUTE_OB2_FIELDBUS_ADDRESS);
            OB2.Version = "";
            deviceStructures.Add(OB2);

            return deviceStructures;
        }

        /// <summary>
        /// Collects version and serial rows for three module kinds. With non-empty names, it yields
        /// 12 + 16 + 16 = 44 rows in that order.
        /// </summary>
        private List<DeviceStructure> GetBricksInfo()
        {
            var bricksInfo = new List<DeviceStructure>();

            bricksInfo.AddRange(this.ReadBrickInfo(Resources.POWER_MODULE, 12, "Drive_PB Version ", "Drive_PB SerialNo "));
            bricksInfo.AddRange(this.ReadBrickInfo(Resources.AFE_MODULE, 16, "Drive_AFE Version ", "Drive_AFE SerialNo "));
            bricksInfo.AddRange(this.ReadBrickInfo(Resources.BREAKING_UNIT_MODULE, 16, "Drive_BU Version ", "Drive_BU SerialNo "));

            return bricksInfo;
        }

        /// <summary>
        /// Reads numbered attribute pairs by appending the index to each prefix. For example, brick
        /// 3 with the power-module prefixes reads "Drive_PB Version 3" and "Drive_PB SerialNo 3",
        /// and the row is labelled with the brick name followed by " 3".
        /// </summary>
        private List<DeviceStructure> ReadBrickInfo(string brickName, ushort numberOfBricks, string versionAttr, string serialNoAttr)
        {
            var bricksInfo = new List<DeviceStructure>();

            // The index runs from 1 to numberOfBricks inclusive, so a count of 0 gives an empty
            // list.
            for (int i = 1; i <= numberOfBricks; i++)
            {
                var readVersion = this.GetAttributeValue(versionAttr + i.ToString());
                var readSerialNo = this.GetAttributeValue(serialNoAttr + i.ToString());

                // An empty brick name adds no rows, although both attributes are still read.
                if (!String.IsNullOrEmpty(brickName))
                {
                    bricksInfo.Add(new DeviceStructure() { Card = brickName + " " + i.ToString(), SerialNumber = readSerialNo, Version = readVersion });
                }
            }

            return bricksInfo;
        }

        /// <summary>
        /// Shared lookup for every drive-level value. A null parameter and an unknown attribute
        /// both give string.Empty rather than an exception.
        /// </summary>
        private string GetAttributeValue(string attributeName)
        {
            string value = string.Empty;

            if (identificationParamter != null)
            {
                IAttribute attribute = identificationParamter.GetAttribute(attributeName);
                if (attribute != null)
                {
                    value = attribute.AsString();
                }
            }
            return value;
        }

        /// <summary>
        /// Same lookup against option board 2's parameter.
        /// </summary>
        private string GetAttributeOB2Value(string attributeName)
        {
            string value = string.Empty;

            if (identificationOB2Paramter != null)
            {
                IAttribute attribute = identificationOB2Paramter.GetAttribute(attributeName);
                if (attribute != null)
                {
                    value = attribute.AsString();
                }
            }
            return value;
        }

        /// <summary>
        /// Same lookup against option board 1's parameter, which keeps OB1 names apart from the
        /// drive's.
        /// </summary>
        private string GetAttributeOB1Value(string attributeName)
        {
            string value = string.Empty;

            if (identificationOB1Paramter != null)
            {
                IAttribute attribute = identificationOB1Paramter.GetAttribute(attributeName);
                if (attribute != null)
                {
                    value = attribute.AsString();
                }
            }
            return value;
        }
        #endregion Public Methods
    }
}
