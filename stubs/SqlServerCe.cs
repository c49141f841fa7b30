// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over Mono.Data.Sqlite: only the members
// the client calls, working on a real database file. Before a statement runs it rewrites the T-SQL
// that the client's own statements use and SQLite lacks: GETDATE() and CONVERT(nvarchar(n), col,
// 104 or 108) joined with '+'.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection inner = new SqliteConnection();
        string connectionString;

        /// <summary>
        /// Only the Data Source part reaches SQLite; any other key, such as Password, is dropped
        /// here, whereas SQL Server Compact applies such keys when the connection opens.
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
            // FailIfMissing makes Open fail on a missing file, as the real engine does.
            set { connectionString = value; inner.ConnectionString = "Data Source=" + file(value) + ";FailIfMissing=True"; }
        }

        /// <summary>
        /// The file named by "Data Source=", with the handheld's backslashes turned into slashes.
        /// </summary>
        internal static string file(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
                if (part.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(part.IndexOf('=') + 1).Trim().Replace('\\', '/');
            return "";
        }

        public ConnectionState State { get { return inner.State; } }
        public void Open() { inner.Open(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeCommand : IDisposable
    {
        SqliteCommand inner = new SqliteCommand();
        SqlCeConnection connection;

        public SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value.inner; }
        }
        public string CommandText { get; set; }
        public int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public SqlCeParameterCollection Parameters { get { return new SqlCeParameterCollection(inner.Parameters); } }

        static readonly Regex getDate = new Regex(@"GETDATE\(\)", RegexOptions.IgnoreCase);
        // CONVERT(nvarchar(n), col, 104|108), with a following "+ 'text' +" when it is joined.
        static readonly Regex convert = new Regex(@"convert\s*\(\s*nvarchar\s*\(\s*\d+\s*\)\s*,\s*([\w.]+)\s*,\s*(104|108)\s*\)(\s*\+\s*('[^']*')\s*\+)?", RegexOptions.IgnoreCase);

        SqliteCommand rewritten()
        {
            string sql = getDate.Replace(CommandText, "datetime('now','localtime')");
            inner.CommandText = convert.Replace(sql, m => "strftime('" + (m.Groups[2].Value == "104" ? "%d.%m.%Y" : "%H:%M:%S") + "'," + m.Groups[1].Value + ")"
                + (m.Groups[3].Success ? "||" + m.Groups[4].Value + "||" : ""));
            return inner;
        }

        static readonly Regex changesRows = new Regex(@"^\s*(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);

        public void Prepare() { rewritten().Prepare(); }

        /// <summary>
        /// The rows changed by INSERT, UPDATE or DELETE; -1 for any other statement, as the real engine gives.
        /// </summary>
        public int ExecuteNonQuery()
        {
            int rows = rewritten().ExecuteNonQuery();
            return changesRows.IsMatch(CommandText) ? rows : -1;
        }

        /// <summary>
        /// Reads the whole result, so no reader keeps the file locked.
        /// </summary>
        public SqlCeDataReader ExecuteReader()
        {
            DataTable table = new DataTable();
            using (SqliteDataReader reader = rewritten().ExecuteReader())
            {
                // Each column gets type object, so GetFieldType gives typeof(object) for every
                // column, where SQL Server Compact gives the column's own type.
                for (int i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add(reader.GetName(i), typeof(object));
                object[] row = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(row);
                    table.Rows.Add(row);
                }
            }
            return new SqlCeDataReader(table);
        }

        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        public void AddWithValue(string name, object value) { inner.AddWithValue(name, value); }
    }

    /// <summary>
    /// Reads a result held in memory, handing every call to a DataTableReader.
    /// </summary>
    public class SqlCeDataReader : Common.DbDataReader
    {
        DataTableReader r;

        internal SqlCeDataReader(DataTable table) { r = new DataTableReader(table); }

        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override object this[int i] => r[i];
        public override object this[string name] => r[name];
        public override void Close() => r.Close();
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override bool GetBoolean(int i) => r.GetBoolean(i);
        public override byte GetByte(int i) => r.GetByte(i);
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) => r.GetBytes(i, o, b, bo, n);
        public override char GetChar(int i) => r.GetChar(i);
        public override long GetChars(int i, long o, char[] b, int bo, int n) => r.GetChars(i, o, b, bo, n);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override DateTime GetDateTime(int i) => r.GetDateTime(i);
        public override decimal GetDecimal(int i) => r.GetDecimal(i);
        public override double GetDouble(int i) => r.GetDouble(i);
        public override Collections.IEnumerator GetEnumerator() => r.GetEnumerator();
        public override Type GetFieldType(int i) => r.GetFieldType(i);
        public override float GetFloat(int i) => r.GetFloat(i);
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override short GetInt16(int i) => r.GetInt16(i);
        public override int GetInt32(int i) => r.GetInt32(i);
        public override long GetInt64(int i) => r.GetInt64(i);
        public override string GetName(int i) => r.GetName(i);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override string GetString(int i) => r.GetString(i);
        public override object GetValue(int i) => r.GetValue(i);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
    }

    public class SqlCeEngine
    {
        string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.file(connectionString);
            // An existing file gives an IOException here; SQL Server Compact raises a
            // SqlCeException instead.
            if (File.Exists(path)) throw new IOException("Database file already exists: " + path);
            SqliteConnection.CreateFile(path);
        }
    }
}
