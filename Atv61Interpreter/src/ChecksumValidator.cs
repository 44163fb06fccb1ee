using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Atv61Interpreter
{
    /// <summary>
    /// Checks a native library against its accepted SHA-256 hashes (32 bytes each): the file passes
    /// when its hash equals any one of them; a missing or unreadable file does not pass.
    /// </summary>
    public static class ChecksumValidator
    {
        public static bool ValidateChecksum(string filePath, List<byte[]> possibleHashKeys)
        {
            if (string.IsNullOrEmpty(filePath) || possibleHashKeys == null)
            {
                return false;
            }
            try
            {
                string path = filePath.Replace('\\', Path.DirectorySeparatorChar);
                if (!File.Exists(path))
                {
                    return false;
                }
                byte[] hash;
                using (var stream = File.OpenRead(path))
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
