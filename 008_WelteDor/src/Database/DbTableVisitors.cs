/*
 * Reads and writes rows of the Visitors table, with the database picked by a date. NewVisitor
 * inserts or updates a booking by VisitorRecordId, and FindVisitorRecordIdAndAG_ByOTP finds
 * today's booking by OTP at entry or exit. UpdateVisitorData writes arrival or departure details
 * and can set a card reference, and CompareDepartureVsArrival checks a departure against the
 * arrival. GetVS200 and UpdateSeltalor3SyncDates form a read-then-stamp pair for card references
 * and cancellations, as ReadArrivalDeparture and UpdateCloudSyncDate do for arrival and departure
 * sync times. Each public path that takes the shared lock opens its own connection and unlocks
 * after it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;

namespace WelteDor.Database
{
    /// <summary>
    /// This class provides access to table Visitor in the database. All the database manipulation performed 
    /// by the class must be exclusively made by this class.
    /// </summary>
    public class DbTableVisitors : DbTable
    {
        #region Constructor
        /// <summary>
        /// Registers the Visitors columns with DbTable. Unlike Hosts, Id and the record ids are
        /// declared as Double, and IsCancelled and ExitOnly as unsigned tiny integers; the commands
        /// write those two flags as 1 or 0.
        /// </summary>
        public DbTableVisitors() : base("Visitors")
        {
            AddColumn("Id", false, OleDbType.Double, -1, true, false);
            AddColumn("VisitorRecordId", false, OleDbType.Double, -1, false, true);
            AddColumn("HostRecordId", false, OleDbType.Double, -1, false, false);
            AddColumn("IsCancelled", true, OleDbType.UnsignedTinyInt, -1, false, false);
            AddColumn("FirstName", true, OleDbType.WChar, 100, false, false);
            AddColumn("Surname", true, OleDbType.WChar, 100, false, false);
            AddColumn("Phone", true, OleDbType.WChar, 100, false, false);
            AddColumn("OTP", false, OleDbType.WChar, 10, false, false);
            AddColumn("AG", true, OleDbType.Integer, -1, false, false);
            AddColumn("VisitDate", false, OleDbType.Date, -1, false, false);
            AddColumn("ExitOnly", true, OleDbType.UnsignedTinyInt, -1, false, false);
            AddColumn("CreatedDt", false, OleDbType.Date, -1, false, false);
            AddColumn("SavedDt", false, OleDbType.Date, -1, false, false);
            AddColumn("Sw3_CardRef", true, OleDbType.Integer, -1, false, false);
            AddColumn("Sw3_Dt", true, OleDbType.Date, -1, false, false);
            AddColumn("Sw3_SyncDt", true, OleDbType.Date, -1, false, false);
            AddColumn("Sw3_CalcelledDt", true, OleDbType.Date, -1, false, false);
            AddColumn("Arrival_ID", true, OleDbType.WChar, 16, false, false);
            AddColumn("Arrival_Name", true, OleDbType.WChar, 100, false, false);
            AddColumn("Arrival_Surname", true, OleDbType.WChar, 100, false, false);
            AddColumn("Arrival_Phone", true, OleDbType.WChar, 100, false, false);
            AddColumn("Arrival_CarRegNumber", true, OleDbType.WChar, 20, false, false);
            AddColumn("Arrival_CarDescription", true, OleDbType.WChar, 100, false, false);
            AddColumn("Arrival_Passengers", true, OleDbType.Integer, -1, false, false);
            AddColumn("Arrival_Dt", true, OleDbType.Date, -1, false, false);
            AddColumn("Arrival_SynchDt", true, OleDbType.Date, -1, false, false);
            AddColumn("Departure_ID", true, OleDbType.WChar, 16, false, false);
            AddColumn("Departure_Name", true, OleDbType.WChar, 100, false, false);
            AddColumn("Departure_Surname", true, OleDbType.WChar, 100, false, false);
            AddColumn("Departure_Phone", true, OleDbType.WChar, 100, false, false);
            AddColumn("Departure_CarRegNumber", true, OleDbType.WChar, 20, false, false);
            AddColumn("Departure_CarDescription", true, OleDbType.WChar, 100, false, false);
            AddColumn("Departure_Passengers", true, OleDbType.Integer, -1, false, false);
            AddColumn("Departure_Dt", true, OleDbType.Date, -1, false, false);
            AddColumn("Departure_SynchDt", true, OleDbType.Date, -1, false, false);
        }

        #endregion Constructor

        #region NewVisitor

        /// <summary>
        /// Update branch of NewVisitor. It rewrites the booking fields only, leaving
        /// VisitorRecordId, SavedDt, the card columns and all arrival and departure columns as they
        /// were. Parameters are added in placeholder order because OleDb binds them by position.
        /// </summary>
        private string NewVisitor_Command_Update(long lId, DbTableVisitorsRecord record, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"update [{TableName}] SET");
            sb.AppendLine("[HostRecordId]=?");
            sb.AppendLine(",[IsCancelled]=?");
            sb.AppendLine(",[FirstName]=?");
            sb.AppendLine(",[Surname]=?");
            sb.AppendLine(",[Phone]=?");
            sb.AppendLine(",[OTP]=?");
            sb.AppendLine(",[AG]=?");
            sb.AppendLine(",[VisitDate]=?");
            sb.AppendLine(",[ExitOnly]=?");
            sb.AppendLine(",[CreatedDt]=?");
            sb.AppendLine($"WHERE [Id]={lId};");

            parameters.Add(CreateOleDbParameter("HostRecordId", record.HostRecordId));
            parameters.Add(CreateOleDbParameter("IsCancelled", record.IsCancelled ? 1 : 0));
            parameters.Add(CreateOleDbParameter("FirstName", record.FirstName));
            parameters.Add(CreateOleDbParameter("Surname", record.Surname));
            parameters.Add(CreateOleDbParameter("Phone", record.Phone));
            parameters.Add(CreateOleDbParameter("OTP", record.OTP));
            parameters.Add(CreateOleDbParameter("AG", record.AG));
            parameters.Add(CreateOleDbParameter("VisitDate", record.VisitDate));
            parameters.Add(CreateOleDbParameter("ExitOnly", record.ExitOnly ? 1 : 0));
            parameters.Add(CreateOleDbParameter("CreatedDt", record.CreatedDt));
            return sb.ToString();
        }

        /// <summary>
        /// Insert branch, with thirteen columns, thirteen placeholders and thirteen parameters in
        /// matching order. SavedDt is stamped with the current time and is set only here.
        /// </summary>
        private string NewVisitor_Command_Insert(long lNewId, DbTableVisitorsRecord record, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"INSERT INTO [{TableName}] (");
            sb.AppendLine("[Id]");
            sb.AppendLine(",[VisitorRecordId]");
            sb.AppendLine(",[HostRecordId]");
            sb.AppendLine(",[IsCancelled]");
            sb.AppendLine(",[FirstName]");
            sb.AppendLine(",[Surname]");
            sb.AppendLine(",[Phone]");
            sb.AppendLine(",[OTP]");
            sb.AppendLine(",[AG]");
            sb.AppendLine(",[VisitDate]");
            sb.AppendLine(",[ExitOnly]");
            sb.AppendLine(",[CreatedDt]");
            sb.AppendLine(",[SavedDt]");
            sb.AppendLine(") VALUES (");
            sb.AppendLine("?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?");
            sb.AppendLine(",?);");

            parameters.Add(CreateOleDbParameter("Id", lNewId));
            parameters.Add(CreateOleDbParameter("VisitorRecordId", record.VisitorRecordId));
            parameters.Add(CreateOleDbParameter("HostRecordId", record.HostRecordId));
            parameters.Add(CreateOleDbParameter("IsCancelled", record.IsCancelled ? 1 : 0));
            parameters.Add(CreateOleDbParameter("FirstName", record.FirstName));
            parameters.Add(CreateOleDbParameter("Surname", record.Surname));
            parameters.Add(CreateOleDbParameter("Phone", record.Phone));
            parameters.Add(CreateOleDbParameter("OTP", record.OTP));
            parameters.Add(CreateOleDbParameter("AG", record.AG));
            parameters.Add(CreateOleDbParameter("VisitDate", record.VisitDate));
            parameters.Add(CreateOleDbParameter("ExitOnly", record.ExitOnly ? 1 : 0));
            parameters.Add(CreateOleDbParameter("CreatedDt", record.CreatedDt));
            parameters.Add(CreateOleDbParameter("SavedDt", DateTime.Now));
            return sb.ToString();
        }

        /// <summary>
        /// Inserts or updates a booking in the database selected by its VisitDate. Unlike most
        /// methods here, it does not check IsDbVisitorExist before taking the lock.
        /// </summary>
        public bool NewVisitor(DbTableVisitorsRecord record, out string error)
        {
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(record.VisitDate, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = NewVisitor(connection, record, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }
            DbManager.UnlockDb(true);
            return bRet;
        }

        private bool NewVisitor(OleDbConnection connection, DbTableVisitorsRecord record, out string error)
        {
            long lId = 0, lNewId = 0;
            // FindRecord reports an existing Id when the VisitorRecordId is already stored and
            // otherwise allocates lNewId; a positive lId selects the update.
            if (!FindRecord(connection, record.VisitorRecordId, true, out lId, out lNewId, out error)) return false;

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            string sSqlCommand = lId > 0 ? NewVisitor_Command_Update(lId, record, parameters) : NewVisitor_Command_Insert(lNewId, record, parameters);
            bool bRet = ExecuteCommand(connection, sSqlCommand, parameters, out error);
            parameters.Clear();
            parameters = null;
            return bRet;
        }

        private bool FindRecord(OleDbConnection connection, string vistorRecordId, bool bNewId, out long lId, out long lNewId, out string error)
        {
            lNewId = 0;
            // The string id is converted by Tools.ToLong and written as a number into the query.
            string sSqlCommand = $"SELECT [Id] FROM [{TableName}] WHERE [VisitorRecordId]={Tools.ToLong(vistorRecordId)}";
            bool bRet = FindDbId(connection, sSqlCommand, out lId, out error);
            if (bRet && lId < 1)
            {
                bRet = GetNewId(connection, out lNewId, out error);
            }
            return bRet;
        }

        #endregion NewVisitor

        #region UpdateVisitorData

        /// <summary>
        /// Entry and exit check against today's bookings. A blank OTP or ID number returns false at
        /// once, with an empty error and no database access.
        /// </summary>
        public bool FindVisitorRecordIdAndAG_ByOTP(bool bExit, string IDNumber, string OTP, out long lVisitorRecordId, out int iAG, out string error)
        {
            lVisitorRecordId = 0;
            iAG = 0;
            error = string.Empty;
            if (string.IsNullOrWhiteSpace(OTP) || string.IsNullOrWhiteSpace(IDNumber)) return false;

            DateTime dtToday = DateTime.Today;
            // DateTime.Today has a zero time part, which the private overload uses as the start of
            // its search window.
            return FindVisitorRecordIdAndAG_ByOTP(dtToday, bExit, IDNumber, OTP, out lVisitorRecordId, out iAG, out error);
        }

        private bool FindVisitorRecordIdAndAG_ByOTP(DateTime dt, bool bExit, string IDNumber, string OTP, out long lVisitorRecordId, out int iAG, out string error)
        {
            lVisitorRecordId = 0;
            iAG = 0;
            // The existence check runs before the lock, so a missing database returns false
            // without locking.
            if (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)) return false;
            
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = FindVisitorRecordIdAndAG_ByOTP(connection, dt, bExit, IDNumber, OTP, out lVisitorRecordId, out iAG, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(true);
            return bRet;
        }


        private bool FindVisitorRecordIdAndAG_ByOTP(OleDbConnection connection, DateTime dtStart, bool bExit, string IDNumber, string OTP, out long lVisitorRecordId, out int iAG, out string error)
        {
            lVisitorRecordId = 0;
            iAG = 0;
            error = string.Empty;
            // The search window runs from dtStart to 23:59:59 of the same day; with dtStart from
            // DateTime.Today, that covers all of today, and BETWEEN includes both ends.
            DateTime dtEnd = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);
            // Single quotes in the OTP are doubled so the text stays inside its SQL literal; for
            // example, O'1 becomes 'O''1'.
            string sSqlCommand = $"SELECT TOP 1 [VisitorRecordId], [AG], [Arrival_ID], [ExitOnly] FROM [Visitors] WHERE [OTP]='{OTP.Replace("'", "''")}' " +
                $"AND [VisitDate] BETWEEN #{dtStart.ToString("yyyy/MM/dd HH:mm:ss")}# AND #{dtEnd.ToString("yyyy/MM/dd HH:mm:ss")}# " +
                $"AND ([IsCancelled] IS NULL OR [IsCancelled]=0)";

            List<object> values = new List<object>();
            // Anything short of the four selected columns is taken to mean no matching booking,
            // and false is returned.
            if (!GetValues(connection, sSqlCommand, values, out error) || values.Count < 4)
            {
                values.Clear();
                values = null;
                return false;
            }

            // On entry (bExit false), an exit-only booking is refused; on exit, the flag is not
            // checked.
            int iExitOnly = Tools.ToInt(values[3]);
            if (!bExit && iExitOnly != 0)
            {
                values.Clear();
                values = null;
                return false;
            }

            // On exit, if an arrival ID was recorded, it must equal the presented IDNumber
            // ignoring case; a booking with no Arrival_ID lets any ID out. On entry, IDNumber is
            // not compared at all.
            string sArrivalID = Tools.ToString(values[2], false);
            if (bExit && !string.IsNullOrWhiteSpace(sArrivalID) && !sArrivalID.Equals(IDNumber, StringComparison.OrdinalIgnoreCase))
            {
                values.Clear();
                values = null;
                return false;
            }

            lVisitorRecordId = Tools.ToLong(values[0]);
            iAG = Tools.ToInt(values[1]);
            values.Clear();
            values = null;
            // Success also requires a positive VisitorRecordId; iAG is passed back whatever its
            // value.
            return lVisitorRecordId > 0;
        }

        /// <summary>
        /// bExit picks the Departure_* or Arrival_* column set for the same eight fields. The three
        /// Sw3 columns are added only when lCardRef is positive, and the parameter list is built
        /// under the same condition so placeholders and values stay aligned. The SynchDt column of
        /// that side is not touched, so writing a Dt later than its last sync makes the side match
        /// the pending test in DbTableVisitorLogs.Get again.
        /// </summary>
        private string UpdateVisitorData_Command(bool bExit, long lVisitorRecordId, long lCardRef, DbTableVisitors_VS100_Record record, List<OleDbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"update [{TableName}] SET");
            sb.AppendLine($"[{(bExit ? "Departure_ID" : "Arrival_ID")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_Name" : "Arrival_Name")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_Surname" : "Arrival_Surname")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_Phone" : "Arrival_Phone")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_CarRegNumber" : "Arrival_CarRegNumber")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_CarDescription" : "Arrival_CarDescription")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_Passengers" : "Arrival_Passengers")}]=?");
            sb.AppendLine($",[{(bExit ? "Departure_Dt" : "Arrival_Dt")}]=?");
            if (lCardRef > 0)
            {
                sb.AppendLine($",[Sw3_CardRef]=?");
                sb.AppendLine($",[Sw3_Dt]=?");
                sb.AppendLine($",[Sw3_SyncDt]=?");
            }
            // Rows are matched by VisitorRecordId rather than by Id, so every row carrying that
            // VisitorRecordId is updated.
            sb.AppendLine($"WHERE [VisitorRecordId]={lVisitorRecordId};");

            parameters.Add(CreateOleDbParameter(bExit ? "Departure_ID" : "Arrival_ID", record.ID));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_Name" : "Arrival_Name", record.Name));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_Surname" : "Arrival_Surname", record.Surname));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_Phone" : "Arrival_Phone", record.Phone));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_CarRegNumber" : "Arrival_CarRegNumber", record.CarRegNumber));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_CarDescription" : "Arrival_CarDescription", record.CarDescription));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_Passengers" : "Arrival_Passengers", record.Passengers));
            parameters.Add(CreateOleDbParameter(bExit ? "Departure_Dt" : "Arrival_Dt", record.Dt));
            if (lCardRef > 0)
            {
                parameters.Add(CreateOleDbParameter("Sw3_CardRef", lCardRef));
                parameters.Add(CreateOleDbParameter("Sw3_Dt", DateTime.Now));
                parameters.Add(CreateOleDbParameter("Sw3_SyncDt", DateTime.Now));
            }
            
            return sb.ToString();
        }

        public bool UpdateVisitorData(bool bExit, long lVisitorRecordId, long lCardRef, DbTableVisitors_VS100_Record record)
        {
            // Rejects a non-positive id, a null record or a record without Dt; otherwise the date
            // of Dt picks the database.
            if (lVisitorRecordId < 1 || record == null || !record.Dt.HasValue) return false;

            return UpdateVisitorData(record.Dt.Value, bExit, lVisitorRecordId, lCardRef, record);
        }

        /// <summary>
        /// Returns only true or false; the error text from locking, connecting or executing is not
        /// passed back.
        /// </summary>
        public bool UpdateVisitorData(DateTime dt, bool bExit, long lVisitorRecordId, long lCardRef, DbTableVisitors_VS100_Record record)
        {
            string error = string.Empty;
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = UpdateVisitorData(connection, bExit, lVisitorRecordId, lCardRef, record);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }
            DbManager.UnlockDb(true);
            return bRet;
        }

        private bool UpdateVisitorData(OleDbConnection connection, bool bExit, long lVisitorRecordId, long lCardRef, DbTableVisitors_VS100_Record record)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            string error = string.Empty;
            string sSqlCommand = UpdateVisitorData_Command(bExit, lVisitorRecordId, lCardRef, record, parameters);
            bool bRet = ExecuteCommand(connection, sSqlCommand, parameters, out error);
            parameters.Clear();
            parameters = null;
            return bRet;
        }
        #endregion UpdateVisitorData

        #region UpdateCloudSyncDate

        /// <summary>
        /// Builds a SET list for one or both sync columns, writing the comma before
        /// Departure_SynchDt only when Arrival_SynchDt came first. With bEntry and bExit both true,
        /// the list is "[Arrival_SynchDt]=?" then ",[Departure_SynchDt]=?". With both false, the
        /// SET list would be empty, which the public UpdateCloudSyncDate prevents by returning
        /// early.
        /// </summary>
        private string UpdateCloudSyncDate_Command(bool bEntry, bool bExit, long lVisitorRecordId, List<OleDbParameter> parameters)
        {
            bool bSeparator = false;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"update [{TableName}] SET");
            if (bEntry)
            {
                sb.AppendLine("[Arrival_SynchDt]=?");
                bSeparator = true;
            }
            if (bExit)
            {
                sb.AppendLine($"{(bSeparator ? "," : "")}[Departure_SynchDt]=?");
            }
            
            sb.AppendLine($"WHERE [VisitorRecordId]={lVisitorRecordId};");

            if (bEntry)
            {
                // Each sync column receives DateTime.Now as read when the command is built.
                parameters.Add(CreateOleDbParameter("Arrival_SynchDt", DateTime.Now));
            }
            if (bExit)
            {
                parameters.Add(CreateOleDbParameter("Departure_SynchDt", DateTime.Now));
            }

            return sb.ToString();
        }
        /// <summary>
        /// Stamps the sync time on the arrival, the departure or both for a visitor. When neither
        /// is requested, it returns true without touching the database.
        /// </summary>
        public bool UpdateCloudSyncDate(bool bCheckPreviousMonth, DateTime dt, bool bEntry, bool bExit, long lVisitorRecordId)
        {
            if (!bEntry && !bExit) return true;

            bool bRet = UpdateCloudSyncDate(dt, bEntry, bExit, lVisitorRecordId);
            // A success, or a failure with bCheckPreviousMonth off, ends here; only a failure with
            // the flag set goes on to the retry.
            if ( bRet || !bCheckPreviousMonth) return bRet ;

            // This section is needed to update the date if entry is after midnight
            DateTime dtYesterday = dt.AddDays(-1.0);
            // The retry happens only when yesterday falls in a different month, for example when
            // dt is the 1st of a month; otherwise the failure stands.
            if (dt.Month == dtYesterday.Month) return false;

            // The retry passes yesterday's date, so IsDbVisitorExist and GetWorkConnectionString
            // work from that day. bEntry is forced false, so only Departure_SynchDt is stamped
            // there.
            return UpdateCloudSyncDate(dtYesterday, false, bExit, lVisitorRecordId);
        }

        private bool UpdateCloudSyncDate(DateTime dt, bool bEntry, bool bExit, long lVisitorRecordId)
        {
            string error = string.Empty;
            if (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)) return false;
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = UpdateCloudSyncDate(connection, dt, bEntry, bExit, lVisitorRecordId);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(true);
            return bRet;
        }

        private bool UpdateCloudSyncDate(OleDbConnection connection, DateTime dt, bool bEntry, bool bExit, long lVisitorRecordId)
        {
            long lId = 0, lNewId = 0;
            string error = string.Empty;
            // The update runs only if the FindRecord lookup succeeds; the update itself then
            // matches rows by VisitorRecordId.
            if (!FindRecord(connection, lVisitorRecordId.ToString(), true, out lId, out lNewId, out error)) return false;
            
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            string sSqlCommand = UpdateCloudSyncDate_Command(bEntry, bExit, lVisitorRecordId, parameters);
            bool bRet = ExecuteCommand(connection, sSqlCommand, parameters, out error);
            parameters.Clear();
            parameters = null;
            return bRet;
        }

        #endregion UpdateCloudSyncDate

        #region CompareDepartureVsArrival

        /// <summary>
        /// Checks a departing person against today's arrival data for the visitor; a null departure
        /// returns false before any database access.
        /// </summary>
        public bool CompareDepartureVsArrival(long lVisitorRecordId, DbTableVisitors_VS100_Record departure, out string error)
        {
            error = string.Empty;
            if (departure == null) return false;

            DateTime dt = DateTime.Today;
            if (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)) return false;

            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = CompareDepartureVsArrival(connection, lVisitorRecordId, departure, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(true);
            return bRet;
        }

        private bool CompareDepartureVsArrival(OleDbConnection connection, long lVisitorRecordId, DbTableVisitors_VS100_Record departure, out string error)
        {
            // The arrival side is read by VisitorRecordId; passengers and times are not part of
            // the comparison.
            string sSqlCommand = "SELECT [Arrival_ID], [Arrival_Name], [Arrival_Surname], [Arrival_Phone], [Arrival_CarRegNumber], [Arrival_CarDescription] FROM [Visitors]";
            sSqlCommand += $" WHERE [VisitorRecordId]={lVisitorRecordId}";

            List<object> values = new List<object>();
            // Fewer than six values means the arrival was not read, so the comparison fails.
            if (!GetValues(connection, sSqlCommand, values, out error) || values.Count < 6)
            {
                values.Clear();
                values = null;
                return false;
            }
            string sID = Tools.ToString(values[0], false);
            // With no Arrival_ID there is nothing to compare against, so any departure is
            // accepted.
            if (string.IsNullOrWhiteSpace(sID))
            {
                values.Clear();
                values = null;
                return true;
            }

            // All six fields must agree under Compare2Strings, and evaluation stops at the first
            // mismatch.
            bool bRet = Compare2Strings(sID, departure.ID)
                && Compare2Strings(Tools.ToString(values[1], false), departure.Name)
                && Compare2Strings(Tools.ToString(values[2], false), departure.Surname)
                && Compare2Strings(Tools.ToString(values[3], false), departure.Phone)
                && Compare2Strings(Tools.ToString(values[4], false), departure.CarRegNumber)
                && Compare2Strings(Tools.ToString(values[5], false), departure.CarDescription);

            values.Clear();
            values = null;
            return bRet;
        }

        /// <summary>
        /// Two blank or null strings count as equal. Otherwise, once the mixed blank case is ruled
        /// out, the trimmed texts are compared ordinally ignoring case, so " smith " equals
        /// "SMITH".
        /// </summary>
        private bool Compare2Strings(string str1, string str2)
        {
            // If only one of the strings is empty - return false
            if (string.IsNullOrWhiteSpace(str1) && !string.IsNullOrWhiteSpace(str2) || !string.IsNullOrWhiteSpace(str1) && string.IsNullOrWhiteSpace(str2)) return false;
            str1 = (str1 ?? string.Empty).Trim();
            str2 = (str2 ?? string.Empty).Trim();
            return str1.Equals(str2, StringComparison.OrdinalIgnoreCase);
        }
        #endregion CompareDepartureVsArrival

        #region GetVS200

        /// <summary>
        /// Appends to the caller's list the rows from today's database that need a card reference
        /// written or a cancellation stamped. A null list returns false with an empty error.
        /// </summary>
        public bool GetVS200(bool bExitOnly, List<DbTableVisitors_VS200_Record> records, out string error)
        {
            error = string.Empty;
            if (records == null) return false;

            DateTime dt = DateTime.Today;
            if (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)) return false;
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = GetVS200(connection, bExitOnly, records, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }
            
            DbManager.UnlockDb(true);
            return bRet;
        }

        private string GetVS200_Query(bool bExitOnly, DateTime dtStart)
        {
            DateTime dtEnd = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 23, 59, 59);
            StringBuilder sb = new StringBuilder();

            // The outer AND ties [AG]>0 to a parenthesised OR of two groups, since AND binds
            // tighter than OR inside the parentheses. The first group is today's unsynced,
            // uncancelled bookings that have an OTP, limited to exit-only bookings when bExitOnly
            // is set. The second group has no date limit.
            sb.AppendLine("SELECT [VisitorRecordId], [AG], [FirstName], [Surname], [Phone], [OTP], [IsCancelled], [Sw3_CardRef] FROM [Visitors]");
            sb.AppendLine("WHERE");
            sb.AppendLine("[AG]>0");
            sb.AppendLine("AND ([Sw3_SyncDt] IS NULL");
            if (bExitOnly) sb.AppendLine("AND [ExitOnly]=1");
            sb.AppendLine("AND [OTP] IS NOT NULL");
            sb.AppendLine($"AND [VisitDate] BETWEEN #{dtStart.ToString("yyyy/MM/dd HH:mm:ss")}# AND #{dtEnd.ToString("yyyy/MM/dd HH:mm:ss")}#");
            sb.AppendLine("AND ([IsCancelled] IS NULL OR [IsCancelled]=0)");
            sb.AppendLine("OR");
            sb.AppendLine("[Sw3_SyncDt] IS NOT NULL");
            // A cancelled pass is returned only while Sw3_CalcelledDt is still null and it holds a
            // card reference. Once UpdateSeltalor3SyncDates stamps the cancellation date, the row
            // drops out of this list.
            sb.AppendLine("AND [IsCancelled]=1 AND [Sw3_CalcelledDt] IS NULL AND [Sw3_CardRef]>0)");
            sb.AppendLine("ORDER BY [Id]");

            string sQuery = sb.ToString();
            sb = null;
            return sQuery;
        }

        private bool GetVS200(OleDbConnection connection, bool bExitOnly, List<DbTableVisitors_VS200_Record> records, out string error)
        {
            error = string.Empty;

            DateTime dt = DateTime.Today;
            DbTableVisitors_VS200_Record record = null;
            using (OleDbCommand command = new OleDbCommand(GetVS200_Query(bExitOnly, dt), connection))
            {
                try
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            record = new DbTableVisitors_VS200_Record();
                            // VisitDate is set to today rather than read from the row;
                            // UpdateSeltalor3SyncDates later uses it to pick the database.
                            record.VisitDate = dt;
                            record.VisitorRecordId = Tools.ToLong(reader[0]);
                            record.AG = Tools.ToInt(reader[1]);
                            record.Name = Tools.ToString(reader[2], true);
                            record.Surname = Tools.ToString(reader[3], true);
                            record.Phone = Tools.ToString(reader[4], true);
                            record.OTP = Tools.ToLong(reader[5]);
                            if (Tools.ToBool(reader[6])) // Is Cancelled
                            {
                                // Only cancelled rows get CancelledCardRef.
                                // UpdateSeltalor3SyncDate_Command uses CancelledCardRef >= 1 to
                                // decide between stamping the cancellation and writing a new card
                                // reference.
                                record.CancelledCardRef = Tools.ToInt(reader[7]);
                            }
                            // Rows are kept only with a positive id and AG and an OTP, as read by
                            // Tools.ToLong, strictly between 1 and 1000000. An OTP of 1 or 1000000
                            // is dropped, while 2 to 999999 is kept.
                            if (record.VisitorRecordId > 0 && record.AG > 0 && record.OTP > 1 && record.OTP < 1000000)
                            {
                                records.Add(record);
                            }
                            else
                            {
                                record = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rows added before an exception remain in the list while false is returned.
                    error = ex.Message;
                    return false;
                }
            }
            return true;
        }
        //list should be ordered by the Id
        #endregion GetVS200

        #region UpdateSeltalor3SyncDate

        private string UpdateSeltalor3SyncDate_Command(DbTableVisitors_VS200_Record record, long lCardRef, List<OleDbParameter> parameters)
        {
            // Two forms, chosen by CancelledCardRef. Below 1, the command writes lCardRef with
            // both Sw3 timestamps; otherwise only Sw3_CalcelledDt is set and lCardRef is ignored.
            // The parameters follow the same branch so their order matches the placeholders.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"update [{TableName}] SET");
            if (record.CancelledCardRef < 1)
            {
                sb.AppendLine($"[Sw3_CardRef]=?");
                sb.AppendLine($",[Sw3_Dt]=?");
                sb.AppendLine($",[Sw3_SyncDt]=?");
            }
            else
            {
                sb.AppendLine($"[Sw3_CalcelledDt]=?");
            }
            sb.AppendLine($"WHERE [VisitorRecordId]={record.VisitorRecordId};");

            if (record.CancelledCardRef < 1)
            {
                parameters.Add(CreateOleDbParameter("Sw3_CardRef", lCardRef));
                parameters.Add(CreateOleDbParameter("Sw3_Dt", DateTime.Now));
                parameters.Add(CreateOleDbParameter("Sw3_SyncDt", DateTime.Now));
            }
            else
            {
                parameters.Add(CreateOleDbParameter("Sw3_CalcelledDt", DateTime.Now));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Requires either a cancelled card reference on the record or a positive lCardRef. For
        /// example, CancelledCardRef 0 with lCardRef 0 is rejected with an error, while
        /// CancelledCardRef 7 with lCardRef 0 proceeds and stamps the cancellation. The database is
        /// chosen from record.VisitDate.
        /// </summary>
        public bool UpdateSeltalor3SyncDates(DbTableVisitors_VS200_Record record, long lCardRef, out string error)
        {
            error = string.Empty;
            if (record.CancelledCardRef < 1 && lCardRef < 1)
            {
                error = "Invalid DbTableVisitors_VS200_Record data (Sync dates)";
                return false;
            }

            if (!DbManager.IsDbVisitorExist(record.VisitDate, DbFolder, out error)) return false;
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(record.VisitDate, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = UpdateSeltalor3SyncDates(connection, record, lCardRef, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }
            DbManager.UnlockDb(true);
            return bRet;
        }

        private bool UpdateSeltalor3SyncDates(OleDbConnection connection, DbTableVisitors_VS200_Record record, long lCardRef, out string error)
        {
            error = string.Empty;

            List<OleDbParameter> parameters = new List<OleDbParameter>();
            string sSqlCommand = UpdateSeltalor3SyncDate_Command(record, lCardRef, parameters);
            bool bRet = ExecuteCommand(connection, sSqlCommand, parameters, out error);
            parameters.Clear();
            parameters = null;
            return bRet;
        }
        #endregion UpdateSeltalor3SyncDate

        #region Cloud Synchronization

        /// <summary>
        /// Reads the arrival or departure side of a visitor only while it has a Dt and has never
        /// been synced; the error text is not returned.
        /// </summary>
        public bool ReadArrivalDeparture(DateTime dt, bool bExit, long lVisitorRecordId, out DbTableVisitors_VS100_Record record)
        {
            record = null;

            string error = string.Empty;
            if (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)) return false;
            if (!DbManager.LockDb(true, out error)) return false;

            string sConnectionString = string.Empty;
            if (!GetWorkConnectionString(dt, out sConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRet = false;
            using (OleDbConnection connection = new OleDbConnection(sConnectionString))
            {
                try
                {
                    connection.Open();
                    bRet = ReadArrivalDeparture(connection, bExit, lVisitorRecordId, out record, out error);
                }
                catch (Exception ex)
                {
                    string sTmp = ex.Message;
                    error = "Can't connect to VS200 database";
                }
            }
            DbManager.UnlockDb(true);
            return bRet;
        }

        private string ReadArrivalDeparture_Query(bool bExit, long lVisitorRecordId)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT");
            // bExit switches all eight selected columns and both filter columns to the same side.
            sb.AppendLine($"\t[{(bExit ? "Departure_ID" : "Arrival_ID")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_Name" : "Arrival_Name")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_Surname" : "Arrival_Surname")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_Phone" : "Arrival_Phone")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_CarRegNumber" : "Arrival_CarRegNumber")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_CarDescription" : "Arrival_CarDescription")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_Passengers" : "Arrival_Passengers")}]");
            sb.AppendLine($"\t,[{(bExit ? "Departure_Dt" : "Arrival_Dt")}]");
            sb.AppendLine("FROM [Visitors]");
            sb.AppendLine("WHERE");
            sb.AppendLine($"\t[VisitorRecordId]={lVisitorRecordId}");
            // Unlike DbTableVisitorLogs.Get, this query does not return a side whose SynchDt is
            // set, even if its Dt is later.
            sb.AppendLine($"\tAND [{(bExit ? "Departure_Dt" : "Arrival_Dt")}] IS NOT NULL");
            sb.AppendLine($"\tAND [{(bExit ? "Departure_SynchDt" : "Arrival_SynchDt")}] IS NULL");

            return sb.ToString();
        }

        private bool ReadArrivalDeparture(OleDbConnection connection, bool bExit, long lVisitorRecordId, out DbTableVisitors_VS100_Record record, out string error)
        {
            record = null;
            error = string.Empty;            
            string sSqlCommand = ReadArrivalDeparture_Query(bExit, lVisitorRecordId);

            List<object> values = new List<object>();
            // Fewer than the eight selected values means no unsynced side was found.
            if (!GetValues(connection, sSqlCommand, values, out error) || values.Count < 8)
            {
                values.Clear();
                values = null;
                return false;
            }

            record = new DbTableVisitors_VS100_Record();
            // Values follow the SELECT order of ReadArrivalDeparture_Query: ID, name, surname,
            // phone, the two car fields, passengers and Dt.
            record.ID = Tools.ToString(values[0], true);
            record.Name = Tools.ToString(values[1], true);
            record.Surname = Tools.ToString(values[2], true);
            record.Phone = Tools.ToString(values[3], true);
            record.CarRegNumber = Tools.ToString(values[4], true);
            record.CarDescription = Tools.ToString(values[5], true);
            record.Passengers = Tools.ToInt(values[6]);
            DateTime? dt = Tools.ToDateTime(values[7]);
            values.Clear();
            values = null;

            // The record is returned only when Dt converts to a date; otherwise record is reset to
            // null and false is returned. Passengers is not clamped here.
            bool bRet = dt.HasValue;
            if (bRet)
                record.Dt = dt;
            else
                record = null;

            return bRet;
        }
        #endregion Cloud Synchronization
    }
}
