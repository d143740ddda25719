using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// SLAP Enrollment result.
    /// </summary>
    [ComVisible(true), Guid("C4A80A67-504D-44C5-86EE-E9CED2009F35")]    
    public class SlapEnrollmentResult : ISlapEnrollmentResult
    {
        /// <summary>
        /// List of the fingerprint image list for wsq type
        /// """ If _Data is empty, then the finger was not detected
        /// """ If _Data contains the synthetized image then the finger was detected
        /// """ If _Data contains the real image then the fingerprint quality is not sufficient
        /// </summary>
        private IFingerImage[] _FingerImage;

        /// <summary>
        /// List of the fingerprint image list for raw type if the ISO SDK has been run
        /// </summary>
        private IFingerTemplate[] _FingerTemplate;

        /// <summary>
        /// Both arrays stay null until a producer assigns them, so callers check for null before
        /// indexing.
        /// </summary>
        public IFingerImage[] FingerImage
        {
            set 
            {              
                _FingerImage = value;
            }
            get
            {
                return _FingerImage;
            }
        }

       
        /// <summary>
        /// Independent of FingerImage. Nothing here keeps the two arrays the same length or order.
        /// </summary>
        public IFingerTemplate[] FingerTemplate
        {
            set
            {
                _FingerTemplate = value;
            }
            get
            {
                return _FingerTemplate;
            }
        }
    }
}
