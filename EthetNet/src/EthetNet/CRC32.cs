namespace EthetNet
{
    /// <summary>
    /// Checksum of the Ethernet configuration files: CRC-32 (IEEE 802.3, reflected polynomial
    /// 0xEDB88320, initial value and final XOR 0xFFFFFFFF).
    /// </summary>
    public static class CRC32
    {
        private static readonly uint[] Table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint crc = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
                table[i] = crc;
            }
            return table;
        }

        public static uint CalculateCRC(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
