/*
 * Serializable curve shapes: a DynamicCurve holds id-tagged series, and each series holds its
 * points as lists of doubles.
 */
using System;
using System.Collections.Generic;

namespace NeraSketchViewCommon.Json
{
    [Serializable]
    public class DynamicSeries
    {
        public List<List<double>> data { get; set; }
        public string id { get; set; }
    }

    [Serializable]
    public class DynamicCurve
    {
        public List<DynamicSeries> series { get; set; }
        public string id { get; set; }
    }
}
