using System;
using Microsoft.Win32;

namespace DRADETEC
{
    /// <summary>
    /// Helpers shared by the reader drivers. _GetRegInfo_2 is the registry lookup that the other
    /// copy of JALBEVIK100MR (001_DorraNia/src/Common/JALBEVIK100MR.cs) holds privately.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// Reads HKLM\locaion\key as text. In a 64-bit process the local machine hive is opened
        /// through OpenRemoteBaseKey with an empty machine name. Every failure is swallowed, so a
        /// missing key or value gives an empty string, and Connect then uses the port argument.
        /// </summary>
        public static string _GetRegInfo_2(string locaion, string key)
        {
            string strValue = string.Empty;
            try
            {
                if (IntPtr.Size != 4)
                {
                    RegistryKey reg = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, string.Empty).OpenSubKey(locaion);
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
    }
}
