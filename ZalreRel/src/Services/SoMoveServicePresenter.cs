/*
 * Serves a panel that answers one query of its own, IsExpertLevel, from the Environment
 * ServiceExpertLevel attribute, and passes every other info id to the base presenter.
 * InitializePresenter finds the drive device, then its parent device, and through that parent's
 * kernel the Environment parameters-manager brick that holds the attribute.
 */
using CommonDtmServices;
using CommonDtmShared.Services;
using DD.SysDev.Architecture;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System.Collections.Generic;
using  ArchitectureLayer.Architecture;
using UIMessagesLibrary;
using UIMessagesLibrary.UISpecificMessages;

namespace  ZalreRel.Services
{
    public  class SoMoveServicePresenter:SketchViewBaseBusinessPresenter
    {
        /// <summary>
        /// Stays null unless the drive has a distinct parent device and the brick is found;
        /// IsExpertLevel then returns false.
        /// </summary>
        IAttribute passwordLevel;

        /// <summary>
        /// The {0} placeholder receives this kernel's DomainId.
        /// </summary>
        const string ExtraDataPMFullId = "{0}#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        const string DEV = "DEV#";
        const string DRIVE = "Drive";
        public override bool InitializePresenter(string id)
        {
            // Only a null kernel makes initialization fail; a missing device or attribute still
            // succeeds and leaves passwordLevel null.
            bool toReturn = true;
            if (kernel == null)
            {
                return false;
            }

            DeviceBrick driveDevice = this.GetDevice(kernel, DRIVE) as DeviceBrick;
            if (driveDevice != null)
            {
                // Requires a parent that is a different object from the drive itself.
                if ((driveDevice.ParentDevice != null) && (driveDevice.ParentDevice != driveDevice))
                {
                    DeviceBrick systemDevice = driveDevice.ParentDevice as DeviceBrick;
                    if (systemDevice != null)
                    {
                        ParametersManagerBrick pmb = systemDevice.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>(string.Format(ExtraDataPMFullId, this.kernel.DomainId));
                        if (pmb != null)
                        {
                            passwordLevel = pmb.parameterManagerPort.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ServicePasswordLevel|ATB#ServiceExpertLevel");
                        }
                    }
                }
            }
            return toReturn && base.InitializePresenter(id);
        }
        /// <summary>
        /// Scans every DeviceBrick for the id DEV#Drive or Drive, and the last match wins. With no
        /// match it returns a new DeviceBrick rather than null, so the caller's null check does not
        /// catch that case.
        /// </summary>
        private IDeviceBrick GetDevice(IKernel refKernel, string deviceId)
        {
            IList<DeviceBrick> iogDevices = refKernel.ElementsProvider.GetElements<DeviceBrick>();
            IDeviceBrick iogDevice = new DeviceBrick();
            foreach (DeviceBrick device in iogDevices)
            {
                if ((device.DeviceId == DEV + DRIVE) || (device.DeviceId == DRIVE))
                    iogDevice = device;
            }
            return iogDevice;
        }
        /// <summary>
        /// Only a GetInfoRqst with a non-null InfoId is answered; every other request yields null.
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            if (request != null)
            {
                GetInfoRqst getInfoRqst = request as GetInfoRqst;
                if ((getInfoRqst != null) && (getInfoRqst.InfoId != null))
                {
                    response = GetInfoIdValue(getInfoRqst.InfoId);
                }
            }
            return response;
        }
        /// <summary>
        /// IsExpertLevel gets a GetInfoRsp built here; a null or empty id gives null, and other ids
        /// go to the base.
        /// </summary>
        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (string.IsNullOrEmpty(infoId))
            {
                return null;
            }

            GetInfoRsp response = new GetInfoRsp(panelId);
            response.InfoId = infoId;

            if (infoId == "IsExpertLevel")
            {
                response.Value = IsExpertLevel();
            }
            else
            {
                return base.GetInfoIdValue(infoId);
            }

            return response;
        }

        /// <summary>
        /// True only when the attribute's string equals the name of PasswordLevel.Advanced.
        /// </summary>
        private bool IsExpertLevel()
        {
            bool isExpertLevel = false;
            if (passwordLevel != null)
            {
                isExpertLevel = ((string)passwordLevel.AsString()).Equals(CommParameterEnums.PasswordLevel.Advanced.ToString());
            }
            return isExpertLevel;
        }
    }
}
