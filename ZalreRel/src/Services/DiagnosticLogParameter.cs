/*
 * Serializable record of one diagnostic parameter; Address is excluded from XML, other properties
 * serialize.
 */
using System;
using System.Xml.Serialization;

namespace ZalreRel.Services
{
    [Serializable]
    public class DiagnosticLogParameter
    {
        [XmlIgnore]
        public ushort Address { get; set; }
        public string Code { get; set; }

        public string LongLabel { get; set; }
        public string Value { get; set; }
    }
}
