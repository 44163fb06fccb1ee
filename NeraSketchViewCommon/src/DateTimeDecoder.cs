using System;
namespace NeraSketchViewCommon
{
    public class DateTimeDecoder
    {
        /// <summary>
        /// Method returns date decoded from the first two bytes of the array
        /// </summary>
        /// <param name="dateBytes">Date in byte Array</param>
        /// <returns> Date in String with format "MM/DD/YY"</returns>
        public string GetDate(byte[] dateBytes)
        {
            // Reads the first two bytes in the machine's byte order, which is little-endian on
            // .NET Framework on x86 and x64. A null array throws, and an array shorter than two
            // bytes throws.
            ushort date = BitConverter.ToUInt16(dateBytes, 0);
            return GetDate(date);
        }
        /// <summary>
        /// Method returns date, or "00/00/0000" when the value is 0
        /// Date format [BIT0 to BIT4(day), BIT5 to BIT8(month) and BIT9 to BIT15(year)]
        /// </summary>
        /// <param name="dateValue">Date in Ushort</param>
        /// <returns> Date in String with format "MM/DD/YY"</returns>
        public string GetDate(ushort dateValue)
        {
            // A zero value keeps this placeholder, which has a four-digit year, so it differs in
            // width from the two-digit years that decoded dates get.
            string date = "00/00/0000";
            if (dateValue != 0)
            {
                //Day is stored in BIT0 to BIT4
                ushort day = (ushort)((dateValue) & 0b11111);
                //Month is stored in BIT5 to BIT8
                 ushort month = (ushort)((dateValue >> 5) & 15);
                //Year is stored in BIT9 to BIT15
                ushort year = (ushort)((dateValue >> 9) & 127);
                // The year is the raw 7-bit field from 0 to 127, so a field of 124 prints as "124"
                // and not as two digits. For example, 0x3021 gives day 1, month 1 and year 24,
                // which prints "01/01/24".
                date = string.Format("{0:00}/{1:00}/{2:00}", month, day, year);
            }
            return date;
        }
        /// <summary>
        /// Method returns time 
        /// </summary>
        /// <param name="timeBytes">Time in byte Array</param>
        /// <returns> Time in String with format "HH:MM"</returns>
        public string GetTime(byte[] timeBytes)
        {
            string timeValue = "00:00";
            // Any array that is null or not exactly two bytes long returns "00:00" and never
            // throws.
            if ((timeBytes != null) && (timeBytes.Length == 2))
            {
                //Minutes is stored in the first byte
                ushort minutes = (ushort)(Convert.ToUInt16(timeBytes[0].ToString(), 10));
                //Hours is stored in the second byte
                ushort hours = (ushort)(Convert.ToUInt16(timeBytes[1].ToString(), 10));
                // Each byte is printed in decimal with at least two digits, so the byte pair {5,
                // 13} gives "13:05". No check limits the range, so a byte of 75 prints as "75".
                timeValue = string.Format("{0:00}:{1:00}", hours, minutes);
            }
            return timeValue;
        }
    }
}
