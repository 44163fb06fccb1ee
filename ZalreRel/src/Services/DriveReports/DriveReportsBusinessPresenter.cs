/*
 * Serves a drive report panel two views of one synchronized-state attribute from the extra data
 * parameter model. It answers "IsConnected" queries by comparing the attribute's current value
 * with "YES", and pushes an "IsOnline" event to the page whenever that attribute changes.
 * InitializePresenter must run first so the attribute is found and its change handler hooked;
 * ReleasePresenter unhooks it. Requests other than GetInfoRqst get no response, and "IsPS3FDT" is
 * left to the base presenter.
 */
using System;
using DD.SysDev.Architecture;
using GUIDeviceLibrary;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using ZalreRel.Diagnostic;
using ZalreRel.Services;
using ZalreRel.Services.MaintenanceReport;
using NeraSketchViewCommon;
using ParametersManager.Architecture;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.Services.DriveReports
{
    public class DriveReportsBusinessPresenter : SketchViewBaseBusinessPresenter
    {
        private const string SynchronizedAttributeEnumYesId = "YES";
        private const string DEV = "DEV#";
        private const string DRIVE = "Drive";
        private const string ExtraDataPMFullId = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string SynchronizedAttributeParametersManagerPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        private ParametersManager.Valorizations.Attributes.IAttribute _synchronizedAttribute;
        private DeviceBrick _systemBrick;
        private IDeviceBrick deviceBrick;
        private ParametersManagerBrick _extraPMBrick;

        /// <summary>
        /// Finds the drive device, the system device and its extra data model, and follows the synchronized
        /// state, which ReleasePresenter stops.
        /// </summary>
        public override Boolean InitializePresenter(string id)
        {
            // GetDevice never returns null: with no matching device it returns a fresh, empty
            // DeviceBrick.
            deviceBrick = GetDevice(kernel, DEV + DRIVE);
            _systemBrick = SystemDevice as DeviceBrick;
            _extraPMBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ExtraDataPMFullId);
            // When the extra data element is absent, the null-conditional leaves
            // _synchronizedAttribute null, so no handler is hooked and IsConnected reports false.
            _synchronizedAttribute = _extraPMBrick?.GetAttribute(SynchronizedAttributeParametersManagerPath);
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged += _synchronizedAttribute_ValueChanged;
            }
            return base.InitializePresenter(id);
        }

        public override Boolean ReleasePresenter()
        {
            if (_synchronizedAttribute != null)
            {
                _synchronizedAttribute.ValueChanged -= _synchronizedAttribute_ValueChanged;
            }
            return base.ReleasePresenter();
        }

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            // Stays null for any request that is not a GetInfoRqst, and for a GetInfoRqst whose
            // InfoId is null.
            UiResponseMessage response = null;

            if (request != null)
            {
                GetInfoRqst getInfoRqst = request as GetInfoRqst;
                if (getInfoRqst != null)
                {
                    // Every id except "IsPS3FDT" goes to this class's own GetInfoIdValue, which
                    // knows only "IsConnected"; any other id comes back as a GetInfoRsp whose
                    // Value is not set.
                    if (getInfoRqst.InfoId != null && getInfoRqst.InfoId != "IsPS3FDT")
                    {
                        response = GetInfoIdValue(getInfoRqst.InfoId);
                    }
                    else if (getInfoRqst.InfoId == "IsPS3FDT")
                    {
                        response = base.GetInfoIdValue(getInfoRqst.InfoId);
                    }
                }
            }

            return response;
        }


        #region Appels UI

        #region Private Members
        private void _synchronizedAttribute_ValueChanged(object sender, ParametersManager.Valorizations.Attributes.IAttribute attribute)
        {
            // A null attribute counts as not synchronized, and only the exact string "YES" counts
            // as synchronized, so "yes" or "Yes" give false.
            bool isSynchronized = attribute != null && attribute.AsString() == SynchronizedAttributeEnumYesId;

            // The same state is published here as "IsOnline" but queried through
            // TreatCurrentRequest as "IsConnected".
            EventInfo eventInfo = new EventInfo(this.panelId)
                                      {
                                          InfoId = "IsOnline",
                                          Value = isSynchronized
                                      };


            NotifyHMIEventOccured(new[] { eventInfo });
        }

        #endregion

        #region Device Information

        private IDeviceBrick GetDevice(ArchitectureLayer.Architecture.IKernel kernelRef, String deviceId)
        {
            // Every DeviceBrick is scanned, and when several have the id "DEV#Drive" or "Drive",
            // the last match is kept.
            var devices = kernelRef.ElementsProvider.GetElements<DeviceBrick>();
            DeviceBrick targetDevice = new DeviceBrick();
            foreach (var device in devices)
            {
                if (device.DeviceId == "DEV#Drive" || device.DeviceId == DRIVE)
                {
                    targetDevice = device;
                }
            }
            return targetDevice;
        }


        #endregion

        #region GetInfo Response

        private UiResponseMessage GetInfoIdValue(String infoId)
        {
            // An empty id gives no response at all, while a non-empty unknown id still gives a
            // GetInfoRsp.
            if (String.IsNullOrEmpty(infoId)) return null;

            var response = new GetInfoRsp(this.panelId)
                               {
                                   InfoId = infoId
                               };

            switch (infoId)
            {
                case "IsConnected":
                    response.Value = this.IsConnected();
                    break;
            }

            return response;
        }
        #endregion
        private bool IsConnected()
        {
            bool isConnected = false;
            // Before InitializePresenter, or when the attribute was not found, the answer is
            // false.
            if (_synchronizedAttribute != null)
                isConnected = _synchronizedAttribute.AsString().Equals(SynchronizedAttributeEnumYesId);

            return isConnected;
        }

        #endregion

    }
}
