/*
 * Declares P/Invoke signatures for the Kernel32 functions that read and write INI-style profile
 * files by section and key.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Mellatec.Routines
{
    public class oWin32Api
    {
        /// <summary>
        /// The value is copied into sbRst and truncated to nSize characters; the return value is
        /// the number of characters copied.
        /// </summary>
        [DllImport(@"Kernel32.dll")]
        public static extern Int32 GetPrivateProfileString(String sAppName, String sKeyName,
                String sDefault, System.Text.StringBuilder sbRst, UInt32 nSize, String sFileName);

        [DllImport(@"Kernel32.dll")]
        public static extern Int32 GetPrivateProfileInt(String sAppName, String sKeyName,
                Int32 nDefault, String sFileName);

        [DllImport(@"Kernel32.dll")]
        public static extern Int32 WritePrivateProfileString(String sAppName, String sKeyName,
                String sValue, String sFileName);
    }
}
