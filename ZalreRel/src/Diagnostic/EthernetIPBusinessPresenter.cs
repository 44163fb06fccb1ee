/*
 * Presenter with no logic beyond SketchViewBaseBusinessPresenter; all three overrides delegate to
 * the base and pass its result back unchanged.
 */
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Services;
using GUIDeviceLibrary.SketchView;
using NeraSketchViewCommon;

namespace ZalreRel.Diagnostic
{
    public class EthernetIPBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        public override bool InitializePresenter(string id)
        {
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// All requests, null included, are answered by the base class; an action handled only by
        /// this panel would have to be intercepted here before delegating.
        /// </summary>
        public override KernelInterfaces.Techno.UiResponseMessage TreatCurrentRequest(KernelInterfaces.Techno.UiRequestMessage request)
        {
            return base.TreatCurrentRequest(request);
        }

        public override bool ReleasePresenter()
        {
            return base.ReleasePresenter();
        }

    }
}
