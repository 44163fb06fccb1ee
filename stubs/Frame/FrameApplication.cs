// Stand-in for the frame application (a host program): reads data/Dtm.xml, creates the kernel,
// the DTM's devices, bricks and services, and the entries of the main window's tree and menu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using Kernel;

namespace Frame
{
    public class FrameApplication
    {
        public const string DomainId = "NERA";

        public FrameApplication(string binPath = null)
        {
            BinPath = binPath ?? AppDomain.CurrentDomain.BaseDirectory;
            Kernel = new DtmKernel(DomainId, BinPath);
        }

        public string BinPath { get; }

        public DtmKernel Kernel { get; }

        public SystemDeviceBrick SystemDevice { get; private set; }

        public List<DeviceBrick> Devices { get; } = new List<DeviceBrick>();

        public List<PanelEntry> Panels { get; } = new List<PanelEntry>();

        public List<MenuEntry> Menu { get; } = new List<MenuEntry>();

        public string DataPath(string name)
        {
            return Path.Combine(Kernel.FilesManager.DataFolderAbsolutePath, name);
        }

        /// <summary>Creates everything data/Dtm.xml describes.</summary>
        public FrameApplication Load()
        {
            var dtm = XDocument.Load(DataPath("Dtm.xml")).Root;
            foreach (var device in dtm.Elements("Device"))
            {
                LoadDevice(device, null);
            }
            foreach (var service in dtm.Elements("InternalService"))
            {
                Kernel.ServicesManager.RegisterInternalService((Service)Create(service, null));
            }
            foreach (var menu in dtm.Elements("Menu"))
            {
                var entry = new MenuEntry { Text = (string)menu.Attribute("text") };
                entry.Items.AddRange(menu.Elements("Item").Select(item => new MenuEntry
                {
                    Text = (string)item.Attribute("text"),
                    Device = FindDevice((string)item.Attribute("device")),
                    ServiceId = (string)item.Attribute("service"),
                    Arguments = item.Elements("Arg").Select(a => (object)a.Value).ToArray(),
                }));
                Menu.Add(entry);
            }
            return this;
        }

        private void LoadDevice(XElement xml, SystemDeviceBrick parent)
        {
            var id = DomainId + "#" + (string)xml.Attribute("id");
            DeviceBrick device = parent == null
                ? SystemDevice = new SystemDeviceBrick(id, Kernel)
                : new DeviceBrick(id, Kernel, (string)xml.Attribute("deviceId"));
            device.Name = (string)xml.Attribute("name") ?? device.DeviceId;
            parent?.AddSubDevice(device);
            Kernel.ElementsProvider.RegisterElement(id, device);
            Devices.Add(device);
            foreach (var brick in xml.Elements("Brick"))
            {
                var brickId = DomainId + "#" + (string)brick.Attribute("id");
                Kernel.ElementsProvider.RegisterElement(brickId, Create(brick, device, brickId));
            }
            foreach (var service in xml.Elements("Service"))
            {
                device.RegisterService((Service)Create(service, device));
            }
            foreach (var panel in xml.Elements("Panel"))
            {
                Panels.Add(new PanelEntry
                {
                    Id = (string)panel.Attribute("id"),
                    Text = (string)panel.Attribute("text"),
                    Device = device,
                    HmiClass = (string)panel.Attribute("hmi"),
                    PresenterClass = (string)panel.Attribute("presenter"),
                });
            }
            foreach (var sub in xml.Elements("Device"))
            {
                LoadDevice(sub, (SystemDeviceBrick)device);
            }
        }

        public DeviceBrick FindDevice(string id)
        {
            return id == null ? SystemDevice : Kernel.ElementsProvider.GetElement<DeviceBrick>(DomainId + "#" + id);
        }

        /// <summary>
        /// Creates the class an entry names ("Namespace.Class, Assembly") with the constructor that
        /// takes what the frame has: the owner device, its id and the kernel.
        /// </summary>
        public object Create(XElement xml, DeviceBrick owner, string id = null)
        {
            var className = (string)xml.Attribute("class");
            var type = Type.GetType(className, true);
            foreach (var constructor in type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                         .OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = constructor.GetParameters();
                var values = new object[parameters.Length];
                var usable = true;
                for (int i = 0; i < parameters.Length && usable; i++)
                {
                    var parameterType = parameters[i].ParameterType;
                    if (owner != null && parameterType.IsInstanceOfType(owner)) values[i] = owner;
                    else if (parameterType.IsInstanceOfType(Kernel)) values[i] = Kernel;
                    else if (parameterType == typeof(string) && id != null) values[i] = id;
                    else usable = false;
                }
                if (usable)
                {
                    return constructor.Invoke(values);
                }
            }
            throw new MissingMethodException(className + " has no constructor the frame can call");
        }

        /// <summary>Runs a menu entry's service on its device and returns its result.</summary>
        public object[] Run(MenuEntry entry, IAsynchronousServiceLauncher launcher = null)
        {
            var device = entry.Device ?? SystemDevice;
            if (device.SynchronousServiceExists(entry.ServiceId))
            {
                if (!device.InitSynchronousDeviceService(entry.ServiceId, entry.Arguments))
                {
                    return new object[] { false };
                }
                try
                {
                    return device.ExecuteSynchronousDeviceService(entry.ServiceId, entry.Arguments);
                }
                finally
                {
                    device.EndSynchronousDeviceService(entry.ServiceId);
                }
            }
            if (device.AsynchronousServiceExists(entry.ServiceId))
            {
                return new object[] { device.ExecuteAsynchronousDeviceService(entry.ServiceId, launcher, entry.Arguments) };
            }
            return Kernel.ServicesManager.ExecuteInternalService(entry.ServiceId, entry.Arguments);
        }
    }

    public class PanelEntry
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public DeviceBrick Device { get; set; }
        public string HmiClass { get; set; }
        public string PresenterClass { get; set; }
    }

    public class MenuEntry
    {
        public string Text { get; set; }
        public DeviceBrick Device { get; set; }
        public string ServiceId { get; set; }
        public object[] Arguments { get; set; } = new object[0];
        public List<MenuEntry> Items { get; } = new List<MenuEntry>();
    }
}
