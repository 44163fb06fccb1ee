// Stand-in for the maker's DTM framework: a topology panel: the drive's panel above, a help
// button, and OK / Cancel buttons; OK applies the panel (ClickingButtonOK) once ValidateDialog
// accepts it.
using System;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;

namespace HMIDeviceLibrary.TopologyPanel
{
    public class TopologyHMIPanel : PanelContainer
    {
        protected TopologyHMIPresenter topologyHMIPresenter;

        protected Button psButtonHelp;

        protected Button psButtonOK;

        protected Button psButtonCancel;

        public TopologyHMIPanel()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            psButtonCancel = new Button { Name = "psButtonCancel", Text = "Cancel", AutoSize = true };
            psButtonOK = new Button { Name = "psButtonOK", Text = "OK", AutoSize = true };
            psButtonHelp = new Button { Name = "psButtonHelp", Text = "Help", AutoSize = true };
            psButtonOK.Click += (sender, e) => ApplyTopology();
            psButtonCancel.Click += (sender, e) => Cancelled?.Invoke(this, EventArgs.Empty);
            buttons.Controls.AddRange(new Control[] { psButtonCancel, psButtonOK, psButtonHelp });
            Controls.Add(buttons);
        }

        /// <summary>The topology was applied (OK accepted).</summary>
        public event EventHandler Applied;

        public event EventHandler Cancelled;

        /// <summary>What OK does: the drive's panel applies its choice when ValidateDialog accepts it; true when applied.</summary>
        public bool ApplyTopology()
        {
            if (!ValidateDialog())
            {
                return false;
            }
            ClickingButtonOK();
            Applied?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected virtual bool ValidateDialog()
        {
            return true;
        }

        protected virtual void ClickingButtonOK()
        {
        }
    }
}
