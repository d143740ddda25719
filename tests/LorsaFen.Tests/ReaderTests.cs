/*
 * Drives a face reader simulator through the static Ralsalio3DFaceReader calls, the
 * CLorsaFen_Command client and an EnrollmentRenderer inside a form. Each static call takes a
 * request Guid, the device info and a handler. Call waits for the response flagged
 * OperationComplete. The constructor starts the simulator and connects once, keeping the
 * DeviceInfo that later calls pass back, and Dispose disconnects and then disposes the simulator.
 * The tests cover users and duplicate faces, a full reader, date, logs and the realtime monitor,
 * settings written to the simulator, reboot, ping, queued responses and a capture started from the
 * renderer.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlroRio;
using FaceReader;
using Xunit;

namespace LorsaFen.Tests
{
    /// <summary>
    /// The other calls of 004's Ralsalio3DFaceReader and its EnrollmentRenderer, against the reader
    /// simulator.
    /// </summary>
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// One simulator for each test instance. Every connection in the class goes to its
        /// CommandPort.
        /// </summary>
        readonly FaceReaderSimulator reader = new FaceReaderSimulator();
        /// <summary>
        /// The tests read NumUsers on this object after adding and deleting users and expect it to
        /// follow the reader's count.
        /// </summary>
        readonly Ralsalio3DFaceReader.DeviceInfo device;

        public ReaderTests()
        {
            reader.Start();
            // The completed Connect response carries the DeviceInfo passed to every later call.
            device = Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.Connect(Guid.NewGuid(), "127.0.0.1", reader.CommandPort, h)).DeviceInfo;
        }

        public void Dispose()
        {
            Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.Disconnect(Guid.NewGuid(), device, h));
            reader.Dispose();
        }

        /// <summary>Runs one call and returns its completed response.</summary>
        static T Call<T>(Action<Action<T>> call) where T : Ralsalio3DFaceReader.Response
        {
            // The handler may be called with responses that are not complete. Only one with
            // OperationComplete set is stored, and it releases the wait.
            T result = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            call(r => { if (r.OperationComplete) { result = r; done.Set(); } });
            // Sixty seconds bounds a call that never completes, so the assertion fails instead of
            // the test hanging.
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            return result;
        }

        Ralsalio3DFaceReader.StartTemplateCaptureResponse Capture(int userID)
        {
            // Each capture takes a new request Guid. In AddAndDeleteUsers, capturing again for
            // user 1 after that user's template was added fails as a similar face.
            return Call<Ralsalio3DFaceReader.StartTemplateCaptureResponse>(h => Ralsalio3DFaceReader.StartTemplateCapture(Guid.NewGuid(), device, userID, h));
        }

        [Fact]
        public void AddAndDeleteUsers()
        {
            Assert.False(string.IsNullOrEmpty(device.SerialNumber));
            Ralsalio3DFaceReader.StartTemplateCaptureResponse capture = Capture(1);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, capture.Status);
            Assert.NotNull(capture.TemplateImage);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.AddUser(Guid.NewGuid(), device, capture.Template, h)).Status);
            // The second user's status isn't checked here; the count of two below confirms the
            // add.
            Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.AddUser(Guid.NewGuid(), device, Capture(2).Template, h));
            Assert.Equal(2, device.NumUsers);

            // A stored face cannot be enrolled again, and the message names it.
            capture = Capture(1);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.FailedError, capture.Status);
            // BuildErrorMessage turns the failed capture response into this text.
            Assert.Equal("A similar face has already been enrolled", Ralsalio3DFaceReader.BuildErrorMessage(capture));

            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.DeleteUsers(Guid.NewGuid(), device, new[] { 2 }, h)).Status);
            Assert.Equal(1, device.NumUsers);
            // Passing null instead of a list of IDs removes the one remaining user, so the count
            // goes from one to zero.
            Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.DeleteUsers(Guid.NewGuid(), device, null, h));
            Assert.Equal(0, device.NumUsers);
        }

        [Fact]
        public void CommandEnrollOnAFullReader_FailsWithTheReadersError()
        {
            // Other users fill the reader, over ten connections at once.
            const int connections = 10;
            // Each task opens its own connection and adds MaxUsers / connections users.
            // LongRunning gives every task its own thread, so ten blocking waits don't hold back
            // the thread pool.
            Task.WaitAll(Enumerable.Range(0, connections).Select(c => Task.Factory.StartNew(() =>
            {
                Ralsalio3DFaceReader.DeviceInfo other = Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.Connect(Guid.NewGuid(), "127.0.0.1", reader.CommandPort, h)).DeviceInfo;
                // Each template begins with the bytes of 1000 + c * 1000 + i, followed by 128 zero
                // bytes; for connection 2's sixth user (i = 5) that integer is 3005.
                for (int i = 0; i < FaceReaderSimulator.MaxUsers / connections; i++)
                    Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.AddUser(Guid.NewGuid(), other, BitConverter.GetBytes(1000 + c * 1000 + i).Concat(new byte[128]).ToArray(), h));
            }, TaskCreationOptions.LongRunning)).ToArray());
            // This client reports through a bool return and an out error code instead of response
            // objects.
            CLorsaFen_Command cmd = new CLorsaFen_Command();
            int iError, quality;
            byte[] template;
            Assert.True(cmd.COM_Connect("127.0.0.1", reader.CommandPort, out iError));
            // On the filled reader COM_Enroll returns false and passes the reader's error out
            // through iError.
            Assert.False(cmd.COM_Enroll(IntPtr.Zero, false, 5, null, out template, out quality, out iError));
            Assert.Equal(3, iError);
            cmd.COM_Disconnect(out iError);
        }

        [Fact]
        public void DateTimeLogsAndRealtimeMonitor()
        {
            // The date set here is the day checked later on the first stored log.
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.SetDateAndTime(Guid.NewGuid(), device, new DateTime(2030, 1, 2, 3, 4, 5), h)).Status);
            // The monitor is refused until the configuration turns real-time logs on.
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.FailedNoResponse, Call<Ralsalio3DFaceReader.GetLogsResponse>(h => Ralsalio3DFaceReader.StartRealtimeLogMonitor(Guid.NewGuid(), device, h)).Status);
            // Turning EnableRealtimeAccessLogs on is what lets the second StartRealtimeLogMonitor
            // call succeed.
            Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.SetConfiguration(Guid.NewGuid(), device, new Ralsalio3DFaceReader.DeviceConfigurationParameters { EnableRealtimeAccessLogs = true }, h));
            BlockingCollection<Ralsalio3DFaceReader.GetLogsResponse> realtime = new BlockingCollection<Ralsalio3DFaceReader.GetLogsResponse>();
            // The collection's Add is the handler, so each pushed log response is queued for
            // TryTake until StopRealtimeLogMonitor.
            Ralsalio3DFaceReader.StartRealtimeLogMonitor(Guid.NewGuid(), device, realtime.Add);
            // The pause gives the monitor time to start listening before the captures write logs.
            Thread.Sleep(500);
            // Each capture writes one log for its user, so user 3's log comes first and user 4's
            // second.
            Capture(3);
            Capture(4);
            Ralsalio3DFaceReader.GetLogsResponse log;
            Assert.True(realtime.TryTake(out log, 5000));
            Assert.Equal(3, log.Logs[0].UserID);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.StopRealtimeLogMonitor(Guid.NewGuid(), device, h)).Status);

            // Both logs are still stored after the monitor stops, so watching them live didn't
            // remove them.
            TransactionLog[] logs = Call<Ralsalio3DFaceReader.GetLogsResponse>(h => Ralsalio3DFaceReader.GetLogs(Guid.NewGuid(), device, h)).Logs;
            Assert.Equal(2, logs.Length);
            Assert.Equal(new DateTime(2030, 1, 2), logs[0].DateAndTime.Date);
            // The oldest log goes, then the rest.
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.DeleteLogs(Guid.NewGuid(), device, 1, h)).Status);
            // DeleteLogs with 1 removed only the older log, user 3's, leaving user 4's.
            logs = Call<Ralsalio3DFaceReader.GetLogsResponse>(h => Ralsalio3DFaceReader.GetLogs(Guid.NewGuid(), device, h)).Logs;
            Assert.Equal(4, Assert.Single(logs).UserID);
            // A count larger than the one log left still clears the store, as the empty read below
            // shows.
            Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.DeleteLogs(Guid.NewGuid(), device, 5, h));
            Assert.Empty(Call<Ralsalio3DFaceReader.GetLogsResponse>(h => Ralsalio3DFaceReader.GetLogs(Guid.NewGuid(), device, h)).Logs);

            // Logs asked for during a capture wait for it, then hold its log.
            Ralsalio3DFaceReader.StartTemplateCaptureResponse capture = null;
            ManualResetEventSlim captured = new ManualResetEventSlim();
            // The capture runs without Call, so the test can ask for logs while it is still in
            // progress.
            Ralsalio3DFaceReader.StartTemplateCapture(Guid.NewGuid(), device, 9, r => { if (r.OperationComplete) { capture = r; captured.Set(); } });
            // The pause lets the capture start before GetLogs is sent.
            Thread.Sleep(300);
            // GetLogs is answered only after the capture ends, so its single log is user 9's.
            logs = Call<Ralsalio3DFaceReader.GetLogsResponse>(h => Ralsalio3DFaceReader.GetLogs(Guid.NewGuid(), device, h)).Logs;
            Assert.True(captured.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, capture.Status);
            Assert.Equal(9, Assert.Single(logs).UserID);

            // The monitor ends, and says so, when the reader closes its connection.
            BlockingCollection<Ralsalio3DFaceReader.GetLogsResponse> ended = new BlockingCollection<Ralsalio3DFaceReader.GetLogsResponse>();
            // A monitor started just before the simulator is disposed still gets a last response
            // with OperationComplete set.
            Ralsalio3DFaceReader.StartRealtimeLogMonitor(Guid.NewGuid(), device, ended.Add);
            Thread.Sleep(500);
            reader.Dispose();
            Assert.True(ended.TryTake(out log, 5000));
            Assert.True(log.OperationComplete);
        }

        [Fact]
        public void WiegandConfigurationRebootAndPing()
        {
            // With 26, ConfigureWiegand sets the simulator's CustomWiegand0 to 26 and
            // WiegandEventOut1 to 0, read back through reader.Settings.
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.ConfigureWiegand(Guid.NewGuid(), device, 26, h)).Status);
            Assert.Equal(26, reader.Settings["CustomWiegand0"]);
            Assert.Equal(0, reader.Settings["WiegandEventOut1"]);
            Ralsalio3DFaceReader.DeviceConfigurationParameters config = new Ralsalio3DFaceReader.DeviceConfigurationParameters { BiometricMode = Ralsalio3DFaceReader.DeviceConfigurationParameters.BiometricModeEnum.Identification, OnScreenMode = Ralsalio3DFaceReader.DeviceConfigurationParameters.OnScreenDisplayModeEnum.TandA, OnscreenMessageTimeout = 300, EnrollmentTimeout = 20 };
            // One SetConfiguration call writes every setting checked below. EnrollmentTimeout
            // passes through as 20, but OnscreenMessageTimeout 300 arrives as MessageTimeout 44.
            // FingerFormat, F1Text and F4Text are written even though config names none of them.
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.SetConfiguration(Guid.NewGuid(), device, config, h)).Status);
            Assert.Equal(20, reader.Settings["EnrollmentTimeout"]);
            Assert.Equal(6, reader.Settings["FingerFormat"]);
            Assert.Equal("Start", reader.Settings["F1Text"]);
            Assert.Equal("Stop", reader.Settings["F4Text"]);
            Assert.Equal(44, reader.Settings["MessageTimeout"]);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.Reboot(Guid.NewGuid(), device, h)).Status);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, Call<Ralsalio3DFaceReader.Response>(h => Ralsalio3DFaceReader.Ping(Guid.NewGuid(), device, h)).Status);

            // Without a handler the response is queued, and GetResponse hands it out once.
            Guid ping = Guid.NewGuid();
            // With a null handler the response is kept in a queue under this request Guid.
            Ralsalio3DFaceReader.Ping(ping, device, null);
            Ralsalio3DFaceReader.Response response = null;
            // Polls every 10 ms for up to ten seconds. If nothing arrives, response stays null and
            // the next line throws.
            for (DateTime end = DateTime.Now.AddSeconds(10); response == null && DateTime.Now < end; Thread.Sleep(10))
                response = Ralsalio3DFaceReader.GetResponse<Ralsalio3DFaceReader.Response>(ping);
            Assert.Equal(Ralsalio3DFaceReader.Response.StatusEnum.Success, response.Status);
            // A second GetResponse for the same Guid returns null, because the first one took the
            // response out.
            Assert.Null(Ralsalio3DFaceReader.GetResponse<Ralsalio3DFaceReader.Response>(ping));
        }

        [Fact]
        public void RendererInFormRunsCapture()
        {
            EnrollmentResults results = null;
            using (Form form = new Form())
            {
                EnrollmentRenderer renderer = new EnrollmentRenderer();
                form.Controls.Add(renderer);
                // Points the renderer at the simulator; the command port is narrowed to ushort for
                // this call.
                renderer.Initialize3DFace("127.0.0.1", (ushort)reader.CommandPort, 8, false);
                renderer.OnEnrollmentComplete = r => results = r;
                // A start the host declines leaves the preview clickable for the next one.
                int preCaptures = 0;
                // The handler returns false on the first click and true on the second, so only the
                // second click starts a capture.
                renderer.OnPreCapture = () => ++preCaptures > 1;
                // Both clicks are made once the form is shown, so the renderer is on screen when
                // they happen.
                form.Shown += (s, e) => { renderer.PerformClick(); renderer.PerformClick(); };
                form.Show();
                // DoEvents runs the form's pending messages on this thread while the loop waits up
                // to 30 seconds for results.
                for (DateTime end = DateTime.Now.AddSeconds(30); results == null && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
            }
            Assert.True(results.Success);
            // A template of at least 100 bytes is taken as a real capture.
            Assert.True(results.Template.Length >= 100);
        }
    }
}
