/*
 * Declares shared diagnostics-summary string constants, with display identifiers grouped in a
 * nested class, and two serializable holders: an ID/value string pair and a grid cell record with
 * row, column, flag and filter.
 */
using System;


namespace ZenvaRio
{        
    public class DiagnosticsSummaryCommon
    {
        public const String GetDiagnosticsSummary = "GetDiagnosticsSummary";
        public const String DiagnosticsSummaryChange = "DiagnosticsSummaryChange";
        /// <summary>
        /// Names here don't follow their values, as LAST_DETECTED_FAULT holds "LastFault", so match
        /// against the string values, not the constant names.
        /// </summary>
        public class UIControlId
        {
            public const String LAST_DETECTED_FAULT                   = "LastFault";
            public const String LAST_DETECTED_ALARM                   = "LastAlarm";
            public const String LAST_DETECTED_ALARM_DATE              = "LastAlarmDate";
            public const String LAST_DETECTED_ALARM_TIME              = "LastAlarmTime";
            public const String ALARM_GROUP_1                         = "AlarmGroup1";
            public const String ALARM_GROUP_2                         = "AlarmGroup2";
            public const String ALARM_GROUP_3                         = "AlarmGroup3";
            public const String ALARM_GROUP_4                         = "AlarmGroup4";
            public const String ALARM_GROUP_5                         = "AlarmGroup5";
            public const String DRIVE_STATE                           = "DriveState";
            public const String DRIVE_RUNNING_TIME                    = "DriveRunningTime";
            public const String NUMBER_OF_MOTOR_STARTS                = "NumberOfMotorStarts";
            public const String MOTOR_RUN_TIME                        = "MotorRunTime";
            public const String ACTIVE_ELECTRICAL_OUTPUT_POWER_ESTIMATION = "ActiveElectricalOpPowerEstmation";
        }
    }

    /// <summary>
    /// The [Serializable] attribute lets runtime serializers copy both string properties, and each
    /// property is null until it is set.
    /// </summary>
    [Serializable]
    public class DiagonsticInfo
    {
        public String ID { get; set; }
        public String Value { get; set; }
    }


    /// <summary>
    /// A new instance starts with Rowno and Columnno at 0, ValofCell false and RowFilter null until
    /// the properties are assigned.
    /// </summary>
    [Serializable]
    public class AlarmGrpSetting
    {
        public int Rowno { get; set; }
        public int Columnno { get; set; }
        public bool ValofCell { get; set; }     
        public string RowFilter { get; set; }
    }
}
