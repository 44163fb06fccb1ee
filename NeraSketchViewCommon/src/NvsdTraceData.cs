/*
 * Serializable trace sample: one timestamp X mapped to named double values in Y.
 */
using System;
using System.Collections.Generic;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class NvsdTraceData
    {
        public DateTime X { get; set; }
        public Dictionary<string, double> Y { get; set; }
    }
}
