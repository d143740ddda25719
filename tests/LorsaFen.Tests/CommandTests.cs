/*
 * Runs CLorsaFen_Command against a reader simulator listening on loopback. xUnit makes a new class
 * instance for each test, so each test gets its own simulator, started in the constructor and
 * disposed afterwards. The tests check the boolean results and iError codes of connect, enroll and
 * disconnect. They cover a closed port, port zero, a reader that stops while still connected, and
 * enrollment with its dialogs, which a WinForms timer inspects and closes. The assembly attribute
 * makes every test in this assembly run one at a time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FaceReader;
using LorsaFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorsaFen.Tests
{
    /// <summary>
    /// CLorsaFen_Command as the maker's programs drive it, against the reader simulator.
    /// </summary>
    public class CommandTests : IDisposable
    {
        readonly FaceReaderSimulator reader = new FaceReaderSimulator();

        /// <summary>
        /// Started before each test so CommandPort is listening when the test connects.
        /// </summary>
        public CommandTests() { reader.Start(); }

        public void Dispose() { reader.Dispose(); }

        [Fact]
        public void ConnectEnrollAddsUserAndDisconnects()
        {
            CLorsaFen_Command cmd = new CLorsaFen_Command();
            int iError, quality;
            byte[] template;
            Assert.True(cmd.COM_Connect("127.0.0.1", reader.CommandPort, out iError));
            Assert.Equal(0, iError);
            // IntPtr.Zero with false runs the enrollment without its window; success must yield a
            // template of at least 100 bytes, a positive quality and error 0.
            Assert.True(cmd.COM_Enroll(IntPtr.Zero, false, 5, null, out template, out quality, out iError));
            Assert.True(template.Length >= 100 && quality > 0 && iError == 0);
            // The user was added: the same face again is refused by the reader.
            Assert.False(cmd.COM_Enroll(IntPtr.Zero, false, 5, null, out template, out quality, out iError));
            // 2 is the error code the simulator returns when it refuses the repeated enrollment.
            Assert.Equal(2, iError);
            Assert.True(cmd.COM_Disconnect(out iError));
            // After disconnect, enrollment fails even with different arguments.
            Assert.False(cmd.COM_Enroll(IntPtr.Zero, false, 6, null, out template, out quality, out iError));
        }

        [Fact]
        public void ConnectToClosedPortFails()
        {
            int iError;
            // One past the simulator's command port is expected to have no listener, so connecting
            // fails.
            Assert.False(new CLorsaFen_Command().COM_Connect("127.0.0.1", reader.CommandPort + 1, out iError));
        }

        [Fact]
        public void ConnectToPortZeroAndDisconnectFromStoppedReaderReturn()
        {
            CLorsaFen_Command cmd = new CLorsaFen_Command();
            int iError = 0, quality;
            byte[] template;
            // Runs on a task with a five-second limit, so a blocking connect fails the test
            // instead of hanging it; port 0 must fail with iError -125.
            Task<bool> call = Task.Run(() => cmd.COM_Connect("127.0.0.1", 0, out iError));
            Assert.True(call.Wait(5000) && !call.Result && iError == -125);
            Assert.True(cmd.COM_Connect("127.0.0.1", reader.CommandPort, out iError));
            // Stops the simulator while the command object still holds its connection.
            reader.Dispose();
            // The second enrollment finds the connection gone, and the reader library drops it.
            for (int i = 0; i < 2; i++)
                cmd.COM_Enroll(IntPtr.Zero, false, 5, null, out template, out quality, out iError);
            // Disconnect runs on a task with a five-second limit and must still return true after
            // the connection was dropped.
            call = Task.Run(() => cmd.COM_Disconnect(out iError));
            Assert.True(call.Wait(5000) && call.Result);
        }

        [Fact]
        public void EnrollWithWindowShowsPreviewAndProgressThenFailureMessage()
        {
            CLorsaFen_Command cmd = new CLorsaFen_Command();
            int iError, quality, maxProgress = 0;
            byte[] template;
            bool previewShown = false, messageShown = false;
            // Runs inside the dialogs' message loops on this thread.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list first because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "EnrollmentForm")
                    {
                        // |= keeps previewShown true once any tick has seen a preview image;
                        // maxProgress keeps the highest progress value seen.
                        previewShown |= f.Controls.OfType<PictureBox>().Single().Image != null;
                        maxProgress = Math.Max(maxProgress, f.Controls.OfType<ProgressBar>().Single().Value);
                    }
                    else if (f.GetType().Name == "EnrollmentMesage")
                    {
                        messageShown = true;
                        // Closing the failure message is what lets the refused COM_Enroll call
                        // return.
                        f.Close();
                    }
                }
            };
            timer.Start();
            Assert.True(cmd.COM_Connect("127.0.0.1", reader.CommandPort, out iError));
            Assert.True(cmd.COM_Enroll(IntPtr.Zero, true, 7, null, out template, out quality, out iError));
            // The first enrollment with a window must show a preview, take progress above 50 and
            // show no failure message.
            Assert.True(previewShown && maxProgress > 50 && !messageShown);
            Assert.False(cmd.COM_Enroll(IntPtr.Zero, true, 7, null, out template, out quality, out iError));
            Assert.True(messageShown);
            timer.Stop();
            cmd.COM_Disconnect(out iError);
        }
    }
}
