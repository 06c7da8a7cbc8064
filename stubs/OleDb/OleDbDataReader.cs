// Stand-in replacement for the Jet OLE DB provider, over SQLite: a forward-only reader wrapping a
// SqliteDataReader. Given to a BindingSource (BindingSource.DataSource = reader) it hands over, as
// an IListSource, a read-only DataView of the remaining rows, so grid columns find their
// DataPropertyName among the result's columns. (Mono's BindingSource would otherwise copy the
// rows into a BindingList typed by the record class and look the columns up on that class.)
// Enumerating it yields the same rows; Read() afterwards returns false.
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : DbDataReader, IListSource
    {
        readonly SqliteDataReader inner;
        DataView rest;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public override bool Read() { return inner.Read(); }
        public override object this[string name] { get { return inner[name]; } }
        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override void Close() { inner.Close(); }

        bool IListSource.ContainsListCollection { get { return false; } }

        // Reads the remaining rows once into a table with the result's column names and types.
        IList IListSource.GetList()
        {
            if (rest == null)
            {
                var table = new DataTable();
                for (int i = 0; i < inner.FieldCount; i++)
                {
                    string name = inner.GetName(i);
                    table.Columns.Add(table.Columns.Contains(name) ? name + i : name, inner.GetFieldType(i));
                }
                var values = new object[inner.FieldCount];
                while (inner.Read())
                {
                    inner.GetValues(values);
                    table.Rows.Add(values);
                }
                rest = new DataView(table) { AllowNew = false, AllowDelete = false };
            }
            return rest;
        }

        public override IEnumerator GetEnumerator()
        {
            return ((IListSource)this).GetList().GetEnumerator();
        }

        // The rest of DbDataReader, handed straight to SQLite.
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override bool NextResult() { return inner.NextResult(); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
    }
}
