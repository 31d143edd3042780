/*
 * Drives a serial-port RFID reader: it opens a COM port, sends binary command frames, and turns
 * the hex-encoded replies into tag UID strings or block-write results. The public methods set
 * _action, reset the shared command buffer with _DataInit, and call private frame builders. Every
 * frame goes through _Reader_WriteFile, which writes the frame, waits for the DataReceived handler
 * or a timeout, and stores the reply as uppercase hex in g_strData for the caller to parse. All
 * exchanges share one port, one buffer, one reply string and the Waiting flag, and Connect must
 * succeed before any read or write. Failures come back as status strings or integer codes, with
 * text kept in ErrorMsg and a log file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;


namespace DRADETEC
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class RR3036 : IExplicitInterface
	{
        private int DEFAULT_MAX_READ = 4;  
		
		private const int DEFAULT_SLEEP =1;
		
		/// <summary>
		/// The current action is read only by the command log line in _Reader_WriteFile, so it
		/// labels log entries and steers no branch.
		/// </summary>
		private enum ACTION{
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
		};

		/// <summary>
		/// Status strings returned in place of a UID: RESULT_STATUS_NONE means no tag or no reply,
		/// and RESULT_STATUS_UNKNOW marks a failed exchange.
		/// </summary>
		public string RESULT_STATUS_OK = "OK";
		public string RESULT_STATUS_ACK = "ACK";
		public string RESULT_STATUS_NAK = "NAK";
		public string RESULT_STATUS_NONE = "";
		public string RESULT_STATUS_UNKNOW = "UnKown";
		public string RESULT_STATUS_OVERLAP = "Overlap";
		public string RESULT_STATUS_MULTI = "MultiTag";

		/// <summary>
		/// Write position in buffer while a frame is built; once the frame is complete it equals
		/// the frame length passed to _Reader_WriteFile.
		/// </summary>
		private int idx;
		private RR3036.ACTION _action = RR3036.ACTION.STOP;
		/// <summary>
		/// Hex text of the last reply accepted by _Reader_WriteFile; parsers read it right after
		/// each exchange, and _DataInit clears it.
		/// </summary>
		private string g_strData = string.Empty;
		/// <summary>
		/// Result list shared by the public UID methods that use it; each of them clears it before
		/// filling it.
		/// </summary>
		private List<string> g_list = new List<string>();

		/// <summary>
		/// Once this is set, Connect reuses it and skips the registry lookup; it is cleared on
		/// every connect failure, so the next call looks up the port again.
		/// </summary>
		private string _Port = string.Empty;
		private string g_strError = string.Empty;


		private char g_TagSplit = '|';
		/// <summary>
		/// Separator placed between UIDs in joined results.
		/// </summary>
		private char g_MultiTag = '|';		

		/* READER COMMAND */
		private const int LENGTH = 30;
		private const string READER_SINGLE_READ = "0D0000";
		private const string READER_OPEN_CLOSE = "040000525A";
		private const string READER_MULTI_TAG_READ = "04000E2CB3";
		private const string READER_READIL_FAIL = "04000A";
		private const string READER_WRITE_FAIL = "05000F0F";
		private const int MAX_TAD_READ = 7;
		/// <summary>
		/// Command frame being built; _DataInit replaces it with a fresh zeroed array, and only the
		/// first idx bytes are sent.
		/// </summary>
		private byte[] buffer;
		private System.IO.Ports.SerialPort Reader;

		private int tickStart;
		private int tickEnd;
		private int g_runTime;
		private int Multytype;

		private bool bMultiRead;

		private bool _Debug = false;
		private bool _IsConnect = false;
		public bool Debug_Mode
		{	
			get{return this._Debug;}
			set{this._Debug = value;}
		}

		public bool IsOpen
		{
			get{return _IsConnect;}
			set{this._IsConnect = value;}
		}

		public string ErrorMsg
        {
			get{return g_strError;}
        }

		public char TagSplit
		{
			get {return g_TagSplit;}
			set{g_TagSplit = value;}
		}

		public char Multi
		{
			get {return g_MultiTag;}
			set {g_MultiTag = value; }
		}

		/// <summary>
		/// Debug mode is on from construction, so _Output logs every message, not just errors,
		/// until a caller clears Debug_Mode; _DataInit allocates the buffer the frame builders
		/// index into.
		/// </summary>
		public RR3036()
		{
			Debug_Mode = true;
			_DataInit();
			_action = RR3036.ACTION.STOP;
		}

		public int JALBEVIK_Connect(string port)
		{
			return Connect(port);
		}

		public int JALBEVIK_Disconnect()
		{

			return Disconnect();
		}

		/// <summary>
		/// com port auto connect 
		/// </summary>
		/// <returns>0 : connection success, 1 : connection fail</returns>
		public int ConnectAuto()
		{
			// With an empty argument the port can only come from the registry value; if that value
			// is missing, the COM check in Connect fails and 1 is returned.
			return Connect("");
		}
		public int Connect(string port)
		{
			try
			{
				// The registry value wins over the argument, and port is used only when the
				// registry has no value. Example: with the registry empty and port "COM3", _Port
				// becomes "COM3".
				if( _Port == string.Empty)
				{
					string _strReaderReg = "SOFTWARE\\DRADETEC\\RR3036";
					string _strPortKey = "port";
					var _strPort = Misc._GetRegInfo_2(_strReaderReg,_strPortKey);
					
					if(!string.IsNullOrEmpty(_strPort))
					{
						_Port = _strPort; //registry default port
					}
					else
					{
						_Port = port;
					}
					
					_action = ACTION.OPEN;

					// Any name containing COM passes, e.g. "COM3"; "" or "3" fails here, and _Port
					// is reset so the next call retries the lookup.
					if( _Port.IndexOf("COM") < 0)
					{
						// wrong COM# input
						g_strError = "port is not valied";
						_Output(g_strError,1);
						_Port = string.Empty;
						return 1;
					}
				}


				// Each connect starts from a fresh SerialPort carrying one DataReceived handler,
				// including the reconnect done inside _Reader_WriteFile.
				if(this.Reader != null)
				{
					this.Reader.Close();
					this.Reader = null; 
				}

				this.Reader = new SerialPort();

				this.Reader.PortName = _Port;
				this.Reader.BaudRate = 19200;
				this.Reader.Parity = Parity.None;
				this.Reader.StopBits = StopBits.One;
				this.Reader.DataBits = 8;
				this.Reader.Handshake = Handshake.None;
				this.Reader.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Reader_DataReceived);
				this.Reader.Open();

				// The information request doubles as a probe: a silent port yields an empty string
				// and a failed exchange yields RESULT_STATUS_UNKNOW, and both are treated as the
				// wrong port.
				string strout = this.GetReaderInfo();
				if(strout == string.Empty || strout == RESULT_STATUS_UNKNOW)
				{
					this.Reader.Close();
					this.Reader = null;
					_Port = string.Empty;
					g_strError = "port is not valied";
					_Output(g_strError,1);
					return 1;
				}

				_IsConnect = true;
				return 0;
			}
			catch(Exception e)
			{
				// Exceptions from opening, e.g. a missing or busy port, end in 1, with the message
				// kept in ErrorMsg.
				this.Reader = null;
				_Port = string.Empty;
				_Output(g_strError =  string.Format("Error >> {0}", e.Message),1);
				return 1;
			}						
		}

		public int Disconnect()
		{
			try
			{
				// Reports 0 and clears IsOpen even when no port was open; _Port is kept, so a
				// later Connect reopens the same port.
				_action = ACTION.CLOSE;
				if(Reader != null && Reader.IsOpen == true)
				{
					_action = ACTION.CLOSE;
					this.Reader.Close();
					this.Reader = null;
				}
				_IsConnect = false;
				return 0;
			}
			catch(Exception e)
			{
				_Output(g_strError =  string.Format("Error >> {0}", e.Message),1);
				return 1;
			}
			
		}


		public string GetReaderInfo()
		{
			_action = ACTION.INFOMATION;

			_DataInit();
			// _DataInit must run first, because _Reader_Infomation only resets idx and writes into
			// the existing buffer.
			string returnkey = this._Reader_Infomation();

			if(string.IsNullOrEmpty(returnkey))
			{
				return RESULT_STATUS_NONE;
			}
			return returnkey;
		}

		public string GetUID()
		{
			g_list.Clear();
			string sOut = string.Empty;

			_action = ACTION.UID_MULTI_READ;

			_DataInit();
			foreach(string k in _Read_UID())
			{
				if(g_list.Contains(k) == false)
				{
					g_list.Add(k);
				}				
			}		

			if(g_list.Count >=  1)
			{
				for(int i = 0 ; i < g_list.Count ; i++)
				{
					
					string s = Convert.ToString(g_list[i]);
					sOut += string.Format("{0}{1}",s,Convert.ToString(g_MultiTag));
				}
				// Drops the separator appended after the last UID. Example: UIDs "E004A1" and
				// "E004B2" with '|' build "E004A1|E004B2|", which is trimmed to "E004A1|E004B2".
				sOut = sOut.Remove(sOut.Length -1);

			}
			else
			{
				return RESULT_STATUS_NONE;
			}

			return sOut;
		}

		public string GetUID_SingleEx()
		{
			g_list.Clear();
			_action = ACTION.UID_SINGLE_READ;
			_DataInit();
			foreach(string k in _Read_UID())
			{
				if(g_list.Contains(k) == false)
				{
					g_list.Add(k);
				}				
			}		

			// Unlike GetUID_Single, no tag gives RESULT_STATUS_UNKNOW, and more than one distinct
			// UID gives RESULT_STATUS_MULTI instead of the first UID.
			if(g_list.Count == 0)
			{
				return RESULT_STATUS_UNKNOW;
			}
			
			if( g_list.Count > 1)
			{
				return RESULT_STATUS_MULTI;
			}
			
			return Convert.ToString(g_list[0]);
		}

		public string ReadUID_ISO15693()
		{
			g_list.Clear();
			string sOut = string.Empty;

			_action = ACTION.UID_MULTI_READ;
			_DataInit();
			List<string> _list = this._ReadUID_ISO15693_Multi();
			// UIDs are added without the duplicate check that GetUID applies.
			this.g_list.AddRange(_list);

			if(g_list.Count >=  1)
			{
				for(int i = 0 ; i < g_list.Count ; i++)
				{
					
					string s = Convert.ToString(g_list[i]);
					sOut += string.Format("{0}{1}",s,Convert.ToString(g_MultiTag));
				}
				sOut = sOut.Remove(sOut.Length -1);

			}
			else
			{
				return RESULT_STATUS_NONE;
			}

			return sOut;
		}

		public string ReadUID_ISO14443()
		{
			g_list.Clear();
			string sOut = string.Empty;

			_action = ACTION.UID_MULTI_READ;
			_DataInit();
			this._Reader_Close();
			this._Reader_Open();
			List<string> _list = this._ReadUID_ISO14443();
			this.g_list.AddRange(_list);

			// This final close runs whether or not a UID was found.
			this._Reader_Close();

			if (g_list.Count >= 1)
			{
				for (int i = 0; i < g_list.Count; i++)
				{

					string s = Convert.ToString(g_list[i]);
					sOut += string.Format("{0}{1}", s, Convert.ToString(g_MultiTag));
				}
				sOut = sOut.Remove(sOut.Length - 1);

			}
			else
			{
				return RESULT_STATUS_NONE;
			}

			return sOut;

		}

		/// <summary>
		/// Works on a local list and skips _DataInit, so g_list is left untouched; it returns the
		/// first UID from _Read_UID, with ISO15693 tags ahead of ISO14443 ones.
		/// </summary>
		public string GetUID_Single()
		{
			List<string> _list = new List<string>();

			_action = ACTION.UID_SINGLE_READ;

			foreach(string k in _Read_UID())
			{
				if(_list.Contains(k) == false)
				{
					_list.Add(k);
				}				
			}		

			if(_list.Count == 0)
			{
				return RESULT_STATUS_NONE;
			}
			

			return Convert.ToString(_list[0]);
		}

		public int WriteUIDData(string writeData, string uid)
		{
			// writeData is written as four 4-character blocks, 07 through 0A. Example:
			// "ABCDEFGHIJKLMNOP" puts "ABCD" in 07, "EFGH" in 08, "IJKL" in 09 and "MNOP" in 0A.
			if(writeData.Length != 16)
			{
				return -1;
			}
			int result = 1;
			// TagType.Second selects mode byte 0x08 in each write frame.
			RR3036.TagType type = TagType.Second;
			
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			// Writing stops at the first failing block, so earlier blocks keep the new data; a -1
			// from a block is also reported as 1.
			result =this._WriteMemorySelected(type, "07", writeData.Substring(0,4),uid);
			if(result != 0)
			{
				return 1;
			}
			result = this._WriteMemorySelected(type,"08", writeData.Substring(4,4),uid);
			if(result != 0)
			{
				return 1;
			}
			result = this._WriteMemorySelected(type,"09", writeData.Substring(8,4),uid);
			if(result != 0)
			{
				return 1;
			}
			result = this._WriteMemorySelected(type,"0A", writeData.Substring(12,4),uid);
			if(result != 0)
			{
				return 1;
			}
			return result;
		}

		
		public int WriteMemory(RR3036.TagType type, string number, string writeData, string uid)
		{
			// Switches the reader to ISO15693 mode before the write; the return codes are those of
			// _WriteMemorySelected.
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);
			return this._WriteMemorySelected(type,number, writeData, uid);
		}

		#region First Thread Serial reading

		public bool Waiting = true;
		/// <summary>
		/// Runs on the serial port's event thread. It samples BytesToRead every 20 ms and stops
		/// once the previous sample reached 5 bytes and the next is no larger, then clears Waiting.
		/// Example: with samples 3, 7, 7 it exits after seeing 7 twice; if the first count is
		/// already 5 or more, it exits at once.
		/// </summary>
		private void Reader_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			int len = this.Reader.BytesToRead;
			int before = 0;


			while ((Waiting) && ((len < 5)||(len < before)))
			{
				len = before;
				Thread.Sleep(20);
				before = this.Reader.BytesToRead;
			}
			Waiting = false;
		}

		public void Wait()
		{ 
			// Polls Waiting for up to 10 × 10 ms and then clears it, so a command waits about 100
			// ms at most, even if the handler never fires.
			for (int i = 0; (Waiting)&&(i<10); i++) 
			Thread.Sleep(10); 
			Waiting = false; 
		}

		#endregion

		private bool _Reader_WriteFile(byte[] bufffer,int length)
		{
			string chRead = string.Empty;
			try
			{
				_Output(string.Format("==> action : {0}, command : {1}",_action,HexConverter.DecToHex(bufffer,length)),0);
        
				Waiting = true;
				// Stale input is discarded first so the reply cannot mix with earlier bytes;
				// whatever arrived by the end of Wait is read in one go, as two uppercase hex
				// digits per byte.
				this.Reader.DiscardInBuffer();
				this.Reader.Write(bufffer,0,length);
				Wait();
				while (Waiting) Application.DoEvents();

				int ReadByte = this.Reader.BytesToRead;
				byte[] bRead = new byte[ReadByte];
				if (ReadByte > 0) this.Reader.Read(bRead, 0, ReadByte);
				for (int i = 0; i < ReadByte; i++)
				{
					chRead += string.Format("{0:X2}", bRead[i]);
				}

				// A reply longer than three bytes must have 00 as its third byte, or the call
				// fails and g_strData keeps its old value. Shorter replies, including none, pass.
				// Example: 06 00 00 04 00 70 6C becomes "0600000400706C" and passes.
				if (chRead.Length > 6)
				{
					if (chRead.Substring(4, 2) != "00")
					{
						return false;
					}		
				}

				_Output(string.Format("<== receive (len:{0}, data:{1})",ReadByte,g_strData = chRead),0);
				return true;

			}
			catch(Exception e)
			{
				// After an I/O error on a connected reader, the port is reopened through
				// Disconnect and Connect with the same name, and this exchange still reports
				// failure. Connect's probe rebuilds buffer and idx.
				_Output(g_strError = string.Format("Error >> {0}",e.Message),1);
				if(_IsConnect == true)
				{
					this.Disconnect();
                    System.Threading.Thread.Sleep(50);
					this.Connect(this._Port);
					System.Threading.Thread.Sleep(50);
				}

				return false;
			}
		}

        private bool isActivateISO15693 = true;

		/// <summary>
		/// Collects ISO15693 UIDs and then ISO14443 UIDs, switching the reader mode for each; the
		/// flag flips on every call.
		/// </summary>
		private List<string> _Read_UID()
		{
			string strout =string.Empty;
			List<string> _list = new List<string>();


            if (isActivateISO15693)
            {
				_list.AddRange(this._ReadUID_ISO15693_Multi());
				_list.AddRange(this._ReadUID_ISO14443());
            }
            else
            {
				_list.AddRange(this._ReadUID_ISO15693_Multi());
				_list.AddRange(this._ReadUID_ISO14443());

			}
            isActivateISO15693 = !isActivateISO15693;

			return _list;
			
		}


		private void _Reader_Open()
		{
			this._DataInit();

			// A fixed six-byte frame whose first byte, 5, counts the bytes that follow, as in
			// every frame built here; a failed exchange is only logged.
			buffer[idx++] = (byte)0x05;  //01. 버퍼의 길이
			buffer[idx++] = (byte)0x00;
			buffer[idx++] = (byte)0x00;
			buffer[idx++] = (byte)0x02;
			buffer[idx++] = (byte)100;

			//06. CRC
			buffer[idx++] = (byte)78;

			if(_Reader_WriteFile(buffer,idx) == false)
			{
				this._Output("Antenna detect on",0);
			}
		}

		private void _Reader_Close()
		{
			this._DataInit();

			buffer[idx++] = 5;
			buffer[idx++] = 0;
			buffer[idx++] = 0;
			buffer[idx++] = 1;
			buffer[idx++] = 255;

			//06. CRC
			buffer[idx++] = 124;

			if (_Reader_WriteFile(buffer, idx) == false)
			{
				this._Output("Antenna detect off", 0);
			}
		}

		private string _Reader_Infomation()
		{
			this.idx = 0;
			
			buffer[idx++]  = (byte)0x05;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x76;
			buffer[idx++]  = (byte)0x6D;

			if(_Reader_WriteFile(buffer,idx) == false)
			{
				return RESULT_STATUS_UNKNOW;
			}		
			
			// Returns the raw reply hex, or RESULT_STATUS_UNKNOW when the exchange fails.
			return g_strData;
		}

		private string _ModeChange_ISO15693()
		{
			// Only idx is reset, so bytes past position 6 from an earlier frame may stay in
			// buffer, but they are not sent; callers discard the returned reply.
			this.idx = 0;
			
			buffer[idx++]  = (byte)0x05;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x06;
			buffer[idx++]  = (byte)0x40;
			buffer[idx++]  = (byte)0x08;

			if(_Reader_WriteFile(buffer,idx) == false)
			{
				return RESULT_STATUS_UNKNOW;
			}		
			
			return g_strData;
		}

        private string _ModeChange_ISO14443()
        {
			this.idx = 0;
			
			buffer[idx++]  = (byte)0x05;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x05;
			buffer[idx++]  = (byte)0xDB;
			buffer[idx++]  = (byte)0x3A;

			if(_Reader_WriteFile(buffer,idx) == false)
			{
				return RESULT_STATUS_UNKNOW;
			}		
			
			return g_strData;
		}

        /// <summary>
        /// not used
        /// </summary>
        /// <returns></returns>
		private string _ReadUID_ISO15693()
		{
			string _out = string.Empty;

			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);


			this._DataInit();
			idx = 0;

			buffer[idx++]  = (byte)0x05;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0x01;
			buffer[idx++]  = (byte)0x00;
			buffer[idx++]  = (byte)0xAE;
			buffer[idx++]  = (byte)0x74;

			if(this._Reader_WriteFile(buffer,idx) == false)
			{
				return RESULT_STATUS_UNKNOW;
			}

			_out = g_strData;


			// Accepts only a reply containing 0D0000, then takes 16 hex characters from offset 8
			// (the eight bytes after the first four) and passes them through
			// HexConverter.ReverseUID.
			if(_out.IndexOf(READER_SINGLE_READ) >= 0)
			{
				_out = _out.Substring(8, 16);
				_out =HexConverter.ReverseUID(_out);
			}
			else
			{
				return RESULT_STATUS_UNKNOW;
			}

			return _out;

		}

        /// <summary>
        /// 현재 UID 읽는 함수를 사용하고 있다.
        /// </summary>
        /// <returns></returns>
        private List<string> _ReadUID_ISO15693_Multi()
        {
			List<string> _uidList = new List<string>();

			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			this._DataInit();

			idx = 0;
			buffer[idx++] = (byte)0x05;  //01. 버퍼 길이 5
			buffer[idx++] = (byte)0x00;
			buffer[idx++] = (byte)0x01;
			buffer[idx++] = (byte)0x06;
			buffer[idx++] = (byte)0x98;

			//06. CRC
			buffer[idx++] = (byte)17;

			// The frame is copied and its length saved because a failing exchange can reconnect,
			// which rebuilds buffer and idx; the second send runs only if the first fails, and it
			// resends the same bytes.
			byte[] cmd = (byte[])buffer.Clone();
			int cmdLen = idx;
			if(_Reader_WriteFile(cmd,cmdLen) == false && this._Reader_WriteFile(cmd,cmdLen) == false)
			{
				return _uidList;
			}

			// 28 hex characters (14 bytes) is a reply holding one tag record: length byte 0x0D
			// gives (13 - 4) / 9 = 1.
			if( g_strData.Length < 28)
			{				
				return _uidList;
			}

			int taglen;

			//Output : [len] [D0] [D1] [tag data (9 bytes each) .......]
			taglen = ((int)(Convert.ToByte(g_strData.Substring(0, 2), 16)) - 4) / 9;
			taglen = Math.Min(taglen, (g_strData.Length - 6) / 18);

            for (int i = 0; i < taglen; i++)
            {
                // Records start after three header bytes (hex offset 6) and take 18 hex characters
                // each, with the 8-byte UID starting one byte in. Example: tag 1 has n = 24, and
                // its UID is characters 26 to 41.
                int n = 6 + i * 9 * 2;
                string strUid = g_strData.Substring(n + 2, 16);
				_uidList.Add(HexConverter.ReverseUID(strUid));
            }

			return _uidList;
        }


		private List<string> _ReadUID_ISO14443()
        {
			List<string> list = new List<string>();

			this._ModeChange_ISO14443();
			Thread.Sleep(DEFAULT_SLEEP);


			this._DataInit();



			idx = 0;
			buffer[idx++] = (byte)0x06;
			buffer[idx++] = (byte)0x00;
			buffer[idx++] = (byte)0x41;
			buffer[idx++] = (byte)0x10;
			buffer[idx++] = (byte)(0x00);
			buffer[idx++] = (byte)0x2B;			//06. CRC
			buffer[idx++] = (byte)0xC2;			//07. CRC

			if(_Reader_WriteFile(buffer,idx) == false)
			{
				return list;
			}

			// The second frame is sent only when the first reply matches this exact byte sequence;
			// any other reply, or a failure, returns an empty list.
			if(this.g_strData.Equals("0600000400706C"))
			{
				idx = 0;
				buffer[idx++] = (byte)0x06;
				buffer[idx++] = (byte)0x00;
				buffer[idx++] = (byte)0x42;
				buffer[idx++] = (byte)0x10;
				buffer[idx++] = (byte)0x00;
				buffer[idx++] = (byte)0x4F;	 //06. CRC
				buffer[idx++] = (byte)0x2D;	 //07. CRC

				if(_Reader_WriteFile(buffer,idx) == false)
				{
					return list;
				}

				if(this.g_strData.Length < 14)
				{
					return list;
				}

				// The UID is the four bytes from offset 3 (hex characters 6 to 13), kept in reply
				// order without ReverseUID; replies shorter than 7 bytes give no UID.
				list.Add(this.g_strData.Substring(6,8));
			}
			else
			{
				return list;
			}

			// Replaces the raw reply in g_strData with the UID found.
			this.g_strData = list[0];


			return list;

			
		}

        /// <summary>
		/// Writes one 4-byte block to the selected ISO15693 tag.
		/// </summary>
		/// <param name="number">read/write memory number(hex String 2byte)</param>
		/// <param name="uid">reverse display UID(String)</param>
		/// <returns>0 : success, 1 : fail, -1 : wrong data length</returns>
		private int _WriteMemorySelected(RR3036.TagType type, string number, string writeData, string uid)
		{
			string outdata = string.Empty;

			if(writeData.Length != 4)
			{
				return -1;
			}

			_action = RR3036.ACTION.BLOCK_WRITE;
			
			//LSB display
			uid = HexConverter.ReverseUID(uid);

			// The 17-byte body is length, 0x00, command, mode, 8 UID bytes, block number and 4
			// data bytes, so uid must decode to exactly 8 bytes; serialdata adds the two CRC
			// bytes.
			byte[] data = new byte[17];
			byte[] serialdata = new byte[19];
			int len = 0;
			byte crc1;
			byte crc2;

			byte[] b;
			byte[] writebyte;


			data[len++] = (byte)0x12;	// length, 18byte
			data[len++] = (byte)0x00;
			data[len++] = (byte)0x21;	// command : 0x21

			if(type == RR3036.TagType.First)
			{
				data[len++] = (byte)0x00;	// mode : 0
			}
			else
			{
				data[len++] = (byte)0x08;	// mode : 8
			}


			// number must be 2byte
			// data bytes must be 4byte
			b = HexConverter.HexToDec(uid);
			for(int i = 0; i < b.Length; i++)
			{
				data[len++] = b[i];

			}
			data[len++] = Convert.ToByte(number,16);
			// Each character of writeData is UTF-8 encoded, so with ASCII text the 4 characters
			// fill the 4 data bytes; a non-ASCII character gives more than 4 bytes and is
			// rejected as a wrong data length.
			writebyte = System.Text.Encoding.UTF8.GetBytes(writeData);
			if(writebyte.Length != 4)
			{
				return -1;
			}
			for(int i = 0; i< writebyte.Length;i++)
			{
				data[len++] = writebyte[i];

			}

			// The CRC over all 17 body bytes is appended low byte first. Example: a CRC of 0x1234
			// is sent as 0x34, then 0x12.
			crc1 = Convert.ToByte(this.crc_16all(data)& 0xFF);
			crc2 = Convert.ToByte(this.crc_16all(data) >> 8 & 0xFF);


			// After the copy len is 17, so the CRC lands at positions 17 and 18, and len ends at
			// 19, the full frame length.
			len = 0;
			for(;len<data.Length;len++)
			{
				serialdata[len] = data[len];
			}


			serialdata[len++] = crc1;
			serialdata[len++] = crc2;


			if( _Reader_WriteFile(serialdata,len) == false)
			{
				return 1;
			}

			return 0;
			
		}


		private void _DataInit()
		{
			// Gives a fresh 30-byte zeroed buffer; arrays already handed out, such as the clone in
			// _ReadUID_ISO15693_Multi, are unaffected.
			this.idx = 0;
			g_strData = string.Empty;
			this.buffer = new byte[RR3036.LENGTH];
			for(int i = 0; i < RR3036.LENGTH; i++)
			{
				buffer[i] = (byte)0x00;
			}
		}

		private void _Output(string message, int level)
		{
			// Appends a timestamped line to a log file in the application folder: every message in
			// debug mode, otherwise only those with a level above 0.
			string _path = Application.StartupPath;

			if(_Debug == true)
			{
				StreamWriter _writer = new StreamWriter( string.Format("{0}\\JALBEVIK_Reader_log.txt", _path),true,Encoding.Default);
				_writer.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"),"RR3036", message));
				_writer.Close();
			}
			else
			{
				if(level > 0)
				{
					StreamWriter _writer = new StreamWriter( string.Format("{0}\\JALBEVIK_Reader_log.txt", _path),true,Encoding.Default);
					_writer.WriteLine(string.Format("[{0} {1}] {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm.ss"),"RR3036", message));
					_writer.Close();
				}
			}
		}

		private long crc_16all(byte[] data_p)
		{
			int i,j;

			// Bitwise CRC-16, LSB first, with polynomial 0x8408, a start value of 0xFFFF and no
			// final inversion; the UInt16 cast keeps the register to 16 bits.
			long CRC16=0x8408L;
			long CRCS1=(0xFFFFL);
			for(i=0;i<data_p.Length;i++)
			{
				CRCS1^= data_p[i];
				for(j=0;j<8;j++)
				{
					if((CRCS1&0x01)>0)

						CRCS1=(System.UInt16)((CRCS1>>1)^CRC16);
					else
						CRCS1=(CRCS1>>1);

				}

			}

			return CRCS1;
		}

		private long crc_16(byte[] data_p)
		{
			int i,j;

			long CRC16=0x8408L;
			long CRCS1=(0xFFFFL);
			// Stops two bytes short of the end, so on a full 19-byte write frame it covers the
			// same 17 bytes that crc_16all covers over the body.
			for(i=0;i<data_p.Length-2;i++)
			{
				CRCS1^= data_p[i];
				for(j=0;j<8;j++)
				{
					if((CRCS1&0x01)>0)
					{
						CRCS1=(System.UInt16)((CRCS1>>1)^CRC16);
					}
					else
					{
						CRCS1=(CRCS1>>1);
					}

				}

			}

			return CRCS1;
		}

		/// <summary>
		/// First (alias A) gives mode byte 0x00 and Second (alias B) gives 0x08 in
		/// _WriteMemorySelected.
		/// </summary>
		public enum TagType
		{
			First, Second,
			A = First, B = Second
		}

	}
}
