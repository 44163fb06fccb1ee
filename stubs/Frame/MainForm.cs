// Stand-in for the frame application (a host program): the DTM's main window, a tree of its
// devices and panels, a menu of its functions and services, a status bar with the connection state.
using System;
using System.Linq;
using System.Windows.Forms;
using ArchitectureLayer.Services;
using KernelInterfaces.Architecture;

namespace Frame
{
    public class MainForm : Form, IAsynchronousServiceLauncher
    {
        private readonly FrameApplication application;

        public MainForm(FrameApplication application)
        {
            this.application = application;
            Text = "DTM - " + application.Kernel.DomainId;
            Width = 1200;
            Height = 800;

            Tree = new TreeView { Dock = DockStyle.Left, Width = 300 };
            foreach (var device in application.Devices)
            {
                var node = Tree.Nodes.Add(device.Id, device.Name);
                node.Tag = device;
                foreach (var panel in application.Panels.Where(p => p.Device == device && p.InTree))
                {
                    node.Nodes.Add(panel.Id, panel.Text).Tag = panel;
                }
            }
            Tree.ExpandAll();
            Tree.AfterSelect += (s, e) => ShowPanel(e.Node?.Tag as PanelEntry);

            MainMenu = new MenuStrip();
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Exit", null, (s, e) => Close());
            MainMenu.Items.Add(file);
            foreach (var menu in application.Menu)
            {
                var item = new ToolStripMenuItem(menu.Text);
                foreach (var entry in menu.Items)
                {
                    var sub = new ToolStripMenuItem(entry.Text) { Tag = entry };
                    sub.Click += (s, e) => RunEntry(entry);
                    item.DropDownItems.Add(sub);
                }
                MainMenu.Items.Add(item);
            }

            AddParametersMenu();
            FollowFunctions();
            FollowTabs();

            Workspace = new Panel { Dock = DockStyle.Fill };
            Status = new StatusStrip();
            ConnectionLabel = new ToolStripStatusLabel();
            MessageLabel = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            EventLabel = new ToolStripStatusLabel();
            Status.Items.AddRange(new ToolStripItem[] { ConnectionLabel, MessageLabel, EventLabel });

            Controls.Add(Workspace);
            Controls.Add(Tree);
            Controls.Add(MainMenu);
            Controls.Add(Status);
            MainMenuStrip = MainMenu;

            EventHandler<ServiceEventArgs> onError = (s, e) => ShowMessage(e.Level + ": " + e.Data);
            // The kernel's events have their own place: a menu entry's result stays readable.
            EventHandler<ServiceEventArgs> onEvent = (s, e) => ShowMessage(e.Id, EventLabel);
            application.Kernel.ServicesManager.ErrorNotified += onError;
            application.Kernel.ServicesManager.EventNotified += onEvent;
            // A closed window no longer shows the kernel's messages (services may still run).
            Disposed += (s, e) =>
            {
                application.Kernel.ServicesManager.ErrorNotified -= onError;
                application.Kernel.ServicesManager.EventNotified -= onEvent;
            };
            var connectionState = application.ConnectionStateAttribute;
            if (connectionState != null)
            {
                ParametersManager.Valorizations.Attributes.IAttributeValueChangedHandler onConnectionState = (s, a) =>
                {
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(new Action(RefreshConnectionState));
                    }
                };
                connectionState.ValueChanged += onConnectionState;
                Disposed += (s, e) => connectionState.ValueChanged -= onConnectionState;
            }
            RefreshConnectionState();
        }

        /// <summary>The menu entries follow the DTM's functions (enabled/disabled by id, as the functions manager says).</summary>
        private void FollowFunctions()
        {
            var functions = application.Kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>(
                application.Kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions");
            if (functions == null)
            {
                return;
            }
            EventHandler onChanged = (s, e) =>
            {
                if (IsHandleCreated && !IsDisposed) BeginInvoke(new Action(() => RefreshFunctions(functions)));
            };
            functions.FunctionsChanged += onChanged;
            Disposed += (s, e) => functions.FunctionsChanged -= onChanged;
            RefreshFunctions(functions);
        }

        public void RefreshFunctions(DD.FM.Architecture.FunctionsManagerBrick functions)
        {
            foreach (var item in MainMenu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()))
            {
                if (item.Tag is MenuEntry entry && entry.ServiceId != null)
                {
                    item.Enabled = functions.IsFunctionEnabled(entry.ServiceId);
                }
            }
        }

        /// <summary>The device view's tabs NeraParametersManager enables and shows: a device's parameter list (ParametersListTabPage) is its "Parameters" node.</summary>
        private void FollowTabs()
        {
            var tabs = DeviceView.TabsPanel.EnableTabService.Of(application.Kernel);
            EventHandler onChanged = (s, e) =>
            {
                if (IsHandleCreated && !IsDisposed) BeginInvoke(new Action(RefreshTabs));
            };
            tabs.Changed += onChanged;
            Disposed += (s, e) => tabs.Changed -= onChanged;
            RefreshTabs();
        }

        private bool IsParametersTabEnabled(DD.SysDev.Architecture.DeviceBrick device)
        {
            var tabs = DeviceView.TabsPanel.EnableTabService.Of(application.Kernel);
            var key = device.ParentDevice == null ? "System" : "DEV#" + device.DeviceId;
            return tabs.IsEnabled(key, "ParametersListTabPage") && tabs.IsVisible(key, "ParametersListTabPage");
        }

        public void RefreshTabs()
        {
            foreach (var node in Tree.Nodes.Find(ParametersNode, true))
            {
                if (node.Tag is DD.SysDev.Architecture.DeviceBrick device)
                {
                    node.ForeColor = IsParametersTabEnabled(device) ? System.Drawing.SystemColors.WindowText : System.Drawing.SystemColors.GrayText;
                }
            }
        }

        public TreeView Tree { get; }

        public MenuStrip MainMenu { get; }

        public Panel Workspace { get; }

        public StatusStrip Status { get; }

        public ToolStripStatusLabel ConnectionLabel { get; }

        public ToolStripStatusLabel MessageLabel { get; }

        /// <summary>The last event of the kernel (a parameter or data set changed, ...).</summary>
        public ToolStripStatusLabel EventLabel { get; }

        /// <summary>The panel shown in the workspace.</summary>
        public GUILibraryInterfaces.BaseClassContainer.PanelContainer CurrentPanel { get; private set; }

        /// <summary>Opens a tree entry's panel in the workspace, in place of the one shown (which is released).</summary>
        public void ShowPanel(PanelEntry entry)
        {
            if (entry == null)
            {
                return;
            }
            GUILibraryInterfaces.BaseClassContainer.PanelContainer panel;
            try
            {
                if (CurrentPanel != null)
                {
                    Workspace.Controls.Remove(CurrentPanel);
                    application.GuiManager?.ReleasePanel(CurrentPanel.PanelId);
                    CurrentPanel = null;
                }
                ClearParameterList();
                panel = application.OpenPanel(entry);
            }
            catch (Exception exception)
            {
                ShowMessage(entry.Text + ": " + (exception.InnerException ?? exception).Message);
                // The panel that failed to open is not kept: its presenters are released.
                application.GuiManager?.ReleasePanel(entry.Id);
                return;
            }
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                Workspace.Controls.Add(panel);
                CurrentPanel = panel;
                ShowMessage(entry.Text);
            }
        }

        public void RefreshConnectionState()
        {
            ConnectionLabel.Text = application.IsConnected ? "Connected" : "Offline";
        }

        private readonly System.Threading.Thread uiThread = System.Threading.Thread.CurrentThread;

        private void ShowMessage(string message, ToolStripStatusLabel label = null)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            // A service's thread reaches the status strip through the window's own thread only.
            if (System.Threading.Thread.CurrentThread != uiThread)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() => ShowMessage(message, label)));
                }
                return;
            }
            (label ?? MessageLabel).Text = message;
            RefreshConnectionState();
        }

        public object[] RunEntry(MenuEntry entry)
        {
            object[] result;
            if (entry.Input != null && !ValueInputDialog.SetInput(this, application, entry, m => ShowMessage(m)))
            {
                return null;
            }
            try
            {
                result = application.Run(entry, this);
            }
            catch (Exception exception)
            {
                ShowMessage(entry.Text + ": " + exception.Message);
                return null;
            }
            ShowMessage(entry.Text + ": " + (result == null ? "no result" : string.Join(", ", result.Select(r => ResultWindow.IsPlain(r) ? r?.ToString() ?? "null" : r.GetType().Name))));
            if (result != null && !result.All(ResultWindow.IsPlain))
            {
                if (Results == null || Results.IsDisposed)
                {
                    Results = new ResultWindow();
                    Results.Show(this);
                }
                Results.ShowResult(entry.Text, result);
                Results.Activate();
            }
            return result;
        }

        /// <summary>The window that shows what the last result of a menu entry holds, when it is not a plain value.</summary>
        public ResultWindow Results { get; private set; }

        private bool reportingException;

        /// <summary>
        /// An exception nothing caught (in an event of a window, or on a thread): reported on the status strip and in a message
        /// box, and the frame goes on. One message box at a time: the exceptions meanwhile go to the status strip only.
        /// </summary>
        public void ReportException(Exception exception)
        {
            if (exception == null || IsDisposed || Disposing)
            {
                return;
            }
            if (System.Threading.Thread.CurrentThread != uiThread)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() => ReportException(exception)));
                }
                return;
            }
            ShowMessage("Error: " + exception.GetType().Name + ": " + exception.Message.Replace(Environment.NewLine, " "));
            if (reportingException)
            {
                return;
            }
            reportingException = true;
            // The box shows once the event that failed has ended.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    MessageBox.Show(this, exception.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    reportingException = false;
                }
            }));
        }

        /// <summary>The parameter list of each device with a parameter model: a menu and a tree entry.</summary>
        private void AddParametersMenu()
        {
            var item = new ToolStripMenuItem("Parameters");
            foreach (var device in application.Devices.Where(d => d.ParametersManager != null))
            {
                var owner = device;
                item.DropDownItems.Add(device.Name + ": parameter list", null, (s, e) => ShowParameterList(owner));
                item.DropDownItems.Add(device.Name + ": factory settings", null, (s, e) => RestoreFactorySettings(owner));
                var node = Tree.Nodes.Find(device.Id, true).FirstOrDefault();
                if (node != null)
                {
                    node.Nodes.Add(ParametersNode, "Parameters").Tag = device;
                }
            }
            if (item.DropDownItems.Count > 0)
            {
                MainMenu.Items.Add(item);
                Tree.AfterSelect += (s, e) =>
                {
                    if (e.Node.Name == ParametersNode && e.Node.Tag is DD.SysDev.Architecture.DeviceBrick device && IsParametersTabEnabled(device))
                    {
                        ShowParameterList(device);
                    }
                };
            }
        }

        private const string ParametersNode = "Parameters";

        private const string ParameterListPanelId = "ParameterList";

        public ParameterListView ParameterList { get; private set; }

        /// <summary>Opens the device's parameter list in the workspace.</summary>
        public ParameterListView ShowParameterList(DD.SysDev.Architecture.DeviceBrick device)
        {
            if (CurrentPanel != null)
            {
                Workspace.Controls.Remove(CurrentPanel);
                application.GuiManager?.ReleasePanel(CurrentPanel.PanelId);
                CurrentPanel = null;
            }
            ClearParameterList();
            ParameterList = new ParameterListView(device.ParametersManager);
            ParameterList.WriteThrough = () => application.IsConnected ? device : null;
            ParameterList.ValueEdited += (id, accepted) => ShowMessage(id + (accepted ? ": value changed" : ": value refused"));
            // The list's business presenter (the "ParameterList" panel of data/Dtm.xml) learns the tree node the user selects:
            // the last level of the selected row's group.
            var listPresenter = application.GuiManager?.IsPanelKnown(ParameterListPanelId) == true
                ? application.GuiManager.GetPanel(ParameterListPanelId)?.CreateHMIPresenter(ParameterListPanelId) : null;
            ParameterList.Grid.CurrentCellChanged += (s, e) =>
            {
                var group = Convert.ToString(ParameterList?.Grid.CurrentRow?.Cells["Group"].Value);
                if (listPresenter != null && !string.IsNullOrEmpty(group))
                {
                    listPresenter.SetInfo("UpdateSelectedNodeToAttribute", group.Split('/').Last());
                }
            };
            Workspace.Controls.Add(ParameterList);
            return ParameterList;
        }

        private void ClearParameterList()
        {
            if (ParameterList != null)
            {
                application.GuiManager?.ReleasePanel(ParameterListPanelId);
                Workspace.Controls.Remove(ParameterList);
                ParameterList.Dispose();
                ParameterList = null;
            }
        }

        /// <summary>Restores the device's factory settings through its parameters manager port.</summary>
        public void RestoreFactorySettings(DD.SysDev.Architecture.DeviceBrick device)
        {
            var port = device.ParametersManager as CommonParametersManager.IDtmParametersManagerPort;
            if (port == null)
            {
                ShowMessage(device.Name + ": no factory settings");
                return;
            }
            port.ResetToFactorySettings();
            ParameterList?.Refresh();
            ShowMessage(device.Name + ": factory settings restored");
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
            ShowMessage(serviceId + ": " + (result == null ? "done" : string.Join(", ", result.Select(r => r?.ToString() ?? "null"))));
        }
    }
}
