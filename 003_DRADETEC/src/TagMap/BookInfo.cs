/*
 * Packs up to eight string fields into a 112-byte tag image and unpacks them again, with each
 * field placed at byte offset block*4+start for a set number of bytes. push encodes each value
 * with its field's LetterType codec, writes it into both bTagMap and a per-field buffer, and sets
 * _isPOP. pop decodes those per-field buffers, and parse first fills them from an outside byte
 * array. SetSetting, clear, parse and push all reallocate the per-field buffers through
 * AllocateMeomory, so buffer sizes follow the current lengths and earlier field data is dropped
 * when these calls run. Decoded strings are cut at their first NUL, and GetRandomString builds
 * random strings from fixed character pools.
 */
using System;
using System.Collections;
using System.Text;

namespace DRADETEC.TagMap
{
    public class BookInfo
    {
        #region 변수선언
        /// <summary>
        /// Set by a successful push and reset by clear. pop reads it to keep the pushed buffers.
        /// </summary>
        private bool _isPOP = false;
        /// <summary>
        /// The image push writes into. It is sized to 112 bytes once in the constructor and never
        /// zeroed afterwards, so bytes a later push does not reach keep their earlier values. With
        /// the default layout, Param8 ends at index 100+12-1 = 111, the last byte.
        /// </summary>
        public byte[] bTagMap = null;     //final tagMap.
        /// <summary>
        /// Per-field copies of the encoded bytes, one per PARAM number, each sized to its field
        /// length by AllocateMeomory. push and parse fill them, and pop and parse decode from them
        /// rather than from bTagMap.
        /// </summary>
        private byte[] bufParam1 = null;
        private byte[] bufParam2 = null;
        private byte[] bufParam3 = null;
        private byte[] bufParam4 = null;
        private byte[] bufParam5 = null;
        private byte[] bufParam6 = null;
        private byte[] bufParam7 = null;
        private byte[] bufParam8 = null;

        //도서관번호
        private int _nParam1_Block = 11;
        /// <summary>
        /// Field 1 begins at byte 11*4+0 = 44 and takes 3 bytes, 44 to 46. Byte 47, just after it,
        /// is where push stores the tag-split value.
        /// </summary>
        private int _nParam1_Start = 0;
        private int _nParam1_Length = 3;
        //자료실번호
        private int _nParam2_Block = 12;
        /// <summary>
        /// Field 2 starts at 12*4+0 = 48 and, with 12 bytes, runs through byte 59.
        /// </summary>
        private int _nParam2_Start = 0;
        private int _nParam2_Length = 12;
        //도서의 청구번호
        private int _nParam3_Block = 14;
        /// <summary>
        /// Field 3 starts at 14*4+0 = 56 and its 24 bytes run through byte 79.
        /// </summary>
        private int _nParam3_Start = 0;
        private int _nParam3_Length = 24;
        //예약여부
        private int _nParam4_Block = 21;
        /// <summary>
        /// Field 4 starts at 21*4+0 = 84 and takes three bytes, 84 to 86.
        /// </summary>
        private int _nParam4_Start = 0;
        private int _nParam4_Length = 3;
        //등록번호
        private int _nParam5_Block = 22;
        /// <summary>
        /// Field 5 is the single byte at 22*4+0 = 88.
        /// </summary>
        private int _nParam5_Start = 0;
        private int _nParam5_Length = 1;
        //부록여부
        private int _nParam6_Block = 22;
        /// <summary>
        /// Field 6 shares block 22 with field 5, but start 2 puts its single byte at 90.
        /// </summary>
        private int _nParam6_Start = 2;
        private int _nParam6_Length = 1;
        //업체코드
        private int _nParam7_Block = 23;
        /// <summary>
        /// Field 7 starts at 23*4+0 = 92 and takes seven bytes, 92 to 98.
        /// </summary>
        private int _nParam7_Start = 0;
        private int _nParam7_Length = 7;
        //rfid칩 아이디
        private int _nParam8_Block = 25;
        /// <summary>
        /// Field 8 starts at 25*4+0 = 100 and takes twelve bytes, 100 to 111.
        /// </summary>
        private int _nParam8_Start = 0;
        private int _nParam8_Length = 12;

        /// <summary>
        /// Setting a BLOCK, START or LENGTH through these properties changes where the next push or
        /// parse works, but it does not resize the field buffers. AllocateMeomory does that when
        /// push, parse, clear or SetSetting runs, so a pop between a length change and one of those
        /// calls still decodes the old buffer size.
        /// </summary>
        public int PARAM1_BLOCK { get { return _nParam1_Block; } set { _nParam1_Block = value; } }
        public int PARAM2_BLOCK { get { return _nParam2_Block; } set { _nParam2_Block = value; } }
        public int PARAM3_BLOCK { get { return _nParam3_Block; } set { _nParam3_Block = value; } }
        public int PARAM4_BLOCK { get { return _nParam4_Block; } set { _nParam4_Block = value; } }
        public int PARAM5_BLOCK { get { return _nParam5_Block; } set { _nParam5_Block = value; } }
        public int PARAM6_BLOCK { get { return _nParam6_Block; } set { _nParam6_Block = value; } }
        public int PARAM7_BLOCK { get { return _nParam7_Block; } set { _nParam7_Block = value; } }
        public int PARAM8_BLOCK { get { return _nParam8_Block; } set { _nParam8_Block = value; } }

        public int PARAM1_START { get { return _nParam1_Start; } set { _nParam1_Start = value; } }
        public int PARAM2_START { get { return _nParam2_Start; } set { _nParam2_Start = value; } }
        public int PARAM3_START { get { return _nParam3_Start; } set { _nParam3_Start = value; } }
        public int PARAM4_START { get { return _nParam4_Start; } set { _nParam4_Start = value; } }
        public int PARAM5_START { get { return _nParam5_Start; } set { _nParam5_Start = value; } }
        public int PARAM6_START { get { return _nParam6_Start; } set { _nParam6_Start = value; } }
        public int PARAM7_START { get { return _nParam7_Start; } set { _nParam7_Start = value; } }
        public int PARAM8_START { get { return _nParam8_Start; } set { _nParam8_Start = value; } }

        public int PARAM1_LENGTH { get { return _nParam1_Length; } set { _nParam1_Length = value; } }
        public int PARAM2_LENGTH { get { return _nParam2_Length; } set { _nParam2_Length = value; } }
        public int PARAM3_LENGTH { get { return _nParam3_Length; } set { _nParam3_Length = value; } }
        public int PARAM4_LENGTH { get { return _nParam4_Length; } set { _nParam4_Length = value; } }
        public int PARAM5_LENGTH { get { return _nParam5_Length; } set { _nParam5_Length = value; } }
        public int PARAM6_LENGTH { get { return _nParam6_Length; } set { _nParam6_Length = value; } }
        public int PARAM7_LENGTH { get { return _nParam7_Length; } set { _nParam7_Length = value; } }
        public int PARAM8_LENGTH { get { return _nParam8_Length; } set { _nParam8_Length = value; } }

        /// <summary>
        /// Selects a field's codec in SetEncoding and SetDecoding. Default uses Encoding.Default,
        /// Decimal packs two decimal digits per byte, Character stores each char as one byte, and
        /// Encoding1 uses the ks_c_5601-1987 code page padded or cut to the field length.
        /// </summary>
        public enum LetterType
        {
            Default = 0,
            Decimal = 1,
            Character = 2,
            Encoding1 = 3
        }

        /// <summary>
        /// Chooses the character pool that GetRandomString draws from.
        /// </summary>
        public enum Random_Param
        {
            Lower = 0,
            Upper = 1,
            Number = 2,
            All = 3,
            Test = 4
        }

        /// <summary>
        /// Default codecs: field 1 uses decimal pairs, field 2 single-byte characters, field 3 the
        /// ks_c_5601-1987 code page, and fields 4 to 8 Encoding.Default.
        /// </summary>
        private LetterType _nParam1_EncodingType = LetterType.Decimal;
        private LetterType _nParam2_EncodingType = LetterType.Character;
        private LetterType _nParam3_EncodingType = LetterType.Encoding1;
        private LetterType _nParam4_EncodingType = LetterType.Default;
        private LetterType _nParam5_EncodingType = LetterType.Default;
        private LetterType _nParam6_EncodingType = LetterType.Default;
        private LetterType _nParam7_EncodingType = LetterType.Default;
        private LetterType _nParam8_EncodingType = LetterType.Default;

        /// <summary>
        /// A codec change applies to the next push, pop or parse. Bytes pushed under the old codec
        /// are decoded by pop with the new one.
        /// </summary>
        public LetterType PARAM1_ENCODING { get { return _nParam1_EncodingType; } set { _nParam1_EncodingType = value; } }
        public LetterType PARAM2_ENCODING { get { return _nParam2_EncodingType; } set { _nParam2_EncodingType = value; } }
        public LetterType PARAM3_ENCODING { get { return _nParam3_EncodingType; } set { _nParam3_EncodingType = value; } }
        public LetterType PARAM4_ENCODING { get { return _nParam4_EncodingType; } set { _nParam4_EncodingType = value; } }
        public LetterType PARAM5_ENCODING { get { return _nParam5_EncodingType; } set { _nParam5_EncodingType = value; } }
        public LetterType PARAM6_ENCODING { get { return _nParam6_EncodingType; } set { _nParam6_EncodingType = value; } }
        public LetterType PARAM7_ENCODING { get { return _nParam7_EncodingType; } set { _nParam7_EncodingType = value; } }
        public LetterType PARAM8_ENCODING { get { return _nParam8_EncodingType; } set { _nParam8_EncodingType = value; } }

        /// <summary>
        /// push writes this value into byte 47 with Convert.ToByte, so it must lie between 0 and
        /// 255. A larger or negative value makes push return RESULT_FAIL, and parse never reads the
        /// byte back.
        /// </summary>
        private int _tagSplit = 11;
        public int TAG_SPLIT { get { return _tagSplit; } set { _tagSplit = value; } }

        /// <summary>
        /// Results of push: INPUT_ERROR for more than eight values, INVALIDE_ENCODING when a codec
        /// returns null, and FAIL when any exception is caught.
        /// </summary>
        public enum ResultState
        {
            RESULT_FAIL = 0,
            RESULT_SUCCESS = 1,
            RESULT_INPUT_ERROR = 2,
            RESULT_INVALIDE_ENCODING = 3
        }

        #endregion
        #region ctor & dtor
        /// <summary>
        /// Fixes the map at 112 bytes and sizes the field buffers from the default lengths.
        /// </summary>
        public BookInfo()
        {
            bTagMap = new byte[112];
            this.AllocateMeomory();
        }
        ~BookInfo()
        {
            bTagMap = null;
            _isPOP = false;
        }
        #endregion
        #region publicMethod
        /// <summary>
        /// 환경설정 값을 셋팅 합니다. key value 로 값을 받아 정의 되어 있는 규칙에 맞추어 데이터를 기록하기 위한 설정을 초기화 합니다. 
        /// </summary>
        /// <param name="setting">* - PARAM1~8 bytediv 는 바이트 규격, 시작 바이트, 사용 바이트 크기를 셋팅 합니다.</param>
        /// <returns>if Fail -> return false, else if success -> return true</returns>
        public bool SetSetting(Hashtable setting)
        {
            // Entries are applied in whatever order the Hashtable enumerates them. If one throws,
            // for example a non-number, the method returns false with the earlier entries already
            // changed and the buffers not reallocated. A null table also ends in false.
            try
            {
                String settingValue = String.Empty;
                foreach (DictionaryEntry de in setting)
                {
                    // Convert.ToString turns a null value into an empty string, so the Length
                    // checks below are what skip null and empty entries and leave that field's
                    // layout as it was.
                    settingValue = Convert.ToString(de.Value);
                    string settingKey = Convert.ToString(de.Key);
                    switch (settingKey)
                    {
                        case "PARAM1":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                // Each value is read as "block,start,length": "11,0,3" puts field
                                // 1 at byte 44 for 3 bytes. Parts after the third are ignored, and
                                // "11,0" throws on values[2], which ends the call in false.
                                string[] values = settingValue.Split(',');
                                _nParam1_Block = int.Parse(values[0]);
                                _nParam1_Start = int.Parse(values[1]);
                                _nParam1_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM2":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam2_Block = int.Parse(values[0]);
                                _nParam2_Start = int.Parse(values[1]);
                                _nParam2_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM3":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam3_Block = int.Parse(values[0]);
                                _nParam3_Start = int.Parse(values[1]);
                                _nParam3_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM4":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam4_Block = int.Parse(values[0]);
                                _nParam4_Start = int.Parse(values[1]);
                                _nParam4_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM5":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam5_Block = int.Parse(values[0]);
                                _nParam5_Start = int.Parse(values[1]);
                                _nParam5_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM6":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam6_Block = int.Parse(values[0]);
                                _nParam6_Start = int.Parse(values[1]);
                                _nParam6_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM7":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam7_Block = int.Parse(values[0]);
                                _nParam7_Start = int.Parse(values[1]);
                                _nParam7_Length = int.Parse(values[2]);
                            }
                            break;
                        case "PARAM8":
                            if (settingValue != null && settingValue.Length > 0)
                            {

                                string[] values = settingValue.Split(',');
                                _nParam8_Block = int.Parse(values[0]);
                                _nParam8_Start = int.Parse(values[1]);
                                _nParam8_Length = int.Parse(values[2]);
                            }
                            break;
                        case "TAG_SPLIT":
                            if (settingValue != null && settingValue.Length > 0)
                            {
                                // Stored as an int here; its byte range is only checked when push
                                // converts it.
                                _tagSplit = int.Parse(settingValue);
                            }
                            break;
                        // These keys are accepted and ignored, the same as any unknown key.
                        case "BarCode":
                            break;
                        case "RFReader":
                            break;
                        default:
                            break;
                    }
                }
                // Resizes every field buffer to the new lengths, which also empties them. _isPOP
                // keeps its value, so a pop right after a successful push followed by this call
                // decodes zero-filled buffers.
                this.AllocateMeomory();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 데이타를 설정한다. 파라미터 배열 Index 1~8 식별 번호에 맞추어 배열에 문자열 혹은 데시멀 형식으로 1~8까지 기록되는 방식으로 함수를 호출한다.
        /// </summary>
        /// <param name="param">국립중앙도서관. 부속본부도서관, 분류기호, 예약유무, 등록번호, 부록, 협력업체코드, RFID칩 순서로 매개변수를 사용한다</param>
        /// <returns>int. 성공여부</returns>
        public ResultState push(string[] param)
        {
            try
            {
                // A field is written only when param.Length reaches its number. With more than 8
                // values the call is rejected.
                if (param.Length > 8)
                    return ResultState.RESULT_INPUT_ERROR;
                // Both calls reset the field buffers to zeros at the current lengths, and clear
                // drops _isPOP. If this push stops early, pop therefore decodes zeros instead of
                // the partial fields, although bTagMap still holds whatever was written before the
                // stop.
                AllocateMeomory();
                clear();
                Int32 nIndex = 0;
                Int32 nCounter = 0;
                int nBlock = 0;
                byte[] bufByte = null;
                // With the default layout, the tag-split byte sits between field 1 (44 to 46) and
                // field 2 (from 48). A value above 255 throws here and the catch returns
                // RESULT_FAIL.
                bTagMap[47] = Convert.ToByte(_tagSplit);
                if (param.Length > 0)
                {
                    // The byte offset is block*4+start, which is 11*4+0 = 44 by default.
                    nBlock = _nParam1_Block * 4 + _nParam1_Start;
                    // With the Decimal codec, "123456" becomes the three bytes 12, 34 and 56. A
                    // trailing odd digit is dropped, and a pair that fails to parse makes the
                    // codec return null.
                    bufByte = SetEncoding(param[nIndex++], _nParam1_Length, _nParam1_EncodingType);
                    // Returning here leaves any earlier fields already written to bTagMap and
                    // _isPOP false.
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    // Encoded bytes past the field length are dropped. A shorter result leaves the
                    // rest of this field in bTagMap untouched, while the field buffer keeps its
                    // zeros there. An offset plus length beyond index 111 throws and ends in
                    // RESULT_FAIL.
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam1_Length)
                            bTagMap[nBlock++] = bufParam1[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 1)
                {
                    nBlock = _nParam2_Block * 4 + _nParam2_Start;
                    // Character codec: one byte per char. Any char above U+00FF makes it return
                    // null.
                    bufByte = SetEncoding(param[nIndex++], _nParam2_Length, _nParam2_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam2_Length)
                            bTagMap[nBlock++] = bufParam2[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 2)
                {
                    nBlock = _nParam3_Block * 4 + _nParam3_Start;
                    // Encoding1 returns exactly Length bytes, zero-padded or cut, so this field is
                    // fully rewritten on every push.
                    bufByte = SetEncoding(param[nIndex++], _nParam3_Length, _nParam3_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam3_Length)
                            bTagMap[nBlock++] = bufParam3[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 3)
                {
                    nBlock = _nParam4_Block * 4 + _nParam4_Start;
                    // From field 4 on, the default codec is Encoding.Default, which has no catch
                    // of its own. A null value throws there, and push returns RESULT_FAIL.
                    bufByte = SetEncoding(param[nIndex++], _nParam4_Length, _nParam4_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam4_Length)
                            bTagMap[nBlock++] = bufParam4[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 4)
                {
                    nBlock = _nParam5_Block * 4 + _nParam5_Start;
                    bufByte = SetEncoding(param[nIndex++], _nParam5_Length, _nParam5_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam5_Length)
                            bTagMap[nBlock++] = bufParam5[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 5)
                {
                    // Start 2 places field 6 at 22*4+2 = 90, two bytes after field 5 in the same
                    // block.
                    nBlock = _nParam6_Block * 4 + _nParam6_Start;
                    bufByte = SetEncoding(param[nIndex++], _nParam6_Length, _nParam6_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam6_Length)
                            bTagMap[nBlock++] = bufParam6[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 6)
                {
                    nBlock = _nParam7_Block * 4 + _nParam7_Start;
                    bufByte = SetEncoding(param[nIndex++], _nParam7_Length, _nParam7_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam7_Length)
                            bTagMap[nBlock++] = bufParam7[nCounter] = bufByte[nCounter];
                    }
                }
                if (param.Length > 7)
                {
                    // By default this is 100, and twelve bytes end at index 111, the last byte of
                    // the map.
                    nBlock = _nParam8_Block * 4 + _nParam8_Start;
                    bufByte = SetEncoding(param[nIndex++], _nParam8_Length, _nParam8_EncodingType);
                    if (bufByte == null)
                        return ResultState.RESULT_INVALIDE_ENCODING;
                    for (nCounter = 0; nCounter < bufByte.Length; nCounter++)
                    {
                        if (nCounter < _nParam8_Length)
                            bTagMap[nBlock++] = bufParam8[nCounter] = bufByte[nCounter];
                    }
                }
                // This line is reached only when every supplied field encoded and fit. A push that
                // fails leaves the flag false from clear.
                _isPOP = true;
                return ResultState.RESULT_SUCCESS;
            }
            catch (Exception)
            {
                return ResultState.RESULT_FAIL;
            }
        }

        /// <summary>
        /// Holds the decoded field strings, Param1 to Param8 in field order. A field stays null
        /// unless a decode fills it, and parse leaves all eight null when its array is null or too
        /// short.
        /// </summary>
        public struct Return_BookInfo
        {
            public string Param1;
            public string Param2;
            public string Param3;
            public string Param4;
            public string Param5;
            public string Param6;
            public string Param7;
            public string Param8;
        }

        /// <summary>
        /// 태그버퍼에 원하는 PARAM1~PARAM8 규격에 추출한 데이터를 응답한다. (방법 : RFID 태그를 읽어 데이터를 BOOL 형태로 저장시킨 상태입니다.  pop() 호출을 통해 반환하여 데이터를 받습니다.)
        /// Std.Returned Value(Return type 1, 4, 5)	
        /// 도서관 번호	소장처 번호	분류기호	상태	도서번호	시스템 구분	반입처	RFID 칩 아이디	
        /// 11	        12	        14	        21	    22	        23	        25  	
        /// 0	        3	        15      	39	    40	        96	        103	        110
        /// 3	        12	        24	        3	    1	            7	        12	
        /// string ex
        /// 3	        12	        24	        3	    1	        7	        12	
        /// Other Defined	
        /// 도서관 번호	도서관 번호	분류기호	예약	도서번호	상태	반입처	RFID 칩 아이디	
        /// 0           3           15           39      40      96      103     110
        /// 3	        12	        24	        3	    1	        7	        12	
        /// </summary>
        /// <returns></returns>
        public Return_BookInfo pop()
        {
            // Buffers are reallocated only when nothing has been pushed since the last clear,
            // so pop returns what push stored.
            if (!_isPOP)
                AllocateMeomory();
            Return_BookInfo _returnBook = new Return_BookInfo();
            try
            {
                // Reads the per-field buffers rather than bTagMap, so after a parse they hold the
                // parsed bytes. With unpushed zero buffers, a three-byte Decimal field decodes to
                // "000000". Character, Default and Encoding1 fields become NUL strings instead,
                // which the trimming below reduces to empty.
                _returnBook.Param1 = SetDecoding(bufParam1, _nParam1_EncodingType);
                _returnBook.Param2 = SetDecoding(bufParam2, _nParam2_EncodingType);
                _returnBook.Param3 = SetDecoding(bufParam3, _nParam3_EncodingType);
                _returnBook.Param4 = SetDecoding(bufParam4, _nParam4_EncodingType);
                _returnBook.Param5 = SetDecoding(bufParam5, _nParam5_EncodingType);
                _returnBook.Param6 = SetDecoding(bufParam6, _nParam6_EncodingType);
                _returnBook.Param7 = SetDecoding(bufParam7, _nParam7_EncodingType);
                _returnBook.Param8 = SetDecoding(bufParam8, _nParam8_EncodingType);
                //null 문자 처리
                if (_returnBook.Param1.IndexOf("\0") >= 0)
                    _returnBook.Param1 = _returnBook.Param1.Substring(0, _returnBook.Param1.IndexOf('\0'));
                // As with Param1, each field is cut at its first NUL, so "AB\0\0" becomes "AB". If
                // a decoder throws, or returns null so that IndexOf throws, the catch returns the
                // struct as far as it got: fields not yet set stay null and later fields stay
                // untrimmed.
                if (_returnBook.Param2.IndexOf("\0") >= 0)
                    _returnBook.Param2 = _returnBook.Param2.Substring(0, _returnBook.Param2.IndexOf("\0"));
                if (_returnBook.Param3.IndexOf("\0") >= 0)
                    _returnBook.Param3 = _returnBook.Param3.Substring(0, _returnBook.Param3.IndexOf("\0"));
                if (_returnBook.Param4.IndexOf("\0") >= 0)
                    _returnBook.Param4 = _returnBook.Param4.Substring(0, _returnBook.Param4.IndexOf("\0"));
                if (_returnBook.Param5.IndexOf("\0") >= 0)
                    _returnBook.Param5 = _returnBook.Param5.Substring(0, _returnBook.Param5.IndexOf("\0"));
                if (_returnBook.Param6.IndexOf("\0") >= 0)
                    _returnBook.Param6 = _returnBook.Param6.Substring(0, _returnBook.Param6.IndexOf("\0"));
                if (_returnBook.Param7.IndexOf("\0") >= 0)
                    _returnBook.Param7 = _returnBook.Param7.Substring(0, _returnBook.Param7.IndexOf("\0"));
                if (_returnBook.Param8.IndexOf("\0") >= 0)
                    _returnBook.Param8 = _returnBook.Param8.Substring(0, _returnBook.Param8.IndexOf("\0"));

            }
            catch (Exception)
            {
            }
            // pop never clears _isPOP, so repeated calls return the same values.
            return _returnBook;
        }

        /// <summary>
        /// 태그버퍼에 원하는 PARAM1~PARAM8 규격에 추출한 데이터를 응답한다. ( 방식 : 외부 데이터 입력 후 호출 )
        /// Std.Returned Value(Return type 1, 4, 5)	
        /// 도서관 번호	소장처 번호	분류기호	상태	도서번호	시스템 구분	반입처	RFID 칩 아이디	
        /// 11	        12	        14	        21	    22	        23	        25  	
        /// 0	        3	        15      	39	    40	        96	        103	        110
        /// 3	        12	        24	        3	    1	            7	        12	
        /// string ex
        /// 3	        12	        24	        3	    1	        7	        12	
        /// Other Defined	
        /// 도서관 번호	도서관 번호	분류기호	예약	도서번호	상태	반입처	RFID 칩 아이디	
        /// 0           3           15           39      40      96      103     110
        /// 3	        12	        24	        3	    1	        7	        12	
        /// </summary>
        /// <returns></returns>
        public Return_BookInfo parse(byte[] array)
        {
            // Reallocating first empties the buffers that push filled, and _isPOP is left
            // untouched. If a push had succeeded earlier, a later pop therefore decodes the bytes
            // parsed here.
            AllocateMeomory();
            Return_BookInfo _returnBook = new Return_BookInfo();
            try
            {
                Int32 nIndex = 0;
                Int32 nCounter = 0;
                Int32 nEnd = 0;
                // A null array returns a struct whose eight fields are all null.
                if (array != null)
                {
                    #region 도서관번호
                    nIndex = 0;
                    // With the default layout this copies array[44] to array[46]. The array must
                    // reach index 111 for field 8.
                    int _nParam1_start = _nParam1_Block * 4 + _nParam1_Start;
                    nEnd = _nParam1_start + _nParam1_Length;
                    for (nCounter = _nParam1_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam1[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 자료실번호
                    nIndex = 0;
                    int _nParam2_start = _nParam2_Block * 4 + _nParam2_Start;
                    nEnd = _nParam2_start + _nParam2_Length;
                    for (nCounter = _nParam2_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam2[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 청구번호
                    nIndex = 0;
                    int _nParam3_start = _nParam3_Block * 4 + _nParam3_Start;
                    nEnd = _nParam3_start + _nParam3_Length;
                    for (nCounter = _nParam3_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam3[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 예약
                    nIndex = 0;
                    int _nParam4_start = _nParam4_Block * 4 + _nParam4_Start;
                    nEnd = _nParam4_start + _nParam4_Length;
                    for (nCounter = _nParam4_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam4[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 등록번호
                    nIndex = 0;
                    int _nParam5_start = _nParam5_Block * 4 + _nParam5_Start;
                    nEnd = _nParam5_start + _nParam5_Length;
                    for (nCounter = _nParam5_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam5[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 상태
                    nIndex = 0;
                    // Field 6 is the single byte at 22*4+2 = 90.
                    int _nParam6_start = _nParam6_Block * 4 + _nParam6_Start;
                    nEnd = _nParam6_start + _nParam6_Length;
                    for (nCounter = _nParam6_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam6[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 반입처
                    nIndex = 0;
                    int _nParam7_start = _nParam7_Block * 4 + _nParam7_Start;
                    nEnd = _nParam7_start + _nParam7_Length;
                    for (nCounter = _nParam7_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam7[nIndex++] = array[nCounter];
                    }
                    #endregion
                    #region 칩아이디
                    nIndex = 0;
                    int _nParam8_start = _nParam8_Block * 4 + _nParam8_Start;
                    // Field 8 covers 100 to 111, so the default layout needs an array of at least
                    // 112 bytes.
                    nEnd = _nParam8_start + _nParam8_Length;
                    for (nCounter = _nParam8_start; nCounter < nEnd; nCounter++)
                    {
                        bufParam8[nIndex++] = array[nCounter];
                    }
                    #endregion
                    // Decoding starts only after all eight copies are done. An out-of-range copy
                    // therefore throws first and leaves every Param null.
                    _returnBook.Param1 = SetDecoding(bufParam1, _nParam1_EncodingType);
                    _returnBook.Param2 = SetDecoding(bufParam2, _nParam2_EncodingType);
                    _returnBook.Param3 = SetDecoding(bufParam3, _nParam3_EncodingType);
                    _returnBook.Param4 = SetDecoding(bufParam4, _nParam4_EncodingType);
                    _returnBook.Param5 = SetDecoding(bufParam5, _nParam5_EncodingType);
                    _returnBook.Param6 = SetDecoding(bufParam6, _nParam6_EncodingType);
                    _returnBook.Param7 = SetDecoding(bufParam7, _nParam7_EncodingType);
                    _returnBook.Param8 = SetDecoding(bufParam8, _nParam8_EncodingType);
                    //null 문자 처리
                    if (_returnBook.Param1.IndexOf("\0") >= 0)
                        _returnBook.Param1 = _returnBook.Param1.Substring(0, _returnBook.Param1.IndexOf('\0'));
                    // Same NUL cut as in pop, with the same partial result if a decoder fails.
                    if (_returnBook.Param2.IndexOf("\0") >= 0)
                        _returnBook.Param2 = _returnBook.Param2.Substring(0, _returnBook.Param2.IndexOf("\0"));
                    if (_returnBook.Param3.IndexOf("\0") >= 0)
                        _returnBook.Param3 = _returnBook.Param3.Substring(0, _returnBook.Param3.IndexOf("\0"));
                    if (_returnBook.Param4.IndexOf("\0") >= 0)
                        _returnBook.Param4 = _returnBook.Param4.Substring(0, _returnBook.Param4.IndexOf("\0"));
                    if (_returnBook.Param5.IndexOf("\0") >= 0)
                        _returnBook.Param5 = _returnBook.Param5.Substring(0, _returnBook.Param5.IndexOf("\0"));
                    if (_returnBook.Param6.IndexOf("\0") >= 0)
                        _returnBook.Param6 = _returnBook.Param6.Substring(0, _returnBook.Param6.IndexOf("\0"));
                    if (_returnBook.Param7.IndexOf("\0") >= 0)
                        _returnBook.Param7 = _returnBook.Param7.Substring(0, _returnBook.Param7.IndexOf("\0"));
                    if (_returnBook.Param8.IndexOf("\0") >= 0)
                        _returnBook.Param8 = _returnBook.Param8.Substring(0, _returnBook.Param8.IndexOf("\0"));
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, so the caller gets whatever was set before the failure.
            return _returnBook;
        }

        /// <summary>
        /// 푸시(입력한) 데이터 설정을 초기화 합니다.
        /// </summary>
        /// <returns>if Fail -> return false, else if success -> return true</returns>
        public bool clear()
        {
            // Zeroes the field buffers and drops _isPOP, so a later pop decodes zero-filled
            // buffers. bTagMap is not cleared, and the method returns true on every call.
            AllocateMeomory();
            _isPOP = false;
            return true;
        }

        /// <summary>
        /// 바이트 배열 메모리를 재할당 합니다.
        /// </summary>
        private void AllocateMeomory()
        {
            // Sizes come from the current lengths. A negative length throws OverflowException,
            // which SetSetting turns into false.
            bufParam1 = new byte[_nParam1_Length];
            bufParam2 = new byte[_nParam2_Length];
            bufParam3 = new byte[_nParam3_Length];
            bufParam4 = new byte[_nParam4_Length];
            bufParam5 = new byte[_nParam5_Length];
            bufParam6 = new byte[_nParam6_Length];
            bufParam7 = new byte[_nParam7_Length];
            bufParam8 = new byte[_nParam8_Length];
        }
        /// <summary>
        /// Maps the enum to a fixed pool and passes it to the private overload. A value outside the
        /// enum leaves the pool empty, and any length above zero then throws on indexing.
        /// </summary>
        public string GetRandomString(Random rnd, Random_Param param, int length)
        {
            string strPool = String.Empty;
            switch (param)
            {
                case Random_Param.Lower:
                    strPool = @"abcdefghijklmnopqrstuvwxyz";
                    break;
                case Random_Param.Upper:
                    strPool = @"ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    break;
                case Random_Param.Number:
                    strPool = @"1234567890";
                    break;
                case Random_Param.All:
                    strPool = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890";
                    break;
                case Random_Param.Test:
                    strPool = @"12";
                    break;
                default:
                    break;
            }
            return GetRandomString(rnd, length, strPool);
        }
        #endregion
        #region privateMethodSection
        /// <summary>
        /// NextDouble lies in [0,1), so the index runs from 0 to Length-1: with pool "12" and 0.7,
        /// (int)(0.7*2) = 1 picks '2'. The loop stops only when length reaches exactly zero, so
        /// length must not be negative.
        /// </summary>
        private string GetRandomString(Random rnd, int length, string charPool)
        {
            StringBuilder builder = new StringBuilder();
            while (length-- != 0)
                builder.Append(charPool[(int)(rnd.NextDouble() * charPool.Length)]);
            return builder.ToString();
        }
        /// <summary>
        /// Only Encoding1 uses length; the other codecs return as many bytes as the input gives,
        /// and push cuts them. An out-of-range enum value returns null, which push reports as
        /// RESULT_INVALIDE_ENCODING.
        /// </summary>
        private byte[] SetEncoding(string data, int length, LetterType encoding)
        {
            byte[] ret = null;
            switch (encoding)
            {
                case LetterType.Default:
                    ret = Encoding.Default.GetBytes(data);
                    break;
                case LetterType.Decimal:
                    ret = DecToHex(data);
                    break;
                case LetterType.Character:
                    ret = CharToHex(data);
                    break;
                case LetterType.Encoding1:
                    ret = WordToByByte(data, length);
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// For Decimal, each byte is first written as two hex digits, and HexToDecEx reads them
        /// back as its decimal value padded to two digits. Byte 0x0C gives "0C" and then "12", byte
        /// 5 gives "05", and 200 gives "200". An unknown enum value returns an empty string.
        /// </summary>
        private string SetDecoding(byte[] data, LetterType Decoding)
        {
            string ret = String.Empty;
            switch (Decoding)
            {
                case LetterType.Default:
                    ret = Encoding.Default.GetString(data);
                    break;
                case LetterType.Decimal:
                    string strtemp = String.Empty;
                    for (int i = 0; i < data.Length; i++)
                    {
                        strtemp += String.Format("{0:X2}", data[i]);
                    }
                    ret = HexToDecEx(strtemp);
                    break;
                case LetterType.Character:
                    ret = HexToChar(data);
                    break;
                case LetterType.Encoding1:
                    ret = ByteToWord(data);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Convert.ToByte throws for a char above 255, and null input also throws; both are caught
        /// and return null.
        /// </summary>
        private byte[] CharToHex(string data)
        {
            try
            {
                byte[] buffer;
                char[] cTemp = data.ToCharArray();
                buffer = new byte[cTemp.Length];
                for (int i = 0; i < cTemp.Length; i++)
                {
                    buffer[i] = Convert.ToByte(cTemp[i]);
                }
                return buffer;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads two decimal digits per byte: "0712" gives 7 and 12. The byte count is Length/2, so
        /// "123" yields a single byte, 12. A pair that fails to parse or to fit a byte, or a null
        /// string, returns null.
        /// </summary>
        private byte[] DecToHex(string data)
        {
            try
            {
                byte[] ret = new byte[data.Length / 2];
                int nStart = 0;
                for (int i = 0; i < (data.Length / 2); i++)
                {
                    int buffer = Convert.ToInt32(data.Substring(nStart, 2), 10);
                    ret[i] = Convert.ToByte(buffer);
                    nStart += 2;
                }
                return ret;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Each byte becomes the character with that code point, 0 to 255. So 0x41 gives "A", and 0
        /// gives a NUL that pop and parse trim.
        /// </summary>
        private string HexToChar(byte[] data)
        {
            try
            {
                string strtemp = String.Empty;
                for (int i = 0; i < data.Length; i++)
                {
                    strtemp += Char.ConvertFromUtf32(data[i]);
                }

                return strtemp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Expects an even-length hex string. Each pair becomes its decimal value padded to at
        /// least two digits: "0C22" gives "1234".
        /// </summary>
        private string HexToDecEx(string data)
        {
            try
            {
                string strtemp = String.Empty;
                byte[] ret = new byte[data.Length / 2];
                int nStart = 0;
                for (int i = 0; i < (data.Length / 2); i++)
                {
                    strtemp += Convert.ToByte(data.Substring(nStart, 2), 16).ToString().PadLeft(2, '0');
                    nStart += 2;
                }
                return strtemp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, so {0x0C, 0xFF} gives "0CFF".
        /// </summary>
        private string SetByteToString(byte[] buf)
        {
            try
            {
                string strtemp = String.Empty;
                for (int i = 0; i < buf.Length; i++)
                {
                    strtemp += String.Format("{0:X2}", buf[i]);
                }
                return strtemp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Encodes with the ks_c_5601-1987 code page and copies the result into exactly byteCount
        /// bytes, zero-filled past the text and cut beyond byteCount. If the runtime cannot supply
        /// that code page, GetEncoding throws and null is returned.
        /// </summary>
        private byte[] WordToByByte(string src, int byteCount)
        {
            try
            {
                byte[] returnByte = Encoding.GetEncoding("ks_c_5601-1987").GetBytes(src);
                byte[] bufByte = new byte[byteCount];
                for (int i = 0; i < byteCount; i++)
                {
                    if (i < returnByte.Length)
                        bufByte[i] = returnByte[i];
                }
                return bufByte;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Decodes the whole buffer, trailing zero padding included, which is why pop and parse cut
        /// at the first NUL.
        /// </summary>
        private string ByteToWord(byte[] data)
        {
            try
            {
                return Encoding.GetEncoding("ks_c_5601-1987").GetString(data);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Turns a hex string back into bytes, so "0CFF" gives {0x0C, 0xFF}. An odd last character
        /// is ignored, and a non-hex pair returns null.
        /// </summary>
        private byte[] SetStringToByte(string data)
        {
            try
            {
                byte[] buf = new byte[data.Length / 2];
                int n = 0;
                for (int i = 0; i < (data.Length / 2); i++)
                {
                    buf[i] = (byte)Convert.ToInt32(data.Substring(n, 2), 16);
                    n += 2;
                }
                return buf;
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }
}
