// Part of the SQL Server stand-in (see Program.cs): runs T-SQL batches on SQLite. Only the T-SQL
// forms that AnimalDrug's SQL uses are rewritten: TOP n, + between strings, CHARINDEX,
// CONVERT(int, ...), LEFT(...), IF [NOT] EXISTS(...) ... [ELSE ...], several statements in one
// batch, date literals (stored as yyyy-MM-dd HH:mm:ss so that they compare and sort as dates),
// and the statements that SqlBulkCopy sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    class Database
    {
        const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly Regex BulkQuery = new Regex(@"^\s*select @@trancount; SET FMTONLY ON select \* from (.+?) SET FMTONLY OFF", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex InsertBulk = new Regex(@"^\s*insert bulk (\S+)", RegexOptions.IgnoreCase);
        static readonly Regex DateLiteral = new Regex(@"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}( \d{1,2}:\d{2}(:\d{2})?( ?[AaPp][Mm])?)?$");
        static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

        readonly SqliteConnection connection;
        readonly object gate = new object();

        [ThreadStatic] static string bulkTable;

        public Database(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
            connection.CreateFunction("CHARINDEX", (string find, string text) =>
                find == null || text == null ? 0 : text.IndexOf(find, StringComparison.OrdinalIgnoreCase) + 1);
            connection.CreateFunction("T_LEFT", (string text, long count) =>
                text == null ? null : text.Substring(0, (int)Math.Min(count, text.Length)));
            // CONVERT(int, ...) gives a 64-bit value with no int range check, where SQL Server
            // raises an overflow error.
            connection.CreateFunction("CONVERT_INT", (string text) => text == null ? (long?)null : long.Parse(text.Trim()));
        }

        /// <summary>Runs a batch and writes its results, row counts or error as TDS tokens.</summary>
        public void Run(string sql, Dictionary<string, object> parameters, TdsWriter reply)
        {
            lock (gate)
            {
                Match bulk = BulkQuery.Match(sql);
                if (bulk.Success)
                {
                    BulkMetadata(TableName(bulk.Groups[1].Value), reply);
                    return;
                }
                Match insertBulk = InsertBulk.Match(sql);
                if (insertBulk.Success)
                {
                    bulkTable = TableName(insertBulk.Groups[1].Value);
                    reply.Done(0, 0, 0);
                    return;
                }
                // Only top-level semicolons split statements, so statements without a ';' between
                // them reach SQLite as one, though SQL Server accepts them unseparated.
                List<string> statements = Split(StripComments(sql), ';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                if (statements.Count == 0) reply.Done(0, 0, 0);
                for (int i = 0; i < statements.Count; i++)
                {
                    try
                    {
                        ushort more = i < statements.Count - 1 ? TdsWriter.DoneMore : (ushort)0;
                        Statement(statements[i], parameters, reply, more);
                    }
                    catch (Exception error)
                    {
                        // The first failing statement stops the batch and the later statements are
                        // skipped, while SQL Server continues after many statement-level errors.
                        reply.Error(error.Message, 0);
                        return;
                    }
                }
            }
        }

        void Statement(string statement, Dictionary<string, object> parameters, TdsWriter reply, ushort more)
        {
            if (Regex.IsMatch(statement, @"^IF\b", RegexOptions.IgnoreCase))
            {
                // IF <condition> <statement> [ELSE <statement>]
                int body = FindTopLevel(statement, new Regex(@"\G\b(SELECT|INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase), 2);
                string condition = statement.Substring(2, body - 2);
                int elsePart = FindTopLevel(statement, new Regex(@"\G\bELSE\b", RegexOptions.IgnoreCase), body);
                bool holds = Convert.ToInt64(Scalar("SELECT CASE WHEN " + condition + " THEN 1 ELSE 0 END", parameters)) == 1;
                string chosen = holds
                    ? statement.Substring(body, (elsePart < 0 ? statement.Length : elsePart) - body)
                    : elsePart < 0 ? null : statement.Substring(elsePart + 4);
                if (chosen == null) reply.Done(more, 0, 0);
                else Statement(chosen.Trim(), parameters, reply, more);
                return;
            }
            using (SqliteCommand command = Command(statement, parameters))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    string verb = statement.Split(' ')[0].ToUpperInvariant();
                    int cmd = verb == "INSERT" ? CmdInsert : verb == "UPDATE" ? CmdUpdate : verb == "DELETE" ? CmdDelete : 0;
                    reply.Done((ushort)(more | (cmd == 0 ? 0 : TdsWriter.DoneCount)), cmd, Math.Max(0, reader.RecordsAffected));
                    return;
                }
                var names = new string[reader.FieldCount];
                var declared = new string[reader.FieldCount];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = reader.GetName(i);
                    declared[i] = reader.GetDataTypeName(i);
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[names.Length];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                WriteResult(names, declared, rows, reply);
                reply.Done((ushort)(more | TdsWriter.DoneCount), CmdSelect, rows.Count);
            }
        }

        static void WriteResult(string[] names, string[] declared, List<object[]> rows, TdsWriter reply)
        {
            var kinds = new ColumnKind[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                kinds[i] = Kind(declared[i], rows.Select(r => r[i]).Where(v => v != null && !(v is DBNull)).ToList());
                foreach (object[] row in rows)
                {
                    if (kinds[i] == ColumnKind.DateTime && row[i] is string)
                        row[i] = DateTime.Parse((string)row[i], CultureInfo.InvariantCulture);
                }
            }
            reply.ColumnMetadata(names, kinds);
            foreach (object[] row in rows) reply.Row(row, kinds);
        }

        /// <summary>The TDS type of a column: its declared type, else what its values hold.</summary>
        static ColumnKind Kind(string declared, List<object> values)
        {
            string type = (declared ?? "").ToLowerInvariant();
            bool allLong = values.All(v => v is long), allNumber = values.All(v => v is long || v is double);
            DateTime date;
            if (type.Contains("date") && values.All(v => v is string && DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
                return ColumnKind.DateTime;
            if (type.Contains("char") || type.Contains("text") || type.Contains("date")) return ColumnKind.NVarChar;
            if (type.Contains("int") && allLong || type.Length == 0 && allLong && values.Count > 0)
                return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnKind.Int : ColumnKind.BigInt;
            if ((type.Contains("real") || type.Contains("float") || type.Contains("double") || type.Length == 0 && values.Count > 0) && allNumber)
                return ColumnKind.Float;
            // A column with no declared type and no non-null values comes back as NVarChar,
            // whereas SQL Server reports the type of the expression.
            return ColumnKind.NVarChar;
        }

        object Scalar(string sql, Dictionary<string, object> parameters)
        {
            using (SqliteCommand command = Command(sql, parameters))
                return command.ExecuteScalar();
        }

        SqliteCommand Command(string statement, Dictionary<string, object> parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = Translate(statement);
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    // DateTime parameters become text without fractional seconds, which SQL
                    // Server's datetime keeps.
                    object value = parameter.Value is DateTime ? ((DateTime)parameter.Value).ToString(DateFormat) : parameter.Value;
                    command.Parameters.AddWithValue(parameter.Key, value ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>Rewrites the T-SQL forms of one statement into SQLite's.</summary>
        static string Translate(string statement)
        {
            var literals = new List<string>();
            var text = new StringBuilder();
            for (int i = 0; i < statement.Length; i++)
            {
                if (statement[i] != '\'')
                {
                    text.Append(statement[i]);
                    continue;
                }
                int end = i + 1;
                while (end < statement.Length && (statement[end] != '\'' || end + 1 < statement.Length && statement[end + 1] == '\''))
                    end += statement[end] == '\'' ? 2 : 1;
                literals.Add(DateText(statement.Substring(i, end - i + 1)));
                text.Append("\u0001" + (literals.Count - 1) + "\u0001");
                i = end;
            }
            string sql = text.ToString();
            // + becomes || only next to a quoted literal. A + between two string columns stays
            // numeric addition in SQLite rather than becoming SQL Server's concatenation.
            sql = Regex.Replace(sql, @"(\u0001\d+\u0001)\s*\+", "$1 ||");
            sql = Regex.Replace(sql, @"\+\s*(\u0001\d+\u0001)", "|| $1");
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*int\s*,", "CONVERT_INT(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEFT\s*\(", "T_LEFT(", RegexOptions.IgnoreCase);
            // Only TOP followed by digits is rewritten; TOP (n) or TOP with a variable, which SQL
            // Server accepts, is passed through unchanged.
            for (Match top = LastTop(sql); top != null; top = LastTop(sql))
            {
                int end = EndOfSelect(sql, top.Index + top.Length);
                sql = sql.Substring(0, end) + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
                sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(top.Index + top.Length);
            }
            return Regex.Replace(sql, @"\u0001(\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        static Match LastTop(string sql)
        {
            MatchCollection matches = Top.Matches(sql);
            return matches.Count == 0 ? null : matches[matches.Count - 1];
        }

        /// <summary>Where a SELECT ends: at the parenthesis that closes around it, or at the end.</summary>
        static int EndOfSelect(string sql, int start)
        {
            int depth = 0;
            for (int i = start; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && --depth < 0) return i;
            }
            return sql.Length;
        }

        /// <summary>A date literal as the program writes it becomes yyyy-MM-dd HH:mm:ss.</summary>
        static string DateText(string literal)
        {
            string value = literal.Substring(1, literal.Length - 2);
            DateTime date;
            if (DateLiteral.IsMatch(value) &&
                (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ||
                 DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
                return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            return literal;
        }

        /// <summary>Position of the first match of a keyword outside parentheses and literals.</summary>
        static int FindTopLevel(string sql, Regex keyword, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (depth == 0 && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])) && keyword.IsMatch(sql, i)) return i;
            }
            return -1;
        }

        static List<string> Split(string sql, char separator)
        {
            var parts = new List<string>();
            bool quoted = false;
            int depth = 0, start = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == separator && depth == 0)
                {
                    parts.Add(sql.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(sql.Substring(start));
            return parts;
        }

        static string StripComments(string sql)
        {
            return string.Join("\n", sql.Split('\n').Select(line => line.TrimStart().StartsWith("--") ? "" : line));
        }

        static string TableName(string name)
        {
            return name.Split('.').Last().Trim('[', ']', ' ');
        }

        /// <summary>The three results SqlBulkCopy asks for: @@trancount, the table's columns, their collations.</summary>
        void BulkMetadata(string table, TdsWriter reply)
        {
            // @@trancount is answered as 0 whatever transactions are open.
            reply.ColumnMetadata(new[] { "" }, new[] { ColumnKind.Int });
            reply.Row(new object[] { 0 }, new[] { ColumnKind.Int });
            reply.Done(TdsWriter.DoneMore | TdsWriter.DoneCount, CmdSelect, 1);
            var names = new List<string>();
            var kinds = new List<ColumnKind>();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        names.Add(reader.GetString(1));
                        kinds.Add(Kind(reader.GetString(2), new List<object>()));
                    }
                }
            }
            if (names.Count == 0)
            {
                reply.Error("Invalid object name '" + table + "'.", 0);
                return;
            }
            reply.ColumnMetadata(names.ToArray(), kinds.ToArray());
            reply.Done(TdsWriter.DoneMore | TdsWriter.DoneCount, CmdSelect, 0);
            var collationKinds = new[] { ColumnKind.Int, ColumnKind.NVarChar, ColumnKind.NVarChar, ColumnKind.NVarChar };
            reply.ColumnMetadata(new[] { "colid", "name", "tds_collation", "collation_name" }, collationKinds);
            for (int i = 0; i < names.Count; i++)
                reply.Row(new object[] { i + 1, names[i], null, null }, collationKinds);
            reply.Done(TdsWriter.DoneCount, CmdSelect, names.Count);
        }

        /// <summary>A bulk load: the client's column metadata, then its rows, inserted into the table of "insert bulk".</summary>
        public void BulkLoad(byte[] message, TdsWriter reply)
        {
            lock (gate)
            {
                try
                {
                    var reader = new TdsReader(message, 0);
                    reader.Byte();
                    int count = reader.UInt16();
                    var columns = new ColumnType[count];
                    for (int i = 0; i < count; i++)
                    {
                        reader.Int32();
                        reader.UInt16();
                        columns[i] = reader.TypeInfo();
                        columns[i].Name = reader.BVarChar();
                    }
                    string sql = "INSERT INTO \"" + bulkTable + "\" (" + string.Join(",", columns.Select(c => "\"" + c.Name + "\""))
                                 + ") VALUES (" + string.Join(",", columns.Select((c, i) => "$p" + i)) + ")";
                    int rows = 0;
                    using (var transaction = connection.BeginTransaction())
                    {
                        while (!reader.End && reader.Peek() == 0xD1)
                        {
                            reader.Byte();
                            using (var command = connection.CreateCommand())
                            {
                                command.CommandText = sql;
                                for (int i = 0; i < count; i++)
                                {
                                    object value = reader.TypedValue(columns[i]);
                                    if (value is DateTime) value = ((DateTime)value).ToString(DateFormat);
                                    command.Parameters.AddWithValue("$p" + i, value ?? DBNull.Value);
                                }
                                command.ExecuteNonQuery();
                            }
                            rows++;
                        }
                        transaction.Commit();
                    }
                    reply.Done(TdsWriter.DoneCount, CmdInsert, rows);
                }
                catch (Exception error)
                {
                    reply.Error(error.Message, CmdInsert);
                }
            }
        }
    }
}
