/*
 * Starts a scanning listener on a free port over a fresh folder for each test and talks to it
 * through raw sockets, as a station would. The first test covers replies given before any licence
 * check: a command without a device serial, a bad lane, a frame sent in pieces, and a bare length
 * that makes the listener close the connection. The other tests reuse one socket from site.Station
 * and send commands past the check through site.Behind. They cover licence, area group, visitor
 * and host lookups, and enrolment, which answers twice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Xml.Linq;
using WelteDor;
using WelteDor.Config;
using WelteDor.Database;
using Xunit;

namespace JalbeNia.Tests
{
    /// <summary>
    /// Scanning stations on the listener; what the licence gates starts behind its check.
    /// </summary>
    public class StationTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder from Site.NewFolder, and Dispose deletes it with
        /// everything the site wrote there.
        /// </summary>
        readonly string _folder = Site.NewFolder();
        /// <summary>
        /// Set by Start; Dispose uses ?. because a test can fail before Start runs.
        /// </summary>
        Running _site;

        public void Dispose()
        {
            _site?.Dispose();
            Directory.Delete(_folder, true);
        }

        Running Start(bool bEnrolment = false)
        {
            // The site is stored in _site before it is returned, so Dispose still stops it when a
            // later assertion throws.
            return _site = new Running(Site.Config(Site.FreePort(), null, _folder, bEnrolment));
        }

        static XElement Ask(Running site, string xml)
        {
            // Each question opens a new connection and closes it after one reply, so no Ask
            // depends on an earlier exchange.
            using (Socket station = Site.Connect(site.Port))
            {
                Site.Send(station, xml);
                return Site.Receive(station);
            }
        }

        [Fact]
        public void Station_WithoutDeviceOrWithABadLane_GetsItsError()
        {
            Running site = Start();

            // deviceSN: null leaves the serial out, so the listener answers with a MessageSyntax
            // error instead of a licence.
            XElement reply = Ask(site, Site.Command("RequestLicence", string.Empty, deviceSN: null));
            Assert.Equal((int)ErrorType.MessageSyntax, (int)reply.Element("ErrorType"));
            Assert.Equal("Unknown device serial number", (string)reply.Element("Error"));

            // Lane 3 is refused with its number in the message, while the later tests use lane 1,
            // which is accepted.
            reply = Ask(site, Site.Command("Visitor", "<Lane>3</Lane><Visitor><F_VISITOR_IDNUM>ID9</F_VISITOR_IDNUM></Visitor>"));
            Assert.Equal("Incorrect lane number (3)", (string)reply.Element("Error"));

            // A frame that arrives in pieces, its length split too, is read whole.
            using (Socket station = Site.Connect(site.Port))
            {
                // NoDelay stops the client from merging the small sends into one segment, so the
                // pieces really reach the listener apart.
                station.NoDelay = true;
                byte[] frame = Site.Frame(Site.Command("RequestLicence", string.Empty, deviceSN: null));
                // Each pair is an offset and a count: bytes 0 to 1, bytes 2 to 5, then everything
                // from 6, so the first cut falls inside the frame's opening bytes.
                foreach (int[] piece in new[] { new[] { 0, 2 }, new[] { 2, 4 }, new[] { 6, frame.Length - 6 } })
                {
                    station.Send(frame, piece[0], piece[1], SocketFlags.None);
                    // The pause makes each piece arrive on its own before the next one is sent.
                    System.Threading.Thread.Sleep(300);
                }
                Assert.Equal("Unknown device serial number", (string)Site.Receive(station).Element("Error"));
            }

            // A length no station's request has closes the connection.
            using (Socket station = Site.Connect(site.Port))
            {
                // Only a length is sent, with no body, so the test would block unless the listener
                // closed the socket. A Receive returning 0 means the peer closed it.
                station.Send(new byte[] { 4, 0, 0, 0 });
                // With this timeout a listener that stays open makes Receive throw instead of
                // hanging the test.
                station.ReceiveTimeout = 5000;
                Assert.Equal(0, station.Receive(new byte[4]));
            }
        }

        [Fact]
        public void BehindTheLicence_Licence_AreaGroups_Visitor_HostRecordId_AndItsFormatError()
        {
            Running site = Start();
            Socket station = site.Station();

            // Behind returns the reply to a command sent past the licence check on this one
            // station socket.
            XElement reply = site.Behind(station, "RequestLicence", string.Empty);
            Assert.Equal("ReplyLicence", (string)reply.Element("MessageType"));
            Assert.Equal("Test site", (string)reply.Element("Licence").Element("SiteName"));
            Assert.Equal("True", (string)reply.Element("Licence").Element("isActive"));

            reply = site.Behind(station, "RequestAG", string.Empty);
            Assert.Equal("ReplyAG", (string)reply.Element("MessageType"));
            Assert.NotEmpty(reply.Element("AreaGroups").Elements());

            reply = site.Behind(station, "Visitor", "<Lane>1</Lane><Visitor><F_VISITOR_IDNUM>ID9</F_VISITOR_IDNUM><F_VISITOR_NAME>Lee</F_VISITOR_NAME><F_VISITOR_AGRP>1</F_VISITOR_AGRP></Visitor>");
            Assert.Equal("ReplyVisitor", (string)reply.Element("MessageType"));
            Assert.Equal("ID9", (string)reply.Element("Visitor").Element("F_VISITOR_IDNUM"));

            string error;
            // The host and address tables are written straight into the site's folder, so
            // GetHostRecordId has a record whose address contains the mask Main.
            DbTableHosts hosts = new DbTableHosts();
            hosts.SetDbData(_folder, "Admin", string.Empty);
            DbTableHostAddress addresses = new DbTableHostAddress();
            addresses.SetDbData(_folder, "Admin", string.Empty);
            // && skips the address save when the host save fails, so error then holds the host
            // table's message.
            Assert.True(hosts.Save(new DbTableHostsRecord { HostRecordId = "77", Name = "Hope", Surname = "Dube", ID_Number = "8001015009087" }, out error) &&
                addresses.Save(new List<DbTableHostAddressRecord> { new DbTableHostAddressRecord { HostRecordId = 77, AddressRecordId = 5, Address = "12 Main Road", AreaGroup = 3 } }, out error), error);
            reply = site.Behind(station, "GetHostRecordId", "<AddressMask>Main</AddressMask>");
            Assert.Equal("ReplyGetHostRecordId", (string)reply.Element("MessageType"));
            Assert.Equal("77", (string)reply.Element("Hosts").Element("Host").Element("HostRecordId"));

            ErrorType errorType;
            // This Behind overload returns false and hands out the error type and message. A
            // visitor without F_VISITOR_IDNUM fails as InvalidFormat.
            Assert.False(site.Behind(station, "Visitor", "<Lane>1</Lane><Visitor><F_VISITOR_NAME>Lee</F_VISITOR_NAME></Visitor>", 1, ReaderType.Entry, out errorType, out error));
            Assert.Equal(ErrorType.InvalidFormat, errorType);
            Assert.Equal("Unknown visitor ID", error);
        }

        [Fact]
        public void Enrolment_ThroughTheTerminal_GivesATemplate_ThenTheVisitorReply()
        {
            // Passes the enrolment flag into Site.Config, which changes what the visitor command
            // below returns.
            Running site = Start(bEnrolment: true);
            Socket station = site.Station();

            // With enrolment on, the first reply is ReplyVisitorEnrolment. ReplyVisitor follows on
            // the same socket and is read with Site.Receive.
            XElement reply = site.Behind(station, "Visitor", "<Lane>1</Lane><Visitor><F_VISITOR_IDNUM>ID7</F_VISITOR_IDNUM><F_VISITOR_F_NAMES>Ann</F_VISITOR_F_NAMES><F_VISITOR_AGRP>1</F_VISITOR_AGRP></Visitor>");
            Assert.Equal("ReplyVisitorEnrolment", (string)reply.Element("MessageType"));

            reply = Site.Receive(station);
            Assert.Equal("ReplyVisitor", (string)reply.Element("MessageType"));
            // The visitor held by site.LastSocket must carry a non-empty finger template once both
            // replies have arrived.
            Assert.NotEmpty(site.LastSocket.Visitor.FingerTemplate);
        }
    }
}
