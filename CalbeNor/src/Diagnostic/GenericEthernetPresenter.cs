/*
 * Drives a generic Ethernet diagnostic panel. InitializePresenter looks up the drive device brick
 * and several Environment attributes, and subscribes to the synchronized, active tab and
 * refreshed-flag attributes; ReleasePresenter removes the same handlers. A
 * "GenericEthernetDiagnosticInfo" request is answered with the network parameters of the
 * DiagBasicNetworkData configuration. Changes of synchronization or active tab decide, through
 * Online and ServiceState, whether the diagnostic service is started, continued, paused or marked
 * stopped. ServiceState is the shared state that all these handlers read and update.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ArchitectureLayer;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace CalbeNor.Diagnostic {
	/// <summary>
	/// Summary description for GenericEthernetPresenter.
	/// </summary>
	public class GenericEthernetPresenter : SketchViewBaseBusinessPresenter {
		/// <summary>
		/// Appended directly to the domain id, since the path already begins with '#'.
		/// </summary>
		private const string DEVICE_PARAM_MANAGER_BRICK_PATH = "#DEV#Drive#DeviceModule.CD.ParameterModel";
		private const string DEVICE_PARAMETERS = "DeviceParameters";
		private const string DeviceBrickPath = "DEV#Drive#DeviceModule.DD.Device";
		private const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
		private const string SystemModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
		private const string EnvironmentModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
		private const string DataSourceDataset = "DATA_SOURCE_DATASET";
		private bool _isDirectMode;

		#region ModbusTCP

		private ParametersManagerBrick _devicePm;
		private IConfiguration _fdrStateConfiguration;
		/// <summary>
		/// Read by Online; when this attribute exists, its text must be "ONLINE".
		/// </summary>
		private const string connectedAttPath = "MDL#Environment|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value";
		private const string ActiveTabPath ="MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveTab";
		private IAttribute connectedAtt;
		private IAttribute activeTab;

		/// <summary>
		/// Changes of this flag are forwarded to the panel as a "RefereshDiagData" event, and
		/// LoadConfiguration sets it back to false.
		/// </summary>
		private const string DiagdataRefereshed =
			"MDL#Environment|CFG#AdditionnalStates|CFG#DiagnosticData|ATB#DiagnosticDataRefreshed";

		private IAttribute diagdataRefereshedAtb;
		private const string DiagnosticTab = "DiagnosticTabPage";

		private const string LastSelectedDiagGrp =
			"MDL#Environment|CFG#AdditionnalStates|CFG#DiagnosticData|ATB#LastDiagnosticDataGrpSelected";

        private IAttribute lastSelectedDiagGrpAtb;
		protected IDeviceBrick deviceBrick;
		private const string DiagServiceLauncherName = "DiagnosticServiceLauncher";
		private const string DiagServiceLoop = "DiagnosticService";
		/// <summary>
		/// Written only by the start, pause, continue and stop methods below; the tab and
		/// synchronization handlers read it to choose between starting a new service and continuing
		/// a paused one.
		/// </summary>
		protected DiagServiceState ServiceState { get; set; }

		/// <summary>
		/// This function raises UI event to refresh(or stop refreshing) Diagnostic data
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="attribute"></param>
        private void DiagdataRefereshedAtbValueChanged(object sender, IAttribute attribute) {
            // A missing attribute counts as false, so the panel is told to stop refreshing.
            bool refreshData = attribute != null && attribute.AsBoolean();
            var ev = new UIMessagesLibrary.UISpecificMessages.EventInfo(panelId)
            {
                InfoId = "RefereshDiagData",
                Value = refreshData
            };
            NotifyHMIEventOccured(new[] { ev });
        }

        /// <summary>
        /// Builds a map from parameter id to the text of its "Value" attribute. Dictionary.Add
        /// throws if two parameters share an id.
        /// </summary>
        private Dictionary<string, string> LoadConfiguration() {
            Dictionary<string, string> netParamDict = new Dictionary<string, string>();
            // deviceBrick must have been found in InitializePresenter; only a null parameter list
            // is tolerated, which yields an empty map.
            IList<IParameter> netParams = deviceBrick.ParametersManager.GetModel(DEVICE_PARAMETERS)
                .GetConfiguration("DiagBasicNetworkData")
                .GetParameters();
            if (netParams != null) {
                foreach (IParameter netParam in netParams) {
                    string paramValue = (netParam.GetAttribute("Value") as IAttribute).AsString();
                    netParamDict.Add(netParam.Id, paramValue);
                }
            }

            // Update diagnostic data refreshed attribute
            if (diagdataRefereshedAtb != null) {
                // Clears the refreshed flag after each load, with this presenter as the source of
                // the change.
                diagdataRefereshedAtb.ChangeFrom(this, false);
            }

            return netParamDict;
        }

        /// <summary>
        /// Finds the drive device and the Environment states (connection, synchronized, active tab, diagnostic
        /// data refreshed, last selected diagnostic group) and follows the ones that start, pause or stop the
        /// diagnostic monitoring and refresh the panel.
        /// </summary>
        public override bool InitializePresenter(string id)
        {
            // Unlike the other lookups, this path has no leading '#', so one is inserted between
            // the domain id and the path.
            deviceBrick = kernel.ElementsProvider.GetElement<DeviceBrick>(kernel.DomainId + "#" + DeviceBrickPath);
            _devicePm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + DEVICE_PARAM_MANAGER_BRICK_PATH);
            var environment = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + EnvironmentModuleElementId);
            // If the Environment brick is missing, every attribute stays null, no handler is
            // attached and Online is always false.
            connectedAtt = environment?.GetAttribute(connectedAttPath);
            activeTab = environment?.GetAttribute(ActiveTabPath);
            diagdataRefereshedAtb = environment?.GetAttribute(DiagdataRefereshed);
            lastSelectedDiagGrpAtb = environment?.GetAttribute(LastSelectedDiagGrp);
            _synchronizedAttribute = environment?.GetAttribute(SynchronizedPath);
            if (_synchronizedAttribute != null) {
                _synchronizedAttribute.ValueChanged += SynchronizedAttributeValueChanged;
            }
            if (activeTab != null) {
                activeTab.ValueChanged += activeTab_ValueChanged;
            }
            if (diagdataRefereshedAtb != null) {
                diagdataRefereshedAtb.ValueChanged += DiagdataRefereshedAtbValueChanged;
            }
            // The base initialization runs only after the attributes and handlers are in place.
            return base.InitializePresenter(id);
        }

        /// <summary>
        /// Detaches the three handlers attached in InitializePresenter, so that no further
        /// attribute change reaches this presenter after release.
        /// </summary>
        public override bool ReleasePresenter()
        {
            if (_synchronizedAttribute != null) {
                _synchronizedAttribute.ValueChanged -= SynchronizedAttributeValueChanged;
            }
            if (activeTab != null) {
                activeTab.ValueChanged -= activeTab_ValueChanged;
            }
            if (diagdataRefereshedAtb != null) {
                diagdataRefereshedAtb.ValueChanged -= DiagdataRefereshedAtbValueChanged;
            }
            return base.ReleasePresenter();
        }

        /// <summary>
        /// Routes panel requests. A GetInfo with "GenericEthernetDiagnosticInfo" gets the loaded
        /// network map, and other GetInfo requests go to the base class. A PerformAction with
        /// ActionId "ResetCounters" leaves the response null. Every other request goes to the base
        /// class.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            GetInfoRqst getInforequest;
            PerformActionRqst performActionRqst;
            UiResponseMessage response = null;

            if ((getInforequest = request as GetInfoRqst) != null)
            {
                if (getInforequest.InfoId == "GenericEthernetDiagnosticInfo") {
                    response = new GetInfoRsp(panelId) { Value = LoadConfiguration() };
                }
                else
                {
                    response = base.TreatCurrentRequest(request);
                }
            }
            else if (((performActionRqst = request as PerformActionRqst) == null) || (!"ResetCounters".Equals(performActionRqst.ActionId)))
            {
                response = base.TreatCurrentRequest(request);
            }

            return response;

        }

		/// <summary>
		/// Requires the connection attribute, when present, to read exactly "ONLINE", and the
		/// synchronized attribute to be present and to read exactly "YES". For example, "ONLINE"
		/// with "NO" gives false.
		/// </summary>
		protected bool Online {
			get {
				if (connectedAtt != null && !connectedAtt.AsString().Equals("ONLINE")) {
					return false;
				}
				return _synchronizedAttribute != null && String.Equals(_synchronizedAttribute.AsString(), "YES");
			}
		}

		#region Monitoring Diagnostic Res

		private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
		private IAttribute _synchronizedAttribute;

		/// <summary>
		/// Any change of the synchronized value re-evaluates the whole service state.
		/// </summary>
		private void SynchronizedAttributeValueChanged(object sender, IAttribute attribute) {
			ActivateMonitoringService();
		}

		/// <summary>
		/// Does nothing while offline. When online, selecting the Diagnostic tab starts a
		/// not-started service or continues a paused one, and any other tab pauses it on a separate
		/// thread, so this handler returns without waiting for ServicesManager.Pause.
		/// </summary>
		private void activeTab_ValueChanged(object sender, IAttribute attribute) {
			if (Online && activeTab != null) {
				if (String.Equals(activeTab.AsString(), DiagnosticTab)) {
					if (ServiceState == DiagServiceState.NotStarted) {
						StartMonitoringService();
					} else if (ServiceState == DiagServiceState.Paused) {
						ContinueMonitoringService();
					}
				} else {
					// Start() without an argument passes null, which the object overload ignores.
					Thread activeTabBeforeSynchro = new Thread(new ParameterizedThreadStart(PauseMonitoringService));
					activeTabBeforeSynchro.Start();
				}
			}
		}
		/// <summary>
		/// Differs from the tab handler in two ways: it pauses synchronously, and going offline
		/// marks the service as stopped. Nothing happens while the active tab attribute is missing.
		/// </summary>
		private void ActivateMonitoringService() {
			if (activeTab != null) {
				if (Online) {
					if (String.Equals(activeTab.AsString(), DiagnosticTab)) {
						if (ServiceState == DiagServiceState.NotStarted) {
							StartMonitoringService();
						}
						else if (ServiceState == DiagServiceState.Paused) {
							ContinueMonitoringService();
						}
					} else {
						PauseMonitoringService();
					}
				}
				else {
					// Only ServiceState changes here. Stopped is neither NotStarted nor Paused, so
					// a later return to the Diagnostic tab neither starts nor continues the
					// service unless a pause first moves the state to Paused.
					StopMonitoringService();
				}
			}
		}

		/// <summary>
		/// Runs the synchronous launcher service. ServiceState becomes Started only when the first
		/// result element is the boolean true. Any other result leaves the state as it was, so the
		/// next trigger tries again.
		/// </summary>
		private void StartMonitoringService() {
			if (deviceBrick != null && deviceBrick.SynchronousServiceExists(DiagServiceLauncherName)) {
				object[] result = deviceBrick.ExecuteSynchronousDeviceService(DiagServiceLauncherName);
				if (result != null && (result.Length > 0) && (result[0] is bool) && (bool)result[0]) {
					ServiceState = DiagServiceState.Started;
				}
			}
		}

		private void StopMonitoringService() {
			ServiceState = DiagServiceState.Stopped;
		}

		/// <summary>
		/// Adapter with the signature ParameterizedThreadStart needs; the state argument is unused.
		/// </summary>
		private void PauseMonitoringService(object state) {
			PauseMonitoringService();
		}
		/// <summary>
		/// Acts only when the asynchronous loop service exists, and sets Paused only if
		/// ServicesManager.Pause returns true; otherwise the state is kept.
		/// </summary>
		protected virtual void PauseMonitoringService() {
			if (deviceBrick != null && deviceBrick.AsynchronousServiceExists(DiagServiceLoop)) {
				ServiceState = kernel.ServicesManager.Pause(DiagServiceLoop) ? DiagServiceState.Paused : ServiceState;
			}
		}

		/// <summary>
		/// Mirrors PauseMonitoringService: the state becomes Started only if
		/// ServicesManager.Continue returns true.
		/// </summary>
		protected virtual void ContinueMonitoringService() {
			if (deviceBrick != null && deviceBrick.AsynchronousServiceExists(DiagServiceLoop)) {
				ServiceState = kernel.ServicesManager.Continue(DiagServiceLoop) ? DiagServiceState.Started : ServiceState;
			}
		}
		#endregion
		#endregion
	}
}
