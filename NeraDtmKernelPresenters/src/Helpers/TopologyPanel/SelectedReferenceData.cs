using System;

namespace NeraDtmKernelPresenters.Helpers.TopologyPanel
{
    /// <summary>
    /// The device the topology panel chose (family, reference, firmware, rating, option boards,
    /// device name), passed between the panel and its business presenter and kept in the model's
    /// topology.
    /// </summary>
    [Serializable]
    public class SelectedReferenceData
    {
        public string Family { get; set; }

        public string IP { get; set; }

        public string CountryStnadard { get; set; }

        public string Reference { get; set; }

        public string Version { get; set; }

        public string Voltage { get; set; }

        public string Power { get; set; }

        public string Current { get; set; }

        public string DeviceName { get; set; }

        public string HardwareType { get; set; }

        public string OptionBoard1 { get; set; }

        public string OptionBoard2 { get; set; }

        public string MLFA1 { get; set; }

        public string EFW1 { get; set; }
    }
}
