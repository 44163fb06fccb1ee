/*
 * Converts between a parameter file's content elements and a binary image. Element 0 holds the
 * data size, element 1 the object id, and later elements are 16- or 32-bit parameters packed high
 * byte first. EncodeContent builds the data block with GetEncodedData, which takes each value from
 * GetAttributeValue for the chosen configuration, and UpdateDataWithHeaderAndCRC then wraps it in
 * an 8-byte header and a 4-byte CRC. In the other direction, CanWriteData checks an image's length
 * and CRC, and WriteInFile strips the framing with GetActualData and passes the values to
 * UpdateTheDataToParameterModel. That method filters the values and routes each through
 * UpdateAttribute and UpdateValueToAttribute to the live value, a stored per-configuration value,
 * or compare attributes, while the instance keeps the last file name and a cached drive firmware
 * version between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using CommonParameterTemplates;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Services;
using ParametersManager.Descriptors.DataTypes.Mixed;
using ParametersManager.Descriptors.DataTypes;

namespace NeraFilesEncoders
{
    /// <summary>
    /// The virtual members GetNumberOfItemsInTheFile, GetStartingIndexOfData, GetEncodedData,
    /// UpdateDataWithHeaderAndCRC, GetActualData and UpdateAttribute let a subclass change the
    /// layout while the public entry points stay the same.
    /// </summary>
    public class NeraFileEncoder : ParametersManager.Valorizations.Files.FileEncoder
    {
        #region private variables
        /// <summary>
        /// Twelve bytes of framing: the eight-byte header before the data plus the four CRC bytes
        /// after it, so a valid image is the data size plus 12.
        /// </summary>
        private const ushort FileHeaderLenght = 12;
        /// <summary>
        /// Header offsets as UpdateDataWithHeaderAndCRC writes them: bytes 0-1 a fixed 0,1 value,
        /// 2-3 the object id, 4-5 the size, 6-7 the item count, and data from byte 8.
        /// </summary>
        private const ushort FileObjectNumberIndex = 0;
        private const ushort FileObjectIdIndex = 2;
        private const ushort FileObjectSizeIndex = 4;
        private const ushort FileItemNumberIndex = 6;
        private const ushort FileDataIndex = 8;
        /// <summary>
        /// The first two content elements hold the file size and the object id, so parameters start
        /// at element 2.
        /// </summary>
        private int startingIndexOfData = 2;
        /// <summary>
        /// Parent ids, filled by the constructor, whose values are not written into the live
        /// configuration Custom/Conf0 on decode unless the use case is ImportCFGFile.
        /// </summary>
        private List<string> postUploadParameters = new List<string>();
        /// <summary>
        /// Model whose downgraded communication settings relax CanWriteData's length check and can
        /// hold MLTO back on decode.
        /// </summary>
        private const string EXTRADATAPM = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Paths in that model read by DowngradedCom and DowngradedMode.
        /// </summary>
        private const string DOWNGRADEDCOMPATH= "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        private const string DOWNGRADEDMODEPATH= "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";
        private const string _DRIVE_LESS_MODE   =     "DRIVE_LESS";
        private const string _DRIVE_SUP_MODE    =     "DRIVE_SUP";
        /// <summary>
        /// Set by WriteInFile to the file being decoded; UpdateValueToAttribute compares it with
        /// ProductCommPrmFile.
        /// </summary>
        private string encoderFileName = string.Empty;
        /// <summary>
        /// Read lazily from the drive model by GetCurrentFirmwareVersion and kept for the life of
        /// the instance once non-empty.
        /// </summary>
        private string currentFirwmareVersion = string.Empty;
        private const string ProductCommPrmFile = "CfgProductCommPrm";
        private const string P003_Param_ToSkip = "P003";
        #endregion
        #region Constructor
        public NeraFileEncoder(): base()
        {
            postUploadParameters.Add("RSA");
            postUploadParameters.Add("LFA");
            postUploadParameters.Add("IDA");
            postUploadParameters.Add("TRA");
            postUploadParameters.Add("RSAS");
            postUploadParameters.Add("LDS");
            postUploadParameters.Add("LQS");
            postUploadParameters.Add("PHS");
            postUploadParameters.Add("TUS");
        }
        #endregion

        #region FileEncoder overridden methods
        /// <summary>
        /// Returns null when the content is null or empty, or when the size or id attribute is
        /// missing, because a null data block makes UpdateDataWithHeaderAndCRC return null too. An
        /// unparsable size or id becomes 0; a size of 0 gives a zero-length buffer, so any
        /// parameter with a value makes GetEncodedData fail and return null.
        /// </summary>
        public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
        {
            byte[] fileData = null;
            if (fileToEncode != null)
            {
                IList<FileContentElement> fileContentElements = fileToEncode.GetContent();
                if ((fileContentElements != null) && (fileContentElements.Count > 0))
                {
                    ushort fileSize = 0;
                    ushort fileObjectId = 0;
                    ushort numberOfItemsInFile = GetNumberOfItemsInTheFile(fileContentElements);
                    IAttribute attributes = fileContentElements[0].GetAttribute();
                    // Element 0 gives the data size in bytes and element 1 the object id, both
                    // parsed from their string form.
                    IAttribute attribute = fileContentElements[1].GetAttribute();

                    if (attributes != null && attribute != null)
                    {
                        ushort.TryParse(attributes.AsString(), out fileSize);
                        ushort.TryParse(attribute.AsString(), out fileObjectId);
                        int startingIndex = GetStartingIndexOfData();
                        fileData = GetEncodedData(fileContentElements, fileSize, startingIndex, confName);
                    }
                    string[] confArray = confName.Split('/');
                    
                    fileData = UpdateDataWithHeaderAndCRC(fileData, fileSize, fileObjectId, numberOfItemsInFile);
                }
            }
            return fileData;
        }

        /// <summary>
        /// Every element after the size and object id counts as an item, including ones
        /// GetEncodedData skips for their type; for example, 12 elements give 10 items.
        /// </summary>
        protected virtual ushort GetNumberOfItemsInTheFile(IList<FileContentElement> fileContentElements)
        {
            ushort numberOfItems = 0;
            if (fileContentElements != null && fileContentElements.Count > 0)
            {
                numberOfItems = (ushort)(fileContentElements.Count - 2);
            }
            return numberOfItems;
        }

        protected virtual int GetStartingIndexOfData()
        {
            return startingIndexOfData;
        }

        /// <summary>
        /// Packs values back to back with no padding: 16-bit signed, unsigned, enum, mixed and
        /// register types take two bytes, and their 32-bit counterparts take four. Elements of any
        /// other type, or without an attribute or data type, take no space.
        /// </summary>
        protected virtual byte[] GetEncodedData(IList<FileContentElement> fileContentElements, ushort fileSize, int startingIndex, string confName)
        {
            // The buffer is sized by the declared file size, not by the encoded parameters. If the
            // values overflow it, or encoding fails otherwise, no data is returned.
            byte[] fileData = new byte[fileSize];
            // Write position in the data block, advanced by each parameter's width.
            int index = 0;
            try
            {
                for (int j = startingIndex; j < fileContentElements.Count; j++)
                {
                    IAttribute attribute = fileContentElements[j].GetAttribute();
                    bool is32BitParam = false;
                    bool isValidTypeForEncoding = false;
                    if (attribute != null)
                    {
                        IDataType dataType = attribute.DataType;
                        if (dataType != null)
                        {
                            #region check datatypes
                            if (dataType is UInt16Type || dataType is Int16Type || dataType is EnumType<ushort>
                                || dataType is EnumType<short> || dataType is MixedType<ushort> || dataType is MixedType<short>
                                || dataType is RegisterDataTypeTemplate<ushort> || dataType is RegisterDataTypeTemplate<short>)
                            {
                                isValidTypeForEncoding = true;
                            }
                            else if (dataType is UInt32Type || dataType is Int32Type || dataType is EnumType<uint>
                                || dataType is EnumType<int> || dataType is MixedType<uint> || dataType is MixedType<int>
                                || dataType is RegisterDataTypeTemplate<uint> || dataType is RegisterDataTypeTemplate<int>)
                            {
                                is32BitParam = true;
                                isValidTypeForEncoding = true;
                            }
                            #endregion
                            if (isValidTypeForEncoding)
                            {
                                byte[] data = GetAttributeValue(attribute, confName, is32BitParam);
                                if (data != null)
                                {
                                    // The returned bytes are written in reverse order, so a value
                                    // that GetAttributeValue returns as {0x34, 0x12} is stored as
                                    // 0x12, 0x34, which FromByteTo16 reads back as 0x1234 on
                                    // decode.
                                    if (is32BitParam)
                                    {
                                        fileData[index] = data[3];
                                        fileData[index + 1] = data[2];
                                        fileData[index + 2] = data[1];
                                        fileData[index + 3] = data[0];
                                        index += 4;
                                    }
                                    else
                                    {
                                        fileData[index] = data[1];
                                        fileData[index + 1] = data[0];
                                        index += 2;
                                    }
                                    
                                }
                                else
                                {
                                    // A parameter without a value keeps its zero bytes, so the
                                    // parameters after it stay at their offsets.
                                    index += is32BitParam ? 4 : 2;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                fileData = null;
            }
            return fileData;
        }

        /// <summary>
        /// False when the path does not resolve to an attribute; the brick must be non-null.
        /// </summary>
        private bool DowngradedCom(ParametersManagerBrick envPm)
        {
            var element=envPm.GetElement((DOWNGRADEDCOMPATH));
            var att = element as IAttribute;
            return att != null ? att.AsBoolean() : false;
        }

        /// <summary>
        /// Empty when the attribute is missing; callers compare the result only with DRIVE_SUP and
        /// DRIVE_LESS, so any other value matches no case.
        /// </summary>
        private string DowngradedMode(ParametersManagerBrick envPm)
        {
            var mode = string.Empty;
            var element = envPm.GetElement((DOWNGRADEDMODEPATH));
            var att = element as IAttribute;
            if (att != null) mode = att.AsString();
            return mode;
        }

        /// <summary>
        /// Picks which stored value of a parameter is encoded. An empty confName encodes the
        /// attribute's own value. Otherwise confName is read as three slash-separated parts, with
        /// Custom or OEM second and the configuration third; for example, "X/Custom/Conf2" reads
        /// CusConf2Value and "X/OEM/ConfCmn" reads OemConf0Value from the parent parameter.
        /// </summary>
        public byte[] GetAttributeValue(IAttribute attribute, string confName, bool is32BitParam)
        {
            byte[] result = null;

            if (confName == "")
            {
                result = attribute.AsBytes();
                return result;

            }
            string[] confArray = confName.Split('/');

            string configName = "";
            if (confArray[1] == "Custom")
                configName = "Cus" + confArray[2] + "Value";
            else if (confArray[1] == "OEM" && confArray[2] == "ConfCmn")
                configName = "OemConf0Value";
            else if (confArray[1] == "OEM")
                configName = "Oem" + confArray[2] + "Value";

            // Custom Conf0 is the live value, so the attribute itself is encoded rather than a
            // stored per-configuration value.
            if (confArray[2] == "Conf0" && confArray[1] == "Custom")
                result = attribute.AsBytes();
            else
            {
                BaseDeviceParameter baseDevice = attribute.Parent as BaseDeviceParameter;
                if (baseDevice != null)
                {
                    // A missing per-configuration value falls back to Conf0Value. If the parent is
                    // not a BaseDeviceParameter, or neither value exists, null is returned and
                    // GetEncodedData leaves zeros in that slot.
                    string value = baseDevice.GetAttributeValue(configName);
                    if (value != null)
                        result = baseDevice.ValueInBytes(value);
                    else
                        if (baseDevice.GetAttribute("Conf0Value") != null)
                    {
                        value = ((IAttribute)baseDevice.GetAttribute("Conf0Value")).AsString();
                        if (value != null)
                            result = baseDevice.ValueInBytes(value);
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// The size field is the data size plus 2. For example, size 20, id 0x0105 and 10 items
        /// give, on a little-endian machine, the header 00 01 01 05 00 16 00 0A, data in bytes 8 to
        /// 27 and the CRC in bytes 28 to 31 of a 32-byte image.
        /// </summary>
        protected virtual byte[] UpdateDataWithHeaderAndCRC(byte[] fileData, ushort fileSize, ushort fileObjectId, ushort numberOfItemsInFile)
        {
            byte[] data = null;
            if (fileData != null)
            {
                data = new byte[fileData.Length + FileHeaderLenght];

                fileSize = (ushort)(fileSize + 2);
                byte[] itemNumAsByte = BitConverter.GetBytes(fileObjectId);
                byte[] itemLenAsByte = BitConverter.GetBytes(fileSize);
                byte[] itemCountAsByte = BitConverter.GetBytes(numberOfItemsInFile);
                data[0] = 0;
                data[1] = 1;

                // BitConverter uses machine byte order, so taking index 1 and then index 0 stores
                // each field high byte first on little-endian hosts.
                data[2] = itemNumAsByte[1];
                data[3] = itemNumAsByte[0];

                data[4] = itemLenAsByte[1];
                data[5] = itemLenAsByte[0];

                data[6] = itemCountAsByte[1];
                data[7] = itemCountAsByte[0];

                fileData.CopyTo(data, FileDataIndex);

                // The CRC32 is computed over the whole buffer while its last four bytes are still
                // zero, then copied over them.
                Array.Copy(CheckCRC.CRC32.ComputeCRC(data), 0, data, data.Length - 4, 4);
            }
            return data;
        }


        /// <summary>
        /// An image whose length is exactly the declared size plus 12 is accepted only if its last
        /// four bytes equal CheckCRC.CRC32.ComputeCRC of the whole image. Any other length skips
        /// the CRC check and is accepted outright unless downgraded communication is on. In that
        /// case DRIVE_SUP accepts only longer images, DRIVE_LESS only shorter ones, and any other
        /// mode rejects the image; with size 20, a 40-byte image passes under DRIVE_SUP and a
        /// 30-byte one under DRIVE_LESS.
        /// </summary>
        public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            bool isUsableFile = false;

            IList<FileContentElement> fileContentElements = fileToWriteOn.GetContent();
            if (fileContentElements != null && fileData != null && fileData.Length > 0 && fileContentElements.Count > 0)
            {
                IAttribute attribute = fileContentElements[0].GetAttribute();
                ushort fileSize = 0;
                if (attribute != null)
                {
                    // An unparsable size stays 0, so only a 12-byte image takes the CRC path.
                    ushort.TryParse(attribute.AsString(), out fileSize);
                }

                if (fileSize + 12 == fileData.Length)
                {
                    byte[] actualDataCrc = new byte[4];
                    Array.Copy(fileData, fileData.Length - 4, actualDataCrc, 0, 4);

                    byte[] dataCrc = CheckCRC.CRC32.ComputeCRC(fileData);

                    if (dataCrc[0] == actualDataCrc[0] && dataCrc[1] == actualDataCrc[1] && dataCrc[2] == actualDataCrc[2]
                        && dataCrc[3] == actualDataCrc[3])
                    {
                        isUsableFile = true;
                    }
                }
                else
                {
                    var extraDataPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
                    if (DowngradedCom(extraDataPM))
                    {
                        switch (DowngradedMode(extraDataPM))
                        {
                            case _DRIVE_SUP_MODE:
                                if (fileData.Length >= fileSize + 12)
                                    isUsableFile = true;
                                break;
                            case _DRIVE_LESS_MODE:
                                if (fileData.Length <= fileSize + 12)
                                    isUsableFile = true;
                                break;
                        }
                    }
                    else isUsableFile = true;
                }
            }
            return isUsableFile;
        }

        /// <summary>
        /// Drops the eight header bytes and the four trailing CRC bytes, so a 32-byte image yields
        /// its bytes 8 to 27. Null or empty input gives an empty array.
        /// </summary>
        protected virtual byte[] GetActualData(byte[] fileData)
        {
            byte[] actualData = new byte[0];
            if (fileData != null && fileData.Length > 0)
            {
                actualData = new byte[fileData.Length - FileHeaderLenght];
                Array.Copy(fileData, FileDataIndex, actualData, 0, fileData.Length - FileHeaderLenght);
            }
            return actualData;
        }

        /// <summary>
        /// Decodes from element startingIndexOfData using the field rather than
        /// GetStartingIndexOfData, so an override of that method changes encoding but not decoding.
        /// The file name is stored first because UpdateValueToAttribute reads it while values are
        /// written.
        /// </summary>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            if (fileToEncode != null && fileData != null && fileData.Length > 0)
            {
                byte[] actualData = GetActualData(fileData);
                if (actualData != null && actualData.Length > 0)
                {
                    IList<FileContentElement> fileContentElements = fileToEncode.GetContent();
                    encoderFileName = fileToEncode.GetName();
                    if ((fileContentElements != null))
                    {
                        UpdateTheDataToParameterModel(fileContentElements, actualData, startingIndexOfData, confName,currentUsecase);
                    }
                }
            }
        }

        /// <summary>
        /// Reads values back in element order, using the same widths GetEncodedData wrote and
        /// taking the most significant byte first. When the data runs short for the next value,
        /// decoding stops and that element and all later ones stay unchanged. Elements of other
        /// types consume no bytes and are not written.
        /// </summary>
        protected void UpdateTheDataToParameterModel(IList<FileContentElement> fileContentElements, byte[] data, int staringIndex, string confName, string currentUsecase)
        {
            int index = 0;
            for (int j = staringIndex; j < fileContentElements.Count; j++)
            {
                IAttribute attribute = fileContentElements[j].GetAttribute();
                if (attribute != null)
                {

                    object attributeValue = null;
                    IDataType dataType = attribute.DataType;
                    #region check datatypes
                    if (dataType is UInt16Type || dataType is EnumType<ushort>
                        || dataType is MixedType<ushort> || dataType is RegisterDataTypeTemplate<ushort>)
                    {
                        if ((index + 2) > data.Length)
                            break;
                        attributeValue = FromByteTo16(data[index], data[index + 1]);
                        index += 2;
                    }
                    else if (dataType is Int16Type || dataType is EnumType<short>
                        || dataType is MixedType<short> || dataType is RegisterDataTypeTemplate<short>)
                    {
                        if ((index + 2) > data.Length)
                            break;

                        attributeValue = FromByteToInt16(data[index], data[index + 1]);
                        index += 2;
                    }

                    else if (dataType is UInt32Type || dataType is EnumType<uint>
                        || dataType is MixedType<uint> || dataType is RegisterDataTypeTemplate<uint>)
                    {
                        if ((index + 4) > data.Length)
                            break;

                        attributeValue = FromByteTo32(data[index], data[index + 1], data[index + 2], data[index + 3]);
                        index += 4;
                    }
                    else if (dataType is Int32Type || dataType is EnumType<int>
                        || dataType is MixedType<int> || dataType is RegisterDataTypeTemplate<int>)
                    {
                        if ((index + 4) > data.Length)
                            break;

                        attributeValue = FromByteToInt32(data[index], data[index + 1], data[index + 2], data[index + 3]);
                        index += 4;
                    }
                    #endregion
                    // Every value passes for ImportCFGFile. Otherwise, parameters listed in
                    // postUploadParameters are dropped only when confName is exactly
                    // "Custom/Conf0".
                    if (("ImportCFGFile".Equals(currentUsecase))
                        || (!("Custom/Conf0".Equals(confName) && postUploadParameters.Contains(attribute.Parent.Id))))
                    {
                        // In DRIVE_LESS downgraded mode, MLTO is left unchanged when the drive
                        // reports one of the listed firmware versions. Here continue moves on to
                        // the next element, while break only leaves the switch.
                        if (attribute.Parent.Id == "MLTO")
                        {
                            var extraDataPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATAPM);
                            if (DowngradedCom(extraDataPM))
                            {
                                switch (DowngradedMode(extraDataPM))
                                {
                                    case _DRIVE_LESS_MODE:
                                        var att = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel").GetElement("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version") as IAttribute;
                                        var list = new List<string>() { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX" };
                                        if ((att != null) ? list.Contains(att.AsString()) : false)
                                            continue;
                                        break;
                                }
                            }        
                        }
                        // A null value means the data type was not one of the handled widths.
                        if (attribute != null && attributeValue != null)
                        {
                            UpdateAttribute(attribute, attributeValue, confName, currentUsecase);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Here confName is read as two parts, source then configuration, such as "Custom/Conf1" or
        /// "OEM/Conf2", and the source may also be PrdConfigPackCompat. In OnlineCompare, only
        /// PrdConfigPackCompat and Custom Conf0 or ConfCmn reach UpdateValueToAttribute, and only
        /// for parents other than VGP and VFD; other configurations write nothing.
        /// </summary>
        protected virtual void UpdateAttribute(IAttribute attribute, object attributeValue, string confName, string currentUsecase)
        {
            string configName="";
            // An empty name is the live configuration, the one GetAttributeValue reads for it.
            string[] confArray = (confName == "" ? "Custom/Conf0" : confName).Split('/');
            var parent = attribute.Parent.Id;
            if ("OnlineCompare".Equals(currentUsecase))
            {
                if ((confArray[0] == "PrdConfigPackCompat"))
                {
                    if ((!parent.Equals("VGP")) && (!parent.Equals("VFD")))
                    {
                        UpdateValueToAttribute(attribute, attributeValue, currentUsecase);
                        return;
                    }
                }
                else if (confArray[0] == "Custom" && (confArray[1] == "Conf0" || confArray[1] == "ConfCmn") && ((!parent.Equals("VGP")) && (!parent.Equals("VFD"))))
                {
                    UpdateValueToAttribute(attribute, attributeValue, currentUsecase);
                    return;
                }
            }
            else if ((confArray[0] == "PrdConfigPackCompat"))
            {
                if ((!attribute.AsObject().Equals(attributeValue)) && ((!parent.Equals("VGP")) && (!parent.Equals("VFD"))))
                {
                    UpdateValueToAttribute(attribute, attributeValue, currentUsecase);
                    return;
                }
            }
            else
            {
                if (confArray[0] == "Custom" && (confArray[1] == "Conf0" || confArray[1] == "ConfCmn")
                    && ((!attribute.AsObject().Equals(attributeValue)) && (!parent.Equals("VGP")) && (!parent.Equals("VFD"))))
                {
                    UpdateValueToAttribute(attribute, attributeValue, currentUsecase);
                    return;
                }
                // OEM Conf0 and ConfCmn share the stored OemConf0Value, which is written as text
                // through the parent. The VGP and VFD exclusion does not apply to stored values.
                if (confArray[0] == "OEM" && (confArray[1] == "ConfCmn" || confArray[1] == "Conf0"))
                {
                    configName = "OemConf0Value";
                    BaseDeviceParameter baseDevice = attribute.Parent as BaseDeviceParameter;

                    if (baseDevice != null)
                    {
                        string value = baseDevice.BytesToString(attributeValue);
                        baseDevice.SetAttributeValue(configName, value, true);
                    }
                    return;
                }
                // For example, "Custom/Conf3" stores CusConf3Value and "OEM/Conf1" stores
                // OemConf1Value. A Custom Conf0 value equal to the current one, or any other
                // configuration, ends here without a write.
                if (confArray[1] == "Conf1" || confArray[1] == "Conf2" || confArray[1] == "Conf3")
                {
                    if (confArray[0] == "Custom")
                        configName = "Cus" + confArray[1] + "Value";
                    else if (confArray[0] == "OEM")
                        configName = "Oem" + confArray[1] + "Value";

                    BaseDeviceParameter baseDevice = attribute.Parent as BaseDeviceParameter;
                    if (baseDevice != null)
                    {
                        string value = baseDevice.BytesToString(attributeValue);
                        baseDevice.SetAttributeValue(configName, value, true);
                    }
                }
            }
        }

        /// <summary>
        /// In OnlineCompare the attribute itself is never changed. An equal value clears
        /// IsDifferentFromValue. A different value is formatted by the GetEnumOrRegisterValue
        /// service, the result is stored in CompareValue, and IsDifferentFromValue is set. If a
        /// needed sibling attribute is missing or the service returns null, nothing changes.
        /// </summary>
        private void UpdateValueToAttribute(IAttribute attribute, object attributeValue, string currentUsecase)
        {
            if (attribute != null && "OnlineCompare".Equals(currentUsecase))
            {
                var areValuesEqual = attribute.AsObject().Equals(attributeValue);
                var comparedValue = attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;
                var isDifferentFromAttr = attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;
                if (areValuesEqual && isDifferentFromAttr != null)
                {
                    isDifferentFromAttr.ChangeFrom(this, false, true);
                    return;
                }
                else if (comparedValue != null && isDifferentFromAttr != null && attributeValue != null)
                {
                    object[] additionalInfo = kernel.ServicesManager.ExecuteInternalService
                        ("ParametersManagerServices", PMServicesType.GetEnumOrRegisterValue,
                         attribute, attributeValue.ToString());
                    if (additionalInfo != null)
                    {
                        string formattedValue = additionalInfo[0] as string;
                        comparedValue.ChangeFrom(this, formattedValue, true);
                        isDifferentFromAttr.ChangeFrom(this, true, true);
                        return;
                    }
                }
            }
            else
                if (attribute != null)
            {
                // The firmware version is looked up only while it is still empty, so after a
                // successful read the cached value is used for the rest of the instance's life.
                if (currentFirwmareVersion == string.Empty)
                {
                    GetCurrentFirmwareVersion();
                }
                // Only P003 from the CfgProductCommPrm file is skipped when the drive firmware is
                // V1.5IEXX; every other value is written.
                if (!(currentFirwmareVersion =="V1.5IEXX" && (encoderFileName == ProductCommPrmFile && attribute.Parent.Id == P003_Param_ToSkip)))
                    attribute.ChangeFrom(this, attributeValue, true);

            }               
        }

        /// <summary>
        /// Leaves the cached version empty when the kernel, drive model or firmware attribute is
        /// missing, so the next write tries again.
        /// </summary>
        private void GetCurrentFirmwareVersion()
        {
            if (this.kernel != null)
            {
                var driveCurrpm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>( 
                    "NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel" ) ;
                if ( driveCurrpm != null )
                {
                    var currentDriveFirmware = driveCurrpm.GetElement( "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version" ) as IAttribute;
                    if ( currentDriveFirmware != null )
                        currentFirwmareVersion = currentDriveFirmware.AsString();
                }
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// CRC-16 with initial value 0xFFFF and reflected polynomial 0xA001, the Modbus RTU
        /// algorithm, computed over every byte except the last two. The high byte goes to CRC[0]
        /// and the low byte to CRC[1], so CRC must hold at least two bytes; a message of two bytes
        /// or fewer leaves 0xFFFF.
        /// </summary>
        protected virtual void GetCRC(byte[] message, ref byte[] CRC)
        {
            ushort CRCFull = (ushort)0xFFFF;
            byte CRCHigh = (byte)0xFF, CRCLow = (byte)0xFF;
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                CRCFull = (ushort)(CRCFull ^ message[i]);
                for (int j = 0; j < 8; j++)
                {
                    // Shifts out one bit per step and applies the polynomial when that bit was 1.
                    ushort LSB = (ushort)(CRCFull & 0x0001);
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);
                    if (LSB == 1)
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                }
            }
            CRCHigh = (byte)((CRCFull >> 8) & 0xFF);
            CRCLow = (byte)(CRCFull & 0xFF);
            CRC[0] = CRCHigh;
            CRC[1] = CRCLow;
        }

        /// <summary>
        /// byte0 is the high byte: 0x12 and 0x34 give 0x1234, which is 4660.
        /// </summary>
        public static ushort FromByteTo16(byte byte0, byte byte1)
        {
            return (UInt16)((UInt16)(byte0 * 256) + byte1);
        }

        /// <summary>
        /// Same byte order, read as two's complement: 0xFF and 0xFE give -2.
        /// </summary>
        public static short FromByteToInt16(byte byte0, byte byte1)
        {
            return (short)(byte1 + (byte0 << 8));
        }

        /// <summary>
        /// byte0 is the most significant byte on any host, because on little-endian machines the
        /// bytes are reversed before BitConverter reads them; 0x00, 0x00, 0x01, 0x02 give 258.
        /// </summary>
        internal static uint FromByteTo32(byte byte0, byte byte1, byte byte2, byte byte3)
        {
            uint result;
            if (BitConverter.IsLittleEndian)
                result = BitConverter.ToUInt32(new byte[] { byte3, byte2, byte1, byte0 }, 0);
            else
                result = BitConverter.ToUInt32(new byte[] { byte0, byte1, byte2, byte3 }, 0);
            return result;
        }

        /// <summary>
        /// Shifting byte0 into the sign bit makes values with byte0 of 0x80 or more negative: 0xFF,
        /// 0xFF, 0xFF, 0xFE give -16777216 + 16711680 + 65280 + 254 = -2.
        /// </summary>
        public static int FromByteToInt32(byte byte0, byte byte1, byte byte2, byte byte3)
        {
            return ((byte0 << 24) + (byte1 << 16) + (byte2 << 8) + (byte3));
        }

        #endregion
    }
}
