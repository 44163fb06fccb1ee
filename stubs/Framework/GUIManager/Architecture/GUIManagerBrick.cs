// Stand-in for the maker's DTM framework: the GUI manager brick: it knows the DTM's panels (id, HMI panel class, business
// presenter class, from data/Dtm.xml), creates a panel with its HMI presenter and business presenter, wires them,
// initializes the business presenter, builds the panel's layout, and releases them; it shows a panel as a modal dialog
// box (each panel is offered to the functions manager's DisplayComplexDialogBox), on the frame's window thread.
using System;
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture;
using System.Windows.Forms;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using GUIManager.Common;

namespace GUIManager.Architecture
{
    public class GUIManagerBrick : ArchitectureElement
    {
        private readonly Dictionary<string, PanelDescription> descriptions = new Dictionary<string, PanelDescription>();
        private readonly Dictionary<string, PanelData> panels = new Dictionary<string, PanelData>();

        public GUIManagerBrick(string id, IKernel kernel)
            : base(id, kernel)
        {
        }

        /// <summary>Makes a panel known: its id, its HMI panel class and business presenter class ("Ns.Type, Assembly").</summary>
        public void RegisterPanel(string panelId, string text, string hmiClass, string presenterClass, IDeviceBrick device)
        {
            lock (descriptions)
            {
                descriptions[panelId] = new PanelDescription { Text = text, HmiClass = hmiClass, PresenterClass = presenterClass, Device = device };
            }
            FunctionsManagerBrick.RegisterComplexDialogBox(panelId, (border, userData) => ShowDialogBox(panelId, border, userData));
        }

        public bool IsPanelKnown(string panelId)
        {
            lock (descriptions)
            {
                return panelId != null && descriptions.ContainsKey(panelId);
            }
        }

        /// <summary>The data of an open panel, or null.</summary>
        public PanelData GetPanelData(string panelId)
        {
            PanelData data;
            lock (panels)
            {
                return panelId != null && panels.TryGetValue(panelId, out data) ? data : null;
            }
        }

        /// <summary>The panel with this id, created with its presenters when not open yet; null for an unknown id.</summary>
        public PanelContainer GetPanel(string panelId)
        {
            var data = GetPanelData(panelId) ?? CreatePanel(panelId);
            return data?.Panel;
        }

        /// <summary>The panel with its layout built, as the frame shows it.</summary>
        public PanelContainer OpenPanel(string panelId, string context = "")
        {
            var panel = GetPanel(panelId);
            // The panel gets its window first, as a shown panel has one: the panels act on the values their layout
            // brings only once they have a window.
            if (panel != null && !panel.IsHandleCreated)
            {
                panel.CreateControl();
            }
            panel?.BuildLayout(context);
            return panel;
        }

        /// <summary>Releases an open panel: its business presenter, its layout, the panel.</summary>
        public bool ReleasePanel(string panelId)
        {
            PanelData data;
            lock (panels)
            {
                if (!panels.TryGetValue(panelId, out data))
                {
                    return false;
                }
                panels.Remove(panelId);
            }
            var released = data.Presenter == null || data.Presenter.ReleasePresenter();
            data.Panel.DestroyLayout();
            data.Panel.Unload();
            data.Panel.Dispose();
            // The panels it showed inside it (its pages) went with it: their presenters are released too.
            List<PanelData> disposed;
            lock (panels)
            {
                disposed = panels.Values.Where(p => p.Panel.IsDisposed).ToList();
                disposed.ForEach(p => panels.Remove(p.PanelId));
            }
            disposed.ForEach(p => p.Presenter?.ReleasePresenter());
            return released;
        }

        /// <summary>
        /// Shows a panel as a modal dialog box: a new panel with its presenters, given the caller's data, in a window
        /// of its own; returns the dialog's Result (PSDialogBoxGeneric) once it is closed.
        /// </summary>
        public object[] ShowDialogBox(string panelId, bool border, params object[] userData)
        {
            if (WindowThread.InvokeRequired)
            {
                return WindowThread.Run(() => ShowDialogBox(panelId, border, userData));
            }
            var data = CreatePanel(panelId, false);
            if (data == null)
            {
                return null;
            }
            try
            {
                data.Panel.SetUserData(userData);
                data.Panel.BuildLayout(string.Empty);
                using (var form = new Form())
                {
                    var dialog = data.Panel as PSDialogBoxGeneric;
                    form.Text = dialog?.Title ?? data.Text ?? panelId;
                    form.FormBorderStyle = border ? FormBorderStyle.FixedDialog : FormBorderStyle.None;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ClientSize = data.Panel.Size;
                    data.Panel.Dock = DockStyle.Fill;
                    form.Controls.Add(data.Panel);
                    form.ShowDialog();
                    form.Controls.Remove(data.Panel);
                }
                return (data.Panel as PSDialogBoxGeneric)?.Result;
            }
            finally
            {
                data.Presenter?.ReleasePresenter();
                data.Panel.DestroyLayout();
                data.Panel.Unload();
                data.Panel.Dispose();
            }
        }

        private PanelData CreatePanel(string panelId, bool keep = true)
        {
            PanelDescription description;
            lock (descriptions)
            {
                if (panelId == null || !descriptions.TryGetValue(panelId, out description))
                {
                    return null;
                }
            }
            var panel = (PanelContainer)Activator.CreateInstance(Type.GetType(description.HmiClass, true), true);
            panel.PanelId = panelId;
            panel.GuiManager = this;
            (panel as PSDialogBoxGeneric)?.SetKernel(Kernel);
            var data = new PanelData { PanelId = panelId, Text = description.Text, Device = description.Device, Panel = panel };
            if (!string.IsNullOrEmpty(description.PresenterClass))
            {
                data.Presenter = (BusinessPresenter)Activator.CreateInstance(Type.GetType(description.PresenterClass, true), true);
                data.Presenter.SetContext(Kernel, description.Device, this);
            }
            if (keep)
            {
                lock (panels)
                {
                    panels[panelId] = data;
                }
            }
            data.HMIPresenter = panel.CreateHMIPresenter(panelId);
            if (data.HMIPresenter != null)
            {
                data.HMIPresenter.BusinessPresenter = data.Presenter;
                data.Presenter?.AttachHMIPresenter(data.HMIPresenter);
            }
            data.Presenter?.HoldLinksCurrentValues();
            try
            {
                data.Presenter?.InitializePresenter(panelId);
            }
            finally
            {
                data.Presenter?.GiveLinksCurrentValues();
            }
            return data;
        }

        private class PanelDescription
        {
            public string Text;
            public string HmiClass;
            public string PresenterClass;
            public IDeviceBrick Device;
        }
    }
}
