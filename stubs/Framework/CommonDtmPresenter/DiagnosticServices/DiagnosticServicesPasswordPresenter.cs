// Stand-in for the maker's DTM framework: the business presenter of a diagnostic service's password dialog box: the file
// used for the export/import of the service's data is GetFileName() in the DTM's data folder ("FilePath").
using System.IO;
using GUIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPresenter.DiagnosticServices
{
    public abstract class DiagnosticServicesPasswordPresenter : SketchViewBaseBusinessPresenter
    {
        /// <summary>The name of the file used for export/import.</summary>
        public abstract string GetFileName();

        protected override UiResponseMessage GetInfoIdValue(string infoId)
        {
            if (infoId == "FilePath")
            {
                var folder = kernel?.FilesManager?.DataFolderAbsolutePath ?? string.Empty;
                return new GetInfoRsp(panelId) { InfoId = infoId, Value = Path.Combine(folder, GetFileName()) };
            }
            return base.GetInfoIdValue(infoId);
        }
    }
}
