using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorraNia
{
	/// <summary>
	/// RFID 라이트 처리
	/// </summary>
	public sealed class RFID
	{
		/// <summary>
		/// RFID 포트 설정
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_OpenPort(IntPtr Port);

		/// <summary>
		/// 포트를 닫는다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_ClosePort();

		/// <summary>
		/// RFID의 UID를 읽는다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_ReadUidNo();

		/// <summary>
		/// RFID의 도서번호를 읽는다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_ReadBookNo();

		/// <summary>
		/// RFID의 보안 상태를 읽는다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_ReadSecurity(IntPtr UID, IntPtr Security);

		/// <summary>
		/// RFID에 도서번호를 쓴다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_WriteBookNo(IntPtr Barcode, IntPtr Security);

		/// <summary>
		/// RFID에 보안처리 한다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_SetSecured(IntPtr UID, IntPtr Security);

		/// <summary>
		/// RFID에 보안해지 한다.
		/// </summary>
		[DllImport("dll\\RfidDll3M.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr MMM_SetUnsecured(IntPtr UID, IntPtr Security);

		/// <summary>
		/// 리더기 포트를 오픈한다.
		/// </summary>
		/// <param name="portnum">포트번호</param>
		public static bool OpenPort(string portnum)
		{
			// The port name is copied to unmanaged ANSI memory; the native reply is read back as
			// an ANSI string code.
			string strReturn = Marshal.PtrToStringAnsi(MMM_OpenPort(Marshal.StringToCoTaskMemAnsi(portnum)));
			// "-1" means the port is absent or held by another program, "-2" any other port fault;
			// every other reply counts as success.
			if (strReturn == "-1")
			{
				MessageBox.Show("RFID 포트가 없거나 다른 프로그램에서 사용중입니다.");
				return false;
			}
			else if (strReturn == "-2")
			{
				MessageBox.Show("RFID 포트에 문제가 발생했습니다.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 리더기 포트를 닫는다.
		/// </summary>
		public static bool ClosePort()
		{
			// Only "-1" is treated as failure; any other reply counts as closed.
			string strReturn = Marshal.PtrToStringAnsi( MMM_ClosePort() );
			if (strReturn == "-1") return false;

			return true;
		}

		/// <summary>
		/// 리더기에 카드가 태그되었는지 확인한다.
		/// </summary>
		public static string ReadUID()
		{
			// The raw native reply is returned unchanged, so callers must interpret tag presence
			// from the string itself.
			return Marshal.PtrToStringAnsi( MMM_ReadUidNo() );
		}

		/// <summary>
		/// 리더기에 카드가 태그되어 있으면 도서번호값을 변환한다.
		/// </summary>
		public static string ReadBookNo()
		{
			return Marshal.PtrToStringAnsi( MMM_ReadBookNo() );
		}


		/// <summary>
		/// 보안 상태를 확인한다.
		/// </summary>
		public static string ReadSecurity(string UID, string Security)
		{
			// Both arguments are marshalled as ANSI strings and the reply is passed through
			// without checking.
			return Marshal.PtrToStringAnsi(MMM_ReadSecurity(Marshal.StringToCoTaskMemAnsi(UID), Marshal.StringToCoTaskMemAnsi(Security)));
		
		}


		/// <summary>
		/// 리더기에 카드가 태그되어 있으면 도서번호값을 쓴다.
		/// </summary>
		/// <param name="Barcode">기입할 도서번호</param>
		public static string WriteBookNo(string Barcode, string Security)
		{
			string strReturn = Marshal.PtrToStringAnsi( MMM_WriteBookNo(Marshal.StringToCoTaskMemAnsi(Barcode), Marshal.StringToCoTaskMemAnsi(Security)));

			// Every branch returns the same reply, so callers see the raw code, including "-1",
			// "-2" and "-3".
			if (strReturn == "-1") 
				return strReturn;
			else if (strReturn == "-2") 
				return strReturn;
			else if (strReturn == "-3") 
				return strReturn;
			else 
				return strReturn;
		}

		/// <summary>
		/// 리더기에 카드가 태그되어 있으면 보안처리 한다.
		/// </summary>
		public static string SetSecured(string UID, string Security)
		{
			string strReturn = Marshal.PtrToStringAnsi( MMM_SetSecured(Marshal.StringToCoTaskMemAnsi(UID), Marshal.StringToCoTaskMemAnsi(Security)));
			// Error codes "-1" and "-2" are returned as-is, just like success, so the caller
			// decides how to react.
			if ( strReturn == "-1" ) return strReturn;
			else if ( strReturn == "-2" ) return strReturn;
			return strReturn;
		}

		/// <summary>
		/// 리더기에 카드가 태그되어 있으면 보안을 해지한다.
		/// </summary>
		public static string SetUnsecured(string UID, string Security)
		{
			string strReturn = Marshal.PtrToStringAnsi( MMM_SetUnsecured(Marshal.StringToCoTaskMemAnsi(UID), Marshal.StringToCoTaskMemAnsi(Security)));
			// Same contract as SetSecured: the native reply is always returned unchanged.
			if (strReturn == "-1" ) return strReturn;
			else if (strReturn == "-2" ) return strReturn;
			return strReturn;
		}

	}
}
