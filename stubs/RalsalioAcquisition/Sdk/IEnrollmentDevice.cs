// Stand-in for the Ralsalio.RalsalioAcquisition fingerprint SDK (outside code, not available):
// the driver interfaces, their event delegates and the enrollment result.
namespace Ralsalio.RalsalioAcquisition
{
    public delegate void FingerEventHandler(int fingerPosition);
    public delegate void ImageEventHandler(byte[] imageBuffer, int width, int height, int resolution);
    public delegate void EnrollmentEventHandler(int captureIndex);
    public delegate void QualityEventHandler(byte quality);

    public interface IEnrollmentDevice
    {
        string[] GetConnectedDevices();
        string GetActiveDevice();
        void SetActiveDevice(string deviceName);
        CoderAlgorithm GetCoderAlgorithm();
        void SetCoderAlgorithm(CoderAlgorithm coderAlgorithm);
        TemplateFormat GetTemplateFormat();
        void SetTemplateFormat(TemplateFormat templateFormat);
        bool GetJuvenileMode();
        void SetJuvenileMode(bool juvenileMode);
        bool GetConsolidation();
        void SetConsolidation(bool consolidation);
        ushort GetTimeout();
        void SetTimeout(ushort seconds);
        EnrollmentSecurityLevel GetEnrollmentSecurityLevel();
        void SetEnrollmentSecurityLevel(EnrollmentSecurityLevel level);
        void SetSecurityLevelCompatibility(int compatibility);
        void SetLiveQualityThreshold(int threshold);
        void RegisterFingerEvent(FingerEventHandler handler);
        void RegisterImageEvent(ImageEventHandler handler);
        void RegisterEnrollmentEvent(EnrollmentEventHandler handler);
        void RegisterQualityEvent(QualityEventHandler handler);
        /// <summary>
        /// Blocks until the capture ends; throws IEDException on failure or cancel.
        /// </summary>
        EnrollmentResult Enroll();
        void CancelAcquisition();
    }

    public interface IEnrollmentDevice2
    {
        SecurityLevel GetSecurityLevel();
        void SetSecurityLevel(SecurityLevel level);
    }

    public interface IAcquisitionModeStrategy
    {
        AcquisitionModeStrategy GetAcquisitionModeStrategy();
        void SetAcquisitionModeStrategy(AcquisitionModeStrategy strategy);
    }

    public class EnrollmentImage
    {
        public byte[] Image { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class EnrollmentResult
    {
        public ErrorCodes Status { get; set; }
        public byte TemplateQuality { get; set; }
        public byte[] Template { get; set; }
        public TemplateFormat TemplateFormat { get; set; }
        public byte[] AdditionalFPTemplate { get; set; }
        public TemplateFormat AdditionalFPTemplateFormat { get; set; }
        /// <summary>
        /// 1-based index of the best capture in ImageList.
        /// </summary>
        public int BestImageIndex { get; set; }
        public EnrollmentImage[] ImageList { get; set; }
    }
}
