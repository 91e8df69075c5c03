// Stand-in for System.Data.OleDb and the Jet provider, which Mono can't serve: the members that
// BaseDao and SaveData call, handing the given SQL to SQLite through Mono.Data.Sqlite. The database
// is the file that the connection string's Data Source names. Compiled in only off Windows.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            sqlite = new SqliteConnection("Data Source=" + jet["Data Source"] + ";FailIfMissing=True");
        }

        public ConnectionState State { get { return sqlite.State; } }

        public void Open() { sqlite.Open(); }

        public void Close() { sqlite.Close(); }
    }

    public class OleDbParameter
    {
        internal readonly object value;

        public OleDbParameter(string name, object value) { this.value = value; }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery() { return ToSqlite().ExecuteNonQuery(); }

        public object ExecuteScalar() { return ToSqlite().ExecuteScalar(); }

        /// <summary>
        /// Jet's "select top N ..." becomes SQLite's "select ... limit N"; the rest of the SQL, and
        /// its "?" parameters bound by position, go as they are.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            string text = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var command = new SqliteCommand(text, connection.sqlite);
            foreach (OleDbParameter parameter in Parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = parameter.value });
            }
            return command;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            command = new OleDbCommand(sql, connection);
        }

        public int Fill(DataTable dataTable) { return new SqliteDataAdapter(command.ToSqlite()).Fill(dataTable); }
    }
}
