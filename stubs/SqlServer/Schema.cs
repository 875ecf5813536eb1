// Part of the SQL Server stand-in (see SqlServerFactory.cs): makes a new SQLite database from the
// T-SQL schema file, batch by batch (batches end at "GO"); stored procedures are skipped, since
// the stand-in runs them itself, and so are SET IDENTITY_INSERT switches, which SQLite needs not.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace garsavan.Stubs
{
    internal static class Schema
    {
        internal static void Create(SqliteConnection conn, string path)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                using (SqliteTransaction tran = conn.BeginTransaction())
                {
                    foreach (string batch in Regex.Split(File.ReadAllText(path), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0 || Regex.IsMatch(batch, @"^\s*create\s+proc", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                            continue;
                        string sql = Regex.Replace(batch, @"^\s*SET\s+IDENTITY_INSERT\s+\w+\s+\w+;", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        sql = Regex.Replace(sql, @"\b(big)?int\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+(not\s+null\s+)?primary\s+key", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
                        sql = Regex.Replace(sql, @"\b(n?varchar\s*\(\s*\d+\s*\))", "$1 COLLATE NOCASE", RegexOptions.IgnoreCase);
                        sql = Regex.Replace(sql, @"\bN'", "'");
                        cmd.CommandText = Translator.Translate(sql);
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }
    }
}
