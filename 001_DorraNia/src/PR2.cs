/*
 * Exposes the cdecl exports of the native DLL declared below as public static methods, so callers
 * need no P/Invoke declarations of their own. Most wrappers pass their arguments through
 * unchanged; setLPI, the three Check methods and ReadMS also convert values on the way. OpenPort
 * and ClosePort maintain the shared bConnect flag, which no other wrapper reads, so every other
 * call goes straight to the library whether or not a port is open.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorraNia
{
    internal static class PR2
    {
        /// <summary>
        /// True after a successful OpenPort; false after ClosePort or a failed open. It is static,
        /// so one value is shared by the whole process.
        /// </summary>
        public static bool bConnect;

        /// <summary>
        /// String arguments are marshalled as null-terminated ANSI text, so characters outside the
        /// system code page may be altered in the conversion.
        /// </summary>
        [DllImport("FPBP3220.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool COM_initial([MarshalAs(UnmanagedType.LPStr)]string str);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void COM_terminate();

        [DllImport("FPBP3220.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_send_string([MarshalAs(UnmanagedType.LPStr)]string str);

        [DllImport("FPBP3220.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_send_stringToCol([MarshalAs(UnmanagedType.LPStr)]string str, int num);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool PBPR_insert_paper();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool PBPR_eject_paper();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_double_width(int mode);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_bold_printing(int mode);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_under_over_line(int mode);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_set_CPI(int cpi);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_set_LPI(int num);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_goto_AbsColumn(int num);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_goto_Absline(int line);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_goto_Relline(int line);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_set_left_margin(int margin);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_set_top_margin(int margin);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_reset_error();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_general_reset();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool PBPR_check_power_on();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_check_status();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_check_Document();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_check_Device();

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_read_MS(IntPtr out_data, int timeOut);

        [DllImport("FPBP3220.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PBPR_write_MS([MarshalAs(UnmanagedType.LPStr)]string data, int iDataLen);

        /// <summary>
        /// ExactSpelling makes the runtime look up only this exact export name, without trying
        /// suffixed variants.
        /// </summary>
        [DllImport("FPBP3220.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern void PBPR_MSRW_cancel();

        public static bool OpenPort(string portName)
        {
            try
            {
                
                // Any exception from the call, such as DllNotFoundException when the DLL cannot be
                // loaded, is caught and reported as false instead of propagating.
                bConnect = COM_initial(portName);
            }
            catch
            {
                bConnect = false;
            }
            return bConnect;
        }
        public static void ClosePort()
        {
            // This call has no try/catch, so a load failure here propagates to the caller;
            // bConnect is cleared only if the call returns.
            COM_terminate();
            bConnect = false;
        }
        public static int SendData(string str)
        {
            return PBPR_send_string(str);
        }
        public static void SendDataCol(string str, int num)
        {
            PBPR_send_stringToCol(str, num);
        }
        public static bool InsertPaper()
        {
            return PBPR_insert_paper();
        }
        public static bool EjectPaper()
        {
            return PBPR_eject_paper();
        }
        public static void DoubleWidth(int mode)
        {
            PBPR_double_width(mode);
        }
        public static void BoldString(int mode)
        {
            PBPR_bold_printing(mode);
        }
        public static void BoldLine(int mode)
        {
            PBPR_under_over_line(mode);
        }
        public static void SetCPI(int cpi)
        {
            PBPR_set_CPI(cpi);
        }
        public static void setLPI(int num)
        {
            // Passes 240 divided by num using integer division: 6 gives 40, 8 gives 30 and 7 gives
            // 34. A num of 0 throws DivideByZeroException before the library is called.
            PBPR_set_LPI(240 / num);
        }
        public static void GoToAbsColumn(int num)
        {
            PBPR_goto_AbsColumn(num);

        }
        public static void GoToAbsLine(int line)
        {
            PBPR_goto_Absline(line);
        }
        public static void GoToReline(int line)
        {
            PBPR_goto_Relline(line);
        }
        public static void setLeftMargin(int margin)
        {
            PBPR_set_left_margin(margin);
        }
        public static void setTopMargin(int margin)
        {
            PBPR_set_top_margin(margin);
        }
        public static void ResetError()
        {
            PBPR_reset_error();
        }
        public static void GeneralReset()
        {
            PBPR_general_reset();
        }
        public static bool CheckPower()
        {
            return PBPR_check_power_on();
        }
        public static string CheckStatus()
        {
            // The int result is cast to char and returned as a one-character string, so 65 becomes
            // "A"; the cast is unchecked, so out-of-range values wrap. CheckDocument and
            // CheckDevice convert the same way.
            return ((char)PBPR_check_status()).ToString();
        }
        public static string CheckDocument()
        {
            return ((char)PBPR_check_Document()).ToString();
        }
        public static string CheckDevice()
        {
            return ((char)PBPR_check_Device()).ToString();
        }
        public static string ReadMS(int timeOut)
        {
            // The fixed 104-byte buffer is pinned so the library writes to a stable address;
            // pin.Free in finally releases it even if the call throws.
            byte[] byte_data = new byte[104];
            GCHandle pin = GCHandle.Alloc(byte_data, GCHandleType.Pinned);
            int retVal;
            string str_data;
            try
            {
                IntPtr m_sendData = Marshal.UnsafeAddrOfPinnedArrayElement(byte_data, 0);
                retVal = PBPR_read_MS(m_sendData, timeOut);
                // Reads the buffer as ANSI text up to its first zero byte, whatever retVal turns
                // out to be.
                str_data = Marshal.PtrToStringAnsi(m_sendData);
            }
            finally
            {
                pin.Free();
            }


            // 0 and -1 map to the strings "0" and "Time Out", and any other value returns the
            // buffer text, so callers must tell these marker strings apart from real data.
            if (retVal == 0)
                return "0";
            else if (retVal == -1)
                return "Time Out";
            else
                return str_data;
        }
        public static int WriteMS(string data, int iDataLen)
        {
            // iDataLen is passed separately from data, so the caller has to keep it consistent
            // with the string's length.
            return PBPR_write_MS(data, iDataLen);
        }
        public static void MS_Cancle()
        {
            PBPR_MSRW_cancel();
        }
    }
}
