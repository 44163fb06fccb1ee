namespace NERADeviceServicesV1.Fault
{
    using System;
    using ArchitectureLayer.Services;
    using DD.SysDev.Architecture;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using DriveTransportServices.DriveTransportTypes;
    using System.Collections;
    using JalteMex.Common;
    using System.Threading;

    /// <summary>
    /// Service class for retrieving Fault related information
    /// </summary>
    public class NeraFaultInformation : SynchronousService
    {
        #region Fields
        /// <summary>
        /// NERA Device Brick
        /// </summary>
        private IDeviceBrick _deviceBrick = null;

        /// <summary>
        /// Device Brick
        /// </summary>
        private IDeviceBrick _systemDeviceBrick = null;

        /// <summary>
        /// ParameterManager.
        /// </summary>
        private IParametersManagerPort devicePm = null;

        /// <summary>
        /// ReadObjects Action ID.
        /// </summary>
        private const string ReadObjectsActionID = "ReadObjects";

        /// <summary>
        /// Service ID
        /// </summary>
        private const string SERVICE_ID = "FaultContextData";

        /// <summary>
        /// Fault code byte position in the byte array.
        /// </summary>
        private const ushort FaultCodeBytePositon = 0;

        /// <summary>
        /// Time higher byte position in the byte array.
        /// </summary>
        private const ushort TimeHigherBytePosition = 8;

        /// <summary>
        /// Time lower byte position in the byte array.
        /// </summary>
        private const ushort TimeLowerBytePosition = 9;

        /// <summary>
        /// Date higher byte position in the byte array.
        /// </summary>
        private const ushort DateHigherBytePosition = 3;

        /// <summary>
        /// Date lower byte position in the byte array.
        /// </summary>
        private const ushort DateLowerBytePosition = 4;

        /// <summary>
        /// HMIS Status byte position.
        /// </summary>
        private const ushort HMISStatusBytePosition = 14;

        /// <summary>
        /// ETA higher byte position.
        /// </summary>
        private const ushort EtaHigherBytePosition = 16;

        /// <summary>
        /// ETA Lower byte position.
        /// </summary>
        private const ushort EtaLowerBytePosition = 17;

        /// <summary>
        /// ETI higher byte position.
        /// </summary>
        private const ushort EtiHigherBytePosition = 19;

        /// <summary>
        /// ETI Lower byte position.
        /// </summary>
        private const ushort EtiLowerBytePosition = 20;

        /// <summary>
        /// CMD higher byte position.
        /// </summary>
        private const ushort CmdHigherBytePosition = 22;

        /// <summary>
        /// CMD lower byte position.
        /// </summary>
        private const ushort CmdLowerBytePosition = 23;

        /// <summary>
        /// Instantenous Current higher byte position.
        /// </summary>
        private const ushort InstCurrentHigherBytePosition = 25;

        /// <summary>
        /// Instantenous Current lower byte position.
        /// </summary>
        private const ushort InstCurrentLowerBytePosition = 26;

        /// <summary>
        /// DCBus Voltage higher byte position.
        /// </summary>
        private const ushort DCBusVoltageHigherBytePosition = 31;

        /// <summary>
        /// DCBus Voltage lower byte position.
        /// </summary>
        private const ushort DCBusVoltageLowerBytePosition = 32;

        /// <summary>
        /// Instantenous Speed higher byte position.
        /// </summary>
        private const ushort InstSpeedHigherBytePosition = 37;

        /// <summary>
        /// Instantenous Speed lower byte position.
        /// </summary>
        private const ushort InstSpeedLowerBytePosition = 38;

        /// <summary>
        /// Instantenous Torque higher byte position.
        /// </summary>
        private const ushort InstTorqueHigherBytePosition = 44;

        /// <summary>
        /// Instantenous Torque lower byte position.
        /// </summary>
        private const ushort InstTorqueLowerBytePosition = 45;

        /// <summary>
        /// Drive Thermal higher byte position.
        /// </summary>
        private const ushort DriveThermalHigherBytePosition = 50;

        /// <summary>
        /// Drive Thermal lower byte position.
        /// </summary>
        private const ushort DriveThermalLowerBytePosition = 51;

        /// <summary>
        /// TJP higher byte position.
        /// </summary>
        private const ushort TJPHigherBytePosition = 56;

        /// <summary>
        /// TJP lower byte position.
        /// </summary>
        private const ushort TJPLowerBytePosition = 57;

        /// <summary>
        /// Switch Freq higher byte position.
        /// </summary>
        private const ushort SwitchFreqHigherBytePosition = 63;

        /// <summary>
        /// Switch Freq lower byte position.
        /// </summary>
        private const ushort SwitchFreqLowerBytePosition = 64;

        /// <summary>
        /// Run Elapsed Time higher byte position.
        /// </summary>
        private const ushort RunElapsedTimeHigherBytePosition = 70;

        /// <summary>
        /// Run Elapsed Time lower byte position.
        /// </summary>
        private const ushort RunElapsedTimeLowerBytePosition = 71;

        /// <summary>
        /// Motor Thermal higher byte position.
        /// </summary>
        private const ushort MotorThermalHigherBytePosition = 76;

        /// <summary>
        /// Motor Thermal lower byte position.
        /// </summary>
        private const ushort MotorThermalLowerBytePosition = 77;

        /// <summary>
        /// Command reference higher byte position.
        /// </summary>
        private const ushort CmdRefHigherBytePosition = 82;

        /// <summary>
        /// Command reference lower byte position.
        /// </summary>
        private const ushort CmdRefLowerBytePosition = 83;

        /// <summary>
        /// Power Brick ID higher byte position.
        /// </summary>
        private const ushort PowerBrickIDHigherBytePosition = 85;

        /// <summary>
        /// Power Brick ID lower byte position.
        /// </summary>
        private const ushort PowerBrickIDLowerBytePosition = 86;

        /// <summary>
        /// AFE Brick ID higher byte position.
        /// </summary>
        private const ushort AFEBrickIDHigherBytePosition = 88;

        /// <summary>
        /// AFE Brick ID lower byte position.
        /// </summary>
        private const ushort AFEBrickIDLowerBytePosition = 89;

        /// <summary>
        /// BU Brick ID higher byte position.
        /// </summary>
        private const ushort BUBrickIDHigherBytePosition = 91;
        /// <summary>
        /// BU Brick ID lower byte position.
        /// </summary>
        private const ushort BUBrickIDLowerBytePosition = 92;

        /// <summary>
        /// Object Id of the current fault record.
        /// </summary>
        private const ushort Fault0 = 0x1200;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the NeraFaultInformation class.
        /// </summary>
        /// <param name="serviceOwner">Device Brick instance.</param>
        public NeraFaultInformation(IDeviceBrick serviceOwner)
                        : base(SERVICE_ID, serviceOwner)
        {
            // The owner supplies both the parameter store written to for display and the parent
            // device whose protocol manager performs the reads.
            _deviceBrick = serviceOwner;
            devicePm = _deviceBrick.ParametersManager;
            // Reads go through the parent device, not this brick, so a brick without a parent
            // fails on the first read.
            _systemDeviceBrick = _deviceBrick.ParentDevice;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the faults information and updates the global parameter variable
        /// </summary>
        /// <param name="arguments">Input parameter.</param>
        /// <returns>Returns success or failure.</returns>
        protected override object[] DoExecute(params object[] arguments)
        {
            // With anything other than exactly two arguments nothing is read and the call still
            // reports true.
            object[] resetAllresult = new object[] { true };
            bool allFaultsRead = true;

            if (arguments != null && arguments.Length == 2)
            {
                // "TUN" as the second argument delays every read below by three seconds, so this
                // call blocks its caller for that long.
                if (arguments[1] != null && arguments[1].ToString() == "TUN")
                {
                    //The Delay is introduced to wait till PLC completes the negative motor's torque value calculation
                    Thread.Sleep(3000);
                }
                
                // History records 1 to F sit at even object ids after the current record: record n
                // is Fault0 + 2n, so record 1 is 0x1202 and record F is 0x121E. They are read two
                // per request.
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 2), (short)(Fault0 + 4) }, new string[] { "1", "2" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 6), (short)(Fault0 + 8) }, new string[] { "3", "4" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 10), (short)(Fault0 + 12) }, new string[] { "5", "6" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 14), (short)(Fault0 + 16) }, new string[] { "7", "8" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 18), (short)(Fault0 + 20) }, new string[] { "9", "A" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 22), (short)(Fault0 + 24) }, new string[] { "B", "C" });
                allFaultsRead &= UpdateFaults(new object[] { (short)(Fault0 + 26), (short)(Fault0 + 28) }, new string[] { "D", "E" });
                // Fifteen history records do not pair evenly, so record F is read on its own.
                allFaultsRead &= UpdateFault((ushort)(Fault0 + 30), "F");

                // The first argument names the state code and the second the status; only these
                // two combinations touch record 0.
                if ((string)arguments[0] == "PS30" && (string)arguments[1] != "RDY")
                {
                    // Plain assignment here, not &=, so after this read the returned status
                    // reflects record 0 alone.
                    allFaultsRead = UpdateFault(Fault0, "0");
                }
                
                else if ((string)arguments[0] == "HMIS" && (string)arguments[1] == "RDY")
                {
                    // DP0 is the same parameter that UpdateFaultData sets from the fault code for
                    // index "0".
                    IAttribute faultAllowModificationAttr = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value") as IAttribute;
                    if (faultAllowModificationAttr != null)
                    {
                        faultAllowModificationAttr.ChangeFrom(this, 0, true);
                    }
                    // Ninety zero bytes stand in for record 0, so every index-0 field shows zero.
                    // Length 90 covers the Power Brick ID (needs more than 86) and the AFE Brick
                    // ID (needs more than 89), but not the BU Brick ID (needs more than 92), so
                    // that one keeps its previous value.
                    byte[] faultBytes = new byte[90];
                    UpdateFaultData(faultBytes, "0");
                }

                // Any status from a read that got no reply turns the whole result false.
                resetAllresult[0] = allFaultsRead;
            }

            return resetAllresult;
        }

        /// <summary>
        /// This Method gets the faults information and updates the global parameter variable for two fault records.
        /// </summary>
        /// <param name="faultObjectIds">fault parameter Object Ids.</param>
        /// <param name="faultObjectIndex">fault parameter indexes.</param>
        /// <returns>Returns success or failure.</returns>
        private bool UpdateFaults(object[] faultObjectIds, string[] faultObjectIndex)
        {
            // Stays null when there is no protocol manager or it is in timeout, which is reported
            // the same way as a missing reply.
            object[] readObjectResult = null;
            int resultIndex = 0;
            bool serviceExecutedSuccessfully = true;

            if (_systemDeviceBrick.ProtocolsManager != null && !_systemDeviceBrick.ProtocolsManager.IsInTimeout())
            {
                readObjectResult = _systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, faultObjectIds);
            }

            // Only a missing reply counts as failure; a reply whose first element is false still
            // returns true and simply updates nothing.
            if (readObjectResult == null)
            {
                serviceExecutedSuccessfully = false;
            }

            if (readObjectResult != null && readObjectResult.Length == 2
                && (bool)readObjectResult[0])
            {
                ReadObjectResult[] bytesReadObject = (ReadObjectResult[])readObjectResult[1];
                // Results are matched to indexes by position, so faultObjectIndex must list
                // indexes in the same order as faultObjectIds. A reply with any count other than
                // two is ignored.
                if (bytesReadObject != null && bytesReadObject.Length == 2)
                {
                    foreach (string index in faultObjectIndex)
                    {
                        byte[] result = bytesReadObject[resultIndex].value;
                        // A record with no data leaves that index's displayed values unchanged,
                        // but the position still advances so the next record keeps its own index.
                        if (result != null)
                        {
                            UpdateFaultData(result, index);
                        }

                        resultIndex++;
                    }
                }
            }

            // True does not mean both records were shown, only that the device answered.
            return serviceExecutedSuccessfully;
        }

        /// <summary>
        /// This Method gets the faults information and updates the global parameter variable for current fault
        /// </summary>
        /// <param name="FaultId">fault parameter Object Id.</param>
        /// <param name="parameterIndex">fault parameter index.</param>
        /// <returns>Returns success or failure.</returns>
        private bool UpdateFault(ushort FaultId, string parameterIndex)
        {
            object[] readObjectResult = null;
            bool serviceExecutedSuccessfully = true;

            // The id is boxed as ushort here, whereas UpdateFaults passes shorts.
            object[] currentFaultId = { FaultId };

            if (_systemDeviceBrick.ProtocolsManager != null && !_systemDeviceBrick.ProtocolsManager.IsInTimeout())
            {
                readObjectResult = _systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, currentFaultId);
            }

            // As in UpdateFaults, only a missing reply is reported as failure.
            if (readObjectResult == null)
            {
                serviceExecutedSuccessfully = false;
            }

            if (readObjectResult != null && readObjectResult.Length == 2
                && (bool)readObjectResult[0])
            {
                ReadObjectResult[] bytesReadObject = (ReadObjectResult[])readObjectResult[1];
                if (bytesReadObject != null && bytesReadObject.Length == 1)
                {
                    byte[] result = bytesReadObject[0].value;
                    if (result != null)
                    {
                        UpdateFaultData(result, parameterIndex);
                    }
                }
            }

            return serviceExecutedSuccessfully;
        }

        /// <summary>
        /// This Method shall update all the properties of the fault window, Indexing goes from 0 to F.
        /// </summary>
        /// <param name="faultBytes">fault parameter result array.</param>
        /// <param name="index">index to be updated.</param>
        private void UpdateFaultData(byte[] faultBytes, string index)
        {
            //Date And Time Byte and Conversion
            string time = GetFaultTime(new byte[] { faultBytes[TimeLowerBytePosition], faultBytes[TimeHigherBytePosition] });
            // Parameter paths are built by appending the index to a name prefix; a parameter
            // missing from the store is skipped silently.
            IAttribute faultTime = devicePm.GetElement("MDL#DeviceParameters|CFG#FaultTimestamp|PRM#FaultTime" + index + "|ATB#Value") as IAttribute;
            string date = GetFaultDate(new byte[] { faultBytes[DateLowerBytePosition], faultBytes[DateHigherBytePosition] });

            // The result reads time first, then date, for example "12:30 01/01/30".
            string finaltimestamp = time  + " " + date;
            if (faultTime != null)
            {
                faultTime.ChangeFrom(this, finaltimestamp, true);
            }

            //Current Fault and its Conversion
            DrarovoParameterEnums.LFT_PARAMETER_VALUES currFault = GetCurrentFaultValue(faultBytes[FaultCodeBytePositon]);
            IAttribute currentFault = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#DP" + index + "|ATB#Value") as IAttribute;
            if (currentFault != null)
            {
                currentFault.ChangeFrom(this, currFault, true);
            }

            //HMIS Status Byte and Conversion
            DrarovoParameterEnums.HMIS_PARAMETER_VALUES hmisValue = GetHMISCode(faultBytes[HMISStatusBytePosition]);
            IAttribute currentHMIS = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#HS" + index + "|ATB#Value") as IAttribute;
            if (currentHMIS != null)
            {
                currentHMIS.ChangeFrom(this, hmisValue, true);
            }

            //ETA Speed Value
            short inst_speedValue = BitConverter.ToInt16(new byte[] { faultBytes[EtaLowerBytePosition], faultBytes[EtaHigherBytePosition] }, 0);
            IAttribute etaSpeed = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#EP" + index + "|ATB#Value") as IAttribute;
            if (etaSpeed != null)
            {
                etaSpeed.ChangeFrom(this, inst_speedValue, true);
            }

            //ETI Current Byte and Conversion
            short inst_current = BitConverter.ToInt16(new byte[] { faultBytes[EtiLowerBytePosition], faultBytes[EtiHigherBytePosition] }, 0);
            IAttribute etiCurrent = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#IP" + index + "|ATB#Value") as IAttribute;
            if (etiCurrent != null)
            {
                etiCurrent.ChangeFrom(this, inst_current, true);
            }

            //Drive Command Byte and Conversion
            short cmdValue = BitConverter.ToInt16(new byte[] { faultBytes[CmdLowerBytePosition], faultBytes[CmdHigherBytePosition] }, 0);
            IAttribute cmd = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#CMP" + index + "|ATB#Value") as IAttribute;
            if (cmd != null)
            {
                cmd.ChangeFrom(this, cmdValue, true);
            }

            //Inst Current Byte and Conversion
            short instCurrent = BitConverter.ToInt16(new byte[] { faultBytes[InstCurrentLowerBytePosition], faultBytes[InstCurrentHigherBytePosition] }, 0);
            IAttribute instCurrentvalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#LCP" + index + "|ATB#Value") as IAttribute;
            if (instCurrentvalue != null)
            {
                instCurrentvalue.ChangeFrom(this, instCurrent, true);
            }

            //DCBus Voltage Byte and Conversion
            short dcBusVoltage = BitConverter.ToInt16(new byte[] { faultBytes[DCBusVoltageLowerBytePosition], faultBytes[DCBusVoltageHigherBytePosition] }, 0);
            // Negative DC bus readings are shown as 0; all other fields keep their sign.
            if (dcBusVoltage < 0)
            {
                dcBusVoltage = 0;
            }
            IAttribute dcBusVoltageValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#ULP" + index + "|ATB#Value") as IAttribute;
            if (dcBusVoltageValue != null)
            {
                dcBusVoltageValue.ChangeFrom(this, dcBusVoltage, true);
            }

            //Instantaneous Speed Byte and Conversion
            short instSpeed = BitConverter.ToInt16(new byte[] { faultBytes[InstSpeedLowerBytePosition], faultBytes[InstSpeedHigherBytePosition] }, 0);
            IAttribute instSpeedvalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#RFP" + index + "|ATB#Value") as IAttribute;
            if (instSpeedvalue != null)
            {
                instSpeedvalue.ChangeFrom(this, instSpeed, true);
            }

            //Instantaneous Torque Byte and Conversion
            short instTorque = BitConverter.ToInt16(new byte[] { faultBytes[InstTorqueLowerBytePosition], faultBytes[InstTorqueHigherBytePosition] }, 0);
            IAttribute instTorqueValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#OTP" + index + "|ATB#Value") as IAttribute;
            if (instTorqueValue != null)
            {
                instTorqueValue.ChangeFrom(this, instTorque, true);
            }

            //Drive Temperature Byte and Conversion
            short driveThermal = BitConverter.ToInt16(new byte[] { faultBytes[DriveThermalLowerBytePosition], faultBytes[DriveThermalHigherBytePosition] }, 0);
            IAttribute driveTempValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#TDP" + index + "|ATB#Value") as IAttribute;
            if (driveTempValue != null)
            {
                driveTempValue.ChangeFrom(this, driveThermal, true);
            }

            //TJP Value
            short tjpValue = BitConverter.ToInt16(new byte[] { faultBytes[TJPLowerBytePosition], faultBytes[TJPHigherBytePosition] }, 0);
            IAttribute tjpValuevalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#TJP" + index + "|ATB#Value") as IAttribute;
            if (tjpValuevalue != null)
            {
                tjpValuevalue.ChangeFrom(this, tjpValue, true);
            }

            //Switching Frequency Value
            short switchingFreqValue = BitConverter.ToInt16(new byte[] { faultBytes[SwitchFreqLowerBytePosition], faultBytes[SwitchFreqHigherBytePosition] }, 0);
            IAttribute switchingFreqvalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#SFP" + index + "|ATB#Value") as IAttribute;
            if (switchingFreqvalue != null)
            {
                switchingFreqvalue.ChangeFrom(this, switchingFreqValue, true);
            }

            //Run Elapsed Time Value
            short runTimeValue = BitConverter.ToInt16(new byte[] { faultBytes[RunElapsedTimeLowerBytePosition], faultBytes[RunElapsedTimeHigherBytePosition] }, 0);
            IAttribute runTimevalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#RTP" + index + "|ATB#Value") as IAttribute;
            if (runTimevalue != null)
            {
                runTimevalue.ChangeFrom(this, runTimeValue, true);
            }

            //MotorThermal Byte and Conversion
            short motorThermal = BitConverter.ToInt16(new byte[] { faultBytes[MotorThermalLowerBytePosition], faultBytes[MotorThermalHigherBytePosition] }, 0);
            IAttribute motorThermalvalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#THP" + index + "|ATB#Value") as IAttribute;
            if (motorThermalvalue != null)
            {
                motorThermalvalue.ChangeFrom(this, motorThermal, true);
            }

            // Command Reference
            short cmdRefValue = BitConverter.ToInt16(new byte[] { faultBytes[CmdRefLowerBytePosition], faultBytes[CmdRefHigherBytePosition] }, 0);
            IAttribute cmdRefvalue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#CRP" + index + "|ATB#Value") as IAttribute;
            if (cmdRefvalue != null)
            {
                cmdRefvalue.ChangeFrom(this, cmdRefValue, true);
            }

            // Diagnostic Command
            short diag = BitConverter.ToInt16(new byte[] { faultBytes[CmdRefLowerBytePosition], 0 }, 0);
            // The diagnostic command parameter for index C is named with "Z" instead, so the index
            // is swapped just for this lookup.
            if (index == "C")
            {
                index = "Z";
            }

            IAttribute valueAsigned = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#DCC" + index + "|ATB#Value") as IAttribute;
            if (valueAsigned != null)
            {
                valueAsigned.ChangeFrom(this, diag, true);
            }

            // Restores "C" so the diagnostic reference and brick ID parameters use the normal
            // name.
            if (index == "Z")
            {
                index = "C";
            }

            // Diagnostic Reference
            short diagRef = BitConverter.ToInt16(new byte[] { faultBytes[CmdRefHigherBytePosition], 0 }, 0);
            IAttribute diagnosticRef = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#DRC" + index + "|ATB#Value") as IAttribute;
            if (diagnosticRef != null)
            {
                diagnosticRef.ChangeFrom(this, diagRef, true);
            }

            // Power Brick ID
            if (faultBytes.Length > PowerBrickIDLowerBytePosition)
            {
                short powerBrickId = BitConverter.ToInt16(new byte[] { faultBytes[PowerBrickIDLowerBytePosition], faultBytes[PowerBrickIDHigherBytePosition] }, 0);
                IAttribute powerBrickIdValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#BPI" + index + "|ATB#Value") as IAttribute;
                if (powerBrickIdValue != null)
                {
                    powerBrickIdValue.ChangeFrom(this, powerBrickId, true);
                }
            }

            // AFE Brick ID
            if (faultBytes.Length > AFEBrickIDLowerBytePosition)
            {
                short aFEBrickID = BitConverter.ToInt16(new byte[] { faultBytes[AFEBrickIDLowerBytePosition], faultBytes[AFEBrickIDHigherBytePosition] }, 0);
                IAttribute aFEBrickIDValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#BFI" + index + "|ATB#Value") as IAttribute;
                if (aFEBrickIDValue != null)
                {
                    aFEBrickIDValue.ChangeFrom(this, aFEBrickID, true);
                }
            }

            // BU Brick ID
            if (faultBytes.Length > BUBrickIDLowerBytePosition)
            {
                short bUBrickID = BitConverter.ToInt16(new byte[] { faultBytes[BUBrickIDLowerBytePosition], faultBytes[BUBrickIDHigherBytePosition] }, 0);
                IAttribute bUBrickIDValue = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#BUI" + index + "|ATB#Value") as IAttribute;
                if (bUBrickIDValue != null)
                {
                    bUBrickIDValue.ChangeFrom(this, bUBrickID, true);
                }
            }
        }

        /// <summary>
        /// This Method shall convert the bytes to date in dd/mm/yy format
        /// </summary>
        /// <param name="dateBytes">Input Bytes.</param>
        /// <returns>Returns the formatted date.</returns>
        private string GetFaultDate(byte[] dateBytes)
        {
            // A 16-bit date packs day in bits 0-4 (1-31), month in bits 5-8 (1-15) and a two-digit
            // year in bits 9-15 (0-127).
            const ushort dayLowerBitIndex = 0;
            const ushort dayHighertBitIndex = 4;
            const ushort monthLowerBitIndex = 5;
            const ushort monthHighertBitIndex = 8;
            const int yearLowerBitIndex = 9;
            const ushort yearHighertBitIndex = 15;

            // BitArray puts bit 0 of the first byte first, so the lower date byte must come first
            // in dateBytes. Example: 0x3C21 (low 0x21, high 0x3C) holds day 1, month 1, year 30
            // and gives "01/01/30".
            BitArray BitDateBytes = new BitArray(dateBytes);
            // Each field is copied into a fresh zeroed 16-bit array so its unused high bits read
            // as zero in ToInt.
            BitArray Yeartemp = new BitArray(new byte[2]);
            Yeartemp.SetAll(false);
            for (int i = yearLowerBitIndex, j = 0; i <= yearHighertBitIndex; i++, j++)
            {
                Yeartemp[j] = BitDateBytes[i];
            }

            short yearValue = (short)ToInt(ref Yeartemp);

            BitArray Monthtemp = new BitArray(new byte[2]);
            Monthtemp.SetAll(false);
            for (int i = monthLowerBitIndex, j = 0; i <= monthHighertBitIndex; i++, j++)
            {
                Monthtemp[j] = BitDateBytes[i];
            }

            short monthValue = (short)ToInt(ref Monthtemp);

            BitArray Daytemp = new BitArray(new byte[2]);
            Daytemp.SetAll(false);
            for (int i = dayLowerBitIndex, j = 0; i <= dayHighertBitIndex; i++, j++)
            {
                Daytemp[j] = BitDateBytes[i];
            }

            short dayValue = (short)ToInt(ref Daytemp);
            // Years of 100 or more print with three digits, because 00 is a minimum width.
            return String.Format("{0:00}/{1:00}/{2:00}", dayValue, monthValue, yearValue);
        }

        /// <summary>
        /// This Method shall convert the BitArray to an integer
        /// </summary>
        /// <param name="binary">Bit Array.</param>
        /// <returns>Returns Conversion.</returns>
        public static int ToInt(ref BitArray binary)
        {
            const int MaxBitsInt32 = 32;
            if (binary == null)
            {
                throw new ArgumentNullException("binary");
            }

            if (binary.Length > MaxBitsInt32)
            {
                throw new ArgumentException("must be at most 32 bits long");
            }

            int[] ret = new int[1];

            // BitArray.CopyTo into int[] packs 32 bits per element, so one element is enough for
            // the length allowed above.
            binary.CopyTo(ret, 0);

            return ret[0];
        }

        /// <summary>
        /// This Method shall convert the bytes to time in hh:mm format
        /// </summary>
        /// <param name="timeBytes">Input Bytes.</param>
        /// <returns>Returns the formatted time.</returns>
        private string GetFaultTime(byte[] timeBytes)
        {
            string timeOutput = string.Empty;

            if (timeBytes != null && timeBytes.Length == 2)
            {
                // The string round trip yields the plain byte value, 0 to 255, with no BCD or
                // range check.
                ushort hours = Convert.ToUInt16(timeBytes[0].ToString(), 10);
                ushort mins = Convert.ToUInt16(timeBytes[1].ToString(), 10);
                // timeBytes[1], which is record byte 8, is printed first and timeBytes[0], record
                // byte 9, second. Bytes 8 = 12 and 9 = 30 give "12:30".
                timeOutput = string.Format("{0:00}:{1:00}", mins, hours);
            }

            return timeOutput;
        }

        /// <summary>
        /// This Method shall update the Current Parameter Fault Value
        /// </summary>
        /// <param name="currentFault">Current Faull Bytes.</param>
        /// <returns>Returns current fault.</returns>
        private DrarovoParameterEnums.LFT_PARAMETER_VALUES GetCurrentFaultValue(byte currentFault)
        {
            // Unchecked cast: a code with no matching enum member still passes through as its
            // numeric value.
            return (DrarovoParameterEnums.LFT_PARAMETER_VALUES)currentFault;
        }

        /// <summary>
        /// This Method shall update the current HMIS parameter
        /// </summary>
        /// <param name="hmisStatus">hmis Status Bytes.</param>
        /// <returns>Returns hmis status.</returns>
        private DrarovoParameterEnums.HMIS_PARAMETER_VALUES GetHMISCode(byte hmisStatus)
        {
            // Unchecked cast, as for the fault code; unknown status bytes are kept as raw numbers.
            return (DrarovoParameterEnums.HMIS_PARAMETER_VALUES)hmisStatus;
        }
        #endregion Methods
    }
}
