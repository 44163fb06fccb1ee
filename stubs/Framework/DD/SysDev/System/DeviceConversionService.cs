// Stand-in for the maker's DTM framework (device conversion): the conversion of another DTM's project into this one
// ("DeviceConversion", on the system device). The source project is a file the user chooses (arguments: the source DTM,
// e.g. "ATV61", and the file; without the file the functions manager's open file dialog asks for it): an XML file
// <Project> holding the source's saved models, <Device id="..."> with its parameter models (e.g. DeviceParameters) and
// the topology model (Topology), each as the parameter model loader reads a model. The DTM's steps run by id on the
// system device: "DeviceConversion.BeforeSystemConvert", ".SetTopology" (source, -, -, topology models), the topology
// it chose is applied, ".SystemConvert" (source, -, -, device models, topology models), ".AfterSystemConvert".
// Result: { converted } (false when the file was not chosen or the target topology was not set).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.ValorizationsImpl;

namespace DD.SysDev.System
{
    public class DeviceConversionService : SynchronousService
    {
        public const string ServiceId = "DeviceConversion";

        private readonly SystemDeviceBrick systemDevice;

        public DeviceConversionService(SystemDeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            systemDevice = serviceOwner;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var source = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            var file = arguments != null && arguments.Length > 1 ? arguments[1] as string : null;
            if (string.IsNullOrEmpty(file))
            {
                var chosen = systemDevice.functionManager?.DisplayFileDialogBox(new FileDialogSettings("OpenFileDialog", string.Empty, string.Empty, source + " project (*.xml)|*.xml|All files (*.*)|*.*", false));
                file = chosen != null && chosen.Length > 1 && chosen[0] is int && (int)chosen[0] == 1 ? (chosen[1] as FileDialogSettings)?.SelectedFile : null;
            }
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return new object[] { false };
            }
            var project = XDocument.Load(file).Root;
            var devices = project.Elements("Device").SelectMany(d => d.Elements("Model").Select(m => new DeviceSavedPMStructure
            {
                Model = ModelLoader.Load(m),
                ModelId = (string)m.Attribute("id"),
                DeviceId = (string)d.Attribute("id"),
            })).ToList();
            var topology = project.Elements("Model").Select(m => new DeviceSavedPMStructure { Model = ModelLoader.Load(m), ModelId = (string)m.Attribute("id") }).ToList();

            Run("DeviceConversion.BeforeSystemConvert", source);
            try
            {
                if (!Succeeded(Run("DeviceConversion.SetTopology", source, null, null, topology)))
                {
                    return new object[] { false };
                }
                systemDevice.ApplyTopology(false);
                return new object[] { Succeeded(Run("DeviceConversion.SystemConvert", source, null, null, devices, topology)) };
            }
            finally
            {
                Run("DeviceConversion.AfterSystemConvert", source);
            }
        }

        private object[] Run(string serviceId, params object[] arguments)
        {
            if (!systemDevice.SynchronousServiceExists(serviceId) || !systemDevice.InitSynchronousDeviceService(serviceId, arguments))
            {
                return null;
            }
            try
            {
                return systemDevice.ExecuteSynchronousDeviceService(serviceId, arguments);
            }
            finally
            {
                systemDevice.EndSynchronousDeviceService(serviceId);
            }
        }
    }
}
