/*
 * Gathers constants for diagnostic parameter screens: per-group parameter counts, string message
 * keys for reading data, brick handling and warranty date writing, and one path string ending in
 * BrickPosition.
 */
namespace NeraSketchViewCommon
{
    public class DiagnosticParameterInfo
    {
        /// <summary>
        /// Being const, these counts (5, 3, 10, 2 and 1) are copied into calling assemblies at
        /// compile time, so changing one requires rebuilding its callers.
        /// </summary>
        public const int IGBTParamLength = 5;
        public const int thermaSensorParamLength = 3;
        public const int driveStateParamLength = 10;
        public const int fanManagementParamLength = 2;
        public const int warrantyManagementParamLength = 1;

        public const string GetData = "GetData";
        public const string WriteWarrantyDate = "WriteWarrantyDate";
        public const string IGBT = "IGBT";
        public const string ThermalSensor = "ThermalSensor";
        public const string DriveState = "DriveState";
        public const string FanManagement = "FanManagement";
        public const string WarrantyManagement = "WarrantyManagement";
        public const string SetParamValues = "SetParamValues";
        public const string EnableWarrantyDateControl = "EnableWarrantyDateControl";
        public const string SetLableText = "SetLableText";
        public const string GetFanOpTimeLbl = "GetFanOpTimeLbl";
        public const string GetOnlineStatus = "GetOnlineStatus";
        public const string IsExpertLevel = "IsExpertLevel";
        public const string GetBrickValues = "GetBrickValues";
        public const string UpdateBrickValues = "UpdateBrickValues";
        public const string OnlineStateChanged = "OnlineStateChanged";
        /// <summary>
        /// The text is RearrangeBrick, without the final s of the member name, so match on the
        /// constant, not on a typed string.
        /// </summary>
        public const string RearrangeBricks = "RearrangeBrick";
        public const string SelectBrickNodes = "SelectBrickNodes";
        public const string ReadStausMotorParameter = "ReadStausMotorParameter";
        public const string GetBrickStatus = "GetBrickStatus";
        public const string ShowProgressBar = "ShowProgressBar";
        /// <summary>
        /// One string of four segments separated by '|', each a prefix and a name joined by '#'.
        /// </summary>
        public const string BrickPositionPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#BrickPosition";

    }
}
