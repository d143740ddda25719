/*
 * Serial parity choices for COM; none is 0, odd 1 and even 2, with no not-set member.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("DB979C20-2288-4321-9D94-7168EA323F70"), ComVisible(true)]
    public enum SerialPortParity
    {
        Serial_parity_none, Serial_parity_odd, Serial_parity_even
    }
}
