/*
 * Drives a tag reader over a serial port. It opens the port, identifies the reader model, reads
 * tag UIDs, reads and writes four-byte memory blocks on a chosen tag, and sends fixed EAS and AFI
 * frames. Every exchange goes through _Reader_WriteFile: it writes a frame from the shared buffer,
 * waits on the Waiting flag that the DataReceived handler and Wait clear, then stores the reply as
 * uppercase hex text in g_strData for the caller to parse. Connect must succeed first, because it
 * sets the reader model that GetUID branches on. Most tag calls then send the _Reader_Close and
 * _Reader_Open frames before their own commands. Book, user and map calls spread data over several
 * blocks and count the blocks that succeed.
 */
namespace DRADETEC
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    /// <summary>
    /// One instance owns one SerialPort and one set of scratch state: buffer, idx, g_strData,
    /// Waiting and _action. Calls on it must not overlap. A second command started before the first
    /// reply is read would overwrite both the frame and the reply text that the first command is
    /// about to parse.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class JALBEVIK100MR : IExplicitInterface
    {
        /// <summary>
        /// _action is set at the start of each command. It is written into the log line for every
        /// frame sent, and it selects the mapping used in _GetInfo.
        /// </summary>
        private ACTION _action;
        private const int DEFAULT_SLEEP = 1;
        private bool _Debug;
        private bool _IsConnect;
        /// <summary>
        /// Waiting is shared between the calling thread and the SerialPort DataReceived handler,
        /// which runs on a thread of the port's own. _Reader_WriteFile sets it true before writing,
        /// and either the handler or Wait clears it once the reply looks complete.
        /// </summary>
        public bool Waiting = true;
        /// <summary>
        /// These constants are compared against the uppercase hex text of a reply, two characters
        /// per byte. READER_SINGLE_READ marks the start of each 28-character UID record.
        /// READER_OPEN_CLOSE is the exact reply that the write, EAS and select commands accept as
        /// success.
        /// </summary>
        private const string READER_SINGLE_READ = "0D0000";
        private const string READER_OPEN_CLOSE = "040000525A";
        private const string READER_MULTI_TAG_READ = "04000E2CB3";
        private const string READER_READIL_FAIL = "04000A";
        private const string READER_WRITE_FAIL = "05000F0F";
        /// <summary>
        /// LENGTH sizes the frame buffer. The longest frame built here, a selected EAS frame, is 20
        /// bytes plus 2 CRC bytes, so 30 leaves room.
        /// </summary>
        private const int LENGTH = 30;
        private const int MAX_TAD_READ = 7;
        /// <summary>
        /// buffer and idx are reused by every command. _DataInit replaces buffer with a fresh array
        /// and resets idx, and each frame builder then fills the array from index 0.
        /// </summary>
        private byte[] buffer;
        private char g_MultiTag = '|';
        private int g_runTime;
        /// <summary>
        /// g_strData holds the last reply that _Reader_WriteFile accepted, as uppercase hex.
        /// _DataInit clears it, and a rejected reply leaves it as it was.
        /// </summary>
        private string g_strData = string.Empty;
        private System.Collections.ArrayList g_list = new System.Collections.ArrayList();
        private int idx;
        private int Multytype;
        private System.IO.Ports.SerialPort Reader;
        private System.Timers.Timer timReader;
        private int tickEnd;
        private int tickStart;
        private bool bMultiRead;
        /// <summary>
        /// The RESULT_STATUS_* values are public fields, not constants. Methods read them each time
        /// they return or compare, so changing one changes what every method returns and what the
        /// callers test against.
        /// </summary>
        public string RESULT_STATUS_OK = "OK";
        public string RESULT_STATUS_ACK = "ACK";
        public string RESULT_STATUS_NAK = "NAK";
        public string RESULT_STATUS_NONE = "";
        public string RESULT_STATUS_UNKNOW = "UnKown";
        public string RESULT_STATUS_OVERLAP = "Overlap";
        public string RESULT_STATUS_MULTI = "MultiTag";
        /// <summary>
        /// _readerType starts as RR9037 and is replaced by GetReaderInfo, which Connect calls.
        /// GetUID picks its read sequence from this field and returns an empty string when it is
        /// None.
        /// </summary>
        public ReaderType _readerType = ReaderType.RR9037;

        /// <summary>
        /// _Port keeps the port name between calls. Disconnect leaves it set, so a later Connect
        /// reuses it; only a failed Connect empties it.
        /// </summary>
        private string _Port = string.Empty;
        private string g_strError = string.Empty;
        /// <summary>
        /// g_TagSplit joins the type letter to the UID in the B and N results of GetUID_Single and
        /// GetUIDEx. g_MultiTag, exposed as Multi, separates several UIDs in GetUID and separates
        /// the fields of the ReadBook and ReadUser results.
        /// </summary>
        private char g_TagSplit = '|';

        public bool Debug_Mode
        {
            get
            {
                return _Debug;
            }
            set
            {
                _Debug = value;
            }
        }

        /// <summary>
        /// IsOpen reports _IsConnect, which Connect sets only after the reader answers the info
        /// request. The setter changes the flag without touching the port. _Reader_WriteFile reads
        /// the flag to decide whether to reconnect after an exception.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return _IsConnect;
            }
            set
            {
                _IsConnect = value;
            }
        }

        public string ErrorMsg
        {
            get
            {
                return g_strError;
            }
        }

        public char TagSplit
        {
            get
            {
                return g_TagSplit;
            }
            set
            {
                g_TagSplit = value;
            }
        }

        public char Multi
        {
            get
            {
                return g_MultiTag;
            }
            set
            {
                g_MultiTag = value;
            }
        }

        /// <summary>
        /// ACTION values are only stored in _action, which is logged and is switched on in
        /// _GetInfo.
        /// </summary>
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
        /// GetReaderInfo picks the ReaderType from characters 6 to 9 of the info reply.
        /// JALBEVIK100MR makes GetUID send one multi-tag command, while the two RR9037 types make
        /// it repeat single reads.
        /// </summary>
        public enum ReaderType
        {
            None = 0,
            JALBEVIK100MR = 1,
            RR9037 = 2,
            RR9037M = 3,
        }
        
        /// <summary>
        /// TagType selects the type byte placed in write frames. A and B are aliases for First and
        /// Second, and every caller in this class passes Second.
        /// </summary>
        public enum TagType
        {
            First = 0,
            Second = 1,
            A = First,
            B = Second
        }

        public JALBEVIK100MR()
        {
            // Debug_Mode starts true, so _Output logs every message until a caller turns it off.
            // _DataInit allocates the frame buffer before anything can be sent.
            Debug_Mode = true;
            _DataInit();
            _action = ACTION.STOP;
        }

        /// <summary>
        /// JALBEVIK_Connect and JALBEVIK_Disconnect pass straight through and keep the same codes:
        /// 0 for success, 1 for failure.
        /// </summary>
        public int JALBEVIK_Connect(string port)
        {
            return Connect(port);
        }
        public int JALBEVIK_Disconnect()
        {
            return Disconnect();
        }

        /// <summary>
        /// The empty name makes Connect use the stored port if there is one, and otherwise the
        /// "port" value it looks up under its key.
        /// </summary>
        public int ConnectAuto()
        {
            return Connect("");
        }

        /// <summary>
        /// Returns 0 once the port is open and the reader has answered the info request with at
        /// least 16 hex characters. Every failure returns 1, leaves the port closed or dropped, and
        /// sets ErrorMsg.
        /// </summary>
        public int Connect(string port)
        {
            try
            {
                // A stored name containing COM takes precedence over the argument. After
                // Connect("COM3") succeeds, Disconnect followed by Connect("COM5") still opens
                // COM3. The test is case-sensitive, so a name such as com3 counts as no port.
                if (_Port.IndexOf("COM") < 0)
                {
                    this._Port = port;
                }

                if (this._Port == string.Empty)
                {
                    // With no port stored yet, the port comes from the "port" value that
                    // Misc._GetRegInfo_2 returns for this key, or from the argument if that value
                    // is empty. The result must contain COM, or the call fails with 1.
                    string iniName = @"SOFTWARE\DRADETEC\JALBEVIK-100MR";
                    string KeyValue = @"port";
                    string port2 = Misc._GetRegInfo_2(iniName, KeyValue);
                    this._Port = !string.IsNullOrEmpty(port2) ? port2 : port;
                    _action = ACTION.OPEN;
                    if (_Port.IndexOf("COM") < 0)
                    {
                        g_strError = "port is not valied";
                        _Output(g_strError, 1);
                        _Port = string.Empty;
                        return 1;
                    }
                }

                // Any earlier port object is closed and dropped before a new one is built, so only
                // the new object's handler is attached to an open port.
                if (this.Reader != null)
                {
                    this.Reader.Close();
                    this.Reader = null;
                }
                this.Reader = new SerialPort();
                this.Reader.PortName = _Port;
                // The line is set to 19200 baud, 8 data bits, no parity, one stop bit and no
                // handshake, and the reader must use the same settings.
                this.Reader.BaudRate = 19200;
                this.Reader.Parity = Parity.None;
                this.Reader.StopBits = StopBits.One;
                this.Reader.DataBits = 8;
                this.Reader.Handshake = Handshake.None;

                // The handler is attached before Open, so DataReceived events for the first reply
                // reach it. The handler drives the Waiting flag that every exchange depends on.
                this.Reader.DataReceived += new SerialDataReceivedEventHandler(this.Reader_DataReceived);
                this.Reader.Open();

                // GetReaderInfo is the first exchange after opening. Besides proving that a reader
                // answers, it sets _readerType, which GetUID depends on. A failed exchange yields
                // UnKown, which is also shorter than 16 characters.
                string info = this.GetReaderInfo();

                // An info reply shorter than 16 characters comes back as " ", which is rejected
                // here as well.
                if (info.Trim() == string.Empty || info == RESULT_STATUS_UNKNOW)
                {
                    this.Reader.Close();
                    this.Reader = null;
                    this._Port = string.Empty;
                    g_strError = "port is not valied";
                    _Output(g_strError, 1);
                    return 1;
                }

                _IsConnect = true;
            }
            catch (Exception ex)
            {
                // On an exception the port object is dropped without being closed, and the stored
                // name is cleared. The next Connect therefore starts again from its argument.
                this.Reader = null;
                this._Port = string.Empty;
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Closes the port if it is open and clears _IsConnect. It returns 1 only when Close
        /// throws. _Port is kept for the next Connect.
        /// </summary>
        public int Disconnect()
        {
            try
            {
                _action = ACTION.CLOSE;
                // A null or already-closed port still counts as success and still clears
                // _IsConnect.
                if (this.Reader != null && this.Reader.IsOpen)
                {
                    _action = ACTION.CLOSE;
                    this.Reader.Close();
                    this.Reader = null;
                }
                _IsConnect = false;
            }
            catch (Exception ex)
            {
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                return 1;
            }
            return 0;
        }

        #region Infomation
        /// <summary>
        /// Sends the info request and sets _readerType from characters 6 to 9 of the reply; for
        /// example, 0614 in those positions selects RR9037 and an unlisted value selects None.
        /// </summary>
        public string GetReaderInfo()
        {
            _action = ACTION.INFOMATION;
            _DataInit();
            string data = this._Reader_Infomation();
            // Any reply under 16 characters returns " " before the switch, so _readerType keeps
            // its previous value. This includes an empty reply and UnKown from a rejected
            // exchange.
            if (data.Length < 16)
            {
                return " ";
            }
            string version = data.Substring(6, 4);
            string version2 = data.Substring(14, 2);

            switch (version)
            {
                case "0852":
                case "0856":
                    _readerType = ReaderType.JALBEVIK100MR;
                    break;
                case "0614":
                    _readerType = ReaderType.RR9037;
                    break;
                case "0701":
                    _readerType = ReaderType.RR9037M;
                    break;
                default:
                    _readerType = ReaderType.None;
                    break;
            }
            
            if (string.IsNullOrEmpty(data))
            {
                return RESULT_STATUS_NONE;
            }
            else
            {
                return data;
            }
        }

        /// <summary>
        /// Returns each UID heard, passed through HexConverter.ReverseUID and joined by Multi with
        /// no trailing separator. The read sequence depends on _readerType, and None gives an empty
        /// string.
        /// </summary>
        public string GetUID()
        {
            _action = ACTION.UID_MULTI_READ;
            _DataInit();

            string multiUID = string.Empty;
            string uid = string.Empty;
            int Tagidx;

            switch (_readerType)
            {
                case ReaderType.JALBEVIK100MR:
                    // The close and open frames and a 40 ms pause come before the read. Both
                    // frames reset buffer through _DataInit, so the UID frame is built after them.
                    this._Reader_Close();
                    this._Reader_Open();
                    System.Threading.Thread.Sleep(40);
                    uid = this._Reader_GetUID_Multi();

                    // Records are found by their READER_SINGLE_READ prefix. Each record is 28 hex
                    // characters long, with the UID in characters 8 to 23 counted from the prefix.
                    Tagidx = uid.IndexOf(READER_SINGLE_READ);
                    if (Tagidx >= 0)
                    {
                        uid = uid.Substring(Tagidx);
                        if (uid.Equals(READER_MULTI_TAG_READ))
                        {
                            return RESULT_STATUS_NONE;
                        }

                        // Replies shorter than one full record, counted from the first prefix, add
                        // nothing, and the method returns an empty string.
                        if (uid.Length >= 28)
                        {
                            string readPacket = uid;
                            // Each pass moves to the next prefix, takes that record's UID, and
                            // cuts 28 characters from the front. For a reply holding two records
                            // back to back, 56 characters, this builds uid1|uid2| with the default
                            // Multi, and the trailing separator is trimmed below.
                            while ((Tagidx = readPacket.IndexOf(READER_SINGLE_READ)) >= 0)
                            {
                                readPacket = readPacket.Substring(Tagidx);
                                multiUID += string.Format("{0}{1}", HexConverter.ReverseUID(readPacket.Substring(8, 16)), g_MultiTag);
                                readPacket = readPacket.Remove(0, 28);
                            }
                        }
                    }

                    if (multiUID.Length > 0)
                    {
                        multiUID = multiUID.Remove(multiUID.Length - 1);
                    }

                    break;

                case ReaderType.RR9037:
                case ReaderType.RR9037M:
                    this._Reader_Close();
                    this._Reader_Open();
                    System.Threading.Thread.Sleep(40);
                    // Makes up to five single reads and stops at the first reply with no UID
                    // record. Only the first record of each reply is used, and a UID already in
                    // the list is skipped. For example, reads that return A, B, A and then nothing
                    // give A|B.
                    for (int i = 0; i < 5; i++)
                    {
                        this._DataInit();
                        string readPacket = _Reader_GetUID();
                        Tagidx = readPacket.IndexOf(READER_SINGLE_READ);
                        if (Tagidx < 0)
                        {
                            break;
                        }

                        readPacket = readPacket.Substring(Tagidx);

                        if (readPacket.Length >= 28)
                        {
                            string LAS_UID = HexConverter.ReverseUID(readPacket.Substring(8, 16));
                            if (!multiUID.Contains(LAS_UID))
                            {
                                multiUID += string.Format("{0}{1}", LAS_UID, g_MultiTag);
                                readPacket = readPacket.Remove(0,28);
                            }
                        }
                    }
                    // Trims the separator left after the last UID; this step is skipped when
                    // nothing was read.
                    if (multiUID.Length > 0)
                    {
                        multiUID = multiUID.Remove(multiUID.Length - 1);
                    }
                    break;
            }
            return multiUID;
        }

        /// <summary>
        /// Sends the close and open frames, makes one single read and returns the first UID in the
        /// reply, or RESULT_STATUS_NONE when no record prefix appears.
        /// </summary>
        public string GetUID_SingleEx()
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            _Reader_Close();
            _Reader_Open();
            System.Threading.Thread.Sleep(40);
            string data = this._Reader_GetUID();

            int idx = data.IndexOf(READER_SINGLE_READ);
            if (idx >= 0)
            {
                return HexConverter.ReverseUID(data.Substring(idx + 8, 16));
            }
            else
            {
                return RESULT_STATUS_NONE;
            }
        }

        /// <summary>
        /// Splits GetUID on Multi and replaces each UID with the type-tagged form that GetUIDEx
        /// returns, then rejoins the parts with Multi. Each element costs a close and open cycle
        /// plus up to two block reads.
        /// </summary>
        public string GetUID2()
        {
            string tmpUid = string.Empty;
            string uid = GetUID();

            if (uid.Equals(RESULT_STATUS_NONE))
            {
                return RESULT_STATUS_NONE;
            }

            string[] tmpArr = uid.Split(g_MultiTag);

            for (int i = 0; i < tmpArr.Length; i++)
            {
                tmpUid += string.Format("{0}{1}", GetUIDEx(tmpArr[i]), g_MultiTag);
            }

            tmpUid = tmpUid.Remove(tmpUid.Length - 1);

            return tmpUid;
        }

        /// <summary>
        /// Reads one UID, then reads block 00 and, if needed, block 11 of that tag to choose a type
        /// letter: U, B or N.
        /// </summary>
        public string GetUID_Single()
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            string uid = this.GetUID_SingleEx();
            Thread.Sleep(DEFAULT_SLEEP);
            if (!uid.Equals(RESULT_STATUS_NONE))
            {
                _Reader_Close();
                _Reader_Open();
                string result = this._ReadMemory_TagSelect("00", uid);
                char type = '\0';

                // The test needs a block read of exactly 8 characters whose last character is 8.
                // For example, 0000A1B8 passes, while a NAK reply fails because it is 3 characters
                // long. The U result is joined with a literal '|', while the B and N results use
                // TagSplit.
                if (result.Length == 8 && result.Substring(7, 1) == "8")
                {
                    type = 'U';
                    return string.Format("{0}|{1}", type, uid);
                }
                else
                {
                    result = this._ReadMemory_TagSelect("11", uid);
                    if (result.Length == 8 && result.Substring(7, 1) == "8")
                    {
                        type = 'B';
                    }
                    else
                    {
                        type = 'N';
                    }
                    return string.Format("{0}{1}{2}", type, g_TagSplit, uid);
                }
            }
            else
            {
                return RESULT_STATUS_NONE;
            }
        }
        /// <summary>
        /// Same type probing as GetUID_Single, but for a UID the caller supplies. Input equal to
        /// RESULT_STATUS_NAK returns RESULT_STATUS_NONE without contacting the reader; any other
        /// input causes a close and open cycle before the block reads.
        /// </summary>
        private string GetUIDEx(string uid)
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            string getUID = uid;
            Thread.Sleep(DEFAULT_SLEEP);
            if (!getUID.Equals(RESULT_STATUS_NAK))
            {
                _Reader_Close();
                _Reader_Open();

                string result = this._ReadMemory_TagSelect("00", getUID);
                char type = ' ';

                if (result.Length == 8 && result.Substring(7, 1) == "8")
                {
                    type = 'U';
                    return string.Format("{0}|{1}", type, getUID);
                }
                else
                {
                    result = this._ReadMemory_TagSelect("11", getUID);
                    if (result.Length == 8 && result.Substring(7, 1) == "8")
                    {
                        type = 'B';
                    }
                    else
                    {
                        type = 'N';
                    }
                    return string.Format("{0}{1}{2}", type, g_TagSplit, getUID);
                }
            }
            else
            {
                return RESULT_STATUS_NONE;
            }
        }

        #endregion

        #region EAS API
        /// <summary>
        /// EAS_Arlam and the parameterless SetEAS and ResetEAS send the close and open frames
        /// before their command; passing isNewTag as true skips that step. The select variants
        /// never send those frames.
        /// </summary>
        public int EAS_Arlam()
        {
            _Reader_Close();
            _Reader_Open();
            return _EAS_Arlam();
        }
        public int SetEAS()
        {
            return SetEAS(false);
        }
        public int SetEAS(bool isNewTag)
        {
            if (!isNewTag)
            {
                _Reader_Close();
                _Reader_Open();
            }
            return _SetEAS();
        }
        public int ResetEAS()
        {
            return ResetEAS(false);
        }
        public int ResetEAS(bool isNewTag)
        {
            if (!isNewTag)
            {
                _Reader_Close();
                _Reader_Open();
            }
            return _ResetEAS();
        }
        public int SetEAS_Select(string uid)
        {
            return _SetEAS_Select(uid);
        }
        public int ResetEAS_Select(string uid)
        {
            return _ResetEAS_Select(uid);
        }
        /// <summary>
        /// Sends a fixed frame and returns 2 if _Reader_WriteFile rejects the exchange. It returns
        /// 1 if the reply is exactly 10 hex characters (5 bytes), and 0 for any other reply,
        /// including an empty one.
        /// </summary>
        private int _EAS_Arlam()
        {
            _action = ACTION.EAS_Arlam;
            _DataInit();

            idx = 0;
            buffer[idx++] = (byte)0x09;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x02;
            buffer[idx++] = (byte)0xE0;
            buffer[idx++] = (byte)0x23;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0xA5;
            buffer[idx++] = (byte)0x04;
            buffer[idx++] = (byte)0xA6;
            buffer[idx++] = (byte)0x21;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }

            string tmp = g_strData;
            if (tmp.Length == 10)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns 0 only when the reply is exactly READER_OPEN_CLOSE, 1 for any other accepted
        /// reply, and 2 when the exchange is rejected. _ResetEAS follows the same pattern with its
        /// own fixed frame.
        /// </summary>
        private int _SetEAS()
        {
            _action = ACTION.SET_EAS;
            _DataInit();

            idx = 0;
            buffer[idx++] = (byte)0x0D;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0xE0;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x44;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0xA2;
            buffer[idx++] = (byte)0x04;
            buffer[idx++] = (byte)0xB8;
            buffer[idx++] = (byte)0x0C;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }

            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }

            return 0;
        }
        private int _ResetEAS()
        {
            _action = ACTION.RESET_EAS;
            _DataInit();

            idx = 0;
            buffer[idx++] = (byte)0x0D;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0xE0;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x44;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0x03;
            buffer[idx++] = (byte)0xA3;
            buffer[idx++] = (byte)0x04;
            buffer[idx++] = (byte)0x60;
            buffer[idx++] = (byte)0x15;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }

            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }

            return 0;
        }


        /// <summary>
        /// Builds a 20-byte body from 12 fixed bytes and the bytes that HexConverter.HexToDec makes
        /// from the reversed UID. The UID must therefore yield exactly 8 bytes: more would run past
        /// tmpBuffer, and fewer would leave zero bytes that are still covered by the CRC.
        /// </summary>
        private int _SetEAS_Select(string uid)
        {
            _action = ACTION.SET_EAS;
            _DataInit();

            byte[] tmpBuffer = new byte[20];
            uid = HexConverter.ReverseUID(uid);
            byte[] uiBuffer = HexConverter.HexToDec(uid);

            idx = 0;
            tmpBuffer[idx++] = (byte)0x15;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x03;
            tmpBuffer[idx++] = (byte)0xE0;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x44;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x03;
            tmpBuffer[idx++] = (byte)0x23;
            tmpBuffer[idx++] = (byte)0xA2;
            tmpBuffer[idx++] = (byte)0x04;

            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            // The CRC covers the whole 20-byte body and is appended low byte first, so the frame
            // sent is 22 bytes. The frame is built in tmpBuffer first so that crc_16all sees only
            // the body and not the rest of the 30-byte buffer.
            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }
            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same layout, CRC handling and result codes as _SetEAS_Select; its body differs in one
        /// fixed byte.
        /// </summary>
        private int _ResetEAS_Select(string uid)
        {
            _action = ACTION.RESET_EAS;
            _DataInit();
            byte[] tmpBuffer = new byte[20];
            uid = HexConverter.ReverseUID(uid);
            byte[] uiBuffer = HexConverter.HexToDec(uid);

            idx = 0;
            tmpBuffer[idx++] = (byte)0x15;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x03;
            tmpBuffer[idx++] = (byte)0xE0;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x44;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x03;
            tmpBuffer[idx++] = (byte)0x23;
            tmpBuffer[idx++] = (byte)0xA3;
            tmpBuffer[idx++] = (byte)0x04;

            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }
            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }

        public int SetAFI_Value(string uid, string AFI_Value)
        {
            return _SetAFI_Value(uid, AFI_Value);
        }
        /// <summary>
        /// The 13-byte body is 4 fixed bytes, 8 UID bytes and one AFI byte, so AFI_Value must yield
        /// exactly one byte. With the CRC, 15 bytes are sent. It returns 0, 1 or 2 in the same way
        /// as the EAS calls.
        /// </summary>
        private int _SetAFI_Value(string uid, string AFI_Value)
        {
            _action = ACTION.SET_EAS;
            _DataInit();
            byte[] tmpBuffer = new byte[13];
            uid = HexConverter.ReverseUID(uid);
            byte[] uiBuffer = HexConverter.HexToDec(uid);
            byte[] AfiBuffer = HexConverter.HexToDec(AFI_Value);

            idx = 0;
            tmpBuffer[idx++] = (byte)0x0E;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x27;
            tmpBuffer[idx++] = (byte)0x08;


            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            for (int i = 0; i < AfiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = AfiBuffer[i];
            }


            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 2;
            }
            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }

        #endregion

        #region Book
        /// <summary>
        /// Reads the single tag in the field, because the empty UID makes ReadBook call GetUID.
        /// </summary>
        public string ReadBook()
        {
            return ReadBook("");
        }
        /// <summary>
        /// The returned text is: the library number from block 0B in decimal, Multi, a 2-hex type
        /// code, Multi, then the text from blocks 0C-0E. The text is cut at the first NUL. A
        /// failed block is left out rather than failing the whole call.
        /// </summary>
        public string ReadBook(string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            int startBlockNo = 12;
            int readLength = 24;

            int readtag_cnt = 0;
            int Init_cnt = 0;
            string data = string.Empty;
            string Libcode = string.Empty;
            string readPacket1 = string.Empty;
            string Libcode1 = "";

            // Without a UID, GetUID supplies one, and an empty result from it means no tag was
            // seen.
            if (string.IsNullOrEmpty(uid))
            {
                Libcode1 = GetUID();
            }
            else
            {
                Libcode1 = uid;
            }

            if (string.IsNullOrEmpty(Libcode1))
            {
                return RESULT_STATUS_NONE;
            }

            // Split uses a literal '|', so if Multi is changed, several UIDs are caught instead by
            // the length test below, which rejects anything longer than 16 characters.
            if (Libcode1.Split('|').Length > 1)
            {
                return RESULT_STATUS_MULTI;
            }

            if (Libcode1.Equals(RESULT_STATUS_NONE))
            {
                return RESULT_STATUS_NONE;
            }

            if (Libcode1.Length > 16)
            {
                return RESULT_STATUS_MULTI;
            }

            _Reader_Close();
            _Reader_Open();
            System.Threading.Thread.Sleep(40);
            // Block 0B is read first. Its 8 hex characters are split into the first 6, converted
            // by HexConverter.HexToDecEx, then Multi, then the last 2. If that read fails,
            // readPacket1 stays NAK and that text leads the result.
            data = string.Format("{0:X2}", 0x0B);//11block

            readPacket1 = this._ReadMemory_TagSelect(data.ToString(), Libcode1);
            if (!readPacket1.Equals(RESULT_STATUS_NAK))
            {
                Init_cnt++;

                readPacket1 = HexConverter.HexToDecEx(readPacket1.Substring(0, 6)) + g_MultiTag
                              + readPacket1.Substring(6, 2);
            }

            // readLength / 8 gives 3 passes, which read blocks 0C, 0D and 0E and append 8 hex
            // characters from each, 24 in all, before HexToChar. The log line shows startBlockNo
            // after the loop, which is 15.
            for (int i = 0; i < (readLength / 8); i++)
            {
                string readPacket = "";
                data = string.Format("{0:X2}", startBlockNo++);

                readPacket = this._ReadMemory_TagSelect(data.ToString(), Libcode1);
                if (!readPacket.Equals(RESULT_STATUS_NAK))
                {
                    Init_cnt++;
                    Libcode += readPacket;
                }
                readtag_cnt += 8;
            }

            _Output(string.Format("ReadBook methord Execute(block num:{0} LibraryCode : {1}", startBlockNo, readPacket1), 0);

            Libcode = HexConverter.HexToChar(Libcode);

            if (Libcode.IndexOf('\0') >= 0)
            {
                Libcode = Libcode.Substring(0, Libcode.IndexOf('\0'));
            }

            return readPacket1 + g_MultiTag + Libcode;
        }

        /// <summary>
        /// Reads the same blocks as ReadBook for a given UID, with no tag checks. It returns
        /// RESULT_STATUS_NAK unless all four reads succeed, meaning Init_cnt reaches 4. Unlike
        /// ReadBook, it does not cut the text at the first NUL.
        /// </summary>
        public string ReadBook_Select(string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            int startBlockNo = 12;
            int readLength = 24;

            int readtag_cnt = 0;
            int Init_cnt = 0;
            string data = string.Empty;
            string Libcode = string.Empty;
            string readPacket1 = string.Empty;
            _Reader_Close();
            _Reader_Open();
            data = string.Format("{0:X2}", 0x0B);
            readPacket1 = this._ReadMemory_TagSelect(data.ToString(), uid);
            if (!readPacket1.Equals(RESULT_STATUS_NAK))
            {
                Init_cnt++;

                readPacket1 = HexConverter.HexToDecEx(readPacket1.Substring(0, 6)) + g_MultiTag
                              + readPacket1.Substring(6, 2);
            }

            for (int i = 0; i < (readLength / 8); i++)
            {
                data = string.Format("{0:X2}", startBlockNo++);
                string blockData = this._ReadMemory_TagSelect(data.ToString(), uid);

                // Only a block that reads is counted and added to Libcode.
                if (!blockData.Equals(RESULT_STATUS_NAK))
                {
                    Init_cnt++;
                    Libcode += blockData;
                }
                readtag_cnt += 8;
            }

            _Output(string.Format("ReadBook_Select methord Execute(block num:{0} LibraryCode : {1}", startBlockNo, readPacket1), 0);

            Libcode = HexConverter.HexToChar(Libcode);

            if (Init_cnt == (readLength / 8) + 1)
            {
                return readPacket1 + g_MultiTag + Libcode;
            }
            else
            {
                return RESULT_STATUS_NAK;
            }
        }


        /// <summary>
        /// Writes LibNo to block 0B and ReqNo to blocks 0C to 0E of the single tag in the field.
        /// Returns -1 for a LibNo that is not 6 characters or a ReqNo over 12, -2 when no UID is
        /// read, 2 when more than one UID comes back, 0 when all four writes succeed, and 1
        /// otherwise.
        /// </summary>
        public int WriteBook(string LibNo, string ReqNo)
        {
            if (LibNo.Length != 6)
            {
                return -1;
            }
            if (ReqNo.Length > 12)
            {
                return -1;
            }


            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            int startBlockNo = 12;
            int writeLength = 24;
            int writeCnt = 0;
            int successCnt = 0;
            int result = -1;

            string data = string.Empty;

            // LibNo becomes the DecToHex text with 11 appended and must come out as 8 hex
            // characters; otherwise _WriteMemory_TagSelect refuses block 0B with -1 and the call
            // ends with 1. ReqNo is hex-encoded and padded with 0 to 24 characters, and only its
            // first 24 characters are written.
            LibNo = HexConverter.DecToHex(LibNo);
            LibNo += "11";
            ReqNo = HexConverter.CharToHex(ReqNo);
            ReqNo = ReqNo.PadRight(writeLength, '0');

            string readPacket = GetUID();

            if (string.IsNullOrEmpty(readPacket))
            {
                return -2;
            }

            if (readPacket.Split('|').Length > 1)
            {
                return 2;
            }

            if (!readPacket.Equals(RESULT_STATUS_NAK))
            {
                if (readPacket.Length > 16)
                {
                    return 2;
                }

                _Reader_Close();
                _Reader_Open();

                data = string.Format("{0:X2}", 0x0B);
                result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), LibNo, readPacket);
                if (result == 0)
                {
                    successCnt++;
                }
                // Three passes write 8-character slices, taken at offsets 0, 8 and 16, to blocks
                // 0C, 0D and 0E. A failed block does not stop the remaining writes; it only lowers
                // successCnt.
                for (int i = 0; i < (writeLength / 8); i++)
                {
                    data = string.Format("{0:X2}", startBlockNo);
                    result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), ReqNo.Substring(writeCnt, 8),
                                                         readPacket);
                    if (result == 0)
                    {
                        successCnt++;
                    }
                    _Output(string.Format("WriteBook methord Execute(block num:{0} write result : {1}", startBlockNo,
                                          result), 0);

                    writeCnt += 8;
                    startBlockNo++;
                }
            }

            // (24 / 8) + 1 is 4: one LibNo block plus three ReqNo blocks must all succeed for a 0
            // result.
            if (successCnt == (writeLength / 8) + 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Same argument checks, encoding, blocks and success count as WriteBook, but for a UID the
        /// caller gives. It skips the GetUID call and does not send the close and open frames
        /// before writing.
        /// </summary>
        public int WriteBook_Select(string LibNo, string ReqNo, string uid)
        {
            if (LibNo.Length != 6)
            {
                return -1;
            }
            if (ReqNo.Length > 12)
            {
                return -1;
            }


            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            int startBlockNo = 12;
            int writeLength = 24;
            int writeCnt = 0;
            int successCnt = 0;
            int result = -1;

            string data = string.Empty;

            LibNo = HexConverter.DecToHex(LibNo);
            LibNo += "11";
            ReqNo = HexConverter.CharToHex(ReqNo);
            ReqNo = ReqNo.PadRight(writeLength, '0');

            data = string.Format("{0:X2}", 0x0B);
            result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), LibNo, uid);
            if (result == 0)
            {
                successCnt++;
            }
            for (int i = 0; i < (writeLength / 8); i++)
            {
                data = string.Format("{0:X2}", startBlockNo);
                result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), ReqNo.Substring(writeCnt, 8),
                                                     uid);
                if (result == 0)
                {
                    successCnt++;
                }
                _Output(string.Format("book info {0} block write : {1}", startBlockNo, result), 0);

                writeCnt += 8;
                startBlockNo++;
            }

            if (successCnt == (writeLength / 8) + 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Uses a different layout. Block 00 gets a fixed value, and blocks 01 to 04 get the padded
        /// 32-character ReqNo in four slices. Block 07 gets the DecToHex_3M text of LibNo with 000
        /// appended, which likewise must come to 8 characters.
        /// </summary>
        public int WriteBook3M_Select(string LibNo, string ReqNo, string uid)
        {
            if (LibNo.Length != 6)
            {
                return -1;
            }
            if (ReqNo.Length > 12)
            {
                return -1;
            }


            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            int startBlockNo = 0x01;
            int writeLength = 32;
            int writeCnt = 0;
            int successCnt = 0;
            int result = -1;

            string data = string.Empty;

            LibNo = HexConverter.DecToHex_3M(LibNo);
            LibNo += "000";
            ReqNo = HexConverter.CharToHex(ReqNo);
            ReqNo = ReqNo.PadRight(writeLength, '0');

            _Reader_Close();
            _Reader_Open();

            data = string.Format("{0:X2}", 0x00);
            result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), "04110001", uid);
            if (result == 0)
            {
                successCnt++;
            }
            for (int i = 0; i < (writeLength / 8); i++)
            {
                data = string.Format("{0:X2}", startBlockNo);
                result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), ReqNo.Substring(writeCnt, 8),
                                                     uid);
                if (result == 0)
                {
                    successCnt++;
                }
                _Output(string.Format("book info {0} block write : {1}", startBlockNo, result), 0);

                writeCnt += 8;
                startBlockNo++;
            }
            data = string.Format("{0:X2}", 0x07);
            result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), LibNo, uid);
            if (result == 0)
            {
                successCnt++;
            }

            // (32 / 8) + 2 is 6: the fixed block 00, four ReqNo blocks and block 07 must all
            // succeed.
            if (successCnt == (writeLength / 8) + 2)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }


        #endregion

        #region User
        public string ReadUser()
        {
            return ReadUser("");
        }
        /// <summary>
        /// Reads block 00 as the header field and blocks 03 to 06 as the user text. The no-tag and
        /// several-tag checks match ReadBook, but unlike ReadBook it returns RESULT_STATUS_NONE
        /// unless all five reads succeed.
        /// </summary>
        public string ReadUser(string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            int addressNo = 0x03;

            int readLength = 32;

            int readtag_cnt = 0;
            int Init_cnt = 0;
            string data = string.Empty;
            string userID = string.Empty;
            string readPacket1 = string.Empty;
            string Memberinfo1 = "";

            if (string.IsNullOrEmpty(uid))
            {
                Memberinfo1 = GetUID();
            }
            else
            {
                Memberinfo1 = uid;
            }

            if (string.IsNullOrEmpty(Memberinfo1))
            {
                return RESULT_STATUS_NONE;
            }

            if (Memberinfo1.Split('|').Length > 1)
            {
                return RESULT_STATUS_MULTI;
            }

            if (Memberinfo1.Equals(RESULT_STATUS_NONE))
            {
                return RESULT_STATUS_NONE;
            }

            if (Memberinfo1.Length > 16)
            {
                return RESULT_STATUS_MULTI;
            }


            _Reader_Close();
            _Reader_Open();
            data = string.Format("{0:X2}", 0x00);//Block번호00

            readPacket1 = this._ReadMemory_TagSelect(data.ToString(), Memberinfo1);
            if (!readPacket1.Equals(RESULT_STATUS_NAK))
            {
                Init_cnt++;

                readPacket1 = HexConverter.HexToDecEx(readPacket1.Substring(0, 6)) + g_MultiTag
                              + readPacket1.Substring(6, 2);
            }

            // Four passes (32 / 8) read blocks 03 to 06 with a 1 ms pause after each. The 32 hex
            // characters go to HexToChar, and the text is cut at the first NUL.
            for (int i = 0; i < (readLength / 8); i++)
            {
                data = string.Format("{0:X2}", addressNo++);
                string blockData = _ReadMemory_TagSelect(data.ToString(), Memberinfo1);
                if (!blockData.Equals(RESULT_STATUS_NAK))
                {
                    Init_cnt++;
                    userID += blockData;
                }
                readtag_cnt += 8;
                Thread.Sleep(DEFAULT_SLEEP);
            }

            _Output(string.Format("ReadUser methord Execute(block num:{0}, LibraryCode : {1}", addressNo, readPacket1), 0);

            userID = HexConverter.HexToChar(userID);

            if (userID.IndexOf('\0') >= 0)
            {
                userID = userID.Substring(0, userID.IndexOf('\0'));
            }

            // (32 / 8) + 1 is 5: block 00 and all four user blocks must have been read.
            if (Init_cnt == (readLength / 8) + 1)
            {
                return readPacket1 + g_MultiTag + userID;
            }
            else
            {
                return RESULT_STATUS_NONE;
            }
        }
        /// <summary>
        /// Reads the same blocks as ReadUser for a given UID without tag checks. It returns
        /// RESULT_STATUS_NAK unless all five reads work, and keeps any NUL characters in the text.
        /// </summary>
        public string ReadUser_Select(string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            int addressNo = 0x03;
            int readLength = 32;

            int readtag_cnt = 0;
            int Init_cnt = 0;
            string data = string.Empty;
            string userID = string.Empty;
            string readPacket1 = string.Empty;

            _Reader_Close();
            _Reader_Open();
            data = string.Format("{0:X2}", 0x00);
            readPacket1 = this._ReadMemory_TagSelect(data.ToString(), uid);
            if (!readPacket1.Equals(RESULT_STATUS_NAK))
            {
                Init_cnt++;

                readPacket1 = HexConverter.HexToDecEx(readPacket1.Substring(0, 6)) + g_MultiTag
                              + readPacket1.Substring(6, 2);
            }

            for (int i = 0; i < (readLength / 8); i++)
            {
                data = string.Format("{0:X2}", addressNo++);
                string blockData = _ReadMemory_TagSelect(data.ToString(), uid);
                if (!blockData.Equals(RESULT_STATUS_NAK))
                {
                    Init_cnt++;
                    userID += blockData;
                }
                readtag_cnt += 8;
            }

            _Output(string.Format("ReadUser_Select methord Execute(block num:{0} LibraryCode : {1}", addressNo, readPacket1), 0);

            userID = HexConverter.HexToChar(userID);

            if (Init_cnt == (readLength / 8) + 1)
            {
                return readPacket1 + g_MultiTag + userID;
            }
            else
            {
                return RESULT_STATUS_NAK;
            }

        }
        /// <summary>
        /// Works like WriteBook, but LibNo gets 18 appended and goes to block 00. UserID, at most
        /// 14 characters, is hex-encoded, padded to 32 characters and written to blocks 03 to 06.
        /// The return codes match WriteBook, with a 0 result needing all five writes.
        /// </summary>
        public int WriteUser(string LibNo, string UserID)
        {
            if (LibNo.Length != 6)
            {
                return -1;
            }
            if (UserID.Length > 14)
            {
                return -1;
            }

            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            int addressNo = 0x03;
            int writeLength = 32;
            int writeCnt = 0;
            int successCnt = 0;
            int result = -1;

            string data = string.Empty;

            LibNo = HexConverter.DecToHex(LibNo);
            LibNo += "18";
            UserID = HexConverter.CharToHex(UserID);
            UserID = UserID.PadRight(writeLength, '0');

            string readPacket = GetUID();
            if (string.IsNullOrEmpty(readPacket))
            {
                return -2;
            }

            if (readPacket.Split('|').Length > 1)
            {
                return 2;
            }

            if (!readPacket.Equals(RESULT_STATUS_NAK))
            {
                if (readPacket.Length > 16)
                {
                    return 2;
                }

                data = string.Format("{0:X2}", 0x00);

                _Reader_Close();
                _Reader_Open();
                result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), LibNo, readPacket);
                if (result == 0)
                {
                    successCnt++;
                }
                for (int i = 0; i < (writeLength / 8); i++)
                {
                    data = string.Format("{0:X2}", addressNo);
                    result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), UserID.Substring(writeCnt, 8),
                                                         readPacket);
                    if (result == 0)
                    {
                        successCnt++;
                    }
                    _Output(string.Format("WriteUser methord Execute(block num:{0} write result : {1}", addressNo,
                                          result), 0);

                    writeCnt += 8;
                    addressNo++;
                }
            }

            if (successCnt == (writeLength / 8) + 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// Same as WriteUser, but for a given UID, with no tag read first; the close and open
        /// frames are still sent before the writes.
        /// </summary>
        public int WriteUser_Select(string LibNo, string UserID, string uid)
        {
            if (LibNo.Length != 6)
            {
                return -1;
            }
            if (UserID.Length > 14)
            {
                return -1;
            }

            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE;
            _DataInit();

            int addressNo = 0x03;
            int writeLength = 32;
            int writeCnt = 0;
            int successCnt = 0;
            int result = -1;

            string data = string.Empty;

            LibNo = HexConverter.DecToHex(LibNo);
            LibNo += "18";
            UserID = HexConverter.CharToHex(UserID);
            UserID = UserID.PadRight(writeLength, '0');
            _Reader_Close();
            _Reader_Open();
            data = string.Format("{0:X2}", 0x00);
            result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), LibNo, uid);
            if (result == 0)
            {
                successCnt++;
            }
            for (int i = 0; i < (writeLength / 8); i++)
            {
                data = string.Format("{0:X2}", addressNo);
                result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), UserID.Substring(writeCnt, 8),
                                                     uid);
                if (result == 0)
                {
                    successCnt++;
                }
                _Output(string.Format("WriteUser_Select methord Execute(block num:{0} write result : {1}", addressNo,
                                      result), 0);

                writeCnt += 8;
                addressNo++;
            }

            if (successCnt == (writeLength / 8) + 1)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        #endregion

        #region Private_Function
        /// <summary>
        /// Holds the event thread until the reply seems complete. It polls every 20 ms and exits
        /// once the previous sample was at least 5 bytes and the new sample did not grow. For
        /// example, 3 bytes on entry followed by 10 and then 10 ends after two sleeps. If fewer
        /// than 5 bytes ever arrive, it stops only when Wait clears Waiting.
        /// </summary>
        private void Reader_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int currBuf = this.Reader.BytesToRead;
            int checkBuf = 0;
            while (Waiting && (currBuf < 5 || currBuf < checkBuf))
            {
                //Delay
                currBuf = checkBuf;
                Thread.Sleep(20);
                checkBuf = this.Reader.BytesToRead;
            }
            Waiting = false;
        }

        public void Wait()
        {

            // Waits for the receive handler until about 100 ms (10 x 10 ms) pass with no new
            // bytes, then clears Waiting itself so a missing reply cannot block forever.
            int lastCount = 0;
            for (int i = 0; Waiting && i < 10; i++)
            {
                Thread.Sleep(10);
                int count = (this.Reader != null && this.Reader.IsOpen) ? this.Reader.BytesToRead : 0;
                if (count > lastCount)
                {
                    lastCount = count;
                    // Setting i to -1 lets the loop increment restart the 10-step count after each
                    // growth, so a reply that keeps arriving is waited for to its end.
                    i = -1;
                }
            }

            Waiting = false;
        }

        /// <summary>
        /// Returns true and sets g_strData when a reply is taken. time is an extra pause in
        /// milliseconds before the port is read: 40 for UID reads, selected block reads and plain
        /// writes, 20 for selected writes, and 1 for the rest.
        /// </summary>
        private bool _Reader_WriteFile(byte[] bufffer, int length, int time)
        {
            String strTmp = string.Empty;

            try
            {
                _Output(string.Format("==> action : {0}, command : {1}", _action, HexConverter.DecToHex(bufffer, length)), 0);
                // Waiting is raised before Write so that a reply which arrives immediately is
                // still waited for.
                Waiting = true; //응답기다리기시작
                this.Reader.Write(bufffer, 0, length);
                Wait();

                while (Waiting) Application.DoEvents();
                //Delay
                System.Threading.Thread.Sleep(time);

                //Read
                int byteRead = this.Reader.BytesToRead;
                // Every byte waiting on the port is taken and turned into two uppercase hex
                // digits; for example, the bytes 0A 1F 00 become 0A1F00.
                byte[] buffer = new byte[byteRead];

                if (byteRead > 0) this.Reader.Read(buffer, 0, byteRead);

                for (int i = 0; i < byteRead; i++)
                {
                    strTmp += string.Format("{0:X2}", buffer[i]);
                }

                // Replies longer than three bytes are rejected unless their third byte, at
                // characters 4 and 5, is 00 or 0E. For example, 0A1F02FF is rejected and 0A1F0EFF
                // is accepted. Replies of three bytes or fewer, including none at all, pass
                // unchecked.
                if (strTmp.Length > 6)
                {
                    if (!(strTmp.Substring(4, 2) == "00") && !(strTmp.Substring(4, 2) == "0E"))
                    {
                        return false;
                    }
                }
                _Output(string.Format("<== receive (len:{0}, data:{1})", byteRead, g_strData = strTmp), 0);
                return true;
            }
            catch (Exception ex)
            {
                // After an exception while connected, the port is closed and Connect is called
                // again with the stored name. Disconnect clears _IsConnect first, so an exception
                // inside that reconnect does not start another one. The command itself still
                // returns false.
                _Output(g_strError = string.Format("Error >> {0}", ex.Message), 1);
                if (_IsConnect)
                {
                    this.Disconnect();
                    Thread.Sleep(50);
                    this.Connect(this._Port);
                    Thread.Sleep(50);
                }
                return false;
            }
        }
        /// <summary>
        /// Sends a fixed six-byte frame. A rejected reply is only logged, and callers carry on
        /// regardless. Because it calls _DataInit, g_strData is also cleared.
        /// </summary>
        private void _Reader_Open()
        {
            _DataInit();
            buffer[idx++] = (byte)0x05;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x02;//Tag Format
            buffer[idx++] = (byte)0xF0;//On
            buffer[idx++] = 0x49;
            buffer[idx++] = (byte)0xA9;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                _Output("Antenna detect on", 0);
            }
        }
        /**
         * Antenna Close
         */
        private void _Reader_Close()
        {
            // Follows the same pattern as _Reader_Open with its own fixed frame; a rejected reply
            // is only logged.
            _DataInit();
            buffer[idx++] = (byte)0x05;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x01;//Tag Format
            buffer[idx++] = (byte)0xF0;//On
            buffer[idx++] = (byte)0x21;
            buffer[idx++] = (byte)0x83;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                _Output("Antenna detect off", 0);
            }
        }
        /// <summary>
        /// Does not call _DataInit; it overwrites buffer from index 0 and relies on the caller to
        /// have reset state. A rejected exchange returns UnKown, while an accepted one returns the
        /// whole reply text for the caller to search.
        /// </summary>
        private string _Reader_GetUID()
        {
            idx = 0;
            buffer[idx++] = (byte)0x05;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x01;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0xAE;
            buffer[idx++] = (byte)0x74;

            if (!this._Reader_WriteFile(buffer, idx, 40))
            {
                return RESULT_STATUS_UNKNOW;
            }
            return g_strData;
        }
        /// <summary>
        /// Same pattern as _Reader_GetUID with its own fixed frame; GetUID uses this command only
        /// for the JALBEVIK100MR reader type.
        /// </summary>
        private string _Reader_GetUID_Multi()
        {
            idx = 0;
            buffer[idx++] = (byte)0x05;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x01;
            buffer[idx++] = (byte)0x06;
            buffer[idx++] = (byte)0x98;
            buffer[idx++] = (byte)0x11;
            if (!this._Reader_WriteFile(buffer, idx, 40))
            {
                return RESULT_STATUS_UNKNOW;
            }
            return g_strData;
        }
        /// <summary>
        /// Returns the raw info reply text, or UnKown when the exchange is rejected; GetReaderInfo
        /// does the parsing.
        /// </summary>
        private string _Reader_Infomation()
        {
            idx = 0;
            buffer[idx++] = (byte)0x05;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0x00;
            buffer[idx++] = (byte)0xF0;
            buffer[idx++] = (byte)0xF9;
            buffer[idx++] = (byte)0x9A;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return RESULT_STATUS_UNKNOW;
            }
            return g_strData;
        }
        /// <summary>
        /// Makes a single read without sending the close and open frames first. It returns
        /// RESULT_STATUS_NAK where GetUID_SingleEx would return RESULT_STATUS_NONE.
        /// </summary>
        public string ReadUID()
        {
            _action = ACTION.UID_SINGLE_READ;
            _DataInit();
            string data = this._Reader_GetUID();

            int idx = data.IndexOf(READER_SINGLE_READ);
            if (idx >= 0)
            {
                return HexConverter.ReverseUID(data.Substring(idx + 8, 16));
            }
            else
            {
                return RESULT_STATUS_NAK;
            }
        }
        /**
     * 해당영역에 있는 Tag중 선택된 TagNo만 인식한다
     */
        public int Select(string uid)
        {
            return _Select(uid);
        }
        /// <summary>
        /// The 12-byte body is 4 fixed bytes plus the 8 bytes from the reversed UID; with the CRC,
        /// 14 bytes are sent. Returns 0 only on the READER_OPEN_CLOSE reply, and 1 otherwise,
        /// including when the exchange is rejected.
        /// </summary>
        private int _Select(string uid)
        {
            _action = ACTION.SELECT;
            _DataInit();
            uid = HexConverter.ReverseUID(uid);
            byte[] tmpBuffer = new byte[12];
            byte[] uiBuffer = HexConverter.HexToDec(uid);

            idx = 0;
            tmpBuffer[idx++] = (byte)0x0D;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x25;
            tmpBuffer[idx++] = (byte)0x00;

            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return 1;
            }
            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }

        /**
                  * UHF Data Block 00 BitWord Read
                  */
        public string ReadMemory(string number)
        {
            string data = string.Empty;
            return _ReadMemory(number);
        }
        /// <summary>
        /// Reads one block from whichever tag answers. The 5-byte body is 4 fixed bytes plus the
        /// first byte of HexToDec(number), and 7 bytes go out with the CRC. The block's 4 bytes are
        /// characters 8 to 15 of the reply.
        /// </summary>
        private string _ReadMemory(string number)
        {

            _action = ACTION.BLOCK_READ;
            _DataInit();
            byte[] tmpBuffer = new byte[5];
            idx = 0;
            tmpBuffer[idx++] = (byte)0x06;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x20;
            tmpBuffer[idx++] = (byte)0x01;
            byte[] byt = HexConverter.HexToDec(number);
            tmpBuffer[idx++] = Convert.ToByte(byt[0]);

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);
            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 1))
            {
                return RESULT_STATUS_NAK;
            }
            // A reply shorter than 16 hex characters holds no block data.
            if (g_strData.Equals(READER_MULTI_TAG_READ) || g_strData.Length < 16)
            {
                return RESULT_STATUS_NAK;
            }

            return (g_strData.Substring(8, 8));
        }
        public string ReadMemory_TagSelect(string number, string uid)
        {
            string data = string.Empty;
            return _ReadMemory_TagSelect(number, uid);
        }
        /// <summary>
        /// The 13-byte body is 4 fixed bytes, 8 bytes from the reversed UID and the block byte from
        /// HexToDec(number). Fifteen bytes are sent, and the pause before reading is 40 ms.
        /// </summary>
        private string _ReadMemory_TagSelect(string number, string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            uid = HexConverter.ReverseUID(uid);
            byte[] tmpBuffer = new byte[13];

            byte[] uiBuffer = HexConverter.HexToDec(uid);

            idx = 0;
            tmpBuffer[idx++] = (byte)0x0E;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x20;
            tmpBuffer[idx++] = (byte)0x00;

            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            byte[] byt = HexConverter.HexToDec(number);
            tmpBuffer[idx++] = Convert.ToByte(byt[0]);

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 40))
            {
                return RESULT_STATUS_NAK;
            }

            int tmpidx = g_strData.IndexOf(READER_MULTI_TAG_READ);//읽으려는 Tag가 1개 이상인 경우
            if (tmpidx >= 0)
            {
                g_strData = g_strData.Replace(READER_MULTI_TAG_READ, "");
            }

            // Any READER_MULTI_TAG_READ text has already been removed, so what is left must still
            // hold 16 characters. Characters 8 to 15 are then the block's 4 data bytes as 8 hex
            // digits.
            if (g_strData.Length < 16)
            {
                return RESULT_STATUS_NAK;
            }

            return g_strData.Substring(8, 8);
        }
        /**
         * HEX값이 전송됨 (数据 ReadWord)WriteWord
         */
        public int WriteMemory(TagType type, string number, string writeData)
        {
            return _WriteMemory(type, number, writeData);
        }
        /// <summary>
        /// writeData must be exactly 8 hex characters, one 4-byte block; otherwise the method
        /// returns -1 and sends nothing. number is parsed as hex by Convert.ToByte, so 0C selects
        /// block 12, and a value over FF throws.
        /// </summary>
        private int _WriteMemory(TagType type, string number, string writeData)
        {
            if (writeData.Length != 8)
            {
                return -1;
            }

            _action = ACTION.BLOCK_WRITE;

            _DataInit();

            // The 9-byte body is 3 fixed bytes, a type byte chosen by TagType, the block byte and
            // the 4 data bytes; with the CRC, 11 bytes go out. It returns 0 only on the
            // READER_OPEN_CLOSE reply.
            byte[] tmpBuffer = new byte[9];
            idx = 0;
            tmpBuffer[idx++] = (byte)0x0A;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x21;
            if (type == TagType.First) tmpBuffer[idx++] = (byte)0x01;//자료형RR-9015 특수문자
            else tmpBuffer[idx++] = (byte)0x09;//ASCII
            tmpBuffer[idx++] = Convert.ToByte(number, 16);
            byte[] byt = HexConverter.HexToDec(writeData);
            for (int i = 0; i < byt.Length; i++)
            {
                tmpBuffer[idx++] = byt[i];
            }

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 40))
            {
                return 1;
            }

            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }
        /**
         * HEX값이 전송됨 (数据 ReadWord)WriteWord
         */
        public int WriteMemory_TagSelect(TagType type, string number, string writeData, string uid)
        {
            return _WriteMemory_TagSelect(type, number, writeData, uid);
        }
        /// <summary>
        /// Used by every book, user, init and map write. The 17-byte body is 3 fixed bytes, the
        /// type byte, 8 UID bytes after ReverseUID, the block byte and 4 data bytes, so 19 bytes
        /// are sent. Returns -1 for data that is not 8 characters, 0 on the READER_OPEN_CLOSE
        /// reply, and 1 otherwise.
        /// </summary>
        public int _WriteMemory_TagSelect(TagType type, string number, string writeData, string uid)
        {
            if (writeData.Length != 8)
            {
                return -1;
            }

            _action = ACTION.BLOCK_WRITE_SELECT;
            _DataInit();

            uid = HexConverter.ReverseUID(uid);

            byte[] tmpBuffer = new byte[17];
            idx = 0;
            tmpBuffer[idx++] = (byte)0x12;
            tmpBuffer[idx++] = (byte)0x00;
            tmpBuffer[idx++] = (byte)0x21;
            if (type == TagType.First) tmpBuffer[idx++] = (byte)0x00;//자료형RR-9015 특수문자
            else tmpBuffer[idx++] = (byte)0x08;//ASCII

            byte[] uiBuffer = HexConverter.HexToDec(uid);
            for (int i = 0; i < uiBuffer.Length; i++)
            {
                tmpBuffer[idx++] = uiBuffer[i];
            }

            tmpBuffer[idx++] = Convert.ToByte(number, 16);
            byte[] byt = HexConverter.HexToDec(writeData);
            for (int i = 0; i < byt.Length; i++)
            {
                tmpBuffer[idx++] = byt[i];
            }

            byte crc_1 = Convert.ToByte(this.crc_16all(tmpBuffer) & 0xFF);
            byte crc_2 = Convert.ToByte((this.crc_16all(tmpBuffer) >> 8) & 0xFF);

            idx = 0;
            while (idx < tmpBuffer.Length)
            {
                buffer[idx] = tmpBuffer[idx];
                idx++;
            }

            buffer[idx++] = crc_1;
            buffer[idx++] = crc_2;

            if (!this._Reader_WriteFile(buffer, idx, 20))
            {
                return 1;
            }

            if (!g_strData.Equals(READER_OPEN_CLOSE))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Connects, runs GetUID and disconnects in one call. The Connect result is not checked. As
        /// in Connect, the port argument is used only when no COM name is stored yet.
        /// </summary>
        public string GetUID_Repeat(string port)
        {
            string data = string.Empty;
            Connect(port);
            _DataInit();
            string result = GetUID();
            Disconnect();
            return result;
        }

        #endregion

        #region Tag Init
        /// <summary>
        /// Writes 00000000 to blocks 00 through 1A, which is 27 blocks (0x1B), of the single tag in
        /// the field. It times the UID read and the writes with Environment.TickCount for the log.
        /// </summary>
        public int TagInit()
        {
            int Start_Time = 0;
            int End_Time = 0;

            Start_Time = Environment.TickCount;
            End_Time = Environment.TickCount;
            int blockNo = 0;
            int wordCnt = 0x1B;
            int okCnt = 0;
            int result = -1;
            string data = string.Empty;
            string wrmData = "00000000";
            TagType Type = TagType.Second;

            Start_Time = Environment.TickCount;
            string uid = GetUID();
            End_Time = Environment.TickCount;

            _Output(string.Format("Reading time(GetUID :{0})", End_Time - Start_Time), 0);

            // Split uses a literal '|', matching GetUID output only while Multi keeps its default.
            // Several UIDs return 2 before anything is written.
            if (uid.Split('|').Length > 1)//Tag가 1개 이상인 경우
            {
                return 2;
            }
            if (!uid.Equals(RESULT_STATUS_NAK))
            {
                Start_Time = Environment.TickCount;
                _Reader_Close();
                _Reader_Open();
                Thread.Sleep(20);
                data = string.Format("{0:X2}", 0x00);

                for (int i = 0; i < wordCnt; i++)
                {
                    data = string.Format("{0:X2}", i);

                    result = this._WriteMemory_TagSelect(Type, Convert.ToString(data), wrmData, uid);
                    if (result == 0)
                    {
                        okCnt++;
                    }

                    _Output(string.Format("TagInit methord Execute(block num:{0} write result : {1}", blockNo, result), 0);
                }
                End_Time = Environment.TickCount;

                _Output(string.Format("Reading time(TagInit :{0})", End_Time - Start_Time), 0);
            }

            // Returns 0 only when all 27 writes reported 0; a single failed block makes the result
            // 1.
            if (okCnt == wordCnt)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region 사용자 맵 저장 기능
        /// <summary>
        /// Writes blocks 0B through 1B, 17 blocks, taking 4 bytes per block from writeData starting
        /// at index 0x2C (44). Block 0B gets bytes 44 to 47 and block 1B gets bytes 108 to 111, so
        /// writeData needs at least 112 bytes. Only the open frame is sent first.
        /// </summary>
        public int WriteMemory_Map(byte[] writeData, string uid)
        {
            TagType Type = TagType.Second;
            _action = ACTION.BLOCK_WRITE_SELECT;
            _DataInit();
            string data = string.Empty;
            bool result = true;

            _Reader_Open();

            int memCnt = 0x2C;
            for (int i = 0x0B; i <= 0x1B; i++)
            {
                string block = string.Format("{0:X2}", i);
                string wrmData = string.Empty;

                for (int k = 0; k < 4; k++)
                {
                    wrmData += string.Format("{0:X2}", writeData[memCnt++]);
                }

                int ret = this._WriteMemory_TagSelect(Type, block, wrmData, uid);

                // The loop stops at the first block that returns 1, leaving the later blocks
                // unwritten, and the method then returns 1.
                if (ret == 1)
                {
                    result = false;
                    break;
                }
            }
            if (!result) return 1;
            return 0;
        }

        /// <summary>
        /// Reads the same 17 blocks, 8 hex characters each and 136 in all, and passes them to
        /// HexToDec. Element 0 of the result belongs to block 0B, whereas WriteMemory_Map takes
        /// block 0B's bytes from index 44 of its input.
        /// </summary>
        public byte[] ReadMemory_Map(string uid)
        {
            _action = ACTION.BLOCK_READ_SELECT;
            _DataInit();

            string pData = string.Empty;
            byte[] readData = null;

            for (int i = 0x0B; i <= 0x1B; i++)
            {
                string blockData = this._ReadMemory_TagSelect(string.Format("{0:X2}", i), uid);
                if (blockData.Equals(RESULT_STATUS_NAK)) return null;
                pData += blockData;
            }
            // A block that fails to read gives null, so HexToDec receives hex text only.
            if (!string.IsNullOrEmpty(pData)) readData = HexConverter.HexToDec(pData);
            return readData;
        }

        #endregion

        #region Private_Fuction

        /**
         * Data버퍼 초기화
         */
        private void _DataInit()
        {
            // Resets the shared frame state before a command. idx goes to 0, g_list and g_strData
            // are emptied, and a fresh buffer of LENGTH bytes is allocated, so bytes from an
            // earlier, longer frame are not carried into the next one.
            this.idx = 0;
            g_list.Clear();
            this.g_strData = string.Empty;
            this.buffer = new byte[LENGTH];
            for (int i = 0; i < LENGTH; i++)
            {
                buffer[i] = 0x0;
            }
        }

        /// <summary>
        /// Turns a reply text into a RESULT_STATUS value according to _action and logs the mapping.
        /// For UID_MULTI_READ, and for single-read replies that match none of the cases, it returns
        /// an empty string.
        /// </summary>
        private string _GetInfo(string value)
        {
            string strTmp = string.Empty;
            switch (_action)
            {
                case ACTION.UID_SINGLE_READ:
                    if (value.Equals(READER_OPEN_CLOSE))
                    {
                        strTmp = RESULT_STATUS_NAK;
                    }
                    else if (value.Equals(READER_MULTI_TAG_READ))
                    {
                        strTmp = RESULT_STATUS_OVERLAP;
                    }
                    else if (value.Equals(RESULT_STATUS_UNKNOW))
                    {
                        strTmp = RESULT_STATUS_OVERLAP;
                    }

                    break;

                case ACTION.SET_EAS:
                case ACTION.RESET_EAS:
                    if (value.Equals(READER_OPEN_CLOSE))
                    {
                        strTmp = RESULT_STATUS_OK;
                    }
                    else if (value.Equals(READER_MULTI_TAG_READ))
                    {
                        strTmp = RESULT_STATUS_OVERLAP;
                    }
                    else
                    {
                        strTmp = RESULT_STATUS_NONE;
                    }

                    break;

                case ACTION.UID_MULTI_READ:
                    break;

                default:
                    strTmp = RESULT_STATUS_NONE;
                    break;
            }
            _Output(string.Format("GetInfo[action : {0}, {1}->{2}]", _action, value, strTmp), 0);
            return strTmp;
        }

        private void _Output(string message, int level)
        {

            // Appends a timestamped line to JALBEVIK_Reader_log.txt in the application's startup
            // folder, opening and closing the file for each message. In debug mode every message
            // is written; otherwise only messages with a level above 0 are written, which is the
            // level the error paths here pass.
            string logDir = System.Windows.Forms.Application.StartupPath;

            if (_Debug)
            {
                StreamWriter writeLog = new StreamWriter(string.Format("{0}\\JALBEVIK_Reader_log.txt", logDir), true, Encoding.Default);
                writeLog.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString(@"yyyy-MM-dd HH:mm.ss"), "JALBEVIK-100MR", message));
                writeLog.Close();
                return;
            }
            if (level > 0)
            {
                StreamWriter writeLog = new StreamWriter(string.Format("{0}\\JALBEVIK_Reader_log.txt", logDir), true, Encoding.Default);
                writeLog.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString(@"yyyy-MM-dd HH:mm.ss"), "JALBEVIK-100MR", message));
                writeLog.Close();
            }
        }

        /**
         * CRC_16값 산출 공식
         */
        private long crc_16all(byte[] data_p)
        {
            // Computes the reflected CRC-16 with polynomial 0x8408, the bit-reversed CCITT
            // polynomial, starting from 0xFFFF with no final XOR. Each byte is XORed into the low
            // end, followed by eight right shifts, and the polynomial is XORed in whenever a 1 bit
            // shifts out. For example, a first byte of 0x00 leaves 0xFFFF, whose first shift gives
            // 0x7FFF ^ 0x8408 = 0xFBF7. Callers append the low byte first.
            int i, j;
            long crc_ccitt_poly = 0x8408;

            long rdData = 0xFFFF;
            for (i = 0; i < data_p.Length; i++)
            {
                rdData = rdData ^ data_p[i];

                for (j = 0; j < 8; j++)
                {
                    if ((rdData & 0x0001) > 0) rdData = (ushort)((rdData >> 1) ^ crc_ccitt_poly);
                    else rdData = rdData >> 1;
                }
            }
            return rdData;
        }

        /**
         * CRC_16값 산출 공식
         */
        private long crc_16(byte[] data_p)
        {
            // Computes the same CRC as crc_16all but skips the last two bytes of the array, so it
            // can run over a frame whose final two bytes hold a CRC. An array of fewer than 2
            // bytes leaves 0xFFFF.
            int i, j;
            long crc_ccitt_poly = 0x8408;

            long rdData = 0xFFFF;
            for (i = 0; i < data_p.Length - 2; i++)
            {
                rdData = rdData ^ data_p[i];

                for (j = 0; j < 8; j++)
                {
                    if ((rdData & 0x0001) > 0) rdData = (ushort)((rdData >> 1) ^ crc_ccitt_poly);
                    else rdData = rdData >> 1;
                }
            }
            return rdData;
        }
        #endregion
    }
}
