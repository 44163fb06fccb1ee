/*
 * Runs as a repeating loop that polls the drive's session information. From the reply and the root
 * device's editing-mode attribute, it switches the AllowModification attribute on or off.
 * BeforeRun sets the wait between steps, DoOneStep does one poll, and AfterRun reports true.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using CommonParametersManager;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using ParametersManager.Valorizations.Attributes;
using System;

namespace JalteMex.Connect
{
    [DefaultService(true)]
    internal class GetSessionInfoService : AsynchronousServiceLoop
    {
        private const string ServiceId = "GetSessionInfoService";

        private readonly IProtocolsManagerPort _protocolsManager;

        private readonly IAttribute _allowModification;

        /// <summary>
        /// Current refresh state attribute
        /// </summary>
        private readonly IAttribute _refreshInProgress;

        /// <summary>
        /// Allow modification attribute path
        /// </summary>
        public const string AllowmodificationPath = "MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification";

        /// <summary>
        /// Editing Mode Attribute Path
        /// </summary>
        public const string EditingModePath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#EditingMode";
        /// <summary>
        /// Both attributes are read from the root device's extra-data model, found by walking up
        /// from the owner; a null owner leaves the protocol manager and the attributes null, and
        /// DoOneStep then does nothing.
        /// </summary>
        public GetSessionInfoService(IDeviceBrick serviceOwner) : base(ServiceId, serviceOwner)
        {
            if (serviceOwner != null)
            {
                _protocolsManager = serviceOwner.ProtocolsManager;

                var rootDevice = GetRootDevice(serviceOwner);
                if (rootDevice != null)
                {
                    _refreshInProgress = rootDevice.ExtraDataParametersManager.GetElement(EditingModePath) as IAttribute;
                    _allowModification = rootDevice.ExtraDataParametersManager.GetElement(AllowmodificationPath) as IAttribute;
                }
            }
        }

        /// <summary>
        /// Same walk as in CheckDeviceStatusService: it climbs ParentDevice links until there is no
        /// parent or a device is its own parent.
        /// </summary>
        protected IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            IDeviceBrick treeItem = deviceBrick;
            while (treeItem.ParentDevice != null && treeItem.ParentDevice != treeItem)
            {
                treeItem = treeItem.ParentDevice;
            }

            return treeItem;
        }

        protected override void DoOneStep()
        {
            // Perform the Connected mode verification step.
            if (_protocolsManager != null && !_protocolsManager.IsInTimeout())
            {
                // Skipped while there is no protocol manager or it is in timeout, so the attribute
                // keeps its last value.
                object[] ExecuteCommunicationService = _protocolsManager.ExecuteCommunicationService("GetSessionInfo");

                if (ExecuteCommunicationService != null && ExecuteCommunicationService.Length == 2)
                {
                    // Modification is disabled when the reply's second element is false or editing
                    // mode is off. It is enabled only when both are true, the user is not at
                    // Maintenance level and modification is currently disabled.
                    if ((bool)ExecuteCommunicationService[1] == false || _refreshInProgress.AsBoolean() == false)
                    {
                        // disable the modification of the parameters
                        _allowModification?.ChangeFrom(this, false);
                    }
                    else if ((kernel.UserLevel != UserLevel.Maintenance) && _allowModification != null && _allowModification.AsBoolean() == false)
                    {
                        // enable the modification of the parameters
                        _allowModification.ChangeFrom(this, true);
                    }
                }
            }
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            // Reports true whether or not the loop was interrupted.
            return new object[] { true };
        }

        public override bool BeforeRun(params object[] arguments)
        {
            // The pause between loop steps is set to 2500 before the loop starts.
            this.ChangeWaitTime(2500);
            return true;
        }
    }
}
