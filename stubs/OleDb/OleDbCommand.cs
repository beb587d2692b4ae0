// Stands in for System.Data.OleDb with the Jet engine, over SQLite through Mono.Data.Sqlite: the
// command, its `?` parameters and the reader. Jet's dialect is turned into SQLite's, and values come
// back with Jet's types (Int32, Boolean, Double, String).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        UnsignedInt,
        UnsignedBigInt
    }

    public class OleDbParameter
    {
        internal readonly string Name;
        internal readonly string SourceColumn;
        internal readonly DataRowVersion SourceVersion;

        internal OleDbParameter(string name, string sourceColumn, DataRowVersion sourceVersion)
        {
            Name = name;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> List = new List<OleDbParameter>();

        internal OleDbParameterCollection()
        {
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter p = new OleDbParameter(parameterName, null, DataRowVersion.Current);
            List.Add(p);
            return p;
        }

        public OleDbParameter this[string parameterName]
        {
            get { return List.Find(p => p.Name == parameterName); }
        }
    }

    public class OleDbCommand
    {
        // One operand of Jet's `&`: a string literal, a (bracketed) name with its `.`/`!` parts, or `?`.
        private const string Operand = @"'(?:[^']|'')*'|(?:\[[^\]]*\]|\w+)(?:[.!](?:\[[^\]]*\]|\w+))*|\?";
        // String literals and bracketed names are matched whole, so nothing inside them is touched.
        private static readonly Regex JetSql = new Regex(
            "(?<cat>(?:" + Operand + @")(?:\s*&\s*(?:" + Operand + @"))+)|'(?:[^']|'')*'|\[[^\]]*\]|(?<bang>!)(?=[\[\w])|(?<q>\?)|(?<id>@@IDENTITY)",
            RegexOptions.IgnoreCase);

        internal readonly string CommandText;
        internal readonly OleDbConnection Connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public UpdateRowSource UpdatedRowSource { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = ToSqlite();
            return new OleDbDataReader(cmd, cmd.ExecuteReader());
        }

        public object ExecuteScalar()
        {
            OleDbDataReader reader = ExecuteReader();
            object value = reader.Read() ? reader.GetValue(0) : null;
            reader.Close();
            return value;
        }

        internal int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        // `[T]![C]` -> `[T].[C]`; `a & b` -> text join with NULL as empty; `?` -> @p0, @p1, ... bound
        // by position; @@IDENTITY -> last_insert_rowid().
        private SqliteCommand ToSqlite()
        {
            int n = 0;
            MatchEvaluator jet = null;
            jet = m =>
            {
                if (m.Groups["cat"].Success)
                {
                    List<string> parts = new List<string>();
                    foreach (Match op in Regex.Matches(m.Value, Operand))
                        parts.Add("IFNULL(" + JetSql.Replace(op.Value, jet) + ", '')");
                    return string.Join(" || ", parts);
                }
                if (m.Groups["bang"].Success) return ".";
                if (m.Groups["q"].Success) return "@p" + n++;
                if (m.Groups["id"].Success) return "last_insert_rowid()";
                return m.Value;
            };
            SqliteCommand cmd = new SqliteCommand(JetSql.Replace(CommandText, jet), Connection.Sqlite);
            for (int i = 0; i < Parameters.List.Count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, Parameters.List[i].Value ?? DBNull.Value));
            return cmd;
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteCommand _cmd;
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader reader)
        {
            _cmd = cmd;
            _reader = reader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public void Close()
        {
            _reader.Close();
            _cmd.Dispose();
        }

        public object this[string name]
        {
            get { return GetValue(_reader.GetOrdinal(name)); }
        }

        internal int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        internal string GetName(int i)
        {
            return _reader.GetName(i);
        }

        // Declared INTEGER and integer expressions come as Int64 from SQLite and as Int32 from Jet.
        internal object GetValue(int i)
        {
            object value = _reader.GetValue(i);
            return value is long ? (int)(long)value : value;
        }

        // The declared type (BOOLEAN, INTEGER, DOUBLE, TEXT); an expression with no value: String.
        internal Type GetFieldType(int i)
        {
            Type t = _reader.GetFieldType(i);
            return t == typeof(long) ? typeof(int) : t == typeof(object) ? typeof(string) : t;
        }
    }
}
