// Stand-in for the maker's DTM framework: the business presenter of the parameter selection dialog box: the parameters of
// a group of its device's model ("DeviceParameters"), each as "code : long label" ("code" alone without a long label).
using System.Linq;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPanels.Dialogs
{
    public class ParameterSelectionDialogBusinessPresenter : BusinessPresenter
    {
        private const string ModelId = "DeviceParameters";

        public override UiResponseMessage PerformAction(string actionId, object arguments)
        {
            var response = new PerformActionRspExt(panelId) { ActionId = actionId };
            var group = actionId == ParameterSelectionDialog.GroupParametersActionId
                ? Device?.ParametersManager?.GetModel(ModelId)?.GetGroup(arguments as string)
                : null;
            if (group != null)
            {
                response.Result = group.GetParameters().Select(p =>
                {
                    var label = p.GetAttribute("LongLabel")?.AsString();
                    return string.IsNullOrEmpty(label) ? p.Id : p.Id + " : " + label;
                }).ToList();
            }
            return response;
        }
    }
}
