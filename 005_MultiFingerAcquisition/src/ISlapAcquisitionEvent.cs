/*
 * Status flags for one acquisition step, exposed to COM. Boolean flags cover progress from capture
 * start through coding and matching, one low-quality flag per finger, and hand, finger, device and
 * temperature problems, plus two acquisition counts.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("CEE96064-A1F9-44A6-A507-36A13634D43C"), ComVisible(true)]
    public interface ISlapAcquisitionEvent
    {
        bool CaptureStarted { get; set; }
        bool PresenceDetected { get; set; }
        bool ImageCaptured { get; set; }
        bool PreProcDone { get; set; }
        bool CodingMatchingDone { get; set; }
        /// <summary>
        /// These ten low-quality flags run right thumb to left little, the same order as
        /// FingerPosition 1 to 10.
        /// </summary>
        bool LowQualityRightThumb { get; set; }
        bool LowQualityRightIndex { get; set; }
        bool LowQualityRightMiddle { get; set; }
        bool LowQualityRightRing { get; set; }
        bool LowQualityRightLittle { get; set; }
        bool LowQualityLeftThumb { get; set; }
        bool LowQualityLeftIndex { get; set; }
        bool LowQualityLeftMiddle { get; set; }
        bool LowQualityLeftRing { get; set; }
        bool LowQualityLeftLittle { get; set; }
        bool WrongFingerNumber { get; set; }
        bool DuplicateFinger { get; set; }
        bool InconsistentFingers { get; set; }
        bool DeviceDirty { get; set; }
        bool FakeFingerDetected { get; set; }
        bool HandTooFast { get; set; }
        bool HandTooInclined { get; set; }
        bool HandTooSlow { get; set; }
        bool GlassScratched { get; set; }
        bool HandTooDeep { get; set; }
        bool HandNotDeepEnough { get; set; }
        bool TemperatureHigh { get; set; }
        bool TemperatureTooHigh { get; set; }
        bool EnrolmentAccepted { get; set; }
        bool BadHand { get; set; }
        bool BadWaveDirection { get; set; }
        /// <summary>
        /// NumberofAcquisitions is read-only here while NumberofAcceptedAcquisitions has a setter,
        /// so only the accepted count can be assigned through this interface.
        /// </summary>
        int NumberofAcquisitions { get; }
        int NumberofAcceptedAcquisitions { get; set; }
    }
}
