using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EVLAVIK;
using EVLAVIK.Requests;
using SolnovanRelay;
using Xunit;

namespace EVLAVIK.Tests
{
    public class ServiceTests : IDisposable
    {
        private readonly Relay _relay = new Relay();
        private readonly Terminal _terminal;
        private readonly Service _service = new Service();
        private int _code;
        private string _error;

        public ServiceTests()
        {
            _terminal = _relay.AddTerminal("127.0.0.1", "EV-0001");
            _service.SetConnectionData("127.0.0.1", _relay.Port, "127.0.0.1", 5000);
        }

        public void Dispose() => _relay.Dispose();

        private void AddUsers(params string[] ids)
        {
            foreach (string id in ids) { _terminal.Users[id] = new TerminalUser { Name = "User " + id }; }
        }

        [Fact]
        public void GetUserCount_CountsTheTerminalsUsers()
        {
            AddUsers("1", "2", "3");
            Assert.True(_service.GetUserCount(out int count, out _code, out _error));
            Assert.Equal(3, count);
        }

        [Fact]
        public void GetCapacity_ReadsAllFourFigures()
        {
            _terminal.UserCapacity = 500; _terminal.PhotoCapacity = 400; _terminal.FingerPrintCapacity = 1000; _terminal.PalmCapacity = 300;
            Assert.True(_service.GetCapacity(out int users, out int photos, out int fp, out int palm, out _code, out _error));
            Assert.Equal(new[] { 500, 400, 1000, 300 }, new[] { users, photos, fp, palm });
        }

        [Fact]
        public void ClearDatabase_RemovesEveryUser()
        {
            AddUsers("1", "2");
            Assert.True(_service.ClearDatabase(out _code, out _error));
            Assert.Empty(_terminal.Users);
        }

        [Fact]
        public void DeleteUser_RemovesOnlyThatUser_BlankIdRefused()
        {
            AddUsers("1", "2");
            Assert.True(_service.DeleteUser(" 1 ", out _code, out _error));
            Assert.Equal(new[] { "2" }, _terminal.Users.Keys);

            Assert.False(_service.DeleteUser(" ", out _code, out _error));
            Assert.Equal((int)SolnovanResult.InvalidUserId, _code);
            Assert.Equal("InvalidUserId", _error);
            Assert.Single(_terminal.Users);
        }

        [Fact]
        public void UpdateUser_StoresNameAdminPictureAndTemplates()
        {
            byte[] png;
            using (Bitmap bitmap = new Bitmap(64, 48))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            byte[] palm = new byte[100];
            new Random(1).NextBytes(palm);
            _terminal.Users["7"] = new TerminalUser { Name = "Old", Template2 = "old" };

            Assert.True(_service.UpdateUser(true, true, true, " 7 ", " Ann Lee ", png, palm, "T1==", "", out _code, out _error), _error);

            TerminalUser user = _terminal.Users["7"];
            Assert.Equal("Ann Lee", user.Name);
            Assert.True(user.Admin);
            Assert.Equal("T1==", user.Template1);
            Assert.Null(user.Template2);
            Assert.Equal(palm, user.PalmTemplates);
            // the PNG arrives as a JPEG
            Assert.Equal(ImageFormat.Jpeg, Image.FromStream(new MemoryStream(user.Picture)).RawFormat);

            Assert.False(_service.UpdateUser(false, true, false, "8", " ", null, null, null, null, out _code, out _error));
            Assert.Equal((int)SolnovanResult.InvalidUserData, _code);
        }

        [Fact]
        public void GetSerialNumber_ReadsTheTerminalsNumber()
        {
            Assert.True(_service.GetSerialNumber(out string serial, out _code, out _error));
            Assert.Equal("EV-0001", serial);
        }

        [Fact]
        public void PalmEnrolment_AnsweredLater_ThenTemplatesRead()
        {
            // the scan outlasts the relay's direct wait, so the answer comes through RequestResult
            Assert.True(_service.StartPalmEnrolment(out _code, out _error), _error);
            Assert.Equal(0, _relay.PendingPackages);

            Assert.True(_service.GetPalmTemplates(out byte[] templates, out _code, out _error));
            Assert.Equal(_terminal.PalmTemplateLength, templates.Length);
        }

        [Fact]
        public void GetPalmTemplates_TooShort_IsReadDataError()
        {
            _terminal.PalmTemplateLength = 30;
            _terminal.ScanMilliseconds = 0;
            Assert.True(_service.StartPalmEnrolment(out _code, out _error));
            Assert.False(_service.GetPalmTemplates(out _, out _code, out _error));
            Assert.Equal((int)SolnovanResult.ReadDataError, _code);
        }

        [Fact]
        public void DelayedAnswer_CarriesTheTerminalsError()
        {
            _relay.DirectWaitMilliseconds = 0;
            _terminal.UserCapacity = 1;
            AddUsers("1");
            Assert.False(_service.UpdateUser(false, false, false, "2", "Bob", null, null, null, null, out _code, out _error));
            Assert.Equal((int)SolnovanResult.DatabaseFull, _code);
            Assert.Equal(0, _relay.PendingPackages);
        }

        [Fact]
        public void UnreachableServer_IsPushServerRequestError()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _service.SetConnectionData("127.0.0.1", port, "127.0.0.1", 5000);

            Assert.False(_service.GetUserCount(out int count, out _code, out _error));
            Assert.Equal((int)SolnovanResult.PushServerRequestError, _code);
        }
    }
}
