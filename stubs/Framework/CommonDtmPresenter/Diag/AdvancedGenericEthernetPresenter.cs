// Stand-in for the maker's DTM framework: the business presenter of the Ethernet diagnostic view of an option module: on its
// information id ("GenericEthernetDiagnosticInfo") it reads the module's basic diagnostic file (GetFilePath) from the drive
// (UploadFile) and answers its fields by name as the diagnostics file decoder reads them with the file's layout (the data
// folder's DiagnosticBasicFileStructure.xml); "ResetCounters" is answered with no response.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CommonDiagnosticsFileDecoder;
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
                if (data != null && data.Length > 0)
                {
                    diagnosticsInfo = Decode(data);
                }
            }
            return diagnosticsInfo;
        }

        /// <summary>The file's fields by their layout (the data folder's DiagnosticBasicFileStructure.xml).</summary>
        private Dictionary<string, string> Decode(byte[] data)
        {
            var template = new EthernetDiagFileTemplate();
            template.CreateFileStructureTemplate(Path.Combine(kernel.FilesManager.DataFolderAbsolutePath, "DiagnosticBasicFileStructure.xml"));
            var decoded = new FileDecoder(template.GetFileTemplate(), data).DecodeFileData();
            return decoded == null ? diagnosticsInfo : decoded.ToDictionary(f => f.Key, f => Convert.ToString(f.Value, CultureInfo.InvariantCulture));
        }
    }
}
