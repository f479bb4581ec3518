// Stand-in for System.Data.OleDb.OleDbDataAdapter (Access engine): fills and updates a DataSet through SQLite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter _oAdapter;

        public OleDbDataAdapter(string this_Sql, OleDbConnection this_Conn)
        {
            SelectCommand = new OleDbCommand(this_Sql, this_Conn);
            _oAdapter = new SqliteDataAdapter(SelectCommand._oComm);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataSet this_DataSet, string this_Table)
        {
            return _oAdapter.Fill(this_DataSet, this_Table);
        }

        public int Update(DataSet this_DataSet, string this_Table)
        {
            return _oAdapter.Update(this_DataSet, this_Table);
        }
    }
}
