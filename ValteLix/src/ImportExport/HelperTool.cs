/*
 * Turns raw drive identification data into values and writes them into the device's temporary
 * topology parameters. ParseCompatData turns a framed byte block into a word array whose positions
 * follow CompatibilityEnum. UpdateToplogyData then writes the first 23 words, in that order, to
 * the matching attribute paths in CompatAttributes, and derives the drive family from the PWT
 * word. The other members format version words as text, split and join bytes, and read or write
 * single identification attributes. All attribute access goes through the parameters manager of
 * the device brick given to the constructor, which is the only state the methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElviLia.TopologyPanel;
using ParametersManager.Valorizations.Attributes;
using DD.SysDev.Architecture;

namespace ValteLix.ImportExport
{
    public class HelperTool
    {
        /// <summary>
        /// Possición de valores de informacionde Identificación
        /// </summary>
        public enum CompatibilityEnum
        {
            /// <summary>
            /// Each member's value is its index both in CompatAttributes and in the word array from
            /// ParseCompatData, counting from 0 here up to 22 for OCCT. Inserting or reordering a
            /// member shifts every later index and must be matched in CompatAttributes.
            /// </summary>
            PN0 = 0,

            PN1,

            SPN,

            SFE1,

            SFE2,

            SFE3,

            SFE4,

            VGP,

            VFDC,

            C1CT,

            CTVU,

            NCV,

            VCAL,

            PWVU,

            /// <summary>
            /// Index 14; UpdateToplogyData passes the word at this position to UpdateFamilyInfo to
            /// pick the drive family.
            /// </summary>
            PWT,

            O1CT,

            O1CG,

            O2CT,

            O2CG,

            CODA,

            CODB,

            CODC,

            OCCT,
        }

        /// <summary>
        /// Asociados a identificadores de Información de Identificación
        /// </summary>
        private static readonly string[] CompatAttributes =
        {
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_PN0",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_PN1",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SPN",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SFE1",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SFE2",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SFE3",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_SFE4",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_VGP",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_VFDC",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_C1CT",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_CTVU",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_NCV",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_VCAL",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_PWVU",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_PWT",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O1CT",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O1CG",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O2CT",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_O2CG",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_CODA",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_CODB",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_CODC",
            "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_OCCT"
        };


        /// <summary>
        /// Set once by the constructor and may be null. GetAttributeValue and both
        /// SetAttributeValue overloads then do nothing, while UpdateToplogyData and
        /// UpdateFamilyInfo use it without a check and need it set.
        /// </summary>
        private IDeviceBrick _systemDevice;

        /// <summary>
        /// Modelo a de Informacion de identificación del equipo
        /// </summary>
        private const string Model = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp";

        /// <summary>
        /// Path de Parametros de identificación
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private const string IdentificationPath = "|PRM#Drive_Identification|ATB#Drive_";

        /// <summary>
        /// Inicializa el objeto <see cref="HelperTool"/>
        /// </summary>
        /// <param name="deviceBrick">Brick del equipo</param>
        public HelperTool(IDeviceBrick deviceBrick)
        {
            _systemDevice = deviceBrick;
        }

        /// <summary>
        /// Parsea los datos compatibles
        /// </summary>
        /// <param name="compatData">Data compatible</param>
        /// <returns> los bytes de datos compatibles</returns>
        public ushort[] ParseCompatData(byte[] compatData)
        {
            // Drops an 8-byte header and the last 4 bytes: for a 60-byte input, bytes 8 to 55 are
            // kept, giving 48 bytes. The input must hold at least 12 bytes, or the length is
            // negative and the allocation throws.
            var rawdata = new byte[compatData.Length - 12];
            Array.Copy(compatData, 8, rawdata, 0, rawdata.Length);

            // The result always has 25 slots, but the loop fills at most indices 0 to 23, so the
            // last slot stays 0; slots past the end of short data also stay 0.
            var valuesParsed = new ushort[25];
            var byteTemp = new byte[2];
            // An odd trailing byte is ignored because the byte count is halved with integer
            // division.
            for (var i = 0; i < rawdata.Length / 2; i++)
            {
                // Stops after 24 words even when more data follows.
                if (i == 24)
                {
                    break;
                }

                // The bytes are swapped before BitConverter, which reads in machine byte order. On
                // a little-endian host the pair 0x12, 0x34 yields 0x1234, so each word is read
                // high byte first, as GetWord does.
                byteTemp[0] = rawdata[(i * 2) + 1];
                byteTemp[1] = rawdata[i * 2];
                valuesParsed[i] = BitConverter.ToUInt16(byteTemp, 0);
            }

            return valuesParsed;
        }

        /// <summary>
        /// Convierte la cadena HEX a la cadena normal
        /// </summary>
        /// <param name="hexStr">cadaena hex</param>
        /// <returns>cadena normal</returns>
        public string ConvertHexStringToString(string hexStr)
        {
            var str = new StringBuilder();
            str.Append(string.Empty);

            // Consumes two hex digits per pass and maps each pair to the character with that code:
            // "414243" gives "ABC". The input must have an even length, since a lone last digit
            // makes Substring(0, 2) throw; an empty input returns an empty string.
            for (; hexStr.Length > 0; hexStr = hexStr.Substring(2, hexStr.Length - 2))
            {
                str.Append(Convert.ToChar(Convert.ToUInt32(hexStr.Substring(0, 2), 16)).ToString());
            }

            return str.ToString();
        }

        /// <summary>
        /// Formatea la versión del firmware para cadena
        /// </summary>
        /// <param name="productVersionCoupled">Versión del Coupled para formatear</param>
        /// <returns>Valor formateado del ingreso</returns>
        public string FormatFirmwareVersionToString(ushort productVersionCoupled)
        {
            // Only the high byte shapes the result, with each of its nibbles printed as one hex
            // digit and the low byte shown as the fixed "XX": 0x1203 gives "V1.2IEXX".
            var byteMostSignificative = GetMostSignificantByte(productVersionCoupled);
            GetLeastSignificantByte(productVersionCoupled);
            var majorVersion1 = (byte)((byteMostSignificative >> 4) & 0x0F);
            var minorVersion1 = (byte)(byteMostSignificative & 0x0F);
            return "V" + majorVersion1.ToString("X") + "." + minorVersion1.ToString("X") + "IEXX";
        }

        /// <summary>
        /// Format the version to string
        /// </summary>
        /// <param name="productVersionCoupled">Version of the coupled to format</param>
        /// <returns>Formatted value of the input</returns>
        public string FormatVersionToString(ushort productVersionCoupled)
        {
            // Both bytes are split into nibbles and each nibble is printed as one hex digit:
            // 0x1234 gives "V1.2IE34", and 0xA05B gives "VA.0IE5B".
            var significantByte1 = GetMostSignificantByte(productVersionCoupled);
            var significantByte2 = GetLeastSignificantByte(productVersionCoupled);
            var majorVersion1 = (byte)((byte)(significantByte1 >> 4) & 0x0F);
            var minorVersion1 = (byte)(significantByte1 & 0x0F);
            var majorVersion2 = (byte)((byte)(significantByte2 >> 4) & 0x0F);
            var minorVersion2 = (byte)(significantByte2 & 0x0F);

            return "V" + majorVersion1.ToString("X") + "." + minorVersion1.ToString("X") + "IE" + majorVersion2.ToString("X") + minorVersion2.ToString("X");
        }

        /// <summary>
        /// Obtiene el Menos significativo de un Word
        /// </summary>
        /// <param name="code">Código de lectura</param>
        /// <returns>Least Significat value</returns>
        public byte GetLeastSignificantByte(ushort code)
        {
            // Keeps the low 8 bits: 0x1234 gives 0x34.
            return (byte)(code & 0xFF);
        }

        /// <summary>
        /// Obtiene el Mas Significativo de un Word
        /// </summary>
        /// <param name="code">Código de lectura</param>
        /// <returns>El byte más significativo</returns>
        public byte GetMostSignificantByte(ushort code)
        {
            // Shifts the high 8 bits down: 0x1234 gives 0x12.
            return (byte)((byte)(code >> 8) & 0xFF);
        }

        /// <summary>
        /// Convierte un Array de bytes a un Array de Shorts
        /// </summary>
        /// <param name="bytesArray">Array de bytes como input</param>
        /// <returns>Retorna un array de shorts</returns>
        public ushort[] ByteToShort(byte[] bytesArray)
        {
            ushort[] shortArray = null;
            // Returns null, not an empty array, when the input is empty or has an odd length, so
            // callers must check the result.
            if ((bytesArray.Length != 0) && (bytesArray.Length % 2 == 0))
            {
                int shortLenght;
                shortLenght = bytesArray.Length / 2;
                shortArray = new ushort[shortLenght];
                for (var i = 0; i < shortLenght; i++)
                {
                    // Pairs are read high byte first: {0x12, 0x34, 0x00, 0x05} gives {0x1234,
                    // 0x0005}.
                    shortArray[i] = GetWord(bytesArray[i * 2], bytesArray[(i * 2) + 1]);
                }
            }

            return shortArray;
        }

        /// <summary>
        /// Gets Word from two Bytes
        /// </summary>
        /// <param name="firstByte">First Byte</param>
        /// <param name="secondByte">Second Byte</param>
        /// <returns>Value in the form of ushort</returns>
        protected static ushort GetWord(byte firstByte, byte secondByte)
        {
            // The first byte fills bits 8 to 15 and the second fills bits 0 to 7: 0x01 and 0xFF
            // give 0x01FF.
            return (ushort)((firstByte << 8) | secondByte);
        }

        internal string GetAttributeValue(string attributeId)
        {
            // Stays empty when there is no device or the attribute isn't found, so an empty result
            // cannot be told apart from an attribute whose value is empty.
            string attributeValue = string.Empty;
            if (_systemDevice != null)
            {
                // The id is appended after the shared prefix, so "PN0" reaches the same attribute
                // as the first entry of CompatAttributes.
                IAttribute attribute = _systemDevice.ParametersManager.GetAttribute(Model + IdentificationPath + attributeId);
                if (attribute != null)
                {
                    attributeValue = attribute.AsString();
                }
            }

            return attributeValue;
        }

        internal void SetAttributeValue(object value)
        {
            if (_systemDevice != null)
            {
                // Acts only on a string-keyed dictionary of ReferenceInfo; any other value,
                // including null, leaves the attributes untouched.
                if (value is IDictionary<string, ReferenceInfo> selectedDramvdRefereceInfo)
                {
                    // Every entry writes to the same fixed set of attributes, so with several
                    // entries the values of the last one enumerated remain. The values are copied
                    // to a list before the loop.
                    foreach (ReferenceInfo rInfo in selectedDramvdRefereceInfo.Values.ToList())
                    {
                        IAttribute identificationAttribute = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference");
                        identificationAttribute?.ChangeFrom(this, rInfo.Reference);
                        IAttribute hardwareType = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_HardwareType");
                        if (hardwareType != null)
                        {
                           // The "Standard" family is written as the hardware type "IP21/IP21Z";
                           // any other family name is written as it is.
                           if (rInfo.Family.Equals("Standard"))
                           {
                                hardwareType.ChangeFrom(this, "IP21/IP21Z");
                           }
                            else
                            {
                                hardwareType.ChangeFrom(this, rInfo.Family);
                            }                       
                        }

                        IAttribute hp = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_HP");
                        hp?.ChangeFrom(this, rInfo.HP);
                        IAttribute normialPower = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Power");
                        // Power and supply voltage are stored as composed strings: Power "5" and
                        // HP "7" give "5/7", and ThreePhase "400" gives "400/Three Phase".
                        normialPower?.ChangeFromString(this, rInfo.Power + "/" + rInfo.HP);
                        IAttribute normalCurrent = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Current");
                        normalCurrent?.ChangeFrom(this, rInfo.Current);
                        IAttribute supplyVolatge = _systemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Supply Voltage");
                        supplyVolatge?.ChangeFromString(this, rInfo.ThreePhase + "/Three Phase");
                    }
                }
            }
        }

        internal void SetAttributeValue(string attributeId, object value)
        {
            if (_systemDevice != null)
            {
                // Uses the same path composition as GetAttributeValue and does nothing when the
                // device or the attribute is missing.
                IAttribute attribute = _systemDevice.ParametersManager.GetAttribute(Model + IdentificationPath + attributeId);
                if (attribute != null)
                {
                    attribute.ChangeFrom(this, value);
                }
            }
        }

        /// <summary>
        /// Updates the drive identification
        /// </summary>
        /// <param name="identificationValues">interation vaues</param>
        internal void UpdateToplogyData(ushort[] identificationValues)
        {
            // Walks all 23 paths in CompatAttributes, so identificationValues needs at least 23
            // entries; the 25-slot array from ParseCompatData meets this. Each word is stored as
            // decimal text, so 0x0102 becomes "258". Attributes that aren't found are skipped.
            for (var i = 0; i < CompatAttributes.Length; i++)
            {
                var attribute = _systemDevice.ParametersManager.GetAttribute(CompatAttributes[i]);
                attribute?.ChangeFromString(this, identificationValues[i].ToString());
            }

            // Runs after the identification words are written, using the word at index 14.
            this.UpdateFamilyInfo(identificationValues[(int)CompatibilityEnum.PWT]);
        }

        /// <summary>
        /// Se actualiza la información del modelo
        /// </summary>
        /// <param name="pwtValue">Valor de POWER TYPE</param>
        private void UpdateFamilyInfo(ushort pwtValue)
        {
            string pcPath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family";
            string isStdmodePath = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_IsStandardMode";
            string mceName = "MDL#Topology|CFG#MCE_Temp|PRM#MCE_Identification|ATB#MCE_Name";
            string pcValue = string.Empty;
            // The MCE name lives under a separate MCE configuration, not under the drive
            // identification.
            var mceNameAttribute = _systemDevice.ParametersManager.GetAttribute(mceName);
            // Maps the power type code to a family name. Code 4 sets "Standard" without touching
            // the MCE name. Any code not listed leaves pcValue empty, so the family attribute is
            // overwritten with an empty string and the MCE name stays as it was.
            switch (pwtValue)
            {
                case 4: pcValue = "Standard"; break;
                case 6:
                    pcValue = "MCECompact";
                    mceNameAttribute?.ChangeFromString(this, "MCE Compact Drive");
                    break;
                case 9:
                    pcValue = "MCELHD";
                    mceNameAttribute?.ChangeFromString(this, "MCE Low harmonic drive");
                    break;
                case 15:
                    pcValue = "FSP";
                    mceNameAttribute?.ChangeFromString(this, "Floor Standing Drive");
                    break;
                case 25:
                    pcValue = "APMStandard";
                    mceNameAttribute?.ChangeFromString(this, "APM Standard Module");
                    break;
                case 26:
                    pcValue = "APMLowHarmonic";
                    mceNameAttribute?.ChangeFromString(this, "APM Low Harmonic");
                    break;
                case 31:
                    pcValue = "APMLStandard";
                    mceNameAttribute?.ChangeFromString(this, "APM Liquid");
                    break;
            }

            var pcAttribute = _systemDevice.ParametersManager.GetAttribute(pcPath);
            pcAttribute?.ChangeFromString(this, pcValue);

            var isStdmodeAttribute = _systemDevice.ParametersManager.GetAttribute(isStdmodePath);
            // The standard-mode flag is set to "NO" for every code, including 4.
            isStdmodeAttribute?.ChangeFromString(this, "NO");
        }
    }
}
