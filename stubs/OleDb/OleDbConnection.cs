// Stand-in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider (Mono has no OleDb):
// opens the file named by "Data Source" through Mono.Data.Sqlite and answers the schema calls
// WelteDor's DbTable.Check() reads.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite { get; private set; }
        private readonly string _dataSource;
        private int _attached;

        /// <summary>
        /// Only "Data Source" is read here; the real connection also requires a Provider keyword,
        /// while this stub ignores it and every other keyword.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            foreach (string part in (connectionString ?? string.Empty).Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _dataSource = LocalPath(part.Substring(i + 1).Trim());
            }
        }

        internal static string LocalPath(string path)
        {
            return System.IO.Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        /// <summary>
        /// Opening twice replaces the SQLite connection in this stub without disposing the first
        /// one, whereas the real connection throws InvalidOperationException when it is already
        /// open.
        /// </summary>
        public void Open()
        {
            if (string.IsNullOrWhiteSpace(_dataSource))
                throw new InvalidOperationException("The connection string has no Data Source");
            Sqlite = new SqliteConnection(string.Format("Data Source={0};Version=3;FailIfMissing=True", _dataSource));
            Sqlite.Open();
        }

        /// <summary>Attaches another database file for a [;database=path] reference and gives its alias.</summary>
        internal string Attach(string path)
        {
            string alias = "jetdb" + (++_attached);
            using (var command = new SqliteCommand(string.Format("ATTACH DATABASE @path AS {0}", alias), Sqlite))
            {
                command.Parameters.Add(new SqliteParameter("@path", LocalPath(path)));
                command.ExecuteNonQuery();
            }
            return alias;
        }

        /// <summary>
        /// Only the "Tables" collection is supported, with a single TABLE_NAME column. The real
        /// method supports many collections and also returns catalog, schema and type columns.
        /// </summary>
        public DataTable GetSchema(string collectionName)
        {
            if (collectionName != OleDbMetaDataCollectionNames.Tables)
                throw new ArgumentException("Unsupported schema collection " + collectionName);

            DataTable table = new DataTable(collectionName);
            table.Columns.Add("TABLE_NAME", typeof(string));
            foreach (object[] row in Query("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'"))
                table.Rows.Add(row[0]);
            return table;
        }

        /// <summary>
        /// Only Indexes and Columns are answered, each with a few of the real columns. A missing
        /// table-name restriction throws here, where the real method accepts null restrictions.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable();
            if (schema == OleDbSchemaGuid.Indexes)
            {
                string tableName = Restriction(restrictions, 4);
                table.Columns.Add("PRIMARY_KEY", typeof(bool));
                table.Columns.Add("UNIQUE", typeof(bool));
                table.Columns.Add("COLUMN_NAME", typeof(string));
                // The primary key is reported as one unique index, as Jet does.
                foreach (object[] column in Query("SELECT * FROM pragma_table_info(@v)", tableName))
                    if (Convert.ToInt64(column[5]) > 0)
                        table.Rows.Add(true, true, column[1]);
                foreach (object[] index in Query("SELECT * FROM pragma_index_list(@v)", tableName))
                {
                    if (Convert.ToString(index[3]) == "pk")
                        continue;
                    foreach (object[] column in Query("SELECT * FROM pragma_index_info(@v)", index[1]))
                        table.Rows.Add(false, Convert.ToInt64(index[2]) != 0, column[2]);
                }
                return table;
            }
            if (schema == OleDbSchemaGuid.Columns)
            {
                string tableName = Restriction(restrictions, 2);
                table.Columns.Add("COLUMN_NAME", typeof(string));
                table.Columns.Add("IS_NULLABLE", typeof(bool));
                table.Columns.Add("DATA_TYPE", typeof(int));
                table.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
                foreach (object[] column in Query("SELECT * FROM pragma_table_info(@v)", tableName))
                {
                    string declared = Convert.ToString(column[2]).ToUpperInvariant();
                    int open = declared.IndexOf('(');
                    string typeName = (open < 0 ? declared : declared.Substring(0, open)).Trim();
                    OleDbType type = ToOleDbType(typeName);
                    object length = DBNull.Value;
                    if (type == OleDbType.WChar || type == OleDbType.Char)
                        length = open < 0 ? 255L : long.Parse(declared.Substring(open + 1).TrimEnd(')', ' '));
                    // Jet keys are always required.
                    bool nullable = Convert.ToInt64(column[3]) == 0 && Convert.ToInt64(column[5]) == 0;
                    table.Rows.Add(column[1], nullable, (int)type, length);
                }
                return table;
            }
            throw new ArgumentException("Unsupported schema " + schema);
        }

        private static OleDbType ToOleDbType(string typeName)
        {
            switch (typeName)
            {
                case "INTEGER": case "INT": case "LONG": return OleDbType.Integer;
                case "DOUBLE": case "REAL": case "FLOAT": return OleDbType.Double;
                case "DATETIME": case "DATE": return OleDbType.Date;
                case "TINYINT": case "BYTE": return OleDbType.UnsignedTinyInt;
                case "VARCHAR": case "NVARCHAR": case "TEXT": return OleDbType.WChar;
                case "CHAR": return OleDbType.Char;
            }
            return 0;
        }

        private static string Restriction(object[] restrictions, int index)
        {
            if (restrictions == null || restrictions.Length <= index || restrictions[index] == null)
                throw new ArgumentException("A table name restriction is required");
            return restrictions[index].ToString();
        }

        private System.Collections.Generic.List<object[]> Query(string sql, object value = null)
        {
            var rows = new System.Collections.Generic.List<object[]>();
            using (var command = new SqliteCommand(sql, Sqlite))
            {
                if (value != null)
                    command.Parameters.Add(new SqliteParameter("@v", value));
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        public void Dispose()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }
    }

    public static class OleDbMetaDataCollectionNames
    {
        public static readonly string Tables = "Tables";
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Indexes = new Guid("c8b5221e-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    /// <summary>
    /// Six of the real enum's members, with the same values.
    /// </summary>
    public enum OleDbType
    {
        Integer = 3,
        Double = 5,
        Date = 7,
        UnsignedTinyInt = 17,
        Char = 129,
        WChar = 130
    }
}
