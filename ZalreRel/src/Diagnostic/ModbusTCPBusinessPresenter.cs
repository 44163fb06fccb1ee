using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;


namespace ZalreRel.Diagnostic
{
    /// <summary>
    /// Adds no behaviour of its own; every override calls the base presenter.
    /// </summary>
    public class ModbusTCPBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override bool InitializePresenter(string id)
        {
            // Kept as an override so screen-specific setup can go here without changing how the
            // screen is created.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Treats the current request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// Releases the presenter.
        /// </summary>
        /// <returns></returns>
        public override bool ReleasePresenter()
        {
            return base.ReleasePresenter();
        }
    }
}
