// Stand-in for the frame application: the frame's own export and import of the drive's embedded
// Ethernet configuration file, through the DTM's parameter model (IModel.GetFileContent/SetFileContent).
using System.Collections.Generic;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace Frame
{
    public static class EthernetConfigurationFile
    {
        public const string VGPPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP";

        /// <summary>The drive device's DeviceParameters model.</summary>
        public static IModel GetModel(IDeviceBrick device)
        {
            return device?.ParametersManager?.GetModel("DeviceParameters");
        }

        /// <summary>
        /// The file key of the drive's embedded Ethernet file, chosen by the drive's VGP as the DTM's
        /// upload does: "0" EthernetEmb, "1" EthernetEmbV2, "2" or "3" EthernetEmbV3, other EthernetEmbV4.
        /// </summary>
        public static string GetFileKey(IDeviceBrick device)
        {
            IDeviceBrick root = device;
            while (root.ParentDevice != null && root.ParentDevice != root)
            {
                root = root.ParentDevice;
            }
            IAttribute vgp = root.ParametersManager?.GetAttribute(VGPPath);
            string value = vgp?.AsString();
            if (value == "0") return "EthernetEmb";
            if (value == "1") return "EthernetEmbV2";
            if (value == "2" || value == "3") return "EthernetEmbV3";
            return "EthernetEmbV4";
        }

        public static string GetVersion(IModel model, string fileKey)
        {
            Dictionary<string, string> files = model.GetSupportedFileDetails();
            string version;
            return files != null && files.TryGetValue(fileKey, out version) ? version : null;
        }
    }
}
