// Stand-in for the maker's DTM framework: CommonDtmShared.Ethernet.DiagControlInfo, the value of one diagnostic display control
// (DtmTextControl) as its business presenter sends it.
using System;

namespace CommonDtmShared.Ethernet
{
    [Serializable]
    public class DiagControlInfo
    {
        /// <summary>The control's name.</summary>
        public string Id { get; set; }

        public string ConfigurationName { get; set; }

        public string ParameterName { get; set; }

        public string AttributeName { get; set; }

        public string FullPath { get; set; }

        /// <summary>The displayed value.</summary>
        public string Value { get; set; }
    }
}
