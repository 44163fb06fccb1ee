// Stand-in for the maker's DTM framework: a parameter recorded with a fault in the drive's extended error history: its code, label
// and displayed value at the fault and at each 2 ms step before it.
using System;

namespace DiagnosticCommon.FaultInfo
{
    [Serializable]
    public class CurrentFaultParameters
    {
        public string Code { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
        public string Value2ms { get; set; }
        public string Value4ms { get; set; }
        public string Value6ms { get; set; }
        public string Value8ms { get; set; }
        public string Value10ms { get; set; }
        public string Value12ms { get; set; }
        public string Value14ms { get; set; }
        public string Value16ms { get; set; }
        public string Value18ms { get; set; }
        public string Value20ms { get; set; }
    }
}
