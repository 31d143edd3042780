using System;

namespace DorraNia
{
    /// <summary>
    /// Holds one character and its converted characters; isHangul is a string, not a bool.
    /// </summary>
    public struct HANGUL_INFO
    {
        /// <summary>
        /// 한글여부
        /// </summary>
        public String isHangul;
        /// <summary>
        /// 원래 글자
        /// </summary>
        public char originalChar;
        /// <summary>
        /// 변환된 글자들
        /// </summary>
        public char[] chars;
    }
}
