/*
 * Serializable pairing of a parameter code with an untyped value.
 */
using System;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class PumpProtectionInfo
    {
        public string ParameterCode { get; set; }

        public object Value { get; set; }
    }
}
