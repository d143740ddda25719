/*
 * Runs the database table classes against SQLite files in a temporary folder that belongs to one
 * test instance. Every table is pointed at that folder through Table before its first call.
 * SaveHost and NewVisitor seed the main file and the monthly visit file, and the assertions then
 * read those files back. The tests check the schema, host and address lookup, a lock passed
 * between threads, a visitor's arrival, departure and sync, visitor logs joined with their host,
 * and the last-connection record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Mono.Data.Sqlite;
using WelteDor.Database;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The VS200 database tables on the Jet stand-in, each test on a database folder of its own.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder. The N
        /// format gives 32 hex digits with no dashes, which keeps the name a plain path segment.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), "vs200_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A test may end before any table has created the folder, so the check keeps Delete
            // from throwing. The recursive delete removes the main file and any monthly visit
            // files.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Returns the same instance it was given, so a table can be set up and used inline as
        /// Table(new X()).Method(...).
        /// </summary>
        T Table<T>(T table) where T : DbTable
        {
            table.SetDbData(_folder, "Admin", string.Empty);
            return table;
        }

        /// <summary>
        /// Saves host 77 twice, the second time with phone 012. Later lookups expect 012, so a
        /// second Save on the same id must update the row and not fail or add a duplicate. Both
        /// addresses contain 'Main' but have different area groups.
        /// </summary>
        void SaveHost()
        {
            string error;
            var host = new DbTableHostsRecord { HostRecordId = "77", Name = "Host", Surname = "Name", Phone = "011", Email = "h@site", NickName = "H", ID_Number = "8001015009087" };
            Assert.True(Table(new DbTableHosts()).Save(host, out error), error);
            host.Phone = "012";
            Assert.True(Table(new DbTableHosts()).Save(host, out error), error);
            var addresses = new List<DbTableHostAddressRecord>
            {
                new DbTableHostAddressRecord { HostRecordId = 77, AddressRecordId = 1, Address = "12 Main Road", AreaGroup = 2 },
                new DbTableHostAddressRecord { HostRecordId = 77, AddressRecordId = 2, Address = "Main Gate Annex", AreaGroup = 0 }
            };
            Assert.True(Table(new DbTableHostAddress()).Save(addresses, out error), error);
        }

        DbTableVisitorsRecord NewVisitor()
        {
            // Visitor 501 belongs to host 77 and has OTP 4321 and area group 3, so the lookups in
            // the tests below expect these values.
            var visitor = new DbTableVisitorsRecord { VisitorRecordId = "501", HostRecordId = "77", FirstName = "Ann", Surname = "Lee", Phone = "0821", OTP = "4321", AG = 3, VisitDate = DateTime.Today, CreatedDt = DateTime.Now };
            Assert.True(Table(new DbTableVisitors()).NewVisitor(visitor, out string error), error);
            return visitor;
        }

        /// <summary>
        /// Every scan carries ID9 and a car, and Dt is set five seconds in the past. Only the name
        /// changes, so the tests can check how names are matched.
        /// </summary>
        static DbTableVisitors_VS100_Record Scan(string name)
        {
            return new DbTableVisitors_VS100_Record { ID = "ID9", Name = name, Surname = "Lee", Phone = "0821", CarRegNumber = "AB 12", CarDescription = "Blue", Passengers = 1, Dt = DateTime.Now.AddSeconds(-5) };
        }

        [Fact]
        public void Check_PassesOnTheTemplates_AndReportsAColumnThatDiffers()
        {
            // A freshly created database must pass Check for every template table. Error messages
            // are collected so that a failing assertion names them.
            foreach (string name in new[] { DbTable.TableHosts, DbTable.TableHostAddress, DbTable.TableVisitors, DbTable.TableCloud })
            {
                var messages = new List<string>();
                DbTable table = Table(DbTable.Create(name));
                table.OnEventMessage += (message, bError) => { if (bError) messages.Add(message); };
                Assert.True(table.Check(), name + ": " + string.Join(", ", messages));
            }

            // The main file lives in a Default subfolder. Dropping Cloud and recreating it with
            // LastConnectedDt as text makes the next Check fail with exactly one error, which
            // names that column and its required type.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(_folder, "Default", "CALLAREL_VS200.mdb")))
            {
                connection.Open();
                new SqliteCommand("DROP TABLE Cloud; CREATE TABLE Cloud (Id INTEGER NOT NULL PRIMARY KEY, LastConnectedDt VARCHAR(20))", connection).ExecuteNonQuery();
            }
            var errors = new List<string>();
            // The lowercase name still gives the Cloud table, because the error that follows is
            // about that table's column.
            DbTable cloud = Table(DbTable.Create("cloud"));
            cloud.OnEventMessage += (message, bError) => { if (bError) errors.Add(message); };
            Assert.False(cloud.Check());
            Assert.Equal(new[] { "Column LastConnectedDt: must be 'Date/Time'" }, errors);
        }

        [Fact]
        public void HostsSavedWithAddresses_AreFoundByGetSearchAndGetHost()
        {
            SaveHost();
            string error;
            var lookup = Table(new DbTableHostAndAddresses());

            var records = new List<DbTableHostAndAddresses_Record>();
            // Although both addresses contain 'main', Get returns only 12 Main Road, joined with
            // its host's name.
            Assert.True(lookup.Get(records, "main", out error), error);
            var record = Assert.Single(records);
            Assert.Equal("12 Main Road", record.Address);
            Assert.Equal("Host", record.HostName);

            var found = new List<DbTableHostAndAddresses_Search_Record>();
            lookup.OnAddRecordToListView += found.Add;
            // A fragment of the surname finds host 77 once, even though two of its addresses match
            // 'Main', and shows the phone from the second save.
            Assert.True(lookup.Search(null, "nam", "Main", out error), error);
            Assert.Equal("Host Name", Assert.Single(found).FullName);
            Assert.Equal("012", found[0].Phone);

            // The addresses come back in the order they were saved. Host 78 does not exist yet, so
            // GetHost returns false.
            Assert.True(lookup.GetHost(77, out DbTableHostAndAddresses_Search_Record host, out error), error);
            Assert.Equal(new[] { "12 Main Road", "Main Gate Annex" }, host.Addresses.ConvertAll(a => a.Address));
            Assert.False(lookup.GetHost(78, out host, out error));

            // Any one match is enough, so a host without addresses is found by its name.
            var lone = new DbTableHostsRecord { HostRecordId = "78", Name = "Bea", Surname = "Noaddress", Phone = "013", Email = "b@site", NickName = "B", ID_Number = "8002025009088" };
            Assert.True(Table(new DbTableHosts()).Save(lone, out error), error);
            found.Clear();
            Assert.True(lookup.Search("Bea", null, "Main", out error), error);
            // Bea matches host 78 by name only, and host 77 matches through its addresses. Both
            // are listed, 77 first.
            Assert.Equal(new[] { "Host Name", "Bea Noaddress" }, found.ConvertAll(f => f.FullName));
        }

        [Fact]
        public void MainDb_WaitingThread_GetsTheLockWhenTheHolderReleasesIt()
        {
            SaveHost();
            bool innerResult = false;
            string innerError = null, error;
            // The inner thread opens its own table object, so it has to compete for the main lock
            // and not reuse the outer one's.
            var inner = new Thread(() => innerResult = Table(new DbTableHostAndAddresses()).Get(new List<DbTableHostAndAddresses_Record>(), "main", out innerError));
            var outer = Table(new DbTableHostAndAddresses());
            // The handler runs while Search holds the main lock.
            outer.OnAddRecordToListView += r => { inner.Start(); Thread.Sleep(500); };
            Assert.True(outer.Search(null, "nam", null, out error), error);
            // Join returning and innerResult being true show that the inner Get blocked until
            // Search let go of the lock, then succeeded instead of failing.
            inner.Join();
            Assert.True(innerResult, innerError);
        }

        [Fact]
        public void Visitor_ArrivesDepartsAndSyncs_InTheMonthlyFile()
        {
            NewVisitor();
            Assert.True(File.Exists(Path.Combine(_folder, string.Format("CALLAREL_Visit_{0:yyyyMM}.mdb", DateTime.Today))));
            var visitors = Table(new DbTableVisitors());
            string error;

            // An ID and OTP that match give record 501 and area group 3. A single wrong digit in
            // the OTP makes the lookup fail.
            Assert.True(visitors.FindVisitorRecordIdAndAG_ByOTP(false, "ID9", "4321", out long visitorRecordId, out int ag, out error));
            Assert.Equal(501, visitorRecordId);
            Assert.Equal(3, ag);
            Assert.False(visitors.FindVisitorRecordIdAndAG_ByOTP(false, "ID9", "4322", out visitorRecordId, out ag, out error));

            Assert.True(visitors.UpdateVisitorData(false, 501, 0, Scan("Ann")));
            Assert.True(visitors.ReadArrivalDeparture(DateTime.Today, false, 501, out DbTableVisitors_VS100_Record arrival));
            Assert.Equal("AB 12", arrival.CarRegNumber);
            // Once the arrival is marked as synced, ReadArrivalDeparture no longer returns it.
            Assert.True(visitors.UpdateCloudSyncDate(true, DateTime.Today, true, false, 501));
            Assert.False(visitors.ReadArrivalDeparture(DateTime.Today, false, 501, out arrival));

            Assert.False(visitors.FindVisitorRecordIdAndAG_ByOTP(true, "ID8", "4321", out visitorRecordId, out ag, out error));
            // In departure mode, ID8 is rejected and id9 is accepted, so the ID comparison ignores
            // case.
            Assert.True(visitors.FindVisitorRecordIdAndAG_ByOTP(true, "id9", "4321", out visitorRecordId, out ag, out error));
            // 'ANN ' matches the arrival name 'Ann', so case and trailing spaces are ignored,
            // while 'Bob' does not match.
            Assert.True(visitors.CompareDepartureVsArrival(501, Scan("ANN "), out error));
            Assert.False(visitors.CompareDepartureVsArrival(501, Scan("Bob"), out error));
            Assert.True(visitors.UpdateVisitorData(true, 501, 0, Scan("Ann")));
            Assert.True(visitors.ReadArrivalDeparture(DateTime.Today, true, 501, out DbTableVisitors_VS100_Record departure));

            var pending = new List<DbTableVisitors_VS200_Record>();
            Assert.True(visitors.GetVS200(false, pending, out error), error);
            var pass = Assert.Single(pending);
            // GetVS200 returns the OTP as the number 4321, parsed from the string the visitor was
            // saved with.
            Assert.Equal(4321, pass.OTP);
            // After the sync dates are set with 900, the visitor no longer appears in the pending
            // list.
            Assert.True(visitors.UpdateSeltalor3SyncDates(pass, 900, out error), error);
            pending.Clear();
            Assert.True(visitors.GetVS200(false, pending, out error), error);
            Assert.Empty(pending);
        }

        [Fact]
        public void Departure_WithoutACar_MatchesAnArrivalWithoutOne()
        {
            NewVisitor();
            var visitors = Table(new DbTableVisitors());
            var walkIn = Scan("Ann");
            // The car fields are null on both the arrival and the departure scan, and the
            // comparison must still pass.
            walkIn.CarRegNumber = null;
            walkIn.CarDescription = null;
            Assert.True(visitors.UpdateVisitorData(false, 501, 0, walkIn));
            Assert.True(visitors.CompareDepartureVsArrival(501, walkIn, out string error), error);
        }

        [Fact]
        public void VisitorLogs_ListPendingScans_AndJoinTheHostFromTheMainFile()
        {
            SaveHost();
            NewVisitor();
            var visitors = Table(new DbTableVisitors());
            Assert.True(visitors.UpdateVisitorData(false, 501, 0, Scan("Ann")));
            var logs = Table(new DbTableVisitorLogs());
            string error;

            var pending = new List<DbTableVisitorLogs_Record>();
            // With only the arrival scanned, the visitor is pending with an arrival and a null
            // departure.
            Assert.True(logs.Get(DateTime.Today, pending, out error), error);
            Assert.Equal("ID9", Assert.Single(pending).Arrival.ID);
            Assert.Null(pending[0].Departure);

            var found = new List<DbTableVisitorLogs_Search_Record>();
            logs.OnAddRecordToListView += found.Add;
            // Search by OTP joins the visit file with host 77 from the main file. An OTP that
            // matches nothing still returns true and adds no entry.
            Assert.True(logs.Search("4321", DateTime.Today, out error), error);
            Assert.Equal("Host Name", Assert.Single(found).HostFullName);
            Assert.Equal("Ann Lee", found[0].VisitorFullName);
            Assert.True(logs.Search("9999", DateTime.Today, out error), error);
            Assert.Single(found);

            Assert.True(logs.GetVisitor(DateTime.Today, 501, out DbTableVisitorLogs_Search_Record visitor, out error), error);
            Assert.Equal("Host Name", visitor.HostFullName);
            Assert.Equal("012", visitor.HostPhone);
            Assert.Equal("Blue", visitor.Arrival.CarDescription);
            // Before departure, GetVisitor gives a departure object whose Dt is null, not a null
            // departure.
            Assert.Null(visitor.Departure.Dt);

            // An arrival synced in the second it was scanned is not pending with the departure.
            Assert.True(visitors.UpdateVisitorData(true, 501, 0, Scan("Ann")));
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(_folder, string.Format("CALLAREL_Visit_{0:yyyyMM}.mdb", DateTime.Today))))
            {
                connection.Open();
                // Writes straight to the monthly file so that the arrival's sync time equals its
                // scan time.
                new SqliteCommand("UPDATE Visitors SET Arrival_SynchDt = Arrival_Dt", connection).ExecuteNonQuery();
            }
            pending.Clear();
            Assert.True(logs.Get(DateTime.Today, pending, out error), error);
            // Only the departure is still pending, so the log entry has a null arrival.
            Assert.Null(Assert.Single(pending).Arrival);
            Assert.Equal("ID9", pending[0].Departure.ID);
        }

        [Fact]
        public void Cloud_UpdatedThenRead_GivesTheLastConnection()
        {
            var cloud = Table(new DbTableCloud());
            string error;
            // Get returns false before any Update. Update(true) stores a time within the last
            // minute, and Update(false) clears it so that Get fails again.
            Assert.False(cloud.Get(out DateTime? dt, out error));
            Assert.True(cloud.Update(true, out error), error);
            Assert.True(cloud.Get(out dt, out error), error);
            Assert.InRange(dt.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.True(cloud.Update(false, out error), error);
            Assert.False(cloud.Get(out dt, out error));
        }
    }
}
