/*
 * Reads a customer CSV file one line at a time. IsValidFirstLine checks the fixed header row,
 * FromLine splits each data row into eleven trimmed fields held in the private strings, and
 * WriteToDb inserts those strings as one row of the Customer table in a SQL Server CE database.
 * FromLine must run before WriteToDb for each row, because the fields start as empty strings and
 * keep the last line's values until they are overwritten.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Collections;
using Mellatec.Routines;

namespace DigiPrint3
{
    public class clsCsvCustomer
    {
        private const String MODULE_NAME = "clsCsvCustomer";

        // Private var
        String _sCompanyName = "";
        String _sCustName1 = "";
        String _sCustName2 = "";
        String _sAddress1 = "";
        String _sAddress2 = "";
        String _sAddress3 = "";
        String _sMobile = "";
        String _sEmail = "";
        String _sTel = "";
        String _sFax = "";
        String _sWeb = "";

        // Constructor
        public clsCsvCustomer()
        {
            Mellatec.Routines.oLog.Log("clsCsvCustomer::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
        }

        // Fill member var from a string line
        public void FromLine(string sALine)
        {
            #region FromLine(...)
            Mellatec.Routines.oLog.Log("clsCsvCustomer::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Fields must be in this order: company, two names, three address lines, mobile,
            // tel, email, fax, web.
            List<String> aryFields = oUtility.SplitCsvString(sALine, ',');
            // A row with more or fewer than eleven fields is rejected as a whole, with a resource
            // message, before any field changes, so a bad line leaves the previous values in
            // place.
            if (aryFields.Count != 11)
                throw new System.ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0015"));

            _sCompanyName = aryFields[0].Trim();
            _sCustName1 = aryFields[1].Trim();
            _sCustName2 = aryFields[2].Trim();
            _sAddress1 = aryFields[3].Trim();
            _sAddress2 = aryFields[4].Trim();
            _sAddress3 = aryFields[5].Trim();
            _sMobile = aryFields[6].Trim();
            // Tel comes before Email in the file, matching the header that IsValidFirstLine
            // checks, even though WriteToDb adds Email to its table first.
            _sTel = aryFields[7].Trim();
            _sEmail = aryFields[8].Trim();
            _sFax = aryFields[9].Trim();
            _sWeb = aryFields[10].Trim();
            #endregion
        }

        // write the content on the mcorresponding member var to the database in argument
        public void WriteToDb(SqlCeConnection dbCon)
        {
            #region WriteToDb(...)
            Mellatec.Routines.oLog.Log("clsCsvCustomer::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            // Keys are the Customer column names, and each value goes in as a command parameter
            // rather than into the SQL text.
            Hashtable hFv = new Hashtable();
            hFv["CompName"] = _sCompanyName;
            hFv["CustName"] = _sCustName1;
            hFv["CustName2"] = _sCustName2;
            hFv["Addr1"] = _sAddress1;
            hFv["Addr2"] = _sAddress2;
            hFv["Addr3"] = _sAddress3;
            hFv["Mobile"] = _sMobile;
            hFv["Email"] = _sEmail;
            hFv["Tel"] = _sTel;
            hFv["Fax"] = _sFax;
            hFv["Web"] = _sWeb;

            List<String> aryCols = new List<String>();
            List<String> aryParams = new List<String>();
            SqlCeCommand dbCmd = new SqlCeCommand();
            dbCmd.Connection = dbCon;
            // Hashtable enumeration order is not fixed, but each column and its parameter are
            // added in the same pass, so the two lists stay paired; a pass that yields CompName
            // then Tel gives "(CompName, Tel, ...) VALUES (@CompName, @Tel, ...)".
            foreach (DictionaryEntry de in hFv)
            {
                String sCol = (String)de.Key;
                aryCols.Add(sCol);
                aryParams.Add("@" + sCol);
                dbCmd.Parameters.AddWithValue("@" + sCol, de.Value);
            }
            dbCmd.CommandText = "INSERT INTO Customer (" + String.Join(", ", aryCols.ToArray()) + ") VALUES (" + String.Join(", ", aryParams.ToArray()) + ")";
            dbCmd.ExecuteNonQuery();
            dbCmd.Dispose();
            #endregion
        }

        public bool IsValidFirstLine(string sALine)
        {
            #region IsValidFirstLine(...)
            Mellatec.Routines.oLog.Log("clsCsvCustomer::" + (new System.Diagnostics.StackFrame().GetMethod().Name) + "()");
            List<String> aryFields = oUtility.SplitCsvString(sALine, ',');
            // A wrong field count throws instead of returning false, so a header of the wrong
            // width reaches the caller as an error and not as a data line.
            if (aryFields.Count != 11)
                throw new System.ApplicationException(clsSysMgr._cResMgr.GetProgramString("S0016"));

            // This is a fixed first line
            if (aryFields[0] == "Company"
                && aryFields[1] == "Name 1" && aryFields[2] == "Name 2"
                && aryFields[3] == "Address1" && aryFields[4] == "Address2" && aryFields[5] == "Address3"
                && aryFields[6] == "Mobile" && aryFields[7] == "Tel" && aryFields[8] == "Email"
                && aryFields[9] == "Fax" && aryFields[10] == "Web")
            {
                // Reached only when all eleven fields equal the header names exactly, with case
                // and spacing included, because these fields are not trimmed as they are in
                // FromLine.
                return true;
            }

            return false;
            #endregion
        }
    }
}
