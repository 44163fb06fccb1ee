// Stand-in for the maker's DTM framework: the base of the sketch-view panels: a panel whose HMI presenter is a SketchViewBasePresenter.
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;

namespace HMIDeviceLibrary.SketchView
{
    public class SketchViewBase : PanelContainer
    {
        /// <summary>The HMI presenter a panel creates itself (when it does not use SketchViewPresenter).</summary>
        protected HMIPresenter hmiPresenter;

        /// <summary>The panel's HMI presenter.</summary>
        public SketchViewBasePresenter SketchViewPresenter { get; set; }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new SketchViewBasePresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }
    }
}
