/*
 * Keeps a static application log that appends timestamped lines to a single file. Init opens the
 * file, turns logging on and writes start lines. FormEntry, LogExp and LogMethod all go through
 * Log, which drops messages while logging is disabled or no writer is open. TerminateAbnormal
 * closes the writer and then deletes the file, moves it to the user's documents folder, uploads it
 * over FTP, or leaves it in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace Mellatec.Routines
{
    public class oLog
    {
        /// <summary>
        /// Set true by Init; while false, Log writes nothing and TerminateAbnormal does nothing.
        /// </summary>
        private static bool _bEnabled = false;

        public static bool Enabled
        {
            get{ return _bEnabled; }
            set{ _bEnabled = value; }
        }
        
        public enum TerminateAction
        {
            NoAction, DeleteLogFile, SaveToMyDoc, SaveToFtp
        }

        private static string _sLogPname;
        private static string _sAppName;
        private static string _sAppVersion;
        private static StreamWriter _cStrmWrter = null;

        public static void Init(string sLogPname, string sAppName, string sAppVer)
        {
            _sLogPname = sLogPname;
            // Append mode keeps earlier content if the file exists; AutoFlush pushes each line to
            // disk at once, so the log survives a crash.
            _cStrmWrter = new StreamWriter(_sLogPname, true);
            _cStrmWrter.AutoFlush = true;

            _bEnabled = true;
            // Console echo of form entries is off after every Init until OutputFormEntry is set
            // again.
            _bOutputFormEntry = false;

            _sAppName = sAppName;
            _sAppVersion = sAppVer;

            oLog.Log("APPLICATION STARTED");
            oLog.Log(_sAppName + " - Version: " + _sAppVersion + " - LogDate: " + DateTime.Now.ToString("yyyy-MM-dd"));
        }

        public static void Terminate()
        {
            // A normal exit discards the log file.
            TerminateAbnormal(TerminateAction.DeleteLogFile);
        }

        public static void TerminateAbnormal(TerminateAction ta)
        {
            if (_bEnabled == true)
            {
                try
                {
                    // Closed first so the file is free to be deleted, moved or uploaded; an error
                    // while closing is ignored.
                    _cStrmWrter.Close();
                }
                catch (Exception) {}
                
				_cStrmWrter=null;

                switch (ta)
                {
                    case TerminateAction.NoAction:
                        break;
                    case TerminateAction.DeleteLogFile:
                        File.Delete(_sLogPname);
                        break;
                    case TerminateAction.SaveToMyDoc:
                        String s = "";
                        // The new name is the application name plus the current date and time to
                        // the minute, in the user's Personal folder.
                        s = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + _sAppName + "_" + System.DateTime.Now.ToString("yyyy-MM-dd hh-mm") + ".log";
                        File.Move(_sLogPname, s);
                        break;
                    case TerminateAction.SaveToFtp:
                        FtpUploadErrorLog();
                        break;
                }
            }
        }

        private static TextWriterTraceListener _cDebugOutput = new TextWriterTraceListener(Console.Out );
        private static bool _bOutputFormEntry = false;
        public static bool OutputFormEntry
        {
            get{ return _bOutputFormEntry; }
            set { _bOutputFormEntry = value; }
        }

        public static void FormEntry(String sFrmName)
        {
            oLog.Log("FE: " + sFrmName);
            if (_bOutputFormEntry)
            {
                // This echo goes only to console output, not to the log file.
                _cDebugOutput.WriteLine("oLog:FE: " + sFrmName);
            }
        }

        public static void LogExp(Exception ex)
        {
            oLog.Log("EXP: " + ex.Message);
            oLog.Log("EXP Src: " + ex.Source);
            oLog.Log("EXP Stack: " + ex.StackTrace);
        }

        public static void LogMethod(string sModName, MethodBase func)
        {
            oLog.Log(sModName + "::" + func.Name + "()");
        }

        public static void Log(String sMsg)
        {
            if (!_bEnabled)
            {
                return;     // do nothing if log is disabled
            }

            // Each line carries only the time of day; Init writes the date once at startup.
            string sDTM = DateTime.Now.ToString("hh:mm:ss");
            String sOutMsg = sDTM + " " + sMsg;
            
            if (_cStrmWrter != null)
            {
                _cStrmWrter.WriteLine(sOutMsg);
            }
        }

        public static void ResetLog()
        {
            // Needs Init to have run, since the writer and path are used without a null check.
            _cStrmWrter.Close();
            File.Delete(_sLogPname);
            _cStrmWrter = null;
            _cStrmWrter = new StreamWriter(_sLogPname, true);
            _cStrmWrter.AutoFlush = true;
            oLog.Log("APPLICATION RE-STARTED");
            oLog.Log(_sAppName + " - version" + _sAppVersion);
        }

        // Upload error log file to FTP server
        private static void FtpUploadErrorLog()
        {
            try
            {
                string sFilename = _sAppName + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss_");
                Random cRandom = new Random();
                // Two random numbers from 0 to 999 are appended, so 42 and 7 give 427, to lower
                // the chance of name collisions within the same second.
                sFilename += cRandom.Next(1000) + "" + cRandom.Next(1000);
                sFilename += ".log";

                oUtility.QuickSendFtpFile("ftp.logs.example", "<FTP_USER>", "<FTP_PASSWORD>",
                    _sLogPname, "/data/errorlog/oLog", sFilename);

                // Reached only when the upload did not throw, so a failed upload leaves the local
                // file in place.
                File.Delete(_sLogPname);            // delete temporary log file
            }
            catch(Exception)
            {
                // do nothing
            }
        }
    }
}
