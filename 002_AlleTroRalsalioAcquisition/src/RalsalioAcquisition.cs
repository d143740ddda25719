/*
 * Declares the shared types of the acquisition namespace: text identifiers numbered 1 to 37
 * without gaps, a sensor kind, delegate signatures for the acquisition events, and a wrapper that
 * presents a raw window handle as an IWin32Window.
 */
using System;
using System.Windows.Forms;

namespace AlleTro.RalsalioAcquisition
{
    #region structures and enums
    /// <summary>
    /// Values run from 1 to 37 with no gaps, so 0 is not a member and a default(LanguageTextID)
    /// matches no text.
    /// </summary>
    public enum LanguageTextID
    {
        BUTTON_ACCEPT = 1,
        BUTTON_CANCEL = 2,
        BUTTON_RETRY = 3,
        BUTTON_STOP = 4,
        BUTTON_VALIDATE = 5,
        FINGER_DETECTED = 6,
        FINGER_MISPLACED = 7,
        FINGER_OK = 8,
        LATENT = 9,
        LIVE_OK = 10,
        LIVE_QUALITY_THRESHOLD = 11,
        MOVE_FINGER_DOWN = 12,
        MOVE_FINGER_LEFT = 13,
        MOVE_FINGER_RIGHT = 14,
        MOVE_FINGER_UP = 15,
        NO_FINGER = 16,
        PRESS_FINGER_HARDER = 17,
        REMOVE_FINGER = 18,
        RETRY_ACQ_CANCEL_CAPTION = 19,
        RETRY_ACQ_CANCEL_MSG = 20,
        RETRY_ACQ_CAPTION = 21,
        RETRY_ACQ_ENROLLMENT_CAPTION = 22,
        RETRY_ACQ_ENROLLMENT_MSG = 23,
        RETRY_ACQ_FINGERS_NO_MATCH_CAPTION = 24,
        RETRY_ACQ_FINGERS_NO_MATCH_MSG = 25,
        RETRY_ACQ_INTERNAL_CAPTION = 26,
        RETRY_ACQ_INTERNAL_MSG = 27,
        RETRY_ACQ_LICENCE_CAPTION = 28,
        RETRY_ACQ_LICENCE_MSG = 29,
        RETRY_ACQ_MSG = 30,
        RETRY_ACQ_MSG_1 = 31,
        RETRY_ACQ_MSG_2 = 32,
        RETRY_ACQ_NO_HIT_CAPTION = 33,
        RETRY_ACQ_NO_HIT_MSG = 34,
        RETRY_ACQ_TIMEOUT_CAPTION = 35,
        RETRY_ACQ_TIMEOUT_MSG = 36,
        SENSOR_MAY_BE_DIRTY = 37,
    }

    /// <summary>
    /// The members are numbered 0 to 2.
    /// </summary>
    internal enum SENSORTYPE
    {
        /// <summary>
        /// RALSALIO_SMART_OPTIC is 0, so it is also the default value of this enum.
        /// </summary>
        RALSALIO_SMART_OPTIC = 0,
        VALSAREN = 1,
        PK_FVP = 2,
    }

    /// <summary>
    /// Each delegate fixes only a callback signature; nothing in this file raises or subscribes to
    /// them.
    /// </summary>
    internal delegate void TBLiveQualityThresholdEventHandler(int i_quality);
    internal delegate void EnrollTerminatedEventHandler(bool immediateStop, int quality);
    internal delegate void EnrollValidatedEventHandler();
    internal delegate void AcquisitionCanceledEventHandler();
    /// <summary>
    /// The dialog is passed by ref, so a handler may replace the caller's instance and not only
    /// change its state.
    /// </summary>
    internal delegate void ErrorDialogEventHandler(ref ErrorDialog i_ErrorDialog);
    internal delegate void FormShownEventHandler();

    /// <summary>
    /// Lets a bare window handle be passed wherever WinForms expects an IWin32Window, such as an
    /// owner argument.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle) { _hwnd = handle; }
        public IntPtr Handle { get { return _hwnd; } }
        private IntPtr _hwnd;
    }
    #endregion
}
