using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// SLAP Acquisition event if a new image is available.
    /// It supplies information on the status of the acquisition.
    /// </summary>
    [ComVisible(true), Guid("63D69FEC-DA41-4632-90B0-66EFFB5FD654")]    
    public class SlapAcquisitionEvent : ISlapAcquisitionEvent
    {
        /// <summary>
        /// Value of the parameters indicating if the capture of the image has started
        /// If true the acquisition capture is started.
        /// </summary>
        private bool _capture_started;

        /// <summary>
        /// Value of the parameters indicating if presence of the finger was detected
        /// </summary>
        private bool _presence_detected;

        /// <summary>
        /// Value of the parameters indicating that a moving finger image (raw image) was captured and can be displayed.
        /// This boolean result must be logical with the status informations.
        /// If it is, it means that all informations are true but the low quality one.
        /// </summary>
        private bool _image_captured;

        /// <summary>
        /// State of the enrolment process if fingerprints are segmented.
        /// </summary>
        private bool _preproc_done;

        /// <summary>
        /// State of the enrolment process if fingerprints are coded (ISO18c minutiae extraction).
        /// </summary>
        private bool _coding_matching_done;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Right_Thumb finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_right_thumb;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Right_Index finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_right_index;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Right_Middle finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_right_middle;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Right_Ring finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_right_ring;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Right_Little finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_right_little;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Left_Thumb finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_left_thumb;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Left_Index finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_left_index;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Left_Middle finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_left_middle;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Left_Ring finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_left_ring;

        /// <summary>
        /// Value of the parameters indicating if Low_Quality_Left_Little finger has not enough minutia points and can't be matched.
        /// </summary>
        private bool _low_quality_left_little;

        /// <summary>
        /// Value of the parameters indicating if at least one finger is counted twice
        /// </summary>
        private bool _wrong_finger_number;

        /// <summary>
        /// Value of the parameters indicating if at least 2 fingers are similar
        /// </summary>
        private bool _duplicate_finger;

        /// <summary>
        /// Value of the parameters indicating if positions of the fingers are not consistent with the hand sagittal axis trend: 
        /// example: pouce - index - annulaire - majeur - auriculaire
        /// </summary>
        private bool _inconsistent_fingers;

        /// <summary>
        /// Value of the parameters indicating low contrast of ridges
        /// </summary>
        private bool _device_dirty;

        /// <summary>
        /// Value of the parameters indicating if a fake finger is detected
        /// </summary>
        private bool _fake_finger_detected;

        /// <summary>
        /// Value of the parameters indicating if the hand movement was detected as too fast
        /// </summary>
        private bool _hand_too_fast;

        /// <summary>
        /// Value of the parameters indicating if hand was too inclined
        /// </summary>
        private bool _hand_too_inclined;

        /// <summary>
        /// Value of the parameters indicating if hand movement was detected as too slow
        /// </summary>
        private bool _hand_too_slow;

        /// <summary>
        /// Value of the parameters indicating if the device protecting glass is scratched
        /// </summary>
        private bool _glass_scratched;

        /// <summary>
        /// Value of the parameters indicating if hand is too deep (slap device only)
        /// </summary>
        private bool _hand_too_deep;

        /// <summary>
        /// Value of the parameters indicating if hand is not deep enough (slap device only)
        /// </summary>
        private bool _hand_not_deep_enough;

        /// <summary>
        /// Value of the parameters indicating if the device temperature is high. 
        /// This situation leaded to possible degradation of image quality and its is recommended to wait for return to normal temperature.
        /// </summary>
        private bool _temperature_high;

        /// <summary>
        /// Value of the parameters indicating if the device temperature is too high. 
        /// This situation leaded to degradation of image quality and image capture is not possible.
        /// </summary>
        private bool _temperature_too_high;

        /// <summary>
        /// Value of the parameters indicating if enrolment acquisitions were accepted
        /// The enrolment acquisitions were accepted when this field is set to True.
        /// </summary>
        private bool _enrolment_accepted;

        /// <summary>
        /// Value of the parameters indicating if hand doesn't conform to sensor's aperture (too small)
        /// </summary>
        private bool _bad_hand;

        /// <summary>
        /// Value of the parameters indicating wheter hand index finger location is not located in the expected quadrant
        /// </summary>
        private bool _bad_wave_direction;

        /// <summary>
        /// Value of the parameters indicating the number of accepted acquisition frames
        /// </summary>
        private int _nb_accepted_acquisition;

        /// <summary>
        /// Value of the parameters indicating the number of real captures.
        /// Real captures are images on which the complete treatment 
        /// (including fingerprint recognition) was done.
        /// The value become null (0) at the end of one acquisition process.
        /// </summary>        
        private int _nb_acquisition;

        /// <summary>
        /// No Input need touch acquisition.
        /// """ This means the capture process is processing.
        /// </summary>
        private bool _force_finger;

        /// <summary>
        /// Set only in the constructor, from the same argument as PreProcDone. Writing PreProcDone
        /// afterwards does not change it, and its setter is private.
        /// </summary>
        public bool _pre_proc_done { get; private set; }

        /// <summary>
        /// Every parameter but the last two is a bool, so two swapped arguments compile without
        /// warning. The order here must match the field each one is assigned to. The two ints come
        /// as nbAcquisitions then nbAcceptedAcquisitions, the reverse of the field declaration
        /// order.
        /// </summary>
        public SlapAcquisitionEvent(
            bool captureStarted,
            bool presenceDetected,
            bool imageCaptured,
            bool preProcDone,
            bool codingMatchingDone,
            bool lowQualityRightThumb,
            bool lowQualityRightIndex,
            bool lowQualityRightMiddle,
            bool lowQualityRightRing,
            bool lowQualityRightLittle,
            bool lowQualityLeftThumb,
            bool lowQualityLeftIndex,
            bool lowQualityLeftMiddle,
            bool lowQualityLeftRing,
            bool lowQualityLeftLittle,
            bool wrongFingerNumber,
            bool duplicateFinger,
            bool inconsistentFingers,
            bool deviceDirty,
            bool fakeFingerDetected,
            bool handTooFast,
            bool handTooInclined,
            bool handTooSlow,
            bool glassScratched,
            bool handTooDeep,
            bool handNotDeepEnough,
            bool temperatureHigh,
            bool temperatureTooHigh,
            bool enrolmentAccepted,
            bool badHand,
            bool badWaveDirection,
            int nbAcquisitions,
            int nbAcceptedAcquisitions)
        {
            // Every field except _force_finger is set here. ForceFinger stays false until its
            // setter is called.
            _capture_started = captureStarted;
            _presence_detected = presenceDetected;
            _image_captured = imageCaptured;
            _preproc_done = preProcDone;
            this._pre_proc_done = preProcDone;
            _coding_matching_done = codingMatchingDone;
            _low_quality_right_thumb = lowQualityRightThumb;
            _low_quality_right_index = lowQualityRightIndex;
            _low_quality_right_middle = lowQualityRightMiddle;
            _low_quality_right_ring = lowQualityRightRing;
            _low_quality_right_little = lowQualityRightLittle;
            _low_quality_left_thumb = lowQualityLeftThumb;
            _low_quality_left_index = lowQualityLeftIndex;
            _low_quality_left_middle = lowQualityLeftMiddle;
            _low_quality_left_ring = lowQualityLeftRing;
            _low_quality_left_little = lowQualityLeftLittle;
            _wrong_finger_number = wrongFingerNumber;
            _duplicate_finger = duplicateFinger;
            _inconsistent_fingers = inconsistentFingers;
            _device_dirty = deviceDirty;
            _fake_finger_detected = fakeFingerDetected;
            _hand_too_fast = handTooFast;
            _hand_too_inclined = handTooInclined;
            _hand_too_slow = handTooSlow;
            _glass_scratched = glassScratched;
            _hand_too_deep = handTooDeep;
            _hand_not_deep_enough = handNotDeepEnough;
            _temperature_high = temperatureHigh;
            _temperature_too_high = temperatureTooHigh;
            _enrolment_accepted = enrolmentAccepted;
            _bad_hand = badHand;
            _bad_wave_direction = badWaveDirection;
            // Swapping the two int arguments at a call site still compiles, so the order at the
            // caller matters.
            _nb_acquisition = nbAcquisitions;
            _nb_accepted_acquisition = nbAcceptedAcquisitions;
        }

        /// <summary>
        /// Each property below is a plain get/set over its own field. Setting one flag never clears
        /// or adjusts another, so related flags such as ImageCaptured and the low-quality flags are
        /// kept consistent only by whoever builds the event.
        /// </summary>
        public bool CaptureStarted
        {
            set
            {
                _capture_started = value;
            }
            get
            {
                return _capture_started;
            }
        }

        public bool PresenceDetected
        {
            set
            {
                _presence_detected = value;
            }
            get
            {
                return _presence_detected;
            }
        }

        public bool ImageCaptured
        {
            set
            {
                _image_captured = value;
            }
            get
            {
                return _image_captured;
            }
        }

        public bool PreProcDone
        {
            set
            {
                _preproc_done = value;
            }
            get
            {
                return _preproc_done;
            }
        }

        public bool CodingMatchingDone
        {
            set
            {
                _coding_matching_done = value;
            }
            get
            {
                return _coding_matching_done;
            }
        }

        /// <summary>
        /// There are ten LowQuality flags, five per hand. The order is thumb, index, middle, ring,
        /// little, with the right hand first, the same order the constructor takes them in.
        /// </summary>
        public bool LowQualityRightThumb
        {
            set
            {
                _low_quality_right_thumb = value;
            }
            get
            {
                return _low_quality_right_thumb;
            }
        }

        public bool LowQualityRightIndex
        {
            set
            {
                _low_quality_right_index = value;
            }
            get
            {
                return _low_quality_right_index;
            }
        }

        public bool LowQualityRightMiddle
        {
            set
            {
                _low_quality_right_middle = value;
            }
            get
            {
                return _low_quality_right_middle;
            }
        }

        public bool LowQualityRightRing
        {
            set
            {
                _low_quality_right_ring = value;
            }
            get
            {
                return _low_quality_right_ring;
            }
        }

        public bool LowQualityRightLittle
        {
            set
            {
                _low_quality_right_little = value;
            }
            get
            {
                return _low_quality_right_little;
            }
        }

        public bool LowQualityLeftThumb
        {
            set
            {
                _low_quality_left_thumb = value;
            }
            get
            {
                return _low_quality_left_thumb;
            }
        }

        public bool LowQualityLeftIndex
        {
            set
            {
                _low_quality_left_index = value;
            }
            get
            {
                return _low_quality_left_index;
            }
        }

        public bool LowQualityLeftMiddle
        {
            set
            {
                _low_quality_left_middle = value;
            }
            get
            {
                return _low_quality_left_middle;
            }
        }

        public bool LowQualityLeftRing
        {
            set
            {
                _low_quality_left_ring = value;
            }
            get
            {
                return _low_quality_left_ring;
            }
        }

        public bool LowQualityLeftLittle
        {
            set
            {
                _low_quality_left_little = value;
            }
            get
            {
                return _low_quality_left_little;
            }
        }

        /// <summary>
        /// WrongFingerNumber, DuplicateFinger and InconsistentFingers are separate conditions and
        /// can all be true at once.
        /// </summary>
        public bool WrongFingerNumber
        {
            set
            {
                _wrong_finger_number = value;
            }
            get
            {
                return _wrong_finger_number;
            }
        }

        public bool DuplicateFinger
        {
            set
            {
                _duplicate_finger = value;
            }
            get
            {
                return _duplicate_finger;
            }
        }

        public bool InconsistentFingers
        {
            set
            {
                _inconsistent_fingers = value;
            }
            get
            {
                return _inconsistent_fingers;
            }
        }

        public bool DeviceDirty
        {
            set
            {
                _device_dirty = value;
            }
            get
            {
                return _device_dirty;
            }
        }

        public bool FakeFingerDetected
        {
            set
            {
                _fake_finger_detected = value;
            }
            get
            {
                return _fake_finger_detected;
            }
        }

        public bool HandTooFast
        {
            set
            {
                _hand_too_fast = value;
            }
            get
            {
                return _hand_too_fast;
            }
        }

        public bool HandTooInclined
        {
            set
            {
                _hand_too_inclined = value;
            }
            get
            {
                return _hand_too_inclined;
            }
        }

        public bool HandTooSlow
        {
            set
            {
                _hand_too_slow = value;
            }
            get
            {
                return _hand_too_slow;
            }
        }

        public bool GlassScratched
        {
            set
            {
                _glass_scratched = value;
            }
            get
            {
                return _glass_scratched;
            }
        }

        /// <summary>
        /// HandTooDeep and HandNotDeepEnough are not mutually exclusive here; both can be set
        /// together.
        /// </summary>
        public bool HandTooDeep
        {
            set
            {
                _hand_too_deep = value;
            }
            get
            {
                return _hand_too_deep;
            }
        }

        public bool HandNotDeepEnough
        {
            set
            {
                _hand_not_deep_enough = value;
            }
            get
            {
                return _hand_not_deep_enough;
            }
        }

        /// <summary>
        /// TemperatureHigh and TemperatureTooHigh are separate flags. Setting TemperatureTooHigh
        /// does not set TemperatureHigh.
        /// </summary>
        public bool TemperatureHigh
        {
            set
            {
                _temperature_high = value;
            }
            get
            {
                return _temperature_high;
            }
        }

        public bool TemperatureTooHigh
        {
            set
            {
                _temperature_too_high = value;
            }
            get
            {
                return _temperature_too_high;
            }
        }






        /// <summary>
        /// EnrolmentAccepted is independent of the quality and hand flags. A handler reads it
        /// directly rather than inferring it from them.
        /// </summary>
        public bool EnrolmentAccepted
        {
            set
            {
                _enrolment_accepted = value;
            }
            get
            {
                return _enrolment_accepted;
            }
        }

        public bool BadHand
        {
            set
            {
                _bad_hand = value;
            }
            get
            {
                return _bad_hand;
            }
        }

        public bool BadWaveDirection
        {
            set
            {
                _bad_wave_direction = value;
            }
            get
            {
                return _bad_wave_direction;
            }
        }

        /// <summary>
        /// No relation between this count and NumberofAcquisitions is enforced here. The accepted
        /// count is not clamped to the total, and neither count is checked for negatives.
        /// </summary>
        public int NumberofAcceptedAcquisitions
        {
            set
            {
                _nb_accepted_acquisition = value;
            }
            get
            {
                return _nb_accepted_acquisition;
            }
        }

        /// <summary>
        /// Value of the parameters indicating the number of real captures.
        //  Real captures are images on which the complete treatment 
        //  (including fingerprint recognition) was done.
        //  The value become null (0) at the end of one acquisition process.    
        /// </summary>
        public int NumberofAcquisitions
        {
            set
            {
                _nb_acquisition = value;
            }
            get
            {
                return _nb_acquisition;
            }
        }

        /// <summary>
        /// ForceFinger is the one flag the constructor does not take, so it can only be set through
        /// this property.
        /// </summary>
        public bool ForceFinger
        {
            set
            {

                _force_finger = value;
            }
            get
            {
                return _force_finger;
            }
        }


    }
}
