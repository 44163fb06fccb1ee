/*
 * Runs a system-level download by invoking a per-device download service on each sub-device of the
 * owning brick, with a confirmation before and a success notice after. BeforeRun stores the owner
 * as a SystemDeviceBrick and may cancel by returning false. OnRun performs the transfers, and
 * AfterRun ends every service that was initialized and reports the outcome. The stored brick and
 * the list of initialized devices are shared across these steps, so messages appear only if
 * BeforeRun has run first. Messages go to a dialog or to the kernel notification channel,
 * depending on a tool-identification attribute.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using DD.FM;

namespace ValteLix.Download
{
    [DefaultService(true)]
    public class NeraDownloadProduct : AsynchronousService
    {

        #region Fields
        /// <summary>
        /// Service Identifier
        /// </summary>
        private const string DownloadDriveServiceId = "DownloadDevice";

        /// <summary>
        /// Service Identifier
        /// </summary>
        private const string DownloadSystemServiceId = "DownloadSystem";

        /// <summary>
        /// Getter of process parameter value
        /// </summary>
        private IAttribute processParameterModAttr;

        /// <summary>
        /// Path to FDT tools identification attribute path
        /// </summary>
        private const string FdtToolIdentificationPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name";

        /// <summary>
        /// Path to process parameter modified
        /// </summary>
        private const string ProcessParameterModifiedAttributePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ProcessParameterModified";

        /// <summary>
        /// Flag to determine whether if there is no error during service execution
        /// </summary>
        protected bool TranferSuceeded = false;

        /// <summary>
        /// Represent the root device brick
        /// </summary>
        protected IDeviceBrick systemDevice = null;

        /// <summary>
        /// Represents the system device brick
        /// </summary>
        private SystemDeviceBrick systemDeviceBrick;

        /// <summary>
        /// Sub-devices whose download service has been initialized
        /// </summary>
        private readonly List<IDeviceBrick> initializedDevices = new List<IDeviceBrick>();
        #endregion

        #region Constructors
        /// <summary>
        /// Initialize a new instance of <see cref="NeraDownloadProduct"/>
        /// </summary>
        /// <param name="serviceOwner">Device brick service owner</param>
        public NeraDownloadProduct(IDeviceBrick serviceOwner)
            : base(DownloadSystemServiceId, (IServiceOwner)serviceOwner)
        {
            // The owner is kept as the plain interface; BeforeRun derives the SystemDeviceBrick
            // view from it.
            systemDevice = serviceOwner;
        }
        #endregion


        /// <summary>
        /// Warns before the download; it returns false, cancelling it, when the user answers No in
        /// the Yes/No dialog.
        /// </summary>
        public override bool BeforeRun(params object[] arguments)
        {
            // This is set here rather than in the constructor and is read again by AfterRun and by
            // ProcessParameterModAttr. A non-system owner leaves it null, which skips every
            // warning here and the success notice later while still allowing the download.
            systemDeviceBrick = systemDevice as SystemDeviceBrick;
            var warningMsg = Properties.Resources.Message_Download_Warning;
            if (systemDeviceBrick != null && !systemDeviceBrick.IsPS3FDT())
            {
                // When the process-parameter-modified flag reads true, the offline-build warning
                // text replaces the default text.
                if (ProcessParameterModAttr != null && ProcessParameterModAttr.AsBoolean())
                {
                    warningMsg = Properties.Resources.Message_Download_Warning_Offline_Build;
                }
                var fdtToolAttribute = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(FdtToolIdentificationPath);
                // If the tool-identification attribute exists and does not contain the fixed tool
                // name, the user is asked Yes/No. Otherwise, including when the attribute is
                // missing, the warning is only posted as an error-level notification and the
                // download goes ahead.
                if (fdtToolAttribute != null && !fdtToolAttribute.AsString().Contains("Unity"))
                {
                    var dialogBoxConfig = new MsgConf
                    {
                        defaultResultButton = MsgBt.Yes,
                        buttonsList = MsgStyle.YesNo,
                        iconType = MsgIco.Information,
                        title = Properties.Resources.Message_Title_Download_Status
                    };
                    var messageToDisplay = new List<string>
                    {
                        warningMsg
                    };
                    // Only an explicit No cancels; Yes or any other answer falls through to return
                    // true.
                    if (systemDeviceBrick.FunctionManager.DisplayMessageDialogBox(dialogBoxConfig, messageToDisplay) == MsgBt.No)
                        return false;
                }
                else
                {
                    kernel.ServicesManager.NotifyError(ErrorLevel.Error, warningMsg);
                }
            }

            return true;
        }

        /// <summary>
        /// Launch device subdevice transfer
        /// </summary>
        protected override void OnRun(params object[] arguments)
        {
            LaunchTransfer();
        }

        #region Methods
        private void LaunchTransfer()
        {
            // The flag is reset on every run so that a previous success cannot carry over into
            // this one.
            TranferSuceeded = false;
            if (systemDevice != null && systemDevice.SubDevices != null && systemDevice.SubDevices.Count > 0)
            {
                var subDevices = systemDevice.SubDevices.Values;
                foreach (var subDevice in subDevices)
                {
                    // Sub-devices without the download service are skipped silently, as are those
                    // whose initialization returns false.
                    if (subDevice.SynchronousServiceExists(DownloadDriveServiceId))
                    {
                        var initialized = subDevice.InitSynchronousDeviceService(DownloadDriveServiceId, null);

                        if (initialized)
                        {
                            // Every initialized device is remembered, and AfterRun ends the service on
                            // each of them.
                            initializedDevices.Add(subDevice);
                            var result = subDevice.ExecuteSynchronousDeviceService(DownloadDriveServiceId, null);

                            // Each executed device overwrites the flag with the first element of
                            // its result, so the outcome is that of the last device returning a
                            // non-empty result: true then false gives false, and false then true
                            // gives true. A null or empty result leaves the flag unchanged.
                            if (result != null && result.Length > 0)
                                TranferSuceeded = (bool)result[0];
                        }
                    }
                }
            }
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            // This loop runs whether or not the run was interrupted, so every initialized service
            // is ended. Clearing the list lets the same instance run again without ending devices
            // twice.
            foreach (var device in initializedDevices)
                device.EndSynchronousDeviceService(DownloadDriveServiceId, null);
            initializedDevices.Clear();

            //display message and return transfer state
            if (TranferSuceeded && systemDeviceBrick != null && !systemDeviceBrick.IsPS3FDT())
            {
                var fdtToolAttribute = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(FdtToolIdentificationPath);
                if (fdtToolAttribute != null && !fdtToolAttribute.AsString().Contains("Unity"))
                {
                    var dialogBoxConfig = new MsgConf
                    {
                        defaultResultButton = MsgBt.OK,
                        buttonsList = MsgStyle.OK,
                        iconType = MsgIco.Information,
                        title = Properties.Resources.Message_Title_Download_Status
                    };
                    var messageToDisplay = new List<string>
                    {
                        Properties.Resources.MESSAGE_DOWNLOAD_SUCCESSFULL
                    };
                    systemDeviceBrick.FunctionManager.DisplayMessageDialogBox(dialogBoxConfig, messageToDisplay);
                }
                else
                {
                    // This follows the same dialog-or-notification split as BeforeRun, here at
                    // information level.
                    kernel.ServicesManager.NotifyError(ErrorLevel.Information, Properties.Resources.MESSAGE_DOWNLOAD_SUCCESSFULL);
                }
            }
            return new object[] { TranferSuceeded };
        }
        #endregion

        /// <summary>
        /// Getter of process parameter modified attribute
        /// </summary>
        private IAttribute ProcessParameterModAttr
        {
            get
            {
                // The attribute is read once and cached. The read needs systemDeviceBrick, which
                // BeforeRun sets before its only use here. A null result is fetched again on each
                // access, because the null check repeats.
                if (processParameterModAttr == null)
                {
                    processParameterModAttr = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(ProcessParameterModifiedAttributePath);
                    
                }

                return processParameterModAttr;
            }
        }
    }
}
