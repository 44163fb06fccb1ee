// Stand-in for the maker's DTM framework: the business presenter of the Ethernet diagnostic view of an option module: on its
// information id ("GenericEthernetDiagnosticInfo") it reads the module's basic diagnostic file (GetFilePath) from the drive
// (UploadFile) and answers its values by name: IP address, subnet mask, gateway, MAC address, frame and message counters
// (big-endian, at the offsets of the basic diagnostic data); "ResetCounters" is answered with no response.
using System;
using System.Collections.Generic;
using System.Globalization;
using FMP.FileTransfert;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.Diag
{
    public abstract class AdvancedGenericEthernetPresenter : SketchViewBaseBusinessPresenter
    {
        private Dictionary<string, string> diagnosticsInfo = new Dictionary<string, string>();

        /// <summary>The information id the panel asks the diagnostic values with.</summary>
        protected virtual string DiagnosticInfoId
        {
            get { return "GenericEthernetDiagnosticInfo"; }
        }

        /// <summary>The path on the drive's file system of the diagnostic file.</summary>
        protected abstract string GetFilePath();

        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            var getInfo = request as GetInfoRqst;
            if (getInfo != null && getInfo.InfoId == DiagnosticInfoId)
            {
                return new GetInfoRsp(panelId) { InfoId = getInfo.InfoId, Value = GetDiagnosticInfo() };
            }
            var action = request as PerformActionRqst;
            if (action != null && action.ActionId == "ResetCounters")
            {
                return null;
            }
            return base.TreatCurrentRequest(request);
        }

        /// <summary>The values of the diagnostic file; the last values read when the drive gives none.</summary>
        private Dictionary<string, string> GetDiagnosticInfo()
        {
            var protocols = DriveDevice?.ProtocolsManager;
            if (protocols == null || protocols.IsInTimeout())
            {
                return diagnosticsInfo;
            }
            var result = protocols.ExecuteCommunicationService("UploadFile", new FileTransferArgs { FileOpenMode = "r", FilePath = GetFilePath() });
            bool success;
            if (result != null && result.Length > 1 && bool.TryParse(Convert.ToString(result[0]), out success) && success)
            {
                var data = result[1] as byte[];
                if (data != null && data.Length >= 56)
                {
                    diagnosticsInfo = Decode(data);
                }
            }
            return diagnosticsInfo;
        }

        private static Dictionary<string, string> Decode(byte[] data)
        {
            return new Dictionary<string, string>
            {
                { "ipaddress", string.Format("{0}.{1}.{2}.{3}", data[10], data[11], data[12], data[13]) },
                { "subnetmask", string.Format("{0}.{1}.{2}.{3}", data[14], data[15], data[16], data[17]) },
                { "gateway", string.Format("{0}.{1}.{2}.{3}", data[18], data[19], data[20], data[21]) },
                { "macaddress", BitConverter.ToString(data, 22, 6) },
                { "etherRecOk", BigEndian(data, 34, 4) },
                { "etherTransOk", BigEndian(data, 38, 4) },
                { "openClientCon", BigEndian(data, 42, 2) },
                { "mbErrMsgSent", BigEndian(data, 44, 4) },
                { "mbMsgSent", BigEndian(data, 48, 4) },
                { "mbMsgReceived", BigEndian(data, 52, 4) },
            };
        }

        private static string BigEndian(byte[] data, int offset, int length)
        {
            ulong value = 0;
            for (var i = 0; i < length; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
