// Stand-in for Access's SQL function MID(text, start, length), registered with SQLite by OleDbConnection.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "MID", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class OleDbFunctionMid : SqliteFunction
    {
        /// <summary>
        /// start counts from 1; a start past the end gives "" and a Null text gives Null.
        /// </summary>
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull)
            {
                return args[0];
            }
            string sText = args[0].ToString();
            int iStart = Math.Min(Convert.ToInt32(args[1]) - 1, sText.Length);
            return sText.Substring(iStart, Math.Min(Convert.ToInt32(args[2]), sText.Length - iStart));
        }
    }
}
