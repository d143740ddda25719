// Stand-in for the fingerprint sensor driver the SDK loads for a RALSALIO_SMART sensor (a device
// that can't be had here): a dummy sensor. Each Enroll puts a generated finger on it and sends live
// grey images of the finger pressing down, their quality and the finger events; the template is
// made from the best image. CancelAcquisition and the timeout end the capture with their errors.
using System;
using System.Threading;
using Ralsalio.RalsalioAcquisition;

namespace Ralsalio.RalsalioSmart
{
    public class SmartDevice : IEnrollmentDevice
    {
        private const string DeviceName = "Dummy sensor SN=0001 TYPE=MSO";
        private const int Width = 256, Height = 256, Resolution = 500, FrameTime = 80;
        private static readonly Random Seeds = new Random();

        private string _activeDevice;
        private CoderAlgorithm _coderAlgorithm;
        private TemplateFormat _templateFormat;
        private bool _juvenileMode;
        private bool _consolidation;
        private ushort _timeout;
        private EnrollmentSecurityLevel _enrollmentSecurityLevel;
        private int _liveQualityThreshold = 60;
        private volatile bool _cancel;
        private FingerEventHandler _fingerEvent;
        private ImageEventHandler _imageEvent;
        private EnrollmentEventHandler _enrollmentEvent;
        private QualityEventHandler _qualityEvent;

        public string[] GetConnectedDevices() { return new[] { DeviceName }; }
        public string GetActiveDevice() { return _activeDevice; }
        public void SetActiveDevice(string deviceName)
        {
            if (deviceName != DeviceName)
                throw new InvalidDeviceIdentifierException("No such device: " + deviceName);
            _activeDevice = deviceName;
        }
        public CoderAlgorithm GetCoderAlgorithm() { return _coderAlgorithm; }
        public void SetCoderAlgorithm(CoderAlgorithm coderAlgorithm) { _coderAlgorithm = coderAlgorithm; }
        public TemplateFormat GetTemplateFormat() { return _templateFormat; }
        public void SetTemplateFormat(TemplateFormat templateFormat)
        {
            if (!Enum.IsDefined(typeof(TemplateFormat), templateFormat) || templateFormat == TemplateFormat.ISO_19794_2_2005)
                throw new InvalidParameterException("Unsupported template format.");
            _templateFormat = templateFormat;
        }
        public bool GetJuvenileMode() { return _juvenileMode; }
        public void SetJuvenileMode(bool juvenileMode) { _juvenileMode = juvenileMode; }
        public bool GetConsolidation() { return _consolidation; }
        public void SetConsolidation(bool consolidation) { _consolidation = consolidation; }
        public ushort GetTimeout() { return _timeout; }
        public void SetTimeout(ushort seconds) { _timeout = seconds; }
        public EnrollmentSecurityLevel GetEnrollmentSecurityLevel() { return _enrollmentSecurityLevel; }
        public void SetEnrollmentSecurityLevel(EnrollmentSecurityLevel level) { _enrollmentSecurityLevel = level; }
        public void SetSecurityLevelCompatibility(int compatibility) { }
        public void SetLiveQualityThreshold(int threshold) { _liveQualityThreshold = threshold; }
        public void RegisterFingerEvent(FingerEventHandler handler) { _fingerEvent = handler; }
        public void RegisterImageEvent(ImageEventHandler handler) { _imageEvent = handler; }
        public void RegisterEnrollmentEvent(EnrollmentEventHandler handler) { _enrollmentEvent = handler; }
        public void RegisterQualityEvent(QualityEventHandler handler) { _qualityEvent = handler; }
        public void CancelAcquisition() { _cancel = true; }

        /// <summary>
        /// One capture, three with consolidation. Each capture sends frames until the live
        /// quality reaches the live quality threshold.
        /// </summary>
        public EnrollmentResult Enroll()
        {
            _cancel = false;
            DateTime deadline = DateTime.Now.AddSeconds(_timeout);
            Random random = new Random(Seeds.Next());
            Finger finger = new Finger(random);
            EnrollmentImage[] images = new EnrollmentImage[_consolidation ? 3 : 1];
            int best = 0;
            byte bestQuality = 0;
            for (int capture = 1; capture <= images.Length; capture++)
            {
                _enrollmentEvent?.Invoke(capture);
                byte[] image;
                byte quality;
                int frame = 0;
                do
                {
                    Wait(deadline);
                    frame++;
                    image = finger.Render(Math.Min(1.0, frame / 8.0), random);
                    quality = Quality(image);
                    _imageEvent?.Invoke(image, Width, Height, Resolution);
                    _qualityEvent?.Invoke(quality);
                    _fingerEvent?.Invoke((int)(quality >= _liveQualityThreshold ? FingerEventStatus.FINGER_OK
                        : frame == 1 ? FingerEventStatus.FINGER_DETECTED : FingerEventStatus.PRESS_FINGER_HARDER));
                } while (quality < _liveQualityThreshold);
                images[capture - 1] = new EnrollmentImage { Image = image, Width = Width, Height = Height };
                if (quality > bestQuality)
                {
                    best = capture;
                    bestQuality = quality;
                }
                _fingerEvent?.Invoke((int)FingerEventStatus.REMOVE_FINGER);
                Wait(deadline);
                _fingerEvent?.Invoke((int)FingerEventStatus.FINGER_LOST);
            }
            TemplateFormat format = _templateFormat == TemplateFormat.TFORMAT_NONE ? TemplateFormat.PK : _templateFormat;
            return new EnrollmentResult
            {
                Status = ErrorCodes.RALSALIO_OK,
                TemplateQuality = bestQuality,
                Template = Template(images[best - 1].Image, format),
                TemplateFormat = format,
                AdditionalFPTemplateFormat = TemplateFormat.TFORMAT_NONE,
                BestImageIndex = best,
                ImageList = images,
            };
        }

        private void Wait(DateTime deadline)
        {
            for (int t = 0; t < FrameTime; t += 10)
            {
                if (_cancel)
                    throw new CancelAcquisitionException();
                if (_timeout > 0 && DateTime.Now > deadline)
                    throw new Ralsalio.RalsalioAcquisition.TimeoutException();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Mean ridge coherence of the 16x16 blocks, 0..100.
        /// </summary>
        internal static byte Quality(byte[] image)
        {
            Orientations(image, 16, out double[] angles, out double[] coherences);
            double sum = 0;
            foreach (double coherence in coherences)
                sum += coherence;
            return (byte)Math.Round(100 * sum / coherences.Length);
        }

        /// <summary>
        /// Orientation grid template: PK 16x16 blocks, CFV 8x8 blocks; 2 letters, columns, rows,
        /// orientations (angle * 256 / pi), coherences (0..255).
        /// </summary>
        internal static byte[] Template(byte[] image, TemplateFormat format)
        {
            int n = format == TemplateFormat.CFV ? 8 : 16;
            Orientations(image, Width / n, out double[] angles, out double[] coherences);
            byte[] template = new byte[4 + 2 * n * n];
            template[0] = (byte)(format == TemplateFormat.CFV ? 'C' : 'P');
            template[1] = (byte)(format == TemplateFormat.CFV ? 'F' : 'K');
            template[2] = template[3] = (byte)n;
            for (int k = 0; k < n * n; k++)
            {
                template[4 + k] = (byte)((int)Math.Round(angles[k] * 256 / Math.PI) & 255);
                template[4 + n * n + k] = (byte)Math.Round(255 * coherences[k]);
            }
            return template;
        }

        /// <summary>
        /// Ridge orientation (0..pi) and coherence (0..1) of each block, from the gradients.
        /// </summary>
        private static void Orientations(byte[] image, int block, out double[] angles, out double[] coherences)
        {
            int n = Width / block;
            angles = new double[n * n];
            coherences = new double[n * n];
            for (int k = 0; k < n * n; k++)
            {
                double gxx = 0, gyy = 0, gxy = 0;
                for (int y = (k / n) * block; y < (k / n + 1) * block; y++)
                    for (int x = (k % n) * block; x < (k % n + 1) * block; x++)
                    {
                        double gx = image[y * Width + Math.Min(x + 1, Width - 1)] - image[y * Width + Math.Max(x - 1, 0)];
                        double gy = image[Math.Min(y + 1, Height - 1) * Width + x] - image[Math.Max(y - 1, 0) * Width + x];
                        gxx += gx * gx;
                        gyy += gy * gy;
                        gxy += gx * gy;
                    }
                double angle = 0.5 * Math.Atan2(2 * gxy, gxx - gyy) + Math.PI / 2;
                angles[k] = angle >= Math.PI ? angle - Math.PI : angle;
                coherences[k] = gxx + gyy == 0 ? 0 : Math.Sqrt((gxx - gyy) * (gxx - gyy) + 4 * gxy * gxy) / (gxx + gyy);
            }
        }

        /// <summary>
        /// A generated finger: ridges about 9 pixels apart along a randomly bent phase field.
        /// </summary>
        private class Finger
        {
            private readonly double[] _terms = new double[20];
            private readonly double _cos, _sin;

            public Finger(Random random)
            {
                double angle = random.NextDouble() * Math.PI;
                _cos = Math.Cos(angle) * 2 * Math.PI / 9;
                _sin = Math.Sin(angle) * 2 * Math.PI / 9;
                for (int i = 0; i < 20; i += 4)
                {
                    double direction = random.NextDouble() * 2 * Math.PI, wave = 2 * Math.PI / (50 + 60 * random.NextDouble());
                    _terms[i] = Math.Cos(direction) * wave;
                    _terms[i + 1] = Math.Sin(direction) * wave;
                    _terms[i + 2] = random.NextDouble() * 2 * Math.PI;
                    _terms[i + 3] = 1.2 * (2 * Math.PI / 9) / wave;
                }
            }

            /// <summary>
            /// Ridge contrast grows with the pressure (0..1); each frame has its own sensor noise.
            /// </summary>
            public byte[] Render(double pressure, Random random)
            {
                byte[] image = new byte[Width * Height];
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                    {
                        double phase = _cos * x + _sin * y;
                        for (int i = 0; i < 20; i += 4)
                            phase += _terms[i + 3] * Math.Sin(_terms[i] * x + _terms[i + 1] * y + _terms[i + 2]);
                        double value = 128 + 100 * pressure * Math.Cos(phase) + 40 * (random.NextDouble() + random.NextDouble() - 1);
                        image[y * Width + x] = (byte)Math.Max(0, Math.Min(255, value));
                    }
                return image;
            }
        }
    }
}
