/*
 * Parses MARC records held as strings, where the first 24 characters are the leader, characters
 * 12–16 give the start of the data area, and the text between them holds 12-character directory
 * entries (3-character tag, 4-digit length, 5-digit start). MarcAnalysis walks the directory and
 * fills a MarcData with selected fields, ExpertMarc renders every field as a display line, and
 * GetPubYear returns only the 260 subfield c. Each walk drops one 12-character entry per pass,
 * gets the field text through RecordData and cuts subfields out of it with MarcDataLen, which
 * looks for 0x1f followed by a subfield code. Entries that are not numeric, or that throw while
 * being read, are dropped by a catch that still removes their 12 characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// Holds no fields, so every method works only on its arguments and locals, and one instance
    /// can be reused for any number of records.
    /// </summary>
    class AnalysisMarc
    {
        // 2017.2.20 : -127 ~ 128 정수를 byte(또는 char)로 변경하기 위한 함수
        // 예) ('0x1f').toString(16) == 1f (소문자인것 체크!)
        private char ConvertToHex(string code)
        {
            // "0x1f" --> 1f (ASCII CODE)
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// Marc Data Length 구하기
        /// </summary>
        /// <param name="str"></param>
        /// <param name="findStr"></param>
        /// <param name="index"></param>
        /// <param name="dataLen"></param>
        private void MarcDataLen(string str, string findStr, out int index, out int dataLen)
        {
            index = 0;
            dataLen = 0;
            // IndexOf returns -1 when the 0x1f-plus-code pair is absent, which makes index 1. The
            // index > 1 test then leaves dataLen at 0, so callers doing Substring(1, 0) get an
            // empty string. When the pair is found, adding 2 skips the delimiter and the
            // one-letter code.
            index = str.IndexOf(ConvertToHex("0x1f").ToString() + findStr) + 2;

            if(index > 1)
            {
                // The value ends at the next 0x1f, which starts the next subfield. For example, in
                // "10\x1fa제목\x1fbX" the \x1fa match is at 2, so index is 4, the next 0x1f is at 6
                // and dataLen is 2, giving "제목".
                int fd = str.IndexOf(ConvertToHex("0x1f"), index);
                if(fd > 0)
                {
                    dataLen = fd - index;
                }
                else
                {
                    // With no later subfield, the value stops at the 0x1e field terminator that
                    // RecordData appends.
                    int f1 = str.IndexOf(ConvertToHex("0x1e"), index);
                    if (f1 > 0)
                    {
                        dataLen = f1 - index;
                    }
                    else
                    {
                        // When there is no terminator either, the value runs to the end of the
                        // string, as happens for GetPubYear text, which has its terminators
                        // stripped.
                        dataLen = str.Length - index;
                    }
                }
            }


        }

        /// <summary>
        /// Data Area의 ANSI 문자열 가져오기
        /// </summary>
        /// <remarks>
        /// 한글 -> EUC-KR (KSX_1001), MS949
        /// 한자 -> 한문 (KSC_5601_1987)
        /// 한글 -> KPS9566(전산표준 완성형)
        /// </remarks>
        /// <returns></returns>
        private string RecordData(byte[] buf, string strDir)
        {
            // ks_c_5601-1987 decodes the Korean double-byte text. Directory offsets count bytes,
            // which is why they are applied to buf rather than to a string.
            Encoding Enc = Encoding.GetEncoding("ks_c_5601-1987");
            // strDir starts with the current 12-character directory entry, with characters 7–11 as
            // the start offset and 3–6 as the length. For example, entry "245003700123" reads as
            // tag 245, length 37, start 123.
            int startIndex = Convert.ToInt32(strDir.Substring(7, 5));
            int dataLen = Convert.ToInt32(strDir.Substring(3, 4));

            // 2018.6.2 수정 : 필드 길이 체크 수정
            if(dataLen + startIndex > buf.Length)
            {
                // This branch runs only when start plus length runs past buf. The length is then
                // recomputed from a terminator search starting at startIndex, or else set to every
                // byte left after startIndex.
                int pos = Array.IndexOf(buf, ConvertToHex("0x1e"), startIndex);
                if(pos > 0)
                {
                    dataLen = pos + 1;
                }
                else
                {
                    dataLen = buf.Length - startIndex;
                }
            }

            // GetString throws if startIndex lies beyond buf, and the callers' catch blocks turn
            // that into a skipped entry. Every 0x1e and 0x1d is removed and exactly one 0x1e is
            // appended, so the result always ends with a single field terminator and is never
            // empty.
            string result = Enc.GetString(buf, startIndex, dataLen).Replace(ConvertToHex("0x1e").ToString(), "")
                                                                   .Replace(ConvertToHex("0x1d").ToString(), "") 
                                                                   + ConvertToHex("0x1e").ToString();

            return result;
        }

        /// <summary>
        /// Data Area의 ANSI 문자열 가져오기
        /// </summary>
        /// <remarks>
        /// 한글 -> EUC-KR (KSX_1001), MS949
        /// 한자 -> 한문 (KSC_5601_1987)
        /// 한글 -> KPS9566(전산표준 완성형)
        /// </remarks>
        /// <returns></returns>
        private string RecordData(byte[] buf, string strDir, string orgStr)
        {
            // Takes the same offsets and length-adjustment steps as the two-argument overload, but
            // the text it returns comes from orgStr.
            Encoding Enc = Encoding.GetEncoding("ks_c_5601-1987");
            int startIndex = Convert.ToInt32(strDir.Substring(7, 5));
            int dataLen = Convert.ToInt32(strDir.Substring(3, 4));

            // 2018.6.2 수정 : 필드 길이 체크 수정
            if (dataLen + startIndex > buf.Length)
            {
                int pos = Array.IndexOf(buf, ConvertToHex("0x1e"), startIndex);
                if (pos > 0)
                {
                    dataLen = pos + 1;
                }
                else
                {
                    dataLen = buf.Length - startIndex;
                }
            }

            // The byte decode still runs here, so bad directory offsets throw even though orgStr
            // is supplied, and the caller's catch then skips the entry.
            string tempStr = Enc.GetString(buf, startIndex, dataLen);
            string result;

            // Both branches leave result equal to orgStr. The returned text is therefore the
            // caller's string slice between field terminators, not the text at the directory's
            // byte offsets.
            if (tempStr == orgStr)
            {
                result = tempStr;
            }
            else
            {
                result = orgStr;
            }

            // 2017.3.13 : 필드의 끝 기호(1e), 데이터의 끝 기호(1d) 추가
            result = result.Replace(ConvertToHex("0x1e").ToString(), "");
            result = result.Replace(ConvertToHex("0x1d").ToString(), "");
            // As in the other overload, the result ends with exactly one 0x1e, which MarcDataLen
            // treats as the end of the last subfield.
            result += ConvertToHex("0x1e").ToString();

            return result;
        }

        /// <summary>
        /// Marc 자료 분석
        /// </summary>
        /// <param name="strMarc"></param>
        public void MarcAnalysis(string strMarc, out MarcData data)
        {
            // data is always replaced by a fresh MarcData, and Init runs before any field is read,
            // so fields the record lacks keep whatever Init gives them.
            data = new MarcData();
            data.Init();

            Encoding Enc = Encoding.GetEncoding("ks_c_5601-1987");
            int Marc_Len = Convert.ToInt32(strMarc.Substring(0, 5));
            // Leader characters 12–16 give the base address of the data, so the leader and the
            // directory together take Record_Len characters.
            int Record_Len = Convert.ToInt32(strMarc.Substring(12, 5));
            // The directory runs from character 24 up to, but not including, the character just
            // before the base address. For example, with base address 00085 it is characters
            // 24–83: 60 characters, or five entries.
            string RecordDirectory = strMarc.Substring(24, Record_Len - 25);

            //탈출여부
            bool Author = false;
            // Author and Isbn make a field act only once. Isbn lets only the first 020 set ISBN,
            // and Author stops 110, 111, 130 and the 7xx tags from reading once an author is
            // known.
            bool Isbn = false;
            

            // The leader characters at offsets 5, 6, 7, 17, 18 and 19 are copied unchanged.
            data.RecordState = strMarc.Substring(5, 1);
            data.RecordType = strMarc.Substring(6, 1);
            data.BookLevel = strMarc.Substring(7, 1);
            data.InputLevel = strMarc.Substring(17, 1);
            data.WriteLevel = strMarc.Substring(18, 1);
            data.Relation = strMarc.Substring(19, 1);

            // 2017.3.11 : 데이터 시작 위치만큼 자르기
            strMarc = strMarc.Remove(0, Record_Len);

            // 2017.3.11 : ANSI(EUC-KR) 코드 변환
            byte[] buf = Enc.GetBytes(strMarc);

            // After the Remove above, strMarc is the data area only and buf holds it re-encoded to
            // bytes. Directory byte offsets index buf, while pos walks the same area in
            // characters.
            RecordDirectory = RecordDirectory.Trim();
            // Holds the current field's text and is reassigned by every branch that reads a field.
            string str_mantyara = "";
            // 2017.7.16 : index 변수 선언 체크
            int index = 0;
            int dataLen = 0;
            // pos is the character position in strMarc where the next unread field starts. Each
            // branch moves it past the next 0x1e, which assumes fields sit in the data area in
            // directory order, so every entry must advance it once or later slices fall out of
            // step.
            int pos = 0;

            //데이터영역 수가 0이 될떄까지 
            while (RecordDirectory.Length != 0)
            {
                try
                {
                    // Convert.ToInt64 throws unless the first 12 characters parse as a number, and
                    // Substring throws when fewer than 12 remain. Either way the catch drops the
                    // entry.
                    long integerTest = Convert.ToInt64(RecordDirectory.Substring(0, 12));             //숫자 체크

                    if (RecordDirectory.Substring(0, 3) == "008")     // 데이터영역에서 008 부분                
                    {
                        // 2017.3.11 : 008은 1e 문자 이후에 보통 위치함
                        int posNum = 0;
                        // posNum is one past the next field terminator, or 0 when none is left.
                        // The slice from pos to posNum therefore includes that terminator.
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }

                        // The 008 text must have at least 40 characters, counting the appended
                        // 0x1e, before the fixed positions are read. Shorter text leaves these
                        // fields as Init set them.
                        if (str_mantyara.Length >= 40)
                        {
                            data.YearType = str_mantyara.Substring(6, 1);                // 연대
                            data.Year1 = str_mantyara.Substring(7, 4);                  // 연도1
                            data.Year2 = str_mantyara.Substring(11, 4);                 // 연도2
                            data.Nation = str_mantyara.Substring(15, 3);                //발행국
                            data.University = str_mantyara.Substring(26, 2);            // 대학
                            data.Modify = str_mantyara.Substring(28, 1);                // 개정여부
                            data.Annex = str_mantyara.Substring(32, 1);                 // 부록
                            data.Language = str_mantyara.Substring(35, 3);              // 언어
                            data.Corp = str_mantyara.Substring(38, 2);                  // 개인단체
                            data.Picturetype = str_mantyara.Substring(18, 4);           // 삽화종류
                            data.Target = str_mantyara.Substring(22, 1);                //대상자 수준
                            data.DataSection = str_mantyara.Substring(28, 1);           // 별도성
                            data.ContentType = str_mantyara.Substring(24, 2);           // 내용종류
                            data.Commite = str_mantyara.Substring(29, 1);               // 회의간행물부
                            data.Paper = str_mantyara.Substring(30, 1);                 // 기념논문집
                            data.Index = str_mantyara.Substring(31, 1);                 // 색인여부
                            data.Liter = str_mantyara.Substring(33, 1);                 // 문학형식
                            data.Period = str_mantyara.Substring(34, 1);                // 간행지속
                        }
                    }
                    else if (RecordDirectory.Substring(0, 3) == "020")        // 데이터영역에서 020부분 - ISBN
                    {
                        // 2017.3.11 : 256 문자 이후에 보통 위치함
                        int posNum = 0;
                        // Unlike most branches, pos moves for every 020 entry, even after the
                        // first ISBN has been taken, so later fields stay aligned.
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;

                        if (Isbn == false) // isbn이 앞에 계속 일경우만
                        {
                            str_mantyara = "";
                            if (posNum > 0)
                            {
                                str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            }
                            else
                            {
                                str_mantyara = RecordData(buf, RecordDirectory);
                            }
                            
                            MarcDataLen(str_mantyara, "a", out index, out dataLen);
                            // A missing subfield a gives an empty ISBN, because MarcDataLen
                            // returns index 1 and length 0.
                            str_mantyara = str_mantyara.Substring(index, dataLen);

                            // (원문ISBN : value) 정보이면 앞에 정보만 가져오기 20160921
                            int cut_str = str_mantyara.IndexOf("(", 0);
                            // Text from the first "(" onward is cut, but only when "(" is not the
                            // first character. For example, "89-7012-345-6 (set)" becomes
                            // "89-7012-345-6 ", and removing hyphens and trimming then gives
                            // "8970123456".
                            if (cut_str > 0) { str_mantyara = str_mantyara.Remove(cut_str, str_mantyara.Length - cut_str); }

                            data.ISBN = str_mantyara.Replace("-", "").Trim();
                            Isbn = true;       //ISBN 돌아가는거 방지.
                        }

                        pos = posNum;
                    }
                    else if (RecordDirectory.Substring(0, 3) == "049")   // 데이터영역에서 049부분 -등록번호/별치기호                   
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;

                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }
                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "l", out index, out dataLen);
                        // Subfields l, v, c and f are read independently. An absent one sets its
                        // property to an empty string rather than keeping an earlier value.
                        data.Barcode = str_mantyara.Substring(index, dataLen).Trim();
                        MarcDataLen(str_mantyara, "v", out index, out dataLen);
                        data.ClaimNum = str_mantyara.Substring(index, dataLen).Trim();
                        MarcDataLen(str_mantyara, "c", out index, out dataLen);
                        data.CopyNum = str_mantyara.Substring(index, dataLen).Trim();
                        MarcDataLen(str_mantyara, "f", out index, out dataLen);
                        data.Ex_Cate = str_mantyara.Substring(index, dataLen).Trim();
                    }
                    else if (RecordDirectory.Substring(0, 3) == "056")  // 562 -> 56으로 오타수정 15.2.23
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // 056 sets Category unconditionally, while 090 fills it only when it is
                        // still empty, so with both present the 056 value is kept.
                        data.Category = str_mantyara.Substring(index, dataLen).Trim();
                    }
                    else if (RecordDirectory.Substring(0, 3) == "090")      // 데이터영역에서 090 분류기호
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }

                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // Category is taken from 090 subfield a only when no earlier field filled
                        // it. ClaimNum, by contrast, is overwritten by subfield c even when that
                        // is empty, replacing a value from an earlier 049.
                        if (data.Category == "")
                        {
                            data.Category = str_mantyara.Substring(index, dataLen).Trim();
                        }
                        MarcDataLen(str_mantyara, "b", out index, out dataLen);
                        data.AuthorCode = str_mantyara.Substring(index, dataLen).Trim();
                        MarcDataLen(str_mantyara, "c", out index, out dataLen);
                        data.ClaimNum = str_mantyara.Substring(index, dataLen).Trim();
                    }
                    else if (RecordDirectory.Substring(0, 3) == "100")    // 데이터영역에서  100
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }

                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // 100 does not check the Author flag, so it always replaces data.Author.
                        // An empty subfield a leaves the flag false, so a later 110, 111, 130 or
                        // 7xx field can still fill the author.
                        data.Author = str_mantyara.Substring(index, dataLen).Trim();
                        if (data.Author != "")  //마지막 명------한번 더 검사.
                        {
                            Author = true;
                        }

                    }
                    else if (RecordDirectory.Substring(0, 3) == "110")                // 데이터영역에서 110
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        // When an author is already set, the field is not read, but pos still
                        // moves past it.
                        if (Author == false)
                        {
                            if (posNum > 0)
                            {
                                str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            }
                            else
                            {
                                str_mantyara = RecordData(buf, RecordDirectory);
                            }
                            // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                            MarcDataLen(str_mantyara, "a", out index, out dataLen);
                            data.Author = str_mantyara.Substring(index, dataLen).Trim();
                            if (data.Author != "")  //마지막 명------한번 더 검사.
                            {
                                Author = true;
                            }
                        }
                        pos = posNum;
                    }
                    else if (RecordDirectory.Substring(0, 3) == "111")                // 데이터영역에서 111
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (Author == false)
                        {
                            if (posNum > 0)
                            {
                                str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            }
                            else
                            {
                                str_mantyara = RecordData(buf, RecordDirectory);
                            }
                            // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                            MarcDataLen(str_mantyara, "a", out index, out dataLen);
                            data.Author = str_mantyara.Substring(index, dataLen).Trim();
                            if (data.Author != "")  //마지막 명------한번 더 검사.
                            {
                                Author = true;
                            }
                        }
                        pos = posNum;
                    }
                    else if (RecordDirectory.Substring(0, 3) == "130")                // 데이터영역에서 130
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (Author == false)
                        {
                            if (posNum > 0)
                            {
                                str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            }
                            else
                            {
                                str_mantyara = RecordData(buf, RecordDirectory);
                            }
                            // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                            MarcDataLen(str_mantyara, "a", out index, out dataLen);
                            data.Author = str_mantyara.Substring(index, dataLen).Trim();
                            if (data.Author != "")  //마지막 명------한번 더 검사.
                            {
                                Author = true;
                            }
                        }
                        pos = posNum;
                    }
                    else if (RecordDirectory.Substring(0, 3) == "245")     // 서명/저작기낭발명 표시                    
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;

                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }
                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // Trailing marks are removed in the order /, =, :, ; — each at most once
                        // and with no new Trim. So "제목 /" becomes "제목 ", "제목 :/" loses both marks,
                        // and "제목 /:" keeps the slash.
                        string bkName = str_mantyara.Substring(index, dataLen).Trim();
                        // 책제목 ---/,=,;,: 제거
                        if (bkName.Trim() != "" && bkName.Substring(bkName.Length - 1, 1) == "/")
                        {
                            bkName = bkName.Remove(bkName.Length - 1);
                        }
                        if (bkName.Trim() != "" && bkName.Substring(bkName.Length - 1, 1) == "=")
                        {
                            bkName = bkName.Remove(bkName.Length - 1);
                        }
                        if (bkName.Trim() != "" && bkName.Substring(bkName.Length - 1, 1) == ":")
                        {
                            bkName = bkName.Remove(bkName.Length - 1);
                        }
                        if (bkName.Trim() != "" && bkName.Substring(bkName.Length - 1, 1) == ";")
                        {
                            bkName = bkName.Remove(bkName.Length - 1);
                        }
                        data.BookName = bkName;

                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "n", out index, out dataLen);
                        // Subfield n goes through the same trailing-mark stripping, applied
                        // directly to data.BookNameNum.
                        string bkNameNum = str_mantyara.Substring(index, dataLen).Trim();
                        data.BookNameNum = bkNameNum;

                        // 책제목/번호 01/,=,;,: 제거
                        if (data.BookNameNum.Trim() != "" && data.BookNameNum.Substring(data.BookNameNum.Length - 1, 1) == "/")
                        {
                            data.BookNameNum = data.BookNameNum.Remove(data.BookNameNum.Length - 1);
                        }
                        if (data.BookNameNum.Trim() != "" && data.BookNameNum.Substring(data.BookNameNum.Length - 1, 1) == "=")
                        {
                            data.BookNameNum = data.BookNameNum.Remove(data.BookNameNum.Length - 1);
                        }
                        if (data.BookNameNum.Trim() != "" && data.BookNameNum.Substring(data.BookNameNum.Length - 1, 1) == ":")
                        {
                            data.BookNameNum = data.BookNameNum.Remove(data.BookNameNum.Length - 1);
                        }
                        if (data.BookNameNum.Trim() != "" && data.BookNameNum.Substring(data.BookNameNum.Length - 1, 1) == ";")
                        {
                            data.BookNameNum = data.BookNameNum.Remove(data.BookNameNum.Length - 1);
                        }

                        // 2017.3.11 : 245필드의 첫번째 키워드로 저자를 잡지만 목차를 발행지시기호로 잡히는 경우가 존재, 실제 저자는 진짜로 지시기호가 0임.
                        string tempAuthor = AuthorData(str_mantyara);

                        // Authors gathered from 245 subfields d and e replace any author from 100,
                        // and setting the flag stops later 7xx fields from overwriting them. When
                        // both subfields are empty, the earlier author stays.
                        if (tempAuthor.Trim() != "")
                        {
                            data.Author = tempAuthor;
                            Author = true;
                        }
                    }
                    else if (RecordDirectory.Substring(0, 3) == "260")                 // 발행사항
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }

                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // Subfields a, b and c map to Location, Publish and Year, and only Publish
                        // has a trailing comma stripped.
                        data.Location = str_mantyara.Substring(index, dataLen).Trim();

                        MarcDataLen(str_mantyara, "b", out index, out dataLen);
                        data.Publish = str_mantyara.Substring(index, dataLen).Trim();

                        MarcDataLen(str_mantyara, "c", out index, out dataLen);
                        data.Year = str_mantyara.Substring(index, dataLen).Trim();

                        //출판사 뒤에 , 삭제 
                        if (data.Publish != "" && data.Publish.Substring(data.Publish.Length - 1) == ",")
                        {
                            data.Publish = data.Publish.Remove(data.Publish.Length - 1);
                        }
                    }
                    else if (RecordDirectory.Substring(0, 3) == "300")              // 형태사항 
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }
                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // Page, Size and Attach come from subfields a, c and e, and each is empty
                        // when its subfield is missing.
                        data.Page = str_mantyara.Substring(index, dataLen).Trim();  //페이지수

                        MarcDataLen(str_mantyara, "c", out index, out dataLen);
                        data.Size = str_mantyara.Substring(index, dataLen).Trim();  //책크기

                        MarcDataLen(str_mantyara, "e", out index, out dataLen);
                        data.Attach = str_mantyara.Substring(index, dataLen).Trim();  //부록사항
                    }
                    else if (RecordDirectory.Substring(0, 3) == "440")    // 총서
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }
                        // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                        MarcDataLen(str_mantyara, "a", out index, out dataLen);
                        // Each 440 entry overwrites TotalName, so the last one in the directory is
                        // kept.
                        data.TotalName = str_mantyara.Substring(index, dataLen).Trim();
                    }
                    else if ((RecordDirectory.Substring(0, 3) == "700" || RecordDirectory.Substring(0, 3) == "710" || RecordDirectory.Substring(0, 3) == "711" || RecordDirectory.Substring(0, 3) == "730" || RecordDirectory.Substring(0, 3) == "740"))     // 기타 저자명 
                    {
                        // The 7xx tags follow the 110/111/130 rule: a non-empty subfield a is
                        // taken only while no author has been set.
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                        if (Author == false)
                        {
                            if (posNum > 0)
                            {
                                str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            }
                            else
                            {
                                str_mantyara = RecordData(buf, RecordDirectory);
                            }
                            // 2017.3.11 : 필드의 위치 검색을 1f로 하도록 수정
                            MarcDataLen(str_mantyara, "a", out index, out dataLen);
                            data.Author = str_mantyara.Substring(index, dataLen).Trim();
                            if (data.Author != "")  //마지막 명------한번 더 검사.
                            {
                                Author = true;
                            }
                        }
                        pos = posNum;
                    }
                    else if (RecordDirectory.Substring(0, 3) == "950")     // 데이터영역에서 950부분 - 가격                  
                    {
                        int posNum = 0;
                        posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;

                        if (posNum > 0)
                        {
                            str_mantyara = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                            pos = posNum;
                        }
                        else
                        {
                            str_mantyara = RecordData(buf, RecordDirectory);
                        }

                        MarcDataLen(str_mantyara, "b", out index, out dataLen);
                        // Price comes from subfield b of 950, and is empty when that subfield is
                        // absent.
                        data.Price = str_mantyara.Substring(index, dataLen).Trim();
                        //116.10.13 한번에 Marc 넣기위해 price추가
                    }
                    else
                    {
                        // Tags without a branch are not read, but pos still moves past their
                        // terminator so it stays matched with the next entry.
                        pos = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                    }

                    // Each pass consumes exactly one 12-character entry, and a shorter tail is
                    // dropped entirely so the loop ends.
                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }


                }
                catch
                {
                    // The catch drops the entry the same way and continues. pos is not reset, so
                    // it keeps the last value any branch gave it.
                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }
                    continue;
                }
            }

        }

        /// <summary>
        /// 저자기호를 구하기 위한 저자 추출
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string AuthorData(string str)
        {

            // str_Temp is the search position and test2field the length of the current value. Both
            // are reset between the d and e passes.
            int str_Temp = 0;               // 일시적 데이타 길이
            long num, test2field = 0;

            string strAuthor = string.Empty;

            // 2017.3.11 : 예전 코드가 지시기호가 0인 필드만 저자로 인식하므로 수정 (245 필드 사용시에만 적합)
            while ((str_Temp = str.IndexOf(ConvertToHex("0x1f").ToString() + "d", str_Temp) + 2) > 1)
            {
                // The loop condition adds 2 to the match of 0x1f plus "d", so str_Temp lands on
                // the value, and a failed search (-1) gives 1 and ends the loop. Each value runs
                // to the next 0x1f, else to 0x1e, else to the end of str.
                int t2 = str.IndexOf(ConvertToHex("0x1f"), str_Temp);
                if (t2 > 0)
                {
                    test2field = t2 - str_Temp;
                }
                else
                {
                    num = str.IndexOf(ConvertToHex("0x1e"), str_Temp);
                    if (num > 0)
                    {
                        test2field = num - str_Temp;
                    }
                    else
                    {
                        test2field = str.Length - str_Temp;
                    }
                }

                // Every d value is kept, joined with commas in order of appearance. For example,
                // "\x1fdX\x1fdY\x1e" gives "X,Y".
                if (strAuthor == "")
                {
                    strAuthor = str.Substring(str_Temp, (int)test2field);
                }
                else
                {
                    strAuthor = strAuthor + ',' + str.Substring(str_Temp, (int)test2field);
                }

                // Advancing by the value's length makes the next search start at the following
                // delimiter, so each match is read once.
                str_Temp += (int)test2field;
            }

            str_Temp = 0;
            test2field = 0;

            // 2017.3.11 : 예전 코드가 지시기호가 0인 필드만 저자로 인식하므로 수정 (245 필드 사용시에만 적합)
            while ((str_Temp = str.IndexOf(ConvertToHex("0x1f").ToString() + "e", str_Temp) + 2) > 1)
            {
                int t2 = str.IndexOf(ConvertToHex("0x1f"), str_Temp);
                if (t2 > 0)
                {
                    test2field = t2 - str_Temp;
                }
                else
                {
                    num = str.IndexOf(ConvertToHex("0x1e"), str_Temp);
                    if (num > 0)
                    {
                        test2field = num - str_Temp;
                    }
                    else
                    {
                        test2field = str.Length - str_Temp;
                    }
                }

                // Subfield e values are appended only when not blank. The exception is when
                // nothing non-blank has been collected yet; the value then replaces strAuthor as
                // it is.
                if (strAuthor.Trim() == "")
                {
                    strAuthor = str.Substring(str_Temp, (int)test2field);
                }
                else
                {
                    if (str.Substring(str_Temp, (int)test2field).Trim() != "")
                    {
                        strAuthor = strAuthor + ',' + str.Substring(str_Temp, (int)test2field);
                    }
                }

                str_Temp += (int)test2field;
            }

            // Values are not trimmed, so any spaces around them remain in the comma-joined result.
            return strAuthor;

        }

        /// <summary>
        /// Returns display lines for a whole record: the 24-character leader, an empty line, then
        /// one line per directory entry made of the tag, the indicator text and the field data with
        /// delimiters shown as symbols. Every line ends with CRLF except the last, which ends with
        /// "↔".
        /// </summary>
        public List<string> ExpertMarc(string strMarc)
        {
            List<string> str = new List<string>();

            str.Add(strMarc.Substring(0, 24) + "\r\n");
            str.Add("\r\n");
            Encoding Enc = Encoding.GetEncoding("ks_c_5601-1987");
            int Marc_Len = Convert.ToInt32(strMarc.Substring(0, 5));
            int Record_Len = Convert.ToInt32(strMarc.Substring(12, 5));
            // Reads the leader and directory layout the same way MarcAnalysis does, taking the
            // directory from character 24 to just before the base address.
            string RecordDirectory = strMarc.Substring(24, Record_Len - 25);

            strMarc = strMarc.Remove(0, Record_Len);

            // 2017.3.11 : ANSI(EUC-KR) 코드 변환
            byte[] buf = Enc.GetBytes(strMarc);

            RecordDirectory = RecordDirectory.Trim();
            string temp_data, sub;
            int pos = 0;

            while (RecordDirectory.Length > 0)
            {
                try
                {
                    long integerTest = Convert.ToInt64(RecordDirectory.Substring(0, 12));             //숫자 체크


                    int posNum = 0;
                    // Every entry, whatever its tag, moves pos just past the next 0x1e, so the
                    // string slices follow the directory order.
                    posNum = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), pos) + 1;
                    if (posNum > 0)
                    {
                        temp_data = RecordData(buf, RecordDirectory, strMarc.Substring(pos, posNum - pos));
                        pos = posNum;
                    }
                    else
                    {
                        temp_data = RecordData(buf, RecordDirectory);
                    }

                    int subPos = temp_data.IndexOf(ConvertToHex("0x1f"));
                    // A field with a numeric tag of 20 or more but no 0x1f gets one prepended, so
                    // the indicator handling below treats it like a field with subfields.
                    if (Convert.ToInt32(RecordDirectory.Substring(0, 3)) >= 20 && subPos < 0)
                    {
                        temp_data = ConvertToHex("0x1f").ToString() + temp_data;
                        subPos = temp_data.IndexOf(ConvertToHex("0x1f"));
                    }
                    // Fields that start directly with 0x1f get two indicator characters: "0 " for
                    // tag 049 and two spaces for every other tag. These print as "0_" and "__".
                    if (subPos == 0)
                    {
                        if(Convert.ToInt32(RecordDirectory.Substring(0, 3)) == 49)
                        {
                            temp_data = "0 " + temp_data;
                            subPos = temp_data.IndexOf(ConvertToHex("0x1f"));
                        }
                        else
                        {
                            temp_data = "  " + temp_data;
                            subPos = temp_data.IndexOf(ConvertToHex("0x1f"));
                        }
                    }

                    if (subPos > 0)
                    {
                        // The text before the first 0x1f is taken as indicators, with spaces shown
                        // as "_" and a space added. For example, tag 245 with "10\x1fa제목" prints
                        // as "245 10 ▼a제목▲".
                        sub = temp_data.Substring(0, subPos);
                        sub = sub.Replace(" ", "_");
                        sub = sub + " ";
                        temp_data = temp_data.Remove(0, subPos);     //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        // Tags below 20 without any 0x1f get no indicator part and are printed
                        // whole.
                        sub = "";
                    }

                    // 0x1f, 0x1e and 0x1d are shown as ▼, ▲ and ↔. Because RecordData strips 0x1d
                    // and appends one 0x1e, each field line normally ends with ▲.
                    temp_data = temp_data.Replace(ConvertToHex("0x1f").ToString(), "▼");
                    temp_data = temp_data.Replace(ConvertToHex("0x1e").ToString(), "▲");
                    temp_data = temp_data.Replace(ConvertToHex("0x1d").ToString(), "↔");
                    temp_data = temp_data.Trim();

                    try
                    {
                        // A line is added only when the tag parses as Int32. Otherwise the entry
                        // is left out silently, though pos has already moved.
                        int integerTest2 = Convert.ToInt32(RecordDirectory.Substring(0, 3));
                        str.Add(RecordDirectory.Substring(0, 3) + " " + sub + temp_data.Trim() + "\r\n");
                    }
                    catch
                    {

                    }


                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }
                }
                catch
                {
                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }
                    continue;
                }
            }

            // The last line loses its CRLF and gets "↔" unless it already ends with one, so the
            // record end is marked once, after the last field.
            str[str.Count - 1] = str[str.Count - 1].Replace("\r\n", "");
            if (str[str.Count - 1].ToString().Substring(str[str.Count - 1].ToString().Length - 1) != "↔")
            {
                str[str.Count - 1] = str[str.Count - 1] + "↔";
            }

            return str;
        }

        /// <summary>
        /// Returns subfield c of the 260 field, or an empty string when the record has no 260 or
        /// reading it throws. With several 260 entries, the last one read without error wins.
        /// </summary>
        public string GetPubYear(string strMarc)
        {
            Encoding Enc = Encoding.GetEncoding("ks_c_5601-1987");
            int Marc_Len = Convert.ToInt32(strMarc.Substring(0, 5));
            int Record_Len = Convert.ToInt32(strMarc.Substring(12, 5));
            string RecordDirectory = strMarc.Substring(24, Record_Len - 25);

            strMarc = strMarc.Remove(0, Record_Len);

            // 2017.3.11 : ANSI(EUC-KR) 코드 변환
            byte[] buf = Enc.GetBytes(strMarc);

            RecordDirectory = RecordDirectory.Trim();
            string str_mantyara;
            string res = "";

            //데이터영역 수가 0이 될떄까지 
            while (RecordDirectory.Length != 0)
            {
                try
                {
                    long integerTest = Convert.ToInt64(RecordDirectory.Substring(0, 12));             //숫자 체크

                    // Unlike the other walks, this one does not track pos. The field is read
                    // straight from buf at the directory's offset and length, with no length
                    // adjustment.
                    if (RecordDirectory.Substring(0, 3) == "260")                 // 발행사항
                    {
                        int startIndex = Convert.ToInt32(RecordDirectory.Substring(7, 5));
                        int dataLen = Convert.ToInt32(RecordDirectory.Substring(3, 4));
                        int index = 0, index2 = 0;

                        // 0x1e and 0x1d are removed and none is appended, so a c subfield at the
                        // end of the field runs to the end of the string.
                        str_mantyara = Enc.GetString(buf, startIndex, dataLen);
                        str_mantyara = str_mantyara.Replace(ConvertToHex("0x1e").ToString(), "");
                        str_mantyara = str_mantyara.Replace(ConvertToHex("0x1d").ToString(), "");
                        
                        MarcDataLen(str_mantyara, "c", out index, out index2);
                        // A missing subfield c yields an empty string through index 1 and length
                        // 0.
                        res = str_mantyara.Substring(index, index2).Trim();
                    }

                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }
                }
                catch
                {
                    if (RecordDirectory.Length >= 12)
                    {
                        RecordDirectory = RecordDirectory.Remove(0, 12);           //읽어온 데이타는 테이타 영역에서 지움
                    }
                    else
                    {
                        RecordDirectory = RecordDirectory.Remove(0, RecordDirectory.Length);
                    }
                    continue;
                }
            }

            return res;
        }
    }
}
