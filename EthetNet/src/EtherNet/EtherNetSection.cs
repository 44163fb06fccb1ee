/*
 * Base class for a section of a device configuration frame: it copies its own Data buffer into or
 * out of a larger frame at DataIndex and writes decoded values into model attributes. DecodeData
 * must run first, because the use case it records decides whether UpdateAttributeValue and
 * UpdateAttributeStringValue write the attribute or only record a comparison. On a write, the
 * parameter's ModifiedFS property is recomputed against its FactoryValue. Helpers cover byte-pair
 * swapping, bit-to-int conversion and NUL-terminated ASCII server strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Attributes;
using EthetNet;
using System.Linq;
using System.Collections.Generic;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes.Enum;
using KernelInterfaces;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Model;

namespace EtherNet
{
    public class EtherNetSection : IEtherNetSection
    {
        /// <summary>
        /// Both defaults are 0; subclasses override HeaderIndex and DataIndex to place their
        /// section in the frame.
        /// </summary>
        protected const ushort headerIndex = 0;
        protected const ushort dataIndex = 0;

        private const string MODIFIED_FS_ATTR = "ModifiedFS";

        /// <summary>
        /// Set only by DecodeData; read by the update methods to choose between compare mode and
        /// write mode.
        /// </summary>
        public string CurrentUsecase { get; private set; }

        protected virtual ushort HeaderIndex
        {
            get { return headerIndex; }
        }

        protected virtual ushort DataIndex
        {
            get { return dataIndex; }
        }

        public ushort IndexOfData
        {
            get { return DataIndex; }
        }

        protected byte[] _data;
        /// <summary>
        /// Must be allocated by a subclass before encoding or decoding, since its length sets how
        /// many bytes every copy moves.
        /// </summary>
        protected virtual byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Matches EtherNetConfConstants.HeaderSize, the 34-byte stride between section headers.
        /// </summary>
        protected const short headerSize = 34;
        protected virtual short HeaderSize
        {
            get { return headerSize; }
        }

        protected IModel deviceParametersModel;

        protected bool dataUpdated = false;

        public EtherNetConfConstants EtherNetConfConstants { get; private set; }

        public EtherNetSection(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
        {
            this.deviceParametersModel = deviceParametersModel;
            this.EtherNetConfConstants = etherNetConfConstants;
        }

        public virtual void EncodeData(ref byte[] datatoEncode)
        {
            // Throws ArgumentException if datatoEncode is shorter than DataIndex plus Data.Length.
            Array.Copy(GetData(), 0, datatoEncode, DataIndex, Data.Length);
        }


        public virtual void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // The use case is stored before the copy so that subclass decoding that runs after
            // this call sees it.
            CurrentUsecase = currentUsecase;
            Array.Copy(uploadedData, DataIndex, Data, 0, Data.Length);
        }

        /// <summary>
        /// Refreshes Data from the frame like DecodeData but leaves CurrentUsecase unchanged, and
        /// always reports NONE.
        /// </summary>
        public virtual TypeOfDatasetChange ValidateDecodeData(ref byte[] uploadedData)
        {
            var typeOfDatasetChange = TypeOfDatasetChange.NONE;
            Array.Copy(uploadedData, DataIndex, Data, 0, Data.Length);
            return typeOfDatasetChange;
        }

        /// <summary>
        /// Updates the attribute value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="value">The value.</param>
        public void UpdateAttributeValue(IAttribute attribute, object value)
        {
            // Compare mode leaves the attribute itself untouched and writes the sibling attributes
            // ATB#CompareValue and ATB#IsDifferentFromValue.
            if ("OnlineCompare".Equals(CurrentUsecase))
            {
                // Equals on boxed numbers also compares their types, so a ushort 5 does not equal
                // an int 5 and takes the "different" path.
                var areEqual = attribute.AsObject().Equals(value);
                var compareValue = attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;
                var isDifferentFromValue = attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;
                // When the values match, only the difference flag is cleared, and any stored
                // compare value stays.
                if (areEqual && isDifferentFromValue != null)
                {
                    isDifferentFromValue.ChangeFrom(this, false);
                }
                else if (compareValue != null && isDifferentFromValue != null && value != null)
                {
                    if (attribute is IEnumerableAttribute)
                    {
                        // Enumerated attributes store the human-readable text of the received
                        // value rather than the raw code.
                        var displayValue = GetDisplayValue(attribute, value);
                        compareValue.ChangeFrom(this, displayValue);
                    }
                    else
                    {
                        compareValue.ChangeFrom(this, value);
                    }
                    isDifferentFromValue.ChangeFrom(this, true);
                }
            }
            else
            {
                if (attribute is Int16EnumAttribute)
                {
                    // The received value's text is looked up as an enum code; if no code matches,
                    // the raw text is applied unchanged.
                    var code = (attribute as Int16EnumAttribute).GetCodeFromValue(value?.ToString());
                    if (code != null)
                    {
                        (attribute as ParametersManager.Valorizations.Attributes.Attribute).ChangeFromString(this, code);
                    }
                    else
                    {
                        (attribute as ParametersManager.Valorizations.Attributes.Attribute)?.ChangeFromString(this, value?.ToString());
                    }
                }
                else if (attribute != null)
                {
                    // value?.ToString() passes null through when value is null.
                    attribute.ChangeFromString(this, value?.ToString());
                }

                // Update the 'ModifiedFs' attribute of the parameter
                UpdateModifiedFs(attribute);
            }
        }

        /// <summary>
        /// Updates the attribute string value.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="value">The value.</param>
        public void UpdateAttributeStringValue(IAttribute attribute, string value)
        {
            // Compares the attribute's string form with value using an exact, case-sensitive
            // match.
            if ("OnlineCompare".Equals(CurrentUsecase))
            {
                var areEqual = attribute.AsString().Equals(value);
                var compareValue = attribute.Parent.GetChild("ATB#CompareValue") as IAttribute;
                var isDifferentFromValue = attribute.Parent.GetChild("ATB#IsDifferentFromValue") as IAttribute;
                if (areEqual && isDifferentFromValue != null)
                {
                    isDifferentFromValue.ChangeFrom(this, false);
                }
                else if (compareValue != null && isDifferentFromValue != null)
                {
                    compareValue.ChangeFrom(this, value);
                    isDifferentFromValue.ChangeFrom(this, true);
                }
            }
            else
            {
                // Unlike UpdateAttributeValue, this write path expects a non-null attribute.
                attribute.ChangeFromString(this, value);

                // Update the 'ModifiedFs' attribute of the parameter
                UpdateModifiedFs(attribute);
            }
        }

        /// <summary>
        /// Sets the attribute's ModifiedFS property to whether its displayed value differs from the
        /// parent parameter's FactoryValue; it does nothing unless the attribute is extended, has a
        /// parameter parent, and both attributes exist.
        /// </summary>
        private void UpdateModifiedFs(IAttribute attribute)
        {
            if (attribute != null)
            {
                // Update 'ModifiedFs' of the parameter
                if (attribute.Parent is IParameter parameter)
                {
                    // Get ModfiedFs attribute
                    IAttribute modifiedFsAttr = null;
                    if (attribute is IExtendedAttribute extendedAttribute)
                    {
                        modifiedFsAttr = extendedAttribute.GetProperty(MODIFIED_FS_ATTR);
                    }

                    // Get parameter FactoryValue attribute
                    IAttribute factoryValueAttr = parameter.GetAttribute("FactoryValue");

                    if (factoryValueAttr != null && modifiedFsAttr != null)
                    {
                        // Compare to FactoryValue
                        var result = IsDifferentFromFactoryValue(factoryValueAttr, attribute.AsDisplayedValue());

                        // Update ModifiedFs attribute
                        modifiedFsAttr.ChangeFrom(this, result);
                    }
                }
            }
        }

        /// <summary>
        /// Gets if the attribute is different from FactoryValue
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="value">The value.</param>
        private bool IsDifferentFromFactoryValue(IAttribute attribute, string value)
        {
            var result = false;

            // An empty displayed value counts as not different, so ModifiedFS becomes false.
            if ((attribute != null) && (!string.IsNullOrEmpty(value)))
            {
                result = attribute.AsDisplayedValue() != value;
            }

            return result;
        }

        /// <summary>
        /// Converts a raw value to display text by loading it into a temporary attribute of the
        /// same data type, seeded with the current value and limited to its range.
        /// </summary>
        private object GetDisplayValue(IAttribute attribute, object rawValue)
        {
            var rawValueString = rawValue.ToString();
            if (attribute is IEnumerableAttribute)
            {
                var dataType = attribute.DataType as DataType;
                if (dataType != null)
                {
                    var validationAttribute = dataType.InstantiateAttribute("temp", false, attribute.AsString());
                    validationAttribute.UpdateRange(dataType.GetRange());
                    // Numeric text such as "3" is applied as a value; other text such as a label
                    // is parsed as displayed text.
                    var isNumeric = double.TryParse(rawValueString, out _);
                    try
                    {
                        if (isNumeric && (attribute is AbstractMixedAttribute))
                        {
                            validationAttribute.ChangeFrom(this, rawValueString);
                        }
                        else if (isNumeric)
                        {
                            validationAttribute.ChangeFrom(this, rawValueString);
                        }
                        else
                        {
                            validationAttribute.ChangeFromDisplayedString(this, rawValueString);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // If the change threw, the temporary still holds the seed value, so the
                    // attribute's current display text is returned.
                    rawValueString = validationAttribute.AsDisplayedValue();
                }
            }

            return rawValueString;
        }

        public virtual byte[] GetHeader()
        {
            // Returns a new zero-filled buffer of HeaderSize bytes, 34 by default, on each call.
            return new byte[HeaderSize];
        }

        public virtual byte[] GetData()
        {
            return this.Data;
        }

        /// <summary>
        /// Swaps in place and returns the same array: {1,2,3,4} becomes {2,1,4,3}. Callers pass
        /// even-length buffers.
        /// </summary>
        public byte[] SwapAlternateBytes(byte[] dataToSwap)
        {
            if (dataToSwap != null)
            {
                byte tmpByte;
                for (int i = 0; i < dataToSwap.Length; i += 2)
                {
                    tmpByte = dataToSwap[i];
                    dataToSwap[i] = dataToSwap[i + 1];
                    dataToSwap[i + 1] = tmpByte;
                }
            }
            return dataToSwap;
        }

        /// <summary>
        /// Bit 0 of the BitArray becomes the least significant bit: bits {1,0,1} give 5.
        /// </summary>
        public static int ToInt(ref BitArray binary)
        {
            if (binary == null)
            {
                throw new ArgumentNullException("binary");
            }
            if (binary.Length > 32)
            {
                throw new ArgumentException("must be at most 32 bits long");
            }
            var result = new int[1];
            binary.CopyTo(result, 0);
            return result[0];
        }

        public void EncodeServerDetails(ref byte[] server, IConfiguration configuration, string parameterId)
        {
            var paramaterObj = configuration.GetParameter(parameterId);
            if (paramaterObj != null)
            {
                var parameterAttribute = paramaterObj.GetAttribute("Value");
                if (parameterAttribute != null)
                {
                    // The NUL terminator is added before encoding; characters outside ASCII become
                    // '?'.
                    var serverAddress = parameterAttribute.AsString() + "\0";
                    byte[] byteName = Encoding.ASCII.GetBytes(serverAddress);
                    try
                    {
                        // server must hold the text plus the terminator, for example 12 bytes for
                        // an 11-character name; bytes after that are left as they were.
                        Array.Copy(byteName, 0, server, 0, byteName.Length);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
        }

        public void DecodeServerDetails(ref byte[] serverAddress, IConfiguration configuration, string parameterId)
        {
            // Trim removes NUL padding only at the ends: "abc\0\0" becomes "abc".
            var serverIdString = Encoding.ASCII.GetString(serverAddress);
            serverIdString = serverIdString.Trim(new char[] { '\0' });
            // The parameter must exist in configuration for GetAttribute to be reached.
            var parameterAttribute = configuration.GetParameter(parameterId).GetAttribute("Value");
            UpdateAttributeValue(parameterAttribute, serverIdString);
        }
    }
}
