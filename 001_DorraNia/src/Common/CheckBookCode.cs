/*
 * Finds where the first digit sits in the trimmed code. It returns 0 when a Hangul syllable or
 * jamo appears before any digit, when there is no digit, or when the digit is the first character.
 */
using System;

namespace DorraNia.Common {
    public class CheckBookCode {
        public CheckBookCode() {          
        }

        public static int CheckCode(string CODE) {
            string strData = CODE.Trim();
            int num = 0;

            for (int index = 0; index < strData.Length; ++index) {
                char obj = strData[index];
                if (('가' <= obj && obj <= '힣') || ('ㄱ' <= obj && obj <= '\u318E')) {
                    return 0;
                }
                if ('0' <= obj && obj <= '9') {
                    num = index;
                    break;
                }
            }

            // Example: " AB12 " trims to "AB12", the scan stops at '1' and the result is 2.
            return num;
        }
    }
}
