/*
 * Callback signature that receives an integer quality event code, identified to COM by a GUID.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("22429275-A891-4066-9D49-DFD1B7E12091")]
    public delegate void QualityEvent(int quality_event);
}
