using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ArchitectureLayer;
using ArchitectureLayer.Services;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmInterfaces;
using KernelInterfaces;
using NeraInterpreter;
using ParametersManager.Services;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace NeraParametersManager
{
    /// <summary>
    /// NERA-specific Parameters Manager Brick
    /// </summary>
    public partial class NeraParametersManagerBrick : DtmParameterManagerBrick, IAsynchronousServiceLauncher
    {
        #region Panel Builder

        /// <summary>
        /// Handles and updates the panel builder group when the groups are locked in DFS mode.
        /// </summary>
        /// <param name="panelBuilderGroup">The panel builder group.</param>
        /// <param name="firmwareUpdateGrgId">The firmware update group identifier.</param>
        /// <param name="summaryNodeGrpId">The summary node group identifier.</param>
        /// <param name="startDeviceCreationGrpId">The start device creation group identifier.</param>
        /// <param name="updateDeviceRegistrationGrpId">The update device registration group identifier.</param>
        /// <param name="attribApmRegistrationStage">The attribute APM registration stage.</param>
        private void HandleLockedPanelBuilderGroup(IGroup panelBuilderGroup, string firmwareUpdateGrgId, string summaryNodeGrpId, string startDeviceCreationGrpId, string updateDeviceRegistrationGrpId, IAttribute attribApmRegistrationStage)
        {
            // Each subgroup takes at most one branch, tested in this order; a subgroup that is not
            // one of the three special nodes falls only into the first branch.
            foreach (IGroup subGrp in panelBuilderGroup.GetSubgroups())
            {
                // Ids are matched with ordinal comparison, so case and culture differences count
                // as different ids.
                if (IsNonSelectableSubGroup(subGrp.Id, firmwareUpdateGrgId, summaryNodeGrpId, startDeviceCreationGrpId,
                    updateDeviceRegistrationGrpId))
                {
                    // Every subgroup other than firmware update, summary, start device creation
                    // and update device registration is disabled while the groups are locked.
                    EnableDisableTreeviewNodes(subGrp, false);
                }
                else if (IsSummaryNode(subGrp.Id, summaryNodeGrpId)
                    && deviceCreationStatusAtt != null && deviceCreationStatusAtt.AsBoolean() == false)
                {
                    // The summary node is only reselected while the device creation status is
                    // known and false.
                    ToggleSelectedAttribute(subGrp);
                }
                else if (IsStartDeviceCreationNode(subGrp.Id, startDeviceCreationGrpId) && attribApmRegistrationStage != null)
                {
                    // Both registration branches need a registration stage attribute; without one
                    // those nodes are left as they are.
                    UpdateStartDeviceCreationAttributes(subGrp, attribApmRegistrationStage);
                }
                else if (IsUpdateDeviceRegistrationNode(subGrp.Id, updateDeviceRegistrationGrpId) && attribApmRegistrationStage != null)
                {
                    // Selectability here depends on DeviceStatusAttrib and RegistrationTextAttrib;
                    // RegistrationTextAttrib is dereferenced without a null check.
                    UpdateDeviceRegistrationAttributes(subGrp);
                }
            }
        }

        /// <summary>
        /// Handles and updates the panel builder group when groups are unlocked for Full mode i.e. DFS enter mode is "On".
        /// </summary>
        /// <param name="panelBuilderGroup">The panel builder group.</param>
        /// <param name="startDeviceCreationGrpId">The start device creation group identifier.</param>
        /// <param name="updateDeviceRegistrationGrpId">The update device registration group identifier.</param>
        /// <param name="attribApmRegistrationStage">The attribute APM registration stage.</param>
        /// <param name="summaryNodeGrpId">The summary node group identifier.</param>
        private void HandleUnlockedPanelBuilderGroup(IGroup panelBuilderGroup, string startDeviceCreationGrpId, string updateDeviceRegistrationGrpId, IAttribute attribApmRegistrationStage, string summaryNodeGrpId)
        {
            foreach (IGroup subGrp in panelBuilderGroup.GetSubgroups())
            {
                if (IsStartDeviceCreationNode(subGrp.Id, startDeviceCreationGrpId))
                {
                    // Both attributes must exist before either is changed; a node missing one of
                    // them keeps its current state.
                    IExtendedAttribute visibility = subGrp.GetAttribute("Visibility");
                    IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");

                    if (visibility != null && selectable != null)
                    {
                        // Start device creation is locked in full mode, even though the
                        // unlocked-mode branch for the update node below makes that node
                        // selectable.
                        selectable.ChangeFrom(this, false);
                    }
                }
                else if (IsUpdateDeviceRegistrationNode(subGrp.Id, updateDeviceRegistrationGrpId))
                {
                    IExtendedAttribute visibility = subGrp.GetAttribute("Visibility");
                    IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");

                    if (visibility != null && selectable != null)
                    {
                        // Setting false before true makes sure a real change from false to true is
                        // raised, even when the value was already true.
                        selectable.ChangeFrom(this, false);
                        selectable.ChangeFrom(this, true);
                        visibility.ChangeFrom(this, true);
                    }

                    // The stage is moved to Set1 only when it already holds a value; an empty
                    // stage is left empty.
                    if (attribApmRegistrationStage != null && !string.IsNullOrEmpty(attribApmRegistrationStage.AsString()))
                    {
                        attribApmRegistrationStage.ChangeFrom(this, (int)ParameterSet.Set1);
                    }
                }

                // If the device is not factory released, manage the tree nodes and their greying
                if (IsNonSelectableSubGroup(subGrp.Id, null, summaryNodeGrpId, startDeviceCreationGrpId, updateDeviceRegistrationGrpId))
                {
                    // Passing null as the firmware id re-enables every subgroup other than the
                    // summary and registration nodes, the firmware update node included.
                    EnableDisableTreeviewNodes(subGrp, true);
                }
                else if (IsSummaryNode(subGrp.Id, summaryNodeGrpId))
                {
                    ToggleSelectedAttribute(subGrp);
                }
            }
        }

        /// <summary>
        /// For non sync mode, handles and updates the panel builder group.
        /// </summary>
        /// <param name="panelBuilderGroup">The panel builder group.</param>
        /// <param name="startDeviceCreationGrpId">The start device creation group identifier.</param>
        /// <param name="updateDeviceRegistrationGrpId">The update device registration group identifier.</param>
        /// <param name="attribApmRegistrationStage">The attribute APM registration stage.</param>
        /// <param name="summaryNodeGrpId">The summary node group identifier.</param>
        private void HandleNoSyncPanelBuilderGroup(IGroup panelBuilderGroup, string startDeviceCreationGrpId, string updateDeviceRegistrationGrpId, IAttribute attribApmRegistrationStage, string summaryNodeGrpId)
        {
            // In no-sync mode both registration nodes are handled only when DeviceStatusAttrib
            // holds a value, except for the stage reset below.
            foreach (IGroup subGrp in panelBuilderGroup.GetSubgroups())
            {
                if (IsStartDeviceCreationNode(subGrp.Id, startDeviceCreationGrpId))
                {
                    // Check for null for DeviceStatusAttrib as startup wizard might not be triggered if the readonly param chekbox of startup wizard is unchecked explicitly
                    if (DeviceStatusAttrib != null && !string.IsNullOrEmpty(DeviceStatusAttrib.AsString()))
                    {
                        IExtendedAttribute visibility = subGrp.GetAttribute("Visibility");
                        IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");

                        if (visibility != null && selectable != null)
                        {
                            selectable.ChangeFrom(this, true);
                            visibility.ChangeFrom(this, true);
                        }
                    }

                    // The stage is cleared to None unless the device status is
                    // "RatedDuringUpdate"; a missing DeviceStatusAttrib also clears it.
                    if (attribApmRegistrationStage != null && !string.IsNullOrEmpty(attribApmRegistrationStage.AsString())
                        && (DeviceStatusAttrib == null || string.Compare(DeviceStatusAttrib.AsString(), "RatedDuringUpdate", StringComparison.Ordinal) != 0))
                    {
                        attribApmRegistrationStage.ChangeFrom(this, (int)ParameterSet.None);
                    }
                }
                else if (IsUpdateDeviceRegistrationNode(subGrp.Id, updateDeviceRegistrationGrpId))
                {
                    // Check for null for DeviceStatusAttrib as startup wizard might not be triggered if the readonly param chekbox of startup wizard is unchecked explicitly
                    if (DeviceStatusAttrib != null && !string.IsNullOrEmpty(DeviceStatusAttrib.AsString()))
                    {
                        IExtendedAttribute visibility = subGrp.GetAttribute("Visibility");
                        IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");
                        if (visibility != null && selectable != null)
                        {
                            // Only selectability is turned off here; visibility is not changed.
                            selectable.ChangeFrom(this, false);
                        }

                        // Resetting to false does not work for cut, this extended attrib always desapears
                        IExtendedAttribute selected = subGrp.GetAttribute("Selected");
                        if (selected != null)
                        {
                            // The toggle runs true then false so the value ends up false and a
                            // change is still raised.
                            selected.ChangeFrom(this, true);
                            selected.ChangeFrom(this, false);
                        }
                    }
                }

                // If the device is not factory released, manage the tree nodes and their greying
                if (IsNonSelectableSubGroup(subGrp.Id, null, summaryNodeGrpId, startDeviceCreationGrpId, updateDeviceRegistrationGrpId))
                {
                    // As in unlocked mode, the null firmware id includes the firmware update node.
                    EnableDisableTreeviewNodes(subGrp, true);
                }
                else if (IsSummaryNode(subGrp.Id, summaryNodeGrpId))
                {
                    ToggleSelectedAttribute(subGrp);
                }
            }
        }

        /// <summary>
        /// Determines whether subGrp is selectable or not.
        /// </summary>
        /// <param name="subGrpId">The sub GRP identifier.</param>
        /// <param name="firmwareUpdateGrgId">The firmware update GRG identifier.</param>
        /// <param name="summaryNodeGrpId">The summary node GRP identifier.</param>
        /// <param name="startDeviceCreationGrpId">The start device creation GRP identifier.</param>
        /// <param name="updateDeviceRegistrationGrpId">The update device registration GRP identifier.</param>
        /// <returns><c>true</c> if subGrp is not selectable, <c>false</c> otherwise.</returns>
        private bool IsNonSelectableSubGroup(string subGrpId, string firmwareUpdateGrgId, string summaryNodeGrpId, string startDeviceCreationGrpId, string updateDeviceRegistrationGrpId)
        {
            // A null firmware id matches no subgroup, so callers pass null to include the
            // firmware update node.
            return string.Compare(subGrpId, firmwareUpdateGrgId, StringComparison.Ordinal) != 0 &&
                   string.Compare(subGrpId, summaryNodeGrpId, StringComparison.Ordinal) != 0 &&
                   string.Compare(subGrpId, startDeviceCreationGrpId, StringComparison.Ordinal) != 0 &&
                    string.Compare(subGrpId, updateDeviceRegistrationGrpId, StringComparison.Ordinal) != 0;
        }

        /// <summary>
        /// Determines whether subGrp is summary node or not.
        /// </summary>
        /// <param name="subGrpId">The sub GRP identifier.</param>
        /// <param name="summaryNodeGrpId">The summary node GRP identifier.</param>
        /// <returns><c>true</c> if subGrp is summary node, <c>false</c> otherwise.</returns>
        private bool IsSummaryNode(string subGrpId, string summaryNodeGrpId)
        {
            return string.Compare(subGrpId, summaryNodeGrpId, StringComparison.Ordinal) == 0;
        }

        /// <summary>
        /// Determines whether subGrp is start device creation node or not.
        /// </summary>
        /// <param name="subGrpId">The sub GRP identifier.</param>
        /// <param name="startDeviceCreationGrpId">The start device creation GRP identifier.</param>
        /// <returns><c>true</c> if subGrp is start device creation node, <c>false</c> otherwise.</returns>
        private bool IsStartDeviceCreationNode(string subGrpId, string startDeviceCreationGrpId)
        {
            return string.Compare(subGrpId, startDeviceCreationGrpId, StringComparison.Ordinal) == 0;
        }

        /// <summary>
        /// Determines whether subGrp is update device registration node or not.
        /// </summary>
        /// <param name="subGrpId">The sub GRP identifier.</param>
        /// <param name="updateDeviceRegistrationGrpId">The update device registration GRP identifier.</param>
        /// <returns><c>true</c> if subGrp is update device registration node. <c>false</c> otherwise.</returns>
        private bool IsUpdateDeviceRegistrationNode(string subGrpId, string updateDeviceRegistrationGrpId)
        {
            return string.Compare(subGrpId, updateDeviceRegistrationGrpId, StringComparison.Ordinal) == 0;
        }

        /// <summary>
        /// Toggles the selected attribute.
        /// </summary>
        /// <param name="subGrp">The sub GRP.</param>
        private void ToggleSelectedAttribute(IGroup subGrp)
        {
            // The toggle runs false then true so a change is raised and the node ends up selected
            // even when it already was.
            IExtendedAttribute selected = subGrp.GetAttribute("Selected");
            if (selected != null)
            {
                selected.ChangeFrom(this, false);
                selected.ChangeFrom(this, true);
            }
        }

        /// <summary>
        /// Updates the start device creation node attributes.
        /// </summary>
        /// <param name="subGrp">The sub GRP.</param>
        /// <param name="attribApmRegistrationStage">The attribute APM registration stage.</param>
        private void UpdateStartDeviceCreationAttributes(IGroup subGrp, IAttribute attribApmRegistrationStage)
        {
            // Unlike the other handlers, these attributes are used without a null check, so the
            // node must define both.
            IExtendedAttribute visibility = subGrp.GetAttribute("Visibility");
            IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");
            // Every stage other than the update registration value unlocks and shows the node.
            if (string.Compare(attribApmRegistrationStage.AsString(), deviceRegistrationUpdateValue, StringComparison.Ordinal) != 0)
            {
                selectable.ChangeFrom(this, true);
                visibility.ChangeFrom(this, true);
            }
            else
            {
                // if we are in the form mode "update device registration", no need to unlock the node - else it provokes a very ugly bug (disabled panel)
                selectable.ChangeFrom(this, false);
            }
        }

        /// <summary>
        /// Updates the device registration node attributes.
        /// </summary>
        /// <param name="subGrp">The sub GRP.</param>
        private void UpdateDeviceRegistrationAttributes(IGroup subGrp)
        {
            IExtendedAttribute selectable = subGrp.GetAttribute("Selectable");
            if (selectable != null)
            {
                // The node becomes selectable only when the device was rated during an update and
                // a registration text exists; either one alone locks it.
                bool deviceRated = DeviceStatusAttrib != null && string.Compare(DeviceStatusAttrib.AsString(), "RatedDuringUpdate", StringComparison.Ordinal) == 0;
                bool serialNumberFw = !string.IsNullOrEmpty(RegistrationTextAttrib.AsString());
                selectable.ChangeFrom(this, deviceRated && serialNumberFw);
            }
        }

        #endregion

        #region Callbacks

        #region Delegated methods

        /// <summary>
        /// These are attribute ids matched as exact strings, and "editing" is all lowercase.
        /// </summary>
        private static class AttributeNames
        {
            public const string Value = "Value";
            public const string Editing = "editing";
            public const string ModbusAddress = "mbAddress";
        }

        /// <summary>
        /// Parameter type
        /// </summary>
        public enum ParamType
        {
            /// <summary>
            /// Motor
            /// </summary>
            Motor = 0,
            /// <summary>
            /// User
            /// </summary>
            User = 1,
            /// <summary>
            /// Common
            /// </summary>
            Common = 2,
            /// <summary>
            /// Not classified
            /// </summary>
            NotClassified = 3
        };

        public enum eConfId
        {
            RAM = 0
        }

        #endregion


        /// <summary>
        /// NERA -  Specific Global parameters
        /// </summary>
        public class struct_GP
        {
            /// <summary>
            /// PS3 interpreter
            /// </summary>
            public INeraInterpreter ps3Interpreter;
            /// <summary>
            /// Dictionnary of parameter mnemonic according to the attribute value
            /// </summary>
            public Dictionary<IAttribute, string> dicoParamMnemoByAttValue;
            /// <summary>
            /// This holds the parameters keyed by mnemonic, alongside the mnemonic lookup keyed by
            /// attribute value.
            /// </summary>
            public Dictionary<string, ParametersManager.Valorizations.Parameters.IParameter> dicoParamByMnemo;

        }
        #endregion Callbacks

        #region Private Enums

        /// <summary>
        /// The ParameterSet enum
        /// </summary>
        private enum ParameterSet
        {
            /// <summary>
            /// None must stay first, at 0, because the stage attribute is written with the int cast
            /// of these members.
            /// </summary>
            None,
            Set1,
            Set2,
            Set3,
        }

        #endregion
    }
}
