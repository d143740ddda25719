/*
 * Reads hosts and their addresses from the main database; the table name passed to the base is
 * Hosts, so the main connection is always used. Each public method checks that the main database
 * exists in DbFolder, takes the main lock and builds the work connection string. It then opens a
 * connection, delegates to a private overload of the same name, and unlocks before returning, so
 * SetDbData must have run first. Get fills a caller's list with up to 10 address matches, Search
 * streams up to 20 matching hosts through OnAddRecordToListView, and GetHost loads one host with
 * its addresses. Two record classes carry the results.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace WelteDor.Database
{
    public class DbTableHostAndAddresses : DbTable
    {
        #region Delegates and Events

        /// <summary>
        /// Raised once per matching host while Search reads, with the lock held and the connection
        /// still open.
        /// </summary>
        public delegate void AddRecordToListView(DbTableHostAndAddresses_Search_Record record);

        public event AddRecordToListView OnAddRecordToListView;

        #endregion

        /// <summary>
        /// Declares no columns; this class only reads through hand-written joins.
        /// </summary>
        public DbTableHostAndAddresses() :
            base(DbTable.TableHosts)
        {
        }

        /// <summary>
        /// Query for Get: addresses joined to their hosts, keeping only rows with VisitAG above
        /// zero that match one positional LIKE parameter. Results are capped at 10 rows and sorted
        /// by address, then surname, then first name.
        /// </summary>
        private string Command_Get()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT TOP 10 A.[AddressRecordId], A.[Address], A.[HostRecordId], H.[FirstName], H.[Surname]");
            sb.AppendLine(string.Format("FROM [{0}] AS A", DbTable.TableHostAddress));
            sb.AppendLine(string.Format("INNER JOIN [{0}] AS H ON A.[HostRecordId] = H.[HostRecordId]", DbTable.TableHosts));
            sb.AppendLine("WHERE A.VisitAG > 0 AND A.[Address] LIKE ?");
            sb.AppendLine("ORDER BY A.[Address], H.[Surname], H.[FirstName]");

            return sb.ToString();
        }

        /// <summary>
        /// An exception while opening replaces error with a generic message and discards the
        /// exception text, leaving the result false. Once LockDb has succeeded, the lock is
        /// released on every path.
        /// </summary>
        public bool Get(List<DbTableHostAndAddresses_Record> records, string addressMask, out string error)
        {
            if (!DbManager.IsDbMainExist(DbFolder, out error))
                return false;

            if (!DbManager.LockDb(false, out error))
                return false;

            string connectionString = string.Empty;
            if (!GetWorkConnectionString(null, out connectionString, out error))
            {
                DbManager.UnlockDb(false);
                return false;
            }

            bool bRes = false;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    bRes = Get(connection, records, addressMask, out error);
                }
                catch (Exception e) { string sError = e.Message; error = "Can't connect to VS200 database"; }
            }

            DbManager.UnlockDb(false);

            return bRes;
        }

        /// <summary>
        /// Returns false with an empty error when the mask is blank or the list is null. The mask
        /// is wrapped as %mask% so it can match anywhere; for example, Main becomes %Main%. Found
        /// rows are appended to the list, which is not cleared, and zero matches still return true.
        /// </summary>
        private bool Get(OleDbConnection connection, List<DbTableHostAndAddresses_Record> records, string addressMask, out string error)
        {
            error = string.Empty;

            if (string.IsNullOrWhiteSpace(addressMask) || records == null) return false;

            string sCommand = Command_Get();
            DbTableHostAndAddresses_Record record = null;

            using (OleDbCommand cmd = new OleDbCommand(sCommand, connection))
            {
                cmd.Parameters.AddWithValue("@Address", string.Format("%{0}%", addressMask));

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            record = new DbTableHostAndAddresses_Record();
                            // Ids go through Tools.ToLong and then to text, so these record fields
                            // hold numeric strings.
                            record.AddressRecordId = Tools.ToLong(reader[0]).ToString();
                            record.Address = Tools.ToString(reader[1], true);
                            record.HostRecordId = Tools.ToLong(reader[2]).ToString();
                            record.HostName = Tools.ToString(reader[3], false);
                            record.HostSurname = Tools.ToString(reader[4], false);

                            records.Add(record);
                        }
                    }
                }
                catch (Exception e) { error = e.Message; return false; }
            }

            return true;
        }

        /// <summary>
        /// Builds the Search query with one LIKE condition per non-blank mask, joined by OR inside
        /// parentheses so they stay under the IS NOT NULL test. bFirst records whether a condition
        /// was already written, so the next one gets OR. For example, name and address masks give
        /// FirstName LIKE ? followed by OR A.[Address] LIKE ?. The address table is joined only
        /// when an address mask is given, since only then is alias A referenced.
        /// </summary>
        private string Command_Search(string nameMask, string surnameMask, string addressMask)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT TOP 20 H.[HostRecordId], H.[FirstName], H.[Surname], H.[NickName], H.[Phone], H.[Email]");
            sb.AppendLine(string.Format("FROM [{0}] AS H", DbTable.TableHosts));

            if (!string.IsNullOrWhiteSpace(addressMask))
                sb.AppendLine(string.Format("LEFT OUTER JOIN [{0}] AS A ON A.[HostRecordId] = H.[HostRecordId]", DbTable.TableHostAddress));

            sb.AppendLine("WHERE H.[HostRecordId] IS NOT NULL AND");
            sb.AppendLine("(");

            bool bFirst = false;
            if (!string.IsNullOrWhiteSpace(nameMask))
            {
                sb.AppendLine("H.[FirstName] LIKE ?");
                bFirst = true;
            }

            if (!string.IsNullOrWhiteSpace(surnameMask))
            {
                sb.AppendLine(string.Format("{0} H.[Surname] LIKE ?", bFirst ? "OR" : string.Empty));
                bFirst = true;
            }

            if (!string.IsNullOrWhiteSpace(addressMask))
            {
                sb.AppendLine(string.Format("{0} A.[Address] LIKE ?", bFirst ? "OR" : string.Empty));
                bFirst = true;
            }

            sb.AppendLine(")");
            // Grouping on every selected host column collapses a host that matches through several
            // addresses into one row.
            sb.AppendLine("GROUP BY H.[HostRecordId], H.[FirstName], H.[Surname], H.[NickName], H.[Phone], H.[Email]");
            sb.AppendLine("ORDER BY H.[Surname], H.[FirstName]");

            return sb.ToString();
        }

        /// <summary>
        /// Returns false with an empty error when nobody handles OnAddRecordToListView or when all
        /// three masks are blank. The mask check also keeps Command_Search from producing empty
        /// parentheses.
        /// </summary>
        public bool Search(string nameMask, string surnameMask, string addressMask, out string error)
        {
            error = string.Empty;
            if (OnAddRecordToListView == null || (string.IsNullOrWhiteSpace(nameMask) && string.IsNullOrWhiteSpace(surnameMask) && string.IsNullOrWhiteSpace(addressMask)))
                return false;

            if (!DbManager.IsDbMainExist(DbFolder, out error))
                return false;

            if (!DbManager.LockDb(false, out error))
                return false;

            string connectionString = string.Empty;
            if (!GetWorkConnectionString(null, out connectionString, out error))
            {
                DbManager.UnlockDb(false);
                return false;
            }

            bool bRes = false;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    bRes = Search(connection, nameMask, surnameMask, addressMask, out error);
                }
                catch (Exception e) { string sError = e.Message; error = "Can't connect to VS200 database"; }
            }

            DbManager.UnlockDb(false);

            return bRes;
        }

        /// <summary>
        /// Results go out only through the event. True means the query ran, even if it found no
        /// matches.
        /// </summary>
        private bool Search(OleDbConnection connection, string nameMask, string surnameMask, string addressMask, out string error)
        {
            error = string.Empty;

            string sCommand = Command_Search(nameMask, surnameMask, addressMask);
            DbTableHostAndAddresses_Search_Record record = null;

            using (OleDbCommand cmd = new OleDbCommand(sCommand, connection))
            {
                // Parameters are added in name, surname, address order to match the ? placeholders
                // Command_Search writes, since OleDb binds by position; these checks must stay in
                // step with that method.
                if (!string.IsNullOrWhiteSpace(nameMask))
                    cmd.Parameters.AddWithValue("@FirstName", string.Format("%{0}%", nameMask));

                if (!string.IsNullOrWhiteSpace(surnameMask))
                    cmd.Parameters.AddWithValue("@Surname", string.Format("%{0}%", surnameMask));

                if (!string.IsNullOrWhiteSpace(addressMask))
                    cmd.Parameters.AddWithValue("@Address", string.Format("%{0}%", addressMask));

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            record = new DbTableHostAndAddresses_Search_Record();
                            record.HostRecordId = Tools.ToLong(reader[0]);
                            record.FullName = GetFullName(reader[1], reader[2]);
                            record.NickName = Tools.ToString(reader[3], true);
                            record.Phone = Tools.ToString(reader[4], true);
                            record.Email = Tools.ToString(reader[5], true);

                            if (OnAddRecordToListView != null)
                                OnAddRecordToListView(record);
                        }
                    }
                }
                catch (Exception e) { error = e.Message; return false; }
            }

            return true;
        }
        /// <summary>
        /// The id is formatted straight into the SQL; as a long it can only produce digits and a
        /// sign. The left join keeps the host even when it has no addresses, and TOP 10 caps the
        /// number of address rows read.
        /// </summary>
        private string Command_GetHost(long lHostRecordId)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT TOP 10 ");

            sb.AppendLine("H.[HostRecordId]");
            sb.AppendLine(",H.[FirstName]");
            sb.AppendLine(",H.[Surname]");
            sb.AppendLine(",H.[NickName]");
            sb.AppendLine(",H.[Phone]");
            sb.AppendLine(",H.[Email]");
            sb.AppendLine(",H.[LastUpdated]");
            sb.AppendLine(",A.[Id]");
            sb.AppendLine(",A.[LastUpdated]");
            sb.AppendLine(",A.[Address]");
            sb.AppendLine(",A.[VisitAG]");

            sb.AppendLine(string.Format("FROM [{0}] AS H", DbTable.TableHosts));
            sb.AppendLine(string.Format("LEFT OUTER JOIN [{0}] AS A ON A.[HostRecordId] = H.[HostRecordId]", DbTable.TableHostAddress));
            sb.AppendLine(string.Format("WHERE H.[HostRecordId]={0}", lHostRecordId));
            sb.AppendLine("ORDER BY A.[Address]");

            return sb.ToString();
        }
        /// <summary>
        /// Ids below 1 are rejected before the database is touched. record stays null whenever the
        /// result is false.
        /// </summary>
        public bool GetHost(long lHostRecordId, out DbTableHostAndAddresses_Search_Record record, out string error)
        {
            error = string.Empty;
            record = null;

            if (lHostRecordId < 1)
                return false;

            if (!DbManager.IsDbMainExist(DbFolder, out error))
                return false;

            if (!DbManager.LockDb(false, out error))
                return false;

            string connectionString = string.Empty;
            if (!GetWorkConnectionString(null, out connectionString, out error))
            {
                DbManager.UnlockDb(false);
                return false;
            }

            bool bRes = false;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    bRes = GetHost(connection, lHostRecordId, out record, out error);
                }
                catch (Exception e) { string sError = e.Message; error = "Can't connect to VS200 database"; }
            }

            DbManager.UnlockDb(false);

            return bRes;
        }
        /// <summary>
        /// Host fields are taken from the first row only. Each row, including the first, adds one
        /// address entry built from columns 7 to 10 in SELECT order. Returns true only when at
        /// least one row was read, so an unknown id gives false with an empty error.
        /// </summary>
        private bool GetHost(OleDbConnection connection, long lHostRecordId, out DbTableHostAndAddresses_Search_Record record, out string error)
        {
            error = string.Empty;
            record = null;

            string sCommand = Command_GetHost(lHostRecordId);

            using (OleDbCommand cmd = new OleDbCommand(sCommand, connection))
            {
                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (record == null)
                            {
                                record = new DbTableHostAndAddresses_Search_Record();
                                record.HostRecordId = Tools.ToLong(reader[0]);
                                record.FullName = GetFullName(reader[1], reader[2]);
                                record.NickName = Tools.ToString(reader[3], true);
                                record.Phone = Tools.ToString(reader[4], true);
                                record.Email = Tools.ToString(reader[5], true);
                                record.LastUpdatedDT = Tools.ToDateTime(reader[6]);
                            }

                            if (record.Addresses == null)
                                record.Addresses = new List<DbTableHostAddressRecord>();

                            DbTableHostAddressRecord addressRecord = new DbTableHostAddressRecord();
                            addressRecord.AddressRecordId = Tools.ToLong(reader[7]);
                            addressRecord.LastUpdatedDT = Tools.ToDateTime(reader[8]);
                            addressRecord.Address = Tools.ToString(reader[9], true);
                            addressRecord.AreaGroup = Tools.ToInt(reader[10]);

                            record.Addresses.Add(addressRecord);
                        }
                    }
                }
                catch (Exception e) { error = e.Message; return false; }
            }

            return record != null;
        }
    }

    /// <summary>
    /// Search fills only the host fields, leaving LastUpdatedDT and Addresses null; GetHost fills
    /// all of them.
    /// </summary>
    public class DbTableHostAndAddresses_Search_Record
    {
        public long HostRecordId { get; set; }
        public string FullName { get; set; }
        public string NickName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public DateTime? LastUpdatedDT { get; set; }
        public List<DbTableHostAddressRecord> Addresses { get; set; }
    }

    /// <summary>
    /// Filled by Get, with both ids held as text.
    /// </summary>
    public class DbTableHostAndAddresses_Record
    {
        public string HostRecordId { get; set; }
        public string HostName { get; set; }
        public string HostSurname { get; set; }
        public string AddressRecordId { get; set; }
        public string Address { get; set; }
    }
}
