/*
 * Maps a fixed-size byte image to and from a list of parameter attributes. Each parameter's byte
 * offset and width come from two enum types whose member names match the parameter ids.
 * GetEncodedData starts from the image stored as a Latin-1 string in content element 2, or a
 * zeroed buffer, and writes each parameter into it big-endian through GetBytesOfAttribute.
 * WriteInFile goes the other way: it stores the incoming image back into element 2, then reads
 * each parameter's slice, reorders numbers for the host and passes them to UpdateBytesOfAttribute,
 * which converts by data type. Parameters start at content index 3, and ids missing from either
 * enum are skipped silently.
 */
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Descriptors.DataTypes.Mixed;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Files;
using System;
using System.Collections.Generic;
using System.Text;


namespace GaldeTra
{
    /// <summary>
    /// TBytePosionEnum gives each parameter's first byte in the image and TByteSizeEnum gives its
    /// width in bytes. Both are looked up by the parameter's id and unboxed to int, so only enums
    /// with an int underlying type parse; any other throws and is caught by the callers.
    /// </summary>
    public abstract class ParamBasedVarFilesEncoder<TBytePosionEnum, TByteSizeEnum> : NeraFilesEncoders.NeraFileEncoder
    {
        /// <summary>
        /// Expected image length, used by GetByteArray to decide whether the stored bytes can be
        /// reused.
        /// </summary>
        private ushort fileSize;
        /// <summary>
        /// Elements 0 to 2 are not parameters; element 2 holds the whole image as a string, so
        /// parameter handling begins at index 3.
        /// </summary>
        private int startingIndexOfData = 3;

        public ushort FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        private const int sourceIndex = 0;

        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        protected  override int GetStartingIndexOfData()
        {
            return startingIndexOfData;
        }

        protected override byte[] GetEncodedData(IList<FileContentElement> fileContentElements, ushort fileSizes, int startingIndex, string confName)
        {
            // A zeroed buffer of the requested size is what the method returns when the element
            // list is null or has fewer than three entries.
            byte[] outputs = new byte[fileSizes];

            if (fileContentElements != null && fileContentElements.Count >= 3)
            {
                // Latin-1 decoding turns element 2's string back into the stored image byte for
                // byte.
                byte[] fileData = GetBytes(fileContentElements[2].GetAttribute().AsString());

                // A stored image of the wrong length is discarded for a zeroed one, so bytes not
                // covered by any parameter become 0. For example, a 100-character string with
                // fileSizes 128 gives 128 zeros.
                if (fileSizes != fileData.Length)
                {
                    fileData = new byte[fileSizes];
                }

                outputs = fileData;

                if (fileContentElements.Count >= 3)
                {
                    // Elements before startingIndex carry no parameter and are not visited.
                    for (int i = startingIndex; i < fileContentElements.Count; i++)
                    {
                        IAttribute attribute = fileContentElements[i].GetAttribute();

                        if (attribute != null && attribute.Parent != null)
                        {
                            string name = attribute.Parent.Id;

                            // An id absent from either enum makes Enum.Parse throw, and that
                            // element is skipped. An offset past the image end throws on the first
                            // out-of-range byte, leaving any bytes already copied in place.
                            try
                            {
                                // Both lookups use the same name. For example, id "Speed" with
                                // position 10 and size 2 fills image bytes 10 and 11.
                                int byteIndex = (int)Enum.Parse(typeof(TBytePosionEnum), name);
                                int sizeInByte = (int)Enum.Parse(typeof(TByteSizeEnum), name);

                                // GetBytesOfAttribute always returns exactly sizeInByte bytes,
                                // already in image (big-endian) order for numbers.
                                byte[] valueBytes = GetBytesOfAttribute(attribute, sizeInByte);

                                for (int j = byteIndex, k = 0; j < byteIndex + sizeInByte && k < sizeInByte; j++, k++)
                                {
                                    outputs[j] = valueBytes[k];
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }

            return outputs;
        }

        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            // Null or empty input leaves the attributes untouched.
            if (fileData != null && fileData.Length > 0)
            {
                // Parameters are read from the bytes GetActualData returns, not from fileData
                // directly.
                byte[] actualFileData = GetActualData(fileData);

                if (actualFileData != null && actualFileData.Length > 0 && fileToEncode != null)
                {
                    IList<FileContentElement> fileContentElements = fileToEncode.GetContent();

                    if (fileContentElements != null)
                    {
                        // Element 2 must exist before the image can be stored as its string.
                        if (fileContentElements.Count > 2)
                        {
                            IAttribute stringAttribute = fileContentElements[2].GetAttribute();

                            if (stringAttribute != null)
                            {
                                // Subclasses see the raw image before it is stored; the default
                                // hook does nothing.
                                UpdateParamteresOfVariableFile(actualFileData, confName, currentUsecase);

                                // Latin-1 keeps a one-to-one byte-to-character mapping, the
                                // inverse of the decoding in GetEncodedData.
                                string encodedFileData = GetString(actualFileData);

                                stringAttribute.ChangeFrom(this, encodedFileData, true);                              
                            }
                        }

                        if (fileContentElements.Count >= 3)
                        {
                            // Starts at the same index that GetStartingIndexOfData reports for
                            // encoding.
                            for (int i = 3; i < fileContentElements.Count; i++)
                            {
                                IAttribute attribute = fileContentElements[i].GetAttribute();

                                if (attribute != null && attribute.Parent != null)
                                {
                                    string name = attribute.Parent.Id;

                                    try
                                    {
                                        int byteIndex = (int)Enum.Parse(typeof(TBytePosionEnum), name);
                                        int sizeInByte = (int)Enum.Parse(typeof(TByteSizeEnum), name);

                                        // The current value bytes serve only for the null check
                                        // and to size the buffer; their contents are overwritten
                                        // below.
                                        byte[] valueBytes = attribute.AsBytes();

                                        byte[] bytesInHex = null;

                                        if (valueBytes != null)
                                        {
                                            if (attribute.DataType is StringType)
                                            {
                                                // A string parameter receives a buffer of the table
                                                // size; any other type gets a buffer the length of
                                                // its current value, or of the table size when that
                                                // is longer, so BitConverter later has enough bytes.
                                                bytesInHex = new byte[sizeInByte];
                                            }
                                            else
                                            {
                                                bytesInHex = new byte[Math.Max(valueBytes.Length, sizeInByte)];
                                            }

                                            // Copying stops at the image end, so a parameter that
                                            // runs past it keeps zeros in its remaining bytes.
                                            for (int j = byteIndex, k = 0; j < actualFileData.Length && k < sizeInByte; j++, k++)
                                            {
                                                bytesInHex[k] = actualFileData[j];
                                            }

                                            // The image is big-endian; a number's bytes are reversed only
                                            // when the value length is at most the table size; e.g.
                                            // image bytes 0x01 0x02 for a 2-byte ushort become
                                            // 0x02 0x01, which a little-endian BitConverter reads
                                            // as 0x0102.
                                            if (valueBytes.Length <= sizeInByte && BitConverter.IsLittleEndian && !(attribute.DataType is StringType))
                                            {
                                                Array.Reverse(bytesInHex);
                                            }

                                            // BitConverter in UpdateBytesOfAttribute needs 2 or 4
                                            // bytes for numbers. A shorter buffer throws there and
                                            // the parameter is skipped by the catch.
                                            UpdateBytesOfAttribute(attribute, bytesInHex, confName, currentUsecase);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to inspect or adjust the image before it is stored. WriteInFile
        /// ignores the returned array.
        /// </summary>
        protected virtual byte[] UpdateParamteresOfVariableFile(byte[] fileData, string confName, string currentUsecase)
        {
            return fileData;
        }

        /// <summary>
        /// Produces exactly byteSize bytes for the image. Numbers are big-endian, while strings
        /// keep their own byte order.
        /// </summary>
        public virtual byte[] GetBytesOfAttribute(IAttribute attribute, int byteSize)
        {
            byte[] outputs = null;
            byte[] attBytes = attribute.AsBytes();

            // When widths match, a number on a little-endian host is reversed in place. For
            // example, a ushort 0x0102 with bytes 02 01 becomes 01 02.
            if (attBytes.Length == byteSize)
            {
                if (BitConverter.IsLittleEndian && !(attribute.DataType is StringType))
                {
                   Array.Reverse(attBytes);
                }

                outputs = attBytes;
            }
            else
            {
                outputs = new byte[byteSize];

                if (BitConverter.IsLittleEndian && !(attribute.DataType is StringType))
                {
                    // On a little-endian host, reads the value backwards from index byteSize - 1
                    // to take its low byteSize bytes as big-endian; e.g. a 4-byte value with
                    // byteSize 2 gives bytes [1],[0]. When byteSize exceeds the value length the
                    // leading bytes stay zero, e.g. a 2-byte value with byteSize 4 gives 0, 0, [1], [0].
                    for (int f = 0, h = byteSize - 1; f < byteSize; f++, h--)
                    {
                        if (h < attBytes.Length)
                        {
                            outputs[f] = attBytes[h];
                        }
                    }
                }
                else
                {
                    // Strings, or numbers on a big-endian host, copy their leading bytes. A short
                    // value is padded with trailing zeros, e.g. "AB" at width 4 gives 'A', 'B', 0,
                    // 0, and a long one is cut to byteSize.
                    for (int f = 0, h = 0; f < byteSize && h < attBytes.Length; f++, h++)
                    {
                        outputs[f] = attBytes[h];
                    }
                }
            }

            return outputs;
        }

        /// <summary>
        /// Converts a slice read from the image into a typed value and passes it to
        /// UpdateAttribute. The buffer must already be in host byte order.
        /// </summary>
        public void UpdateBytesOfAttribute(IAttribute attribute, byte[] valueBytes, string confName, string currentUsecase)
        {
            if (attribute != null)
            {
                object value = null;
                IDataType dataType = attribute.DataType;

                // Only the RegisterBaseAttribute branch loops; it steps into the inner attribute
                // and checks again with the inner attribute's type.
                while (true)
                {
                    // BitConverter reads from index 0 in host order. For example, bytes FE FF with
                    // Int16Type on a little-endian host give -2.
                    if (dataType is UInt16Type || dataType is EnumType<ushort> || dataType is MixedType<ushort> || dataType is RegisterDataTypeTemplate<ushort>)
                    {
                        value = BitConverter.ToUInt16(valueBytes, 0);
                        break;
                    }
                    else if (dataType is Int16Type || dataType is EnumType<short> || dataType is MixedType<short> || dataType is RegisterDataTypeTemplate<short>)
                    {
                        value = BitConverter.ToInt16(valueBytes, 0);
                        break;
                    }
                    else if (dataType is UInt32Type || dataType is EnumType<uint> || dataType is MixedType<uint> || dataType is RegisterDataTypeTemplate<uint>)
                    {
                        value = BitConverter.ToUInt32(valueBytes, 0);
                        break;
                    }
                    else if (dataType is Int32Type || dataType is EnumType<int> || dataType is MixedType<int> || dataType is RegisterDataTypeTemplate<int>)
                    {
                        value = BitConverter.ToInt32(valueBytes, 0);
                        break;
                    }
                    else if (attribute is RegisterBaseAttribute)
                    {
                        // The update is applied to the inner attribute, which is the one later
                        // passed to UpdateAttribute.
                        attribute = ((RegisterBaseAttribute)attribute).Value;
                        dataType = attribute.DataType;
                    }
                    else
                    {
                        // Any other type is decoded as UTF-8, so zero padding in the buffer ends
                        // up as NUL characters in the string.
                        value = Encoding.UTF8.GetString(valueBytes);
                        break;
                    }
                }

                // A null attribute skips this call entirely.
                UpdateAttribute(attribute, value, confName, currentUsecase);
            }
        }

        /// <summary>
        /// Copies from sourceIndexes to the end. For example, 10 bytes from index 3 give 7 bytes,
        /// and an index at or past the end gives null.
        /// </summary>
        public byte[] CopyBytesFrom(byte[] bytes, int sourceIndexes)
        {
            int maxBytes = bytes.Length - sourceIndexes;

            return CopyBytesFrom(bytes, sourceIndexes, maxBytes);
        }

        /// <summary>
        /// Returns null when maxBytes is zero or negative. When maxBytes exceeds what the source
        /// holds past sourceIndexes, the tail stays zero.
        /// </summary>
        public byte[] CopyBytesFrom(byte[] bytes, int sourceIndexes, int maxBytes)
        {
            if (maxBytes > 0)
            {
                byte[] outputs = new byte[maxBytes];

                for (int i = 0, j = sourceIndexes; i < maxBytes && j < bytes.Length; i++, j++)
                {
                    outputs[i] = bytes[j];
                }

                return outputs;
            }

            return null;
        }

        /// <summary>
        /// Reuses element 0's bytes when their length equals FileSize; otherwise returns a zeroed
        /// buffer of FileSize bytes.
        /// </summary>
        public byte[] GetByteArray(IFileContent fileToEncode)
        {
            byte[] outputs = fileToEncode.GetContent()[0].GetAttribute().AsBytes();

            if (fileSize != outputs.Length)
            {
                outputs = new byte[fileSize];
            }

            return outputs;
        }

        /// <summary>
        /// Encodes the image into the string form kept in content element 2.
        /// </summary>
        public string GetString(byte[] byteArray)
        {
            // Latin-1 maps each byte to the character of the same code, on every machine, so
            // GetBytes turns the stored string back into the same bytes.
            return Latin1.GetString(byteArray);
        }

        /// <summary>
        /// Inverse of GetString: one byte per character, with characters above 255 not mapping back
        /// to their own code.
        /// </summary>
        public byte[] GetBytes(string data)
        {
            return Latin1.GetBytes(data);
        }
    }
}
