using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Callback receiving the finger and capture indexes of an enrollment step.
    /// </summary>
    [Guid("F62C5DD2-ECD9-4EAE-86FE-AA2A2DAB5540")]
    public delegate void EnrollmentEvent(int finger_index, int capture_index);
}
