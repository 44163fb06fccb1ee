/*
 * Holds the shared vocabulary and result record for diagnostic tests: string message keys, a state
 * enum for a whole test, a status enum for single checks, and a serializable DiagnosticsInfo.
 * DiagnosticsInfo carries one run's state, the voltage, fan and thyristor statuses and the
 * measured values as text. Nothing here computes a result; callers set and read every field.
 */
using System;
using System.ComponentModel;

namespace NeraSketchViewCommon
{
    public class DiagnosticTestInfo
    {
        /// <summary>
        /// Keys are compared as exact strings, and the two auto-test keys spell IGBT in capitals in
        /// their text, unlike the member names.
        /// </summary>
        public const string LaunchTestAction = "LaunchTestAction";
        public const string LaunchReadAction = "LaunchReadAction";
        public const string SetTestStatus = "SetTestStatus";
        public const string GetTestStatus = "GetTestStatus";
        public const string LaunchAutoTestIgbtWithMotor = "LaunchAutoTestIGBTWithMotor";
        public const string LaunchAutoTestIgbtWithoutMotor = "LaunchAutoTestIGBTWithoutMotor";
        public const string GetReferenceValue = "GetReferenceValue";
        public const string GetReferenceList = "GetReferenceList";
        public const string SetReference = "SetReference";
        public const string TestInprogress = "TestInprogress";


        /// <summary>
        /// Sixteen names share five values, 0 to 4, and each alias equals Passed or Failed. So
        /// State == Success is true after State = Passed, and Enum.Parse of an alias yields the
        /// base value. A switch cannot give two names of one value separate case labels, and
        /// ToString returns one of the names for that value without .NET promising which.
        /// </summary>
        public enum DiagnosticTestState
        {
            [Description("State_NotLaunched")]
            NotLaunched = 0,
            [Description("State_InProgress")]
            InProgress = 1,
            [Description("State_Passed")]
            Passed = 2,
            [Description("State_Failed")]
            Failed = 3,
            [Description("State_CannotLaunched")]
            CannotLaunched = 4,
            // Other spellings the presenters use; the same meaning has the same value.
            [Description("State_Passed")]
            Success = Passed,
            [Description("State_Passed")]
            SUCCEED = Passed,
            [Description("State_Passed")]
            Done = Passed,
            [Description("State_Passed")]
            Completed = Passed,
            [Description("State_Passed")]
            COMPLETED = Passed,
            [Description("State_Passed")]
            Written = Passed,
            [Description("State_Passed")]
            OK_1C0B = Passed,
            [Description("State_Failed")]
            FAILED = Failed,
            [Description("State_Failed")]
            Error = Failed,
            [Description("State_Failed")]
            KO_1C0C = Failed,
            [Description("State_Failed")]
            WriteFailure = Failed
        }

        /// <summary>
        /// No two names here share a number, 0 to 13, so OK (1) and Ok (5), or NOK (2) and Fail
        /// (8), compare unequal even where their description keys match.
        /// </summary>
        public enum TestStatus
        {
            [Description("State_NotLaunched")]
            NotLaunched = 0,
            /// <summary>
            /// OK uses its own description key, so it shows its own text wherever
            /// Description is used.
            /// </summary>
            [Description("State_OK")]
            OK = 1,
            [Description("State_NOK")]
            NOK = 2,
            [Description("State_CHECK")]
            CHECK = 3,
            [Description("State_OPEN")]
            OPEN = 4,
            // Other spellings the presenters use, each its own value: the screens and the drive report show a
            // result by its name (ToString), and each presenter compares with the spelling it sets.
            [Description("State_NotLaunched")]
            Ok = 5,
            /// <summary>
            /// Pass is 6 and Passed is 7, while DiagnosticTestState.Passed is 2. Casting one enum
            /// to the other by number therefore lands on a different or undefined member, so
            /// convert by name instead.
            /// </summary>
            [Description("State_NotLaunched")]
            Pass = 6,
            [Description("State_NotLaunched")]
            Passed = 7,
            [Description("State_NOK")]
            Fail = 8,
            [Description("State_NOK")]
            Failed = 9,
            [Description("State_NOK")]
            FAILED = 10,
            [Description("State_NOK")]
            Fault = 11,
            [Description("State_NOK")]
            OutOfRange = 12,
            [Description("State_OPEN")]
            ThyristorOpen = 13,
        }
    }

    [Serializable]
    public class DiagnosticsInfo
    {
        /// <summary>
        /// State starts as NotLaunched, the enum's 0 value, since it has no initialiser.
        /// </summary>
        public DiagnosticTestInfo.DiagnosticTestState State { get; set; }
        /// <summary>
        /// The statuses are public fields, not properties, each starting as NotLaunched; code that
        /// reflects over properties only sees State and DiagnosticResult.
        /// </summary>
        public DiagnosticTestInfo.TestStatus Status24V = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Status13V = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Status5V = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Status24VPower = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Status24VCustPower = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus FanrunningTest = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus FanstoppedTest = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus FanTestResult = DiagnosticTestInfo.TestStatus.NotLaunched;

        public DiagnosticTestInfo.TestStatus TestResult = DiagnosticTestInfo.TestStatus.NotLaunched;

        public DiagnosticTestInfo.TestStatus Thyristor1 = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Thyristor2 = DiagnosticTestInfo.TestStatus.NotLaunched;
        public DiagnosticTestInfo.TestStatus Thyristor3 = DiagnosticTestInfo.TestStatus.NotLaunched;

        /// <summary>
        /// Measured values are text and start as empty strings, not null.
        /// </summary>
        public string Value24V = string.Empty;
        public string Value13V = string.Empty;
        public string Value5V = string.Empty;
        public string Value24VPower = string.Empty;
        public string Value24VCustomer = string.Empty;

        /// <summary>
        /// An untyped array with no initialiser, so it is null until a caller sets it.
        /// </summary>
        public object[] DiagnosticResult { get; set; }
    }
}
