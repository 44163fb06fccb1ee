/*
 * Plain data holder describing one device parameter: where it lives, how it is classified, its
 * numeric limits and values, and its display texts. It has no behaviour of its own; the nested
 * enums give names to the codes held in its typed properties.
 */
using System;
using System.Collections.Generic;

namespace Atv61Interpreter
{
    public class Parameter
    {
        public UInt16 LogicalAddress { get; set; }

        public Parameter.EnumType Type { get; set; }

        public Parameter.EnumSafetyType SafetyType { get; set; }

        public Parameter.EnumStorageType StorageType { get; set; }

        public Parameter.EnumValueType ValueType { get; set; }

        public int MaxValue { get; set; }

        public int MinValue { get; set; }

        public int DefaultValue { get; set; }

        public Parameter.EnumEepromgpZoneType EepromGetZoneValue { get; set; }

        /// <summary>
        /// Flags with one bit per zone, so a mask can hold several zones. For example,
        /// GpZoneMaskApp | GpZoneMaskMotor is 17, and 0 means no zone.
        /// </summary>
        [Flags]
        public enum EnumEepromgpZoneType : ushort
        {
            GpZoneMaskNone = 0,
            GpZoneMaskApp = 1,
            GpZoneMaskCommon = 2,
            GpZoneMaskConfwithrglmotor = 4,
            GpZoneMaskConfiguration = 8,
            GpZoneMaskMotor = 16,
            GpZoneMaskMotorwithrglconf = 32,
            GpZoneMaskNet = 64,
            GpZoneMaskProductcomm = 128,
            GpZoneMaskScope = 256,
            GpZoneMaskSetting = 512,
        }
        /// <summary>
        /// Members take implicit values from 0 upward, so UnknownSafetyType is 0 and is the value a
        /// new Parameter starts with.
        /// </summary>
        public enum EnumSafetyType : ushort
        {
            UnknownSafetyType,
            MonitoringSafetyType,
            SettingSafetyType,
            ConfigSafetyType,
            CommandSafetyType,
            IdentSafetyType
        }

        public enum EnumStorageType : ushort
        {
            RamStorageType,
            EepcustomerStorageType,
            EeppowerStorageType,
            EepctrlStorageType
        }

        /// <summary>
        /// Implicit values run from 0 to 5, and UnknownType is the default.
        /// </summary>
        public enum EnumType
        {
            UnknownType,
            NumericalType,
            ListType,
            MixedType,
            RegisterType,
            MultipleListType
        }

        public enum EnumValueType
        {
            ShortValueType,
            UnsignedShortValueType
        }

        public int CurrentValue { get; set; }

        public uint NbDecimal { get; set; }

        public bool IsVisible { get; set; }

        public bool IsProtected { get; set; }

        public bool IsSigned { get; set; }

        /// <summary>
        /// Mnemo and UnitName start as empty strings, while PossibleValues and
        /// PossibleValuesDicoName start as null.
        /// </summary>
        public string Mnemo { get; set; } = "";

        public string UnitName { get; set; } = "";

        public Dictionary<int, string> PossibleValues { get; set; }

        public string PossibleValuesDicoName { get; set; }
    }
}
