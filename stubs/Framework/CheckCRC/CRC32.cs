// Stand-in for the maker's CRC library (CheckCRC): the CRC-32 of a buffer whose last 4 bytes hold its checksum.
namespace CheckCRC
{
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

        /// <summary>
        /// CRC-32 (IEEE 802.3) of every byte but the last 4, which are the checksum's own place, so
        /// the result is the same before and after the checksum is written there; little-endian.
        /// </summary>
        public static byte[] ComputeCRC(byte[] buffer)
        {
            uint crc = 0xFFFFFFFFu;
            for (int i = 0; i < buffer.Length - 4; i++)
            {
                crc = Table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            }
            return System.BitConverter.GetBytes(crc ^ 0xFFFFFFFFu);
        }
    }
}
