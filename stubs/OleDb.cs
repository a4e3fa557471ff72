// Stand-in for the Jet OLE DB provider (Microsoft Access), which Mono does not implement.
// It keeps the project's database in an SQLite file (Mono.Data.Sqlite) and turns the Access SQL
// that the program sends into SQLite SQL. Declared in namespace EditLorlarix, these classes take
// precedence over System.Data.OleDb, so clsDataConnect uses them as it is. Only the members that
// clsDataConnect calls are here.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace EditLorlarix
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;
        private readonly string path;

        public OleDbConnection(string connectionString)
        {
            path = DataSource(connectionString);
        }

        /// <summary>The Data Source of an OLE DB connection string, as a path of this machine.</summary>
        internal static string DataSource(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            if (!m.Success) throw new ArgumentException("No Data Source in the connection string.");
            return Regex.Replace(m.Groups[1].Value.Trim().Replace('\\', '/'), "/{2,}", "/");
        }

        public void Open()
        {
            // Jet opens only an existing file that is a database.
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + path + "'.");
            sqlite = new SqliteConnection("Data Source=" + path);
            // A file that is not a database fails here.
            sqlite.Open();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(sqlite.BeginTransaction());
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            string table = restrictions.Length > 2 ? restrictions[2] as string : null;
            DataTable result = new DataTable();
            result.Columns.Add("TABLE_NAME");
            result.Columns.Add(schema == OleDbSchemaGuid.Columns ? "COLUMN_NAME" : "TABLE_TYPE");
            using (SqliteCommand command = new SqliteCommand("select name from sqlite_master where type='table' and (@t is null or name=@t collate nocase)", sqlite))
            {
                command.Parameters.AddWithValue("@t", table);
                using (SqliteDataReader tables = command.ExecuteReader())
                {
                    while (tables.Read())
                    {
                        string name = tables.GetString(0);
                        if (schema != OleDbSchemaGuid.Columns)
                        {
                            result.Rows.Add(name, "TABLE");
                            continue;
                        }
                        string column = restrictions.Length > 3 ? restrictions[3] as string : null;
                        using (SqliteCommand info = new SqliteCommand("pragma table_info(\"" + name.Replace("\"", "\"\"") + "\")", sqlite))
                        using (SqliteDataReader columns = info.ExecuteReader())
                        {
                            while (columns.Read())
                            {
                                if (column == null || string.Equals(column, columns.GetString(1), StringComparison.OrdinalIgnoreCase))
                                    result.Rows.Add(name, columns.GetString(1));
                            }
                        }
                    }
                }
            }
            return result;
        }

        public void Dispose()
        {
            if (sqlite != null) sqlite.Dispose();
            sqlite = null;
        }
    }

    public class OleDbTransaction
    {
        private readonly SqliteTransaction transaction;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit() { transaction.Commit(); }

        public void Rollback() { transaction.Rollback(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public void Dispose() { }
    }

    public class OleDbParameterCollection
    {
        internal readonly System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();

        // OLE DB parameters are positional: the name is not used.
        public void AddWithValue(string name, object value) { values.Add(value); }

        public void Clear() { values.Clear(); }
    }

    public class OleDbCommand : IDisposable
    {
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        // SQLite's transaction belongs to the connection, so a command joins it without this.
        public OleDbTransaction Transaction { get; set; }

        private SqliteCommand Prepare()
        {
            if (Connection == null || Connection.sqlite == null) throw new InvalidOperationException("The connection is not open.");
            SqliteCommand command = new SqliteCommand(ToSqlite(CommandText), Connection.sqlite);
            foreach (object value in Parameters.values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        /// <summary>Turns the Access SQL that the program sends into SQLite SQL.</summary>
        public static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"select\s+@@identity(\s+from\s+\S+)?", "select last_insert_rowid()", RegexOptions.IgnoreCase);
            // A table name that starts with a digit is quoted.
            sql = Regex.Replace(sql, @"\b(from|into|table|update)\s+(\d\w*)", "$1 \"$2\"", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"^\s*(create|alter)\s+table", RegexOptions.IgnoreCase))
            {
                // AutoIncrement becomes integer, so "ID integer not null primary key" is the rowid;
                // string and memo become text, so '000000' stays text.
                sql = Regex.Replace(sql, @"\bAutoIncrement\b", "integer", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"\b(string|memo)\b", "text", RegexOptions.IgnoreCase);
            }
            return sql;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Prepare())
                return OleDbDataReader.AsJet(command.ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Prepare();
            return new OleDbDataReader(command, command.ExecuteReader());
        }

        public void Dispose() { }
    }

    public class OleDbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public int FieldCount { get { return reader.FieldCount; } }

        public bool Read() { return reader.Read(); }

        /// <summary>Integers come back as Int32, as Jet's Long does.</summary>
        internal static object AsJet(object value)
        {
            return value is long ? (object)Convert.ToInt32((long)value) : value;
        }

        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, reader.FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = AsJet(reader.GetValue(i));
            return count;
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }
    }
}
