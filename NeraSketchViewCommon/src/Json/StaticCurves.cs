/*
 * Serializable chart description: StaticCurves carries a title, an id, X and Y unit strings and a
 * list of StaticSeries, each with its own id and name, style text (dash style, width, color,
 * marker) and points as lists of doubles.
 */
using System;
using System.Collections.Generic;

namespace NeraSketchViewCommon.Json
{
    [Serializable]
    public class StaticSeries
    {
        public string id { get; set; }
        public string dashStyle { get; set; }
        public string width { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string marker { get; set; }

        public List<List<double>> data { get; set; }
    }

    [Serializable]
    public class StaticCurves
    {
        public string YUnit { get; set; }
        public string id { get; set; }
        public string title { get; set; }
        public List<StaticSeries> series { get; set; }
        public string XUnit { get; set; }
    }
}
