/*
 * Stores and loads program settings as key/value text in one section of two INI-style profile
 * files, one under the per-user data directory and one under the common data directory. The
 * constructor builds both file paths, so it must run before any read or write. When a key is
 * missing, each read method returns the caller's default and also writes that default into the
 * file. ReadAllProgramSettings fills the public fields from the user file, and SaveAllSettings
 * writes them back under the same keys.
 */
using System ;
using System.Text ;
using System.Reflection ;
using Mellatec.Routines ;

namespace DigiPrint3
{
    public class clsSetting 
    {
	#region Constants and Variables
        private const string MODULE_NAME = "clsSetting";

		//Profile constants
        private const string PROFILE_APPNAME  = "DigiPrint3";
        private const string	PROFILE_FOLDER  = "IxlaVio";
        private const string	PROFILE_FILENAME = "Profile.ini";

		//Profile variables
        private string _sUserIniPath;
        /// <summary>
        /// Both paths are set once in the constructor, and every read and write targets one of
        /// them.
        /// </summary>
        private string _sCommonIniPath;

        //Other Global vars
        public string _sCustCode;
        /// <summary>
        /// These public fields are filled by ReadAllProgramSettings and written back by
        /// SaveAllSettings.
        /// </summary>
        public string _sCurLang;
        public int _nPrintMarginLeft;
        public int _nPrintMarginTop;
        public bool _bPrintAdvanceObstinate;
	#endregion

	#region Special Procedures
        public clsSetting()
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");

            // The file name is appended with a backslash, so both paths end up as
            // "<dir>\Profile.ini".
            _sUserIniPath = clsSysMgr.UserDataDir;
            _sUserIniPath += "\\"+PROFILE_FILENAME;
            _sCommonIniPath = clsSysMgr.CommonDataDir;
            _sCommonIniPath += "\\"+PROFILE_FILENAME;
        }

        public string ReadCmnIniString(string sKey, string sDefault)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", default="+sDefault);

            StringBuilder sRetVal = new StringBuilder(1024);
            // The lookup default is empty, so a key that is missing and a key stored with an empty
            // value look the same here. Both get the caller's default, which is written back. For
            // example, CustCode with default "" is rewritten as "" on every read. Values longer
            // than the 1024-character buffer come back cut short.
            oWin32Api.GetPrivateProfileString(PROFILE_APPNAME, sKey, "", sRetVal, (uint)sRetVal.Capacity, _sCommonIniPath);
            if (sRetVal.Length == 0)
            {
                WriteCmnIniString(sKey, sDefault);
                sRetVal.Append(sDefault);
            }
            return(sRetVal.ToString());
        }

        public string ReadUserIniString(string sKey, string sDefault)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", default="+sDefault);

            StringBuilder sRetVal = new StringBuilder(1024);
            // This works the same way as ReadCmnIniString but reads the per-user file.
            oWin32Api.GetPrivateProfileString(PROFILE_APPNAME, sKey, "", sRetVal, (uint)sRetVal.Capacity, _sUserIniPath);
            if (sRetVal.Length == 0)
            {
                WriteUserIniString(sKey, sDefault);
                sRetVal.Append(sDefault);
            }
            return(sRetVal.ToString());
        }

        public void WriteUserIniString(string sKey, string sValue)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", value="+sValue);
            oWin32Api.WritePrivateProfileString (PROFILE_APPNAME, sKey, sValue, _sUserIniPath);
        }

        public void WriteCmnIniString(string sKey, string sValue)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", value="+sValue);
            oWin32Api.WritePrivateProfileString (PROFILE_APPNAME, sKey, sValue, _sCommonIniPath);
        }

        /// <summary>
        /// The value is stored as decimal text, which ReadUserIniInt parses back.
        /// </summary>
        public void WriteUserIniInt(string sKey, int nValue)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", value="+nValue);
            String sValue = nValue.ToString();
            oWin32Api.WritePrivateProfileString (PROFILE_APPNAME, sKey, sValue, _sUserIniPath);
        }

        public int ReadUserIniInt(string sKey, int nDefault)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", default="+nDefault);

            // -9898 marks a missing key. A stored value of -9898 is also taken as missing and is
            // replaced by nDefault in the file.
            const int nDefaultValue = -9898;
            int nRetVal = oWin32Api.GetPrivateProfileInt(PROFILE_APPNAME, sKey, nDefaultValue, _sUserIniPath);
            if (nRetVal == nDefaultValue)
            {
                oWin32Api.WritePrivateProfileString(PROFILE_APPNAME, sKey, nDefault.ToString(), _sUserIniPath);
                nRetVal = nDefault;
            }
            return(nRetVal);
        }


        public bool ReadUserIniBool(string sKey, bool bDefault)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", default="+(bDefault?"1":"0"));

            const int nDefaultValue = -9898;
            int nRetVal = oWin32Api.GetPrivateProfileInt(PROFILE_APPNAME, sKey, nDefaultValue, _sUserIniPath);
            bool bRetVal = bDefault;
            if (nRetVal == nDefaultValue) 
            {
                oWin32Api.WritePrivateProfileString(PROFILE_APPNAME, sKey, (bDefault ? "1":"0") , _sUserIniPath);
            }
            else
            {
                // Only a stored 1 reads as true. For example, 2 or 0 gives false.
                bRetVal = (nRetVal == 1);
            }
            return(bRetVal);
        }


        public void WriteUserIniBool(string sKey, bool bValue)
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");
            oLog.Log("key="+sKey+", value="+(bValue?"1":"0"));

            // Booleans are stored as "1" or "0", which matches the == 1 test in ReadUserIniBool.
            string sValue = (bValue?"1":"0");
            oWin32Api.WritePrivateProfileString (PROFILE_APPNAME, sKey, sValue, _sUserIniPath);
        }

        public void ReadAllProgramSettings()
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");

            // Each read writes its default back when the key is absent, so on a new profile this
            // call creates all five keys.
            _sCustCode = ReadUserIniString("CustCode", "");
            _sCurLang = ReadUserIniString("CurrentLang", "zh-HK");
            _nPrintMarginLeft = ReadUserIniInt("PrintMarginLeft", 0);
            _nPrintMarginTop = ReadUserIniInt("PrintMarginTop", 0);
            // This flag is read as an int rather than through ReadUserIniBool. With a default of
            // 1, a missing key gives true. It shares its key spelling with the write in
            // SaveAllSettings.
            _bPrintAdvanceObstinate = (ReadUserIniInt("PrintAdvanceObsinate", ((int) 1)) == 1);
        }

        public void SaveAllSettings()
        {
            oLog.Log("clsSetting::"+MethodInfo.GetCurrentMethod().Name+"()");

            // These writes run without conditions, so current field values replace whatever the
            // user file holds.
            WriteUserIniString("CustCode", _sCustCode);
            WriteUserIniString("CurrentLang", _sCurLang);
            WriteUserIniInt("PrintMarginLeft", _nPrintMarginLeft);
            WriteUserIniInt("PrintMarginTop", _nPrintMarginTop);
            WriteUserIniInt("PrintAdvanceObsinate", (_bPrintAdvanceObstinate ? 1:0));
        }
    }
}

	#endregion
