/*
 * Serializable description of one motor-control parameter, together with string constants used as
 * message names. The constants come in pairs per parameter code: a '...ValueChange' name and an
 * 'Update...Value' name, plus one name for loading the configuration, and every value is spelled
 * exactly like its identifier. An instance holds a parameter's code, id, long label and value, a
 * read-only flag, and its minimum, maximum and unit. All of these are text except ReadOnly, so any
 * numeric comparison needs the caller to parse them. The class has no logic and only holds data.
 */
using System;

namespace NeraSketchViewCommon
{
    [Serializable]
    public class MotorControlInfo
    {
        /// <summary>
        /// Each pair shares the code that sits between 'MC' and 'ValueChange' (here CTT); the
        /// second name puts 'Update' in front and 'Value' at the end. A new parameter follows the
        /// same pattern with both names. Changing a constant's value changes the message name
        /// itself, while renaming only the identifier leaves the sent string as it was.
        /// </summary>
        public const string MCCTTValueChange = "MCCTTValueChange";
        public const string UpdateMCCTTValue = "UpdateMCCTTValue";
        public const string MCU1ValueChange = "MCU1ValueChange";
        public const string UpdateMCU1Value = "UpdateMCU1Value";
        public const string MCU2ValueChange = "MCU2ValueChange";
        public const string UpdateMCU2Value = "UpdateMCU2Value";
        public const string MCU3ValueChange = "MCU3ValueChange";
        public const string UpdateMCU3Value = "UpdateMCU3Value";
        public const string MCU4ValueChange = "MCU4ValueChange";
        public const string UpdateMCU4Value = "UpdateMCU4Value";
        public const string MCU5ValueChange = "MCU5ValueChange";
        public const string UpdateMCU5Value = "UpdateMCU5Value";
        public const string MCF1ValueChange = "MCF1ValueChange";
        public const string UpdateMCF1Value = "UpdateMCF1Value";
        public const string MCF2ValueChange = "MCF2ValueChange";
        public const string UpdateMCF2Value = "UpdateMCF2Value";
        public const string MCF3ValueChange = "MCF3ValueChange";
        public const string UpdateMCF3Value = "UpdateMCF3Value";
        public const string MCF4ValueChange = "MCF4ValueChange";
        public const string UpdateMCF4Value = "UpdateMCF4Value";
        public const string MCF5ValueChange = "MCF5ValueChange";
        public const string UpdateMCF5Value = "UpdateMCF5Value";
        public const string MCBFRValueChange = "MCBFRValueChange";
        public const string UpdateMCBFRValue = "UpdateMCBFRValue";
        public const string MCNPRValueChange = "MCNPRValueChange";
        public const string UpdateMCNPRValue = "UpdateMCNPRValue";
        public const string MCUNSValueChange = "MCUNSValueChange";
        public const string UpdateMCUNSValue = "UpdateMCUNSValue";
        public const string MCNCRValueChange = "MCNCRValueChange";
        public const string UpdateMCNCRValue = "UpdateMCNCRValue";
        public const string MCFRSValueChange = "MCFRSValueChange";
        public const string UpdateMCFRSValue = "UpdateMCFRSValue";
        public const string MCTUNValueChange = "MCTUNValueChange";
        public const string UpdateMCTUNValue = "UpdateMCTUNValue";
        public const string MCNSPValueChange = "MCNSPValueChange";
        public const string UpdateMCNSPValue = "UpdateMCNSPValue";
        public const string MCTFRValueChange = "MCTFRValueChange";
        public const string UpdateMCTFRValue = "UpdateMCTFRValue";
        public const string MCAUTValueChange = "MCAUTValueChange";
        public const string UpdateMCAUTValue = "UpdateMCAUTValue";
        public const string MCPHRValueChange = "MCPHRValueChange";
        public const string UpdateMCPHRValue = "UpdateMCPHRValue";
        /// <summary>
        /// Some codes share a stem with an earlier one and add a letter, as NCR and NCRS or NSP and
        /// NSPS; each is a separate message name, not a variant of the other.
        /// </summary>
        public const string MCNCRSValueChange = "MCNCRSValueChange";
        public const string UpdateMCNCRSValue = "UpdateMCNCRSValue";
        public const string MCNSPSValueChange = "MCNSPSValueChange";
        public const string UpdateMCNSPSValue = "UpdateMCNSPSValue";
        public const string MCPPNSValueChange = "MCPPNSValueChange";
        public const string UpdateMCPPNSValue = "UpdateMCPPNSValue";
        public const string MCPHSValueChange = "MCPHSValueChange";
        public const string UpdateMCPHSValue = "UpdateMCPHSValue";
        public const string MCLDSValueChange = "MCLDSValueChange";
        public const string UpdateMCLDSValue = "UpdateMCLDSValue";
        public const string MCLQSValueChange = "MCLQSValueChange";
        public const string UpdateMCLQSValue = "UpdateMCLQSValue";
        public const string MCRSASValueChange = "MCRSASValueChange";
        public const string UpdateMCRSASValue = "UpdateMCRSASValue";
        public const string MCFRSSValueChange = "MCFRSSValueChange";
        public const string UpdateMCFRSSValue = "UpdateMCFRSSValue";
        public const string MCUFRValueChange = "MCUFRValueChange";
        public const string UpdateMCUFRValue = "UpdateMCUFRValue";
        public const string MCRSMValueChange = "MCRSMValueChange";
        public const string UpdateMCRSMValue = "UpdateMCRSMValue";
        public const string MCLFMValueChange = "MCLFMValueChange";
        public const string UpdateMCLFMValue = "UpdateMCLFMValue";
        public const string MCNSLValueChange = "MCNSLValueChange";
        public const string UpdateMCNSLValue = "UpdateMCNSLValue";
        public const string MCRSAValueChange = "MCRSAValueChange";
        public const string UpdateMCRSAValue = "UpdateMCRSAValue";
        public const string MCLFAValueChange = "MCLFAValueChange";
        public const string UpdateMCLFAValue = "UpdateMCLFAValue";
        public const string MCSLPValueChange = "MCSLPValueChange";
        public const string UpdateMCSLPValue = "UpdateMCSLPValue";
        public const string MCIDMValueChange = "MCIDMValueChange";
        public const string UpdateMCIDMValue = "UpdateMCIDMValue";
        public const string MCTRMValueChange = "MCTRMValueChange";
        public const string UpdateMCTRMValue = "UpdateMCTRMValue";
        public const string MCPPNValueChange = "MCPPNValueChange";
        public const string UpdateMCPPNValue = "UpdateMCPPNValue";
        public const string MCIDAValueChange = "MCIDAValueChange";
        public const string UpdateMCIDAValue = "UpdateMCIDAValue";
        public const string MCTRAValueChange = "MCTRAValueChange";
        public const string UpdateMCTRAValue = "UpdateMCTRAValue";
        /// <summary>
        /// The only constant here without a ValueChange/Update pair.
        /// </summary>
        public const string LoadMotorControlConfiguration = "LoadMotorControlConfiguration";

        /// <summary>
        /// Explicit parameterless constructor that sets nothing, so every string property starts
        /// null and ReadOnly starts false.
        /// </summary>
        public MotorControlInfo()
        {
        }

        /// <summary>
        /// Code and Id are separate strings; nothing in the class links them or requires either one
        /// to be set.
        /// </summary>
        public string Code { get; set; }

        public string Id { get; set; }

        public string LongLabel { get; set; }

        /// <summary>
        /// Current value as text; the class never checks it against MinValue or MaxValue, which are
        /// also strings.
        /// </summary>
        public string Value { get; set; }

        public bool ReadOnly { get; set; }

        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        public string UnitValue { get; set; }
    }
}
