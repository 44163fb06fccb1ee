/*
 * Forwards request handling, initialization and release unchanged to the sketch view base
 * presenter, so this presenter behaves exactly as its base does.
 */
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;

namespace ZalreRel
{
    public class CommandBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            return base.TreatCurrentRequest(request);
        }

        public override bool InitializePresenter(string paramPanelId)
        {
            return base.InitializePresenter(paramPanelId);
        }

        public override bool ReleasePresenter()
        {
            return base.ReleasePresenter();
        }
    }
}
