/*
 * Encodes and decodes the protection-variable file, whose fixed fields are followed by a bitmap of
 * each protectable parameter's Hidden flag. On encoding, the base class builds the bytes and the
 * bitmap is then written over them from offset 5 onward, one bit per parameter at the position
 * given by its ValRank. On decoding, the same bitmap is read back from the file and pushed into
 * each parameter's Hidden attribute. Both directions first refresh the shared MaxValRank field
 * from the model, and that field sets how many bits the bitmap has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CfgParametersProtectionVar;
using GaldeTra;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Files;

namespace CfgParametersProtectionVarFilesEncoder
{
    /*the encoder handles the following file:
     * - CfgParametersProtectionVar	
    */
    public class CommonNotFactVarEncoder : ParamBasedVarFilesEncoder<CfgParametersProtectionVarBytePosition, CfgParametersProtectionVarByteSize>
    {
        /// <summary>
        /// Item count reported to the base class for every file, whatever the element list holds.
        /// </summary>
        private const    ushort NumberOfItemsInFile = 5;
        private const    string ModelPath           = "DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";
        private const    string ProtectionVarFileName = "CfgParametersProtectionVar";
        /// <summary>
        /// First bitmap byte, directly after LAC, which occupies byte 4.
        /// </summary>
        private const ushort ParametersProtectFlagIndex = 5;
        /// <summary>
        /// Bitmap length in bits; stays 0 until GetMaxValRank succeeds, and a failed refresh keeps
        /// the previous value.
        /// </summary>
        int MaxValRank;

        protected override ushort GetNumberOfItemsInTheFile(IList<FileContentElement> fileContentElements)
        {
            return NumberOfItemsInFile;
        }

        protected override byte[] GetEncodedData(IList<FileContentElement> fileContentElements, ushort fileSize, int staringIndex, String confName)
        {
            byte[] ret = base.GetEncodedData(fileContentElements, fileSize, staringIndex, confName);
            ret = EnocdeParametersOfVariableFile(ret);
            return ret;
        }
        /// <summary>
        /// Each missing model, group or parameter list returns the base encoding unchanged.
        /// </summary>
        private byte[] EnocdeParametersOfVariableFile(byte[] encodedData)
        {
            ParametersManagerBrick paramsModel = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ModelPath);
            if (paramsModel != null)
            {
                var deviceParamModel = paramsModel.GetModel("DeviceParameters");
                if (deviceParamModel != null)
                {
                    GetMaxValRank(deviceParamModel);
                    var ParametersGroup = deviceParamModel.GetGroup("ProtectableParameterList");
                    if (ParametersGroup != null)
                    {
                        var parameters = ParametersGroup.GetParameters();
                        if(parameters!=null)
                        {
                            // Bits default to false, so parameters lacking Hidden or ValRank
                            // encode as not hidden.
                            BitArray bits = new BitArray(MaxValRank, false);
                            foreach (var parameter in parameters)
                            {
                                var hidden = parameter.GetAttribute("Hidden");
                                var valRank = parameter.GetAttribute("ValRank");
                                if (hidden != null && valRank !=null)
                                {
                                    // Throws on a ValRank that is not a non-negative number within
                                    // ushort range; ranks at or beyond MaxValRank are ignored.
                                    Int32 placeOfParamInByte = UInt16.Parse((string)valRank.AsObject());
                                    if (placeOfParamInByte < MaxValRank)
                                    {
                                        bits[placeOfParamInByte] = hidden.AsBoolean();
                                        hidden.AsBoolean();
                                    }
                                }

                            }
                            // The buffer must have room from index 5 for the whole bitmap, or
                            // CopyTo throws; with MaxValRank 0 nothing is written.
                            BitArrayToByteArray(bits).CopyTo(encodedData, ParametersProtectFlagIndex);
                        }
                    }
                }

            }
            return encodedData;
            
        }
        protected override byte[] UpdateParamteresOfVariableFile(byte[] fileData, String confName, String currentUsecase)
        {
            ParametersManagerBrick paramsModel = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ModelPath);
            if (paramsModel != null)
            {
                var deviceParamModel = paramsModel.GetModel("DeviceParameters");
                if (deviceParamModel != null)
                {
                    GetMaxValRank(deviceParamModel);
                    var ParametersGroup = deviceParamModel.GetGroup("ProtectableParameterList");
                    if (ParametersGroup != null)
                    {
                        var parameters = ParametersGroup.GetParameters();
                        if (parameters != null)
                        {
                            // Rounds bits up to whole bytes, e.g. 13 bits give 1 byte plus a
                            // remainder, so 2 bytes.
                            int byteSize = MaxValRank / 8;
                            if (MaxValRank % 8 != 0)
                                byteSize++;
                            byte[] sectionOfByte = CopyBytesFrom(fileData, ParametersProtectFlagIndex, byteSize);
                            // A null section leaves every Hidden attribute untouched.
                            if (sectionOfByte != null)
                            {
                                // Holds byteSize*8 bits, at least MaxValRank, so every index that
                                // passes the check below is in range.
                                BitArray bits = new BitArray(sectionOfByte);
                                foreach (var parameter in parameters)
                                {
                                    var hidden = parameter.GetAttribute("Hidden");
                                    var valRank = parameter.GetAttribute("ValRank");
                                    if (hidden != null && valRank != null)
                                    {
                                        UInt16 placeOfParamInByte = UInt16.Parse((string)valRank.AsObject());
                                        if (placeOfParamInByte < MaxValRank)
                                        {
                                            // The encoder passes itself as the source of the
                                            // change.
                                            hidden.ChangeFrom(this, bits[placeOfParamInByte]);
                                            hidden.AsBoolean();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return fileData;
        }

        /// <summary>
        /// BitArray.CopyTo puts bit 0 in the low bit of byte 0, so ValRank 9 lands in bit 1 of the
        /// second byte, file offset 6.
        /// </summary>
        private byte[] BitArrayToByteArray(BitArray bits)
        {
            int numBytes = bits.Count / 8;
            if (bits.Count % 8 != 0)
                numBytes++;
            byte[] bytes = new byte[numBytes];
            bits.CopyTo(bytes, 0);
            return bytes;
        }
        /// <summary>
        /// Exceptions, including a null or non-numeric value, are swallowed and MaxValRank keeps
        /// its old value.
        /// </summary>
        private void GetMaxValRank(ParametersManager.Valorizations.Model.IModel deviceParamModel)
        {
            try
            {
                var fileDetails = deviceParamModel.GetSupportedFileDetails();
                foreach (var fileDetail in fileDetails)
                {
                    if (fileDetail.Key == ProtectionVarFileName)
                    {
                        var fileContentElements = deviceParamModel.GetIFileContent(fileDetail.Key, fileDetail.Value)?.GetContent();
                        // The fourth content element holds the highest rank; a missing file
                        // content gives null, which makes the parse throw.
                        var val = fileContentElements?[3].GetAttribute();
                        // Converts a highest rank into a bit count, e.g. "12" becomes 13 bits.
                        MaxValRank = (Int16.Parse(val?.AsString()))+1;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
