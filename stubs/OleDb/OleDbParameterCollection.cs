// Stand-in replacement for the Jet OLE DB provider, over SQLite: the parameter collection.
// OleDb binds "?" placeholders by position and ignores parameter names, so every value is
// handed to SQLite as an unnamed parameter, in the order it was added.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value ?? DBNull.Value);
        }
    }
}
