/*
 * Connects a diagnostic parameters panel to its backend through presenter messages. Actions go out
 * in one of two ways: synchronously, where the first response's result is returned, or through the
 * async send without waiting for a result. Incoming event batches go to the base presenter first.
 * Then each EventInfo is sent by its InfoId to a matching update call on the panel that the
 * constructor stored. If the container is not that panel type, those updates are skipped.
 */
using UIMessagesLibrary.UISpecificMessages;
using System.Collections.Generic;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;


namespace MimeRa.Services
{
  public class DiagnosticParametersPresenter : SketchViewBasePresenter
    {
      private DiagnosticParametersPanel diagnosticParametersPanel;
        public DiagnosticParametersPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
          // This field stays null when the container is a different type, so each event case
          // checks it before using the panel.
          diagnosticParametersPanel = panelContainer as DiagnosticParametersPanel;
        }

        /// <summary>
        /// Returns null without sending for a null or empty action id. It also returns null when no
        /// response comes back or when the first response is not a PerformActionRspExt.
        /// </summary>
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
        /// <summary>
        /// Hands the request to the base async send and returns at once, so no result comes back to
        /// the caller from this method.
        /// </summary>
        public void PerformActionAsync(string actionId, object[] args)
        {
            PerformActionRqst request = new PerformActionRqst(this.panelId) { ActionId = actionId, Arguments = args };
            SendRequestAsync(new UiRequestMessage[] { request });
        }
     
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages != null && eventMessages.Length > 0)
            {
                // The base presenter gets the whole batch before the panel-specific handling below
                // runs.
                base.SetMessagesFromExternal(eventMessages);
                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = eventMessages[i] as EventInfo;
                    if (eventInfo != null)
                    {
                        // Messages that are not EventInfo are skipped, and so are InfoIds that
                        // match no case.
                        switch (eventInfo.InfoId)
                        {
                            // Because of the as-cast, the panel gets null when Value is not
                            // exactly this dictionary type.
                            case "SetParamValues":
                                if (diagnosticParametersPanel != null)
                                   diagnosticParametersPanel.UpdateParameterValues(eventInfo.Value as Dictionary<string, IList<string>>); break;
                                
                            // The (bool) cast throws if Value is null or not a boxed bool, and the
                            // same holds for ThermalSensor below.
                            case "EnableWarrantyDateControl":
                               if (diagnosticParametersPanel != null)
                                  diagnosticParametersPanel.EnableWarrantDatePicker((bool)eventInfo.Value); break;
                              
                            case "SetLableText":
                              if (diagnosticParametersPanel != null)
                                 diagnosticParametersPanel.ChangeFanOperationTimeLblText((string)eventInfo.Value); break;

                            case "ThermalSensor":
                              if (diagnosticParametersPanel != null)
                                diagnosticParametersPanel.UpdateSensorControls((bool)eventInfo.Value); break;

                            case "UpdateBrickValues":
                              if (diagnosticParametersPanel != null)
                                diagnosticParametersPanel.UpdateBrickControl(eventInfo.Value); break;

                            // The same Value is used twice here: first to refresh the brick
                            // values, then to update their state.
                            case "OnlineStateChanged":
                              if (diagnosticParametersPanel != null)
                              {
                                diagnosticParametersPanel.UpdateBrickControl(eventInfo.Value);
                                diagnosticParametersPanel.UpdateBrickControlState(eventInfo.Value);
                              }
                              break;

                            case "RearrangeBrick":
                              if (diagnosticParametersPanel != null)
                                 diagnosticParametersPanel.RearrangeBrick(eventInfo.Value.ToString()); 

                              break;
                        }
                    }
                }
            }
        }
    }
}
