/*
 * COM-visible interface declaring no members; it adds nothing beyond its own identity.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("4640FE57-218F-46E1-96E6-1C977A625030")]
    public interface IConnectionParameters
    {
    }
}
