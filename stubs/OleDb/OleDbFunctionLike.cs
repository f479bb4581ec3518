// Stand-in for Access's LIKE (ANSI-92 wildcards % and _), registered with SQLite by OleDbConnection: case is ignored for every letter, accented ones too.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class OleDbFunctionLike : SqliteFunction
    {
        /// <summary>
        /// SQLite calls like(pattern, text) for "text LIKE pattern"; a Null on either side gives Null.
        /// </summary>
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull)
            {
                return DBNull.Value;
            }
            string sRegex = Regex.Escape(args[0].ToString()).Replace("%", ".*").Replace("_", ".");
            return Regex.IsMatch(args[1].ToString(), "^" + sRegex + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant) ? 1 : 0;
        }
    }
}
