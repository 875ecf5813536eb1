// Part of the SQL Server stand-in (see SqlServerFactory.cs): rewrites the SQL Server forms the
// shop's SQL uses into SQLite's.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace garsavan.Stubs
{
    public static class Translator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Multiline;
        private static readonly Regex top = new Regex(@"\bselect\s+top\s+(\d+)\s+", Options);
        private static readonly Regex comment = new Regex(@"--[^\r\n']*$");
        private static readonly Regex dateLiteral = new Regex(@"'(\d{1,4}[/.-]\d{1,2}[/.-]\d{1,4}[ T]\d{1,2}:\d{2}(:\d{2})?(\s?[AP]M)?)'", Options);

        public static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bwith\s*\(\s*updlock\s*,\s*readpast\s*\)", "", Options);
            sql = Regex.Replace(sql, @"\bscope_identity\s*\(\s*\)", "last_insert_rowid()", Options);
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", Options);
            sql = Regex.Replace(sql, @"\bconvert\s*\(\s*int\s*,\s*([^()]+?)\s*\)", "CAST($1 AS INTEGER)", Options);
            sql = Regex.Replace(sql, @"\bcharindex\s*\(\s*([^,()]+?)\s*,\s*('(?:[^']|'')*'|[^,()]+?)\s*\)", "instr($2, $1)", Options);
            sql = Regex.Replace(sql, @"^(\s*)delete\s+(?!from\b)", "$1delete from ", Options);
            sql = Regex.Replace(sql, @"^(\s*)insert\s+(?!into\b)", "$1insert into ", Options);
            sql = dateLiteral.Replace(sql, IsoDate);
            // Only the first "select top n" is rewritten, and its limit goes at the end of the
            // whole text, or before a comment that ends it; SQL Server applies each top to its own
            // select.
            Match m = top.Match(sql);
            if (m.Success)
            {
                sql = sql.Remove(m.Index, m.Length).Insert(m.Index, "select ");
                Match c = comment.Match(sql);
                int end = c.Success ? c.Index : sql.Length;
                sql = sql.Insert(end, " limit " + m.Groups[1].Value + " ");
            }
            return sql;
        }

        /// <summary>
        /// A date written in the current culture, as SQL Server reads it, becomes the text SQLite
        /// compares stored dates with.
        /// </summary>
        private static string IsoDate(Match m)
        {
            DateTime d;
            if (DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            return m.Value;
        }
    }
}
