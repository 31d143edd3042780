using System;

namespace DorraNia
{
    /// <summary>
    /// 한글 자소 분리: splits a Hangul syllable into its initial consonant, vowel and (when there
    /// is one) final consonant, as compatibility jamo (ㄱ, ㅏ, ...), the form the author-code
    /// tables are keyed on.
    /// </summary>
    public static class HANGUL
    {
        // 초성 19, 중성 21, 종성 27 (+ none), in Unicode syllable order.
        private const string CHOSEONG = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";
        private const string JUNGSEONG = "ㅏㅐㅑㅒㅓㅔㅕㅖㅗㅘㅙㅚㅛㅜㅝㅞㅟㅠㅡㅢㅣ";
        private const string JONGSEONG = " ㄱㄲㄳㄴㄵㄶㄷㄹㄺㄻㄼㄽㄾㄿㅀㅁㅂㅄㅅㅆㅇㅈㅊㅋㅌㅍㅎ";
        private const int SYLLABLE_FIRST = 0xAC00;
        private const int SYLLABLE_LAST = 0xD7A3;

        /// <summary>
        /// 자소 분리. A syllable gives isHangul "H" and chars {초성, 중성} or {초성, 중성, 종성};
        /// a lone jamo gives "H" with chars null, since it cannot be split; anything else gives
        /// "NH" with chars null.
        /// </summary>
        public static HANGUL_INFO DevideJaso(char ch)
        {
            HANGUL_INFO info = new HANGUL_INFO();
            info.originalChar = ch;
            info.chars = null;

            if (ch >= SYLLABLE_FIRST && ch <= SYLLABLE_LAST)
            {
                int code = ch - SYLLABLE_FIRST;
                int jong = code % 28;
                int jung = (code / 28) % 21;
                int cho = code / 28 / 21;

                info.isHangul = "H";
                if (jong == 0)
                    info.chars = new char[] { CHOSEONG[cho], JUNGSEONG[jung] };
                else
                    info.chars = new char[] { CHOSEONG[cho], JUNGSEONG[jung], JONGSEONG[jong] };
            }
            else if (ch >= 0x3131 && ch <= 0x3163)
            {
                info.isHangul = "H";
            }
            else
            {
                info.isHangul = "NH";
            }
            return info;
        }
    }
}
