// Stand-in for System.Data.OleDb.OleDbCommand (Access engine): a SQLite command; parameters bind in order to the ? marks.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        internal SqliteCommand _oComm;

        public OleDbCommand(string this_Sql, OleDbConnection this_Conn)
        {
            _oComm = new SqliteCommand(this_Sql, this_Conn._oConn);
        }

        public SqliteParameterCollection Parameters
        {
            get { return _oComm.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return _oComm.ExecuteNonQuery();
        }
    }
}
