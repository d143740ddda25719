/*
 * Keeps a single row with Id 1 in a Cloud table of the main database, holding the time of the last
 * connection, or null when disconnected. Both public methods take the cross-process main-database
 * lock and open a connection from GetWorkConnectionString. They do their work through the private
 * overloads and release the lock after the connection is disposed. Update inserts the row when it
 * is missing and overwrites it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace WelteDor.Database
{
    public class DbTableCloud : DbTable
    {
        public DbTableCloud()
            : base("Cloud")
        {
            AddColumn("Id", false, OleDbType.Integer, -1, true, false);
            AddColumn("LastConnectedDt", true, OleDbType.Date, -1, false, false);
        }

        /// <summary>
        /// OLE DB binds ? markers by position, so parameters must be added in marker order; the Id
        /// is written into the SQL text as a number. Connected stores DateTime.Now, disconnected
        /// stores NULL.
        /// </summary>
        private string Command_Update(long lId, bool bConnected, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("UPDATE [{0}] SET", TableName));
            sb.AppendLine("[LastConnectedDt]=?");
            sb.AppendLine(string.Format("WHERE [Id]={0};", lId));
            if (bConnected)
            {
                parameters.Add(CreateOleDbParameter("LastConnectedDt", DateTime.Now));
            }
            else
            {
                parameters.Add(CreateOleDbParameter("LastConnectedDt", DBNull.Value));
            }
            return sb.ToString();
        }

        private string Command_Insert(long lNewId, bool bConnected, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("INSERT INTO [{0}] (", TableName));
            sb.AppendLine("[Id]");
            sb.AppendLine(",[LastConnectedDt]");
            sb.AppendLine(") VALUES (");
            sb.AppendLine("?");
            sb.AppendLine(",?);");
            parameters.Add(CreateOleDbParameter("Id", lNewId));
            if (bConnected)
            {
                parameters.Add(CreateOleDbParameter("LastConnectedDt", DateTime.Now));
            }
            else
            {
                parameters.Add(CreateOleDbParameter("LastConnectedDt", DBNull.Value));
            }
            return sb.ToString();
        }

        public bool Update(bool bConnected, out string error)
        {
            // Once the lock is taken, every exit goes through UnlockDb, including an exception
            // from Open, which the catch below turns into the error text.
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
                    bReturn = Update(connection, bConnected, out error);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            }

            DbManager.UnlockDb(false);
            return bReturn;
        }

        private bool Update(OleDbConnection connection, bool bConnected, out string error)
        {
            long lId;
            long lNewId;
            if (!FindRecord(connection, out lId, out lNewId, out error))
                return false;

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // An Id above zero means the row exists and is updated; otherwise it is inserted with
            // the Id from FindRecord.
            string sql = lId > 0 ? Command_Update(lId, bConnected, parameters) : Command_Insert(lNewId, bConnected, parameters);
            bool bReturn = ExecuteCommand(connection, sql, parameters, out error);

            parameters.Clear();
            parameters = null;

            return bReturn;
        }

        /// <summary>
        /// Looks only for Id 1. When FindDbId succeeds without a positive Id, lNewId is set to 1 so
        /// the inserted row keeps that fixed key.
        /// </summary>
        private bool FindRecord(OleDbConnection connection, out long lId, out long lNewId, out string error)
        {
            lNewId = 0;
            string sqlFind = string.Format("SELECT [Id] FROM [{0}] WHERE [Id]=1", TableName);
            bool bReturn = FindDbId(connection, sqlFind, out lId, out error);
            if (bReturn && lId < 1)
                lNewId = 1;
            return bReturn;
        }

        public bool Get(out DateTime? dt, out string error)
        {
            dt = null;
            error = string.Empty;
            // A missing main database file returns false here, before locking and with an empty
            // error, so this path never reaches GetWorkConnectionString.
            if (!DbManager.IsDbMainExist(DbFolder, out error))
                return false;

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
                    bReturn = Get(connection, out dt, out error);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            }

            DbManager.UnlockDb(false);
            return bReturn;
        }

        /// <summary>
        /// Returns true only when the row exists and Tools.ToDateTime gives a non-null value; a
        /// missing row or a null result gives false with dt null.
        /// </summary>
        private bool Get(OleDbConnection connection, out DateTime? dt, out string error)
        {
            dt = null;
            string sql = string.Format("SELECT [LastConnectedDt] FROM [{0}] WHERE [Id]=1;", TableName);

            List<object> values = new List<object>();
            if (!GetValues(connection, sql, values, out error) || values.Count < 1)
            {
                values.Clear();
                values = null;
                return false;
            }

            dt = Tools.ToDateTime(values[0]);

            values.Clear();
            values = null;
            return dt != null;
        }
    }
}
