// Stand-in for the maker's DTM framework: the ids a topology panel and its presenters exchange.
namespace HMIDeviceLibrary.HMIConstants
{
    public static class HMIConstants
    {
        public const string COMBO_OPTION_BOARD1 = "comboBoxOptionBoard1";
        public const string COMBO_OPTION_BOARD2 = "comboBoxOptionBoard2";
        public const string CREATE_TOPOLOGY_BTN_MANAGEMENT = "createTopologyButtonManagement";
        public const string CreationModeActivated = "CreationModeActivated";
        public const string GET_DEVICE_NAME = "GET_DEVICE_NAME";
        public const string GET_PREVIOUS_SELECTION = "GET_PREVIOUS_SELECTION";

        /// <summary>The empty entry of an option board list (no board fitted).</summary>
        public const string INVARIANT_EMPTY_ITEM = "";

        public const string None = "None";
    }
}
