/*
 * Answers whether a drive operation is allowed by returning one boolean, and only a SaveRequest
 * message can produce true. For a save, it calls the device's motor-running service and refuses
 * when the motor is reported running. When the save is allowed and the system device offers
 * DtmSutService, it also counts modified parameters and non-zero IO scanning parameters, then
 * pushes both counts to that service asynchronously. The constructor resolves the owning device
 * and its root system device once, and DoExecute relies on both. The launcher callback is empty,
 * so completion of the pushed counts is not observed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System.Threading;

namespace NERADeviceServicesV1.Common
{
    [DefaultService(true)]
    public class NeraCheckOperationAllowedDriveV1 : SynchronousService, IAsynchronousServiceLauncher
    {
        private const string ServiceId = "CheckOperationAllowedDriveV1";
        private const string CheckMoorRunningServiceId = "CheckMotorRunningStatusService";
        #region Fields
        private readonly IDeviceBrick _deviceBrick;
        private readonly SystemDeviceBrick _systemDeviceBrick;
        #endregion

        #region Constructors
        public NeraCheckOperationAllowedDriveV1(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            // The owner is cast to DeviceBrick. For any other type both device fields stay null,
            // and DoExecute then allows a save with no checks because the parameter model is never
            // fetched.
            _deviceBrick = serviceOwner as DeviceBrick;
            if (_deviceBrick != null)
            {
                _systemDeviceBrick = GetRootDevice(_deviceBrick) as SystemDeviceBrick;
            }
        }
        #endregion
        /// <summary>
        /// Climbs ParentDevice links until a device has no parent or is its own parent, and returns
        /// that device. A null input returns null.
        /// </summary>
        private IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            IDeviceBrick rootDeviceZPI = deviceBrick;
            while (rootDeviceZPI?.ParentDevice != null && rootDeviceZPI.ParentDevice != rootDeviceZPI)
            {
                rootDeviceZPI = rootDeviceZPI.ParentDevice;
            }
            return rootDeviceZPI;
        }
        private const string SaveRequest = "SaveRequest";
        private const string SCOPE_STATE_RUNNING = "MDL#ScopeDataPM|CFG#ScopeAcquisition|ATB#ScopeStateCurrent";
        /// <summary>
        /// Refilled on each save that reaches the DTM branch, so it keeps the last attribute read.
        /// </summary>
        private IAttribute _dtmviewVisibilityAttr;

        private const string _DTM_VIEW_VISIBILITY_ATTR_PATH =
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DtmGuiVisible";
        private const string ISPS3FDT_ATTRIBUTE_PATH =
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsPS3Fdt";

        protected override object[] DoExecute(params object[] arguments)
        {
            #region Default return value (disallow operation)
            var ret = new object[] { false };
            // arguments must contain at least one element, and that first element must be a string
            // or null.
            var message = (string)arguments[0];
            #endregion

            var result = false;
            if (message == SaveRequest)
            {
                // A save is allowed unless the motor-running check below reports the motor running;
                // the other branches only report counts.
                result = true;

                // Check operation state
                if (kernel != null)
                {
                    ParametersManagerBrick paramsZpi = null;
                    // The extra-data model is fetched only after the system device's topology is
                    // initialized. Until then paramsZpi stays null, and the else branch below
                    // allows the save.
                    if ((_systemDeviceBrick != null) && (_systemDeviceBrick.IsTopologyInitialized))
                    {
                        paramsZpi = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(
                                        "NERA#DEV#Drive#DeviceModule.CD.ExtraData.ParameterModel");
                    }
                    if (paramsZpi != null)
                    {
                        var scopeState = paramsZpi.GetElement(SCOPE_STATE_RUNNING);

                        // The motor-running result is read and checked for shape; a running motor
                        // disallows the save.
                        if(_deviceBrick != null && _deviceBrick.SynchronousServiceExists(CheckMoorRunningServiceId))
                        {
                            var args = _deviceBrick.ExecuteSynchronousDeviceService(CheckMoorRunningServiceId, new object[] {  });
                            // The answer is used only when it has exactly two entries and the
                            // first is a bool set to true. The second entry is the running state,
                            // and a non-bool there counts as not running. Any other shape leaves
                            // result true.
                            if(args != null && args.Length == 2 && (args[0] is bool) && (bool)(args[0]) == true)
                            {
                                bool response;
                                 if (args[1] is bool)
                                {
                                    response=  (bool)args[1];
                                }
                                else
                                {
                                    response = false;
                                }
                                // Example: args {true, true} gives false, while {true, false} or
                                // {true, "x"} gives true.
                                result = !response;
                            }
                        }

                        // Counts are gathered only when the save is still allowed and the system
                        // device offers DtmSutService.
                        if (result && (_systemDeviceBrick != null) && (_systemDeviceBrick.AsynchronousServiceExists("DtmSutService")))
                        {
                            if (_deviceBrick != null)
                            {
                                var isPS3FdtAttr = _systemDeviceBrick.ExtraDataParametersManager.GetAttribute(ISPS3FDT_ATTRIBUTE_PATH);
                                _dtmviewVisibilityAttr = _systemDeviceBrick.ExtraDataParametersManager.GetAttribute(_DTM_VIEW_VISIBILITY_ATTR_PATH);

                                // Both attributes must exist. The counts are then sent when the
                                // DTM GUI is visible, or whenever IsPS3Fdt is false.
                                if ((_dtmviewVisibilityAttr != null) && (isPS3FdtAttr != null)&& (_dtmviewVisibilityAttr.AsBoolean() || !isPS3FdtAttr.AsBoolean()))
                                {
                                    //get number of modified parameters
                                    var paramManagerService = _deviceBrick.ParametersManager;

                                    if (paramManagerService != null)
                                    {
                                        var mod = paramManagerService.GetModel("DeviceParameters");
                                        if (mod != null)
                                        {
                                            //for All group parameters
                                            var grp = mod.GetGroup("AllParameters");
                                            if (grp != null)
                                            {
                                                var allParameters = grp.GetParameters();
                                                if (allParameters != null)
                                                {
                                                    // Counts parameters in AllParameters whose Value
                                                    // attribute has its ModifiedFS property set to true.
                                                    var noOfPrms =
                                                        allParameters.Count(
                                                            b =>
                                                                b.GetAttribute("Value").GetProperty("ModifiedFS")
                                                                    .AsBoolean());
                                                    // First push: the modified count, tagged
                                                    // NoOfModifiedParameters, with this object as
                                                    // launcher.
                                                    _systemDeviceBrick.ExecuteAsynchronousDeviceService("DtmSutService",
                                                        this,
                                                        new object[] { "NoOfModifiedParameters", noOfPrms });
                                                    // Blocks the calling thread for 50 ms between the
                                                    // first push and the second push of IO counts.
                                                    Thread.Sleep(50);
                                                }
                                            }

                                            // Slots are 0 embedded input, 1 embedded output, 2
                                            // advanced input and 3 advanced output. A slot stays 0
                                            // when its group or parameter list is missing.
                                            var noOfIoPrmsList = new List<int>() { 0, 0, 0, 0 };
                                            //1. for embedded output comm scanning count
                                            var embOutGrp = mod.GetGroup("OutPutEmbbededScanningParameters");
                                            //2. for embedded input comm scanning count

                                            var embInGrp = mod.GetGroup("InPutEmbbededScanningParameters");
                                            //3. for advance output comm scanning count                                            
                                            var advOutGrp = mod.GetGroup("OutPutAdvanceScanningParameters");
                                            //4. for advance input comm scanning count
                                            var advInGrp = mod.GetGroup("InPutAdvanceScanningParameters");

                                            if (embInGrp != null)
                                            {
                                                var parameterList = embInGrp.GetParameters();
                                                if (parameterList!= null)
                                                {
                                                    // A parameter counts when the string form of its
                                                    // Value attribute is anything other than 0.
                                                    var noOfIOPrms = parameterList.Count(p => p.GetAttribute("Value").AsString() != "0");
                                                    noOfIoPrmsList[0] = noOfIOPrms;
                                                }
                                            }

                                            if (embOutGrp != null)
                                            {
                                                var parameterList = embOutGrp.GetParameters();
                                                if (parameterList!= null)
                                                {
                                                    var noOfIOPrms = parameterList.Count(p => p.GetAttribute("Value").AsString() != "0");
                                                    noOfIoPrmsList[1] = noOfIOPrms;
                                                }
                                            }


                                            // taking advanced scanning values only if drive range is 135
                                            var systemParametersManager = _systemDeviceBrick.ParametersManager;
                                            if (systemParametersManager != null)
                                            {
                                                // The drive range is read from the Topology model,
                                                // then System_New, Drive_New, Drive_Identification
                                                // and its Drive_O1CT attribute. A missing step
                                                // leaves slots 2 and 3 at 0.
                                                var systemModel = systemParametersManager.GetModel("Topology");
                                                if (systemModel != null)
                                                {
                                                    var system = systemModel.GetConfiguration("System_New");
                                                    if (system != null)
                                                    {
                                                        var drive = system.GetSubConfiguration("Drive_New");
                                                        if (drive != null)
                                                        {
                                                            var idenParam = drive.GetParameter("Drive_Identification");
                                                            if (idenParam != null)
                                                            {
                                                                var gammeVal = idenParam.GetAttribute("Drive_O1CT");
                                                                // The comparison is an exact string match on 135.
                                                                if (gammeVal != null && gammeVal.AsString() == "135")
                                                                {
                                                                    if (advInGrp != null)
                                                                    {
                                                                        var parameterList = advInGrp.GetParameters();
                                                                        if (parameterList != null)
                                                                        {
                                                                            var noOfIOPrms =
                                                                                parameterList.Count(
                                                                                    p =>
                                                                                        p.GetAttribute("Value")
                                                                                            .AsString() != "0");
                                                                            noOfIoPrmsList[2] = noOfIOPrms;
                                                                        }
                                                                    }

                                                                    if (advOutGrp != null)
                                                                    {
                                                                        var parameterList = advOutGrp.GetParameters();
                                                                        if (parameterList != null)
                                                                        {
                                                                            var noOfIOPrms =
                                                                                parameterList.Count(
                                                                                    p =>
                                                                                        p.GetAttribute("Value")
                                                                                            .AsString() != "0");
                                                                            noOfIoPrmsList[3] = noOfIOPrms;

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                            // Second push: the four-slot list, sent even when
                                            // every count is 0.
                                            _systemDeviceBrick.ExecuteAsynchronousDeviceService("DtmSutService",
                                                this,
                                                new object[] { "NoOfIOParametersList", noOfIoPrmsList });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    else
                    {
                        // Without the extra-data model the save is allowed, with no motor check
                        // and nothing pushed.
                        result = true;
                    }
                }
            }

            // Any message other than SaveRequest leaves result false, while a null kernel leaves
            // it true.
            ret[0] = result;
            return ret;
        }

        /// <summary>
        /// Completion callback for DtmSutService. It does nothing.
        /// </summary>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
        {
        }
    }
}
