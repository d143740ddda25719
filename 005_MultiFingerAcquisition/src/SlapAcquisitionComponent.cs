using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// SLAP Acquisition component. 
    /// This component is consumed by the IED controler for SLAP acquisition device. 
    /// It provides an integration process of independant enrollment device with the IED External Controler.
    /// All basic tasks used in the IED External Controler can be performed using this component.
    /// Client can obtain SLAP acquisition component through transparent deployment component's writer. 
    /// Before call the RunEnrollment method, client must call BindEnrollmentDevice method for setting the device type,
    /// else the RunEnrollment method will failed.
    /// </summary>
    public class SlapAcquisitionComponent : ISlapAcquisitionComponent
    {
        /// <summary>
        /// SLAP enrollment device.
        /// </summary>
        private ISlapAcquisitionDevice m_slapEnrollmentDevice;

        private ISlapEnrollmentResult m_slapEnrollmentResult;

        /// <summary>
        /// Replaces the message with resource text for timeout and cancel codes; other codes keep
        /// the original message. The error code is kept, but the original inner exception and stack
        /// trace are not carried into the new exception.
        /// </summary>
        private static IEDException TranslateException(IEDException i_x_ex)
        {
            string strMessage = i_x_ex.Message;
            ErrorCodes strErrorCode = i_x_ex.ErrorCode;
            switch (i_x_ex.ErrorCode)
            {
                case ErrorCodes.IED_ERR_TIMEOUT:
                    strMessage = source.Resources.ResourceMultifinger.TIMEOUT_EXCEPTION;
                    break;

                case ErrorCodes.IED_ERR_CANCEL_ACQUISITION:
                    strMessage = source.Resources.ResourceMultifinger.CANCEL_EXCEPTION;
                    break;
                default:
                    break;
            }
            return new IEDException(strMessage, i_x_ex.ErrorCode);
        }
        internal ISlapAcquisitionDevice SlapEnrollmentDevice
        {
            get
            {
                return m_slapEnrollmentDevice;
            }
            set
            {
                m_slapEnrollmentDevice = value;
            }
        }

        public ISlapEnrollmentResult SlapEnrollmentResult
        {
            get
            {
                return m_slapEnrollmentResult;
            }
            set
            {
                m_slapEnrollmentResult = value;
            }
        }

        #region Methods Set

        /// <summary>
        /// SetConnectionParameter is used for passing the parameters 
        /// related to connection which can be used during establishing the 
        /// connection with the biometric sensor.
        /// </summary>
        /// <param name="parameterName"> Key Name for the connection parameter</param>
        /// <param name="parameterValue"> Value of the connection parameter </param>
        public void SetConnectionParameter(string parameterName, object parameterValue)
        {
            // Forwards to the bound device. Before BindEnrollmentDevice succeeds the field is
            // null, and this call throws NullReferenceException.
            m_slapEnrollmentDevice.SetConnectionParameter(parameterName, parameterValue);
        }

        /// <summary>
        /// SetBiometricParameter is used for passing the parameters
        /// related to biometrics which can be used during interaction with  the
        /// biometrics sensor.
        /// </summary>
        /// <param name="parameterName"> Key Name for the biometric parameter</param>
        /// <param name="parameterValue"> Value of the biometric parameter </param>
        public void SetBiometricParameter(String parameterName, object parameterValue)
        {
            m_slapEnrollmentDevice.SetBiometricParameter(parameterName, parameterValue);
        }

        /// <summary>
        /// SetGUIParameter is used for passing the parameters such as
        /// It changes only the GUI that is displayed from Morphokit plugin
        /// This API use the following value
        ///         - When you want to see live picture, you need to set true as parameter value
        ///         - When you want to see progress bar, you need to set true as parameter value
        ///         - When you want to see MessageLabel, you need to set true as parameter value
        /// </summary>
        /// <param name="parameterName"> Key Name for the GUI parameter</param>
        /// <param name="parameterValue"> Value of the GUI parameter </param>
        public void SetGUIParameter(string parameterName, object parameterValue)
        {
            // Names are compared case-sensitively and unknown names are ignored. Each cast throws
            // if the value has the wrong type, for example the string "true" passed for ShowLive.
            if (parameterName == "ShowLive")
            {
                //true for displaying enrollment device live.
                m_ShowImageLive = (bool)parameterValue;
            }
            else if (parameterName == "ShowProgressBar")
            {
                //true for displaying enrollment device progress bar.
                m_ShowProgressBar = (bool)parameterValue;

            }
            else if (parameterName == "ShowMessage")
            {
                //true for displaying enrollment device messages.
                m_ShowMessage = (bool)parameterValue;
            }
            else if (parameterName == "HandType")
            {
                //hand to acquire.
                m_HandType = (HandType)parameterValue;
            }
            else if (parameterName == "Culture")
            {
                // Must be set before RunEnrollment, which passes it to new CultureInfo. A null or
                // unknown name makes that constructor throw.
                m_culture = (string)parameterValue;
            }
        }
        #endregion Methods Set

        #region Methods

        /// <summary>
        /// This method binds the device with the IED controler.
        /// BindEnrollmentDevice method of this component takes Hardware device IED as one of its parameter.
        /// Before making a call to the cpmponet's RunEnrollment method with the pre-determined parameters,
        /// call to this method must be made.
        /// </summary>
        public void BindEnrollmentDevice(DeviceType device)
        {
            //Load the device and create the instance of the device
            DeviceLoader deviceLoader = new DeviceLoader();
            // CreateDevice returns null only for NO_DEVICE. Load and instantiation failures arrive
            // as IEDException instead.
            m_slapEnrollmentDevice = deviceLoader.CreateDevice(device);

            if (m_slapEnrollmentDevice == null)
            {
                // Could not create the device instance of the device
                throw new IEDException("Can't create ISlapEnrollment Device from the specified assembly.",
                                                ErrorCodes.IED_ERR_INVALID_DEVICE_IDENTIFIER);
            }
        }

        /// <summary>
        /// CheckAvailableComponents method of this component checks all available components of the enrolment device.
        /// Enrollment device IDs that are implemented and present in the system will be returned by this method.
        /// After binding the enrollment device they can be used for fingerprint acquisition.
        /// </summary>
        public DeviceType[] CheckAvailableComponents()
        {
            DeviceLoader deviceLoader = new DeviceLoader();
            // Missing drivers are left out of the result rather than reported as errors.
            return deviceLoader.SearchIEDComponents();
        }

        /// <summary>
        /// RunEnrollment method of this component is used to enroll the fingers of the person. 
        /// An interface with an integrated start button, live display, acquisition and progress bar;
        /// is  shown. As soon as the operation is finished, the Enrollment result (ISlapEnrollmentResult interface) will be returned to the caller. 
        /// Any Application which would like to use the component's enrollment 
        /// process can use this method and wait for the result as a response.     
        /// This method can throw following exceptions, which 
        /// are declared in IED component.
        ///         IED_ERR_INTERNAL
        ///         IED_ERR_INVALID_PARAMETER
        ///         IED_ERR_TIMEOUT
        ///         IED_ERR_SC_FAILED
        ///         IED_ERR_BUSY
        /// </summary>
        public ISlapEnrollmentResult RunEnrollment()
        {
            // Both cultures are set on the calling thread and stay changed after this method
            // returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(m_culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(m_culture);

            // Cleared so that an error from an earlier run on this component is not rethrown by
            // this one.
            m_ExceptionIsThrown = false;

            // Create our new form.
            GuiLive DisplayWindow = new GuiLive();

            // This is default(HandType) when the HandType GUI parameter was never set.
            DisplayWindow.multiFingerAcquisitionControl.HandType = m_HandType;

            // Each handler is registered only when its GUI flag is on, and all three flags default
            // to true.
            if (m_ShowImageLive)
            {
                SlapEnrollmentDevice.RegisterImageEvent(new ImageEventHandler(DisplayWindow.multiFingerAcquisitionControl.OnImageEventHandler));
            }
            if (m_ShowProgressBar)
            {
                SlapEnrollmentDevice.RegisterEnrollmentEvent(new EnrollmentEventHandler(DisplayWindow.multiFingerAcquisitionControl.OnEnollementEvent));
            }
            if (m_ShowMessage)
            {
                SlapEnrollmentDevice.RegisterAcquisitionEvent(new AcquisitionEventHandler(DisplayWindow.multiFingerAcquisitionControl.OnAcquisitionEvent));
            }
            EnrollementCanceledEventHandler OnCancelAcquisition = new EnrollementCanceledEventHandler(this.CancelAcquisition);
            DisplayWindow.multiFingerAcquisitionControl.m_EnrollementCancelEvent += OnCancelAcquisition;

            // Enrollment starts from the window's shown event, so device work begins only once the
            // dialog is up. ShowDialog then blocks this thread until the window closes.
            windowFormShownEventHandler OnStartEnrollment = new windowFormShownEventHandler(this.StartEnrollLive);
            DisplayWindow.multiFingerAcquisitionControl.m_WindowFormShownEvent += OnStartEnrollment;

            EnrollementTerminatedEventHandler onEnrollmentTerminated = new EnrollementTerminatedEventHandler(DisplayWindow.multiFingerAcquisitionControl.OnEnrollTerminated);
            // Raised from the worker thread with true on success and false after an IEDException
            // from Enroll.
            m_EnrollementTerminated += onEnrollmentTerminated;

            // Show the form using ShowDialog() to have 
            // the thread wait until the form is closed
            DisplayWindow.ShowDialog();

            // Detached after the dialog closes, so a later run on this component does not notify a
            // window that is already gone.
            m_EnrollementTerminated -= onEnrollmentTerminated;
            DisplayWindow.multiFingerAcquisitionControl.m_EnrollementCancelEvent -= OnCancelAcquisition;
            DisplayWindow.multiFingerAcquisitionControl.m_WindowFormShownEvent -= OnStartEnrollment;

            // An IEDException from Enroll is stored by the worker thread and rethrown here, on the
            // caller's thread, once the window has closed.
            if (m_ExceptionIsThrown)
            {
                throw m_IED_exception;
            }

            // return the Enrollment Result
            return this.SlapEnrollmentResult;
        }
        private void StartEnrollLive()
        {
            // Enroll runs on its own thread so the UI thread that raised the shown event is not
            // held while it runs.
            Thread Th = new Thread(new ThreadStart(this.StartEnrollment));
            Th.Name = "StartEnrollment";
            Th.Start();
        }


        private void StartEnrollment()
        {

            // With no device bound, this returns without raising m_EnrollementTerminated.
            if (m_slapEnrollmentDevice != null)
            {
                // run the enrollment
                try
                {
                    m_slapEnrollmentResult = m_slapEnrollmentDevice.Enroll();
                }
                catch (IEDException ex)
                {
                    // Only IEDException is caught. RunEnrollment reads the flag and the translated
                    // exception after ShowDialog returns.
                    m_ExceptionIsThrown = true;
                    m_IED_exception = TranslateException(ex);
                }
                // release hardware resources
                m_slapEnrollmentDevice.Disconnect();
                // Disconnect has already run, whether Enroll returned or threw IEDException,
                // before listeners learn the outcome.
                if (m_EnrollementTerminated != null)
                {
                    m_EnrollementTerminated(!m_ExceptionIsThrown);
                }
            }
        }

        /// <summary>
        /// Called from the window's cancel event. A failed cancel is translated and rethrown to
        /// that caller.
        /// </summary>
        public void CancelAcquisition()
        {
            try
            {
                m_slapEnrollmentDevice.CancelAcquisition();
            }
            catch (IEDException ex)
            {
                m_ExceptionIsThrown = false;
                m_IED_exception = TranslateException(ex);
                throw m_IED_exception;
            }
        }

        #endregion Methods

        /// <summary>
        /// Exception thrown by the Acquisition
        /// </summary>
        private IEDException m_IED_exception;

        private event EnrollementTerminatedEventHandler m_EnrollementTerminated;

        /// <summary>
        /// Constructor
        /// </summary>
        public SlapAcquisitionComponent()
        {
        }


        /// <summary>
        /// The GUI flags default to true, so the live image, progress and messages are shown unless
        /// SetGUIParameter turns them off.
        /// </summary>
        private bool m_ShowImageLive = true;
        private bool m_ShowProgressBar = true;
        private bool m_ShowMessage = true;
        private bool m_ExceptionIsThrown;
        private HandType m_HandType;
        private string m_culture;
    }
}
