/*
 * Saves a host record into the Hosts table, updating the row if its HostRecordId is already stored
 * and inserting one if not. The public Save takes the database lock and opens a connection from
 * GetWorkConnectionString, then hands off to a private Save. That method calls FindRecord to learn
 * whether a row exists, builds either an UPDATE or an INSERT with positional parameters, and runs
 * it through ExecuteCommand. LastUpdated is stamped with the current time on both branches, and
 * the lock is released once the connection has been disposed.
 */
using System;
using System.Data.OleDb;
using System.Text;

namespace WelteDor.Database
{
    /// <summary>
    /// Manage Db Hosts
    /// </summary>

    public class DbTableHosts : DbTable
    {
        /// <summary>
        /// Passes "Hosts" to DbTable as the table name and registers each column with the base
        /// class; the registered names are the ones the commands below write.
        /// </summary>
        public DbTableHosts()
            : base("Hosts")
        {
            AddColumn("Id", false, OleDbType.Integer, -1, true, false);
            AddColumn("HostRecordId", false, OleDbType.Double, -1, false, true);
            AddColumn("FirstName", true, OleDbType.WChar, 100, false, false);
            AddColumn("Surname", true, OleDbType.WChar, 100, false, false);
            AddColumn("Phone", true, OleDbType.WChar, 100, false, false);
            AddColumn("Email", true, OleDbType.WChar, 100, false, false);
            AddColumn("NickName", true, OleDbType.WChar, 100, false, false);
            AddColumn("IDNumber", false, OleDbType.WChar, 16, false, false);
            AddColumn("LastUpdated", false, OleDbType.Date, -1, false, false);
        }

        /// <summary>
        /// OleDb binds ? placeholders by position, not by name, so the parameters must be added in
        /// the same order as the SET list. Id and HostRecordId are left unchanged, and the row is
        /// targeted by the Id found in FindRecord, which is embedded directly in the WHERE clause.
        /// </summary>
        private string Command_Update(long lId, DbTableHostsRecord record, System.Collections.Generic.List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("update [{0}] SET", TableName));
            sb.AppendLine("[FirstName]=?");
            sb.AppendLine(",[Surname]=?");
            sb.AppendLine(",[Phone]=?");
            sb.AppendLine(",[Email]=?");
            sb.AppendLine(",[NickName]=?");
            sb.AppendLine(",[IDNumber]=?");
            sb.AppendLine(",[LastUpdated]=?");
            sb.AppendLine(String.Format("WHERE [Id]={0};", lId));

            parameters.Add(CreateOleDbParameter("FirstName", record.Name));
            parameters.Add(CreateOleDbParameter("Surname", record.Surname));
            parameters.Add(CreateOleDbParameter("Phone", record.Phone));
            parameters.Add(CreateOleDbParameter("Email", record.Email));
            parameters.Add(CreateOleDbParameter("NickName", record.NickName));
            parameters.Add(CreateOleDbParameter("IDNumber", record.ID_Number));
            parameters.Add(CreateOleDbParameter("LastUpdated", DateTime.Now));

            return sb.ToString();
        }

        /// <summary>
        /// Inserts a new row with the Id allocated by GetNewId. The nine placeholders line up one
        /// to one, in order, with the nine columns and the nine parameters added below.
        /// </summary>
        private string Command_Insert(long lNewId, DbTableHostsRecord record, System.Collections.Generic.List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("INSERT INTO [{0}] (", TableName));
            sb.AppendLine("[Id]");
            sb.AppendLine(",[HostRecordId]");
            sb.AppendLine(",[FirstName]");
            sb.AppendLine(",[Surname]");
            sb.AppendLine(",[Phone]");
            sb.AppendLine(",[Email]");
            sb.AppendLine(",[NickName]");
            sb.AppendLine(",[IDNumber]");
            sb.AppendLine(",[LastUpdated]");
            sb.AppendLine(") VALUES (");
            sb.AppendLine("?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?);");

            parameters.Add(CreateOleDbParameter("Id", lNewId));
            parameters.Add(CreateOleDbParameter("HostRecordId", record.HostRecordId));
            parameters.Add(CreateOleDbParameter("FirstName", record.Name));
            parameters.Add(CreateOleDbParameter("Surname", record.Surname));
            parameters.Add(CreateOleDbParameter("Phone", record.Phone));
            parameters.Add(CreateOleDbParameter("Email", record.Email));
            parameters.Add(CreateOleDbParameter("NickName", record.NickName));
            parameters.Add(CreateOleDbParameter("IDNumber", record.ID_Number));
            parameters.Add(CreateOleDbParameter("LastUpdated", DateTime.Now));

            return sb.ToString();
        }

        public bool Save(DbTableHostsRecord record, out string error)
        {
            // Returns after this point call UnlockDb with the same false flag; the visitor tables
            // pass true instead.
            if (!DbManager.LockDb(false, out error))
            {
                return false;
            }

            string vs200ConnectionString = String.Empty;
            // The date argument is null here, whereas the visitor tables pass a date to select
            // their connection.
            if (!GetWorkConnectionString(null, out vs200ConnectionString, out error))
            {
                DbManager.UnlockDb(false);
                return false;
            }

            bool bRetVal = false;

            using (OleDbConnection connection = new OleDbConnection(vs200ConnectionString))
            {
                try
                {
                    connection.Open();

                    bRetVal = this.Save(connection, record, out error);
                }
                catch (Exception e)
                {
                    string sErrorMsg = e.Message;
                    // A failure to open the connection, or an exception thrown inside the inner
                    // Save, ends up here with bRetVal still false and a fixed message in error.
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(false);
            return bRetVal;
        }

        private bool Save(OleDbConnection connection, DbTableHostsRecord record, out string error)
        {
            error = string.Empty;

            long lId = 0;
            long lNewId = 0;

            if (!FindRecord(connection, record.HostRecordId, out lId, out lNewId, out error))
            {
                return false;
            }

            System.Collections.Generic.List<OleDbParameter> parameters = new System.Collections.Generic.List<OleDbParameter>();
            // A positive lId means FindRecord located an existing row, so that row is updated;
            // otherwise lNewId holds the freshly allocated key for the insert.
            string sCommand = (lId > 0) ? Command_Update(lId, record, parameters) : Command_Insert(lNewId, record, parameters);
            bool bRetVal = ExecuteCommand(connection, sCommand, parameters, out error);

            parameters.Clear();
            parameters = null;

            return bRetVal;
        }

        private bool FindRecord(OleDbConnection connection, string hostRecordId, out long lId, out long lNewId, out string error)
        {
            lNewId = 0;

            // HostRecordId goes through Tools.ToLong and is written into the SQL as a number
            // rather than as a parameter.
            string sCommand = String.Format("SELECT [Id] FROM [{0}] WHERE [HostRecordId]={1}",
                TableName,
                Tools.ToLong(hostRecordId));

            bool bRetVal = FindDbId(connection, sCommand, out lId, out error);

            // A new Id is allocated only when no row was found (lId below 1), so lNewId stays 0
            // whenever the caller will take the update branch. A failed lookup returns false
            // without allocating.
            if (bRetVal &&
                (lId < 1))
            {
                bRetVal = GetNewId(connection, out lNewId, out error);
            }

            return bRetVal;
        }
    }
}
