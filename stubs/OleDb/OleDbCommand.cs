// Stand-in replacement for the Jet OLE DB provider, over SQLite: a command with "?" placeholders.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        readonly string sql;
        readonly OleDbConnection connection;
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }

        // The same statement as a SqliteCommand on the open connection, values bound by position.
        internal SqliteCommand ToSqlite()
        {
            if (connection == null || connection.Sqlite == null)
                throw new InvalidOperationException("The connection is not open.");
            var cmd = new SqliteCommand(sql, connection.Sqlite);
            foreach (object value in parameters.Values)
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            return cmd;
        }
    }
}
