// Stand-in for the maker's DTM framework: the drive's password protection seen from a device:
// reads the protection settings (configuration object 0x81) and the password the drive holds
// (parameters 8051-8053), keeps the password the user gave for the device, and locks or
// unlocks the drive with it ("LockUnlock").
using System;
using System.Runtime.CompilerServices;
using System.Security;
using DD.SysDev.Architecture;
using DriveTransportServices.DriveTransportTypes;

namespace CommonDtmShared.Protection
{
    public class ProtectionManager
    {
        private const ushort ConfigurationObjectId = 0x81;
        private static readonly object[] PasswordAddresses = { (ushort)8051, (ushort)8052, (ushort)8053 };

        /// <summary>The password last given for each device (kept while the device lives).</summary>
        private static readonly ConditionalWeakTable<DeviceBrick, StoredPassword> Passwords = new ConditionalWeakTable<DeviceBrick, StoredPassword>();

        private readonly DeviceBrick device;

        /// <summary>
        /// Takes the project's lock and password data into account after loading: this stand-in
        /// keeps no status apart from the stored password, which each check reads anew.
        /// </summary>
        public void UpdateDataSourceStatus()
        {
        }

        /// <summary>
        /// Puts the drive's protection settings into the project; this stand-in's project keeps
        /// none of them (each check reads the drive anew), so there is nothing to update.
        /// </summary>
        public void UpdateConfigurationIntoToModel(ProtectionOptions options)
        {
        }

        public ProtectionManager(DeviceBrick device)
        {
            this.device = device;
        }

        private sealed class StoredPassword
        {
            public string Value = string.Empty;
        }

        private bool CanCommunicate
        {
            get { return device?.ProtocolsManager != null && !device.ProtocolsManager.IsInTimeout(); }
        }

        /// <summary>Fills the options from the drive; unreadable settings read as unlocked.</summary>
        public void ReadConfigurationInfo(ProtectionOptions options)
        {
            if (options == null)
            {
                return;
            }
            options.Psst = 3;
            options.Ulr = 3;
            options.Dlr = 4;
            options.Cgty = 0;
            if (!CanCommunicate)
            {
                return;
            }
            var read = device.ProtocolsManager.ExecuteCommunicationService("ReadObjects", ConfigurationObjectId);
            var results = read != null && read.Length == 2 ? read[1] as ReadObjectResult[] : null;
            if (results != null && results.Length == 1 && results[0].result == eReadWriteObj.Success && results[0].length >= 12)
            {
                var value = results[0].value;
                options.Cgty = (short)((value[4] << 8) + value[5]);
                options.Psst = (short)((value[6] << 8) + value[7]);
                options.Ulr = (short)((value[8] << 8) + value[9]);
                options.Dlr = (short)((value[10] << 8) + value[11]);
            }
        }

        /// <summary>The (full length) password the drive holds; empty when it has none or can't be read.</summary>
        public SecureString ReadPasswordOnline()
        {
            var password = string.Empty;
            if (CanCommunicate)
            {
                var read = device.ProtocolsManager.ExecuteCommunicationService("ReadParamsNonCons", PasswordAddresses);
                var results = read != null && read.Length == 2 && read[0] is bool && (bool)read[0] ? read[1] as ReadParamResult[] : null;
                if (results != null && results.Length == 3 && results[0].value != 0)
                {
                    var encrypted = new byte[6];
                    for (int i = 0; i < 3; i++)
                    {
                        var bytes = BitConverter.GetBytes((ushort)results[i].value);
                        encrypted[i * 2] = bytes[0];
                        encrypted[i * 2 + 1] = bytes[1];
                    }
                    password = ProtectionUtilities.GetDecryptedPassword(encrypted);
                }
            }
            return ProtectionUtilities.ToSecureString(password);
        }

        /// <summary>The password the user gave for this device, empty when none.</summary>
        public SecureString ReadPassword()
        {
            return ProtectionUtilities.ToSecureString(device == null ? string.Empty : Passwords.GetOrCreateValue(device).Value);
        }

        /// <summary>Keeps the password for this device (used again to relock it).</summary>
        public void WritePasswordOffline(SecureString password)
        {
            if (device != null)
            {
                Passwords.GetOrCreateValue(device).Value = ProtectionUtilities.ToNormalString(password);
            }
        }

        /// <summary>True when the entered password is the one the drive holds.</summary>
        public bool IsValidPassword(string enteredPassword)
        {
            if (string.IsNullOrEmpty(enteredPassword) || enteredPassword.Length > ProtectionUtilities.PasswordLength)
            {
                return false;
            }
            var current = ProtectionUtilities.ToNormalString(ReadPasswordOnline());
            return current.Length != 0 && current == ProtectionUtilities.GetFullLengthPassword(enteredPassword);
        }

        /// <summary>Locks an unlocked drive, unlocks a locked one, in its own session.</summary>
        public bool LockUnlockDrive(SecureString password)
        {
            if (!CanCommunicate)
            {
                return false;
            }
            var protocols = device.ProtocolsManager;
            var session = protocols.ExecuteCommunicationService("OpenSession", null);
            if (session == null || session.Length == 0 || !(session[0] is bool) || !(bool)session[0])
            {
                return false;
            }
            try
            {
                var result = protocols.ExecuteCommunicationService("LockUnlock", password);
                return result != null && result.Length > 0 && result[0] is bool && (bool)result[0];
            }
            finally
            {
                protocols.ExecuteCommunicationService("CloseSession", null);
            }
        }
    }
}
