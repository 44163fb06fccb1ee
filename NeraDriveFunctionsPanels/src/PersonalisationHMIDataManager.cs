using System.Collections.Generic;
using BriveDex.Personalisation;
using MenuDataItem = BriveDex.Personalisation.DrarovoPersonalisationCommon.MenuDataItem;
using SwapMenuElement = BriveDex.Personalisation.DrarovoPersonalisationCommon.SwapMenuElement;
using HMINodeParameterInfo = BriveDex.Personalisation.DrarovoPersonalisationCommon.HMINodeParameterInfo;
using PCDState = BriveDex.Personalisation.DrarovoPersonalisationCommon.PCDState;

namespace NeraDriveFunctionsPanels.Personalisation
{
    /// <summary>
    /// The personalisation screen's view of its data: the My Menu and hidden parameter lists, the
    /// channel lock state and the trees of the two tabs, all asked of the business presenter
    /// through the HMI presenter; the screen's edits go to the presenter as actions on a tab.
    /// </summary>
    public class PersonalisationHMIDataManager
    {
        private readonly NeraPersonalisationScreenHMIPresenter hmiPresenter;

        public PersonalisationHMIDataManager(NeraPersonalisationScreenHMIPresenter hmiPresenter)
        {
            this.hmiPresenter = hmiPresenter;
        }

        /// <summary>The My Menu entries, in menu order, as last read from the presenter.</summary>
        public List<HMIData> MyMenuList { get; private set; } = new List<HMIData>();

        /// <summary>The hidden parameters, as last read from the presenter.</summary>
        public List<HMIData> HiddenParamList { get; private set; } = new List<HMIData>();

        /// <summary>The channels whose access is locked (PCD), as read or as the user set them.</summary>
        public PCDState PCDStateValue { get; private set; }

        /// <summary>The tree of a tab's parameters under its root menu node; null when the presenter has none.</summary>
        public HMINode BuildMyMenu(string currentTab)
        {
            var groups = hmiPresenter.PerformAction("GetNodeGroupInfo", new object[] { currentTab }) as Dictionary<object, List<object>>;
            if (groups == null)
            {
                return null;
            }
            foreach (var group in groups)
            {
                return BuildMenuNode(group.Key as string, group.Value);
            }
            return null;
        }

        private HMINode BuildMenuNode(string groupLabel, List<object> children)
        {
            var name = hmiPresenter.PerformAction("GetGroupName", new object[] { groupLabel }) as string ?? groupLabel;
            var node = new HMINode(name);
            node.SetHMIParam(groupLabel, name, true, false);
            node.ParamStatusPty.HMIIdentName = name;
            foreach (var child in children ?? new List<object>())
            {
                var parameter = child as HMINodeParameterInfo;
                if (parameter != null)
                {
                    var parameterNode = new HMINode();
                    parameterNode.SetHMIParam(parameter.ID, parameter.ShortLabel, false, parameter.IsHide);
                    parameterNode.ParamStatusPty.HMIIdentName = parameter.ID;
                    parameterNode.Text = HMIData.BuildMyMenuText(parameterNode.ParamStatusPty);
                    node.Nodes.Add(parameterNode);
                }
                var subGroups = child as Dictionary<object, List<object>>;
                if (subGroups != null)
                {
                    foreach (var subGroup in subGroups)
                    {
                        node.Nodes.Add(BuildMenuNode(subGroup.Key as string, subGroup.Value));
                    }
                }
            }
            return node;
        }

        public void GetMyMenuList()
        {
            MyMenuList = hmiPresenter.GetInfo("GetMyMenuList") as List<HMIData> ?? new List<HMIData>();
        }

        public void GetHiddenParamsList()
        {
            HiddenParamList = hmiPresenter.GetInfo("GetHiddenParamsList") as List<HMIData> ?? new List<HMIData>();
        }

        public void ReadPcdState()
        {
            var state = hmiPresenter.GetInfo("GetPCDState");
            if (state is PCDState)
            {
                PCDStateValue = (PCDState)state;
            }
        }

        /// <summary>Adds a parameter to the tab's list; false when the presenter refuses it.</summary>
        public bool Add(MenuDataItem item, string currentTab)
        {
            return hmiPresenter.PerformAction("Add", new object[] { item, currentTab }) as bool? ?? false;
        }

        /// <summary>Removes the entries at these (zero-based) positions of the tab's list.</summary>
        public void Remove(List<int> positions, string currentTab)
        {
            hmiPresenter.PerformAction("Remove", new object[] { positions, currentTab });
        }

        public void RemoveAll(string currentTab)
        {
            hmiPresenter.PerformAction("RemoveAll", new object[] { currentTab });
        }

        /// <summary>Swaps two entries of the tab's list; false when a position is out of range.</summary>
        public bool SwapMyMenuElement(SwapMenuElement swap, string currentTab)
        {
            return hmiPresenter.PerformAction("SwapMyMenuElement", new object[] { swap, currentTab }) as bool? ?? false;
        }

        public void HideAllParameters(List<MenuDataItem> items, string currentTab)
        {
            hmiPresenter.PerformAction("HideAll", new object[] { items, currentTab });
        }

        public void UpdatePcdState(PCDState state, string currentTab)
        {
            PCDStateValue = state;
            hmiPresenter.PerformAction("UpdatePcdState", new object[] { state, currentTab });
        }

        /// <summary>Writes the lists and the channel lock to the model (and the drive, when connected).</summary>
        public void Apply(string currentTab)
        {
            hmiPresenter.PerformAction("Apply", new object[] { currentTab });
        }
    }
}
