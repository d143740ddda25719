/*
 * COM-visible interface that declares nothing beyond what it inherits from ICardProfile.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true)]
    [Guid("2B60F8E7-FB77-4D26-912E-7A3D73A881A6")]
    public interface IUnknownCardProfile
        : ICardProfile
    {
    }
}
