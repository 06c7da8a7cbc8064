// Stand-in replacement for the Jet OLE DB provider (Mono has none), over SQLite through Mono.Data.Sqlite.
// The connection string names a SQL script ("Data Source=DB/TalraVik.sql"), resolved against the
// program's folder; Open() creates an in-memory SQLite database and runs that script.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        static bool functionsRegistered;
        readonly string scriptPath;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string source = ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            scriptPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source);
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            if (!functionsRegistered)
            {
                SqliteFunction.RegisterFunction(typeof(LenFunction));
                functionsRegistered = true;
            }
            string script = File.ReadAllText(scriptPath);
            var conn = new SqliteConnection("Data Source=:memory:");
            conn.Open();
            using (var cmd = new SqliteCommand(script, conn))
                cmd.ExecuteNonQuery();
            Sqlite = conn;
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    // Access's LEN(text): the number of characters, or NULL for NULL.
    [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
    class LenFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return DBNull.Value;
            return Convert.ToString(args[0]).Length;
        }
    }
}
