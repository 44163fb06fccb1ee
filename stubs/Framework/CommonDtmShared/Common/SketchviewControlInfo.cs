// Stand-in for the maker's DTM framework: CommonDtmShared.Common.SketchviewControlInfo, the state of one panel
// control carried between an HMI presenter and its business presenter.
using System;
using System.Collections.ObjectModel;

namespace CommonDtmShared.Common
{
    [Serializable]
    public class SketchviewControlInfo
    {
        public string Id { get; set; }
        public object Value { get; set; }
        public string ParameterCode { get; set; }
        public string ParameterName { get; set; }
        public string LongLabel { get; set; }
        public string Unit { get; set; }
        public string EditValue { get; set; }
        public string RawValue { get; set; }
        public bool ValueControlEnabled { get; set; }
        public ValueControlType ValueControlType { get; set; }
        public Collection<string> EnumItems { get; set; }
        public bool Modified { get; set; }
        public bool ModifiedCv { get; set; }
        public bool ModifiedFs { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public bool IsDirectMode { get; set; }
    }
}
