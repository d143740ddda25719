using System;
using System.Runtime.InteropServices;

namespace CALLAREL_IRalsalioKit
{
    /// <summary>
    /// A capture component: the host sets the format, options and dialog texts, calls Enroll and
    /// reads the results.
    /// </summary>
    [ComVisible(true)]
    public interface IComponent
    {
        TemplateFormat TemplateFormat { get; set; }
        Boolean Consolidation { get; set; }
        string WindowCaption { get; set; }
        bool Enroll(IntPtr hWndOwner, bool bFVP);
        UInt16 Quality { get; }
        byte[] Template { get; }
        TemplateFormat AdditionalFPTemplateFormat { get; }
        byte[] AdditionalFPTemplate { get; }
        byte[] Image { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        string BUTTON_ACCEPT { get; set; }
        string BUTTON_CANCEL { get; set; }
        string BUTTON_RETRY { get; set; }
        string BUTTON_STOP { get; set; }
        string BUTTON_VALIDATE { get; set; }
        string FINGER_DETECTED { get; set; }
        string FINGER_MISPLACED { get; set; }
        string FINGER_OK { get; set; }
        string LATENT { get; set; }
        string LIVE_OK { get; set; }
        string LIVE_QUALITY_THRESHOLD { get; set; }
        string MOVE_FINGER_DOWN { get; set; }
        string MOVE_FINGER_LEFT { get; set; }
        string MOVE_FINGER_RIGHT { get; set; }
        string MOVE_FINGER_UP { get; set; }
        string NO_FINGER { get; set; }
        string PRESS_FINGER_HARDER { get; set; }
        string REMOVE_FINGER { get; set; }
        string RETRY_ACQ_CANCEL_CAPTION { get; set; }
        string RETRY_ACQ_CANCEL_MSG { get; set; }
        string RETRY_ACQ_CAPTION { get; set; }
        string RETRY_ACQ_ENROLLMENT_CAPTION { get; set; }
        string RETRY_ACQ_ENROLLMENT_MSG { get; set; }
        string RETRY_ACQ_FINGERS_NO_MATCH_CAPTION { get; set; }
        string RETRY_ACQ_FINGERS_NO_MATCH_MSG { get; set; }
        string RETRY_ACQ_INTERNAL_CAPTION { get; set; }
        string RETRY_ACQ_INTERNAL_MSG { get; set; }
        string RETRY_ACQ_LICENCE_CAPTION { get; set; }
        string RETRY_ACQ_LICENCE_MSG { get; set; }
        string RETRY_ACQ_MSG_1 { get; set; }
        string RETRY_ACQ_MSG_2 { get; set; }
        string RETRY_ACQ_NO_HIT_CAPTION { get; set; }
        string RETRY_ACQ_NO_HIT_MSG { get; set; }
        string RETRY_ACQ_TIMEOUT_CAPTION { get; set; }
        string RETRY_ACQ_TIMEOUT_MSG { get; set; }
        string SENSOR_MAY_BE_DIRTY { get; set; }
    }
}
