/*
 * Polls a drive's I/O and safety status on each monitoring step and writes the decoded values into
 * the RAM configuration of the device's parameter model. BeforeRun first completes the IO tag
 * table, with the tags for L11 to L16 chosen from the parent device's firmware string. It then
 * builds tag-to-parameter tables from the model groups and caches the mbAddress values that later
 * reads use. Each DoOneStep uploads the monitoring group through a shared UpdateReadGroup and
 * refreshes the output active levels. It then reads status objects and parameters through the
 * parent device's protocols manager and parses their byte layouts into the AssignedValues,
 * Activated and AnalogValue attributes. AfterRun clears and disconnects the update group under the
 * same lock the uploads use, and empties the Default and High tables; steps find parameters only
 * after BeforeRun has filled the tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DriveTransportServices.DriveTransportTypes;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using NeraDeviceServicesV1.Common;
using JalteMex.Common;
using Operate.MonitoringServices;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using Tools;

namespace NERADeviceServicesV1.Operate
{
    /// <summary>
    /// Two protocols managers are involved: parameter uploads go through this device's own manager
    /// inside UpdateReadGroup, while every status object and single parameter read goes through
    /// systemDeviceBrick's manager.
    /// </summary>
    public class NeraOperateMonitoringService : OperateMonitoringService
    {
        #region constant

        /// <summary>
        /// Step period in milliseconds, handed to the base class through ChangeWaitTime in the
        /// constructor.
        /// </summary>
        private const int MonitoringWaitTime = 1000; //[ms]

        #endregion

        #region Monitoring service's constant defined in Drive

        public const string MonitoringParametersActionId = "MonitoreParameters";

        #endregion

        #region fields

        /// <summary>
        /// Lock object for updateGroup, taken by both upload methods and by AfterRun so the group
        /// is not cleared or disconnected while a refresh pass is using it.
        /// </summary>
        private readonly object mutex;
        /// <summary>
        /// This device's protocols manager, used only to construct the UpdateReadGroup.
        /// </summary>
        private readonly IProtocolsManagerPort protocolsManager;

        /// <summary>
        /// Every communication response checked in this class is a two-element object array:
        /// element 0 is a bool success flag and element 1 the result array, which must hold exactly
        /// one entry for a single-object or single-address read.
        /// </summary>
        private const ushort StatusIndex = 0;
        private const ushort ResultIndex = 1;
        private const ushort ObjectResLength = 2;
        private const ushort ObjectReadObjectResLength = 1;
        /// <summary>
        /// Service ids passed to ExecuteCommunicationService: ReadObjects fetches one status object
        /// by id, ReadParamsNonCons reads one address or a batch of addresses.
        /// </summary>
        private const string ReadObjectsActionID = "ReadObjects";
        private const string ReadParamsNonConsService = "ReadParamsNonCons";
        /// <summary>
        /// Maps an IO parameter id to the tag byte that starts its entry in a status object. DI
        /// High and Low ids share the tags 30 to 35 (and, after BeforeRun, the tags for L11 to
        /// L16), so High and Low parameters are kept in separate tables.
        /// </summary>
        IDictionary<string, int> IOMappingID = new Dictionary<string, int>();
        /// <summary>
        /// Tag-to-parameter tables filled by BeforeRun: operateIOMapping holds analog, DO and relay
        /// parameters, while the Low and High tables hold the two DI variants. For a tag already
        /// present, the first parameter found keeps it.
        /// </summary>
        IDictionary<int, OperateIO> operateIOMapping = new Dictionary<int, OperateIO>();
        IDictionary<int, OperateIO> operateIOLowMapping = new Dictionary<int, OperateIO>();
        IDictionary<int, OperateIO> operateIOHighMapping = new Dictionary<int, OperateIO>();
        /// <summary>
        /// Firmware strings for which BeforeRun gives L11 to L16 the tags 36 to 41; any other
        /// string read from the firmware attribute gives them 40 to 45, and a missing attribute
        /// falls back to 36 to 41.
        /// </summary>
        List<string> firmwareList = new List<string>() { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX" };



        /// <summary>
        /// Configuration whose parameters receive every decoded status value and whose mbAddress
        /// attributes give the read addresses.
        /// </summary>
        private const string RAM_CONFIGURATION_NAME = "RAM";

        //LIStatus
        private const string LIStatus_High = "High";
        /// <summary>
        /// Selectors for GetAssociatedParameterBasedOnLiType: High picks operateIOHighMapping, Low
        /// picks operateIOLowMapping and Default picks operateIOMapping; Low also inverts the
        /// active-level byte in UpdateDIORelayInModel.
        /// </summary>
        private const string LIStatus_Low = "Low";
        private const string LIStatus_Default = "Default";

        //IO Parameter Object ID
        private const short OID_AIStatus = 513;
        /// <summary>
        /// Object ids sent with ReadObjects; the AI and AO ids go to ReadAnalogIOStatus, the DI
        /// High, DI Low, DO and relay ids to ReadDIORelayStatus.
        /// </summary>
        private const short OID_AOStatus = 529;
        private const short OID_DIHighStatus = 545;
        private const short OID_DILowStatus = 553;
        /// <summary>
        /// The DO and relay ids are the two that ReadDIORelayStatus routes to
        /// UpdateDOStatusInModel, so their active levels pass through IOActiveLevelMap.
        /// </summary>
        private const short OID_DOStatus = 561;
        private const short OID_RelayStatus = 577;

        /// <summary>
        /// Parent device; its protocols manager carries all status and parameter reads and its
        /// parameters manager holds the firmware attribute.
        /// </summary>
        private IDeviceBrick systemDeviceBrick;
        /// <summary>
        /// Parameters manager of this device; its DeviceParameters model backs deviceModel and its
        /// GetElement lookups supply the upload groups.
        /// </summary>
        private IParametersManagerPort devicePm;

        /// <summary>
        /// The DeviceParameters model, or null when the device has no parameters manager.
        /// </summary>
        private readonly IModel deviceModel;

        /// <summary>
        /// Created on the first upload and reused afterwards; each upload clears its parameters
        /// before filling it again.
        /// </summary>
        private UpdateGroup updateGroup;

        /// <summary>
        /// Set by BeforeRun and whenever a refresh pass reports NeedReConnect; the next upload pass
        /// then calls Connect once and clears it.
        /// </summary>
        private bool needConnection;
        private IDeviceBrick currentDevice;
        /// <summary>
        /// Reassigned on every call to GetUploadParameters or GetUploadIOParameters with the group
        /// found at that time.
        /// </summary>
        private IGroup currentMonitoringGroup, currentIOGroup;

        /// <summary>
        /// SafetyIO configuration holding STOA and STOB; when it is null, UpdateSTOAParameters
        /// changes nothing.
        /// </summary>
        private IConfiguration safetyIoConfig;

        /// <summary>
        /// mbAddress of OL1R, read once in BeforeRun; 0 means not found and stops
        /// UpdateDOStatusInModel from reading OL1R.
        /// </summary>
        private short ol1rAddress;
        #endregion
        #region Firmware Attribute

        //- - - - - - - - - - Firmware Version attribute's path definition - - - - - - - - - - - -
        private const string firmwareVersionAttrPath =
            "MDL#Topology|" +
            "CFG#System_Current|" +
            "CFG#Drive_Current|" +
            "PRM#Drive_Identification|" +
            "ATB#Drive_Firmware Version";

        //Firmware attribute
        private IAttribute firmwareAttr;
        #endregion
        /// <summary>
        /// Fields are taken from the owning device. The firmware attribute is looked up only when a
        /// parent device exists, and the model only when a parameters manager exists. Only the
        /// fixed IO tags are registered here; L11 to L16 are added in BeforeRun because their tags
        /// depend on the firmware string.
        /// </summary>
        public NeraOperateMonitoringService(IDeviceBrick serviceOwner) : base(serviceOwner)
        {
            this.currentDevice = serviceOwner;
            // May be null; the firmware attribute then stays null, which BeforeRun treats like a
            // listed firmware.
            systemDeviceBrick = currentDevice.ParentDevice;
            devicePm = currentDevice.ParametersManager;
            this.protocolsManager = currentDevice.ProtocolsManager;

            needConnection = false;

            base.ChangeWaitTime(MonitoringWaitTime);

            if (systemDeviceBrick != null)
            {
                firmwareAttr = systemDeviceBrick.ParametersManager.GetAttribute(firmwareVersionAttrPath);
            }

            if (devicePm != null)
            {
                this.deviceModel = devicePm.GetModel("DeviceParameters");
            }
            //AI
            IOMappingID.Add("AI1A", 0);
            IOMappingID.Add("AI2A", 1);
            IOMappingID.Add("AI3A", 2);
            IOMappingID.Add("AI4A", 3);
            IOMappingID.Add("AI5A", 4);
            //AO
            IOMappingID.Add("AO1", 15);
            IOMappingID.Add("AO2", 16);
            //DI High
            IOMappingID.Add("L1H", 30);
            IOMappingID.Add("L2H", 31);
            IOMappingID.Add("L3H", 32);
            IOMappingID.Add("L4H", 33);
            IOMappingID.Add("L5H", 34);
            IOMappingID.Add("L6H", 35);

            //DI Low
            IOMappingID.Add("L1L", 30);
            // Low ids take the same tags as their High counterparts; since the tag alone cannot
            // tell them apart, BeforeRun puts them in operateIOLowMapping and the DI Low object is
            // decoded against that table.
            IOMappingID.Add("L2L", 31);
            IOMappingID.Add("L3L", 32);
            IOMappingID.Add("L4L", 33);
            IOMappingID.Add("L5L", 34);
            IOMappingID.Add("L6L", 35);

            //DIO
            IOMappingID.Add("DO11", 50);
            IOMappingID.Add("DO12", 51);

            //RELAY
            IOMappingID.Add("R1", 70);
            IOMappingID.Add("R2", 71);
            IOMappingID.Add("R3", 72);
            IOMappingID.Add("R4", 73);
            IOMappingID.Add("R5", 74);
            IOMappingID.Add("R6", 75);

            // Fills IOActiveLevelMap so BeforeRun can look up the mbAddress of each of its
            // entries.
            PopulateIOActiveLevelDict();

            mutex = new object();

        }

        /// <summary>
        /// Holds, for one relay or DO output, the RAM parameter id of its active-level setting,
        /// that setting's mbAddress and the level last read. Address stays 0 until
        /// ReadIOActiveLevelParamAddress finds it, and 0 makes ReadIOActiveLevelValues skip the
        /// entry. ActiveLevel starts as given to the constructor and is replaced after each
        /// successful read.
        /// </summary>
        public class IOActiveLevel
        {
            #region fields
            string _id;
            short mbAddress;
            bool _activeLevel;
            #endregion

            #region properties
            public string ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public short Address
            {
                get { return mbAddress; }
                set { mbAddress = value; }
            }

            public bool ActiveLevel
            {
                get { return _activeLevel; }
                set { _activeLevel = value; }
            }
            #endregion
            #region constructors
            public IOActiveLevel(string newid,bool newActiveLevel)
            {
                _id = newid;
                _activeLevel = newActiveLevel;
            }
            #endregion
        }

        /// <summary>
        /// Keyed by the IO parameter id as used in IOMappingID, so UpdateDOStatusInModel can find
        /// the entry from the decoded parameter's ID.
        /// </summary>
        IDictionary<string, IOActiveLevel> IOActiveLevelMap = new Dictionary<string, IOActiveLevel>();

        /// <summary>
        /// Registers eight outputs, R1 to R6 plus DO11 and DO12, each with active level true until
        /// the device is read; each value names a separate RAM parameter holding that output's
        /// setting.
        /// </summary>
        private void PopulateIOActiveLevelDict()
        {
            IOActiveLevelMap.Add("R1", new IOActiveLevel("R1S",true));
            IOActiveLevelMap.Add("R2", new IOActiveLevel("R2S",true));
            IOActiveLevelMap.Add("R3", new IOActiveLevel("R3S",true));
            IOActiveLevelMap.Add("R4", new IOActiveLevel("R4S",true));
            IOActiveLevelMap.Add("R5", new IOActiveLevel("R5S",true));
            IOActiveLevelMap.Add("R6", new IOActiveLevel("R6S",true));

            IOActiveLevelMap.Add("DO11", new IOActiveLevel("D11S", true));
            IOActiveLevelMap.Add("DO12", new IOActiveLevel("D12S", true));


        }

        /// <summary>
        /// Completes the tag table for L11 to L16, builds the three tag-to-parameter tables from
        /// the model groups and caches the addresses used by later steps. Entries are only added
        /// when absent, so a repeated call keeps the tags and parameters chosen the first time.
        /// Returns true on every path that completes.
        /// </summary>
        public override bool BeforeRun(params object[] arguments)
        {
            // A listed firmware or a missing attribute takes the else branch. Example: the string
            // "V1.2IEXX" gives L11H tag 36, while any unlisted string gives it 40.
            if (firmwareAttr != null && !firmwareList.Contains(firmwareAttr.AsString()))
            {
                if (!IOMappingID.ContainsKey("L11H"))
                {
                    IOMappingID.Add("L11H", 40);
                }
                if (!IOMappingID.ContainsKey("L12H"))
                {
                    IOMappingID.Add("L12H", 41);
                }
                if (!IOMappingID.ContainsKey("L13H"))
                {
                    IOMappingID.Add("L13H", 42);
                }
                if (!IOMappingID.ContainsKey("L14H"))
                {
                    IOMappingID.Add("L14H", 43);
                }
                if (!IOMappingID.ContainsKey("L15H"))
                {
                    IOMappingID.Add("L15H", 44);
                }
                if (!IOMappingID.ContainsKey("L16H"))
                {
                    IOMappingID.Add("L16H", 45);
                }

                if (!IOMappingID.ContainsKey("L11L"))
                {
                    IOMappingID.Add("L11L", 40);
                }
                if (!IOMappingID.ContainsKey("L12L"))
                {
                    IOMappingID.Add("L12L", 41);
                }
                if (!IOMappingID.ContainsKey("L13L"))
                {
                    IOMappingID.Add("L13L", 42);
                }
                if (!IOMappingID.ContainsKey("L14L"))
                {
                    IOMappingID.Add("L14L", 43);
                }
                if (!IOMappingID.ContainsKey("L15L"))
                {
                    IOMappingID.Add("L15L", 44);
                }
                if (!IOMappingID.ContainsKey("L16L"))
                {
                    IOMappingID.Add("L16L", 45);
                }
            }
            else
            {
                if (!IOMappingID.ContainsKey("L11H"))
                {
                    IOMappingID.Add("L11H", 36);
                }
                if (!IOMappingID.ContainsKey("L12H"))
                {
                    IOMappingID.Add("L12H", 37);
                }
                if (!IOMappingID.ContainsKey("L13H"))
                {
                    IOMappingID.Add("L13H", 38);
                }
                if (!IOMappingID.ContainsKey("L14H"))
                {
                    IOMappingID.Add("L14H", 39);
                }
                if (!IOMappingID.ContainsKey("L15H"))
                {
                    IOMappingID.Add("L15H", 40);
                }
                if (!IOMappingID.ContainsKey("L16H"))
                {
                    IOMappingID.Add("L16H", 41);
                }

                if (!IOMappingID.ContainsKey("L11L"))
                {
                    IOMappingID.Add("L11L", 36);
                }
                if (!IOMappingID.ContainsKey("L12L"))
                {
                    IOMappingID.Add("L12L", 37);
                }
                if (!IOMappingID.ContainsKey("L13L"))
                {
                    IOMappingID.Add("L13L", 38);
                }
                if (!IOMappingID.ContainsKey("L14L"))
                {
                    IOMappingID.Add("L14L", 39);
                }
                if (!IOMappingID.ContainsKey("L15L"))
                {
                    IOMappingID.Add("L15L", 40);
                }
                if (!IOMappingID.ContainsKey("L16L"))
                {
                    IOMappingID.Add("L16L", 41);
                }
            }

            //LI and relay
            IGroup LIParameterGroup = deviceModel.GetGroup("OperateIOLIRelayParameters");
            // Group order sets precedence: for a tag already in a table, the parameter from the
            // earlier group wins. The LI/relay group therefore comes before the analog,
            // option-board and relay-board groups in operateIOMapping, and the base DI groups come
            // before the option-board DI groups. A missing group is simply skipped.
            if (LIParameterGroup != null)
            {
                foreach (var parameter in LIParameterGroup.GetParameters())
                {
                    // Parameters whose id has no tag in IOMappingID are ignored.
                    if(IOMappingID.ContainsKey(parameter.Id) && !operateIOMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //DI Low
            IGroup LILowParameterGroup = deviceModel.GetGroup("OperateIOLowParameters");
            if (LILowParameterGroup != null)
            {
                foreach (var parameter in LILowParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOLowMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOLowMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //DI High
            IGroup LIHighParameterGroup = deviceModel.GetGroup("OperateIOLIHighParameters");
            if (LIHighParameterGroup != null)
            {
                foreach (var parameter in LIHighParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOHighMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOHighMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id,parameter.Path));
                    }
                }
            }

            //DI High - Std optional board
            IGroup StdOptLIHighParameterGroup = deviceModel.GetGroup("OperateIOStdOptionLIHighParameters");
            if (StdOptLIHighParameterGroup != null)
            {
                foreach (var parameter in StdOptLIHighParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOHighMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOHighMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //DI Low - Std optional board
            IGroup StdOptLILowParameterGroup = deviceModel.GetGroup("OperateIOStdOptionLILowParameters");
            if (StdOptLILowParameterGroup != null)
            {
                foreach (var parameter in StdOptLILowParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOLowMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOLowMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //Analog I/O
            IGroup AnalogIOParameterGroup = deviceModel.GetGroup("OperateIOAnalogParameters");
            if (AnalogIOParameterGroup != null)
            {
                foreach (var parameter in AnalogIOParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //AO and DO - Std optional board
            IGroup StdOptBoardParameterGroup = deviceModel.GetGroup("OperateIOStdOptionBoardParameters");
            if (StdOptBoardParameterGroup != null)
            {
                foreach (var parameter in StdOptBoardParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //Relay board
            IGroup relayBoardParameterGroup = deviceModel.GetGroup("OperateIORelayBoardParameters");
            if (relayBoardParameterGroup != null)
            {
                foreach (var parameter in relayBoardParameterGroup.GetParameters())
                {
                    if (IOMappingID.ContainsKey(parameter.Id) && !operateIOMapping.ContainsKey(IOMappingID[parameter.Id]))
                    {
                        operateIOMapping.Add(IOMappingID[parameter.Id], new OperateIO(parameter.Id, parameter.Path));
                    }
                }
            }

            //Safety I/O Group
            safetyIoConfig = deviceModel.GetConfiguration("SafetyIO");

            //fetch IO Active Level paramAddress
            ReadIOActiveLevelParamAddress();
            // Read once here; every step reuses the cached address.
            ol1rAddress = ReadParamMbuAddress("OL1R");

            // Makes the first upload of the run call Connect.
            needConnection = true;

            return true;
        }

        /// <summary>
        /// Clears and disconnects the update group under the lock, then empties the Default and
        /// High tables; the returned array is always empty. updateGroup itself is kept, so the next
        /// run reuses it and reconnects once BeforeRun sets needConnection again.
        /// </summary>
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            lock (mutex)
            {
                updateGroup?.ClearAllParams();
                updateGroup?.Disconnect();
            }
            operateIOMapping.Clear();
            operateIOHighMapping.Clear();

            return new object[0];
        }

        /// <summary>
        /// Each step uploads the monitoring group, refreshes the output active levels, and then
        /// reads seven status sources in turn. The active levels are refreshed before the DO and
        /// relay objects are read because UpdateDOStatusInModel compares against them. A read that
        /// fails or times out leaves the related model attributes at their previous values.
        /// </summary>
        protected override void DoOneStep()
        {
            UploadParameters();
            ReadIOActiveLevelValues();

            //Read DI status
            ReadDIORelayStatus(OID_DIHighStatus, "CSL", LIStatus_High);
            // Both DI objects use the same CSL decoding; the type string picks the table, and Low
            // also inverts the active-level byte.
            ReadDIORelayStatus(OID_DILowStatus, "CSL", LIStatus_Low);
            ReadAnalogIOStatus(OID_AIStatus, "CSA");

            //Read DO status
            ReadDIORelayStatus(OID_RelayStatus, "PSL", LIStatus_Default); //DO relay status
            // Relay and DO objects both resolve against the Default table, where their tags (70 to
            // 75, and 50 and 51) do not overlap.
            ReadDIORelayStatus(OID_DOStatus, "PSL", LIStatus_Default); //DO relay
            ReadAnalogIOStatus(OID_AOStatus, "PSA");
            ReadSafetyIOStatus();
        }

        /// <summary>
        /// Returns a new list with the parameters of OperateIOMonitoredParameters, or null when the
        /// group is missing; the group is looked up again on every call.
        /// </summary>
        private IList<IParameter> GetUploadIOParameters()
        {
            currentIOGroup = this.devicePm.GetElement("MDL#DeviceParameters|GRP#OperateIOMonitoredParameters") as IGroup;

            if (currentIOGroup != null)
            {
                IList<IParameter> srcParameterList = currentIOGroup.GetParameters();
                List<IParameter> ret = new List<IParameter>(srcParameterList.Count);
                ret.AddRange(srcParameterList);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// Same refresh cycle as UploadParameters, but fed from GetUploadIOParameters.
        /// </summary>
        private void UploadIOParamters()
        {
            lock (mutex)
            {
                if (this.updateGroup == null)
                {
                    this.updateGroup = new UpdateReadGroup(this.protocolsManager, this.currentDevice);
                }
                else
                {
                    this.updateGroup.ClearAllParams();
                }

                IEnumerator<IParameter> en = GetUploadIOParameters()?.GetEnumerator();
                while (en != null && en.MoveNext())
                {
                    updateGroup.ClearAllParams();
                    updateGroup.Fill(en);

                    if (needConnection)
                    {
                        updateGroup.Connect();
                        needConnection = false;
                    }

                    RefreshResult result = updateGroup.PerformOnUpdateStep();

                    if (result != RefreshResult.Done)
                    {
                        if (result == RefreshResult.NeedReConnect)
                        {
                            needConnection = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the monitoring group's parameters through the shared update group. A null list
        /// skips the loop entirely. In each pass the group is cleared and then filled from the
        /// enumerator after MoveNext has positioned it. Connect runs only while needConnection is
        /// set, and a NeedReConnect result schedules a reconnect for the next pass or step; results
        /// other than Done and NeedReConnect are not acted on.
        /// </summary>
        private void UploadParameters()
        {
            lock (mutex)
            {
                if (this.updateGroup == null)
                {
                    this.updateGroup = new UpdateReadGroup(this.protocolsManager, this.currentDevice);
                }
                else
                {
                    this.updateGroup.ClearAllParams();
                }

                IEnumerator<IParameter> en = GetUploadParameters()?.GetEnumerator();
                while (en != null && en.MoveNext())
                {
                    // Cleared on every pass so parameters from the previous fill are not refreshed
                    // again.
                    updateGroup.ClearAllParams();
                    updateGroup.Fill(en);

                    if (needConnection)
                    {
                        updateGroup.Connect();
                        needConnection = false;
                    }

                    RefreshResult result = updateGroup.PerformOnUpdateStep();

                    if (result != RefreshResult.Done)
                    {
                        if (result == RefreshResult.NeedReConnect)
                        {
                            needConnection = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one status object through the parent device's protocols manager and hands its byte
        /// payload to the DO or DI decoder. No request is sent while the manager is missing or in
        /// timeout. A response that is not a two-element success array with exactly one result is
        /// ignored, which leaves the model unchanged.
        /// </summary>
        private void ReadDIORelayStatus(short objectId, string enumerationCode, string typeOfLI)
        {
            object[] commRes = null;
            if (systemDeviceBrick.ProtocolsManager != null && !systemDeviceBrick.ProtocolsManager.IsInTimeout())
            {
                commRes = (object[])systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, objectId);
            }

            if ((commRes != null) && (commRes.Length == ObjectResLength) &&
                ((bool)commRes[StatusIndex]))
            {
                ReadObjectResult[] objRes = (ReadObjectResult[])commRes[ResultIndex];
                if ((objRes != null) && (objRes.Length == ObjectReadObjectResLength))
                {
                    byte[] dIOBytes = (byte[])objRes[0].value;

                    if (dIOBytes != null)
                    {
                        // DO and relay payloads need the OL1R and active-level handling in
                        // UpdateDOStatusInModel; the DI payloads do not.
                        if (objectId == OID_RelayStatus || objectId == OID_DOStatus)
                        {
                            UpdateDOStatusInModel(objectId, dIOBytes, enumerationCode, typeOfLI);
                        }
                        else
                        {
                            UpdateDIORelayInModel(dIOBytes, enumerationCode, typeOfLI);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same request and response checks as ReadDIORelayStatus, with the payload decoded as
        /// analog entries.
        /// </summary>
        private void ReadAnalogIOStatus(short objectId, string enumerationCode)
        {
            object[] commRes = null;
            if (systemDeviceBrick.ProtocolsManager != null && !systemDeviceBrick.ProtocolsManager.IsInTimeout())
            {
                commRes = (object[])systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(
                    ReadObjectsActionID, objectId);
            }

            if ((commRes != null) && (commRes.Length == ObjectResLength) &&
                ((bool)commRes[StatusIndex]))
            {
                ReadObjectResult[] objRes = (ReadObjectResult[])commRes[ResultIndex];
                if ((objRes != null) && (objRes.Length == ObjectReadObjectResLength))
                {
                    byte[] analogBytes = (byte[])objRes[0].value;
                    if (analogBytes != null)
                    {
                        UpdateAnalogIOInModel(analogBytes, enumerationCode);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the builder and releases its buffer. Setting Capacity to 0 works only because
        /// Length is set to 0 first, since the Capacity setter rejects a value below Length.
        /// </summary>
        public static void Clear(StringBuilder value)
        {
            value.Length = 0;
            value.Capacity = 0;
        }

        /// <summary>
        /// Decodes a DI status object. Byte 0 is the entry count. Each entry is a tag byte, a code
        /// count n, n two-byte codes with the high byte first and one active-level byte, so it
        /// takes 3 + 2n bytes. For each entry whose tag maps to a RAM parameter, the codes become
        /// the AssignedValues text and the last byte becomes Activated.
        /// </summary>
        private void UpdateDIORelayInModel(byte[] dIOBytes, string enumerationCode, string typeOfLi)
        {
            int arrayLength = sizeof(byte);

            int DIOIndex = 0;
            int contentIndex = 0;
            int numBitSignals = 0;
            int bitSignalIndex = 0;
            string CSLString = string.Empty;
            string CSLCode = string.Empty;

            StringBuilder sb = new StringBuilder();
            OperateIO obj = null;

            contentIndex += arrayLength;

            // Example: the payload [2, 30, 2, 0,5, 0,7, 1, 31, 1, 0,3, 0] holds two entries; the
            // first starts at index 1 and the second at 1 + 3 + 2×2 = 8.
            int numContent = Convert.ToInt16(dIOBytes[DIOIndex]);
            for (int i = 0; i < numContent; i++)
            {
                // Start of the next entry: tag, count, the two-byte codes and the active-level byte.
                int nextContentIndex = contentIndex + 3 + 2 * dIOBytes[contentIndex + 1];
                // nextContentIndex is computed before this lookup, so an entry with an unknown tag
                // or no RAM parameter is still skipped by its full length.
                obj = GetAssociatedParameterBasedOnLiType(dIOBytes[contentIndex], typeOfLi);
                if (obj != null && !string.IsNullOrEmpty(obj.ID))
                {
                    //Get parameter storage in RAM
                    IParameter modelParam = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME).GetParameter(obj.ID);
                    if (modelParam != null)
                    {
                        //Get Enumerable attribute
                        IEnumerableAttribute enumAttr = modelParam.GetAttribute("Value") as IEnumerableAttribute;

                        //Get AssignValue attribute
                        IAttribute assignAttr = modelParam.GetAttribute("AssignedValues");

                        //Get Activated attribute
                        IAttribute actAttr = modelParam.GetAttribute("Activated");

                        // offset next array by 1
                        contentIndex++;
                        //Get number of CSL/PSL signals in content
                        numBitSignals = Convert.ToInt16(dIOBytes[contentIndex]);
                        // offset next array by 1
                        contentIndex++;
                        for (int a = 0; a < numBitSignals; a++)
                        {
                            // The two bytes are swapped before BitConverter, which on a
                            // little-endian machine makes the first byte the high byte: 0x01, 0x2C
                            // give 300, and values from 0x8000 up come out negative.
                            int CSLInt = BitConverter.ToInt16(new byte[] { dIOBytes[contentIndex + bitSignalIndex + sizeof(byte)],
                            dIOBytes[contentIndex + bitSignalIndex + (sizeof(byte) - 1)] }, 0);

                            // Casting to the enum and calling ToString yields the member name when
                            // the value is defined and the plain number otherwise; that string is
                            // the code looked up for display text.
                            if (enumerationCode == "CSL")
                            {
                                CSLCode = GetCSLCode(CSLInt).ToString();
                            }
                            else if (enumerationCode == "PSL")
                            {
                                CSLCode = GetPSLCode(CSLInt).ToString();
                            }

                            if (enumAttr != null)
                            {
                                CSLString = enumAttr.GetDisplayedValueFromCode(CSLCode);
                            }


                            // With more than one code, each code, the last one included, is
                            // followed by " | ", giving for example "A(x) | B(y) | "; a single
                            // code has no separator.
                            if (numBitSignals > 1)
                            {
                                sb.Append(CSLString + "(" + CSLCode + ")" + " | ");
                            }
                            else
                            {
                                sb.Append(CSLString + "(" + CSLCode + ")");
                            }

                            bitSignalIndex = bitSignalIndex + 2;
                        }
                        //reset bit signal index for next content
                        bitSignalIndex = 0;

                        if (assignAttr != null)
                        {
                            assignAttr.ChangeFrom(this, sb);
                        }
                        // Emptied after each entry so the next entry's text starts fresh.
                        Clear(sb);

                        // Skips past the code bytes, leaving contentIndex on the active-level
                        // byte; any nonzero byte reads as true.
                        contentIndex += (2 * numBitSignals);

                        bool LiActiveLevel = Convert.ToBoolean(dIOBytes[contentIndex]);

                        //Low inputs report the inverted active level
                        if(typeOfLi== LIStatus_Low)
                        {
                            LiActiveLevel = !LiActiveLevel;
                        }

                        if (actAttr != null)
                        {
                            actAttr.ChangeFrom(this, LiActiveLevel);
                        }
                        contentIndex++;
                    }
                }
                // Jumps to the precomputed start, which equals the index reached by parsing when
                // the entry was decoded.
                contentIndex = nextContentIndex;
            }
        }

        /// <summary>
        /// Decodes an analog status object. After the count byte, each entry holds a tag, a code
        /// count n, n two-byte codes and a two-byte value with the high byte first. These are
        /// followed by a sign byte, a decimals byte, a text length t and t text bytes, which makes
        /// 7 + 2n + t bytes in all. Tags are looked up directly in operateIOMapping.
        /// </summary>
        private void UpdateAnalogIOInModel(byte[] analogBytes, string enumerationCode)
        {
            int arrayLength = sizeof(byte);

            int AIndex = 0;
            int contentIndex = 0;
            int numBitSignals = 0;
            int bitSignalIndex = 0;
            string CSAString = string.Empty;
            string CSACode = string.Empty;
            string IOValue = string.Empty;

            StringBuilder sb = new StringBuilder();
            OperateIO obj = null;
            StringBuilder referenceTextSB = new StringBuilder();
            contentIndex += arrayLength;

            // Example: an entry at index 1 with n = 1 and t = 1 reads its text length at 1 + 6 + 2
            // = 9, and the next entry starts at 1 + 7 + 2 + 1 = 11.
            int numContent = Convert.ToInt16(analogBytes[AIndex]);
            for (int i = 0; i < numContent; i++)
            {
                // Start of the next entry: tag, count, the two-byte codes, value, sign, decimals, text length and text.
                int codesSize = 2 * analogBytes[contentIndex + 1];
                int nextContentIndex = contentIndex + 7 + codesSize + analogBytes[contentIndex + 6 + codesSize];
                // No LI type is involved here; a tag missing from the table leaves obj null and
                // the entry is skipped.
                operateIOMapping.TryGetValue(Convert.ToInt32(analogBytes[contentIndex]), out obj);
                if (obj != null && !string.IsNullOrEmpty(obj.ID))
                {
                    //Get parameter storage in RAM
                    IParameter modelParam = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME).GetParameter(obj.ID);

                    //Get Enumerable attribute
                    IEnumerableAttribute enumAttr = modelParam.GetAttribute("Value") as IEnumerableAttribute;

                    //Get AssignValue attribute
                    IAttribute assignAttr = modelParam.GetAttribute("AssignedValues");

                    //Get Analog Value attribute
                    IAttribute analogAttr = modelParam.GetAttribute("AnalogValue");

                    // offset next array by 1
                    contentIndex++;
                    //Get number of CSA signals in content
                    numBitSignals = Convert.ToInt16(analogBytes[contentIndex]);
                    // offset next array by 1
                    contentIndex++;
                    for (int a = 0; a < numBitSignals; a++)
                    {
                        int CSAInt = BitConverter.ToInt16(new byte[] { analogBytes[contentIndex + bitSignalIndex + sizeof(byte)],
                            analogBytes[contentIndex + bitSignalIndex + (sizeof(byte) - 1)] }, 0);

                        if (enumerationCode == "CSA")
                        {
                            CSACode = GetCSACode(CSAInt).ToString();
                        }
                        else if (enumerationCode == "PSA")
                        {
                            CSACode = GetPSACode(CSAInt).ToString();
                        }

                        if (enumAttr != null)
                        {
                            CSAString = enumAttr.GetDisplayedValueFromCode(CSACode);
                        }

                        if (numBitSignals > 1)
                        {
                            sb.Append(CSAString + "(" + CSACode + ")" + " | ");
                        }
                        else
                        {
                            sb.Append(CSAString + "(" + CSACode + ")");
                        }

                        bitSignalIndex = bitSignalIndex + 2;
                    }
                    //reset bit signal index for next content
                    bitSignalIndex = 0;

                    if (assignAttr != null)
                    {
                        assignAttr.ChangeFrom(this, sb);
                    }
                    Clear(sb);

                    contentIndex += (2 * numBitSignals);

                    //referenceValue
                    if (analogAttr != null)
                    {
                        // The value is assembled high byte first like the codes. When AnalogValue
                        // is absent, these bytes and the text are not parsed, and nextContentIndex
                        // skips them.
                        UInt16 referenceValue = BitConverter.ToUInt16(new byte[] { analogBytes[contentIndex + 1],
                             analogBytes[contentIndex] }, 0);
                        contentIndex += 2; //next byte is the sign flag

                        bool isSigned = Convert.ToBoolean(analogBytes[contentIndex]);
                        contentIndex++; //next byte is for number of decimal point

                        double referenceValueDouble; //default
                        // Decimal counts 1 to 3 divide by 10, 100 or 1000; any other count leaves
                        // the value unscaled.
                        byte numDecimalPoints = Convert.ToByte(analogBytes[contentIndex]); //next byte is for number of decimal point

                        if (isSigned)
                        {
                            // Reinterprets the 16 bits as two's complement: 0xFFF6 (65526) becomes
                            // -10, which is -1 with one decimal.
                            int referenceValueConverted = (short)referenceValue;
                            referenceValueDouble = ConvertToDouble(referenceValueConverted, numDecimalPoints);
                        }
                        else
                        {
                            referenceValueDouble = ConvertToDouble(referenceValue, numDecimalPoints);
                        }
                        contentIndex++;

                        byte numOfBytesOfText = Convert.ToByte(analogBytes[contentIndex]); //next byte is for number
                        contentIndex++;
                        for (int j = 0; j < numOfBytesOfText; j++)
                        {
                            // Each byte becomes the char with the same code, so bytes above 127
                            // give Latin-1 characters rather than multi-byte text.
                            char character = Convert.ToChar(analogBytes[contentIndex + j]);
                            referenceTextSB.Append(character);
                        }
                        // Example: value bytes 0x01, 0xF4 (500), unsigned, with one decimal and
                        // text "A" give "50A". The invariant culture keeps the decimal separator a
                        // dot whatever the machine's locale.
                        IOValue = referenceValueDouble.ToString(System.Globalization.CultureInfo.InvariantCulture) + referenceTextSB;
                        Clear(referenceTextSB);
                        analogAttr.ChangeFrom(this, IOValue);

                        contentIndex += numOfBytesOfText;
                    }
                }
                contentIndex = nextContentIndex;
            }
        }

        /// <summary>
        /// Decodes a relay or DO status object with the same entry layout as UpdateDIORelayInModel.
        /// Codes are always mapped as PSL values, whatever enumerationCode says, and tags are
        /// looked up in the table for typeOfLi. The Activated value is then adjusted through
        /// IOActiveLevelMap and, for the DO object, OL1R.
        /// </summary>
        private void UpdateDOStatusInModel(short objectId, byte[] dIOBytes, string enumerationCode, string typeOfLi)
        {
            int arrayLength = sizeof(byte);

            int DIOIndex = 0;
            int contentIndex = 0;
            int numBitSignals = 0;
            int bitSignalIndex = 0;
            string CSLString = string.Empty;
            string CSLCode = string.Empty;

            StringBuilder sb = new StringBuilder();
            OperateIO obj = null;

            contentIndex += arrayLength;

            IParameter modelParam;
            int numContent = Convert.ToInt16(dIOBytes[DIOIndex]);

            bool ol1rReadSucceed = false;
            uint ol1rValue = 0;
            // OL1R is read once per call, before the loop, and only for the DO object with a known
            // address; if the read fails, the status byte is used as received.
            if (objectId == OID_DOStatus && ol1rAddress != 0)
            {
                ol1rReadSucceed = ReadParameter(ol1rAddress, out ol1rValue);
            }

            for (int i = 0; i < numContent; i++)
            {
                // Start of the next entry: tag, count, the two-byte codes and the active-level byte.
                int nextContentIndex = contentIndex + 3 + 2 * dIOBytes[contentIndex + 1];
                obj = GetAssociatedParameterBasedOnLiType(dIOBytes[contentIndex], typeOfLi);
                if (obj != null && !string.IsNullOrEmpty(obj.ID))
                {
                    //Get parameter storage in RAM
                    modelParam = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME).GetParameter(obj.ID);
                    if (modelParam != null)
                    {

                        //Get Enumerable attribute
                        IEnumerableAttribute enumAttr = modelParam.GetAttribute("Value") as IEnumerableAttribute;

                        //Get AssignValue attribute
                        IAttribute assignAttr = modelParam.GetAttribute("AssignedValues");

                        //Get Activated attribute
                        IAttribute actAttr = modelParam.GetAttribute("Activated");

                        // offset next array by 1
                        contentIndex++;
                        //Get number of CSL/PSL signals in content
                        numBitSignals = Convert.ToInt16(dIOBytes[contentIndex]);
                        // offset next array by 1
                        contentIndex++;
                        for (int a = 0; a < numBitSignals; a++)
                        {
                            int CSLInt = BitConverter.ToInt16(new byte[] { dIOBytes[contentIndex + bitSignalIndex + sizeof(byte)],
                        dIOBytes[contentIndex + bitSignalIndex + (sizeof(byte) - 1)] }, 0);

                            CSLCode = GetPSLCode(CSLInt).ToString();
                            if (enumAttr != null)
                            {
                                CSLString = enumAttr.GetDisplayedValueFromCode(CSLCode);
                            }


                            if (numBitSignals > 1)
                            {
                                sb.Append(CSLString + "(" + CSLCode + ")" + " | ");
                            }
                            else
                            {
                                sb.Append(CSLString + "(" + CSLCode + ")");
                            }

                            bitSignalIndex = bitSignalIndex + 2;
                        }
                        //reset bit signal index for next content
                        bitSignalIndex = 0;

                        if (assignAttr != null)
                        {
                            assignAttr.ChangeFrom(this, sb);
                        }
                        Clear(sb);

                        contentIndex += (2 * numBitSignals);

                        bool LiActiveLevel = Convert.ToBoolean(dIOBytes[contentIndex]);

                        // Only outputs registered in IOActiveLevelMap are adjusted; any other
                        // parameter takes the byte as it came.
                        if (IOActiveLevelMap.ContainsKey((obj.ID)))
                        {
                            if (ol1rReadSucceed)
                            {
                                // For DO11 and DO12, a successful OL1R read replaces the status
                                // byte with bit 12 or bit 13; an OL1R value of 0x1000 gives DO11
                                // true and DO12 false.
                                switch (obj.ID)
                                {
                                    case "DO11":
                                        LiActiveLevel = ((ol1rValue >> 12) & 0x01) == 1;
                                        break;
                                    case "DO12":
                                        LiActiveLevel = ((ol1rValue >> 13) & 0x01) == 1;
                                        break;
                                }
                            }
                            // The result is true when the raw level equals the configured one.
                            // With ActiveLevel true (the setting read as 0) the raw value passes
                            // through; with ActiveLevel false it is inverted.
                            LiActiveLevel = IOActiveLevelMap[obj.ID].ActiveLevel == LiActiveLevel;
                        }
                        
                        if (actAttr != null)
                        {
                            actAttr.ChangeFrom(this, LiActiveLevel);
                        }
                        contentIndex++;
                    }
                }
                contentIndex = nextContentIndex;
            }
        }

        /// <summary>
        /// These casts do no range check; undefined values still convert, and their ToString is the
        /// number.
        /// </summary>
        private DrarovoParameterEnums.CSL_PARAMETER_VALUES GetCSLCode(int cslCode)
        {
            return (DrarovoParameterEnums.CSL_PARAMETER_VALUES)cslCode;
        }

        private DrarovoParameterEnums.PSL_PARAMETER_VALUES GetPSLCode(int pslCode)
        {
            return (DrarovoParameterEnums.PSL_PARAMETER_VALUES)pslCode;
        }

        private DrarovoParameterEnums.CSA_PARAMETER_VALUES GetCSACode(int csaCode)
        {
            return (DrarovoParameterEnums.CSA_PARAMETER_VALUES)csaCode;
        }

        private DrarovoParameterEnums.PSA_PARAMETER_VALUES GetPSACode(int psaCode)
        {
            return (DrarovoParameterEnums.PSA_PARAMETER_VALUES)psaCode;
        }

        /// <summary>
        /// Scales a signed raw value by its decimal count; for example, 1234 with 2 decimals gives
        /// 12.34, and a count of 0 or above 3 gives 1234.
        /// </summary>
        private double ConvertToDouble(int value, byte position)
        {
            double doubleValue;
            switch (position)
            {
                case 1:
                    doubleValue = ((double)value / 10.0);
                    break;
                case 2:
                    doubleValue = ((double)value / 100.0);
                    break;
                case 3:
                    doubleValue = ((double)value / 1000.0);
                    break;
                default:
                    doubleValue = (double)value;
                    break;
            }

            return doubleValue;
        }

        /// <summary>
        /// Unsigned counterpart, so raw values from 32768 to 65535 keep their magnitude instead of
        /// turning negative.
        /// </summary>
        private double ConvertToDouble(UInt16 value, byte position)
        {
            double doubleValue;
            switch (position)
            {
                case 1:
                    doubleValue = ((double)value / 10.0);
                    break;
                case 2:
                    doubleValue = ((double)value / 100.0);
                    break;
                case 3:
                    doubleValue = ((double)value / 1000.0);
                    break;
                default:
                    doubleValue = (double)value;
                    break;
            }

            return doubleValue;
        }

        /// <summary>
        /// Resolves a tag in the table chosen by typeOfLi, which is needed because DI High and Low
        /// share tags. An unlisted type or tag returns null, and the caller then skips the entry.
        /// </summary>
        private OperateIO GetAssociatedParameterBasedOnLiType(byte byteValue, string typeOfLi)
        {
            OperateIO objValue = null;
            switch (typeOfLi)
            {
                case LIStatus_Low:
                    operateIOLowMapping.TryGetValue(Convert.ToInt32(byteValue), out objValue);
                    break;
                case LIStatus_High:
                    operateIOHighMapping.TryGetValue(Convert.ToInt32(byteValue), out objValue);
                    break;
                case LIStatus_Default:
                    operateIOMapping.TryGetValue(Convert.ToInt32(byteValue), out objValue);
                    break;
            }
            return objValue;
        }
        /// <summary>
        /// Override used by UploadParameters: returns a new list copied from
        /// OperateMonitoringCurrentParameters, or null when the group is missing, which makes the
        /// upload loop do nothing.
        /// </summary>
        protected override IList<IParameter> GetUploadParameters()
        {
            currentMonitoringGroup = this.devicePm.GetElement("MDL#DeviceParameters|GRP#OperateMonitoringCurrentParameters") as IGroup;

            if (currentMonitoringGroup != null)
            {
                IList<IParameter> srcParameterList = currentMonitoringGroup.GetParameters();
                List<IParameter> ret = new List<IParameter>(srcParameterList.Count);
                ret.AddRange(srcParameterList);
                return ret;
            }

            return null;
        }

        /// <summary>
        /// Reads the STOF value from the address in its mbAddress attribute and passes it to
        /// UpdateSTOAParameters. Nothing changes when STOF, its address attribute or its Value
        /// attribute is missing, or when the read fails.
        /// </summary>
        private void ReadSafetyIOStatus()
        {
            IParameter stofParam = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME).GetParameter("STOF");

            if (stofParam != null)
            {
                //Get mbAddress attribute
                IAttribute mbAddressAttr = stofParam.GetAttribute("mbAddress");

                if (mbAddressAttr != null)
                {
                    string stofparamAddress = mbAddressAttr.AsString();
                    uint stofvalue = 0;

                    if (ReadParameter(Convert.ToInt16(stofparamAddress), out stofvalue)
                        && stofParam.GetAttribute("Value") != null)
                    {
                        UpdateSTOAParameters(stofvalue);
                    }
                }
            }
        }

        /// <summary>
        /// Bit 0 of the STOF value drives STOA's Activated attribute and bit 1 drives STOB's.
        /// GetBytes on a little-endian machine puts the least significant byte first, so BitArray
        /// index 0 is the lowest bit: a value of 2 gives STOA false and STOB true.
        /// </summary>
        private void UpdateSTOAParameters(uint stofValue)
        {
            int stoaIndex = 0;
            int stobIndex = 1;

            BitArray stofPntr = new BitArray(BitConverter.GetBytes(stofValue));

            if (safetyIoConfig != null)
            {
                IParameter stoaParam = safetyIoConfig.GetParameter("STOA");
                if (stoaParam != null)
                {
                    IAttribute stoaActivated = stoaParam.GetAttribute("Activated");
                    if (stoaActivated != null)
                    {
                        stoaActivated.ChangeFrom(this, stofPntr[stoaIndex], true);
                    }
                }

                IParameter stobParam = safetyIoConfig.GetParameter("STOB");
                if (stobParam != null)
                {
                    IAttribute stobActivated = stobParam.GetAttribute("Activated");
                    if (stobActivated != null)
                    {
                        stobActivated.ChangeFrom(this, stofPntr[stobIndex], true);
                    }
                }
            }
        }

        /// <summary>
        /// Reads one parameter through ReadParamsNonCons on the parent's protocols manager. It
        /// returns true and the value only for a success response with exactly one result.
        /// Otherwise value stays 0 and false is returned, which also covers a missing manager or a
        /// timeout.
        /// </summary>
        private bool ReadParameter(short paramAddress, out uint value)
        {
            value = 0;
            object[] commRes = null;
            if (systemDeviceBrick.ProtocolsManager != null && !systemDeviceBrick.ProtocolsManager.IsInTimeout())
            {
                commRes = (object[])systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(
                    ReadParamsNonConsService, paramAddress);
            }

            if ((commRes != null) && (commRes.Length == ObjectResLength) && ((bool)commRes[StatusIndex]))
            {
                ReadParamResult[] objRes = (ReadParamResult[])commRes[ResultIndex];
                if ((objRes != null) && (objRes.Length == ObjectReadObjectResLength))
                {
                    value = objRes[0].value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the RAM parameter named by each entry's ID and parses its mbAddress display
        /// text as Int16. An entry whose parameter or attribute is missing, or whose text does not
        /// parse, keeps Address 0 and is left out of reads.
        /// </summary>
        private void ReadIOActiveLevelParamAddress()
        {
            IConfiguration ramConfig = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME);
            if (ramConfig != null)
            {
                foreach (KeyValuePair<string, IOActiveLevel> activeLevelPair in IOActiveLevelMap)
                {
                    IParameter ramParam = ramConfig.GetParameter(activeLevelPair.Value.ID);
                    if (ramParam != null)
                    {
                        //Get mbAddress attribute
                        IAttribute mbAddressAttr = ramParam.GetAttribute("mbAddress");
                        if (mbAddressAttr != null)
                        {
                            short value = 0;
                            if (Int16.TryParse(mbAddressAttr.AsDisplayedValue(), out value))
                            {
                                activeLevelPair.Value.Address = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the active-level settings of every entry with an address in one batched call and
        /// stores ActiveLevel as true when the setting reads 0. Results are matched back by
        /// position: both loops walk the unchanged dictionary in the same order and skip the same
        /// zero-address entries, so the nth nonzero address meets the nth result. Returns false
        /// only when no address is known.
        /// </summary>
        private bool ReadIOActiveLevelValues()
        {
            bool result = false;
            List<short> activeLevelAddressList = new List<short>();
            // consolidate address  
            foreach (KeyValuePair<string, IOActiveLevel> activeLevelPair in IOActiveLevelMap)
            {
                if (activeLevelPair.Value.Address != 0)
                {
                    activeLevelAddressList.Add(activeLevelPair.Value.Address);
                }
            }

            ReadParamResult[] activeLevelResult = ReadNonConsParameters(activeLevelAddressList);

            if (activeLevelResult != null && activeLevelResult.Length > 0)
            {
                int index = 0;
                foreach (KeyValuePair<string, IOActiveLevel> activeLevelPair in IOActiveLevelMap)
                {
                    if (activeLevelPair.Value.Address != 0)
                    {
                        // An entry whose result is not RW_OK keeps its previous level.
                        if (activeLevelResult[index].result == eReadWriteParam.RW_OK)
                        {
                            activeLevelPair.Value.ActiveLevel = activeLevelResult[index].value == 0;
                        }
                        index++;
                    }
                }
                result = true;
            }
            activeLevelAddressList.Clear();

            return result;
        }

        /// <summary>
        /// Reads the addresses in batches of at most seven and copies each batch's results into the
        /// matching slice of the returned array. Example: eight addresses (one per registered
        /// output) go out as indexes 0 to 6, then index 7. A batch whose response fails or has the
        /// wrong length leaves its slice at the array's default element. An empty list returns
        /// null.
        /// </summary>
        private ReadParamResult[] ReadNonConsParameters(List<short> addresses)
        {
            if (addresses.Count == 0)
            {
                return null;
            }

            object[] commRes = null;
            ReadParamResult[] objRes;
            ReadParamResult[] finalResult = new ReadParamResult[addresses.Count];
            int currentIndex = 0;
            int nextIndex = 0;
            do
            {
                int counter = 0;
                List<short> smallerAddrsGroup = new List<short>();
                do
                {
                    smallerAddrsGroup.Add(addresses[currentIndex]);
                    currentIndex++;
                    counter++;
                }
                while (counter < 7 && currentIndex < addresses.Count);

                object[] paramAddress =
                    Array.ConvertAll(smallerAddrsGroup.ToArray(), obj => (object)obj);

                if (systemDeviceBrick.ProtocolsManager != null && !systemDeviceBrick.ProtocolsManager.IsInTimeout())
                {
                    commRes = (object[])systemDeviceBrick.ProtocolsManager.ExecuteCommunicationService(
                        ReadParamsNonConsService, paramAddress);
                }

                if ((commRes != null) && (commRes.Length == ObjectResLength) && ((bool)commRes[StatusIndex]))
                {
                    objRes = (ReadParamResult[])commRes[ResultIndex];
                    if ((objRes != null) && (objRes.Length == smallerAddrsGroup.Count))
                    {
                        Array.Copy(objRes, 0, finalResult, nextIndex, objRes.Length);
                    }
                }

                // nextIndex marks where the next batch's results go, which is the index of that
                // batch's first address.
                nextIndex = currentIndex;
            }
            while (currentIndex < addresses.Count);

            return finalResult;
        }

        /// <summary>
        /// Returns the parameter's mbAddress when it is a UInt16Attribute, cast to short so values
        /// above 32767 become negative; otherwise it returns 0.
        /// </summary>
        private short ReadParamMbuAddress(string paramId)
        {
            short mbuAddress = 0;
            IConfiguration ramConfig = deviceModel.GetConfiguration(RAM_CONFIGURATION_NAME);
            if (ramConfig != null)
            {
                UInt16Attribute paramAttr = ramConfig.GetParameter(paramId).GetAttribute("mbAddress") as UInt16Attribute;
                if (paramAttr != null)
                {
                    mbuAddress = (short)paramAttr.Value;
                }
            }
            return mbuAddress;
        }
    }
}
