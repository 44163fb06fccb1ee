/*
 * Serializable shape for an alarm history: an LN string plus a list of ALARM records, each with
 * integer ID and VAL and text DATE and TIME.
 */
using System;
using System.Collections.Generic;

namespace NeraSketchViewCommon.Json
{
    [Serializable]
    public class ALARM
    {
        public int ID { get; set; }
        public int VAL { get; set; }
        public string DATE { get; set; }
        public string TIME { get; set; }
    }

    [Serializable]
    public class AlarmHistoryData
    {
        public string LN { get; set; }
        public List<ALARM> ALARMS { get; set; }
    }
}
