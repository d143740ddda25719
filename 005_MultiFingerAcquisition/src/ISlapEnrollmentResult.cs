/*
 * Outcome of an enrollment: an array of finger images and an array of templates. They are separate
 * settable properties, and nothing here ties their lengths or order together.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("C4321709-A868-4787-934B-727AF3FB54C0"), ComVisible(true)]
    public interface ISlapEnrollmentResult
    {
        IFingerImage[] FingerImage { get;  set;  }
        IFingerTemplate[] FingerTemplate { get;  set;  }
    }
}
