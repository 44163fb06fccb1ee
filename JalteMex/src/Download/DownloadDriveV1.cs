/*
 * Sends the device parameter model's configuration files to the drive as one zipped package.
 * BeforeExecute loads the model and its supported-file details once and connects the active
 * protocol. DoExecute asks the root device whether a download is allowed, unlocks a secured drive
 * and keeps the password, builds the package with BuildConfPackage, transfers it in write mode,
 * and relocks with the kept password whether or not the transfer worked. Each early stop returns {
 * false }; otherwise the result is the transfer's success flag.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using CommonDtmShared.Protection;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using FMP.FileTransfert;
using Ionic.Zip;
using JalteMex.Properties;
using NeraParametersManager;
using ParametersManager.Valorizations.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using ValteLix.Identification;

namespace JalteMex.Download
{
    /// <summary>
    /// "DownloadDevice": the drive's download, which ValteLix's NeraDownloadProduct ("DownloadSystem") runs on each
    /// sub-device and reads { succeeded } from. The reverse of UploadDriveV1: the operation check
    /// ("CheckOperationAllowed" "Download"), the drive's password when it is locked, then each configuration file
    /// of the model (its encoder's content) as a "/Custom/Conf0/&lt;file&gt;.cfg" record of Conf.pck ("/Custom/ConfCmn/" for the
    /// files common to every configuration), and each security policy file in the "/Security/..." folder UploadDriveV1
    /// reads it from, zipped and
    /// written to User:/Drive/Conf/ConfPackage.cfg.
    /// </summary>
    [DefaultServiceAttribute(true)]
    public class DownloadDriveV1 : SynchronousService
    {
        private const string DownloadDeviceServiceId = "DownloadDevice";
        /// <summary>
        /// The only file the transfer writes; its name also serves as the error message when the
        /// transfer returns none.
        /// </summary>
        private const string ConfPackageFilePath = "User:/Drive/Conf/ConfPackage.cfg";
        private const string CheckOperationAllowedServiceId = "CheckOperationAllowed";
        private const string DownloadOperation = "Download";
        private const string ConfFolder = "/Custom/Conf0/";

        /// <summary>The files common to every configuration, kept in "/Custom/ConfCmn/" (as UploadDriveV1 and the export name them).</summary>
        private static readonly string[] confCommonFiles =
        {
            "CfgCommonNotFactVar", "CfgCommonPrm", "CfgParametersProtectionVar", "CfgHmiConfigurationsNameVar", "CfgBaseNotFactVar",
        };

        /// <summary>The security policy files and the "/Security/&lt;slot&gt;/&lt;board&gt;/&lt;protocol&gt;/" folders UploadDriveV1 reads them from.</summary>
        private static readonly Dictionary<string, string> securityFolders = new Dictionary<string, string>
        {
            { "SecurityPolicyFileEncoderAdvEthOption", "/Security/A/ADV/IPCL/" },
            { "SecurityPolicyFileEncoderForDpac", "/Security/A/ADV/UAP0/" },
            { "SecurityPolicyFileEncoderForProfinetV2", "/Security/A/PNT2/PNT2/" },
        };

        private readonly IDeviceBrick deviceBrick;
        private readonly IDeviceBrick systemDeviceBrick;
        private readonly IProtocolsManagerPort protocolsManager;
        private readonly NeraParametersManagerPort neraParametersManagerPort;
        private readonly ProtectionManager protectionManager;
        /// <summary>
        /// Set in BeforeExecute, not in the constructor; BuildConfPackage relies on both it and the
        /// file details being loaded.
        /// </summary>
        private IModel deviceParameterModel;
        /// <summary>
        /// Maps each supported file key to the version GetFileContent is asked for; it is null
        /// until BeforeExecute loads it, and a key missing here is left out of the package.
        /// </summary>
        private Dictionary<string, string> dictionaryOfFileNamesAndTheirVersion;

        /// <summary>The configuration files in the order UploadDriveV1 ranks them.</summary>
        private static readonly string[] confFilesInOrderOfValRank =
        {
            "CfgCheckCompatNotFactVar", "CfgBaseNotFactVar", "CfgCommonNotFactVar", "CfgCommonPrm", "CfgConfigurationPrm",
            "CfgMotorPrm", "CfgMotorWithRglConfPrm", "CfgConfWithRglMotorPrm", "CfgProductCommPrm", "CfgNetPrm",
            "CfgParametersProtectionVar", "CfgHmiParamUserMenuCustomVar", "CfgHmiConfigurationsNameVar",
            "CfgHmiPresenceTokenMenuVar", "CfgHmiLastModifiedParamVar", "CfgFBUserPrgPrm",
        };

        public DownloadDriveV1(IDeviceBrick serviceOwner)
            : base(DownloadDeviceServiceId, serviceOwner)
        {
            // With a null owner, every field stays null.
            if (serviceOwner != null)
            {
                deviceBrick = serviceOwner;
                systemDeviceBrick = deviceBrick.GetRootDevice();
                neraParametersManagerPort = deviceBrick.ParametersManager as NeraParametersManagerPort;
                protocolsManager = serviceOwner.ProtocolsManager;
                // ProtectionManager takes the concrete DeviceBrick, so the owner has to be one for
                // this cast to succeed.
                protectionManager = new ProtectionManager((DeviceBrick)deviceBrick);
            }
        }

        public override bool BeforeExecute()
        {
            // Loads only while the details are still null, so a successful load is kept for later
            // runs and a failed one is retried.
            if (neraParametersManagerPort != null && dictionaryOfFileNamesAndTheirVersion == null)
            {
                deviceParameterModel = neraParametersManagerPort.GetModel("DeviceParameters");
                dictionaryOfFileNamesAndTheirVersion = deviceParameterModel?.GetSupportedFileDetails();
            }
            if (protocolsManager != null && protocolsManager.GetActiveProtocol() != null)
            {
                protocolsManager.Connect();
            }
            // Short-circuits: without file details the base check is skipped and false is
            // returned.
            return dictionaryOfFileNamesAndTheirVersion != null && base.BeforeExecute();
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            bool downloadSucceeded = false;

            // When the root device has no such service, the download goes ahead; when it has one,
            // anything but a leading true stops it.
            if (systemDeviceBrick != null && systemDeviceBrick.SynchronousServiceExists(CheckOperationAllowedServiceId))
            {
                object[] allowed = systemDeviceBrick.ExecuteSynchronousDeviceService(CheckOperationAllowedServiceId, DownloadOperation);
                if (allowed == null || allowed.Length == 0 || !(allowed[0] is bool) || !(bool)allowed[0])
                {
                    return new object[] { false };
                }
            }

            var transferRights = new ProtectionOptions();
            protectionManager.ReadConfigurationInfo(transferRights);
            SecureString passwordToRelock = null;
            // transferRights is passed to ReadConfigurationInfo before its Psst is checked; only
            // the Secured state needs an unlock.
            if ((ProtectionOptions.DriveState)transferRights.Psst == ProtectionOptions.DriveState.Secured)
            {
                // { succeeded, relock needed, cancelled, password }, as UploadDriveV1 reads it.
                object[] results = deviceBrick.SynchronousServiceExists("ProtectionUnlock")
                    ? deviceBrick.ExecuteSynchronousDeviceService("ProtectionUnlock", (int)ProtectionOptions.CurrentAction.CfgMgtAction)
                    : null;
                // Stops with a warning when no unlock service exists, fewer than four results come
                // back, the user cancelled, or the unlock failed.
                if (results == null || results.Length < 4 || (bool)results[2] || !(bool)results[0])
                {
                    kernel.ServicesManager.NotifyError(ErrorLevel.WARNING, Resources.ERROR_CANNOT_UNLOCK);
                    return new object[] { false };
                }
                // The returned password is kept as a SecureString for the relock after the
                // transfer.
                passwordToRelock = ProtectionUtilities.ToSecureString(results[3] as string);
            }

            string message = null;
            object[] returnResult = protocolsManager.ExecuteCommunicationService("DownloadFile", new FileTransferArgs
            {
                FileOpenMode = "w",
                FilePath = ConfPackageFilePath,
                OperationAborted = false,
                DataToTransfer = BuildConfPackage()
            });
            if (returnResult != null && returnResult.Length > 1)
            {
                // The first item is parsed from its text, so only text reading "True" (any case)
                // counts as success; anything else leaves false.
                bool.TryParse(returnResult[0].ToString(), out downloadSucceeded);
                message = returnResult[1] as string;
            }
            if (!downloadSucceeded)
            {
                kernel.ServicesManager.NotifyError(ErrorLevel.Error, message ?? ConfPackageFilePath);
            }

            // Runs after the transfer whatever its outcome, so a drive unlocked above is locked
            // again with the same password.
            if (passwordToRelock != null && deviceBrick.SynchronousServiceExists("ProtectionRelock"))
            {
                deviceBrick.ExecuteSynchronousDeviceService("ProtectionRelock", passwordToRelock);
            }
            return new object[] { downloadSucceeded };
        }

        /// <summary>Conf.pck (records: name length, name, big-endian data length, data) zipped as Conf/Conf.pck.</summary>
        private byte[] BuildConfPackage()
        {
            var pck = new MemoryStream();
            // The rank-ordered configuration files come first, then the security files in the
            // dictionary's enumeration order.
            foreach (string fileKey in confFilesInOrderOfValRank.Concat(securityFolders.Keys))
            {
                // The Profinet V2 file only for a Profinet V2 board, the one UploadDriveV1 reads it for.
                if (!dictionaryOfFileNamesAndTheirVersion.ContainsKey(fileKey) ||
                    (fileKey == "SecurityPolicyFileEncoderForProfinetV2" && !new ProfinetCompatiblityHandler(systemDeviceBrick).IsProfinetV2BoardUsed()))
                {
                    continue;
                }
                // A null content drops that file without stopping the package.
                byte[] fileData = deviceParameterModel.GetFileContent(fileKey, dictionaryOfFileNamesAndTheirVersion[fileKey], string.Empty);
                if (fileData == null)
                {
                    continue;
                }
                // The folder is the file's security folder if it has one, else /Custom/ConfCmn/
                // for common files, else /Custom/Conf0/; e.g. CfgMotorPrm gives
                // /Custom/Conf0/CfgMotorPrm.cfg, which is 29 ASCII bytes.
                byte[] fileName = Encoding.ASCII.GetBytes((securityFolders.ContainsKey(fileKey) ? securityFolders[fileKey] : Array.IndexOf(confCommonFiles, fileKey) >= 0 ? "/Custom/ConfCmn/" : ConfFolder) + fileKey + ".cfg");
                byte[] lengthOfFile = BitConverter.GetBytes((uint)fileData.Length);
                // BitConverter gives host order, so reversing puts the most significant byte first
                // on a little-endian host; e.g. 300 bytes of data become 00 00 01 2C.
                Array.Reverse(lengthOfFile);
                // The name length takes a single byte, so the record for the example above starts
                // with 29 and then the name.
                pck.WriteByte((byte)fileName.Length);
                pck.Write(fileName, 0, fileName.Length);
                pck.Write(lengthOfFile, 0, lengthOfFile.Length);
                pck.Write(fileData, 0, fileData.Length);
            }
            using (var zipFile = new ZipFile())
            using (var output = new MemoryStream())
            {
                // The whole pck stream becomes one entry and the zip is saved to memory; those
                // bytes are what DoExecute sends as DataToTransfer.
                zipFile.AddEntry("Conf/Conf.pck", pck.ToArray());
                zipFile.Save(output);
                return output.ToArray();
            }
        }
    }
}
