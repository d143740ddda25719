/*
 * One finger template for COM clients: a byte identifier and the template bytes, both settable.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("1A095ABA-F3DA-455D-93B4-4D8A36E3617C"), ComVisible(true)]
    public interface IFingerTemplate
    {
        byte Id { get;  set;  }
        byte[] Buffer { get;  set;  }
    }
}
