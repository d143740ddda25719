/*
 * Covers the Maci wrapper against a terminal reached over TCP with the MACI protocol. Each test
 * instance takes the next port from a shared counter and connects in the constructor. It disposes
 * the terminal and its connection parameters afterwards. Tests create proxies and managers from
 * the terminal: databases, logs, configuration, biometrics, schedules, keys, card encoder and user
 * interface. Each test checks that values written through one call come back through another.
 * Results are read from status sets and return values, and native failures must arrive as typed
 * exceptions carrying status codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralsalio.ValsaRen.Maci;
using Xunit;

namespace Ralsalio.ValsaRen.Maci.Tests
{
    // The terminal behind these tests is the in-memory stand-in of stubs/maci_dotnet_native.
    public class MaciTests : IDisposable
    {
        // Each test has a terminal of its own: terminals on one address and port share their state.
        static int port = 11010;
        /// <summary>
        /// Interlocked.Increment hands out ports atomically: the first instance gets 11011, the
        /// next 11012, and so on, each unique within one run.
        /// </summary>
        readonly TcpConnectionParameters parameters = new TcpConnectionParameters("127.0.0.1", (ushort)System.Threading.Interlocked.Increment(ref port));
        readonly Terminal terminal = new Terminal();

        /// <summary>
        /// Connects before every test, so each test starts with a live terminal of its own.
        /// </summary>
        public MaciTests() { terminal.Connect(parameters, ApplicationProtocol.PROTOCOL_MACI); }

        /// <summary>
        /// The terminal is disposed before the parameters it was connected with.
        /// </summary>
        public void Dispose() { terminal.Dispose(); parameters.Dispose(); }

        /// <summary>
        /// ASCII conversion both ways; characters outside ASCII would become '?'.
        /// </summary>
        static ByteVector Bytes(string s) { return new ByteVector(Encoding.ASCII.GetBytes(s)); }
        static string Text(ByteVector v) { return Encoding.ASCII.GetString(v.ToArray()); }

        /// <summary>
        /// A database with one 20-byte "name" field and room for 10 records, which the free-record
        /// count relies on.
        /// </summary>
        DatabaseProxy NewDatabase(uint id)
        {
            DatabaseProxy db = terminal.CreateDatabaseProxy(id);
            DatabaseFormat format = new DatabaseFormat();
            format.AddField(new DatabaseField("name", 20));
            db.CreateDatabase(format, 10);
            return db;
        }

        /// <summary>
        /// Wraps one record in a set and returns the status set of the add, so callers can check
        /// the global status or its errors.
        /// </summary>
        static StatusSet AddUser(DatabaseProxy db, string id, string name)
        {
            Record record = new Record(id);
            record.SetUserDataField("name", Bytes(name));
            RecordSet set = new RecordSet();
            set.Add(record);
            return db.AddUsers(set);
        }

        [Fact]
        public void ConnectsAndReadsTheTerminal()
        {
            Assert.False(string.IsNullOrEmpty(terminal.GetSerialNumber()));
            Assert.True(terminal.GetMajorFirmwareVersion() > 0);
            Assert.Equal(new byte[] { 1, 2, 3 }, terminal.Ping(new ByteVector(new byte[] { 1, 2, 3 })).ToArray());
        }

        [Fact]
        public void ASecondTerminalOnTheSameAddressSharesTheFirstOnesDatabases()
        {
            // The user is added through the first terminal only; the second connects through
            // "localhost" on the same port.
            AddUser(NewDatabase(0), "1001", "Alice");
            using (Terminal second = new Terminal())
            {
                second.Connect(new TcpConnectionParameters("localhost", parameters.GetPort()), ApplicationProtocol.PROTOCOL_MACI);
                // A first argument of 0 searches by record id; the lookup by name below uses 1 for
                // the "name" field.
                Assert.Equal("Alice", Text(second.CreateDatabaseProxy(0).FindRecord(0, 0, Bytes("1001")).GetUserDataField("name")));
                Assert.Equal(terminal.GetSerialNumber(), second.GetSerialNumber());
            }
        }

        [Fact]
        public void UserDatabaseAddsFindsAndRemovesUsers()
        {
            DatabaseProxy db = NewDatabase(0);
            Assert.Equal(StatusValue.OPERATION_OK, AddUser(db, "1001", "Alice").GetGlobalStatus());
            AddUser(db, "1002", "Bob");
            Assert.Equal(2u, db.GetUsedRecords());
            // Capacity 10 minus the 2 used records gives 8 free.
            Assert.Equal(8u, db.GetFreeRecords());

            Record found = db.FindRecord(1, 0, Bytes("Bob"));
            Assert.Equal("1002", found.GetRecordId());
            Assert.Equal("Bob", Text(found.GetUserDataField("name")));

            // A repeated record id is refused with TERMINAL_USER_ALREADY_ENROLLED_ERROR, and its
            // status set carries at least one error entry.
            StatusSet duplicate = AddUser(db, "1001", "Again");
            Assert.Equal(StatusValue.TERMINAL_USER_ALREADY_ENROLLED_ERROR, duplicate.GetGlobalStatus());
            Assert.True(duplicate.ErrorsIterator().HasNext());

            db.RemoveUsers(new StringVector(new[] { "1001" }));
            Assert.Equal(1u, db.GetUsedRecords());

            // The RecordSet is disposed when the block ends; after the removal only the remaining
            // record is in it.
            using (RecordSet names = db.RetrieveAllPublicFields(1))
                Assert.Equal("Bob", Text(names.GetRecord("1002").GetUserDataField("name")));
            db.EraseDatabase();
            Assert.Equal(0u, db.GetUsedRecords());
        }

        [Fact]
        public void LogsAreReadThroughTheConcreteEntryTypes()
        {
            DatabaseProxy db = NewDatabase(0);
            AddUser(db, "1001", "Alice");
            AddUser(db, "1002", "Bob");
            db.RemoveUsers(new StringVector(new[] { "1002" }));

            Criteria criteria = new Criteria();
            criteria.SetUserId("1002");
            // The criteria keep only the removed user's entries; IsType fails the test if any
            // entry is not a Ma5gTransactionLogEntry, and the add must come before the deletion.
            LogIterator it = terminal.CreateLogProxy().RetrieveLogs(criteria, new StringVector()).Iterator();
            var entries = new List<Ma5gTransactionLogEntry>();
            while (it.HasNext()) entries.Add(Assert.IsType<Ma5gTransactionLogEntry>(it.Next()));
            Assert.Equal(new[] { LogAction.LOG_ACTION_ADD_USER, LogAction.LOG_ACTION_USER_DELETED }, entries.Select(e => e.GetAction()).ToArray());
            Assert.All(entries, e => Assert.Equal("1002", e.GetUserId()));

            LogProxy logs = terminal.CreateLogProxy();
            logs.EraseLog();
            // After EraseLog, a query with empty criteria returns no entries.
            Assert.False(logs.RetrieveLogs(new Criteria(), new StringVector()).Iterator().HasNext());
        }

        [Fact]
        public void ConfigurationParametersAndDateTimeAreSetAndRead()
        {
            ConfigProxy config = terminal.CreateConfigProxy();
            ParameterSet sent = new ParameterSet();
            sent.Add(new Parameter("app/bio ctrl/timeout", "7"));
            Assert.Equal(StatusValue.OPERATION_OK, config.SendParameterSet(sent).GetGlobalStatus());

            ParameterSet read = new ParameterSet();
            read.Add(new Parameter("app/bio ctrl/timeout"));
            read.Add(new Parameter("no/such/key"));
            // One unknown key makes the global status INVALID_PARAMETER_ERROR, yet the known key
            // is still filled in with the value sent earlier.
            Assert.Equal(StatusValue.INVALID_PARAMETER_ERROR, config.RetrieveParameterSet(read).GetGlobalStatus());
            Assert.Equal("7", read.GetParameter("app/bio ctrl/timeout"));

            DateTimeSettings settings = config.RetrieveLocalDateTimeSettings();
            settings.SetDateTime("2030-05-06 07:08:09");
            config.UpdateLocalDateTimeSettings(settings);
            // Compared only to the minute, so seconds passing between setting and reading do not
            // fail the test.
            Assert.StartsWith("2030-05-06 07:08", config.RetrieveLocalDateTimeSettings().GetDateTime());

            IpSettings ip = config.RetrieveIpSettings(IpChannel.ETHERNET, IpVersion.IP_V4);
            ip.SetHostName("gate-1");
            config.UpdateIpSettings(ip);
            Assert.Equal("gate-1", config.RetrieveIpSettings(IpChannel.ETHERNET, IpVersion.IP_V4).GetHostName());
            // The host name set on the Ethernet channel does not carry over to the Wi-Fi channel,
            // which stays empty.
            Assert.Equal("", config.RetrieveIpSettings(IpChannel.WIFI, IpVersion.IP_V4).GetHostName());
        }

        [Fact]
        public void VectorsAndSettingsBuiltInCSharpReachTheTerminal()
        {
            StringVector names = new StringVector(new[] { "a", "b", "c" });
            names.Insert(1, "x");
            names.Reverse();
            // Insert gives a, x, b, c and Reverse turns it into c, b, x, a; GetRange(1, 2) is then
            // b, x and x sits at index 2.
            Assert.Equal(new[] { "c", "b", "x", "a" }, names.ToArray());
            Assert.Equal(new[] { "b", "x" }, names.GetRange(1, 2).ToArray());
            Assert.Equal(2, names.IndexOf("x"));
            // Removing 2 elements from index 3 of a 4-element vector runs past the end and throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => names.RemoveRange(3, 2));

            ConfigProxy config = terminal.CreateConfigProxy();
            // The scan finds nothing until Wi-Fi settings are stored; afterwards it returns the
            // stored SSID first.
            Assert.Equal(0, config.ScanWifiNetworks().Count);
            config.UpdateWifiSettings(new WifiSettings("site", "", 2412, 70, WifiEncryptionType.WPA2_PSK, "pw", 0));
            using (WifiSettingsVector found = config.ScanWifiNetworks())
                Assert.Equal("site", found[0].GetSSID());
        }

        /// <summary>
        /// Enrollment handler written in C# whose override is called during Enroll; it records each
        /// capture index in call order.
        /// </summary>
        class Events : IEnrollmentEventHandler
        {
            public List<int> Captures = new List<int>();
            public override void OnEnrollmentEvent(int finger_index, int capture_index) { Captures.Add(capture_index); }
        }

        [Fact]
        public void BiometricsEnrollAndIdentifyWithEventHandlers()
        {
            DatabaseProxy db = NewDatabase(0);
            BioManager bio = terminal.CreateBioManager();
            var enrollment = new Events();
            var fingers = new List<FingerEventStatus>();
            var qualities = new List<int>();
            int images = 0;
            bio.SetEnrollmentEventHandler(enrollment);
            bio.SetFingerCallback(f => fingers.Add(f));
            bio.SetQualityCallback(q => qualities.Add(q));
            bio.SetImageCallback((buffer, w, hr, h, vr, c, bpp) => images++);

            // These arguments run two captures: the handler sees indices 0 then 1 and the image
            // callback fires twice, and the enrolled record is stored in database 0.
            EnrollmentResult enrolled = bio.Enroll(new Record("2001"), db.GetFormat(), BioDataFormat.PK_COMP, 0, 2, 0, 10);
            Assert.Equal(BiometricStatus.BIO_SUCCESS, enrolled.GetStatus());
            Assert.Equal(new[] { 0, 1 }, enrollment.Captures);
            Assert.Contains(FingerEventStatus.FINGER_EVENT_FINGER_OK, fingers);
            Assert.NotEmpty(qualities);
            Assert.Equal(2, images);
            Assert.Equal(1u, db.GetUsedRecords());

            VerificationResult verified = bio.Verify(db.FindRecord(0, 0, Bytes("2001")), 3000, ReturnMatchingScore.MATCHING_SCORE_ENABLED, 10);
            Assert.Equal(BiometricStatus.BIO_SUCCESS, verified.GetStatus());
            // A record that was never enrolled gives BIO_NO_HIT rather than an exception.
            Assert.Equal(BiometricStatus.BIO_NO_HIT, bio.Verify(new Record("2002"), 3000, ReturnMatchingScore.MATCHING_SCORE_ENABLED, 10).GetStatus());

            // Identification searches database 0 and returns the record it matched.
            IdentificationResult hit = bio.Identify(0, db.GetFormat(), 3000, ReturnMatchingScore.MATCHING_SCORE_ENABLED, 10);
            Assert.Equal(BiometricStatus.BIO_SUCCESS, hit.GetStatus());
            Assert.Equal("2001", hit.GetRecord().GetRecordId());

            db.RemoveUsers(new StringVector(new[] { "2001" }));
            // After the record is removed, the same identification finds no hit.
            Assert.Equal(BiometricStatus.BIO_NO_HIT, bio.Identify(0, db.GetFormat(), 3000, ReturnMatchingScore.MATCHING_SCORE_ENABLED, 10).GetStatus());
        }

        [Fact]
        public void SchedulesAreStoredRetrievedAndDeleted()
        {
            ScheduleManager schedules = terminal.CreateScheduleManager();
            AccessSchedule office = new AccessSchedule();
            office.SetScheduleIndex(3);
            office.SetScheduleName("office");
            office.SetDaySchedule(ScheduleDay.SCHEDULE_MONDAY, new TimeRangeVector(new[] { new TimeRange("08:00", "18:00") }));
            // Stored under schedule index 3, which the retrieval and deletion below use.
            schedules.StoreAccessSchedule(new AccessScheduleVector(new[] { office }));

            // Elements read through an indexer live in their vector: the usings keep the vectors alive.
            using (AccessScheduleVector found = schedules.RetrieveAccessScheduleByIndex(new UnsignedIntVector(new uint[] { 3 })))
            using (TimeRangeVector monday = found[0].GetDaySchedule(ScheduleDay.SCHEDULE_MONDAY))
            {
                Assert.Equal("office", found[0].GetScheduleName());
                Assert.Equal("18:00", monday[0].GetEndTime());
            }

            schedules.DeleteAccessSchedule(new UnsignedIntVector(new uint[] { 3 }));
            // After deletion, retrieval by the same index returns an empty vector rather than
            // throwing.
            Assert.Equal(0, schedules.RetrieveAccessScheduleByIndex(new UnsignedIntVector(new uint[] { 3 })).Count);
        }

        [Fact]
        public void KeysChangeAndCheckPasswords()
        {
            KeyManagementSystem keys = terminal.CreateKeyManagementSystem();
            // Changes password 1 from an empty old password; only the new one is accepted
            // afterwards.
            keys.ChangePassword(1, "", "s3cret");
            Assert.True(keys.CheckPassword(1, "s3cret"));
            Assert.False(keys.CheckPassword(1, "other"));
        }

        [Fact]
        public void CardEncoderWritesAndReadsProfilesThroughTheFactories()
        {
            // Mifare key 1 is loaded first so the encoder can use it for the profiles below.
            terminal.CreateKeyManagementSystem().LoadMifareKeys(new ContactlessMifareKeyVector(new[] { new ContactlessMifareKey(1, ContactlessCipherAlgo.CIPHER_DES, Bytes("AAAAAA"), Bytes("BBBBBB"), "", "", 1) }));
            Encoder encoder = terminal.CreateCardEncoder(5);
            CardProfileSet write = new CardProfileSet();
            // 32 bytes written as 2 blocks from block 4; reading 1 block at 5 returns the second
            // 16 bytes, which bears out the block numbering.
            write.Add(new MifareProfile(4, 2, SecurityPolicy.KEY_A, ContactlessCipherAlgo.CIPHER_DES, ContactlessDiversifyAlgo.NO_DIVERSIFICATION, Bytes("0123456789ABCDEFfedcba9876543210")));
            encoder.WriteCard(write);

            CardProfileSet read = new CardProfileSet();
            read.Add(new MifareProfile(5, 1, SecurityPolicy.KEY_A, ContactlessCipherAlgo.CIPHER_DES, ContactlessDiversifyAlgo.NO_DIVERSIFICATION));
            MifareProfile profile = Assert.IsType<MifareProfile>(encoder.ReadCard(read));
            using (ByteVectorVector blocks = profile.GetReadData())
                Assert.Equal("fedcba9876543210", Text(blocks[0]));

            Iso14443CardInformation info = Assert.IsType<Iso14443CardInformation>(encoder.RetrieveCardInformation());
            Assert.Equal(CardType.ISO14443_CARD, info.GetCardType());
            // The card serial number comes back as 4 bytes.
            Assert.Equal(4, info.GetSerialNumber().Count);

            // Erasing with the write profile leaves every byte of the read block zero.
            encoder.EraseCard(write);
            using (ByteVectorVector blocks = encoder.ReadCard(read).GetReadData())
                Assert.All(blocks[0].ToArray(), b => Assert.Equal(0, b));
        }

        [Fact]
        public void TerminalUserInterfaceHandlesLanguageFilesAndScreens()
        {
            UserInterface ui = terminal.CreateUserInterface();
            ui.DisplayScreen(0, 0, 2, "Welcome");
            ui.UploadLanguageFile(Bytes("Klingon\nhello=nuqneH\n"));
            // The name read back is the uploaded file's first line, and the file is read back
            // unchanged by that name.
            Assert.Equal("Klingon", ui.ReadLanguageName(0));
            Assert.Equal("Klingon\nhello=nuqneH\n", Text(ui.ReadLanguageFile("Klingon")));
            ui.EraseLanguageFile("Klingon");
        }

        [Fact]
        public void NativeErrorsSurfaceAsTheMatchingMaciExceptions()
        {
            // Any call on a terminal that was never connected throws NotConnectedException.
            using (Terminal idle = new Terminal())
                Assert.Throws<NotConnectedException>(() => idle.GetSerialNumber());

            // Database 7 was never created, so using it fails with TERMINAL_BASE_NOT_FOUND_ERROR.
            DatabaseException e = Assert.Throws<DatabaseException>(() => terminal.CreateDatabaseProxy(7).GetUsedRecords());
            Assert.Equal(StatusValue.TERMINAL_BASE_NOT_FOUND_ERROR, e.GetErrorCode());

            DatabaseProxy full = terminal.CreateDatabaseProxy(1);
            // Capacity 0 leaves no free record, so enrolling into this database fails with
            // TERMINAL_BASE_FULL_ERROR.
            full.CreateDatabase(new DatabaseFormat(), 0);
            e = Assert.Throws<DatabaseException>(() => terminal.CreateBioManager().Enroll(new Record("3001"), full.GetFormat(), BioDataFormat.PK_COMP, 0, 1, 1, 10));
            Assert.Equal(StatusValue.TERMINAL_BASE_FULL_ERROR, e.GetErrorCode());
            // Reading a field that the record does not have throws InvalidEntryException with a
            // status other than OPERATION_OK.
            Assert.NotEqual(StatusValue.OPERATION_OK, Assert.Throws<InvalidEntryException>(() => new Record("1").GetUserDataField("none")).GetErrorCode());
        }
    }
}
