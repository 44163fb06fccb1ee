// Stand-in for the maker's DTM framework: the business side of a panel's presenters, created by the GUI manager from the panel's
// entry in data/Dtm.xml: it answers the HMI presenters' requests (TreatCurrentRequest) and pushes events to them.
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using GUIManager.Architecture;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace GUILibraryInterfaces.UIPresenter
{
    public abstract class BusinessPresenter
    {
        protected string panelId;

        protected IKernel kernel;

        private readonly List<HMIPresenter> hmiPresenters = new List<HMIPresenter>();

        public string PanelId
        {
            get { return panelId; }
        }

        /// <summary>The device whose entry in data/Dtm.xml holds the panel.</summary>
        public IDeviceBrick Device { get; private set; }

        public GUIManagerBrick GuiManager { get; private set; }

        /// <summary>Called by the GUI manager before InitializePresenter.</summary>
        public void SetContext(IKernel kernel, IDeviceBrick device, GUIManagerBrick guiManager)
        {
            this.kernel = kernel;
            Device = device;
            GuiManager = guiManager;
        }

        public void AttachHMIPresenter(HMIPresenter presenter)
        {
            lock (hmiPresenters)
            {
                if (presenter != null && !hmiPresenters.Contains(presenter))
                {
                    hmiPresenters.Add(presenter);
                }
            }
        }

        public virtual bool InitializePresenter(string id)
        {
            panelId = id;
            return true;
        }

        public virtual bool ReleasePresenter()
        {
            if (linker != null)
            {
                linker.UnRegisterAll();
            }
            lock (hmiPresenters)
            {
                hmiPresenters.Clear();
            }
            return true;
        }

        /// <summary>Answers one request: GetInfo, SetInfo and PerformAction go to their handlers.</summary>
        public virtual UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            var getInfo = request as GetInfoRqst;
            if (getInfo != null)
            {
                return GetInfoIdValue(getInfo.InfoId);
            }
            var setInfo = request as SetInfoRqst;
            if (setInfo != null)
            {
                return SetInfoIdValue(setInfo);
            }
            var action = request as PerformActionRqst;
            if (action != null)
            {
                return PerformAction(action.ActionId, action.Arguments);
            }
            return TreatCurrentExternalRequest(request);
        }

        /// <summary>A request of another kind (none by default).</summary>
        public virtual UiResponseMessage TreatCurrentExternalRequest(UiRequestMessage request)
        {
            return null;
        }

        protected virtual UiResponseMessage GetInfoIdValue(string infoId)
        {
            return new GetInfoRsp(panelId) { InfoId = infoId };
        }

        protected virtual UiResponseMessage SetInfoIdValue(SetInfoRqst request)
        {
            return SetInfoIdValue(request.InfoId, request.Value);
        }

        protected virtual UiResponseMessage SetInfoIdValue(string infoId, object newValue)
        {
            return new SetInfoRsp(panelId) { InfoId = infoId };
        }

        public virtual UiResponseMessage PerformAction(string actionId, object arguments)
        {
            return new PerformActionRspExt(panelId) { ActionId = actionId };
        }

        /// <summary>Pushes events to the panel's HMI presenters.</summary>
        public void NotifyHMIEventOccured(params UiEventMessage[] eventMessages)
        {
            NotifyHMIEventOccured(eventMessages, true);
        }

        public void NotifyHMIEventOccured(UiEventMessage eventMessage, bool synchronous)
        {
            NotifyHMIEventOccured(new[] { eventMessage }, synchronous);
        }

        public void NotifyHMIEventOccured(UiEventMessage[] eventMessages, bool synchronous)
        {
            if (eventMessages == null || eventMessages.Length == 0)
            {
                return;
            }
            HMIPresenter[] presenters;
            lock (hmiPresenters)
            {
                presenters = hmiPresenters.ToArray();
            }
            foreach (var presenter in presenters)
            {
                presenter.SetMessagesFromExternal(eventMessages.Where(m => m != null).ToArray());
            }
        }

        private KernelInterfaces.Linker.DataLinker linker;

        /// <summary>Links the presenter's objects to model elements; each change comes back in NotificationLinkedDataHasChanged.</summary>
        protected KernelInterfaces.Linker.DataLinker Linker
        {
            get { return linker ?? (linker = new KernelInterfaces.Linker.DataLinker(kernel, NotificationLinkedDataHasChanged)); }
        }

        /// <summary>While the GUI manager initializes the presenter, its links give their current values once it is done.</summary>
        internal void HoldLinksCurrentValues()
        {
            Linker.HoldCurrentValues();
        }

        internal void GiveLinksCurrentValues()
        {
            linker?.GiveHeldCurrentValues();
        }

        /// <summary>A model element linked with Linker.RegisterLink(objectId, path) has a new value.</summary>
        public virtual void NotificationLinkedDataHasChanged(object objectId, object newValue)
        {
        }

        /// <summary>Sets a property of a panel: the open panel with that id gets UpdatePropertyValue(name, value).</summary>
        public virtual void SetPropertyValue(string panelId, string propertyName, object value)
        {
            var panel = GuiManager?.GetPanelData(panelId)?.Panel;
            if (panel == null)
            {
                return;
            }
            if (panel.InvokeRequired && panel.IsHandleCreated)
            {
                panel.Invoke((System.Action)(() => panel.UpdatePropertyValue(propertyName, value)));
            }
            else
            {
                panel.UpdatePropertyValue(propertyName, value);
            }
        }

        /// <summary>Sets a property of a panel to several values (given to UpdatePropertyValue as the array).</summary>
        public virtual void SetPropertyValue(string panelId, string propertyName, object[] values)
        {
            SetPropertyValue(panelId, propertyName, (object)values);
        }
    }
}
