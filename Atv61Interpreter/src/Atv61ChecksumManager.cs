/*
 * Holds the hash values that InstantiateConfigurationGp accepts for the interpreter library (the G
 * list) and the wrapper library (the W list). The static constructor fills each list once, before
 * either field is first used. Each list holds one entry here.
 */
using System.Collections.Generic;

namespace Atv61Interpreter
{
    public class Atv61ChecksumManager
    {
        public static List<byte[]> PossibleGHashKeys;

        public static List<byte[]> PossibleWHashKeys;

        static Atv61ChecksumManager()
        {
            PossibleGHashKeys = new List<byte[]>();
            PossibleGHashKeys.Add(new byte[] { 130, 100, 104, 0, 47, 176, 55, 158, 73, 248, 151, 132, 160, 17, 142, 119, 204, 224, 58, 229, 234, 182, 1, 160, 89, 212, 181, 216, 217, 31, 83, 45 });

            PossibleWHashKeys = new List<byte[]>();
            PossibleWHashKeys.Add(new byte[] { 40, 167, 69, 56, 84, 121, 197, 238, 224, 198, 29, 76, 247, 56, 202, 99, 41, 200, 217, 125, 134, 19, 163, 200, 47, 253, 245, 179, 216, 81, 77, 189 });
        }
    }
}
