// Stand-in for System.Data.OleDb.OleDbConnection (Access engine): opens the SQLite file named by Data Source.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection _oConn;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(OleDbFunctionMid));
            SqliteFunction.RegisterFunction(typeof(OleDbFunctionLike));
        }

        /// <summary>
        /// Only Data Source is used; Provider, Mode and the password are left aside. FailIfMissing
        /// makes Open fail on a missing file, as Access does, instead of creating it.
        /// </summary>
        public OleDbConnection(string this_ConnectionString)
        {
            string sFile = new DbConnectionStringBuilder { ConnectionString = this_ConnectionString }["Data Source"].ToString();
            _oConn = new SqliteConnection("Data Source=" + sFile.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True");
        }

        public void Open()
        {
            _oConn.Open();
        }

        public void Close()
        {
            _oConn.Close();
        }
    }
}
