/*
 * Reads visitor rows for logging and display. Get collects visitor rows whose arrival or departure
 * time is newer than its last sync, and splits each row into optional Arrival and Departure parts.
 * Search lists the visitors booked for a date, joined to their hosts from the main database, and
 * passes each row to subscribers through the OnAddRecordToListView event instead of returning a
 * list. GetVisitor loads one visitor with host, booking, card, arrival and departure details. Each
 * public method takes the shared database lock, opens a connection chosen by date, delegates to a
 * private overload, then releases the lock.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

namespace WelteDor.Database
{
    #region DbTableVisitorLogs_Record
    /// <summary>
    /// One pending log entry. Arrival and Departure are each null unless that side still needs
    /// syncing, and at least one of them is set on every record that Get adds.
    /// </summary>
    public class DbTableVisitorLogs_Record
    {
        // DbTableVisitors data for VS1000 logs
        public DbTableVisitors_VS100_Record Arrival { get; set; }
        public DbTableVisitors_VS100_Record Departure { get; set; }

        // Db Visitor
        public string VisitorRecordId { get; set; }
    }
    #endregion

    #region DbTableVisitorLogs_Search_Record
    /// <summary>
    /// Result row shared by Search and GetVisitor. Search fills only VisitorRecordId, the two full
    /// names, VisitorAG and BookingDate, while GetVisitor fills every field.
    /// </summary>
    public class DbTableVisitorLogs_Search_Record
    {
        // Db main: Host
        public long HostRecordId { get; set; }
        public long VisitorRecordId { get; set; }

        public string HostFullName { get; set; }
        public string HostPhone { get; set; }

        public string VisitorFullName { get; set; }
        public string VisitorPhone { get; set; }

        public int VisitorAG { get; set; }
        public DateTime? BookingDate { get; set; }
        public DateTime? VisitDate { get; set; }
        public DateTime? ReceivedDt { get; set; }

        // Sw3 complience
        public DateTime? Sw3_SyncDt { get; set; }
        public DateTime? Sw3_CalcelledDt { get; set; }
        public int Sw3_CardRef { get; set; }

        // DbTableVisitors data for VS1000 logs
        public DbTableVisitors_VS100_Record Arrival { get; set; }
        public DbTableVisitors_VS100_Record Departure { get; set; }
    }
    #endregion

    #region DbTableVisitorLogs
    public class DbTableVisitorLogs : DbTable
    {
        public delegate void AddRecordToListView(DbTableVisitorLogs_Search_Record record);

        /// <summary>
        /// Raised once per row during Search from inside the read loop, so handlers run while the
        /// database lock is held and the reader is open.
        /// </summary>
        public event AddRecordToListView OnAddRecordToListView;

        /// <summary>
        /// Uses "Visitors" as TableName and registers no columns; the queries in this class name
        /// their columns directly.
        /// </summary>
        public DbTableVisitorLogs()
            : base("Visitors")
        { }

        /// <summary>
        /// The column order here fixes the reader indexes in Get: 0 is VisitorRecordId, 1 to 9 are
        /// the Arrival fields from ID to SynchDt, and 10 to 18 are the Departure fields. Any change
        /// to the order must be mirrored there.
        /// </summary>
        private string Command_Get
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("SELECT TOP 50");
                sb.AppendLine(String.Format("[{0}]", "VisitorRecordId"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_ID"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_Name"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_Surname"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_Phone"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_CarRegNumber"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_CarDescription"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_Passengers"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_Dt"));
                sb.AppendLine(String.Format(",[{0}]", "Arrival_SynchDt"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_ID"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_Name"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_Surname"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_Phone"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_CarRegNumber"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_CarDescription"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_Passengers"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_Dt"));
                sb.AppendLine(String.Format(",[{0}]", "Departure_SynchDt"));
                sb.AppendLine(String.Format("FROM [{0}]", TableVisitors));
                sb.AppendLine("WHERE");
                // A side is pending when its time is set and it was either never synced or changed
                // after the sync. For example, Arrival_Dt 10:05 with Arrival_SynchDt 09:00
                // matches, but with Arrival_SynchDt 10:05 it does not, because the comparison is
                // strict.
                sb.AppendLine(String.Format("([{0}] IS NOT NULL AND ([{1}] IS NULL OR [{0}]>[{1}]))",
                    "Arrival_Dt",
                    "Arrival_SynchDt"));
                sb.AppendLine("OR");
                sb.AppendLine(String.Format("([{0}] IS NOT NULL AND ([{1}] IS NULL OR [{0}]>[{1}]))",
                    "Departure_Dt",
                    "Departure_SynchDt"));
                // TOP 50 is applied to rows sorted by [Id], so the lowest-Id pending rows come
                // first. The remaining rows are reached by later calls once these stop matching.
                sb.AppendLine("ORDER BY [Id]");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Appends pending rows to the caller's list without clearing it. Returns false without
        /// taking the lock when the list is null or the visitor database for dt does not exist.
        /// </summary>
        public bool Get(DateTime dt, List<DbTableVisitorLogs_Record> records, out string error)
        {
            error = String.Empty;

            if ((records == null) ||
                (!DbManager.IsDbVisitorExist(dt, DbFolder, out error)))
            {
                return false;
            }

            if (!DbManager.LockDb(true, out error))
            {
                return false;
            }

            string vs200ConnectionString = String.Empty;
            if (!GetWorkConnectionString(dt, out vs200ConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRetVal = false;

            using (OleDbConnection connection = new OleDbConnection(vs200ConnectionString))
            {
                try
                {
                    connection.Open();

                    bRetVal = Get(connection, records, out error);
                }
                catch (Exception e)
                {
                    // Unlike Search and GetVisitor, which replace it with a fixed message, this
                    // method passes the exception text itself back in error.
                    error = e.Message;
                }
            }

            DbManager.UnlockDb(true);

            return bRetVal;
        }

        private bool Get(OleDbConnection connection, List<DbTableVisitorLogs_Record> records, out string error)
        {
            error = String.Empty;

            string sQuery = Command_Get;
            DbTableVisitorLogs_Record record = null;

            using (OleDbCommand command = new OleDbCommand(sQuery, connection))
            {
                try
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        bool bCanAdd = false;

                        while (reader.Read())
                        {
                            record = new DbTableVisitorLogs_Record();
                            // The record is created before it is known whether either side is
                            // pending; it is added to the list only if at least one side turns out
                            // to be pending, and dropped otherwise.
                            record.VisitorRecordId = Tools.ToLong(reader[0]).ToString();

                            // Indexes 1, 8 and 9 are Arrival_ID, Arrival_Dt and Arrival_SynchDt,
                            // which decide whether the arrival side is kept.
                            string sId = Tools.ToString(reader[1], true);
                            DateTime? dt = Tools.ToDateTime(reader[8]);
                            DateTime? dtSync = Tools.ToDateTime(reader[9]);

                            // This repeats the SQL filter in C#, using the same strict
                            // greater-than between dt and dtSync.
                            bCanAdd = CanAddTo_Get(sId, dt, dtSync);

                            if (bCanAdd)
                            {
                                record.Arrival = new DbTableVisitors_VS100_Record();
                                // dt has a value here because CanAddTo_Get returns true only when
                                // dt.HasValue.
                                record.Arrival.Dt = dt.Value;
                                record.Arrival.ID = sId;
                                record.Arrival.Name = Tools.ToString(reader[2], true);
                                record.Arrival.Surname = Tools.ToString(reader[3], true);
                                record.Arrival.Phone = Tools.ToString(reader[4], true);
                                record.Arrival.CarRegNumber = Tools.ToString(reader[5], true);
                                record.Arrival.CarDescription = Tools.ToString(reader[6], true);
                                record.Arrival.Passengers = Tools.ToInt(reader[7]);

                                // A negative passenger count from Tools.ToInt is stored as 0.
                                if (record.Arrival.Passengers < 0)
                                {
                                    record.Arrival.Passengers = 0;
                                }
                            }
                            else
                            {
                                record.Arrival = null;
                            }

                            // The same test is repeated for the departure side, using indexes 10,
                            // 17 and 18.
                            sId = Tools.ToString(reader[10], true);
                            dt = Tools.ToDateTime(reader[17]);
                            dtSync = Tools.ToDateTime(reader[18]);

                            bCanAdd = CanAddTo_Get(sId, dt, dtSync);

                            if (bCanAdd)
                            {
                                record.Departure = new DbTableVisitors_VS100_Record();
                                record.Departure.Dt = dt.Value;
                                record.Departure.ID = sId;
                                record.Departure.Name = Tools.ToString(reader[11], true);
                                record.Departure.Surname = Tools.ToString(reader[12], true);
                                record.Departure.Phone = Tools.ToString(reader[13], true);
                                record.Departure.CarRegNumber = Tools.ToString(reader[14], true);
                                record.Departure.CarDescription = Tools.ToString(reader[15], true);
                                record.Departure.Passengers = Tools.ToInt(reader[16]);

                                if (record.Departure.Passengers < 0)
                                {
                                    record.Departure.Passengers = 0;
                                }
                            }
                            else
                            {
                                record.Departure = null;
                            }

                            if ((record.Arrival != null) ||
                                (record.Departure != null))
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
                catch (Exception e)
                {
                    // Rows added before the exception stay in the caller's list even though false
                    // is returned.
                    error = e.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Pending means a time is present and either it has never been synced or it is after
        /// the sync time. For example, dt 10:05 with sync 10:00 is pending, and dt 10:05 with no
        /// sync is pending too.
        /// </summary>
        private bool CanAddTo_Get(string idNumber, DateTime? dt, DateTime? dtSync)
        {
            bool bRetVal = true;

            bRetVal &= (dt.HasValue);
            bRetVal &= (!dtSync.HasValue || (dt.Value > dtSync.Value));

            return bRetVal;
        }

        /// <summary>
        /// Builds the Search query. Its column order fixes the reader indexes used in the private
        /// Search.
        /// </summary>
        private string Command_Search(string mainDbPath, string OTP, DateTime dt)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("SELECT A.[VisitorRecordId], H.[FirstName], H.[Surname], A.[FirstName], A.[Surname], A.[AG], A.[CreatedDt] FROM [{0}] AS A",
                TableName));
            // Joins the day's visitors (A) to Hosts in the main database file through the Jet/ACE
            // [;database=path] syntax, so both files are read over the one connection.
            sb.AppendLine(String.Format("LEFT OUTER JOIN [;database={0}].[Hosts] AS H ON H.HostRecordId=A.HostRecordId",
                mainDbPath));
            // The date is formatted with the invariant culture, so the literal is always
            // #yyyy/MM/dd# with slashes rather than a local separator. The literal carries no
            // time, so VisitDate must equal midnight of that day to match.
            sb.AppendLine(String.Format("WHERE A.[VisitDate]=#{0}#",
                dt.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)));
            sb.AppendLine("AND([IsCancelled] IS NULL OR [IsCancelled]=0)");

            // The OTP filter and its parameter are both added only when OTP is not blank. The
            // check in the private Search must stay the same, or the placeholder and parameter
            // counts will differ.
            if (!String.IsNullOrWhiteSpace(OTP))
            {
                sb.AppendLine("AND A.[OTP]=?");
            }

            // Grouping on every selected column collapses identical result rows, for instance when
            // more than one Hosts row shares a HostRecordId.
            sb.AppendLine("GROUP BY A.[VisitorRecordId], H.[FirstName], H.[Surname], A.[FirstName], A.[Surname], A.[AG], A.[CreatedDt]");
            sb.AppendLine("ORDER BY H.[Surname], H.[FirstName], A.[Surname], A.[FirstName]");

            return sb.ToString();
        }

        /// <summary>
        /// Returns false before locking if no handler is attached to OnAddRecordToListView, in
        /// which case error stays empty, or if the main or visitor database is missing. Because of
        /// short-circuiting, error comes from the first check that failed.
        /// </summary>
        public bool Search(string OTP, DateTime dt, out string error)
        {
            error = String.Empty;

            if ((OnAddRecordToListView == null) ||
                !DbManager.IsDbMainExist(DbFolder, out error) ||
                !DbManager.IsDbVisitorExist(dt, DbFolder, out error))
            {
                return false;
            }

            string mainDbPath = String.Empty;
            // The main database path is needed to build the join into Hosts.
            if (!DbManager.GetDbMainPath(DbFolder, out mainDbPath, out error))
            {
                return false;
            }

            if (!DbManager.LockDb(true, out error))
            {
                return false;
            }

            string vs200ConnectionString = String.Empty;
            if (!GetWorkConnectionString(dt, out vs200ConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRetVal = false;

            using (OleDbConnection connection = new OleDbConnection(vs200ConnectionString))
            {
                try
                {
                    connection.Open();

                    bRetVal = Search(connection, mainDbPath, OTP, dt, out error);
                }
                catch (Exception e)
                {
                    string sErrorMsg = e.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(true);

            return bRetVal;
        }

        private bool Search(OleDbConnection connection, string mainDbPath, string OTP, DateTime dt, out string error)
        {
            error = String.Empty;

            string sQuery = Command_Search(mainDbPath, OTP, dt);
            DbTableVisitorLogs_Search_Record record = null;

            using (OleDbCommand command = new OleDbCommand(sQuery, connection))
            {
                if (!String.IsNullOrWhiteSpace(OTP))
                {
                    // The OTP is trimmed before binding, so surrounding spaces in the input do not
                    // prevent a match.
                    command.Parameters.AddWithValue("OTP", OTP.Trim());
                }

                try
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            record = new DbTableVisitorLogs_Search_Record();

                            // Reader indexes follow Command_Search: 0 is VisitorRecordId, 1 and 2
                            // are the host names, 3 and 4 the visitor names, 5 is AG, and 6 is
                            // CreatedDt, which is stored as BookingDate.
                            record.VisitorRecordId = Tools.ToLong(reader[0]);
                            record.HostFullName = GetFullName(reader[1], reader[2]);
                            record.VisitorFullName = GetFullName(reader[3], reader[4]);
                            record.VisitorAG = Tools.ToInt(reader[5]);
                            record.BookingDate = Tools.ToDateTime(reader[6]);

                            if (OnAddRecordToListView != null)
                            {
                                // Each record is handed to subscribers as soon as it is read.
                                // Nothing is collected or returned, so a caller sees only what its
                                // handler stores.
                                OnAddRecordToListView(record);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// GetVisitor reads this SELECT through a running index, so columns can only be added or
        /// moved together with the matching assignments. Host columns come from the main database
        /// through the same [;database=path] join as Command_Search, and the visitor is chosen by
        /// VisitorRecordId, embedded as a number.
        /// </summary>
        private string Command_GetVisitor(string mainDbPath, long lVisitorRecordId)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("SELECT");
            sb.AppendLine("H.[Id]");
            sb.AppendLine(",H.[FirstName]");
            sb.AppendLine(",H.[Surname]");
            sb.AppendLine(",H.[Phone]");
            sb.AppendLine(",A.[CreatedDt]");
            sb.AppendLine(",A.[FirstName]");
            sb.AppendLine(",A.[Surname]");
            sb.AppendLine(",A.[Phone]");
            sb.AppendLine(",A.[VisitDate]");
            sb.AppendLine(",A.[AG]");
            sb.AppendLine(",A.[SavedDt]");
            sb.AppendLine(",A.[Sw3_SyncDt]");
            sb.AppendLine(",A.[Sw3_CalcelledDt]");
            sb.AppendLine(",A.[Sw3_CardRef]");
            sb.AppendLine(",A.[Arrival_Name]");
            sb.AppendLine(",A.[Arrival_Surname]");
            sb.AppendLine(",A.[Arrival_Phone]");
            sb.AppendLine(",A.[Arrival_CarRegNumber]");
            sb.AppendLine(",A.[Arrival_CarDescription]");
            sb.AppendLine(",A.[Arrival_Passengers]");
            sb.AppendLine(",A.[Arrival_Dt]");
            sb.AppendLine(",A.[Arrival_SynchDt]");
            sb.AppendLine(",A.[Departure_Name]");
            sb.AppendLine(",A.[Departure_Surname]");
            sb.AppendLine(",A.[Departure_Phone]");
            sb.AppendLine(",A.[Departure_CarRegNumber]");
            sb.AppendLine(",A.[Departure_CarDescription]");
            sb.AppendLine(",A.[Departure_Passengers]");
            sb.AppendLine(",A.[Departure_Dt]");
            sb.AppendLine(",A.[Departure_SynchDt]");
            sb.AppendLine(String.Format("FROM[{0}] AS A", TableName));
            sb.AppendLine(String.Format("LEFT OUTER JOIN [;database={0}].[Hosts] AS H ON H.HostRecordId=A.HostRecordId",
                mainDbPath));
            sb.AppendLine(String.Format("WHERE A.[VisitorRecordId]={0}",
                lVisitorRecordId));

            return sb.ToString();
        }

        /// <summary>
        /// Rejects ids below 1 and missing databases before taking the lock; record stays null on
        /// every failure.
        /// </summary>
        public bool GetVisitor(DateTime dt, long lVisitorRecordId, out DbTableVisitorLogs_Search_Record record, out string error)
        {
            error = String.Empty;
            record = null;

            if ((lVisitorRecordId < 1) ||
                !DbManager.IsDbVisitorExist(dt, DbFolder, out error) ||
                !DbManager.IsDbMainExist(DbFolder, out error))
            {
                return false;
            }

            string mainDbPath = String.Empty;
            if (!DbManager.GetDbMainPath(DbFolder, out mainDbPath, out error))
            {
                return false;
            }

            if (!DbManager.LockDb(true, out error))
            {
                return false;
            }

            string vs200ConnectionString = String.Empty;
            if (!GetWorkConnectionString(dt, out vs200ConnectionString, out error))
            {
                DbManager.UnlockDb(true);
                return false;
            }

            bool bRetVal = false;

            using (OleDbConnection connection = new OleDbConnection(vs200ConnectionString))
            {
                try
                {
                    connection.Open();

                    bRetVal = GetVisitor(connection, mainDbPath, lVisitorRecordId, out record, out error);
                }
                catch (Exception e)
                {
                    string sErrorMsg = e.Message;
                    error = "Can't connect to VS200 database";
                }
            }

            DbManager.UnlockDb(true);

            return bRetVal;
        }

        private bool GetVisitor(OleDbConnection connection, string mainDbPath, long lVisitorRecordId, out DbTableVisitorLogs_Search_Record record, out string error)
        {
            error = String.Empty;
            record = null;

            string sQuery = Command_GetVisitor(mainDbPath, lVisitorRecordId);
            int iColumnIndex = 0;

            using (OleDbCommand command = new OleDbCommand(sQuery, connection))
            {
                try
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            record = new DbTableVisitorLogs_Search_Record();

                            iColumnIndex = 0;

                            record.VisitorRecordId = lVisitorRecordId;
                            // The assignments consume the columns in exactly the SELECT order of
                            // Command_GetVisitor: H.[Id] goes into HostRecordId, A.[CreatedDt]
                            // into BookingDate, and A.[SavedDt] into ReceivedDt.
                            record.HostRecordId = Tools.ToLong(reader[iColumnIndex++]);
                            // C# evaluates arguments left to right, so the first increment reads
                            // the first name and the second reads the surname.
                            record.HostFullName = GetFullName(reader[iColumnIndex++], reader[iColumnIndex++]);
                            record.HostPhone = Tools.ToString(reader[iColumnIndex++], true);

                            record.BookingDate = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.VisitorFullName = GetFullName(reader[iColumnIndex++], reader[iColumnIndex++]);
                            record.VisitorPhone = Tools.ToString(reader[iColumnIndex++], true);
                            record.VisitDate = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.VisitorAG = Tools.ToInt(reader[iColumnIndex++]);

                            record.ReceivedDt = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.Sw3_SyncDt = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.Sw3_CalcelledDt = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.Sw3_CardRef = Tools.ToInt(reader[iColumnIndex++]);

                            // Arrival and Departure are always created here, even when their
                            // columns are empty, unlike Get, which leaves a side null unless it is
                            // pending. Their ID fields are not read, and Passengers is not
                            // clamped.
                            record.Arrival = new DbTableVisitors_VS100_Record();
                            record.Arrival.Name = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Arrival.Surname = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Arrival.Phone = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Arrival.CarRegNumber = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Arrival.CarDescription = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Arrival.Passengers = Tools.ToInt(reader[iColumnIndex++]);
                            record.Arrival.Dt = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.Arrival.SynchDt = (Tools.ToDateTime(reader[iColumnIndex++]));

                            record.Departure = new DbTableVisitors_VS100_Record();
                            record.Departure.Name = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Departure.Surname = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Departure.Phone = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Departure.CarRegNumber = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Departure.CarDescription = (Tools.ToString(reader[iColumnIndex++], true));
                            record.Departure.Passengers = Tools.ToInt(reader[iColumnIndex++]);
                            record.Departure.Dt = (Tools.ToDateTime(reader[iColumnIndex++]));
                            record.Departure.SynchDt = (Tools.ToDateTime(reader[iColumnIndex++]));

                            // Only the first matching row is read; any later rows with the same
                            // VisitorRecordId are ignored.
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                    return false;
                }
            }

            // When no row is found, record stays null, so the result is false with an empty error.
            return (record != null);
        }
    }
    #endregion
}
