// Stand-in for the maker's DTM framework: what the parameter selection dialog box offers: the parameters of the
// supported group (model group name), those already in the current group, the one being replaced or the greyed-out
// ones, and how many may be picked.
using System.Collections.Generic;

namespace GUILibraryInterfaces.DialogBox
{
    public class ParameterSelectionDialogSettings
    {
        /// <summary>Replacing one parameter of the current group.</summary>
        public ParameterSelectionDialogSettings(string supportedGroupName, string currentGroupName, string selectedParameter)
        {
            SupportedGroupName = supportedGroupName;
            CurrentGroupName = currentGroupName;
            SelectedParameter = selectedParameter;
            GrayedOutParameters = new List<string>();
        }

        /// <summary>Adding parameters to the current group; the greyed-out ones cannot be picked.</summary>
        public ParameterSelectionDialogSettings(string supportedGroupName, string currentGroupName, IList<string> grayedOutParameters,
            int maxAllowed, bool allowReadOnlyParameters, bool allowDuplicates, bool showAllGroups)
        {
            SupportedGroupName = supportedGroupName;
            CurrentGroupName = currentGroupName;
            GrayedOutParameters = grayedOutParameters ?? new List<string>();
            MaxAllowed = maxAllowed;
            AllowReadOnlyParameters = allowReadOnlyParameters;
            AllowDuplicates = allowDuplicates;
            ShowAllGroups = showAllGroups;
        }

        public string SupportedGroupName { get; }

        public string CurrentGroupName { get; }

        public string SelectedParameter { get; }

        public IList<string> GrayedOutParameters { get; }

        /// <summary>How many parameters may be picked (0: none more).</summary>
        public int MaxAllowed { get; set; }

        public bool AllowReadOnlyParameters { get; set; }

        public bool AllowDuplicates { get; set; }

        public bool ShowAllGroups { get; set; }

        public bool AllowInternalParameters { get; set; }

        /// <summary>The pick is limited by the parameters' bit length (the room left in the I/O scanner row).</summary>
        public bool SelectionLimitByBitLength { get; set; }
    }
}
