/*
 * Encodes and decodes the FDR section of the EtherNet configuration against the
 * "BasicFDRConfiguration" model configuration. The section starts with a two-byte control word
 * used as a bit field, passes over two 64-byte blocks this code never reads or writes, and holds a
 * two-byte synchronisation cycle time at offset 130. Encoding starts from the control bytes
 * already in Data, so any bit it does not set keeps its value; it then sets single bits from model
 * parameters and writes the cycle time. Decoding turns the bits and the cycle time back into model
 * values through UpdateAttributeValue. The cycle time is scaled by 10 in both directions when the
 * RAM configuration's VGP value is "0" to "3".
 */
using System;
using System.Collections;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// Specifically use for controlling the FDR
    /// </summary>
    public class FDR : EtherNetSection
    {
        #region constructor

        public FDR(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        #endregion constructor

        #region Properties

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <returns></returns>
        protected virtual IConfiguration GetConfiguration()
        {
            // Virtual, so a derived class can bind to another configuration. A null result leaves
            // the control bytes as read on encode and leaves every model value untouched on
            // decode.
            return deviceParametersModel.GetConfiguration("BasicFDRConfiguration");
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Encode individual data segments to form the complete configuration data
        /// </summary>
        /// <param name="datatoEncode">
        /// The datato Encode.
        /// </param>
        public override void EncodeData(ref byte[] datatoEncode)
        {
            // The parameterless overload writes the control word and the cycle time into _data
            // before the base encoder is called.
            EncodeData();
            base.EncodeData(ref datatoEncode);
        }

        /// <summary>
        /// Encodes the data.
        /// </summary>
        /// <returns></returns>
        public byte[] EncodeData()
        {
            byte[] controlBytes = new byte[2];
            byte[] synchroCycleTime = new byte[2];
            int offset = 0;

            // Starts from the control bytes already held in Data, so bits this method never sets,
            // such as 0, 1, 4 and 7, keep their current values.
            System.Array.Copy(Data, offset, controlBytes, 0, controlBytes.Length);
            offset = offset + 2; //Control

            offset = offset + 64; //Server IP
            offset = offset + 64; //DCU PIP

            BitArray confControlBitArray = new BitArray(controlBytes);
            System.Array.Copy(Data, offset, synchroCycleTime, 0, synchroCycleTime.Length);
            // If no cycle time is parsed below, this reversed copy of the stored bytes is what
            // goes on to SwapAlternateBytes and is written back.
            System.Array.Reverse(synchroCycleTime);

            // Inside the branch that uses it, this value is always replaced by the output of
            // UInt16.TryParse.
            UInt16 syncCycleTime = BitConverter.ToUInt16(Data, offset);

            //configuration checkboxes
            UInt16 synchroDirection = 5;
            // Bit indexes follow BitArray order: 5 is 0x20 and 6 is 0x40 of control byte 0, 8 is
            // 0x01 and 15 is 0x80 of control byte 1.
            UInt16 transferConfigMasterPort = 6;
            UInt16 replacementConfigFault = 8;
            UInt16 cyclicSynchroCheckbox = 15;

            IConfiguration servTCPConfig = GetConfiguration();

            // With no configuration, the control bytes go back unchanged and the cycle bytes are
            // swapped back to the order they were read in.
            if (servTCPConfig != null)
            {
                IParameter enableFdrParam = servTCPConfig.GetParameter("EnableFDR");
                IParameter synchroMode = servTCPConfig.GetParameter("SynchroMode");

                IParameter synchroDirectionParam = servTCPConfig.GetParameter("SynchroDirection");
                IParameter transferConfigurationMasterPortParam = servTCPConfig.GetParameter("TransferConfiguration");
                IParameter faultBreakDownParam = servTCPConfig.GetParameter("FaultBreakDown");

                string automaticSynchroCycleParameterName = GetAutomaticSynchroCycleParameterName();

                IParameter automaticSynchroCycleParam = servTCPConfig.GetParameter(automaticSynchroCycleParameterName);

                // Bit 6 is set on every encode that has a configuration, whatever the
                // TransferConfiguration parameter holds.
                confControlBitArray[(int)transferConfigMasterPort] = true;

                if (enableFdrParam != null)
                {
                    IExtendedAttribute revModeParamValue = enableFdrParam.GetAttribute("Value");

                    // Only the exact strings "DISABLE" and "ENABLE" change bit 15; any other
                    // value, or a missing attribute, leaves the bit as read.
                    if ((revModeParamValue != null) && (revModeParamValue.AsString() == "DISABLE"))
                    {
                        confControlBitArray[cyclicSynchroCheckbox] = false;
                    }
                    else if ((revModeParamValue != null) && (revModeParamValue.AsString() == "ENABLE"))
                    {
                        confControlBitArray[cyclicSynchroCheckbox] = true;
                    }
                }

                // Bits 2 and 3 are set in a virtual method, so a derived section can encode the
                // mode differently.
                EncodeSynchrnizationMode(synchroMode, ref confControlBitArray);

                if (synchroDirectionParam != null)
                {
                    IExtendedAttribute synchroDirectionParamValue = synchroDirectionParam.GetAttribute("Value");

                    if (synchroDirectionParamValue != null)
                    {
                        // "STD" clears bit 5 and "DTS" sets it; any other value leaves it as read.
                        if (synchroDirectionParamValue.AsString() == "STD")
                        {
                            confControlBitArray[synchroDirection] = false;
                        }
                        else if (synchroDirectionParamValue.AsString() == "DTS")
                        {
                            confControlBitArray[synchroDirection] = true;
                        }
                    }
                }

                if (faultBreakDownParam != null)
                {
                    IExtendedAttribute faultBreakDownParamValue = faultBreakDownParam.GetAttribute("Value");

                    if (faultBreakDownParamValue != null)
                    {
                        // Bit 8 takes the boolean FaultBreakDown value directly.
                        confControlBitArray[replacementConfigFault] = faultBreakDownParamValue.AsBoolean();
                    }
                }

                if (automaticSynchroCycleParam != null)
                {
                    IExtendedAttribute automaticSynchroCycleParamValue = automaticSynchroCycleParam.GetAttribute("Value");

                    // The value is read as text. If it does not parse as a number from 0 to 65535,
                    // the stored cycle bytes are kept.
                    if ((automaticSynchroCycleParamValue != null)
                        && UInt16.TryParse(automaticSynchroCycleParamValue.AsString(), out syncCycleTime))
                    {
                        IConfiguration ramConfiguration = deviceParametersModel.GetConfiguration("RAM");

                        if (ramConfiguration.GetParameter("VGP") != null)
                        {
                            string vrgp = ramConfiguration.GetParameter("VGP").GetAttribute("Value").AsString();

                            // For VGP "0" to "3" the value is sent in tens, using integer
                            // division: 500 becomes 50 and 125 becomes 12. DecodeData multiplies
                            // by 10 for the same VGP values.
                            if ((vrgp == "0") || (vrgp == "1") || (vrgp == "2") || (vrgp == "3"))
                            {
                                //Send multiple of 10
                                syncCycleTime = (UInt16)(syncCycleTime / 10);
                            }
                        }

                        // On little-endian hosts the bytes are reversed so the high byte comes
                        // first: 50 gives {0x00, 0x32}.
                        synchroCycleTime = BitConverter.GetBytes(syncCycleTime);

                        if (System.BitConverter.IsLittleEndian)
                        {
                            System.Array.Reverse(synchroCycleTime);
                        }
                    }
                }

                // Written back only inside this branch; without a configuration, the control bytes
                // read from Data are sent unchanged.
                confControlBitArray.CopyTo(controlBytes, 0);

            }

            // Runs whether or not a configuration was found, on either the new cycle bytes or the
            // reversed stored ones.
            SwapAlternateBytes(synchroCycleTime);

            offset = 0;
            // Only the control word and the cycle time are written; the two 64-byte blocks between
            // them are passed over, not cleared.
            System.Array.Copy(controlBytes, 0, _data, offset, controlBytes.Length);

            offset = offset + controlBytes.Length; //Control
            offset = offset + 64; //Server IP
            offset = offset + 64; //DCU PIP

            System.Array.Copy(synchroCycleTime, 0, _data, offset, synchroCycleTime.Length);

            return _data;
        }

        /// <summary>
        /// Gets the name of the automatic synchronize cycle parameter.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetAutomaticSynchroCycleParameterName()
        {
            // Virtual, so a derived section can take the cycle time from another parameter;
            // EncodeData and DecodeData both use it.
            return "AutomaticSynchroCycle";
        }

        /// <summary>
        /// Encodes the synchronization mode.
        /// </summary>
        /// <param name="confControlBitArray">The conf control bit array.</param>
        protected virtual void EncodeSynchrnizationMode(IParameter synchroModeParameter , ref BitArray confControlBitArray)
        {
            // When a mode value exists, exactly one of bits 2 and 3 ends up set: true sets bit 2
            // and clears bit 3, and false does the reverse. A missing parameter or Value attribute
            // leaves both bits as read.
            UInt16 synchroModeUseAddress = 2;
            UInt16 influencedValueAddress = 3;
            if (synchroModeParameter != null)
            {
                IExtendedAttribute synchroModeParamValue = synchroModeParameter.GetAttribute("Value");

                if (synchroModeParamValue != null)
                {
                    bool synchroModeUseBoolValue = false;
                    bool influenceValueBoolValue = false;

                    if (synchroModeParamValue.AsBoolean())
                    {
                        synchroModeUseBoolValue = true;
                        influenceValueBoolValue = false;
                    }
                    else
                    {
                        synchroModeUseBoolValue = false;
                        influenceValueBoolValue = true;
                    }

                    //SynchroModeUse and Influence value
                    confControlBitArray[synchroModeUseAddress] = synchroModeUseBoolValue;
                    confControlBitArray[influencedValueAddress] = influenceValueBoolValue;
                }
            }
        }

        /// <summary>
        /// Decode the configuration string into individual Config model attributes
        /// </summary>
        /// <param name="uploadedData">
        /// The data.
        /// </param>
        /// <param name="currentUsecase">
        /// The current usecase.
        /// </param>
        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Runs before Data is read here.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] controlBytes = new byte[2];
            byte[] synchroCycleTime = new byte[2];
            int offset = 0;

            System.Array.Copy(Data, offset, controlBytes, 0, controlBytes.Length);
            offset = offset + 2; //Control

            offset = offset + 64; //Server IP
            offset = offset + 64; //DCU PIP

            BitArray controlBitArray = new BitArray(controlBytes);

            System.Array.Copy(Data, offset, synchroCycleTime, 0, synchroCycleTime.Length);

            // Read straight from Data at offset 130 in host byte order and widened to UInt32, so
            // multiplying by 10 below cannot wrap: 7000 becomes 70000.
            UInt32 synchroCyclicTime = BitConverter.ToUInt16(Data, offset);

            //configuration checkboxes
            UInt16 synchroModeUsage = 4;
            UInt16 synchroDirection = 5;
            UInt16 replacementConfigFault = 8;
            UInt16 cyclicSynchroCheckbox = 15;

            IConfiguration servTCPConfig = GetConfiguration();

            if (servTCPConfig != null)
            {
                IParameter enableFdrParam = servTCPConfig.GetParameter("EnableFDR");
                IParameter synchroMode = servTCPConfig.GetParameter("SynchroMode");

                IParameter synchroDirectionParam = servTCPConfig.GetParameter("SynchroDirection");
                IParameter transferConfigurationMasterPortParam = servTCPConfig.GetParameter("TransferConfiguration");
                IParameter faultBreakDownParam = servTCPConfig.GetParameter("FaultBreakDown");

                string automaticSynchroCycleParameterName = GetAutomaticSynchroCycleParameterName();

                IParameter automaticSynchroCycleParam = servTCPConfig.GetParameter(automaticSynchroCycleParameterName);

                if (enableFdrParam != null)
                {
                    IExtendedAttribute revModeParamValue = enableFdrParam.GetAttribute("Value");

                    if (revModeParamValue != null)
                    {
                        // Bit 15 is stored as the short 1 or 0; encode works from the strings
                        // "ENABLE" and "DISABLE" instead.
                        UpdateAttributeValue(revModeParamValue,
                            controlBitArray[cyclicSynchroCheckbox] ? (short)1 : (short)0);
                    }
                }

                // Bits 2 and 3 become the SynchroMode boolean in the virtual
                // DecodeSynchronizationMode.
                DecodeSynchronizationMode(synchroMode, ref controlBitArray);
                if (synchroDirectionParam != null)
                {
                    IExtendedAttribute synchroDirectionParamValue = synchroDirectionParam.GetAttribute("Value");

                    if (synchroDirectionParamValue != null)
                    {
                        // Bit 5 is stored as 1 or 0.
                        short synchroDirectionValue = controlBitArray[synchroDirection] ? (short)1 : (short)0;

                        UpdateAttributeValue(synchroDirectionParamValue, synchroDirectionValue);
                    }
                }

                if (transferConfigurationMasterPortParam != null)
                {
                    IExtendedAttribute transferConfigurationMasterPortParamValue = transferConfigurationMasterPortParam.GetAttribute("Value");

                    if (transferConfigurationMasterPortParamValue != null)
                    {
                        // TransferConfiguration is derived from bits 4 and 5: if bit 5 is set the
                        // result is 0, otherwise bit 4 set gives 1, and otherwise 0. For example,
                        // bit 5 clear with bit 4 set gives 1.
                        bool synchroMasterPortUseValue = controlBitArray[(int)synchroModeUsage];
                        bool synchroModeValue = controlBitArray[synchroDirection];
                        short transferConfigMasterPortValue = 0;

                        if (synchroModeValue)
                        {
                            transferConfigMasterPortValue = 0;
                        }
                        else if (synchroMasterPortUseValue)
                        {
                            transferConfigMasterPortValue = (short)1;
                        }

                        UpdateAttributeValue(transferConfigurationMasterPortParamValue, transferConfigMasterPortValue);
                    }
                }

                if (faultBreakDownParam != null)
                {
                    IExtendedAttribute faultBreakDownParamValue = faultBreakDownParam.GetAttribute("Value");

                    if (faultBreakDownParamValue != null)
                    {
                        // Bit 8 is stored as the boolean FaultBreakDown value.
                        bool faultBreakDownValue = controlBitArray[replacementConfigFault];

                        UpdateAttributeValue(faultBreakDownParamValue, faultBreakDownValue);
                    }
                }

                if (automaticSynchroCycleParam != null)
                {
                    IExtendedAttribute automaticSynchroCycleParamValue = automaticSynchroCycleParam.GetAttribute("Value");

                    if (automaticSynchroCycleParamValue != null)
                    {
                        IConfiguration ramConfiguration = deviceParametersModel.GetConfiguration("RAM");

                        // The cycle time is written only when RAM has a VGP parameter; without
                        // one, the model value is not updated at all.
                        if (ramConfiguration.GetParameter("VGP") != null)
                        {
                            string vrgp = ramConfiguration.GetParameter("VGP").GetAttribute("Value").AsString();

                            if ((vrgp == "0") || (vrgp == "1") || (vrgp == "2") || (vrgp == "3"))
                            {
                                // Example: a stored 50 with VGP "1" becomes 500; any other VGP
                                // value keeps the raw number.
                                synchroCyclicTime = synchroCyclicTime * 10;
                            }

                            UpdateAttributeValue(automaticSynchroCycleParamValue, synchroCyclicTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the synchronization mode.
        /// </summary>
        /// <param name="synchroModeParameter">The synchro mode parameter.</param>
        /// <param name="confControlBitArray">The conf control bit array.</param>
        protected virtual void DecodeSynchronizationMode(IParameter synchroModeParameter, ref BitArray confControlBitArray)
        {
            UInt16 synchroModeUseAddress = 2;
            UInt16 influencedValueAddress = 3;

            if (synchroModeParameter != null)
            {
                IExtendedAttribute synchroModeParamValue = synchroModeParameter.GetAttribute("Value");

                if (synchroModeParamValue != null)
                {
                    // Only bit 2 set with bit 3 clear yields true; bit 3 alone, both bits set, or
                    // neither set all yield false.
                    bool synchroModeUseBoolValue = confControlBitArray[synchroModeUseAddress];
                    bool influenceValueBoolValue = confControlBitArray[influencedValueAddress];
                   
                    object boolDataToBeUpdated = false;

                    if (synchroModeUseBoolValue && !influenceValueBoolValue)
                    {
                        boolDataToBeUpdated = true;
                    }
                    else if (influenceValueBoolValue && !synchroModeUseBoolValue)
                    {
                        boolDataToBeUpdated = false;
                    }

                    UpdateAttributeValue(synchroModeParamValue, boolDataToBeUpdated);
                }
            }
        }

        #endregion Methods
    }
}
