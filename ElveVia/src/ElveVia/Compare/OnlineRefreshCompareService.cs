using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace ElveVia.Compare
{
    /// <summary>
    /// The online compare's refresh ("OnlineRefreshCompareService", started by DrarovoOnlineCompare): while the DTM is
    /// synchronized with its drive, the drive's configuration is uploaded ("UploadDevice") in the use case
    /// "OnlineCompare", in which the file encoders mark each parameter whose drive value differs (IsDifferentFromValue,
    /// CompareValue) instead of writing it; the use case in force before is then restored.
    /// </summary>
    public class OnlineRefreshCompareService : AsynchronousService
    {
        public const string ServiceId = "OnlineRefreshCompareService";

        private const string OnlineCompareUseCase = "OnlineCompare";
        private const string UploadDeviceServiceId = "UploadDevice";
        private const string CurrentUCPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentUC";
        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        private const string DriveDevicePath = "DRAROVO#DEV#Drive#DeviceModule.DD.Device";

        private readonly IDeviceBrick systemDevice;
        private bool compared;

        public OnlineRefreshCompareService(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            systemDevice = serviceOwner as IDeviceBrick;
        }

        private IAttribute Environment(string path)
        {
            return systemDevice?.ExtraDataParametersManager?.GetAttribute(path);
        }

        /// <summary>Runs only while synchronized with a drive that has the upload service.</summary>
        public override bool BeforeRun(params object[] arguments)
        {
            var drive = kernel?.ElementsProvider?.GetElement<DeviceBrick>(DriveDevicePath);
            return "YES".Equals(Environment(SynchronizedPath)?.AsString()) && drive != null && drive.SynchronousServiceExists(UploadDeviceServiceId);
        }

        protected override void OnRun(params object[] arguments)
        {
            compared = false;
            var drive = kernel.ElementsProvider.GetElement<DeviceBrick>(DriveDevicePath);
            var currentUC = Environment(CurrentUCPath);
            var previousUC = currentUC?.AsString();
            currentUC?.ChangeFrom(this, OnlineCompareUseCase);
            try
            {
                if (drive.InitSynchronousDeviceService(UploadDeviceServiceId))
                {
                    try
                    {
                        var result = drive.ExecuteSynchronousDeviceService(UploadDeviceServiceId);
                        compared = result != null && result.Length > 0 && result[0] is bool && (bool)result[0];
                    }
                    finally
                    {
                        drive.EndSynchronousDeviceService(UploadDeviceServiceId);
                    }
                }
            }
            finally
            {
                currentUC?.ChangeFrom(this, previousUC ?? string.Empty);
            }
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            return new object[] { !interupted && compared };
        }
    }
}
