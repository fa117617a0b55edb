/*
 * Wraps a SqlAccess web service client to bind one table key, look up its table name, and then
 * fetch that table's column schema and rows. AssignTableKey comes first, because it sets the key,
 * name and connected flag that GetColumnSchema and GetDataTable read. Disconnect clears all of
 * that state.
 */
using System.Data;
using System.Reflection;
using Mellatec.Routines;

using DigiPrint3.EopDbWs;


namespace DigiPrint3
{
    public class clsEopDb
    {
        private const string MODULE_NAME = "clsEopDb";

        private EopDbWs.SqlAccess _WebSvc;

        private string _sTableKey;
        private string _sTableName;
        private bool _bIsConnected;
        /// <summary>
        /// Filled only by GetColumnSchema, so it stays null until that is called, and Disconnect
        /// resets it.
        /// </summary>
        private DataTable _dtColumns;


        public string TableKey
        {
            get { return _sTableKey; }
            // Setting the key here skips the name lookup, so TableName and IsConnected are left
            // unchanged.
            set { _sTableKey = value; }
        }

        public string TableName
        {
            get { return _sTableName; }
        }

        public bool IsConnected
        {
            get { return _bIsConnected; }
        }

        public DataTable ColumnDataTable
        {
            get { return _dtColumns; }
        }

        

        // Class Event
        #region ClassEvent
        public clsEopDb()
        {
            oLog.Log("clsEopDb::" + MethodBase.GetCurrentMethod().Name + "()");

            _WebSvc = new EopDbWs.SqlAccess();
            _bIsConnected = false;
        }
        #endregion


        // Public
        #region PublicMethod
        public void Disconnect()
        {
            oLog.Log("clsEopDb::" + MethodBase.GetCurrentMethod().Name + "()");

            _sTableKey = null;
            _sTableName = null;
            _bIsConnected = false;
            _dtColumns = null;
        }

        public bool AssignTableKey(string sTblKey)
        {
            oLog.Log("clsEopDb::" + MethodBase.GetCurrentMethod().Name + "()");

            // Cleared first so a failed lookup keeps no key from an earlier table: a null name
            // leaves the key null and IsConnected false.
            _sTableKey = null;
            _sTableName = _WebSvc.GetTableName(sTblKey);
            if (_sTableName != null) _sTableKey = sTblKey;

            _bIsConnected = (_sTableName != null);
            return _bIsConnected;
        }

        public void GetColumnSchema()
        {
            oLog.Log("clsEopDb::" + MethodBase.GetCurrentMethod().Name + "()");

            _dtColumns = _WebSvc.GetTableColumnSchema(_sTableKey);    
        }

        /// <summary>API Functions</summary>
        public DataTable GetDataTable()
        {
            oLog.Log("clsEopDb::" + MethodBase.GetCurrentMethod().Name + "()");

            string sMsg;
            // The second argument is an empty string, and the message returned through sMsg is
            // ignored.
            DataTable dt = _WebSvc.GetDataTableByKey(_sTableKey, "", out sMsg);

            return dt;
        }
        #endregion
    }
}
