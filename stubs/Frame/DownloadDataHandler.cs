// Stand-in for the frame application (a host program): the frame's side of the DTM's external services. The DTM
// hands the frame data to download ("OnDownloadData ": a CetControlDownloadData XML with the file as base64); the
// frame saves the file in its download folder, under the name the request gives, and answers [success, status XML].
using System;
using System.IO;
using System.Security;
using System.Xml.Linq;

namespace Frame
{
    public class DownloadDataHandler
    {
        public const string DownloadDataServiceId = "OnDownloadData ";

        /// <summary>Where the handed files are saved (a folder of the frame's settings by default).</summary>
        public string DownloadFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NeraFrame", "Downloads");

        /// <summary>The path of the last file saved, null before any.</summary>
        public string LastSavedFile { get; private set; }

        /// <summary>Answers the DTM's external services the frame knows; null for the others.</summary>
        public object[] Handle(string serviceId, object[] arguments)
        {
            if (serviceId == DownloadDataServiceId)
            {
                return SaveDownloadData(arguments != null && arguments.Length > 0 ? arguments[0] as string : null);
            }
            return null;
        }

        private object[] SaveDownloadData(string request)
        {
            try
            {
                var info = XDocument.Parse(request).Root?.Element("DownloadInfo");
                var stream = info?.Element("Stream");
                var data = Convert.FromBase64String((string)stream?.Attribute("dataStream") ?? string.Empty);
                var size = (ulong?)stream?.Attribute("dataSize");
                if (size != null && size.Value != (ulong)data.Length)
                {
                    return Status(false, "The data size " + size + " does not match the " + data.Length + " bytes received.");
                }
                var name = Path.GetFileName((string)info.Attribute("extendedIdentifier") ?? string.Empty);
                if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(name)))
                {
                    name = "Download" + name;
                }
                Directory.CreateDirectory(DownloadFolder);
                var path = Path.Combine(DownloadFolder, name);
                File.WriteAllBytes(path, data);
                LastSavedFile = path;
                return Status(true, path);
            }
            catch (Exception exception)
            {
                return Status(false, exception.Message);
            }
        }

        private static object[] Status(bool success, string message)
        {
            return new object[] { success, "<DownloadResponse><Status statusMessage=\"" + SecurityElement.Escape(message) + "\"/></DownloadResponse>" };
        }
    }
}
