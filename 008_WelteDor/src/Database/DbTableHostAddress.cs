/*
 * Upserts address rows into a HostAddress table of the main database, matching each incoming
 * record to an existing row by AddressRecordId. Save takes the cross-process main-database lock
 * and opens one connection for the whole list. For each record in list order, FindRecord decides
 * between an UPDATE of the matched row and an INSERT under a new Id from GetNewId. The first
 * failing record stops the loop and makes the whole call return false.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace WelteDor.Database
{
    /// <summary>
    /// Data passed to Save; AreaGroup is written to the VisitAG column, and the LastUpdated column
    /// is set to DateTime.Now by the commands.
    /// </summary>
    public class DbTableHostAddressRecord
    {
        public long HostRecordId { get; set; }
        public long AddressRecordId { get; set; }
        public string Address { get; set; }
        public int AreaGroup { get; set; }

        public DateTime? LastUpdatedDT { get; set; }

    }

    public class DbTableHostAddress : DbTable
    {

        public DbTableHostAddress()
            : base("HostAddress")
        {
            AddColumn("Id", false, OleDbType.Integer, -1, true, false);
            AddColumn("AddressRecordId", false, OleDbType.Double, -1, false, true);
            AddColumn("HostRecordId", false, OleDbType.Double, -1, false, false);
            AddColumn("Address", false, OleDbType.WChar, 100, false, false);
            AddColumn("VisitAG", true, OleDbType.Integer, -1, false, false);
            AddColumn("LastUpdated", false, OleDbType.Date, -1, false, false);
        }

        public bool Save(List<DbTableHostAddressRecord> records, out string error)
        {
            error = string.Empty;
            // A null or empty list counts as success and touches neither the lock nor the
            // database.
            if (records == null || records.Count < 1)
                return true;

            if (!DbManager.LockDb(false, out error))
                return false;

            string connectionString;
            if (!GetWorkConnectionString(null, out connectionString, out error))
            {
                DbManager.UnlockDb(false);
                return false;
            }

            bool bReturn = false;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    bReturn = Save(connection, records, out error);
                }
                catch (Exception e)
                {
                    // Any exception, whether from Open or from a command during saving, is
                    // reported with the same connection message; the exception text is not passed
                    // on.
                    bReturn = false;
                    string msg = e.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(false);
            return bReturn;
        }

        private bool Save(OleDbConnection connection, List<DbTableHostAddressRecord> records, out string error)
        {
            error = string.Empty;
            foreach (DbTableHostAddressRecord record in records)
            {
                if (!SaveRecord(connection, record, out error))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// AddressRecordId is not in the SET list, since it is the key the row was found by.
        /// Parameters follow the order of the ? markers because OLE DB binds them by position.
        /// </summary>
        private string Command_Update(long lId, DbTableHostAddressRecord record, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("UPDATE [{0}] SET", TableName));
            sb.AppendLine("[HostRecordId]=?");
            sb.AppendLine(",[Address]=?");
            sb.AppendLine(",[VisitAG]=?");
            sb.AppendLine(",[LastUpdated]=?");
            sb.AppendLine(string.Format("WHERE [Id]={0};", lId));

            parameters.Add(CreateOleDbParameter("HostRecordId", record.HostRecordId));
            parameters.Add(CreateOleDbParameter("Address", record.Address));
            parameters.Add(CreateOleDbParameter("VisitAG", record.AreaGroup));
            parameters.Add(CreateOleDbParameter("LastUpdated", DateTime.Now));

            return sb.ToString();
        }

        /// <summary>
        /// The six parameters are added in the same order as the column list; the Id comes from
        /// GetNewId via FindRecord.
        /// </summary>
        private string Command_Insert(long lNewId, DbTableHostAddressRecord record, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("INSERT INTO [{0}] (", TableName));
            sb.AppendLine("[Id]");
            sb.AppendLine(",[AddressRecordId]");
            sb.AppendLine(",[HostRecordId]");
            sb.AppendLine(",[Address]");
            sb.AppendLine(",[VisitAG]");
            sb.AppendLine(",[LastUpdated]");
            sb.AppendLine(") VALUES (");
            sb.AppendLine("?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?);");
            parameters.Add(CreateOleDbParameter("Id", lNewId));
            parameters.Add(CreateOleDbParameter("AddressRecordId", record.AddressRecordId));
            parameters.Add(CreateOleDbParameter("HostRecordId", record.HostRecordId));
            parameters.Add(CreateOleDbParameter("Address", record.Address));
            parameters.Add(CreateOleDbParameter("VisitAG", record.AreaGroup));
            parameters.Add(CreateOleDbParameter("LastUpdated", DateTime.Now));

            return sb.ToString();
        }

        private bool SaveRecord(OleDbConnection connection, DbTableHostAddressRecord record, out string error)
        {
            long lId;
            long lNewId;
            if (!FindRecord(connection, record.AddressRecordId, out lId, out lNewId, out error))
                return false;

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            string sql = lId > 0 ? Command_Update(lId, record, parameters) : Command_Insert(lNewId, record, parameters);
            bool bReturn = ExecuteCommand(connection, sql, parameters, out error);

            parameters.Clear();
            parameters = null;

            return bReturn;
        }

        private bool FindRecord(OleDbConnection connection, long addressRecordId, out long lId, out long lNewId, out string error)
        {
            lNewId = 0;
            // The key is formatted into the SQL as a number, so this lookup needs no parameter.
            string sqlFind = string.Format("SELECT [Id] FROM [{0}] WHERE [AddressRecordId]={1}", TableName, addressRecordId);
            bool bReturn = FindDbId(connection, sqlFind, out lId, out error);
            // A new Id is requested only when no row with a positive Id matches. A failure of
            // either query returns false, and SaveRecord then writes nothing.
            if (bReturn && lId < 1)
                bReturn = GetNewId(connection, out lNewId, out error);
            return bReturn;
        }
    }
}
