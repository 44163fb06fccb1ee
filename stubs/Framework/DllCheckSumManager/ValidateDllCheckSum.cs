// Stand-in for the maker's DllCheckSumManager library: checks a file against its accepted SHA-256 hashes before the
// DTM loads or runs it; a missing or unreadable file, or one matching none of the hashes, does not pass.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace DllCheckSumManager
{
    public class ValidateDllCheckSum
    {
        public bool ValidateChecksum(string filePath, IEnumerable<byte[]> possibleHashKeys)
        {
            if (string.IsNullOrEmpty(filePath) || possibleHashKeys == null || !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                byte[] hash;
                using (var stream = File.OpenRead(filePath))
                using (var sha = SHA256.Create())
                {
                    hash = sha.ComputeHash(stream);
                }
                return possibleHashKeys.Any(key => key != null && key.SequenceEqual(hash));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
