/*
 * Builds a book's author mark from an author name and a title by looking up rows in CSV tables
 * under the Code folder next to the executable. Both static methods read their options from the
 * executable's appSettings on every call. AUTHORCODE picks the table, AUTHOR and BOOK choose
 * whether the first author and title characters are kept whole or reduced to chars[0] from
 * HANGUL.DevideJaso, and MOUM affects the LJC_Code scan. The result concatenates the author part,
 * the table value or values, and the title part, and an empty string means the input was rejected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

namespace DorraNia
{
    /// <summary>
    /// Holds no state, and both methods are static, so they are called without an instance.
    /// </summary>
    public sealed class AuthorCode
    {
        public AuthorCode()
        { }

        /// <summary>
        /// 리재철 저자기호법에 출력
        /// </summary>
        /// <param name="author">저자</param>
        /// <param name="bookname">서명</param>
        /// <returns>청구기호 저자기호</returns>
        public static string LJC_Code(string author, string bookname)
        {
            string returnvalue = "";

            // Settings are re-read from the executable's config on every call, so a saved change
            // applies to the next call. Each key must exist and hold an integer for these
            // conversions to succeed.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int setting_AuthorComboCode = Convert.ToInt32(config.AppSettings.Settings["AUTHORCODE"].Value);
            int setting_Author_Chk = Convert.ToInt32(config.AppSettings.Settings["AUTHOR"].Value);
            int setting_Book_Chk = Convert.ToInt32(config.AppSettings.Settings["BOOK"].Value);
            int setting_LJC_Moum = Convert.ToInt32(config.AppSettings.Settings["MOUM"].Value);
            int setting_Author_Total = Convert.ToInt32(config.AppSettings.Settings["TOTAL"].Value);
            int setting_Author_Publish = Convert.ToInt32(config.AppSettings.Settings["PUBLISH"].Value);

            HANGUL_INFO STR_HANGUL = new HANGUL_INFO();

            // author must have at least two characters: the first gives the leading part, and the
            // second selects the table and the matching rows. If DevideJaso marks either character
            // "NH", an empty string is returned.
            STR_HANGUL = HANGUL.DevideJaso(Convert.ToChar(author.Substring(0, 1)));

           
            if (STR_HANGUL.isHangul == "NH")
            {
                returnvalue = "";
                return returnvalue;
            }

            HANGUL_INFO STR_HANGUL1 = new HANGUL_INFO();
            STR_HANGUL1 = HANGUL.DevideJaso(Convert.ToChar(author.Substring(1,1)));
            if (STR_HANGUL1.isHangul == "NH")
            {
                returnvalue = "";
                return returnvalue;
            }

            // A null chars on the second character also returns empty, since its elements are
            // indexed below.
            if (STR_HANGUL1.chars==null)
            {
                return "";
            }

            // AUTHOR 0 keeps the first author character as written, and any other value keeps only
            // chars[0] from its DevideJaso result.
            if(setting_Author_Chk == 0)
            {
                returnvalue = author.Substring(0, 1);
            }
            else
            {
                returnvalue = Convert.ToString(STR_HANGUL.chars[0]);
            }

            // 2017.3.18 : 콤보박스 항목에서 변경
            string filename;
            // AUTHORCODE 1 and 2 each use one fixed table. Codes 3–8 choose among variants by
            // chars[0] of the second author character (ㅊ, ㄱ or ㄷ, or ㅈ or ㄲ), and any other value
            // behaves like 5.
            switch (setting_AuthorComboCode)
            {
                case 1:
                    filename = "Code/ljc1.csv";
                    break;
                case 2:
                    filename = "Code/ljc2.csv";
                    break;
                case 3:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅊ")
                    {
                        filename = "Code/ljc3_3.csv";
                    }
                    else if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㄱ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄷ")
                    {
                        filename = "Code/ljc3_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc3_1.csv";
                    }
                    break;
                case 4:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅊ")
                    {
                        filename = "Code/ljc4_3.csv";
                    }
                    else if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㄱ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄷ")
                    {
                        filename = "Code/ljc4_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc4_1.csv";
                    }
                    break;
                case 5:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅊ")
                    {
                        filename = "Code/ljc5_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc5_1.csv";
                    }
                    break;
                case 6:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅊ")
                    {
                        filename = "Code/ljc6_3.csv";
                    }
                    else if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㄱ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄷ")
                    {
                        filename = "Code/ljc6_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc6_1.csv";
                    }
                    break;
                case 7:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅈ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄲ")
                    {
                        filename = "Code/ljc7_3.csv";
                    }
                    else if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㄱ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄷ")
                    {
                        filename = "Code/ljc7_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc7_1.csv";
                    }
                    break;
                case 8:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅈ" || Convert.ToString(STR_HANGUL1.chars[0]) == "ㄲ")
                    {
                        filename = "Code/ljc8_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc8_1.csv";
                    }
                    break;
                default:
                    if (Convert.ToString(STR_HANGUL1.chars[0]) == "ㅊ")
                    {
                        filename = "Code/ljc5_2.csv";
                    }
                    else
                    {
                        filename = "Code/ljc5_1.csv";
                    }
                    break;
            }

            // The table path is resolved against the executable's folder, and the file is read
            // with the system default ANSI encoding. Each line is later split on commas into a key
            // in column 0 and a value in column 1.
            filename = Application.StartupPath + "/" + filename;
            string readfindword = "";
            StreamReader sr = new StreamReader(filename, Encoding.Default);
            List<string> data = new List<string>();
            while ((readfindword = sr.ReadLine()) != null)
            {
                readfindword = readfindword.Replace("\r\n", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                readfindword = readfindword.Replace("\r", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                readfindword = readfindword.Replace("\n", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                data.Add(readfindword);
            }

            sr.Close();

            string temp = "";
            string[] ary;

            // The first 19 rows are matched against chars[0] of the second author character, and
            // every later row against chars[1], with each match appending column 1. With MOUM 0, a
            // first-part match whose value is longer than one character ends the scan, so no
            // chars[1] row is added.
            for (int a = 0; a < data.Count; ++a)
            {
                temp = data[a];
                ary = temp.Split(',');

                // 성
                if(a < 19)
                {
                    if (ary[0] == Convert.ToString(STR_HANGUL1.chars[0]))
                    {
                        returnvalue += ary[1];

                        // 2017.3.13 : 저자 뒷글자 사용할때
                        if (setting_LJC_Moum == 0)
                        {
                            if (ary[1].Length > 1)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (ary[0] == Convert.ToString(STR_HANGUL1.chars[1]))
                    {
                        returnvalue += ary[1];
                    }
                }
            }

            HANGUL_INFO STR_HANGUL2 = new HANGUL_INFO();
            // bookname must have at least one character. A null chars on it discards the built
            // code and returns empty, even when BOOK is 0.
            STR_HANGUL2 = HANGUL.DevideJaso(Convert.ToChar(bookname.Substring(0, 1)));


            if (STR_HANGUL2.chars == null)
            {
                return "";
            }

            // 저자 + 책
            if (setting_Book_Chk == 0)
            {
                // BOOK 0 appends the first title character as written, and any other value appends
                // its chars[0].
                returnvalue += bookname.Substring(0, 1);
            }
            else
            {
                returnvalue += Convert.ToString(STR_HANGUL2.chars[0]);
            }

            // For example, suppose AUTHOR and BOOK are 1, the first author character gives ㅎ, a
            // first-part row gives "5" and a later row gives "4", and the title's first character
            // has chars[0] ㅈ. The result is then "ㅎ54ㅈ".
            return returnvalue;
        }

        /// <summary>
        /// 리재철, 동양, 장일세, Cutter 등등
        /// </summary>
        /// <param name="author">저자</param>
        /// <param name="bookname">서명</param>
        /// <returns>청구기호 저자기호</returns>
        public static string OthersCode(string author, string bookname)
        {
            string returnvalue = "";

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int setting_AuthorComboCode = Convert.ToInt32(config.AppSettings.Settings["AUTHORCODE"].Value);
            int setting_Author_Chk = Convert.ToInt32(config.AppSettings.Settings["AUTHOR"].Value);
            int setting_Book_Chk = Convert.ToInt32(config.AppSettings.Settings["BOOK"].Value);
            int setting_LJC_Moum = Convert.ToInt32(config.AppSettings.Settings["MOUM"].Value);
            int setting_Author_Total = Convert.ToInt32(config.AppSettings.Settings["TOTAL"].Value);
            int setting_Author_Publish = Convert.ToInt32(config.AppSettings.Settings["PUBLISH"].Value);

            // 2017.3.15 : Cutter-Sanborn의 경우 저자,서명 모두 한글이면 오류 발생
            if (setting_AuthorComboCode == 10)
            {
                string tmpstr;
                for(int i=0;i<author.Length;i++)
                {
                    tmpstr = author.Substring(i, 1).ToUpper();
                    if(tmpstr.CompareTo("A") < 0 || tmpstr.CompareTo("Z") > 0)
                    {
                        if (tmpstr.CompareTo(",") != 0 && tmpstr.CompareTo(".") != 0 && tmpstr.CompareTo(" ") != 0 && tmpstr.CompareTo("'") != 0)
                        {
                            returnvalue = "";
                            return returnvalue;
                        }
                    }
                }

                for (int i = 0; i < bookname.Length; i++)
                {
                    tmpstr = bookname.Substring(i, 1).ToUpper();
                    if (tmpstr.CompareTo("A") < 0 || tmpstr.CompareTo("Z") > 0)
                    {
                        if (tmpstr.CompareTo(",") != 0 && tmpstr.CompareTo(".") != 0 && tmpstr.CompareTo(" ") != 0 && tmpstr.CompareTo("'") != 0)
                        {
                            returnvalue = "";
                            return returnvalue;
                        }
                    }
                }

                returnvalue = author.Substring(0, 1);
            }
            else
            {
                // Other codes need a first author character that DevideJaso does not mark "NH" and
                // whose chars is set. AUTHOR then chooses the whole character or chars[0], as in
                // LJC_Code.
                HANGUL_INFO STR_HANGUL = new HANGUL_INFO();

                STR_HANGUL = HANGUL.DevideJaso(Convert.ToChar(author.Substring(0, 1)));


                if (STR_HANGUL.isHangul == "NH")
                {
                    returnvalue = "";
                    return returnvalue;
                }


                if (STR_HANGUL.chars == null)
                {
                    return "";
                }

                // 2017.3.15 : 성include
                if (setting_Author_Chk == 0)
                {
                    returnvalue = author.Substring(0, 1);
                }
                else
                {
                    returnvalue = Convert.ToString(STR_HANGUL.chars[0]);
                }
            }
            
            
            string filename;
            // AUTHORCODE 0, 9 and 10 pick their own table, and every other value falls back to the
            // table used for 0.
            switch (setting_AuthorComboCode)
            {
                case 0:
                    filename = "Code/동양서저자기호.csv";
                    break;
                case 9:
                    filename = "Code/장일세.csv";
                    break;
                case 10://cutter 
                    filename = "Code/CutterSanborn.csv";
                    break;
                default:
                    filename = "Code/동양서저자기호.csv";
                    break;
            }

            string readfindword = "";
            // The path here is resolved against Application.StartupPath.
            filename = Application.StartupPath + "/" + filename;
            StreamReader sr = new StreamReader(filename, Encoding.Default);
            List<string> data = new List<string>();
            while ((readfindword = sr.ReadLine()) != null)
            {
                readfindword = readfindword.Replace("\r\n", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                readfindword = readfindword.Replace("\r", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                readfindword = readfindword.Replace("\n", "");  // 'csv에서 안의 글씨를 읽을 경우 \r\n 나옴 
                data.Add(readfindword);
            }

            sr.Close();

            readfindword = "";
            string[] ary;
            for (int i = 0; i < data.Count; i++)
            {
                // 2017.3.18 : 쌍따옴표가 존재할 경우 ","으로 분리해야 정확하게 읽기 가능
                if (data[i].Substring(0, 1) == "\"")
                {
                    // A row that opens with a quote takes its key from between that quote and the
                    // next one, and its value from after the closing quote and one comma. For
                    // example, "Ab, C",A12 gives key Ab, C and value A12, so a comma inside the
                    // key survives.
                    int findIndex = data[i].IndexOf("\"", 1);
                    // Without a closing quote, the row is split on commas after every space is
                    // removed.
                    if(findIndex < 0)
                    {
                        data[i].Replace("\"", "");
                        ary = data[i].Trim().Replace(" ", "").Split(',');
                    }
                    else
                    {
                        ary = new string[2];
                        ary[0] = data[i].Substring(1, findIndex - 1);
                        ary[1] = data[i].Substring(findIndex + 2, data[i].Length - (findIndex+2));
                    }
                }
                else
                {
                    // Unquoted rows also lose every space before splitting, so their keys are
                    // compared without spaces.
                    ary = data[i].Trim().Replace(" ", "").Split(',');
                }
                
                // Rows must be in ascending key order. The scan stops at the first key that sorts
                // after the whole author string and keeps the value of the last key that does not.
                // For example, keys 가, 나, 다 with author 나무 stop at 다 and use 나's value, while an
                // author before the first key adds nothing.
                if (author.CompareTo(ary[0]) < 0)
                {
                    break;
                }
                readfindword = ary[1];
            }

            // The table value, possibly empty, follows the author part.
            returnvalue += readfindword;

            // 저자 + 책
            if (setting_Book_Chk == 0)
            {
                // The title part is the first title character as written when BOOK is 0 or for
                // AUTHORCODE 10. Otherwise it is chars[0] of that character, and a null chars
                // discards everything and returns empty.
                returnvalue += bookname.Substring(0, 1);
            }
            else if (setting_AuthorComboCode == 10)
            {
                returnvalue += bookname.Substring(0, 1);
            }
            else
            {
                HANGUL_INFO STR_HANGUL = new HANGUL_INFO();
                STR_HANGUL = HANGUL.DevideJaso(Convert.ToChar(bookname.Substring(0, 1)));


                if (STR_HANGUL.chars == null)
                {
                    return "";
                }

                returnvalue += Convert.ToString(STR_HANGUL.chars[0]);
            }

            return returnvalue;
        }
    }
}
