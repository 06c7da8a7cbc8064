// Stand-in replacement for the Jet OLE DB provider, over SQLite: fills a DataSet table from a query.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            selectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand
        {
            get { return selectCommand; }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (var adapter = new SqliteDataAdapter(selectCommand.ToSqlite()))
                return adapter.Fill(dataSet, srcTable);
        }
    }
}
