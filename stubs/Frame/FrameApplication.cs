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
using ParametersManager.Services;

namespace Frame
{
    public class FrameApplication
    {
        public const string DomainId = "NERA";

        public FrameApplication(string binPath = null)
        {
            BinPath = binPath ?? AppDomain.CurrentDomain.BaseDirectory;
            Kernel = new DtmKernel(DomainId, BinPath);
            Kernel.ServicesManager.ExternalServiceHandler = HandleExternalService;
        }

        /// <summary>
        /// The frame's side of the DTM's external services: the files it hands to download, and the frame's functions
        /// it runs ("ExecuteFunctionId"): "Disconnect" takes the DTM offline as the menu's disconnect does, apart from
        /// the caller's thread (a live state service asks it, and the disconnect stops that service).
        /// </summary>
        private object[] HandleExternalService(string serviceId, object[] arguments)
        {
            if (serviceId == "ExecuteFunctionId" && arguments != null && arguments.Length > 0 && (arguments[0] as string) == "Disconnect")
            {
                var disconnect = Menu.SelectMany(m => m.Items).FirstOrDefault(i => i.Mode == "Offline");
                if (disconnect == null || System.Threading.Interlocked.Exchange(ref disconnecting, 1) == 1)
                {
                    return new object[] { disconnect != null };
                }
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        Run(disconnect);
                    }
                    finally
                    {
                        disconnecting = 0;
                    }
                }) { IsBackground = true }.Start();
                return new object[] { true };
            }
            return Downloads.Handle(serviceId, arguments);
        }

        private int disconnecting;

        /// <summary>Saves the files the DTM hands the frame ("OnDownloadData ").</summary>
        public DownloadDataHandler Downloads { get; } = new DownloadDataHandler();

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
                // An internal service may name the device that owns it (device="..."): it is made with
                // that owner and also runs by its id on it.
                var serviceOwner = service.Attribute("device") == null ? null : FindDevice((string)service.Attribute("device"));
                var created = (Service)Create(service, serviceOwner);
                Kernel.ServicesManager.RegisterInternalService(created);
                serviceOwner?.RegisterService(created);
            }
            var connection = dtm.Element("ConnectionState");
            ConnectionStatePath = (string)connection?.Attribute("status");
            SynchronizedPath = (string)connection?.Attribute("synchronized");
            foreach (var online in dtm.Elements("OnlineService"))
            {
                OnlineServices.Add(new MenuEntry { Device = FindDevice((string)online.Attribute("device")), ServiceId = (string)online.Attribute("service") });
            }
            foreach (var cycle in dtm.Elements("Cycle"))
            {
                Cycles.Add(new MenuEntry { Device = FindDevice((string)cycle.Attribute("device")), ServiceId = (string)cycle.Attribute("service") });
                CyclePeriod = (int?)cycle.Attribute("period") ?? CyclePeriod;
            }
            if (Cycles.Count > 0)
            {
                cycleTimer = new System.Threading.Timer(_ => RunCycles(false), null, CyclePeriod, CyclePeriod);
            }
            foreach (var menu in dtm.Elements("Menu"))
            {
                var entry = new MenuEntry { Text = (string)menu.Attribute("text") };
                entry.Items.AddRange(menu.Elements("Item").Select(item => new MenuEntry
                {
                    Text = (string)item.Attribute("text"),
                    Device = FindDevice((string)item.Attribute("device")),
                    ServiceId = (string)item.Attribute("service"),
                    Mode = (string)item.Attribute("mode"),
                    Input = (string)item.Attribute("input"),
                    // An argument is text, or of the type it names (type="System.Boolean").
                    Arguments = item.Elements("Arg").Select(a => a.Attribute("type") == null ? a.Value
                        : Convert.ChangeType(a.Value, Type.GetType((string)a.Attribute("type"), true), System.Globalization.CultureInfo.InvariantCulture)).ToArray(),
                }));
                Menu.Add(entry);
            }
            // The DTM's help file: a panel's help ("ShowHelp" event) opens it once the DTM's check accepts it.
            HelpFile = (string)dtm.Element("Help")?.Attribute("file");
            Kernel.ServicesManager.EventNotified += (s, e) =>
            {
                if (e.Id == "ShowHelp")
                {
                    ShowHelp(e.Data as string);
                }
            };
            // The panels of the tree are made known to the GUI manager, which creates each with its presenters.
            GuiManager = Kernel.ElementsProvider.GetElements<GUIManager.Architecture.GUIManagerBrick>().FirstOrDefault();
            foreach (var panel in Panels)
            {
                GuiManager?.RegisterPanel(panel.Id, panel.Text, panel.HmiClass, panel.PresenterClass, panel.Device);
            }
            // The new project's topology is applied: the devices' bricks that follow it set up.
            SystemDevice?.NotifyTopologyApplied();
            // The project as opened is its saved state: no edit is pending.
            (SystemDevice?.GetService(ParametersManagerServices.ServiceId) as ParametersManagerServices)?.MarkAsSaved();
            return this;
        }

        /// <summary>The DTM's help file (in the data folder), as data/Dtm.xml names it.</summary>
        public string HelpFile { get; private set; }

        /// <summary>
        /// Shows the help at a topic: the DTM's "ValidateHelpFileService" checks the help file first (it tells the user
        /// when the file is missing or not valid); a valid one is opened. Result: the check's.
        /// </summary>
        public object[] ShowHelp(string topic)
        {
            var file = HelpFile == null ? null : DataPath(HelpFile);
            var valid = RunService(new MenuEntry { ServiceId = "ValidateHelpFileService", Arguments = new object[] { file } }, null);
            if (Succeeded(valid))
            {
                System.Diagnostics.Process.Start(file);
            }
            return valid;
        }

        /// <summary>Whether a service's result says it succeeded: { true, ... }.</summary>
        internal static bool Succeeded(object[] result)
        {
            return result != null && result.Length > 0 && result[0] is bool && (bool)result[0];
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
                var created = Create(brick, device, brickId);
                // A parameters manager brick made without its context (parameterless constructor)
                // is given it now: it loads its configuration and models and sets its device's port.
                if (created is ParametersManager.Architecture.ParametersManagerBrick parametersManager && parametersManager.Kernel == null)
                {
                    parametersManager.Initialize(Kernel, brickId, device);
                }
                Kernel.ElementsProvider.RegisterElement(brickId, created);
            }
            foreach (var service in xml.Elements("Service"))
            {
                var created = (Service)Create(service, device);
                device.RegisterService(created);
                // A service may also answer another id on its device (answers="..."): the same service.
                if (service.Attribute("answers") != null)
                {
                    device.RegisterService(created, (string)service.Attribute("answers"));
                }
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
                    InTree = (bool?)panel.Attribute("tree") ?? true,
                    EditsTopology = (bool?)panel.Attribute("editsTopology") ?? false,
                    Tab = (string)panel.Attribute("tab") ?? string.Empty,
                    Node = (string)panel.Attribute("node") ?? string.Empty,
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

        /// <summary>
        /// Runs a menu entry's service. An entry of mode "Online" (connect) puts the DTM online
        /// first and marks it synchronized when the service succeeds (offline again when not); an
        /// entry of mode "Offline" (disconnect) takes it offline after the service.
        /// </summary>
        /// <summary>The GUI manager (the first GUIManagerBrick data/Dtm.xml creates).</summary>
        public GUIManager.Architecture.GUIManagerBrick GuiManager { get; private set; }

        /// <summary>
        /// A tree entry's panel, with its HMI and business presenters wired and its layout built. As the framework's device
        /// view: a panel that edits the topology starts from the applied one (the system's PrepareForEditTopology), and the
        /// Environment's ActiveTab / ActiveNode say the device view's tab and node the user opened (left empty, then set once
        /// the panel's presenters follow them).
        /// </summary>
        public GUILibraryInterfaces.BaseClassContainer.PanelContainer OpenPanel(PanelEntry entry)
        {
            if (entry.EditsTopology)
            {
                SystemDevice?.PrepareForEditTopology(true);
            }
            SetActiveView(string.Empty, string.Empty);
            var panel = GuiManager?.OpenPanel(entry.Id);
            SetActiveView(entry.Tab, entry.Node);
            return panel;
        }

        private const string ActiveTabPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveTab";

        private const string ActiveNodePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveNode";

        private void SetActiveView(string tab, string node)
        {
            SystemDevice?.ExtraDataParametersManager?.GetAttribute(ActiveTabPath)?.ChangeFromString(this, tab);
            SystemDevice?.ExtraDataParametersManager?.GetAttribute(ActiveNodePath)?.ChangeFromString(this, node);
        }

        public object[] Run(MenuEntry entry, IAsynchronousServiceLauncher launcher = null)
        {
            if (entry.Mode == "Online")
            {
                Kernel.DtmMode = KernelInterfaces.Architecture.DtmMode.Online;
                object[] result = null;
                try
                {
                    result = RunService(entry, launcher);
                }
                finally
                {
                    var connected = Succeeded(result);
                    SetSynchronized(connected);
                    if (!connected)
                    {
                        Kernel.DtmMode = KernelInterfaces.Architecture.DtmMode.Offline;
                    }
                    else
                    {
                        foreach (var online in OnlineServices)
                        {
                            try
                            {
                                (online.Device ?? SystemDevice).ExecuteAsynchronousDeviceService(online.ServiceId, launcher);
                            }
                            catch (Exception exception)
                            {
                                Kernel.ServicesManager.NotifyError(ErrorLevel.Error, online.ServiceId + ": " + exception.Message);
                            }
                        }
                    }
                }
                return result;
            }
            if (entry.Mode == "Offline")
            {
                foreach (var online in OnlineServices)
                {
                    (online.Device ?? SystemDevice).StopAsynchronousDeviceService(online.ServiceId);
                }
                try
                {
                    return RunService(entry, launcher);
                }
                finally
                {
                    SetSynchronized(false);
                    Kernel.DtmMode = KernelInterfaces.Architecture.DtmMode.Offline;
                }
            }
            if (entry.Mode == "Apply")
            {
                // As the DTM's own pages do after the global apply: once applied, the DTM is no longer editing.
                var applied = RunService(entry, launcher);
                if (Succeeded(applied))
                {
                    SystemDevice.ExtraDataParametersManager?.GetAttribute(ParametersManagerServices.IsEditingPath)?.ChangeFrom(this, false);
                }
                return applied;
            }
            return RunService(entry, launcher);
        }

        /// <summary>The model attribute (system device's extra data) holding the connection status.</summary>
        public string ConnectionStatePath { get; private set; }

        /// <summary>The model attribute (system device's extra data) saying the DTM is synchronized with its drive.</summary>
        public string SynchronizedPath { get; private set; }

        /// <summary>Asynchronous services the frame starts once connected and stops before disconnecting (live state).</summary>
        public List<MenuEntry> OnlineServices { get; } = new List<MenuEntry>();

        /// <summary>Services run every cycle while the DTM is online (the command panel's orders).</summary>
        public List<MenuEntry> Cycles { get; } = new List<MenuEntry>();

        public int CyclePeriod { get; private set; } = 200;

        private System.Threading.Timer cycleTimer;
        private readonly object cycleLock = new object();

        /// <summary>The model attribute holding the connection status, null when the DTM has none.</summary>
        public ParametersManager.Valorizations.Attributes.IAttribute ConnectionStateAttribute
        {
            get
            {
                return ConnectionStatePath == null ? null : SystemDevice?.ExtraDataParametersManager?.GetAttribute(ConnectionStatePath);
            }
        }

        /// <summary>True when the DTM is connected to its drive (as the connect services set its state).</summary>
        public bool IsConnected
        {
            get
            {
                var status = ConnectionStateAttribute;
                if (status != null)
                {
                    return string.Equals(status.AsString(), "ONLINE", StringComparison.OrdinalIgnoreCase);
                }
                return Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline;
            }
        }

        private void SetSynchronized(bool synchronized)
        {
            var attribute = SynchronizedPath == null ? null : SystemDevice?.ExtraDataParametersManager?.GetAttribute(SynchronizedPath);
            attribute?.ChangeFromString(this, synchronized ? "YES" : "NO");
        }

        /// <summary>Runs each cycle service once, while the DTM is online (the timer skips a cycle still running, a caller waits for it).</summary>
        public void RunCycles(bool wait = true)
        {
            if (Kernel.DtmMode == KernelInterfaces.Architecture.DtmMode.Offline)
            {
                return;
            }
            if (wait)
            {
                System.Threading.Monitor.Enter(cycleLock);
            }
            else if (!System.Threading.Monitor.TryEnter(cycleLock))
            {
                return;
            }
            try
            {
                foreach (var cycle in Cycles)
                {
                    var device = cycle.Device ?? SystemDevice;
                    if (device.SynchronousServiceExists(cycle.ServiceId))
                    {
                        device.ExecuteSynchronousDeviceService(cycle.ServiceId);
                    }
                }
            }
            catch (Exception exception)
            {
                Kernel.ServicesManager.NotifyError(ErrorLevel.Error, exception.Message);
            }
            finally
            {
                System.Threading.Monitor.Exit(cycleLock);
            }
        }

        private object[] RunService(MenuEntry entry, IAsynchronousServiceLauncher launcher)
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

        /// <summary>False for a panel only other panels open (a page, a dialog box): it is not in the tree.</summary>
        public bool InTree { get; set; } = true;

        /// <summary>True for the panel that edits the topology (System_Temp).</summary>
        public bool EditsTopology { get; set; }

        /// <summary>The device view's tab and tree node this panel stands for (Environment's ActiveTab, ActiveNode).</summary>
        public string Tab { get; set; } = string.Empty;

        public string Node { get; set; } = string.Empty;
    }

    public class MenuEntry
    {
        public string Text { get; set; }
        public DeviceBrick Device { get; set; }
        public string ServiceId { get; set; }
        public string Mode { get; set; }
        /// <summary>The model attribute (system device's extra data) the user sets before the entry's service runs.</summary>
        public string Input { get; set; }
        public object[] Arguments { get; set; } = new object[0];
        public List<MenuEntry> Items { get; } = new List<MenuEntry>();
    }
}
