/*
 * Controls a tag reader over a serial port: it opens the port at 19200 baud, 8 data bits, no
 * parity and one stop bit, sends short binary command frames, waits a fixed time and collects the
 * bytes that have arrived as uppercase hex text in g_strData. Public operations read tag UIDs,
 * read and write four-byte memory blocks addressed by a two-digit hex block number, switch an EAS
 * state, and lay out book and user records over fixed block ranges. Most operations wrap their
 * work in _Reader_Close/_Reader_Open frames and share one 30-byte buffer, the idx cursor,
 * g_strData and _action, so calls must not overlap and each reply must be read before the next
 * frame is sent. Frames that address one UID end with a CRC-16 from crc_16all, sent low byte
 * first. While the instance is marked connected, a port failure causes a disconnect and a
 * reconnect.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;


namespace DorraNia.Common
{
    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface; since the class
    /// implements no interface of its own, COM clients can reach it only through late binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class JALBEVIK100MR    
    {
        //Constant
        private const int DEFAULT_SLEEP = 60;
        /// <summary>
        /// Reply patterns compared against the hex text in g_strData, which has two characters per
        /// received byte. READER_SINGLE_READ is searched for as the start of a UID record, and
        /// READER_OPEN_CLOSE is the reply that write, EAS and select commands must match to count
        /// as success. READER_MULTI_TAG_READ makes GetUID report no tag and makes block reads
        /// report NAK.
        /// </summary>
        private const string READER_SINGLE_READ = "0D0000";
        private const string READER_OPEN_CLOSE = "040000525A";
        private const string READER_MULTI_TAG_READ = "04000E2CB3";
        private const string READER_READIL_FAIL = "04000A";
        private const string READER_WRITE_FAIL = "05000F0F";
        //Enum
        private enum ACTION
        {
            OPEN = 0,
            CLOSE = 1,
            UID_SINGLE_READ = 2,
            UID_MULTI_READ = 3,
            SET_EAS = 4,
            RESET_EAS = 5,
            STOP = 6,
            BLOCK_READ = 7,
            BLOCK_READ_SELECT = 8,
            BLOCK_WRITE = 9,
            BLOCK_WRITE_SELECT = 10,
            SELECT = 11,
            INFOMATION = 12,
            EAS_Arlam = 13,
        }
        /// <summary>
        /// Model detected by GetReaderInfo from fixed positions in the information reply; GetUID
        /// chooses its polling method from it.
        /// </summary>
        public enum ReaderType
        {
            None = 0,
            JALBEVIK100MR = 1,
            RR3037 = 2,
        }
        /// <summary>
        /// Chooses the flag byte in write frames: A gives 0x01 in _WriteMemory and 0x00 in
        /// _WriteMemory_TagSelect, while B gives 0x09 and 0x08.
        /// </summary>
        public enum TagType
        {
            A = 0,
            B = 1,
        }
        //
        private const int LENGTH = 30;          //byte buffer length
        private const int MAX_TAD_READ = 7;     //연속해서 읽을 수 있는 최대 태그 수
        //Static variables
        private  ACTION _action;
        private ReaderType _readerType;
        
        //Result status
        public string RESULT_STATUS_OK = "OK";
        public string RESULT_STATUS_ACK = "ACK";
        public string RESULT_STATUS_NAK = "NAK";
        public string RESULT_STATUS_NONE = "";
        public string RESULT_STATUS_UNKNOW = "UnKown";
        public string RESULT_STATUS_OVERLAP = "Overlap";
        public string RESULT_STATUS_MULTI = "MultiTag";

        //Fields
        private byte[] buffer;
        /// <summary>
        /// Write cursor into buffer while a frame is assembled. Each builder resets it, and its
        /// final value is passed to _Reader_WriteFile as the frame length.
        /// </summary>
        private int idx;
        /// <summary>
        /// Hex text of the last reply that had at least one byte. _DataInit clears it, and
        /// _Reader_WriteFile assigns it only when bytes arrive.
        /// </summary>
        private string g_strData = string.Empty;
        /// <summary>
        /// Holds results appended by timReader_tick; every _DataInit clears it, including the ones
        /// run by _Reader_Open and _Reader_Close.
        /// </summary>
        private ArrayList g_list = new ArrayList();
        
        /// <summary>
        /// Port name actually opened. Connect takes the registry value when there is one and the
        /// argument otherwise, and the reconnect in _Reader_WriteFile reuses it.
        /// </summary>
        private string _Port = string.Empty;

        /// <summary>
        /// Last error text. Only failure paths assign it, so a later success does not clear it.
        /// </summary>
        private string g_strError = string.Empty;
        /// <summary>
        /// Separator between the type letter and the UID in the 'B'/'N' results of GetUID_Single
        /// and GetUIDEx.
        /// </summary>
        private char g_TagSplit = '|';
        /// <summary>
        /// Separator between UIDs in GetUID results and between fields in ReadBook/ReadUser
        /// results. Several multi-tag checks split on a literal '|', so they agree with this value
        /// only while it stays '|'.
        /// </summary>
        private char g_MultiTag = '|';

        //Attributes
        private bool _IsConnect;

        /// <summary>
        /// Exposes _IsConnect. Setting it neither opens nor closes the port, but the value decides
        /// whether a port failure in _Reader_WriteFile triggers a reconnect.
        /// </summary>
        public bool IsOpen
        {
            get { return _IsConnect; }
            set { _IsConnect = value; }
        }


        public string ErrorMsg
        {
            get { return g_strError; }
        }

        public char TagSplit
        {
            get { return g_TagSplit; }
            set { g_TagSplit = value; }
        }

        public char Multi
        {
            get { return g_MultiTag; }
            set { g_MultiTag = value; }
        }

        /// <summary>
        /// Serial port created by Connect. Disconnect and failed connects set it to null; after
        /// that, port writes throw and _Reader_WriteFile reports failure.
        /// </summary>
        private SerialPort Reader;
        /// <summary>
        /// Each Connect creates a new timer with a 1000 ms interval. Its Elapsed handler runs on a
        /// thread-pool thread and uses the same buffer and reply fields as direct calls.
        /// </summary>
        private System.Timers.Timer timReader;
        /// <summary>
        /// tickStart, tickEnd, g_runTime, Multytype and bMultiRead drive timReader_tick: the
        /// elapsed milliseconds are compared with g_runTime, and Multytype picks the read method.
        /// </summary>
        private int tickStart;
        private int tickEnd;
        private int g_runTime;
        private int Multytype;
        private bool bMultiRead;

        //시스템 호환성 체크(AP1System)
        private bool _Debug;
        /// <summary>
        /// When true, _Output logs every message, including the level-0 command and reply traces.
        /// When false, only level-1 error lines are written.
        /// </summary>
        public bool Debug_Mode
        {
            get { return _Debug; }
            set
            {
                _Debug = value;
            }
        }


        //Consructor
        //default consructor
        public JALBEVIK100MR()
        {
            // _DataInit must run here because the UID and information builders reset idx and write
            // into the existing buffer without allocating one.
            _DataInit();
            _action = ACTION.STOP;
        }
        //Methods
        public int JALBEVIK_Connect(string port)
        {
            // Returns Connect's code unchanged: 0 when the port opened and the reader answered the
            // information request, 1 otherwise.
            return Connect(port);
        }
        public int JALBEVIK_Disconnect()
        {
            return Disconnect();
        }

        /// <summary>
        /// Returns a string value from HKEY_LOCAL_MACHINE, or an empty string when the key is
        /// missing, the value is missing (Convert.ToString of null gives "") or any exception
        /// occurs. A 64-bit process (IntPtr.Size 8) goes through OpenRemoteBaseKey with an empty
        /// machine name, which opens the local machine; a 32-bit process uses
        /// Registry.LocalMachine.
        /// </summary>
        private string _GetRegInfo_2(string locaion, string key)
        {
            string strValue = string.Empty;
            try
            {
                if (IntPtr.Size != 4)
                {
                    RegistryKey reg = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,string.Empty).OpenSubKey(locaion);
                    if (reg != null) strValue = Convert.ToString(reg.GetValue(key));
                }
                else
                {
                    RegistryKey reg = Registry.LocalMachine.OpenSubKey(locaion);
                    if (reg != null) strValue = Convert.ToString(reg.GetValue(key));
                }
               
            }
            catch { }

            return strValue;
        }

        #region 판독기 Port 연결
        /// <summary>
        /// 판독기 Port 연결
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public int Connect(string port)
        {
            try
            {
                // A non-empty registry value "port" under this key overrides the argument. The
                // "COM" test below still looks at the argument, so callers must pass a name
                // containing "COM" even when the registry supplies the port.
                string _portValue = this._GetRegInfo_2(@"SOFTWARE\DRADETEC\JALBEVIK-100MR", "port");
                if (!string.IsNullOrEmpty(_portValue)) _Port = _portValue;//2011.09.13 추가
                else _Port = port;

                _action = ACTION.OPEN;

                // port valied check
                if (port.IndexOf("COM") < 0)
                {
                    g_strError = "port is not valied";
                    _Output(g_strError,1);
                    return 1;
                }

                
                //timer
                timReader = new System.Timers.Timer();
                // The timer is created and wired to timReader_tick here but not started.
                timReader.Interval = 1000;
                timReader.Elapsed += new System.Timers.ElapsedEventHandler(timReader_tick);

                Reader = null;

                Reader = new SerialPort();
                
                //Reader port init
                Reader.PortName = _Port;
                // The line settings are fixed; only the port name varies between connections.
                Reader.BaudRate = 19200;
                Reader.Parity = Parity.None;
                Reader.StopBits = StopBits.One;
                Reader.DataBits = 8;
                Reader.Handshake = Handshake.None;
                Reader.Open();
                
                // An open frame goes out before the information request, as it does before other
                // operations; its reply is not checked.
                _Reader_Open();

                //port 연결 완료 후 판독기 확인 Information
                string info = GetReaderInfo();
                // A port that opens but gives no reply is rejected. A silent information request
                // yields "UnKown", and an empty reply becomes RESULT_STATUS_NONE; either way the
                // port is closed and 1 is returned. GetReaderInfo has also set _readerType by this
                // point, and GetUID depends on it.
                if ((info == string.Empty) || info == RESULT_STATUS_UNKNOW)
                {
                    Reader.Close();
                    Reader = null;

                    g_strError = "port is not valied";
                    _Output(g_strError, 1);
                    return 1;
                }
                
                // _IsConnect becomes true only after the reader has answered, so a failure during
                // this first exchange does not start the reconnect logic in _Reader_WriteFile.
                _IsConnect = true;
                
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, such as SerialPort.Open failing on a missing or busy port, leaves
                // Reader null and returns 1 with the message in ErrorMsg.
                Reader = null;
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                
                return 1;

            }

        }
        #endregion

        #region 판독기 Port 연결 종료
        /// <summary>
        /// 판독기 Port 연결 종료
        /// </summary>
        /// <returns></returns>
        public int Disconnect()
        {
            try
            {

                _action = ACTION.CLOSE;
                // The port is closed only when it exists and is open, but _IsConnect is cleared in
                // every case, so Disconnect on an unconnected instance returns 0.
                if (Reader != null && Reader.IsOpen)
                {
                    _action = ACTION.CLOSE;
                    Reader.Close();
                    Reader = null;
                }
                
                _IsConnect = false;

                return 0;
            }
            catch (Exception ex)
            {
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                return 1;
            }

        }
        #endregion

        /// <summary>
        /// Each tick either ends a timed session, once g_runTime milliseconds have passed since
        /// tickStart, or does one read and appends the result to g_list: GetUID_Single when
        /// Multytype is 0, otherwise the raw _Reaer_GetUID reply. Exceptions are logged with level
        /// 1.
        /// </summary>
        private void timReader_tick(object sender, ElapsedEventArgs e)
        {
            try
            {
                tickEnd = System.Environment.TickCount;


                // The difference is taken in unchecked int arithmetic, so it stays correct across
                // the wrap of Environment.TickCount as long as a session lasts less than about
                // 24.8 days.
                if ((tickEnd - tickStart) >= g_runTime)
                {
                    timReader.Stop();
                    bMultiRead = false;
                }
                else
                {
                    if (Multytype == 0)
                    {
                        g_list.Add(GetUID_Single());
                    }
                    else
                    {
                        //타이머상태에서 UID를 멀티로 대치하면 Exception 발생 
                        g_list.Add(_Reaer_GetUID());
                    }
                    System.Threading.Thread.Sleep(DEFAULT_SLEEP);
                }
            }
            catch (Exception ex)
            {

                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
            }
            
        }

        /// <summary>
        /// 판독기 정보를 읽어들이는 메소드.
        /// <para>retrun   : 판독기 정보</para>
        /// </summary>
        public string GetReaderInfo()
        {
            _action = ACTION.INFOMATION;
            _DataInit();

            // The reply is hex text, so characters 6–9 are bytes 3–4 and characters 14–15 are byte
            // 7. A reply shorter than 16 characters (8 bytes), including "UnKown" from a silent
            // reader, matches neither model and is returned unchanged.
            string _info = _Reaer_Infomation();
            
            //Read Infomation -> Test reader version(JALBEVIK-100MR/RR3037)
            string version = _info.Length >= 16 ? _info.Substring(6,4) : string.Empty;
            string chk = _info.Length >= 16 ? _info.Substring(14,2) : string.Empty;

            
            if ((version == "0852"|| version == "0856") && chk == "8E")
            {
                _readerType = ReaderType.JALBEVIK100MR;
            }
            else if (version == "0614" && chk == "5B")
            {
                _readerType = ReaderType.RR3037;
            }
            
            if (!string.IsNullOrEmpty(_info)) return _info;
            else return RESULT_STATUS_NONE;
        }

       
        /// <summary>
        /// 단일 Tag로부터 data를 읽어들이는 메소드.
        /// <para>retrun   : UID</para>
        /// </summary>
        public string GetUID()
        {
            _action = ACTION.UID_MULTI_READ;
            _DataInit();

            string readUID = string.Empty;
            string result = string.Empty;
            
            // Only JALBEVIK100MR and RR3037 are handled. If GetReaderInfo has never matched a version,
            // _readerType is None and the result is empty, the same value RESULT_STATUS_NONE has.
            switch(_readerType)
            {
                case ReaderType.JALBEVIK100MR:
                {
                     _Reader_Open();
                     // One multi-read command with the 120 ms wait returns every reported record
                     // in a single hex string. It is kept in uid because _Reader_Close then
                     // replaces g_strData.
                     string uid = _Reaer_GetUID_Multi();
                    _Reader_Close();

                    string line2 = uid;

                    // A reply equal to READER_MULTI_TAG_READ carries no record and gives the empty
                    // string.
                    if (uid.Equals(READER_MULTI_TAG_READ)) { return RESULT_STATUS_NONE; }

                    // Each record is 28 hex characters (14 bytes), and its UID is the 16
                    // characters at offset 8. A 62-character reply runs 62 / 28 = 2 iterations:
                    // the first takes characters 8–23 and removes the first 28, and the second
                    // repeats this on the rest, giving "uid1|uid2". The header test only checks
                    // that the pattern occurs somewhere; the slice is always taken from the start
                    // of line2, and nothing is removed when the test fails.
                    for (int count = 0; count < (uid.Length / 28); count++)   //여러개의 Tag를 읽었을 때 Tag 개수만큼 처리함수를 호출함
                    {
                        if (line2.IndexOf(READER_SINGLE_READ) >= 0)
                        {
                            result += string.Format("{0}{1}",LAS.ReverseUID(line2.Substring(8, 16)),g_MultiTag);
                            line2 = line2.Remove(0, 28);
                        }
                    }

                    // Drops the separator appended after the last UID; an empty result stays
                    // empty.
                    if (result.Length > 0) result = result.Remove(result.Length - 1);
                    break;
                }
                case ReaderType.RR3037:
                {
                    _Reader_Close();
                    _Reader_Open();

                    // This model is polled five times with single-UID requests, each after a fresh
                    // _DataInit. Every poll whose reply holds the record header and is at least 28
                    // characters long appends one UID, so a tag seen on all five polls appears
                    // five times in the result.
                    for (int i = 0; i < 5; i++)
                    {
                        _DataInit();
                        string uid = _Reaer_GetUID();
                        
                        if ((uid.IndexOf(READER_SINGLE_READ) >= 0) && (uid.Length >= 28))
                        {
                            result += string.Format("{0}{1}", LAS.ReverseUID(uid.Substring(8, 16)), g_MultiTag);
                            uid.Remove(0, 28);
                        }
                    }
                    _Reader_Close();

                    if (result.Length > 0) result = result.Remove(result.Length - 1);
                    break;
                }
            }

            return result;            
            
        }

        /// <summary>
        /// 단일 Tag만을 읽음.
        /// <para>retrun   : UID</para>
        /// </summary>
        public string GetUID_SingleEx()
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            // A close frame then an open frame go out before the poll, and the antenna is closed
            // again before the reply held in the local uid is parsed.
            _Reader_Close();
            _Reader_Open();

            string uid = _Reaer_GetUID();

            _Reader_Close();
          
            //buffer 리셋
            int idx = uid.IndexOf(READER_SINGLE_READ);

            // The header may sit anywhere in the reply, and the UID is the 16 characters starting
            // 8 after it. A reply without the header, including "UnKown", gives
            // RESULT_STATUS_NONE. This local idx hides the field of the same name and leaves the
            // field alone.
            if (idx < 0)
            {
                return RESULT_STATUS_NONE;
            }

            return LAS.ReverseUID(uid.Substring(idx + 8, 16));
        }

        /// <summary>
        /// Passes each UID from GetUID through GetUIDEx and joins the typed entries with
        /// g_MultiTag. Each entry contains its own separator, so with the default '|' two tags give
        /// for example "B|uid1|N|uid2".
        /// </summary>
        public string GetUID2()
        {
            string result = string.Empty;
            
            string line = GetUID();
            
            // Once past this check the split yields at least one item, so result is non-empty when
            // Remove trims its trailing separator.
            if (line.Equals(RESULT_STATUS_NONE))
            {
                return RESULT_STATUS_NONE;
            }
            
            string[] tmpuid = line.Split(g_MultiTag);
            
            foreach (string item in tmpuid)
            {
                result += string.Format("{0}{1}", GetUIDEx(item), g_MultiTag);
            }

            return result.Remove(result.Length - 1);
        }

        /// <summary>
        /// Reads one UID and then classifies the tag by reading block 00, and if needed block 11,
        /// addressed to that UID. The first block whose eight-character data ends in '8' decides
        /// the letter: "U|uid" for block 00, otherwise 'B' (block 11 matched) or 'N' (neither)
        /// joined to the UID by TagSplit.
        /// </summary>
        public string GetUID_Single()
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();

            string uid = GetUID_SingleEx();

            // GetUID_SingleEx has already sent its close frame; this pause comes before the next
            // open.
            System.Threading.Thread.Sleep(DEFAULT_SLEEP);
            
            //buffer 초기화
            if (uid.Equals(RESULT_STATUS_NONE)) return RESULT_STATUS_NONE;

       
            _Reader_Close();
            _Reader_Open();
            //셀렉트 테스트 추가
            string temp = _ReadMemory_TagSelect("00", uid);
            // _ReadMemory_TagSelect returns "NAK" (3 characters) on failure, so the length test
            // rejects failures before character index 7 is read.
            if (temp.Length == 8 && temp.Substring(7, 1) == "8")//00번지 테스트
            {
                return String.Format("{0}|{1}", 'U', uid);
            }

            temp = _ReadMemory_TagSelect("11", uid);

            char _tagID;
            if (temp.Length == 8 && temp.Substring(7, 1) == "8")//11번지 테스트
            {
                _tagID = 'B';
            }
            else
            {
                _tagID = 'N';
            }

            // Only the B/N path sends a closing frame; the U path returns straight after the block
            // 00 read.
            this._Reader_Close();
            return String.Format("{0}{1}{2}", _tagID, TagSplit, uid);
        }

        /// <summary>
        /// Classifies a UID that is already known, as GetUID2 needs, using the same block 00 /
        /// block 11 tests as GetUID_Single. An input equal to RESULT_STATUS_NAK yields
        /// RESULT_STATUS_NONE after the pause, without any reader traffic.
        /// </summary>
        private string GetUIDEx(string uid)
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            
            string _uid = uid;
            
            System.Threading.Thread.Sleep(DEFAULT_SLEEP);


            if (_uid.Equals(RESULT_STATUS_NAK))
            {
                return RESULT_STATUS_NONE;
            }


            _Reader_Close();
            _Reader_Open();

            string temp = _ReadMemory_TagSelect("00", _uid);
            if (temp.Length == 8 && temp.Substring(7, 1) == "8")//00번지 테스트
            {
                return String.Format("{0}|{1}", 'U', _uid);
            }

            temp = _ReadMemory_TagSelect("11", _uid);

            char _tagID;
            if (temp.Length == 8 && temp.Substring(7, 1) == "8")//11번지 테스트
            {
                _tagID = 'B';
            }
            else
            {
                _tagID = 'N';
            }

            this._Reader_Close();
            

            return String.Format("{0}{1}{2}", _tagID, TagSplit, _uid);
        }

        /// <summary>
        /// 단일 Tag의 메모리에 도서 관리번호와 청구번호를 기입하는 메소드.
        /// <para>retrun   : -1 : parameter Error</para>
        /// <para>           0 : write successful</para>
        /// <para>           1 : write failure</para>
        /// <para>           2 : multi tag</para>
        /// </summary>
        public int WriteBook(string LibNo, string ReqNo)
        {
            // LibNo must be exactly 6 characters and ReqNo exactly 12; a null argument throws here
            // instead of returning -1.
            if (LibNo.Length != 6 || ReqNo.Length != 12)
                return -1;
            
            _action = ACTION.BLOCK_WRITE;
            _DataInit();
            //block write를 위한 buffer 추가 and init
            int block = 12;          //청구번호 입력 시작 블록(12번지)          
            // Layout: the library code goes to block 0B (11 formatted with {0:X2}) and the request
            // number to blocks 0C, 0D and 0E, three blocks of 8 hex characters (24 / 8 = 3).
            int write_req_length = 24;  //청구번호 입력할 블록 갯수
            int idx_ReqNo = 0;      //청구번호 선택 인덱스
            int success = 0;        //입력 성공갯수 확인용 
            string ErrData = string.Empty;

            //tag no of Encoding
            LibNo = LAS.DecToHex(LibNo);
            // The two-character suffix brings the library block to eight hex characters, the only
            // length _WriteMemory_TagSelect accepts. If LAS.DecToHex does not return six
            // characters, that write returns -1 and the success count falls short.
            LibNo += "21";
            
            //Input ReqNo of Encoding
            ReqNo = LAS.CharToHex(ReqNo);
            // PadRight fills the encoded request number with '0' up to 24 characters. A longer
            // encoding is not cut; only its first 24 characters are written.
            ReqNo = ReqNo.PadRight(write_req_length, '0');
            
            // GetUID joins several UIDs with g_MultiTag. The split below catches that while the
            // separator is '|', and the length test (one UID is 16 characters) catches it for any
            // separator.
            string uid = GetUID();
            //2 Tag이상이면 MultiTag Data
            if (uid.Split('|').Length > 1)
            {
                return 2;
            }
            //NAK(04000A)

            if (!uid.Equals(RESULT_STATUS_NAK))
            {

                if (uid.Length > 16) // 16이상이면 multi tag
                {
                    return 2;
                }

                // The antenna gets one close-then-open before the four block writes and is closed
                // after them.
                _Reader_Close();
                _Reader_Open();

                //도서관기입
                if (_WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", 11)), LibNo, uid) == 0)
                {
                    success += 1;
                }

                //청구기호 기입
                for (int i = 0; i < write_req_length / 8; i++)
                {                    
                    // Writes the slices at offsets 0, 8 and 16 to blocks 0C, 0D and 0E. Each write
                    // waits 120 ms and counts only when its reply equals READER_OPEN_CLOSE.
                    int result_ReqNo = _WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", block)), ReqNo.Substring(idx_ReqNo, 8), uid);

                    if (result_ReqNo == 0)
                    {
                        success += 1;
                    }

                    _Output(String.Format("WriteBook methord Execute(block num:{0} write result : {1}", block, result_ReqNo), 0);
                    idx_ReqNo += 8;
                    block += 1;
                }
                
                _Reader_Close();//자동 넘어감 제어
            }

            // Success needs all four writes: one library block plus three request blocks.
            if (success != (write_req_length / 8) + 1)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 단일 Tag의 메모리에 사용자 관리번호와 사용자ID를 기입하는 메소드.
        /// <para>retrun   : -1 : parameter Error</para>
        /// <para>           0 : write successful</para>
        /// <para>           1 : write failure</para>
        /// <para>           2 : multi tag</para>
        /// </summary>
        public int WriteUser(string LibNo, string UserID)
        {
            if (LibNo.Length != 6 || UserID.Length != 14)
                return -1;

            _action = ACTION.BLOCK_WRITE;
            _DataInit();
            //block write를 위한 buffer 추가 and init
            int block = 3;          //사용자번호 입력 시작 블록(3번지)          
            // User layout: library block at 00 and the user ID in blocks 03 to 06 (32 / 8 = 4), so
            // five successful writes are required; blocks 01 and 02 are not written.
            int write_req_length = 32;  //사용자번호 입력할 블록 갯수
            int idx_ReqNo = 0;      //사용자번호 선택 인덱스
            int success = 0;        //입력 성공갯수 확인용 
            string ErrData = string.Empty;

            //tag no of Encoding
            LibNo = LAS.DecToHex(LibNo);
            // ReadUser and ReadUser_Select return the last two characters of block 00 as a
            // separate field, so this suffix reads back apart from the decoded library code.
            LibNo += "28";

            //Input ReqNo of Encoding
            UserID = LAS.CharToHex(UserID);
            // The encoded user ID is padded with '0' to 32 characters, four blocks of eight.
            UserID = UserID.PadRight(write_req_length, '0');

            string uid = GetUID();

            if (uid.Split('|').Length > 1)
            {
                return 2;
            }
            //NAK(04000A)

            if (!uid.Equals(RESULT_STATUS_NAK))
            {

                if (uid.Length > 16) // 16이상이면 multi tag
                {
                    return 2;
                }

                // Block 00 as a two-digit hex string for _WriteMemory_TagSelect.
                string zero_block = (String.Format("{0:X2}", 0));
                _Reader_Close();
                _Reader_Open();

                //도서관기입
                if (_WriteMemory_TagSelect(TagType.A, Convert.ToString(zero_block), LibNo, uid) == 0)
                {
                    success += 1;
                }

                //사용자번호 기입
                for (int i = 0; i < write_req_length / 8; i++)
                {
                    int result_ReqNo = _WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", block)), UserID.Substring(idx_ReqNo, 8), uid);

                    if (result_ReqNo == 0)
                    {
                        success += 1;
                    }

                    _Output(String.Format("WriteUser methord Execute(block num:{0} write result : {1}", block, result_ReqNo), 0);
                    idx_ReqNo += 8;
                    block += 1;
                }

                _Reader_Close();
            }

            if (success != (write_req_length / 8) + 1)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Like the other public EAS wrappers, this sends an open frame, runs the command and sends
        /// a close frame. The private method computes the result before _Reader_Close replaces
        /// g_strData.
        /// </summary>
        public int EAS_Arlam()
        {
            _Reader_Open();
            int result = _EAS_Arlam();
            _Reader_Close();

            return result;
        }
        /// <summary>
        /// 단일 Tag의 EAS를 켜짐 상태로 만드는 메소드.(도서 대출로 인식)
        /// <para>retrun   : 0 : EAS set successful</para>
        /// <para>           1 : EAS set failure</para>
        /// <para>           2 : no response</para>
        /// </summary>
        public int SetEAS()
        {
            _Reader_Open();
            int result = _SetEAS();
            _Reader_Close();

            return result;
        }

        /// <summary>
        /// 단일 Tag의 EAS를 꺼짐 상태로 만드는 메소드.(도서 반납으로 인식)
        /// <para>retrun   : 0 : EAS reset successful</para>
        /// <para>           1 : EAS reset failure</para>
        /// <para>           2 : no response</para>
        /// </summary>
        public int ResetEAS()
        {
            _Reader_Open();
            int result = _ResetEAS();
            _Reader_Close();

            return result;
        }

        

        public int SetEAS_Select(string uid)
        {
            _Reader_Open();
            int result = _SetEAS_Select(uid);
            _Reader_Close();

            return result;
        }

        public int ResetEAS_Select(string uid)
        {
            _Reader_Open();
            int result = _ResetEAS_Select(uid);
            _Reader_Close();

            return result;
        }


        /// <summary>
        /// Sends a fixed 10-byte frame with no UID and no computed CRC, and uses the 120 ms wait. A
        /// reply other than exactly 10 hex characters (5 bytes) returns 0, a 5-byte reply returns
        /// 1, and no reply returns 2.
        /// </summary>
        private int _EAS_Arlam()
        {
            _action = ACTION.EAS_Arlam;

            _DataInit();
            //Package
            idx = 0;

            buffer[idx++] = 9;
            buffer[idx++] = 0;
            buffer[idx++] = 2;
            buffer[idx++] = 0xE0;
            buffer[idx++] = 35;
            buffer[idx++] = 3;
            buffer[idx++] = 165;
            buffer[idx++] = 4;
            buffer[idx++] = 166;
            buffer[idx++] = 33;

            //btyet[] 사용자 정의 자료형을 쓰면 2011.08.12 T130 Advance 관리자에서 EAS ON 오류남
            if (_Reader_WriteFile(buffer, idx,true))
            {
                if (g_strData.Length != 10) return 0; else return 1;
            }
            else
            {
                return 2;
            }

        }

        /// <summary>
        /// Fixed 14-byte frame with no UID; it differs from the _ResetEAS frame only in the byte at
        /// position 10 and the two final bytes. A reply equal to READER_OPEN_CLOSE gives 0, any
        /// other reply 1, and no reply 2.
        /// </summary>
        private int _SetEAS()
        {
            _action = ACTION.SET_EAS;
            _DataInit();
            //Package
            idx = 0;
            buffer[idx++] = 0x0D;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0xE0;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x44;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0xA2;
            buffer[idx++] = 0x04;
            buffer[idx++] = 0xB8;
            buffer[idx++] = 0x0C;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0; else return 1;
            }
            else
            {
                return 2;
            }

        }
        
        /// <summary>
        /// Counterpart of _SetEAS with its own fixed frame and the same result codes.
        /// </summary>
        private int _ResetEAS()
        {
            _action = ACTION.RESET_EAS;
            _DataInit();
            //Package
            idx = 0;
            buffer[idx++] = 0x0D;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0xE0;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x44;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0x03;
            buffer[idx++] = 0xA3;
            buffer[idx++] = 0x04;
            buffer[idx++] = 0x60;
            buffer[idx++] = 0x15;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0; else return 1;
            }
            else
            {
                return 2;
            }

        }

        /// <summary>
        /// Builds a 20-byte body from 12 fixed bytes and the UID bytes from LAS.HexToDec of the
        /// LAS.ReverseUID result, then appends crc_16all over all 20 bytes, for a 22-byte frame. If
        /// the UID converts to fewer than 8 bytes, the remaining zero bytes are still covered by
        /// the CRC and sent.
        /// </summary>
        private int _SetEAS_Select(string uid)
        {
            _action = ACTION.SET_EAS;
            _DataInit();
            byte[] tagBuffer = new byte[20];
            //LSB MSB 전환
            uid = LAS.ReverseUID(uid);            
            byte[] temp = LAS.HexToDec(uid);
            //Package
            idx = 0;
            tagBuffer[idx++] = 0x15;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x03;
            tagBuffer[idx++] = 0xE0;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x44;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x03;
            tagBuffer[idx++] = 0x23;
            tagBuffer[idx++] = 0xA2;
            tagBuffer[idx++] = 0x04;

            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }

            // crc_16all runs twice over the same bytes; info2 is the low byte and info3 the high
            // byte, sent in that order.
            byte info2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte info3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            // The body is copied into the shared buffer from index 0, which leaves idx at 20, so
            // the CRC lands at indexes 20 and 21.
            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }

            buffer[idx++] = info2;
            buffer[idx++] = info3;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0; else return 1;
            }
            else
            {
                return 2;
            }
            
        }

        /// <summary>
        /// Same as _SetEAS_Select except for the byte at position 10 of the body; the 22-byte
        /// layout and result codes are the same.
        /// </summary>
        private int _ResetEAS_Select(string uid)
        {
            _action = ACTION.RESET_EAS;
            _DataInit();

            byte[] tagBuffer = new byte[20];
            uid = LAS.ReverseUID(uid);
            byte[] temp = LAS.HexToDec(uid);

            idx = 0;
            tagBuffer[idx++] = 0x15;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x03;
            tagBuffer[idx++] = 0xE0;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x44;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x03;
            tagBuffer[idx++] = 0x23;
            tagBuffer[idx++] = 0xA3;
            tagBuffer[idx++] = 0x04;

            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }

            byte info2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte info3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }

            buffer[idx++] = info2;
            buffer[idx++] = info3;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0; else return 1;
            }
            else
            {
                return 2;
            }

        }

      

        /// <summary>
        /// 단일 Tag의 메모리에 입력되어있는 data를 읽어들이는 메소드.
        /// <para>retrun   : LibNo/ReqNo 또는 RESULT_STATUS_NAK or RESULT_STATUS_MULTI or RESULT_STATUS_NONE</para>
        /// </summary>
        public string ReadBook()
        {
            //Block read를 위한 buffer 추가 and init
            _action = ACTION.BLOCK_READ_SELECT;
            // Reads the layout written by WriteBook: library block 0B first, then request blocks
            // 0C to 0E, all addressed to the single UID found.
            _DataInit();
            int block = 12;          //청구번호 시작 블록(12번지부터)          
            int read_req_lenth = 24;  // 8 * 청구번호읽을길이집합((16 + 8) * 4 = 9Block)
            int idx_ReqNo = 0;      //청구번호위치 인덱스
            int success = 0;        //읽기 성공 확인용 변수
            string ReadReqNo = string.Empty;

            //버퍼 초기화
            string uid = GetUID();

            // GetUID must return exactly one UID. A '|' or a length over 16 means several tags,
            // and an empty result means none.
            if (uid.Split('|').Length > 1) //idx 처리
            {
                return RESULT_STATUS_MULTI;
            } // 2개 이상 error

            if (uid.Equals(RESULT_STATUS_NONE)) //idx 처리
            {
                return RESULT_STATUS_NONE;
            }//태그 없음

            if (uid.Length > 16)
            {
                return RESULT_STATUS_MULTI; //16 이상 error (MULTI TAG error)
            }

            _Reader_Close();
            _Reader_Open();

            //도서번호 읽기(무조건 도서번호 순으로 읽는다)
            //memory read(11번지부터 2워드 읽기)
            string _LibNo = _ReadMemory_TagSelect(String.Format("{0:X2}", 11), uid);

            if (!_LibNo.Equals(RESULT_STATUS_NAK))
            {
                success += 1;//읽기 성곰한 수 추가
                // Block data is eight hex characters. The first six go through LAS.HexToDecEx, and
                // the last two (the suffix WriteBook appends, "21") follow after g_MultiTag. After
                // a failed read, _LibNo holds the text "NAK".
                _LibNo = String.Format("{0}{1}{2}", LAS.HexToDecEx(_LibNo.Substring(0, 6)), g_MultiTag.ToString(), _LibNo.Substring(6, 2));
            }

            //청구번호 읽기
            for (int i = 0; i < (read_req_lenth / 8); i++)
            {
                //메모리 확인
                string _ReqNo = String.Format("{0:X2}", block++);

                //청구번호 이후 error발생하면 이상무
                string _block = _ReadMemory_TagSelect(_ReqNo, uid);
                // Each block's text is appended, "NAK" included; the success count below decides
                // whether the result is used.
                ReadReqNo += _block;

                // The NAK test looks at the block just read, so each failed block is left out of
                // the success count.
                if (!_block.Equals(RESULT_STATUS_NAK))
                {
                    success += 1;
                }

                idx_ReqNo += 8;
            }

            _Reader_Close();            

            // block has already moved past the last block read, so this line logs 15.
            _Output(String.Format("ReadBook methord Execute(block num:{0} LibraryCode : {1}", block, _LibNo), 0);

            ReadReqNo = LAS.HexToChar(ReadReqNo);

            //기입된 청구번호가 16block보다 작을 경우 널값을 출력할 수 있음
            //그러므로 널값이 있을 경우 청구번호가 널값이 아니다.
            if(ReadReqNo.IndexOf('\0') >= 0) ReadReqNo = RESULT_STATUS_NONE;

            // All four reads must succeed, or RESULT_STATUS_NONE is returned. With the default
            // separator, a full result looks like "<decoded code>|21|<request number>", and the
            // request number is empty when its decoding contained a null character.
            if (success != ((read_req_lenth / 8) + 1)) return RESULT_STATUS_NONE;

            return _LibNo + g_MultiTag + ReadReqNo;
        }

        /// <summary>
        /// 단일 Tag의 메모리에 입력되어있는 data를 읽어들이는 메소드.
        /// <para>retrun   : LibNo/UserID 또는 RESULT_STATUS_NAK or RESULT_STATUS_MULTI or RESULT_STATUS_NONE</para>
        /// </summary>
        public string ReadUser()
        {
            //Block read를 위한 buffer 추가 and init
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();
            int block = 3;          //사용자번호 시작 블록(3번지부터)          
            // Matches WriteUser: library block 00, then user blocks 03 to 06, five reads in all,
            // with a 60 ms pause after each user block read.
            int read_req_lenth = 32;  // 8 * 9 = 9Block)
            int idx_ReqNo = 0;      //사용자번호위치 인덱스
            int success = 0;        //읽기 성공 확인용 변수
            string ReadReqNo = string.Empty;

            string uid = GetUID();

            if (uid.Split('|').Length > 1) //idx 처리
            {
                return RESULT_STATUS_MULTI;
            } // 2개 이상 error

            if (uid.Equals(RESULT_STATUS_NONE)) //idx 처리
            {
                return RESULT_STATUS_NONE;
            }//태그 없음

            if (uid.Length > 16)
            {
                return RESULT_STATUS_MULTI; //16 이상 error (MULTI TAG error)
            }

            _Reader_Close();
            _Reader_Open();



            //도서관번호 읽기(0번지)
            string _LibNo = _ReadMemory_TagSelect(String.Format("{0:X2}", 0), uid);


            if (!_LibNo.Equals(RESULT_STATUS_NAK))
            {
                success += 1;
                _LibNo = String.Format("{0}{1}{2}", LAS.HexToDecEx(_LibNo.Substring(0, 6)), g_MultiTag.ToString(), _LibNo.Substring(6, 2));
            }


            //사용자번호 읽기
            for (int i = 0; i < (read_req_lenth / 8); i++)
            {
                //메모리 확인
                string _ReqNo = String.Format("{0:X2}", block++);

                //사용자번호 이후 error발생하면 이상무
                string _block = _ReadMemory_TagSelect(_ReqNo, uid);
                ReadReqNo += _block;

                if (!_block.Equals(RESULT_STATUS_NAK))
                {
                    success += 1;
                }

                idx_ReqNo += 8;
                System.Threading.Thread.Sleep(DEFAULT_SLEEP);
            }

            _Reader_Close();

            _Output(String.Format("ReadUser methord Execute(block num:{0}, LibraryCode : {1}", block, _LibNo), 0);

            // Unlike ReadBook, a null character only cuts the decoded user ID at its first
            // occurrence, keeping the characters before it.
            ReadReqNo = LAS.HexToChar(ReadReqNo);

            //널값이 있을 경우 널값 앞까지만 사용자번호로 사용
            if (ReadReqNo.IndexOf('\0') >= 0) ReadReqNo = ReadReqNo.Substring(0,ReadReqNo.IndexOf('\0'));

            if (success != ((read_req_lenth / 8) + 1)) return RESULT_STATUS_NONE;

            return _LibNo + g_MultiTag + ReadReqNo;
        }

        /// <summary>
        /// Reads the ReadBook layout for a UID supplied by the caller, without a UID poll. A failed
        /// block gives RESULT_STATUS_NAK instead of RESULT_STATUS_NONE, and null characters in the
        /// decoded request number are kept.
        /// </summary>
        public string ReadBook_Select(string uid)
        {
            //Block read를 위한 buffer 추가 and init
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            int block = 12;          //청구번호 시작 블록(12번지부터)          
            int read_req_lenth = 24;  // 8 * 청구번호읽을길이집합((16 + 8) * 4 = 9Block)
            int idx_ReqNo = 0;      //청구번호위치 인덱스
            int success = 0;        //읽기 성공 확인용 변수
            string ReadReqNo = string.Empty;

            _Reader_Close();
            _Reader_Open();


            string _LibNo = _ReadMemory_TagSelect(String.Format("{0:X2}", 11), uid);


            if (!_LibNo.Equals(RESULT_STATUS_NAK))
            {
                success += 1;
                _LibNo = String.Format("{0}{1}{2}", LAS.HexToDecEx(_LibNo.Substring(0, 6)), g_MultiTag.ToString(), _LibNo.Substring(6, 2));
            }


            for (int i = 0; i < (read_req_lenth / 8); i++)
            {
                string _ReqNo = String.Format("{0:X2}", block++);
                
                // Each request block read gets its own open and close frames, unlike the library
                // block read before the loop. The block text is already returned in _block before
                // the close frame clears g_strData.
                _Reader_Open();//강제 개방과 폐쇄(중요루틴)
                string _block = _ReadMemory_TagSelect(_ReqNo, uid);
                ReadReqNo += _block;
                _Reader_Close();

                if (!_block.Equals(RESULT_STATUS_NAK))
                {
                    success += 1;
                }
                
                idx_ReqNo += 8;
            }

            _Reader_Close();

            _Output(String.Format("ReadBook_Select methord Execute(block num:{0} LibraryCode : {1}", block, _LibNo), 0);
     
            ReadReqNo = LAS.HexToChar(ReadReqNo);

            if (success != ((read_req_lenth / 8) + 1)) return RESULT_STATUS_NAK;

            return _LibNo + g_MultiTag + ReadReqNo;
        }

        /// <summary>
        /// 단일 Tag의 메모리에 입력되어있는 data를 읽어들이는 메소드.
        /// <para>retrun   : LibNo/UserID 또는 RESULT_STATUS_NAK</para>
        /// </summary>
        public string ReadUser_Select(string uid)
        {
            //Block read를 위한 buffer 추가 and init
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();
            // Same layout as ReadUser for a given UID, but with no pause between reads and no
            // null-character cut. Fewer than five successes return RESULT_STATUS_NAK.
            int block = 3;          //사용자번호 시작 블록(3번지부터)          
            int read_req_lenth = 32;  // 8 * 9 = 9Block)
            int idx_ReqNo = 0;      //사용자번호위치 인덱스
            int success = 0;        //읽기 성공 확인용 변수
            string ReadReqNo = string.Empty;

            _Reader_Close();
            _Reader_Open();

            //도서관번호 읽기(0번지)
            string _LibNo = _ReadMemory_TagSelect(String.Format("{0:X2}", 0), uid);

            if (!_LibNo.Equals(RESULT_STATUS_NAK))
            {
                success += 1;
                _LibNo = String.Format("{0}{1}{2}", LAS.HexToDecEx(_LibNo.Substring(0, 6)), g_MultiTag.ToString(), _LibNo.Substring(6, 2));
            }


            //사용자번호 읽기
            for (int i = 0; i < (read_req_lenth / 8); i++)
            {
                //메모리 확인
                string _ReqNo = String.Format("{0:X2}", block++);

                //사용자번호 이후 error발생하면 이상무
                string _block = _ReadMemory_TagSelect(_ReqNo, uid);
                ReadReqNo += _block;

                if (!_block.Equals(RESULT_STATUS_NAK))
                {
                    success += 1;
                }

                idx_ReqNo += 8;
            }

            _Reader_Close();

            _Output(String.Format("ReadUser_Select methord Execute(block num:{0} LibraryCode : {1}", block, _LibNo), 0);
            
            ReadReqNo = LAS.HexToChar(ReadReqNo);

            if (success != ((read_req_lenth / 8) + 1)) return RESULT_STATUS_NAK;

            return _LibNo + g_MultiTag + ReadReqNo;
        }


        /// <summary>
        /// 빈 Tag 정보기입.
        /// <para>retrun   : -1 : parameter Error</para>
        /// <para>           0 : write successful</para>
        /// <para>           1 : write failure</para>
        /// </summary>
        public int WriteBook_Select(string LibNo, string ReqNo, string uid)
        {
            if (LibNo.Length != 6 || ReqNo.Length != 12)
                return -1;

            _action = ACTION.BLOCK_WRITE;
            _DataInit();
            //block write를 위한 buffer 추가 and init
            int block = 12;          //청구번호 입력 시작 블록(12번지)          
            int write_req_length = 24;  //청구번호 입력할 블록 갯수
            int idx_ReqNo = 0;      //청구번호 선택 인덱스
            int success = 0;        //입력 성공갯수 확인용 
            string ErrData = string.Empty;

            //tag no of Encoding
            LibNo = LAS.DecToHex(LibNo);
            LibNo += "21";

            //Input ReqNo of Encoding
            ReqNo = LAS.CharToHex(ReqNo);
            ReqNo = ReqNo.PadRight(write_req_length, '0');

            // No UID poll or multi-tag check is made here; the supplied uid addresses every write.
            // The block layout and the four-write success rule are the same as in WriteBook.
            _Reader_Close();
            _Reader_Open();
            //도서관기입
            if (_WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", 11)), LibNo, uid) == 0)
            {
                success += 1;
            }

            //청구기호 기입
            for (int i = 0; i < write_req_length / 8; i++)
            {
                int result_ReqNo = _WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", block)), ReqNo.Substring(idx_ReqNo, 8), uid);

                if (result_ReqNo == 0)
                {
                    success += 1;
                }

                _Output(String.Format("book info {0} block write : {1}", block, result_ReqNo), 0);
                idx_ReqNo += 8;
                block += 1;
            }

            _Reader_Close();

            if (success != (write_req_length / 8) + 1)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 반납공간에서 사용자 정보 기입.
        /// <para>retrun   : -1 : parameter Error</para>
        /// <para>           0 : write successful</para>
        /// <para>           1 : write failure</para>
        /// </summary>
        public int WriteUser_Select(string LibNo, string UserID, string uid)
        {
            if (LibNo.Length != 6 || UserID.Length != 14)
                return -1;

            _action = ACTION.BLOCK_WRITE;
            _DataInit();
            //block write를 위한 buffer 추가 and init
            int block = 3;          //사용자번호 입력 시작 블록(3번지)          
            int write_req_length = 32;  //사용자번호 입력할 블록 갯수
            int idx_ReqNo = 0;      //사용자번호 선택 인덱스
            int success = 0;        //입력 성공갯수 확인용 

            string ErrData = string.Empty;

            //tag no of Encoding
            LibNo = LAS.DecToHex(LibNo);
            LibNo += "28";

            //Input ReqNo of Encoding
            UserID = LAS.CharToHex(UserID);
            UserID = UserID.PadRight(write_req_length, '0');

            // Same layout as WriteUser (block 00, then 03 to 06, five successes required), written
            // to the given uid.
            string zero_block = (String.Format("{0:X2}", 0));
            _Reader_Close();
            _Reader_Open();
            //도서관기입
            if (_WriteMemory_TagSelect(TagType.A, Convert.ToString(zero_block), LibNo, uid) == 0)
            {
                success += 1;
            }

            //사용자번호 기입
            for (int i = 0; i < write_req_length / 8; i++)
            {
                int result_ReqNo = _WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", block)), UserID.Substring(idx_ReqNo, 8), uid);

                if (result_ReqNo == 0)
                {
                    success += 1;
                }

                _Output(String.Format("WriteUser_Select methord Execute(block num:{0} write result : {1}", block, result_ReqNo), 0);
                idx_ReqNo += 8;
                block += 1;
            }

            _Reader_Close();

            if (success != (write_req_length / 8) + 1)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// _DataInit runs first, so this frame replaces the shared buffer and clears g_strData; a
        /// reply still needed from the previous command must be read before this call. The reply is
        /// not checked: a silent reader only produces a level-0 log line, which is written in debug
        /// mode.
        /// </summary>
        private void _Reader_Open()
        {
            _DataInit();
            //Package
            buffer[idx++] = 0x05;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x02;
            buffer[idx++] = 0xF0;
            buffer[idx++] = 0x49;
            buffer[idx++] = 0xA9;

            if (!_Reader_WriteFile(buffer, idx, false))
                _Output("Antenna detect on", 0);

        }

        /// <summary>
        /// Same pattern as _Reader_Open with its own fixed frame; callers such as GetUID keep the
        /// UID reply in a local variable before calling it.
        /// </summary>
        private void _Reader_Close()
        {
            _DataInit();
            //Package
            buffer[idx++] = 0x05;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x01;
            buffer[idx++] = 0xF0;
            buffer[idx++] = 0x21;
            buffer[idx++] = 0x83;

            if (!_Reader_WriteFile(buffer, idx, false))
                _Output("Antenna detect off", 0);

        }

        private string _Reaer_GetUID()
        {
            /*
             * Multi Read의 경우 판독기에 인식되는 Tag에 대한 UID를 모두 처리 할 수 없음.
             * 최대 7(Max Tad Read - define)개까지만 처리함
             */

            //Package
            idx = 0;
            // Only idx is reset; the buffer is reused without _DataInit. A silent reader makes
            // this return "UnKown" rather than whatever g_strData held before.
            buffer[idx++] = 0x05;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x01;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0xAE;
            buffer[idx++] = 0x74;
             
             
            /*   
             *  0074 : Tag wait
             */

            if (_Reader_WriteFile(buffer, idx, false))
                return g_strData;
            else
                return RESULT_STATUS_UNKNOW;
        }

        /// <summary>
        /// 도서단일에 한정해 UID 만을 읽어내는 메서드(우선적용)
        /// </summary>
        /// <returns></returns>
        private string _Reaer_GetUID_Multi()
        {
            /*
             * Multi Read의 경우 판독기에 인식되는 Tag에 대한 UID를 모두 처리 할 수 없음.
             * 최대 7(Max Tad Read - define)개까지만 처리함
             */

            //Package
            idx = 0;
            // Waits 120 ms instead of 60 before collecting the reply, which GetUID then splits
            // into 28-character records.
            buffer[idx++] = 0x05;
            buffer[idx++] = 0x00;
            buffer[idx++] = 0x01;
            buffer[idx++] = 0x06;
            buffer[idx++] = 0x98;
            buffer[idx++] = 0x11;

            if (_Reader_WriteFile(buffer, idx, true))
                return g_strData;
            else
                return RESULT_STATUS_UNKNOW;
        }
        
        /// <summary>
        /// 판독기 정보 요청
        /// </summary> 
        private string _Reaer_Infomation()
        {
            //Package
            idx = 0;
            // Fixed 6-byte request; GetReaderInfo parses the raw reply to detect the model.
            buffer[idx++] = 0x05;
            buffer[idx++] = 0x00;//길이
            buffer[idx++] = 0x00;//커멘드
            buffer[idx++] = 0xF0;//파라미터1
            buffer[idx++] = 0xF9;//파라미터2
            buffer[idx++] = 0x9A; //파라미터3

            if (_Reader_WriteFile(buffer, idx, false))
                return g_strData;
            else
                return RESULT_STATUS_UNKNOW;
        }

        /// <summary>
        /// Sends the first length bytes of the frame, sleeps (120 ms when memoryAccess is set, 60
        /// ms otherwise) and reads only what has arrived by then. Bytes that arrive later stay in
        /// the port's input buffer and are read with the next command's reply. Returns false when
        /// nothing arrived or on any exception.
        /// </summary>
        private bool _Reader_WriteFile(byte[] bufffer, int length, bool memoryAccess)
        {
            string info = string.Empty;
            try
            {
                _Output(string.Format("==> action : {0}, command : {1}", _action, LAS.DecToHex(bufffer, length)), 0);
                Reader.Write(bufffer, 0, length);

                if (memoryAccess)
                {
                    System.Threading.Thread.Sleep(120);
                }
                else
                {
                    System.Threading.Thread.Sleep(DEFAULT_SLEEP);
                }


                int BytesInBuffer = Reader.BytesToRead;
                byte[] readBuffer = new byte[BytesInBuffer];

                Reader.Read(readBuffer, 0, BytesInBuffer);

                // Each byte becomes two uppercase hex digits; for example, bytes 0x04 0x00 become
                // "0400". Reply constants such as READER_OPEN_CLOSE are compared against this
                // text.
                for (int i = 0; i < BytesInBuffer; i++)
                {
                    info += String.Format("{0:X2}", readBuffer[i]);
                }

                if (BytesInBuffer == 0)
                {
                    return false;
                }
                // g_strData is assigned inside the argument of this log call, so it changes only
                // when at least one byte was received.
                _Output(String.Format("<== receive (len:{0}, data:{1})", BytesInBuffer, g_strData = info), 0);


                return true;
            }
            catch (Exception ex)
            {
                _Output(g_strError = String.Format("Error >> {0}", ex.Message), 1);

                // While connected, any port failure disconnects and then reconnects with the same
                // port name, with 50 ms pauses. Disconnect clears _IsConnect before Connect runs,
                // so a failure during the reconnect's own exchanges is logged without starting
                // another reconnect. The current command still returns false.
                if (_IsConnect)
                {
                    Disconnect();
                    System.Threading.Thread.Sleep(50);
                    Connect(_Port);
                    System.Threading.Thread.Sleep(50);                    
                }
                
                return false;
            }

        }

        /// <summary>
        /// 태그리드를 선행으로 작용후 태그 시작시 호출
        /// </summary>
        /// <returns></returns>
        public string ReadUID()
        {
            // Polls once without open or close frames and relies on an earlier _Reader_Open. When
            // the reply has no UID record, it returns RESULT_STATUS_NAK rather than
            // RESULT_STATUS_NONE.
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();

            string uid = _Reaer_GetUID();

            int idx = uid.IndexOf(READER_SINGLE_READ);

            if (idx < 0)
            {
                return RESULT_STATUS_NAK;
            }

            return LAS.ReverseUID(uid.Substring(idx + 8, 16));
           
        }

        public int Select(string uid)
        {
            _Reader_Open();
            int result = _Select(uid);
            _Reader_Close();
            
            return result;
        }

        /// <summary>
        /// The 12-byte body holds 4 fixed bytes and the UID bytes; with the CRC, 14 bytes are sent.
        /// Returns 0 only for a READER_OPEN_CLOSE reply and 1 for any other reply or no reply.
        /// </summary>
        private int _Select(string uid)
        {
            _action = ACTION.SELECT;
            _DataInit();

            uid = LAS.ReverseUID(uid);
            byte[] tagBuffer = new byte[12];
            byte[] temp = LAS.HexToDec(uid);
            //Package
            idx = 0;
            tagBuffer[idx++] = 0x0D;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x25;
            tagBuffer[idx++] = 0x00;

            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }

            byte info2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte info3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }
 
            buffer[idx++] = info2;
            buffer[idx++] = info3;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0;
            }

            return 1;
        }
        
        /// <summary>
        /// Reads one block without addressing a UID, between open and close frames. Returns the
        /// eight hex data characters or RESULT_STATUS_NAK.
        /// </summary>
        public string ReadMemory(string number)
        {
            string result = string.Empty;

            //도서
            this._Reader_Open();

            result = _ReadMemory(number);

            this._Reader_Close();

            return result;
        }

        private string _ReadMemory(string number)
        {
            _action = ACTION.BLOCK_READ;
            _DataInit();

            // length - (command ~ data)
            byte[] tagBuffer = new byte[5];
            
            //Package
            idx = 0;
            // The 5-byte body ends with the first byte that LAS.HexToDec produces from number;
            // with the CRC, 7 bytes are sent.
            tagBuffer[idx++] = 0x06;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x20;
            tagBuffer[idx++] = 0x01;
            
            byte[] temp = LAS.HexToDec(number);
            
            tagBuffer[idx++] = Convert.ToByte(temp[0]);

            byte info2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte info3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }
            
            buffer[idx++] = info2;
            buffer[idx++] = info3;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_MULTI_TAG_READ)) return RESULT_STATUS_NAK;
                else
                {
                    // A data reply holds the 4 block bytes as 8 hex characters at offset 8. A
                    // reply shorter than 16 characters is treated as NAK.
                    if (g_strData.Length < 16) return RESULT_STATUS_NAK;
                    return g_strData.Substring(8, 8);
                }
            }

            return RESULT_STATUS_NAK;
        }
        public string ReadMemory_TagSelect(string number, string uid)
        {
            
            string result = string.Empty;

            //도서
            this._Reader_Open();
            result = _ReadMemory_TagSelect(number, uid);
            this._Reader_Close();

            return result;
        }

        /// <summary>
        /// The 13-byte body holds 4 fixed bytes, the UID bytes after LAS.ReverseUID and
        /// LAS.HexToDec, and one block-number byte; with the CRC, 15 bytes are sent. A
        /// READER_MULTI_TAG_READ reply, a reply under 16 characters or no reply all give "NAK".
        /// Otherwise the 8 characters at offset 8 (reply bytes 4–7) are the block data.
        /// </summary>
        private string _ReadMemory_TagSelect(string number, string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            uid = LAS.ReverseUID(uid);
            byte[] tagBuffer = new byte[13];
            byte[] temp = LAS.HexToDec(uid);
            //Package
            idx = 0;
            tagBuffer[idx++] = 0x0E;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x20;
            tagBuffer[idx++] = 0x00;

            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }

            // Only the first byte of the converted block number is used.
            byte[] temp2 = LAS.HexToDec(number);
            tagBuffer[idx++] = Convert.ToByte(temp2[0]);

            byte info2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte info3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            //프로그램에 할당하는 부분 
            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }

            buffer[idx++] = info2;
            buffer[idx++] = info3;

            if (_Reader_WriteFile(buffer, idx, false))
            {
                if (this.g_strData.Equals(READER_MULTI_TAG_READ)) return RESULT_STATUS_NAK;
                else
                {
                    if (g_strData.Length < 16) return RESULT_STATUS_NAK;
                    return g_strData.Substring(8, 8);
                }
            }

            return RESULT_STATUS_NAK;
        }

        public int WriteMemory(TagType type, string number, string writeData)
        {
            _Reader_Open();

            int result = _WriteMemory(type, number, writeData);
            
            _Reader_Close();

            return result;
        }

        /// <summary>
        /// writeData must be 8 hex characters. The 9-byte body holds 5 header bytes and 4 data
        /// bytes. The block number is parsed with Convert.ToByte(number, 16), so "0C" becomes 12, a
        /// non-hex string throws FormatException and "100" throws OverflowException.
        /// </summary>
        private int _WriteMemory(TagType type, string number, string writeData)
        {
            if(writeData.Length != 8)
                return -1;

            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            byte[] tagBuffer = new byte[9];
            //Package
            idx = 0;
            tagBuffer[idx++] = 0x0A;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x21;
            tagBuffer[idx++] = type == TagType.A ? (byte)0x01 : (byte)0x09;
            tagBuffer[idx++] = Convert.ToByte(number, 16);

            byte[] temp = LAS.HexToDec(writeData);
            for(int i = 0 ; i < temp.Length ; i++)
            {
                byte tempStr = temp[i];
                tagBuffer[idx++] = tempStr;
            }

            byte writeReaderInfo2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte writeReaderInfo3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }

            buffer[idx++] = writeReaderInfo2;
            buffer[idx++] = writeReaderInfo3;

            // Memory commands use the 120 ms wait, and only a reply equal to READER_OPEN_CLOSE
            // counts as written.
            if (_Reader_WriteFile(buffer, idx, true))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0;
            }


            return 1;
        }


        public int WriteMemory_TagSelect(TagType type, string number, string writeData, string uid)
        {
            _Reader_Open();

            int result = _WriteMemory_TagSelect(type, number, writeData, uid);

            _Reader_Close();

            return result;
        }

        /// <summary>
        /// 단일 Tag 사용
        /// </summary>
        /// <param name="type"></param>
        /// <param name="number"></param>
        /// <param name="writeData"></param>
        /// <returns></returns>
        public int _WriteMemory_TagSelect(TagType type, string number, string writeData, string uid)
        {
            // Public although its name starts with an underscore, and called directly by the book,
            // user and TagInit writers, which send the open and close frames themselves. Returns
            // -1 unless writeData has exactly 8 characters, 0 for a READER_OPEN_CLOSE reply and 1
            // otherwise.
            if (writeData.Length != 8)
                return -1;

            _action = ACTION.BLOCK_WRITE_SELECT;
            _DataInit();
            
            uid = LAS.ReverseUID(uid);
            // The 17-byte body holds 4 fixed bytes, 8 UID bytes, the block byte at index 12 and 4
            // data bytes at 13–16; with the CRC, 19 bytes are sent.
            byte[] tagBuffer = new byte[17];
            //Package
            idx = 0;
            tagBuffer[idx++] = 0x12;
            tagBuffer[idx++] = 0x00;
            tagBuffer[idx++] = 0x21;
            tagBuffer[idx++] = type == TagType.A ? (byte)0x00 : (byte)0x08;

            byte[] temp = LAS.HexToDec(uid);

            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }
            tagBuffer[idx++] = Convert.ToByte(number, 16);

            temp = LAS.HexToDec(writeData);
            for (int i = 0; i < temp.Length; i++)
            {
                tagBuffer[idx++] = temp[i];
            }

            byte writeReaderInfo2 = Convert.ToByte(this.crc_16all(tagBuffer) & 0xFF);
            byte writeReaderInfo3 = Convert.ToByte(this.crc_16all(tagBuffer) >> 8 & 0xFF);

            idx = 0;
            while (idx < tagBuffer.Length)
            {
                this.buffer[idx] = tagBuffer[idx];
                idx += 1;
            }

            buffer[idx++] = writeReaderInfo2;
            buffer[idx++] = writeReaderInfo3;

            if (_Reader_WriteFile(buffer, idx, true))
            {
                if (this.g_strData.Equals(READER_OPEN_CLOSE)) return 0;
            }
            return 1;

        }

        /// <summary>
        /// Connects, reads with GetUID, disconnects and returns GetUID's result.
        /// </summary>
        public string GetUID_Repeat(string port)
        {
            string result = string.Empty; 

            this.Connect(port);
            
            this._DataInit();
            result = this.GetUID(); //포트 확인 

            this.Disconnect();
            return result;
        }

        //lib133 추가
        public int TagInit()
        {
            int start_time = Environment.TickCount;
            int end_time = Environment.TickCount;

            // Clears blocks 00 to 1A (26 formats as "1A", 27 blocks in all) of the single tag
            // found by writing "00000000" to each. Returns 2 when GetUID joined several UIDs, 1
            // unless all 27 writes succeed, and 0 otherwise.
            int block = 0;          //초기화 시작 블록(0번지)          
            int tag_initRange = 27; //태그 초기화할 블록 수(0블록부터 27개)
            int init_length = 0;        //입력 성공갯수 확인용 

            string ErrData = string.Empty;

            //uid(태그마다 고유) 받기
            int gettick = Environment.TickCount;
            string uid = this.GetUID();
            
            this._Output(string.Format("Reading time(GetUID :{0})", Environment.TickCount - gettick),0);
                       
            if (uid.Split('|').Length > 1)
            {
                return 2;//MultiTag
            }
            
            if (!uid.Equals(RESULT_STATUS_NAK))
            {
                
                // This local tickStart hides the timer field of the same name; it only times the
                // clearing loop for the log.
                int tickStart = Environment.TickCount;
                
                //NAK가 아니면 이상없이 접근 가능한 것이므로, 리더기와 통신을 처음 켜주고 수행한다
                _Reader_Close();
                _Reader_Open();

                //태그 정보초기화
                string _ErrData = String.Format("{0:X2}",0);

                for (int i = 0; i < tag_initRange; i++)
                {                    
                    int LibReq_count = _WriteMemory_TagSelect(TagType.A, Convert.ToString(String.Format("{0:X2}", block)), "00000000", uid);

                    if (LibReq_count == 0)
                    {
                        init_length += 1;//성공카운트
                    }
                    
                    _Output(String.Format("TagInit methord Execute(block num:{0} write result : {1}", block, LibReq_count), 0);
                    block += 1;//블록 한개씩 추가하여 진행
                }

                _Reader_Close();
                this._Output(string.Format("Reading time(TagInit :{0})", Environment.TickCount - tickStart), 0);
            }

            //태그 초기화 에러체크
            if(init_length != tag_initRange)
            {
                return 1;
            }

            return 0;
        }

        #region Util Method
        /// <summary>
        /// Resets the shared state before a frame is built: cursor to 0, g_list and g_strData
        /// cleared, and a new zeroed 30-byte buffer. _Reader_Open and _Reader_Close call it, so
        /// results in g_list do not survive an operation that sends those frames.
        /// </summary>
        private void _DataInit()
        {
            this.idx = 0;
            this.g_list.Clear();
            this.g_strData = string.Empty;
            this.buffer = new byte[LENGTH];
            for (int i = 0; i < LENGTH; i++)
            {
                this.buffer[i] = 0;
            }
        }

        /// <summary>
        /// Maps a raw reply to a status word based on _action. For single reads, READER_OPEN_CLOSE
        /// gives NAK, and READER_MULTI_TAG_READ or "UnKown" give Overlap. For EAS actions,
        /// READER_OPEN_CLOSE gives OK and READER_MULTI_TAG_READ gives Overlap. Every other case
        /// gives the empty RESULT_STATUS_NONE, and the mapping is logged at level 0.
        /// </summary>
        private string _GetInfo(string value)
        {
            string result = string.Empty;
            switch (_action)
            {                
                case ACTION.UID_SINGLE_READ:                   
                    {
                        if (value.Equals(READER_OPEN_CLOSE))
                        {
                            result = RESULT_STATUS_NAK;

                        }
                        else if (value.Equals(READER_MULTI_TAG_READ))
                        {
                            result = RESULT_STATUS_OVERLAP;
                        }
                        else if(value.Equals(RESULT_STATUS_UNKNOW))
                        {
                            result = RESULT_STATUS_OVERLAP; //(multi tag 오인식) ==> 
                        }
                    }
                    break;
                case ACTION.UID_MULTI_READ:
                    break;
                

                case ACTION.SET_EAS:
                case ACTION.RESET_EAS:
                    {
                        if (value.Equals(READER_OPEN_CLOSE))
                        {
                            result = RESULT_STATUS_OK;

                        }
                        else if (value.Equals(READER_MULTI_TAG_READ))
                        {
                            result = RESULT_STATUS_OVERLAP;
                        }
                        else
                        {  
                            result = RESULT_STATUS_NONE;
                        }
                    }
                    break;
                default:
                    {
                        result = RESULT_STATUS_NONE;
                    }
                    break;
            }


            _Output(String.Format("GetInfo[action : {0}, {1}->{2}]", _action, value, result), 0);

            return result;

        }

        /// <summary>
        /// Appends one timestamped line to JALBEVIK_Reader_log.txt in Application.StartupPath,
        /// opening and closing the file for each message with Encoding.Default. Level-0 lines are
        /// written only in debug mode, level-1 lines always. The time format "HH:mm.ss" puts a dot
        /// before the seconds, for example 14:05.09.
        /// </summary>
        private void _Output(string message,int level)
        {
            string path = Application.StartupPath;

            if (_Debug)
            {
                StreamWriter file = new StreamWriter(String.Format("{0}\\JALBEVIK_Reader_log.txt",path),true,Encoding.Default);
                file.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"), "JALBEVIK-100MR", message));
                file.Close();
                
            }
            else
            {
                if (level <= 0) return;

                StreamWriter file = new StreamWriter(String.Format("{0}\\JALBEVIK_Reader_log.txt", path), true, Encoding.Default);
                file.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"), "JALBEVIK-100MR", message));
                file.Close();
            }
        }
        
        /// <summary>
        /// CRC-16 over every byte of data_p, processed least significant bit first with polynomial
        /// 0x8408, initial value 0xFFFF and no final inversion. Frame builders run it over the body
        /// array alone and send the low byte, then the high byte, after the body.
        /// </summary>
        private long crc_16all(byte[] data_p)
        {
            long prestet = 0x8408L;
            long reader_crc = 0xFFFFL;
            for (int i = 0; i < data_p.Length; i++)
            {
                reader_crc ^= data_p[i];
                for (int j = 0; j < 8; j++)
                {
                    // Trace for input byte 0x01: 0xFFFF ^ 0x01 = 0xFFFE; bit 0 is clear, so it
                    // shifts to 0x7FFF; bit 0 is then set, so 0x3FFF ^ 0x8408 = 0xBBF7; six more
                    // bit steps finish the byte.
                    if ((reader_crc & 1L) > 0L)
                    {
                        reader_crc = (UInt16)(reader_crc >> 1 ^ prestet);
                    }
                    else
                    {
                        reader_crc = reader_crc >> 1;
                    }
                }
            }
            return reader_crc;
        }
        
        /// <summary>
        /// Same algorithm, but it stops two bytes before the end of data_p, giving the CRC of a
        /// frame whose last two bytes are the CRC slot. An array shorter than three bytes runs no
        /// iterations and returns 0xFFFF.
        /// </summary>
        private long crc_16(byte[] data_p)
        {
            long prestet = 0x8408L;
            long reader_crc = 0xFFFFL;
            for (int i = 0; i < data_p.Length - 2; i++) //초기 -2
            {
                reader_crc ^= data_p[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((reader_crc & 1L) > 0L)
                    {
                        reader_crc = (UInt16)(reader_crc >> 1 ^ prestet);
                    }
                    else
                    {
                        reader_crc = reader_crc >> 1;
                    }
                }
            }
            return reader_crc;
        }
        #endregion
    }
}
