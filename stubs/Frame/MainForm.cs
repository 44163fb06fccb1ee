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
                foreach (var panel in application.Panels.Where(p => p.Device == device))
                {
                    node.Nodes.Add(panel.Id, panel.Text).Tag = panel;
                }
            }
            Tree.ExpandAll();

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

            Workspace = new Panel { Dock = DockStyle.Fill };
            Status = new StatusStrip();
            ConnectionLabel = new ToolStripStatusLabel();
            MessageLabel = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            Status.Items.AddRange(new ToolStripItem[] { ConnectionLabel, MessageLabel });

            Controls.Add(Workspace);
            Controls.Add(Tree);
            Controls.Add(MainMenu);
            Controls.Add(Status);
            MainMenuStrip = MainMenu;

            application.Kernel.ServicesManager.ErrorNotified += (s, e) => ShowMessage(e.Level + ": " + e.Data);
            application.Kernel.ServicesManager.EventNotified += (s, e) => ShowMessage(e.Id);
            RefreshConnectionState();
        }

        public TreeView Tree { get; }

        public MenuStrip MainMenu { get; }

        public Panel Workspace { get; }

        public StatusStrip Status { get; }

        public ToolStripStatusLabel ConnectionLabel { get; }

        public ToolStripStatusLabel MessageLabel { get; }

        public void RefreshConnectionState()
        {
            ConnectionLabel.Text = application.Kernel.DtmMode == DtmMode.Offline ? "Offline" : "Connected";
        }

        private void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowMessage(message)));
                return;
            }
            MessageLabel.Text = message;
            RefreshConnectionState();
        }

        public object[] RunEntry(MenuEntry entry)
        {
            object[] result;
            try
            {
                result = application.Run(entry, this);
            }
            catch (Exception exception)
            {
                ShowMessage(entry.Text + ": " + exception.Message);
                return null;
            }
            ShowMessage(entry.Text + ": " + (result == null ? "no result" : string.Join(", ", result.Select(r => r?.ToString() ?? "null"))));
            return result;
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
            ShowMessage(serviceId + ": " + (result == null ? "done" : string.Join(", ", result.Select(r => r?.ToString() ?? "null"))));
        }
    }
}
