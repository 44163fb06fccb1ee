// Stand-in for the frame application: writes the drive's embedded Ethernet configuration file, encoded
// from the parameter model by the DTM's file encoder, to a file (argument 0, or chosen in a dialog).
using System.IO;
using System.Windows.Forms;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Model;

namespace Frame
{
    public class ExportEthernetConfigurationService : SynchronousService
    {
        public const string ServiceId = "ExportEthernetConfiguration";

        private readonly IDeviceBrick device;

        public ExportEthernetConfigurationService(IDeviceBrick device)
            : base(ServiceId, device)
        {
            this.device = device;
        }

        /// <summary>Returns { true, path, file key } once written, { false } otherwise.</summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            IModel model = EthernetConfigurationFile.GetModel(device);
            string fileKey = EthernetConfigurationFile.GetFileKey(device);
            byte[] data = model?.GetFileContent(fileKey, EthernetConfigurationFile.GetVersion(model, fileKey), "");
            string path = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            if (data == null)
            {
                return new object[] { false };
            }
            if (string.IsNullOrEmpty(path))
            {
                using (var dialog = new SaveFileDialog { FileName = "Config.eth", Filter = "Ethernet configuration (*.eth;*.cfg)|*.eth;*.cfg|All files|*.*" })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return new object[] { false };
                    path = dialog.FileName;
                }
            }
            File.WriteAllBytes(path, data);
            return new object[] { true, path, fileKey };
        }
    }
}
