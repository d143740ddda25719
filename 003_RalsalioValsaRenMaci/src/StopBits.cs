/*
 * Stop bit counts for COM whose values equal the count, so STOP_BITS_1 is 1 and STOP_BITS_2 is 2;
 * unset is -1, and 0 has no name.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("CF83B66C-8833-4BCF-98D9-5100B0FC837C"), ComVisible(true)]
    public enum StopBits
    {
        STOP_BITS_NOT_SET = -1, STOP_BITS_1 = 1, STOP_BITS_2
    }
}
