/*
 * Two serializable string holders with no logic: BrickResultInfo keeps twelve values, T1Oc to T6Oc
 * and T1Sc to T6Sc, and ThyristorResultInfo keeps a BrickResult text plus T1, T2 and T3. Every
 * property starts null until a caller sets it.
 */
using System;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class BrickResultInfo
    {
        public string T1Oc { get; set; }
        public string T2Oc { get; set; }
        public string T3Oc { get; set; }
        public string T4Oc { get; set; }
        public string T5Oc { get; set; }
        public string T6Oc { get; set; }
        public string T1Sc { get; set; }
        public string T2Sc { get; set; }
        public string T3Sc { get; set; }
        public string T4Sc { get; set; }
        public string T5Sc { get; set; }
        public string T6Sc { get; set; }
    }

    [Serializable]
    public class ThyristorResultInfo
    {
        public string BrickResult { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
    }
}
