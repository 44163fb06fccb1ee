/*
 * Sends named actions with their arguments to the panel's backend as one synchronous request and
 * returns the result, or null if no usable result comes back. It also passes incoming event
 * batches to the base presenter when they are not empty. The constructor keeps the container as
 * the extended panel type.
 */
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services
{
  internal class DiagnosticParamExtPresenter : SketchViewBasePresenter
  {
    private DiagnosticParameterPanelExtended diagnosticParametersPanelExt;
    public DiagnosticParamExtPresenter(string panelId, PanelContainer panelContainer)
      : base(panelId, panelContainer)
    {
      // The as-cast leaves the field null when the container is another panel type, rather than
      // throwing.
      diagnosticParametersPanelExt = panelContainer as DiagnosticParameterPanelExtended;
    }

    public virtual object SendPerformActionRequest(string actionId, object arguments)
    {
      if (string.IsNullOrEmpty(actionId))
        return null;

      PerformActionRqst request = new PerformActionRqst(this.panelId) { ActionId = actionId, Arguments = arguments };
      UiResponseMessage[] responses = this.SendRequestsSync(new UiRequestMessage[] { request });
      if (responses != null && responses.Length > 0)
      {
        PerformActionRspExt response = responses[0] as PerformActionRspExt;
        if (response != null)
          return response.Result;
      }

      return null;
    }

    public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
    {
      // Null or empty batches are dropped here and never reach the base presenter.
      if (eventMessages != null && eventMessages.Length > 0)
      {
        base.SetMessagesFromExternal(eventMessages);
      }
    }
  }
}
