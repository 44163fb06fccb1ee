/*
 * Writes two RPI times into the IOScanning_RPI and IOScanning_RPI2 parameters of the device's
 * IOScanningConfiguration. BeforeExecute resolves that configuration and stops execution if it is
 * missing. DoExecute looks the model and configuration up again, divides each incoming time by
 * 1000 and writes it through ChangeFrom. It reports the string "true" if at least one parameter
 * was written and "false" otherwise.
 */
using ArchitectureLayer.Services;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;

namespace NERADeviceServicesV1.ProcessChannels
{
    public class NeraSetEtherNetIPChannelsData : SynchronousService
    {
        private const string SERVICE_ID = "SetEtherNetIPChannelsData";
        /// <summary>
        /// Null when the owner is not a DeviceBrick; Initialize then leaves initialized false.
        /// </summary>
        private readonly DD.SysDev.Architecture.DeviceBrick deviceBrick;
        private IConfiguration ioScanningConfiguration;
        /// <summary>
        /// Set once and never reset; DoExecute does not check it and relies on BeforeExecute.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceOwner">The owner of the service, which is the devicebrick 
        /// </param>
        public NeraSetEtherNetIPChannelsData(IServiceOwner serviceOwner)
           : base(SERVICE_ID, serviceOwner)
        {
            deviceBrick = serviceOwner as DD.SysDev.Architecture.DeviceBrick;
        }

        /// <summary>
        /// service initialization
        /// This is called before the actuall DoExecute and is used to verify all requirements to execute
        /// the service are in place.
        /// </summary>
        /// <returns></returns>
        public override bool BeforeExecute()
        {
            Initialize();
            // Initialize runs on each call, so the configuration reference is refreshed before
            // every execution.
            return this.initialized && base.BeforeExecute();

        }

        /// <summary>
        /// Initialize action
        /// </summary>
        private void Initialize()
        {
            if (this.deviceBrick != null && this.deviceBrick.ParametersManager != null)
            {
                IModel model = this.deviceBrick.ParametersManager.GetModel("DeviceParameters");
                if (model != null)
                {
                    this.ioScanningConfiguration = model.GetConfiguration("IOScanningConfiguration");

                    if (this.ioScanningConfiguration != null)
                    {
                        this.initialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method executes the service.
        /// </summary>
        /// <param name="arguments">The two RPI times as strings.</param>
        protected override object[] DoExecute(params object[] arguments)
        {
            // The result is a string flag, not a bool.
            var outValue = new object[] { "false" };

            if (arguments != null && arguments.Length > 0)
            {
                var scanningRate = 0;
                var OB2_scanningRate = 0;
                // Only a two-element string array in the first argument is used; anything else
                // leaves both rates at 0, and 0 is still written to both parameters.
                var rpiTimeParamValue = arguments[0] as string[];
                if (rpiTimeParamValue != null && rpiTimeParamValue.Length == 2)
                {
                    // Integer division truncates, so "2500" becomes 2 and values below 1000 become
                    // 0. A null entry converts to 0, and non-numeric text makes Convert.ToInt32
                    // throw.
                    scanningRate = Convert.ToInt32(rpiTimeParamValue[0]) / 1000; // Convert it to milliseconds
                    OB2_scanningRate = Convert.ToInt32(rpiTimeParamValue[1]) / 1000; // Convert it to milliseconds
                }
                // Looks the model up again rather than using the reference from Initialize, so the
                // current configuration is written.
                IModel model = this.deviceBrick.ParametersManager.GetModel("DeviceParameters");
                if (model != null)
                {
                    this.ioScanningConfiguration = model.GetConfiguration("IOScanningConfiguration");

                    if (this.ioScanningConfiguration != null)
                    {
                        IParameter paramRPITime = this.ioScanningConfiguration.GetParameter("IOScanning_RPI");
                        if (paramRPITime != null)
                        {
                            var rpiAttr = paramRPITime.GetAttribute("Value");
                            if (rpiAttr != null)
                            {
                                // The value is written as text in the current culture's integer
                                // format.
                                rpiAttr.ChangeFrom(this, scanningRate.ToString(), true);
                                outValue[0] = "true";
                            }
                        }

                        // The second parameter is handled independently, so the result is "true"
                        // even when only one of the two parameters exists.
                        paramRPITime = this.ioScanningConfiguration.GetParameter("IOScanning_RPI2");
                        if (paramRPITime != null)
                        {
                            var rpiAttr = paramRPITime.GetAttribute("Value");
                            if (rpiAttr != null)
                            {
                                rpiAttr.ChangeFrom(this, OB2_scanningRate.ToString(), true);
                                outValue[0] = "true";
                            }
                        }
                    }
                }
            }
            return outValue;
        }
    }
}
