// Stand-in for System.Data.OleDb.OleDbCommandBuilder (Access engine): SQLite's builder makes the adapter's INSERT, UPDATE and DELETE.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommandBuilder
    {
        private SqliteCommandBuilder _oBuilder;

        public OleDbCommandBuilder(OleDbDataAdapter this_Adapter)
        {
            _oBuilder = new SqliteCommandBuilder(this_Adapter._oAdapter);
        }
    }
}
