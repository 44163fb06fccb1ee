// Stand-in for the maker's DTM framework: a device of the DTM, running its services by id.
using System.Collections.Generic;
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using ParametersManager.Architecture;

namespace DD.SysDev.Architecture
{
    public interface IDeviceBrick : IServiceOwner
    {
        string DeviceId { get; }

        IDeviceBrick ParentDevice { get; }

        /// <summary>The top of the device tree (the system device), the device itself when it has no parent.</summary>
        IDeviceBrick GetRootDevice();

        IDictionary<string, IDeviceBrick> SubDevices { get; }

        IParametersManagerPort ParametersManager { get; }

        IParametersManagerPort ExtraDataParametersManager { get; }

        IProtocolsManagerPort ProtocolsManager { get; }

        void RegisterService(Service service);

        bool SynchronousServiceExists(string serviceId);

        bool AsynchronousServiceExists(string serviceId);

        bool InitSynchronousDeviceService(string serviceId, params object[] arguments);

        object[] ExecuteSynchronousDeviceService(string serviceId, params object[] arguments);

        void EndSynchronousDeviceService(string serviceId);

        void EndSynchronousDeviceService(string serviceId, params object[] arguments);

        bool ExecuteAsynchronousDeviceService(string serviceId, IAsynchronousServiceLauncher launcher, params object[] arguments);

        void StopAsynchronousDeviceService(string serviceId);

        /// <summary>True while the device's asynchronous service of that id runs.</summary>
        bool IsServiceRunning(string serviceId);
    }
}
