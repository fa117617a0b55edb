// Stand-in for the outside SQL Server Compact client (System.Data.SqlServerCe): the members the
// program calls, handing on to Mono.Data.Sqlite. A .sdf file is an SQLite file here; of the
// connection string only Data Source is used.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only Data Source is taken from the connection string, so keys the real SqlCeConnection
    /// honours, such as Password, have no effect here.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string sConnectionString)
        {
            DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
            csb.ConnectionString = sConnectionString;
            Inner = new SqliteConnection("Data Source=" + csb["Data Source"] + ";FailIfMissing=True");
        }

        public ConnectionState State { get { return Inner.State; } }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection _inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner)
        {
            _inner = inner;
        }

        public DbParameter AddWithValue(string sName, object value)
        {
            return _inner.AddWithValue(sName, value);
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand _inner = new SqliteCommand();

        public string CommandText
        {
            get { return _inner.CommandText; }
            set { _inner.CommandText = value; }
        }

        public SqlCeConnection Connection
        {
            // Unlike the real SqlCeCommand.Connection, which can be read and set to null, this
            // property is set-only and setting it to null throws NullReferenceException.
            set { _inner.Connection = value.Inner; }
        }

        public SqlCeParameterCollection Parameters
        {
            get { return new SqlCeParameterCollection(_inner.Parameters); }
        }

        public int ExecuteNonQuery() { return _inner.ExecuteNonQuery(); }
        public void Dispose() { _inner.Dispose(); }
    }

    public class SqlCeDataAdapter
    {
        internal readonly SqliteDataAdapter Inner;

        public SqlCeDataAdapter(string sSelect, SqlCeConnection conn)
        {
            Inner = new SqliteDataAdapter(sSelect, conn.Inner);
        }

        public int Fill(DataSet ds) { return Inner.Fill(ds); }
        public int Update(DataSet ds, string sTable) { return Inner.Update(ds, sTable); }
    }

    /// <summary>
    /// Gives the adapter the INSERT, UPDATE and DELETE commands made from its SELECT.
    /// </summary>
    public class SqlCeCommandBuilder
    {
        private readonly SqliteCommandBuilder _inner;

        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            _inner = new SqliteCommandBuilder(adapter.Inner);
        }

        public string QuotePrefix
        {
            get { return _inner.QuotePrefix; }
            set { _inner.QuotePrefix = value; }
        }

        public string QuoteSuffix
        {
            get { return _inner.QuoteSuffix; }
            set { _inner.QuoteSuffix = value; }
        }

        public void RefreshSchema() { _inner.RefreshSchema(); }
    }
}
