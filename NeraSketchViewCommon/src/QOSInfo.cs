/*
 * String constants for QoS settings, plus a serializable QOSInfoObject that carries one UI
 * control's value state: the control name, an untyped value, flags for a modified value and for
 * direct mode, and the current value as text.
 */
using System;

namespace NeraSketchViewCommon
{
    public class QOSInfo
    {
        public const string GetQOSInfo = "GetQOSInfo";

        public const string EnableQOS = "EnableQOS";
        public const string SchedulePriority = "SchedulePriority";
        public const string UrgentPriority = "UrgentPriority";
        public const string HighPriority = "HighPriority";
        public const string LowPriority = "LowPriority";
        public const string ExplicitMessage = "ExplicitMessage";
        public const string EnableIEEE = "EnableIEEE";

        [Serializable]
        public class QOSInfoObject
        {
            public string uiControl;
            public object uiValue;
            public bool modifiedValue;            
            public bool isDirectMode;
            public string currentValue; 
        }
    }
}
