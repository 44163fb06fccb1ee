/*
 * Serves the NO FLOW block, which edits the parameters of the "PumpLowFlow" group and applies or
 * restores them as a batch. An "InitData" info request fills _writableParameters with each group
 * parameter's Value attribute, so it has to arrive before any global action; until then Apply and
 * Restore find nothing to work on. On APPLY_DEVICE the modified parameters are written to the
 * drive device through the WriteSynchronizedParameters service and the system's IsEditing state is
 * cleared; local changes are committed only when all of that succeeded. RESTORE_DEVICE cancels
 * local changes, and ReleasePresenter empties the dictionary.
 */
using System.Collections.Generic;
using ArchitectureLayer.Services;
using CommonDtmPresenter.Common;
using KernelInterfaces.Techno;
using static NeraSketchViewCommon.MessageIds.Actions;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel
{
    /// <summary>
    /// Presenter for the NO FLOW block.
    /// </summary>
    public class NoFlowBusinessPresenter : SketchViewCommonBusinessPresenter
    {
        #region Private fields

        /// <summary>
        /// Value attributes of the PumpLowFlow parameters, keyed by parameter Id; each Id is added
        /// at most once, however many times InitData is requested.
        /// </summary>
        private readonly Dictionary<string, IAttribute> _writableParameters = new Dictionary<string, IAttribute>();

        /// <summary>The drive device that Apply writes to.</summary>
        private DD.SysDev.Architecture.IDeviceBrick _deviceBrick;

        /// <summary>The system's IsEditing state, cleared by a successful Apply.</summary>
        private IAttribute isEditingAttr;

        #endregion

        /// <summary>Finds the drive device and the system's IsEditing state used by Apply.</summary>
        public override bool InitializePresenter(string pnlId)
        {
            _deviceBrick = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(kernel.DomainId + "#DEV#Drive#DeviceModule.DD.Device");
            isEditingAttr = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(kernel.DomainId + "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice")
                ?.extraDataParametersManager?.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing");
            return base.InitializePresenter(pnlId);
        }

        #region Public methods

        /// <see cref="KernelInterfaces.Techno.IUiResponseBroker.TreatCurrentRequest"/>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage result = null;

            if (request is GetInfoRqst getInfoRqst)
            {
                if (getInfoRqst.InfoId == "InitData")
                {
                    result = GetInfoIdValue(getInfoRqst.InfoId);
                }
                else
                {
                    result = base.TreatCurrentRequest(request);
                }
            }
            else
            {
                result = base.TreatCurrentRequest(request);
            }

            return result;
        }

        /// <see cref="KernelInterfaces.RegisterableElements.IRegisterable.ReleasePresenter"/>
        public override bool ReleasePresenter()
        {
            _writableParameters.Clear();
            return base.ReleasePresenter();
        }
        #endregion

        #region Private methods

        private IList<IParameter> GetModifiedParameters()
        {
            IList<IParameter> modifiedParameters = new List<IParameter>();

            foreach (var attr in _writableParameters)
            {
                // An attribute counts only if it is marked Modified and its parent is an
                // IParameter; the parent parameter is what gets sent to the device.
                if (attr.Value is not null && attr.Value.Modified
                    && attr.Value.Parent is IParameter parameter)
                {
                    modifiedParameters.Add(parameter);
                }
            }

            return modifiedParameters;
        }

        /// <see cref="CommonDtmPresenter.Common.SketchViewCommonBusinessPresenter.ExecuteAction"/>
        public override PerformActionRspExt ExecuteAction(string actionId, object arguments)
        {
            var result = new PerformActionRspExt(panelId)
            {
                Success = true
            };
            // The modified list is taken before the action is known, so Apply sees the changes
            // that were pending when the request arrived.
            var modifiedParameters = GetModifiedParameters();
            var isApply = false;

            // Any other action id leaves every attribute untouched and still reports Success true.
            if (actionId == "ExecuteGlobalAction")
            {
                var globalAction = (GlobalActions)arguments;

                // A global action that is neither RESTORE_DEVICE nor APPLY_DEVICE leaves isApply
                // false, so the loop below cancels pending changes just as Restore does.
                if (globalAction == GlobalActions.RESTORE_DEVICE)
                {
                    isApply = false;
                    result.Success = true;
                }
                else if (globalAction == GlobalActions.APPLY_DEVICE)
                {
                    isApply = true;
                    result.Success = ExecuteApplyAction(modifiedParameters);
                }

                // Update parameters value
                foreach (var attr in _writableParameters)
                {
                    var attribute = attr.Value;

                    if (attribute is not null)
                    {
                        if (isApply)
                        {
                            // Local changes are committed only when the device write succeeded.
                            // Otherwise they stay pending so the write can be retried.
                            if (result.Success)
                            {
                                attribute.ApplyChanges();
                            }
                        }
                        else
                        {
                            attribute.CancelChanges();
                        }
                    }
                }
            }

            return result;
        }

        private bool ExecuteApplyAction(IList<IParameter> modifiedParameters)
        {
            var result = false;

            // With nothing modified no write is attempted and the method returns false, so an
            // Apply with no changes reports failure and commits nothing.
            if (modifiedParameters.Count > 0)
            {
                var results = kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", _deviceBrick, new object[] { modifiedParameters });

                // The service result is read as a bool in its first slot; a null result array
                // counts as a failed write.
                if (results is not null && (bool)results[0])
                {
                    result = true;

                    // After a successful write, the final result depends on IsEditing: it is true
                    // only when IsEditing is currently true and changing it to false succeeds;
                    // otherwise Apply reports false even though the device was written.
                    if (isEditingAttr is not null && isEditingAttr.AsBoolean())
                    {
                        result = isEditingAttr.ChangeFrom(this, false);
                    }
                    else
                    {
                        result = false;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Gets the data of the specified information id.
        /// </summary>
        /// <param name="infoId">The information id.</param>
        /// <returns>The ui response.</returns>
        private UiResponseMessage GetInfoIdValue(string infoId)
        {
            var rsp = new GetInfoRsp(panelId)
            {
                InfoId = infoId
            };

            if (infoId == "InitData")
            {
                rsp.Value = GetInitialData();
            }

            return rsp;
        }

        private object GetInitialData()
        {
            var parameters = DeviceModel.GetGroup("PumpLowFlow").GetParameters();

            // An empty group returns false as the response value, and no attributes are recorded.
            if (parameters.Count == 0)
            {
                return false;
            }

            foreach (var param in parameters)
            {
                // Parameters whose Value attribute is missing or is not an IExtendedAttribute are
                // skipped and take no part in Apply or Restore.
                var attr = param.GetAttribute("Value") as IExtendedAttribute;

                if (attr is not null && !_writableParameters.ContainsKey(param.Id))
                {
                    _writableParameters.Add(param.Id, attr);
                }
            }

            // True means the group had parameters, even if none of them yielded a usable
            // attribute.
            return true;
        }

        #endregion
    }
}
