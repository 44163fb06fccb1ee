/*
 * Serializable carrier for one parameter plus string constants naming messages, laid out like
 * MotorControlInfo. There is a ValueChange/Update...Value pair per code, one load-configuration
 * name and three further operation names, each value spelled exactly like its identifier. An
 * instance holds a code, id, long label and value, a read-only flag, and min, max and unit text.
 */
using System;

namespace NeraSketchViewCommon.src
{
    [Serializable]
    public class SimplyStartInfo
    {
        /// <summary>
        /// Each pair puts the code between 'SS' and 'ValueChange' (here TCC), and the second name
        /// wraps the same code as 'Update...Value'.
        /// </summary>
        public const string SSTCCValueChange = "SSTCCValueChange";
        public const string UpdateSSTCCValue = "UpdateSSTCCValue";

        public const string SSCFGValueChange = "SSCFGValueChange";
        public const string UpdateSSCFGValue = "UpdateSSCFGValue";

        public const string SSBFRValueChange = "SSBFRValueChange";
        public const string UpdateSSBFRValue = "UpdateSSBFRValue";

        public const string SSIPLValueChange = "SSIPLValueChange";
        public const string UpdateSSIPLValue = "UpdateSSIPLValue";

        public const string SSNPRValueChange = "SSNPRValueChange";
        public const string UpdateSSNPRValue = "UpdateSSNPRValue";

        public const string SSUNSValueChange = "SSUNSValueChange";
        public const string UpdateSSUNSValue = "UpdateSSUNSValue";

        public const string SSNCRValueChange = "SSNCRValueChange";
        public const string UpdateSSNCRValue = "UpdateSSNCRValue";

        public const string SSFRSValueChange = "SSFRSValueChange";
        public const string UpdateSSFRSValue = "UpdateSSFRSValue";

        public const string SSNSPValueChange = "SSNSPValueChange";
        public const string UpdateSSNSPValue = "UpdateSSNSPValue";

        public const string SSITHValueChange = "SSITHValueChange";
        public const string UpdateSSITHValue = "UpdateSSITHValue";

        public const string SSTFRValueChange = "SSTFRValueChange";
        public const string UpdateSSTFRValue = "UpdateSSTFRValue";

        public const string SSHSPValueChange = "SSHSPValueChange";
        public const string UpdateSSHSPValue = "UpdateSSHSPValue";

        public const string SSLSPValueChange = "SSLSPValueChange";
        public const string UpdateSSLSPValue = "UpdateSSLSPValue";

        public const string SSACCValueChange = "SSACCValueChange";
        public const string UpdateSSACCValue = "UpdateSSACCValue";

        public const string SSDECValueChange = "SSDECValueChange";
        public const string UpdateSSDECValue = "UpdateSSDECValue";

        public const string SSPHRValueChange = "SSPHRValueChange";
        public const string UpdateSSPHRValue = "UpdateSSPHRValue";

        public const string SSTUNValueChange = "SSTUNValueChange";
        public const string UpdateSSTUNValue = "UpdateSSTUNValue";

        public const string SSTUSValueChange = "SSTUSValueChange";
        public const string UpdateSSTUSValue = "UpdateSSTUSValue";

        /// <summary>
        /// The only load name; it has no ValueChange/Update pair.
        /// </summary>
        public const string LoadSimplyStartConfiguration = "LoadSimplyStartConfiguration";
        

        /// <summary>
        /// These three names do not follow the per-code pattern and are spelled exactly like their
        /// identifiers.
        /// </summary>
        public const string CheckUserValue = "CheckUserValue";
        public const string GetRawValue = "GetRawValue";
        public const string UpdateParameterToModel = "UpdateParameterToModel";

        /// <summary>
        /// Explicit parameterless constructor that sets nothing, so strings start null and ReadOnly
        /// starts false.
        /// </summary>
        public SimplyStartInfo()
        {
        }

        public string Code { get; set; }

        public string Id { get; set; }

        public string LongLabel { get; set; }

        /// <summary>
        /// Value, MinValue and MaxValue are all text, and the class never compares them.
        /// </summary>
        public string Value { get; set; }

        public bool ReadOnly { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }        
        public string UnitValue { get; set; }
    }
}
