using System;
using System.Threading;

namespace DRADETEC
{
	/// <summary>
	/// The IExplicitInterface members of RR3036 and the block access that Reader calls. They follow
	/// JALBEVIK100MR (same ISO 15693 frames: 0x20 read block, 0x21 write block, 0x25 select, 0x03/0x02
	/// EAS commands, same tag memory layout and return codes), sent through RR3036's own
	/// _Reader_WriteFile, which accepts only status 00. The reader is switched to ISO 15693 before
	/// tag access, because a UID read leaves it in ISO 14443 mode.
	/// </summary>
	public partial class RR3036
	{
		#region Block access

		public string GetUID2()
		{
			string tmpUid = string.Empty;
			string uid = GetUID();

			if (uid.Equals(RESULT_STATUS_NONE))
			{
				return RESULT_STATUS_NONE;
			}

			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			// Each UID is prefixed with its tag class: U if block 00 ends in nibble 8, else B if
			// block 11 does, else N (as in JALBEVIK100MR).
			foreach (string k in uid.Split(g_MultiTag))
			{
				string result = this._ReadMemory_TagSelect("00", k);
				char type;
				if (result.Length == 8 && result.Substring(7, 1) == "8")
				{
					tmpUid += string.Format("U|{0}{1}", k, g_MultiTag);
					continue;
				}
				result = this._ReadMemory_TagSelect("11", k);
				type = (result.Length == 8 && result.Substring(7, 1) == "8") ? 'B' : 'N';
				tmpUid += string.Format("{0}{1}{2}{3}", type, g_TagSplit, k, g_MultiTag);
			}

			return tmpUid.Remove(tmpUid.Length - 1);
		}

		/// <summary>
		/// Writes zeros to blocks 00 through 1A of the single tag in the field. Returns 2 when there
		/// are several tags, 0 when every block is written and 1 otherwise.
		/// </summary>
		public int TagInit()
		{
			int okCnt = 0;
			int wordCnt = 0x1B;
			string uid = GetUID();

			if (uid.Split(g_MultiTag).Length > 1)
			{
				return 2;
			}

			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			for (int i = 0; i < wordCnt; i++)
			{
				if (this._WriteMemory_TagSelect(TagType.Second, string.Format("{0:X2}", i), "00000000", uid) == 0)
				{
					okCnt++;
				}
			}
			return okCnt == wordCnt ? 0 : 1;
		}

		/// <summary>
		/// Selects the tag with this UID. Returns 0 on success, 1 otherwise.
		/// </summary>
		public int Select(string uid)
		{
			_action = ACTION.SELECT;
			_DataInit();
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			byte[] frame = new byte[12];
			int len = 0;
			frame[len++] = (byte)0x0D;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x25;
			frame[len++] = (byte)0x00;
			foreach (byte b in HexConverter.HexToDec(HexConverter.ReverseUID(uid)))
			{
				frame[len++] = b;
			}

			if (!this._SendFrame(frame) || !g_strData.Equals(READER_OPEN_CLOSE))
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Reads one block (hex block number) of the selected tag; returns 8 hex characters or NAK.
		/// </summary>
		public string ReadMemory(string number)
		{
			_action = ACTION.BLOCK_READ;
			_DataInit();
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			byte[] frame = new byte[5];
			frame[0] = (byte)0x06;
			frame[1] = (byte)0x00;
			frame[2] = (byte)0x20;
			frame[3] = (byte)0x01;
			frame[4] = Convert.ToByte(number, 16);

			if (!this._SendFrame(frame) || g_strData.Length < 16)
			{
				return RESULT_STATUS_NAK;
			}
			return g_strData.Substring(8, 8);
		}

		public string ReadMemory_TagSelect(string number, string uid)
		{
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);
			return this._ReadMemory_TagSelect(number, uid);
		}

		/// <summary>
		/// Writes 8 hex characters (one 4-byte block) to the tag with this UID. Returns 0 on
		/// success, 1 on failure and -1 on wrong data length.
		/// </summary>
		public int WriteMemory_TagSelect(RR3036.TagType type, string number, string writeData, string uid)
		{
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);
			return this._WriteMemory_TagSelect(type, number, writeData, uid);
		}

		private string _ReadMemory_TagSelect(string number, string uid)
		{
			_action = ACTION.BLOCK_READ_SELECT;
			_DataInit();

			if (uid.Length != 16)
			{
				return RESULT_STATUS_NAK;
			}

			byte[] frame = new byte[13];
			int len = 0;
			frame[len++] = (byte)0x0E;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x20;
			frame[len++] = (byte)0x00;
			foreach (byte b in HexConverter.HexToDec(HexConverter.ReverseUID(uid)))
			{
				frame[len++] = b;
			}
			frame[len++] = Convert.ToByte(number, 16);

			// The reply is LEN 00 00 xx D0 D1 D2 D3 CRC CRC; the data is hex characters 8-15.
			if (!this._SendFrame(frame) || g_strData.Length < 16)
			{
				return RESULT_STATUS_NAK;
			}
			return g_strData.Substring(8, 8);
		}

		private int _WriteMemory_TagSelect(RR3036.TagType type, string number, string writeData, string uid)
		{
			if (writeData.Length != 8 || uid.Length != 16)
			{
				return -1;
			}

			_action = ACTION.BLOCK_WRITE_SELECT;
			_DataInit();

			byte[] frame = new byte[17];
			int len = 0;
			frame[len++] = (byte)0x12;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x21;
			frame[len++] = (type == TagType.First) ? (byte)0x00 : (byte)0x08;
			foreach (byte b in HexConverter.HexToDec(HexConverter.ReverseUID(uid)))
			{
				frame[len++] = b;
			}
			frame[len++] = Convert.ToByte(number, 16);
			foreach (byte b in HexConverter.HexToDec(writeData))
			{
				frame[len++] = b;
			}

			if (!this._SendFrame(frame) || !g_strData.Equals(READER_OPEN_CLOSE))
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Appends the CRC (low byte first) to the frame and sends it.
		/// </summary>
		private bool _SendFrame(byte[] frame)
		{
			byte[] serialdata = new byte[frame.Length + 2];
			long crc = this.crc_16all(frame);
			frame.CopyTo(serialdata, 0);
			serialdata[frame.Length] = Convert.ToByte(crc & 0xFF);
			serialdata[frame.Length + 1] = Convert.ToByte((crc >> 8) & 0xFF);
			return this._Reader_WriteFile(serialdata, serialdata.Length);
		}

		#endregion

		#region Book / User

		/// <summary>
		/// Book tag: block 0B holds the library number (6 digits as 3 bytes) and type byte 11,
		/// blocks 0C-0E the number (at most 12 characters, zero-padded). Returns -1 on bad input,
		/// -2 when no tag is found, 2 when there are several, 0 when all blocks are written and 1
		/// otherwise.
		/// </summary>
		public int WriteBook(string LibNo, string ReqNo)
		{
			return this._WriteTag(LibNo, "11", 0x0B, 0x0C, ReqNo, 12, null);
		}

		public int WriteBook_Select(string LibNo, string ReqNo, string uid)
		{
			return this._WriteTag(LibNo, "11", 0x0B, 0x0C, ReqNo, 12, uid);
		}

		/// <summary>
		/// Member tag: block 00 holds the library number and type byte 18, blocks 03-06 the member
		/// number (at most 14 characters).
		/// </summary>
		public int WriteUser(string LibNo, string UserID)
		{
			return this._WriteTag(LibNo, "18", 0x00, 0x03, UserID, 14, null);
		}

		public int WriteUser_Select(string LibNo, string UserID, string uid)
		{
			return this._WriteTag(LibNo, "18", 0x00, 0x03, UserID, 14, uid);
		}

		/// <summary>
		/// Returns "library|type|number" of the one tag in the field, "" when there is none or a
		/// block cannot be read, and MultiTag when there are several.
		/// </summary>
		public string ReadBook()
		{
			return this._ReadTag(0x0B, 0x0C, 3, null);
		}

		public string ReadUser()
		{
			return this._ReadTag(0x00, 0x03, 4, null);
		}

		/// <summary>
		/// Same as ReadBook for the tag with this UID; NAK when a block cannot be read.
		/// </summary>
		public string ReadBook_Select(string uid)
		{
			return this._ReadTag(0x0B, 0x0C, 3, uid);
		}

		public string ReadUser_Select(string uid)
		{
			return this._ReadTag(0x00, 0x03, 4, uid);
		}

		private int _WriteTag(string LibNo, string typeCode, int headBlock, int startBlockNo, string text, int maxLength, string uid)
		{
			if (LibNo.Length != 6 || text.Length > maxLength)
			{
				return -1;
			}

			int blockCnt = (maxLength + 3) / 4;
			string head = HexConverter.DecToHex(LibNo) + typeCode;
			string data = HexConverter.CharToHex(text).PadRight(blockCnt * 8, '0');

			if (uid == null)
			{
				uid = GetUID();
				if (string.IsNullOrEmpty(uid))
				{
					return -2;
				}
				if (uid.Split(g_MultiTag).Length > 1)
				{
					return 2;
				}
			}

			_action = ACTION.BLOCK_WRITE;
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			int successCnt = 0;
			if (this._WriteMemory_TagSelect(TagType.Second, string.Format("{0:X2}", headBlock), head, uid) == 0)
			{
				successCnt++;
			}
			for (int i = 0; i < blockCnt; i++)
			{
				int result = this._WriteMemory_TagSelect(TagType.Second, string.Format("{0:X2}", startBlockNo + i), data.Substring(i * 8, 8), uid);
				if (result == 0)
				{
					successCnt++;
				}
				_Output(string.Format("tag info {0} block write : {1}", startBlockNo + i, result), 0);
			}

			return successCnt == blockCnt + 1 ? 0 : 1;
		}

		private string _ReadTag(int headBlock, int startBlockNo, int blockCnt, string uid)
		{
			string fail = RESULT_STATUS_NAK;
			if (uid == null)
			{
				fail = RESULT_STATUS_NONE;
				uid = GetUID();
				if (string.IsNullOrEmpty(uid))
				{
					return RESULT_STATUS_NONE;
				}
				if (uid.Split(g_MultiTag).Length > 1)
				{
					return RESULT_STATUS_MULTI;
				}
			}

			_action = ACTION.BLOCK_READ_SELECT;
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			string head = this._ReadMemory_TagSelect(string.Format("{0:X2}", headBlock), uid);
			if (head.Equals(RESULT_STATUS_NAK))
			{
				return fail;
			}

			string text = string.Empty;
			for (int i = 0; i < blockCnt; i++)
			{
				string block = this._ReadMemory_TagSelect(string.Format("{0:X2}", startBlockNo + i), uid);
				if (block.Equals(RESULT_STATUS_NAK))
				{
					return fail;
				}
				text += block;
			}

			// The zero padding ends the text; an empty number reads back as "".
			text = HexConverter.HexToChar(text);
			if (text.IndexOf('\0') >= 0)
			{
				text = text.Substring(0, text.IndexOf('\0'));
			}

			return HexConverter.HexToDecEx(head.Substring(0, 6)) + g_MultiTag + head.Substring(6, 2) + g_MultiTag + text;
		}

		#endregion

		#region EAS

		/// <summary>
		/// Polls the EAS alarm. Returns 2 when the command fails, 1 when the reply is a bare 5-byte
		/// status (no tag with EAS set) and 0 when a tag answers the alarm.
		/// </summary>
		public int EAS_Arlam()
		{
			_action = ACTION.SET_EAS;
			_DataInit();
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			if (!this._SendFrame(new byte[] { 0x09, 0x00, 0x02, 0xE0, 0x23, 0x03, 0xA5, 0x04 }))
			{
				return 2;
			}
			return g_strData.Length == 10 ? 1 : 0;
		}

		public int SetEAS()
		{
			return this._EAS(0xA2, null);
		}

		public int ResetEAS()
		{
			return this._EAS(0xA3, null);
		}

		public int SetEAS_Select(string uid)
		{
			return this._EAS(0xA2, uid);
		}

		public int ResetEAS_Select(string uid)
		{
			return this._EAS(0xA3, uid);
		}

		/// <summary>
		/// Sends the ISO 15693 custom command (A2 set EAS, A3 reset EAS, maker 04) to every tag, or
		/// addressed to one UID. Returns 0 on success, 1 on a bad reply and 2 when sending fails.
		/// </summary>
		private int _EAS(byte command, string uid)
		{
			_action = (command == 0xA2) ? ACTION.SET_EAS : ACTION.RESET_EAS;
			_DataInit();
			this._ModeChange_ISO15693();
			Thread.Sleep(DEFAULT_SLEEP);

			byte[] frame = new byte[(uid == null) ? 12 : 20];
			int len = 0;
			frame[len++] = (byte)(frame.Length + 1);
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x03;
			frame[len++] = (byte)0xE0;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x44;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x00;
			frame[len++] = (byte)0x03;
			frame[len++] = (uid == null) ? (byte)0x03 : (byte)0x23;
			frame[len++] = command;
			frame[len++] = (byte)0x04;
			if (uid != null)
			{
				if (uid.Length != 16)
				{
					return 1;
				}
				foreach (byte b in HexConverter.HexToDec(HexConverter.ReverseUID(uid)))
				{
					frame[len++] = b;
				}
			}

			if (!this._SendFrame(frame))
			{
				return 2;
			}
			return g_strData.Equals(READER_OPEN_CLOSE) ? 0 : 1;
		}

		#endregion
	}
}
