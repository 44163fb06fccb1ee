/*
 * Extends the grid presenter with per-row parameter tracking, upload-aware cell refresh,
 * lock-driven bulk update and safety confirmation of edits. InitializePresenter looks up the
 * function manager and parameter bricks and subscribes to the LockUI and UploadInProgress
 * attributes; ReleasePresenter removes those subscriptions and the per-row ones. For each grid
 * row, ApplyExtededCellSettingsForTheRow creates a DrarovoParameterRowInfo, which reads
 * RowInformation and PanelId and adds refresh messages to cellUpdateEventInfo while
 * UploadInProgress is true. The upload handler sends and clears that queue when the upload ends,
 * and GetSafetyDialogResult shows an accept/decline dialog for parameters listed in the safety
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CommonFmkBusinessLib;
using CommonFmkBusinessLib.ExtPSGridGrouping.Model;
using CommonFmkBusinessLib.HierarchicalGrid;
using CommonParameterTemplates;
using CommonParametersManager.Valorizations.Parameters;
using GUIDeviceLibrary.SafetyPopup;
using GUILibraryInterfaces.DataObjects.Common;
using GUILibraryInterfaces.UiGrid;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces;
using KernelInterfaces.Techno;
using NeraParametersManager;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;
using DD.FM.Architecture;
using GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel;
using CalbeNor.ExtPSGridGrouping.Model;

namespace CalbeNor.HierarchicalGrid
{
    public class DrarovoGridPanelBusinessPresenter : GridPanelBusinessPresenter
    {
        private DD.FM.Architecture.FunctionsManagerBrick _functionManager;
        /// <summary>
        /// Appended to the kernel DomainId after a '#' separator to find the function manager.
        /// </summary>
        private const string FunctionsManagerBrickPath = "FunctionModule#FunctionModule.DD.UserFunctions";
        /// <summary>
        /// Appended to DomainId directly, since it already starts with '#'.
        /// </summary>
        private const string SystemDeviceModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        /// <summary>
        /// Read in TreatCurrentRequest to decide whether the compare column is shown and what
        /// header it gets.
        /// </summary>
        private const string EnviromentCompareStatusAttribute = "MDL#Environment|CFG#ConfigurationCompare|PRM#ConfigurationCompare|ATB#CompareStatus";
        private const string EnviromentProjectNameAttribute = "MDL#Environment|CFG#ConfigurationCompare|PRM#ConfigurationCompare|ATB#ProjectName";
        private const string SafetyWarningDialogId = "SafetyWarningDialogId";
        /// <summary>
        /// Property names and column id passed to SetPropertyValue when a configuration compare is
        /// active.
        /// </summary>
        private const string _SHOW_COLUMN = "ShowColumn";
        private const string _COLUMN_NAME = "CompareValue";
        private const string _SET_COLUMN_HEADER = "SetColumnHeader";
        private IAttribute lockUiAttribute;
        private IAttribute UploadInProgressAttribute;
        private IAttribute compareStatus;
        private IAttribute projectName;
        private NeraParametersManagerBrick devicePm;

        /// <summary>
        /// Records that a lock was seen, so the unlock branch of the lock handler acts only after a
        /// lock.
        /// </summary>
        private bool lockUI;
        /// <summary>
        /// Public so row infos can choose between sending and queueing; set in this class from the
        /// UploadInProgress attribute.
        /// </summary>
        public bool UploadInProgress;
        /// <summary>
        /// Together with _lastEditiedParamCode, lets a repeated edit of the same parameter skip the
        /// dialog once it was accepted.
        /// </summary>
        private bool _safetyValidated;
        private string _lastEditiedParamCode;
        private SafetyMessages m_safetyMsgs = new SafetyMessages();
        /// <summary>
        /// Refresh messages queued by row infos during an upload; sent in order and cleared when
        /// the upload ends.
        /// </summary>
        public List<UIMessagesLibrary.UISpecificMessages.HMIEventMessage> cellUpdateEventInfo = new List<UIMessagesLibrary.UISpecificMessages.HMIEventMessage>();
        // List for DrarovoParameterRowInfo presenter class implementing static style role and events during compound component refresh loops
        private readonly List<DrarovoParameterRowInfo> ParameterRowsInfoList = new List<DrarovoParameterRowInfo>();

        /// <summary>
        /// Called for every row the grid builds. Rows are matched by RowId through
        /// DrarovoParameterRowInfo.Equals, so a row already tracked is not initialised a second
        /// time and keeps its first subscriptions.
        /// </summary>
        public override void ApplyExtededCellSettingsForTheRow(
            List<CellElement> listOfCellElements, 
            IParameter param, 
            string rowId)
        {
            // A new instance is built only to test membership; it is initialised and kept only
            // when no tracked row has the same RowId.
            var drarovoRowInfo = new DrarovoParameterRowInfo(rowId, this);
            if (!ParameterRowsInfoList.Contains(drarovoRowInfo))
            {
                drarovoRowInfo.Initialise(param, listOfCellElements);
                ParameterRowsInfoList.Add(drarovoRowInfo);
            }
        }

        public override void RemoveExtendedCellSettingsForTheRow(RowInfo info)
        {
            // Remove the protected element that corresponds to the specified row
            foreach (var rowInfo in ParameterRowsInfoList)
            {
                // Rows are found by comparing RowId with the row's ParameterPath. The break right
                // after Remove ends the foreach, which would otherwise fail on a list changed
                // during enumeration.
                if (rowInfo.RowId == info.ParameterPath)
                {
                    rowInfo.ReleaseEventHandlers();
                    ParameterRowsInfoList.Remove(rowInfo);
                    break;
                }
            }
            // let the old active one remove the base specific behavior
            base.RemoveExtendedCellSettingsForTheRow(info);
        }

        // Pointer to the Panel Id is rewritten ok because the COmpound context data is overwritten by new Events when the component is reused.
        // Pointer to the Panel Id is then ready to dispatch events to the new panels that display the new compound data.
        public string PanelId => panelId;
        /// <summary>
        /// Exposes the base rowsInformation table that row infos look up by RowId.
        /// </summary>
        public IDictionary<string, RowInfo> RowInformation => rowsInformation;

        public override bool ReleasePresenter()
        {
            // Cleanup the static view specific protected area for inactive panels
            if (ParameterRowsInfoList != null)
            {
                // Every row's handlers are detached before the list is cleared, so the parameters
                // no longer call back into rows of this presenter.
                foreach (var rowInfo in ParameterRowsInfoList)
                {
                    rowInfo.ReleaseEventHandlers();
                }
                ParameterRowsInfoList.Clear();
            }
            // since presenter remains active after Inactive, modiffication of the underlying data model impact its behavior and we disable them here
            if (lockUiAttribute != null)
            {
                lockUiAttribute.ValueChanged -= lockUiAttribute_ValueChanged;
            }

            if (UploadInProgressAttribute != null)
            {
                UploadInProgressAttribute.ValueChanged -= UploadInProgressAttribute_ValueChanged;
            }
            return base.ReleasePresenter();
        }

        public override bool InitializePresenter(string paramPanelId)
        {
            // Loads the safety dictionaries that GetSafetyDialogResult reads.
            m_safetyMsgs.FillSafetyDictionaries(dataSourcePM);
            _functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#" + FunctionsManagerBrickPath);
            // The cast yields null when the brick is not a DrarovoParametersManagerBrick. In that
            // case lock monitoring is not set up, and editing is never switched into bulk update
            // mode.
            devicePm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel") as NeraParametersManagerBrick;
            if (devicePm != null)
            {
                // Path to the device LockUI value: model DeviceParameters, configuration
                // UIManagement, parameter LockUI, attribute Value.
                lockUiAttribute = devicePm.GetModel("DeviceParameters")
                                                 .GetConfiguration("UIManagement")
                                                 .GetParameter("LockUI")
                                                 .GetAttribute("Value");

                if (lockUiAttribute != null)
                {
                    lockUiAttribute.ValueChanged += lockUiAttribute_ValueChanged;
                }
            }

            var psPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + SystemDeviceModuleElementId);
            if (psPm != null)
            {
                // compareStatus and projectName are only read on request; only UploadInProgress
                // gets a change handler.
                UploadInProgressAttribute =
                    psPm.parameterManagerPort.GetAttribute(
                        "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#UploadInProgress");
                compareStatus =
                    psPm.parameterManagerPort.GetAttribute(EnviromentCompareStatusAttribute);
                projectName =
                    psPm.parameterManagerPort.GetAttribute(EnviromentProjectNameAttribute);

                if (UploadInProgressAttribute != null)
                {
                    UploadInProgressAttribute.ValueChanged += UploadInProgressAttribute_ValueChanged;
                }
            }

            return base.InitializePresenter(paramPanelId);
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // An exact type comparison, so only GetInfoRqst itself takes this path; the request
            // always goes on to the base afterwards.
            if (request.GetType() == typeof(UIMessagesLibrary.UISpecificMessages.GetInfoRqst))
            {
                var requestMessage = (UIMessagesLibrary.UISpecificMessages.GetInfoRqst)request;
                string infoId = requestMessage.InfoId;
                object[] arguments = requestMessage.arguments;
                if (infoId == "GetHierarchyLevelList")
                {
                    // While a compare is active, shows the CompareValue column and, when a project
                    // name attribute exists, uses its value as that column's header.
                    if (compareStatus != null && compareStatus.AsBoolean())
                    {
                        SetPropertyValue(panelId, _SHOW_COLUMN, _COLUMN_NAME);
                        if (projectName != null)
                        {
                            SetPropertyValue(panelId, _SET_COLUMN_HEADER, new object[] { _COLUMN_NAME, projectName.AsString() });
                        }
                    }
                }
            }

            return base.TreatCurrentRequest(request);
        }

        /// <summary>
        /// Example: three cells change during an upload, so three messages are queued; when the
        /// attribute turns false they are sent in that order and the list is emptied.
        /// </summary>
        private void UploadInProgressAttribute_ValueChanged(
            object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                bool uploadInProgress = attribute.AsBoolean();
                UploadInProgress = uploadInProgress;

                if (uploadInProgress == false)
                {
                    foreach (var uiEventMessage in cellUpdateEventInfo)
                    {
                        NotifyCellRefreshEvent(uiEventMessage);
                    }

                    cellUpdateEventInfo.Clear();
                }
            }
        }

        private void NotifyCellRefreshEvent(UIMessagesLibrary.UISpecificMessages.HMIEventMessage cellRefreshEventInfo)
        {
            // Each message is sent alone, as a one-item array.
            if (cellRefreshEventInfo != null)
            {
                NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshEventInfo }, false);
            }
        }

        private void lockUiAttribute_ValueChanged(
            object sender, IAttribute attribute)
        {
            //Monitors UILockUI info to switch UI in Bulk Update mode when MFP encounters Download activation.
            if (attribute.AsBoolean())
            {
                IsBulkUpdate = true;
                lockUI = attribute.AsBoolean();
            }
            else
            {
                // Reads the stored attribute again so it acts only when a lock was seen and the
                // device is still unlocked.
                if (lockUI && !lockUiAttribute.AsBoolean())
                {
                    // Before leaving bulk update, reapplies the read-only state of the device's
                    // mutable parameters using GatingOffActivated.
                    SetParameterReadOnly(devicePm.MutableParameterIdList, devicePm.GatingOffActivated);
                    IsBulkUpdate = false;
                }
            }
        }

        /// <summary>
        /// Returns false when no function manager was found, and true for parameters with no safety
        /// entry or a null one. Otherwise the dialog shows unless the same parameter was accepted
        /// last time. Example: edit A (safety), accept gives true; edit A again gives true with no
        /// dialog; edit B (not listed) gives true and records B; edit A again shows the dialog.
        /// </summary>
        public override bool GetSafetyDialogResult(string paramCode)
        {
            var isSafetyValidated = false;
            if (_functionManager != null)
            {
                if (m_safetyMsgs.SafetyParameters.TryGetValue(paramCode, out var safetyParameter))
                {
                    if (safetyParameter != null)
                    {
                        if ((_lastEditiedParamCode != paramCode) || ((_lastEditiedParamCode == paramCode) && !_safetyValidated))
                        {
                            _lastEditiedParamCode = paramCode;
                            var statementOfAvoidance = safetyParameter.StatementOfAvoidance;
                            var statementOfHazard = safetyParameter.StatementOfHazard;
                            var statementOfConsequnce = safetyParameter.Category.StatementOfConsequence;
                            var categoryTitle = safetyParameter.Category.Title;

                            var safetyParams = 
                                new SafetyParams(
                                    (SafetyParams.eSafetyType)Enum.Parse(
                                        typeof(SafetyParams.eSafetyType), safetyParameter.Category.Type.ToString()), 
                                        categoryTitle, SafetyParams.ePopupButtonType.AcceptDeclineButtons, 
                                        statementOfHazard, statementOfAvoidance, statementOfConsequnce, string.Empty);

                            var returnValue = _functionManager.DisplayComplexDialogBoxNoBorder(SafetyWarningDialogId, new object[] { safetyParams });

                            // Accepted only when the first returned item is an int equal to
                            // Accepted; a null or empty result counts as declined.
                            if (returnValue != null && returnValue.Length > 0 && returnValue[0] is int && (int)returnValue[0] == (int)eModalDialogResult.Accepted)
                            {
                                isSafetyValidated = true;
                                _safetyValidated = true;
                            }
                            else
                            {
                                _safetyValidated = false;
                            }
                        }
                        else
                        {
                            isSafetyValidated = true;
                        }
                    }
                    else
                    {
                        isSafetyValidated = true;
                    }
                }
                else
                {
                    isSafetyValidated = true;
                    // Recording a non-safety parameter means a later edit of a safety parameter
                    // shows its dialog again.
                    _lastEditiedParamCode = paramCode;
                }
            }

            return isSafetyValidated;
        }
    }
}
