/*
 * Holds string keys for grid panel messages, panel and profile identifiers, edit operation names,
 * and an enum of Ethernet profiles; nothing here has state or behaviour.
 */
namespace NeraSketchViewCommon
{
    public class Messages
    {
        public const string GetGridPanelsData = "GetGridPanelsData";
        public const string GetParameterList = "GetParameterList";
        public const string UpdateGridData = "UpdateGridData";
        public const string ContextMenuItemSelected = "ContextMenuItemSelected";
        public const string EnterKeyPressed = "EnterKeyPressed";
        public const string InitializeChannelSlots = "InitializeChannelSlots";
        public const string DragDroped = "DragDroped";
        /// <summary>
        /// The four panel values carry a Scanner prefix that the member names lack.
        /// </summary>
        public const string FastOutPutGridPanel = "ScannerFastOutPutGridPanel";
        public const string FastInPutGridPanel = "ScannerFastInPutGridPanel";
        public const string STDOutPutGridPanel = "ScannerSTDOutPutGridPanel";
        public const string STDInPutGridPanel = "ScannerSTDInPutGridPanel";
        public const string Default = "Default";
        public const string UnityLibrary  = "ATV6XXDFB";
        public const string Custom = "Custom";
        public const string UnitySolutionAssemblyProfile104_105 = "UNCG";
        /// <summary>
        /// Profile values are short codes unlike their member names. Enum.Parse of '100', '21' or
        /// '20' into EthernetProfiles yields an undefined numeric value rather than a member, since
        /// numeric strings parse as numbers. 'UNCG' and 'EAEC' parse to named members.
        /// </summary>
        public const string AssemblyProfile100_101 = "100";
        public const string CIPAssemblyProfile21_71 = "21";
        public const string CIPAssemblyProfile20_70 = "20";
        public const string EAESettingsProfile = "EAEC";
        public const string Modify = "Modify";
        public const string Suppress = "Suppress";
        public const string Insert = "Insert";
        public const string Add = "Add";
        #region Ethernet Profiles
        public enum EthernetProfiles
        {
            CIP2070AssemblyProfile,
            CIP2171AssemblyProfile,
            P100101AssemblyProfile,
            UNCG,
            EAEC
        }
        #endregion
    }   
}
