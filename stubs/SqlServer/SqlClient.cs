// Stand-in for SQL Server and System.Data.SqlClient, for tests and local runs only (built with
// -p:SqlServerStandIn=true). It holds just the members the project calls and hands each command to
// SQLite (Microsoft.Data.Sqlite): the database named in the connection string is the SQLite file
// "<name>.db", made from schema.sql when it is missing. T-SQL is rewritten to SQLite only where a
// mechanical equivalent exists (see TSql.Rewrite); function DDL and views with no SQLite form are
// skipped with a note on standard error. Everything else runs for real or fails.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        static readonly object SchemaLock = new object();

        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public void Open()
        {
            var builder = new DbConnectionStringBuilder() { ConnectionString = ConnectionString };
            var database = (builder.TryGetValue("Initial Catalog", out var name) ? name : builder["Database"]).ToString();
            var file = Path.GetFullPath(database + ".db");
            lock (SchemaLock)
            {
                var isNew = !File.Exists(file);
                Sqlite = new SqliteConnection("Data Source=" + file);
                Sqlite.Open();
                if (isNew)
                {
                    using var schema = Sqlite.CreateCommand();
                    schema.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                    schema.ExecuteNonQuery();
                }
            }
        }

        public void Dispose() => Sqlite?.Dispose();
    }

    public class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
    }

    public class SqlCommand
    {
        public SqlConnection Connection { get; set; }
        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            using var command = Create();
            return command == null ? 0 : command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using var command = Create();
            return command?.ExecuteScalar();
        }

        /// <summary>
        /// The SQLite command for CommandText, or null when the statement is skipped.
        /// </summary>
        internal SqliteCommand Create()
        {
            var sql = TSql.Rewrite(CommandText);
            if (sql == null)
                return null;
            var command = Connection.Sqlite.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in Parameters)
            {
                // SQLite keeps decimals as text, which would compare as text.
                var value = parameter.Value is decimal d ? (double)d : parameter.Value;
                command.Parameters.AddWithValue(parameter.ParameterName, value ?? DBNull.Value);
            }
            return command;
        }
    }

    public class SqlDataAdapter
    {
        readonly SqlCommand SelectCommand;

        public SqlDataAdapter(SqlCommand selectCommand) => SelectCommand = selectCommand;

        /// <summary>
        /// Columns keep SQLite's values as they are (long, double, string, null); a repeated
        /// column name gets a number after it, as SQL Server's adapter does.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            using var command = SelectCommand.Create();
            if (command == null)
                return 0;
            using var reader = command.ExecuteReader();
            var columns = new List<DataColumn>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var name = reader.GetName(i);
                for (int n = 1; dataTable.Columns.Contains(name); n++)
                    name = reader.GetName(i) + n;
                columns.Add(dataTable.Columns.Add(name, typeof(object)));
            }
            int rows = 0;
            while (reader.Read())
            {
                var row = dataTable.NewRow();
                for (int i = 0; i < columns.Count; i++)
                    row[columns[i]] = reader.GetValue(i);
                dataTable.Rows.Add(row);
                rows++;
            }
            return rows;
        }
    }

    /// <summary>
    /// The T-SQL to SQLite rewrites: only those with a mechanical equivalent.
    /// </summary>
    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>
        /// The SQLite text of sql, or null for a statement that is skipped.
        /// </summary>
        public static string Rewrite(string sql)
        {
            if (Regex.IsMatch(sql, @"\b(CREATE|DROP)\s+FUNCTION\b", I))
                return Skip("function DDL", sql);
            if (Regex.IsMatch(sql, @"\bCREATE\s+VIEW\b", I) && Regex.IsMatch(sql, @"\bFOR\s+XML\b", I))
                return Skip("view with no SQLite form", sql);

            sql = Regex.Replace(sql, @"\[?\bHamrah\]?\.\[?(\w+)\]?", "Hamrah_$1", I);
            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", I);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", I);
            sql = Regex.Replace(sql, @"'\s*\+", "' ||");
            sql = Regex.Replace(sql, @"\+\s*'", "|| '");
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*int\s*,\s*([^()]*)\)", "CAST($1 AS int)", I);
            sql = Regex.Replace(sql, @"\bOFFSET\s+(\S+)\s+ROWS\s+FETCH\s+NEXT\s+(\S+)\s+ROWS\s+ONLY\b", "LIMIT $2 OFFSET $1", I);
            sql = Regex.Replace(sql, @"\bIF\s+OBJECT_ID\s*\([^)]*\)\s+IS\s+NOT\s+NULL\s+DROP\s+VIEW\s+", "DROP VIEW IF EXISTS ", I);
            sql = Regex.Replace(sql, @"\bALTER\s+VIEW\s+([^\s(]+)", "DROP VIEW IF EXISTS $1;\r\nCREATE VIEW $1", I);
            sql = InlineDeclares(sql);

            var top = Regex.Match(sql, @"\bTOP\s+(\d+)\s", I);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        /// <summary>
        /// DECLARE @v type = (expr) is dropped and each later @v becomes (expr). An expr that is not
        /// wrapped in parentheses runs to the end of its line or to a semicolon.
        /// </summary>
        static string InlineDeclares(string sql)
        {
            Match declare;
            while ((declare = Regex.Match(sql, @"\bDECLARE\s+@(\w+)\s+\w+(\s*\([^)]*\))?\s*=\s*", I)).Success)
            {
                int start = declare.Index + declare.Length, depth = 0, end = start;
                var wrapped = sql[start] == '(';
                do
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                while (++end < sql.Length && (depth > 0 || !wrapped && "\r\n;".IndexOf(sql[end]) < 0));
                var expression = wrapped ? sql.Substring(start, end - start) : "(" + sql.Substring(start, end - start).TrimEnd() + ")";
                var rest = sql.Substring(end).TrimStart(';');
                rest = Regex.Replace(rest, "@" + declare.Groups[1].Value + @"\b", expression.Replace("$", "$$"));
                sql = sql.Substring(0, declare.Index) + rest;
            }
            return sql;
        }

        static string Skip(string what, string sql)
        {
            Console.Error.WriteLine("stand-in: skipped " + what + ": " + Regex.Match(sql, @"\b(CREATE|DROP)\s+(FUNCTION|VIEW)\s+[^\s(;]+", I).Value);
            return null;
        }
    }
}
