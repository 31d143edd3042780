/*
 * Talks to a reader over a serial port on behalf of IExplicitInterfaceU. Connect takes the port
 * from a registry value, or else from its argument. It opens the port at 57600 baud, 8N1, and
 * keeps it only if an info request returns the expected prefix. Each command is sent by
 * _Reader_WriteFile, which writes the shared buffer, waits 60 ms and reads what has arrived. It
 * stores that reply as hex in g_strData and as bytes in gRetbuffer. GetEPC_SingleEx and GetEPC
 * parse gRetbuffer into tag IDs gathered in g_list. Each command overwrites these fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace DRADETEC {

    // ClassInterfaceType.None generates no class interface, so COM clients see only the interfaces
    // this class implements.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    #region  SerialRruReader 클래스
    public class SerialRruReader : IExplicitInterfaceU
    {

        #region 리더 인터페이스 함수

        /// <summary>
        /// Milliseconds _Reader_WriteFile waits between writing a command and reading; bytes
        /// arriving after that read are not part of the reply.
        /// </summary>
        const int DEFAULT_SLEEP = 60;
        #region 명령어 정의

        const string READER_SINGLE_READ = "0D0000";
        const string READER_OPEN_CLOSE = "040000525A";
        const string READER_MULTI_TAG_READ = "04000E2CB3";
        const string READER_READIL_FAIL = "04000A";
        const string READER_WRITE_FAIL = "05000F0F";
        #endregion

        #region 로그

        /// <summary>
        /// The current command kind, set before each request and shown in the outgoing log line.
        /// </summary>
        ACTION _action = ACTION.STOP;
        #endregion

        enum ACTION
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
            INFOMATION = 12
        }
        #endregion

        #region 멤버변수

        /// <summary>
        /// Size of the buffer that _DataInit allocates; the commands built here use five bytes of
        /// it.
        /// </summary>
        private const int LENGTH = 30;
        private const int MAX_TAD_READ = 7;
        private int DEFAULT_MAX_READ = 4;
        /// <summary>
        /// Command bytes, rebuilt from index 0 by each request; idx ends as the count written.
        /// </summary>
        private byte[] buffer;
        private int idx;
        /// <summary>
        /// Null until Connect opens a port, and again after Disconnect. A command sent while it is
        /// null throws inside _Reader_WriteFile, which then returns false.
        /// </summary>
        System.IO.Ports.SerialPort Reader = null;

        private bool _Debug = false;
        /// <summary>
        /// Set only after a port has been opened and validated. _Reader_WriteFile reconnects after
        /// an error only while this is true.
        /// </summary>
        private bool _IsConnect = false;

        #endregion

        #region 기타변수
        /* 결과 Status */
        public string RESULT_STATUS_OK = "OK";
        public string RESULT_STATUS_ACK = "ACK";
        public string RESULT_STATUS_NAK = "NAK";
        /// <summary>
        /// Returned when nothing could be read.
        /// </summary>
        public string RESULT_STATUS_NONE = "";
        /// <summary>
        /// Returned when a command gets no reply or its send throws; Connect treats it as a failed
        /// check.
        /// </summary>
        public string RESULT_STATUS_UNKNOW = "UnKown";
        public string RESULT_STATUS_OVERLAP = "Overlap";
        /// <summary>
        /// Returned by GetEPC_SingleEx when more than one distinct tag ID is seen.
        /// </summary>
        public string RESULT_STATUS_MULTI = "MultiTag";
        #endregion

        /// <summary>
        /// Raw bytes of the latest reply. It is cleared at the start of every send, so it is empty
        /// when a send fails or nothing arrives.
        /// </summary>
        List<byte> gRetbuffer = new List<byte>();

        /// <summary>
        /// Hex text of the latest reply. Only _DataInit resets it, so a later send that gets no
        /// bytes leaves the earlier reply here.
        /// </summary>
        string g_strData = string.Empty;

        /// <summary>
        /// Distinct tag IDs from the current GetEPC_SingleEx or GetEPC call, cleared when each of
        /// them starts.
        /// </summary>
        ArrayList g_list = new ArrayList();                    //1.2.8.35 오입력 방지

        #region Constructor
        /// <summary>
        /// Allocates the command buffer; each public command also calls _DataInit, so every request
        /// starts from a fresh buffer.
        /// </summary>
        public SerialRruReader()
        {
            _DataInit();
            _action = ACTION.STOP;
        }
        #endregion

        #region Method of IExplicitInterfaceU

        /// <summary>
        /// 레지스트리에 설정한 포트를 사용한다. 없는 경우 입력 포트로 연결
        /// </summary>
        /// <returns></returns>
        public int ConnectAuto()
        {

            // An empty argument means only a cached port or the registry value can supply a port;
            // without either, Connect returns 1.
            return Connect("");
        }

        /// <summary>
        /// Port name kept across calls. Every failed Connect clears it, so the next call reads the
        /// registry again. Disconnect keeps it, so a reconnect reuses the same port.
        /// </summary>
        string _Port = string.Empty;
        public int Connect(string port)
        {
            try
            {
                /*1.2.8.89 포트 확인 */
                if (_Port == string.Empty)
                {
                    string subKey = "SOFTWARE\\DRADETEC\\RRU9809";
                    string keyName = "port";

                    string retVal = Misc._GetRegInfo_2(subKey, keyName);

                    // A non-empty registry value wins over the argument: with "COM5" in the
                    // registry and "COM3" passed in, COM5 is opened.
                    _Port = !string.IsNullOrEmpty(retVal) ? retVal : port;

                    _action = ACTION.OPEN;

                    // A name without "COM" is rejected before any port is opened. Every failure
                    // path here returns 1, and success returns 0.
                    if (_Port.IndexOf("COM") < 0)
                    {
                        g_strError = "port is not valied";
                        _Output(g_strError, 1);
                        _Port = string.Empty;
                        return 1;
                    }
                }

                // Any earlier port object is closed before a new one is built, so the port can be
                // opened again.
                if (Reader != null)
                {
                    Reader.Close();
                    Reader = null;
                }
                Reader = new System.IO.Ports.SerialPort();
                Reader.PortName = _Port;
                Reader.BaudRate = 57600;
                Reader.Parity = Parity.None;
                Reader.StopBits = StopBits.One;
                Reader.DataBits = 8;
                Reader.Handshake = Handshake.None;

                Reader.Open();

                // The info request doubles as a presence check. No reply, an error, or a reply
                // without the expected prefix closes the port and fails.
                string info = GetReaderInfo();

                if ((info == string.Empty) || info == RESULT_STATUS_UNKNOW || !info.StartsWith("0D002100"))
                {
                    Reader.Close();
                    Reader = null;
                    _Port = string.Empty;
                    g_strError = "port is not valied";
                    _Output(g_strError, 1);
                    return 1;
                }

                _IsConnect = true;

                return 0;
            }
            catch (Exception ex)
            {
                // Opening a missing or busy port throws and lands here, which clears _Port for the
                // next attempt.
                Reader = null;
                _Port = string.Empty;
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                return 1;
            }
        }

        public int Disconnect()
        {
            // Returns 0 even when no port was open; only a throwing Close gives 1.
            try
            {
                _action = ACTION.CLOSE;

                /* Port Close */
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

        public string GetReaderInfo()
        {
            // Resets the buffers, sends the info command and returns the reply as hex, or "UnKown"
            // when nothing came back or the send failed.
            _action = ACTION.INFOMATION;

            _DataInit();
            string retVal = _Reaer_Infomation();
            if (string.IsNullOrEmpty(retVal))
                return RESULT_STATUS_NONE;

            return retVal;
        }

        /// <summary>
        /// 1Tag의 UID를 Return한다.
        /// </summary>
        /// <returns>SerialNumber</returns>
        public string GetEPC_SingleEx()
        {
            g_list.Clear();    //1.2.8.35 오입력 방지

            string retVal = string.Empty;

            _action = ACTION.UID_MULTI_READ;    //1.2.8.34 명령어 수정    
                                                //여러번 Tag를 읽어서 1개일 경우만 정상으로 인식한다.
            _DataInit();

            // Sends the read command up to two times. A six-byte reply equal to the fixed pattern
            // ends the retries, and a reply longer than 15 bytes is parsed for tags. Any other
            // length is ignored and the next pass runs.
            for (int i = 0; i < 2; i++)
            {
                string tempretVal = _Read_EPC();

                if (gRetbuffer.Count == 6)
                {
                    if ("050001FBF23D".Equals(tempretVal))
                    {
                        break;
                    }
                }
                else if (gRetbuffer.Count > 15)
                {
                    // Byte 4 holds the tag count, and records start at index 5, each a length byte
                    // followed by that many ID bytes. For example, a count of 2 with a length of
                    // 12 at index 5 takes bytes 6-17 and moves pos to 18.
                    int multiTagNum = gRetbuffer[4];
                    int frmeLen = gRetbuffer[5];
                    int pos = 5;

                    for (int f = 0; f < multiTagNum; f++)
                    {
                        // The offset advances by each tag's own length, and parsing stops when
                        // the received bytes run out.
                        if (pos >= gRetbuffer.Count) break;
                        frmeLen = gRetbuffer[pos];
                        if (pos + 1 + frmeLen > gRetbuffer.Count) break;

                        byte[] newArr = new byte[frmeLen];

                        gRetbuffer.CopyTo(pos + 1, newArr, 0, frmeLen);
                        pos += frmeLen + 1;

                        string UID = "";
                        // Each ID byte becomes one char with the same code, so the ID is kept as
                        // raw byte text, not hex.
                        foreach (byte i1 in newArr)
                        {
                            UID += ((char)i1).ToString();
                        }

                        if (!g_list.Contains(UID))
                            g_list.Add(UID);

                        if (g_list.Count > 1)                                    //1Tag Log가 아닌경우  마지막 까지 읽어버린 경우 앞의 UID와 같은 경우를 검색하여 UID만 추가한다. 
                            break;
                    }

                    if (g_list.Count > 1)                    //1차 읽는 과정에서 2 Tag이상인 경우 멀티 Read를 취소한다. ->수정
                        break;
                }
            }

            // Exactly one distinct ID returns that ID, more than one returns "MultiTag", and none
            // returns an empty string. The same ID read in both passes counts once.
            if (g_list.Count == 1)
            {
                retVal = Convert.ToString(g_list[0]);
            }
            else if (g_list.Count > 1)
            {
                retVal = RESULT_STATUS_MULTI;
            }
            else
            {
                retVal = RESULT_STATUS_NONE;
            }

            return retVal;
        }

        /// <summary>
        /// Collects every distinct ID from both passes instead of stopping at the second one, then
        /// joins them with the Multi separator.
        /// </summary>
        public string GetEPC()
        {
            g_list.Clear();    //1.2.8.35 오입력 방지

            string retVal = string.Empty;

            _action = ACTION.UID_MULTI_READ;    //1.2.8.34 명령어 수정    
                                                //여러번 Tag를 읽어서 1개일 경우만 정상으로 인식한다.
            _DataInit();

            for (int i = 0; i < 2; i++)
            {
                _Read_EPC();

                if (gRetbuffer.Count == 6)
                {
                    string data1 = "";

                    // Rebuilds the reply as hex so it can be compared with the fixed pattern; for
                    // a reply received here this equals g_strData.
                    foreach (byte i1 in gRetbuffer)
                    {
                        data1 += string.Format("{0:X2}", i1);
                    }
                    if ("050001FBF23D".Equals(data1))
                    {
                        break;
                    }
                }
                else if (gRetbuffer.Count > 15)
                {
                    int multiTagNum = gRetbuffer[4];
                    int frmeLen = gRetbuffer[5];
                    int pos = 5;

                    for (int f = 0; f < multiTagNum; f++)
                    {
                        if (pos >= gRetbuffer.Count) break;
                        frmeLen = gRetbuffer[pos];
                        if (pos + 1 + frmeLen > gRetbuffer.Count) break;

                        byte[] newArr = new byte[frmeLen];

                        gRetbuffer.CopyTo(pos + 1, newArr, 0, frmeLen);
                        pos += frmeLen + 1;

                        string UID = "";
                        foreach (byte i1 in newArr)
                        {
                            UID += ((char)i1).ToString();
                        }

                        if (!g_list.Contains(UID))
                            g_list.Add(UID);
                    }
                }
            }

            if (g_list.Count >= 1)
            {
                for (int i = 0; i < g_list.Count; i++)
                {
                    string strVal = Convert.ToString(g_list[i]);
                    retVal += string.Format("{0}{1}", strVal, g_MultiTag);
                }
                // Drops the separator after the last ID: IDs "A" and "B" with '|' give "A|B".
                retVal = retVal.Remove(retVal.Length - 1);
            }
            else
            {
                retVal = RESULT_STATUS_NONE;
            }

            return retVal;
        }

        /// <summary>
        /// Builds the five-byte read command in buffer and returns the hex reply, or "UnKown" when
        /// the send fails or nothing arrives.
        /// </summary>
        private string _Read_EPC()
        {
            idx = 0;
            buffer[idx++] = 0x04;
            buffer[idx++] = 0x00;       //숨김 Add Adress
            buffer[idx++] = 0x01;
            buffer[idx++] = 0xDB;       //CheckSum
            buffer[idx++] = 0x4B;

            bool res = _Reader_WriteFile(buffer, idx);

            if (res == false)
            {
                return RESULT_STATUS_UNKNOW;
            }

            return g_strData;
        }

        /// <summary>
        /// Works like _Read_EPC, but sends the info command instead.
        /// </summary>
        private string _Reaer_Infomation()
        {

            idx = 0;
            buffer[idx++] = 0x04;
            buffer[idx++] = 0x00;       //숨김 Add Adress
            buffer[idx++] = 0x21;
            buffer[idx++] = 0xD9;       //CheckSum
            buffer[idx++] = 0x6A;

            bool res = _Reader_WriteFile(buffer, idx);

            if (res == false)
            {
                return RESULT_STATUS_UNKNOW;
            }

            return g_strData;
        }

        /// <summary>
        /// Clears gRetbuffer, logs the command, writes length bytes and sleeps DEFAULT_SLEEP. It
        /// then takes whatever BytesToRead reports in one read. If no bytes have arrived it returns
        /// false and leaves g_strData as it was.
        /// </summary>
        private bool _Reader_WriteFile(byte[] bufffer, int length)
        {
            string str = string.Empty;

            gRetbuffer.Clear();

            try
            {
                _Output(string.Format("==> action : {0}, command : {1}", _action, HexConverter.DecToHex(bufffer, length)), 0);

                Reader.Write(bufffer, 0, length);

                System.Threading.Thread.Sleep(SerialRruReader.DEFAULT_SLEEP);

                int len = Reader.BytesToRead;

                byte[] bufffer2 = new byte[len];
                if (len > 0)
                {
                    Reader.Read(bufffer2, 0, len);
                }

                if (len == 0)
                    return false;

                for (int i = 0; i < len; i++)
                {
                    str += string.Format("{0:X2}", bufffer2[i]);
                }

                _Output(string.Format("<== receive (len:{0}, data:{1})", len, g_strData = str), 0);

                for (int i = 0; i < bufffer2.Length; i++)
                {
                    gRetbuffer.Add(bufffer2[i]);
                }

                return true;
            }
            catch (Exception ex)
            {
                // On a port error while connected, the port is closed and reopened with the cached
                // _Port. The reconnect's own info request cannot recurse, because Disconnect has
                // already set _IsConnect to false. The failed command is not resent, and false is
                // returned.
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                /*1.3.1.2 Serial Error 발생시 연결 다시 시도 */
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

        private void _DataInit()
        {
            // Resets idx and g_strData and allocates a zeroed LENGTH-byte buffer; gRetbuffer is
            // left as it is.
            idx = 0;
            g_strData = string.Empty;
            buffer = new byte[SerialRruReader.LENGTH];
            for (var i = 0; i < SerialRruReader.LENGTH; i++)
                buffer[i] = 0;

        }

        #endregion

        #region 로그 Output Method
        /// <summary>
        /// With Debug_Mode on, every message is appended; otherwise only messages with a level
        /// above 0, which this class uses for errors. Each call opens the log file in the startup
        /// folder, appends one timestamped line and closes it.
        /// </summary>
        private void _Output(string message, int level)
        {
            string path = Application.StartupPath;
            if (_Debug)
            {
                StreamWriter writer = new StreamWriter(string.Format("{0}\\JALBEVIK_Reader_log.txt", path), true, System.Text.Encoding.Default);
                writer.WriteLine(string.Format("[{0} {1}] {2}", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"), "RRU9809", message));
                writer.Close();
            }
            else
            {
                if (level > 0)
                {
                    StreamWriter writer = new StreamWriter(string.Format("{0}\\JALBEVIK_Reader_log.txt", path), true, System.Text.Encoding.Default);
                    writer.WriteLine(string.Format("[{0} {1}] {2}", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"), "RRU9809", message));
                    writer.Close();
                }
            }
        }
        #endregion

        #region CRC Calculation
        /// <summary>
        /// Bitwise CRC over all bytes. It starts at 0xFFFF and XORs each byte into the low bits.
        /// For each of eight bits it then shifts right, XORing 0x8408 when the dropped bit was 1.
        /// </summary>
        private long crc_16all(byte[] data_p)
        {
            int i, j;

            long uchar_buf1 = 0x8408;
            long init_p = 0xFFFF;

            for (i = 0; i < data_p.Length; i++)
            {
                init_p = init_p ^ (data_p[i]);

                for (j = 0; j < 8; j++)
                {
                    if ((init_p & 1) > 0)
                    {
                        init_p = (ushort)(init_p >> 1) ^ uchar_buf1;
                    }
                    else
                    {
                        init_p = init_p >> 1;
                    }
                }
            }
            return init_p;
        }
        /// <summary>
        /// Computes the same CRC over every byte except the final two; an input of two or fewer
        /// bytes gives 0xFFFF.
        /// </summary>
        private long crc_16(byte[] data_p)
        {
            int i, j;

            long uchar_buf1 = 0x8408;
            long init_p = 0xFFFF;

            for (i = 0; i < data_p.Length - 2; i++)
            {
                init_p = init_p ^ (data_p[i]);

                for (j = 0; j < 8; j++)
                {
                    if ((init_p & 1) > 0)
                    {
                        init_p = (ushort)(init_p >> 1) ^ uchar_buf1;
                    }
                    else
                    {
                        init_p = init_p >> 1;
                    }
                }
            }
            return init_p;
        }
        #endregion

        public enum TagType : int
        {
            TypeA = 0, TypeB = 1
        };
        public bool Debug_Mode
        {
            get { return _Debug; }
            set { _Debug = value; }
        }
        /// <summary>
        /// Reports _IsConnect; setting it changes whether _Reader_WriteFile tries to reconnect
        /// after an error.
        /// </summary>
        public bool IsOpen
        {
            get { return _IsConnect; }
            set { _IsConnect = value; }
        }
        /// <summary>
        /// Last error text. It is not cleared on success, so it can describe an earlier failure.
        /// </summary>
        public string ErrorMsg { get { return g_strError; } }
        public char TagSplit { get { return g_TagSplit; } set { g_TagSplit = value; } }
        /// <summary>
        /// Separator that GetEPC places between IDs.
        /// </summary>
        public char Multi { get { return g_MultiTag; } set { g_MultiTag = value; } }
        string g_strError = string.Empty;
        char g_TagSplit = '|';
        char g_MultiTag = '|';

    }
    #endregion
}
