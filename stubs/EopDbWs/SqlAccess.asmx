<%@ WebService Language="C#" Class="EopDbWs.SqlAccess" %>
<%@ Assembly Name="Mono.Data.Sqlite" %>
// Stand-in for the online EOP database web service that the program's clsEopDb calls: the three
// web methods it uses, over the SQLite file eop.db beside SqlAccess.asmx (made from seed.sql).
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace EopDbWs
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class SqlAccess : WebService
    {
        internal static string DatabasePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eop.db"); }
        }

        private static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + DatabasePath + ";FailIfMissing=True");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// The name of the table the key stands for, or null for an unknown key.
        /// </summary>
        [WebMethod]
        public string GetTableName(string sTableKey)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT TableName FROM TableKeys WHERE TableKey = @key", conn))
            {
                cmd.Parameters.AddWithValue("@key", sTableKey);
                return cmd.ExecuteScalar() as string;
            }
        }

        /// <summary>
        /// One row a column: ColName, and ColType "String", "Numeric" or "Enum" from the declared
        /// type (TEXT, INTEGER/REAL/NUMERIC, ENUM).
        /// </summary>
        [WebMethod]
        public DataTable GetTableColumnSchema(string sTableKey)
        {
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("ColName", typeof(string));
            dt.Columns.Add("ColType", typeof(string));
            string sTable = GetTableName(sTableKey);
            if (sTable == null)
                return dt;
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT name, type FROM pragma_table_info(@table)", conn))
            {
                cmd.Parameters.AddWithValue("@table", sTable);
                using (SqliteDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string sType = rd.GetString(1).ToUpperInvariant();
                        dt.Rows.Add(rd.GetString(0), sType == "ENUM" ? "Enum" : sType == "TEXT" ? "String" : "Numeric");
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// The rows of the key's table; sMessage says why there are none.
        /// </summary>
        [WebMethod]
        public DataTable GetDataTableByKey(string sTableKey, string sCondition, out string sMessage)
        {
            string sTable = GetTableName(sTableKey);
            DataTable dt = new DataTable(sTable ?? "None");
            if (sTable == null)
            {
                sMessage = "Unknown table key.";
                return dt;
            }
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter da = new SqliteDataAdapter("SELECT * FROM \"" + sTable.Replace("\"", "\"\"") + "\"", conn))
                da.Fill(dt);
            sMessage = "";
            return dt;
        }
    }
}
