/*
 * Every public method builds a brand-new instance of the first exported type of the reader
 * assembly, so nothing carries over between calls on this side. Opening, closing, reading, writing
 * and the security-flag calls are therefore independent of one another here. Boolean results go
 * through Convert.ToBoolean, and string results are returned through ToString. Three of the string
 * methods, including ReadSecurity, return "-1" when the load yields null. OpenPort and
 * ReadSecurity show a message box on failure, while the other methods report only through their
 * return value.
 */
using System;

namespace DorraNia.Common {
    /// <summary>
    /// Static wrapper that loads dll\Drabezo_RFID.dll from the startup folder on every call and
    /// invokes the reader methods by name through reflection.
    /// </summary>
    public class Drabezo_RFID {
        public Drabezo_RFID() {
        }

        public static bool OpenPort(long PortNo) {
            // The path is built from Application.StartupPath, so the reader assembly must sit in a
            // dll folder beside the running executable.
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                System.Windows.Forms.MessageBox.Show("RFID 장치 파일이 존재하지 않습니다.");
                return false;
            }

            // Index 0 means the first public type the assembly exposes is the one created.
            // Activator.CreateInstance(Type) needs that type to have a public parameterless
            // constructor.
            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // GetMethod with a name alone cannot pick between overloads. The port number is boxed
            // as a long, so the target parameter must accept a long for Invoke to bind it.
            bool strReturn = Convert.ToBoolean(objFile.GetType().GetMethod("RFReaderOpen").Invoke(objFile, (object[])new object[] { PortNo }));

            // Only a false result reaches the user as a message; a true result returns silently.
            if (!strReturn) {
                System.Windows.Forms.MessageBox.Show("RFID 포트에 연결하지 못했습니다.");
            }

            return strReturn;
        }

        public static bool ClosePort() {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                System.Windows.Forms.MessageBox.Show("RFID 장치 파일이 존재하지 않습니다.");
                return false;
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // Unlike OpenPort, a false result from the close is returned without any message.
            bool strReturn = Convert.ToBoolean(objFile.GetType().GetMethod("RFReaderClose").Invoke(objFile, (object[])new object[] { }));

            return strReturn;
        }

        public static string ReadUID() {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                // "-1" is the one sentinel this wrapper produces; every other string comes from
                // the reader method's own result.
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // ToString turns any return type into a string, but a null return from RFReadSerialNO
            // would throw at this call.
            string strReturn = objFile.GetType().GetMethod("RFReadSerialNO").Invoke(objFile, (object[])new object[] { }).ToString();

            return strReturn;
        }

        public static string ReadBookNo() {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // Arguments 1 and 5 are the same block pair WriteBookNo passes when it receives empty
            // data.
            string strReturn = objFile.GetType().GetMethod("RFReadDataBlock").Invoke(objFile, (object[])new object[] { 1, 5 }).ToString();

            return strReturn;
        }

        public static string WriteBookNo(string pSerialNumbers, string pDataBlocks) {
            // lastBlock is the number of 4-character blocks needed, rounded up. For example, 10
            // characters give 10 / 4 = 2 with remainder 2, so 3; 8 characters give exactly 2.
            int lastBlock = 0;

            if (pDataBlocks.Length > 0) {
                lastBlock = pDataBlocks.Length / 4;
                if (pDataBlocks.Length % 4 > 0) {
                    lastBlock++;
                }
            } else {
                // Empty data falls back to 5 blocks, matching the range ReadBookNo reads.
                lastBlock = 5;
            }

            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // Argument order is serial, data, first block 1, then the computed last block.
            string strReturn = objFile.GetType().GetMethod("RFWriteDataBlock").Invoke(objFile, (object[])new object[] { pSerialNumbers, pDataBlocks, 1, lastBlock }).ToString();

            return strReturn;
        }

        public static string SetSecured(string pSerialNumbers) {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // SetEAS, ResetEAS and CheckEAS each receive the serial string as their only argument.
            string strReturn = objFile.GetType().GetMethod("SetEAS").Invoke(objFile, (object[])new object[] { pSerialNumbers }).ToString();

            return strReturn;
        }

        public static string SetUnsecured(string pSerialNumbers) {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            string strReturn = objFile.GetType().GetMethod("ResetEAS").Invoke(objFile, (object[])new object[] { pSerialNumbers }).ToString();

            return strReturn;
        }

        public static string ReadSecurity(string pSerialNumbers) {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            if (file == null) {
                // Of the string-returning methods, only this one shows a message box before
                // returning "-1".
                System.Windows.Forms.MessageBox.Show("RFID 장치 파일이 존재하지 않습니다.");
                return "-1";
            }

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            string strReturn = objFile.GetType().GetMethod("CheckEAS").Invoke(objFile, (object[])new object[] { pSerialNumbers }).ToString();

            return strReturn;
        }

        public static bool IsPortOpen() {
            System.Reflection.Assembly file = System.Reflection.Assembly.LoadFile(System.Windows.Forms.Application.StartupPath + "/dll/Drabezo_RFID.dll");

            object objFile = System.Activator.CreateInstance(file.GetExportedTypes()[0]);
            // The answer comes from RFReaderIsOpen on a freshly created instance, like every other
            // call here.
            bool strReturn = Convert.ToBoolean(objFile.GetType().GetMethod("RFReaderIsOpen").Invoke(objFile, (object[])new object[] { }));

            return strReturn;
        }
    }
}
