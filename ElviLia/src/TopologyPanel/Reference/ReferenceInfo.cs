using System;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// One commercial reference of the drive as the reference table (data\TopologyFiles\
    /// ReferenceFilterConfiguration) lists it: its family and ratings. Serializable, as the table
    /// is stored with the binary formatter.
    /// </summary>
    [Serializable]
    public class ReferenceInfo : ICloneable
    {
        public string Reference { get; set; }

        public string Family { get; set; }

        /// <summary>Nominal power in kW, e.g. "0.75kW".</summary>
        public string Power { get; set; }

        /// <summary>Nominal power in HP, e.g. "1HP".</summary>
        public string HP { get; set; }

        /// <summary>Three-phase supply voltage, e.g. "380...480V"; empty when none.</summary>
        public string ThreePhase { get; set; }

        /// <summary>Single-phase supply voltage; empty when none.</summary>
        public string SinglePhase { get; set; }

        /// <summary>Nominal current, e.g. "2.2A".</summary>
        public string Current { get; set; }

        public string IP { get; set; }

        public string CountryStandard { get; set; }

        /// <summary>The firmware chosen with the reference (the device conversion's topology dialog box); tables saved
        /// without it read it as null.</summary>
        [field: System.Runtime.Serialization.OptionalField]
        public string FirmwareVersion { get; set; }

        /// <summary>The drive's calibre code (identification word NCV) for this reference; tables saved without it read it as
        /// null.</summary>
        [field: System.Runtime.Serialization.OptionalField]
        public string NCV { get; set; }

        /// <summary>The drive's voltage code (identification word VCAL) for this reference; null as for NCV.</summary>
        [field: System.Runtime.Serialization.OptionalField]
        public string VCAL { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>The reference, empty for a reference not chosen yet.</summary>
        public override string ToString()
        {
            return Reference ?? string.Empty;
        }
    }
}
