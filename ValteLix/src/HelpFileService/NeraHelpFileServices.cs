/*
 * Checks a help file named by the first argument against a set of known SHA-256 hashes and shows a
 * warning dialog when the file is missing or matches none of them. DoExecute relies on
 * ValidateChecksum for a three-state result and uses the root SystemDeviceBrick found by the
 * constructor to show the dialog. After an error about the programming guide file, an instance
 * flag makes the next call return silently.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using ArchitectureLayer.Services;
using DD.FM;
using DD.SysDev.Architecture;
using NeraChecksumManager;

namespace ValteLix.HelpFileService
{
    public class NeraHelpFileServices : SynchronousService
    {
        /// <summary>
        /// Service identifier
        /// </summary>
        private const string serviceId = "ValidateHelpFileService";

        private readonly IDeviceBrick _deviceBrick;

        private readonly SystemDeviceBrick _systemDeviceBrick;
        private bool programmingGuideErrorDisplayed;
        private const string NeraProgGuideFileName = "ATV6xxprog";
        public NeraHelpFileServices(IDeviceBrick serviceOwner)
            : base(serviceId, (IServiceOwner)serviceOwner)
        {
            // The root system brick is looked up once here and used for every dialog that
            // DoExecute shows.
            _deviceBrick = serviceOwner as DeviceBrick;
            if (_deviceBrick != null)
            {
                _systemDeviceBrick = GetRootDevice(_deviceBrick) as SystemDeviceBrick;
            }
        }

        private IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            var rootDevice = deviceBrick;
            // The walk climbs parents until a parent is null or a device is its own parent, which
            // ends the walk instead of looping forever.
            while (rootDevice.ParentDevice != null && rootDevice.ParentDevice != rootDevice)
            {
                rootDevice = rootDevice.ParentDevice;
            }
            return rootDevice;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            bool? validationStatus = null;
            string inputPath = null;
            if (arguments != null && arguments.Length >= 1 && arguments[0] != null)
            {
                inputPath = arguments[0] as string;
                 validationStatus = ValidateChecksum(inputPath ,NeraChecksumManager.NeraChecksumManager.PossibleCHMHashKeys);
            }

            // This flag is set by a previous call that reported an error for a programming guide
            // path. This call then shows nothing, clears the flag and returns an array holding a
            // single null, whatever the file's status, although the checksum above has already
            // been computed.
            if (programmingGuideErrorDisplayed)
            {
                programmingGuideErrorDisplayed = false;
                return new object[1];
            }
            
            // Null means no usable path or no file, and false means no hash matched. Both show the
            // warning, with the not-valid text used only for false.
            if (validationStatus == null || validationStatus == false)
            {
                var dialogBoxConfig = new MsgConf
                {
                    defaultResultButton = MsgBt.OK,
                    buttonsList = MsgStyle.OK,
                    iconType = MsgIco.Warning,
                    title = Properties.Resources.Message_Title_HelpFile
                };
                var helpFileErrorMessage = Properties.Resources.HELP_FILE_NOT_EXIST;
                if (!validationStatus.HasValue)
                {
                    helpFileErrorMessage = Properties.Resources.HELP_FILE_NOT_EXIST;
                }

                if (validationStatus == false)
                {
                    helpFileErrorMessage = Properties.Resources.HELP_FILE_NOT_VALID;
                }
                _systemDeviceBrick.functionManager.DisplayMessageDialogBox(dialogBoxConfig,
                    new List<string> { helpFileErrorMessage });
                // This records that the error concerned the programming guide, so the following
                // call stays silent.
                if (inputPath != null && inputPath.Contains(NeraProgGuideFileName))
                {
                    programmingGuideErrorDisplayed = true;
                }
              
            }
            
            return new object[] { validationStatus };
        }

        public static bool? ValidateChecksum(string dllPath, IEnumerable<byte[]> dKeys)
        {
            // The result has three states: null when the path is empty or the file does not exist,
            // true on the first matching hash, and false otherwise.
            var isValidationSuccess = new bool?(false);
            if (!string.IsNullOrEmpty(dllPath) && File.Exists(dllPath))
            {
                using (var sha256 = SHA256.Create())
                {
                    using (var stream = File.OpenRead(dllPath))
                    {
                        // The whole file content is hashed, and the known hashes are compared one
                        // by one until the first match stops the loop.
                        var actHashKey = sha256.ComputeHash(stream);
                        foreach (var dKey in dKeys)
                        {
                            if (SequenceEqual(dKey, actHashKey, null))
                            {
                                isValidationSuccess = new bool?(true);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                isValidationSuccess = null;
            }
            return isValidationSuccess;
        }
        private static bool SequenceEqual<TSource>
        (
            IEnumerable<TSource> first,
            IEnumerable<TSource> second,
            IEqualityComparer<TSource> comparer
        )
        {
            if (comparer == null)
                comparer = EqualityComparer<TSource>.Default;
            // If either sequence is null the result is false. Otherwise it is true only when both
            // have the same length and equal elements in order; for example, a 32-byte hash
            // against a 31-byte key fails the length check.
            if (first != null && second != null)
            {
                using (var enumerator1 = first.GetEnumerator())
                using (var enumerator2 = second.GetEnumerator())
                {
                    while (enumerator1.MoveNext())
                        if (!enumerator2.MoveNext() || !comparer.Equals(enumerator1.Current, enumerator2.Current))
                            return false;
                    if (enumerator2.MoveNext())
                        return false;
                }
                return true;
            }
            return false;
        }
    }
}
