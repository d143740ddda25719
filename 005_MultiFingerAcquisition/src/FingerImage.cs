/*
 * Holds one fingerprint image and its per-finger flags as a COM-visible object implementing
 * IFingerImage. Every property stores or returns its backing field with no checks or conversions,
 * so values such as a null Data array or a negative Width pass through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// similaire a FingerImageType 
    /// </summary>
    [ComVisible(true), Guid("FE524920-3FD8-4E6B-8AA0-37F7FFF6F16D")]    
    public class FingerImage : IFingerImage
    {
        /// <summary>
        /// The Data setter keeps the caller's array reference rather than a copy, so later changes
        /// to that array show through Data.
        /// </summary>
        private Byte[] _Data;
        /// <summary>
        /// Width, Height and Resolution are not checked against each other or against the length of
        /// Data; keeping them consistent is up to whoever fills the object.
        /// </summary>
        private int _Width;
        private int _Height;
        private int _Resolution;
        /// <summary>
        /// Declared without a modifier, so it is private by default; it backs the FingerId property
        /// despite the different name.
        /// </summary>
        FingerPosition _FingerPosition;
        /// <summary>
        /// Until set, this field is the enum's zero value, and the two flags below are false.
        /// </summary>
        private FingerStatus _Finger_Status;
        private bool _Finger_Low_Quality;
        private bool _Best_Matching;

        /// <summary>
        /// Fingerprint image data
        /// </summary>
        public Byte[] Data
        {
            set
            {
                _Data = value;
            }
            get
            {
                return _Data;
            }
        }

        /// <summary>
        /// Fingerprint image width
        /// </summary>
        public int Width
        {
            set
            {
                _Width = value;
            }
            get
            {
                return _Width;
            }
        }

        /// <summary>
        /// Fingerprint image height
        /// </summary>
        public int Height
        {
            set
            {
                _Height = value;
            }
            get
            {
                return _Height;
            }
        }

        /// <summary>
        /// Resolution of the image
        /// </summary>
        public int Resolution
        {
            set
            {
                _Resolution = value;
            }
            get
            {
                return _Resolution;
            }
        }

        public FingerPosition FingerId
        {
            set
            {
                _FingerPosition = value;
            }
            get
            {
                return _FingerPosition;
            }
        }
        public FingerStatus Finger_Status
        {
            set
            {
                _Finger_Status = value;
            }
            get
            {
                return _Finger_Status;
            }
        }
        public bool Finger_Low_Quality
        {
            set
            {
                _Finger_Low_Quality = value;
            }
            get
            {
                return _Finger_Low_Quality;
            }
        }
        public bool Best_Matching
        {
            set
            {
                _Best_Matching = value;
            }
            get
            {
                return _Best_Matching;
            }
        }


    }
}
