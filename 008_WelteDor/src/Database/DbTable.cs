/*
 * Base class for schema-checked access to one table of an OleDb database. A subclass declares its
 * expected columns with AddColumn. After SetDbData supplies the folder and credentials, Check
 * locks the right database through DbManager, opens a default connection, confirms the table
 * exists, reads its unique indexes and compares each reported column with the declared ones. It
 * raises OnEventMessage for each finding and unlocks on every return path. The protected helpers
 * (work connection string, id lookup, next id, single-row reads, non-query commands, typed
 * parameters) serve subclasses, which pass in their own open connection. Create maps a table name
 * to its subclass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace WelteDor.Database
{
    /// <summary>
    /// Holds declared column metadata keyed by upper-cased name. A table named Visitors selects the
    /// visitor database; any other name selects the main one.
    /// </summary>
    public class DbTable
    {
        #region Tables

        /// <summary>
        /// Table names matched case-insensitively by Create and IsVisitorDb, and spliced into the
        /// join queries of subclasses.
        /// </summary>
        public const string TableHosts = "Hosts";
        public const string TableHostAddress = "HostAddress";
        public const string TableVisitors = "Visitors";
        public const string TableCloud = "Cloud";

        #endregion

        #region Delegates and Events

        /// <summary>
        /// bError is true for failures and false for progress notes such as a successful
        /// connection.
        /// </summary>
        public delegate void EventMessage(string message, bool bError);

        public event EventMessage OnEventMessage;

        #endregion

        /// <summary>
        /// Declared columns keyed by upper-cased name, so lookups from schema rows and from
        /// CreateOleDbParameter must upper-case their names too.
        /// </summary>
        private Dictionary<string, DbColumn> Columns { get; set; }
        protected string TableName { get; private set; }

        /// <summary>
        /// Null until SetDbData runs, and CheckDbData refuses to build any connection string while
        /// it is blank.
        /// </summary>
        public string DbFolder { get; private set; }
        private string Username { get; set; }
        private string Password { get; set; }

        /// <summary>
        /// The name is trimmed before it is stored. A null name throws here, which is why Create
        /// rejects blank names first.
        /// </summary>
        public DbTable(string tableName)
        {
            TableName = tableName.Trim();
            Columns = new Dictionary<string, DbColumn>();
        }

        /// <summary>
        /// Declares one expected column for Check to compare against the live schema. Exist starts
        /// false and is set only when CheckColums finds the column. A second column whose name
        /// differs only by case makes Dictionary.Add throw.
        /// </summary>
        protected void AddColumn(string name, bool bAllowDbNull, OleDbType dbType, int iLength, bool bPrimary, bool bUnique)
        {
            name = name.Trim();
            DbColumn column = new DbColumn();

            column.Name = name;
            column.AllowDbNull = bAllowDbNull;
            column.DbType = dbType;
            column.Length = iLength;
            column.PrimaryKey = bPrimary;
            column.UniqueKey = bUnique;
            column.Exist = false;

            Columns.Add(name.ToUpper(), column);
        }

        /// <summary>
        /// Always returns false, so failure paths can report and return in a single statement. With
        /// no subscriber the message is dropped.
        /// </summary>
        private bool MakeEventMessage(string message, bool bError = true)
        {
            if (OnEventMessage != null)
                OnEventMessage(message, bError);

            return false;
        }

        /// <summary>
        /// Decides which database every connection targets: only a table named Visitors, in any
        /// letter case, goes to the visitor database.
        /// </summary>
        private bool IsVisitorDb { get { return TableName.Equals(DbTable.TableVisitors, StringComparison.OrdinalIgnoreCase); } }

        /// <summary>
        /// Must run before Check or any query, since every connection string is built from these
        /// values.
        /// </summary>
        public void SetDbData(string dbFolder, string userName, string password)
        {
            DbFolder = dbFolder;
            Username = userName;
            Password = password;
        }

        /// <summary>
        /// Builds the connection string used for normal work, unlike the default strings Check
        /// uses. The date is passed on only for the visitor database; the main one never receives
        /// it. On failure the string stays empty and error holds the message from CheckDbData or
        /// DbManager.
        /// </summary>
        protected bool GetWorkConnectionString(DateTime? dt, out string connectionString, out string error)
        {
            connectionString = string.Empty;
            error = string.Empty;

            if (!CheckDbData(out error))
                return false;

            if (IsVisitorDb && !DbManager.GetDbVisitorConnectionString(dt, DbFolder, Username, Password, out connectionString, out error))
                return false;

            if (!IsVisitorDb && !DbManager.GetDbMainConnectionString(DbFolder, Username, Password, out connectionString, out error))
                return false;

            return true;
        }

        /// <summary>
        /// Rejects a blank folder before any connection is attempted. The message names the table
        /// so reports from several tables can be told apart.
        /// </summary>
        protected bool CheckDbData(out string error)
        {
            error = string.Empty;

            if (string.IsNullOrWhiteSpace(DbFolder))
            {
                error = string.Format("Table {0}: Unknown VS200 database folder", TableName);
                return false;
            }

            if (string.IsNullOrWhiteSpace(DbFolder))
            {
                error = string.Format("Table {0}: Unknown VS200 database username", TableName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Verifies the live table against the declared columns. The database is locked before
        /// connecting, and every return after that point calls UnlockDb, including after an
        /// exception, so any new early return must do the same. A failed LockDb returns false
        /// without raising a message. Returns true only when the table exists, its indexes load and
        /// CheckColums finds no difference.
        /// </summary>
        public bool Check()
        {
            string sConnectionString = string.Empty;
            string sError = string.Empty;

            if (!CheckDbData(out sError))
                return MakeEventMessage(sError);

            // Captured once so the lock and each unlock use the same flag.
            bool bVisitor = IsVisitorDb;

            //  Lock database
            if (!DbManager.LockDb(IsVisitorDb, out sError))
                return false;

            if (bVisitor && !DbManager.GetDefaultDbVisitorConnectionString(DbFolder, Username, Password, out sConnectionString, out sError))
            {
                DbManager.UnlockDb(bVisitor);
                return MakeEventMessage(sError);
            }

            if (!bVisitor && !DbManager.GetDefaultDbMainConnectionString(DbFolder, Username, Password, out sConnectionString, out sError))
            {
                DbManager.UnlockDb(bVisitor);
                return MakeEventMessage(sError);
            }

            // An exception from Open or from the schema reads lands in the catch below, where it
            // is reported, and then falls through to the final unlock.
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    MakeEventMessage("The database connection is successful", false);

                    if (!TableExists(connection))
                    {
                        DbManager.UnlockDb(bVisitor);
                        return MakeEventMessage(string.Format("Table {0} does not exist!", TableName), true);
                    }

                    Dictionary<string, bool> indexes = null;

                    if (!GetIndexes(connection, out indexes))
                    {
                        DbManager.UnlockDb(bVisitor);
                        return MakeEventMessage(string.Format("Can't load table indexes!", TableName), true);
                    }

                    if (CheckColums(connection, indexes))
                    {
                        DbManager.UnlockDb(bVisitor);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    sError = e.Message;
                    MakeEventMessage(sError, true);
                }
            }

            //  UnLock database
            DbManager.UnlockDb(bVisitor);

            return false;
        }

        /// <summary>
        /// Scans the provider's Tables schema collection for a case-insensitive name match. A
        /// failed schema read counts as not found.
        /// </summary>
        private bool TableExists(OleDbConnection connection)
        {
            DataTable dtTables = null;

            try
            {
                dtTables = connection.GetSchema(OleDbMetaDataCollectionNames.Tables);
            }
            catch (Exception e) { string s = e.Message; return false; }

            foreach (DataRow rw in dtTables.Rows)
            {
                string tn = Tools.ToString(rw["TABLE_NAME"], true);

                if (string.IsNullOrWhiteSpace(tn))
                    continue;

                if (TableName.Equals(tn, StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Collects only unique indexes, mapping upper-cased column name to whether that index is
        /// the primary key. The fifth restriction value limits the rows to this table. A column
        /// without a unique index is absent from the result, and CheckColums reads that absence as
        /// not unique.
        /// </summary>
        private bool GetIndexes(OleDbConnection connection, out Dictionary<string, bool> indexes)
        {
            indexes = null;

            DataTable dtIndexes = null;

            try
            {
                dtIndexes = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Indexes, new object[] { null,
                                                                                                   null, 
                                                                                                   null, 
                                                                                                   null, 
                                                                                                   TableName });
            }
            catch (Exception e) { string s = e.Message; return false; }

            indexes = new Dictionary<string, bool>();

            foreach (DataRow row in dtIndexes.Rows)
            {
                int iIndex = row.Table.Columns.IndexOf("UNIQUE");
                if (!Tools.ToBool(row[iIndex]))
                    continue;

                iIndex = row.Table.Columns.IndexOf("COLUMN_NAME");
                string sColumnName = Tools.ToString(row[iIndex], true).ToUpper();

                iIndex = row.Table.Columns.IndexOf("PRIMARY_KEY");
                bool bPrimaryKey = Tools.ToBool(row[iIndex]);

                indexes.Add(sColumnName, bPrimaryKey);
            }

            return true;
        }

        /// <summary>
        /// Compares each schema column that was declared against its declaration, and also lists
        /// declared columns the schema never reported. Each difference is raised as a separate
        /// error message, and the result is true only when there were none.
        /// </summary>
        private bool CheckColums(OleDbConnection connection, Dictionary<string, bool> indexes)
        {
            DataTable dtColumns = null;

            try
            {
                dtColumns = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, 
                                                            new object[] {  null,
                                                                            null, 
                                                                            TableName });
            }
            catch (Exception e) { string s = e.Message; return false; }

            int iColumnNameIndex = -1;
            int iNullableIndex = -1;
            int iDataTypeIndex = -1;
            int iMaxLengthIndex = -1;
            bool bGetIndex = false;

            DbColumn dbColumn = new DbColumn();

            List<string> errors = new List<string>();

            // Column positions in the schema table are looked up on the first row only, since
            // every row shares that layout.
            foreach (DataRow row in dtColumns.Rows)
            {
                if (!bGetIndex)
                {
                    bGetIndex = true;
                    iColumnNameIndex = row.Table.Columns.IndexOf("COLUMN_NAME");
                    iNullableIndex = row.Table.Columns.IndexOf("IS_NULLABLE");
                    iDataTypeIndex = row.Table.Columns.IndexOf("DATA_TYPE");
                    iMaxLengthIndex = row.Table.Columns.IndexOf("CHARACTER_MAXIMUM_LENGTH");
                }

                // Upper-cased to match the keys AddColumn stored. Table columns that were never
                // declared are ignored.
                string sColumnName = Tools.ToString(row.ItemArray[iColumnNameIndex], true).ToUpper();

                if (Columns.ContainsKey(sColumnName))
                {
                    int i = Tools.ToInt(row.ItemArray[iDataTypeIndex]);

                    // A column whose DATA_TYPE code is not an OleDbType member is never marked as
                    // existing, so it is reported as missing below.
                    if (Enum.IsDefined(typeof(OleDbType), i))
                    {
                        Columns[sColumnName].Exist = true;

                        // One scratch DbColumn is refilled for each row; it is only compared,
                        // never stored.
                        dbColumn.Name = sColumnName;
                        dbColumn.AllowDbNull = Tools.ToBool(row.ItemArray[iNullableIndex]);
                        dbColumn.DbType = (OleDbType)i;
                        dbColumn.Length = Tools.ToInt(row.ItemArray[iMaxLengthIndex]);
                        dbColumn.UniqueKey = indexes.ContainsKey(sColumnName);
                        // A column is primary only when it has a unique index and that index row
                        // carried the primary flag. For example, indexes {ID: true} make ID both
                        // unique and primary, while a column absent from indexes is neither.
                        dbColumn.PrimaryKey = dbColumn.UniqueKey && indexes[sColumnName];

                        string s = string.Empty;
                        if (!Columns[sColumnName].Equals(dbColumn, out s))
                            errors.Add(s);
                    }
                }
            }

            // Declared columns that were never matched above are reported by their upper-cased
            // key.
            foreach (string sKey in Columns.Keys)
            {
                if(!Columns[sKey].Exist)
                    errors.Add(string.Format("The column {0} does not exist!", sKey));
            }

            bool bRes = errors.Count < 1;

            foreach (string s in errors)
                MakeEventMessage(s);

            errors.Clear();
            errors = null;

            return bRes;
        }

        //  Factory
        public static DbTable Create(string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName)) return null;

            tableName = tableName.Trim();

            if (tableName.Equals(DbTable.TableHostAddress, StringComparison.OrdinalIgnoreCase))
                return new DbTableHostAddress();

            if (tableName.Equals(DbTable.TableHosts, StringComparison.OrdinalIgnoreCase))
                return new DbTableHosts();

            if (tableName.Equals(DbTable.TableVisitors, StringComparison.OrdinalIgnoreCase))
                return new DbTableVisitors();

            if (tableName.Equals(DbTable.TableCloud, StringComparison.OrdinalIgnoreCase))
                return new DbTableCloud();

            return null;
        }

        /// <summary>
        /// Runs a query and takes the first field of its first row as the id. When the query
        /// returns no row this still succeeds with lId left at 0, so 0 means not found; only a
        /// failing query returns false.
        /// </summary>
        protected bool FindDbId(OleDbConnection connection, string query, out long lId, out string error)
        {
            error = string.Empty;
            lId = 0;

            List<object> values = new List<object>();
            if (!GetValues(connection, query, values, out error))
                return false;

            if (values.Count > 0)
                lId = Tools.ToLong(values[0]);

            values.Clear();
            values = null;

            return true;
        }

        /// <summary>
        /// Proposes the next id as one more than the current maximum of the Id column; for example,
        /// a maximum of 41 gives 42. Whatever Tools.ToLong makes of an empty table's result, the
        /// clamp below keeps the id at least 1. Returns false when the query fails or yields no
        /// row.
        /// </summary>
        protected bool GetNewId(OleDbConnection connection, out long lNewId, out string error)
        {
            error = string.Empty;
            lNewId = 0;

            List<object> values = new List<object>();

            string query = string.Format("select max(Id) from {0}", TableName);

            if (!GetValues(connection, query, values, out error) || values.Count < 1)
            {
                values.Clear();
                values = null;
                return false;
            }

            lNewId = Tools.ToLong(values[0]) + 1;

            values.Clear();
            values = null;

            if (lNewId < 1)
                lNewId = 1;

            return true;
        }

        /// <summary>
        /// Appends every field of the first row to the caller's list without clearing it, and
        /// ignores later rows. A query with no row still counts as success with nothing appended,
        /// so callers must check the count. Errors come back as the exception message.
        /// </summary>
        protected bool GetValues(OleDbConnection connection, string query, List<object> values, out string error)
        {
            error = string.Empty;

            using (var command = new OleDbCommand(query, connection))
            {
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            for (int i = 0; i < reader.FieldCount; ++i)
                                values.Add(reader[i]);

                            return true;
                        }
                    }
                }
                catch (Exception e) { error = e.Message; return false; }
            }

            return true;
        }

        /// <summary>
        /// Parameters are added in list order. OleDb binds them to ? placeholders by position, not
        /// by name, so the list must follow the order of placeholders in cmdText.
        /// </summary>
        protected bool ExecuteCommand(OleDbConnection connection, string cmdText, List<OleDbParameter> parameters, out string error)
        {
            error = string.Empty;

            using (var command = new OleDbCommand(cmdText, connection))
            {
                try
                {
                    if (parameters != null)
                    {
                        foreach (OleDbParameter param in parameters)
                        {
                            command.Parameters.Add(param);
                        }
                    }

                    command.ExecuteNonQuery();
                }
                catch (Exception e) { error = e.Message; return false; }
            }

            return true;
        }

        /// <summary>
        /// Builds a parameter named @ plus the trimmed column name. If the column was declared, the
        /// parameter takes the declared type and the value is converted to suit it. An undeclared
        /// column gets an untyped parameter holding the raw value, and a blank name gives one
        /// called Unknown.
        /// </summary>
        protected OleDbParameter CreateOleDbParameter(string columnName, object obValue)
        {
            if (string.IsNullOrWhiteSpace(columnName))
                return new OleDbParameter("Unknown", obValue);

            columnName = columnName.Trim();

            string paramName = String.Format("@{0}", columnName);
            DbColumn dBcolumn = null;
            // Upper-cased only for the dictionary lookup; the parameter name keeps the original
            // casing.
            columnName = columnName.ToUpper();

            if (Columns.ContainsKey(columnName))
                dBcolumn = Columns[columnName];

            OleDbParameter param = null;

            if (dBcolumn == null)
                param = new OleDbParameter(paramName, obValue);
            else
            {
                // From here null and DBNull become DBNull. Other values are converted by declared
                // type: Integer through Tools.ToInt, UnsignedTinyInt through Tools.ToInt cast to
                // byte, and Double through Tools.ToLong widened to double. Any type not handled
                // below is passed through unchanged.
                param = new OleDbParameter(paramName, dBcolumn.DbType);

                if (obValue == null || obValue == DBNull.Value)
                    param.Value = DBNull.Value;
                else if (dBcolumn.DbType == OleDbType.WChar)
                {
                    string ss = Tools.ToString(obValue, true);
                    // Blank text is stored as DBNull rather than as an empty string.
                    if (string.IsNullOrWhiteSpace(ss))
                        param.Value = DBNull.Value;
                    else
                    {
                        // Text longer than the declared length is cut. For example, a 60-character
                        // value for a 50-character column keeps its first 50 characters.
                        if (ss.Length > dBcolumn.Length)
                            ss = ss.Substring(0, dBcolumn.Length);

                        param.Value = ss;
                    }
                }
                else if (dBcolumn.DbType == OleDbType.Integer)
                    param.Value = Tools.ToInt(obValue);
                else if (dBcolumn.DbType == OleDbType.Double)
                    param.Value = (double)Tools.ToLong(obValue);
                else if (dBcolumn.DbType == OleDbType.UnsignedTinyInt)
                    param.Value = (byte)Tools.ToInt(obValue);
                else if (dBcolumn.DbType == OleDbType.Date)
                {
                    DateTime? dt = Tools.ToDateTime(obValue);
                    // Defaults to DBNull, so a value Tools.ToDateTime cannot read is stored as
                    // null.
                    param.Value = DBNull.Value;

                    if (dt.HasValue)
                        param.Value = dt.Value;
                }
                else
                    param.Value = obValue;
            }

            return param;
        }

        /// <summary>
        /// Case-insensitive linear search over the declared keys; -1 means the column was not
        /// declared.
        /// </summary>
        protected int GetColumnLength(string columnName)
        {
            foreach (string key in Columns.Keys)
            {
                if(key.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    return Columns[key].Length;
            }

            return -1;
        }

        /// <summary>
        /// Joins name and surname with a single space only when both are non-blank. For example,
        /// Ann and Lee give Ann Lee, while Ann with a blank surname gives just Ann.
        /// </summary>
        public static string GetFullName(object obName, object obSurname)
        {
            string sName = Tools.ToString(obName, true);
            string sSurname = Tools.ToString(obSurname, true);

            return string.Format("{0}{1}{2}", sName, (!string.IsNullOrWhiteSpace(sName) && !string.IsNullOrWhiteSpace(sSurname) ? " " : string.Empty), sSurname);
        }
    }
}
