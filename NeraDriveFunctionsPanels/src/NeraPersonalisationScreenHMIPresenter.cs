using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using ParametersManager.Services;

namespace NeraDriveFunctionsPanels.Personalisation
{
    /// <summary>
    /// HMI side of the personalisation dialog: carries the screen's requests to its business
    /// presenter and records what kind of change the dialog makes to the device's dataset.
    /// </summary>
    public class NeraPersonalisationScreenHMIPresenter : HMIPresenter
    {
        private const string ParametersManagerServices = "ParametersManagerServices";

        private TypeOfDatasetChange modifiedDataType = TypeOfDatasetChange.NoChange;

        public NeraPersonalisationScreenHMIPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
        }

        /// <summary>The personalisation modifies the device's dataset.</summary>
        public void UpdateModifiedDataType()
        {
            modifiedDataType = TypeOfDatasetChange.Modification;
        }

        /// <summary>
        /// Asks the parameters manager whether the modification may go on; when the service is
        /// missing or gives no bool, it may.
        /// </summary>
        public bool ValidateModification()
        {
            var kernel = Panel?.GuiManager?.Kernel;
            if (kernel != null && kernel.ServicesManager.SynchronousServiceRegistered(ParametersManagerServices))
            {
                object[] result = kernel.ServicesManager.ExecuteInternalService(ParametersManagerServices, new object[] { PMServicesType.TestRefreshInExtradataModels, modifiedDataType });
                if (result != null && result.Length != 0 && result[0] is bool)
                {
                    return (bool)result[0];
                }
            }
            return true;
        }
    }
}
