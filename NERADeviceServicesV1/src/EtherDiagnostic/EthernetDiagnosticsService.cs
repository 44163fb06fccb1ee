/*
 * Runs as a repeating background loop that watches which diagnostics or monitoring node is
 * selected in the shared UI state and brings the device parameter model up to date for it. On each
 * step DoOneStep reads the active node and picks a case. It may upload a binary diagnostics file
 * and decode it through an XML structure template into named values that UpdateModel writes. It
 * may instead read one device object by ID and decode it the same way, poll a parameter group in
 * batches through an update group, or query six master-slave devices and store their decoded
 * values in the MSMonitorConf configuration. The chosen file path, decoder type and monitored
 * group are kept in fields between steps, and the helpers that pick the XML template and the
 * target configuration read the active node again, so they only make sense after DoOneStep has
 * refreshed it. BeforeRun arms a connection for the first polling pass and AfterRun releases the
 * update group.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using ArchitectureLayer.Services;
using CommonDiagnosticsFileDecoder;
using CommonParametersManager;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;
using FMP.FileTransfert;
using NeraDeviceServicesV1.Common;
using NeraDeviceServicesV1.Services;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.EtherDiagnostic
{
    /// <summary>
    /// All work happens in DoOneStep, which the base loop calls repeatedly; kernel and StopRequired
    /// used below come from the base class.
    /// </summary>
    public class EthernetDiagnosticsService : AsynchronousServiceLoop
    {
        /// <summary>
        /// Held for a whole DoOneStep so that one step's reads and writes of the active node and
        /// the decoding fields do not interleave with another's.
        /// </summary>
        private readonly object mutex;
        /// <summary>
        /// Separate lock taken only around UploadFile, so uploads never overlap even if called
        /// outside the step lock.
        /// </summary>
        private object syncObj = new object();

        private readonly IProtocolsManagerPort _protocolsManager;

        private const string ServiceId = "EthernetDiagnosticsService";

        /// <summary>
        /// Paths into the root device's extra-data parameter manager, where the UI state keeps the
        /// selected tab and tree node; only the node decides the cases below.
        /// </summary>
        private const string ActiveTabPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveTab";
        private const string ActiveNodePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveNode";

        private IDeviceBrick _deviceBrick;
        private ParametersManager.Architecture.IParametersManagerPort _extraDataParametersManagerBrick;
        private IAttribute activeTab;
        private IAttribute activeNode;

        /// <summary>
        /// Configuration holding one MS_DEVICE_PARAM_n parameter per master-slave device, whose
        /// MS_Device_&lt;code&gt; attributes receive the decoded monitor values.
        /// </summary>
        private const string MSMonitorConfigurationPath = "MDL#DeviceParameters|CFG#MSMonitorConf";

        private IDeviceBrick systemDevice;
        /// <summary>
        /// Name of the DeviceParameters group polled in the Profinet and booster/level cases.
        /// </summary>
        private string _grpNameToMonitor;   //Monitoring param group name
        private UpdateGroup updateGroup;

        /// <summary>
        /// Set by the file cases in DoOneStep and kept until another case overwrites them; Decode
        /// reads fileDecoderName to choose between the FDR decoder and the plain one.
        /// </summary>
        private string fileNameToDecode; //File path url added in this variable to be decoded.
        private string fileDecoderName;  //Type of file decoder
        /// <summary>
        /// Object ID read through the ReadObjects service in the booster/level case.
        /// </summary>
        private ushort _objectIdToMonitor;

        
        private const int TimeOut = 30000;
        private const string DiagnosticsTabPage = "DiagnosticTabPage";
        /// <summary>
        /// Communication service name for reading objects by ID; the reply is expected as [bool,
        /// ReadObjectResult[]].
        /// </summary>
        private const string ReadObjectsActionID = "ReadObjects";


        /// <summary>
        /// Set by BeforeRun and by a NeedReConnect result, and cleared right after the update group
        /// connects, so Connect is called only when needed.
        /// </summary>
        private bool _needConnection;
        private bool _needDisconnection;
        private string _connectionId;

        /// <summary>
        /// Accumulates parameters keyed by Id across steps; LoadMoniterdParamters only adds, so
        /// parameters from groups loaded earlier stay in the batches polled later.
        /// </summary>
        Dictionary<string, IParameter> MonitoringParamDict = new Dictionary<string, IParameter>();

        /// <summary>
        /// Takes the extra-data parameter manager from the top of the device tree, because
        /// DoOneStep reads the UI state paths from it, while model writes go to the owner's own
        /// parameter manager.
        /// </summary>
        public EthernetDiagnosticsService(IDeviceBrick serviceOwner)
        : base(ServiceId, serviceOwner)
        {
            _deviceBrick = serviceOwner;
            mutex = new object();
            _protocolsManager = _deviceBrick.ProtocolsManager;
            // If the walk yields no device the extra-data manager stays null.
            var rootDevice = GetRootDevice(serviceOwner);
            if (rootDevice != null)
            {
                _extraDataParametersManagerBrick = rootDevice.ExtraDataParametersManager;
            }
            // The parent device is searched later by GetFullAbsoluteDataPath for the diagnostics
            // data subfolder.
            systemDevice = serviceOwner.ParentDevice;
            ChangeWaitTime(2000);
        }

        public override bool BeforeRun(params object[] arguments)
        {
            // Makes the first polling pass after a start connect the update group before it
            // refreshes.
            _needConnection = true;
            return true;
        }
        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            // Empties and disconnects the polling group when the loop stops; the object itself is
            // kept, and the next run clears and reconnects it because BeforeRun re-arms
            // _needConnection.
            if (updateGroup != null)
            {
                updateGroup.ClearAllParams();
                updateGroup.Disconnect();
            }

            if (_needDisconnection == true)
            {
                _needDisconnection = false;
            }
            return new object[0];
        }

        /// <summary>
        /// Blanks every attribute of the MS_DEVICE_PARAM_&lt;id&gt; parameter, e.g. id 3 clears all
        /// attributes of MS_DEVICE_PARAM_3, so a device that no longer answers or reports nothing
        /// shows no old values. A missing configuration or parameter leaves nothing to do.
        /// </summary>
        private void ResetMSMonitorConfParameterValues(int ms_DeviceId)
        {
            var confMdl = _deviceBrick.ParametersManager.GetElement(MSMonitorConfigurationPath) as IConfiguration;
            if (confMdl != null)
            {
                var parameter = confMdl.GetParameter(string.Format("MS_DEVICE_PARAM_{0}", ms_DeviceId));
                if (parameter != null)
                {
                    foreach (var extendedAttribute in parameter.GetAttributes().Values)
                    {
                        if (extendedAttribute != null)
                        {
                            extendedAttribute.ChangeFromString(this, String.Empty, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The node tests run in order and each one that matches overwrites the flags set before
        /// it, so a node name containing Profinet turns file decoding off and switches to group
        /// polling. A node matching no case does nothing in this step.
        /// </summary>
        protected override void DoOneStep()
        {
            lock (mutex)
            {
                // Fetched afresh every step; the fields are what UpdateModel and
                // GetXmlFileStructurePath read later in the same step while decoding.
                activeTab = _extraDataParametersManagerBrick.GetElement(ActiveTabPath) as IAttribute;
                activeNode = _extraDataParametersManagerBrick.GetElement(ActiveNodePath) as IAttribute;

                if (activeNode != null)
                {
                    bool modelNeedsUpdate = false;
                    bool decodeFile = false;
                    bool monitoringCaseActivated = false;
                    bool profinetData = false;
                    bool ProtocolMonitorData = false;
                    // Queried every step, even for nodes that do not use it; it names the option
                    // board folder, e.g. the default IPCL gives
                    // Proc:/Mod/Diag/A/ADV/IPCL/DiagBasic0.bin below.
                    string optionIdentifier = GetOptionEthernetIdentifier();

                    if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.GenericSettings") 
                        || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.ProtocolsAndProfiles"))
                    {
                        // Onboard generic and protocol nodes share the basic file and the plain
                        // decoder; which XML template applies is chosen later from the same node.
                        fileNameToDecode = Path.Combine("Proc:/Mod/Diag/1/BAS/IPCL/", "DiagBasic0.bin");
                        fileDecoderName = "FileDecoder";
                        modelNeedsUpdate = true;
                        decodeFile = true;
                    }
                    if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.FDRDiagnostics"))
                    {
                        // FDR uses its client file and the FdrFileDecoder, which also receives the
                        // device brick.
                        fileNameToDecode = Path.Combine("Proc:/Mod/Diag/1/BAS/IPCL/", "DiagFdrClient0.bin");
                        fileDecoderName = "FdrFileDecoder";
                        modelNeedsUpdate = true;
                        decodeFile = true;
                    }
                    //---------------------OPTION BOARD NODES-----------------------------
                    if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardEthernetDiagnostics") 
                        || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardProtocolDiagnostics"))
                    {
                        // Option board nodes read the same kinds of files from the option board's
                        // own folder.
                        fileNameToDecode = string.Format("Proc:/Mod/Diag/A/ADV/{0}/DiagBasic0.bin", optionIdentifier);
                        fileDecoderName = "FileDecoder";
                        modelNeedsUpdate = true;
                        decodeFile = true;
                    }
                    if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardFDRDiagnostics"))
                    {
                        fileNameToDecode = string.Format("Proc:/Mod/Diag/A/ADV/{0}/DiagFdrClient0.bin", optionIdentifier);
                        fileDecoderName = "FdrFileDecoder";
                        modelNeedsUpdate = true;
                        decodeFile = true;
                    }
                    // Substring match in any letter case, so every node whose name mentions
                    // Profinet is polled from ProfinetMonitoringParameterList instead of being
                    // decoded from a file.
                    if (activeNode.AsString() != null && activeNode.AsString().IndexOf("Profinet", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        _grpNameToMonitor = @"ProfinetMonitoringParameterList";
                        profinetData = true;
                        modelNeedsUpdate = true;
                        decodeFile = false;
                    }
                    // Booster and level control nodes do three jobs in one step: read object 8960
                    // and decode it with the D2D template, poll the
                    // LevelCtrlSketchViewMonitorParams group, and query the master-slave devices.
                    if (activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.BoosterControlNode") 
                        || activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.LevelControlNode"))
                    {
                        _objectIdToMonitor = 8960;
                        fileDecoderName = "FileDecoder";
                        //If Repeater/Booster Configuration Selected EV - read the ObjID to decode
                        _grpNameToMonitor = @"LevelCtrlSketchViewMonitorParams";
                        modelNeedsUpdate = true;
                        decodeFile = false;
                        monitoringCaseActivated = true;
                        profinetData = true;
                        ProtocolMonitorData = true;
                    }

                    // A failed upload returns null, which Decode ignores, so the model keeps its
                    // previous values.
                    if (modelNeedsUpdate & decodeFile)
                    {
                        var fileData = UploadFile(fileNameToDecode);
                        Decode(fileData);
                        modelNeedsUpdate = false;
                    }

                    // Only a reply of exactly two elements, a bool and a one-item ReadObjectResult
                    // array with a non-empty value, is decoded; anything else leaves the model
                    // unchanged. modelNeedsUpdate stays set here so the polling block below also
                    // runs.
                    if (modelNeedsUpdate & monitoringCaseActivated)
                    {
                        var objIdToRead = new object[] { _objectIdToMonitor };
                        var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService(ReadObjectsActionID, objIdToRead);
                        if (response != null && response.Length == 2 && response[0] is bool && response[1] is ReadObjectResult[])
                        {
                            ReadObjectResult[] readResult = (ReadObjectResult[])response[1];
                            if (readResult != null && readResult.Length == 1)
                            {
                                if (readResult[0].value != null && readResult[0].value.Length > 0)
                                {
                                    Decode(readResult[0].value);
                                }
                            }
                        }
                    }

                    if (modelNeedsUpdate & profinetData)
                    {
                        // The group's parameters are added to the dictionary, which still holds
                        // those of any group loaded in earlier steps.
                        IGroup grpToMonitor = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetGroup(_grpNameToMonitor);
                        LoadMoniterdParamters(grpToMonitor);
                        // The update group is created once and reused; on later steps its previous
                        // parameters are dropped before refilling.
                        if (updateGroup == null)
                        {
                            updateGroup = new UpdateReadGroup(_protocolsManager, _deviceBrick);
                        }
                        else
                        {
                            updateGroup.ClearAllParams();
                        }
                        if (MonitoringParamDict != null)
                        {
                            // Polls the dictionary in batches: Fill loads parameters from the
                            // enumerator and returns a count n, this loop then moves the
                            // enumerator n - 1 times and the while condition once more, so with n
                            // = 10 the next pass starts ten items further on.
                            var monitoringParamEnumerator = MonitoringParamDict.Values.GetEnumerator();
                            while (monitoringParamEnumerator.MoveNext())
                            {
                                updateGroup.ClearAllParams();
                                var totalParameters = updateGroup.Fill(monitoringParamEnumerator);
                                for (int readParams = 1; readParams < totalParameters; ++readParams)
                                {
                                    monitoringParamEnumerator.MoveNext();
                                }
                                // Connects only for the first batch after BeforeRun or after a
                                // NeedReConnect result.
                                if (_needConnection)
                                {
                                    updateGroup.Connect();
                                    _needConnection = false;
                                }

                                // NeedReConnect re-arms the connection for the next batch or step;
                                // any other result is passed over and the loop carries on.
                                var refreshSatus = updateGroup.PerformOnUpdateStep();

                                switch (refreshSatus)
                                {
                                    case RefreshResult.Success:
                                        break;
                                    case RefreshResult.NeedReConnect:
                                        {
                                            _needConnection = true;
                                            break;
                                        }
                                }
                            }
                        }
                        modelNeedsUpdate = false;
                    }

                    if(ProtocolMonitorData)
                    {
                        // Device IDs 1 to 6 are queried one after another with the MSMonitor
                        // service on every step of this case.
                        for (byte index = 1; index <= 6 ; index++)
                        {
                            IList<MSMonitorParmeter> msMonitorParameters = new List<MSMonitorParmeter>();
                            bool decodingSuccess = false;
                            byte msDeviceId = index;

                            var response = _deviceBrick.ProtocolsManager.ExecuteCommunicationService("MSMonitor", msDeviceId);
                            // A null reply blanks the device's stored values through the else
                            // branch; a non-null reply that is not [true, byte[]] or does not
                            // decode leaves them as they were.
                            if (response != null)
                            {
                                if (response.Length == 2 && response[0] is bool && (bool)response[0] == true)
                                {
                                    byte[] msMonitorValues = (byte[])response[1];
                                    if (msMonitorValues != null)
                                    {
                                        // A fresh decoder per device; it maps each address in the
                                        // reply to a parameter code using the
                                        // MSMonitorParametersGroup definitions.
                                        MasterSlaveMonitorServiceDecoder msMonitorParamsDecoder = new MasterSlaveMonitorServiceDecoder(_deviceBrick.ParametersManager, kernel);
                                        msMonitorParamsDecoder.BinaryData = msMonitorValues;
                                        if (msMonitorParamsDecoder.Decode())
                                        {
                                            msMonitorParameters = msMonitorParamsDecoder.MSMonitorParametersData;
                                            foreach (var msMonitorParameter in msMonitorParameters)
                                            {
                                                Debug.WriteLine("Code: {0}, Label: {1}, Value: {2}",msMonitorParameter.Code,msMonitorParameter.LongLabel,msMonitorParameter.Value);
                                            }
                                            decodingSuccess = true;
                                        }
                                    }
                                }

                                // Each decoded code goes to attribute MS_Device_<code> of this
                                // device's parameter, e.g. code P12 from device 2 is written to
                                // MS_Device_P12 of MS_DEVICE_PARAM_2; codes with no matching
                                // attribute are skipped.
                                if (decodingSuccess)
                                {
                                    var confMdl = _deviceBrick.ParametersManager.GetElement(MSMonitorConfigurationPath) as IConfiguration;
                                    if (confMdl != null)
                                    {
                                        var parameter = confMdl.GetParameter(string.Format("MS_DEVICE_PARAM_{0}", msDeviceId));
                                        if (parameter != null)
                                        {
                                            foreach (var param in msMonitorParameters)
                                            {
                                                if (param == null)
                                                {
                                                    continue;
                                                }

                                                var attribute = parameter.GetAttribute(string.Format("MS_Device_{0}", param.Code));
                                                if (attribute != null)
                                                {
                                                    attribute.ChangeFromString(this, param.Value, true);
                                                }
                                            }

                                            // A complete decode with no entries means the device
                                            // reported nothing, so its attributes are blanked.
                                            if (msMonitorParameters.Count == 0)
                                            {
                                                ResetMSMonitorConfParameterValues(msDeviceId);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ResetMSMonitorConfParameterValues((int)msDeviceId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the parameters of the group and of all its subgroups, recursively and parent first,
        /// to MonitoringParamDict. The first parameter seen for an Id is kept and later ones with
        /// the same Id are ignored. Both branches add the group's own parameters; only the first
        /// also descends.
        /// </summary>
        private void LoadMoniterdParamters(IGroup group)
        {
            if (group.GetSubgroups().Count > 0)
            {
                foreach (IParameter param in group.GetParameters())
                {
                    if (!MonitoringParamDict.ContainsKey(param.Id))
                    {
                        MonitoringParamDict.Add(param.Id, param);
                    }
                }

                foreach (IGroup subGrp in group.GetSubgroups())
                {
                    LoadMoniterdParamters(subGrp);
                }
            }
            else
            {
                foreach (IParameter param in group.GetParameters())
                {
                    if (!MonitoringParamDict.ContainsKey(param.Id))
                    {
                        MonitoringParamDict.Add(param.Id, param);
                    }
                }
            }
        }

        /// <summary>
        /// Follows ParentDevice links until a device has no parent or is its own parent, the second
        /// test stopping a self-loop. A device without a parent is returned as is.
        /// </summary>
        protected IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            IDeviceBrick device = deviceBrick;
            while (device.ParentDevice != null && device.ParentDevice != device)
            {
                device = device.ParentDevice;
            }
            return device;
        }

        /// <summary>
        /// Fetches a device file through the UploadFile communication service and returns its
        /// bytes. Returns null when there is no protocols manager, it is in timeout, the path is
        /// empty, a stop is pending, or the reply's first element does not read as true.
        /// </summary>
        private byte[] UploadFile(string filePath)
        {
            lock (syncObj)
            {
                byte[] fileData = null;

                if (_protocolsManager != null)
                {
                    if (!_protocolsManager.IsInTimeout())
                    {
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            if (!StopRequired())
                            {
                                // Mode "r" opens the file for reading.
                                var transferArgs = new FileTransferArgs
                                {
                                    FileOpenMode = "r",
                                    FilePath = filePath,
                                    OperationAborted = true
                                };
                                object[] read_result = _protocolsManager.ExecuteCommunicationService("UploadFile", transferArgs);

                                if (read_result != null && read_result.Length > 0)
                                {
                                    bool res;
                                    // The first element is compared through its string form, so a
                                    // bool true or the text True both pass and anything that does
                                    // not parse counts as failure.
                                    bool.TryParse(read_result[0].ToString(), out res);

                                    if (res)
                                    {
                                        fileData = read_result[1] as byte[];
                                        if (fileData == null)
                                        {
                                            var errorInfo = read_result[2];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return fileData;
            }
        }

        /// <summary>
        /// Maps the active node to a configuration in the DeviceParameters model, e.g. FDR to
        /// DiagFDR, option board FDR to DiagAdvancedFDR and booster or level control to DiagD2D,
        /// then sets the Value attribute of paramName there. A name absent from that configuration
        /// is ignored.
        /// </summary>
        private void UpdateModel(string paramName, string paramValue)
        {
            string configurationPath = "";
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.GenericSettings") 
                || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.ProtocolsAndProfiles"))
            {
                configurationPath = "DiagAdvancedNetworkData";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.FDRDiagnostics"))
            {
                configurationPath = "DiagFDR";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardEthernetDiagnostics") 
                || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardProtocolDiagnostics"))
            {
                configurationPath = "DiagAdvancedNetworkData";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardFDRDiagnostics"))
            {
                configurationPath = "DiagAdvancedFDR";
            }
            if (activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.BoosterControlNode") 
                || activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.LevelControlNode"))
            {
                configurationPath = "DiagD2D";
            }

            var configuration = _deviceBrick.ParametersManager.GetModel("DeviceParameters").GetConfiguration(configurationPath);
            if (configuration != null)
            {
                IParameter param = configuration.GetParameter(paramName);
                IParameter paramEx = param;
                // When the text is rejected and Value is an enumerated attribute, it is retried as
                // a numeric ushort code: "3" is applied as 3, while "70000" does not parse and the
                // value is dropped.
                if (param != null && !paramEx.GetAttribute("Value").ChangeFromString(this, paramValue, true))
                {
                    if(paramEx.GetAttribute("Value") is IEnumerableAttribute )
                    {
                        ushort value;
                        if (ushort.TryParse(paramValue, out value))
                        {
                            paramEx.GetAttribute("Value").ChangeFrom(this, value, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the XML file describing the binary layout for the active node; the basic and FDR
        /// templates are shared by onboard and option board nodes. Returns empty when no node
        /// matches or kernel is null, and Decode then does nothing.
        /// </summary>
        private string GetXmlFileStructurePath()
        {
            string xmlfileFullPath = string.Empty;
            string xmlfileNameToDecode = "";
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.GenericSettings") 
                || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.ProtocolsAndProfiles"))
            {
                xmlfileNameToDecode = "DiagnosticBasicFileStructure.xml";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.FDRDiagnostics"))
            {
                xmlfileNameToDecode = "DiagnosticFdrFileStructure.xml";
            }
            if (activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.BoosterControlNode") 
                || activeNode.AsString().Equals("MonitoringDataSources.TVMonitoring.LevelControlNode"))
            {
                xmlfileNameToDecode = "DiagnosticD2DFileStructure.xml";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardEthernetDiagnostics") 
                || activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardProtocolDiagnostics"))
            {
                xmlfileNameToDecode = "DiagnosticBasicFileStructure.xml";
            }
            if (activeNode.AsString().Equals("DiagnosticDataSources.TVDiagnostic.OptionBoardFDRDiagnostics"))
            {
                xmlfileNameToDecode = "DiagnosticFdrFileStructure.xml";
            }
            if (!string.IsNullOrEmpty(xmlfileNameToDecode) && kernel != null)
            {
                xmlfileFullPath = GetFullAbsoluteDataPath(xmlfileNameToDecode);

                //Get File path from zip archive.
                if (kernel.FilesManager.DataFolderZipped)
                {
                    // When the data folder is packed in an archive, the template is extracted to
                    // isolated storage and the first returned path is used.
                    xmlfileFullPath = kernel.FilesManager.ExtractFileToIsoLatedStorage(xmlfileFullPath)[0];
                }
            }

            return xmlfileFullPath;
        }

        private string GetFullAbsoluteDataPath(string xmlfileNameToDecode)
        {
            string DataPath = string.Empty;
            string diagSubDataPath = string.Empty;
            if (kernel != null)
            {
                DataPath = kernel.FilesManager.DataFolderAbsolutePath;
            }

            if (systemDevice != null && systemDevice.SubDevices.Count > 0)
            {
                IDtmParametersManagerPort tempDtmDevice = null;
                foreach (var device in systemDevice.SubDevices.Values)
                {
                    tempDtmDevice = device.ParametersManager as IDtmParametersManagerPort;
                    break;
                }
                if (tempDtmDevice != null)
                {
                    diagSubDataPath = tempDtmDevice.GetDiagnosticsFilePath();
                }
            }
            string diagnosticSubFolder = Path.Combine(DataPath, diagSubDataPath);
            return Path.Combine(diagnosticSubFolder, xmlfileNameToDecode);
        }

        /// <summary>
        /// Turns raw bytes into named values through the XML template and writes each one with
        /// UpdateModel. A null buffer or a pending stop does nothing.
        /// </summary>
        private void Decode(byte[] fileData)
        {
            if (fileData != null && !StopRequired())
            {
                EthernetDiagFileTemplate diagnosticsFileDecoder = new EthernetDiagFileTemplate();

                //Decode the file to update the model with required paramneters
                string diagnosticsFilePath = GetXmlFileStructurePath();
                if (!string.IsNullOrEmpty(diagnosticsFilePath))
                {
                    diagnosticsFileDecoder.CreateFileStructureTemplate(diagnosticsFilePath);
                    IFileTemplate fileTemplate = diagnosticsFileDecoder.GetFileTemplate();
                    FileDecoder decoder;
                    // fileDecoderName is whatever the last matching case set; any value other than
                    // FdrFileDecoder selects the plain decoder.
                    if (fileDecoderName == "FdrFileDecoder")
                    {
                        decoder = new FdrFileDecoder(fileTemplate, fileData, _deviceBrick);
                    }
                    else
                    {
                        decoder = new FileDecoder(fileTemplate, fileData);
                    }
                    Dictionary<string, object> decodedData = decoder.DecodeFileData();
                    if (decodedData != null && decodedData.Count > 0)
                    {
                        // Only string, UInt16, UInt32 and byte values are written; numbers become
                        // decimal text, e.g. UInt16 300 becomes "300", and values of any other
                        // type are skipped.
                        foreach (var item in decodedData)
                        {
                            var decodedValue = item.Value as string;
                            if (decodedValue != null)
                            {
                                UpdateModel(item.Key, decodedValue);
                                continue;
                            }
                            if (item.Value is UInt16)
                            {
                                decodedValue = ((UInt16)item.Value).ToString();
                                UpdateModel(item.Key, decodedValue);
                                continue;
                            }
                            if (item.Value is UInt32)
                            {
                                decodedValue = ((UInt32)item.Value).ToString();
                                UpdateModel(item.Key, decodedValue);
                                continue;
                            }
                            if (item.Value is byte)
                            {
                                decodedValue = ((byte)item.Value).ToString(CultureInfo.InvariantCulture);
                                UpdateModel(item.Key, decodedValue);
                                continue;
                            }
                        }
                    }
                }
            }
        }

        #region Option Board Identification
        /// <summary>
        /// Asks the device for its option board folder name through NeraEthernetIdentifierService
        /// when that service exists. Falls back to IPCL when the service is absent, returns
        /// nothing, or its first item is not a string.
        /// </summary>
        private string GetOptionEthernetIdentifier()
        {
            string optionBoardIdentifier = "IPCL";
            const string NeraEthernetIdentifierService = "NeraEthernetIdentifierService";
            if (_deviceBrick != null)
            {
                if (_deviceBrick.SynchronousServiceExists(NeraEthernetIdentifierService))
                {
                    var response = _deviceBrick.ExecuteSynchronousDeviceService(NeraEthernetIdentifierService);
                    if (response != null && response.Length > 0)
                    {
                        string result = response[0] as string;
                        if (result != null && result != null)
                        {
                            optionBoardIdentifier = result;
                        }
                    }
                }
            }
            return optionBoardIdentifier;
        }
        #endregion
    }
}
