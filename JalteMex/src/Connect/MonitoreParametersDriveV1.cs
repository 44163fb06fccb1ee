/*
 * Reads a device's monitoring parameters one step per call and reacts to changes in the fault and
 * alarm parameters. It does this by running a fault-context service and updating an alarm label.
 * BeforeExecute adds the fault, alarm-summary, FDR and other-state parameters to the monitoring
 * group, takes a de-duplicated snapshot of the group as an enumerator, and subscribes to group
 * changes. Each DoExecute call then advances that enumerator under lockObj, fills the
 * UpdateReadGroup and performs one update step, rewinding when the end is reached. Value changes
 * on PS30, DP0 and AGS drive UpdateFaultContextData and UpdateAlarm. EndExecute undoes the setup,
 * and BeforeExecute must run again before the next DoExecute.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using DD.ProtMgr.Architecture;
using NeraDeviceServicesV1.Common;

namespace JalteMex.Connect
{
	public class MonitoreParametersDriveV1 : SynchronousService
	{
		private const string SERVICE_ID = "Monitoring";

		/// <summary>
		/// DoExecute cycles through the parameters of this group. BeforeExecute dereferences it
		/// without a null check, so the device model must contain it.
		/// </summary>
		private const string MONITORING_GROUP_PATH = "MDL#DeviceParameters|GRP#MonitoringParameterList";
		/// <summary>
		/// The parameters of this optional group are copied into the monitoring group for the
		/// duration of a run and removed in EndExecute. If the group is missing, both steps are
		/// skipped.
		/// </summary>
		private const string OTHER_STATE_GROUP = "MDL#DeviceParameters|GRP#OtherSteatesParameterGroup";
		private const string PS30_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#PS30";
		/// <summary>
		/// HMIS is never added to the monitoring group. Only its Value is read, and it is passed as
		/// the argument of the FaultContextData service.
		/// </summary>
		private const string HMIS_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#HMIS";
        private const string ALR1_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR1";
        private const string ALR2_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR2";
        private const string ALR3_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR3";
        private const string ALR4_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR4";
        private const string ALR5_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR5";
        private const string ALR6_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR6";
        private const string ALR7_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR7";
        private const string ALR8_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALR8";
        private const string ALRA_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALRA";
        private const string AGS_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#AGS";
        private const string LALR_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#LALR";
		private const string DP0_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#DP0";
		private const string LFT_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#LFT";
		private const string NSM_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#NSM";
		private const string EPRW_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#EPRW";
		private const string LADM_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#LADM";
		private const string LAMD_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#LAMD";
		private const string ALCT_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#ALCT";
        private const string FDS0_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#FDS0";
        private const string FDR0_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#FDR0";
        private const string FDS1_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#FDS1";
        private const string FDR1_PARAMETER_PATH = "MDL#DeviceParameters|CFG#RAM|PRM#FDR1";
        /// <summary>
        /// Locates the environment parameters manager that holds the alarm label, the
        /// upload-progress flag and the synchronization state.
        /// </summary>
        private const string EXTRADATA_PARAMETERMODEL_PATH = "DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// This attribute is set to true after each fault-context upload triggered from
        /// UpdateFaultContextData.
        /// </summary>
        private const string ReadFaultContextAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ReadFaultContext";

        /// <summary>
        /// The first DoExecute call of a run compares this value with "YES" to decide whether to
        /// upload fault context data at start-up.
        /// </summary>
        protected const string SynchronizedAttributeParametersManagerPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        private readonly object mutex;
		private readonly IProtocolsManagerPort protocolsManager;

        /// <summary>
        /// These ids are removed unconditionally in EndExecute. Removal by id undoes
        /// AddFdrParametersToMonitor only because they match the last segments of the FDS0..FDR1
        /// paths.
        /// </summary>
        private const string FDRStatus0Parameter = "FDS0";
        private const string FDRError0Parameter = "FDR0";
        private const string FDRStatus1Parameter = "FDS1";
        private const string FDRError1Parameter = "FDR1";

		private IDeviceBrick _deviceBrick;
		private IParametersManagerPort _devicePM;
		private IGroup monitoringGroup;
		/// <summary>
		/// When true, the next productive DoExecute step connects the update group. It is set by
		/// BeforeExecute and again whenever a step reports NeedReConnect.
		/// </summary>
		private bool _needConnection;
        /// <summary>
        /// Created lazily in DoExecute and kept across runs. EndExecute disconnects it but does not
        /// null it, so a later run reconnects the same instance through _needConnection.
        /// </summary>
        private UpdateGroup updateGroup;
		private IParameter _ps30Parameter;
		private IParameter _hmisParameter;
		private IParameter _dp0Parameter;
		private ParametersManager.Valorizations.Attributes.IAttribute _ps30ValueAttribute;
		private ParametersManager.Valorizations.Attributes.IAttribute _hmisValueAttribute;
		private ParametersManager.Valorizations.Attributes.IAttribute _dp0ValueAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute _lalrAttribute;
        private ParametersManager.Valorizations.Attributes.IAttribute _agsAttribute;
        /// <summary>
        /// Holds the ids that RemoveDiagnosticsSummaryParameterToMonitor takes back out of the
        /// monitoring group; it is rebuilt on every BeforeExecute.
        /// </summary>
        private List<string> paramIds;
        private ParametersManager.Valorizations.Attributes.IAttribute _showFaultDataUploadProgress;

        private ParametersManagerBrick _environmentPm;
        private IGroup otherStateParameterGroup = null;
        /// <summary>
        /// Guards paramsToAdd and enumerator, so a group-change rebuild cannot swap the enumerator
        /// in the middle of a DoExecute step.
        /// </summary>
        object lockObj = new object();
        private IList<ParametersManager.Valorizations.Parameters.IParameter> paramsToAdd;
		/// <summary>
		/// Walks the de-duplicated monitoring parameters; each DoExecute call advances it once, and
		/// the group-change handler replaces it.
		/// </summary>
		private IEnumerator<ParametersManager.Valorizations.Parameters.IParameter> enumerator;
        private ParametersManager.Valorizations.Attributes.IAttribute readFaultContextAttribute;
        /// <summary>
        /// A one-shot flag: it is set in BeforeExecute, consumed by the first DoExecute call that
        /// finds communication available, and cleared in EndExecute.
        /// </summary>
        private bool intializeFaultContextDataRequired = false;
        private ParametersManager.Valorizations.Attributes.IAttribute _synchronizedAttribute;
        private bool _needDisconnection;

        /// <summary>
        /// Only the owner's managers are captured here; group and attribute lookups wait until
        /// BeforeExecute, so each run sees the current model.
        /// </summary>
        public MonitoreParametersDriveV1(IDeviceBrick serviceOwner)
			: base(SERVICE_ID, serviceOwner)
		{
			_deviceBrick = serviceOwner;
			_devicePM = _deviceBrick.ParametersManager;
			protocolsManager = _deviceBrick.ProtocolsManager;
			mutex = new object();
		}

		public override bool BeforeExecute()
		{
			monitoringGroup = _devicePM.GetElement(MONITORING_GROUP_PATH) as IGroup;
            _environmentPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);
            otherStateParameterGroup = _devicePM.GetElement(OTHER_STATE_GROUP) as IGroup;
			// These additions happen before the event subscription below, so they do not trigger
			// MonitoringGroup_OnGroupChanged. The snapshot taken afterwards already contains them.
			AddFaultParameterToMonitor();
			AddDiagnosticsSummaryParameterToMonitor();
            AddOtherStateParameters();
            AddFdrParametersToMonitor();
            intializeFaultContextDataRequired = true;
            _needConnection = true;
            // Without the environment manager, the progress, synchronized and read-fault
            // attributes are not looked up here. The start-up upload in DoExecute is skipped when
            // the synchronized attribute is null.
            if (_environmentPm != null)
            {
                IConfiguration environmentConfiguration = _environmentPm.GetElement("MDL#ExtraDataPM|CFG#AlarmAndFaultStatus") as IConfiguration;
                if (environmentConfiguration != null)
                {
                    _showFaultDataUploadProgress = environmentConfiguration.GetAttribute("ShowFaultDataUploadProgress");
                }
                _synchronizedAttribute = _environmentPm.GetElement(SynchronizedAttributeParametersManagerPath) as ParametersManager.Valorizations.Attributes.IAttribute;
                readFaultContextAttribute = _environmentPm?.parameterManagerPort?.GetAttribute(ReadFaultContextAttributePath);
            }

            // The group's parameters are copied into a new list, so the snapshot does not follow
            // later group changes; only the change handler refreshes it.
            paramsToAdd = new List<IParameter>(monitoringGroup.GetParameters());
            Dictionary<string, IParameter> tmpList = new Dictionary<string, IParameter>();

			// A parameter id listed twice is read only once per pass, and the first occurrence
			// wins. For example, ids A, B, A give an enumerator over A and B.
			foreach (IParameter parameter in paramsToAdd)
			{
                if (!tmpList.ContainsKey(parameter.Id))
                {
                    tmpList.Add(parameter.Id, parameter);
                }
			}
			enumerator = tmpList.Values.GetEnumerator();

            // Any later addition or removal restarts the read cycle from a fresh snapshot instead
            // of continuing the old enumerator.
            monitoringGroup.OnParameterAdded += MonitoringGroup_OnGroupChanged;
            monitoringGroup.OnParameterRemoved += MonitoringGroup_OnGroupChanged;
			
			return true;
		}

        /// <summary>
        /// Rebuilds the snapshot and the de-duplicated enumerator the same way BeforeExecute does.
        /// It runs under lockObj, so the next DoExecute step starts at the beginning of the new
        /// list.
        /// </summary>
        private void MonitoringGroup_OnGroupChanged(IGroup group, IParameter parameter)
        {
            lock(lockObj)
            {
                paramsToAdd.Clear();
                enumerator = null;
                paramsToAdd = monitoringGroup.GetParameters();
                Dictionary<string, IParameter> tmpList = new Dictionary<string, IParameter>();

                foreach (IParameter paramter in paramsToAdd)
                {
                    if (!tmpList.ContainsKey(paramter.Id))
                    {
                        tmpList.Add(paramter.Id, paramter);
                    }
                }
                enumerator = tmpList.Values.GetEnumerator();
            }
        }

        /// <summary>
        /// Copies each parameter of the other-state group into the monitoring group under its own
        /// id, so these parameters are read in the same cycle.
        /// </summary>
        private void AddOtherStateParameters()
        {
            if(otherStateParameterGroup != null)
            {
                foreach(var otherStateParameter in otherStateParameterGroup.GetParameters())
                {
                    monitoringGroup.AddParameter(otherStateParameter, otherStateParameter.Id, false);
                }
            }
        }

        /// <summary>
        /// Removes by the ids currently in the other-state group, which undoes
        /// AddOtherStateParameters as long as that group's content has not changed meanwhile.
        /// </summary>
        private void RemoveOtherStateParameters()
        {
            if(otherStateParameterGroup != null)
            {
                foreach (var otherStateParameter in otherStateParameterGroup.GetParameters())
                {
                    monitoringGroup.RemoveParameter(otherStateParameter.Id);
                }
            }
        }

        /// <summary>
        /// Clearing the one-shot flag first means a DoExecute call that runs late skips the
        /// start-up upload.
        /// </summary>
        public override void EndExecute()
		{
            intializeFaultContextDataRequired = false;

            if (updateGroup != null)
            {
                updateGroup.ClearAllParams();
				updateGroup.Disconnect();
			}

			if (_needDisconnection)
			{
                _needDisconnection = false;
			}
            // The handlers are detached before paramsToAdd is nulled and the parameters are
            // removed. Otherwise each removal below would invoke the handler, and
            // paramsToAdd.Clear would run on null.
            monitoringGroup.OnParameterAdded -= MonitoringGroup_OnGroupChanged;
            monitoringGroup.OnParameterRemoved -= MonitoringGroup_OnGroupChanged;
            paramsToAdd = null;
			enumerator = null;
			RemoveFaultParameterToMonitor();
            RemoveDiagnosticsSummaryParameterToMonitor();
            RemoveFdrStatusParameters();
            RemoveOtherStateParameters();
        }

        /// <summary>
        /// This runs even if some FDR parameters were never found and added.
        /// </summary>
        private void RemoveFdrStatusParameters()
        {
            monitoringGroup.RemoveParameter(FDRStatus1Parameter);
            monitoringGroup.RemoveParameter(FDRError1Parameter);
            monitoringGroup.RemoveParameter(FDRStatus0Parameter);
            monitoringGroup.RemoveParameter(FDRError0Parameter);
        }

        /// <summary>
        /// Each call performs at most one read step and returns a single boolean: whether
        /// communication is neither in timeout nor releasing.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
		{
			if (!protocolsManager.IsInTimeout() && !protocolsManager.IsPrepareToReleaseCommunicationInProgress())
			{
                // This runs once per run, and only when communication is available. The flag is
                // cleared whether or not the upload actually happens, so a missing service or a
                // non-"YES" state is not retried.
                if (intializeFaultContextDataRequired)
                {
                    if (_synchronizedAttribute != null)
                    {
                        // The progress attribute is raised around the service call and lowered
                        // afterwards. The service receives the synchronized attribute's parent id
                        // and the string "YES".
                        if (_synchronizedAttribute != null && _synchronizedAttribute.AsString() == "YES" && _deviceBrick.SynchronousServiceExists("FaultContextData") && _showFaultDataUploadProgress != null)
                        {
                            _showFaultDataUploadProgress.ChangeFrom(this, true, true);
                            _deviceBrick.ExecuteSynchronousDeviceService("FaultContextData", _synchronizedAttribute.Parent.Id, _synchronizedAttribute.AsString());
                            _showFaultDataUploadProgress.ChangeFrom(this, false, true);
                        }
                    }

                    intializeFaultContextDataRequired = false;
                }
                // The lock covers the whole step, so MonitoringGroup_OnGroupChanged cannot replace
                // the enumerator between MoveNext and Fill.
                lock (lockObj)
                {
                    if (updateGroup == null)
                    {
                        updateGroup = new UpdateReadGroup(protocolsManager, _deviceBrick);
                    }

                    // The enumerator must already have been created by BeforeExecute; after
                    // EndExecute it is null.
                    bool moveNextResult = enumerator.MoveNext();

                    // MoveNext must succeed before Fill, so the enumerator handed over is
                    // positioned on a valid element.
                    if (moveNextResult)
                    {
                        updateGroup.ClearAllParams();
                        updateGroup.Fill(enumerator);

                        if (_needConnection)
                        {
                            // The connection is made at most once until a step reports
                            // NeedReConnect, which sets the flag again for the following call.
                            updateGroup.Connect();
                            _needConnection = false;
                        }

                        // A release that starts during Fill or Connect ends the call early with
                        // false, before any read step is performed.
                        if (protocolsManager.IsPrepareToReleaseCommunicationInProgress())
                        {
                            return new object[] { false };
                        }

                        RefreshResult refreshResult = updateGroup.PerformOnUpdateStep();

                        if (RefreshResult.NeedReConnect == refreshResult)
                        {
                            _needConnection = true;
                        }
                    }
                    else
                    {
                        // At the end of the list the call only rewinds and performs no read, so
                        // every pass over the parameters ends with one idle call.
                        enumerator.Reset();
                    }
                }
			}

			// The state is evaluated again here, so a timeout that arose during the step is
			// reported by this call.
			return new object[] { !protocolsManager.IsInTimeout() && !protocolsManager.IsPrepareToReleaseCommunicationInProgress() };
		}

		/// <summary>
		/// PS30 and DP0 are added together only when both exist. HMIS may be absent, in which case
		/// its value attribute stays null and null is passed to the service later.
		/// </summary>
		private void AddFaultParameterToMonitor()
		{
			_ps30Parameter = _devicePM.GetElement(PS30_PARAMETER_PATH) as IParameter;
			_hmisParameter = _devicePM.GetElement(HMIS_PARAMETER_PATH) as IParameter;
			_dp0Parameter = _devicePM.GetElement(DP0_PARAMETER_PATH) as IParameter;

			if (_ps30Parameter != null && _dp0Parameter != null)
			{
				monitoringGroup.AddParameter(_ps30Parameter, _ps30Parameter.Id, false);
				monitoringGroup.AddParameter(_dp0Parameter, _dp0Parameter.Id, false);
				_ps30ValueAttribute = _ps30Parameter.GetAttribute("Value");
				_hmisValueAttribute = _hmisParameter?.GetAttribute("Value");
				_dp0ValueAttribute = _dp0Parameter.GetAttribute("Value");

                if (_ps30ValueAttribute != null)
                {
                    // Every change of PS30 or DP0 Value routes to UpdateFaultContextData, which
                    // decides whether an upload is due.
                    _ps30ValueAttribute.ValueChanged += UpdateFaultContextData;
                }

                if (_dp0ValueAttribute != null)
                {
                    _dp0ValueAttribute.ValueChanged += UpdateFaultContextData;
                }
            }
		}

		private void RemoveFaultParameterToMonitor()
		{
			// _dp0ValueAttribute is set only when both PS30 and DP0 were found, so this test
			// matches the condition under which they were added.
			if (_ps30Parameter != null && _dp0ValueAttribute != null)
			{
				monitoringGroup.RemoveParameter(_ps30Parameter.Id);
				monitoringGroup.RemoveParameter(_dp0Parameter.Id);
                if (_ps30ValueAttribute != null)
                {
                    _ps30ValueAttribute.ValueChanged -= UpdateFaultContextData;
                }

                if (_dp0ValueAttribute != null)
                {
                    _dp0ValueAttribute.ValueChanged -= UpdateFaultContextData;
                }
            }
		}

        /// <summary>
        /// Runs on the thread that raises ValueChanged. It triggers a fault-context upload for the
        /// parameter whose value changed.
        /// </summary>
        private void UpdateFaultContextData(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            readFaultContextAttribute?.AsBoolean();

            if (attribute != null)
            {
                // Any PS30 change qualifies, while a DP0 change qualifies only when the new value
                // is "NOF". For example, DP0 becoming "NOF" triggers an upload, but DP0 becoming
                // any other value does not.
                if (attribute.Parent.Id == "PS30" ||  attribute.AsString() == "NOF")
                {
                    if (_deviceBrick.SynchronousServiceExists("FaultContextData"))
                    {
                        _showFaultDataUploadProgress?.ChangeFrom(this, true, true);
                        // The service receives the changed parameter's id together with the
                        // current HMIS value.
                        _deviceBrick.ExecuteSynchronousDeviceService("FaultContextData", attribute.Parent.Id, _hmisValueAttribute?.AsString());
                        if (_deviceBrick.IsServiceRunning("UploadFaultContextParameters"))
                        {
                            _deviceBrick.EndSynchronousDeviceService("UploadFaultContexParameterServiceManager");
                        }
                        _showFaultDataUploadProgress?.ChangeFrom(this, false, true);
                        // Signals through the environment state that fault context data has been
                        // read. This runs only if the service existed.
                        readFaultContextAttribute?.ChangeFrom(this, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Each of the four FDR parameters is added independently when found. Removal in EndExecute
        /// goes by the fixed ids instead.
        /// </summary>
        private void AddFdrParametersToMonitor()
        {
            IParameter fds0 = _devicePM.GetElement(FDS0_PARAMETER_PATH) as IParameter;
            IParameter fdr0 = _devicePM.GetElement(FDR0_PARAMETER_PATH) as IParameter;
            IParameter fds1 = _devicePM.GetElement(FDS1_PARAMETER_PATH) as IParameter;
            IParameter fdr1 = _devicePM.GetElement(FDR1_PARAMETER_PATH) as IParameter;

            if (fds0 != null)
            {
                monitoringGroup.AddParameter(fds0, fds0.Id, false);
            }

            if (fdr0 != null)
            {
                monitoringGroup.AddParameter(fdr0, fdr0.Id, false);
            }

            if (fds1 != null)
            {
                monitoringGroup.AddParameter(fds1, fds1.Id, false);
            }

            if (fdr1 != null)
            {
                monitoringGroup.AddParameter(fdr1, fdr1.Id, false);
            }
        }

        /// <summary>
        /// Adds each alarm-summary parameter that exists in the model to the monitoring group and
        /// hooks AGS to the alarm label. It then records the ids needed for removal.
        /// </summary>
        private void AddDiagnosticsSummaryParameterToMonitor()
        {
            IParameter lalr = _devicePM.GetElement(LALR_PARAMETER_PATH) as IParameter;
            IParameter alr1 = _devicePM.GetElement(ALR1_PARAMETER_PATH) as IParameter;
            IParameter alr2 = _devicePM.GetElement(ALR2_PARAMETER_PATH) as IParameter;
            IParameter alr3 = _devicePM.GetElement(ALR3_PARAMETER_PATH) as IParameter;
            IParameter alr4 = _devicePM.GetElement(ALR4_PARAMETER_PATH) as IParameter;
            IParameter alr5 = _devicePM.GetElement(ALR5_PARAMETER_PATH) as IParameter;
            IParameter alr6 = _devicePM.GetElement(ALR6_PARAMETER_PATH) as IParameter;
            IParameter alr7 = _devicePM.GetElement(ALR7_PARAMETER_PATH) as IParameter;
            IParameter alr8 = _devicePM.GetElement(ALR8_PARAMETER_PATH) as IParameter;
            IParameter alra = _devicePM.GetElement(ALRA_PARAMETER_PATH) as IParameter;
            IParameter ags = _devicePM.GetElement(AGS_PARAMETER_PATH) as IParameter;
            IParameter lft = _devicePM.GetElement(LFT_PARAMETER_PATH) as IParameter;
            IParameter nsm = _devicePM.GetElement(NSM_PARAMETER_PATH) as IParameter;
            IParameter eprw = _devicePM.GetElement(EPRW_PARAMETER_PATH) as IParameter;
            IParameter ladm = _devicePM.GetElement(LADM_PARAMETER_PATH) as IParameter;
            IParameter lamd = _devicePM.GetElement(LAMD_PARAMETER_PATH) as IParameter;
            IParameter alct = _devicePM.GetElement(ALCT_PARAMETER_PATH) as IParameter;

            if (lalr != null)
            {
                monitoringGroup.AddParameter(lalr, lalr.Id, false);
            }

            if (ags != null)
            {
                monitoringGroup.AddParameter(ags, ags.Id, false);
                // AGS Value changes drive UpdateAlarm, which rewrites the alarm label.
                _agsAttribute = ags.GetAttribute("Value");
                _agsAttribute.ValueChanged += UpdateAlarm;
            }

            if (alr1 != null)
            {
                monitoringGroup.AddParameter(alr1, alr1.Id, false);
            }
            if (alr2 != null)
            {
                monitoringGroup.AddParameter(alr2, alr2.Id, false);
            }
            if (alr3 != null)
            {
                monitoringGroup.AddParameter(alr3, alr3.Id, false);
            }
            if (alr4 != null)
            {
                monitoringGroup.AddParameter(alr4, alr4.Id, false);
            }
            if (alr5 != null)
            {
                monitoringGroup.AddParameter(alr5, alr5.Id, false);
            }
            if (alr6 != null)
            {
                monitoringGroup.AddParameter(alr6, alr6.Id, false);
            }
            if (alr7 != null)
            {
                monitoringGroup.AddParameter(alr7, alr7.Id, false);
            }
            if (alra != null)
            {
                monitoringGroup.AddParameter(alra, alra.Id, false);
            }
            if (alr8 != null)
            {
                monitoringGroup.AddParameter(alr8, alr8.Id, false);
            }
            if (lft != null)
            {
                monitoringGroup.AddParameter(lft, lft.Id, false);
            }
            if (nsm != null)
            {
                monitoringGroup.AddParameter(nsm, nsm.Id, false);
            }
            if (eprw != null)
            {
                monitoringGroup.AddParameter(eprw, eprw.Id, false);
            }
            if (ladm != null)
            {
                monitoringGroup.AddParameter(ladm, ladm.Id, false);
            }
            if (lamd != null)
            {
                monitoringGroup.AddParameter(lamd, lamd.Id, false);
            }
            if (alct != null)
            {
                monitoringGroup.AddParameter(alct, alct.Id, false);
            }


            // The list is recreated on each call, so a second run does not accumulate ids from the
            // previous one.
            paramIds = new List<string>();
            if (alr1 != null)
            {
                paramIds.Add(alr1.Id);
            }
            if (alr2 != null)
            {
                paramIds.Add(alr2.Id);
            }
            if (alr3 != null)
            {
                paramIds.Add(alr3.Id);
            }
            if (alr4 != null)
            {
                paramIds.Add(alr4.Id);
            }
            if (alr5 != null)
            {
                paramIds.Add(alr5.Id);
            }
            if (alr6 != null)
            {
                paramIds.Add(alr6.Id);
            }
            if (alr7 != null)
            {
                paramIds.Add(alr7.Id);
            }
            if (alr8 != null)
            {
                paramIds.Add(alr8.Id);
            }
            if (alra != null)
            {
                paramIds.Add(alra.Id);
            }
            if (ags != null)
            {
                paramIds.Add(ags.Id);
            }
            if (lft != null)
            {
                paramIds.Add(lft.Id);
            }
            if (nsm != null)
            {
                paramIds.Add(nsm.Id);
            }
            if (eprw != null)
            {
                paramIds.Add(eprw.Id);
            }
            if (ladm != null)
            {
                paramIds.Add(ladm.Id);
            }
            if (lamd != null)
            {
                paramIds.Add(lamd.Id);
            }
            if (alct != null)
            {
                paramIds.Add(alct.Id);
            }
        }

        /// <summary>
        /// Takes out every recorded non-empty id and detaches UpdateAlarm from AGS.
        /// </summary>
        private void RemoveDiagnosticsSummaryParameterToMonitor()
        {
            if (paramIds != null && paramIds.Count > 0)
            {
                foreach (string id in paramIds)
                {
                    if (! string.IsNullOrEmpty(id))
                    {
                        monitoringGroup.RemoveParameter(id);
                    }
                }
            }

            if (_agsAttribute != null)
            {
                _agsAttribute.ValueChanged -= UpdateAlarm;
            }
        }

        /// <summary>
        /// The argument is ignored, and the current AGS value is read instead. Nothing happens if
        /// the environment manager, its configuration or the AlarmLabel attribute is missing.
        /// </summary>
        private void UpdateAlarm(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            if (_environmentPm != null)
            {
                IConfiguration environmentConfiguration = _environmentPm.GetElement("MDL#ExtraDataPM|CFG#AlarmAndFaultStatus") as IConfiguration;

                if (environmentConfiguration != null)
                {
                    ParametersManager.Valorizations.Attributes.IAttribute alarmLabel = environmentConfiguration.GetAttribute("AlarmLabel");

                    if (_agsAttribute != null)
                    {
                        // Only the exact string "0" selects NoWarning. Any other value, for
                        // example "3" or an empty string, selects WarningYes.
                        if (_agsAttribute.AsString() == "0")
                        {
                            string stringValue = Properties.Resources.NoWarning;
                            if (alarmLabel != null)
                            {
                                alarmLabel.ChangeFrom(this, stringValue, true);
                            }
                        }
                        else
                        {
                            string stringValue = Properties.Resources.WarningYes;
                            if (alarmLabel != null)
                            {
                                alarmLabel.ChangeFrom(this, stringValue, true);
                            }
                        }
                    }
                }
            }
        }
	}
}
