/*
 * Serializable record of one error: its code, long label, time and date of occurrence as text, and
 * an index.
 */
using System;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class ErrorData
    {
        public string Code { get; set; }

        public string LongLabel { get; set; }

        public string OccuredTime { get; set; }

        public string OccuredDate { get; set; }
        public int ErrorIndex { get; set; }
    }
}
