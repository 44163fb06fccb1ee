// Stand-in for the maker's DTM framework: enumerations of the communication parameters. PasswordLevel: the service
// password levels; the code compares the level held in the model (an attribute string) with a member's name
// (ToString), so each spelling the code uses is its own member. DiagnosticCommandCode: the drive's diagnostic commands
// (written to DIAC; 3 is the fan test the code writes as a number); DiagnosticsStatus: the drive's diagnostic status
// (read from DIAS; 2 = completed, as the code also reads it as a number); DriveTestResult: a test result held in the model
// as a name.
namespace CommonDtmShared.Services
{
    public static class CommParameterEnums
    {
        public enum PasswordLevel
        {
            Advanced,
            Expert,
            EXPERT,
            LevelExpert,
            LEVEL3,
            LEVEL_SCODE,
            Service_Expert,
            Fixed
        }

        public enum DiagnosticCommandCode : ushort
        {
            Hv24V = 1,
            GateCmd = 2
        }

        public enum DiagnosticsStatus : ushort
        {
            Completed = 2
        }

        public enum DriveTestResult
        {
            NotPassed
        }
    }
}
