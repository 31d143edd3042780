/*
 * Static helpers for sound cues and for converting between text, decimal digits, bytes and
 * two-digit uppercase hex strings. The string parsers read two characters at a time and drop an
 * odd last character. A pair that is invalid in its base throws from the Convert call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Media;


namespace DRADETEC
{
    public class HexConverter
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "Beep")]
        extern static private void Beep(int freq, int dur);

        /// <summary>
        /// Levels 0, 1 and 2 sound 512, 640 and 768 Hz for 300 ms; any other level plays nothing.
        /// </summary>
        public static void BeepSound(int level)
        {
            switch (level)
            {
                case 0:
                    Beep(512, 300);
                    break;
                case 1:
                    Beep(640, 300);
                    break;
                case 2:
                    Beep(768, 300);
                    break;
            }
        }

        /// <summary>
        /// Returns false when creating or starting the player throws, such as for a missing file.
        /// Sync true waits until playback ends.
        /// </summary>
        public static bool PlaySound(string SoundName, bool Sync)
        {
            try
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(SoundName);

                if (Sync)
                    player.PlaySync();
                else
                    player.Play();
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes each character's code as at least two hex digits, so "AB" gives "4142". A
        /// character above 0xFF gives three or four digits, and the output then loses its fixed
        /// width.
        /// </summary>
        public static string CharToHex(string data)
        {
            string retVal = string.Empty;

            char[] charValues = data.ToCharArray();

            foreach (char value in charValues)
            {
                int num = Convert.ToInt32(value);
                retVal += string.Format("{0:X2}", num);
            }
            return retVal;
        }

        /// <summary>
        /// Each two-digit decimal pair (00-99) becomes one hex byte: "1099" gives "0A63".
        /// </summary>
        public static string DecToHex(string data)
        {
            string retVal = string.Empty;

            int idx = 0;
            for (int i = 0; i < (data.Length / 2); i++)
            {
                int num = Convert.ToInt32(data.Substring(idx, 2), 10);
                retVal += string.Format("{0:X2}", num);
                idx += 2;
            }

            return retVal;
        }

        public static string DecToHex_3M(string data)
        {
            string retVal = string.Empty;

            // The whole string is one decimal number: "255" gives "FF", and "256" gives "100".
            int num = Convert.ToInt32(data, 10);
            retVal += string.Format("{0:X2}", num);

            return retVal;
        }

        public static string DecToHex(int[] data)
        {
            string retVal = string.Empty;

            for (int i = 0; i < data.Length; i++)
            {
                // A negative value is written as eight hex digits.
                retVal += string.Format("{0:X2}", data[i]);
            }

            return retVal;
        }

        public static string DecToHex(byte[] data, int length)
        {
            string retVal = string.Empty;

            // Only the first length bytes are written; a length above data.Length throws.
            for (int i = 0; i < length; i++)
            {
                retVal += string.Format("{0:X2}", data[i]);
            }

            return retVal;
        }

        public static byte[] HexToDec(string data)
        {

            // Hex pairs become bytes: "0AFF" gives {10, 255}.
            byte[] retVal = new byte[data.Length / 2];

            int idx = 0;
            for (int i = 0; i < (data.Length / 2); i++)
            {
                retVal[i] = Convert.ToByte(data.Substring(idx, 2), 16);
                idx += 2;
            }

            return retVal;
        }

        /// <summary>
        /// Cuts the text at the first NUL, so all-zero data (a blank tag) becomes empty.
        /// </summary>
        public static string HexToChar(string data)
        {
            string retVal = string.Empty;

            int idx = 0;
            int value = 0;
            for (int i = 0; i < (data.Length / 2); i++)
            {
                value = Convert.ToInt32(data.Substring(idx, 2), 16);
                // A pair's value is 0-255, so ConvertFromUtf32 always gets a valid code point.
                retVal += char.ConvertFromUtf32(value);
                idx += 2;
            }

            int pos = retVal.IndexOf('\0');

            if (pos >= 0)
            {
                retVal = retVal.Substring(0, pos);
            }

            return retVal;
        }

        public static string HexToDecEx(string data)
        {
            string retVal = string.Empty;

            int idx = 0;
            for (int i = 0; i < (data.Length / 2); i++)
            {
                // Each byte is written in decimal, padded to two digits, so "0A63" gives "1099". A
                // byte of 100 or more gives three digits, for example "FF" gives "255".
                retVal += Convert.ToByte(data.Substring(idx, 2), 16).ToString().PadLeft(2, '0');
                idx += 2;
            }



            return retVal;
        }

        public static string ReverseUID(string UID)
        {

            string retVal = "";

            // Reverses the order of the pairs, not of the characters: "A1B2C3" gives "C3B2A1". An
            // odd last character is dropped.
            for (int i = (UID.Length / 2) - 1; i >= 0; i--)
            {
                retVal += UID.Substring(i * 2, 2);
            }
            return retVal;

        }

        public static byte[] CharToHex2(string data)
        {
            char[] charValues = data.ToCharArray();
            byte[] bufferString = new byte[charValues.Length];

            for (int i = 0; i < charValues.Length; i++)
            {
                // The cast keeps only the low eight bits of each character.
                bufferString[i] = (byte)charValues[i];
            }

            return bufferString;
        }

        public static string HexToChar2(string data)
        {
            string retVal = string.Empty;

            int idx = 0;
            int value = 0;
            for (int i = 0; i < (data.Length / 2); i++)
            {
                value = Convert.ToInt32(data.Substring(idx, 2), 16);
                // Decodes the same way as HexToChar, through a char cast, but does not cut the
                // text at NUL.
                retVal += ((Char)value).ToString(); ;
                idx += 2;
            }
            return retVal;
        }

        public static string Reverse(string data)
        {
            string retVal = "";

            // Reverses single characters, unlike ReverseUID, which moves whole pairs.
            for (int i = data.Length; i > 0; i--)
            {
                retVal += data.Substring(i - 1, 1);
            }
            return retVal;

        }
    }
}
