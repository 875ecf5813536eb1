using System.Collections.Generic;
using System.Data.Common;

namespace garsavan.Utility
{
    /// <summary>
    /// Builds the INSERT ("ADD"), UPDATE ("EDIT") and DELETE ("DEL") of a record from its changed
    /// columns. Values go in as @-parameters; the key columns make the WHERE clause, which always
    /// ends the statement so that callers may append " and (...)".
    /// </summary>
    public class SqlBuilder
    {
        public static string BuilderSQL(List<SqlMetaData> cols, string op, string table, out DbParameter[] parms)
        {
            List<string> names = new List<string>(), sets = new List<string>(), keys = new List<string>();
            foreach (SqlMetaData col in cols)
            {
                string name = col.ColName.TrimStart('@');
                names.Add(name);
                if (col.IsKey)
                    keys.Add(name + "=@" + name);
                else
                    sets.Add(name + "=@" + name);
            }
            parms = DbHelper.CreateParameter(cols);
            string where = " where " + (keys.Count > 0 ? string.Join(" and ", keys) : "1=0");
            switch (op)
            {
                case "ADD":
                    return "insert into " + table + " (" + string.Join(",", names) + ") values (@" + string.Join(",@", names) + ")";
                case "EDIT":
                    return "update " + table + " set " + string.Join(",", sets) + where;
                default:
                    return "delete from " + table + where;
            }
        }
    }
}
