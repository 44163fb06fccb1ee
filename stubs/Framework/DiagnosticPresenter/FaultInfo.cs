// Stand-in for the maker's DTM framework: one fault of the drive's fault history (or a known fault: its cause and troubleshooting),
// with the parameters recorded with it.
using System;
using System.Collections.Generic;

namespace DiagnosticPresenter
{
    [Serializable]
    public class FaultInfo
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string LongLabel { get; set; }
        public string ModuleId { get; set; }
        public string TimeStamp { get; set; }
        public string ProbableCauseForFault { get; set; }
        public string TroubleshootSection { get; set; }
        public List<FaultParameters> ParameterList { get; set; }

        /// <summary>A parameter recorded with a fault: its code, label and displayed value.</summary>
        [Serializable]
        public class FaultParameters
        {
            public string Code { get; set; }
            public string Label { get; set; }
            public string Value { get; set; }
        }
    }
}
