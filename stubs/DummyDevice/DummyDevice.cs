// Stand-in for the slap driver assembly "DummyDevice" that 005 MultiFingerAcquisition loads by name
// (AssemblyName.ASSEMBLY_DUMMYDEVICE). A plain device: Enroll captures one slap of the four fingers of
// the right hand, a new pattern each time, raising acquisition, progress and one image event per finger
// on the way, and returns the finger images with a template made from each;
// CancelAcquisition ends a running Enroll with IED_ERR_CANCEL_ACQUISITION.
using System;
using System.Threading;
using MultiFingerAcquisition;

namespace DummyDevice
{
    public class DummyDevice : ISlapAcquisitionDevice
    {
        const int Width = 64, Height = 80, Resolution = 500, StepMilliseconds = 100;
        static readonly Random Seeds = new Random();

        event ImageEventHandler imageEvent;
        event AcquisitionEventHandler acquisitionEvent;
        event EnrollmentEventHandler enrollmentEvent;
        volatile bool cancelled;

        public ISlapAcquisitionDeviceInfo GetDeviceInfo()
        {
            return null;
        }

        public ISlapEnrollmentResult Enroll()
        {
            cancelled = false;
            var random = new Random(Seeds.Next());
            var positions = new[] { FingerPosition.RIGHT_INDEX, FingerPosition.RIGHT_MIDDLE, FingerPosition.RIGHT_RING, FingerPosition.RIGHT_LITTLE };

            Raise(Event(captureStarted: true));
            Step(25);
            Raise(Event(presenceDetected: true));
            Step(50);
            var images = new FingerImage[positions.Length];
            var templates = new IFingerTemplate[positions.Length];
            for (int i = 0; i < positions.Length; i++)
            {
                images[i] = Capture(positions[i], random);
                templates[i] = new FingerTemplate { Id = (byte)positions[i], Buffer = Code(images[i].Data) };
                imageEvent?.Invoke(new[] { images[i] }, 1);
            }
            Raise(Event(imageCaptured: true, preProcDone: true));
            Step(75);
            Raise(Event(codingMatchingDone: true, enrolmentAccepted: true));
            Step(100);
            return new SlapEnrollmentResult { FingerImage = images, FingerTemplate = templates };
        }

        public int CancelAcquisition()
        {
            cancelled = true;
            return 0;
        }

        public void SetConnectionParameter(string parameterName, object parameterValue)
        {
            // The stand-in needs no connection.
        }

        public void SetBiometricParameter(string parameterName, object parameterValue)
        {
        }

        public void Disconnect()
        {
            // No hardware is held.
        }

        public void RegisterImageEvent(ImageEventHandler ImageEvent) { imageEvent += ImageEvent; }
        public void UnregisterImageEvent(ImageEventHandler ImageEvent) { imageEvent -= ImageEvent; }
        public void RegisterAcquisitionEvent(AcquisitionEventHandler AcquisitionEvent) { acquisitionEvent += AcquisitionEvent; }
        public void UnregisterAcquisitionEvent(AcquisitionEventHandler AcquisitionEvent) { acquisitionEvent -= AcquisitionEvent; }
        public void RegisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent) { enrollmentEvent += EnrollmentEvent; }
        public void UnregisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent) { enrollmentEvent -= EnrollmentEvent; }

        // Waits one capture step, then reports progress; a cancel during the wait ends the enrollment.
        void Step(int progress)
        {
            Thread.Sleep(StepMilliseconds);
            if (cancelled)
                throw new IEDException("Acquisition cancelled", ErrorCodes.IED_ERR_CANCEL_ACQUISITION);
            enrollmentEvent?.Invoke(progress);
        }

        void Raise(SlapAcquisitionEvent e)
        {
            acquisitionEvent?.Invoke(e);
        }

        // A Gray8 image of ridges at a random angle, spacing and offset.
        static FingerImage Capture(FingerPosition position, Random random)
        {
            var data = new byte[Width * Height];
            double angle = random.NextDouble() * Math.PI, spacing = 3.0 + 3 * random.NextDouble(), offset = random.NextDouble() * 2 * Math.PI;
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                    data[y * Width + x] = (byte)(128 + 127 * Math.Sin((x * Math.Cos(angle) + y * Math.Sin(angle)) / spacing + offset));
            return new FingerImage { Data = data, Width = Width, Height = Height, Resolution = Resolution, FingerId = position, Finger_Status = FingerStatus.NORMAL };
        }

        // The template is the mean grey level of each 8 x 8 block of the image.
        static byte[] Code(byte[] image)
        {
            var template = new byte[(Width / 8) * (Height / 8)];
            for (int i = 0; i < template.Length; i++)
            {
                int bx = i % (Width / 8) * 8, by = i / (Width / 8) * 8, sum = 0;
                for (int y = by; y < by + 8; y++)
                    for (int x = bx; x < bx + 8; x++)
                        sum += image[y * Width + x];
                template[i] = (byte)(sum / 64);
            }
            return template;
        }

        static SlapAcquisitionEvent Event(bool captureStarted = false, bool presenceDetected = false, bool imageCaptured = false, bool preProcDone = false, bool codingMatchingDone = false, bool enrolmentAccepted = false)
        {
            return new SlapAcquisitionEvent(captureStarted, presenceDetected, imageCaptured, preProcDone, codingMatchingDone,
                false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
                false, false, false, false, false, false, false, false, enrolmentAccepted, false, false, 1, enrolmentAccepted ? 1 : 0);
        }
    }
}
