/*
 * Keeps a string-keyed table of runtime values and persists it by binary-serializing the whole
 * object to a file and reading it back. Load returns null when the file is missing or reading
 * fails, so callers must handle null. After a successful read, Load calls CheckNewVariables so the
 * table exists. Window geometry is stored under keys built from a prefix, the form's Name and a
 * property suffix. SaveWindowState writes those keys, and LoadWindowState reads them back, shrinks
 * the form to fit the primary screen and centres it.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Mellatec.Routines;

namespace DigiPrint3
{
    [Serializable()]
    class clsRtVals
    {
        // ********************************************************************
        // * initialization
        // ********************************************************************
        #region initialization

        const string MODULE_NAME = ("clsRtVals"); // used in support of logging and error handling
        /// <summary>
        /// Single store for every value: string keys, boxed object values, serialized together with
        /// the instance.
        /// </summary>
        private Hashtable _hstRtVals;

        /// <summary>
        /// Returns the live table rather than a copy, so entries callers add here are written by
        /// the next Save.
        /// </summary>
        public Hashtable RuntimeValues { get { return _hstRtVals; } }

        public clsRtVals()
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            _hstRtVals = new Hashtable();
        }

        public void CheckNewVariables() // useful when new variables are added but we do not want to reject serialized hashtable
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            // A deserialized instance can carry a null table; replacing it with an empty one keeps
            // later indexer calls from throwing.
            if (_hstRtVals == null) _hstRtVals = new Hashtable();
        }

        #endregion

        public void Save()
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            // Writes to the path held in clsSysMgr._sRtValDatPname.
            Save(clsSysMgr._sRtValDatPname);
        }

        public void Save(string sDatPname)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            BinaryFormatter myBinaryFormatter = new BinaryFormatter();
            // FileMode.Create truncates any existing file, so each save replaces the previous
            // contents entirely.
            FileStream myFileStream = new FileStream(sDatPname, FileMode.Create);

            myBinaryFormatter.Serialize(myFileStream, this);
            myFileStream.Close();
        }

        public static clsRtVals Load(string sDatPname)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            // A missing file skips straight to returning null.
            if (File.Exists(sDatPname))
            {
                FileStream oFileStream = null;
                try
                {
                    BinaryFormatter myBinaryFormatter = new BinaryFormatter();
                    oFileStream = new FileStream(sDatPname, FileMode.Open);

                    // Any exception from opening or deserializing, including a failed cast if the
                    // file holds another type, is swallowed and the method returns null.
                    clsRtVals oRV = (clsRtVals)myBinaryFormatter.Deserialize(oFileStream);
                    oFileStream.Close();
                
                    oRV.CheckNewVariables();
                    return oRV;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Also reached after the successful Close above; closing a FileStream twice
                    // has no further effect.
                    if (oFileStream != null) oFileStream.Close();
                }
            }

            return null;
        }

        // ********************************************************************
        // * form size/position saving/loading
        // ********

        const string WINSTATE_PREFIX = "WinState_";

        public void LoadWindowState(Form frm)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");

            Object oVal;
            oLog.Log("CRtVal::LoadWindowState(" + frm.Name + ")");

            string sFormName = frm.Name;

            oVal = _hstRtVals[WINSTATE_PREFIX + sFormName + ".Left"];
            // An absent key leaves the form's current value; a stored value that is not an int
            // throws InvalidCastException.
            if (oVal != null) frm.Left = (int)oVal;

            oVal = _hstRtVals[WINSTATE_PREFIX + sFormName + ".Top"];
            if (oVal != null) frm.Top = (int)oVal;

            oVal = _hstRtVals[WINSTATE_PREFIX + sFormName + ".Width"];
            if (oVal != null) frm.Width = (int)oVal;

            oVal = _hstRtVals[WINSTATE_PREFIX + sFormName + ".Height"];
            if (oVal != null) frm.Height = (int)oVal;

            // MOST IMPORTANT make sure we're not too big for the screen in the first place that popped up
            if (frm.Width > Screen.PrimaryScreen.Bounds.Width) frm.Width = Screen.PrimaryScreen.Bounds.Width - 1;
            // Oversized forms shrink to one pixel under the screen size, e.g. a stored width of
            // 2000 on a 1920-wide screen becomes 1919.
            if (frm.Height > Screen.PrimaryScreen.Bounds.Height) frm.Height = Screen.PrimaryScreen.Bounds.Height - 1;

            // center the form on the primary screen
            frm.Left = Screen.PrimaryScreen.Bounds.Width / 2 - frm.Width / 2;
            // Position is recomputed from the size, overriding any restored Left/Top: width 1919
            // on a 1920 screen gives Left = 960 - 959 = 1.
            frm.Top = Screen.PrimaryScreen.Bounds.Height / 2 - frm.Height / 2;
        }

        public void SaveWindowState(Form frm)
        {
            oLog.Log(MODULE_NAME + "::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()");
            oLog.Log("CRtVal::SaveWindowState(" + frm.Name + ")");

            string sFormName = frm.Name;

            // Keys take the form WinState_<Name>.Left and so on; writes overwrite earlier values,
            // and nothing reaches disk until Save is called.
            _hstRtVals[WINSTATE_PREFIX + sFormName + ".Left"] = frm.Left;
            _hstRtVals[WINSTATE_PREFIX + sFormName + ".Top"] = frm.Top;
            _hstRtVals[WINSTATE_PREFIX + sFormName + ".Width"] = frm.Width;
            _hstRtVals[WINSTATE_PREFIX + sFormName + ".Height"] = frm.Height;
        }

        /// <summary>
        /// Key string exposed for use with RuntimeValues.
        /// </summary>
        public const string RVN_WORKSPACEZOOM = "WorkspaceZoom";

        // ********************************************************************


    }

    // ************************************************************************
}
