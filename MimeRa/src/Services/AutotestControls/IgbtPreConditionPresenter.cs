namespace MimeRa.Services.AutotestControls
{
    using GUILibraryInterfaces.BaseClassContainer;
    using HMIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using NeraSketchViewCommon;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// Responsible for the IGBT precondition specific communication from UserControl(UI Client)
    /// to the kernel (backend) as well as from backend to UI client.
    /// </summary>
    public class IgbtPreConditionPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Presenter with no behaviour of its own beyond the base class; it only keeps the panel it
        /// belongs to.
        /// </summary>
        private readonly IgbtPreConditionUC _IgbtPreConditionUC;

        public IgbtPreConditionPresenter(string panelId, IgbtPreConditionUC panelContainer)
            : base(panelId, panelContainer)
        {
            _IgbtPreConditionUC = panelContainer;
        }

    }
}
