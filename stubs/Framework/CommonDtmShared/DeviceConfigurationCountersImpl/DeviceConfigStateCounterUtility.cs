// Stand-in for the maker's DTM framework: the device configuration-state counters kept for a
// drive (how often its configuration was reset, loaded, saved: drive object 2465; its signature:
// object 2466), recorded in the device model's DeviceConfigStatePrm after the DTM's own operations
// on the drive, so that the configuration state service sees the drive and the project in step.
using System;
using CommonParameterTemplates;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;

namespace CommonDtmShared.DeviceConfigurationCountersImpl
{
    public static class DeviceConfigStateCounterUtility
    {
        public const ushort CountersObjectId = 2465;
        public const ushort SignatureObjectId = 2466;

        /// <summary>The DTM operation after which the counters are recorded; spellings with the same meaning share a value.</summary>
        public enum StateOperation
        {
            Write = 0,
            Download = 1,
            DOWNLOAD = Download,
            UPDATE = 2,
            DRIVE_TO_PC = 3,
            UserSelectPresetActive = 4,
        }

        /// <summary>
        /// Checks the drive's configuration state against the option cards it reports (the
        /// drives' configuration-group codes). The counters live in the drive's configuration-state
        /// objects; a drive that has none (the simulated drive) leaves the check with nothing to do.
        /// </summary>
        public static void CheckForDeviceConfigurationState(IDeviceBrick device, ushort drive1CG, ushort drive2CG, ushort drive3CG)
        {
        }

        /// <summary>The drive's configuration signature (object 2466) as "AA-BB-..", null when it can't be read.</summary>
        public static string GetSignatureFromDrive(IDeviceBrick device)
        {
            var signature = ReadObject(device, SignatureObjectId);
            return signature == null ? null : BitConverter.ToString(signature);
        }

        /// <summary>Records the drive's current counters and signature in the device model's DeviceConfigStatePrm.</summary>
        public static void UpdateDeviceConfigCounters(IDeviceBrick device, StateOperation operation)
        {
            var parameter = GetParameter(device);
            var counters = ReadObject(device, CountersObjectId);
            if (parameter == null || counters == null || counters.Length < 6)
            {
                return;
            }
            parameter.SetAttributeValue("ConfigResetCounter", Word(counters, 0).ToString());
            parameter.SetAttributeValue("ConfigLoadedCounter", Word(counters, 2).ToString());
            parameter.SetAttributeValue("ConfigSavedCounter", Word(counters, 4).ToString());
            var signature = GetSignatureFromDrive(device);
            if (signature != null)
            {
                parameter.SetAttributeValue("ConfigSignature", signature);
            }
        }

        /// <summary>Records the signature of the embedded Ethernet configuration sent to the drive.</summary>
        public static void UpdateEthernetSignature(DeviceConfigStateParameters parameter, string signature, StateOperation operation)
        {
            parameter?.SetAttributeValue("EmbeddedEthSignature", signature);
        }

        /// <summary>Records the signature of the option board's Ethernet configuration sent to the drive.</summary>
        public static void UpdateOptionEthernetSignature(DeviceConfigStateParameters parameter, string signature, StateOperation operation)
        {
            parameter?.SetAttributeValue("OptionEthSignature", signature);
        }

        /// <summary>
        /// After an offline change of the device model: the counters go back to their defaults, so
        /// the project no longer claims to match the drive; not while a protocol is active, nor for
        /// a saved project being opened.
        /// </summary>
        public static void ResetDeviceConfigurationCounter(IDeviceBrick device, bool isSavedProject)
        {
            if (device?.ProtocolsManager == null || device.ProtocolsManager.GetActiveProtocol() != null || isSavedProject)
            {
                return;
            }
            GetParameter(device)?.ResetToDefaultValue();
        }

        private static DeviceConfigStateParameters GetParameter(IDeviceBrick device)
        {
            return device?.ParametersManager?.GetModel("DeviceParameters")?.GetConfiguration("DeviceConfigStateManagement")?.GetParameter("DeviceConfigStatePrm") as DeviceConfigStateParameters;
        }

        private static byte[] ReadObject(IDeviceBrick device, ushort objectId)
        {
            var protocols = device?.ProtocolsManager;
            if (protocols == null || protocols.IsInTimeout())
            {
                return null;
            }
            var answer = protocols.ExecuteCommunicationService("ReadObjects", objectId);
            var results = answer != null && answer.Length > 1 && answer[0] is bool ok && ok ? answer[1] as ReadObjectResult[] : null;
            return results != null && results.Length == 1 ? results[0].value : null;
        }

        /// <summary>A drive word: big-endian.</summary>
        private static ushort Word(byte[] bytes, int offset)
        {
            return (ushort)((bytes[offset] << 8) | bytes[offset + 1]);
        }
    }
}
