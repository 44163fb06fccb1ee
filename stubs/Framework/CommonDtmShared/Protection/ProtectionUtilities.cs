// Stand-in for the maker's DTM framework: helpers of the drive's password protection. The
// drive keeps its password (six characters, padded) scrambled in three 16-bit parameters.
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace CommonDtmShared.Protection
{
    public static class ProtectionUtilities
    {
        public const int PasswordLength = 6;

        private static readonly byte[] Key = { 0x5A, 0x3C, 0x71, 0x2E, 0x49, 0x66 };

        public static SecureString ToSecureString(string text)
        {
            var secure = new SecureString();
            foreach (var character in text ?? string.Empty)
            {
                secure.AppendChar(character);
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static string ToNormalString(SecureString secure)
        {
            if (secure == null || secure.Length == 0)
            {
                return string.Empty;
            }
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        /// <summary>The password as the drive compares it: padded with spaces to six characters.</summary>
        public static string GetFullLengthPassword(string password)
        {
            password = password ?? string.Empty;
            return password.Length >= PasswordLength ? password.Substring(0, PasswordLength) : password.PadRight(PasswordLength, ' ');
        }

        /// <summary>The six bytes the drive stores for a (full length) password.</summary>
        public static byte[] GetEncryptedPassword(string password)
        {
            var bytes = Encoding.ASCII.GetBytes(GetFullLengthPassword(password));
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= Key[i];
            }
            return bytes;
        }

        /// <summary>The full length password from the six bytes read from the drive.</summary>
        public static string GetDecryptedPassword(byte[] encrypted)
        {
            if (encrypted == null || encrypted.Length < PasswordLength)
            {
                return string.Empty;
            }
            var bytes = new byte[PasswordLength];
            for (int i = 0; i < PasswordLength; i++)
            {
                bytes[i] = (byte)(encrypted[i] ^ Key[i]);
            }
            return Encoding.ASCII.GetString(bytes);
        }
    }
}
