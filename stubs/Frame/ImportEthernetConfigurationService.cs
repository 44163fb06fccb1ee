// Stand-in for the frame application: reads an embedded Ethernet configuration file (argument 0, or
// chosen in a dialog) back into the drive's parameter model through the DTM's file encoder.
using System.IO;
using System.Windows.Forms;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Model;

namespace Frame
{
    public class ImportEthernetConfigurationService : SynchronousService
    {
        public const string ServiceId = "ImportEthernetConfiguration";

        private readonly IDeviceBrick device;

        public ImportEthernetConfigurationService(IDeviceBrick device)
            : base(ServiceId, device)
        {
            this.device = device;
        }

        /// <summary>Returns { true, file key } when the model took the file, { false } otherwise.</summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            string path = arguments != null && arguments.Length > 0 ? arguments[0] as string : null;
            if (string.IsNullOrEmpty(path))
            {
                using (var dialog = new OpenFileDialog { Filter = "Ethernet configuration (*.eth;*.cfg)|*.eth;*.cfg|All files|*.*" })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return new object[] { false };
                    path = dialog.FileName;
                }
            }
            IModel model = EthernetConfigurationFile.GetModel(device);
            string fileKey = EthernetConfigurationFile.GetFileKey(device);
            bool written = model != null && model.SetFileContent(fileKey, EthernetConfigurationFile.GetVersion(model, fileKey), File.ReadAllBytes(path), fileKey, "Import");
            return new object[] { written, fileKey };
        }
    }
}
