using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ralsalio.RalsalioAcquisition;
using CALLAREL_IRalsalioKit;
using TemplateFormat = CALLAREL_IRalsalioKit.TemplateFormat;

namespace AlleTro.RalsalioAcquisition
{
    /// <summary>
    /// Implement a COM server that captures and enroll a single finger
    /// </summary>
    [Serializable]
    public class Component : MarshalByRefObject, IComponent
    {
        #region Properties

        /// <summary>
        /// Languages
        /// </summary>
        public string BUTTON_ACCEPT
        {
            // Every text getter passes -9997 as the numeric argument. Only the retry message in
            // StartEnroll passes the template quality instead.
            get { return _languageText.GetText(LanguageTextID.BUTTON_ACCEPT, -9997); }
            set { _languageText.SetText(LanguageTextID.BUTTON_ACCEPT, value); }
        }
        public string BUTTON_CANCEL
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_CANCEL, -9997); }
            set { _languageText.SetText(LanguageTextID.BUTTON_CANCEL, value); }
        }
        public string BUTTON_RETRY
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_RETRY, -9997); }
            set { _languageText.SetText(LanguageTextID.BUTTON_RETRY, value); }
        }
        public string BUTTON_STOP
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_STOP, -9997); }
            set { _languageText.SetText(LanguageTextID.BUTTON_STOP, value); }
        }
        public string BUTTON_VALIDATE
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_VALIDATE, -9997); }
            set { _languageText.SetText(LanguageTextID.BUTTON_VALIDATE, value); }
        }
        public string FINGER_DETECTED
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_DETECTED, -9997); }
            set { _languageText.SetText(LanguageTextID.FINGER_DETECTED, value); }
        }
        public string FINGER_MISPLACED
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_MISPLACED, -9997); }
            set { _languageText.SetText(LanguageTextID.FINGER_MISPLACED, value); }
        }
        public string FINGER_OK
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_OK, -9997); }
            set { _languageText.SetText(LanguageTextID.FINGER_OK, value); }
        }
        public string LATENT
        {
            get { return _languageText.GetText(LanguageTextID.LATENT, -9997); }
            set { _languageText.SetText(LanguageTextID.LATENT, value); }
        }
        public string LIVE_OK
        {
            get { return _languageText.GetText(LanguageTextID.LIVE_OK, -9997); }
            set { _languageText.SetText(LanguageTextID.LIVE_OK, value); }
        }
        public string LIVE_QUALITY_THRESHOLD
        {
            get { return _languageText.GetText(LanguageTextID.LIVE_QUALITY_THRESHOLD, -9997); }
            set { _languageText.SetText(LanguageTextID.LIVE_QUALITY_THRESHOLD, value); }
        }
        public string MOVE_FINGER_DOWN
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_DOWN, -9997); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_DOWN, value); }
        }
        public string MOVE_FINGER_LEFT
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_LEFT, -9997); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_LEFT, value); }
        }
        public string MOVE_FINGER_RIGHT
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_RIGHT, -9997); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_RIGHT, value); }
        }
        public string MOVE_FINGER_UP
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_UP, -9997); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_UP, value); }
        }
        public string NO_FINGER
        {
            get { return _languageText.GetText(LanguageTextID.NO_FINGER, -9997); }
            set { _languageText.SetText(LanguageTextID.NO_FINGER, value); }
        }
        public string PRESS_FINGER_HARDER
        {
            get { return _languageText.GetText(LanguageTextID.PRESS_FINGER_HARDER, -9997); }
            set { _languageText.SetText(LanguageTextID.PRESS_FINGER_HARDER, value); }
        }
        public string REMOVE_FINGER
        {
            get { return _languageText.GetText(LanguageTextID.REMOVE_FINGER, -9997); }
            set { _languageText.SetText(LanguageTextID.REMOVE_FINGER, value); }
        }
        public string RETRY_ACQ_CANCEL_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION, value); }
        }
        public string RETRY_ACQ_CANCEL_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CANCEL_MSG, value); }
        }
        public string RETRY_ACQ_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CAPTION, value); }
        }
        public string RETRY_ACQ_ENROLLMENT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION, value); }
        }
        public string RETRY_ACQ_ENROLLMENT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG, value); }
        }
        public string RETRY_ACQ_FINGERS_NO_MATCH_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION, value); }
        }
        public string RETRY_ACQ_FINGERS_NO_MATCH_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG, value); }
        }
        public string RETRY_ACQ_INTERNAL_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION, value); }
        }
        public string RETRY_ACQ_INTERNAL_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_INTERNAL_MSG, value); }
        }
        public string RETRY_ACQ_LICENCE_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION, value); }
        }
        public string RETRY_ACQ_LICENCE_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_LICENCE_MSG, value); }
        }
        public string RETRY_ACQ_MSG_1
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG_1, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_MSG_1, value); }
        }
        public string RETRY_ACQ_MSG_2
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG_2, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_MSG_2, value); }
        }
        public string RETRY_ACQ_NO_HIT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION, value); }
        }
        public string RETRY_ACQ_NO_HIT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_NO_HIT_MSG, value); }
        }
        public string RETRY_ACQ_TIMEOUT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION, value); }
        }
        public string RETRY_ACQ_TIMEOUT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG, -9997); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG, value); }
        }
        public string SENSOR_MAY_BE_DIRTY
        {
            get { return _languageText.GetText(LanguageTextID.SENSOR_MAY_BE_DIRTY, -9997); }
            set { _languageText.SetText(LanguageTextID.SENSOR_MAY_BE_DIRTY, value); }
        }
        /// <summary>
        /// Name of the COM server
        /// </summary>
        public string Name
        {
            get
            {
                return "Demo Ralsalio Enrollment Component";
            }
        }

        /// <summary>
        /// The AcceptBadQualityEnrollment property defines the ability to accept a template with a bad quality.
        /// </summary>
        private bool AcceptBadQualityEnrollment
        {
            set { m_AcceptBadQualityEnrollment = value; }
            get { return m_AcceptBadQualityEnrollment; }
        }

        /// <summary>
        /// Window Title for the COM server windows forms
        /// </summary>
        public string WindowCaption { get; set; }

        /// <summary>
        /// The AcquisitionIsRunning property defines if the acquisition mode strategy is SCANNING.
        /// </summary>
        private bool AcquisitionIsRunning
        {
            get { return m_AcquisitionIsRunning; }
        }

        /// <summary>
        /// The AcquisitionModeStrategy property defines the AcquisitionModeStrategy used to capture the fingerprint.
        /// </summary>
        private AcquisitionModeStrategy AcquisitionModeStrategy
        {
            set
            {
                // Devices without this interface throw on both get and set. StartEnroll catches
                // the get and falls back to NONE.
                if (EnrollmentDevice is IAcquisitionModeStrategy)
                {
                    ((IAcquisitionModeStrategy)EnrollmentDevice).SetAcquisitionModeStrategy(value);
                }
                else
                {
                    throw new MethodNotImplementedException
                        ("Acquisition mode strategy feature not available on this enrolment device");
                }
            }
            get
            {
                if (EnrollmentDevice is IAcquisitionModeStrategy)
                {
                    return ((IAcquisitionModeStrategy)EnrollmentDevice).GetAcquisitionModeStrategy();
                }

                throw new MethodNotImplementedException(
                    "Acquisition mode strategy feature not available on this enrolment device");
            }
        }

        /// <summary>
        /// The CoderAlgorithm property defines the algorithm used to convert the raw fingerprint data 
        /// into a biometric template for either enrollment or identification or verification matching purposes.
        /// </summary>
        private CoderAlgorithm CoderAlgorithm
        {
            set { EnrollmentDevice.SetCoderAlgorithm(value); }
            get { return EnrollmentDevice.GetCoderAlgorithm(); }
        }

        /// <summary>
        /// the DeviceName property returns or selects the sensor device to use
        /// </summary>
        private string DeviceName
        {
            set { EnrollmentDevice.SetActiveDevice(value); }
            get { return EnrollmentDevice.GetActiveDevice(); }
        }

        /// <summary>
        /// Get the template format (ISO, ANSI, PK_FP)
        /// </summary>
        public TemplateFormat TemplateFormat
        {
            get { return m_templateFormat; }
            set { m_templateFormat = value; }
        }

        /// <summary>
        /// Get the additional finger print template
        /// </summary>
        public TemplateFormat AdditionalFPTemplateFormat { get { return m_additionalFPTemplateFormat; } }

        /// <summary>
        /// Get the template
        /// </summary>
        public byte[] Template { get { return m_template; } }

        /// <summary>
        /// Get the additional finger print template
        /// </summary>
        public byte[] AdditionalFPTemplate { get { return m_additionalFPTemplate; } }

        /// <summary>
        /// Get the captured image width
        /// </summary>
        public int ImageWidth { get { return m_iImageWidth; } }

        /// <summary>
        /// Get the captured image
        /// </summary>
        public byte[] Image { get { return m_Image; } }

        /// <summary>
        /// Get the captured image height
        /// </summary>
        public int ImageHeight { get { return m_iImageHeight; } }

        /// <summary>
        /// Get the captured image quality
        /// </summary>
        public ushort Quality { get { return m_Quality; } }

        /// <summary>
        /// Convert CALLAREL_IRalsalioKit.TemplateFormat to Ralsalio.RalsalioAcquisition.TemplateFormatS
        /// </summary>
        /// <param name="templateFormat">Template format</param>
        /// <returns>Metch template format</returns>
        private static Ralsalio.RalsalioAcquisition.TemplateFormat ToRalsalioAcquisitionTemplateFormat(TemplateFormat templateFormat)
        {
            int templateFormatId = (int)templateFormat;
            // The conversion relies on the two enums sharing numeric ids. Id N maps to the other
            // enum's member with id N, and an id with no member there throws.
            if (Enum.IsDefined(typeof(Ralsalio.RalsalioAcquisition.TemplateFormat), templateFormatId))
            {
                return (Ralsalio.RalsalioAcquisition.TemplateFormat)templateFormatId;
            }
            throw new ArgumentNullException(string.Format("Unknow CalvaNor.TemplateFormat: {0}.", (int)templateFormat));
        }

        /// <summary>
        /// Convert Ralsalio.RalsalioAcquisition.TemplateFormat to CALLAREL_IRalsalioKit.TemplateFormat
        /// </summary>
        /// <param name="templateFormat">Template format</param>
        /// <returns>Metch template format</returns>
        public static TemplateFormat ToCalvaNorTemplateFormat(Ralsalio.RalsalioAcquisition.TemplateFormat templateFormat)
        {
            int templateFormatId = (int)templateFormat;
            // Same numeric-id mapping in the other direction. Enroll does not catch this throw, so
            // it reaches the caller after a successful capture.
            if (Enum.IsDefined(typeof(TemplateFormat), templateFormatId))
            {
                return (TemplateFormat)templateFormatId;
            }
            throw new ArgumentNullException(string.Format("Unknow Ralsalio.RalsalioAcquisition.TemplateFormat: {0}.", (int)templateFormat));
        }

        /// <summary>
        /// The Consolidation property defines if the image is saved in a file (0x30)
        /// </summary>
        public bool Consolidation { get; set; }

        /// <summary>
        /// The EnrollmentDevice property defines the Ralsalio Enrollement Device instance.
        /// </summary>
        private IEnrollmentDevice EnrollmentDevice
        {
            get
            {
                if (m_EnrollmentDevice != null)
                {
                    return m_EnrollmentDevice;
                }
                // Every device-backed property goes through this getter. Using one before a device
                // is bound throws NoDeviceException.
                throw new NoDeviceException();
            }
        }

        /// <summary>
        /// The JuvenileMode property defines the age range of the person being enrolled.
        /// </summary>
        private bool JuvenileMode
        {
            set { EnrollmentDevice.SetJuvenileMode(value); }
            get { return EnrollmentDevice.GetJuvenileMode(); }
        }

        /// <summary>
        /// The LiveImage property defines if enrollment can be running without the need for a live image.
        /// </summary>
        private bool LiveImage
        {
            set { m_LiveImage = value; }
        }

        /// <summary>
        /// The LiveQualityThreshold property defines the acceptability of the fingerprint image quality. 
        /// </summary>
        private int LiveQualityThreshold
        {
            set
            {
                if (value < 0 || value > 100)
                {
                    throw (new InvalidParameterException("Invalid Live Quality Threshold "));
                }
                m_LiveQualityThreshold = value;
                // The range is checked and the field stored before the value is pushed to the
                // device. The call uses the field directly rather than the EnrollmentDevice guard.
                m_EnrollmentDevice.SetLiveQualityThreshold(value);
            }
            get
            {
                return m_LiveQualityThreshold;
            }
        }

        /// <summary>
        /// The RalsalioConsolidation property defines if the image is saved in a file (0x30)
        /// </summary>
        private bool RalsalioConsolidation
        {
            set { EnrollmentDevice.SetConsolidation(value); }
            get { return EnrollmentDevice.GetConsolidation(); }
        }

        /// <summary>
        /// The RalsalioTemplateFormat property defines the format of the template.
        /// </summary>
        private Ralsalio.RalsalioAcquisition.TemplateFormat RalsalioTemplateFormat
        {
            set { EnrollmentDevice.SetTemplateFormat(value); }
            get { return EnrollmentDevice.GetTemplateFormat(); }
        }

        /// <summary>
        /// The RetryAcquisition property defines if the user can reattempt the enrollment acquisition.
        /// </summary>
        private bool RetryAcquisition
        {
            get { return m_RetryAcquisition; }
            set { m_RetryAcquisition = value; }
        }

        /// <summary>
        /// The SecurityLevel property defines the security level for controlling the FAR.
        /// The security level impacts the acquisition template quality by adjusting quality thresholds.
        /// </summary>
        private SecurityLevel SecurityLevel
        {
            get
            {
                SecurityLevel res = SecurityLevel.VERY_LOW;
                // Devices without IEnrollmentDevice2 report the legacy enrollment level. That
                // level is reinterpreted by its numeric id and must be a defined SecurityLevel
                // member.
                if (EnrollmentDevice is IEnrollmentDevice2)
                {
                    res = ((IEnrollmentDevice2)EnrollmentDevice).GetSecurityLevel();
                }
                else
                {
                    int level = (int)EnrollmentDevice.GetEnrollmentSecurityLevel();
                    if (!Enum.IsDefined(typeof(SecurityLevel), level))
                    {
                        throw (new ArgumentException("EnrollmentSecurityLevel value could not be cast to a SecurityLevel valid value"));
                    }
                    res = (SecurityLevel)level;
                }
                return res;
            }
            set
            {
                // On a device that also implements IEnrollmentDevice2, the new level is set
                // through both interfaces. The legacy enrollment level below is set in either
                // case.
                if (EnrollmentDevice is IEnrollmentDevice2)
                {
                    ((IEnrollmentDevice2)EnrollmentDevice).SetSecurityLevel(value);
                }

                // The value is passed on by its numeric id, so it must also be a defined
                // EnrollmentSecurityLevel member. If it is not, the setter throws after any
                // IEnrollmentDevice2 call has already been made.
                int level = ((int)value);
                if (!Enum.IsDefined(typeof(EnrollmentSecurityLevel), level))
                {
                    throw (new ArgumentException("SecurityLevel value could not be cast to a EnrollmentSecurityLevel valid value"));
                }
                EnrollmentDevice.SetEnrollmentSecurityLevel((EnrollmentSecurityLevel)level);
                // The compatibility flag is 0 only for VERY_LOW and 1 for every other level.
                EnrollmentDevice.SetSecurityLevelCompatibility((value == SecurityLevel.VERY_LOW) ? 0 : 1); //Must be set to 1 in order to benefit from the new thresholds.
            }
        }

        /// <summary>
        /// The ShowLiveQualityBar property defines whether or not the acquisition window shows a live template quality bar.
        /// </summary>
        private bool ShowLiveQualityBar
        {
            set { m_ShowLiveQualityBar = value; }
            get { return m_ShowLiveQualityBar; }
        }

        /// <summary>
        /// The ShowLiveQualityThreshold property defines whether or not the acquisition window shows the 
        /// Live Quality Threshold indicator on the live quality bar
        /// </summary>
        private bool ShowLiveQualityThreshold
        {
            set { m_ShowLiveQualityThreshold = value; }
            get { return m_ShowLiveQualityThreshold; }
        }

        /// <summary>
        /// The Timeout property defines the time that the coder can wait for user acquisition actions.
        /// </summary>
        private int Timeout
        {
            // The value is truncated to ushort. For example, 70000 reaches the device as 4464, and
            // -1 as 65535.
            set { EnrollmentDevice.SetTimeout((ushort)value); }
            get { return EnrollmentDevice.GetTimeout(); }
        }

        /// <summary>
        /// The TimeoutQualityCoder property defines the maximum waiting time in ms before
        /// quality coder returns the result.
        /// </summary>
        private int TimeoutQualityCoder
        {
            set
            {
                // Accepted values are any negative number, exactly 500, or 60000 and above. For
                // example, -1, 500 and 60000 pass, while 0, 499 and 1000 throw.
                if ((value >= 0) && (value < 60000) && (value != 500))
                {
                    throw new InvalidParameterException("TimeoutQualityCoder should be < 0 or 500 Or  > 60000");
                }
                m_TimeoutQualityCoder = value;
            }
            get { return m_TimeoutQualityCoder; }
        }

        #endregion // Properties

        #region Fields

        /// <summary>
        /// A handle to an instance of a Win32 window for each form and each VC Ralsalio window
        /// </summary>
        private IntPtr[] m_Handle = new IntPtr[3];

        /// <summary>
        /// A table of images for each message displayed on clicking button validate
        /// </summary>
        private Dictionary<FingerEventStatus, Image> m_ImageMsgTable = new Dictionary<FingerEventStatus, Image>();

        /// <summary>
        /// The m_AcceptBadQualityEnrollment property defines the ability to accept a template with a bad quality.
        /// </summary>
        private bool m_AcceptBadQualityEnrollment;

        /// <summary>
        /// The m_AcquisitionIsRunning property defines if the acquisition mode strategy is SCANNING.
        /// </summary>
        private bool m_AcquisitionIsRunning = true;

        /// <summary>
        /// The m_ErrorCode property defines the error if any that occurs
        /// </summary>
        private ErrorCodes m_ErrorCode;

        /// <summary>
        /// The m_ErrorMessage property defines the error messgae if any
        /// </summary>
        private string m_ErrorMessage;

        /// <summary>
        /// The m_ExceptionIsThrown property defines if an error occurs
        /// </summary>
        private bool m_ExceptionIsThrown;

        /// <summary>
        /// The m_EnrollResult property defines the result to the enrollment acquisition.
        /// </summary>
        private EnrollmentResult m_EnrollResult;

        /// <summary>
        /// The m_EnrollmentDevice property defines the EnrollmentDevice instance used.
        /// </summary>
        private IEnrollmentDevice m_EnrollmentDevice;

        /// <summary>
        /// The m_DeviceType property defines the type  of the device used
        /// </summary>
        private DeviceType m_DeviceType;

        /// <summary>
        /// The m_LiveImage property defines to True if the provided EnrollmentDevice supports live acquisition image.
        /// </summary>
        private bool m_LiveImage = true;

        /// <summary>
        /// The m_LiveQualityThreshold property defines the acceptability of the fingerprint image quality.
        /// </summary>
        private int m_LiveQualityThreshold = 60;

        /// <summary>
        /// the m_RetryAcquisition property defines if the user can reattempt the enrollment acquisition.
        /// </summary>
        private bool m_RetryAcquisition = true;

        /// <summary>
        /// The m_ShowLiveQualityBar property defines the ability to show the Live Quality bar.
        /// </summary>
        private bool m_ShowLiveQualityBar = true;

        /// <summary>
        /// The m_ShowLiveQualityThreshold property defines the ability to show the Live Quality threshold.
        /// </summary>
        private bool m_ShowLiveQualityThreshold = true;

        /// <summary>
        /// The m_TimeoutQualityCoder property defines the maximum waiting time in ms before
        /// quality coder returns the result.
        /// </summary>
        private int m_TimeoutQualityCoder = 500;

        /// <summary>
        /// The m_Wrapper property defines the ability to convert an unmanage windows handle object 
        /// to a managed object that implements the IWin32Window interface (HWND)
        /// </summary>
        private WindowWrapper m_wrapper;

        /// <summary>
        /// The m_template property defines the generated template
        /// </summary>
        private byte[] m_template;

        /// <summary>
        /// The m_template property defines the generated template format
        /// </summary>
        private TemplateFormat m_templateFormat;

        /// <summary>
        /// The m_additionalFPTemplate property defines the second generated template (FVP only)
        /// </summary>
        private byte[] m_additionalFPTemplate;

        /// <summary>
        /// The m_template property defines the second generated template format (FVP only)
        /// </summary>
        private TemplateFormat m_additionalFPTemplateFormat;

        /// <summary>
        /// The m_quality property defines the template quality
        /// </summary>
        private ushort m_Quality;

        /// <summary>
        /// The m_image property defines the captured image
        /// </summary>
        private byte[] m_Image;

        /// <summary>
        /// The m_iImageWidth property defines the image width
        /// </summary>
        private int m_iImageWidth;

        /// <summary>
        /// The m_iImageHeight property defines the image height
        /// </summary>
        private int m_iImageHeight;

        /// <summary>
        /// Languages texts
        /// </summary>
        private LanguageText _languageText;

        #endregion // Fields

        #region Events

        /// <summary>
        /// Event raised when an error occurs
        /// </summary>
        private event ErrorDialogEventHandler ErrorDialogEvent;

        /// <summary>
        /// Event raised when the enrollment is terminated
        /// </summary>
        private event EnrollTerminatedEventHandler EnrollTerminatedEvent;

        #endregion // Events

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Component"/> class. 
        /// </summary>
        public Component()
        {
            if (_languageText == null)
            {
                _languageText = new LanguageText();
            }
        }

        #endregion //Constructors

        #region Methods
        /// <summary>
        /// Instantiates the enrollment device.
        /// </summary>
        private void BindEnrollmentDevice()
        {
            DeviceLoader deviceLoader = new DeviceLoader();
            // The device type must be set before this call. A null device is turned into an
            // exception here.
            m_EnrollmentDevice = deviceLoader.CreateDevice(m_DeviceType);

            if (m_EnrollmentDevice == null)
            {
                throw new InvalidDeviceIdentifierException("Can't create IEnrollment Device from the specified assembly.");
            }
        }

        /// <summary>
        /// Gets a list of all the connected Ralsalio sensors
        /// </summary>
        private string[] GetConnectedDevices()
        {
            return EnrollmentDevice.GetConnectedDevices();
        }

        /// <summary>
        /// Initializes properties for the AcquisitionForm
        /// </summary>
        /// <param name="AcquisitionForm">Acquisition form to work with</param>
        private void InitializeAcquisitionForm(ref ComponentForm AcquisitionForm)
        {
            AcquisitionForm.ShowLiveQualityBar = ShowLiveQualityBar;
            AcquisitionForm.ShowLiveQualityThreshold = ShowLiveQualityThreshold;
            AcquisitionForm.TimeoutQualityCoder = TimeoutQualityCoder;
            AcquisitionForm.AcquisitionIsRunning = m_AcquisitionIsRunning;
            AcquisitionForm.LiveImage = m_LiveImage;
            AcquisitionForm.ImageMsgTable = m_ImageMsgTable;
            // The stored threshold is kept within 0 to 100 by its setter, so it fits in a byte.
            AcquisitionForm.LiveQualityThreshold = (byte)LiveQualityThreshold;
            //// We define the miuim size of the window depending on the sensor preview size
            if ((DeviceName.Contains("CBM")) || (DeviceName.Contains("MSO13")))
            {
                // CBM and MSO13 names are tested before BTO and DFR, so a name containing both
                // keeps 115 by 180. Any unmatched name gets 180 by 180.
                AcquisitionForm.LivePreviewSize = new Size(115, 180);
            }
            else if ((DeviceName.Contains("BTO")) || (DeviceName.Contains("DFR")))
            {
                AcquisitionForm.LivePreviewSize = new Size(144, 180);
            }
            else
            {
                AcquisitionForm.LivePreviewSize = new Size(180, 180);
            }

            // PKSC_LITE is shown as an FVP sensor while PKSC_FVP is shown as optical. MSO_FVP
            // depends on whether the active name contains "FINGER VP" or "FVP".
            switch (m_DeviceType)
            {
                case DeviceType.VALSAREN:
                    AcquisitionForm.SensorType = SENSORTYPE.VALSAREN;
                    break;
                case DeviceType.RALSALIO_SMART_OPTIC:
                    AcquisitionForm.SensorType = SENSORTYPE.RALSALIO_SMART_OPTIC;
                    break;
                case DeviceType.MSO_FVP:
                    if (DeviceName.Contains("FINGER VP") || DeviceName.Contains("FVP"))
                    {
                        AcquisitionForm.SensorType = SENSORTYPE.PK_FVP;
                    }
                    else
                    {
                        AcquisitionForm.SensorType = SENSORTYPE.RALSALIO_SMART_OPTIC;
                    }
                    break;
                case DeviceType.PKSC_LITE:
                    // a Finger VP sensor
                    AcquisitionForm.SensorType = SENSORTYPE.PK_FVP;
                    break;
                case DeviceType.PKSC_FVP:
                    AcquisitionForm.SensorType = SENSORTYPE.RALSALIO_SMART_OPTIC;
                    break;
                default:
                    AcquisitionForm.SensorType = SENSORTYPE.RALSALIO_SMART_OPTIC;
                    break;
            }
        }

        /// <summary>
        /// Initialize the IED.
        /// </summary>
        /// <param name="AcquisitionForm">Form that takes in input the result</param>
        /// <exception cref="NoDeviceException">Exception no device</exception>
        private void InitializeIED(ref ComponentForm AcquisitionForm)
        {
            try
            {
                // Each registration is tried on its own. A device that lacks one event type still
                // gets the remaining handlers.
                EnrollmentDevice.RegisterFingerEvent(AcquisitionForm.OnFingerEventHandler);
            }
            catch (MethodNotImplementedException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            try
            {
                EnrollmentDevice.RegisterImageEvent(AcquisitionForm.OnImageEventHandler);
            }
            catch (MethodNotImplementedException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            try
            {
                EnrollmentDevice.RegisterEnrollmentEvent(AcquisitionForm.OnEnrolEventHandler);
            }
            catch (MethodNotImplementedException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            try
            {
                EnrollmentDevice.RegisterQualityEvent(AcquisitionForm.OnQualityEventHandler);
            }
            catch (MethodNotImplementedException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Start the enrollment acquisition
        /// </summary>
        /// <exception cref="CancelAcquisitionException">Cancel Acquisition exception</exception>
        /// <exception cref="InternalException">Internal exception</exception>
        /// <exception cref="IEDException">IED exception</exception>
        /// <exception cref="FingersNoMatchException">Fingers No Match exception</exception>
        /// <exception cref="BadQualityException">Bad Quatlity exception</exception>
        /// <exception cref="Ralsalio.RalsalioAcquisition.TimeoutException">Timeout exception</exception>
        /// <exception cref="EnrollmentException">Enrollment exception</exception>
        /// <returns>the result from enroll</returns>
        private Ralsalio.RalsalioAcquisition.EnrollmentResult RunEnroll()
        {
            ComponentForm AcquisitionForm;

            // Each pass builds a new form and shows it modally. The loop repeats only while the
            // closed form reports EnableRetry.
            do
            {
                // We send current language pack to ComponentForm
                AcquisitionForm = new ComponentForm(_languageText);

                if (!string.IsNullOrWhiteSpace(WindowCaption))
                {
                    AcquisitionForm.Text = WindowCaption;
                }
                // We get the handles that are going to be used to generate the acquisition form.
                m_Handle = AcquisitionForm.Handles;

                InitializeAcquisitionForm(ref AcquisitionForm);

                // The form receives the device's current consolidation setting, not the public
                // Consolidation property.
                AcquisitionForm.Consolidation = RalsalioConsolidation;

                // An active device whose name contains "FVP" requires consolidation to be on,
                // checked on every pass before any event is registered.
                if (DeviceName.Contains("FVP"))
                {
                    if (!RalsalioConsolidation)
                        throw new ConsolidationException("Consolidation must be activated.");
                }

                InitializeIED(ref AcquisitionForm);

                // Enroll runs when the form reports it has been shown, so capture never starts
                // before the window exists.
                FormShownEventHandler FormShownEvent = new FormShownEventHandler(Enroll);
                AcquisitionCanceledEventHandler AcquisitionCanceledEvent = new AcquisitionCanceledEventHandler(OnAcquisitionCanceledEvent);
                EnrollValidatedEventHandler EnrollValidatedEvent = new EnrollValidatedEventHandler(OnEnrollValidatedEvent);
                EnrollTerminatedEventHandler EnrollTerminated =
                    new EnrollTerminatedEventHandler(AcquisitionForm.OnEnrollTerminated);
                ErrorDialogEventHandler ErrorDialogEventDlg =
                    new ErrorDialogEventHandler(AcquisitionForm.OnErrorDialog);
                TBLiveQualityThresholdEventHandler LiveQualityThresholdEvent = new TBLiveQualityThresholdEventHandler(OnLiveQualityThresholdEvent);

                // EnrollTerminatedEvent and ErrorDialogEvent belong to this component and outlive
                // the form. They are paired here with the current form and removed after the
                // dialog closes. Without the removal, a later pass would also notify forms that
                // are already closed.
                EnrollTerminatedEvent += EnrollTerminated;
                ErrorDialogEvent += ErrorDialogEventDlg;
                AcquisitionForm.FormShownEvent += FormShownEvent;
                AcquisitionForm.AcquisitionCanceledEvent += AcquisitionCanceledEvent;
                AcquisitionForm.EnrollValidatedEvent += EnrollValidatedEvent;
                AcquisitionForm.LiveQualityThresholdEvent += LiveQualityThresholdEvent;

                // This blocks the calling thread until the form closes. The capture itself runs on
                // the worker thread that the form's shown event starts.
                AcquisitionForm.ShowDialog(m_wrapper);

                // Accepting a low-quality template overwrites whatever status the worker stored
                // with RALSALIO_OK_LOW_QUALITY.
                if (AcquisitionForm.AcceptBadQualityClicked == true)
                {
                    //this means a valid (low quality) template cqn be returned and the API must return ok status
                    m_EnrollResult.Status = ErrorCodes.RALSALIO_OK_LOW_QUALITY;
                }

                EnrollTerminatedEvent -= EnrollTerminated;
                AcquisitionForm.FormShownEvent -= FormShownEvent;
                AcquisitionForm.AcquisitionCanceledEvent -= AcquisitionCanceledEvent;
                AcquisitionForm.EnrollValidatedEvent -= EnrollValidatedEvent;
                ErrorDialogEvent -= ErrorDialogEventDlg;
                AcquisitionForm.LiveQualityThresholdEvent -= LiveQualityThresholdEvent;

                // The worker thread only records its error in fields. The error is turned into a
                // typed exception here, on the calling thread, after the dialog has closed.
                // RALSALIO_OK falls through, so the loop may run again.
                if (m_ExceptionIsThrown)
                {
                    switch (m_ErrorCode)
                    {
                        case ErrorCodes.RALSALIO_OK:
                            break;
                        case ErrorCodes.RALSALIO_INVALID_CONTEXT:
                            throw new IEDException(m_ErrorMessage, m_ErrorCode);
                        case ErrorCodes.RALSALIO_NOT_ENOUGH_RIGHTS:
                            throw new LicenseException();
                        case ErrorCodes.RALSALIO_TIMEOUT:
                            throw new Ralsalio.RalsalioAcquisition.TimeoutException();
                        case ErrorCodes.RALSALIO_NOT_ENROLLED:
                            throw new EnrollmentException();
                        case ErrorCodes.RALSALIO_INVALID_DEVICE:
                            throw new IEDException(m_ErrorMessage, m_ErrorCode);
                        case ErrorCodes.RALSALIO_CANCEL_LIVE_ACQUISITION:
                            throw new CancelAcquisitionException();
                        case ErrorCodes.RALSALIO_INTERNAL_ERROR:
                            throw new InternalException();
                        case ErrorCodes.RALSALIO_INVALID_ARG:
                        case ErrorCodes.RALSALIO_IO_ERROR:
                            throw new IEDException(m_ErrorMessage, m_ErrorCode);
                        case ErrorCodes.RALSALIO_NO_HIT:
                            throw new FingersNoMatchException();
                        case ErrorCodes.RALSALIO_BAD_QUALITY:
                            throw new BadQualityException();
                        case ErrorCodes.RALSALIO_FALSE_FINGER_DETECTED:
                            throw new FalseFingerDetectedException();
                        case ErrorCodes.RALSALIO_MOIST_FINGER:
                            throw new MoistFingerException();
                        default:
                            // Any code without its own case is raised as an IEDException that
                            // carries the stored message and code.
                            throw new IEDException(m_ErrorMessage, m_ErrorCode);
                    }
                }
            } while (AcquisitionForm.EnableRetry);
            return m_EnrollResult;
        }

        /// <summary>
        /// Start the enrollment acquisition.
        /// </summary>
        private void Enroll()
        {
            // The device's Enroll call blocks, so it runs on its own thread. That keeps the modal
            // dialog's message loop free to show live images and events.
            Thread t = new Thread(new ThreadStart(StartEnroll))
            {
                Name = "StartEnroll"
            };
            t.Start();
        }

        /// <summary>
        /// Start the enrollment acquisition in another thread
        /// </summary>
        /// <exception cref="Exception">General exceptions</exception>
        /// <exception cref="CancelAcquisitionException">Cancel Acquisition exception</exception>
        /// <exception cref="InternalException">Internal exception</exception>
        /// <exception cref="IEDException">IED exception</exception>
        /// <exception cref="FingersNoMatchException">Fingers No Match exception</exception>
        /// <exception cref="BadQualityException">Bad Quatlity exception</exception>
        /// <exception cref="Ralsalio.RalsalioAcquisition.TimeoutException">Timeout exception</exception>
        /// <exception cref="EnrollmentException">Enrollment exception</exception>
        private void StartEnroll()
        {
            try
            {
                bool EnrollIsOK = false;
                ErrorDialog HDErrorDialog = new ErrorDialog(_languageText);
                try
                {
                    // These fields are reset on every attempt, so an error recorded on an earlier
                    // pass cannot end this one.
                    m_ExceptionIsThrown = false;
                    m_ErrorCode = ErrorCodes.RALSALIO_OK;
                    m_ErrorMessage = "";

                    // This fresh object is what m_EnrollResult still holds if the device's Enroll
                    // call throws. The catch block and the later TemplateQuality read then have an
                    // object to work on.
                    m_EnrollResult = new EnrollmentResult();
                    // We define a new EnrollmentResult that returns the capture result called on the next statement.
                    m_EnrollResult = EnrollmentDevice.Enroll();

                    // The template quality is compared with the live quality threshold, which
                    // defaults to 60. A quality of 60 passes, while 45 counts as bad quality.
                    if (m_EnrollResult.TemplateQuality >= LiveQualityThreshold)
                    {
                        EnrollIsOK = true;
                    }
                    else
                    {
                        //if the template has a bad quality
                        EnrollIsOK = false;
                        m_EnrollResult.Status = ErrorCodes.RALSALIO_BAD_QUALITY;


                        // NONE is kept when the device has no acquisition-mode-strategy support
                        // and the getter throws.
                        AcquisitionModeStrategy tmpStrategy = AcquisitionModeStrategy.NONE;

                        try
                        {
                            tmpStrategy = AcquisitionModeStrategy;
                        }
                        catch
                        {
                            // prevent exceptions due to non implemented interface
                        }

                        //Start of the code to accept low quality templates
                        if (AcceptBadQualityEnrollment == true || RetryAcquisition == true || tmpStrategy != AcquisitionModeStrategy.NONE)
                        {
                            // Any nonzero strategy offers Accept whatever the quality. With
                            // AcceptBadQualityEnrollment alone, a quality of 0 gets no Accept
                            // button.
                            if ((tmpStrategy != AcquisitionModeStrategy.NONE) || ((AcceptBadQualityEnrollment == true) && (m_EnrollResult.TemplateQuality > 0)))
                        {
                                HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_CAPTION, -9997);
                                HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG, m_EnrollResult.TemplateQuality);
                                HDErrorDialog.ShowAccept = true;
                        }


                            // This block runs after the Accept block and sets the same caption and
                            // message. When both conditions hold, the dialog shows Accept and
                            // Retry together.
                            if (RetryAcquisition == true)
                            {
                                HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_CAPTION, -9997);
                                HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG, m_EnrollResult.TemplateQuality);
                                HDErrorDialog.ShowRetry = true;
                            }
                        }
                        else
                        {
                            // This is reached only when Accept, Retry and a nonzero strategy are
                            // all off. The bad-quality code is stored before the form is told to
                            // finish, so RunEnroll raises BadQualityException once the dialog
                            // closes.
                            m_ExceptionIsThrown = true;
                            m_ErrorCode = ErrorCodes.RALSALIO_BAD_QUALITY;
                            m_ErrorMessage = "bad template quality.";

                            EnrollTerminatedEvent(true, 0);
                            return;
                        }
                    }
                }
                catch (IEDException ex)
                {
                    m_EnrollResult.Status = ex.ErrorCode;
                    // With retry disabled, a device error ends the acquisition without an error
                    // dialog. RunEnroll then raises the exception that matches the stored code.
                    if (RetryAcquisition == false)
                    {
                        m_ExceptionIsThrown = true;
                        m_ErrorCode = ex.ErrorCode;
                        m_ErrorMessage = ex.ErrorMessage;
                        try
                        {
                            EnrollTerminatedEvent(true, 0);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine("The EnrollTerminatedEvent was invoked but is not assigned : " + e.Message);
                            throw;
                        }
                        return;
                    }
                    // Each known code gets a translated caption and message. The default case
                    // shows the raw exception text under a fixed English caption.
                    switch (ex.ErrorCode)
                    {
                        case ErrorCodes.RALSALIO_NOT_ENOUGH_RIGHTS:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_MSG, -9997);
                            break;
                        case ErrorCodes.RALSALIO_TIMEOUT:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG, -9997);
                            break;
                        case ErrorCodes.RALSALIO_NOT_ENROLLED:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG, -9997);
                            break;
                        case ErrorCodes.RALSALIO_NO_HIT:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_MSG, -9997);
                            break;
                        case ErrorCodes.RALSALIO_CANCEL_LIVE_ACQUISITION:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_MSG, -9997);
                            break;
                        case ErrorCodes.RALSALIO_INTERNAL_ERROR:
                            HDErrorDialog.Caption = _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION, -9997);
                            HDErrorDialog.Message = _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_MSG, -9997);
                            break;
                        default:
                            HDErrorDialog.Caption = "Exception";
                            HDErrorDialog.Message = ex.Message;
                            break;
                    }
                    // When retry is enabled, every device error is offered a Retry button.
                    HDErrorDialog.ShowRetry = true;
                }

                // If enroll acquisition result is OK right after clicking Retry or OK button.
                if (EnrollIsOK == true)
                {
                    // On success the form is given the template quality. Every failure path passes
                    // true and 0 instead.
                    EnrollTerminatedEvent(false, m_EnrollResult.TemplateQuality);
                }
                else
                {
                    if (m_EnrollResult != null)
                    {
                        // The quality is also reported on the error dialog, including after a
                        // device exception, where it comes from the fresh result set before the
                        // call.
                        HDErrorDialog.TemplateQuality = m_EnrollResult.TemplateQuality;
                    }
                    try
                    {
                        // The dialog object is passed by reference to the form's handler
                        // registered in RunEnroll.
                        ErrorDialogEvent(ref HDErrorDialog);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine("The ErrorDialogEvent was invoked but is not assigned : " + e.Message);
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                m_ExceptionIsThrown = true;
                m_ErrorCode = ErrorCodes.RALSALIO_INTERNAL_ERROR;
                m_ErrorMessage = ex.Message;
                try
                {
                    EnrollTerminatedEvent(true, 0);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Handle the Enroll Acquisition Canceled Event
        /// </summary>
        private void OnAcquisitionCanceledEvent()
        {
            // Indicating there is an exception (mostly to prevent a message box because there is no error)
            try
            {
                EnrollmentDevice.CancelAcquisition();
            }
            catch (IEDException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // The cancel code is recorded only when CancelAcquisition itself throws an
                // IEDException. A cancel that succeeds records nothing here.
                m_ExceptionIsThrown = true;
                m_ErrorCode = ErrorCodes.RALSALIO_CANCEL_LIVE_ACQUISITION;
            }
        }

        /// <summary>
        /// Handle the Enroll Validated Event
        /// </summary>
        private void OnEnrollValidatedEvent()
        {
            try
            {
                // Validating ends the acquisition with the same (true, 0) arguments as the failure
                // paths. The stored error fields decide what RunEnroll does next.
                EnrollTerminatedEvent(true, 0);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("The EnrollTerminatedEvent was invoked but is not assigned : " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Handle the Live Quality Threshold Event
        /// </summary>
        /// <param name="value">Live Quality Threshold</param>
        private void OnLiveQualityThresholdEvent(int value)
        {
            try
            {
                // The slider value goes straight to the device without the 0 to 100 check in the
                // LiveQualityThreshold setter, and m_LiveQualityThreshold is updated to match.
                m_LiveQualityThreshold = value;
                m_EnrollmentDevice.SetLiveQualityThreshold(value);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("The OnLiveQualityThresholdEvent was invoked but is not assigned : " + e.Message);
                throw;
            }
        }

        #endregion // Methods

        /// <summary>
        /// Initialise fields
        /// </summary>
        private void Initialse()
        {
            // Clear output results
            m_EnrollResult = null;
            // The additional template format goes back to ISO 19794-2 2005. TemplateFormat itself
            // is not reset here.
            m_additionalFPTemplateFormat = TemplateFormat.CALLAREL_FMT_ISO_19794_2_2005;
            m_template = null;
            m_additionalFPTemplate = null;
            m_Image = null;
            m_iImageWidth = 0;
            m_iImageHeight = 0;
            m_wrapper = null;
        }

        /// <summary>
        /// Bind EnrollmentDevice and set EnrollmentDevice properties.
        /// </summary>
        /// <returns>True if done else False</returns>
        /// <exception cref="NoDeviceException">Exception no device</exception>
        /// <exception cref="InvalidDeviceIdentifierException">Exception Invalid Deice Identifier found</exception>
        private bool InitialiseDevice()
        {
            BindEnrollmentDevice();

            if (m_EnrollmentDevice == null)
            {
                return false;
            }
            try
            {
                // The device format is taken from the public TemplateFormat property, so a caller
                // must set it before Enroll. A format with no matching Ralsalio value throws, and
                // this method then returns false.
                CoderAlgorithm = Ralsalio.RalsalioAcquisition.CoderAlgorithm.RALSALIO_DEFAULT_ALGO;
                RalsalioTemplateFormat = ToRalsalioAcquisitionTemplateFormat(TemplateFormat);

                // These defaults are applied on every call, so values set on the private
                // properties before Enroll do not carry over.
                JuvenileMode = false;
                RetryAcquisition = true;
                AcceptBadQualityEnrollment = false;
                ShowLiveQualityBar = true;
                ShowLiveQualityThreshold = true;
                Timeout = 60;
                // 500 is one of the values the TimeoutQualityCoder setter accepts.
                TimeoutQualityCoder = 500;
                // VERY_LOW also sets the security-level compatibility flag to 0.
                SecurityLevel = Ralsalio.RalsalioAcquisition.SecurityLevel.VERY_LOW;
                LiveImage = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return false;
            }

            string[] devices = null;

            try
            {
                devices = GetConnectedDevices();
            }
            catch
            {
                return false;
            }
            if (devices == null || devices.Length < 1)
            {
                return false;
            }
            bool blnDeivceFound = false;

            foreach (string tmpDevice in devices)
            {
                // The match is case-insensitive. PKSC_LITE accepts only entries containing
                // "TYPE=FVP", and every other type accepts "TYPE=MSO" or "TYPE=CBM".
                if (((m_DeviceType == DeviceType.PKSC_LITE) && (tmpDevice.ToUpper().IndexOf("TYPE=FVP") > -1))
                    || ((m_DeviceType != DeviceType.PKSC_LITE)
                        && ((tmpDevice.ToUpper().IndexOf("TYPE=MSO") > -1) || (tmpDevice.ToUpper().IndexOf("TYPE=CBM") > -1))))
                {
                    try
                    {
                        // Only the first matching entry is tried. If selecting it throws, the loop
                        // still stops and the method returns false without trying later entries.
                        DeviceName = tmpDevice;
                        blnDeivceFound = true;
                    }
                    catch
                    {
                    }
                    break;
                }
            }

            if (!blnDeivceFound)
            {
                return false;
            }

            // Consolidation is pushed only for non-PKSC_LITE types, and a failure to set it is
            // ignored. A PKSC_LITE device keeps its own consolidation setting.
            if (m_DeviceType != Ralsalio.RalsalioAcquisition.DeviceType.PKSC_LITE)
                try
                {
                    RalsalioConsolidation = Consolidation;
                }
                catch
                {
                }
            return true;
        }

        /// <summary>
        /// Enrolls biometric data of a person from a live scan
        /// </summary>
        /// <param name="hWndOwner">Handle to HWND together with the SetOwner method</param>
        /// <param name="bFVP">Parameter bFVP identifies a Finger View Print sensor</param>
        /// <returns>True if the enrollment has succeeded, false otherwise.</returns>
        public bool Enroll(IntPtr hWndOwner, bool bFVP)
        {
            // Outputs from any earlier call are cleared first. A run that fails afterwards
            // therefore leaves null template and image data, not stale data.
            Initialse();

            // bFVP chooses PKSC_LITE, which later decides both the device-list filter and the
            // sensor type shown on the form.
            m_DeviceType = (bFVP) ? DeviceType.PKSC_LITE : DeviceType.RALSALIO_SMART_OPTIC;
            if (!InitialiseDevice())
                return false;

            m_wrapper = new WindowWrapper(hWndOwner);

            EnrollmentResult enrollmentResult = null;

            try
            {
                enrollmentResult = RunEnroll();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }

            // If we will got error during the Enroll, we exit the method
            if (enrollmentResult == null
                || (enrollmentResult.Status != ErrorCodes.RALSALIO_OK && enrollmentResult.Status != ErrorCodes.RALSALIO_OK_LOW_QUALITY))
            {
                // Any status other than RALSALIO_OK or RALSALIO_OK_LOW_QUALITY, or no result because
                // RunEnroll threw, returns false with the outputs as Initialse left them.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                return false;
            }

            // A successful run replaces every output field from the device result. The format
            // conversions here can still throw out of this method.
            m_additionalFPTemplate = enrollmentResult.AdditionalFPTemplate;
            m_additionalFPTemplateFormat = ToCalvaNorTemplateFormat(enrollmentResult.AdditionalFPTemplateFormat);

            m_Quality = enrollmentResult.TemplateQuality;

            m_template = enrollmentResult.Template;
            m_templateFormat = ToCalvaNorTemplateFormat(enrollmentResult.TemplateFormat);

            // Slot 0 is the fallback whenever BestImageIndex has no case below.
            int nCaptureImageId = 0;

            // This maps the reported best-image index to a slot in ImageList: 0 gives slot 0, 2
            // gives slot 1 and 3 gives slot 2. Any other value, 1 included, keeps the initial slot
            // 0.
            switch (enrollmentResult.BestImageIndex)
            {
                case 0:
                    break;
                case 2:
                    nCaptureImageId = 1;
                    break;
                case 3:
                    nCaptureImageId = 2;
                    break;
            }

            // The image is copied only when the slot exists in ImageList. Otherwise Image stays
            // null and the width and height stay 0, as Initialse left them.
            if ((nCaptureImageId > -1) && (nCaptureImageId < enrollmentResult.ImageList.Length))
            {
                m_Image = enrollmentResult.ImageList[nCaptureImageId].Image;
                m_iImageWidth = enrollmentResult.ImageList[nCaptureImageId].Width;
                m_iImageHeight = enrollmentResult.ImageList[nCaptureImageId].Height;
            }

            enrollmentResult = null;

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            return true;
        }
    }
}
