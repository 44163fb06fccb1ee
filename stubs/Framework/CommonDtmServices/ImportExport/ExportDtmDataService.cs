// Stand-in for the maker's DTM framework: the service that exports the DTM's data as a configuration package
// (ConfPackage.cfg): the DTM's override encodes the model's files into dictionaryOfFileNameAndData; this base writes
// them as Conf.pck (records: name length byte, ASCII name ending in NUL, big-endian 4-byte length, data) beside
// PrdConfigPackCompat.cfg and MANIFEST.MF in a temporary folder and packs the three with minizip (bin/minizip.exe,
// "-1 -9 -j"), as the DTM's own export does; the package's bytes are the result, null when minizip fails.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using CommonDtmShared.FactorySettings.FactorySettingsOptions;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace CommonDtmServices.ImportExport
{
    public class ExportDtmDataService : SynchronousService
    {
        public const string serviceId = "ExportDtmDataService";

        private const string DowngradedComPath = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
        private const string DowngradedModePath = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

        protected Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;
        protected Dictionary<string, byte[]> dictionaryOfFileNameAndData;
        protected IModel deviceParameterModel;
        protected bool communicationCardExists;
        protected List<string> confCommonFiles;
        protected FactorySettingsMode mode;
        protected bool IsCustomConf1Exists;
        protected bool IsCustomConf2Exists;
        protected bool IsCustomConf3Exists;
        protected bool IsOemMode;
        protected IDeviceBrick systemDeviceBrick;

        public ExportDtmDataService(IArchitectureElement serviceOwner)
            : base(serviceId, serviceOwner)
        {
            systemDeviceBrick = serviceOwner as IDeviceBrick;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            EncodeTheDataToDownload();
            return new object[] { PrePareConfPackageFile() };
        }

        protected virtual void EncodeTheDataToDownload()
        {
        }

        protected virtual void BuildConfigDependantFiles(string confName)
        {
        }

        protected bool DowngradedCom()
        {
            var attribute = systemDeviceBrick?.ExtraDataParametersManager?.GetElement(DowngradedComPath) as IAttribute;
            return attribute != null && attribute.AsBoolean();
        }

        protected string DowngradedMode()
        {
            var attribute = systemDeviceBrick?.ExtraDataParametersManager?.GetElement(DowngradedModePath) as IAttribute;
            return attribute != null ? attribute.AsString() : string.Empty;
        }

        protected byte[] PrePareConfPackageFile()
        {
            if (kernel == null || dictionaryOfFileNameAndData == null)
            {
                return null;
            }
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                var pck = new MemoryStream();
                foreach (var file in dictionaryOfFileNameAndData)
                {
                    string name = file.Key;
                    if (name == "PrdConfigPackCompat.cfg" || name == "MANIFEST.MF")
                    {
                        File.WriteAllBytes(Path.Combine(folder, name), file.Value);
                        name = "/" + name;
                    }
                    byte[] nameBytes = System.Text.Encoding.ASCII.GetBytes(name + "\0");
                    byte[] length = BitConverter.GetBytes(file.Value.Length);
                    Array.Reverse(length);
                    pck.WriteByte((byte)nameBytes.Length);
                    pck.Write(nameBytes, 0, nameBytes.Length);
                    pck.Write(length, 0, length.Length);
                    pck.Write(file.Value, 0, file.Value.Length);
                }
                File.WriteAllBytes(Path.Combine(folder, "Conf.pck"), pck.ToArray());
                string package = Path.Combine(folder, "ConfPackage.cfg");
                string arguments = string.Format("-1 -9 -j \"{0}\" \"{1}\" \"{2}\" \"{3}\"", package,
                    Path.Combine(folder, "PrdConfigPackCompat.cfg"), Path.Combine(folder, "MANIFEST.MF"), Path.Combine(folder, "Conf.pck"));
                var startInfo = new ProcessStartInfo(Path.Combine(kernel.GetFullAbsoluteBinPath(string.Empty), "minizip.exe"), arguments)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WorkingDirectory = folder
                };
                using (var process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0 && File.Exists(package) ? File.ReadAllBytes(package) : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
