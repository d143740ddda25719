using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALLAREL_IRalsalioKit;
using CalvaNor;
using Xunit;

namespace CalvaNor.Tests
{
    /// <summary>
    /// The host's jobs through CalvaNor.Acquisition: the capture dialog of AlleTro.RalsalioAcquisition
    /// runs under Xvfb on the dummy sensor (stubs/RalsalioAcquisition), DorroTra compares.
    /// </summary>
    public class AcquisitionTests
    {
        static Acquisition Enrolled(TemplateFormat format = TemplateFormat.TFORMAT_NONE)
        {
            var acquisition = new Acquisition { TemplateFormat = format };
            Assert.True(acquisition.Enroll(IntPtr.Zero, false));
            return acquisition;
        }

        static Control Find(Form form, string name) => form.Controls.Find(name, true).FirstOrDefault();

        /// <summary>
        /// Clicks the Stop button once the sensor sends images, then records the error dialog's
        /// caption and message and clicks the given button on it.
        /// </summary>
        static User StopThenClick(string errorDialogButton, List<string> texts) => new User(
            form => form.GetType().Name == "ComponentForm" && ((PictureBox)Find(form, "pictureBoxFinger1")).Image != null
                && Click(form, "btn_Cancel"),
            form => form.GetType().Name == "ErrorDialog" && form.Visible
                && texts.AddAndTrue(form.Text, Find(form, "label1").Text) && Click(form, errorDialogButton));

        static bool Click(Form form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
            return true;
        }

        [Fact]
        public void Enroll_ReturnsTemplateQualityAndFormatFromTheCaptureDialogWithTheHostsTexts()
        {
            var acquisition = new Acquisition { WindowCaption = "Visitor finger", BUTTON_STOP = "Halt" };
            var seen = new List<string>();
            using (new User(form => form.GetType().Name == "ComponentForm" && seen.AddAndTrue(form.Text, Find(form, "btn_Cancel").Text)))
                Assert.True(acquisition.Enroll(IntPtr.Zero, false));

            Assert.Equal(new[] { "Visitor finger", "Halt" }, seen);
            Assert.InRange(acquisition.Quality, 60, 100);
            // No format requested: the sensor's own format comes back.
            Assert.Equal(TemplateFormat.Pk, acquisition.TemplateFormat);
            Assert.True(acquisition.Template.Length > 170);
            Assert.Null(acquisition.AdditionalFPTemplate);
        }

        [Fact]
        public void Enroll_CancelShowsTheDriverErrorTextsAndKeepsThePreviousResults()
        {
            var acquisition = Enrolled();
            byte[] template = acquisition.Template;
            var texts = new List<string>();
            using (StopThenClick("m_x_CancelBtn", texts))
                Assert.False(acquisition.Enroll(IntPtr.Zero, false));

            Assert.Equal(new[] { "Acquisition Canceled", "The acquisition has been canceled." }, texts);
            Assert.Same(template, acquisition.Template);
        }

        [Fact]
        public void Enroll_RetryAfterAnErrorRunsANewCapture()
        {
            var acquisition = new Acquisition { RETRY_ACQ_CANCEL_CAPTION = "Stopped" };
            var texts = new List<string>();
            using (StopThenClick("m_x_RetryBtn", texts))
                Assert.True(acquisition.Enroll(IntPtr.Zero, false));

            Assert.Equal("Stopped", texts[0]);
            Assert.NotNull(acquisition.Template);
        }

        [Fact]
        public void Authenticate_MatchesOnlyTheSameFingerAboveTheMinimumScore()
        {
            byte[] pk = Enrolled().Template;
            byte[] cfv = Enrolled(TemplateFormat.Cfv).Template;
            var acquisition = new Acquisition();

            Assert.True(acquisition.Authenticate(pk, pk, 80));
            Assert.True(acquisition.Authenticate(cfv, cfv, 80));
            Assert.False(acquisition.Authenticate(pk, cfv, 80));
            Assert.False(acquisition.Authenticate(pk, pk, 100));
            Assert.False(acquisition.Authenticate(null, pk, 0));
            Assert.False(acquisition.Authenticate(pk, new byte[200], -1));
        }

        [Fact]
        public void SaveBitmap_WritesTheEnrolledImageAs8BitGreyBmp()
        {
            string file = Path.Combine(Path.GetTempPath(), "calvanor-test.bmp");
            Assert.False(new Acquisition().SaveBitmap(file));

            Assert.True(Enrolled().SaveBitmap(file));
            using (var bitmap = new Bitmap(file))
            {
                Assert.Equal(PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
                Assert.Equal(Color.FromArgb(200, 200, 200), bitmap.Palette.Entries[200]);
            }
            File.Delete(file);
        }
    }

    static class ListExtensions
    {
        public static bool AddAndTrue(this List<string> list, params string[] items)
        {
            list.AddRange(items);
            return true;
        }
    }

    /// <summary>
    /// Works the dialogs from a pool thread, as a user would, while Enroll blocks the test
    /// thread: each step is offered every open form on its UI thread until it returns true. If a
    /// step never comes, all forms are closed so that Enroll returns.
    /// </summary>
    sealed class User : IDisposable
    {
        readonly Task _task;

        public User(params Func<Form, bool>[] steps)
        {
            _task = Task.Run(() =>
            {
                DateTime deadline = DateTime.Now.AddSeconds(20);
                foreach (var step in steps)
                    while (!OpenForms().Any(form => OnUiThread(form, () => step(form))))
                    {
                        if (DateTime.Now > deadline)
                        {
                            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                                foreach (Form form in OpenForms())
                                    OnUiThread(form, () => { form.Close(); return true; });
                            return;
                        }
                        Thread.Sleep(20);
                    }
            });
        }

        static Form[] OpenForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return new Form[0]; }
        }

        static bool OnUiThread(Form form, Func<bool> action)
        {
            try { return form.IsHandleCreated && !form.IsDisposed && (bool)form.Invoke(action); }
            catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException) { return false; }
        }

        public void Dispose() => _task.Wait();
    }
}
