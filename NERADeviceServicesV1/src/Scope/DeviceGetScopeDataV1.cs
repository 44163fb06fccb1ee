/*
 * Feeds a scope display for one device, one DoExecute call at a time, along two paths chosen by
 * the selected scope name. BeforeExecute resolves the device's parameter configurations and builds
 * four Modbus read groups. The FastScope path polls the drive's scope status register, maps it to
 * a display state and, on READY, uploads a recorded file and spreads its per-channel points onto
 * traces on a separate thread. The SlowScope path samples channel and trigger parameters itself on
 * each call, evaluates start and stop trigger conditions, and appends time/value points to traces.
 * Timers, sample clocks and trigger flags carry state between calls and are guarded by two locks.
 * EndExecute clears the read groups and unhooks the timer handlers, so BeforeExecute must run
 * again before the next execution cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Globalization;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using DD.SysDev.Scope;
using DD.SysDev.Architecture;
using DD.SysDev.Scope.ScopeInterface;
using DD.ProtMgr.Architecture;
using PMDeviceAccessMS.AccessStructures;
using ParametersManager.Valorizations.Configurations;
using DriveTransportServices;
using DriveTransportServices.DriveTransportTypes;
using System.Threading;
using ArchitectureLayer.Services;
using ParametersManager.Services;
using NERADeviceServicesV1.Scope;
using NeraDeviceServicesV1.Common;
using ParametersManager.GeneratedTypes.Attributes;
using CommonParameterTemplates;
using System.Timers; 

namespace NERADeviceServicesV1.Scope
{
	/// <summary>
	/// Service attached to one device brick. It also implements the asynchronous launcher interface
	/// so it can pass itself as owner when it starts the system device's DtmSutService.
	/// </summary>
	public class DeviceGetScopeDataV1 : SynchronousService, IAsynchronousServiceLauncher
	{
		#region Service Identifier

		/// <summary>
		/// Service unique identifier.
		/// </summary>
		protected const string SERVICE_ID = "DeviceGetScopeData";
		protected const string WRITE_PARAM_SERVICE_ID = "WriteSynchronizedParameter";

		/// <summary>
		/// Internal service id used for raw-to-display conversions. Raw2Disp converts trace and
		/// trigger values, and Raw2DispWithUnit converts capture-data values.
		/// </summary>
		public const string PARAMETERS_MANAGER_SERVICES_ID = "ParametersManagerServices";
		#endregion

		#region Constants
		/// <summary>
		/// Number of channels available on the device scope
		/// </summary>
		protected const int NUMBER_OF_CHANNELS= 4;

		/// <summary>
		/// Attribute name that holds a parameter's value. It is also used to confirm that a
		/// register parameter exists before a bit is extracted from it.
		/// </summary>
		private const string VALUE_ATTRIBUTE = "Value";
		/// <summary>
		/// Attribute whose UInt16 value is a parameter's Modbus address. Read groups register
		/// parameters by this address, and fast-scope channels are matched to uploaded data by it.
		/// </summary>
		private const string MODBUS_ADRESS = "mbAddress";
		/// <summary>
		/// Units configuration that GetParameterNumberOfDecimal searches by UnitId to find a
		/// DecimalNb.
		/// </summary>
		private const string CONFIGURATION_UNIT_PATH = "MDL#DeviceParameters|CFG#UNITS";

		#endregion

		#region Variables
		/// <summary>
		/// Device brick on which this service is applied.
		/// </summary>
		protected IDeviceBrick deviceBrick;

		/// <summary>
		/// Object that encapsulates all the attributes of the scope interface.
		/// It will be initialized in the BeforeExecute method. 
		/// </summary>
		private ScopeInterfaceAttributes scopeInterfaceAttrs;
		
		/// <summary>
		/// Boolean to indicate if the service has already been initialized
		/// </summary>
		protected bool bInitialized;

		/// <summary>
		/// Taken from the device brick on each BeforeExecute. DoExecute checks its timeout state
		/// before doing any scope work, and it carries the UploadFile request.
		/// </summary>
		private IProtocolsManagerPort protocolsManager;

		private const string readObjectCommunicationServiceId = "IocReadObject";
        
		/// <summary>
		/// Communication service that reads a parameter by Modbus address. ReadScopeStatusOnline
		/// uses it to read FSTS.
		/// </summary>
		private const string ReadParamsNonConsService = "ReadParamsNonCons";

		private IParametersManagerPort devicePm;

		/// <summary>
		/// RAM configuration of the DeviceParameters model. It supplies FCMD and FSTS, and resolves
		/// the register part of channel ids written as "name:bit".
		/// </summary>
		private IConfiguration ramConfiguration;
		
		private const string readScopeStatusActionId = "ReadScopeStatusOnline";

		private const string DEVICE_SCOPE_STATE_PATH = "MDL#Environment|CFG#DeviceStates|PRM#DeviceScopeState|ATB#IsScopeTriggeredViaSoMove";

		/// <summary>
		/// Resolved from the root device's extra-data parameters in InitializeBeforeExecute, from
		/// DEVICE_SCOPE_STATE_PATH.
		/// </summary>
		private IAttribute isScopeTriggeredViaSoMoveAttr;

		private const string STOP_SCOPEACQUISITION_ENABLE_PATH = "MDL#ScopeDataPM|CFG#ScopeAcquisition|ATB#StopEnable";

		private const string DOWNLOAD_STATUS_PARAMETER_NAME = "DownloadStatus";

		private IParameter downloadParameter;

		private IAttribute downLoadInProgress;

		/// <summary>
		/// Resolved from the device's extra-data manager. In the fast READY state the upload runs
		/// only when this attribute was found, and it is set to false before the upload.
		/// </summary>
		private IAttribute stopeEnableAttr;

		private const  String MODBUS_SL_ID = "59629a40-285f-11db-a98b-0800200c9a66";

		private const string SCOPE_ACTION_ID = "UploadScopeFile";
		public const byte destinationAddress = 1;
		private const byte nbObject = 0x01;
		public const byte portId  =  0x00;
		private const byte totalObjectsSize = 0x02;
		private byte[] scopeFileBuffer = new byte[] { 0x12, 0x00, 0x00, 0x00 };
		/// <summary>
		/// Helper queried for whether an attribute is signed, its bit width, and whether it is a
		/// registered parameter.
		/// </summary>
		private NeraScopeUtils scopeUtils = new NeraScopeUtils();
		const byte SYSTEM_DEVICE_ADD = 1;
		const byte PORT_ID = 0;

		/// <summary>
		/// Display-side states written into ScopeStateNewAttr. The fast path writes them after
		/// mapping the device's numeric status.
		/// </summary>
		private enum DTMScopeStates
		{
			NONE = -1,
			STOPPED = 0,
			WAITING = 1,
			TRIGGERING = 2,
			READY = 3
		}

		private enum DeviceScopeCommandStates
		{
			STOP,
			SGL,
			AUTO
		}

		/// <summary>
		/// The default ordinals WAIT=0, TRIG=1, RDY=2, STOP=3 are compared directly against the raw
		/// FSTS value in ReadScopeStatus, so reordering these members changes how the device status
		/// is decoded.
		/// </summary>
		private enum DeviceScopeStates
		{
			WAIT,
			TRIG,
			RDY,
			STOP,
		}

		/// <summary>
		/// Selects which of the three slow-scope read groups ReadScopeDataForSlowScope refreshes.
		/// </summary>
		private enum ParametersType
		{
			Channels,
			Triggers,
			CapturedDataParameters
		}

		/// <summary>
		/// Value attribute of FCMD in the RAM configuration.
		/// </summary>
		private IAttribute fScopeCommandAttr;   
		/// <summary>
		/// Value attribute of FSTS. ReadScopeStatusOnline writes the freshly read status here, and
		/// ReadScopeStatus decodes it.
		/// </summary>
		private IAttribute fScopeStatusAttr; 
		/// <summary>
		/// FSTS parameter itself, needed to read its Modbus address.
		/// </summary>
		private IParameter fScopeStatusPrm;

		/// <summary>
		/// Fast-scope channel parameters keyed by a packed index 0,1,2… in slot order, so
		/// UpdateScopeData can walk 0..Count-1 and use the same key into
		/// fastChannelsTraceLinksAttrsDic.
		/// </summary>
		private Dictionary<int, IParameter> fastChannelsParameters = new Dictionary<int, IParameter>();
		/// <summary>
		/// Modbus address per fast channel parameter. For "name:bit" channels it is the register's
		/// address, and it is compared with each uploaded channel's LogicalAdress.
		/// </summary>
		private Dictionary<IParameter, ushort> fastChannelsParametersAddressDic = new Dictionary<IParameter, ushort>();
		private Dictionary<IParameter, uint> fastChannelsParametersDecimals = new Dictionary<IParameter, uint>();
		/// <summary>
		/// Bit position per "name:bit" channel parameter. Its presence marks the channel as a
		/// register bit in UpdateScopeData.
		/// </summary>
		private Dictionary<IParameter, ushort> regisetrFastChannelsParametersBitPositionDic = new Dictionary<IParameter, ushort>();
		private Dictionary<int, ScopeTraceChannelLinkAttributes> fastChannelsTraceLinksAttrsDic = new Dictionary<int, ScopeTraceChannelLinkAttributes>();
		
		// Capture Data
		private List<string> fastCaptureDataDeviceNames = new List<string>();
		/// <summary>
		/// Replaced in GetDeviceConcernedFastScopeData by the list object held by the sub-config
		/// attribute, then refilled with "value unit" strings after an upload.
		/// </summary>
		private List<string> fastCaptureDataValues = new List<string>();
		private List<string> fastCaptureDataPaths = new List<string>();

		private List<IParameter> fastCaptureDataParameters = new List<IParameter>();
		/// <summary>
		/// Decimal counts of fast capture-data parameters. UpdateScopeData reads them with the
		/// indexer, so every parameter in fastCaptureDataParameters must have an entry.
		/// </summary>
		private Dictionary<IParameter, uint> fastCaptureDataParametersDecimals = new Dictionary<IParameter, uint>();

		//Multi channels 
		ListOfStringsAttribute fastCaptureDataValuesAttr;
		/// <summary>
		/// Duration attribute of the selected sub-config, captured when the fast configuration is
		/// loaded.
		/// </summary>
		DoubleAttribute fastScopeSelectedDurationAttr;

		/// <summary>
		/// Looked up lazily from the kernel by its composed element path the first time a
		/// DtmSutService notification is needed.
		/// </summary>
		private DD.SysDev.Architecture.SystemDeviceBrick systemDevice;

		//object to preserve between acces in multithreaded architecture.
		object lockFastScope = new object();
		/// <summary>
		/// DoExecute takes lockFastScope or lockSlowScope depending on the selected scope.
		/// delayTimer_Elapsed also takes lockSlowScope, so a timer tick on a pool thread cannot run
		/// slow-scope processing at the same time as DoExecute.
		/// </summary>
		object lockSlowScope = new object();

		// Parameters for multiple channel capturing device
		private Dictionary<int, TriggerConditionAttributes> startTriggersConditionsAttrsDic = new Dictionary<int, TriggerConditionAttributes>();
		// trigger parameters -> visited
		private Dictionary<TriggerConditionAttributes, bool> startTriggersVisitedDic = new Dictionary<TriggerConditionAttributes, bool>();
		/// <summary>
		/// False until a condition has been evaluated once in the current acquisition. On that
		/// first pass ProcessOneTrigger only clears TriggeredAttr and records the value, so the
		/// edge checks later compare against a real previous sample. STOPPED and READY set these
		/// entries back to false.
		/// </summary>
		private Dictionary<TriggerConditionAttributes, bool> stopTriggersVisitedDic = new Dictionary<TriggerConditionAttributes, bool>();


		/// <summary>
		/// Start trigger parameters keyed by trigger slot index (0–9), not by a packed counter.
		/// </summary>
		private Dictionary<int, IParameter> startTriggersParameters = new Dictionary<int, IParameter>();
		/// <summary>
		/// Decimal counts per start trigger parameter. A slot is skipped in
		/// ProcessStartTriggersForSlowScope unless its parameter appears here.
		/// </summary>
		private Dictionary<IParameter, uint> startTriggersParametersDecimals = new Dictionary<IParameter, uint>();
		// Last values read :
		//  - On index 0 : last displayed trigger parameter value is stored
		private Dictionary<int, double[]> startTriggersLastValues = new Dictionary<int, double[]>();        

        // Trigger end
        private Dictionary<int, TriggerConditionAttributes> stopTriggersConditionsAttrsDic = new Dictionary<int, TriggerConditionAttributes>();
        private Dictionary<int, IParameter> stopTriggersParameters = new Dictionary<int, IParameter>();
        private Dictionary<IParameter, uint> stopTriggersParametersDecimals = new Dictionary<IParameter, uint>();
        // Last values read :
        //  - On index 0 : last displayed trigger parameter value is stored
        private Dictionary<int, double[]> stopTriggersLastValues = new Dictionary<int, double[]>();

		// Parameter to update read raw group
		private UpdateReadRawGroup scopeParametersToRead;
		/// <summary>
		/// Read groups for channels, triggers and capture data. Each batches Modbus reads in
		/// PerformOnUpdateStep and exposes the latest raw values in RawParametersValuesDic, keyed
		/// by parameter.
		/// </summary>
		private UpdateReadRawGroup channelParametersToRead;
		private UpdateReadRawGroup triggerParametersToRead;

		// Channels
		private Dictionary<int, IParameter> channelsParameters = new Dictionary<int, IParameter>();
		/// <summary>
		/// Decimal counts keyed by the parameter that is actually read: the RAM register for
		/// "name:bit" channels, the channel parameter otherwise.
		/// </summary>
		private Dictionary<IParameter, uint> channelsParametersDecimals = new Dictionary<IParameter, uint>();
		/// <summary>
		/// Trace link per packed channel index. It is filled from the trace-link slot whose index
		/// matches the channel slot.
		/// </summary>
		private Dictionary<int, ScopeTraceChannelLinkAttributes> channelsTraceLinksAttrsDic = new Dictionary<int, ScopeTraceChannelLinkAttributes>();

		//CaptureData
		private List<string> captureDataDeviceNames = new List<string>();
		private List<string> captureDataValues = new List<string>();
		private List<string> captureDataPaths = new List<string>(); 
		/// <summary>
		/// Capture-data parameters are read once, when a trigger first fires in the slow scope.
		/// </summary>
		private UpdateReadRawGroup capturedDataParametersToRead;
		private List<ParametersManager.Valorizations.Parameters.IParameter> captureDataParameters = new List<ParametersManager.Valorizations.Parameters.IParameter>();
		/// <summary>
		/// Attribute that receives the converted capture-data strings. It is set when the slow
		/// configuration is loaded.
		/// </summary>
		ListOfStringsAttribute captureDataValuesAttrForSlowScope;

		// Parameters for slow scope
		double selectedSamplingRate;
		/// <summary>
		/// Slow-scope times are in microseconds: the rate is the spacing between samples, and the
		/// duration is the acquisition length. TRIGGERING adjusts the duration for the trigger
		/// delay, and GetSlowScopeData reloads it between acquisitions when a delay is set.
		/// </summary>
		double selectedSamplingDuration;
		/// <summary>
		/// Copy of ScopeStateCurrentAttr taken at each slow-scope call and used to pick the state
		/// branch.
		/// </summary>
		string currentScopeState = "NONE";

		/// <summary>
		/// Start delay in microseconds. A positive value keeps a pre-trigger buffer, and a negative
		/// value postpones the first point after the trigger.
		/// </summary>
		double selectedDelay;
		/// <summary>
		/// Start and stop filter times in microseconds. They are turned into blocking Thread.Sleep
		/// calls of value/1000 milliseconds once the combined condition is met.
		/// </summary>
		double selectedFilter;
		double triggerStopFilter;

		IConfiguration unitConfiguration;

		/// <summary>
		/// First-time flags force a configuration reload on the next call. BeforeExecute sets them,
		/// and the scope paths clear them after their first pass.
		/// </summary>
		bool slowScopeFirstTimeExecute = true;
		bool fastScopeFirstTimeExecute = true;
		/// <summary>
		/// True while a slow acquisition is running. Configuration reloads and delay refreshes in
		/// GetSlowScopeData are skipped while it is set.
		/// </summary>
		bool slowScopeExecutionInProgress = false;


		/// <summary>
		/// Values compared with SelectedScopeAttr in DoExecute to choose the path.
		/// </summary>
		private const string FAST_SCOPE = "FastScope";
		private const string SLOW_SCOPE = "SlowScope";

		private const string SLOW_SCOPE_PREFIX = "SlowScope::";
		private const string FAST_SCOPE_PREFIX = "FastScope::";
		private const string SCOPE_PREFIX = "Scope::";

		//flag to return the value of triggered parameter before trigger delay occurs
		bool isTriggerHappnedJustNow = false;
		//flag to compute currentAcquisitionTime only when the trigger delay occurs.
		bool isWaitingForTriggerOcuuredJustNow = false;
		/// <summary>
		/// Trigger mode of the displayed trigger config. Only "StartStop" enables stop-trigger
		/// evaluation during TRIGGERING.
		/// </summary>
		string selectedMode = "Single";
		/// <summary>
		/// Microsecond timestamps derived from DateTime.Now.Ticks/10, since a tick is 100 ns.
		/// </summary>
		double startTicks;
        double currentTicks;
        /// <summary>
        /// Microseconds elapsed since the trigger, as measured at the last slow-scope call.
        /// </summary>
        double currentAcquisitionTime;
        /// <summary>
        /// Microsecond time at which the next slow sample becomes due.
        /// </summary>
        double currentSampleTime;
		double delayStartTicks;
        double delayCurrentTicks;
        double currentSampleTimeForDelay;

        double calculatedRate;
        /// <summary>
        /// Interleaved pre-trigger samples in channel order, one round per sampling period. Its
        /// capacity is numberOfSamplesPossibleInDelayTime.
        /// </summary>
        Queue<double> queueOfSampledValues;
        int numberOfSamplesPossibleInDelayTime;
        /// <summary>
        /// Set only while ProcessStopTriggersForSlowScope runs, so the shared edge and window
        /// checks know they are evaluating stop conditions.
        /// </summary>
        bool processStopTriggerCalled = false;
        double stopdelay;

        /// <summary>
        /// Timers fire on thread-pool threads. Their Elapsed handlers are attached in
        /// InitializeBeforeExecute and removed in EndExecute.
        /// </summary>
        System.Timers.Timer filterTimer = new System.Timers.Timer();
        System.Timers.Timer delayTimer = new System.Timers.Timer();
        /// <summary>
        /// With a negative stop delay, this timer runs from the moment a stop condition is first
        /// met until isStopTriggerHappened is set.
        /// </summary>
        System.Timers.Timer stopDelayTimer = new System.Timers.Timer();
        /// <summary>
        /// Set when the stop delay has run out. The next stop evaluation consumes it and latches
        /// the condition.
        /// </summary>
        bool isStopTriggerHappened;

        /// <summary>
        /// Abscissa, in microseconds, of the slow-scope point about to be written. It is divided by
        /// 1000 to give milliseconds on the trace.
        /// </summary>
        double acquisitionTimeµs;

        /// <summary>
        /// Field used by the triggering and fast paths. ProcessDelayForSlowScope declares a local
        /// of the same name instead.
        /// </summary>
        bool registerParametersForScope = false;
		/// <summary>
		/// Shared bit index for "name:bit" channels. Each path resets it before resolving a
		/// channel.
		/// </summary>
		ushort bitPosition;
		IAttribute registerParamValueAttr;
		IParameter registerParameter;
		bool updatePositiveTrace;
		/// <summary>
		/// Latched when a stop condition fires through the negative-delay path.
		/// ProcessTriggeringStateForSlowScope then moves the scope to READY without writing points.
		/// </summary>
		bool stopTriggerOccured = false;

		/// <summary>
		/// Time in microseconds covered by the queued pre-trigger samples. It also serves as a
		/// running abscissa while those samples are written.
		/// </summary>
		int numberOfDelayedSamplesTakenPerChannel = 0;
		double durationSpentInDelay = 0;
		#endregion

		#region Properties

		/// <summary>
		/// Get the scope interface Attributes
		/// </summary>
		public ScopeInterfaceAttributes ScopeInterfaceAttrs
		{
			get { return scopeInterfaceAttrs; }
		}
		
		#endregion

		#region Constructor

		/// <summary>
		/// Synchronous constructor for an asynchronous service. 
		/// The synchronous service is used only for BeforeExecute and AfterExecute methods.
		/// </summary>
		/// <param name="serviceOwner">Device brick on which this service is applied.</param>
		public DeviceGetScopeDataV1(IDeviceBrick serviceOwner)
			: base(SERVICE_ID, serviceOwner)
        {
			// When the owner is the system device brick, deviceBrick stays unset.
			if (serviceOwner is SystemDeviceBrick)
			{
				return;
			}
            deviceBrick = serviceOwner;
        }
		#endregion

		#region Methods

		/// <summary>
		/// Runs before each execution cycle. It re-resolves managers and attributes, builds fresh
		/// read groups and connects them, and resets the first-time flags so the next DoExecute
		/// reloads the scope configuration.
		/// </summary>
		public override bool BeforeExecute()
		{
			// Must run before the Connect calls, because it creates the four read groups they act
			// on.
			InitializeBeforeExecute();
			scopeParametersToRead.Connect();
			channelParametersToRead.Connect();
			triggerParametersToRead.Connect();
			capturedDataParametersToRead.Connect();
			slowScopeFirstTimeExecute = true;
			fastScopeFirstTimeExecute = true;
			slowScopeExecutionInProgress = false;
            return true;
		}
		/// <summary>
		/// Parses hex digits in pairs into bytes with invariant culture, for example "0A1F" gives
		/// {0x0A, 0x1F}. An odd length throws ArgumentException, and a non-hex pair makes
		/// byte.Parse throw.
		/// </summary>
		public byte[] ConvertHexStringToByteArray(string hexString)
		{
			if (hexString.Length % 2 != 0)
			{
				throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "The binary key cannot have an odd number of digits: {0}", hexString));
			}

			byte[] HexAsBytes = new byte[hexString.Length / 2];
			for (int index = 0; index < HexAsBytes.Length; index++)
			{
				string byteValue = hexString.Substring(index * 2, 2);
				HexAsBytes[index] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			}

			return HexAsBytes;
		}
		/// <summary>
		/// Execute procedure of the service
		/// </summary>
		/// <param name="arguments">arguments[0] = deviceScopeInterfaceAttrs (type ScopeInterfaceAttributes)</param>
		/// <returns>Return a 2 element table : [0] boolean if Ok [1] displayed string to show in the tablet</returns>
		protected override object[] DoExecute(params object[] arguments)
		{
			//arguments[0] : scopeInterfaceAttributes 
			object[] res = new object[] { true, string.Empty };

			// The scope interface attributes are taken from the first call's arguments only. Later
			// calls keep that reference whatever they pass.
			if (!bInitialized)
			{
				scopeInterfaceAttrs = arguments[0] as ScopeInterfaceAttributes;
				bInitialized = true;
			}

			// While the link is in timeout, the call reports false with an empty message and
			// leaves all scope state untouched.
			if (protocolsManager.IsInTimeout())
			{
				return new object[] { false, "" };
			}

			// The selected scope name decides the path. Each path runs under its own lock so calls
			// and timer ticks for the same path do not interleave.
			string scopeSelectionNameToProcess = scopeInterfaceAttrs.ScopeConfig.SelectedScopeAttr.AsString();

			if (scopeSelectionNameToProcess.Equals(FAST_SCOPE))
			{
				lock (lockFastScope)
				{
					// The fast path reports false when reading the device status fails or the
					// upload returns no data.
					bool status = GetFastScopeDataFromDrive();

					res = new object[] { status, string.Empty };
				}
			}
			else if (scopeSelectionNameToProcess.Equals(SLOW_SCOPE))
			{
				lock (lockSlowScope)
				{
					string slowScopeStr = GetSlowScopeData();
					bool status = true;
					// A non-empty string from the slow path is treated as an error text and turns
					// the status false.
					if (!string.IsNullOrEmpty(slowScopeStr))
					{
						status = false;
					}
					res = new object[] { status, slowScopeStr };
				}
			}
			else
			{
				
			}

			// Any other scope name returns the default {true, ""}.
			return res;
		}

		/// <summary>
		/// Reverses BeforeExecute: it empties and disconnects the read groups and clears the
		/// progress flags. BeforeExecute adds the timer handlers again on every cycle, so removing
		/// them here keeps each handler subscribed once.
		/// </summary>
		public override void EndExecute()
		{
			scopeParametersToRead.ClearAllParams();
			scopeParametersToRead.Disconnect();
			channelParametersToRead.ClearAllParams();
			channelParametersToRead.Disconnect();
			triggerParametersToRead.ClearAllParams();
			triggerParametersToRead.Disconnect();
			capturedDataParametersToRead.ClearAllParams();
			capturedDataParametersToRead.Disconnect();
			// The first-time flags are set back to true only by BeforeExecute, so calls made after
			// EndExecute do not reload the configuration.
			slowScopeFirstTimeExecute = false;
			fastScopeFirstTimeExecute = false;
			slowScopeExecutionInProgress = false;
			isStopTriggerHappened = false;
			filterTimer.Elapsed -= filterTimer_Elapsed;
			delayTimer.Elapsed -= delayTimer_Elapsed;
			stopDelayTimer.Elapsed -= stopDelayTimer_Elapsed;
		}

		#endregion

		#region private method
		/// <summary>
		/// This methode perform all the actions needed at every call, before the execute method
		/// </summary>
		private void InitializeBeforeExecute()
		{
			// Managers are re-read from the brick on every cycle. If either is missing, the method
			// stops before any attribute, read group or timer handler is set up.
			devicePm = deviceBrick.ParametersManager;
			protocolsManager = deviceBrick.ProtocolsManager;
			
			if (devicePm == null)
			{
				return;
			}

			if (protocolsManager == null)
			{
				return;
			}
			// FCMD and FSTS are looked up by name in the RAM configuration of the
			// "DeviceParameters" model.
			IModel model = devicePm.GetModel("DeviceParameters");
			 
			ramConfiguration = model.GetConfiguration("RAM");
            fScopeCommandAttr = ramConfiguration.GetChild("PRM#FCMD|ATB#Value") as IAttribute; 
			fScopeStatusAttr = ramConfiguration.GetChild("PRM#FSTS|ATB#Value") as IAttribute;
			fScopeStatusPrm =  ramConfiguration.GetChild("PRM#FSTS") as IParameter;

			
			// The scope-state attribute lives on the topmost device, while the stop-enable
			// attribute is read from this device.
			IDeviceBrick dev = GetRootDevice(deviceBrick);
			isScopeTriggeredViaSoMoveAttr = dev.ExtraDataParametersManager.GetAttribute(DEVICE_SCOPE_STATE_PATH);
			stopeEnableAttr = deviceBrick.ExtraDataParametersManager.GetAttribute(STOP_SCOPEACQUISITION_ENABLE_PATH);


			downloadParameter = deviceBrick.ParametersManager.GetElement("MDL#DeviceParameters|CFG#ConfDownload|PRM#DownloadStatus") as IParameter;
			if (downloadParameter != null)
			{
				downLoadInProgress = downloadParameter.GetAttribute(VALUE_ATTRIBUTE);
			}

			// New read groups are created on each cycle, so any parameters registered in an
			// earlier cycle are dropped.
			scopeParametersToRead = new UpdateReadRawGroup(protocolsManager, deviceBrick);
			channelParametersToRead = new UpdateReadRawGroup(protocolsManager, deviceBrick);
			triggerParametersToRead = new UpdateReadRawGroup(protocolsManager, deviceBrick);
			capturedDataParametersToRead = new UpdateReadRawGroup(protocolsManager, deviceBrick);

			unitConfiguration = deviceBrick.ParametersManager.GetElement(CONFIGURATION_UNIT_PATH) as IConfiguration;
			// Handlers are attached here and removed in EndExecute. Calling this twice without
			// EndExecute in between would attach each handler twice.
			filterTimer.Elapsed += filterTimer_Elapsed;
			delayTimer.Elapsed += delayTimer_Elapsed;
			stopDelayTimer.Elapsed += stopDelayTimer_Elapsed;  
		}

		/// <summary>
		/// Climbs ParentDevice links until there is no parent or a device is its own parent. For a
		/// chain child → module → rack, the result is rack.
		/// </summary>
		protected IDeviceBrick GetRootDevice(IDeviceBrick deviceRootBrick)
		{
			IDeviceBrick root = deviceRootBrick;

			while ((root.ParentDevice != null) && (root.ParentDevice != root))
			{
				root = root.ParentDevice;
			}

			return root;
		}

		/// <summary>
		/// Stops the timer on its first tick, so one Start gives a single elapsed event.
		/// </summary>
		private void filterTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
		   filterTimer.Stop();
		}

		/// <summary>
		/// During WAITING with a positive start delay, each tick samples the channels and pushes
		/// one round into the pre-trigger queue. It takes the slow-scope lock so it cannot
		/// interleave with DoExecute.
		/// </summary>
		private void delayTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			lock (lockSlowScope)
			{
				ReadScopeDataForSlowScope( ParametersType.Channels);
				ProcessDelayForSlowScope();
			}
		}

		/// <summary>
		/// Advances the slow-scope state machine by one step per call, driven by
		/// ScopeStateCurrentAttr. It reloads the configuration when needed, then handles STOPPED,
		/// WAITING, TRIGGERING, READY or NONE. The returned string carries an error text for
		/// DoExecute; the builder receives nothing in this method.
		/// </summary>
		private string GetSlowScopeData()
		{
			StringBuilder strAllData = new StringBuilder();
			// The configuration is reloaded on a config change or on the first call, but never
			// during a running acquisition, because that would clear trigger and channel maps in
			// use.
			if (ScopeInterfaceAttrs.ScopeAcquisition.ScopeConfigChangedAttr.Value || slowScopeFirstTimeExecute)
			{
				if (!slowScopeExecutionInProgress)
				{
					GetDeviceConcernedData();
				}
			}
			if (!slowScopeExecutionInProgress)
			{
				// When a delay is configured, duration, mode, delays and filters are read again
				// before each acquisition. TRIGGERING changes selectedSamplingDuration by the
				// delay, and this restores the configured value.
				if (selectedDelay > 0 || selectedDelay < 0)
				{

					string selectedScope = ScopeInterfaceAttrs.ScopeConfig.SelectedScopeAttr.AsString();
					ScopeSubConfigAttributes selectedScopeSubConfig = null;
					if (ScopeInterfaceAttrs.ScopeConfig.ScopeSubConfigDic.TryGetValue(selectedScope, out selectedScopeSubConfig))
					{
						selectedSamplingDuration = selectedScopeSubConfig.SelectedDurationAttr.Value;
					}

					string selectedDisplayedTriggerName = selectedScopeSubConfig.TriggersConfig.SelectedDisplayAttr.AsString();
					ScopeTriggersSubConfigAttributes selectedTriggerConfig = null;
					if (selectedScopeSubConfig.TriggersConfig.TriggersSubConfigDic.TryGetValue(selectedDisplayedTriggerName, out selectedTriggerConfig))
					{
						selectedMode = selectedTriggerConfig.SelectedModeAttr.AsString();
						// ScopeTriggersArray[0] holds the start trigger settings and [1] the stop
						// trigger settings.
						selectedDelay = selectedTriggerConfig.ScopeTriggersArray[0].SelectedDelayAttr.Value;
						selectedFilter = selectedTriggerConfig.ScopeTriggersArray[0].SelectedFilterAttr.Value;
						stopdelay = selectedTriggerConfig.ScopeTriggersArray[1].SelectedDelayAttr.Value;
						triggerStopFilter = selectedTriggerConfig.ScopeTriggersArray[1].SelectedFilterAttr.Value;
					}
				}
			}
			// The current display state is read fresh on each call, so an outside state change
			// takes effect on the next call.
			currentScopeState = ScopeInterfaceAttrs.ScopeAcquisition.ScopeStateCurrentAttr.AsString();
		
			switch (currentScopeState)
			{
				// Idle state. It re-arms the one-shot flags, zeroes the sample clock, stops any
				// running timer, and clears the triggered and visited marks so the next
				// acquisition starts from a first pass.
				case "STOPPED":
					{
						isTriggerHappnedJustNow = true;
						isWaitingForTriggerOcuuredJustNow = true;
						slowScopeExecutionInProgress = false;
						currentSampleTime = 0;
						currentAcquisitionTime = 0;
						if (stopDelayTimer.Enabled)
						{
							stopDelayTimer.Stop();
						}
						if (filterTimer.Enabled)
						{
							filterTimer.Stop();
						}

						if (delayTimer.Enabled)
						{
							delayTimer.Stop();
						}
						foreach (int key in startTriggersConditionsAttrsDic.Keys)
						{
							TriggerConditionAttributes triggerConditionAttrs = startTriggersConditionsAttrsDic[key];
							startTriggersVisitedDic[triggerConditionAttrs] = false;
							triggerConditionAttrs.TriggeredAttr.Value = false;
						}
						foreach (int key in stopTriggersConditionsAttrsDic.Keys)
						{
							TriggerConditionAttributes triggerConditionAttrs = stopTriggersConditionsAttrsDic[key];
							stopTriggersVisitedDic[triggerConditionAttrs] = false;
							triggerConditionAttrs.TriggeredAttr.Value = false;
						}
					}
					break;
				// Waiting for the start condition. The progress flag blocks configuration reloads
				// from here until the acquisition ends.
				case "WAITING":
					{
						slowScopeExecutionInProgress = true;

						ReadScopeDataForSlowScope(ParametersType.Triggers);
						if (selectedDelay > 0 && isWaitingForTriggerOcuuredJustNow)
						{
							int numberOfChannels = channelsParameters.Count;
							// Number of queued values that span the delay across all channels. For
							// example, a delay of 1000 µs, a rate of 100 µs and 3 channels give
							// (1000/100)×3 = 30 values.
							numberOfSamplesPossibleInDelayTime = (int)((selectedDelay / selectedSamplingRate) * numberOfChannels);
							queueOfSampledValues = new Queue<double>();
							ReadScopeDataForSlowScope(ParametersType.Channels);
							ProcessDelayForSlowScope();
							isWaitingForTriggerOcuuredJustNow = false;
							// The timer interval is in milliseconds, so a rate of 100 µs gives 0.1
							// ms. With a rate of 0 the timer is not started and only this first
							// round is queued.
							double tDelay = selectedSamplingRate / 1000;
							if (tDelay > 0)
							{
								delayTimer.Interval = tDelay;
								delayTimer.Start();
							}
							//PermettreAecritureDeLaPremièrevaleurSurleTrace du capteur.
							updatePositiveTrace = true;
						}
						
						// Start conditions are evaluated on every WAITING call, whether or not a
						// delay is set.
						ProcessWaitingStateForSlowScope();
						break;
					}
				// Acquiring after the start trigger. The first call writes the initial point and
				// sets the time base; later calls write a point each time the next sample time is
				// reached.
				case "TRIGGERING":
					{
						isWaitingForTriggerOcuuredJustNow = true;
						slowScopeExecutionInProgress = true;
						// Set by STOPPED, READY and NONE, so this branch runs once per
						// acquisition.
						if (isTriggerHappnedJustNow)
						{
							if (systemDevice == null && this.kernel != null)
							{
								systemDevice = this.kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice") as SystemDeviceBrick;
							}
							if ((systemDevice != null) && (systemDevice.AsynchronousServiceExists("DtmSutService")))
							{
								// Tells the system device's DtmSutService that a slow-scope
								// capture started, passing "SlowScopeCounter".
								systemDevice.ExecuteAsynchronousDeviceService("DtmSutService", this, new object[] { "SlowScopeCounter" });
							}

							// Capture-data parameters are read and published once, at the moment
							// of the trigger.
							ReadScopeDataForSlowScope(ParametersType.CapturedDataParameters);
							UpdateCapturedDataForSlowScope();
							acquisitionTimeµs = currentSampleTime;
							// Time base for the acquisition, in microseconds.
							startTicks = DateTime.Now.Ticks / 10d;

							if (selectedDelay > 0)
							{
								// With a positive delay, pre-trigger sampling stops here. The
								// queue then holds the samples that precede the trigger.
								if (delayTimer.Enabled)
								{
									delayTimer.Stop();
								}
							}
							else if ((selectedDelay < 0))
							{
								// With a negative delay, the thread sleeps |delay|/1000 ms after
								// resetting the time base. For example, -5000 µs gives a 5 ms
								// sleep.
								double delayMicFloat = -selectedDelay;
								delayMicFloat /= 1000;
								if (delayMicFloat > 0)
								{
									startTicks = DateTime.Now.Ticks / 10d;
									Thread.Sleep((int)delayMicFloat);
								}
							}
							if ((selectedDelay < 0))
							{
								// With a negative delay the first point is placed at |delay| and
								// the duration is extended by the same amount. For example, a
								// delay of -5000 and a duration of 100000 give a first point at
								// 5000 µs and a duration of 105000 µs.
								acquisitionTimeµs = (-selectedDelay);
								currentSampleTime = acquisitionTimeµs;
								selectedSamplingDuration = selectedSamplingDuration + acquisitionTimeµs;
								ProcessTriggeringStateForSlowScope();
								// The next sample falls due one sampling period after the point
								// just written.
								currentSampleTime = currentSampleTime + selectedSamplingRate;
								acquisitionTimeµs = currentSampleTime;
							}
							else
							{
								ProcessTriggeringStateForSlowScope();
								currentSampleTime = currentSampleTime + selectedSamplingRate;
								acquisitionTimeµs = currentSampleTime;
							}
							
							isTriggerHappnedJustNow = false;
						}
						else
						{
							// Microseconds elapsed since the trigger time base.
							currentTicks = DateTime.Now.Ticks / 10d;
							currentAcquisitionTime = (currentTicks - startTicks);
							
							// A point is written only when the elapsed time reaches the due time.
							// For example, with a rate of 1000, a due time of 1000 and 1200
							// elapsed, the due time moves to 2000, the point is written at
							// abscissa 1000, and acquisitionTimeµs then becomes 2000.
							if (currentAcquisitionTime >= currentSampleTime)
							{
								currentSampleTime = currentSampleTime + selectedSamplingRate;
								ProcessTriggeringStateForSlowScope();

								acquisitionTimeµs = currentSampleTime;

								// Progress as a percentage of the duration. For example, 50000 of
								// 100000 µs gives 50. Values above 100 are clamped to 100.
								double remainingTime = currentAcquisitionTime / selectedSamplingDuration * 100;
								if (remainingTime <= 100)
								{
									remainingTime = System.Math.Round(remainingTime, 2);
									scopeInterfaceAttrs.ScopeAcquisition.RemainingRecordingTimeAttr.ChangeFrom(this, remainingTime);
								}
								else
								{
									remainingTime = 100;
									scopeInterfaceAttrs.ScopeAcquisition.RemainingRecordingTimeAttr.ChangeFrom(this, remainingTime);
								}
							}
							else if (currentAcquisitionTime >= selectedSamplingDuration)
							{
								// Reached when no new point is due but the duration has passed.
								// The scope is marked fully recorded and moved to READY.
								scopeInterfaceAttrs.ScopeAcquisition.RemainingRecordingTimeAttr.ChangeFrom(this, 100);
								scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "READY");
							}
						}
						break;
					}
				// Acquisition finished. The flags are re-armed for the next run, but the progress
				// flag stays set, so the configuration is not reloaded until STOPPED or NONE.
				case "READY":
					{
						isTriggerHappnedJustNow = true;
						isWaitingForTriggerOcuuredJustNow = true;
						currentSampleTime = 0;
						currentAcquisitionTime = 0;
						stopTriggerOccured = false;
						slowScopeExecutionInProgress = true;

						foreach (int key in startTriggersConditionsAttrsDic.Keys)
						{
							TriggerConditionAttributes triggerConditionAttrs = startTriggersConditionsAttrsDic[key];
							startTriggersVisitedDic[triggerConditionAttrs] = false;
							triggerConditionAttrs.TriggeredAttr.Value = false;
						}

						foreach (int key in stopTriggersConditionsAttrsDic.Keys)
						{
							TriggerConditionAttributes triggerConditionAttrs = stopTriggersConditionsAttrsDic[key];
							stopTriggersVisitedDic[triggerConditionAttrs] = false;
							triggerConditionAttrs.TriggeredAttr.Value = false;
						}
					}
					break;
				// Unknown or reset state. It re-arms the flags and allows a configuration reload,
				// but leaves timers and trigger marks as they are.
				case "NONE":
					{
						isTriggerHappnedJustNow = true;
						isWaitingForTriggerOcuuredJustNow = true;
						currentSampleTime = 0;
						currentAcquisitionTime = 0;
						stopTriggerOccured = false;
						slowScopeExecutionInProgress = false;
					}
					break;
				default:
					break;
			}
			// Cleared after the first pass, so later calls reload only when the config-changed
			// attribute is set.
			slowScopeFirstTimeExecute = false;

			return strAllData.ToString();
		}

		/// <summary>
		/// Refreshes the trigger values and then evaluates the start conditions.
		/// </summary>
		private void ProcessWaitingStateForSlowScope()
		{
			ReadScopeDataForSlowScope(ParametersType.Triggers);
			ProcessStartTriggersForSlowScope();
		}

		/// <summary>
		/// Converts each capture-data parameter that has a raw value to a display string with its
		/// unit, using Raw2DispWithUnit. The list is published only when there is one value per
		/// configured name, for example 3 names and 3 values. If an entry belongs to another device
		/// or could not be resolved, the attribute keeps its old content.
		/// </summary>
		private void UpdateCapturedDataForSlowScope()
		{
			captureDataValues.Clear();
			foreach (IParameter param in captureDataParameters)
			{
				if (capturedDataParametersToRead.RawParametersValuesDic.ContainsKey(param))
				{
					// Raw values are narrowed to 16 bits, so 0xFFFF is passed on as -1.
					short rawVal = (short)(capturedDataParametersToRead.RawParametersValuesDic[param]);
					string strVal = GetDisplayValue(param, rawVal);
					captureDataValues.Add(strVal);
				}
			}
			if (captureDataValues.Count == captureDataDeviceNames.Count && captureDataValuesAttrForSlowScope != null)
			{
				captureDataValuesAttrForSlowScope.ChangeFrom(this, captureDataValues);
			}
		}

		/// <summary>
		/// Refreshes only the requested read group, and skips the group when it has no parameters
		/// registered.
		/// </summary>
		private void ReadScopeDataForSlowScope(ParametersType parametersType)
		{
			Stopwatch sw = new Stopwatch();
			if (parametersType == ParametersType.Channels)
			{
				if (channelParametersToRead.Count > 0)
				{
					channelParametersToRead.PerformOnUpdateStep();
				}
			}
			else if (parametersType == ParametersType.Triggers)
			{
				if (triggerParametersToRead.Count > 0)
				{
					triggerParametersToRead.PerformOnUpdateStep();
				}
			}
			else if (parametersType == ParametersType.CapturedDataParameters)
			{
				if (capturedDataParametersToRead.Count > 0)
				{
					capturedDataParametersToRead.PerformOnUpdateStep();
				}
			}
			sw.Reset();
		}

		/// <summary>
		/// Evaluates every start slot that has a parameter, a decimal count, a last-value array and
		/// a visited entry, then marks it visited. Marking it visited makes the next evaluation
		/// compare against the value recorded now.
		/// </summary>
		private void ProcessStartTriggersForSlowScope()
		{
			foreach (int key in startTriggersConditionsAttrsDic.Keys)
			{
				TriggerConditionAttributes triggerConditionAttrs = startTriggersConditionsAttrsDic[key];
				if (startTriggersParameters.ContainsKey(key))
				{
					IParameter triggerParam = startTriggersParameters[key];
					if (startTriggersParametersDecimals.ContainsKey(triggerParam))
					{
						uint numberDecimal = startTriggersParametersDecimals[triggerParam];
						if (startTriggersLastValues.ContainsKey(key))
						{
							double[] lastDisplayedTriggerValue = startTriggersLastValues[key];
							if (startTriggersVisitedDic.ContainsKey(triggerConditionAttrs))
							{
								bool isProcessedOnceForCurrentAcquisition = startTriggersVisitedDic[triggerConditionAttrs];
								ProcessOneTrigger(triggerConditionAttrs, triggerParam, numberDecimal, lastDisplayedTriggerValue, isProcessedOnceForCurrentAcquisition, startTriggersConditionsAttrsDic);
								startTriggersVisitedDic[triggerConditionAttrs] = true;
							}
						}
					}
				}
			}
		}
		/// Processes the Trigger end.
		private void ProcessStopTriggersForSlowScope()
		{
			// Tells the shared trigger checks that they are running for stop conditions. It is
			// cleared again at the end.
			processStopTriggerCalled = true;

			// With a negative stop delay the interval is prepared here. The timer itself is
			// started by whichever condition check first sees its condition met. For example,
			// -2000 µs gives a 2 ms interval.
			if (stopdelay < 0 && !stopDelayTimer.Enabled)
			{
				double tDelay = (-stopdelay) / 1000;
				if (tDelay > 0)
				{
					stopDelayTimer.Interval = tDelay;
				}
			}

			foreach (int key in stopTriggersConditionsAttrsDic.Keys)
			{
                TriggerConditionAttributes triggerConditionAttrs = stopTriggersConditionsAttrsDic[key];
				if (stopTriggersParameters.ContainsKey(key))
				{
					IParameter triggerParam = stopTriggersParameters[key];
					if (stopTriggersParametersDecimals.ContainsKey(triggerParam))
					{
						uint numberDecimal = stopTriggersParametersDecimals[triggerParam];
                        if (stopTriggersLastValues.ContainsKey(key))
						{
                            double[] lastDisplayedTriggerValue = stopTriggersLastValues[key];
                            if (stopTriggersVisitedDic.ContainsKey(triggerConditionAttrs))
							{
                                bool isProcessedoncedForCurrentAcquisition = stopTriggersVisitedDic[triggerConditionAttrs];
                                ProcessOneTrigger(triggerConditionAttrs, triggerParam, numberDecimal, lastDisplayedTriggerValue, isProcessedoncedForCurrentAcquisition, stopTriggersConditionsAttrsDic);
                                stopTriggersVisitedDic[triggerConditionAttrs] = true;
							}
						}
					}
				}
			}
			// Reset so that later start-trigger evaluations take the start-filter and edge paths.
			processStopTriggerCalled = false;
		}

        // Processes the given Trigger
        private void ProcessOneTrigger(TriggerConditionAttributes triCond,
                                       IParameter trigPrm,
                                       uint trigPrmNbDecimal,
                                       double[] lastDispVals,
                                       bool firstTimeProcessed,
									   Dictionary<int, TriggerConditionAttributes> triggersConditionsAttrsDic)
        {
            // The raw value comes from the trigger read group. A parameter with no reading yet is
            // treated as raw 0.
            short trigPrmRawVal = 0;
            if (triggerParametersToRead.RawParametersValuesDic.ContainsKey(trigPrm))
            {
				trigPrmRawVal = (short)(triggerParametersToRead.RawParametersValuesDic[trigPrm]);
            }
            // Gets the displayed value of the Trigger parameter
            double trigPrmDispVal = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigPrmRawVal);

            // Gets the type of the Trigger
            string trigType = triCond.TypeAttr.AsString();

            // Each trigger type follows the same pattern. The first pass for an acquisition only
            // clears TriggeredAttr. Later passes evaluate only while the condition is not yet
            // triggered, so a condition stays latched once met. The current value is always saved
            // as the previous value for edge detection.
            switch (trigType)
            {
                // Rising edge: the value moved from below the level to at or above it between two
                // consecutive samples.
                case "RisingEdge":
                    {
                        short trigLevelRawVal = 0;
                        // The level is parsed as a raw Int16 and then converted like the
                        // parameter. If the text does not parse, the condition is never evaluated,
                        // but the last value is still updated.
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal);
                        double trigLevelDispVal = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal);
                        bool result;
                        if (isShortTrigLevelValueValid)
                        {
							if (firstTimeProcessed)
                            {
								if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										// With a negative stop delay, the first time the edge is
										// seen the helper starts the stop timer and returns false
										// instead of triggering.
										result = GrowingEdgeHappened(trigPrmDispVal, lastDispVals[0], trigLevelDispVal);
										if (result)
										{
											triCond.TriggeredAttr.Value = result;
											// Once the combined start or stop condition is met,
											// the status shows filtering and the thread blocks for
											// filter/1000 ms. For example, a filter of 20000 µs
											// blocks for 20 ms, holding the slow-scope lock the
											// whole time.
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
                            else
                            {
                                // First pass of this acquisition: the condition is cleared so it
                                // cannot carry a triggered state over from the previous run.
                                triCond.TriggeredAttr.Value = false;
							}
                        }
                        // Saved as the previous value for the next edge comparison.
                        lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // Falling edge: same handling as RisingEdge, but the value must move from above
                // the level to at or below it.
                case "FallingEdge":
                    {
						short trigLevelRawVal = 0;
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal);
                        double trigLevelDispVal = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal);
                        bool result;
                        if (isShortTrigLevelValueValid)
                        {
							if (firstTimeProcessed)
                            {
                                if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										result = FallingEdgeHappened(trigPrmDispVal, lastDispVals[0], trigLevelDispVal);
										if (result)
										{
											triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
							else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
                        }
						lastDispVals[0] = trigPrmDispVal;

						break;
                    }
                // Crossing in either direction. The non-short-circuit | runs both edge helpers
                // every time, so either one may start the stop timer.
                case "LimitCrossing":
                    {
                        short trigLevelRawVal = 0;
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal);
                        double trigLevelDispVal = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal);
						bool result;
						if (isShortTrigLevelValueValid)
						{
							if (firstTimeProcessed)
                            {
								if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										result = FallingGrowingEdgeHappened(trigPrmDispVal, lastDispVals[0], trigLevelDispVal);
										if (result)
										{
											triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
							else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
						}
						lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // Out of window: Value1 is taken as the high bound and Value2 as the low bound.
                // Only the parse of Value2 decides whether the condition is evaluated; an
                // unparsable Value1 becomes 0.
                case "WindowsOut":
                    {
						short trigLevelRawVal1 = 0;
                        Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal1);
                        double trigLevelDispVal1 = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal1);
						short trigLevelRawVal2 = 0;
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value2Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal2);
                        double trigLevelDispVal2 = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal2);
						bool result;
						if (isShortTrigLevelValueValid)
						{
							if (firstTimeProcessed)
                            {
                                if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										// Window checks compare only the current value with the
										// bounds. The previous value is saved but not used.
										result = WindowOutHappened(trigPrmDispVal, trigLevelDispVal1, trigLevelDispVal2);
										if (result)
										{
											triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
                            else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
                        }
						lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // In window: same bound handling as WindowsOut, but the condition holds strictly
                // between the bounds.
                case "WindowsIn":
                    {
						short trigLevelRawVal1 = 0;
                        Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal1);
                        double trigLevelDispVal1 = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal1);
						short trigLevelRawVal2 = 0;
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value2Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal2);
                        double trigLevelDispVal2 = TransformRawValueToDisplayedValue(trigPrm, trigPrmNbDecimal, trigLevelRawVal2);
						bool result;
						if (isShortTrigLevelValueValid)
						{
							if (firstTimeProcessed)
							{
								if (!triCond.TriggeredAttr.Value)
								{
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										result = WindowInHappened(trigPrmDispVal, trigLevelDispVal1, trigLevelDispVal2);
										if (result)
										{
											triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
							else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
						}
						lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // Bit test: Value1 is the expected pattern and Value2 the mask, both used as raw
                // integers without conversion, while the parameter value is the converted display
                // value.
                case "BinaryAnd":
                    {
                        short trigLevelRawVal1 = 0;
                        Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal1);
                        short trigLevelRawVal2 = 0;
                        bool isShortTrigLevelValueValid = Int16.TryParse(triCond.Value2Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal2);
                        bool result;
                        if (isShortTrigLevelValueValid)
                        {
                            if (firstTimeProcessed)
                            {
								if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										// The condition holds when the masked bits of the value
										// equal the masked bits of Value1.
										result = BinaryANDHappened(trigPrmDispVal, trigLevelRawVal1, trigLevelRawVal2);
										if (result)
                                        {
                                            triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
                            else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
                        }
						lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // Bit test in which Value2 is the mask and Value1 the pattern. Here the validity
                // of Value2 is tested directly in the if.
                case "BinaryOr":
                    {
                        short trigLevelRawVal1 = 0;
                        Int16.TryParse(triCond.Value1Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal1);
                        short trigLevelRawVal2 = 0;
						if (Int16.TryParse(triCond.Value2Attr.AsString(), NumberStyles.Any, CultureInfo.InvariantCulture, out trigLevelRawVal2))
                        {
                            if (firstTimeProcessed)
                            {
								if (!triCond.TriggeredAttr.Value)
                                {
									//Stop trigger with <0 delay.
									if (stopdelay < 0 && processStopTriggerCalled && isStopTriggerHappened)
									{
										triCond.TriggeredAttr.Value = true;
										isStopTriggerHappened = false;
										stopTriggerOccured = true;
									}
									else
									{
										bool result = BinaryORHappened(trigPrmDispVal, trigLevelRawVal1, trigLevelRawVal2);
										if (result)
                                        {
                                            triCond.TriggeredAttr.Value = result;
											if (processStopTriggerCalled)
											{
												if (triggerStopFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(triggerStopFilter / 1000));
												}
											}
											else
											{
												if (selectedFilter > 0 && CheckIfTriggerOccuredForAllTriggerParameters(triggersConditionsAttrsDic))
												{
													scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_FILETRING_DATA);
													Thread.Sleep((int)(selectedFilter / 1000));
												}
											}
										}
									}
                                }
                            }
                            else
                            {
                                triCond.TriggeredAttr.Value = false;
							}
						}
						lastDispVals[0] = trigPrmDispVal;
                        break;
                    }
                // Unknown trigger types do nothing and leave the previous value as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// True when the previous value was above the level and the value fell to or below it. For
        /// example, previous 12, level 10 and current 9 give true; previous 12 and current 11 give
        /// false. During stop evaluation with a negative stop delay and the timer not running, it
        /// starts the timer and returns false.
        /// </summary>
        protected bool FallingEdgeHappened(double currentValue, double lastValue, double triggerLevelValue)
        {
            bool returnVal = false;
			if (lastValue > triggerLevelValue && currentValue < lastValue)
                {
               if (currentValue <= triggerLevelValue)
                    {
						if (stopdelay < 0 && processStopTriggerCalled)
						{
							if (!stopDelayTimer.Enabled)
							{
								stopDelayTimer.Start();
								return returnVal;
							}	
						}
                    returnVal = true;
					}
				}
             return returnVal;
		}

        /// <summary>
        /// True when the previous value was below the level and the value rose to or above it. For
        /// example, previous 8, level 10 and current 10 give true. During stop evaluation with a
        /// negative stop delay, it first clears isStopTriggerHappened and starts the stop timer,
        /// returning false.
        /// </summary>
        protected bool GrowingEdgeHappened(double currentValue, double lastValue, double triggerLevelValue)
        {
            bool returnVal = false;
			if (lastValue < triggerLevelValue && currentValue > lastValue)
            {
				if (currentValue >= triggerLevelValue)
                {
					if (stopdelay < 0 && processStopTriggerCalled)
					{
						if (!stopDelayTimer.Enabled)
						{
							isStopTriggerHappened = false;
							stopDelayTimer.Start();
							return returnVal;
						}
					}
                    returnVal = true;
                }
            }
                return returnVal;
            }

        /// <summary>
        /// Detects a crossing in either direction. Both helpers always run because | does not
        /// short-circuit.
        /// </summary>
        protected bool FallingGrowingEdgeHappened(double currentValue, double lastValue, double triggerLevelValue)
        {
            return (FallingEdgeHappened(currentValue, lastValue, triggerLevelValue) | GrowingEdgeHappened(currentValue, lastValue, triggerLevelValue));
        }

        /// <summary>
        /// True when the value lies outside the open interval between low and high. For example,
        /// low 0, high 100 and value 120 give true, while value 100 gives false. It has the same
        /// stop-timer handling as the edge checks.
        /// </summary>
        protected bool WindowOutHappened(double currentValue, double triggerLevelHValue, double triggerLevelLValue)
        {
            bool returnVal = false;
            if (currentValue < triggerLevelLValue || currentValue > triggerLevelHValue)
            {
				if (stopdelay < 0 && processStopTriggerCalled)
				{
					if (!stopDelayTimer.Enabled)
					{
						isStopTriggerHappened = false;
						stopDelayTimer.Start();
						return returnVal;
					}
				}

				returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// True only strictly inside the window. For example, low 0, high 100 and value 50 give
        /// true, while 0 and 100 give false.
        /// </summary>
        protected bool WindowInHappened(double currentValue, double triggerLevelHValue, double triggerLevelLValue)
        {
            bool returnVal = false;
            if (currentValue > triggerLevelLValue && currentValue < triggerLevelHValue)
            {
				if (stopdelay < 0 && processStopTriggerCalled)
				{
					if (!stopDelayTimer.Enabled)
					{
						isStopTriggerHappened = false;
						stopDelayTimer.Start();
						return returnVal;
					}
				}

				returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// Convert.ToInt32 rounds the doubles to the nearest integer, with halves going to the even
        /// value. A zero mask never matches. For example, value 10 (1010b), pattern 8 (1000b) and
        /// mask 12 (1100b): 10&amp;12 = 8 and 8&amp;12 = 8, so the result is true.
        /// </summary>
        protected bool BinaryANDHappened(double currentValue, double triggerLevelHValue, double triggerLevelLValue)
        {
            bool returnVal = false;
            int _currentValue = Convert.ToInt32(currentValue);
            int _triggerLevelHValue = Convert.ToInt32(triggerLevelHValue);
            int _triggerLevelLValue = Convert.ToInt32(triggerLevelLValue);
            if (_triggerLevelLValue != 0)
            {
                if ((_currentValue & _triggerLevelLValue) == (_triggerLevelHValue & _triggerLevelLValue))
                {
					if (stopdelay < 0 && processStopTriggerCalled)
					{
						if (!stopDelayTimer.Enabled)
						{
							isStopTriggerHappened = false;
							stopDelayTimer.Start();
							return returnVal;
						}
					}

					returnVal = true;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// True when the masked bits of the value differ from the masked inverse of the pattern.
        /// For example, pattern 0 and mask 3: ~0&amp;3 = 3, so value 3 gives false and value 1
        /// gives true.
        /// </summary>
        protected bool BinaryORHappened(double currentValue, double triggerLevelHValue, double triggerLevelLValue)
        {
            bool returnVal = false;
            int _currentValue = Convert.ToInt32(currentValue);
            int _triggerLevelHValue = Convert.ToInt32(triggerLevelHValue);
            int _triggerLevelLValue = Convert.ToInt32(triggerLevelLValue);
            if ((_currentValue & _triggerLevelLValue) != (~_triggerLevelHValue & _triggerLevelLValue))
            {
				if (stopdelay < 0 && processStopTriggerCalled)
				{
					if (!stopDelayTimer.Enabled)
					{
						isStopTriggerHappened = false;
						stopDelayTimer.Start();
						return returnVal;
					}
				}

				returnVal = true;
            }
            return returnVal;
        }
		/// <summary>
		/// Combines the triggered state of the selected conditions in slot order. Each condition's
		/// LinkWithNextConditionAttr ("And" or "Or") joins it to the next selected one, evaluated
		/// left to right. For example, slot 0 triggered with link "And" and slot 2 not triggered
		/// give false. Any other link text makes the result false at the next selected condition.
		/// </summary>
		private bool CheckIfTriggerOccuredForAllTriggerParameters(Dictionary<int, TriggerConditionAttributes> triggersConditionsAttrsDic)
		{
			bool ret = true;
			string linkWith = null;
			// The trigger dictionaries are keyed by slot index, not by a packed counter, so the
			// existing keys are walked in slot order.
			foreach (int j in triggersConditionsAttrsDic.Keys.OrderBy(slot => slot).ToList())
			{
				TriggerConditionAttributes currentTriggerCondition = triggersConditionsAttrsDic[j];
				if (currentTriggerCondition.SelectedAttr.Value)
				{
					if (j == 0)
					{
						ret = currentTriggerCondition.TriggeredAttr.Value;
					}
					else
					{
						if (linkWith != null)
						{
							if (linkWith.Equals("And"))
							{
								ret = ret && currentTriggerCondition.TriggeredAttr.Value;
							}
							else if (linkWith.Equals("Or"))
							{
								ret = ret || currentTriggerCondition.TriggeredAttr.Value;
							}
							else
							{
								ret = false;
							}
						}
					}
					linkWith = currentTriggerCondition.LinkWithNextConditionAttr.AsString();
				}
			}
			return ret;
		}

		/// <summary>
		/// One-shot. It marks the stop delay as elapsed, and the next stop evaluation latches the
		/// condition.
		/// </summary>
		private void stopDelayTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			stopDelayTimer.Stop();
			isStopTriggerHappened = true;
		}
		/// <summary>
		/// Keeps a rolling pre-trigger buffer for a positive start delay. Each call drops the
		/// oldest round once the buffer is full and then appends one converted value per channel in
		/// channel order. For example, with capacity 30 and 3 channels, 30 queued values become 27
		/// and then 30 again.
		/// </summary>
		private void ProcessDelayForSlowScope()
		{

			if (selectedDelay > 0)
			{
				// One value is dropped per channel, which removes the oldest complete round.
				if (queueOfSampledValues.Count >= numberOfSamplesPossibleInDelayTime)
				{
					// when one sample per each channel is found in queue
					for (int i = 0; i < channelsParameters.Count; i++)
					{
						if (queueOfSampledValues.Count != 0)
						{
							queueOfSampledValues.Dequeue();
						}
					}
				}
				foreach (int key in channelsParameters.Keys)
				{
					uint numberDecimal = 0;
					short rawValue = 0;
					double value = 0;
					bitPosition = 0;
					bool registerParametersForScope = false;

					IParameter channelParam = channelsParameters[key];
					// Channel ids of the form "name:bit" refer to one bit of a register parameter
					// found by name in the RAM configuration. ushort.Parse throws if the part
					// after the last colon is not a number.
					if (channelParam.Id.Contains(":"))
					{
						int lastIndex = channelParam.Id.LastIndexOf(':');
						string id = channelParam.Id.Substring(0, lastIndex);
						bitPosition = ushort.Parse(channelParam.Id.Substring(lastIndex + 1));

						if (ramConfiguration != null)
						{
							channelParam = ramConfiguration.GetParameter(id);
							if (channelParam?.GetAttribute(VALUE_ATTRIBUTE) != null)
							{
								registerParametersForScope = true;
							}
						}
					}
					if (channelParam != null)
					{
						if (registerParametersForScope == false)
						{
							if (channelsParametersDecimals.ContainsKey(channelParam))
							{
								numberDecimal = channelsParametersDecimals[channelParam];
							}
							if (channelParametersToRead.RawParametersValuesDic.ContainsKey(channelParam))
							{
								rawValue = (short)(channelParametersToRead.RawParametersValuesDic[channelParam]);
							}
							value = TransformRawValueToDisplayedValue(channelParam, numberDecimal, rawValue);
						}
						else
						{
							short regRawValue = 0;
							if (channelParametersToRead.RawParametersValuesDic.ContainsKey(channelParam))
							{
								regRawValue = (short)(channelParametersToRead.RawParametersValuesDic[channelParam]);
							}
							// The register's 16-bit raw value becomes a 16-entry BitArray, and the
							// chosen bit becomes 0 or 1. For example, bit 3 of 0x0008 gives 1.
							BitArray regArray = new BitArray(BitConverter.GetBytes(regRawValue));
							if (regArray.Length >= bitPosition)
							{
								value = Convert.ToDouble(regArray.Get(bitPosition));
							}

						}
					}
					// A value is queued for every channel, even when no reading exists, so the
					// per-channel interleaving of the queue stays aligned.
					queueOfSampledValues.Enqueue(value);
				}
			}
		}
		/// <summary>
		/// Writes one point per linked channel at acquisitionTimeµs and ends the acquisition when
		/// the duration is reached. On the first point after a positive delay it also writes the
		/// buffered pre-trigger samples at negative times. With a latched stop trigger it goes
		/// straight to READY.
		/// </summary>
		private void ProcessTriggeringStateForSlowScope()
		{
			int remainingSamplesInDelay = 0;
			if (stopTriggerOccured)
			{
				// With stopTriggerOccured already true, this condition always holds, so the scope
				// moves to READY and no point is written.
				if (acquisitionTimeµs > selectedSamplingDuration || currentAcquisitionTime >= selectedSamplingDuration || stopTriggerOccured)
				{
					scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "READY");
				}
				return;
			}
			if (selectedDelay > 0 && updatePositiveTrace)
			{
				if (queueOfSampledValues != null && queueOfSampledValues.Count > 0)
				{
					if (queueOfSampledValues.Count % channelsParameters.Count == 0)
					{
						// The queued rounds are converted to time and removed from the duration.
						// For example, 30 values on 3 channels are 10 rounds; at 100 µs per round
						// that is 1000 µs, so a duration of 100000 becomes 99000.
						remainingSamplesInDelay = (queueOfSampledValues.Count / channelsParameters.Count);
						durationSpentInDelay = remainingSamplesInDelay * selectedSamplingRate;
						if (durationSpentInDelay <= selectedSamplingDuration)
						{
							selectedSamplingDuration = selectedSamplingDuration - durationSpentInDelay;
						}
					}
				}
			}

			// Channels are read once per point, before the stop conditions, so both work on the
			// same instant.
			ReadScopeDataForSlowScope(ParametersType.Channels);
			// Stop conditions are evaluated only in StartStop mode, and not while a negative stop
			// delay is counting down.
			if (selectedMode.Equals("StartStop") && !stopDelayTimer.Enabled)
			{
                ReadScopeDataForSlowScope(ParametersType.Triggers);
                ProcessStopTriggersForSlowScope();
            }

            // Position of the channel among linked channels. It is the channel's offset into the
            // interleaved pre-trigger queue.
            int k = 0;
            foreach (int key in channelsParameters.Keys)
            {
				registerParametersForScope = false;
				bitPosition = 0;
				IParameter channelParam = channelsParameters[key];
				if (channelParam.Id.Contains(":"))
				{
					int lastIndex = channelParam.Id.LastIndexOf(':');
					string id = channelParam.Id.Substring(0, lastIndex);
					bitPosition = ushort.Parse(channelParam.Id.Substring(lastIndex + 1));

					registerParameter = ramConfiguration.GetParameter(id);
					if (registerParameter?.GetAttribute(VALUE_ATTRIBUTE) != null)
					{
						registerParamValueAttr = registerParameter.GetAttribute(VALUE_ATTRIBUTE);
						registerParametersForScope = true;
					}
				}
				ScopeTraceChannelLinkAttributes channelTraceAttrs = null;
				if (channelsTraceLinksAttrsDic.ContainsKey(key))
				{
					channelTraceAttrs = channelsTraceLinksAttrsDic[key];
				}
				if (channelTraceAttrs != null)
				{
					int activeTraceIndex = channelTraceAttrs.ActiveTraceAttr.Value;
					if (channelTraceAttrs.TracesAttrsDic.ContainsKey(activeTraceIndex))
					{
						string traceName = channelTraceAttrs.TracesAttrsDic[activeTraceIndex].AsString();
						ScopeTraceAttributes traceAttrs = scopeInterfaceAttrs.ScopeTraces.TracesDic[traceName];
						if (traceAttrs != null)
						{
							if (selectedDelay > 0 && updatePositiveTrace)
							{
								// Writes this channel's queued samples, stepping through the queue
								// by the channel count. Times count up from -durationSpentInDelay.
								// For example, with 1000 µs of delay at 100 µs, the points fall at
								// -1.0, -0.9 … ms. The running time is then restored for the next
								// channel.
								int m = k;

								if (queueOfSampledValues != null && queueOfSampledValues.Count % channelsParameters.Count == 0)
								{
									double[] queuedValues = queueOfSampledValues.ToArray();
									while (m < queuedValues.Length)
									{
										string correctedAbscisseStr = string.Format(CultureInfo.InvariantCulture, "+" + "{{" + "({0};{1})" + "}}", -durationSpentInDelay / 1000, queuedValues[m]);

										traceAttrs.TraceAttr.ChangeFromString(this, correctedAbscisseStr);
										durationSpentInDelay = durationSpentInDelay - selectedSamplingRate;
										m = m + channelsParameters.Count;
									}
									durationSpentInDelay = remainingSamplesInDelay * selectedSamplingRate;
								}
							}

							double value = 0;
							// Non-register channels use the raw value at full width when the value
							// attribute is a registered parameter, and narrowed to 16 bits
							// otherwise. The decimals dictionary must hold the channel, because it
							// is read with the indexer.
							if (registerParametersForScope == false)
							{
								uint numberDecimal = channelsParametersDecimals[channelParam];
								int rawValue = 0;
								if (channelParametersToRead.RawParametersValuesDic.ContainsKey(channelParam))
								{
									if (scopeUtils.IsRegisteredParameter(channelParam.GetAttribute(VALUE_ATTRIBUTE)))
									{
										rawValue = (channelParametersToRead.RawParametersValuesDic[channelParam]);
									}
									else
									{
										rawValue = (short)(channelParametersToRead.RawParametersValuesDic[channelParam]);
									}
								}
								value = TransformRawValueToDisplayedValue(channelParam, numberDecimal, rawValue);
							}
							else
							{
								// For register bits, the raw value is read from the register
								// parameter resolved above.
								short regRawValue = 0;
								if (channelParametersToRead.RawParametersValuesDic.ContainsKey(registerParameter))
								{
									regRawValue = (short)(channelParametersToRead.RawParametersValuesDic[registerParameter]);
								}
								BitArray regArray = new BitArray(BitConverter.GetBytes(regRawValue));
								if (regArray.Length >= bitPosition)
								{
									value = Convert.ToDouble(regArray.Get(bitPosition));
								}

							}
							// The abscissa is converted from microseconds to milliseconds. For
							// example, 2500 µs and value 7 give "{(2.5;7)}".
							string correctedAbscisseStr1 = string.Format(CultureInfo.InvariantCulture, "{{" + "({0};{1})" + "}}", (acquisitionTimeµs) / 1000, value);
							traceAttrs.TraceAttr.ChangeFromString(this, correctedAbscisseStr1);
						}
					}
					k++;
				}
			}

			// The pre-trigger samples are written only with the first point after the trigger.
			updatePositiveTrace = false;



			// The acquisition ends when either the written abscissa or the elapsed time reaches
			// the duration.
			if (acquisitionTimeµs >= selectedSamplingDuration || currentAcquisitionTime >= selectedSamplingDuration)
			{
				slowScopeExecutionInProgress = false;
				scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "READY");
			}
		}


        /// <summary>
        /// Converts a raw value to a displayed number through the Raw2Disp internal service and
        /// parses the returned string with invariant culture. The service receives rawValue
        /// unchanged. The fallback value, used when the service returns nothing parseable, is
        /// rawValue narrowed to 16 bits for Int16-type attributes; for example, 65535 on an Int16
        /// attribute falls back to -1. Without a Value attribute the result is 0.
        /// </summary>
        public double TransformRawValueToDisplayedValue(IParameter param, uint nbOfDecimal, int rawValue)
        {
            int convertedRawValue = 0;
            double doubleDisplayedValue = 0;

            // Gest the Attribute associated to the IParameter
            IExtendedAttribute paramAttr = param.GetAttribute(VALUE_ATTRIBUTE);
            if (paramAttr == null)
            {
                return doubleDisplayedValue;
            }

            // converts the rawValue to INT16 value for 16 bit attributes
            DataTypeId dataTypeId = paramAttr.DataType;
            if (paramAttr is Int16EnumAttribute ||paramAttr is Int16MixedAttribute || paramAttr is Int16Attribute)
            {
                convertedRawValue = (short)(rawValue);
            }
            else
            {
                convertedRawValue = rawValue;
            }

            doubleDisplayedValue = Convert.ToDouble(convertedRawValue, CultureInfo.InvariantCulture);
            // Requires kernel to be set. A result counts only if it is a single string.
            object[] retObj1 = this.kernel.ServicesManager.ExecuteInternalService(PARAMETERS_MANAGER_SERVICES_ID, PMServicesType.Raw2Disp, paramAttr as IExtendedAttribute, rawValue.ToString());
            if (retObj1 != null && retObj1.Length == 1 && retObj1[0] is string)
            {
                Double.TryParse(retObj1[0].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out doubleDisplayedValue);
            }

            return doubleDisplayedValue;
        }

		// Get the displayed value when we have the raw value and the IParameter 
		private string GetDisplayValue(IParameter param, int rawValue)
		{
			// Returns the unit-bearing display text from Raw2DispWithUnit, or an empty string when
			// the parameter has no Value attribute. A single result that is not a string yields
			// null.
			string returnVal = string.Empty;
			IExtendedAttribute paramAttr = param.GetAttribute(VALUE_ATTRIBUTE);
			if (paramAttr == null)
			{
				return returnVal;
			}

			object[] retObj2 = this.kernel.ServicesManager.ExecuteInternalService(PARAMETERS_MANAGER_SERVICES_ID, PMServicesType.Raw2DispWithUnit, paramAttr as IExtendedAttribute, rawValue.ToString());
			if (retObj2 != null && retObj2.Length == 1)
			{
				returnVal = retObj2[0] as string;
			}
			return returnVal;
		}

		/// <summary>
		/// Rebuilds all slow-scope maps for this device from the selected sub-configuration:
		/// capture data, up to 10 channels, and 10 start and 10 stop trigger slots. Each matching
		/// parameter is registered in its read group by Modbus address. Only entries whose device
		/// name equals this brick's DeviceId are taken.
		/// </summary>
		private void GetDeviceConcernedData()
		{
            bool success = false;
			startTriggersConditionsAttrsDic.Clear();
			startTriggersLastValues.Clear();
			startTriggersParameters.Clear();
			startTriggersParametersDecimals.Clear();

            stopTriggersConditionsAttrsDic.Clear();
            stopTriggersLastValues.Clear();
            stopTriggersParameters.Clear();
            stopTriggersParametersDecimals.Clear();

			channelsTraceLinksAttrsDic.Clear();
			channelsParameters.Clear();
			channelsParametersDecimals.Clear();

			// The scope read group is cleared, while the channel, trigger and capture groups keep
			// what they already had this cycle.
			scopeParametersToRead.ClearAllParams();
            stopTriggersVisitedDic.Clear();
            startTriggersVisitedDic.Clear();
            
            // Capture data
            captureDataDeviceNames.Clear();
            captureDataPaths.Clear();
            captureDataValues.Clear();
            captureDataParameters.Clear();

            delayStartTicks = 0;
            // Packed channel index: the channels of this device get keys 0, 1, 2 … whatever slots
            // they occupy.
            int j = 0;

            string selectedScope = ScopeInterfaceAttrs.ScopeConfig.SelectedScopeAttr.AsString();
            ScopeSubConfigAttributes selectedScopeSubConfig = null;
            success = ScopeInterfaceAttrs.ScopeConfig.ScopeSubConfigDic.TryGetValue(selectedScope, out selectedScopeSubConfig);
			if (success)
			{

				selectedSamplingRate = selectedScopeSubConfig.SelectedRateAttr.Value;
				selectedSamplingDuration = selectedScopeSubConfig.SelectedDurationAttr.Value;

                // The capture lists are replaced by the lists held in the sub-config attributes,
                // taken with an as-cast, so a value that is not a List<string> leaves them null.
                captureDataDeviceNames = selectedScopeSubConfig.CaptureDataDeviceNamesAttr.Value as List<string>;
                captureDataValues = selectedScopeSubConfig.CaptureDataValuesAttr.Value as List<string>;
                captureDataPaths = selectedScopeSubConfig.CaptureDataPathsAttr.Value as List<string>;
				captureDataValuesAttrForSlowScope = selectedScopeSubConfig.CaptureDataValuesAttr;
				// Get the IParameters of the concerned device
				if (captureDataDeviceNames != null)
				{
					// Names and paths are paired by position. Duplicate paths are registered only
					// once.
					for (int i = 0; i < captureDataDeviceNames.Count; i++)
					{
						if (captureDataDeviceNames[i].Equals(deviceBrick.DeviceId))
						{
							if (captureDataPaths != null)
							{
								IParameter param = deviceBrick.ParametersManager.GetElement(captureDataPaths[i]) as IParameter;
								if ((param != null) && (!captureDataParameters.Contains(param)))
								{
									captureDataParameters.Add(param);

									UInt16Attribute modbusAddressAttr = param.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
									if (modbusAddressAttr != null)
									{
										ushort modbusAddress = modbusAddressAttr.Value; ;
										// The Modbus address is passed as a short, so addresses
										// above 32767 become negative values.
										capturedDataParametersToRead.AddOneParam(param, (short)modbusAddress);
									}
								}
							}
						}
					}
				}

				string selectedDisplayedTriggerName = selectedScopeSubConfig.TriggersConfig.SelectedDisplayAttr.AsString();
				ScopeTriggersSubConfigAttributes selectedTriggerConfig = null;
				success = selectedScopeSubConfig.TriggersConfig.TriggersSubConfigDic.TryGetValue(selectedDisplayedTriggerName, out selectedTriggerConfig);
				if (success)
				{
					selectedMode = selectedTriggerConfig.SelectedModeAttr.AsString();
					// Index 0 of the trigger arrays is the start trigger set and index 1 the stop
					// trigger set. Each is read over 10 slots.
					TriggerConditionAttributes[] triggersConditionsAttrsArrays_Start = selectedTriggerConfig.ScopeTriggersArray[0].TriggerConditionsArray;
					selectedDelay = selectedTriggerConfig.ScopeTriggersArray[0].SelectedDelayAttr.Value;
					selectedFilter = selectedTriggerConfig.ScopeTriggersArray[0].SelectedFilterAttr.Value;

					TriggerConditionAttributes[] triggersConditionsAttrsArrays_Stop = selectedTriggerConfig.ScopeTriggersArray[1].TriggerConditionsArray;
					stopdelay = selectedTriggerConfig.ScopeTriggersArray[1].SelectedDelayAttr.Value;
					triggerStopFilter = selectedTriggerConfig.ScopeTriggersArray[1].SelectedFilterAttr.Value;

					// Channels
					for (int i = 0; i < 10; i++)
					{
						ChannelAttributes channelAttrs = selectedScopeSubConfig.ChannelsConfig.ChannelsArray[i];
						if (channelAttrs.ParameterDeviceName.AsString().Equals(deviceBrick.DeviceId))
						{
							IParameter channelParam = deviceBrick.ParametersManager.GetElement(channelAttrs.ParameterPath.AsString()) as IParameter;
							if (channelParam != null)
							{
								// For a "name:bit" channel, the channel parameter is stored for
								// display, but its decimals and its read registration use the
								// register parameter from the RAM configuration.
								if (channelParam.Id.Contains(":"))
								{
									int lastIndex = channelParam.Id.LastIndexOf(':');
									string id = channelParam.Id.Substring(0, lastIndex);
									bitPosition = ushort.Parse(channelParam.Id.Substring(lastIndex + 1));

									IParameter param = ramConfiguration?.GetParameter(id);
									ScopeTraceChannelLinkAttributes traceLinkAttrs = scopeInterfaceAttrs.ScopeTraceChannelLinks.ChannelsLinksArray[i];
									// The trace link is taken from the same slot index as the
									// channel, but stored under the packed index. For example,
									// channels in slots 0 and 3 become keys 0 and 1, linked to
									// trace links 0 and 3.
									channelsTraceLinksAttrsDic.Add(j, traceLinkAttrs);
									channelsParameters.Add(j, channelParam);
									j++;
									if (!channelsParametersDecimals.ContainsKey(param))
									{
										uint numberDecimal3 = GetParameterNumberOfDecimal(param);
										channelsParametersDecimals.Add(param, numberDecimal3);
									}
									UInt16Attribute modbusAddressAttr = param?.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
									if (modbusAddressAttr != null)
									{
										ushort modbusAddress = modbusAddressAttr.Value; ;
										channelParametersToRead.AddOneParam(param, (short)modbusAddress);
									}
								}
								else
								{
									uint numberDecimal4 = GetParameterNumberOfDecimal(channelParam);
									ScopeTraceChannelLinkAttributes traceLinkAttrs = scopeInterfaceAttrs.ScopeTraceChannelLinks.ChannelsLinksArray[i];
									channelsTraceLinksAttrsDic.Add(j, traceLinkAttrs);
									channelsParameters.Add(j, channelParam);
									j++;
									if (!channelsParametersDecimals.ContainsKey(channelParam))
									{
										channelsParametersDecimals.Add(channelParam, numberDecimal4);
									}
									UInt16Attribute modbusAddressAttr = channelParam?.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
									if (modbusAddressAttr != null)
									{
										ushort modbusAddress = modbusAddressAttr.Value; ;
										channelParametersToRead.AddOneParam(channelParam, (short)modbusAddress);
									}
								}
							}
                        }
                    }
                    // Start triggers
                    for (int i = 0; i < 10; i++)
                    {
						// Start triggers keep their slot index as key, so slot 0 remains the head
						// of the chain in CheckIfTriggerOccuredForAllTriggerParameters.
						if (triggersConditionsAttrsArrays_Start[i].ParameterDeviceName.AsString().Equals(deviceBrick.DeviceId))
						{
							IParameter startTriggerParam = deviceBrick.ParametersManager.GetElement(triggersConditionsAttrsArrays_Start[i].ParameterPath.AsString()) as IParameter;
							if (startTriggerParam != null)
							{
								uint numberDecimal1 = GetParameterNumberOfDecimal(startTriggerParam);
								startTriggersConditionsAttrsDic.Add(i, triggersConditionsAttrsArrays_Start[i]);
								startTriggersParameters.Add(i, startTriggerParam);
								if (!startTriggersParametersDecimals.ContainsKey(startTriggerParam))
								{
									startTriggersParametersDecimals.Add(startTriggerParam, numberDecimal1);
								}
								startTriggersVisitedDic.Add(triggersConditionsAttrsArrays_Start[i], false);

								double[] doubArr = new double[5];
								startTriggersLastValues.Add(i, doubArr);

								// Trigger parameters are registered in the trigger read group by
								// their Modbus address attribute.
								ushort modbusAddress = ((UInt16Attribute)startTriggerParam.GetAttribute(MODBUS_ADRESS)).Value;
								triggerParametersToRead.AddOneParam(startTriggerParam, (short)modbusAddress);
							}
						}
					}

                    // Stop triggers
                    for (int i = 0; i < 10; i++)
                    {
						if (triggersConditionsAttrsArrays_Stop[i].ParameterDeviceName.AsString().Equals(deviceBrick.DeviceId))
						{
							IParameter stopTriggerParam = deviceBrick.ParametersManager.GetElement(triggersConditionsAttrsArrays_Stop[i].ParameterPath.AsString()) as IParameter;
							if (stopTriggerParam != null)
							{
								uint numberDecimal2 = GetParameterNumberOfDecimal(stopTriggerParam);
								stopTriggersConditionsAttrsDic.Add(i, triggersConditionsAttrsArrays_Stop[i]);
								stopTriggersParameters.Add(i, stopTriggerParam);
								if (!stopTriggersParametersDecimals.ContainsKey(stopTriggerParam))
								{
									stopTriggersParametersDecimals.Add(stopTriggerParam, numberDecimal2);
								}
								stopTriggersVisitedDic.Add(triggersConditionsAttrsArrays_Stop[i], false);

								double[] doubArr = new double[5];
								stopTriggersLastValues.Add(i, doubArr);

								ushort modbusAddress = ((UInt16Attribute)stopTriggerParam.GetAttribute(MODBUS_ADRESS)).Value;
								triggerParametersToRead.AddOneParam(stopTriggerParam, (short)modbusAddress);
							}
						}
					}

				}
			}
			
		}

		
		/// <summary>
		/// Fast path. It reloads the channel mapping when needed, reads the device scope status,
		/// and acts only when the display state changed or on the first call. On READY it uploads
		/// the recorded file and sets the display to STOPPED.
		/// </summary>
		private bool GetFastScopeDataFromDrive()
		{ 
			bool status = true;
			if (ScopeInterfaceAttrs.ScopeAcquisition.ScopeConfigChangedAttr.Value || fastScopeFirstTimeExecute)
			{
				GetDeviceConcernedFastScopeData();
			}
			// If the status cannot be read, the call ends here and reports failure.
			status = ReadScopeStatus();
			if (!status)
			{
				return status;
			}
			string scopeStateCurrent = ScopeInterfaceAttrs.ScopeAcquisition.ScopeStateCurrentAttr.AsString();
			string scopeStateLast = ScopeInterfaceAttrs.ScopeAcquisition.ScopeStateLastAttr.AsString();
			// You must write on the device when there statechanged or the first time the service is called
			if (!scopeStateCurrent.Equals(scopeStateLast) || fastScopeFirstTimeExecute == true)
			{
				// The display state is compared with its last value, so each state is handled once
				// per change.
				switch (scopeStateCurrent)
				{
					case "STOPPED":
						{
							ProcesStoppedState();
						}
						break;
					case "WAITING":
						{
							ProcesWaitingState();
						}
						break;
					case "TRIGGERING":
						{
							ProcesTriggeringState();
						}
						break;
					// Shows the upload status, disables stop acquisition, uploads and hands the
					// record to a background thread, then sets the display to STOPPED. The
					// returned status only says whether the upload produced bytes.
					case "READY":
						{
							scopeInterfaceAttrs.ScopeAcquisition.StatusAttr.ChangeFrom(this, Properties.Resources.SCOPE_DATA_UPLOAD);
							if (stopeEnableAttr != null)
							{
								stopeEnableAttr.ChangeFrom(this, false);
								status = ProcesReadyState();
								scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFrom(this, DTMScopeStates.STOPPED);
							}
						}
						break;
					case "NONE":
						{
							ProcesNoneState();
						}
						break;
					default:
						break;
				}
			}

        // Cleared after the first pass, so later calls act only on state changes.
        fastScopeFirstTimeExecute = false;
			
			return status;
		}

		/// <summary>
		/// Maps the fast-scope channels of this device to packed indexes, Modbus addresses, decimal
		/// counts and trace links, and collects the capture-data parameters. UpdateScopeData later
		/// matches the uploaded data by Modbus address.
		/// </summary>
		private void GetDeviceConcernedFastScopeData()
		{
			fastCaptureDataDeviceNames.Clear();
			fastCaptureDataParameters.Clear();
			fastCaptureDataParametersDecimals.Clear();
			fastCaptureDataPaths.Clear();
			fastCaptureDataValues.Clear();
			fastChannelsParameters.Clear();
			fastChannelsParametersDecimals.Clear();
			fastChannelsTraceLinksAttrsDic.Clear();
			fastChannelsParametersAddressDic.Clear();
			int j = 0;

			string selectedScope = ScopeInterfaceAttrs.ScopeConfig.SelectedScopeAttr.AsString();
			ScopeSubConfigAttributes selectedScopeSubConfig = null;
			if (scopeInterfaceAttrs.ScopeConfig.ScopeSubConfigDic.TryGetValue(selectedScope, out selectedScopeSubConfig))
			{
				fastScopeSelectedDurationAttr = selectedScopeSubConfig.SelectedDurationAttr;
				for (int i = 0; i < 10; i++)
				{
					ChannelAttributes channelAttrs = selectedScopeSubConfig.ChannelsConfig.ChannelsArray[i];
					if (channelAttrs.ParameterDeviceName.AsString().Equals(deviceBrick.DeviceId))
					{
						IParameter channelParam = deviceBrick.ParametersManager.GetElement(channelAttrs.ParameterPath.AsString()) as IParameter;
						if (channelParam != null)
						{
							if (channelParam.Id.Contains(":"))
							{
								int lastIndex = channelParam.Id.LastIndexOf(':');
								string id = channelParam.Id.Substring(0, lastIndex);
								// A suffix that is not a number leaves bitPosition at 0.
								ushort.TryParse(channelParam.Id.Substring(lastIndex + 1), out bitPosition);
								if (!regisetrFastChannelsParametersBitPositionDic.ContainsKey(channelParam))
								{
									regisetrFastChannelsParametersBitPositionDic.Add(channelParam, bitPosition);
								}

								// For register bits, the address and decimals come from the
								// register parameter named before the colon.
								IParameter param = ramConfiguration.GetParameter(id);
								UInt16Attribute modbusAddressAttr = param.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
								if (modbusAddressAttr != null)
								{
									ushort nMB = modbusAddressAttr.Value;
									if (!fastChannelsParametersAddressDic.ContainsKey(channelParam))
									{
										fastChannelsParametersAddressDic.Add(channelParam, nMB);
									}
								}

								ScopeTraceChannelLinkAttributes traceLinkAttrs = scopeInterfaceAttrs.ScopeTraceChannelLinks.ChannelsLinksArray[i];
								fastChannelsTraceLinksAttrsDic.Add(j, traceLinkAttrs);
								fastChannelsParameters.Add(j, channelParam);
								j++;

								if (!fastChannelsParametersDecimals.ContainsKey(param))
								{
									uint numberOfDec = GetParameterNumberOfDecimal(param);
									fastChannelsParametersDecimals.Add(param, numberOfDec);
								}
							}
							else
							{
								UInt16Attribute modbusAddressAttr = channelParam.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
								if (modbusAddressAttr != null)
								{
									ushort nMB = modbusAddressAttr.Value;
									if (!fastChannelsParametersAddressDic.ContainsKey(channelParam))
									{
										fastChannelsParametersAddressDic.Add(channelParam, nMB);
									}
								}

								uint numberOfDec = GetParameterNumberOfDecimal(channelParam);

								ScopeTraceChannelLinkAttributes traceLinkAttrs = scopeInterfaceAttrs.ScopeTraceChannelLinks.ChannelsLinksArray[i];
								fastChannelsTraceLinksAttrsDic.Add(j, traceLinkAttrs);
								fastChannelsParameters.Add(j, channelParam);
								j++;

								if (!fastChannelsParametersDecimals.ContainsKey(channelParam))
								{
									fastChannelsParametersDecimals.Add(channelParam, numberOfDec);
								}
							}
						}
					}
				}
			}
			fastCaptureDataDeviceNames = selectedScopeSubConfig.CaptureDataDeviceNamesAttr.Value as List<string>;
			fastCaptureDataValues = selectedScopeSubConfig.CaptureDataValuesAttr.Value as List<string>;
			fastCaptureDataPaths = selectedScopeSubConfig.CaptureDataPathsAttr.Value as List<string>;
			fastCaptureDataValuesAttr = selectedScopeSubConfig.CaptureDataValuesAttr;
			// Capture data is taken only when both the names list and the paths list are present,
			// paired by position.
			if (fastCaptureDataDeviceNames != null && fastCaptureDataPaths != null)
			{
				for (int i = 0; i < fastCaptureDataDeviceNames.Count; i++)
				{
					if (fastCaptureDataDeviceNames[i].Equals(deviceBrick.DeviceId))
					{
						IParameter param = deviceBrick.ParametersManager.GetElement(fastCaptureDataPaths[i]) as IParameter;
						if ((param != null) && (!fastCaptureDataParameters.Contains(param)))
						{
							fastCaptureDataParameters.Add(param);

							uint numberOfDec = GetParameterNumberOfDecimal(param);

							if (!fastCaptureDataParametersDecimals.ContainsKey(param))
							{
								fastCaptureDataParametersDecimals.Add(param, numberOfDec);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uploads the recorded file and starts a new thread to decode it. It returns false only
		/// when no bytes came back.
		/// </summary>
		private bool ProcesReadyState()
		{
			bool status = true;
			// uploading file
			byte[] byteArr = UploadScopeFile();//download data from drive (FastScope.bin file)
			if (byteArr != null)
			{
				// The record is processed on a separate thread, so DoExecute returns while the
				// traces are built.
				Thread thread = new Thread(new ParameterizedThreadStart(UpdateScopeData));
				thread.Start(byteArr);
			}
			else
			{
				status = false;
			}

			return status;
		}
		/// <summary>
		/// Reads the drive's scope record file through the UploadFile communication service. The
		/// result must have more than two entries: [0] parses as the success flag, [1] holds the
		/// bytes, and [2] the error text. The method returns null on any failure.
		/// </summary>
		protected byte[] UploadScopeFile()
		{
			byte[] byteArr = null;
			bool bRes = false;
			string error = null;
			FMP.FileTransfert.FileTransferArgs param = new FMP.FileTransfert.FileTransferArgs();
			param.FileOpenMode = "r"; // read mode for FTP
			param.FilePath = "Proc:/Drive/Fcts/FastScope.bin"; 
			param.OperationAborted = false;

        // we will call the fileTransfer service 
       
        // sending request using protocolsManager indirectly in the method below
        object[] result = protocolsManager.ExecuteCommunicationService("UploadFile", param);
			if (result != null && result.Length > 2)
			{
				bool.TryParse(result[0].ToString(), out bRes);
				if (bRes)
				{
					byteArr = result[1] as byte[];
					if (byteArr == null)
					{
						bRes = false;
						error = result[2] as string;
					}
				}
			}
			return byteArr;
		}
		#region DataStructure
		/// <summary>
		/// Runs on its own thread. It decodes the uploaded record, publishes capture-data values
		/// matched by Modbus address, then builds one whole trace per fast channel from that
		/// channel's points. Each point's time comes from its index relative to the trigger
		/// position.
		/// </summary>
		private void UpdateScopeData(object byteArr)
		{
			if (systemDevice == null && this.kernel != null)
			{
				systemDevice = this.kernel.ElementsProvider.GetElement<DeviceBrick>(this.kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice") as SystemDeviceBrick;
			}
			if ((systemDevice != null) && (systemDevice.AsynchronousServiceExists("DtmSutService")))
			{
				systemDevice.ExecuteAsynchronousDeviceService("DtmSutService", this, new object[] { "FastScopeCounter" });
			}
			byte[] scopeRecord = (byte[])byteArr;
			// With no fast channels mapped there is nothing to draw, so the record is not decoded.
			if (fastChannelsParameters.Count == 0)
			{
				return;
			}
			ScopeDataInterpreter scopeData = new ScopeDataInterpreter();
			// An undecodable record ends the update without touching any attribute.
			bool status = scopeData.Interprete(scopeRecord);
			if (!status)
			{
				return;
			}
			foreach (string str in scopeData.GetInterpreterDiagnostic())
			{
			}

			//Capture data Update
			fastCaptureDataValues.Clear();
			// The capture list is rebuilt from scratch for each record.
			foreach (IParameter param in fastCaptureDataParameters)
			{
				UInt16Attribute modbusAddressAttr = param.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
				ushort modbusAddress = 0;
				if (modbusAddressAttr != null)
				{
					modbusAddress = modbusAddressAttr.Value;
				}
				string unit = string.Empty;
				// The unit comes from DeviceParameter.UnitLabel when the parameter is of that
				// type, otherwise from a UnitLabel attribute, and is empty if neither exists.
				if (param is DeviceParameter)
				{
					unit = ((DeviceParameter)param).UnitLabel;
				}
				else
				{
					IAttribute unitAttr = param.GetAttribute("UnitLabel");
					if (unitAttr != null)
					{
						unit = unitAttr.AsDisplayedValue();
					}
				}

				for (int i = 0; i < scopeData.UserDatas.Count; i++)
				{
					// The first user-data entry with the same logical address supplies the value.
					if (scopeData.UserDatas[i].Config.LogicalAdress == modbusAddress)
					{
						int rawValue = (int)scopeData.UserDatas[i].ParameterValue;

						uint numberOfDec = fastCaptureDataParametersDecimals[param];
						double dValue = TransformRawValueToDisplayedValue(param, numberOfDec, rawValue);
						string value = dValue.ToString() + " " + unit;
						fastCaptureDataValues.Add(value);
						break;
					}
				}
			}
			// Published only when every configured name produced a value.
			if (fastCaptureDataValues.Count == fastCaptureDataDeviceNames.Count)
			{
				fastCaptureDataValuesAttr.ChangeFrom(this, fastCaptureDataValues);
			}

			// Trace data update
			short storedDelay = scopeData.TriggerConfiguration.TriggerDelay;
			ushort triggerPosition = scopeData.TriggerConfiguration.TriggerPositionInTable;
			uint scopeDuration = scopeData.TriggerConfiguration.SamplingTime;// as it comes in µs, so we have to convert it to ms for analog trace
			int numberOfPointsPerChannel = scopeData.NumberOfPointsPerChannel;
			//Changing trigger position in terms of number of points
			short protocolDelay = (short)triggerPosition;
			// Times are counted in points from the trigger position. When the position is 0 and
			// the stored delay is negative, the stored delay is used as the offset. For example, a
			// position of 50 puts point 50 at time 0.
			if ((triggerPosition == 0) && (storedDelay < 0))
			{
				protocolDelay = storedDelay;
			}

			#region Trace Data
			// Microseconds per point converted to milliseconds. For example, 200 gives 0.2.
			double scopeDurationf = scopeDuration / 1000d;

			registerParametersForScope = false;
			bitPosition = 0;
			for (int i = 0; i < fastChannelsParameters.Count; i++)
			{
				IParameter channeParam = null;
				if (fastChannelsParameters.ContainsKey(i))
				{
					channeParam = fastChannelsParameters[i];
					IAttribute param = channeParam.GetAttribute(VALUE_ATTRIBUTE);
					registerParametersForScope = false;

					// Attribute for register parameters
					if (regisetrFastChannelsParametersBitPositionDic.ContainsKey(channeParam))
					{
						// A channel listed in the bit-position map is a register bit. Its
						// attribute is replaced by the register's Value attribute and its bit
						// position is restored.
						registerParametersForScope = true;
						int lastIndex = channeParam.Id.LastIndexOf(':');
						string id = channeParam.Id.Substring(0, lastIndex);
						param = ramConfiguration.GetParameter(id).GetAttribute(VALUE_ATTRIBUTE);
						bitPosition = regisetrFastChannelsParametersBitPositionDic[channeParam];
					}

					ScopeTraceChannelLinkAttributes channelTraceAttrs = fastChannelsTraceLinksAttrsDic[i];
					int activeTraceIndex = channelTraceAttrs.ActiveTraceAttr.Value;
					if (channelTraceAttrs.TracesAttrsDic.ContainsKey(activeTraceIndex))
					{
						string traceName = channelTraceAttrs.TracesAttrsDic[activeTraceIndex].AsString();
						ScopeTraceAttributes traceAttrs = scopeInterfaceAttrs.ScopeTraces.TracesDic[traceName];
						if (traceAttrs != null)
						{
							// The channel's Modbus address selects the uploaded channel with the
							// same logical address.
							ushort mb = fastChannelsParametersAddressDic[fastChannelsParameters[i]];
							for (int j = 0; j < scopeData.Channels.Count; j++)
							{

								if (scopeData.Channels[j].Config.LogicalAdress == mb)
								{
									uint[] nRawPoints = scopeData.Channels[j].Points;
									ScopeTriggerConfiguration trigConfig = scopeData.TriggerConfiguration;

									List<string> rawStrs = new List<string>();
									// Signed attributes reinterpret the 32-bit raw point at their
									// bit width. For example, 0x0000FFFF at 16 bits gives -1.
									bool isSigned = scopeUtils.IsAttributeSigned(param);
									ushort bitness = scopeUtils.GetBitnessOfAttribute(param);
									foreach (uint nRawPoint in nRawPoints)
									{
										double value = 0;
										byte[] byteValue = null;

										if (isSigned)
										{
											byteValue = BitConverter.GetBytes(nRawPoint);
											if (bitness == 16)
											{
												value = BitConverter.ToInt16(byteValue, 0);
											}
											else
											{
												value = BitConverter.ToInt32(byteValue, 0);
											}
										}
										else
										{
											value = nRawPoint;
										}
										// For register bits, the raw point's 4 bytes become a
										// 32-entry BitArray and the chosen bit gives 0 or 1.
										if (registerParametersForScope)
										{
											if (!isSigned)
											{
												byteValue = BitConverter.GetBytes(nRawPoint);
											}
											BitArray regArray = new BitArray(byteValue);
											if (regArray.Length >= bitPosition)
											{
												value = Convert.ToDouble(regArray.Get(bitPosition));
											}

										}
										rawStrs.Add(value.ToString());
									}
									List<string> finalValues = new List<string>();
									// Raw2Disp runs once per distinct raw string, and repeats
									// reuse the cached text. A raw value with no service result
									// adds no point, which shifts the indexes of the following
									// points.
									Dictionary<string, string> dicValues = new Dictionary<string, string>();
									foreach (string rawStr in rawStrs)
									{
										if (!dicValues.ContainsKey(rawStr))
										{
											object[] retObj1 = this.kernel?.ServicesManager?.ExecuteInternalService(PARAMETERS_MANAGER_SERVICES_ID, PMServicesType.Raw2Disp, param, rawStr);
											if (retObj1 != null && retObj1.Length > 0)
											{
												string val = (string)retObj1[0];
												finalValues.Add(val);
												dicValues.Add(rawStr, val);
											}
										}
										else
										{
											finalValues.Add(dicValues[rawStr]);
										}
									}
									if (finalValues != null && finalValues.Count > 0)
									{
										StringBuilder strAllData = new StringBuilder();
										for (int k = 0; k < finalValues.Count; k++)
										{
											// Each point is written as "(time;value)§", with time
											// (k - protocolDelay) × ms per point. For example, k
											// 0, offset 50 and 0.2 ms give -10.
											strAllData.AppendFormat(CultureInfo.InvariantCulture, "({0};{1})" + "§", (k - protocolDelay) * scopeDurationf, finalValues[k]);
										}
										strAllData.Remove(strAllData.Length - 1, 1); //last "§" 
										// The whole series is sent at once with a leading "+" and
										// wrapped in braces.
										traceAttrs.TraceAttr.ChangeFromString(this, "+" + "{" + strAllData.ToString() + "}");
									}
									break;
								}
							}
						}
					}
				}
			}
			#endregion
		}
		#endregion
		private void ProcesTriggeringState()
		{

		}

		private void ProcesWaitingState()
		{
		}

		private void ProcesStoppedState()
		{
		}

		private void ProcesNoneState()
		{
		}
		/// <summary>
		/// Reads FSTS from the device and writes the matching display state. An unmatched value
		/// leaves the display state unchanged.
		/// </summary>
		private bool ReadScopeStatus()
		{
			bool status = true;

			status = ReadScopeStatusOnline();

			if (!status)
			{
				return status;
			}

			// The raw FSTS value is compared with the DeviceScopeStates ordinals: 0 WAIT, 1 TRIG,
			// 2 RDY, 3 STOP.
			int stateId = Convert.ToInt16(fScopeStatusAttr.AsObject());
			switch (stateId)
			{
                case (int)DeviceScopeStates.WAIT:
                {
					scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFrom(this, DTMScopeStates.WAITING);
				}
				break;
            case (int)DeviceScopeStates.TRIG:
                {
					scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFrom(this, DTMScopeStates.TRIGGERING);
				}
				break;
            case (int)DeviceScopeStates.RDY:
                {
					scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFrom(this, DTMScopeStates.READY);
				}
				break;
            case (int)DeviceScopeStates.STOP:
                {
					scopeInterfaceAttrs.ScopeAcquisition.ScopeStateNewAttr.ChangeFrom(this, DTMScopeStates.STOPPED);
				}
				break;
			}
			return status;
		}




		/// <summary>
		/// Reads FSTS by its Modbus address (0 if the address attribute is missing) and stores the
		/// value in fScopeStatusAttr. A malformed reply or a timeout writes STOP into the attribute
		/// and returns false. A well-formed reply that reports failure returns false without
		/// changing the attribute.
		/// </summary>
		private bool ReadScopeStatusOnline()
		{
			bool value = false;
			ushort mbAddress = 0;

			// Reading the value of the ScopeStatus (FSTS)

			if (fScopeStatusPrm != null)
			{
				UInt16Attribute modbusAttr = fScopeStatusPrm.GetAttribute(MODBUS_ADRESS) as UInt16Attribute;
				if (modbusAttr != null)
				{
					mbAddress = modbusAttr.Value;
				}
			}
			if ((deviceBrick.ProtocolsManager.IsInTimeout() == false))
			{
				// sending request using protocolsManager indirectly in the method below
				object[] lResult = deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, new object[] { mbAddress });
				// A usable reply has exactly two entries: a bool success flag and a
				// ReadParamResult array.
				if (lResult != null && lResult.Length == 2 && lResult[0] is bool)
				{
					if ((bool)lResult[0])
					{
						ReadParamResult[] Results = (ReadParamResult[])lResult[1];
						if (Results != null)
						{
							// The first result holds the requested status value.
							uint temp = Results[0].value; //extracting value from the structure modbus (ReadParamResult)
							fScopeStatusAttr.ChangeFrom(this, temp); //change the value of the attribute of state of the scope
							value = true;
						}                
					}
				}
				else
				{
					value = false;
					fScopeStatusAttr.ChangeFrom(this, DeviceScopeStates.STOP);
				}
			}
			else
			{
				value = false;
				fScopeStatusAttr.ChangeFrom(this, DeviceScopeStates.STOP);
			}
			return value;
		}

		/// <summary>
		/// Combines two bytes, high byte first. For example, {0x01, 0x02} gives 258.
		/// </summary>
		public int ConvertToInt(byte[] inTwoBytePassword)
		{
			byte highByte = inTwoBytePassword[0];
			int lowByte = inTwoBytePassword[1];
			return (highByte << 8) + lowByte;
		}
		#region GetNumberDec
		/// <summary>
		/// Follows UnitId to the matching unit parameter in the units configuration and returns its
		/// DecimalNb. The result is 0 when any link in that chain is missing or UnitId is empty.
		/// </summary>
		public uint GetParameterNumberOfDecimal(IParameter prm)
		{
			uint numDec = 0;
			StringAttribute unitIdAttr = prm.GetAttribute("UnitId") as StringAttribute;
			if (unitIdAttr != null)
			{
				string unitId = unitIdAttr.AsString();
				if (!unitId.Equals(string.Empty))
				{
					if (unitConfiguration != null)
					{
						IParameter unitParam = unitConfiguration.GetParameter(unitId);
						if (unitParam != null)
						{
							UInt16Attribute numDecAttr = unitParam.GetAttribute("DecimalNb") as UInt16Attribute;
							if (numDecAttr != null)
							{
								numDec = numDecAttr.Value;
							}
						}
					}
				}
			}
			return numDec;
		}
		#endregion

		#region NotifyExecution

		public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
		{
		}
		#endregion
		#endregion
	}
}
