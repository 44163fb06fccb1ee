namespace ElveViaFunctions.PRMFileTransfer.PCModule
{
    /// <summary>
    /// The CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320, start and final XOR 0xFFFFFFFF) of a PRM file, as the
    /// 4 bytes written at the start of its standard header, least significant byte first.
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] Table = BuildTable();

        public static byte[] ComputeCRC(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data ?? new byte[0])
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return System.BitConverter.GetBytes(crc ^ 0xFFFFFFFF);
        }

        private static uint[] BuildTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint value = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value & 1) != 0 ? 0xEDB88320 ^ (value >> 1) : value >> 1;
                }
                table[i] = value;
            }
            return table;
        }
    }
}
