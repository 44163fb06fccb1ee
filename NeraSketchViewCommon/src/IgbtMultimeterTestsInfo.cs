/*
 * Holds one tested IGBT name with a result flag and a not-tested flag.
 */
using System;
namespace NeraSketchViewCommon
{
    [Serializable]
    public class IgbtMultimeterTestsInfo
    {
        public string IgbtTested { get; set; }
        public bool TestResult { get; set; }
        public bool NotTested { get; set; }
    }
}
