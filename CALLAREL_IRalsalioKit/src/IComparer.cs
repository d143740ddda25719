using System.Runtime.InteropServices;

namespace CALLAREL_IRalsalioKit
{
    /// <summary>
    /// A component that compares two fingerprint templates.
    /// </summary>
    [ComVisible(true)]
    public interface IComparer
    {
        bool Authenticate(byte[] byteTemplate1, byte[] byteTemplate2, int iMinScore);
    }
}
