// Stand-in for the maker's DTM framework: the settings and data of a flat grid.
using System;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class GetFlatGridSettingsResponse : UiResponseMessage
    {
        public GetFlatGridSettingsResponse(string panelId)
            : base(panelId)
        {
        }

        public FlatGridSetting FlatGridSettings { get; set; }
    }
}
