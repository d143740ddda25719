using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using WelteDor.Config;
using WelteDor.Database;
using Xunit;

namespace JalbeNia.Tests
{
    /// <summary>
    /// The service's VS200 cloud jobs against the cloud stand-in, each test with a cloud and a
    /// VS200 database of its own.
    /// </summary>
    public class CloudTests : IDisposable
    {
        readonly Cloud _cloud = new Cloud();
        readonly string _folder = Site.NewFolder();
        Running _site;

        internal const string Host77 = "<Host><HostRecordId>77</HostRecordId><Name>Hope</Name><Surname>Dube</Surname><Phone>011</Phone><ID_Number>8001015009087</ID_Number>" +
            "<Addresses><HostAddress><AddressRecordId>5</AddressRecordId><Address>12 Main Road</Address><AreaGroup>3</AreaGroup></HostAddress></Addresses></Host>";

        internal static string Visitor(int id, string otp)
        {
            return string.Format("<Visitor><VisitorRecordId>{0}</VisitorRecordId><HostRecordId>77</HostRecordId><Date>{1:yyyy-MM-dd}</Date>" +
                "<Name>Ann</Name><Surname>Lee</Surname><Phone>082</Phone><OTP>{2}</OTP><AreaGroup>3</AreaGroup></Visitor>", id, DateTime.Today, otp);
        }

        public void Dispose()
        {
            _site?.Dispose();
            _cloud.Dispose();
            Directory.Delete(_folder, true);
        }

        Running Start()
        {
            _site = new Running(Site.Config(Site.FreePort(), _cloud.Url, _folder));
            Assert.True(Site.WaitFor(() => _site.CloudLink, 30), "no cloud link");
            return _site;
        }

        T Table<T>(T table) where T : DbTable
        {
            table.SetDbData(_folder, "Admin", string.Empty);
            return table;
        }

        string Commit(string kind, int id)
        {
            XElement record = _cloud.State().Element(kind + "s").Elements().FirstOrDefault(e => (string)e.Attribute("id") == id.ToString());
            return (string)record?.Attribute("commit");
        }

        bool Received(string message, int visitorRecordId)
        {
            return _cloud.State().Element("Received").Elements(message).Any(m => m.Descendants("VisitorRecordId").Any(v => (string)v == visitorRecordId.ToString()));
        }

        bool Synced(bool bExit, int visitorRecordId)
        {
            DbTableVisitors_VS100_Record record;
            return !Table(new DbTableVisitors()).ReadArrivalDeparture(DateTime.Now, bExit, visitorRecordId, out record);
        }

        [Fact]
        public void AtConnect_HostsAndVisitorsAreFetched_SavedAndCommitted_TheLogIsSent_AndPushesFollow()
        {
            // A visit already in the database with an arrival not yet sent.
            string error;
            Assert.True(Table(new DbTableVisitors()).NewVisitor(new DbTableVisitorsRecord { VisitorRecordId = "501", HostRecordId = "77", OTP = "4321", AG = 3, VisitDate = DateTime.Today, CreatedDt = DateTime.Now }, out error), error);
            Assert.True(Table(new DbTableVisitors()).UpdateVisitorData(false, 501, 0, new DbTableVisitors_VS100_Record { ID = "ID9", Name = "Ann", Dt = DateTime.Now.AddMinutes(-1) }));
            Assert.Equal(HttpStatusCode.OK, _cloud.Post("/hosts", Host77));
            Assert.Equal(HttpStatusCode.OK, _cloud.Post("/visitors", Visitor(501, "4321")));

            Start();

            Assert.Equal("0", Commit("Host", 77));
            Assert.Equal("0", Commit("Visitor", 501));
            List<DbTableHostAndAddresses_Record> hosts = new List<DbTableHostAndAddresses_Record>();
            Assert.True(Table(new DbTableHostAndAddresses()).Get(hosts, "Main", out error), error);
            Assert.Equal("77", hosts.Single().HostRecordId);
            Assert.True(Received("VS200_VisitorLog", 501));
            Assert.True(Synced(false, 501));

            Assert.Equal(HttpStatusCode.OK, _cloud.Post("/hosts", Host77.Replace(">77<", ">78<").Replace(">5<", ">6<").Replace("Main", "Side")));
            Assert.Equal(HttpStatusCode.OK, _cloud.Post("/visitors", Visitor(502, "8765")));
            Assert.True(Site.WaitFor(() => Commit("Host", 78) == "0" && Commit("Visitor", 502) == "0", 20));
            hosts.Clear();
            Assert.True(Table(new DbTableHostAndAddresses()).Get(hosts, "Side", out error), error);
            Assert.Equal("78", hosts.Single().HostRecordId);
            long lVisitorRecordId;
            int iAG;
            Assert.True(Table(new DbTableVisitors()).FindVisitorRecordIdAndAG_ByOTP(false, "ID8", "8765", out lVisitorRecordId, out iAG, out error), error);
            Assert.Equal(502, lVisitorRecordId);
        }

        [Fact]
        public void WithoutStations_TodaysVisitor_GoesToTheAccessServerWithItsOTP()
        {
            _cloud.Post("/hosts", Host77);
            _cloud.Post("/visitors", Visitor(501, "4321"));
            Running site = Start();
            // The access manager's job as its worker runs it past the licence check.
            object manager = typeof(ThreadListener).GetField("_vS200_Access_No_VS100_Manager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(site.Listener);
            manager.GetType().GetMethod("SendVisitors", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { site.TaskMain.Config });
            DbTableVisitorLogs_Search_Record record;
            string error;
            Assert.True(Table(new DbTableVisitorLogs()).GetVisitor(DateTime.Today, 501, out record, out error) && record.Sw3_CardRef > 0 && record.Sw3_SyncDt != null, error);
        }

        [Fact]
        public void VisitorEntryAndExit_ReachTheCloud_AndTheirSyncDatesAreWritten()
        {
            _cloud.Post("/hosts", Host77);
            _cloud.Post("/visitors", Visitor(501, "4321"));
            Running site = Start();
            Socket station = site.Station();

            string visitor = "<Visitor><F_VISITOR_IDNUM>ID9</F_VISITOR_IDNUM><F_VISITOR_F_NAMES>Ann</F_VISITOR_F_NAMES><F_VISITOR_NAME>Lee</F_VISITOR_NAME><F_VISITOR_PIN>4321</F_VISITOR_PIN></Visitor>";
            Assert.Equal("ReplyVisitor", (string)site.Behind(station, "Visitor", "<Lane>1</Lane>" + visitor).Element("MessageType"));
            Assert.True(Site.WaitFor(() => Received("VS200_Arrival", 501) && Synced(false, 501), 30));

            Assert.Equal("ReplyVisitor", (string)site.Behind(station, "Visitor", "<Lane>2</Lane>" + visitor, 2, ReaderType.Exit).Element("MessageType"));
            Assert.True(Site.WaitFor(() => Received("VS200_Departure", 501) && Synced(true, 501), 30));
        }

        [Fact]
        public void ConfirmVisitor_GoesToTheHost_TheConfirmationComesBack_OrTheWaitTimesOut()
        {
            _cloud.Post("/hosts", Host77);
            Running site = Start();
            string request = "<Lane>1</Lane><HostRecordId>77</HostRecordId><AddressRecordId>5</AddressRecordId><Visitor><F_VISITOR_IDNUM>{0}</F_VISITOR_IDNUM><F_VISITOR_F_NAMES>Sam</F_VISITOR_F_NAMES></Visitor>";

            Socket station = site.Station();
            Task<XElement> confirm = Task.Run(() => site.Behind(station, "ConfirmVisitor", string.Format(request, "ID5")));
            Assert.True(Site.WaitFor(() => _cloud.State().Element("Waiting").HasElements, 20));
            Assert.Equal(HttpStatusCode.OK, _cloud.Post("/confirm?id=ID5&accept=true"));
            XElement reply = confirm.Result;
            Assert.Equal("ReplyConfirmVisitor", (string)reply.Element("MessageType"));
            Assert.Equal("3", (string)reply.Element("Visitor").Element("F_VISITOR_AGRP"));
            long lVisitorRecordId;
            int iAG;
            string error;
            Assert.True(Table(new DbTableVisitors()).FindVisitorRecordIdAndAG_ByOTP(false, "ID5", (string)reply.Element("OTP"), out lVisitorRecordId, out iAG, out error), error);
            Assert.True(Site.WaitFor(() => Commit("Visitor", (int)lVisitorRecordId) == "0", 20));

            station = site.Station();
            reply = site.Behind(station, "ConfirmVisitor", string.Format(request, "ID6"));
            Assert.Equal("Error", (string)reply.Element("MessageType"));
            Assert.Equal("The host did not answer in time", (string)reply.Element("Error"));
        }

        [Fact]
        public void CloudGoingAway_DropsTheLink_AndItComesBack()
        {
            Running site = Start();
            DateTime? dt;
            string error;
            Assert.True(Table(new DbTableCloud()).Get(out dt, out error) && dt != null, error);

            _cloud.Stop();
            Assert.True(Site.WaitFor(() => !site.CloudLink, 30));
            Assert.False(Table(new DbTableCloud()).Get(out dt, out error));
            Assert.Null(dt);

            _cloud.Start();
            Assert.True(Site.WaitFor(() => site.CloudLink, 30));
        }
    }
}
