// Stand-in for the maker's DTM framework: a panel of the DTM (a WinForms user control) created by the GUI manager from its entry
// in data/Dtm.xml; it creates its HMI presenter, builds its layout, and reaches the other panels through the manager.
using System.Windows.Forms;
using GUILibraryInterfaces.Common.PropertyModel;
using GUILibraryInterfaces.UIPresenter;
using GUIManager.Architecture;

namespace GUILibraryInterfaces.BaseClassContainer
{
    public class PanelContainer : UserControl
    {
        protected string panelId;

        private HMIPresenter hmiPresenter;

        /// <summary>The panel's id, as data/Dtm.xml names it.</summary>
        public string PanelId
        {
            get { return panelId; }
            set { panelId = value; }
        }

        /// <summary>The GUI manager that created the panel.</summary>
        public GUIManagerBrick GuiManager { get; set; }

        /// <summary>The kernel of the DTM the panel belongs to (through its GUI manager).</summary>
        protected ArchitectureLayer.Architecture.IKernel kernel
        {
            get { return GuiManager?.Kernel; }
        }

        public virtual HMIPresenter CreateHMIPresenter(string id)
        {
            if (hmiPresenter == null)
            {
                hmiPresenter = new HMIPresenter(id, this);
            }
            return hmiPresenter;
        }

        public virtual HMIPresenter GetHMIPresenter(string id)
        {
            return hmiPresenter;
        }

        /// <summary>The panel's back colour, visibility and widget identifier as model attributes may set them.</summary>
        public PanelProperty PSBackColor { get; } = new PanelProperty();

        public PanelProperty PSVisible { get; } = new PanelProperty();

        public PanelProperty PSWidgetIdentifer { get; } = new PanelProperty();

        /// <summary>Whether the user may change the panel's values (set by the frame).</summary>
        public bool AllowModification { get; private set; } = true;

        public virtual void SetAllowModificationValue(bool allowModification)
        {
            AllowModification = allowModification;
        }

        /// <summary>The data the caller gave the panel (dialog boxes).</summary>
        public object[] UserData { get; private set; }

        public virtual void SetUserData(params object[] userData)
        {
            UserData = userData;
        }

        /// <summary>A property a business presenter sets (SetPropertyValue); false when the panel has no such property.</summary>
        public virtual bool UpdatePropertyValue(string propertyName, object propertyValue)
        {
            return false;
        }

        /// <summary>Asks the frame to show the help at a topic (a "ShowHelp" event of the kernel).</summary>
        public void ShowHelp(string topic)
        {
            GuiManager?.Kernel?.ServicesManager.NotifyEvent("ShowHelp", topic);
        }

        /// <summary>The user asked for the panel's help.</summary>
        protected virtual void OnDTMHelpRequested(System.ComponentModel.CancelEventArgs helpEventArgs)
        {
        }

        public virtual void BuildLayout(string context)
        {
        }

        public virtual void DestroyLayout()
        {
        }

        public virtual void Unload()
        {
        }

        /// <summary>Another panel, created (with its presenters) by the GUI manager when not open yet.</summary>
        public PanelContainer GetPanel(string id)
        {
            return GuiManager?.GetPanel(id);
        }
    }
}
