// Stand-in for the maker's DTM framework: the HMI presenter of a sketch-view panel.
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;

namespace HMIDeviceLibrary.SketchView
{
    public class SketchViewBasePresenter : HMIPresenter
    {
        public SketchViewBasePresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        /// <summary>Whether the DTM is online with the drive ("IsOnline").</summary>
        public bool IsOnline()
        {
            var value = GetInfo("IsOnline");
            return value is bool && (bool)value;
        }

        /// <summary>Whether the DTM runs in an FDT frame ("IsPS3FDT").</summary>
        public bool IsPS3FDT()
        {
            var value = GetInfo("IsPS3FDT");
            return value is bool && (bool)value;
        }
    }
}
