/*
 * Static helpers for a data logger's settings: they list sampling-interval choices in seconds,
 * pack an interval, an LED flash cycle and a flash flag into one packet-type number and unpack it
 * again, and format a recording duration as text. ToPacketByte turns a DT187Type into a fixed
 * 64-byte command packet. GetPackType and GetLEDFlashCycle are meant as a pair: the number one
 * builds is the number the other reads, given the same sample interval. No member keeps state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DT178
{
    public class DT187Obj
    {
        public const string Object_Type = "DT187Type";
        /// <summary>
        /// 其值是秒
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> GetSampleRate()
        {
            // A new dictionary is built on every call, so a caller can change the one it gets.
            // Each key is a display label and each value is that interval in seconds.
            Dictionary<string, int> items = new Dictionary<string, int>();
            items.Add("3s", 3);
            items.Add("5s", 5);
            items.Add("10s", 10);
           
            items.Add("30s", 30);
            // From here the values are minutes or hours turned into seconds, e.g. "12hr" gives 12
            // * 60 * 60 = 43200.
            items.Add("1m", 60);
            items.Add("5m", 5*60);
            items.Add("10m", 10 * 60);
            items.Add("30m", 30 * 60);

            items.Add("1hr", 60 * 60);
            items.Add("2hr", 2 * 60 * 60);
            items.Add("3hr", 3 * 60 * 60);
            items.Add("6hr", 6 * 60 * 60);
            items.Add("12hr", 12 * 60 * 60);
            return items;
        }
        /// <summary>
        /// 获取包类型
        /// </summary>
        /// <param name="sample_interval">采样间隔</param>
        /// <param name="ledFlashCycle">LED闪烁间隔</param>
        /// <param name="ledFlash">是否LED闪烁</param>
        /// <returns></returns>
        public static int GetPackType(int sample_interval, int ledFlashCycle, bool ledFlash)
        {
            // Stays 0 when ledFlashCycle is not 10, 20 or 30, whatever ledFlash is.
            int packType = 0;
            // The result is flash bit (128 or 0) + an interval base + the cycle. For example,
            // interval 5, cycle 20 and flashing give 128 + 32 + 20 = 180.
            switch (sample_interval)
            {
                case 2:
                    if (ledFlashCycle == 10) packType = (ledFlash ? 128 : 0) + 10;
                    else if (ledFlashCycle == 20) packType = (ledFlash ? 128 : 0) + 20;
                    else if (ledFlashCycle == 30) packType = (ledFlash ? 128 : 0) + 30;
                    break;
	            case 5:
                    if (ledFlashCycle == 10) packType = (ledFlash ? 128 : 0) + 32 + 10;
                    else if (ledFlashCycle == 20) packType = (ledFlash ? 128 : 0) + 32 + 20;
                    else if (ledFlashCycle == 30) packType = (ledFlash ? 128 : 0) + 32 + 30;
                    break;
                case 10:
                    if (ledFlashCycle == 10) packType = (ledFlash ? 128 : 0) + 64 + 10;
                    else if (ledFlashCycle == 20) packType = (ledFlash ? 128 : 0) + 64 + 20;
                    else if (ledFlashCycle == 30) packType = (ledFlash ? 128 : 0) + 64 + 30;
                    break;
                // Every interval other than 2, 5 and 10, including 3, lands here. Cycles 10 and 20
                // use base 64 but cycle 30 uses base 96, so cycle 30 with flashing gives 128 + 96
                // + 30 = 254.
                default://3S
                    if (ledFlashCycle == 10) packType = (ledFlash ? 128 : 0) + 64 + 10;
                    else if (ledFlashCycle == 20) packType = (ledFlash ? 128 : 0) + 64 + 20;
                    else if (ledFlashCycle == 30) packType = (ledFlash ? 128 : 0) + 96 + 30;
                    break;
            }
            return packType;
        }
        /// <summary>
        /// 返回时间格式字符串
        /// </summary>
        /// <param name="sample_num_total">数量</param>
        /// <param name="sample_interval">间隔</param>
        /// <returns></returns>
        public static string GetRectime(int sample_num_total, int sample_interval)
        {
            // Casting to long before multiplying keeps the product from overflowing int. For
            // example, 60000 samples at 3 s give 180000 s.
            long totalSecond = (long)sample_num_total * sample_interval;
            string result = string.Empty;
            // 180000 s splits into 2 days (172800 s) and 7200 s left, which is 2 hours, 0 minutes
            // and 0 seconds.
            long day = totalSecond / (60 * 60 * 24);
            long hour = (totalSecond % (60 * 60 * 24)) / (60 * 60);
            long minute = (totalSecond % (60 * 60)) / 60;
            long second = totalSecond % 60;
            if (day >= 1)
            {
                // Each part starts with a space, and an S is added when the count is above 1.
                // Parts equal to zero are left out, so 180000 s gives "2 DAYS 2 HOURS".
                result = result + string.Format(@" {0} DAY", day);
                if (day > 1) result += "S";
            }
            if (hour >= 1)
            {
                result = result + string.Format(@" {0} HOUR", hour);
                if (hour > 1) result += "S";
            }
            if (minute >= 1)
            {
                result = result + string.Format(@" {0} MINUTE", minute);
                if (minute > 1) result += "S";
            }
            if (second >= 1)
            {
                result = result + string.Format(@" {0} SECOND", second);
                if (second > 1) result += "S";
            }
            // Trim removes the leading space. A total under one second gives an empty string.
            return result.Trim();
        }

        /// <summary>
        /// 封装成指令包
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] ToPacketByte(DT187.DT187Type value)
        {
            // Layout: bytes 0-15 form a header (206, total count, 0, interval), bytes 16-59 hold
            // the settings, and bytes 60-63 repeat 206. Numbers are written with BitConverter, so
            // their byte order is the machine's (BitConverter.IsLittleEndian).
            DT187.DT187Type dt187 = value;
            //----头---16----------------------------------------
            byte[] buffer = new byte[64];
            byte[] header_packetType = BitConverter.GetBytes(206);//PacketType为Command=206
            buffer[0] = header_packetType[0]; buffer[1] = header_packetType[1]; buffer[2] = header_packetType[2]; buffer[3] = header_packetType[3];
            //
            byte[] header_sample_num_total = BitConverter.GetBytes((int)dt187.SampleNumTotal);
            buffer[4] = header_sample_num_total[0]; buffer[5] = header_sample_num_total[1]; buffer[6] = header_sample_num_total[2]; buffer[7] = header_sample_num_total[3];
            //
            byte[] header_sample_num_current = BitConverter.GetBytes(0);
            buffer[8] = header_sample_num_current[0]; buffer[9] = header_sample_num_current[1]; buffer[10] = header_sample_num_current[2]; buffer[11] = header_sample_num_current[3];
            byte[] header_sample_interval = BitConverter.GetBytes((int)dt187.SampleInterval);
            buffer[12] = header_sample_interval[0]; buffer[13] = header_sample_interval[1]; buffer[14] = header_sample_interval[2]; buffer[15] = header_sample_interval[3];
            //----内容---48-----------------------------------------------
            byte[] content_year = BitConverter.GetBytes(dt187.Year);
            buffer[16] = content_year[0]; buffer[17] = content_year[1]; buffer[18] = content_year[2]; buffer[19] = content_year[3];

            //通道1低值报警
            byte[] content_low_alarm1 = BitConverter.GetBytes((float)dt187.Low_alarm1);
            buffer[20] = content_low_alarm1[0]; buffer[21] = content_low_alarm1[1]; buffer[22] = content_low_alarm1[2]; buffer[23] = content_low_alarm1[3];

            //通道1高值报警
             byte[] content_high_alarm1 = BitConverter.GetBytes((float)dt187.High_alarm1);
            buffer[24] = content_high_alarm1[0]; buffer[25] = content_high_alarm1[1]; buffer[26] = content_high_alarm1[2]; buffer[27] = content_high_alarm1[3];

            // Each date and time part is cast to short, but only its first byte is kept. On a
            // little-endian machine that byte is the value itself, which fits because the property
            // is a byte.
            byte[] content_month = BitConverter.GetBytes((short)dt187.Month);
            buffer[28] = content_month[0]; 
            byte[] content_day = BitConverter.GetBytes((short)dt187.Day);
            buffer[29] = content_day[0];
            byte[] content_hour = BitConverter.GetBytes((short)dt187.Hour);
            buffer[30] = content_hour[0];
            byte[] content_minute = BitConverter.GetBytes((short)dt187.Minute);
            buffer[31] = content_minute[0];
            byte[] content_second = BitConverter.GetBytes((short)dt187.Second);
            buffer[32] = content_second[0];
            // Byte 33 is always zero.
            byte[] content_notused = BitConverter.GetBytes(0);
            buffer[33] = content_notused[0];

            //
            byte[] content_packetType = BitConverter.GetBytes((short)dt187.PacketType);
            buffer[34] = content_packetType[0];
             //
            for (int i = 0; i < dt187.LoggerName.Length; i++)
            {
                buffer[35 + i] = (byte)Convert.ToChar(dt187.LoggerName.Substring(i, 1));
            }
            // Round-trips the Notused byte through a string, so byte 51 gets that same value.
            byte[] content_notused1 = BitConverter.GetBytes(Int32.Parse(dt187.Notused.ToString()));
            buffer[51] = content_notused1[0];
            byte[] content_notused2 = BitConverter.GetBytes(0);
            buffer[52] = content_notused2[0]; buffer[53] = content_notused2[1]; buffer[54] = content_notused2[2]; buffer[55] = content_notused2[3];
            byte[] content_notused3 = BitConverter.GetBytes(0);
            buffer[56] = content_notused3[0]; buffer[57] = content_notused3[1]; buffer[58] = content_notused3[2]; buffer[59] = content_notused3[3];
            //
            byte[] content_packetType60 = BitConverter.GetBytes(206);
            buffer[60] = content_packetType60[0]; buffer[61] = content_packetType60[1]; buffer[62] = content_packetType60[2]; buffer[63] = content_packetType60[3];
            return buffer;
        }

        
        /// <summary>
        /// 获取LED闪烁状态：闪烁或不闪烁，及闪烁间隔
        /// </summary>
        /// <param name="sample_interval"></param>
        /// <param name="packType"></param>
        /// <param name="ledFlashCycle"></param>
        /// <param name="ledFlash"></param>
        public static void GetLEDFlashCycle(int sample_interval, int packType, ref int ledFlashCycle, ref  bool ledFlash)
        {
            // Reverses GetPackType for the same sample interval. The 128 flash bit is taken off
            // before the cycle is matched. When nothing matches, ledFlashCycle is left as the
            // caller passed it.
            int packageType = packType;
            switch (sample_interval)
            {
                case 2:
                    // Only values strictly above 128 count as flashing, so 128 itself gives
                    // ledFlash false and is matched as 128.
                    if (packType > 128) { ledFlash = true; packageType = packType - 128;   }
                    else                  ledFlash = false;

                    if (packageType == 10)      ledFlashCycle = 10;
                    else if (packageType == 20) ledFlashCycle = 20;
                    else if (packageType == 30) ledFlashCycle = 30;
                    break;
                case 5:
                    if (packType > 128) { ledFlash = true; packageType = packType - 128; }
                    else                  ledFlash = false;

                    // Interval 5 adds base 32, so 180 becomes 52 after the flash bit is removed,
                    // which gives cycle 20.
                    if (packageType == 42) ledFlashCycle = 10;
                    else if (packageType == 52) ledFlashCycle = 20;
                    else if (packageType == 62) ledFlashCycle = 30;
                    break;
                case 10:
                    // Flashing is read only when the remainder after removing 128 is above 64, the
                    // base for this interval.
                    if (packType > 128 && packType - 128 > 64)  { ledFlash = true;  packageType = packType - 128;  }
                    else      ledFlash = false;

                    if (packageType == 74) ledFlashCycle = 10;
                    else if (packageType == 84) ledFlashCycle = 20;
                    else if (packageType == 94) ledFlashCycle = 30;
                    break;
                default://3S
                    // Both tests reduce to packType - 128 > 64. For example, 254 leaves 126, which
                    // matches cycle 30 below.
                    if ((packType > 128 && packType - 128 > 96) || (packType > 128 && packType - 128 > 64) )   { ledFlash = true; packageType = packType - 128;  }
                    else   ledFlash = false;

                    if (packageType == 74) ledFlashCycle = 10;
                    else if (packageType == 84) ledFlashCycle = 20;
                    else if (packageType == 126) ledFlashCycle = 30;
                    break;
            }
        }   
    }
}
